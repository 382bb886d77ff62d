/*
 * Popup for one trial drop box. ShowReward chooses what to do from the box's open state: it either
 * lists the box's items in the shared bag-tip window or relabels the claim button. It then routes
 * the follow-up action through PlayerBagProxy.mCallback, which claims the box, closes the popup,
 * or cuts the trial node. mBoxInfo is the only state the handlers read, so they assume ShowReward
 * ran first.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Patterns;
using SanGuo.DB;

public class UI_TreasureBox : MonoBehaviour {

	public UIGrid girdItemGride;
	public GameObject getBtn;
	public UILabel getLable;
	public GameObject closeBtn;
	public UILabel tips;
	public UI_HeroTrailWndComponent trailWnd;

	private HeroTrialProxy.DropPrizeBox mBoxInfo;
	private int tid;
	List<GameObject> rewardGameList = new List<GameObject>();

	void Start () {
	
	}
	
	void Update () {
	
	}

	/// <summary>
	/// 显示指定宝箱信息
	/// </summary>
	/// <param name="tid">TID.</param>
	public void ShowReward(HeroTrialProxy.DropPrizeBox boxInfo, int tid)
	{
		this.mBoxInfo = boxInfo;
		var recycling = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
		
		// PASS, CUT and Cleared all copy the items into the recycling proxy and open the bag-tip
		// window. They differ only in label text and callback, and CUT routes to MSGClickCut.
		switch(mBoxInfo.openSate)
		{
			case HeroTrialProxy.DropPrizeBox.OpenSate.PASS:
			recycling.mRecyclingGoodsLabelText = Game.GetLanguageByKey("TrialUI00000026");
			PlayerBagProxy.mCallback = MSGClickClose;
			// Clearing first keeps items from a previously shown box out of the list.
			recycling.mRecyclingGoodsList.Clear();
			recycling.mRecyclingGoodsTips = Game.GetLanguageByKey("CampWar00000010");
		
				for(int i=0; i<boxInfo.box.Items.Count; i++)
				{
					HeroBaseInfo.RecycleItem temp = new HeroBaseInfo.RecycleItem();
					temp.tid = boxInfo.box.Items[i].id;
					temp.count = boxInfo.box.Items[i].count;
					recycling.mRecyclingGoodsList.Add(temp);
				}
			PlayerBagProxy.CampResSign = false;
			Game.GetUIManager().OpenWnd(PlayerBagTipWnd.NAME, true, false, null, EUILayer.MaxLayer);
			break;
			
			// OPEN opens no window. It only relabels the button and points the shared callback at
			// the claim request.
			case HeroTrialProxy.DropPrizeBox.OpenSate.OPEN:
			getLable.text = "领取";
			PlayerBagProxy.mCallback = MSGClickGet;
			break;
			
			case HeroTrialProxy.DropPrizeBox.OpenSate.CLOSE:
			getLable.text = "未开启";
			// A closed box removes the button's click handler, so pressing it does nothing.
			UIEventListener.Get(getBtn.gameObject).onClick = null;
			break;
			
			case HeroTrialProxy.DropPrizeBox.OpenSate.CUT:
			recycling.mRecyclingGoodsLabelText = Game.GetLanguageByKey("TrialUI00000027");
			PlayerBagProxy.mCallback = MSGClickCut;
			recycling.mRecyclingGoodsList.Clear();
			recycling.mRecyclingGoodsTips = Game.GetLanguageByKey("CampWar00000010");
			for(int i=0; i<boxInfo.box.Items.Count; i++)
				{
					HeroBaseInfo.RecycleItem temp = new HeroBaseInfo.RecycleItem();
					temp.tid = boxInfo.box.Items[i].id;
					temp.count = boxInfo.box.Items[i].count;
					recycling.mRecyclingGoodsList.Add(temp);
				}
			PlayerBagProxy.CampResSign = false;
			Game.GetUIManager().OpenWnd(PlayerBagTipWnd.NAME, true, false, null, EUILayer.MaxLayer);
			break;
		case HeroTrialProxy.DropPrizeBox.OpenSate.Cleared:
			recycling.mRecyclingGoodsLabelText = Game.GetLanguageByKey("TrialUI00000026");
			PlayerBagProxy.mCallback = MSGClickClose;
			recycling.mRecyclingGoodsList.Clear();
			recycling.mRecyclingGoodsTips = Game.GetLanguageByKey("CampWar00000010");
			
			for(int i=0; i<boxInfo.box.Items.Count; i++)
			{
				HeroBaseInfo.RecycleItem temp = new HeroBaseInfo.RecycleItem();
				temp.tid = boxInfo.box.Items[i].id;
				temp.count = boxInfo.box.Items[i].count;
				recycling.mRecyclingGoodsList.Add(temp);
			}
			PlayerBagProxy.CampResSign = false;
			Game.GetUIManager().OpenWnd(PlayerBagTipWnd.NAME, true, false, null, EUILayer.MaxLayer);
			break;
		}
	}

	void MSGItemTips()
	{
		var tip = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
		if(tip != null)
		{


		}

	}
	/// <summary>
	/// 领取
	/// </summary>
	void MSGClickGet()
	{
		// The server request is keyed by the box's DropboxID. The popup hides without waiting for
		// a reply.
		HeroTrialProxy.SendReqTrialOpenBox(mBoxInfo.box.DropboxID);
		this.gameObject.SetActive(false);
	}
	/// <summary>
	/// 关闭
	/// </summary>
	void MSGClickClose()
	{
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// 在已通关卡时点开宝箱（弹出分解层）
	/// </summary>
	void MSGClickCut()
	{
		ShowGetReward(mBoxInfo.box.Items);
	}

	/// <summary>
	/// The items argument is not read; the call just continues to MSGTrialsStoreData.
	/// </summary>
	void ShowGetReward(List<IDCount> items)
	{
		MSGTrialsStoreData();
	}

	void MSGTrialsStoreData()
	{
		this.gameObject.SetActive(false);
		trailWnd.CutNode();
	}

	/// <summary>
	/// Shows the trial window's clearance marker, then resets that window and hides this popup.
	/// </summary>
	void MSGClearanceEnemy(GameObject go)
	{
		trailWnd.enemyModel.clearance.SetActive(true);
		trailWnd.MSGReset(null);
		this.gameObject.SetActive(false);
	}
}
