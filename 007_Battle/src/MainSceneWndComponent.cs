/*
 * Drives the main-scene HUD. It fills the player stat labels, shows or hides feature buttons and
 * their notice dots, and runs per-second countdowns for time-limited entries. Awake builds the map
 * from update-system type to button object that NoticeSpriteUpdate looks up, and reads the guild
 * battle times from config. Start wires the click handlers, runs StartHandle and starts the
 * repeating timers. ReFresh is passed a PlayerBaseInfo, rewrites every label and then re-runs each
 * handle* button routine. LateUpdate hands the doorplates and active NPC speech bubbles to
 * MajorDoorplate on every frame.
 */
using UnityEngine;

using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.DB;
using System.Collections.Generic;
using SanGuo;
using SanGuo.Common;
using System;
public class MainSceneWndComponent : MonoBehaviour {
	/// <summary>
	/// Audio id played by each of the four button click handlers (role info, talent card, magic
	/// box, close).
	/// </summary>
	private const int OpenWindowAudio = 1001;
	/// <summary>
	/// Notification sent with a SceneLoadingFadeInEnd callback. The scene switch happens inside
	/// that callback, not at the call site.
	/// </summary>
	private const int SceneLoadingOutStartCmd = 1245186;
	/// <summary>
	/// Notification carrying a plain tip string, used for level-gate messages and the bun reward
	/// tip.
	/// </summary>
	private const int SystemMessageTipsCmd = 1114117;

	public UILabel campOffice;
	public UILabel level;
	public UILabel name;
	public UILabel silver;
	public UILabel diamond;
	public UILabel power;
	public UILabel stamina;
	public UILabel vip;
	public UILabel battlepower;
	public UILabel cstTime;
	public UIGrid  leftGrid;
	public UIGrid  rightGrid;
	public UISprite exp;
	public UISprite mainSceneHeadSpirte;
	/// <summary>
	/// Countdown fields start at -1 until a proxy supplies real values. Once-per-second
	/// InvokeRepeating callbacks decrement them and clamp them to 0 when they run out.
	/// </summary>
	private float  freeSilverSeconds = -1;
	private float  freeDiamSeconds = -1;
	private float  sevenDayCountDowm = -1;
	private float  backRewardCountDown = -1;
	public GameObject magicBtn_Magic;
	public GameObject magicBtn_TalentChooseCard;
	public GameObject magicalBoxAndTalentChooseCard;
	public GameObject magic_One;
	public GameObject magic_Two;
	public GameObject talentChooseCard_Vouchers;
	public GameObject CloseMagicalBoxAndTalBtn;

	/// <summary>
	/// Runs before Start, so upSysDic is filled before any NoticeSpriteUpdate call. Dictionary.Add
	/// throws on a repeated key, so each UpdateSytemType may be registered only once.
	/// </summary>
	private void Awake()
	{
		// Doorplate entries are picked by fixed index into doorplateUIs (3, 5, 8, 12, 17).
		// Reordering that array in the inspector moves the notice dot to a different doorplate.
		upSysDic.Add(UpdateSytemType.UP_MOUNT,doorplateUIs[8].gameObject);
		upSysDic.Add(UpdateSytemType.UP_RECRUIT,doorplateUIs[3].gameObject);
		upSysDic.Add(UpdateSytemType.UP_PROMOTIONS,promotionsBtn);
		upSysDic.Add(UpdateSytemType.UI_FIRSTCHARGRDAY,firstChargeDayBtn);
		upSysDic.Add(UpdateSytemType.UP_MAIL,doorplateUIs[12].gameObject);
		upSysDic.Add(UpdateSytemType.UP_DAILYTASK,dailyTaskBtn);
		upSysDic.Add(UpdateSytemType.UP_VIP,tVIPBtn.gameObject);
		upSysDic.Add(UpdateSytemType.UI_FIRSTCHARGR,firstChargeBtn);
		upSysDic.Add(UpdateSytemType.UP_GUILD,doorplateUIs[5].gameObject);
		upSysDic.Add(UpdateSytemType.UI_WARE_FARE,wareFareBtn.gameObject);
		upSysDic.Add(UpdateSytemType.UI_ACTIVERECRUIT,activeRecruitBtn);
		upSysDic.Add(UpdateSytemType.UI_BACKREWARD,backRewardBtn);
		upSysDic.Add(UpdateSytemType.UI_SEVENTASK,fiveOpenBtn);
		upSysDic.Add(UpdateSytemType.UP_NEWEQUIP_BOX,magicBtn_Magic);
		upSysDic.Add(UpdateSytemType.UI_TalentChooseCard,magicBtn_TalentChooseCard);
		upSysDic.Add(UpdateSytemType.UI_MAGICALBOX,doorplateUIs[17].gameObject);
		// navComp serves the bottom navigation bar in ReFresh and in the three-argument
		// NoticeSpriteUpdate.
		navComp = boundBtn.gameObject.GetComponent<BottomNavigationComponent>();
		
		// Guild base rows 54, 55 and 72 supply mOpenTime, mEndTime and mForCastTime.
		// repeatGuildCall compares these against serverRemainTime. TryParse leaves 0 when the text
		// is not a number.
		GuildBase base_open = DBStore.instance.getGuildBase(54);
		int.TryParse(base_open.Value,out mOpenTime);
		
		GuildBase base_end = DBStore.instance.getGuildBase(55);
		int.TryParse(base_end.Value,out mEndTime);
		
		GuildBase base_for = DBStore.instance.getGuildBase(72);
		int.TryParse(base_for.Value,out mForCastTime);

	}
	
	/// <summary>
	/// Static, so a flag set by SetTweenCol is seen by every instance. ReFresh re-enables the
	/// doorplate TweenColor while it is true.
	/// </summary>
	public static bool TweenColbol = false;
	// Use this for initialization

	void Start () {
		NewAddListener();
		// nowtime holds the server hour. Update fires one bun-state request each time the hour
		// reaches it. Example: starting at hour 9, the first frame sends a request and sets
		// nowtime to 10; the next request goes out when the server hour becomes 10.
		nowtime = Game.GetTimeManager().serverDataTime().Hour;
		StartHandle();
		RunOnceStartHandle();
		UIEventListener.Get(showRoleInfo).onClick += OnClickRoleInfoBtn;
		TaskProxy proxy = Facade.Instance.RetrieveProxy("TaskProxy") as TaskProxy;
		if (proxy.IsDailyTaskOpen())
		{
			dailyTaskBtn.gameObject.SetActive(true);
			// The grid is repositioned in both branches so the remaining left-side buttons close
			// the gap left by the daily task button.
			leftGrid.Reposition();
		}
		else
		{
			dailyTaskBtn.gameObject.SetActive(false);
			leftGrid.Reposition();
		}
		if (cstTime != null)
		{
		// "[b]" is NGUI bold markup. "HH:mm" gives the 24-hour server time, e.g. "[b]CST 14:05".
		cstTime.text = "[b]CST "+Game.GetTimeManager().serverDataTime().ToString("HH:mm");
		}
		if (googlePlayBtn != null)
		{
			// Deactivating and then reactivating the object makes Unity call OnDisable and then
			// OnEnable on its components.
			googlePlayBtn.gameObject.SetActive(false);
			googlePlayBtn.gameObject.SetActive(true);
			// The click builds the JSON object {"msg":"GooglePlay"} and hands it to the SDK proxy.
			UIEventListener.Get(googlePlayBtn.gameObject).onClick = (go)=>
			{
				Dictionary<string,string> dicMsg = new Dictionary<string, string>();
				dicMsg.Add("msg","GooglePlay");
				string data  = MiniJsonExtensions.toJson(dicMsg);
				Game.GetSDKProxy().SendMsgToSdk(data);
			};
		}
	}
	/// <summary>
	/// Calls UpdateHandle after every Update of the frame, which also retries StartHandle while the
	/// scene camera is missing.
	/// </summary>
	void LateUpdate ()
	{
		UpdateHandle();
	}
	// Update is called once per frame
	void Update () {
		// Hourly check: the bun state is re-requested once per server hour change, as described at
		// nowtime's initial assignment.
		if(nowtime == Game.GetTimeManager().serverDataTime().Hour){
			nowtime ++;
			var p_proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME)as PlayerProxy;
			p_proxy.SendReqGetBunState();
		}
		if (cstTime != null)
			cstTime.text = "[b]CST "+Game.GetTimeManager().serverDataTime().ToString("HH:mm");

		// The two dot objects are looked up lazily as the child named "Sprite" of each submenu
		// button, then cached.
		if ( magicBtn_MagicGreenDot==null || magicBtn_TalentChooseCardDot==null) {
			magicBtn_MagicGreenDot = magicBtn_Magic.transform.FindChild("Sprite").gameObject;
			magicBtn_TalentChooseCardDot = magicBtn_TalentChooseCard.transform.FindChild("Sprite").gameObject;
		}
		// If either submenu button shows its dot, the magical box doorplate's dot is switched on
		// as well. This path only turns that dot on; hiding it is left to NoticeSpriteUpdate.
		if(magicBtn_MagicGreenDot.activeSelf || magicBtn_TalentChooseCardDot.activeSelf){
			GameObject magicBox;
			upSysDic.TryGetValue(UpdateSytemType.UI_MAGICALBOX,out magicBox);
			GameObject tager = PublicFunction.FindChildByNameInTager(magicBox,"Sprite");
			tager.SetActive(true);
		}
	}

	/// <summary>
	/// Rewrites the HUD from info and then re-evaluates every feature button. It reads
	/// CampProxy.mLastSelfRank and the player proxy, so those should be current before the call.
	/// </summary>
	public void ReFresh(PlayerBaseInfo info)
	{
		if (TweenColbol)
		{
			PublicFunction.GetComponentByLocalPath<TweenColor>(gameObject,"MainSceneDoorplate").enabled=true;
		}
		level.text = "[b]" + info.level.ToString();
		name.text = info.name.ToString();
		if (info.isOrgimalName)
		{
			name.text = Game.GetLanguageByKey("LoginUI0019");
		}
		silver.text = "[b]" + info.silver.ToString();
		diamond.text = "[b]" + info.diamond.ToString();
		// Values above their maximum are coloured with the colour code from the "colour100002"
		// language entry, and "[F9F3C9]" restores the colour for the slash and maximum. Example:
		// power 130 of 120 gives "[b][<code>]130[F9F3C9]/120".
		if(info.power>info.powerMax)
		{
			power.text = "[b][" + Game.GetLanguageByKey("colour100002") + "]" + info.power.ToString() + "[F9F3C9]/" + info.powerMax.ToString();	
		}
		else
		{
			power.text = "[b]" + info.power.ToString() + "/" + info.powerMax.ToString();
		}
		if(info.stamina>info.staminaMax)
		{
			stamina.text = "[b][" + Game.GetLanguageByKey("colour100002") + "]" + info.stamina.ToString() + "[F9F3C9]/" + info.staminaMax.ToString();	
		}
		else
		{
			stamina.text = "[b]" + info.stamina.ToString() + "/" + info.staminaMax.ToString();
		}
		vip.text = "V" + info.vipLevel.ToString();
		// Integer division makes this true for VIP level 9 and above. For example, 8/9 = 0 leaves
		// the layout alone, while 9/9 = 1 widens the background to 75x34 and shifts both children.
		if (info.vipLevel / 9 > 0)
		{
			Transform tsp = PublicFunction.FindChildByNameInTager(tVIPBtn,"Background").transform;
			tsp.GetComponent<UISprite>().SetRect(0f,0f,75f,34f);
			tsp.localPosition = new Vector3(-32f,0f,0f);
			Transform tsp2 = PublicFunction.FindChildByNameInTager(tVIPBtn,"Sprite").transform;
			tsp2.localPosition = new Vector3(28f,2f,0f);
		}
		// The office title is shown only when the player has a camp and a nonzero last rank. The
		// rank must exist as a key in CampOfficeRightDic, or the indexer throws.
		if (info.campID != 0 && CampProxy.mLastSelfRank != 0)
		{
			var dic = DBStore.instance.CampOfficeRightDic();
			string tName = dic[CampProxy.mLastSelfRank].OfficeName;
			campOffice.text = Game.GetLanguageByKey(tName);
		}
		navComp.ShowNavUpdate(info.level);
		if (mainSceneHeadSpirte != null)
		{
			// The portrait starts as the hero icon for playerPicID, drawn from the icon atlas
			// keyed by that icon name.
			Hero tHeroBase = DBStore.instance.getHero((int)(info.playerPicID));
			if (tHeroBase !=null)
			{
				if (Game.GetResourceManager().GetIconAtlasByKey(tHeroBase.Icon)!=null)
				{
					UIAtlas atlas = Game.GetResourceManager().GetIconAtlasByKey(tHeroBase.Icon);
					if (atlas != null)
					{
						mainSceneHeadSpirte.atlas = atlas;
						mainSceneHeadSpirte.spriteName = tHeroBase.Icon;

						string aa = tHeroBase.Icon;
						// When the portrait is the main role and the player holds a camp office,
						// the office's icon string is split on ':'. Index 0 is used when
						// mainRoleID matches role base row 41's value, otherwise index 1. For
						// "a:b", that means "a" or "b".
						if (info.playerPicID.Equals(info.mainRoleID))
						{
							if (info.campID != 0 && CampProxy.mLastSelfRank != 0)
							{
								CampOfficeRight mCampOfficeRight = DBStore.instance.getCampOfficeRight(CampProxy.mLastSelfRank);
								string str = mCampOfficeRight.OfficeIcon;
								string[] strArr = str.Split(":"[0]);
								RoleBase tMainRoleID = DBStore.instance.getRoleBase(41);
								if ((int)(info.mainRoleID) == int.Parse(tMainRoleID.Value))
								{
									mainSceneHeadSpirte.spriteName = strArr[0];
									aa = strArr[0];
								}
								else
								{
									mainSceneHeadSpirte.spriteName = strArr[1];
									aa = strArr[1];
								}
							}
						}
					}
				}
			}
		}
		
		// mGuildID must be stored before handleGuildCallBtn, which reads it.
		mGuildID = info.leagueID;
		// The guild button is handled before the camp button because handleCampCallBtn positions
		// itself based on whether guildCallBtn is active.
		handleGuildCallBtn(0);
		handleCampCallBtn();
		
		handleLotteryBtn();
		
		handleBackRewardBtn();
		handleActiveRecruitBtn();
		handleActiveTableBtn();
		handleSevenTaskBtn();
		handleFBShareBtn();

		handleMagicalBoxTimes ();
		handleActiveShopBtn();
		HandelTalentChooseCardBtn();
		// Runs after handleMagicalBoxTimes so the magical box dot it just set can be copied onto
		// the magic button.
		isUnLockBtn ();


	}
	/// <summary>
	/// Clears the talent card dot, then turns it back on only when the player has reached talent
	/// base 1's Value1 and the bag holds a nonzero count of talent base 8's voucher item.
	/// </summary>
	void HandelTalentChooseCardBtn(){
		magicBtn_TalentChooseCard.transform.FindChild("Sprite").gameObject.SetActive(false);
		PlayerBagProxy bagProxy1 = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		TalentBase talentBase8 = DBStore.instance.getTalentBase(8);
		int VouchersID_Card = talentBase8.Value1;
		int VouchersID_CardCount1 = 0;
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		int playerLv = playerProxy.playerBaseInfo.level;
		TalentBase talentBase1 = DBStore.instance.getTalentBase(1);
		if (playerLv >= talentBase1.Value1) {
			foreach (PlayerBagProxy.PackItem item in bagProxy1.packItems.Values) {
				if (item.clientInfo != null && item.clientInfo.ItemID == VouchersID_Card) {
					VouchersID_CardCount1 = bagProxy1.GetItemCountByID (VouchersID_Card);
					if (VouchersID_CardCount1 != 0) {
						magicBtn_TalentChooseCard.transform.FindChild ("Sprite").gameObject.SetActive (true);
					}
				}
			}
		}
	}
	/// <summary>
	/// The share button is hidden by default and shown only when the share info reports shareOpen
	/// == 1.
	/// </summary>
	public void handleFBShareBtn()
	{
		fbShareBtn.SetActive (false);
		FBShareProxy _proxy = Facade.Instance.RetrieveProxy(FBShareProxy.NAME) as FBShareProxy;
		if (_proxy != null && _proxy.ackShareInfo != null) {
			if (fbShareBtn != null) {
				if (_proxy.ackShareInfo.shareOpen == 1) {
					fbShareBtn.SetActive (true);
				}
			}
		}
		rightGrid.Reposition ();
	}

	/// <summary>
	/// sum counts reasons for a notice dot: each free draw with zero seconds left, plus holding any
	/// of role base 178's item. Only zero versus nonzero matters to NoticeSpriteUpdate.
	/// </summary>
	void handleMagicalBoxTimes(){
		int sum = 0;
		HeroRecruitProxy _proxy = Facade.Instance.RetrieveProxy (HeroRecruitProxy.NAME) as HeroRecruitProxy;
		if (_proxy.magicalBoxInfo != null) {
			freeDiamSeconds = _proxy.magicalBoxInfo.freeDiamSeconds;
			freeSilverSeconds = _proxy.magicalBoxInfo.freeSilverSeconds;
			if (freeDiamSeconds == 0) {
				sum++;
			} else {
				// A nonzero remaining time starts a once-per-second countdown. The IsInvoking
				// guard keeps repeated ReFresh calls from stacking timers.
				if (!IsInvoking("checkMagicalSilver"))
					InvokeRepeating ("checkMagicalSilver", 0, 1);
			}

			if (freeSilverSeconds == 0) {
				sum++;
			} else {
				if (!IsInvoking("checkMagicalDiam"))
					InvokeRepeating ("checkMagicalDiam", 0, 1);
			}
		}

		int magicID = 0;
		RoleBase magicIDBase = DBStore.instance.getRoleBase (178);
		// TryParse leaves magicID at 0 if row 178 is not a number.
		int.TryParse (magicIDBase.Value,out magicID);
		int magicCount = 0;
		PlayerBagProxy playerBag = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		// Both the item dictionary and the hero fragment dictionary are scanned. A later match
		// overwrites an earlier one, so the last matching entry's count is used.
		foreach(PlayerBagProxy.PackItem item in playerBag.packItems.Values){
			if (item.serverInfo.tid == magicID) {
				magicCount = (int)item.serverInfo.count;
			}
		}
		foreach(PlayerBagProxy.HeroPackItem item in playerBag.heroFragmentItems.Values){
			if (item.serverInfo.tid == magicID) {
				magicCount = (int)item.serverInfo.count;
			}
		}
		if (magicCount != 0) {
			sum++;
		}
		NoticeSpriteUpdate (UpdateSytemType.UI_MAGICALBOX,sum);
	}
	/// <summary>
	/// Refreshes the voucher counts and icons, then tints the magic box and talent card buttons.
	/// Each is full colour with a gold gradient once the player reaches its unlock level (role base
	/// 161 and talent base 1), and grey otherwise.
	/// </summary>
	void isUnLockBtn(){
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		int playerLv = playerProxy.playerBaseInfo.level;
		// The three counts are stored in fields before setMagicVouchers and setCardVouchers run,
		// because both read those fields.
		VouchersID_OneCount = GetVouchersIDOneNum ();
		VouchersID_TenCount = GetVouchersIDTenNum ();
		VouchersID_CardCount = GetVouchersIDCardNum ();
		setMagicVouchers ();
		setCardVouchers ();
		RoleBase magicBoxRoleBase = DBStore.instance.getRoleBase (161);
		if (playerLv >= int.Parse(magicBoxRoleBase.Value)) {
			GameObject magicBox;
			upSysDic.TryGetValue(UpdateSytemType.UI_MAGICALBOX,out magicBox);
			GameObject tager = PublicFunction.FindChildByNameInTager(magicBox,"Sprite");
			// Copies the magical box doorplate's dot onto the magic button. It only turns the dot
			// on here.
			if(tager.activeSelf){
				magicBtn_Magic.transform.FindChild("Sprite").gameObject.SetActive(true);
			}
			magicBtn_Magic.GetComponent<UISprite>().color = new Color(255/255f,255/255f,255/255f);
			magicBtn_Magic.transform.FindChild("TitleSprite/Label").GetComponent<UILabel>().gradientTop = new Color32(247,234,164,255);
			magicBtn_Magic.transform.FindChild("TitleSprite/Label").GetComponent<UILabel>().gradientBottom = new Color32(252,177,16,255);
			PlayerProxy playerProxy1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
				// The 255/255f values make plain white, which removes any grey tint left from a
				// locked state.
				magic_Two.transform.FindChild("vouchers_L").GetComponent<UISprite>().color = new Color(255/255f,255/255f,255/255f);
				magic_Two.transform.FindChild("vouchers_R").GetComponent<UISprite>().color = new Color(255/255f,255/255f,255/255f);
				magic_One.transform.FindChild("vouchers").GetComponent<UISprite>().color = new Color(255/255f,255/255f,255/255f);
				magic_Two.transform.FindChild("Label_L").GetComponent<UILabel>().color = new Color(255/255f,255/255f,255/255f);
				magic_Two.transform.FindChild("Label_R").GetComponent<UILabel>().color = new Color(255/255f,255/255f,255/255f);
				magic_One.transform.FindChild("Label").GetComponent<UILabel>().color = new Color(255/255f,255/255f,255/255f);
		}else{
			UISprite icon = magicBtn_Magic.GetComponent<UISprite>();
			UILabel label = magicBtn_Magic.transform.FindChild("TitleSprite/Label").GetComponent<UILabel>();
			setGrayPictureAndLabel (icon,label);
			UISprite spitesprite = magic_One.transform.FindChild("vouchers").GetComponent<UISprite>();
			UILabel spitelabel = magic_One.transform.FindChild("Label").GetComponent<UILabel>();
			setGrayVouchers (spitesprite,spitelabel);
			UISprite sprite = magic_Two.transform.FindChild("vouchers_L").GetComponent<UISprite>();
			UILabel label1 = magic_Two.transform.FindChild("Label_L").GetComponent<UILabel>();
			setGrayVouchers(sprite,label1);
			UISprite sprite1 = magic_Two.transform.FindChild("vouchers_R").GetComponent<UISprite>();
			UILabel label2 = magic_Two.transform.FindChild("Label_R").GetComponent<UILabel>();
			setGrayVouchers(sprite1,label2);
		}

		TalentBase talentBase = DBStore.instance.getTalentBase(1);
		if(playerLv >= talentBase.Value1){
			magicBtn_TalentChooseCard.GetComponent<UISprite>().color = new Color(255/255f,255/255f,255/255f);
			magicBtn_TalentChooseCard.transform.FindChild("TitleSprite/Label").GetComponent<UILabel>().gradientTop = new Color32(247,234,164,255);
			magicBtn_TalentChooseCard.transform.FindChild("TitleSprite/Label").GetComponent<UILabel>().gradientBottom = new Color32(252,177,16,255);
			talentChooseCard_Vouchers.transform.FindChild("Sprite").GetComponent<UISprite>().color = new Color(255/255f,255/255f,255/255f);
			talentChooseCard_Vouchers.transform.FindChild("Label").GetComponent<UILabel>().color = new Color(255/255f,255/255f,255/255f);
		}else{
			UISprite sprite2 = magicBtn_TalentChooseCard.GetComponent<UISprite>();
			UILabel label3 = magicBtn_TalentChooseCard.transform.FindChild("TitleSprite/Label").GetComponent<UILabel>();
			setGrayPictureAndLabel(sprite2,label3);
			UISprite sprite3 = talentChooseCard_Vouchers.transform.FindChild("Sprite").GetComponent<UISprite>();
			UILabel label4 = talentChooseCard_Vouchers.transform.FindChild("Label").GetComponent<UILabel>();
			setGrayVouchers(sprite3,label4);
		}

		FunctionOpen open = DBStore.instance.getFunctionOpen (18);


	}
	//取第二个转运宝箱的凭证数量
	int GetVouchersIDOneNum(){
		int VouchersID_OneCount = 0;
		PlayerBagProxy bagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		VouchersID_One = 1;
		VouchersID_OneCount = 0;
		foreach(PlayerBagProxy.PackItem item in bagProxy.packItems.Values){
			if (item.clientInfo != null) {
				if (item.clientInfo.ItemID == VouchersID_One) {
					VouchersID_OneCount = bagProxy.GetItemCountByID (VouchersID_One);
				}
			}
		}
		return VouchersID_OneCount;
	}
	//取刘备的武魂凭证数量
	int GetVouchersIDCardNum(){
		int VouchersID_CardCount = 0;
		PlayerBagProxy bag1 = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		TalentBase talentBase8 = DBStore.instance.getTalentBase(8);
		VouchersID_Card = talentBase8.Value1;
		foreach (PlayerBagProxy.PackItem item in bag1.packItems.Values) {
			if (item.clientInfo != null && item.clientInfo.ItemID == VouchersID_Card) {
				VouchersID_CardCount = bag1.GetItemCountByID (VouchersID_Card);
			}
		}
		return VouchersID_CardCount;
	}
	//取高级转运宝箱的凭证数量
	int GetVouchersIDTenNum(){
		int VouchersID_TenCount = 0;
		PlayerBagProxy bag2 = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		RoleBase vouchers_Ten = DBStore.instance.getRoleBase(178);
		VouchersID_Ten = int.Parse(vouchers_Ten.Value);
		foreach (PlayerBagProxy.PackItem item in bag2.packItems.Values) {
			if (item.serverInfo.tid == VouchersID_Ten) {
				VouchersID_TenCount = (int)item.serverInfo.count;
				return VouchersID_TenCount;
			}
		}
		foreach (PlayerBagProxy.HeroPackItem item in bag2.heroFragmentItems.Values) {
			if (item.serverInfo.tid == VouchersID_Ten) {
				VouchersID_TenCount = (int)item.serverInfo.count;
				return VouchersID_TenCount;
			}
		}
		return VouchersID_TenCount;
	}
	/// <summary>
	/// Both tween setters fade from fully transparent to opaque in the same tint as their static
	/// counterpart: white for normal, grey 120 for locked.
	/// </summary>
	void setTweenAndNormalPictureAndLabel(UISprite spr,UILabel label,TweenColor tween){
		setNormalPictureAndLabel(spr,label);
		tween.from = new Color (255/255f, 255/255f, 255/255f, 0/255f);
		tween.to = new Color (255/255f, 255/255f, 255/255f, 255/255f);
	}
	void setTweenAndGrayPictureAndLabel(UISprite spr,UILabel label,TweenColor tween){
		setGrayPictureAndLabel(spr,label);
		tween.from = new Color32(120,120,120,0);
		tween.to = new Color32 (120,120,120, 255);
	}
	void setNormalPictureAndLabel(UISprite spr,UILabel label){
		spr.color = new Color (255/255f, 255/255f, 255/255f);
		label.gradientTop = new Color32(248,225,189,255);
		label.gradientBottom = new Color32(255,180,122,255);
	}
	/// <summary>
	/// Voucher widgets tint the label's flat colour, while setGrayPictureAndLabel changes the
	/// label's gradient instead.
	/// </summary>
	void setGrayVouchers(UISprite spr, UILabel label){
		spr.color = new Color32 (120, 120, 120, 255);
		label.color = new Color32(188,174,174,255);
	}
	void setGrayPictureAndLabel(UISprite spr,UILabel label){
		spr.color = new Color32 (120, 120, 120, 255);
		label.gradientTop = new Color32(158,140,112,255);
		label.gradientBottom = new Color32(112,93,79,255);
	}
	/// <summary>
	/// Reads VouchersID_CardCount, so it must run after isUnLockBtn refreshes that field.
	/// </summary>
	private void setCardVouchers(){
		if (VouchersID_CardCount != 0) {
			talentChooseCard_Vouchers.SetActive (true);
			talentChooseCard_Vouchers.transform.FindChild ("Label").GetComponent<UILabel> ().text = string.Format ("[b]{0}", VouchersID_CardCount.ToString ());
		} else {
			talentChooseCard_Vouchers.SetActive (false);
		}
	}
	/// <summary>
	/// Three layouts: no vouchers hides both panels; both kinds show the two-slot panel; one kind
	/// shows the single slot with that kind's icon. Example: One = 2, Ten = 0 shows magic_One with
	/// item 1's icon and "[b]2".
	/// </summary>
	private void setMagicVouchers(){
		if (VouchersID_OneCount == 0 && VouchersID_TenCount == 0) {
			magic_One.SetActive (false);
			magic_Two.SetActive (false);
		} else if (VouchersID_OneCount > 0 && VouchersID_TenCount > 0) {
			magic_One.SetActive (false);
			magic_Two.SetActive (true);
			magic_Two.transform.FindChild ("vouchers_L").GetComponent<UISprite> ().spriteName = DBStore.instance.getItem (VouchersID_One).ItemIcon;
			magic_Two.transform.FindChild ("vouchers_R").GetComponent<UISprite> ().spriteName = DBStore.instance.getItem (VouchersID_Ten).ItemIcon;
			magic_Two.transform.FindChild ("Label_L").GetComponent<UILabel> ().text = string.Format ("[b]{0}", VouchersID_OneCount.ToString ());
			magic_Two.transform.FindChild ("Label_R").GetComponent<UILabel> ().text = string.Format ("[b]{0}", VouchersID_TenCount.ToString ());
		} else {
			magic_One.SetActive (true);
			magic_Two.SetActive (false);
			if (VouchersID_OneCount > 0) {
				magic_One.transform.FindChild ("vouchers").GetComponent<UISprite> ().spriteName = DBStore.instance.getItem (VouchersID_One).ItemIcon;
				magic_One.transform.FindChild ("Label").GetComponent<UILabel> ().text = string.Format ("[b]{0}", VouchersID_OneCount.ToString ());
			} else {
				magic_One.transform.FindChild ("vouchers").GetComponent<UISprite> ().spriteName = DBStore.instance.getItem (VouchersID_Ten).ItemIcon;
				magic_One.transform.FindChild ("Label").GetComponent<UILabel> ().text = string.Format ("[b]{0}", VouchersID_TenCount.ToString ());
			}
		}
		
	}
	/// <summary>
	/// Invoked once per second. When the count reaches zero it stops itself, shows the magical box
	/// dot and clamps the field to 0.
	/// </summary>
	void checkMagicalSilver(){
		--freeSilverSeconds;
		if (freeSilverSeconds <= 0)
		{
			CancelInvoke("checkMagicalSilver");
			NoticeSpriteUpdate(UpdateSytemType.UI_MAGICALBOX,1);
			freeSilverSeconds = 0f;
		}
	}
	
	void checkMagicalDiam(){
		--freeDiamSeconds;
		if (freeDiamSeconds <= 0)
		{
			CancelInvoke("checkMagicalDiam");
			NoticeSpriteUpdate(UpdateSytemType.UI_MAGICALBOX,1);
			freeDiamSeconds = 0f;
		}
	}
	/// <summary>
	/// A remaining time of 0 from the task proxy means the event is over. Otherwise the button and
	/// its dot are shown and a per-second countdown hides the button when time runs out.
	/// </summary>
	public void handleSevenTaskBtn()
	{
		TaskProxy proxy = Facade.Instance.RetrieveProxy("TaskProxy") as TaskProxy;
		sevenDayCountDowm = proxy.mSevenLessTimeOver();
		
		if (sevenDayCountDowm == 0)
		{
			fiveOpenBtn.SetActive(false);
			rightGrid.Reposition();
		}
		else
		{
			fiveOpenBtn.SetActive(true);
			rightGrid.Reposition();
			
			NoticeSpriteUpdate(UpdateSytemType.UI_SEVENTASK,proxy.GetHotDot(true,0));

			if (!IsInvoking("CheckSevenTaskClos"))
			InvokeRepeating("CheckSevenTaskClos", 0, 1);
		}
	}

	/// <summary>
	/// Counts down one second per call. When it reaches zero it hides the button, stops itself and
	/// clamps the field to 0.
	/// </summary>
	void CheckSevenTaskClos()
	{
		sevenDayCountDowm--;
		if (sevenDayCountDowm <= 0)
		{
			fiveOpenBtn.SetActive(false);
			CancelInvoke("CheckSevenTaskClos");
			sevenDayCountDowm = 0;
		}
	}


	/// <summary>
	/// Same pattern as the seven-day task button, with no notice dot, using the legion checkpoint
	/// proxy's remaining time.
	/// </summary>
	void handleBackRewardBtn()
	{
		LegionCheckpointProxy proxy = Facade.Instance.RetrieveProxy(LegionCheckpointProxy.NAME) as LegionCheckpointProxy;
		backRewardCountDown = proxy.mLessTimeOver();
		
		if (backRewardCountDown == 0)
		{
			backRewardBtn.SetActive(false);
			rightGrid.Reposition();
		}
		else
		{
			backRewardBtn.SetActive(true);
			rightGrid.Reposition();
			
			if (!IsInvoking("CheckbackRewardClos"))
				InvokeRepeating("CheckbackRewardClos", 0, 1);
		}
	}
	
	void CheckbackRewardClos()
	{
		backRewardCountDown--;
		if (backRewardCountDown <= 0)
		{
			backRewardBtn.SetActive(false);
			CancelInvoke("CheckbackRewardClos");
			backRewardCountDown = 0;
		}
	}
	
	
	
	/// <summary>
	/// The button follows the promotion's open flag for key 6001. An absent key hides it.
	/// </summary>
	public void handleLotteryBtn()
	{
		PromotionsProxy proxy = Facade.Instance.RetrieveProxy(PromotionsProxy.NAME) as PromotionsProxy;
		
		if (proxy.PromotionISOpenDic.ContainsKey(6001))
		{
			lotteryBtn.SetActive(proxy.PromotionISOpenDic[6001]);
			rightGrid.Reposition();
		}
		else
		{
			lotteryBtn.SetActive(false);
			rightGrid.Reposition();
		}
	}
	
	
	
	
	public void handleActiveRecruitBtn()
	{
		PromotionsProxy proxy = Facade.Instance.RetrieveProxy(PromotionsProxy.NAME) as PromotionsProxy;
		
		if (proxy.PromotionISOpenDic.ContainsKey(7001))
		{
			activeRecruitBtn.SetActive(proxy.PromotionISOpenDic[7001]);
			rightGrid.Reposition();
		}
		else
		{
			activeRecruitBtn.SetActive(false);
			rightGrid.Reposition();
		}
		// activeInHierarchy also accounts for inactive parents. The recruit info is requested at
		// most while haveActiveRecruitInfo is false.
		if (activeRecruitBtn.activeInHierarchy && !HeroRecruitProxy.haveActiveRecruitInfo)
		{
			HeroRecruitProxy.SendReqActiveRecruitInfo();
		}
	}
	/// <summary>
	/// For key 10001 with the turntable countdown on, the button shows only while
	/// closeTurntableTime is at least the server remaining time. CheckTurntableState then re-checks
	/// that every second.
	/// </summary>
	public void handleActiveTableBtn()
	{
		PromotionsProxy proxy = Facade.Instance.RetrieveProxy(PromotionsProxy.NAME) as PromotionsProxy;

		if (proxy.PromotionISOpenDic.ContainsKey(10001))
		{
			if(MainSceneWnd.IsOpenTurntableCountdown ){
				int serverRemainTime = 0;
				serverRemainTime = Game.GetTimeManager().serverRemainTime();
				if(MainSceneWnd.closeTurntableTime >= serverRemainTime){
					activeTableBtn.SetActive(proxy.PromotionISOpenDic[10001]);
					rightGrid.Reposition();
					InvokeRepeating("CheckTurntableState",0,1);
				}else{
					activeTableBtn.SetActive(false);
					rightGrid.Reposition();
				}
			}else{
				
			activeTableBtn.SetActive(proxy.PromotionISOpenDic[10001]);
			rightGrid.Reposition();
			}
		}
		else
		{
			activeTableBtn.SetActive(false);
			rightGrid.Reposition();
		}
	}
	/// <summary>
	/// Hides the turntable button and stops polling once the server remaining time passes
	/// closeTurntableTime.
	/// </summary>
	void CheckTurntableState(){
		int serverRemainTime = 0;
		serverRemainTime = Game.GetTimeManager().serverRemainTime();
		if (MainSceneWnd.closeTurntableTime< serverRemainTime)
		{
			activeTableBtn.SetActive(false);
			rightGrid.Reposition();
			CancelInvoke("CheckTurntableState");
		}
	}

	public void handleActiveShopBtn()
	{
		PromotionsProxy proxy = Facade.Instance.RetrieveProxy(PromotionsProxy.NAME) as PromotionsProxy;

		if (proxy.PromotionISOpenDic.ContainsKey(40001))
		{
			activeShopBtn.SetActive(proxy.PromotionISOpenDic[40001]);
			rightGrid.Reposition();
		}
		else
		{
			activeShopBtn.SetActive(false);
			rightGrid.Reposition();
		}
	}
	/// <summary>
	/// Invoke target scheduled by handleCampCallBtn for the end of the camp window. It re-evaluates
	/// the button, which then hides it.
	/// </summary>
	public void handleCampCallBtn1()
	{
		Debug.Log("阵营战关闭！");
		handleCampCallBtn();
	}
	/// <summary>
	/// Camp base 238 is a comma list indexed by DayOfWeek (Sunday = 0), so it needs at least seven
	/// entries; the value 1 marks an open day. The player must also reach camp base 74's level.
	/// Camp base 204 and 205 give the window in seconds of the day.
	/// </summary>
	public void handleCampCallBtn()
	{
		CampBase campFormBase = DBStore.instance.getCampBase(238);
		string[] strArr = campFormBase.Value.Split(","[0]);
		System.DateTime date = Game.GetTimeManager ().serverDataTime ();
		int useStrArr = 0;
		int.TryParse (strArr[(int)date.DayOfWeek],out useStrArr);
		if (useStrArr == 1) {
			PlayerProxy playerProxy = Facade.Instance.RetrieveProxy (PlayerProxy.NAME) as PlayerProxy;
			PlayerBaseInfo playerInfo = playerProxy.playerBaseInfo;

			CampBase campLevelBase = DBStore.instance.getCampBase(74);

			string campLevelStr = campLevelBase.Value;

			int CampLevel = int.Parse (campLevelStr);
			if (playerInfo.level >= CampLevel) {
				CampBase CampOpenTimeBase = DBStore.instance.getCampBase(204);
				string CampOpenTimeStr = CampOpenTimeBase.Value;
				int OpenTime = int.Parse(CampOpenTimeStr);

				CampBase CampEndTimeBase = DBStore.instance.getCampBase(205);
				string CampEndTimeStr = CampEndTimeBase.Value;
				int EndTime = int.Parse (CampEndTimeStr);

				// Seconds into the day come from serverRemainTime % 86400. Example: 90000 % 86400
				// = 3600. With a window of 3000 to 7200, the button shows and handleCampCallBtn1
				// is invoked 7200 - 3600 = 3600 seconds later.
				if ((Game.GetTimeManager ().serverRemainTime () % 86400) < OpenTime) {
					CampCallBtn.gameObject.SetActive (false);
				} else if ((Game.GetTimeManager ().serverRemainTime () % 86400) > EndTime) {
					CampCallBtn.gameObject.SetActive (false);
				} else {
					// When the guild call button is visible, the camp button moves to y = -20.
					// Otherwise it takes the guild button's position.
					if (guildCallBtn.gameObject.activeSelf) {
						CampCallBtn.transform.localPosition = new Vector3 (CampCallBtn.transform.localPosition.x,
						                                                  -20f,
						                                                  CampCallBtn.transform.localPosition.z);
					} else {
						CampCallBtn.transform.localPosition = guildCallBtn.transform.localPosition;
					}
					CampCallBtn.gameObject.SetActive (true);
					int tCampCallInter = EndTime - (Game.GetTimeManager ().serverRemainTime () % 86400);
					Invoke("handleCampCallBtn1",tCampCallInter);
				}
			} else {
				CampCallBtn.gameObject.SetActive (false);
			}
		} else {
			CampCallBtn.gameObject.SetActive (false);
		}
	}
	/// <summary>
	/// Only guild members (mGuildID nonzero) on an open day from guild base 53's day list, before
	/// mEndTime, get the per-second repeatGuildCall. Every other case hides the button.
	/// </summary>
	public void handleGuildCallBtn(uint time)
	{				
		if (mGuildID != 0)
		{
			GuildBase base_baseTime = DBStore.instance.getGuildBase(53);			
			string[] timeValues = base_baseTime.Value.Split(","[0]);

			System.DateTime date = Game.GetTimeManager().serverDataTime();
			int useValue = 0;
			int.TryParse(timeValues[(int)(date.DayOfWeek)],out useValue);
			
			if (useValue == 1)//now is open day
			{				
				if (Game.GetTimeManager().serverRemainTime() < mEndTime)
				{
					isGuildCountDown = true;
					InvokeRepeating("repeatGuildCall",0,1);
				}
				else
				{
					isGuildCountDown = false;
					guildCallBtn.SetActive(false);
				}
			}
			else
			{
				isGuildCountDown = false;
				guildCallBtn.SetActive(false);
			}
		}
		else
		{
			isGuildCountDown = false;
			guildCallBtn.SetActive(false);
		}
	}
	
	/// <summary>
	/// Phases by server remaining time: before mForCastTime hidden; from mForCastTime to mOpenTime
	/// a red countdown of mOpenTime minus now; from mOpenTime to mEndTime the battle title;
	/// afterwards hidden, with the timer stopped.
	/// </summary>
	void repeatGuildCall()
	{
		if (isGuildCountDown)
		{
			if (Game.GetTimeManager().serverRemainTime() < mForCastTime)
			{
				guildCallBtn.SetActive(false);
			}
			else if(Game.GetTimeManager().serverRemainTime() >= mForCastTime && Game.GetTimeManager().serverRemainTime() < mOpenTime)
			{
				guildCountDown = mOpenTime - Game.GetTimeManager().serverRemainTime();
				
				guildCallBtn.SetActive(true);
				
				UILabel label = guildCallBtn.GetComponentInChildren<UILabel>();
				
				if (label != null)
				{
					label.text = "[b][ff2500]"+PublicFunction.TransTimeSecondIntToString((int)guildCountDown);
				}
			}
			else if(Game.GetTimeManager().serverRemainTime() >= mOpenTime && Game.GetTimeManager().serverRemainTime() < mEndTime)
			{
				guildCallBtn.SetActive(true);
				
				UILabel label = guildCallBtn.GetComponentInChildren<UILabel>();
				
				if (label != null)
				{
					label.text = "[b][c5f52f]"+Game.GetLanguageByKey("GuildBattleTitle00069");
				}
			}
			else
			{
				guildCallBtn.SetActive(false);
				isGuildCountDown = false;
				CancelInvoke("repeatGuildCall");
			}
		}
	}
	
	
	
	

	/// <summary>
	/// A new time is taken only when no countdown is running (recruitCountDown == 0). Ticks every
	/// 0.5 s subtract 0.5, so time is real seconds. Example: 3 gives six ticks before the recruit
	/// dot shows.
	/// </summary>
	public void CheckHeroRecruitFree(float time)
	{
		if (recruitCountDown == 0)
		{
			recruitCountDown = time;
		}
		if (!IsInvoking("CheckrecruitFree"))
			InvokeRepeating("CheckrecruitFree", 0, 0.5f);
	}
	
	void CheckrecruitFree()
	{
		recruitCountDown-=0.5f;
		if (recruitCountDown <= 0)
		{
			NoticeSpriteUpdate(UpdateSytemType.UP_RECRUIT,1);
			CancelInvoke("CheckrecruitFree");
			recruitCountDown = 0;
		}
	}
	
	
	/// <summary>
	/// Any nonzero count shows the target's child named "Sprite", and zero hides it. Unregistered
	/// types and targets without that child are ignored.
	/// </summary>
	public void NoticeSpriteUpdate(UpdateSytemType type,int count)
	{
		GameObject go;
		upSysDic.TryGetValue(type,out go);
		if (go != null)
		{
			GameObject spriteGo = PublicFunction.FindChildByNameInTager(go,"Sprite");
			if (count != 0)
			{
				if (spriteGo != null)
				{
					spriteGo.SetActive(true);
				}
			}
			else
			{
				if (count == 0)
				{
					if (spriteGo != null)
					{
						spriteGo.SetActive(false);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Routes the dot update to the bottom navigation bar only when isNav is true. With false,
	/// nothing happens.
	/// </summary>
	public void NoticeSpriteUpdate(UpdateSytemType type,int count,bool isNav)
	{
		
		if (isNav)
		{
			navComp.NoticeSpriteUpdate(type,count);
		}
	}
	
	/// <summary>
	/// Starts the doorplate colour tween and sets the static flag so later ReFresh calls keep it
	/// enabled.
	/// </summary>
	public void SetTweenCol()
	{
			PublicFunction.GetComponentByLocalPath<TweenColor>(gameObject,"MainSceneDoorplate").enabled=true;
			TweenColbol = true;
	}
	
	
	private static UIEventListener.VoidDelegate qx;
	
	private Dictionary<UpdateSytemType,GameObject> upSysDic = new Dictionary<UpdateSytemType,GameObject>();
	
	/// <summary>
	/// Requests the exp shop info only when the player has reached exchange base 1's level, then
	/// opens the player info window in either case.
	/// </summary>
	public void OnClickRoleInfoBtn(GameObject obj)
	{
		Game.GetAudioManager ().PlayUIAudio (OpenWindowAudio,0);
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		ExchangeBase lvBase_ = DBStore.instance.getExchangeBase(1);	
		int lv_val = 0;
		int.TryParse(lvBase_.Value,out lv_val);
		if (playerProxy.playerBaseInfo.level>= lv_val)
		{
			SnowManProxy.SendReqExpShopInfo();
		}		

		Game.GetUIManager().OpenWnd(PlayerInfoWnd.NAME, true, true, null, EUILayer.MaxLayer);
	}
	public void OnOpenTalentChooseCard(GameObject obj){
		Game.GetAudioManager ().PlayUIAudio (OpenWindowAudio,0);
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		// The scene switch runs in the fade callback. Below the level, a tip of the form "<text>
		// <level> <text>" is sent instead.
		TalentBase tBase = DBStore.instance.getTalentBase (1); //天赋开启等级
		if (playerProxy.level >= tBase.Value1) {
			Facade.Instance.SendNotification (SceneLoadingOutStartCmd, new TopLoadingWnd.SceneLoadingFadeInEnd (delegate() {
				MagicalBoxScene magicalBoxScene = Game.GetScenesManager ().GetMagicalBoxScene();
				TalentChooseCardScene talentChooseCardScene = Game.GetScenesManager().GetTalentChooseCardScene();
				talentChooseCardScene.EnterScene (TalentChooseCardScene.NAME);
				Game.GetUIManager().CloseAllWndExceptTop();
				magicalBoxAndTalentChooseCard.SetActive(false);
				Game.GetUIManager().CloseWnd(MainSceneWnd.NAME, false);
			}));
		} else {
			Facade.Instance.SendNotification (SystemMessageTipsCmd, (string.Format("{0} {1} {2}",Game.GetLanguageByKey("HarberdShow001"),tBase.Value1,Game.GetLanguageByKey("IngameUI0034"))));
		}
	}
	public void OnOpenMagicBox(GameObject obj){
		Game.GetAudioManager ().PlayUIAudio (OpenWindowAudio,0);
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		RoleBase magicBoxRoleBase = DBStore.instance.getRoleBase (161); //开启等级
		int magicBoxOpenLevel = int.Parse(magicBoxRoleBase.Value);
		// Opening is blocked below the magic box unlock level, and the tip shows that level.
		if(playerProxy.level < magicBoxOpenLevel){
			Facade.Instance.SendNotification (SystemMessageTipsCmd, (string.Format("{0} {1} {2}",Game.GetLanguageByKey("HarberdShow001"),magicBoxOpenLevel,Game.GetLanguageByKey("IngameUI0034"))));
			return;
		}
		// Unlike the talent card path, the main scene window is not closed here; the magical box
		// window is opened on top instead.
		Facade.Instance.SendNotification (SceneLoadingOutStartCmd, new TopLoadingWnd.SceneLoadingFadeInEnd (delegate() {
			MagicalBoxScene magicalBoxScene = Game.GetScenesManager ().GetMagicalBoxScene();
			magicalBoxScene.EnterScene (MagicalBoxScene.NAME);//魔法宝箱
			Game.GetUIManager().CloseAllWndExceptTop();
			Game.GetUIManager().OpenWnd(MagicalBoxWnd.NAME, true, true, null, EUILayer.MaxLayer);
			magicalBoxAndTalentChooseCard.SetActive(false);
		}));
	}
	public void OnCloseMagicalBoxAndTal(GameObject obj){
		Game.GetAudioManager ().PlayUIAudio (OpenWindowAudio,0);
		magicalBoxAndTalentChooseCard.SetActive (false);
	}
	/// <summary>
	/// Assigning onClick replaces any earlier handler on these three buttons, whereas
	/// showRoleInfo's handler is added with +=.
	/// </summary>
	private void NewAddListener(){
		UIEventListener.Get (CloseMagicalBoxAndTalBtn).onClick = OnCloseMagicalBoxAndTal;
		UIEventListener.Get (magicBtn_Magic).onClick = OnOpenMagicBox;
		UIEventListener.Get (magicBtn_TalentChooseCard).onClick = OnOpenTalentChooseCard;
	}
	private BottomNavigationComponent navComp;
	
	/// <summary>
	/// npcSpeaking first fires after randomTime seconds and repeats at that interval. checkBun runs
	/// every 300 seconds.
	/// </summary>
	private void RunOnceStartHandle()
	{
		InvokeRepeating("npcSpeaking",randomTime,randomTime);
		InvokeRepeating("checkBun",300f,300f);
	}
	
	/// <summary>
	/// Does nothing until the object named "MajorMoveCamera" exists; UpdateHandle keeps calling it
	/// each frame until then. Every doorplate is activated first, and SetMajorDoorplateUIStatus
	/// then hides the locked ones.
	/// </summary>
	private void StartHandle()
	{
		GameObject mainSceneMoveCamera = GameObject.Find("MajorMoveCamera");
		if (mainSceneMoveCamera != null)
		{
			majorDoorplate = mainSceneMoveCamera.GetComponent<MajorDoorplate>();
			
			for (int i = 0; i < doorplateUIs.Length; i++)
			{
				doorplateUIs[i].gameObject.SetActive(true);
				if (doorplateUIs[i].gameObject.name== "procedure_need_SpecialShop" && doorplateUIs[i].gameObject.GetComponent<UISpecialShop>()!=null)
				{
					doorplateUIs[i].gameObject.GetComponent<UISpecialShop>().Initdata();
				}
			}
			SetMajorDoorplateUIStatus();
			SetSnowManState();
			SetBunState();
		}	
	}
	
	/// <summary>
	/// Each FunctionOpen row is matched to the first doorplate whose name equals its Key. Unlocked
	/// doorplates get the open colour and stay active, and locked ones are greyed and hidden.
	/// Doorplates with no matching row keep the state StartHandle gave them.
	/// </summary>
	public void SetMajorDoorplateUIStatus()
	{
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		int playerLV = playerProxy.level;

		Dictionary<int,FunctionOpen> openForms = DBStore.instance.FunctionOpenDic();
		foreach (KeyValuePair<int, FunctionOpen> openForm in openForms)
		{
			for (int i = 0; i < doorplateUIs.Length; i++)
			{
				if (openForm.Value.Key.Equals(doorplateUIs[i].name))
				{
					UILabel doorplateLabel = doorplateUIs[i].Find("Label").GetComponent<UILabel>();
					if (doorplateLabel != null)
					{
						if (playerLV >= openForm.Value.OpenLevel)
						{
							doorplateLabel.color = m_openColor;
							if (majorDoorplate != null)
							{
								if (doorplateUIs[i].name.Equals("procedure_need_refiningAndChemicals"))
								{
									
								}
								else if (doorplateUIs[i].name.Equals("procedure_need_arena"))
								{
									majorDoorplate.OpenArenaNPCMen();
								}
							}

							doorplateUIs[i].gameObject.SetActive(true);
							// Artifact doorplates stay hidden even when unlocked unless
							// openHeroArtifact is set.
							if (doorplateUIs[i].name.Contains("procedure_need_Artifact") && !Game.Instance().openHeroArtifact)
							{
								doorplateUIs[i].gameObject.SetActive(false);
							}

							if (doorplateUIs[i].gameObject.name== "procedure_need_SpecialShop" && doorplateUIs[i].gameObject.GetComponent<UISpecialShop>()!=null)
							{
								doorplateUIs[i].gameObject.GetComponent<UISpecialShop>().Initdata();
							}
						}
						else
						{
							doorplateLabel.color = m_closeColor;
							doorplateUIs[i].gameObject.SetActive(false);
						}
					}
					break;
				}
			}
		}
	}
	
	public void SetSnowManState()
	{
		MajorPostManHandle postman = MajorPostManHandle.GetMajorPostManHandle();
		if (postman != null)
		{
			postman.SnowManState(SnowManProxy.haveAns);
		}
	}
	
	/// <summary>
	/// Role base 139 and 140 hold "h:m,h:m" start and end pairs for the two bun windows, and only
	/// the hour parts are used. Example: "12:00,14:00" makes hours 12 and 13 eligible. Inside a
	/// window the bun shows only while that half's state is 0.
	/// </summary>
	public void SetBunState()
	{
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		if (playerProxy.bunState != null)
		{
			int houn = Game.GetTimeManager ().serverDataTime().Hour;
			string[] TimeAM = DBStore.instance.getRoleBase(139).Value.Split(',');
			string[] TimePM = DBStore.instance.getRoleBase(140).Value.Split(',');
			string[] tTimeAM = TimeAM[0].Split(':');
			string[] tTimeAM2 = TimeAM[1].Split(':');
			string[] tTimePM = TimePM[0].Split(':');
			string[] tTimePM2 = TimePM[1].Split(':');
			
			int time1Start = int.Parse(tTimeAM[0]);
			int time1End = int.Parse(tTimeAM2[0]);
			int time2Start = int.Parse(tTimePM[0]);
			int time2End = int.Parse(tTimePM2[0]);
			if (houn >= 0 && houn < time1Start)
			{
				SetEatBunActive(false);
			} else if (houn >= time1Start && houn < time1End)
			{
				SetEatBunActive(playerProxy.bunState.bunStateAM == 0);
			} else if (houn >= time1End && houn < time2Start)
			{
				SetEatBunActive(false);
			} else if (houn >= time2Start && houn < time2End)
			{
				SetEatBunActive(playerProxy.bunState.bunStatePM == 0);
			} else
			{
				SetEatBunActive(false);
			}
			
		}else
		{
			SetEatBunActive(false);
		}
	}
	/// <summary>
	/// Each frame, MajorDoorplate receives the doorplates, every active NPC speech bubble with its
	/// index, and the bun speech bubble.
	/// </summary>
	void UpdateHandle()
	{
		if (majorDoorplate != null)
		{
			majorDoorplate.ShowDoorplateUpdate(doorplateUIs);
			for (int i = 0; i < NPCSpeakings.Length; i++)
			{
				if (NPCSpeakings[i].gameObject.activeSelf)
				{
					majorDoorplate.ShowArmsNPCSpeaking(NPCSpeakings[i].gameObject.transform,i);
				}
			}
			if (m_eatBunSpeakingT.gameObject.activeSelf)
			{
				majorDoorplate.ShowEatBunSpeaking(m_eatBunSpeakingT);
			}
		}
		else
		{
			StartHandle();
		}
	}
	
	/// <summary>
	/// Round-robin speaker. The index is incremented before use, so with three NPCs the order is 1,
	/// 2, 0, 1, and so on.
	/// </summary>
	void npcSpeaking()
	{
		if (majorDoorplate != null)
		{
			randomIndex++;
			if (randomIndex == NPCSpeakings.Length)
			{
				randomIndex = 0;
			}
			NPCSpeakings[randomIndex].ShowSpeaking();
			majorDoorplate.ShowArmsNPCSpeaking(NPCSpeakings[randomIndex].gameObject.transform,randomIndex);
		}
	}
	
	public void OpenChat()
	{
		ChatWndComponent.OpenChat();
	}
	
	/// <summary>
	/// Seconds left on the free recruit countdown. 0 means none is running, which lets
	/// CheckHeroRecruitFree accept a new time.
	/// </summary>
	private float recruitCountDown = 0;
	
	public HRSceneChatWndComponent ChatWndComponent;
	
	public UI_GuideHandTips uiGuideHandTips;
	
	public UIButton testDataBtn;
	public UIButton boundBtn;
	public GameObject showRoleInfo;
	public GameObject tVIPBtn;
	public GameObject signBtn;
	public GameObject promotionsBtn;
	public GameObject dailyTaskBtn;
	public GameObject haoliBtn;
	public GameObject firstChargeBtn;
	public GameObject firstChargeDayBtn;
	public GameObject lotteryBtn;
	public GameObject activeRecruitBtn;
	public GameObject activeTableBtn;
	public GameObject activeShopBtn;
	public GameObject fiveOpenBtn;
	public GameObject backRewardBtn;
	public GameObject wareFareBtn;
	public GameObject fbShareBtn;
	public GameObject guildCallBtn;
	public GameObject CampCallBtn;
	public GameObject addPowerBtn;
	public GameObject addStaminaBtn;
	public GameObject addSilverBtn;
	public GameObject addDiamondBtn;
	public UITexture blurBGSprite1;
	public UITexture blurBGSprite2;
	public GameObject mainSceneDoorplate;
	
	/// <summary>
	/// Needs at least 18 entries, because Awake reads indexes up to 17.
	/// </summary>
	public Transform[] doorplateUIs;
	private MajorDoorplate majorDoorplate;
	
	public UIButton googlePlayBtn;
	
	public MainSceneNPCSpeaking[] NPCSpeakings;
	public Transform m_eatBunSpeakingT;
	/// <summary>
	/// Interval in seconds between NPC speech bubbles, also used as the first delay.
	/// </summary>
	public float randomTime;
	private int randomIndex = 0;
	
	public Color m_openColor = Color.white;
	public Color m_closeColor = Color.gray;
	
	//临时新加
	private GameObject System1;
	private GameObject System2;
	private GameObject System3;
	private GameObject Systembun;
	
	/// <summary>
	/// mGuildID comes from ReFresh. The three times are set once in Awake and are read by
	/// handleGuildCallBtn and repeatGuildCall.
	/// </summary>
	private int mGuildID;
	private int mEndTime;
	private int mOpenTime;
	private int mForCastTime;
	private bool isGuildCountDown = false;
	private float guildCountDown = 0;

	/// <summary>
	/// Server hour at which Update next requests the bun state.
	/// </summary>
	int nowtime = 0;
	int originalFight = 0;
	int currentFight = 0;
	/// <summary>
	/// Item ids are filled by the voucher getters, and the counts by isUnLockBtn. setMagicVouchers
	/// and setCardVouchers read both.
	/// </summary>
	int VouchersID_One = 0;
	int VouchersID_OneCount = 0;
	int VouchersID_Ten = 0;
	int VouchersID_TenCount = 0;
	int VouchersID_Card = 0;
	int VouchersID_CardCount = 0;
	/// <summary>
	/// Cached "Sprite" children of the two submenu buttons, filled lazily in Update.
	/// </summary>
	GameObject magicBtn_MagicGreenDot;
	GameObject magicBtn_TalentChooseCardDot;
	/// <summary>
	/// The bun speech root is always activated; only its "EatBun" child follows ac. The particle
	/// objects are found by scene path once and cached. Available: System1 on, the others off,
	/// collider z centre 4 and depth 8. Otherwise the reverse, with centre 2 and depth 4.
	/// </summary>
	public void SetEatBunActive(bool ac)
	{

		m_eatBunSpeakingT.gameObject.SetActive(true);
		PublicFunction.GetComponentByLocalPath<Transform>(m_eatBunSpeakingT.gameObject,"EatBun").gameObject.SetActive(ac);
		
		if (System1 == null)
		{
			System1 = GameObject.Find("Scene/MainScene_build/procedure_need_bun/MainSceneEffect03/Particle System1");
		}
		if (System2 == null)
		{
			System2 = GameObject.Find("Scene/MainScene_build/procedure_need_bun/MainSceneEffect03/Particle System2");
		}
		if (System3 == null)
		{
			System3 = GameObject.Find("Scene/MainScene_build/procedure_need_bun/MainSceneEffect03/Particle System3");
		}
		if (Systembun == null)
		{
			Systembun = GameObject.Find("Scene/MainScene_build/procedure_need_bun");
		}
		if (ac)
		{
			if (System1!=null)
			{
				System1.SetActive(true);
			}
			if (System2!=null)
			{
				System2.SetActive(false);
			}
			if (System3!=null)
			{
				System3.SetActive(false);
			}
			if (Systembun!=null)
			{
				Systembun.GetComponent<BoxCollider>().center = new Vector3(Systembun.GetComponent<BoxCollider>().center.x,Systembun.GetComponent<BoxCollider>().center.y,4);
			}
			if (Systembun!=null)
			{
				Systembun.GetComponent<BoxCollider>().size = new Vector3(Systembun.GetComponent<BoxCollider>().size.x,Systembun.GetComponent<BoxCollider>().size.y,8);
			}
		}else
		{
			if (Systembun!=null)
			{
				Systembun.GetComponent<BoxCollider>().center = new Vector3(Systembun.GetComponent<BoxCollider>().center.x,Systembun.GetComponent<BoxCollider>().center.y,2);
			}
			if (Systembun!=null)
			{
				Systembun.GetComponent<BoxCollider>().size = new Vector3(Systembun.GetComponent<BoxCollider>().size.x,Systembun.GetComponent<BoxCollider>().size.y,4);
			}
			if (System1!=null)
			{
				System1.SetActive(false);
			}
			if (System2!=null)
			{
				System2.SetActive(true);
			}
			if (System3!=null)
			{
				System3.SetActive(true);
			}
		}
		
	}
	
	/// <summary>
	/// Runs every 5 minutes. During hours 12 to 15 and 18 to 22 it does nothing. At any other hour
	/// it hides the bun, re-requests the state and stops its own timer.
	/// </summary>
	void checkBun()
	{
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		if (playerProxy.bunState != null)
		{
			int houn = Game.GetTimeManager ().serverDataTime().Hour;
			if (houn>=12 && houn<16)
			{
				
			}else if (houn >=18 && houn < 23)
			{
				
			}else if (playerProxy.bunState != null)
			{
				SetEatBunActive(false);
				playerProxy.SendReqGetBunState();
				CancelInvoke("checkBun");
			}
		}
	}
	
	/// <summary>
	/// Hides the bun, refreshes the state when one exists, and shows a reward tip whose format
	/// string receives 120.
	/// </summary>
	public void FinishGetBun()
	{		
		SetEatBunActive(false);
		PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		if (playerProxy.bunState != null)
		{
			playerProxy.SendReqGetBunState();		
		}
		Facade.Instance.SendNotification(SystemMessageTipsCmd, string.Format(Game.GetLanguageByKey("AdditionalWord18"),120));
	}
}
