/*
 * Drives the detail window for a single PVE stage. ShowSceneWnd is the entry point: it stores the
 * stage in mSceneInfo, copies the stage's stamina cost into the static ONE_FIGHT_POWER_COST, then
 * calls ShowSceneInfo (exp, coin and drop icons) and InitSweepCount (sweep-item count,
 * sweep-button number and reset panel). The battle, sweep, reset, monster and reward handlers read
 * mSceneInfo, chapterID and the counts those calls leave behind, so ShowSceneWnd must run before
 * any of them. Battles, sweeps and resets go through the scenes manager and PVEProxy, and a
 * refused request instead posts SHOW_TIPS_NOTIFY with a localized message.
 */
using UnityEngine;
using CALNEREN.Patterns;
using System;
using System.Collections.Generic;
using SanGuo.DB;
using SanGuo.Protocol;

public class ChapterSceneWndComponent : MonoBehaviour {

	public UILabel sceneName;
	public UILabel powerUse;
	public UILabel sweepSignNum;
	public UILabel sweepBtnNumLabel;

	public UILabel sceneDescLabel;

	public UILabel coinLabel;
	public UILabel roleExpLabel;
	public UILabel heroExpLabel;

	public UIButton closeBtn;

	public UIButton sweepBtn;
	public UIButton battleBtn;
	public UIButton embattleBtn;

	public List<UISprite> stars;

	public GameObject sweepInfoObj;

	public UIGrid rewardGrid;

	public UISprite monsterIcon;

	public UILabel fightPower;

	public UILabel willGetRewardLabel;

	public GameObject talkObj;
	public UISprite talkSprite;
	public UILabel talkLabel;

	public GameObject resetInfoObj;

	public UILabel resetCountLabel;
	public UIButton resetBtn;
	public UILabel resetBtnLabel;

	/// <summary>
	/// Static, so every instance shares it. ShowSceneWnd overwrites it with the shown stage's
	/// SpiritNeed, and UpdateExp, InitSweepCount and both stamina checks read whatever stage was
	/// shown last.
	/// </summary>
	static int ONE_FIGHT_POWER_COST = 1;

	/// <summary>
	/// Sent through the Facade with a localized string whenever a battle, sweep or reset is
	/// refused.
	/// </summary>
	const int SHOW_TIPS_NOTIFY = 1114117;

	public UIButton oneSweepBtn;

	public UISprite hardLevelSceneNameBG;

	// Use this for initialization
	void Start () {
	    // The sweep and reset buttons are wired later, in InitSweepCount and ShowSceneResetInfo,
	    // because their handlers depend on the stage being shown.
	    UIEventListener.Get(closeBtn.gameObject).onClick = OnClickCloseBtn;
		UIEventListener.Get(battleBtn.gameObject).onClick = OnClickBattleBtn;
		UIEventListener.Get(embattleBtn.gameObject).onClick = OnClickEmBattleBtn;
	}

	void OnEnable () {
		// Pushed once per enable; OnClickCloseBtn pops it, so pushes and pops must stay paired or
		// the back key reaches the wrong handler.
		Game.Instance().PushKeyPressedCallBack(delegate() {
			OnClickCloseBtn(null);
		});
	}

	private List<PVEProxy.ChapterScene> listScenes;
	private int sweepCount;
	private int curStar;

	private int currentSweepNum;
	private int chapterID;
	public PVEProxy.ChapterScene mSceneInfo;

	public void OnClickSweepBtn(GameObject obj){
		_clickSweep (mShowSweepCount);
	}

	/// <summary>
	/// Checks run in order: stamina for one fight, then player level at least the chapter's OpenLv,
	/// then, only for stages with a reset price list, curFightCount below FightMaxTimes. Only after
	/// all three does it enter the battle, and if getChapter returns null nothing happens.
	/// </summary>
	public void OnClickBattleBtn(GameObject obj){

		if (ErrorCodeWnd.PlayerInfoCheck (PlayerProxy.RoleAttrType.RA_AP, ONE_FIGHT_POWER_COST)) {

			SanGuo.DB.Chapter chapter = DBStore.instance.getChapter (chapterID);
			if(chapter != null){
				if(ErrorCodeWnd.PlayerInfoCheck (PlayerProxy.RoleAttrType.RA_LEVEL, chapter.OpenLv)){

					if(mSceneInfo.scene.FightResetDiamond.Count > 0){
						if(mSceneInfo.curFightCount < mSceneInfo.scene.FightMaxTimes){
							Game.GetAudioManager().PlayUIAudio(700005);
							BattleScene battleScene = Game.GetScenesManager().GetBattleScene();
							battleScene.EnterPVE((uint)chapterID, (uint)mSceneInfo.scene.ID);
						}else{
							CALNEREN.Patterns.Facade.Instance.SendNotification(SHOW_TIPS_NOTIFY, Game.GetLanguageByKey("CustomsPointUI00000021"));
						}
					}else{
						Game.GetAudioManager().PlayUIAudio(700005);
						BattleScene battleScene = Game.GetScenesManager().GetBattleScene();
						battleScene.EnterPVE((uint)chapterID, (uint)mSceneInfo.scene.ID);
					}
				}
			}
		}
	}

	public void OnClickEmBattleBtn(GameObject obj){

		Game.GetAudioManager().PlayUIAudio(1001);
		
		EmbattleProxy.mEmbattleType = EmbattleProxy.EmbattleType.kMainFormId;
		
		EmbattleSceneWnd.OpenEmbattleData openEmbattleData = new EmbattleSceneWnd.OpenEmbattleData();
		openEmbattleData.embattleType = EmbattleProxy.EmbattleType.kMainFormId;
		
		Game.GetUIManager().OpenWnd (EmbattleSceneWnd.NAME, true, true, openEmbattleData, EUILayer.MaxLayer);
	}

	public void OnClickCloseBtn(GameObject obj){
		// The back-key callback from OnEnable is popped before the window hides, then the
		// enclosing PVE scene window is closed and the proxy's pveSceneFromGuide flag is cleared.
		Game.Instance().PopKeyPressedCallBack();
		gameObject.SetActive(false);
		Game.GetUIManager().CloseWnd (PVESceneWnd.NAME, false);

		PVEProxy proxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;	
		proxy.pveSceneFromGuide = false;
		
		Game.GetAudioManager().PlayUIAudio(700007);
	}


	public void ShowSceneWnd(PVEProxy.ChapterScene sceneInfo){

		ONE_FIGHT_POWER_COST = sceneInfo.scene.SpiritNeed;

		sceneName.text = Game.GetLanguageByKey(sceneInfo.scene.NameID);

		if(sceneInfo.scene.ExBox != 0){
			if(hardLevelSceneNameBG != null){
				hardLevelSceneNameBG.gameObject.SetActive(true);
			}
		}else if(hardLevelSceneNameBG != null){
			hardLevelSceneNameBG.gameObject.SetActive(false);
		}

		// Five star sprites are expected. The first loop lights indices below curStar, and the
		// second counts down from 4 and blanks the rest. With curStar 3, stars 0-2 are lit and 4
		// and 3 are blank, and with curStar 5 the second loop runs zero times.
		for(int i = 0; i < sceneInfo.curStar; i++){
			stars[i].spriteName = "SG_UI_ACustomsPass_Star";
		}

		for(int i = 4; i >= sceneInfo.curStar; i--){
			stars[i].spriteName = "SG_UI_ACustomsPass_StarK";
		}

		foreach(UISprite star in stars){
			star.gameObject.SetActive(true);
		}

		// The sweep info block is shown only when the stage's totalStar is exactly 5.
		if(sceneInfo.totalStar == 5){

			if(sweepInfoObj != null){
				sweepInfoObj.SetActive(true);
			}

		}else if(sweepInfoObj != null){

			sweepInfoObj.SetActive(false);
		}
		PVEProxy proxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;

		// Scenes missing from sceneToChapterDic get chapterID 0, which is later passed to
		// getChapter, EnterPVE and SendReqPVESweep.
		if(proxy.sceneToChapterDic.ContainsKey(sceneInfo.scene.ID)){
			chapterID = proxy.sceneToChapterDic[sceneInfo.scene.ID];
		}else{
			chapterID = 0;
		}

		// Must be stored before ShowSceneInfo and InitSweepCount run, because UpdateExp and
		// InitSweepCount read this field rather than an argument.
		mSceneInfo = sceneInfo;
		MonsterBase monster = SanGuo.DB.DBStore.instance.getMonsterBase(mSceneInfo.scene.MonsterID);
		
		if(null != monster)
		{
			UIAtlas atlas = Game.GetResourceManager().GetIconAtlasByKey(monster.HeroIcon);
			if(null != atlas)
			{
				monsterIcon.atlas = atlas;
			}
			monsterIcon.spriteName = monster.HeroIcon;
			
			// The click handler is attached only when the monster record exists.
			UIEventListener.Get(monsterIcon.gameObject).onClick = OnClickMonsterIcon;
		}
		fightPower.text = mSceneInfo.scene.SuggestFighting.ToString();

		ShowSceneInfo(mSceneInfo);

		InitSweepCount();
	}

	/// <summary>
	/// Toggles the monster's speech bubble. An open bubble is hidden at once, and a closed one gets
	/// MonsterSpeaking and a new 8-second TimeDelay that calls HideTalkObj. Any existing TimeDelay
	/// is destroyed first so only the timer added here remains.
	/// </summary>
	public void OnClickMonsterIcon(GameObject go){
		Game.GetAudioManager().PlayUIAudio(1001);
		if(talkObj.GetComponent<TimeDelay>() != null)
		{
			Destroy(talkObj.GetComponent<TimeDelay>());
		}
		if(!talkObj.activeSelf){
			MonsterBase monsterBase = SanGuo.DB.DBStore.instance.getMonsterBase(mSceneInfo.scene.MonsterID);
			if(monsterBase != null){
				
				// The bubble starts at least 40 wide, and Update later widens it to the label
				// width plus 40.
				if(talkSprite.width < 40){
					talkSprite.width = 40;
				}
				talkSprite.height = talkSprite.GetAtlasSprite().height;
				
				talkObj.SetActive(true);
				talkLabel.gameObject.SetActive(true);
				
				talkLabel.text = Game.GetLanguageByKey(monsterBase.MonsterSpeaking);
				
				talkObj.AddComponent<TimeDelay>().Init(8.0f,HideTalkObj);
			}
		}
		else
		{
			talkObj.SetActive(false);
			talkLabel.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Only ever grows the bubble while it is visible: a label 120 wide forces the sprite to at
	/// least 160.
	/// </summary>
	void Update(){
		if(talkObj.activeSelf){
			if(talkSprite.width < (talkLabel.width + 40)){
				talkSprite.width = talkLabel.width + 40;
			}
		}
	}

	/// <summary>
	/// Restores the 40-wide minimum and empties the text so the next bubble starts from that size
	/// instead of the previous width.
	/// </summary>
	void HideTalkObj()
	{
		talkSprite.width = 40;
		talkLabel.text = string.Empty;
		talkObj.SetActive(false);
		if(talkObj.GetComponent<TimeDelay>() != null)
		{
			Destroy(talkObj.GetComponent<TimeDelay>());
		}
		talkLabel.gameObject.SetActive(false);
	}

	/// <summary>
	/// Exp scales with the stamina cost: RoleExp for the player's level gives per-stamina values,
	/// so ExpGetPerSpirit 10 with SpiritNeed 6 shows 60. The coin value comes from the first NumGet
	/// entry of mSceneInfo.
	/// </summary>
	public void UpdateExp(){
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		int roleLevel = playerProxy.level;
		RoleExp roleExp = DBStore.instance.getRoleExp(roleLevel);
		if(null != roleExp && roleExpLabel != null)
		{
			roleExpLabel.text = "[b]" + (roleExp.ExpGetPerSpirit * ONE_FIGHT_POWER_COST).ToString();
			heroExpLabel.text = "[b]" + (roleExp.ExpSpiritHero * ONE_FIGHT_POWER_COST).ToString();
		}
		
		if(coinLabel != null)
		{
			coinLabel.text = "[b]" + mSceneInfo.scene.NumGet[0].count.ToString();
		}
	}

	/// <summary>
	/// Rebuilds the reward grid from the stage's drop box, showing at most the first four items.
	/// The "will get reward" label is hidden when the drop box is missing or empty.
	/// </summary>
	public void ShowSceneInfo(PVEProxy.ChapterScene scene){

		UpdateExp();

		
		BetterList<Transform> childList = rewardGrid.GetChildList();
		
		// Children are unparented before Destroy because Unity destroys objects only at the end of
		// the frame. Without this, the Reposition calls would still lay out the old icons.
		foreach (Transform tran in childList) {
			tran.parent = null;
			Destroy(tran.gameObject);
		}
		rewardGrid.Reposition();

		Vector3 scale = new Vector3(0.9f,0.9f,0.9f);

		Dropbox drop = SanGuo.DB.DBStore.instance.getDropbox(scene.scene.DropBoxID);	
		if (drop != null)
		{
			for (int i = 0; i < drop.Items.Count; i++)
			{
				if( i >= 4){
					break;
				}

				GameObject dropIcon = IconManager.GetInstance().GetIconByKey(null, drop.Items[i].id, IconType.ItemIcon, 10, IconSize.Fine);

				dropIcon.transform.parent = rewardGrid.transform;
				dropIcon.transform.localScale = scale;
				dropIcon.transform.localPosition = Vector3.one;

				// The item id is kept in the icon's name so OnClickRewardIcon can parse it back to
				// open the item tip.
				dropIcon.name = drop.Items[i].id.ToString();

				UIEventListener.Get(dropIcon).onClick=OnClickRewardIcon;
			}
			if(drop.Items.Count == 0 && willGetRewardLabel != null){
				willGetRewardLabel.gameObject.SetActive(false);
			}else if(willGetRewardLabel != null){
				willGetRewardLabel.gameObject.SetActive(true);
			}
		}else if(willGetRewardLabel != null){
			willGetRewardLabel.gameObject.SetActive(false);
		}

		rewardGrid.Reposition();

		sceneDescLabel.text = "[b]" + Game.GetLanguageByKey(scene.scene.CarbonDec);

	}

	public void OnClickRewardIcon(GameObject go){
		int itemId = 0;
		int.TryParse( go.name, out itemId);

		// A name that fails to parse leaves 0, so it opens nothing, just like ids of zero or less.
		if(itemId > 0){
			VIPProxy vipProxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;		
			if(vipProxy != null)
			{	
				Game.GetAudioManager().PlayUIAudio(1001);
				vipProxy.OpenTipById(itemId);
			}
		}
	}

	public void OnClickOneSweepBtn(GameObject go){
		_clickSweep (1);
	}

	/// <summary>
	/// Checks run in order, and the first failure plays the error sound and shows a tip. The
	/// player's level must reach the value in RoleBase 99, all stars must be earned, and there must
	/// be at least one and at least sweepCount sweep items. Then sweepCount must be above zero and
	/// stamina must cover SpiritNeed × sweepCount, so SpiritNeed 6 with 5 sweeps needs 30.
	/// </summary>
	void _clickSweep(int sweepCount){
		PlayerProxy roleProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

		int levelLimit = 12;
		RoleBase levelLimitConfig = SanGuo.DB.DBStore.instance.getRoleBase (99);
		int.TryParse (levelLimitConfig.Value, out levelLimit);

		if (roleProxy.level >= levelLimit) {
			if (mSceneInfo.curStar == mSceneInfo.totalStar) {

				if (mSweepItemCount == 0) {
					CALNEREN.Patterns.Facade.Instance.SendNotification(SHOW_TIPS_NOTIFY, Game.GetLanguageByKey("Des0xB309"));
					Game.GetAudioManager().PlayUIAudio(1002);
					return ;
				}

				if(mSweepItemCount < sweepCount){
					CALNEREN.Patterns.Facade.Instance.SendNotification(SHOW_TIPS_NOTIFY, Game.GetLanguageByKey("Des0xB309"));
					Game.GetAudioManager().PlayUIAudio(1002);
					return;
				}
				
				// Zero gets here for a hard stage with no fights left, since InitSweepCount caps
				// mShowSweepCount by the remaining fights even when sweep items remain.
				if (sweepCount == 0) {
					Game.GetAudioManager().PlayUIAudio(1002);
					CALNEREN.Patterns.Facade.Instance.SendNotification(SHOW_TIPS_NOTIFY, Game.GetLanguageByKey("CustomsPointUI00000021"));
				} else {
					if(ErrorCodeWnd.PlayerInfoCheck (PlayerProxy.RoleAttrType.RA_AP, ONE_FIGHT_POWER_COST * sweepCount)){
						Game.GetAudioManager().PlayUIAudio(1001);
						PVEProxy proxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
						// The sweep scene ID and the hasPVESweep flag are set before the request
						// is sent.
						proxy.curSweepSceneID = (uint)mSceneInfo.scene.ID;
						roleProxy.hasPVESweep = true;
						if(proxy != null){
							proxy.SendReqPVESweep(chapterID, mSceneInfo.scene.ID, (ushort)sweepCount);
						}
					}
				}
			} else {
				Game.GetAudioManager().PlayUIAudio(1002);
				CALNEREN.Patterns.Facade.Instance.SendNotification(SHOW_TIPS_NOTIFY, Game.GetLanguageByKey("CustomsPointUI00000025"));
			}
		} else {
			Game.GetAudioManager().PlayUIAudio(1002);
			CALNEREN.Patterns.Facade.Instance.SendNotification(SHOW_TIPS_NOTIFY, Game.GetLanguageByKeyValue("CustomsPointUI00000024", levelLimit));
		}
	}

	private int mShowSweepCount;
	private int mSweepItemCount;
	/// <summary>
	/// Reads the sweep-item id from RoleBase 40 and takes its stack size from the bag, or 0 if
	/// absent. From that it derives mShowSweepCount, the count the multi-sweep button uses. It also
	/// rebinds both sweep buttons and colours the stamina cost red when power is below one fight's
	/// cost.
	/// </summary>
	public void InitSweepCount(){
		PlayerProxy roleProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;


		sweepBtn.gameObject.SetActive (true);
		
		UIEventListener.Get (sweepBtn.gameObject).onClick = OnClickSweepBtn;
		UIEventListener.Get (oneSweepBtn.gameObject).onClick = OnClickOneSweepBtn;
		int curPower = roleProxy.power;
		int sweepNum = curPower / ONE_FIGHT_POWER_COST;

		PlayerBagProxy bagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		
		if(powerUse != null) {
			powerUse.text = "[b]" + ONE_FIGHT_POWER_COST.ToString();
			if(roleProxy.power < ONE_FIGHT_POWER_COST){
				powerUse.color = new Color(1.0f,0.0f,0.0f);
			}else{
				powerUse.color = new Color(0.72f,0.36f,0.13f);
			}
		}

		RoleBase roleBase = SanGuo.DB.DBStore.instance.getRoleBase (40);
		
		// If RoleBase 40 is missing, mSweepItemCount keeps its previous value.
		if(null != roleBase)
		{
			uint idSweep = 0;
			uint.TryParse(roleBase.Value, out idSweep);
			if (bagProxy.packItems.ContainsKey (idSweep)) {
				mSweepItemCount = (int)bagProxy.packItems [idSweep].serverInfo.count;
			} else {
				mSweepItemCount = 0;
			}
		}

		if(null != sweepSignNum)
		{
			sweepSignNum.text = "[b]"+mSweepItemCount.ToString();
		}

		// 非困难关卡
		if (mSceneInfo.scene.FightResetDiamond.Count == 0) {
			// Normal stages cap the multi-sweep at 10: 14 items gives 10 and 3 items gives 3.
			int num = 0;
			num = mSweepItemCount;
			if (num > 10){
				num = 10;
			}
			mShowSweepCount = num;
			// 影响重置显示
			resetInfoObj.SetActive (false);
			// 困难关卡
		} else {
			resetInfoObj.SetActive (true);
			// Hard stages cap it by both items and fights left: 7 items with FightMaxTimes 5 and
			// curFightCount 3 gives min(7, 2) = 2.
			int restCount = mSceneInfo.scene.FightMaxTimes - mSceneInfo.curFightCount;
			if(restCount < 0){
				restCount = 0;
			}
			mShowSweepCount = mSweepItemCount < restCount ? mSweepItemCount : restCount;
			// 显示重置信息
			ShowSceneResetInfo ();
		}

		string context = string.Empty;
		// Red when zero and green otherwise, inserted into the localized button text.
		if (mShowSweepCount == 0) {
			context = "[ff0000]" + mShowSweepCount.ToString () + "[-]";
		} else {
			context = "[00ff00]" + mShowSweepCount.ToString () + "[-]";
		}


		sweepBtnNumLabel.text = Game.GetLanguageByKeyValue ("CustomsPointUI00000007", context);
	}

	/// <summary>
	/// Called only for stages with a non-empty FightResetDiamond list. The reset button appears
	/// once no fights remain. curResetCount indexes the price list, and once every reset is used
	/// the last price stays shown: with 3 prices and curResetCount 3 the index becomes 2.
	/// </summary>
	public void ShowSceneResetInfo(){
		// 关卡计数
		int restCount = mSceneInfo.scene.FightMaxTimes - mSceneInfo.curFightCount;
		if(restCount < 0){
			restCount = 0;
		}

		if (restCount == 0) {
			resetBtn.gameObject.SetActive (true);

			//重置计数
			int resetIndex = mSceneInfo.curResetCount;
			if(mSceneInfo.curResetCount >= mSceneInfo.scene.FightResetDiamond.Count){
				resetIndex = mSceneInfo.curResetCount - 1;
			}
			int resetCost = mSceneInfo.scene.FightResetDiamond[resetIndex].count;
			resetBtnLabel.text = "[b]" + Game.GetLanguageByKey("CustomsPointUI00000020") + resetCost.ToString();

			// The handler captures resetCost. It refuses once curResetCount reaches the list
			// length, and otherwise checks diamonds, records the diamond use as
			// RESET_PVE_FIGHTCOUNT and sends the reset request for this scene.
			UIEventListener.Get (resetBtn.gameObject).onClick = delegate(GameObject go) {
				if(mSceneInfo.curResetCount < mSceneInfo.scene.FightResetDiamond.Count){
					if(ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, resetCost)){
						PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
						playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.RESET_PVE_FIGHTCOUNT, 1, resetCost);
						PVEProxy proxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
						proxy.SendReqSceneReset((uint)mSceneInfo.scene.ID);					
					}
				}else{
					CALNEREN.Patterns.Facade.Instance.SendNotification(SHOW_TIPS_NOTIFY, Game.GetLanguageByKey("CustomsPointUI00000022"));
				}
			};

		} else {
			resetBtn.gameObject.SetActive (false);
		}

		// Shown as remaining over maximum, for example 2/5.
		resetCountLabel.text = "[b]" + restCount.ToString() + "/" + mSceneInfo.scene.FightMaxTimes.ToString();
	}
}
