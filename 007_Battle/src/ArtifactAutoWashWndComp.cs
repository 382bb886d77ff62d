/*
 * Runs an artifact auto-wash panel. ShowChoose reads "equipId,washType", loads that artifact's
 * wash stats for the chosen slot, sorts them by id and binds one toggle to each stat, then
 * restores the last saved toggle flags and run-count choice. The run count is an index into a
 * comma list from role base 189, and changing it recomputes the item and silver costs against the
 * bag and the player's silver. Pressing start either warns about a shortage or sends an auto-wash
 * request carrying the toggle flags, then stores the toggle states and index on the artifact proxy
 * so the next ShowChoose restores them. ShowResult switches to a scrolling list of per-round
 * results.
 */
using System.Collections.Generic;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;
using UnityEngine;
public class ArtifactAutoWashWndComp : MonoBehaviour
{
	public GameObject chooseWnd;
	public GameObject resultWnd;
	public GameObject closeBtn;
	public GameObject sureBtn;
	public PUIWrapContent puiWarp;
	public UIScrollView scrollView;
	public UIToggle[] propertyS;
	public UILabel autoNum;
	public GameObject itemIcon;
	public GameObject coinIcon;
	public GameObject starBtn;
	public GameObject addBtn;
	public GameObject minBtn;
	/// <summary>
	/// Set by ShowChoose, and read by ShowResult, initItem and OnClickStart, so those need a
	/// successful ShowChoose first.
	/// </summary>
	private ArtifactProxy.EquipBase equipBase;
	/// <summary>
	/// Wash stats of the current slot, sorted by id, so their order matches the order of the
	/// toggles in propertyS.
	/// </summary>
	private List<IDCount> propList;
	private GameObject go;
	/// <summary>
	/// Run counts parsed by SetAutoNum. curNumID indexes this array and stays within 0..maxNumID
	/// through the wrap-around in OnClickAdd and OnClickMin.
	/// </summary>
	private int[] autoList;
	private int maxNumID;
	private int curNumID; // 洗练次数idx
	/// <summary>
	/// Keyed by stat id. dwCount is 1 when that stat's toggle is on and 0 otherwise, and the values
	/// are sent as the request's save flags.
	/// </summary>
	private Dictionary<int, StEquipIdCount> choosDic;
	private int washType;
	/// <summary>
	/// Set by ShowIcon and RefreshCoin. OnClickStart checks the item shortage before the silver
	/// shortage.
	/// </summary>
	private bool itemShort = false;
	private bool coinShort = false;
	private long needCoinCount;
	/// <summary>
	/// NGUI markup filled with the owned count and then the needed count, shown in red when short.
	/// </summary>
	private string shortcolor = "[b][ff0000]{0}/{1}"; // 数量不够显示红色
	private string fullcolor = "[b][4f392c]{0}/{1}";
	private void Start()
	{
		UIEventListener.Get(closeBtn).onClick = OnClose;
		UIEventListener.Get(starBtn).onClick = OnClickStart;
		UIEventListener.Get(addBtn).onClick = OnClickAdd;
		UIEventListener.Get(minBtn).onClick = OnClickMin;
		UIEventListener.Get(sureBtn).onClick = OnClose;
		for (int i = 0; i < propertyS.Length; i++)
		{
			UIEventListener.Get(propertyS[i].gameObject).onClick = OnClickToggle;
		}
	}

	public void ShowChoose(string data)
	{
		// With fewer than two parts, equipId stays 0 and washType keeps its previous value.
		string[] arg = data.Split(new char[]{','});
		int equipId = 0;
		if(arg.Length >= 2)
		{
			int.TryParse(arg[0], out equipId);
			int.TryParse(arg[1], out washType);
		}
		ArtifactProxy proxy = Facade.Instance.RetrieveProxy(ArtifactProxy.NAME) as ArtifactProxy;
		// If the artifact is not found, the choose window is not refreshed, yet the saved settings
		// below are still applied.
		if(proxy.HeroArtifactDic.ContainsKey((ulong)equipId))
		{
			equipBase = proxy.HeroArtifactDic[(ulong)equipId];
			propList = new List<IDCount>();
			switch (washType)
			{
				case 1:
				propList.AddRange(equipBase.Artifact.WashId1);
				break;
				case 2:
				propList.AddRange(equipBase.Artifact.WashId2);
				break;
				case 3:
				propList.AddRange(equipBase.Artifact.WashId3);
				break;
				default:
				break;
			}
			propList.Sort(SortList);	// 排序洗练属性
			chooseWnd.SetActive(true);
			resultWnd.SetActive(false);
			// SetAutoNum runs after propList is rebuilt because its cost display reads propList.
			SetAutoNum();
			ShowProperty(propList);
		}
		
		// Runs after ShowProperty so that choosDic already holds the ids the saved flags are
		// written onto.
		getWaskSet(proxy.autoWashSet); 
	}

	/// <summary>
	/// 显示属性
	/// </summary>
	/// <param name="propList"></param>
	private void ShowProperty(List<IDCount> propList)
	{
		if(choosDic != null)
		{
			choosDic.Clear();
		}
		for (int i = 0; i < propertyS.Length; i++)
		{
			if(i < propList.Count)
			{
				propertyS[i].GetComponentInChildren<UILabel>().text = Game.GetLanguageByKey(CommonDefine.PropertyType(propList[i].id).name);
				propertyS[i].gameObject.SetActive(true);
				// The toggle's object name carries the stat id, and OnClickToggle parses it back
				// to find the choosDic entry.
				propertyS[i].gameObject.name = propList[i].id.ToString();
				if(choosDic == null)
				{
					choosDic = new Dictionary<int, StEquipIdCount>();
				}
				StEquipIdCount id = new StEquipIdCount();
				id.dwId = (uint)propList[i].id;
				id.dwCount = 0;
				// Every shown stat starts unlocked. Entries from an earlier artifact are
				// removed above, so choosDic holds only the ids shown on the toggles.
				choosDic[propList[i].id] = id;
			}else{
				propertyS[i].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// 设置自动洗练 次数list 最大idx
	/// </summary>
	private void SetAutoNum()
	{
		// Example: a value of "5,10,20" gives autoList {5,10,20} and maxNumID 2. int.Parse throws
		// on a part that is not a number.
		string[] list = DBStore.instance.getRoleBase(189).Value.Split(new char[]{','});
		autoList = new int[ list.Length];
		maxNumID = list.Length -1;
		for (int i = 0; i < list.Length; i++)
		{
			autoList[i] =  int.Parse(list[i]);
		}
		// curNumID is not reset here, so the run-count choice from an earlier call is kept.
		SetAutoTime(curNumID);
	}

	/// <summary>
	/// 设置自动洗练 次数
	/// </summary>
	/// <param name="sum"></param>
	private void SetAutoTime(int sum)
	{
		autoNum.text  = string.Format("[b]{0}", autoList[sum]);
		ShowIcon(propList);
	}

	// 显示消耗的icon
	private void ShowIcon(List<IDCount> propList)
	{
		PlayerBagProxy bagproxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		// 1 物品
		if(propList.Count > 0)
		{
			// After sorting, the first stat's count selects the wash table row whose costs apply.
			ArtifactWash washdb =  DBStore.instance.getArtifactWash(propList[0].count);
			// dbwash 中的 消耗物品
			if(washdb.CostItem.Count > 0)
			{
				go =  Game.GetResourceManager().GetIconByKey(go, washdb.CostItem[0].id, IconType.ItemIcon, 10, IconSize.Fine);
				go.transform.parent = itemIcon.transform;
				go.transform.localScale = Vector3.one;
				go.transform.localPosition = Vector3.zero;
				UILabel label = PublicFunction.GetComponentByLocalPath<UILabel>(itemIcon, "ItemCount");
				long price = 0;
				// The total item cost is the per-run cost times the run count. For example, 2 per
				// run with 10 runs gives 20.
				price = washdb.CostItem[0].count * autoList[curNumID];
				itemShort = bagproxy.GetItemCountByID(washdb.CostItem[0].id) < price;
				if(itemShort)
				{
					label.text = string.Format(shortcolor, bagproxy.GetItemCountByID(washdb.CostItem[0].id), price);
				}else{
					label.text = string.Format(fullcolor, bagproxy.GetItemCountByID(washdb.CostItem[0].id), price);
				}
			}
			// dbwash 中的 消耗资源
			if(washdb.CostResourse.Count > 0)
			{
				// needCoinCount keeps its last value when the row lists no resource cost.
				// itemShort and coinShort also keep their last values when propList is empty.
				needCoinCount = washdb.CostResourse[0].count * autoList[curNumID];
				RefreshCoin();
			}
		}
	}

	public void RefreshCoin()
	{
		PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		// Compares current silver with the total computed in ShowIcon, without recomputing the
		// cost.
		coinShort = proxy.silver < needCoinCount;
		if(coinShort)
		{
			coinIcon.GetComponent<UILabel>().text = string.Format(shortcolor, proxy.silver, needCoinCount.ToString());
		}else{
			coinIcon.GetComponent<UILabel>().text = string.Format(fullcolor, proxy.silver, needCoinCount.ToString());
		}
	}

	/// <summary>
	/// 获得洗练锁定请求set
	/// </summary>
	/// <param name="autoSet"></param>
	private void getWaskSet(string autoSet)
	{
		// One slot per toggle, defaulting to 0. Parts beyond the third are not stored here.
		List<int> truesS = new List<int>{0,0,0};
		// The string saved by OnClickStart has one 1/0 flag per toggle followed by the run-count
		// index, for example "1,0,1,2".
		string[] truetostring = autoSet.Split(new char[]{','});
		for (int i = 0; i < truetostring.Length; i++)
		{
			int id = 0;
			int.TryParse(truetostring[i], out id);
			if(i < truesS.Count)
			{
				truesS[i] = id;
			}
			// With exactly four parts, every pass overwrites curNumID, so it ends as the last
			// part. With "1,0,1,2", truesS becomes {1,0,1} and curNumID becomes 2.
			if(truetostring.Length == 4)
			{
				curNumID = id;
			}
			
			SetAutoTime(curNumID);
		}
		int j = 0;
		bool isCanAuto = false;
		if (choosDic != null)
        {
			// Flags are handed out by position, pairing the j-th dictionary value with the j-th
			// toggle.
			foreach (StEquipIdCount ec in choosDic.Values)
			{
				ec.dwCount = (uint)truesS[j];
				if(ec.dwCount == 1)
				{
					propertyS[j].value = true;
					isCanAuto = true;
				}else{
					propertyS[j].value = false;
				}
				j++;
			}
			// 锁定状态按钮
			if(isCanAuto)
			{
				starBtn.GetComponent<BoxCollider>().enabled = true;
				starBtn.GetComponent<UISprite>().color = new Color(1, 1, 1);
			}else{	// 未锁定状态按钮
				starBtn.GetComponent<BoxCollider>().enabled = false;
				starBtn.GetComponent<UISprite>().color = new Color(0, 0, 0);
			}
		}
	}

	private int SortList(IDCount a, IDCount b)
	{
		// Orders stats by ascending id.
		if(a.id == b.id)
		{
			return 0;
		}
		else
		{
			return a.id.CompareTo(b.id);
		}
	}

	public void ShowResult()
	{
		chooseWnd.SetActive(false);
		resultWnd.SetActive(true);
		// Each element of AutoWashValueList becomes one row, filled by initItem.
		PublicFunction.SetPUIWrapContent(puiWarp, false, equipBase.AutoWashValueList.Count, 2, 
		null, initItem, equipBase.AutoWashValueList.Count - 3);
	}

	private void initItem(GameObject item, int index)
	{
		ArtifactProxy.EquipBase.AutoWashData data = equipBase.AutoWashValueList[index];
		List<UILabel> lbs = new List<UILabel>();
		// The row's children are read as labels by index: 0 is the round title, 4 is the saved or
		// unsaved status, and 1 onward is one label per wash property.
		string colorID = "[b][4f392c]";
		for (int i = 0; i < item.transform.childCount; i++)
		{
			UILabel lb = item.transform.GetChild(i).GetComponent<UILabel>();
			lbs.Add(lb);
		}
		if(data.saveBl)
		{
			lbs[0].text = colorID + string.Format(Game.GetLanguageByKey("Artifact00038"), "[a84a2a]" + (index + 1).ToString() + "[-]");
			lbs[4].text = " [1b8b1a]" + Game.GetLanguageByKey("Artifact00027");
		}else{
			lbs[0].text = colorID + string.Format(Game.GetLanguageByKey("Artifact00038"), "[a84a2a]" + (index + 1).ToString() + "[-]");
			lbs[4].text = " [ff0000]" + Game.GetLanguageByKey("Artifact00039");
		}
		int ii = 0;
		foreach (ArtifactProxy.EquipBase.AutoWashProPerty pro in data.autoProperty)
		{
			// Shows the new value and its change from the current value. For example, 120 against
			// 100 gives "( +20 )" and 90 gives "( -10 )", because the minus sign comes from the
			// number itself. The cast drops any fraction.
			int addSum = (int)(pro.nPropertyValue - pro.cPropertyValue);
			string shift = string.Empty;
			if(addSum >= 0)
			{
				shift = string.Format("  [1b8b1a]( +{0} )[-]",addSum);
			}else{
				shift = string.Format("  [ff0000]( {0} )[-]",addSum);
			}
			ii ++;
			lbs[ii].text = colorID + Game.GetLanguageByKey(CommonDefine.PropertyType((int)pro.propertyName).name) + " " + 
								pro.nPropertyValue.ToString() + shift;
		}
	}

	private void OnClose(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(700007,0);
		Game.GetUIManager().CloseWnd(ArtifactAutoWashWnd.NAME, false);
	}

	private void OnClickToggle(GameObject obj)
	{
		int id = 0;
		int.TryParse(obj.name, out id);
		// A value of 1 is sent as a set save flag for this stat, and 0 as a cleared one.
		int tt = obj.GetComponent<UIToggle>().value == true? 1:0;
		if(choosDic.ContainsKey(id))
		{
			choosDic[id].dwCount = (uint)tt;
		}
		bool isCanAuto = false;
		foreach (StEquipIdCount ec in choosDic.Values)
		{
			if(ec.dwCount == 1)
			{
				isCanAuto = true;
				break;
			}
		}
		if (isCanAuto)
		{
			starBtn.GetComponent<BoxCollider>().enabled = true;
			starBtn.GetComponent<UISprite>().color = new Color(1, 1, 1);
		}else
		{
			starBtn.GetComponent<BoxCollider>().enabled = false;
			starBtn.GetComponent<UISprite>().color = new Color(0, 0, 0);
		}
	}

	private void OnClickStart(GameObject obj)
	{
		if(itemShort)
		{
			Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Artifact00120"));
		}else if (coinShort)
		{
			// With enough items but too little silver, a confirmation is shown. Confirming posts
			// HandleTwoSureNomal's notification rather than sending the wash.
			ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("Artifact00113"), HandleTwoSureNomal);
		}else{
			NGReqEquipAutoWash exwash = new NGReqEquipAutoWash();
			exwash.qwEquipId = equipBase.ServerEquipInfo.qwEquipId;
			// Requests the run count that the index points to, not the index itself.
			exwash.dwCount = (uint)autoList[curNumID];
			exwash.vecSaveFlag.AddRange(choosDic.Values);
			exwash.byWashType = (byte)washType;
			ArtifactProxy.SendAutoWash(exwash);
			
			// Saved as one 1/0 per toggle plus the index, which is the format getWaskSet parses on
			// the next ShowChoose.
			string choosTrue = string.Empty;
			foreach (UIToggle item in propertyS)
			{
				int id = item.value == true? 1:0;
				choosTrue += id.ToString() + ",";
			}
			choosTrue += curNumID.ToString();
			ArtifactProxy proxy = Facade.Instance.RetrieveProxy(ArtifactProxy.NAME) as ArtifactProxy;
			proxy.autoWashSet = choosTrue;
		}
	}

	private void OnClickAdd(GameObject obj)
	{
		// Stepping past maxNumID wraps to 0, and OnClickMin wraps the other way.
		if(curNumID < maxNumID)
		{
			curNumID ++;
		}else{
			curNumID = 0;
		}
		SetAutoTime(curNumID);
	}

	private void OnClickMin(GameObject obj)
	{
		if(curNumID > 0)
		{
			curNumID --;
		}else{
			curNumID = maxNumID;
		}
		SetAutoTime(curNumID);
	}
	
	private void HandleTwoSureNomal()
	{
		Facade.Instance.SendNotification(1114116, AutoType.Money);
	}
}
