/*
 * Drives a camp battle window. Start registers a back-key callback and routes clicks on every
 * child collider to one name-based dispatcher. It then caches panels and proxies, sends the
 * opening CampProxy requests, and shows any pending win-streak rewards once. The public Init
 * methods fill labels and icons from data already held by CampProxy and PlayerProxy, and send no
 * requests themselves. InitData sets the shared info field, which InitRoleRankData and
 * InitRoleData read, so it should run before them. Every close path pops the back-key callback,
 * closes this window, reopens the main camp window and asks for fresh camp data.
 */
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Controller;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using CALNEREN.Interfaces;

public class HRSceneCampBattleWndComponent : MonoBehaviour{
	protected GameObject Rank;
	PUIWrapContent wrap;
	GameObject mFBI1;
	public bool DebugSign = true;
	/// <summary>
	/// Filled by InitRoleRankData and read by InitItemData, where the scroll list's row index
	/// selects the entry.
	/// </summary>
	List<NGRoleScore> Rolelist = new List<NGRoleScore> ();
	/// <summary>
	/// These start as fresh instances; Start replaces them with the instances registered in the
	/// facade.
	/// </summary>
	VIPProxy proxyvip = new VIPProxy ();
	PlayerProxy proxy1 = new PlayerProxy ();
	CampProxy proxy = new CampProxy ();
	/// <summary>
	/// Holds a blank PlayerBaseInfo until InitData copies the player's data into it.
	/// </summary>
	PlayerBaseInfo info = new PlayerBaseInfo ();
	void Start(){
		// Android back key does the same as CloseBtn; each close path pops this callback again.
		Game.Instance ().PushKeyPressedCallBack (() => {
			DealClickUIButtonAndr ();
		});
        // Passing true also collects colliders under inactive children, so buttons in the hidden
        // Rank and FBI1 panels get the handler too.
        BoxCollider[] mUIButtonList = gameObject.GetComponentsInChildren<BoxCollider>(true);
        for (int i = 0; i < mUIButtonList.Length; ++i)
        {
			UIEventListener v = UIEventListener.Get(mUIButtonList[i].gameObject);
			v.onClick = DealClickUIButton;
         
        }
		Rank = PublicFunction.GetComponentByLocalPath<Transform> (gameObject, "Rank").gameObject;
		PublicFunction.GetComponentByLocalPath<UILabel> (gameObject, "SpriteBG1/Text").text 
			= string.Format (Game.GetLanguageByKey ("CampWar00000023"), "\n");
		PublicFunction.GetComponentByLocalPath<UILabel> (gameObject, "SpriteBG2/Text").text 
			= string.Format (Game.GetLanguageByKey ("CampWar00000022"), "\n");
		wrap = PublicFunction.GetComponentByLocalPath<PUIWrapContent> (gameObject,"Rank/PanelShow/Items");
		Rank.SetActive (false);
		mFBI1 = PublicFunction.GetComponentByLocalPath<Transform> (gameObject, "FBI1").gameObject;
		mFBI1.SetActive (false);
		proxyvip = Facade.Instance.RetrieveProxy (VIPProxy.NAME) as VIPProxy;
        proxy1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		proxy = Facade.Instance.RetrieveProxy (CampProxy.NAME) as CampProxy;
		// These requests are sent and not awaited; the labels are filled later by the Init
		// methods.
		proxy.SendFightSelf ();
		proxy.SendFightRecord ();
		proxy.SendFightSelect (false);
		proxy.SendActRoleRank (5);
		proxy.SendActCampRank (5);
		// A pending streak record is shown once: its entries become recycling goods for the tip
		// window, and the record is then cleared.
		if (proxy.mStreakRecord != null)
		{
			if (proxy.mStreakRecord.records.Count>0)
			{
				RecyclingProxy recyclingProxy = Facade.Instance.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
				// Cleared first so the tip window lists only this streak's rewards.
				recyclingProxy.mRecyclingGoodsList.Clear();
				for (int i = 0; i < proxy.mStreakRecord.records.Count; i++)
				{
					HeroBaseInfo.RecycleItem item = new HeroBaseInfo.RecycleItem();
					// Record type 0 maps to Gem and every other type maps to HeroItem.
					if (proxy.mStreakRecord.records[i].type == 0)
					{
						item.type = HeroBaseInfo.RecycleItemType.Gem;
					}
					else
					{
						item.type = HeroBaseInfo.RecycleItemType.HeroItem;
					}
					
					// Every entry gets the same fixed template id; only the type and count vary.
					item.tid = 40000091;
					item.count = (int)proxy.mStreakRecord.records[i].reward;
					recyclingProxy.mRecyclingGoodsList.Add(item);
				}
				Game.GetUIManager().OpenWnd(PlayerRecyclingTIPWnd1.NAME, true);
			}
			// Cleared even when the record has no entries, so the next Start does not show it
			// again.
			proxy.mStreakRecord = null;
		}
		
		
	}
	void Update(){
		
			
	}
	public void InitActRankData(){
		// With the Rank panel hidden, the labels are left untouched.
		if (!Rank.activeSelf) {
			return;
		}
		List<NGCampScore> campscore = proxy.mActRankDataList (5);
		UILabel campRank1 = PublicFunction.GetComponentByLocalPath<UILabel> (gameObject, "Rank/CampRanking/CampRank/SpriteBG3/Text2");
		UILabel campRank2 = PublicFunction.GetComponentByLocalPath<UILabel> (gameObject, "Rank/CampRanking/CampRank/SpriteBG3/Text3");
		UILabel campRank3 = PublicFunction.GetComponentByLocalPath<UILabel> (gameObject, "Rank/CampRanking/CampRank/SpriteBG3/Text4");
		// Both columns start with the bold tag. Each camp then adds one line, so with two camps
		// the name column reads "[b]A\nB\n".
		campRank1.text = string.Format ("[b]");
		campRank2.text = string.Format ("[b]");
		for (int i = 0; i <campscore.Count; i++) {
			campRank1.text = string.Format ("{0}{1}{2}", campRank1.text, proxy.GetRoleCampName(campscore[i].campId), "\n");
			campRank2.text = string.Format ("{0}{1}{2}", campRank2.text, campscore[i].score, "\n");
		}
		string str = SanGuo.DB.DBStore.instance.getCampBase(22).Value;
		// Config entry 22 must hold at least four comma-separated values, or cc[3] throws.
		string[] cc = str.Split(',');
		campRank3.text = string.Format ("[b]{0}\n{1}\n{2}\n{3}", cc[0], cc[1], cc[2], cc[3]);
	}
	
	public void InitRoleRankData(){
		Rolelist = proxy.mRoleRankDataList (5);
		// The panel, list and proxies are looked up again here, so this works without Start's
		// cached lookups.
		wrap = PublicFunction.GetComponentByLocalPath<PUIWrapContent> (gameObject,"Rank/PanelShow/Items");
		Rank = PublicFunction.GetComponentByLocalPath<Transform> (gameObject, "Rank").gameObject;
		proxy1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		proxy = Facade.Instance.RetrieveProxy(CampProxy.NAME) as CampProxy;
		if (!Rank.activeSelf) {
			return;
		}
		
		wrap.maxNum = Rolelist.Count;
		wrap.first = 0;
		wrap.updateItemCallback =  new PUIWrapContent.Callback(InitItemData);
		wrap.clickCallback = DealClickUIButton;
		wrap.Reset ();
		
		// Scrolling is turned off for five entries or fewer and on for six or more.
		if (wrap.maxNum <=5) {
			wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
		} else {
			wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
		}
		UILabel myLabel1 = PublicFunction.GetComponentByLocalPath<UILabel> (Rank.gameObject,"myLabel1");
		UILabel myLabel2 = PublicFunction.GetComponentByLocalPath<UILabel> (Rank.gameObject,"myLabel2");
		UILabel myLabel3 = PublicFunction.GetComponentByLocalPath<UILabel> (Rank.gameObject,"myLabel3");
		UILabel myLabel4 = PublicFunction.GetComponentByLocalPath<UILabel> (Rank.gameObject,"myLabel4");
		// Stays as this language string when the player is not found in Rolelist below.
		myLabel1.text = string.Format(Game.GetLanguageByKey("CampWar00000009"));
		myLabel2.text = string.Format ("[b]{0}", info.name);
		
		// Reads info, so InitData must have run first or this is the blank default player.
		int campid = info.campID;
		List<NGCampScore> campscore = proxy.mActRankDataList (5);
		// Adds up the scores of every listed camp. This total is multiplied into the reward
		// estimate below.
		uint all = 0;
		for (int i = 0; i < campscore.Count; i++) {
			all += campscore[i].score;
		}
		for (int i = 0; i < campscore.Count; i++) {
			if (campscore[i].campId==campid) {
				int mypoint = (int)campscore[i].score;
				if (mypoint==0)
				{
					// A zero camp score is replaced with 1 so the divisions below cannot divide by
					// zero.
					mypoint = 1;
				}
				float factor = 0f;
				
				// If config entry 44 does not parse, factor stays 0 and the estimate shows 0.
				float.TryParse(SanGuo.DB.DBStore.instance.getCampBase(44).Value,out factor);
				// Estimate = ceil(wins / campScore * total * factor). With 10 wins, camp score
				// 200, total 500 and factor 0.5: 0.05 * 500 = 25, 25 * 0.5 = 12.5, which shows as
				// 13.
				myLabel4.text = string.Format("[b]{0}",System.Math.Ceiling(proxy.mCampBattleWinNum/(float)mypoint*(float)all*factor));
				// Share of the camp score as a percentage: 10 wins and camp score 200 show
				// "10(5%)".
				myLabel3.text = string.Format ("[b]{0}({1}%)", proxy.mCampBattleWinNum, proxy.mCampBattleWinNum*100/mypoint);
				break;
			}
		}
		// The player's rank is the list position plus one; index 0 shows 1.
		for (int i = 0; i < Rolelist.Count; i++) {
			if (Rolelist[i].roleId == info.userID) {
				myLabel1.text = string.Format ("[b]{0}", i+1);
				break;
			}
		}
		
		// Refreshes the camp ranking columns with the same data.
		InitActRankData ();
		
	}
	
	public void InitRoleData(){
		UILabel Name = PublicFunction.GetComponentByLocalPath<UILabel> (gameObject,"SpriteBG2/Name");
		UILabel Text1 = PublicFunction.GetComponentByLocalPath<UILabel> (gameObject,"SpriteBG2/Text1");
		List<UILabel> Lv = new List<UILabel> ();
		// Six hero slots are reset: level text cleared and old icons hidden, so slots with no hero
		// stay empty.
		for (int i = 0; i < 6; i++) {
			Lv.Add(PublicFunction.GetComponentByLocalPath<UILabel> (gameObject,"SpriteBG2/SpriteBG/Icon"+i+"/Lv"));
			Lv[i].text = "";
			Transform parentTrans = Lv[i].transform.parent;
			for (int k = 0; k < parentTrans.childCount; k++)
			{
				GameObject child = parentTrans.GetChild(k).gameObject;
				if (child.name == "BtnIcon")
				{
					child.SetActive(false);
				}
			}
		}
		GameObject Icon = PublicFunction.GetComponentByLocalPath<Transform> (gameObject,"SpriteBG2/Icon").gameObject;
		// With no opponent data, the opponent icon is still built with a fixed id and then hidden,
		// and the name and stats are blanked.
		if (proxy.mDCampData==null){
			InitIcon (10115102, Icon).gameObject.SetActive(false);
			Name.text = string.Format ("[b]{0}","");
			Text1.text = null;
		} else {
			Name.text = string.Format ("[b]{0}", proxy.mDCampData.roleName);
			// {0} is the newline separator, so level, battle power and win count appear on three
			// lines.
			Text1.text = string.Format ("[b]{1}{0}{2}{0}{3}", "\n", proxy.mDCampData.level, proxy.mDCampData.battlePower, proxy.mDCampBattleWinNum);
			InitIcon ((int)proxy.Cardid, Icon).transform.localScale = new Vector3(0.9f,0.9f,1f);
			// Fills slot i for hero i; more than six heroes would index past Lv.
			for (int i = 0; i < proxy.mDCampData.heros.Count; i++) {
				GameObject go = InitIcon ((int)proxy.mDCampData.heros [i].dwFashionId, Lv[i].transform.parent.gameObject);
				go.transform.localScale = new Vector3(0.8f,0.8f,1f);
				go.GetComponent<UIIconManager>().SetNewHeroLv(proxy.mDCampData.heros[i].level);
				go.GetComponent<UIIconManager>().SetStar(proxy.mDCampData.heros[i].star);
				go.GetComponent<UIIconManager>().SetNewHeroQuantity(proxy.mDCampData.heros[i].grade);
			}
		}
		
		UILabel Text9 = PublicFunction.GetComponentByLocalPath<UILabel> (gameObject,"Btn2/Label");
		Text9.text = string.Format(Game.GetLanguageByKey("CampWar00000007"));
		UILabel Cos = PublicFunction.GetComponentByLocalPath<UILabel> (gameObject,"SpriteBG2/Cos");
		// The cost in config entry 17 is shown green when the player's silver covers it and red
		// otherwise; int.Parse throws if the entry is not a number.
		if (info.silver >= int.Parse (SanGuo.DB.DBStore.instance.getCampBase (17).Value)) {
			Cos.text = string.Format("[b][006600]{0}", SanGuo.DB.DBStore.instance.getCampBase (17).Value);
		} else {
			Cos.text = string.Format("[b][C00000]{0}", SanGuo.DB.DBStore.instance.getCampBase (17).Value);
		}
	}
	public void InitFightRecord(){
		UILabel Name = PublicFunction.GetComponentByLocalPath<UILabel> (gameObject,"SpriteBG3/TextStan");
		// Formatting a null value gives an empty string, so the first record starts a clean text.
		Name.text = null;
		for (int i = 0; i < proxy.mFightRecordListInfo.Count; i++) {
			Name.text = string.Format ("{0}{1}{2}", Name.text, proxy.mFightRecordListInfo [i], "\n");
		}
		
	}
	public void Closedd(){
		// Same close flow as CloseBtn, plus a notification with a localized message.
		Game.Instance().PopKeyPressedCallBack();
		Facade.Instance.SendNotification (1114117, Game.GetLanguageByKey ("LingKai1015038"));
		Game.GetUIManager().CloseWnd(PlayerCampBattleWnd.NAME);
		Game.GetUIManager().OpenWnd(PlayerCampMainWnd.NAME,true,true);
		CampProxy proxy = Facade.Instance.RetrieveProxy(CampProxy.NAME) as CampProxy;
		if(proxy!=null){
			proxy.SendGetCampDatas();
		}
	}
	public void IntoBattle(){
		PVEProxy proxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
		// Marks the fight as a camp battle module before entering PVP with CampProxy.rep.
		proxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_CAMP_BATTLE;
		BattleScene battle=  Game.GetScenesManager().GetBattleScene();
		battle.EnterPVP(CampProxy.rep,true);
	}
	public void InitData(){
		// Sets the shared info field that InitRoleRankData and InitRoleData read.
		info = proxy1.playerBaseInfo;
		HeroProxy heroProxy = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
		GameObject Icon = PublicFunction.GetComponentByLocalPath<Transform> (gameObject,"SpriteBG1/Icon").gameObject;
		
		// This overload sets the icon's title from CampProxy.mLastSelfRank; the two-argument
		// overload uses proxy.mTille.
		InitIcon ((int)info.playerPicID, Icon,CampProxy.mLastSelfRank).transform.localScale = new Vector3(0.9f, 0.9f, 1F);
		
		UILabel Name = PublicFunction.GetComponentByLocalPath<UILabel> (gameObject,"SpriteBG1/Name");
		Name.text = string.Format("[b]{0}", info.name);
		UILabel Text9 = PublicFunction.GetComponentByLocalPath<UILabel> (gameObject,"Btn2/Label");
		Text9.text = string.Format(Game.GetLanguageByKey("CampWar00000007"));
		UILabel Text1 = PublicFunction.GetComponentByLocalPath<UILabel> (gameObject,"SpriteBG1/Text1");
		int i = 0;
		// A failed parse leaves 0, so the last line shows the sum of whichever config values 53
		// and 21 parse.
		int.TryParse(SanGuo.DB.DBStore.instance.getCampBase (53).Value, out i);
		int j = 0;
		int.TryParse (SanGuo.DB.DBStore.instance.getCampBase (21).Value, out j);
		Text1.text = string.Format("[b]{1}{0}{2}{0}{3}{0}{4}","\n",info.level,info.battlePower,proxy.mCampBattleWinNum, i+j);
	}
	/// <summary>
	/// Row callback for the scroll list; index is the position in Rolelist and also the rank shown.
	/// </summary>
	private void InitItemData(GameObject item, int index)
	{
		NGRoleScore roleInfo = Rolelist [index];
		UILabel Label1 = PublicFunction.GetComponentByLocalPath<UILabel> (item.gameObject,"Label1");
		UILabel Label2 = PublicFunction.GetComponentByLocalPath<UILabel> (item.gameObject,"Label2");
		UILabel Label3 = PublicFunction.GetComponentByLocalPath<UILabel> (item.gameObject,"Label3");
		UILabel Label4 = PublicFunction.GetComponentByLocalPath<UILabel> (item.gameObject,"Label4");
		Label1.text = string.Format ("[b]{0}",(index+1));
		Label2.text = string.Format ("[b][1B5C02]{0}",roleInfo.roleName);
		int campid = proxy1.playerBaseInfo.campID;
		uint all = 0;
		// The camp total is recomputed for each row with the same formula as the player's own
		// summary.
		List<NGCampScore> campscore = proxy.mActRankDataList (5);
		for (int i = 0; i < campscore.Count; i++) {
			all += campscore[i].score;
		}
		for (int i = 0; i < campscore.Count; i++) {
			if (campscore[i].campId==campid) {
				float factor = 0f;
				
				float.TryParse(SanGuo.DB.DBStore.instance.getCampBase(44).Value,out factor);
				uint mypoint = campscore[i].score;
				if (mypoint==0)
				{
					mypoint = 1;
				}
				Label4.text = string.Format("[b]{0}",System.Math.Ceiling(roleInfo.score/(float)mypoint*(float)all*factor));
				// Percentage of the camp score: a role score of 50 against camp score 200 shows
				// "50(25%)".
				Label3.text = string.Format ("[b]{0}({1}%)", roleInfo.score, roleInfo.score*100/mypoint);
				break;
			}
		}
	}
	public void RefreshGolds(){
	}
	
	/// <summary>
	/// Reuses a child named BtnIcon if one exists (the last match wins). Otherwise it asks for a
	/// new icon. It then parents, resets and renames the icon to BtnIcon so later calls find it
	/// again.
	/// </summary>
	private GameObject InitIcon(int idd,GameObject mIcon, int tld){
		bool sign = false;
		GameObject go = null;
		Transform trans = mIcon.transform;
		for (int i = 0; i < trans.childCount; i++) {
			GameObject child = trans.GetChild(i).gameObject;
			if (child.name == "BtnIcon")
			{
				go = Game.GetResourceManager().GetIconByKey(child, idd, IconType.HeroIcon,8, IconSize.Fine);
				sign = true;
			}
		}
		if (!sign)
		{
			// go is still null here, so the resource manager is given no existing object to reuse.
			go = Game.GetResourceManager().GetIconByKey(go, idd, IconType.HeroIcon,8, IconSize.Fine);
		}
		// The icon's collider is switched off so the icon does not take clicks.
		go.GetComponent<BoxCollider> ().enabled = false;
		go.transform.parent = mIcon.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		go.name = "BtnIcon";
		go.SetActive(true);
		go.GetComponent<UIIconManager>().SetPlayerIcon(idd, tld);
		return go.gameObject;
	}
	//重写画头像
	private GameObject InitIcon(int idd,GameObject mIcon){
		bool sign = false;
		GameObject go = null;
		Transform trans = mIcon.transform;
		for (int i = 0; i < trans.childCount; i++) {
			GameObject child = trans.GetChild(i).gameObject;
			if (child.name == "BtnIcon")
			{
				go = Game.GetResourceManager().GetIconByKey(child, idd, IconType.HeroIcon,8, IconSize.Fine);
				sign = true;
			}
		}
		if (!sign)
		{
			go = Game.GetResourceManager().GetIconByKey(go, idd, IconType.HeroIcon,8, IconSize.Fine);
		}
		go.GetComponent<BoxCollider> ().enabled = false;
		go.transform.parent = mIcon.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		go.name = "BtnIcon";
		go.SetActive(true);
		go.GetComponent<UIIconManager>().SetPlayerIcon(idd, proxy.mTille);
		return go.gameObject;
	}
	/// <summary>
	/// Back-key handler: pops its own callback and then runs the same close steps as CloseBtn.
	/// </summary>
	void DealClickUIButtonAndr()
	{
		Game.Instance().PopKeyPressedCallBack();
		
		//3播放UI音效
		Game.GetAudioManager().PlayUIAudio(700007);
		
		Game.GetUIManager().CloseWnd(PlayerCampBattleWnd.NAME);
		Game.GetUIManager().OpenWnd(PlayerCampMainWnd.NAME,true,true);
		CampProxy proxy = Facade.Instance.RetrieveProxy(CampProxy.NAME) as CampProxy;
		if(proxy!=null){
			proxy.SendGetCampDatas();
		}
		return;
	}
	
	/// <summary>
	/// Dispatches on the clicked object's name. The CloseBtn branch does not return, but none of
	/// the later names match it.
	/// </summary>
	void DealClickUIButton(GameObject clickBtn)
	{
		if (clickBtn.name.Equals("CloseBtn"))
		{
			Game.Instance().PopKeyPressedCallBack();
			
			//3播放UI音效
			Game.GetAudioManager().PlayUIAudio(700007);

			Game.GetUIManager().CloseWnd(PlayerCampBattleWnd.NAME);
			Game.GetUIManager().OpenWnd(PlayerCampMainWnd.NAME,true,true);
			CampProxy proxy = Facade.Instance.RetrieveProxy(CampProxy.NAME) as CampProxy;
			if(proxy!=null){
				proxy.SendGetCampDatas();
			}
		}
		if (clickBtn.name.Equals("No")) {
			Game.GetAudioManager().PlayUIAudio(700007);
			Rank.SetActive(false);
			return;
		}else if(clickBtn.name.Equals("Btn1")){
			Game.GetAudioManager().PlayUIAudio(1001);
			EmbattleSceneWnd.OpenEmbattleData embattleData = new EmbattleSceneWnd.OpenEmbattleData();
			embattleData.embattleType = EmbattleProxy.EmbattleType.kMainFormId;
			Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME,true,true, embattleData);
		}else if(clickBtn.name.Equals("Btn2")){
			// Checks gold against the cost in config entry 17 before the request; a failed parse
			// checks against 0.
			int num = 0;
			int.TryParse(SanGuo.DB.DBStore.instance.getCampBase(17).Value,out num);
			if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GOLD, num))
			{
				return;
			}
			Game.GetAudioManager().PlayUIAudio(1001);
			// Sends SendFightSelect with true, where Start sent it with false.
			proxy.SendFightSelect (true);
			return;
		}else if(clickBtn.name.Equals("Btn3")){
			int num = 0;
			// Checks stamina against config entry 52 before sending SendFightTarget(0).
			int.TryParse(SanGuo.DB.DBStore.instance.getCampBase (52).Value, out num);
			if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_STAMINA, num))
			{
				return;
			}
			Game.GetAudioManager().PlayUIAudio(1001);
			proxy.SendFightTarget (0);
			return;
		}else if(clickBtn.name.Equals("Btn4")){
			Game.GetAudioManager().PlayUIAudio(1001);
			CampProxy proxy = Facade.Instance.RetrieveProxy(CampProxy.NAME) as CampProxy;
			PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			// Requests the player's own rank and the role and camp rankings for the player's camp,
			// then opens the rank window with the same argument 5.
			proxy.SendReqCampActSelfRank (5);
			proxy.SendActRoleRank (5,(uint)playerProxy.playerBaseInfo.campID);
			proxy.SendActCampRank (5,(uint)playerProxy.playerBaseInfo.campID);
			Game.GetUIManager().OpenWnd(CampRankWnd.NAME,false,true,5);
			return;
		}else if(clickBtn.name.Equals("CloseFBI1")){
			Game.GetAudioManager().PlayUIAudio(1001);
			mFBI1.SetActive(false);
			return;
		}else if(clickBtn.name.Equals("BtnAsk"))
		{
			Game.GetAudioManager().PlayUIAudio(1001);
			Game.GetUIManager().OpenWnd(CampInstructionWnd.NAME, false, true, CampSys.CampBattle);
		}
	}
	/// <summary>
	/// Checks diamonds against 50 and returns without sending when the check fails; otherwise sends
	/// SendFightTarget(1).
	/// </summary>
	private void SendFightByGold(){
		if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, 50))
		{
			return;
		}
		proxy.SendFightTarget (1);
	}	
}
