/*
 * Lists the bag artifacts that can be broken down, lets the player pick up to six of them into
 * numbered slots, and sends their equip ids in a recycle request. SetData rebuilds the sorted
 * candidate list, and InitPropsList feeds it to the wrap list, whose rows are drawn by
 * InitItemData. InitShowList then redraws the six slots and the summed return value. Every click
 * goes through DealClickUIButton, and AckEquipCompound handles the server reply by showing the
 * returned goods, clearing the selection and rebuilding both views. InitDataStart must run first,
 * because it fetches the proxies and wires the click handlers.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using CALNEREN.Patterns;
using SanGuo ;
using SanGuo.DB ;
using SanGuo.Protocol ;

/// <summary>
/// The chosen artifacts are kept twice: by slot in ChooseArtifactDic and in the order they were
/// added in ChooseArtifactList. Both are changed together so they always hold the same artifacts.
/// </summary>
public class HRSceneFuseWndComponent1 : MonoBehaviour
{
	public bool DebugSign        = true;

	private BetterList<ArtifactProxy.EquipBase> ArtifactDatas = new BetterList<ArtifactProxy.EquipBase>();
	private ArtifactProxy mArtifactProxy;
	private PlayerBagProxy mPlayerBagProxy;

	/// <summary>
	/// Rebuilt by SetData. A wrap row's index is an index into this list.
	/// </summary>
	private List<ArtifactProxy.EquipBase> AllArtifactList                         = new List<ArtifactProxy.EquipBase>();
	private List<ArtifactProxy.EquipBase> ChooseArtifactList                       = new List<ArtifactProxy.EquipBase>();
	/// <summary>
	/// Keys are slot numbers 0 to 5, matching the BtnGift0 to BtnGift5 objects.
	/// </summary>
	private Dictionary<int ,ArtifactProxy.EquipBase > ChooseArtifactDic            = new Dictionary<int ,ArtifactProxy.EquipBase >();
	private int NowChooseColor                                                     = 0 ;
	
	public PUIWrapContent wrap;
	/// <summary>
	/// Set when a "Buy" row button is clicked and read by OnclickBtnRefinery to find that row's
	/// index.
	/// </summary>
	GameObject nowRefineryclickBtn ;


	void Start()
	{
		
	}
	
	void Update()
	{
	}
	
	/// <summary>
	/// Keeps the current selection and rebuilds the list at the wrap's current size value.
	/// </summary>
	public void InitDataStart()
	{
		DebugSign = false;
		
		// Each BoxCollider under this object, including inactive ones, sends its click to
		// DealClickUIButton, which dispatches on the GameObject's name.
		BoxCollider[] boxs = this.gameObject.GetComponentsInChildren<BoxCollider>(true);
		foreach (var @bx in boxs)
		{
			UIEventListener udlg = UIEventListener.Get(@bx.gameObject);
			udlg.onClick = DealClickUIButton;
		}
		// The proxies must be set before InitPropsList, because SetData returns early while
		// mArtifactProxy is null.
		mArtifactProxy = Facade.Instance.RetrieveProxy(ArtifactProxy.NAME) as ArtifactProxy;
		mPlayerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;

		InitPropsList(true, wrap.GetNowSize());
		InitShowList();
	}

	/// <summary>
	/// Unlike the other overload, this one clears the selection and rebuilds the list at the given
	/// value.
	/// </summary>
	public void InitDataStart(int num)
	{
		
		ChooseArtifactDic.Clear();
		ChooseArtifactList.Clear();
		DebugSign = false;
		
		BoxCollider[] boxs = this.gameObject.GetComponentsInChildren<BoxCollider>(true);
		foreach (var @bx in boxs)
		{
			UIEventListener udlg = UIEventListener.Get(@bx.gameObject);
			udlg.onClick = DealClickUIButton;
		}
		mArtifactProxy = Facade.Instance.RetrieveProxy(ArtifactProxy.NAME) as ArtifactProxy;
		mPlayerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		
		InitPropsList(true, num);
		InitShowList();
	}

	public void RefreshGolds()
	{
		PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		
		PlayerBaseInfo mBaseInfo = mPlayerProxy.playerBaseInfo;
		PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBg/Gold/Gold")
			.text = string.Format("[b]{0}", mBaseInfo.dwEquipBenediction.ToString());
	}

	/// <summary>
	/// Registered as the play-end callback in AckEquipCompound. It shows the item ids and counts
	/// the server returned, or logs a message when none came back.
	/// </summary>
	void OnClickYes()
	{
		List<IdCount> GoodsList = new List<IdCount>();
		for (int i = 0; i < mArtifactProxy.EquipCompound.vecItemId.Count; i++) 
		{
			IdCount mIdCount = new IdCount();
			mIdCount.id = mArtifactProxy.EquipCompound.vecItemId[i].dwId;
			mIdCount.count = mArtifactProxy.EquipCompound.vecItemId[i].dwCount;
			GoodsList.Add(mIdCount);
		}
		if (GoodsList.Count >0)
		{
			mPlayerBagProxy.OpenShowGiftWnd(GoodsList, false, false, null, null,
		                                   Game.GetLanguageByKey("Artifact00060"), null); 
		}
		else
		{
			Debug.Log ("合成成功，没有返回消耗品");
		}
	}	

	/// <summary>
	/// Called with the server's recycle reply already stored in EquipCompound. Either branch ends
	/// by clearing the selection and rebuilding at 0.
	/// </summary>
	public void AckEquipCompound()
	{
		List<IdCount> GoodsList = new List<IdCount>();
		if (mArtifactProxy.EquipCompound.dwCompoundResult == 1)
		{
			foreach (var item in mArtifactProxy.BagArtufactDic.Values )
			{
				for (int j = 0; j< mArtifactProxy.EquipCompound.vecEquipId.Count; j++)
				{
					// Both checks must hold, so only the bag artifact whose id equals
					// vecEquipId[0] qualifies. It is handled once for every entry of vecEquipId
					// that equals that first id.
					if (mArtifactProxy.EquipCompound.vecEquipId[j] == item.ServerEquipInfo.qwEquipId && 
						mArtifactProxy.EquipCompound.vecEquipId[0] == item.ServerEquipInfo.qwEquipId)
					{
						RecyclingProxy RecyclingProxy = Facade.Instance.RetrieveProxy (RecyclingProxy.NAME) as RecyclingProxy;
						RecyclingProxy.mRecyclingGoodsList.Clear ();

						HeroBaseInfo.RecycleItem mRecycleItem = new HeroBaseInfo.RecycleItem ();
						mRecycleItem.tid = item.ItemID;
						mRecycleItem.count = 1;
						RecyclingProxy.mRecyclingGoodsList.Add (mRecycleItem);

						// The tip window is given OnClickYes, so the returned goods are shown only
						// after its display ends.
						PlayerBagProxy.mCallback = new ErrorCodeWnd.ItemCoinCollect.PlayEndCallBack(OnClickYes);
						PlayerBagProxy.CampResSign = true;
						Game.GetUIManager().OpenWnd(PlayerBagTipWnd.NAME, true, false, null, EUILayer.MaxLayer);
					}
				}
			}
		}
		else
		{
			// When the result is not 1, the returned items and one entry per matching artifact
			// (count 1) are shown together in one window.
			for (int i = 0; i < mArtifactProxy.EquipCompound.vecItemId.Count; i++) 
			{
				IdCount mIdCount = new IdCount();
				mIdCount.id = mArtifactProxy.EquipCompound.vecItemId[i].dwId;
				mIdCount.count = mArtifactProxy.EquipCompound.vecItemId[i].dwCount;
				GoodsList.Add(mIdCount);
			}
			foreach (var item in mArtifactProxy.BagArtufactDic.Values )
			{
				if (item.Artifact != null && mArtifactProxy.EquipCompound.vecEquipId.Count >0 )
				{
					for (int j = 0; j< mArtifactProxy.EquipCompound.vecEquipId.Count; j++)
					{
						if (mArtifactProxy.EquipCompound.vecEquipId[j] == item.ServerEquipInfo.qwEquipId)
						{
							IdCount mIdCount = new IdCount();
							mIdCount.id = (uint)item.ItemID;
							mIdCount.count = 1;
							GoodsList.Add(mIdCount);
						}
					}
				}
			}
			mPlayerBagProxy.OpenShowGiftWnd(GoodsList, false, false, null,
		                                    Game.GetLanguageByKey("Artifact00069"),Game.GetLanguageByKey("Artifact00059"), null);
		}

		// The selected artifacts may no longer be in the bag after the reply, so the selection is
		// dropped before the list is rebuilt.
		NowChooseColor = 0 ;
		ChooseArtifactDic.Clear();
		ChooseArtifactList.Clear();

		InitPropsList(false, 0);
		InitShowList();
		
		return ;
	}
	
	/// <summary>
	/// If either null check fails, AllArtifactList keeps its previous contents.
	/// </summary>
	void SetData()
	{
		if (mArtifactProxy == null){Debug.LogWarning("mArtifactProxy == null"); return ;}
		if (mArtifactProxy.BagArtufactDic == null) {Debug.LogWarning("mArtifactProxy.BagArtufactDic == null"); return ;}

		AllArtifactList.Clear ();
		foreach (var item in mArtifactProxy.BagArtufactDic.Values  )
		{
			// Only artifacts whose item row has at least two Recycle entries can be broken down; that
			// row is indexed at [1] later, so it needs at least two entries.
			if (item.Artifact != null && DBStore.instance.ItemDic()[item.ItemID].Recycle.Count >1 )
			{
				AllArtifactList.Add (item);
			}
		}
		// The order is ascending by item color, then star, strengthen level, item id and equip id.
		// The unique equip id makes the order total.
		AllArtifactList.Sort((a, b) => { return CompareList(a, b); });
	}

	/// <summary>
	/// SetData runs first so the wrap gets the current count. The second argument is passed through
	/// to SetPUIWrapContent unchanged.
	/// </summary>
	void InitPropsList(bool bol, float flo)
	{
		SetData ();
		PublicFunction.SetPUIWrapContent(wrap, bol, AllArtifactList.Count, 5,
		                                 DealClickUIButton, InitItemData, flo);
	}
	
	/// <summary>
	/// The ready animation is shown only while at least one slot is filled.
	/// </summary>
	void InitShowList()
	{
		RefreshGolds ();

		GameObject reday = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelBg/WindegetBg1/GiftNoClick/ReadyAnim").gameObject;
		UILabel Text = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBg/WindegetBg1/Text");
		reday .SetActive(false);

		// Q sums Recycle[1] over the filled slots. For example, slots holding items with values 50
		// and 120 give a label of "[b]170".
		int Q = 0;
		for (int i = 0; i< 6; i++)
		{
			if (ChooseArtifactDic.ContainsKey(i))
			{
				Q+= DBStore.instance.ItemDic()[ChooseArtifactDic[i].ItemID].Recycle[1];
				reday .SetActive(true);
				
				GameObject BtnGift = PublicFunction.GetComponentByLocalPath<Transform>(
					this.gameObject, string.Format("PanelBg/WindegetBg1/BtnGift{0}/Icon1/Icon1", i)).gameObject;
				
				BtnGift.gameObject.SetActive(true);
				GameObject obj1 = PublicFunction.SetPic(BtnGift, ChooseArtifactDic[i].ItemID);

				if (ChooseArtifactDic[i].ServerEquipInfo.dwStar > 0)
				{
					obj1.GetComponent<UIIconManager>().SetStar( (int)ChooseArtifactDic[i].ServerEquipInfo.dwStar );
				}
				obj1.GetComponent<BoxCollider>().enabled = false;
				obj1.GetComponent<UIIconManager>().ActiveIconName(true);

			}
			else
			{
				PublicFunction.GetComponentByLocalPath<Transform>(
					this.gameObject, string.Format("PanelBg/WindegetBg1/BtnGift{0}/Icon1/Icon1", i)).gameObject.SetActive(false);
			}
		}

		if (Q > 0)
		{
			Text.text = string.Format("[b]{0}", Q);
		}
		else
		{
			// An empty selection leaves the total label blank instead of showing 0.
			Text.text = null;
		}


	}
	
	/// <summary>
	/// The row's own UILabel is given its index as text. OnclickBtnRefinery later parses it back
	/// through the Buy button's parent.
	/// </summary>
	void InitItemData (GameObject item, int index)
	{

		item.GetComponent<UILabel>().text = index.ToString();
		ArtifactProxy.EquipBase mEquipBase = AllArtifactList[index];

		PublicFunction.GetComponentByLocalPath<Transform>(
			item.gameObject, "BuyAn").gameObject.SetActive(false);

		// "BuyAn" is shown only when this row's equip id is already in the selection.
		for (int j = 0; j < ChooseArtifactList.Count; j ++)
		{
			if (ChooseArtifactList[j].ServerEquipInfo.qwEquipId == mEquipBase.ServerEquipInfo.qwEquipId)
			{
				PublicFunction.GetComponentByLocalPath<Transform>(
					item.gameObject, "BuyAn").gameObject.SetActive(true);
				break;
			}
		}

		GameObject Icon = PublicFunction.GetComponentByLocalPath<Transform>(
			item.gameObject, "Buy/Icon").gameObject;

		// Each row shows the same Recycle[1] value that InitShowList adds into the total.
		PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Buy/Gold")
			.text = string.Format("[b]{0}", DBStore.instance.ItemDic()[mEquipBase.ItemID].Recycle[1]);

		PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Buy/Name")
			.text = CommonDefine.NameColor(DBStore.instance.ItemDic()[mEquipBase.ItemID].ItemColor, 
			                               Game.GetLanguageByKey(DBStore.instance.ItemDic()[mEquipBase.ItemID].ItemName));

		
		GameObject obj1 =  PublicFunction.SetPic(Icon, mEquipBase.ItemID);
		obj1.GetComponent<BoxCollider>().enabled = false;

		if (mEquipBase.ServerEquipInfo.dwStar > 0)
		{
			obj1.GetComponent<UIIconManager>().SetStar((int) mEquipBase.ServerEquipInfo.dwStar );
		}
		else
		{
	
		}
	}
	
	/// <summary>
	/// Compares item color first. For example, colors 3 and 4 give a negative result, so the color
	/// 3 artifact sorts first. Ties fall through to star, strengthen level, item id and equip id in
	/// that order.
	/// </summary>
	int CompareList(ArtifactProxy.EquipBase a, ArtifactProxy.EquipBase b)
	{
		int result = DBStore.instance.ItemDic()[a.ItemID].ItemColor.CompareTo(DBStore.instance.ItemDic()[b.ItemID].ItemColor);
		if (result == 0)
		{
			result = a.ServerEquipInfo.dwStar.CompareTo(b.ServerEquipInfo.dwStar);
			if (result == 0)
			{
				result = a.Strengthen.Level.CompareTo(b.Strengthen.Level);
				if (result == 0)
				{
					result = a.ServerEquipInfo.dwItemId.CompareTo(b.ServerEquipInfo.dwItemId);
					if (result == 0)
					{
						result = a.ServerEquipInfo.qwEquipId.CompareTo(b.ServerEquipInfo.qwEquipId);
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Fills the lowest free slot. For example, with slots 0 to 2 filled and slot 1 emptied, the
	/// next pick goes into slot 1 but is appended to the end of ChooseArtifactList.
	/// </summary>
	void AddChooseArtifactDic(ArtifactProxy.EquipBase a)
	{
		for (int i = 0; i< 6; i++)
		{
			if (!ChooseArtifactDic.ContainsKey(i))
			{
				ChooseArtifactList.Add(a);
				ChooseArtifactDic.Add(i,a);
				return ;
			}
		}
		Debug.LogWarning("存储字典异常，数据已满");
		return ;
	}

	/// <summary>
	/// Equip ids are sent in ChooseArtifactList order, which can differ from slot order.
	/// </summary>
	private void SendReqCompound ()
	{
		NGReqEquipRecycle dat = new NGReqEquipRecycle();
		ChooseArtifactList.ForEach(x =>
		                           {
			dat.vecEquipId.Add (x.ServerEquipInfo.qwEquipId);
		});
		RecyclingProxy.SendReqEquipRecycle (dat);
	}
	
	void DealClickUIButton(GameObject clickBtn)
	{
		if (clickBtn.name.Equals("CloseBtn"))
		{
			Game.GetAudioManager().PlayUIAudio(700007, 0f);
			PackageWndComponent.buttonState = PackageWndComponent.ButtonState.ARTIFACT_ITEMS;
			Game.GetUIManager ().CloseWnd (PlayerFuseWnd.NAME, false);
			Game.GetUIManager ().OpenWnd (PlayerBagWnd.NAME, true, true, null, EUILayer.MaxLayer);
		}
		else if (clickBtn.name.Equals("BtnIcon"))
		{
			VIPProxy vipProxy = Facade.Instance.RetrieveProxy (VIPProxy.NAME) as VIPProxy;
			int Rid = clickBtn.GetComponent<UIIconManager>().tid;
			Game.GetAudioManager().PlayUIAudio(1001, 0f);
			vipProxy.OpenTipById(Rid);
		}
		else if (clickBtn.name.Equals("BtnRefineryAdd"))
		{
			Game.GetAudioManager().PlayUIAudio(1001, 0f);
			OnclickBtnRefineryAdd();
		}
		else if (clickBtn.name.Equals("BtnRefinery"))
		{
			// With nothing chosen the click does nothing. Otherwise the request is sent only after
			// the player confirms.
			if (ChooseArtifactList.Count > 0)
			{
				Game.GetAudioManager().PlayUIAudio(1001, 0f);

				ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("Artifact00133"),  
				              new ErrorCodeWnd.Callback(SendReqCompound));
			}
			else
			{
				
			}
		}
		else if (clickBtn.name.Equals("Buy"))
		{
			Game.GetAudioManager().PlayUIAudio(1001, 0f);
			 nowRefineryclickBtn = clickBtn ;
			OnclickBtnRefinery();
		}

		// Runs after the name branches above, so only a slot button named BtnGift0 to BtnGift5
		// reaches the removal code.
		for (int i = 0; i< 6; i++)
		{
			if (clickBtn.name.Equals(string.Format("BtnGift{0}", i)))
			{
				// Clicking an empty slot does nothing and plays no sound.
				if (!ChooseArtifactDic.ContainsKey(i)){return;}

				Game.GetAudioManager().PlayUIAudio(1001, 0f);
				ChooseArtifactList.Remove(ChooseArtifactDic[i]);
				ChooseArtifactDic.Remove(i);

				// After the last artifact is removed, the list is rebuilt at 0 and NowChooseColor
				// is reset. Otherwise it keeps its current size value.
				float F = 0;
				if (ChooseArtifactList.Count == 0)
				{
					F = 0;
					NowChooseColor = 0 ;
				}
				else
				{
					F = wrap.GetNowSize();
				}

				InitPropsList (false, F);
				InitShowList();
			}
		}

	}

	void OnclickBtnRefinery()
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0f);
		// The row index comes from the row label set in InitItemData.
		int n = int.Parse( nowRefineryclickBtn.transform.parent.GetComponent<UILabel>().text );

		float da = 0;

		// Six is the slot count, so a seventh pick is refused here before AddChooseArtifactDic
		// would log that it is full.
		if (ChooseArtifactList.Count >= 6)
		{
			Debug.LogWarning("ChooseArtifactList is full");
			return ;
		}

		da = wrap.GetNowSize();
		
		// An artifact that is already chosen, matched by equip id, is not picked again; the
		// "BuyAn" marker shows that it is already chosen.
		if (ChooseArtifactList.Exists(x => x.ServerEquipInfo.qwEquipId == AllArtifactList[n].ServerEquipInfo.qwEquipId))
		{
			return ;
		}
		AddChooseArtifactDic(AllArtifactList[n]);
		
		InitPropsList(false, da);
		InitShowList();
	}

	/// <summary>
	/// Fills free slots from AllArtifactList in sorted order, skipping artifacts already chosen,
	/// until six are chosen.
	/// </summary>
	void OnclickBtnRefineryAdd()
	{
		Dictionary<ulong, ArtifactProxy.EquipBase > dic = new Dictionary<ulong, ArtifactProxy.EquipBase >();
		for (int i = 0; i< ChooseArtifactList.Count; i++)
		{
			// Holds only the selection as it was before the loop. Each candidate is visited once,
			// so artifacts added during the loop cannot be picked twice.
			dic[ChooseArtifactList[i].ServerEquipInfo.qwEquipId] = ChooseArtifactList[i];
		}
		
		if (AllArtifactList.Count>0)
		{
			NowChooseColor = 1 ;
			NowChooseColor = 0 ;
			
			AllArtifactList.ForEach(x =>
			                        {
				// Once six are chosen, the rest of the candidates are skipped.
				if(ChooseArtifactDic.Count <6 && ChooseArtifactList.Count<6
				   && !dic.ContainsKey(x.ServerEquipInfo.qwEquipId))
				{
					AddChooseArtifactDic(x);
				}
			});
		}
		else
		{
			NowChooseColor = 0 ;
			Debug.LogWarning("没有可以自动添加的神兵");
		}
		
		InitPropsList(false, wrap.GetNowSize());
		InitShowList();
	}
		

}
