/*
 * Drives a camp-choice window. Start wires every collider child to one click dispatcher and the
 * back key to a close handler, and picks one of two layouts from CampProxy.mBianType. InitData
 * must then run to bind the four camp cards, their layout slots and score labels from
 * CampProxy.CampRolesNumData. It also preselects the lowest-scored camp that is not the player's
 * current one. Clicks select a camp, apply the switch rules and confirm through ErrorCodeWnd
 * before CampProxy.SendCampJoin is sent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using CALNEREN.Core;
using SanGuo.Protocol;
using SanGuo.DB;

public class HRSceneCampWndComponent: MonoBehaviour 
{
	/// <summary>
	/// Currently selected camp id. InitData's preselection and each Choose1 click set it, and
	/// SendCampJoin, sendjoin and Btn1 send it.
	/// </summary>
	public int mCamp = 1;
	public bool ShuaXing = false;
	public GameObject FBI;
	/// <summary>
	/// Shared camp state. Its mBianType flag chooses between the layout with Btn3 and CloseBtn1 and
	/// the one with CloseBtn, and every close path resets the flag to false.
	/// </summary>
	private CampProxy proxy = new CampProxy();

	private Vector3 first = Vector3.zero;

	private Vector3 second = Vector3.zero;

	private PlayerProxy proxy1 = new PlayerProxy ();

	private PlayerBaseInfo info = new PlayerBaseInfo();

	/// <summary>
	/// Per-camp entries (campId, score) taken from CampProxy.CampRolesNumData. InitData reads
	/// entries 0-3 by index, so it needs at least four.
	/// </summary>
	private List<CampScore> list = new List<CampScore>();

	public bool DebugSign = true;

	bool moves = false;



	protected UISprite Card1;
	protected UISprite Card2;
	protected UISprite Card3;
	protected UISprite Card4;

	protected GameObject mLeft;

	protected UISprite Card1Model;
	protected UISprite Card2Model;
	protected UISprite Card3Model;
	protected UISprite Card4Model;

	protected GameObject BtnShowTips1;
	protected GameObject BtnShowTips2;
	protected GameObject BtnShowTips3;
	protected GameObject BtnShowTips4;
	protected GameObject BtnShowTips5;

	protected GameObject mCase;

	protected UISprite CampBackground1;
	protected UISprite CampBackground2;
	protected UISprite CampBackground3;
	protected UISprite CampBackground4;

	protected int campCount1 = 0;
	protected int campCount2 = 0;
	protected int campCount3 = 0;
	protected int campCount4 = 0;

	protected int oldcamp = 0;
	/// <summary>
	/// Camp preselected by InitData. Choosing this camp in the non-mBianType layout joins with flag
	/// 1 through sendjoin1 instead of flag 0.
	/// </summary>
	public int mChooseCampSign = 0;

	void Start()
	{
		// The back key closes the window through DealClickUIButtonAndr, and each close path pops
		// this callback again.
		Game.Instance().PushKeyPressedCallBack(()=>{DealClickUIButtonAndr();});

		// Passing true includes inactive children, so buttons hidden now, such as Btn3 or the FBI
		// panel, still get the handler when shown later.
		BoxCollider[] btns=gameObject.GetComponentsInChildren<BoxCollider>(true);
		foreach(BoxCollider bBtn in btns)
		{
			UIEventListener @event = UIEventListener.Get(bBtn.gameObject);
			@event.onClick = DealClickUIButton; 
		}

		mCase = PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"Case").gameObject;
		FBI = PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"FBI").gameObject;
		FBI.SetActive (false);



		proxy = Facade.Instance.RetrieveProxy (CampProxy.NAME) as CampProxy;


		// Only this branch parks Btn3 at (1000,0,0). The Choose1 handler compares against that
		// exact position to tell which layout is active.
		if (proxy.mBianType == true) {
			PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"Anchor/CloseBtn1").gameObject.SetActive(true);
			PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"Anchor/CloseBtn").gameObject.SetActive(false);

			PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"Right").gameObject.SetActive(false);;
			PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"Btn3").gameObject.SetActive(true);;
			PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"Btn3").localPosition = new Vector3(1000,0,0);
		} else {
			PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"Anchor/CloseBtn1").gameObject.SetActive(false);
			PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"Anchor/CloseBtn").gameObject.SetActive(true);

			PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"Right").gameObject.SetActive(false);;
			PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"Btn3").gameObject.SetActive(false);;
		}

		// These five tip panels start hidden, and the BtnShowTips1-5 clicks toggle them.
		BtnShowTips1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"SpriteBG1/Sprite1").gameObject;
		BtnShowTips2 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"SpriteBG2/Sprite1").gameObject;
		BtnShowTips3 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"SpriteBG3/Sprite1").gameObject;
		BtnShowTips4 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"SpriteBG4/Sprite1").gameObject;
		BtnShowTips5 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"SpriteBG5/Sprite1").gameObject;
		BtnShowTips1.SetActive(false);
		BtnShowTips2.SetActive(false);
		BtnShowTips3.SetActive(false);
		BtnShowTips4.SetActive(false);
		BtnShowTips5.SetActive(false);

	}
	
	void Update () 
	{
	}
	
	/// <summary>
	/// Must run before camp clicks are handled. It fills list, info, the Card and Card*Model
	/// sprites and the CampBackground sprites that the click paths and ChooseCampRiften read.
	/// </summary>
	public void InitData()
	{
		proxy = Facade.Instance.RetrieveProxy (CampProxy.NAME) as CampProxy;
		list = proxy.CampRolesNumData;
		proxy1 = Facade.Instance.RetrieveProxy (PlayerProxy.NAME) as PlayerProxy;
		info = proxy1.playerBaseInfo;
		Transform childTransform = transform;
		for(int i=0;i<childTransform.childCount;i++)
		{
			GameObject childObject = childTransform.GetChild(i).gameObject;
			
			// Each card child named "1"-"4" takes its background and score label from the list
			// entry with the same campId. Without such an entry its CampBackground stays unset and
			// the SetActive calls below throw. Outside the mBianType layout the score text is
			// cleared again.
			if(childObject.name == "1")
			{	
				Card1 = childObject.GetComponent<UISprite>();
				for(int j= 0; j < list.Count;j++){
					if(list[j].campId == 1){
						CampBackground1 = PublicFunction.GetComponentByLocalPath<UISprite>(childObject.gameObject,"Background");
						PublicFunction.GetComponentByLocalPath<UILabel>(childObject.gameObject,"Text").text = string.Format(Game.GetLanguageByKey("CampChooseUI00000018"),list[j].score.ToString());
						if(proxy.mBianType == false){
							PublicFunction.GetComponentByLocalPath<UILabel>(childObject.gameObject,"Text").text = null;
						}
						break;
					}
				}
			}
			else if(childObject.name == "2")
			{
				Card2 = childObject.GetComponent<UISprite>();
				for(int j= 0; j < list.Count;j++){
					if(list[j].campId == 2){
						CampBackground2 = PublicFunction.GetComponentByLocalPath<UISprite>(childObject.gameObject,"Background");
						PublicFunction.GetComponentByLocalPath<UILabel>(childObject.gameObject,"Text").text = string.Format(Game.GetLanguageByKey("CampChooseUI00000018"),list[j].score.ToString());
						if(proxy.mBianType == false){
							PublicFunction.GetComponentByLocalPath<UILabel>(childObject.gameObject,"Text").text = null;
						}
						break;
					}
				}
			}
			else if(childObject.name == "3")
			{
				Card3 = childObject.GetComponent<UISprite>();
				for(int j= 0; j < list.Count;j++){
					if(list[j].campId == 3){
						CampBackground3 = PublicFunction.GetComponentByLocalPath<UISprite>(childObject.gameObject,"Background");
						PublicFunction.GetComponentByLocalPath<UILabel>(childObject.gameObject,"Text").text = string.Format(Game.GetLanguageByKey("CampChooseUI00000018"),list[j].score.ToString());
						if(proxy.mBianType == false){
							PublicFunction.GetComponentByLocalPath<UILabel>(childObject.gameObject,"Text").text = null;
						}
						break;
					}
				}
			}
			else if(childObject.name == "4")
			{
				Card4 = childObject.GetComponent<UISprite>();
				for(int j= 0; j < list.Count;j++){
					if(list[j].campId == 4){
						CampBackground4 = PublicFunction.GetComponentByLocalPath<UISprite>(childObject.gameObject,"Background");
						PublicFunction.GetComponentByLocalPath<UILabel>(childObject.gameObject,"Text").text = string.Format(Game.GetLanguageByKey("CampChooseUI00000018"),list[j].score.ToString());
						if(proxy.mBianType == false){
							PublicFunction.GetComponentByLocalPath<UILabel>(childObject.gameObject,"Text").text = null;
						}
						break;
					}
				}
			}

			else if(childObject.name == "Left"){
				mLeft = childObject;
			}		
			
		}
		
		// mLeft must have been found among the children above, or this line throws. Its
		// Size1-Size4 children are the slots the cards are laid into.
		childTransform = mLeft.transform;
		for(int i=0;i<childTransform.childCount;i++)
		{
			GameObject childObject = childTransform.GetChild(i).gameObject;
			
			if(childObject.name == "Size1")
			{	
				Card1Model = childObject.GetComponent<UISprite>();
			}
			else if(childObject.name == "Size2")
			{
				Card2Model = childObject.GetComponent<UISprite>();
			}
			else if(childObject.name == "Size3")
			{
				Card3Model = childObject.GetComponent<UISprite>();
			}
			else if(childObject.name == "Size4")
			{
				Card4Model = childObject.GetComponent<UISprite>();
			}
		}





		for (int i = 0; i < list.Count; i ++) {	

			if (list [i].campId == 1) {
				campCount1 = (int)list [i].score;
			} else if (list [i].campId == 2) {
				campCount2 = (int)list [i].score;
			} else if (list [i].campId == 3) {
				campCount3 = (int)list [i].score;
			} else if (list [i].campId == 4) {
				campCount4 = (int)list [i].score;
			}

		}






		// The lowest score wins and ties go to the earlier list index. For example, scores 5, 3,
		// 3, 8 give list[1].campId, because 3 <= 5, 3 <= 3 and 3 <= 8 all hold for the second
		// entry.
		int campcount1 = 0;
		int campcount2 = 0;
		int campcount3 = 0;
		int campcount4 = 0;
		campcount1 = (int)list [0].score;
		campcount2 = (int)list [1].score;
		campcount3 = (int)list [2].score;
		campcount4 = (int)list [3].score;
		if (campcount1 <= campcount2 && campcount1 <= campcount3 && campcount1 <= campcount4) {
			mCamp = list [0].campId;
		} else if (campcount2 <= campcount1 && campcount2 <= campcount3 && campcount2 <= campcount4) {
			mCamp = list [1].campId;
		} else if (campcount3 <= campcount1 && campcount3 <= campcount2 && campcount3 <= campcount4) {
			mCamp = list [2].campId;
		} else if (campcount4 <= campcount1 && campcount4 <= campcount2 && campcount4 <= campcount3) {
			mCamp = list [3].campId;
		}
		// If the lowest camp is the player's own, a camp is drawn with NGUITools.RandomRange(1, 4)
		// until it differs from info.campID. A campID of 0 skips the redraw.
		if (mCamp == info.campID && mCamp != 0) {
			for (int i = 0; i >= 0; i++) {
				mCamp = NGUITools.RandomRange (1, 4);
				
				if (mCamp != info.campID) {				
					break;
				}
				
			}
		}
		mChooseCampSign = mCamp;

		// The highlight marks the preselected camp only in the non-mBianType layout. In the other
		// layout all four backgrounds stay hidden.
		CampBackground1.gameObject.SetActive (false);
		CampBackground2.gameObject.SetActive (false);
		CampBackground3.gameObject.SetActive (false);
		CampBackground4.gameObject.SetActive (false);
		if (mChooseCampSign == 1 && proxy.mBianType == false) {
			CampBackground1.gameObject.SetActive (true);
		} else if (mChooseCampSign == 2 && proxy.mBianType == false) {
			CampBackground2.gameObject.SetActive (true);
		} else if (mChooseCampSign == 3 && proxy.mBianType == false) {
			CampBackground3.gameObject.SetActive (true);
		} else if (mChooseCampSign == 4 && proxy.mBianType == false) {
			CampBackground4.gameObject.SetActive (true);
		}
		oldcamp = mCamp;
		ChooseCampRiften (0.001f);
	}
	private void ChooseCampRiften(){
	}

	/// <summary>
	/// Pairs the cards with the four slots starting from the selected camp in cyclic order. For
	/// example, mCamp 3 passes Card3, Card4, Card1 and Card2 with Card1Model to Card4Model. Any
	/// mCamp outside 1-4 makes no calls.
	/// </summary>
	private void ChooseCampRiften(float Times){
		
		
		
		if (mCamp == 1) {
			ChooseCamp(Card1,Card1Model,Times);
			ChooseCamp(Card2,Card2Model,Times);
			ChooseCamp(Card3,Card3Model,Times);
			ChooseCamp(Card4,Card4Model,Times);
			
		}else if(mCamp == 2){
			ChooseCamp(Card2,Card1Model,Times);
			ChooseCamp(Card3,Card2Model,Times);
			ChooseCamp(Card4,Card3Model,Times);
			ChooseCamp(Card1,Card4Model,Times);
			
		}else if(mCamp == 3){
			ChooseCamp(Card3,Card1Model,Times);
			ChooseCamp(Card4,Card2Model,Times);
			ChooseCamp(Card1,Card3Model,Times);
			ChooseCamp(Card2,Card4Model,Times);
			
		}else if(mCamp == 4){
			ChooseCamp(Card4,Card1Model,Times);
			ChooseCamp(Card1,Card2Model,Times);
			ChooseCamp(Card2,Card3Model,Times);
			ChooseCamp(Card3,Card4Model,Times);
			
		}
		
	}
	
	
	void ChooseCamp(UISprite oldpos, UISprite newpos)
	{
	}

	void ChooseCamp(UISprite oldpos, UISprite newpos,float Times){

	}
   
	/// <summary>
	/// The flag and back-key callback are cleared first, then camp data is requested, PlayerCampWnd
	/// closes and PlayerCampMainWnd opens on EUILayer.MaxLayer.
	/// </summary>
	public void GotoCampMain(){
		Game.Instance().PopKeyPressedCallBack();
		proxy.mBianType = false;
		proxy.SendGetCampDatas ();
        Game.GetUIManager().CloseWnd(PlayerCampWnd.NAME, false);
        Game.GetUIManager().OpenWnd(PlayerCampMainWnd.NAME, true, false, null, EUILayer.MaxLayer);
	}
	
	private void SendCampJoin(){
		proxy.SendCampJoin (mCamp, 0);
	}
	
	private void DealClickUIButtonAndr()
	{
		Game.Instance().PopKeyPressedCallBack();
		Game.GetAudioManager().PlayUIAudio(700007);
		Game.GetUIManager().CloseWnd(PlayerCampWnd.NAME, false);
		proxy.mBianType = false;
	}
	
	/// <summary>
	/// Dispatches on the clicked object's name. Start attaches this handler to every collider under
	/// the window.
	/// </summary>
	private void DealClickUIButton(GameObject clickBtn)
	{
		if(clickBtn.name.Equals("CloseBtn"))
		{
			Game.Instance().PopKeyPressedCallBack();
			Game.GetAudioManager().PlayUIAudio(700007);
			Game.GetUIManager().CloseWnd(PlayerCampWnd.NAME, false);
			// After closing, the guide is prepared, and notification 1310729 is sent only when
			// topForceGuideStep is set.
			GuideProxy data = Facade.Instance.RetrieveProxy("GuideProxy") as GuideProxy;
			
			// 开始引导
			data.ReadyForGuide();
			
			if (data.topForceGuideStep != null) 
			{
				Facade.Instance.SendNotification (1310729);
			}
			proxy.mBianType = false;
		}
		else if(clickBtn.name.Equals("FBI"))
		{
			Game.GetAudioManager().PlayUIAudio(1001);
			proxy.OpenSceneExplanation(Game.GetLanguageByKey("CampChooseUI00000015"),Game.GetLanguageByKey("CampChooseUI00000013"));
		}
		else if(clickBtn.name.Equals("FBIb"))
		{
			Game.GetAudioManager().PlayUIAudio(700007);
			FBI.SetActive(false);
		}
		else if(clickBtn.name.Equals("CloseBtn1"))
		{
			Game.GetAudioManager().PlayUIAudio(700007);
			GotoCampMain();
		}
		else if(clickBtn.name.Equals("Choose1"))
		{
			int n = 1;
			// The camp id comes from the parent card's name. A non-numeric name makes TryParse set
			// n to 0, overriding its initial 1.
			int.TryParse(clickBtn.transform.parent.gameObject.name,out n);
			mCamp = n;
			ChooseCampRiften();
			// mCase is moved onto the clicked card to mark the selection.
			mCase.transform.localPosition = clickBtn.transform.parent.localPosition;
			// True only in the layout Start set up for mBianType. There, a switch to another camp
			// is checked against the player's current camp's share of all players.
			if(PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"Btn3").localPosition == new Vector3(1000,0,0))
			{
				if(mCamp == info.campID)
				{
					Game.GetAudioManager().PlayUIAudio(1002);					
					Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampChooseUI00000017"));
				}
				else
				{
					Game.GetAudioManager().PlayUIAudio(1001);
					uint maxnpc = 0;
					// maxnpc is the sum of all camp scores. The player's current camp blocks the
					// switch when its score exceeds that total times getCampBase(235).Value /
					// 100000. For example, a total of 1000 with value 40000 gives 1000 * 0.4 =
					// 400, so a score of 450 blocks and 400 does not.
					list.ForEach(x=>{maxnpc+=x.score;});
					for(int i=0;i<list.Count;i++)
					{
						if(list[i].campId == proxy1.playerBaseInfo.campID)
						{
							if(list[i].score>maxnpc*(float.Parse(DBStore.instance.getCampBase(235).Value)/100000f))
							{
								Debug.LogWarning("当前人数："+list[i].score+"总人数："+maxnpc+"系数："+ (float.Parse(DBStore.instance.getCampBase(235).Value)/100000f));
								Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampTaskDes00056"));
								return;
							}
						}
					}
					ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("CampChooseUI00000016"), sendjoin);
				}
			}
			else
			{
				Game.GetAudioManager().PlayUIAudio(1001);
				// In this layout, choosing the preselected camp joins with flag 1 through
				// sendjoin1, and any other camp joins with flag 0 through SendCampJoin. Both wait
				// for a confirmation dialog whose message key depends on mCamp 1-4.
				if(proxy.mBianType==false&&mCamp==mChooseCampSign)
				{
					if(mCamp==1)
						ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("CampUI00000039"),sendjoin1);
					if(mCamp==2)
						ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("CampUI00000040"),sendjoin1);
					if(mCamp==3)
						ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("CampUI00000041"),sendjoin1);
					if(mCamp==4)
						ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("CampUI00000042"),sendjoin1);
				}
				else
				{
					if(mCamp==1)
						ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("CampUI00000039"),SendCampJoin);
					if(mCamp==2)
						ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("CampUI00000040"),SendCampJoin);
					if(mCamp==3)
						ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("CampUI00000041"),SendCampJoin);
					if(mCamp==4)
						ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("CampUI00000042"),SendCampJoin);
				}
			}
		}
		else if (clickBtn.name.Equals ("Btn1")) {
			// Joins the selected camp at once, with no confirmation or same-camp check.
			Game.GetAudioManager().PlayUIAudio(1001);
			proxy.SendCampJoin (mCamp, 0);

		}
		else if (clickBtn.name.Equals ("BtnShowTips1")) {
			Game.GetAudioManager().PlayUIAudio(1001);
			// A second click on the same button closes its panel. Otherwise the other four are
			// hidden before this one is shown, so at most one stays open.
			if (BtnShowTips1.gameObject.activeSelf == true) {
				BtnShowTips1.SetActive (false);
			} else {
				BtnShowTips2.SetActive(false);
				BtnShowTips3.SetActive(false);
				BtnShowTips4.SetActive(false);
				BtnShowTips5.SetActive(false);
				BtnShowTips1.SetActive (true);
			}

		}
		else if (clickBtn.name.Equals ("BtnShowTips2")) {	
			Game.GetAudioManager().PlayUIAudio(1001);
			if (BtnShowTips2.gameObject.activeSelf == true) {
				BtnShowTips2.SetActive (false);
			} else {
				BtnShowTips1.SetActive(false);
				BtnShowTips3.SetActive(false);
				BtnShowTips4.SetActive(false);
				BtnShowTips5.SetActive(false);
				BtnShowTips2.SetActive (true);
			}

		}
		else if (clickBtn.name.Equals ("BtnShowTips3")) {		
			Game.GetAudioManager().PlayUIAudio(1001);
			if (BtnShowTips3.gameObject.activeSelf == true) {
				BtnShowTips3.SetActive (false);
			} else {
				BtnShowTips1.SetActive(false);
				BtnShowTips2.SetActive(false);
				BtnShowTips4.SetActive(false);
				BtnShowTips5.SetActive(false);
				BtnShowTips3.SetActive (true);
			}
		}
		else if (clickBtn.name.Equals ("BtnShowTips4")) {	
			Game.GetAudioManager().PlayUIAudio(1001);
			if (BtnShowTips4.gameObject.activeSelf == true) {
				BtnShowTips4.SetActive (false);
			} else {
				BtnShowTips1.SetActive(false);
				BtnShowTips2.SetActive(false);
				BtnShowTips3.SetActive(false);
				BtnShowTips5.SetActive(false);
				BtnShowTips4.SetActive (true);
			}
		}
		else if (clickBtn.name.Equals ("BtnShowTips5")) {	
			Game.GetAudioManager().PlayUIAudio(1001);
			if (BtnShowTips5.gameObject.activeSelf == true) {
				BtnShowTips5.SetActive (false);
			} else {
				BtnShowTips1.SetActive(false);
				BtnShowTips2.SetActive(false);
				BtnShowTips3.SetActive(false);
				BtnShowTips4.SetActive(false);
				BtnShowTips5.SetActive (true);
			}
		}
		else if (clickBtn.name.Equals ("Btn2")) {	
			Game.GetAudioManager().PlayUIAudio(1001);
			// Sends the preselected camp with flag 1 directly, without confirmation.
			sendjoin1();

		}
		else if(clickBtn.name.Equals ("Btn3")){
			// The same same-camp guard as Choose1 in the mBianType layout, but with no share check
			// before the confirmation.
			if(mCamp == info.campID)
			{
				Game.GetAudioManager().PlayUIAudio(1002);					
				Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampChooseUI00000017"));
			}
			else
			{
				Game.GetAudioManager().PlayUIAudio(1001);
				ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("CampChooseUI00000016"), sendjoin);

			}
			
		}
				
	}

	/// <summary>
	/// Confirmation callback: sendjoin joins the selected mCamp with flag 0, while sendjoin1 joins
	/// the preselected mChooseCampSign with flag 1.
	/// </summary>
	void sendjoin()
	{
		proxy.SendCampJoin (mCamp, 0);
	}
	void sendjoin1(){
		proxy.SendCampJoin (mChooseCampSign, 1);
	}

}
