/*
 * Drives a tower-climbing screen that shows up to three monster slots, the player's hero on a
 * mount, reward panels and sweep or reset actions. Start hooks click and press listeners onto
 * every BoxCollider child, finds the scene objects, requests base info through GetStarProxy and
 * begins loading the hero and mount models. InitGetStarData takes a snapshot of the proxy's base
 * info into the static mGetStarBaseInfo and fills each slot: a UI overlay (NPC1–3) paired with a
 * scene anchor (NPC11–33) that gets an asynchronously loaded monster model. After a win or a
 * sweep, an animation runs and a UICHILUN is given an EventDelegate naming OverMove or OverMove1,
 * which commit the shown floor and redraw. Clicks are routed by GameObject name in
 * DealClickUIButton.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using CALNEREN;
using SanGuo.DB;
using SanGuo.Protocol;

public class HRSceneGetStarWndComponent : MonoBehaviour
{
	#region  定义变量
	/// <summary>
	/// Shows the floor title built from the TowerTitle00001 format; FightMove also rewrites it on
	/// every frame of the sweep count-up.
	/// </summary>
	private UILabel mTipsLabel;
	/// <summary>
	/// Wrap list inside GiftShow; it is filled through PublicFunction.SetPUIWrapContent with
	/// InitItemData1 as the per-row callback.
	/// </summary>
	private PUIWrapContent giftwrap;
	private GameObject mGiftShow;
	private GameObject mPanelListShow;
	private UILabel mTopLabel;
	private GameObject mScene;
	private UISprite mBtnDown1;
	/// <summary>
	/// Remaining sweep count: the count of the VIP privilege whose id is 21, minus
	/// unRemainSweetCount, set in InitGetStarData(bool). For example, a count of 3 with 1 used
	/// gives 2. A value of 0 disables BtnDown1 and blocks the sweep click.
	/// </summary>
	private uint LessVIPTime;
	/// <summary>
	/// 塔的总排行TopLeft
	/// </summary>
	private UILabel TopLeftText;
	/// <summary>
	/// Shown only while at least one mTowerAwardList entry has unStatus 1; it is recomputed by
	/// InitGetStarGift and InitGetStarData(bool).
	/// </summary>
	private UISprite BtnLeft4Spr;
	#endregion
	/// <summary>
	/// 所有需要的协议实体类
	/// </summary>
	public static NGAckGetStarBaseInfo mGetStarBaseInfo;
	#region  定义相机资源
	/// <summary>
	/// NPC1–NPC3 are UI overlays under MainPanel/1..3. NPC11–NPC33 are scene anchors under
	/// Scene/1..3 that hold the monster model. Their object names "1".."3" are parsed back into
	/// slot numbers by SetHeroModel and the BtnNPC click.
	/// </summary>
	GameObject NPC1;
	GameObject NPC2;
	GameObject NPC3;
	GameObject NPC11;
	GameObject NPC22;
	GameObject NPC33;
	#endregion
	/// <summary>
	/// Win rewards of the current layer, set at the end of InitGetStarData(bool). The locals of the
	/// same name in InitGetStarData() do not change this field.
	/// </summary>
	List< IDCount > WinAwardlist;
	private Camera m_mainCamera;
	/// <summary>
	/// 存储进入游戏时所有有关属性
	/// </summary>
	private GetStarProxy mGetStarProxy = Facade.Instance.RetrieveProxy(GetStarProxy.NAME) as GetStarProxy;
	/// <summary>
	/// Maps a monster id to its UI overlay. SetNPCData writes it on every redraw, so a repeated id
	/// keeps the latest overlay.
	/// </summary>
	private Dictionary< uint , GameObject > NPCobjdic = new Dictionary< uint, GameObject >();
	private ChatProxy proxy = (ChatProxy)Facade.Instance.RetrieveProxy(ChatProxy.NAME);
	/// <summary>
	/// Reused for every reward claim: RecyclingListRef clears and refills it just before it is
	/// handed to SendAckGetStarGift.
	/// </summary>
	private ErrorCodeWnd.ItemCoinCollect itemCoinCollect = new ErrorCodeWnd.ItemCoinCollect();
	#region 定义调试信息
	public bool DebugSign = true;
	#endregion
	void Start ()
	{
		// The back key runs the same exit as BtnBack. Both exit paths pop this callback, so each
		// push here is matched by one pop on leaving.
		Game.Instance().PushKeyPressedCallBack(() =>
            {
        	DealClickUIButtonAndr();
            });
		DebugSign = false;
		// Passing true also collects colliders on inactive objects, so the hidden GiftShow and
		// PanelListShow buttons are wired too. Icons created later by SetPic attach their own
		// onClick, because they do not exist at this point.
		BoxCollider[] mtempBoxlist = gameObject.GetComponentsInChildren< BoxCollider >(true);
		foreach(BoxCollider mtempbox in mtempBoxlist)
		{
			UIEventListener mlist = UIEventListener.Get(mtempbox.gameObject);
			mlist.onClick = DealClickUIButton;
			mlist.onPress = DealPressUIButton;
		}
		mScene = PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene").gameObject;
		PublicFunction.GetComponentByLocalPath< Transform >(mScene, "BattleCamera").gameObject.SetActive(true);
		PublicFunction.GetComponentByLocalPath< Transform >(mScene, "Model1050").gameObject.SetActive(true);
		PublicFunction.GetComponentByLocalPath< Transform >(mScene, "Model1050").localScale = new Vector3(0.8f,0.8f,0.8f);
		TopLeftText = PublicFunction.GetComponentByLocalPath< UILabel >(gameObject, "MainPanel/TopLeft/Text");
		BtnLeft4Spr = PublicFunction.GetComponentByLocalPath< UISprite >(gameObject, "MainPanel/TopLeft/BtnLeft4Spr");
		// Requests the base info. The NPC slots below stay hidden until InitGetStarData fills
		// them.
		mGetStarProxy.SendAckGetStarBaseInfo();
		mGiftShow = PublicFunction.GetComponentByLocalPath< Transform >(gameObject, "GiftShow").gameObject;
		mPanelListShow = PublicFunction.GetComponentByLocalPath< Transform >(gameObject, "PanelListShow").gameObject;
		// Replaces the literal "10" in the label's authored text with role-base value 154. That is
		// the same threshold the vipLevel checks in this class compare against, so the panel text
		// matches the gating.
		PublicFunction.GetComponentByLocalPath< UILabel >(gameObject, "PanelListShow/SpriteBG/VIP").text = 
			PublicFunction.GetComponentByLocalPath< UILabel >(gameObject, "PanelListShow/SpriteBG/VIP").text.Replace("10",DBStore.instance.getRoleBase(154).Value);
		giftwrap = PublicFunction.GetComponentByLocalPath< PUIWrapContent >(mGiftShow.gameObject, "PanelShow/Items");
		mTipsLabel = PublicFunction.GetComponentByLocalPath< UILabel >(gameObject, "MainPanel/Top/Label");
		mTopLabel = PublicFunction.GetComponentByLocalPath< UILabel >(gameObject, "MainPanel/TopLabel");
		mBtnDown1 = PublicFunction.GetComponentByLocalPath< UISprite >(gameObject, "Bottom/BtnDown1");
		// Stays hidden until InitGetStarData(bool) finds the last floor fully cleared.
		mTopLabel.gameObject.SetActive(false);
		NPC1 = PublicFunction.GetComponentByLocalPath< Transform >(gameObject, "MainPanel/1").gameObject;
		NPC2 = PublicFunction.GetComponentByLocalPath< Transform >(gameObject, "MainPanel/2").gameObject;
		NPC3 = PublicFunction.GetComponentByLocalPath< Transform >(gameObject, "MainPanel/3").gameObject;
		NPC1.gameObject.SetActive(false);
		NPC2.gameObject.SetActive(false);
		NPC3.gameObject.SetActive(false);
		
		// The fields are still null on the first Start, so these lookups run.
		// InitGetStarData(bool) repeats the same guard with full "Scene/n" paths.
		if(NPC11 == null)
		{
			NPC11 = PublicFunction.GetComponentByLocalPath< Transform >(mScene, "1").gameObject;
		}
		if(NPC22 == null)
		{
			NPC22 = PublicFunction.GetComponentByLocalPath< Transform >(mScene, "2").gameObject;
		}
		if(NPC33 == null)
		{
			NPC33 = PublicFunction.GetComponentByLocalPath< Transform >(mScene, "3").gameObject;
		}
		if(NPC11 != null)
		{
			NPC11.gameObject.SetActive(false);
		}
		if(NPC22 != null)
		{
			NPC22.gameObject.SetActive(false);
		}
		if(NPC33 != null)
		{
			NPC33.gameObject.SetActive(false);
		}
		//加载主角及马
		CloneModel1();
		//查看战报
		if(mGetStarProxy.mOpenGetStarFightLog)
		{
			// The flag is cleared before the log window opens, so a later Start does not open the
			// log again unless the flag is set anew.
			mGetStarProxy.mOpenGetStarFightLog = false;
			Game.GetUIManager().OpenWnd(TopPVPRecordWnd.NAME, true, true, 1, EUILayer.MaxLayer);
			mGetStarProxy.SendAckGetStarFightLog((uint)mGetStarProxy.mGetStarNowFloor);
		}
		// Kept off until a claimable award is found by InitGetStarGift or InitGetStarData(bool).
		BtnLeft4Spr.enabled = false;
	}
	/// <summary>
	/// Re-evaluates the reward marker from mTowerAwardList. It refreshes the wrap list only while
	/// GiftShow is visible, because BtnLeft4 rebuilds the list whenever it is opened.
	/// </summary>
	public void InitGetStarGift()
	{
		BtnLeft4Spr.enabled = false;
		for(int i = 0; i < mGetStarProxy.mTowerAwardList.Count; i++)
		{
			if(mGetStarProxy.mTowerAwardList[i].unStatus==1)
			{
				BtnLeft4Spr.enabled = true;
				break;
			}
		}
		if(mGiftShow.gameObject.activeSelf)
		{
			giftwrap.RefreshList();
		}
	}
	/// <summary>
	/// 第一次战斗结束刷新数据
	/// </summary>
	public void InitGetStarData()
	{
		// Handles the return from a fight. If the shown floor differs from the actual floor, the
		// rewards of the shown floor are listed in the bag tip window, every monster in the
		// snapshot is marked defeated (status 2), and the slots are redrawn with bol true.
		// Otherwise, the same popup appears with another caption only when the shown floor is at
		// or past role-base value 155, every monster is status 2 and inFight is set. In any other
		// case it does a plain redraw with a fresh snapshot.
		PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		if(mGetStarProxy.mGetStarNowFloorShow!=mGetStarProxy.mGetStarNowFloor)
		{
			List< IDCount > WinAwardlist = DBStore.instance.getTowerNormalAward(mGetStarProxy.mGetStarNowFloorShow).WinAward;
			List<IDCount > FirstWinAwardlist = DBStore.instance.getTowerNormalAward(mGetStarProxy.mGetStarNowFloorShow).FirstWinAward;
			List<IDCount > VipAwardlist = DBStore.instance.getTowerNormalAward(mGetStarProxy.mGetStarNowFloorShow).VipAward;
			RecyclingProxy src = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
			// bolb stays true only if every monster has status 2. An empty monster list also
			// leaves it true.
			bool bolb = true;
			for(int i = 0; i < mGetStarProxy.mGetStarBaseInfo.vecMonster.Count; i++)
			{
				if(mGetStarProxy.mGetStarBaseInfo.vecMonster[i].unMosterStatus!=2)
				{
					bolb = false;
				}
			}
			// Below the floor limit, with a monster still standing, Callback is registered on
			// PlayerBagProxy; Callback plays the floor-advance sequence.
			if(mGetStarProxy.mGetStarNowFloorShow < int.Parse(DBStore.instance.getRoleBase(155).Value) && !bolb)
			{
				PlayerBagProxy.mCallback = Callback;
			}
			// The list is cleared so it holds only this floor's rewards, in order: win, first-win,
			// then VIP. For example, 2 win items, 1 first-win item and 1 VIP item with vipLevel at
			// or above the threshold give 4 entries; below the threshold the result is 3.
			src.mRecyclingGoodsList.Clear();
			src.mRecyclingGoodsLabelText = Game.GetLanguageByKey("TrialUI00000027");
			for(int i = 0; i <WinAwardlist.Count; i++)
			{
				HeroBaseInfo.RecycleItem mitem = new HeroBaseInfo.RecycleItem();
				mitem.tid = WinAwardlist[i].id;
				mitem.count = WinAwardlist[i].count;
				src.mRecyclingGoodsList.Add(mitem);
			}
			for(int i =0; i < FirstWinAwardlist.Count; i++)
			{
				HeroBaseInfo.RecycleItem mitem = new HeroBaseInfo.RecycleItem();
				mitem.tid = FirstWinAwardlist[i].id;
				mitem.count = FirstWinAwardlist[i].count;
				src.mRecyclingGoodsList.Add(mitem);
			}
			PlayerBaseInfo mPlayerBaseInfo = mPlayerProxy.playerBaseInfo;	
			if(mPlayerBaseInfo.vipLevel >= int.Parse(DBStore.instance.getRoleBase(154).Value))
			{
				for(int i = 0; i < VipAwardlist.Count; i++)
				{
					HeroBaseInfo.RecycleItem mitem = new HeroBaseInfo.RecycleItem();
					mitem.tid = VipAwardlist[i].id;
					mitem.count = VipAwardlist[i].count;
					src.mRecyclingGoodsList.Add(mitem);
				}
			}
			PlayerBagProxy.CampResSign = false;
			Game.GetUIManager().OpenWnd(PlayerBagTipWnd.NAME, true, false, null, EUILayer.MaxLayer);
			// Only the static snapshot is changed, not the proxy's data. Passing true to
			// InitGetStarData skips re-taking the snapshot, so these forced statuses survive and
			// every slot loads through SetHeroModel1.
			for(int i = 0; i < mGetStarBaseInfo.vecMonster.Count; i++)
			{
				mGetStarBaseInfo.vecMonster[i].unMosterStatus = 2;
			}
			InitGetStarData(true);
		}
		else
		{	
			bool bolb = true;
			for(int i = 0; i < mGetStarProxy.mGetStarBaseInfo.vecMonster.Count; i++)
			{
				if(mGetStarProxy.mGetStarBaseInfo.vecMonster[i].unMosterStatus!=2)
				{
					bolb = false;
				}
			}
			// Reached when the final floor has just been cleared in a fight. Its popup uses the
			// TrialUI00000006 caption instead of TrialUI00000027.
			if(mGetStarProxy.mGetStarNowFloorShow >= int.Parse(DBStore.instance.getRoleBase(155).Value)&& bolb && mGetStarProxy.inFight)
			{
				List< IDCount > WinAwardlist = DBStore.instance.getTowerNormalAward(mGetStarProxy.mGetStarNowFloorShow).WinAward;
				List<IDCount > FirstWinAwardlist = DBStore.instance.getTowerNormalAward(mGetStarProxy.mGetStarNowFloorShow).FirstWinAward;
				List<IDCount > VipAwardlist = DBStore.instance.getTowerNormalAward(mGetStarProxy.mGetStarNowFloorShow).VipAward;
				RecyclingProxy src = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
				if(mGetStarProxy.mGetStarNowFloorShow < int.Parse(DBStore.instance.getRoleBase(155).Value) && !bolb)
				{
					PlayerBagProxy.mCallback = Callback;
				}
				src.mRecyclingGoodsList.Clear();
				src.mRecyclingGoodsLabelText = Game.GetLanguageByKey("TrialUI00000006");
				for(int i = 0; i <WinAwardlist.Count; i++)
				{
					HeroBaseInfo.RecycleItem mitem = new HeroBaseInfo.RecycleItem();
					mitem.tid = WinAwardlist[i].id;
					mitem.count = WinAwardlist[i].count;
					src.mRecyclingGoodsList.Add(mitem);
				}
				for(int i =0; i < FirstWinAwardlist.Count; i++)
				{
					HeroBaseInfo.RecycleItem mitem = new HeroBaseInfo.RecycleItem();
					mitem.tid = FirstWinAwardlist[i].id;
					mitem.count = FirstWinAwardlist[i].count;
					src.mRecyclingGoodsList.Add(mitem);
				}
				PlayerBaseInfo mPlayerBaseInfo = mPlayerProxy.playerBaseInfo;	
				if(mPlayerBaseInfo.vipLevel >= int.Parse(DBStore.instance.getRoleBase(154).Value))
				{
					for(int i = 0; i < VipAwardlist.Count; i++)
					{
						HeroBaseInfo.RecycleItem mitem = new HeroBaseInfo.RecycleItem();
						mitem.tid = VipAwardlist[i].id;
						mitem.count = VipAwardlist[i].count;
						src.mRecyclingGoodsList.Add(mitem);
					}
				}
				PlayerBagProxy.CampResSign = false;
				Game.GetUIManager().OpenWnd(PlayerBagTipWnd.NAME, true, false, null, EUILayer.MaxLayer);
				for(int i = 0; i < mGetStarBaseInfo.vecMonster.Count; i++)
				{
					mGetStarBaseInfo.vecMonster[i].unMosterStatus = 2;
				}
				InitGetStarData(true);
			}
			else
			{
				// No reward to show, so the slots are redrawn from a fresh proxy snapshot.
				InitGetStarData(false);
			}
		}
		// Cleared on every path, so a later call not preceded by a fight cannot show the
		// final-floor popup again.
		mGetStarProxy.inFight = false;
	}
	private void Callback()
	{
		// NGUI's EventDelegate finds the method by its name string, so renaming OverMove breaks
		// this link without any compile error.
		EventDelegate ed = new EventDelegate();
		ed.target = this;
		ed.methodName = "OverMove";
		if(PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/1/Hero")!=null)
		{
			// Removes the monster models that SetHeroModel and SetHeroModel1 named "Hero". Destroy
			// is deferred to the end of the frame.
			Destroy(PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/1/Hero").gameObject);
		}
		if(PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/2/Hero")!=null)
		{
			Destroy(PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/2/Hero").gameObject);
		}
		if(PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/3/Hero")!=null)
		{
			Destroy(PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/3/Hero").gameObject);
		}
		// The attack clip fades in on both the rider and the mount, and Idle is queued to follow
		// it. The clips come from the "Mesh" children found in CreateMountModel1.
		ani1.CrossFade("Attack100104");
		ani2.CrossFade("Attack100104");
		ani1.PlayQueued("Idle");
		ani2.PlayQueued("Idle");
		Game.GetAudioManager().PlayUIAudio(700037, 0.0f);
		if(PublicFunction.GetComponentByLocalPath< TweenPosition >(null, "Scene/BattleCamera")!=null)
		{
			PublicFunction.GetComponentByLocalPath< TweenPosition >(null, "Scene/BattleCamera").enabled =  true;
		}
		// Every slot is hidden during the transition. OverMove brings them back through
		// InitGetStarData(false).
		NPC1.gameObject.SetActive(false);
		NPC2.gameObject.SetActive(false);
		NPC3.gameObject.SetActive(false);
		if(NPC11 != null)
		{
			NPC11.gameObject.SetActive(false);
		}
		if(NPC22 != null)
		{
			NPC22.gameObject.SetActive(false);
		}
		if(NPC33 != null)
		{
			NPC33.gameObject.SetActive(false);
		}
		PublicFunction.GetComponentByLocalPath< Transform >(gameObject, "Bottom").gameObject.SetActive(false);
		PublicFunction.GetComponentByLocalPath< UICHILUN >(null, "Scene/chilun").InitData(1, 3, ed);
		// mGetStarNowFloorShow still holds the old floor here; OverMove moves it to the actual
		// floor.
		mTipsLabel.text = string.Format(Game.GetLanguageByKey("TowerTitle00001"),mGetStarProxy.mGetStarNowFloorShow);
	}
	/// <summary>
	/// 需要刷新NPC怪物的等级
	/// </summary>
	public void InitGetStarData(bool bol)
	{
		// With bol true, the current snapshot is kept and each slot loads through SetHeroModel1,
		// where every model plays Dizzy. With bol false, the snapshot is re-taken from the proxy
		// and SetHeroModel picks the animation from each monster's status.
		PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		VipCount mVipCount = DBStore.instance.getVipCount(mPlayerProxy.vipLevel);
		// If no privilege has id 21, LessVIPTime keeps its previous value, which starts at 0.
		for(int i = 0; i < mVipCount.Privilege.Count; i++)
		{
			if(mVipCount.Privilege[i].id==21)
			{
				LessVIPTime = (uint)mVipCount.Privilege[i].count - mGetStarProxy.mGetStarBaseInfo.unRemainSweetCount;
			}
		}
		if(!bol)
		{
			// mGetStarBaseInfo is the static snapshot that the slots, SetHeroModel and the BtnNPC
			// click index into. It is refreshed from the proxy only on this branch.
			mGetStarBaseInfo = PublicFunction.Clone< NGAckGetStarBaseInfo >(mGetStarProxy.mGetStarBaseInfo);
		}
		mTipsLabel.text = string.Format(Game.GetLanguageByKey("TowerTitle00001"),mGetStarProxy.mGetStarNowFloorShow);
		if(NPC11 == null)
		{
			NPC11 = PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/1").gameObject;
		}
		if(NPC22 == null)
		{
			NPC22 = PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/2").gameObject;
		}
		if(NPC33 == null)
		{
			NPC33 = PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/3").gameObject;
		}
		bool bolcol = true;
		for(int i = 0; i < mGetStarProxy.mGetStarBaseInfo.vecMonster.Count; i++)
		{
			if(mGetStarProxy.mGetStarBaseInfo.vecMonster[i].unMosterStatus!=2)
			{
				bolcol = false;
			}
		}
		// On the last floor with every monster defeated, the reset button is hidden and TopLabel
		// is shown. Nothing in this method shows them again.
		if(mGetStarProxy.mGetStarNowFloorShow >= int.Parse(DBStore.instance.getRoleBase(155).Value)&& bolcol)
		{
			PublicFunction.GetComponentByLocalPath< Transform >(gameObject, "Bottom/BtnDown2").gameObject.SetActive(false);
			mTopLabel.gameObject.SetActive(true);
		}
		BtnLeft4Spr.enabled = false;
		for(int i = 0; i < mGetStarProxy.mTowerAwardList.Count; i++)
		{
			if(mGetStarProxy.mTowerAwardList[i].unStatus==1)
			{
				BtnLeft4Spr.enabled = true;
				break;
			}
		}
		// Rebuilt on each call. Slots are handled 3, 2, 1, so slot 3 is listed first. For example,
		// if slots 3 and 1 have tips, the text becomes "Name3: Tip3\nName1: Tip1\n".
		TopLeftText.text = null;
		// A slot is drawn only if its monster exists. With 2 monsters, slot 3 is hidden and slots
		// 2 and 1 are drawn.
		if(mGetStarBaseInfo.vecMonster.Count > 2)
		{
			Tower mTower3 = DBStore.instance.getTower((int)mGetStarBaseInfo.vecMonster[2].unMosterID);
			if(mTower3.TipsLanguage!=null && mTower3.TipsLanguage!=string.Empty)
			{
				TopLeftText.text = string.Format("{0}{1}: {2}\n",TopLeftText.text,Game.GetLanguageByKey(mTower3.NameLanguageId),Game.GetLanguageByKey(mTower3.TipsLanguage));
			}
			NPC3.SetActive(true);
			NPC33.SetActive(true);
			if(NPC33!=null)
			{
				if(bol)
				{
					SetNPCData(mGetStarBaseInfo.vecMonster[2],NPC3,NPC33,false);
				}
				else
				{
					SetNPCData(mGetStarBaseInfo.vecMonster[2],NPC3,NPC33);
				}
			}
			else
			{
				Debug.LogWarning("未找到场景");
			}
		}
		else
		{
			NPC3.SetActive(false);
			NPC33.SetActive(false);
		}
		if(mGetStarBaseInfo.vecMonster.Count > 1)
		{
			Tower mTower2 = DBStore.instance.getTower((int)mGetStarBaseInfo.vecMonster[1].unMosterID);
			if(mTower2.TipsLanguage!=null && mTower2.TipsLanguage!=string.Empty)
			{
				TopLeftText.text = string.Format("{0}{1}: {2}\n",TopLeftText.text,Game.GetLanguageByKey(mTower2.NameLanguageId),Game.GetLanguageByKey(mTower2.TipsLanguage));
			}
			NPC2.SetActive(true);
			NPC22.SetActive(true);
			if(NPC22!=null)
			{
				if(bol)
				{
					SetNPCData(mGetStarBaseInfo.vecMonster[1],NPC2,NPC22,false);
				}
				else
				{
					SetNPCData(mGetStarBaseInfo.vecMonster[1],NPC2,NPC22);
				}
			}
			else
			{
				Debug.LogWarning("未找到场景");
			}
		}
		else
		{
			NPC2.SetActive(false);
			NPC22.SetActive(false);
		}
		if(mGetStarBaseInfo.vecMonster.Count > 0)
		{
			Tower mTower1 = DBStore.instance.getTower((int)mGetStarBaseInfo.vecMonster[0].unMosterID);
			if(mTower1.TipsLanguage!=null && mTower1.TipsLanguage!=string.Empty)
			{
				TopLeftText.text = string.Format("{0}{1}: {2}\n",TopLeftText.text,Game.GetLanguageByKey(mTower1.NameLanguageId),Game.GetLanguageByKey(mTower1.TipsLanguage));
			}
			NPC1.SetActive(true);
			NPC11.SetActive(true);
			if(NPC11!=null)
			{
				if(bol)
				{
					SetNPCData(mGetStarBaseInfo.vecMonster[0],NPC1,NPC11,false);
				}
				else
				{
					SetNPCData(mGetStarBaseInfo.vecMonster[0],NPC1,NPC11);
				}
			}
			else
			{
				Debug.LogWarning("未找到场景");
			}
		}
		else
		{
			NPC1.SetActive(false);
			NPC11.SetActive(false);
		}
		// Uses the snapshot's unCurLayer, not mGetStarNowFloorShow.
		WinAwardlist = DBStore.instance.getTowerNormalAward((int)mGetStarBaseInfo.unCurLayer).WinAward;
		// LessVIPTime is unsigned, so this is true only at exactly 0. The sweep button loses its
		// collider and turns black, and nothing here restores it.
		if(LessVIPTime <= 0)
		{
			mBtnDown1.GetComponent< BoxCollider >().enabled = false;
			mBtnDown1.color = new Color(0,0,0);
		}
		Game.GetAudioManager().PlayUIAudio(700036, 0.0f);
	}
	#region 模型加载
	/// <summary>
	/// Loads the player's rider model, chosen by main role id and last camp rank, together with the
	/// model of the current mount skin. The rider key is passed as userData so the completion
	/// callback can tell the two assets apart.
	/// </summary>
	private void CloneModel1()
	{
		GameObject referenceCameraModel = GameObject.Find("Scene");
		modelPar1 = PublicFunction.GetComponentByLocalPath< Transform >(referenceCameraModel.gameObject, "Model1050").gameObject;
		PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		MountProxy mMountProxy = Facade.Instance.RetrieveProxy(MountProxy.NAME) as MountProxy;
		Hero mHero = DBStore.instance.getHero((int)mPlayerProxy.mainRoleID);
		Skin mSkin = DBStore.instance.getSkin((int)mMountProxy.mountBaseInfo.NSkin);
		int mmaintroleid = (int)mPlayerProxy.mainRoleID;
		int mcamprank = CampProxy.mLastSelfRank;
		string mainAssetModel = mMountProxy.GetRoleModelByTitleID( mmaintroleid, mcamprank);
		List<string> keylist = new List<string>();
		keylist.Add(mainAssetModel);
		keylist.Add(mMountProxy.GetMountModelByID((int)mMountProxy.mountBaseInfo.NSkin));
		 Game.GetResourceManager().LoadResListByKeys(keylist, OnAssetListLoadFinish1, mainAssetModel);
	}
	/// <summary>
	/// 资源组加载完成回调
	/// </summary>
	private void OnAssetListLoadFinish1(Dictionary<string, UnityEngine.Object> objDic, object userData)
	{
		// An asset whose key contains the rider key goes to slot 0 and any other goes to slot 1.
		// The rider is created first because CreateMountModel1 reparents heroModel1 onto the
		// mount; without a mount asset, the rider stays directly under modelPar1.
		Dictionary<int, UnityEngine.Object> objData = new Dictionary<int, UnityEngine.Object>();
		foreach(KeyValuePair< string , UnityEngine.Object > item in objDic)
		{
			if(item.Key.Contains(userData.ToString()))
			{
				objData.Add(0, item.Value);
			}
			else
			{
				objData.Add(1, item.Value);
			}
		}
		CreateHeroModel1(userData.ToString(), objData[0]);
		if ( objData .Count> 1)
		{
			CreateMountModel1(userData.ToString(), objData[1]);
		}
	}
	private GameObject modelPar1;
	/// <summary>
	/// 初始化武将模型控件
	/// </summary>
	GameObject heroModel1;
	GameObject mountModel1;
	private void CreateHeroModel1(string key, UnityEngine.Object obj, object userData = null)
	{
		// GetComponentsInChildren includes modelPar1 itself at index 0, so the loop starts at 1
		// and removes only earlier models. DestroyImmediate removes them now, so they never share
		// a frame with the new model.
		List< GameObject > objlist = new List<GameObject>();
		foreach(Transform mitem in modelPar1.gameObject.GetComponentsInChildren< Transform >())
		{
			objlist.Add(mitem.gameObject);
		}
		for(int i = 1 ; i < objlist.Count ; i++)
		{
			if(objlist.Count > 1)
			{
				DestroyImmediate(objlist[i]);
			}
		}
		GameObject heroMainGO = Instantiate(obj) as GameObject;
		
		// The scale is read from the fresh instance before it is parented, then applied uniformly
		// as its local scale.
		float baseScaleX = heroMainGO.transform.lossyScale.x;
		float baseScaleY = baseScaleX;
		float baseScale = baseScaleY;
		heroMainGO.transform.parent = modelPar1.transform;
		heroMainGO.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
		heroMainGO.transform.localPosition = Vector3.zero;
		heroMainGO.transform.localScale = new Vector3(baseScale, baseScale, baseScale);
		heroModel1 = heroMainGO;
		// The shadow loads on its own and is parented to modelPar1, not to the rider.
		Game.GetResourceManager().LoadResByKey("ActorShadow", CreateHeroShadow1, null);
	}
	private void CreateMountModel1(string key, UnityEngine.Object obj, object userData = null)
	{
		GameObject heroMainGO = Instantiate(obj) as GameObject;
		
		float baseScaleX = heroMainGO.transform.localScale.x;
		float baseScaleY = 1;
		float baseScale = baseScaleY;
		heroMainGO.transform.parent = modelPar1.transform;
		heroMainGO.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
		heroMainGO.transform.localPosition = Vector3.zero;
		mountModel1 = heroMainGO;
		// The rider is attached to the mount's actorMeshPosPoint, so it moves with the mount. This
		// needs heroModel1, which OnAssetListLoadFinish1 creates first.
		heroModel1.transform.parent = mountModel1.GetComponent<Battle.MountCfg>().actorMeshPosPoint;
		heroModel1.transform.localPosition = Util.zeroVec3;
		heroModel1.transform.localRotation = Util.indentityQuaternion;
		heroMainGO.transform.localScale = new Vector3(baseScale, baseScale, baseScale);
		// These are the animators that Callback and SendAckGetStarSweetBack play. They are null
		// until this method has run.
		ani1 = heroModel1.transform.FindChild("Mesh").GetComponent< Animation >();
		ani2 = mountModel1.transform.FindChild("Mesh").GetComponent< Animation >();
}
	private Animation ani1;
	private Animation ani2;
	private void CreateHeroShadow1(string key, UnityEngine.Object obj, object userData)
	{
		GameObject objShadow = Instantiate(obj) as GameObject;
		objShadow.transform.parent = modelPar1.transform;
		objShadow.transform.localPosition = Vector3.zero;
		// The non-uniform scale stretches the shadow under the mount instead of the rider alone.
		objShadow.transform.localScale = new Vector3(1.8f, 1.2f, 3f);
			
	}
	#endregion
	#region 给ScrollView赋值
	/// <summary>
	/// 刷新 ScrollView 的内容
	/// </summary>
	/// <param name="item">Item.</param>
	/// <param name="index">Index.</param>
	private void InitItemData(GameObject item,int index)
	{
		item.GetComponent< UILabel >().text = index.ToString();
		IDCount directGift = WinAwardlist[index];
		
		GameObject IconSp = PublicFunction.GetComponentByLocalPath<Transform> (item.gameObject, "Icon/Background").gameObject;
		SetPic(IconSp, directGift.id, 25, directGift.count);
	}
	private void InitItemData1(GameObject item,int index)
	{
		// The row index is written into the row's own label; the BtnGetGift click reads it back
		// from the button's parent. Row i shows mTowerAwardList[i] and the table entry
		// getTowerAward(i+1), so row 0 reads award 1.
		item.GetComponent< UILabel >().text = index.ToString();
		TGiftList sss = mGetStarProxy.mTowerAwardList[index];
		
		UISprite BtnGet = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "BtnGetGift");
		UISprite Has = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "HasGift");
		UILabel NoLabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "GiftLabel");
		// All three icon slots are hidden first, then one is shown per WinAward entry, so a
		// recycled row keeps no stale icons.
		PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon1").gameObject.SetActive(false);
		PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon2").gameObject.SetActive(false);
		PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon3").gameObject.SetActive(false);
		TowerAward mDay = DBStore.instance.getTowerAward(index+1);
		PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Text").text = string.Format(Game.GetLanguageByKey("TowerTitle00029"),mDay.TowerId);
		for(int i = 0; i < mDay.WinAward.Count; i++)
		{
			UISprite uisp = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, string.Format("Icon{0}",i+1));
			uisp.gameObject.SetActive(true);
			// The icon gets a UIDragScrollView so that dragging on it still scrolls the list.
			SetPic(uisp.gameObject, mDay.WinAward[i].id, 20, mDay.WinAward[i].count).AddComponent< UIDragScrollView >();
		}
		// Status 0 shows the not-reached label, 1 the claim button and 2 the claimed marker. Any
		// other value leaves the three markers as they were.
		if(sss.unStatus == 0)
		{
			Has.gameObject.SetActive(false);
			BtnGet.gameObject.SetActive(false);
			NoLabel.gameObject.SetActive(true);
		}
		else if(sss.unStatus == 1)
		{
			Has.gameObject.SetActive(false);
			BtnGet.gameObject.SetActive(true);
			NoLabel.gameObject.SetActive(false);
		}
		else if(sss.unStatus == 2)
		{
			Has.gameObject.SetActive(true);
			BtnGet.gameObject.SetActive(false);
			NoLabel.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// 给NPC模型赋值
	/// </summary>
	private void SetNPCData(TCurMonsterList mTCurMonsterList,GameObject obj,GameObject objwait)
	{
		// This overload loads the model through SetHeroModel, whose animation follows the
		// monster's status. The four-argument overload loads through SetHeroModel1 instead.
		// objwait, the scene anchor, travels as userData so the callback can parent the model and
		// recover its slot from the anchor's name.
		Tower mTower = DBStore.instance.getTower((int)mTCurMonsterList.unMosterID);
		NPCobjdic[mTCurMonsterList.unMosterID] = obj;
		 Game.GetResourceManager().LoadResByKey(mTower.Model, SetHeroModel, objwait);
		UILabel Name = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Name");
		UILabel Name1 = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Name1");
		UILabel Power = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Power");
		UISprite BgSp = PublicFunction.GetComponentByLocalPath<UISprite>(obj.gameObject, "Sprite");
		BoxCollider boxc = PublicFunction.GetComponentByLocalPath<BoxCollider>(obj.gameObject, "BtnNPC");
		
		// Status 1 shows name, type and power and enables the slot button. Status 2 hides them and
		// disables clicking. Any other status only logs a warning and leaves the overlay as it
		// was.
		if(mTCurMonsterList.unMosterStatus==1)
		{
			PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Die").gameObject.SetActive(false);
			Name.text =string.Format("[b]{0}",Game.GetLanguageByKey(mTower.NameLanguageId));
			Name1.text =string.Format("[b]{0}",Game.GetLanguageByKey(mTower.TypeName));
			Power.gameObject.SetActive(true);
			Power.text = string.Format("[b]{0}",mTower.Power);
			BgSp.enabled = true;
			boxc.enabled = true;
		}
		else if(mTCurMonsterList.unMosterStatus==2)
		{
			PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Die").gameObject.SetActive(false);
			boxc.enabled = false;
			// This overload leaves Name1 as it was for a defeated monster; the four-argument form
			// also clears it.
			Name.text = null;
			Power.gameObject.SetActive(false);
			BgSp.enabled = false;
		}
		else
		{
			Debug.LogWarning("状态异常 mTCurMonsterList.unMosterStatus = " + mTCurMonsterList.unMosterStatus);
		}
		
	}
	private void SetNPCData(TCurMonsterList mTCurMonsterList,GameObject obj,GameObject objwait,bool bol)
	{
		Tower mTower = DBStore.instance.getTower((int)mTCurMonsterList.unMosterID);
		// Passing the extra bool selects this overload. It differs only in loading through
		// SetHeroModel1 and in clearing Name1 on status 2.
		NPCobjdic[mTCurMonsterList.unMosterID] = obj;
		 Game.GetResourceManager().LoadResByKey(mTower.Model, SetHeroModel1, objwait);
		UILabel Name = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Name");
		UILabel Name1 = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Name1");
		UILabel Power = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Power");
		UISprite BgSp = PublicFunction.GetComponentByLocalPath<UISprite>(obj.gameObject, "Sprite");
		BoxCollider boxc = PublicFunction.GetComponentByLocalPath<BoxCollider>(obj.gameObject, "BtnNPC");
		if(mTCurMonsterList.unMosterStatus==1)
		{
			PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Die").gameObject.SetActive(false);
			Name.text =string.Format("[b]{0}",Game.GetLanguageByKey(mTower.NameLanguageId));
			Name1.text =string.Format("[b]{0}",Game.GetLanguageByKey(mTower.TypeName));
			Power.gameObject.SetActive(true);
			Power.text = string.Format("[b]{0}",mTower.Power);
			BgSp.enabled = true;
			boxc.enabled = true;
		}
		else if(mTCurMonsterList.unMosterStatus==2)
		{
			PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Die").gameObject.SetActive(false);
			boxc.enabled = false;
			Name.text = null;
			Name1.text = null;
			Power.gameObject.SetActive(false);
			BgSp.enabled = false;
		}
		else
		{
			Debug.LogWarning("状态异常 mTCurMonsterList.unMosterStatus = " + mTCurMonsterList.unMosterStatus);
		}
	}
	private void SetHeroModel( string id,  UnityEngine.Object obj,  object userData = null) 
	{
		if(obj!=null)
		{
			// The model is turned 180 degrees to face the camera and named "Hero", so later
			// teardown can find it by the "Scene/n/Hero" path.
			GameObject heroMainGO = Instantiate(obj) as GameObject;
			
			heroMainGO.transform.parent =  ((GameObject)userData).gameObject.transform;
			heroMainGO.transform.localEulerAngles = new Vector3(0, 180, 0);
			heroMainGO.transform.localScale = new Vector3(1,1,1);
			heroMainGO.transform.localPosition = new Vector3(0, 0, 0);
			heroMainGO.name = "Hero";
			// The anchor name gives the slot: anchor "2" reads vecMonster[1]. The lookup happens
			// when loading finishes, against the snapshot as it is at that moment.
			TCurMonsterList mTCurMonsterList = mGetStarBaseInfo.vecMonster[int.Parse(((GameObject)userData).transform.name)-1];
			
			if(mTCurMonsterList.unMosterStatus==2)
			{
				Animation mactionetor = PublicFunction.GetComponentByLocalPath<Animation> (heroMainGO.gameObject, "Mesh");
				if(mactionetor!=null)
				{
					// mNPCDieList remembers which monsters were already shown defeated. The first
					// display cross-fades into Dizzy; later displays switch to it at once.
					if(mGetStarProxy.mNPCDieList.ContainsKey(mTCurMonsterList.unMosterID))
					{
						mactionetor.Play("Dizzy");
						mactionetor.clip = mactionetor.GetClip("Dizzy");
					}
					else
					{
						mGetStarProxy.mNPCDieList.Add(mTCurMonsterList.unMosterID,mTCurMonsterList.unMosterID);
						mactionetor.CrossFade("Dizzy");
						mactionetor.clip = mactionetor.GetClip("Dizzy");
					}
				}
			}
			else
			{
				// A standing monster plays FallDown if it has that clip, otherwise Idle, and then
				// Idle is queued so it settles into a loop.
				Animation mactionetor = PublicFunction.GetComponentByLocalPath<Animation> (heroMainGO.gameObject, "Mesh");
				bool bol = false;
				foreach(AnimationState a in mactionetor)
				{
					if(a.name=="FallDown")
					{
						bol = true;
						break;
					}
				}
				if(bol)
				{
					mactionetor.Play("FallDown");
				}
				else
				{
					mactionetor.Play("Idle");
				}
				mactionetor.PlayQueued("Idle");
				mactionetor.clip = mactionetor.GetClip("Idle");
			}
		}
	}
	private void SetHeroModel1( string id,  UnityEngine.Object obj,  object userData = null) 
	{
		if(obj!=null)
		{
			GameObject heroMainGO = Instantiate(obj) as GameObject;
			
			heroMainGO.transform.parent =  ((GameObject)userData).gameObject.transform;
			heroMainGO.transform.localEulerAngles = new Vector3(0, 180, 0);
			heroMainGO.transform.localScale = new Vector3(1,1,1);
			heroMainGO.transform.localPosition = new Vector3(0, 0, 0);
			heroMainGO.name = "Hero";
			
			Animation mactionetor = PublicFunction.GetComponentByLocalPath<Animation> (heroMainGO.gameObject, "Mesh");
			if(mactionetor!=null)
			{
				// Every model here ends in Dizzy. Only the slot recorded in mNowWartoNPC by the
				// last BtnNPC click cross-fades into it; the others snap.
				if( ((GameObject)userData).transform.name == mGetStarProxy.mNowWartoNPC.ToString())
				{
					mactionetor.CrossFade("Dizzy");
					mactionetor.clip = mactionetor.GetClip("Dizzy");
				}
				else
				{
					mactionetor.Play("Dizzy");
					mactionetor.clip = mactionetor.GetClip("Dizzy");
				}
			}
		}
	}
	
	#endregion
	#region 开始打开界面时间
	private void OpenGiftPanel()
	{
		mPanelListShow.gameObject.SetActive(true);
		GameObject mobj = PublicFunction.GetComponentByLocalPath<Transform> (mPanelListShow.gameObject, "SpriteBG").gameObject;
		// The curve starts with tangent 2 and ends flat, so the scale rises fast from 0 and eases
		// into 1 over 0.2 seconds.
		Keyframe[] mlist = new Keyframe[2];
		mlist[0] = new Keyframe(0,0);
		mlist[0].inTangent = 2f;
		mlist[0].outTangent = 2f;
		mlist[1] = new Keyframe(1,1);
		mlist[1].inTangent = 0f;
		mlist[1].outTangent = 0f;
		mobj.transform.localScale = Vector3.zero;
		TweenScale ts = mobj.AddComponent< TweenScale >();
		ts.animationCurve = new AnimationCurve(mlist);
		ts.from = Vector3.zero;
		ts.to = Vector3.one;
		ts.duration = 0.2f;
		ts.delay = 0f;
		ts.ignoreTimeScale = false;
		// The tween is removed once it has run, so repeated opens do not pile up TweenScale
		// components.
		Destroy(ts,0.2f);
	}
	private void SetDayGift()
	{
		OpenGiftPanel();
		
		// The First group shows first-win rewards. The Day group shows win rewards followed by VIP
		// rewards of the same layer.
		TowerNormalAward mTower = DBStore.instance.getTowerNormalAward((int)mGetStarProxy.mGetStarBaseInfo.unCurLayer);
		SetDayGiftLess(mTower.FirstWinAward,PublicFunction.GetComponentByLocalPath<Transform> (mPanelListShow.gameObject, "SpriteBG/First").gameObject);
		SetDayGiftLess(mTower.WinAward,mTower.VipAward,PublicFunction.GetComponentByLocalPath<Transform> (mPanelListShow.gameObject, "SpriteBG/Day").gameObject);
		
	}
	private void SetDayGiftLess(List<IDCount > list,GameObject obj)
	{
		PublicFunction.GetComponentByLocalPath<Transform> (obj.gameObject, "Icon1").gameObject.SetActive(false);
		PublicFunction.GetComponentByLocalPath<Transform> (obj.gameObject, "Icon2").gameObject.SetActive(false);
		PublicFunction.GetComponentByLocalPath<Transform> (obj.gameObject, "Icon3").gameObject.SetActive(false);
		PublicFunction.GetComponentByLocalPath<Transform> (obj.gameObject, "Icon4").gameObject.SetActive(false);
		PublicFunction.GetComponentByLocalPath<Transform> (obj.gameObject, "Icon5").gameObject.SetActive(false);
		PublicFunction.GetComponentByLocalPath<Transform> (obj.gameObject, "Icon6").gameObject.SetActive(false);
		// Reward i goes into Icon(i+1); slots beyond the list stay hidden.
		for(int i = 0; i < list.Count; i++)
		{
			UISprite uisp = PublicFunction.GetComponentByLocalPath<UISprite>(obj.gameObject, string.Format("Icon{0}",i+1));
			uisp.gameObject.SetActive(true);
			SetPic(uisp.gameObject, list[i].id, 20, list[i].count);
		}
	}
	private void SetDayGiftLess(List<IDCount > list,List<IDCount > VIPlist,GameObject obj)
	{
		PublicFunction.GetComponentByLocalPath<Transform> (obj.gameObject, "Icon1").gameObject.SetActive(false);
		PublicFunction.GetComponentByLocalPath<Transform> (obj.gameObject, "Icon2").gameObject.SetActive(false);
		PublicFunction.GetComponentByLocalPath<Transform> (obj.gameObject, "Icon3").gameObject.SetActive(false);
		PublicFunction.GetComponentByLocalPath<Transform> (obj.gameObject, "Icon4").gameObject.SetActive(false);
		PublicFunction.GetComponentByLocalPath<Transform> (obj.gameObject, "Icon5").gameObject.SetActive(false);
		PublicFunction.GetComponentByLocalPath<Transform> (obj.gameObject, "Icon6").gameObject.SetActive(false);
		for(int i = 0; i < list.Count; i++)
		{
			UISprite uisp = PublicFunction.GetComponentByLocalPath<UISprite>(obj.gameObject, string.Format("Icon{0}",i+1));
			uisp.gameObject.SetActive(true);
			SetPic(uisp.gameObject, list[i].id, 20, list[i].count);
			SetPic(uisp, false);
		}
		// VIP rewards continue after the normal ones. With 2 normal and 3 VIP rewards, Icon1–2 are
		// normal and Icon3–5 carry the VIP marker.
		for(int i = 0; i < VIPlist.Count; i++)
		{
			UISprite uisp = PublicFunction.GetComponentByLocalPath<UISprite>(obj.gameObject, string.Format("Icon{0}",i+1+list.Count));
			uisp.gameObject.SetActive(true);
			SetPic(uisp.gameObject, VIPlist[i].id, 20, VIPlist[i].count);
			SetPic(uisp, true);
		}
	}
	private void SetPic(UISprite Icon,bool bol)
	{
		UILabel VIP = PublicFunction.GetComponentByLocalPath<UILabel>(Icon.gameObject, "VIP");
		PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;			
		PlayerBaseInfo mPlayerBaseInfo = mPlayerProxy.playerBaseInfo;		
		// VIP-only icons are dimmed to half alpha while vipLevel is below role-base value 154.
		// Otherwise alpha goes back to 1, because the slots are reused on each open.
		if(mPlayerBaseInfo.vipLevel < int.Parse(DBStore.instance.getRoleBase(154).Value) && bol)
		{
			Icon.color = new Color(Icon.color.r,Icon.color.g,Icon.color.b,0.5f);//透明度0.5
		}
		else
		{
			Icon.color = new Color(Icon.color.r,Icon.color.g,Icon.color.b,1.0f);//透明度1
		}
		VIP.gameObject.SetActive(bol);
		VIP.text = string.Format("[b]VIP {0}",DBStore.instance.getRoleBase(154).Value);
	}
	/// <summary>
	/// 设置道具图标
	/// </summary>
	private GameObject SetPic(GameObject objs,int id,int ph,int count )
	{
		/**  点击查看Tip */
		bool bol = false;
		// An existing BtnIcon child is passed to GetIconByKey so it can be reused; otherwise null
		// is passed and the returned object is used. When several BtnIcon children exist, the last
		// one found wins.
		GameObject objp = null;
		foreach(Transform item in  objs.transform)
		{
			GameObject mitem = item.gameObject;
			if(mitem.name == "BtnIcon")
			{
				objp = Game.GetResourceManager().GetIconByKey(mitem, id,  IconType.ItemIcon,  ph,  IconSize.Fine);
				bol = true;
			}
		}
		if(!bol)
		{
			objp = Game.GetResourceManager().GetIconByKey(objp, id,  IconType.ItemIcon,  ph,  IconSize.Fine);//传入的参数 例长宽高 
		}
		objp.transform.parent = objs.transform;
		objp.transform.localPosition = new Vector3(0,0,0);
		objp.transform.localScale = new Vector3(1,1,1);
		// The name "BtnIcon" lets the next call find this icon and lets DealClickUIButton route
		// its click to the item tip. The listener is set here because Start's collider scan ran
		// before the icon existed.
		objp.name = "BtnIcon";
		objp.GetComponent<BoxCollider>().enabled = true;
		objp.GetComponent<UIIconManager>().SetIconCount(count);
		UIEventListener rankuipress = UIEventListener.Get(objp.gameObject);
		rankuipress.onClick = DealClickUIButton;
		return objp;
	}
	/// <summary>
	/// The one tip that is currently shown; pressing another BtnTip hides it first.
	/// </summary>
	private GameObject clickobj;
	/// <summary>
	/// 按下和离开事件
	/// </summary>
	/// <param name="clickBtn">按下的按钮</param>
	/// <param name="state">是否按下</param>
	private void DealPressUIButton(GameObject clickBtn, bool state)
	{
		// A press on BtnTip shows that button's Tip child. Any release hides the last shown tip,
		// whichever button is released.
		if(state)
		{
			if(clickBtn.name.Equals("BtnTip"))
			{
				if(clickobj != null)
				{
					clickobj.gameObject.SetActive(false);
				}
				clickobj = PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.gameObject, "Tip").gameObject;
				clickobj.gameObject.SetActive(true);
			}
		}
		else if(clickobj != null)
		{
			clickobj.gameObject.SetActive(false);
		}
	}
	#endregion
	
	#region 点击事件
	//回收列表刷新
	private void RecyclingListRef(TowerAward recycleSoulList, List<GameObject> obj)
	{
		itemCoinCollect.collects.Clear();
		
		// Award i is paired with obj[i], so the fly-to-bag effect starts at the world position of
		// icon slot i+1. obj needs at least as many entries as WinAward; the caller passes three.
		for (int i = 0; i < recycleSoulList.WinAward.Count; ++i)
		{
			ErrorCodeWnd.ItemCoinCollectInfo t_newInfo = new ErrorCodeWnd.ItemCoinCollectInfo();
			t_newInfo.tid = (uint)recycleSoulList.WinAward[i].id;
			t_newInfo.pos = obj[i].transform.position;
			t_newInfo.localScale = new Vector3(0.85f, 0.85f, 0.85f);
			t_newInfo.type = 0;
			t_newInfo.count = recycleSoulList.WinAward[i].count;
			itemCoinCollect.collects.Add(t_newInfo);
		}
		itemCoinCollect.useItemPos = true;
		itemCoinCollect.playItemScale = false;
		itemCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
		
	}
	/// <summary>
	/// 监听按键
	/// </summary>
	private void DealClickUIButtonAndr()
	{
		// Same exit as BtnBack. The notification carries FadeInSceneLoadingEnd, which switches
		// back to the main scene.
		Game.Instance().PopKeyPressedCallBack();   
		Game.GetAudioManager().PlayUIAudio(700007, 0);
		Facade.Instance.SendNotification( 1245186 ,new TopLoadingWnd.SceneLoadingFadeInEnd(FadeInSceneLoadingEnd) ); 
	}
	private void DealClickUIButton(GameObject clickBtn)
	{
		if (clickBtn.name.Equals("BtnBack"))
		{
			Game.Instance().PopKeyPressedCallBack();   
			Game.GetAudioManager().PlayUIAudio(700007, 0);
			Facade.Instance.SendNotification( 1245186 ,new TopLoadingWnd.SceneLoadingFadeInEnd(FadeInSceneLoadingEnd) ); 
		}
		else if(clickBtn.name.Equals("BtnIcon"))
		{			
			VIPProxy proxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
			int tid = clickBtn.GetComponent< UIIconManager >().tid;
			Game.GetAudioManager().PlayUIAudio(1001, 0.0f);	
			proxy.OpenTipById(tid);
		}
		else if(clickBtn.name.Equals("BtnNPC"))
		{
			Game.GetAudioManager().PlayUIAudio(1001, 0.0f);	
			// The slot number comes from the overlay's name ("1".."3"). It is stored for
			// SetHeroModel1 and sent to the embattle window as "slot:monsterId", read from
			// vecMonster[slot-1].
			int mInt = int.Parse(clickBtn.transform.parent.name);
			mGetStarProxy.mNowWartoNPC = mInt;
			Game.GetUIManager().OpenWnd(TowerEmbattleWnd.NAME, true, true, string.Format("{0}:{1}",mInt,mGetStarBaseInfo.vecMonster[mInt-1].unMosterID), EUILayer.MaxLayer);
		}
		else if(clickBtn.name.Equals("BtnLeft1"))
		{
			CampProxy proxy = Facade.Instance.RetrieveProxy(CampProxy.NAME) as CampProxy;
			Game.GetAudioManager().PlayUIAudio(1001, 0.0f);	
			proxy.OpenSceneExplanation(Game.GetLanguageByKey("TowerRule00001"), Game.GetLanguageByKey("TowerRule00002"));
		}
		else if(clickBtn.name.Equals("BtnLeft2"))
		{
			Game.GetAudioManager().PlayUIAudio(1001, 0.0f);	
			Game.GetUIManager().OpenWnd(GuildWarRankWnd.NAME, true, true, null, EUILayer.MaxLayer);
			mGetStarProxy.SendAckGetStarRank(0);
		}
		// 战报
		else if(clickBtn.name.Equals("BtnLeft3"))
		{
			Game.GetAudioManager().PlayUIAudio(1001, 0.0f);	
			Game.GetUIManager().OpenWnd(TopPVPRecordWnd.NAME, true, true, 1, EUILayer.MaxLayer);
			mGetStarProxy.SendAckGetStarFightLog((uint)mGetStarProxy.mGetStarNowFloor);
		}
		// 成就
		else if(clickBtn.name.Equals("BtnLeft4"))
		{
			Game.GetAudioManager().PlayUIAudio(1001, 0.0f);	
			mGiftShow.SetActive(true);
			// The list opens scrolled to the first claimable row. Failing that, it opens one row
			// before the first unreached row, clamped at 0; if neither exists, it opens at row 0.
			// Statuses [2,2,0,0] open at row 1, and [0,...] gives -1, which is clamped to 0.
			for(int i = 0; i < mGetStarProxy.mTowerAwardList.Count; i++)
			{
				if(mGetStarProxy.mTowerAwardList[i].unStatus==1)
				{
					PublicFunction.SetPUIWrapContent(giftwrap,false,mGetStarProxy.mTowerAwardList.Count,5,DealClickUIButton,InitItemData1,i);
					return;
				}					
			}
			for(int i = 0; i < mGetStarProxy.mTowerAwardList.Count; i++)
			{
				if(mGetStarProxy.mTowerAwardList[i].unStatus==0)
				{
					int yi = i - 1;
					if(yi <= 0)
					{
						yi = 0;
					}
					PublicFunction.SetPUIWrapContent(giftwrap,false,mGetStarProxy.mTowerAwardList.Count,5,DealClickUIButton,InitItemData1,yi);
					return;
				}
			}
			PublicFunction.SetPUIWrapContent(giftwrap,false,mGetStarProxy.mTowerAwardList.Count,5,DealClickUIButton,InitItemData1,0);
		}
		//获取成就
		else if(clickBtn.name.Equals("BtnGetGift"))
		{
			Game.GetAudioManager().PlayUIAudio(1001, 0.0f);	
			int mint = 0; 
			// The row label written by InitItemData1 gives the index, and TryParse leaves 0 if
			// parsing fails. Row 3 reads table award 4 and claims mTowerAwardList[3].unLayer.
			int.TryParse(clickBtn.transform.parent.GetComponent< UILabel >().text,out mint);
			TowerAward mRecycleSoulNumber = DBStore.instance.getTowerAward(mint+1);
			
			List< GameObject > objlist = new List<GameObject>();
			objlist.Add( PublicFunction.GetComponentByLocalPath<Transform> (clickBtn.transform.parent.gameObject, "Icon1").gameObject);
			objlist.Add( PublicFunction.GetComponentByLocalPath<Transform> (clickBtn.transform.parent.gameObject, "Icon2").gameObject);
			objlist.Add( PublicFunction.GetComponentByLocalPath<Transform> (clickBtn.transform.parent.gameObject, "Icon3").gameObject);
			RecyclingListRef(mRecycleSoulNumber, objlist);
			mGetStarProxy.SendAckGetStarGift(mGetStarProxy.mTowerAwardList[mint].unLayer,itemCoinCollect);
		}
		//关闭奖杯界面
		else if(clickBtn.name.Equals("BtnCloseGift"))
		{
			Game.GetAudioManager().PlayUIAudio(1001, 0.0f);	
			mGiftShow.SetActive(false);
		}
		//关闭每日奖励界面
		else if(clickBtn.name.Equals("BtnCloseListShow"))
		{
			Game.GetAudioManager().PlayUIAudio(1001, 0.0f);	
			mPanelListShow.gameObject.SetActive(false);
		}
		else if(clickBtn.name.Equals("BtnDown1"))
		{
			// A sweep is refused on floor 1 or below, or when no sweeps remain. Each refusal plays
			// sound 1002 and a message; otherwise a confirmation dialog leads to
			// SendAckGetStarSweet.
			if(mGetStarProxy.mGetStarNowFloor <= 1)
			{
				Game.GetAudioManager().PlayUIAudio(1002, 0.0f);
				Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("TowerTitle00027"));
				return;
			}
			else if(LessVIPTime <= 0)
			{
				Game.GetAudioManager().PlayUIAudio(1002, 0.0f);
				Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("TowerTitle00026"));
				return;
			}
			Game.GetAudioManager().PlayUIAudio(1001, 0.0f);	
			ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("TowerTitle00019"),SendAckGetStarSweet);
		}
		else if(clickBtn.name.Equals("BtnDown2"))
		{
			// Reset is offered only when at least one monster in the proxy's data is defeated;
			// otherwise a refusal message is shown.
			for(int i = 0; i < mGetStarProxy.mGetStarBaseInfo.vecMonster.Count; i++)
			{
				if(mGetStarProxy.mGetStarBaseInfo.vecMonster[i].unMosterStatus==2)
				{
					Game.GetAudioManager().PlayUIAudio(1001, 0.0f);	
					ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("TowerTitle00020"),SendAckGetStarReset);
					return;
				}
			}
			
			Game.GetAudioManager().PlayUIAudio(1002, 0.0f);
			Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("TowerTitle00025"));
		}
		else if(clickBtn.name.Equals("BtnDown3"))
		{
			Game.GetAudioManager().PlayUIAudio(1001, 0.0f);	
			SetDayGift();
		}
	}
	private void SendAckGetStarReset()
	{
		// The models and slots are cleared before the request is sent, so nothing stale stays on
		// screen until the next redraw.
		if(PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/1/Hero")!=null)
		{
			Destroy(PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/1/Hero").gameObject);
		}
		if(PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/2/Hero")!=null)
		{
			Destroy(PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/2/Hero").gameObject);
		}
		if(PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/3/Hero")!=null)
		{
			Destroy(PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/3/Hero").gameObject);
		}
		NPC1.gameObject.SetActive(false);
		NPC2.gameObject.SetActive(false);
		NPC3.gameObject.SetActive(false);
		if(NPC11 != null)
		{
			NPC11.gameObject.SetActive(false);
		}
		if(NPC22 != null)
		{
			NPC22.gameObject.SetActive(false);
		}
		if(NPC33 != null)
		{
			NPC33.gameObject.SetActive(false);
		}
		mGetStarProxy.SendAckGetStarReset();
	}
	private void SendAckGetStarSweet()
	{
		 mGetStarProxy.SendAckGetStarSweet();
	}
	public void SendAckGetStarSweetBack()
	{
		// Plays the sweep sequence. The floor title counts up, the camera tween runs and the
		// UICHILUN starts with a delegate naming OverMove1, which opens the sweep result window
		// and redraws.
		EventDelegate ed = new EventDelegate();
		ed.target = this;
		ed.methodName = "OverMove1";
		if(PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/1/Hero")!=null)
		{
			Destroy(PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/1/Hero").gameObject);
		}
		if(PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/2/Hero")!=null)
		{
			Destroy(PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/2/Hero").gameObject);
		}
		if(PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/3/Hero")!=null)
		{
			Destroy(PublicFunction.GetComponentByLocalPath< Transform >(null, "Scene/3/Hero").gameObject);
		}
		ani1.Play("Attack100103");
		ani2.Play("Attack100103");
		ani1.PlayQueued("Attack100114");
		ani2.PlayQueued("Attack100114");
		ani1.PlayQueued("Idle");
		ani2.PlayQueued("Idle");
		Game.GetAudioManager().PlayUIAudio(700037, 0.0f);
		if(PublicFunction.GetComponentByLocalPath< TweenPosition >(null, "Scene/BattleCamera")!=null)
		{
			PublicFunction.GetComponentByLocalPath< TweenPosition >(null, "Scene/BattleCamera").enabled =  true;
		}
		NPC1.gameObject.SetActive(false);
		NPC2.gameObject.SetActive(false);
		NPC3.gameObject.SetActive(false);
		if(NPC11 != null)
		{
			NPC11.gameObject.SetActive(false);
		}
		if(NPC22 != null)
		{
			NPC22.gameObject.SetActive(false);
		}
		if(NPC33 != null)
		{
			NPC33.gameObject.SetActive(false);
		}
		// iTween finds "FightMove" and "ModifyFight" by name on this GameObject. The value runs
		// from 1 to the actual floor over 4 seconds; for floor 12, the title counts 1 through 12
		// while fight is 0.
		iTween.ValueTo(gameObject, iTween.Hash("from", 1, "to",mGetStarProxy.mGetStarNowFloor, "time", 4f, "onupdate", "FightMove", "oncomplete","ModifyFight","oncompleteparams",0));
		PublicFunction.GetComponentByLocalPath< Transform >(gameObject, "Bottom").gameObject.SetActive(false);
		PublicFunction.GetComponentByLocalPath< UICHILUN >(null, "Scene/chilun").InitData(3, 5, ed);
	}
	#region 翻牌扫荡刷新塔层数
	private void FightMove(float value)
	{
		// fight is 0 at the start and ModifyFight resets it to 0, so the title shows the tweened
		// value itself.
		mTipsLabel.text = string.Format(Game.GetLanguageByKey("TowerTitle00001"),fight+(int)value);
	}
	private void ModifyFight(object value)
	{
		// Receives the oncompleteparams value, 0, so the next sweep counts up from 1 again.
		fight = System.Convert.ToInt32(value);
	}
	private int fight;
	#endregion
	private void OverMove()
	{
		// Runs through the delegate built in Callback. It commits the shown floor first, because
		// InitGetStarData(false) reads mGetStarNowFloorShow for the title and the reward checks.
		mGetStarProxy.mGetStarNowFloorShow = mGetStarProxy.mGetStarNowFloor;
		if(PublicFunction.GetComponentByLocalPath< Animation >(null, "Scene/Model1050/Mesh")!=null)
		{
			Animation person = PublicFunction.GetComponentByLocalPath< Animation >(null, "Scene/Model1050/Mesh");
			person.CrossFade("Idle");
			person.PlayQueued("Idle");
			person.clip = person.GetClip("Idle");
		}
		if(PublicFunction.GetComponentByLocalPath< TweenPosition >(null, "Scene/BattleCamera")!=null)
		{
			PublicFunction.GetComponentByLocalPath< TweenPosition >(null, "Scene/BattleCamera").enabled =  false;
		}
		PublicFunction.GetComponentByLocalPath< Transform >(gameObject, "Bottom").gameObject.SetActive(true);
		InitGetStarData(false);
		PublicFunction.GetComponentByLocalPath< UICHILUN >(mScene.gameObject, "chilun").StopCHILUNSign();
	}
	private void OverMove1()
	{
		// Runs through the delegate built in SendAckGetStarSweetBack. It does what OverMove does,
		// but first opens the sweep result window.
		Game.GetUIManager().OpenWnd(GetStarSweepWnd.NAME,  true, true, null, EUILayer.MaxLayer);
		mGetStarProxy.mGetStarNowFloorShow = mGetStarProxy.mGetStarNowFloor;
		if(PublicFunction.GetComponentByLocalPath< Animation >(null, "Scene/Model1050/Mesh")!=null)
		{
			Animation person = PublicFunction.GetComponentByLocalPath< Animation >(null, "Scene/Model1050/Mesh");
			person.CrossFade("Idle");
			person.PlayQueued("Idle");
			person.clip = person.GetClip("Idle");
		}
		if(PublicFunction.GetComponentByLocalPath< TweenPosition >(null, "Scene/BattleCamera")!=null)
		{
			PublicFunction.GetComponentByLocalPath< TweenPosition >(null, "Scene/BattleCamera").enabled =  false;
		}
		PublicFunction.GetComponentByLocalPath< Transform >(gameObject, "Bottom").gameObject.SetActive(true);
		PublicFunction.GetComponentByLocalPath< UICHILUN >(mScene.gameObject, "chilun").StopCHILUNSign();
		InitGetStarData(false);
	}
	#endregion
	/// <summary>
	/// 退出刷新，回到主界面
	/// </summary>
	private void FadeInSceneLoadingEnd()
	{
		// Passed as the SceneLoadingFadeInEnd delegate on exit. It closes PlayerGetStarWnd,
		// changes to MainScene and opens MainSceneWnd.
		PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		Game.GetUIManager().CloseWnd(PlayerGetStarWnd.NAME, false);
		Game.GetScenesManager().ChangeScene(MainScene.NAME, null);
		Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false,  false, null, EUILayer.MaxLayer);
	}
}
