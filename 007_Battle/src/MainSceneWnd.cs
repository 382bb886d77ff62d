/*
 * Drives the main scene's UI: it reacts to numbered notifications and turns button clicks into
 * opened windows or requests. OnOpen takes the MainSceneWndComponent from the root object. If
 * player info is already marked updated, it refreshes the UI and all red dots right away;
 * otherwise the root stays hidden until notification 25121 arrives. GetNavSystemUpdate and
 * GetNotNavSystemUpdate read several proxies through Facade and push counts into
 * NoticeSpriteUpdate, and they also show or hide buttons in the right grid. Click handlers often
 * set a static field on another type (VIPProxy, TaskWnd) before opening a window.
 */
using System.Collections.Generic;
using CALNEREN.Interfaces;
using SanGuo.DB;

public class MainSceneWnd : BaseWnd
{
    public static string NAME = "MainSceneWnd";

    /// <summary>
    /// Null until OnOpen fetches it from WndRootGameobject. Most notification branches check it,
    /// because notifications can arrive before the window has been opened.
    /// </summary>
    public MainSceneWndComponent mMainSceneWndComp = null;
    // The ids HandleNotification acts on.
    private List<int> mListNotification = new List<int> { 25121, 1179649, 1179650, 53514, 53518, 53509, 53764, 45574, 53515, 45332,
        1179651, 1179654, 48396, 53256, 53258, 2097174, 2097176, 2097177, 2097175, 2097184, 2097185 };
    /// <summary>
    /// Static, so it is shared by every instance. OnClickPromotionsBtn clears it when the
    /// promotions window is opened.
    /// </summary>
    public static bool IsOpenAct = true;
    public static bool IsOpenTurntableCountdown = false;
    public static bool IsFromJump=false;
    public static int closeTurntableTime;
    /// <summary>
    /// Returns the same list instance on each call. Every id in it has its own branch in
    /// HandleNotification.
    /// </summary>
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    /// <summary>
    /// Picks a branch by notification.ID, and each branch acts on the main-scene component or the
    /// chat component. The three login and red-dot ids are skipped while the player proxy's
    /// hasPVESweep is true. The others only require mMainSceneWndComp to be set.
    /// </summary>
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        // Fetched once per notification, before any branch runs, because the first three branches
        // need its hasPVESweep flag.
        PlayerProxy playerData = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
        if (notification.ID == 25121)//获取全部信息
        {
            // While hasPVESweep is true, the login refresh below does not run at all, including
            // HandleNtyLoginInitInfo.
            if (playerData.hasPVESweep == false)
            {
                UnityEngine.Debug.Log("Handle GSNtyLoginInitInfo");

                // The body must be a bool; a body of any other type makes this cast throw. True
                // makes the root visible even if OnOpen had hidden it.
                bool isTaskOpen = (bool)notification.Body;
                if (isTaskOpen)
                {
                    WndRootGameobject.SetActive(true);
                    // This is the same guide check OnOpen makes. 1310729 is sent only when a top
                    // forced guide step exists and is on sub-guide index 0.
                    GuideProxy guideProxy = (GuideProxy)Facade.RetrieveProxy("GuideProxy");
                    if (guideProxy.topForceGuideStep != null && guideProxy.topForceGuideStep.curSubGuideIndex == 0)
                        SendNotification(1310729);
                }
                // Runs whether or not the body was true. It still does nothing unless both the
                // root object and the component are present.
                HandleNtyLoginInitInfo(playerData.playerBaseInfo);
            }
        }
        else if (notification.ID == 1179649)//获取重要系统红点
        {
            if (playerData.hasPVESweep == false)
            {
                UnityEngine.Debug.Log("Handle CheckNavUpdate");
                // Red dots are recomputed only while the window's root is active in the hierarchy.
                // A hidden main scene skips the work until the next refresh.
                if (mMainSceneWndComp != null && WndRootGameobject.activeInHierarchy)
                {
                    GetNavSystemUpdate();
                }
            }
        }
        else if (notification.ID == 1179650)//获取非重要系统红点
        {
            if (playerData.hasPVESweep == false)
            {
                UnityEngine.Debug.Log("Handle CheckNotNavUpdate");
                // Has the same visibility gate as the important red dots, but it runs the longer
                // GetNotNavSystemUpdate.
                if (mMainSceneWndComp != null && WndRootGameobject.activeInHierarchy)
                {
                    GetNotNavSystemUpdate();
                }
            }
        }
        else if (notification.ID == 53514)//tcp发送消息后的回调
        {
            if (mMainSceneWndComp != null)
            {
                mMainSceneWndComp.ChatWndComponent.ClearAllData10();
                mMainSceneWndComp.ChatWndComponent.ClearAllData(false);
            }
        }
        else if (notification.ID == 53518)
        {
            if (mMainSceneWndComp != null)
            {
                ChatProxy chatProxy = (ChatProxy)Facade.RetrieveProxy(ChatProxy.NAME);
                // GunMain3 picks between ClearAllData10 and ClearAllData11. ClearAllData(false)
                // runs afterwards in both cases.
                if (chatProxy.GunMain3)
                {
                    mMainSceneWndComp.ChatWndComponent.ClearAllData10();
                }
                else
                {
                    mMainSceneWndComp.ChatWndComponent.ClearAllData11();
                }
                mMainSceneWndComp.ChatWndComponent.ClearAllData(false);
            }
        }
        else if (notification.ID == 53509)//rpg数据初始化
        {
            if (mMainSceneWndComp != null)
            {
                mMainSceneWndComp.ChatWndComponent.InitRPGData();
            }
        }
        else if (notification.ID == 53764)
        {
            if (mMainSceneWndComp != null)
            {
                mMainSceneWndComp.ChatWndComponent.InitActGiftRecord();
            }
        }
        else if (notification.ID == 45574)
        {
            if (mMainSceneWndComp != null)
            {
                mMainSceneWndComp.ChatWndComponent.AckRolesShowInfo();
            }
        }
        else if (notification.ID == 53515)//tcp下发发送聊天消息
        {
            UnityEngine.Debug.Log("发送成功");
            // The log above runs even when the component is missing; only the chat update is
            // skipped.
            if (mMainSceneWndComp != null)
            {
                mMainSceneWndComp.ChatWndComponent.ClearAllData1(true);
            }
        }
        else if (notification.ID == 45332)//更新资料响应
        {
            if (mMainSceneWndComp != null)
            {
                // Reads playerBaseInfo at the moment the response is handled, so ReFresh shows the
                // latest stored profile.
                PlayerProxy player = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
                mMainSceneWndComp.ReFresh(player.playerBaseInfo);
            }
        }
        else if (notification.ID == 1179651)//插件系统反馈获取到的领取数据
        {
            // Ids 1179651, 1179654 and 48396 all end in SetMajorDoorplateUIStatus, so any of them
            // re-evaluates the same doorplate state.
            if (mMainSceneWndComp != null)
            {
                mMainSceneWndComp.SetMajorDoorplateUIStatus();
            }
        }
        else if (notification.ID == 1179654)//插件系统反馈领取成功
        {
            if (mMainSceneWndComp != null)
            {
                mMainSceneWndComp.SetMajorDoorplateUIStatus();
            }
        }
        else if (notification.ID == 48396)//充值请求小红点(前端算的)
        {
            if (mMainSceneWndComp != null)
            {
                mMainSceneWndComp.SetMajorDoorplateUIStatus();
            }
        }
        else if (notification.ID == 53256)//反馈广告领取状态
        {
            if (mMainSceneWndComp != null)
            {
                mMainSceneWndComp.FinishGetBun();
            }
        }
        else if (notification.ID == 53258)//反馈状态请求
        {
            if (mMainSceneWndComp != null)
            {
                mMainSceneWndComp.SetBunState();
            }
        }
        else if (notification.ID == 2097174)//奖池
        {
            // Each of the remaining ids maps to exactly one handler on the component, and the
            // component re-checks its own button state there.
            if (mMainSceneWndComp != null)
            {
                mMainSceneWndComp.handleLotteryBtn();
            }
        }
        else if (notification.ID == 2097176)//浴火重生
        {
            if (mMainSceneWndComp != null)
            {
                mMainSceneWndComp.handleActiveRecruitBtn();
            }
        }
        else if (notification.ID == 2097177)//幸运大转盘
        {
            if (mMainSceneWndComp != null)
            {
                mMainSceneWndComp.handleActiveTableBtn();
            }
        }
        else if (notification.ID == 2097175)
        {
            if (mMainSceneWndComp != null)
            {
                mMainSceneWndComp.SetSnowManState();
            }
        }
        else if (notification.ID == 2097184)
        {
            if (mMainSceneWndComp != null)
            {
                mMainSceneWndComp.handleSevenTaskBtn();
            }
        }
        else if (notification.ID == 2097185)
        {
            if (mMainSceneWndComp != null)
            {
                mMainSceneWndComp.handleActiveShopBtn();
            }
        }
    }

    /// <summary>
    /// Pushes counts for skill, hero, equip, embattle, relics and task into NoticeSpriteUpdate,
    /// always with true as the third argument, which GetNotNavSystemUpdate leaves out. The skill
    /// count is only pushed when SkillTreeProxy.IsOpen() is true, so a closed skill tree keeps its
    /// previous marker.
    /// </summary>
    private void GetNavSystemUpdate()
    {
        SkillTreeProxy data = (SkillTreeProxy)Facade.RetrieveProxy(SkillTreeProxy.NAME);
        if (data.IsOpen())
        {
            mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_SKILL, data.CheckSkillUpdate(), true);
        }

        //英雄升级
        HeroProxy heroLevelUpData = (HeroProxy)Facade.RetrieveProxy(HeroProxy.NAME);
        //神器升级
        RelicsProxy relicsData = (RelicsProxy)Facade.RetrieveProxy(RelicsProxy.NAME);
        // HeroOperation and EmbattleBl are method calls, but EquipOperation is read as a member.
        // All three come from the same HeroProxy instance.
        mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_HERO, heroLevelUpData.HeroOperation(), true);
        mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_EQUIP, heroLevelUpData.EquipOperation, true);
        mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_EMBATTLE, heroLevelUpData.EmbattleBl(), true);
        mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.Up_RELICS, relicsData.RelicsOperation(), true);

        TaskProxy taskProxy = (TaskProxy)Facade.RetrieveProxy("TaskProxy");
        mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_TASK, taskProxy.CheckTaskUpdata(), true);
    }

    /// <summary>
    /// Recomputes every non-navigation marker. Several of them also toggle a button's visibility,
    /// and each toggle is followed by rightGrid.Reposition() so the remaining buttons close up. The
    /// order matters only because promotionsProxy, heroRecruitProxy and vipProxy are fetched in
    /// earlier blocks and reused further down.
    /// </summary>
    private void GetNotNavSystemUpdate()
    {
        //邮箱
        MailProxy mailProxy = (MailProxy)Facade.RetrieveProxy(MailProxy.NAME);
        mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_MAIL, mailProxy.CheckMailUpdate());

        //酒馆
        HeroRecruitProxy heroRecruitProxy = (HeroRecruitProxy)Facade.RetrieveProxy(HeroRecruitProxy.NAME);
        // When recruiting is not open, neither the marker nor the free-recruit check is touched.
        if (heroRecruitProxy.IsOpen())
        {
            mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_RECRUIT, heroRecruitProxy.CheckRecruitUpdate());
            // CheckRecruitUpdate is called a second time here. A result of 0 hands last_time,
            // converted to float, to CheckHeroRecruitFree.
            if (heroRecruitProxy.CheckRecruitUpdate() == 0)
            {
                mMainSceneWndComp.CheckHeroRecruitFree((float)heroRecruitProxy.heroRecInfo.last_time);
            }
        }

        MountProxy mountProxy = (MountProxy)Facade.RetrieveProxy(MountProxy.NAME);
        mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_MOUNT, mountProxy.MountOperation);

        //每日任务
        TaskProxy taskProxy = (TaskProxy)Facade.RetrieveProxy("TaskProxy");
        if (taskProxy.IsDailyTaskOpen())
        {
            mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_DAILYTASK, taskProxy.CheckDailyTaskUpdata());
        }

        //优惠活动
        PromotionsProxy promotionsProxy = (PromotionsProxy)Facade.RetrieveProxy(PromotionsProxy.NAME);
        // A PromotionsNum of 0 hides the button, and the per-activity counters below are then
        // never read.
        if (promotionsProxy.PromotionsNum == 0)
        {
            mMainSceneWndComp.promotionsBtn.SetActive(false);
            mMainSceneWndComp.rightGrid.Reposition();
        }
        else
        {
            mMainSceneWndComp.promotionsBtn.SetActive(true);
            mMainSceneWndComp.rightGrid.Reposition();
            // The marker is 1 if any one of the ten counters is non-zero. For example, only
            // ExchangeNum = 2 still gives 1; it is 0 only when all ten are 0.
            if (promotionsProxy.DailyLoginNum == 0 && promotionsProxy.AccNum == 0 && promotionsProxy.LimitNum == 0 && promotionsProxy.CostSumNum == 0 &&
                   promotionsProxy.RecruitSumNum == 0 && promotionsProxy.SingleDayCostNum == 0 && promotionsProxy.DailyPayNum == 0 && promotionsProxy.ExchangeNum == 0 &&
                   promotionsProxy.equipBuyBaseNum == 0 && promotionsProxy.equipBuyRankNum == 0)
            {
                mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_PROMOTIONS, 0);
            }
            else
            {
                mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_PROMOTIONS, 1);
            }
        }

        //繁星充值
        PlayerProxy playerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
        // The button is only shown here and never hidden. The marker is 1 only for status 1
        // together with rewardStatus 0; for example, status 1 with rewardStatus 1 gives 0.
        if (playerProxy.wareFareStatus != null)
        {
            mMainSceneWndComp.wareFareBtn.SetActive(true);
            mMainSceneWndComp.rightGrid.Reposition();
            if (playerProxy.wareFareStatus.status == 1 && playerProxy.wareFareStatus.rewardStatus==0)
            {
                mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UI_WARE_FARE, 1);
            }
            else
            {
                mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UI_WARE_FARE, 0);
            }
        }
		
        //vip
        if (VIPProxy.VipGiftHaveSign)
        {
            mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_VIP, 1);
        }
        else
        {
            mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_VIP, 0);
        }
		
		//每日首冲
        VIPProxy vipProxy = (VIPProxy)Facade.RetrieveProxy(VIPProxy.NAME);
        // A negative mIsFirst2 hides the daily first-charge button. Zero or above shows it and
        // passes the value itself as the marker count; for example, 0 shows the button with a
        // count of 0.
        if (vipProxy.mIsFirst2 < 0)
        {
            // Both branches check for null because firstChargeDayBtn may not exist in the
            // component. A missing button skips the marker as well.
            if (mMainSceneWndComp.firstChargeDayBtn != null)
            {
                mMainSceneWndComp.firstChargeDayBtn.SetActive(false);
                mMainSceneWndComp.rightGrid.Reposition();
            }
        }
        else
        {
            if (mMainSceneWndComp.firstChargeDayBtn != null)
            {
                mMainSceneWndComp.firstChargeDayBtn.SetActive(true);
                mMainSceneWndComp.rightGrid.Reposition();
                mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UI_FIRSTCHARGRDAY, vipProxy.mIsFirst2);
            }
        }

        //首次充值
        if (vipProxy.mIsFirst1 < 0)
        {
            if (mMainSceneWndComp.firstChargeBtn != null)
            {
                mMainSceneWndComp.firstChargeBtn.SetActive(false);
                mMainSceneWndComp.rightGrid.Reposition();
            }
        }
        else
        {
            if (mMainSceneWndComp.firstChargeBtn != null)
            {
                mMainSceneWndComp.firstChargeBtn.SetActive(true);
                mMainSceneWndComp.rightGrid.Reposition();
                mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UI_FIRSTCHARGR, vipProxy.mIsFirst1);
            }
        }

        //军团
        GuildProxy guildProxy = (GuildProxy)Facade.RetrieveProxy(GuildProxy.NAME);
        // When the guild proxy is absent, the guild marker keeps its previous value.
        if (guildProxy != null)
        {
            // Any positive mHasAward maps to 1, and zero or negative maps to 0.
            if (guildProxy.mHasAward > 0)
            {
                mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_GUILD, 1);
            }
            else
            {
                mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_GUILD, 0);
            }
        }
		
		// ContainsKey is checked first so that a missing 7001 entry skips the block instead of
		// throwing KeyNotFoundException from the indexer.
		if (promotionsProxy.PromotionISOpenDic.ContainsKey(7001) && promotionsProxy.PromotionISOpenDic[7001])
        {
            HeroRecruitProxy heroRecruitData = (HeroRecruitProxy)Facade.RetrieveProxy(HeroRecruitProxy.NAME);
            mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UI_ACTIVERECRUIT, heroRecruitProxy.CheckActiveRecxruitBox());
        }

        //回归检测
        LegionCheckpointProxy legionProxy = (LegionCheckpointProxy)Facade.RetrieveProxy(LegionCheckpointProxy.NAME);
        // The null check comes first because of short-circuit evaluation, so mCanGetSign is only
        // called on a retrieved proxy. A null proxy sets the marker to 0.
        if (legionProxy != null && legionProxy.mCanGetSign())
        {
            mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UI_BACKREWARD, 1);
        }
        else
        {
            mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UI_BACKREWARD, 0);
        }
    }

    /// <summary>
    /// Performs the full refresh that runs after the login info notification: profile, both red-dot
    /// passes, then the hero list. It needs both the root object and the component and does nothing
    /// without either.
    /// </summary>
    private void HandleNtyLoginInitInfo(PlayerBaseInfo data)
    {
        if (WndRootGameobject != null && mMainSceneWndComp != null)
        {
            mMainSceneWndComp.ReFresh(data);
            GetNavSystemUpdate();
            GetNotNavSystemUpdate();
            HeroProxy heroProxy = (HeroProxy)Facade.RetrieveProxy(HeroProxy.NAME);
            heroProxy.RefreshHeroList();
        }
    }

    /// <summary>
    /// OnOpen must run before any handler below that uses mMainSceneWndComp without a null check.
    /// When the player proxy is missing or isInfoUpdate is false, the root is hidden and only the
    /// click wiring happens. A later 25121 with a true body shows it again.
    /// </summary>
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        // The component is cached here, and most of this class reads it through this field.
        mMainSceneWndComp = WndRootGameobject.GetComponent<MainSceneWndComponent>();
        PlayerProxy playerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
        if (playerProxy != null)
        {
            if (playerProxy.isInfoUpdate)
            {
                // The root is activated before ReFresh and the red-dot passes, so the
                // activeInHierarchy gate in HandleNotification passes for later updates.
                WndRootGameobject.SetActive(true);
                mMainSceneWndComp.ReFresh(playerProxy.playerBaseInfo);
                GetNavSystemUpdate();
                GetNotNavSystemUpdate();
                GuideProxy guideProxy = (GuideProxy)Facade.RetrieveProxy("GuideProxy");
                if (guideProxy.topForceGuideStep != null && guideProxy.topForceGuideStep.curSubGuideIndex == 0)
                    SendNotification(1310729);
            }
            else
            {
                WndRootGameobject.SetActive(false);
            }
        }
        else
        {
            WndRootGameobject.SetActive(false);
        }
        // Runs on every open, even when the root was hidden, so the buttons respond once it is
        // shown.
        AddEventListener();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    /// <summary>
    /// Uses plain assignment to onClick, so each call replaces the handler rather than adding
    /// another. Reopening the window therefore does not stack callbacks. The first fifteen buttons
    /// are used without a null check, while the last five may be absent and are checked first.
    /// </summary>
    private void AddEventListener()
    {
        if (mMainSceneWndComp != null)
        {
            UIEventListener.Get(mMainSceneWndComp.testDataBtn.gameObject).onClick = OpenChat;
            UIEventListener.Get(mMainSceneWndComp.tVIPBtn.gameObject).onClick = OnClickOpentTVIP;
            UIEventListener.Get(mMainSceneWndComp.dailyTaskBtn).onClick = OpenDailyTask;
            UIEventListener.Get(mMainSceneWndComp.addPowerBtn).onClick = OnClickAddPowerBtn;
            UIEventListener.Get(mMainSceneWndComp.addStaminaBtn).onClick = OnClickAddStaminaBtn;
            UIEventListener.Get(mMainSceneWndComp.addSilverBtn).onClick = OnClickAddSilverBtn;
            UIEventListener.Get(mMainSceneWndComp.addDiamondBtn).onClick = OnClickAddDiamondBtn;
            UIEventListener.Get(mMainSceneWndComp.promotionsBtn).onClick = OnClickPromotionsBtn;
            UIEventListener.Get(mMainSceneWndComp.guildCallBtn).onClick = OnClickGuildCall;
            UIEventListener.Get(mMainSceneWndComp.CampCallBtn).onClick = OnClickCampCall;
            UIEventListener.Get(mMainSceneWndComp.lotteryBtn).onClick = OnClickLotteryBtn;
            UIEventListener.Get(mMainSceneWndComp.activeRecruitBtn).onClick = OnClickActiveRecruitBtn;
            UIEventListener.Get(mMainSceneWndComp.activeTableBtn).onClick = OnClickActiveTableBtn;
            UIEventListener.Get(mMainSceneWndComp.fiveOpenBtn).onClick = OnClickFiveOpenBtn;
            UIEventListener.Get(mMainSceneWndComp.backRewardBtn).onClick = OnClickBackRewardBtn;

            if (mMainSceneWndComp.fbShareBtn != null)
                UIEventListener.Get(mMainSceneWndComp.fbShareBtn).onClick = OnClickFBShareBtn;
            if (mMainSceneWndComp.activeShopBtn != null)
                UIEventListener.Get(mMainSceneWndComp.activeShopBtn).onClick = OnClickActiveShopBtn;
            if (mMainSceneWndComp.firstChargeBtn != null)
                UIEventListener.Get(mMainSceneWndComp.firstChargeBtn).onClick = OnClickFirstCharge;
            if (mMainSceneWndComp.firstChargeDayBtn != null)
                UIEventListener.Get(mMainSceneWndComp.firstChargeDayBtn).onClick = OnClickFirstDayCharge;
            if (mMainSceneWndComp.wareFareBtn != null) 
                UIEventListener.Get(mMainSceneWndComp.wareFareBtn).onClick = OnClickWareFare;          
        }
    }

    /// <summary>
    /// Shows one of two blur sprites according to the show argument, and hides the doorplate while
    /// the blur is shown. Both sprites are resized even when neither is visible.
    /// </summary>
    public void ShowBlurBG(bool show)
    {
        if (mMainSceneWndComp != null)
        {
            int action = 0;
            // Copies the dictionary's values so they can be indexed. Their order is the
            // dictionary's enumeration order.
            List<Rising> open = new List<Rising>(DBStore.instance.RisingDic().Values);
            int remainTime = 0;
            remainTime = Game.GetTimeManager().serverRemainTime();
            // action ends as the State of the last entry in enumeration order whose Time is below
            // remainTime. If no entry passes, action stays 0 and the second sprite is used.
            for (int i = 0; i < open.Count; i++)
            {
                if (remainTime > open[i].Time)
                {
                    action = open[i].State;
                }
            }
            // Only a State of exactly 1 selects the first sprite; any other value, 0 included,
            // selects the second.
            if (action == 1)
            {
                mMainSceneWndComp.blurBGSprite1.gameObject.SetActive(show);
                mMainSceneWndComp.blurBGSprite2.gameObject.SetActive(false);
            }
            else
            {
                mMainSceneWndComp.blurBGSprite1.gameObject.SetActive(false);
                mMainSceneWndComp.blurBGSprite2.gameObject.SetActive(show);
            }

            //设置其大小。
            UnityEngine.Vector2 vec = Game.GetUIManager().GetUIRootSize();
            // Each sprite is made 2 units larger than the UI root in both directions. For example,
            // a 1280 by 720 root gives 1282 by 722, with the fraction truncated by the int cast.
            mMainSceneWndComp.blurBGSprite1.width = (int)(vec.x + 2);
            mMainSceneWndComp.blurBGSprite1.height = (int)(vec.y + 2);
            mMainSceneWndComp.blurBGSprite2.width = (int)(vec.x + 2);
            mMainSceneWndComp.blurBGSprite2.height = (int)(vec.y + 2);

            // The doorplate is optional, and its visibility is always the opposite of show.
            if (mMainSceneWndComp.mainSceneDoorplate != null)
            {
                mMainSceneWndComp.mainSceneDoorplate.SetActive(!show);
            }
        }
    }

    /// <summary>
    /// 打开VIP界面
    /// </summary>
    /// <param name="obj">GameObject</param>
    /// <returns>无</returns>
    public void OnClickOpentTVIP(UnityEngine.GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // The static flag is set before OpenWnd so it is already in place when the window opens.
        // OnClickAddDiamondBtn opens the same window with the flag set to true.
        VIPProxy.mPanelRechargeSign = false;
        Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME, true, true, null, EUILayer.MaxLayer);
    }

    /// <summary>
    /// This is the callback handed over in OpenHeroTrial. The scene switch happens here, not in the
    /// click handler.
    /// </summary>
    public void ToTrialSceneFadeInSceneLoadingEnd()
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        HeroTrialScene heroTrial = Game.GetScenesManager().GetHeroTrialScene();
        heroTrial.EnterScene(HeroTrialScene.NAME);
    }

    public void ToGetStarSceneFadeInSceneLoadingEnd()
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        var getStar = Game.GetScenesManager().GetGetStarScene();
        getStar.EnterScene(GetStarScene.NAME);
    }

    /// <summary>
    /// 点击“英雄试炼”按钮
    /// </summary>
    /// <param name="go">GameObject</param>
    /// <returns>无</returns>
    public void OpenHeroTrial(UnityEngine.GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // Does not change scene itself. It sends 1245186 with ToTrialSceneFadeInSceneLoadingEnd
        // wrapped as a TopLoadingWnd.SceneLoadingFadeInEnd delegate.
        Facade.SendNotification(1245186, new TopLoadingWnd.SceneLoadingFadeInEnd(ToTrialSceneFadeInSceneLoadingEnd));
    }

    /// <summary>
    /// 打开宝箱和天赋卡刮奖面板
    /// </summary>
    /// <returns>无</returns>
    public void OpenMagicalBoxAndTalentChooseCardPanel()
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // Uses the component without a null check, so it assumes OnOpen has already run.
        mMainSceneWndComp.magicalBoxAndTalentChooseCard.SetActive(true);
    }

    /// <summary>
    /// 点击“取星”按钮
    /// </summary>
    /// <param name="go">GameObject</param>
    /// <returns>无</returns>
    public void OpenGetStar(UnityEngine.GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // Follows the same pattern as OpenHeroTrial, but hands over the get-star scene callback.
        this.Facade.SendNotification(1245186, new TopLoadingWnd.SceneLoadingFadeInEnd(ToGetStarSceneFadeInSceneLoadingEnd));
    }

    /// <summary>
    /// 打开聊天界面
    /// </summary>
    /// <param name="go">GameObject</param>
    /// <returns>无</returns>
    public void OpenChat(UnityEngine.GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        mMainSceneWndComp.OpenChat();        
    }

    /// <summary>
    /// 点击体力购买页面 添加体力
    /// </summary>
    /// <param name="obj">体力购买GameObject</param>
    /// <returns>无</returns>
    public void OnClickAddPowerBtn(UnityEngine.GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // The three add buttons for power, stamina and silver all send 1114116, each with a
        // different integer body: 3, 4 and 2.
        SendNotification(1114116, 3);//准备购买资源类型
    }

    /// <summary>
    /// 点击体力购买页面 添加体力
    /// </summary>
    /// <param name="obj">体力购买GameObject</param>
    /// <returns>无</returns>
    public void OnClickAddStaminaBtn(UnityEngine.GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        SendNotification(1114116, 4);
    }

    /// <summary>
    /// 点击银币购买页面 添加银币
    /// </summary>
    /// <param name="obj">银币购买GameObject</param>
    /// <returns>无</returns>
    public void OnClickAddSilverBtn(UnityEngine.GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        SendNotification(1114116, 2);
    }

    /// <summary>
    /// 点击钻石购买页面 添加钻石
    /// </summary>
    /// <param name="obj">钻石购买GameObject</param>
    /// <returns>无</returns>
    public void OnClickAddDiamondBtn(UnityEngine.GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // The VIP window opens only when PlayerInfoCheck returns true for the diamond attribute
        // with the arguments 1 and false. Otherwise only the sound plays.
        if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, 1, false))
        {
            VIPProxy.mPanelRechargeSign = true;
            Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME, true, true, null, EUILayer.MaxLayer);
        }
    }

    /// <summary>
    /// 打开任务界面
    /// </summary>
    /// <param name="go">任务GameObject</param>
    /// <returns>无</returns>
    public void OpenDailyTask(UnityEngine.GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // The static task type is set before the request and the window, so TaskWnd starts on the
        // daily tab.
        TaskWnd.s_taskType = TaskProxy.TaskType.DailyTask;
        TaskProxy mTaskProxy = (TaskProxy)Facade.RetrieveProxy("TaskProxy");
        mTaskProxy.SendReqDailyTaskList();
        Game.GetUIManager().OpenWnd(TaskWnd.NAME, true, true, null, EUILayer.MaxLayer);
    }

    /// <summary>
    /// 点击优惠活动 
    /// </summary>
    /// <param name="go">GameObject</param>
    /// <returns>无</returns>
    void OnClickPromotionsBtn(UnityEngine.GameObject go)
    {
        // The flag and the marker are cleared at click time, before any server response. The next
        // GetNotNavSystemUpdate recomputes the marker from the promotion counters.
        IsOpenAct = false;
        mMainSceneWndComp.NoticeSpriteUpdate(UpdateSytemType.UP_PROMOTIONS, 0);
        Game.GetAudioManager().PlayUIAudio(1001);
        Game.GetUIManager().OpenWnd(PromotionsWnd.NAME, true, true, null, EUILayer.MaxLayer);
        PromotionsProxy.SendReqGMTActiveList();
    }

    void OnClickFirstCharge(UnityEngine.GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // OnClickFirstCharge and OnClickFirstDayCharge open the same window and differ only in
        // mOpenAct: 1 here, 2 in the daily variant.
        VIPProxy.mOpenAct = 1;
        Game.GetUIManager().OpenWnd(PlayerFirstWnd.NAME, true,false, null, EUILayer.MaxLayer);
    }

    void OnClickFirstDayCharge(UnityEngine.GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        VIPProxy.mOpenAct = 2;
        Game.GetUIManager().OpenWnd(PlayerFirstWnd.NAME, true, false, null, EUILayer.MaxLayer);
    }

    void OnClickWareFare(UnityEngine.GameObject go)
    {
        // Unlike the other handlers, this one plays no click sound.
        Game.GetUIManager().OpenWnd(WareFareWnd.NAME, true, false, null, EUILayer.MaxLayer);
    }

    /// <summary>
    /// 点击龙争虎斗
    /// </summary>
    /// <param name="obj">GameObject</param>
    /// <returns>无</returns>
    void OnClickCampCall(UnityEngine.GameObject obj)
    {
        PlayerProxy playerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
        PlayerBaseInfo playerBaseInfo = playerProxy.playerBaseInfo;
        // The level gate compares against camp base entry 74, parsed from its string Value. A
        // value that is not an integer makes int.Parse throw.
        if (playerBaseInfo.level >= int.Parse(DBStore.instance.getCampBase(74).Value))//龙争虎斗
        {
            // The remainder by 86400 is a position within a 24-hour span of seconds. For example,
            // 90000 gives 3600. The window opens only when that remainder is at or above entry 204
            // and at or below entry 205.
            if (Game.GetTimeManager().serverRemainTime() % 86400 < int.Parse(DBStore.instance.getCampBase(204).Value))
            {
                Facade.SendNotification(1114117, Game.GetLanguageByKey("CampUI00000010"));
                return;
            }
            if (Game.GetTimeManager().serverRemainTime() % 86400 > int.Parse(DBStore.instance.getCampBase(205).Value))
            {
                Facade.SendNotification(1114117, Game.GetLanguageByKey("CampUI00000010"));
                return;
            }
            Game.GetUIManager().OpenWnd(PlayerCampNewBattleWnd.NAME, false, false, null, EUILayer.MaxLayer);
            // The new battle window is opened before PlayerCampMainWnd is closed.
            Game.GetUIManager().CloseWnd(PlayerCampMainWnd.NAME, false);
        }
        else
        {
            // The same entry 74 value is formatted into the localized open-level message.
            Facade.SendNotification(1114117, (string.Format(Game.GetLanguageByKey("OpenLevel10001"), int.Parse(DBStore.instance.getCampBase(74).Value))));
            return;
        }
    }

    void OnClickGuildCall(UnityEngine.GameObject obj)
    {
        PlayerProxy playerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
        GuildProxy guildProxy = (GuildProxy)Facade.RetrieveProxy(GuildProxy.NAME);
        // The player's level must be at least guild base entry 68, and the guild's server level
        // must be at least entry 87. Failing either check sends a localized message with the
        // required value and returns early.
        if (int.Parse(DBStore.instance.getGuildBase(68).Value) > playerProxy.level)
        {
            Facade.SendNotification(1114117, Game.GetLanguageByKey("GuildBattleDes00006", DBStore.instance.getGuildBase(68).Value));
            return;
        }
        if (int.Parse(DBStore.instance.getGuildBase(87).Value) > guildProxy.lobbyGuildInfo.serverInfo.level)//军团战
        {
            Facade.SendNotification(1114117, Game.GetLanguageByKey("GuildBattleDes00005", DBStore.instance.getGuildBase(87).Value));
            return;
        }
        Game.GetAudioManager().PlayUIAudio(1001);
        // Only once both gates pass does the click sound play and the two requests go out: self
        // info, then the member list with argument 0.
        LeagueFightProxy.SendReqSelfInfo();
        if (guildProxy != null)
        {
            guildProxy.SendReqGuildMemberList(0);
        }
    }

    //点击奖池
    void OnClickLotteryBtn(UnityEngine.GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        LotteryProxy.SendReqGetRecruitInfo();
        // The recruit info request is sent before the lottery window opens.
        Game.GetUIManager().OpenWnd(LotteryWnd.NAME, true, false, null, EUILayer.MaxLayer);
    }

    //点击浴火
    void OnClickActiveRecruitBtn(UnityEngine.GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // The order is the reverse of the lottery handler: the window opens first, then the active
        // recruit info request is sent.
        Game.GetUIManager().OpenWnd(HeroRecruitWnd.NAME, true, true, null, EUILayer.MaxLayer);
        HeroRecruitProxy.SendReqActiveRecruitInfo();
    }

    void OnClickActiveTableBtn(UnityEngine.GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        Game.GetUIManager().OpenWnd(PlayerTurntableWnd.NAME, true, false, null, EUILayer.MaxLayer);
    }

    //点击7日嘉年华
    void OnClickFiveOpenBtn(UnityEngine.GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // The task type is set to SevenOpenTask, but SevenTaskWnd is opened here, and the request
        // follows the open.
        TaskWnd.s_taskType = TaskProxy.TaskType.SevenOpenTask;
        TaskProxy mTaskProxy = (TaskProxy)Facade.RetrieveProxy("TaskProxy");
        Game.GetUIManager().OpenWnd(SevenTaskWnd.NAME, true, false, null, EUILayer.MaxLayer);
        mTaskProxy.SendReqSevenDayTasks();
    }

    /// <summary>
    /// 打开回归礼包界面
    /// </summary>
    /// <param name="obj">回归礼包GameObject</param>
    /// <returns>无</returns>
    void OnClickBackRewardBtn(UnityEngine.GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        Game.GetUIManager().OpenWnd(PlayerBackGiftWnd.NAME, true, true, null, EUILayer.MaxLayer);
    }

    /// <summary>
    /// 点击Facebook按钮
    /// </summary>
    /// <param name="go">GameObject</param>
    /// <returns>无</returns>
    void OnClickFBShareBtn(UnityEngine.GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        FBShareProxy fBShareProxy = (FBShareProxy)Facade.RetrieveProxy(FBShareProxy.NAME);
        // The share info request is sent before the share window opens.
        fBShareProxy.SendReqShareInfo();
        Game.GetUIManager().OpenWnd(FBShareWnd.NAME, true, true, null, EUILayer.MaxLayer);
    }

    void OnClickActiveShopBtn(UnityEngine.GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        Game.GetUIManager().OpenWnd(ActiveShopWnd.NAME, true, true, null, EUILayer.MaxLayer);
        // The shop window is opened first and the shop info request follows. This button is wired
        // only when activeShopBtn exists.
        ActiveShopProxy.SendReqShopInfo();
    }
}
