/*
 * Shows the pre-battle window for one stage, filled from the CampProxy's BattleReady record, and
 * turns its clicks into closing, opening the formation window, entering the battle or showing item
 * tips. Start registers a back-key handler, routes every child collider's click to
 * DealClickUIButton, then fills the window once from the record. SetPic creates or reuses the
 * guard and reward icons and names each one "BtnIcon", so a click on any of them reaches the tip
 * branch. Both close paths pop the key callback pushed in Start, which keeps pushes and pops
 * paired.
 */
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;

public class HRSceneBattleReadyWndComponent : MonoBehaviour {
	public PUIWrapContent wrap;
	/// <summary>
	/// Holds the same record object as proxy.mBattleReady once InitData runs; the gang window's Buy
	/// handler fills that record before it opens this window.
	/// </summary>
	private CampProxy.BattleReady mBattleReady;

	private CampProxy proxy = Facade.Instance.RetrieveProxy (CampProxy.NAME) as CampProxy;
	// Use this for initialization
	void Start () {
		Game.Instance ().PushKeyPressedCallBack (new Game.VoidKeyPressedCallBack (() => {
			DealClickUIButtonAndr();}));
		// Passing true includes inactive children, so buttons that are hidden now still get the
		// click handler.
		BoxCollider[] list = gameObject.GetComponentsInChildren<BoxCollider> (true);
		foreach (BoxCollider collide in list) {
			UIEventListener listener = UIEventListener.Get (collide.gameObject);
			listener.onClick = DealClickUIButton;
		}
		// Runs after the listeners are wired; icons that SetPic adds later wire their own click
		// handler.
		InitData ();
	}

	// Update is called once per frame
	void Update () {
	
	}

	private void InitData(){
		mBattleReady = proxy.mBattleReady;
		PublicFunction.GetComponentByLocalPath<UILabel> (gameObject, "PanelBg/Tips").text = string.Format("[b]{0}",mBattleReady.Tips);
		PublicFunction.GetComponentByLocalPath<UILabel> (gameObject, "PanelBg/Text").text = string.Format("[b]{0}",mBattleReady.Texts);
		PublicFunction.GetComponentByLocalPath<UILabel> (gameObject, "PanelBg/Name").text = string.Format("[b]{0}",mBattleReady.GuardName);
		GameObject iconObj = SetPic( PublicFunction.GetComponentByLocalPath<Transform> (gameObject, "PanelBg/icon").gameObject, 
		                            (int)mBattleReady.GuardId, 20, IconType.MonsterIcon );
		// The guard portrait is for display only; disabling its collider keeps clicks from
		// reaching the BtnIcon tip branch.
		iconObj.GetComponent<BoxCollider> ().enabled = false;
		// A recommended power of zero shows a localized text in place of the number.
		if (mBattleReady.RecommendedCombat > 0) {
			PublicFunction.GetComponentByLocalPath<UILabel> (gameObject, "PanelBg/fightNun").text = string.Format("[b]{0}",mBattleReady.RecommendedCombat);
		} else {
			PublicFunction.GetComponentByLocalPath<UILabel> (gameObject, "PanelBg/fightNun").text = Game.GetLanguageByKey("GuildBossUI0030");
		}

		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		PlayerBaseInfo info = playerProxy.playerBaseInfo;

		if (mBattleReady.Cost > 0) {
			// The cost icon comes from the coin table entry chosen by CostSign.
			PublicFunction.GetComponentByLocalPath<UISprite> (gameObject, "PanelBg/power").spriteName = DBStore.instance.getCoin((int)mBattleReady.CostSign).CoinIcon;
			PublicFunction.GetComponentByLocalPath<UISprite> (gameObject, "PanelBg/power").enabled = true;
			if(mBattleReady.Sign == SERVER_MODULE_ID.ID_MODULE_LEAGUE_CARBON){
				// NowNum holds the remaining fights, so this gives the ordinal of the next fight:
				// MaxNum 5 and NowNum 3 give 3. NowNum 0 gives 6, which is capped to 5 for display
				// only; the battle button still blocks that case.
				uint NowNumTemp = mBattleReady.MaxNum - mBattleReady.NowNum + 1;
				if(NowNumTemp >= mBattleReady.MaxNum){
					NowNumTemp = mBattleReady.MaxNum;
				}

				// The cost is shown green when the player's gong covers it and red otherwise; the
				// button checks again before entering.
				if(info.gong >= mBattleReady.Cost){
					PublicFunction.GetComponentByLocalPath<UILabel> (gameObject, "PanelBg/LessTime").text = string.Format(Game.GetLanguageByKey("GuildChapterUI0032"),
					                                                                                                      NowNumTemp,
					                                                                                                      mBattleReady.MaxNum,
					                                                                                                      string.Format("[00FF00]{0}[-]",mBattleReady.Cost));
				}else{
					PublicFunction.GetComponentByLocalPath<UILabel> (gameObject, "PanelBg/LessTime").text = string.Format(Game.GetLanguageByKey("GuildChapterUI0032"),
					                                                                                                      NowNumTemp,
					                                                                                                      mBattleReady.MaxNum,
					                                                                                                      string.Format("[FF0000]{0}[-]",mBattleReady.Cost));
				}
			}else{
				PublicFunction.GetComponentByLocalPath<UILabel> (gameObject, "PanelBg/LessTime").text = string.Format(Game.GetLanguageByKey("GuildChapterUI0033"),
				                                                                                                      mBattleReady.NowNum,
				                                                                                                      mBattleReady.MaxNum,
				                                                                                                      mBattleReady.Cost);
			}
		} else {
			// With no cost, the cost icon is hidden and the text is formatted from the counts
			// alone.
			PublicFunction.GetComponentByLocalPath<UISprite> (gameObject, "PanelBg/power").enabled = false;
			PublicFunction.GetComponentByLocalPath<UILabel> (gameObject, "PanelBg/LessTime").text = string.Format(Game.GetLanguageByKey("GuildChapterUI0034"),
			                                                                                                      mBattleReady.NowNum,
			                                                                                                      mBattleReady.MaxNum);
		}
		// Creates one wrap cell per reward; InitItemData fills each cell and clicks go to
		// DealClickUIButton.
		PublicFunction.SetPUIWrapContent (wrap, false, mBattleReady.giftList.Count, 4, 
		                                  DealClickUIButton, InitItemData);
	}

	//增加奖励
	private void InitItemData(GameObject item,int index){
		UISprite iconSpr = PublicFunction.GetComponentByLocalPath<UISprite> (item.gameObject, "Icon");
		// Reward icons keep their collider enabled, so a click opens the item tip through the
		// BtnIcon branch.
		GameObject iconObj = SetPic (iconSpr.gameObject, mBattleReady.giftList [index], 20, IconType.ItemIcon);
		iconObj.GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Reuses an existing "BtnIcon" child of objs if there is one, otherwise passes null to the
	/// resource manager in its place. It then attaches the icon under objs at zero offset and unit
	/// scale and routes its click here, so calling it again on the same slot updates that slot
	/// rather than stacking icons.
	/// </summary>
	private GameObject SetPic( GameObject objs, int id, int ph, IconType icon ){
		
		bool hasSetPic = false;
		GameObject picParent = null ;
		Transform objParent = objs.transform ;
		for( int i = 0; i < objParent.childCount; ++i ) {
			
			GameObject childObj = objParent.GetChild( i ).gameObject ;
			// The loop does not stop at the first match; if several children share the name, the
			// last one is used.
			if( childObj.name == "BtnIcon" ) {
				picParent = Game.GetResourceManager().GetIconByKey( childObj, id, icon , ph, IconSize.Fine);
				hasSetPic = true ;
			}
		}
		if( !hasSetPic ) {
			picParent = Game.GetResourceManager().GetIconByKey( picParent, id, icon, ph, IconSize.Fine ); 
		}
		picParent.transform.parent = objs.transform ;
		picParent.transform.localPosition = new Vector3( 0.0f , 0.0f, 0.0f );
		picParent.transform.localScale = new Vector3( 1.0f , 1.0f, 1.0f );
		// This name is what the next SetPic call searches for and what DealClickUIButton uses to
		// choose the tip branch.
		picParent.name = "BtnIcon";
		BoxCollider collide = picParent.GetComponent<BoxCollider>();
		collide.enabled = true;
		UIEventListener listener = UIEventListener.Get(picParent.gameObject);
		listener.onClick = DealClickUIButton;
		return picParent ;
	}

	private void DealClickUIButtonAndr()
	{
		// Must balance the push made in Start; the close button below does the same.
		Game.Instance().PopKeyPressedCallBack();
		Game.GetAudioManager().PlayUIAudio(700007);
		Game.GetUIManager().CloseWnd(PlayerBattleReadyWnd.NAME, false);
	}

	
	private void DealClickUIButton(GameObject clickBtn)
	{
		if (clickBtn.name.Equals("CloseBtn"))
		{
			Game.Instance().PopKeyPressedCallBack();
			Game.GetAudioManager().PlayUIAudio(700007);
			Game.GetUIManager().CloseWnd(PlayerBattleReadyWnd.NAME, false);
		}
		else if (clickBtn.name.Equals("emBattleBtn")) {
			Game.GetAudioManager().PlayUIAudio(1001);
			EmbattleSceneWnd.OpenEmbattleData canshu = new EmbattleSceneWnd.OpenEmbattleData ();
			canshu.embattleType = EmbattleProxy.EmbattleType.kMainFormId;
			Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME, true, true, canshu, EUILayer.MaxLayer);
		}
		else if (clickBtn.name.Equals("battleBtn")) {
			// The battle button acts only for league chapter stages; for any other Sign it does
			// nothing.
			if(mBattleReady.Sign == SERVER_MODULE_ID.ID_MODULE_LEAGUE_CARBON){
				// Checks the gong cost against the player's attributes first; a shortfall plays
				// the error sound and stops.
				if(!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GONG, (int)proxy.mBattleReady.Cost, false)){
					Game.GetAudioManager().PlayUIAudio(1002);
					return;
				}

				// Same ordinal as in InitData but without the cap: with MaxNum 5 and NowNum 0 it
				// is 6, which means no fights are left.
				uint NowNumTemp = mBattleReady.MaxNum - mBattleReady.NowNum + 1;
				if(NowNumTemp > mBattleReady.MaxNum){
					Facade.Instance.SendNotification (1114117, Game.GetLanguageByKey("GuildChapterUI0035"));
					Game.GetAudioManager().PlayUIAudio(1002);
					return;
				}

				Game.GetAudioManager().PlayUIAudio(700005);
				PVEProxy pveProxy = Facade.Instance.RetrieveProxy (PVEProxy.NAME) as PVEProxy;
				// The fight module is set before entering, so the PVE proxy knows which module the
				// battle belongs to.
				pveProxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_LEAGUE_CARBON;
				BattleScene scene = Game.GetScenesManager().GetBattleScene();
				scene.EnterLeaguePveBattle(mBattleReady.unPveID);
			}
		}
		else if (clickBtn.name.Equals("BtnIcon")) {
			// The icon manager's tid is the item id passed to the VIP proxy's tip window.
			int num = clickBtn.GetComponent<UIIconManager> ().tid;
			VIPProxy proxy = Facade.Instance.RetrieveProxy (VIPProxy.NAME) as VIPProxy;
			if (proxy != null) {
				Game.GetAudioManager().PlayUIAudio(1001);
				proxy.OpenTipById(num);
			}
		}
	}
}
