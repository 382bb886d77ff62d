/*
 * Drives the shared overlay of the legion and guild war screens. Start wires every child
 * BoxCollider's click to DealClickUIButton, caches labels, builds the player's icon and picks a
 * LegionSign mode from the window that holds it. A one-second tick counts down the activity and
 * resurrection timers kept in public fields, which InitDataMainScene and UserAlive can reset.
 * Clicks send requests through LeagueFightProxy or open other windows, and closing requests a
 * fade-in after which FadeInSceneLoadingEnd leaves according to the mode. The city stats panel
 * slides in and out with three tweens that share the same start and end values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.Protocol;
using SanGuo.Live;

public class UILegionWarCommonPart : MonoBehaviour
{
	private LeagueFightProxy proxy;
	private PlayerProxy proxy1;
	private PlayerBaseInfo info;
	/// <summary>
	/// Mode chosen in Start: 1 under the guild-war main window, 3 under the city battle window, 2
	/// otherwise. It decides the countdown title, whether resurrection is shown and how closing
	/// leaves.
	/// </summary>
	private int LegionSign;
	public GameObject[] guildBattleItem;
	public GameObject guildBattlePESPar;
	public GameObject battlePESEff;
	public HRSceneChatWndComponent ChatWndComponent;
	/// <summary>
	/// Collapsed state of the stats panel: opening tweens it from org, 0.3 scale and 0.4 alpha to
	/// move, full scale and full alpha, each over 0.1 s, and closing plays the same values in
	/// reverse.
	/// </summary>
	private Vector3 org = new Vector3(-325, 185, 0);
	private Vector3 move = new Vector3(-290, 60, 0);
	private float size = 0.3f;
	private float alpha = 0.4f;
	private float pTime = 0.1f;
	private float mTime = 0.1f;
	private float aTime = 0.1f;
	/// <summary>
	/// Seconds left in the activity; oneSecondRun decrements it down to -1, where it stops being
	/// shown or changed.
	/// </summary>
	public int ActCountDownTime;
	/// <summary>
	/// Seconds until resurrection, ticked the same way and forced to -1 by UserAlive.
	/// </summary>
	public int ResurrectionCountDownTime;
	private UILabel ActCountDownLabel;
	private UILabel ActCountDownLabel1;
	private UILabel ResurrectionCountDownLabel;
	private UILabel BtnResurrectionLabel;
	private UILabel mResurrectionLabel;
	private UILabel Ranking1Label;
	private UILabel Ranking2Label;
	private UISprite mMyIcon;
	void Start()
	{
		// Inactive children are included so buttons that are hidden now still get the handler,
		// which dispatches by the clicked object's name.
		BoxCollider[] box = this.gameObject.GetComponentsInChildren<BoxCollider>(true);
		foreach (BoxCollider box1 in box)
		{
			UIEventListener clickBtn = UIEventListener.Get(box1.gameObject);
			clickBtn.onClick = DealClickUIButton;
		}
        proxy = Facade.Instance.RetrieveProxy(LeagueFightProxy.NAME) as LeagueFightProxy;

		ActCountDownLabel = PublicFunction.GetComponentByLocalPath<UILabel >(gameObject , "Top/Time");
		ActCountDownLabel1 = PublicFunction.GetComponentByLocalPath<UILabel >(gameObject , "Top/Time1");
		ResurrectionCountDownLabel = PublicFunction.GetComponentByLocalPath<UILabel >(gameObject , "Resurrection/ResurrectionLabel");
		BtnResurrectionLabel = PublicFunction.GetComponentByLocalPath<UILabel >(gameObject , "Resurrection/BtnResurrection/Gold");
		mMyIcon = PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "Resurrection/Icon");
		Ranking1Label = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "TopLeft/Ranking1Button/RankingLabel");
		Ranking2Label = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "TopLeft/Ranking2Button/RankingLabel");
		proxy1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		info = proxy1.playerBaseInfo;

		HeroProxy hero = Facade.Instance.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
		// The icon is built from the main hero's skin id, with CampProxy.mLastSelfRank passed to
		// SetPlayerIcon as the rank.
		InitIcon((int)hero.getHeroBaseInfo(info.mainRoleID).skinID, mMyIcon.gameObject, CampProxy.mLastSelfRank);

		// The grandparent check runs first, so a part under the city battle window is mode 3 even
		// if its direct parent also carries the guild-war main component.
		if (this.transform.parent.parent.GetComponent<HRSceneLegionCityBattleWndComponent>() != null)
		{
			LegionSign = 3;
		}
		else if (this.transform.parent.GetComponent<GuildWarMainWndComponent>() != null)
        {
            LegionSign = 1;
        }
        else
        {
            LegionSign = 2;
        }
		GameObject BattlePESButton = this.transform.GetComponent<Transform >().Find("TopLeft/BattlePESButton").gameObject;
		// The stats button is shown only while the proxy's own count-down is positive.
		if (proxy.selfInfo.dwCountDown <= 0)
		{
			BattlePESButton.SetActive(false);
		}
		else
		{
			BattlePESButton.SetActive(true);
		}

		// Both timers start from the proxy's values, truncated to int.
		ActCountDownTime = (int)proxy.countDown;
		ResurrectionCountDownTime = (int)proxy.reviveTime;
		InitResurrectionData(proxy.reviveString);
		// Starts the tick now and repeats it every second.
		InvokeRepeating("oneSecondRun", 0, 1);
		RefreshGolds();
	}

	void Update()
	{

	}

	/// <summary>
	/// Example with ActCountDownTime at 2: the first tick shows the mode title and the formatted 2
	/// s, the next shows 1 s, at 0 the title switches to the end text and the second label clears,
	/// and the value then drops to -1 so later ticks skip it.
	/// </summary>
	void oneSecondRun()
	{
		if (ActCountDownTime >= 0)
		{
			if (LegionSign == 3)
			{
				ActCountDownLabel.text = Game.GetLanguageByKey("GuildBattleTitle00004");
			}
			else if (LegionSign == 2)
			{
				ActCountDownLabel.text = Game.GetLanguageByKey("GuildBattleTitle00003");
			}
			else
			{
				ActCountDownLabel.text = string.Format("");
			}

			if (ActCountDownTime > 0)
			{
				if (ActCountDownLabel1 != null)
				{
					ActCountDownLabel1.text = string.Format(Game.GetLanguageByKey("LingKai1015022"), PublicFunction.TransTimeSecondIntToString(ActCountDownTime));
				}
			}
			else
			{
				if (ActCountDownLabel1 != null)
				{
					ActCountDownLabel1.text = null;
				}
			}

			if (ActCountDownTime == 0)
			{
				ActCountDownLabel.text = Game.GetLanguageByKey("GuildBattleTitle00002");
			}

			ActCountDownTime--;
		}

		// Mode 1 has no resurrection display, so its timer is never ticked there.
		if (LegionSign != 1)
		{
			if (ResurrectionCountDownTime >= 0)
			{
				ResurrectionCountDownLabel.transform.parent.gameObject.SetActive(true);
				// The diamond resurrection button shows only while userDead.dwBuyAliveNum is not
				// positive.
				if (proxy.userDead.dwBuyAliveNum <= 0)
				{
					this.transform.GetComponent<Transform>().Find("Resurrection/BtnResurrection1").gameObject.SetActive(true);
				}
				else
				{
					this.transform.GetComponent<Transform>().Find("Resurrection/BtnResurrection1").gameObject.SetActive(false);
				}
				ResurrectionCountDownLabel.text = string.Format("[b]{0}", ResurrectionCountDownTime);
				// At 0 the panel hides, and the decrement that follows takes the timer to -1 so
				// the block stops.
				if (ResurrectionCountDownTime == 0)
				{
					ResurrectionCountDownLabel.text = string.Format("");
					ResurrectionCountDownLabel.transform.parent.gameObject.SetActive(false);
				}
				ResurrectionCountDownTime--;
			}
		}
	}

	/// <summary>
	/// 刷新钻石数量
	/// </summary>
	public void RefreshGolds()
	{
		// The label is looked up by path on each call, and the diamond count is written only when
		// both the player info and the label exist.
		if (info != null && PublicFunction.GetComponentByLocalPath<UILabel >(gameObject , "TopRight/Gold2/Label") != null)
		{
			PublicFunction.GetComponentByLocalPath<UILabel >(gameObject , "TopRight/Gold2/Label").text = string.Format("[b]{0}",info.diamond.ToString ());
		}
	}

	public void RefreshSelfInfo()
	{
		GameObject BattlePESButton = this.transform.GetComponent<Transform >().Find("TopLeft/BattlePESButton").gameObject;
		// Same rule as in Start, checked again against a freshly retrieved proxy.
		LeagueFightProxy proxy = Facade.Instance.RetrieveProxy(LeagueFightProxy.NAME) as LeagueFightProxy;
		if (proxy.selfInfo.dwCountDown <= 0)
		{
			BattlePESButton.SetActive(false);
		}
		else
		{
			BattlePESButton.SetActive(true);
		}
	}

	public void InitSelfData()
	{
		this.transform.GetComponent<Transform >().Find("TopLeft/NPC").gameObject.SetActive(true);
		UISprite spr = PublicFunction.GetComponentByLocalPath<UISprite >(gameObject , "TopLeft/NPC/Icon");
		UILabel playernamelLabel = PublicFunction.GetComponentByLocalPath<UILabel >(gameObject , "TopLeft/NPC/Name");
		UILabel mCombat = PublicFunction.GetComponentByLocalPath<UILabel >(gameObject , "TopLeft/NPC/Text");
		UISprite ss = PublicFunction.GetComponentByLocalPath<UISprite >(gameObject , "TopLeft/NPC/Spr");

		SetPic(spr.gameObject, (int)info.playerPicID, 10);
		playernamelLabel.text = string.Format("[b]{0}", info.name);
		mCombat.text = string.Format("[b]{0}", info.battlePower);

		// The HP bar is 150 wide at full health and scales with current over max, so 300 of 1200
		// gives width 37 at a fixed height of 5; at zero or below the bar is hidden instead.
		if (proxy.heroCurrentHp <= 0)
		{
			ss.enabled = false;
		}
		else
		{
			ss.enabled = true;
			ss.SetDimensions((int)(150 * ((float)proxy.heroCurrentHp / (float)proxy.heroHpMax)), 5);
		}
	}

	/// <summary>
	/// 添加界面图标
	/// </summary>
	/// <param name="objs">父节点</param>
	/// <param name="id">图标id</param>
	/// <param name="ph">图标类型</param>
	/// <returns></returns>
	GameObject SetPic(GameObject objs, int id, int ph)
	{
		// A child named BtnIcon is reused as the target when present, otherwise the resource
		// manager gets null. The result is placed under objs at the origin, scaled to 0.8 and
		// named BtnIcon so later calls find it again, and its collider is disabled.
		bool IsIcon = false;
		GameObject iconObj = null;
		Transform temp = objs.transform;
		for (int i = 0; i < temp.childCount; i++)
		{
			GameObject item = temp.GetChild(i).gameObject;
			if (item.name == "BtnIcon")
			{
				iconObj = Game.GetResourceManager().GetIconByKey(item, id,
						IconType.HeroIcon, ph, IconSize.Thick);
				IsIcon = true;
			}
		}
		if (!IsIcon)
		{
			iconObj = Game.GetResourceManager().GetIconByKey(iconObj, id,
					IconType.HeroIcon, ph, IconSize.Thick);
		}

		iconObj.transform.parent = objs.transform;
		iconObj.transform.localPosition = new Vector3(0, 0, 0);
		iconObj.transform.localScale = new Vector3(.8f, .8f, .8f);
		iconObj.name = "BtnIcon";
		iconObj.GetComponent<BoxCollider>().enabled = false;

		UIIconManager iconManage = iconObj.GetComponent<UIIconManager>();
		iconManage.SetPlayerIcon(id, CampProxy.mLastSelfRank);
		return iconObj;
	}

	public void InitDataMainScene()
	{
		// Re-reads both timers from the proxy; the running tick picks them up on its next call, so
		// a timer that had reached -1 counts again.
		ActCountDownTime = (int)proxy.countDown;
        ResurrectionCountDownTime = (int)proxy.reviveTime;
		InitResurrectionData(proxy.reviveString);
	}

	public void InitResurrectionData(string str)
	{
		int itemID = 0;
		// The item id comes from guild base config entry 106; if that value does not parse, itemID
		// stays 0.
		int.TryParse(DBStore.instance.GuildBaseDic()[106].Value, out itemID);

		uint num = 0;
		PlayerBagProxy bagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
		// Both bags are searched: the last matching item in the first loop is kept, and a match
		// among hero fragments overrides it.
		foreach(PlayerBagProxy.PackItem packitem in bagProxy.packItems.Values)
		{
			if (packitem.serverInfo.tid == itemID)
			{
				num = packitem.serverInfo.count;
			}
		}
		foreach (PlayerBagProxy.HeroPackItem item in bagProxy.heroFragmentItems.Values)
		{
			if(item.serverInfo.tid == itemID)
			{
				num = item.serverInfo.count;
				break;
			}
		}
		// The item resurrection button and its count label appear only while the item is held,
		// with num filling the language template.
		if (num > 0)
		{
			if (transform.GetComponent<Transform>().Find("Resurrection/BtnResurrection2") != null)
			{
				this.transform.GetComponent<Transform>().Find("Resurrection/BtnResurrection2").gameObject.SetActive(true);
				PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "Resurrection/BtnResurrection2/Label").text = string.Format(Game.GetLanguageByKey("LingKai1015062"), num);
			}
		}
		else
		{
			if (transform.GetComponent<Transform>().Find("Resurrection/BtnResurrection2") != null)
			{
				this.transform.GetComponent<Transform>().Find("Resurrection/BtnResurrection2").gameObject.SetActive(false);
			}
		}

		if(BtnResurrectionLabel != null)
		{
			// The diamond button shows userDead.dwBuyAliveNum, the same value the diamond check
			// compares against.
			BtnResurrectionLabel.text = string.Format("[b]{0}", proxy.userDead.dwBuyAliveNum);
		}

		// The diamond button's label, price and icon are made visible again on each call.
		PublicFunction.GetComponentByLocalPath<UILabel >(gameObject , "Resurrection/BtnResurrection/Label").text = Game.GetLanguageByKey("TrialUI00000019");
		PublicFunction.GetComponentByLocalPath<Transform >(gameObject , "Resurrection/BtnResurrection/Gold").gameObject.SetActive(true);
		PublicFunction.GetComponentByLocalPath<Transform >(gameObject , "Resurrection/BtnResurrection/Icon").gameObject.SetActive(true);
		mResurrectionLabel = PublicFunction.GetComponentByLocalPath<UILabel >(gameObject , "Resurrection/Label");
		if(mResurrectionLabel != null)
		{
			mResurrectionLabel.text = string.Format("[b]{0}", str);
		}
	}

	private GameObject InitIcon(int idd, GameObject mIcon,int tld)
	{
		// Same reuse-or-create pattern as SetPic, but with size Fine, value 25, full scale, and
		// the rank taken from the tld argument.
		bool IsIcon = false;
		GameObject ItemObj = null;
		Transform ItemTrans = mIcon.transform;
		for (int i = 0; i < ItemTrans.childCount; i++)
		{
			GameObject item = ItemTrans.GetChild(i).gameObject;
			if (item.name == "BtnIcon")
			{
				ItemObj = Game.GetResourceManager().GetIconByKey(item, idd,
						IconType.HeroIcon, 25, IconSize.Fine);
                IsIcon = true;

			}
		}
		if (!IsIcon)
		{
			ItemObj = Game.GetResourceManager().GetIconByKey(ItemObj, idd,
					IconType.HeroIcon, 25, IconSize.Fine);
		}

		ItemObj.GetComponent<BoxCollider>().enabled = false;
		ItemObj.transform.parent = mIcon.transform;
		ItemObj.transform.localPosition = Vector3.zero;
		ItemObj.transform.localScale = Vector3.one;
		ItemObj.name = "BtnIcon";
		ItemObj.SetActive(true);
		UIIconManager iconManage = ItemObj.GetComponent<UIIconManager>();

		iconManage.SetPlayerIcon(idd, tld);
		return ItemObj.gameObject;
	}

    public void DealClickUIButton(GameObject clickBtn)
    {
        // Dispatches on the clicked object's name; names not listed here do nothing.
        if (clickBtn.name.Equals("CloseBtn"))
        {
            Game.GetAudioManager().PlayUIAudio(700007);
			// Outside mode 1, leaving asks for confirmation unless innerCityInfo.bySelfState is 1,
			// while mode 1 goes straight to the fade-in.
			if (LegionSign != 1)
			{
				if (proxy.innerCityInfo.bySelfState == 1)
				{
					SendClose();
				}
				else
				{
					ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(Game.GetLanguageByKey("GuildBattleDes00001")), SendClose);
				}
			}
			else
			{
				((INotifier)Facade.Instance).SendNotification(NotifyTypes.LoadCompleteFadeInHead, new TopLoadingWnd.SceneLoadingFadeInEnd(FadeInSceneLoadingEnd));
			}
        }
        else if (clickBtn.name.Equals("Chat Button"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
			ChatWndComponent.OpenChat();
        }
        else if (clickBtn.name.Equals("Ranking1Button"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
        }
        else if (clickBtn.name.Equals("Ranking2Button"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
        }
        else if (clickBtn.name.Equals("BtnResurrection"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            SendResurrection();
		}
		else if (clickBtn.name.Equals("BtnResurrection2"))
		{
			Game.GetAudioManager().PlayUIAudio(1001);

		    // Item resurrection is requested with no local check, whereas the diamond paths first
		    // check the balance against dwBuyAliveNum.
		    LeagueFightProxy.SendReqBuyAlive((byte)proxy.byCityId, Buy_Alive_Type.BUY_ALIVE_ITEM);
		}
		else if (clickBtn.name.Equals("BtnResurrection1"))
		{
			Game.GetAudioManager().PlayUIAudio(1001);
			if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, (int)proxy.userDead.dwBuyAliveNum))
			{
			    LeagueFightProxy.SendReqBuyAlive((byte)proxy.byCityId, Buy_Alive_Type.BUY_ALIVE_DIAMOND);
			}
		}
		else if(clickBtn.name.Equals("RuleButton"))
		{
			Game.GetAudioManager().PlayUIAudio(1001);
			Game.GetUIManager().OpenWnd(CampInstructionWnd.NAME, true, true, CampSys.GuildWar, EUILayer.MaxLayer);
		}
		else if(clickBtn.name.Equals("RefleshButton"))
		{
			Game.GetAudioManager().PlayUIAudio(1001);
			LeagueFightProxy.SendReqFightHistory();
			Game.GetUIManager().OpenWnd(GuildWarRecordWnd.NAME, true, true, null, EUILayer.MaxLayer);
		}
		else if(clickBtn.name.Equals("RankingButton"))
		{
			Game.GetAudioManager().PlayUIAudio(1001);
			LeagueFightProxy.SendReqLeagueFightRank(2, 0, LeagueFightProxy.SendListType.One);
			Game.GetUIManager().OpenWnd(GuildWarRankWnd.NAME, true, true, LeagueFightProxy.LeagueFightType.personageAll, EUILayer.MaxLayer);
		}
		else if (clickBtn.name.Equals("BattlePESButton"))
		{
			// The panel is activated and a self-info request sent before the tweens run forward
			// from the collapsed values.
			guildBattlePESPar.SetActive(true);

			LeagueFightProxy.SendReqSelfInfo();
			TweenAlpha ta = battlePESEff.GetComponent<TweenAlpha>();
			TweenPosition tp = battlePESEff.GetComponent<TweenPosition>();
			TweenScale ts = battlePESEff.GetComponent<TweenScale>();
			ta.ResetToBeginning();
			tp.ResetToBeginning();
			ts.ResetToBeginning();

			ta.to = 1;
			ta.from = alpha;
			ta.duration = aTime;
			ta.PlayForward();
			tp.to = move;
			tp.from = org;
			tp.duration = pTime;
			tp.PlayForward();
			ts.to = Vector3.one;
			ts.from = Vector3.one * size;
			ts.duration = mTime;
			ts.PlayForward();

            // Fills one row per city in selfInfo.wCity.
            LeagueFightProxy proxy = Facade.Instance.RetrieveProxy(LeagueFightProxy.NAME) as LeagueFightProxy;
			ShowGuildBattlePES(proxy.selfInfo.wCity);
		}
		else if (clickBtn.name.Equals("BattlePESClose"))
		{
			TweenAlpha ta = battlePESEff.GetComponent<TweenAlpha>();
			TweenPosition tp = battlePESEff.GetComponent<TweenPosition>();
			TweenScale ts = battlePESEff.GetComponent<TweenScale>();
			ta.ResetToBeginning();
			tp.ResetToBeginning();
			ts.ResetToBeginning();
			ta.to = alpha;
			ta.from = 1;
			ta.duration = aTime;
			ta.PlayForward();
			tp.to = org;
			tp.from = move;
			tp.duration = pTime;
			tp.PlayForward();
			ts.to = Vector3.one * size;
			ts.from = Vector3.one;
			ts.duration = mTime;
			ts.PlayForward();

			// The panel is deactivated after pTime, once the position tween has finished
			// reversing.
			Invoke("ClosePES", pTime);
		}
    }

	private void ClosePES()
	{
		guildBattlePESPar.SetActive(false);
	}

	public void OpenRefleshButton()
	{
		// LegionWarScene.mBol is set to 1 before the legion war scene is entered.
		LegionWarScene.mBol = 1;
		LegionWarScene factionwarScnen = Game.GetScenesManager().GetLegionWarScene();
		factionwarScnen.EnterScene(LegionWarScene.NAME);
	}

	private void SendResurrection()
	{
		if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, (int)proxy.userDead.dwBuyAliveNum))
		{
			LeagueFightProxy.SendReqBuyAlive((byte)proxy.byCityId, Buy_Alive_Type.BUY_ALIVE_DIAMOND);
		}
	}

	public void UserAlive()
	{
		// Setting -1 stops the resurrection tick at once and hides the panel without waiting for
		// zero.
		ResurrectionCountDownTime = -1;
		ResurrectionCountDownLabel.text = string.Format("");
		ResurrectionCountDownLabel.transform.parent.gameObject.SetActive(false);
	}

	private void SendClose()
	{
		((INotifier)Facade.Instance).SendNotification(NotifyTypes.LoadCompleteFadeInHead, new TopLoadingWnd.SceneLoadingFadeInEnd(FadeInSceneLoadingEnd));
	}

	private void FadeInSceneLoadingEnd()
	{
		// Mode 1 returns to the main scene, then opens the guild lobby if the player has a league
		// ID, or the guild list window plus a list request if not; modes 2 and 3 leave the city,
		// close their own window and request self info.
		if (LegionSign == 1)
		{
			PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			Game.GetUIManager().CloseWnd(GuildWarMainWnd.NAME);
			Game.GetScenesManager().ChangeScene(MainScene.NAME, null);
			Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false);
			GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
			if (proxy.playerBaseInfo.leagueID != 0)
			{
				Game.GetUIManager().OpenWnd(GuildPreLobbyWnd.NAME, true, true);
			}
			else
			{
				Game.GetUIManager().OpenWnd(GuildPreWnd.NAME, true, false);
				guildProxy.SendReqProGuildList();
			}
		}
		else if (LegionSign == 3)
		{
			LeagueFightProxy.SendReqLeaveCity();
			Game.GetUIManager().CloseWnd(PlayerLegionCityBattleWnd.NAME);
			LeagueFightProxy.SendReqSelfInfo();
		}
		else if (LegionSign == 2)
		{
			LeagueFightProxy.SendReqLeaveCity();
			Game.GetUIManager().CloseWnd(LeagueCityWnd.NAME);
			LeagueFightProxy.SendReqSelfInfo();
		}
	}

	private void ShowGuildBattlePES(List<STCityInfo> infoList)
	{
		// Row i shows city i, so the list must not be longer than guildBattleItem.
		for (int i = 0; i < infoList.Count; i++)
		{
			ShowGuilBattleItem(i, infoList[i]);
		}
	}

	private void ShowGuilBattleItem(int index, STCityInfo info)
	{
		// A city id of 0 marks an empty slot and hides its row.
		if (info.byCityId != 0)
		{
			guildBattleItem[index].SetActive(true);
			UISprite sprite = PublicFunction.GetComponentByLocalPath<UISprite>(guildBattleItem[index], "Icon");
			GuildBattleCity city = DBStore.instance.getGuildBattleCity(info.byCityId);
			// City types 3, 2 and 1 map to the map1, map2 and map3 sprites; any other type leaves
			// the sprite unchanged.
			if (city.CityType == 3)
			{
				sprite.spriteName = "SG_UI_BARMY_map1";
			}
			else if (city.CityType == 2)
			{
				sprite.spriteName = "SG_UI_BARMY_map2";
			}
			else if (city.CityType == 1)
			{
				sprite.spriteName = "SG_UI_BARMY_map3";
			}
			UILabel labelname = PublicFunction.GetComponentByLocalPath<UILabel>(guildBattleItem[index], "Name");
			labelname.text = Game.GetLanguageByKey(city.CityNameLangId);
			UILabel labeltype = PublicFunction.GetComponentByLocalPath<UILabel>(guildBattleItem[index], "Type");
			// Step 1 draws the type text in orange-red, and every other step in green.
			if (info.byCityStep == 1)
			{
				labeltype.color = new Color32(254, 105, 46, 255);
			}
			else
			{
				labeltype.color = new Color32(181, 239, 98, 255);
			}
			// A component is created with new here just to call embattleTypeLabel for the step
			// text.
			GuildWarMainWndComponent comp = new GuildWarMainWndComponent();
			labeltype.text = comp.embattleTypeLabel(info.byCityStep);
			UILabel labelnum = PublicFunction.GetComponentByLocalPath<UILabel>(guildBattleItem[index], "Num");
			labelnum.text = string.Format("[b]{0}", info.dwUserNum);
			UILabel labelHP = PublicFunction.GetComponentByLocalPath<UILabel>(guildBattleItem[index], "HP");
			// Gate HP shows as a whole percent, for example 450 of 900 gives 50%; multiplying
			// before dividing keeps part values from dropping to 0.
			labelHP.text = string.Format("[b]{0}%", info.dwGateCurrenHp * 100 / info.dwGateMaxHp);
		}
		else
		{
			guildBattleItem[index].SetActive(false);
		}
	}
}
