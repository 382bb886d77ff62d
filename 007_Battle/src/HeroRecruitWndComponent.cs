/*
 * Drives the hero recruitment window: Awake reads draw prices, replacement-item ids and the two
 * preview hero lists from DBStore, Start wires the buttons and the back key, and
 * ShowHeroRecruitWndInfo fills the hall from the server's recruit info. Draw handlers try, where
 * they apply, a free draw, then a replacement item, then diamonds, before sending a request. The
 * shared sendNews flag blocks further requests until ShowHeroModleWnd receives a result and clears
 * it. Update counts the timers down every frame, while InvockRepead, started by InvokeRepeating,
 * redraws cost and timer labels once a second. Results and previews are drawn by cameras into new
 * RenderTextures shown on UITextures, with the hall object main hidden meanwhile.
 */
using UnityEngine; 
using System.Collections.Generic; 
using System;
using SanGuo.Protocol;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DB;

public class HeroRecruitWndComponent : MonoBehaviour 
{
    public HeroRecruitCamera recruitCamera;
    //限时招将3
    public UILabel icon_tlimitName;
    public GameObject iconList_tlimit;
    public UILabel diamondAll;		//钻石总数
    public UILabel diaUseOne_tlimit, diaUseTen_tlimit;
    public UILabel purpleTimeLable_tlimit;
    public UILabel time;
    public UILabel diaUseOne;
    public UILabel diaUseTen;
    public UILabel counttime_limit;
    public UILabel purpleTimeLable;
    public GameObject main;   //界面
    //正常开放 5 
    public GameObject heroTipsObj;	//将领列表(武将tip)【将领列表】
    public GameObject normalTipsBtn;      //正将领列表绑定按钮
    public GameObject tipsBtn;      //限时将领列表绑定按钮
    public GameObject heroTipsBGSprite;	//将领列表背景
    [HideInInspector]
    public float countDown = 0.0f; // 单抽Cue时间 2,3
    [HideInInspector]
    public bool isFree = false;
    /// <summary>
    /// Event timer in seconds, taken from last_timeEvent and lowered by Update while positive, so
    /// it can end slightly below zero.
    /// </summary>
    float countDown_limit = 0f;

    /// <summary>
    /// Guard against duplicate requests: each draw handler sends only while this is false and then
    /// sets it, and only ShowHeroModleWnd resets it when results arrive.
    /// </summary>
    public bool sendNews = false;

    public Camera camera;             //整体绘制摄像机
    public GameObject one;          //进场动画 单抽
    public GameObject ten;           //进场动画 10抽
    public GameObject purplewnd;       //进场动画  紫色预览
    public GameObject oneTenShare;         //获取道具，绘制在纹理
    //正常开放 3
    public GameObject oneBtn, tenBtn;			//单将按钮
    //限时招将 2
    public GameObject oneBtn_limit, tenBtn_limit;		//10将按钮
    //关闭按钮 2
    public GameObject closeBtn;		//关闭按钮
    public GameObject closeBgBtn;		//关闭遮罩层按钮

    public GameObject threeDCity;
    public UITexture threeDRenderTex;
    public Camera threeDCamara;
    public GameObject limitRecruitWnd;
    //主城天空盒子
    public UITexture bg_day;
    public UITexture bg_night;

    //10抽费用
    [HideInInspector]
    public int m_tenUse;
    [HideInInspector]
    public int m_oneUse;
    [HideInInspector]
    public int m_tenUseEv;
    [HideInInspector]
    public int m_oneUseEv;
    [HideInInspector]
    public int m_tenUseAc;
    [HideInInspector]
    public int m_oneUseAc;

    //单抽招将道具和限时招将道具
    public Int32 oneReplaceItemID = 0;
    public Int32 oneEvReplaceItemID = 0;
    Int32 oneReplaceItemCount = 0;
    Int32 oneEvReplaceItemCount = 0;
    //召唤类型
    bool isEvent = false; //是否限时

    public PUIWrapContent puiw;
    /// <summary>
    /// Hero ids shown in the preview lists for normal and limited recruiting, split from
    /// comma-separated DB values in Awake.
    /// </summary>
    private List<int> normalHeros = new List<int>();
    private List<int> limitHeros = new List<int>();
    
    /// <summary>
    /// Points at whichever of normalHeros or limitHeros was opened last; InitHeroData indexes into
    /// it, so it must be set before the wrap content is built.
    /// </summary>
    private List<int> willShowHeros;
    private List<uint> previewHeroID = new List<uint>();

    /// <summary>
    /// Level passed to the VIP tip and VIP window when the event draw buttons are locked.
    /// </summary>
    int recruitOpenLV = 5;
    void Awake()
    {
        //获取价格
        SanGuo.DB.RecruitBase recruitData1 = DBStore.instance.getRecruitBase(3);
        Int32.TryParse(recruitData1.Value, out m_tenUse);
        RecruitBase recruitData2 = DBStore.instance.getRecruitBase(2);
        Int32.TryParse(recruitData2.Value, out m_oneUse);
        //限时招
        RecruitBase recruitDataEv1 = DBStore.instance.getRecruitBase(8);
        Int32.TryParse(recruitDataEv1.Value, out m_tenUseEv);
        RecruitBase recruitDataEv2 = DBStore.instance.getRecruitBase(7);
        Int32.TryParse(recruitDataEv2.Value, out m_oneUseEv);
        //替代道具
        RecruitBase recruitdataEvitemEv1 = DBStore.instance.getRecruitBase(21);
        Int32.TryParse(recruitdataEvitemEv1.Value, out oneEvReplaceItemID);
        RecruitBase recruitdataitemEv1 = DBStore.instance.getRecruitBase(20);
        Int32.TryParse(recruitdataitemEv1.Value, out oneReplaceItemID);
        //活动招
        ActiveRecruitbase recruitDataAc1 = DBStore.instance.getActiveRecruitbase(3);
        Int32.TryParse(recruitDataAc1.Value, out m_tenUseAc);
        ActiveRecruitbase recruitDataAc2 = DBStore.instance.getActiveRecruitbase(2);
        Int32.TryParse(recruitDataAc2.Value, out m_oneUseAc);

        Vector2 UIRootSize = Game.GetUIManager().GetUIRootSize();
        #region 年夜版
        int bgflag = 0;
        //当前年夜版时段
        List<Rising> RisingList = new List<Rising>(DBStore.instance.RisingDic().Values);

        int nowTime = 0;
        nowTime = Game.GetTimeManager().serverRemainTime();
        for (int i = 0; i < RisingList.Count; i++)
        {
            if (nowTime > RisingList[i].Time)
            {
                bgflag = RisingList[i].State;
            }
        }
        //背景自适应
        if (bgflag == 1)
        {
            bg_day.gameObject.SetActive(true);
            bg_night.gameObject.SetActive(false);
            // The texture is sized 8 units larger than the UI root in each direction, presumably
            // so no edge shows on any screen size.
            bg_day.SetDimensions((int)UIRootSize.x + 8, (int)UIRootSize.y + 8);
        }
        else if (bgflag == 2)
        {
            bg_day.gameObject.SetActive(false);
            bg_night.gameObject.SetActive(true);
            bg_night.SetDimensions((int)UIRootSize.x + 8, (int)UIRootSize.y + 8);
        }

        #endregion


        #region 武将列表活动，正常招将开放显示的人，限时招将开放显示的人
        // Both preview lists are null-checked; a missing row keeps the list empty, so the matching
        // tips window shows no heroes.
        RecruitBase tipsHeros1 = DBStore.instance.getRecruitBase(34);
        if (tipsHeros1 != null)
        {
            normalHeros.Clear();
            CommonFunc.StringSplitListValue<int>(tipsHeros1.Value, normalHeros, ',');
        }

        RecruitBase tipsHeros2 = DBStore.instance.getRecruitBase(35);
        if (tipsHeros2 != null)
        {
            limitHeros.Clear();
            CommonFunc.StringSplitListValue<int>(tipsHeros2.Value, limitHeros, ',');
        }

        #endregion
    }

    /// <summary>
    /// Walks the whole subtree depth first and moves every descendant, but not tran itself, to the
    /// Player layer so the recruit cameras render the 3D city.
    /// </summary>
    void recursionForObj(Transform tran)
    {
        int count = tran.childCount;
        for (int i = 0; i < count; i++)
        {
            tran.GetChild(i).gameObject.layer = LayerMask.NameToLayer("Player");
            if (tran.GetChild(i).childCount > 0)
            {
                recursionForObj(tran.GetChild(i));
            }
        }
    }
    // Use this for initialization
    void Start()
    {
        addEventLisener();
        // Runs once after Awake, so listeners are bound and the city layers set before the player
        // can click anything.
        recursionForObj(threeDCity.transform);
    }

    // Update is called once per frame
    void Update()
    {
        if (countDown <= 0)
        {
            isFree = true;
        }
        else
        {
            // Plain frame-time countdown; a server refresh in ShowHeroRecruitWndInfo overwrites it
            // with the authoritative value.
            countDown -= Time.deltaTime;
        }
        if (countDown_limit > 0)
        {
            countDown_limit -= Time.deltaTime;
        }
    }

    /// <summary>
    /// Shows draw results: msg must hold exactly one hero for the single view or ten for the ten
    /// view; any other count shows the shared result texture with neither panel active, while the
    /// hall stays hidden.
    /// </summary>
    public void ShowHeroModleWnd(List<NGTRecruitHero> msg, bool isevent)
    {
        // Clearing the guard here is what lets the next draw click send a request again.
        this.sendNews = false;
        this.isEvent = isevent;
        Vector2 UIRootSize = Game.GetUIManager().GetUIRootSize();

        //取得抽将得到的物品
        GameObject mModleObj = PublicFunction.FindChildByNameInTager(this.oneTenShare, "Texture");
        if (mModleObj != null)
        {
            mModleObj.GetComponent<UITexture>().SetRect(-UIRootSize.x / 2, -6755 - UIRootSize.y / 2, UIRootSize.x, UIRootSize.y);
            // A new RenderTexture is created on every reveal and assigned to the camera. The
            // previous one is released first.
            PublicFunction.ReleaseTargetTexture(camera, "Herorecruit");
            // The texture matches the UI root size so the camera output fills the screen one to
            // one.
            RenderTexture rt = new RenderTexture((int)UIRootSize.x, (int)UIRootSize.y, LayerMask.GetMask("Player"));
            rt.name = "Herorecruit";
            mModleObj.GetComponent<UITexture>().mainTexture = rt;
            camera.targetTexture = rt;
        }
        oneTenShare.SetActive(true);

        GameObject bg = PublicFunction.FindChildByNameInTager(oneTenShare, "bg");

        //关闭大厅摄像机
        main.SetActive(false);

        // isEvent is passed on so the result view knows whether the draw was the limited one; the
        // final false and empty string are fixed for both counts.
        if (msg.Count == 1)
        {
            one.SetActive(true);
            one.GetComponent<ShowOneHeroWndComponent>().ShowOne(msg[0], isEvent, false, string.Empty);
        }
        else if (msg.Count == 10)
        {
            ten.SetActive(true);
            ten.GetComponent<ShowTenHeroWndComponent>().ShowTen(msg, isEvent, false);
        }
    }

    /// <summary>
    /// Previews one hero by id: a fresh RenderTexture is assigned to the purple view's camera and
    /// texture, and a recruit entry with this tid and status 0 is built locally, since no server
    /// result exists for a preview.
    /// </summary>
    public void ShowPurpleWnd(int tid)
    {
        Vector2 UIRootSize = Game.GetUIManager().GetUIRootSize();
        ShowPurpleHeroInfo sphif = this.purplewnd.GetComponent<ShowPurpleHeroInfo>();
        sphif.texture.SetRect(-UIRootSize.x / 2, -6755 - UIRootSize.y / 2, UIRootSize.x, UIRootSize.y);
        RenderTexture rt = new RenderTexture((int)UIRootSize.x, (int)UIRootSize.y, LayerMask.GetMask("Player"));
        rt.name = "PurpleRecruit";
        sphif.texture.mainTexture = rt;
        sphif.camera.targetTexture = rt;

        NGTRecruitHero recruitHero2 = new NGTRecruitHero();
        recruitHero2.tid = (uint)tid;
        recruitHero2.status = 0;

        //关闭大厅摄像机
        main.SetActive(false);
        purplewnd.SetActive(true);
        sphif.ShowPurPleInfo(recruitHero2, true, 0);
    }

    /// <summary>
    /// Rebuilds the hall from the server's recruit info: turns on main, the 3D city and its render
    /// texture, copies timers and purple counters, refreshes prices, fills the event icons and
    /// preview window, then starts the one-second label refresh.
    /// </summary>
    public void ShowHeroRecruitWndInfo(NGAckHeroRecruitInfo msg)
    {
        //开启大厅摄像机
        main.SetActive(true);

        threeDCity.SetActive(true);
        threeDRenderTex.gameObject.SetActive(true);
        Vector2 UIRootSize = Game.GetUIManager().GetUIRootSize();

        threeDRenderTex.SetRect(-UIRootSize.x / 2, - UIRootSize.y / 2, UIRootSize.x, UIRootSize.y);
        RenderTexture rt = new RenderTexture((int)UIRootSize.x, (int)UIRootSize.y, LayerMask.NameToLayer("Player"));
        rt.name = "HerorecruitThreeD";
        threeDRenderTex.mainTexture = rt;
        threeDCamara.targetTexture = rt;

        #region 取VIP数据
        PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        VipFunction VipFunData = SanGuo.DB.DBStore.instance.getVipFunction(mPlayerProxy.vipLevel);                      //招将次数上限 

        #endregion

        #region 招将信息

        GameObject right = PublicFunction.FindChildByNameInTager(main, "right");
        GameObject left = PublicFunction.FindChildByNameInTager(main, "left");

        left.GetComponent<TweenPosition>().enabled = true;
        right.GetComponent<TweenPosition>().enabled = true;
       
        recruitCamera.CityModelRecover(true);

        // Timers are reset from the server every time the info arrives, replacing whatever Update
        // had counted down.
        countDown = msg.last_time;
        countDown_limit = msg.last_timeEvent;
        //此处得到紫将次数 
        if (msg.purple_times == 1)
        {
            purpleTimeLable.text = Game.GetLanguageByKey("RecruitUI00000012");
        }
        else
        {
            purpleTimeLable.text = string.Format(Game.GetLanguageByKey("RecruitUI00000002"), msg.purple_times.ToString());
        }

        if (msg.event_purple_times == 1)
        {
            purpleTimeLable_tlimit.text = Game.GetLanguageByKey("RecruitUI00000017");
        }
        else
        {
            purpleTimeLable_tlimit.text = string.Format(Game.GetLanguageByKey("RecruitUI00000016"), msg.event_purple_times.ToString());
        }
        
        // Only a last_time of exactly zero marks the free draw as available right away; a positive
        // value waits for Update to count it down.
        if (msg.last_time == 0)
        {
            isFree = true;
        }
        else
        {
            isFree = false;
        }

        RefreshDia();

        if (countDown_limit > 0f)
        {
            counttime_limit.text = string.Format(Game.GetLanguageByKey("RecruitUI00000020"), PublicFunction.TransTimeSecondIntToString((int)countDown_limit));
        }
        counttime_limit.gameObject.SetActive(false);
        #endregion

        #region 活动物品图标
       
        ShowEvIconList((int)msg.event_hero_id, msg.herolen);
 
        
        #endregion


        #region 今日推荐紫将          
        //预览人物列表数量
        int previewMemberMax = msg.event_hero.Count;
        //遍历开始人物
        int myindex=0;
        // Finds the index of the current event hero; if it is not in the list, myindex stays 0 and
        // the preview centres on the first hero.
        for (int i = 0; i < msg.event_hero.Count; i++)
        {
            if (msg.event_hero[i] == msg.event_hero_id)
            {
                myindex = i;
                break;
            }
        }

         
       //加入预览英雄
        previewHeroID.Clear();
        // Builds a five-entry preview window centred on the current event hero, wrapping around
        // both ends of event_hero. Example: with 6 heroes and myindex 0 it takes indices 4, 5, 0,
        // 1, 2. Shorter lists wrap as many times as needed; an empty event_hero list leaves the
        // preview empty.
        for (int i = -2; i < 3 && previewMemberMax > 0; i++ )
        {
            int temp = ((i + myindex) % previewMemberMax + previewMemberMax) % previewMemberMax;
            previewHeroID.Add(msg.event_hero[temp]);
        }
        #endregion
        // Calls InvockRepead at once and then every second, so labels show correct values without
        // waiting a full second.
        InvokeRepeating("InvockRepead", 0, 1);
    }

    //////////////////////////////////////////////////////////////////////////
    //10抽 类型为0【正常开放】
    void OncClickTenBtn(GameObject obj)
    {
        //清理碎片内存
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
        PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // Diamonds are checked only locally here; SetDiamondUse records the spend before the
        // request of type 1 is sent.
        if (mPlayerProxy.diamond >= m_tenUse)
        {
            PlayerProxy p1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            p1.SetDiamondUse(PlayerProxy.DiamondUse.TEN_RECRUIT, 1, m_tenUse);
            if (!this.sendNews)
            {
                HeroRecruitProxy.SendReqRecruit(1);
                this.sendNews = true;
            }
        }
        else
        {

            Game.GetAudioManager().PlayUIAudio(1002);
            // Not enough diamonds: plays the error sound and lets HandleTwoSure decide whether to
            // open the recharge window.
            HandleTwoSure(m_tenUse);
        }
    }
    //单抽 类型为0 【正常开放】
    void OnClickOneBtn(GameObject obj)
    {
        PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (!isFree)
        {
            if (oneReplaceItemCount > 0)
            {
                if (!this.sendNews)
                {
                    HeroRecruitProxy.SendReqRecruit(0);
                    this.sendNews = true;
                }
                return;
            }
            if (mPlayerProxy.diamond >= m_oneUse)
            {
                PlayerProxy p1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                p1.SetDiamondUse(PlayerProxy.DiamondUse.ONE_RECRUIT, 1, m_oneUse);
                if (!this.sendNews)
                {
                    HeroRecruitProxy.SendReqRecruit(0);
                    this.sendNews = true;
                }
            }
            else
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                HandleTwoSure(m_oneUse);
            }
        }
        else
        {
            isFree = false;
            // The free draw restarts the local countdown from DB row 1 right away; int.Parse
            // throws on a non-numeric value, unlike the TryParse used for prices.
            RecruitBase recruitData0 = DBStore.instance.getRecruitBase(1);
            countDown = int.Parse(recruitData0.Value);
            if (!this.sendNews)
            {
                HeroRecruitProxy.SendReqRecruit(0);
                this.sendNews = true;
            }
        }

    }
    /// <summary>
    /// Lets the guide run the normal ten-draw path without a button; the handler never uses its
    /// argument, so null is passed.
    /// </summary>
    public void RecruitGuide()
    {
        OncClickTenBtn(null);
    }

    void OnClickCloseBtn(GameObject obj)
    {
        // Pops the back-key callback pushed in addEventLisener, keeping the two calls paired each
        // time the window opens and closes.
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007);
        Game.GetUIManager().CloseWnd(HeroRecruitWnd.NAME, false);
        MainSceneWnd wnd = Facade.Instance.RetrieveMediator(MainSceneWnd.NAME) as MainSceneWnd;
        // Re-shows the main scene root only if it was hidden, so closing never toggles an already
        // visible window.
        if (wnd != null && !wnd.WndRootGameobject.activeInHierarchy)
        {
            wnd.WndRootGameobject.SetActive(true);
        }

        /// 引导结束发送 第六阶段结束消息
        GuideProxy guideProx = Facade.Instance.RetrieveProxy("GuideProxy") as GuideProxy;
        // Reports the end of guide step six only when the top forced guide step has the id checked
        // here.
        if (null != guideProx.topForceGuideStep && guideProx.topForceGuideStep.guideID == 101106)
        {
            ((INotifier)Facade.Instance).SendNotification(E_ProxyId.ty_Guide + E_GuideType.step6end);
        }
    }

    /// <summary>
    /// Called every second by InvokeRepeating to redraw the single-draw label, either as the free
    /// text or as a price plus countdown, and then the replacement-item state of both single-draw
    /// labels.
    /// </summary>
    void InvockRepead()
    {
        if (countDown_limit > 0f)
        {
            counttime_limit.text = string.Format(Game.GetLanguageByKey("RecruitUI00000020"), PublicFunction.TransTimeSecondIntToString((int)countDown_limit));
        }
        counttime_limit.gameObject.SetActive(false);
        if (isFree)
        {
            time.text = string.Empty;
            diaUseOne.text = "[b][9bed53]" + Game.GetLanguageByKey("RecruitUI00000018");
            GameObject item0 = PublicFunction.FindChildByNameInTager(diaUseOne.gameObject, "diamond");
            if (item0 != null)
            {
                item0.SetActive(false);
            }
            // A zero count is passed so the item sprite is cleared; the zero branch leaves the
            // label text alone, keeping the free text just set.
            changePeplaceState(diaUseOne, oneReplaceItemID, 0, false);
        }
        else
        { 
            PlayerProxy player = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            GameObject item0 = PublicFunction.FindChildByNameInTager(diaUseOne.gameObject, "diamond");
            if (item0 != null)
            {
                item0.SetActive(true);
            }
            
            // The colour tag marks whether the player can afford the draw; changePeplaceState then
            // replaces the text with an item count when replacement items are held.
            if (player.diamond>= m_oneUse)
            {
                diaUseOne.text = "[b][ffdb00]" + m_oneUse;
            }
            else
            {
                diaUseOne.text = "[b][ff0000]" + m_oneUse;
            }
            time.text = string.Format(Game.GetLanguageByKey("RecruitUI00000003"), PublicFunction.TransTimeSecondIntToString((int)countDown));
            changePeplaceState(diaUseOne, oneReplaceItemID, oneReplaceItemCount, false);
        }
        changePeplaceState(diaUseOne_tlimit, oneEvReplaceItemID, oneEvReplaceItemCount, true);
        
    }

    /// <summary>
    /// Opens the VIP window in recharge mode only when PlayerInfoCheck returns true for the diamond
    /// attribute and the needed amount.
    /// </summary>
    void HandleTwoSure(int needCount)
    {
        if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, needCount))
        {
            VIPProxy.mPanelRechargeSign = true;
            Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME, true, true, null);
        }
    }

    //显示收将图标
    void ShowEvIconList(int herotid, List<NGTCodeBackItem> itemList)
    {
        // Icons are filled only when there are exactly three slots and exactly three items; any
        // other count leaves existing slots untouched.
        if (this.iconList_tlimit.transform.childCount == 3 && itemList.Count == 3)
        {
            for (int i = 0; i < 3; i++)
            {
                ShowEvIcon(this.iconList_tlimit.transform.GetChild(i).gameObject, (int)itemList[i].tid, IconType.HeroDebrisIcon, (int)itemList[i].count);
            }
        }
        // The name label is filled but then hidden; a missing hero row skips both steps.
        Hero heroinfo = DBStore.instance.getHero(herotid);
        if (heroinfo != null)
        {
            this.icon_tlimitName.text = Game.GetLanguageByKey("RecruitUI00000014") + "-" + Game.GetLanguageByKey(heroinfo.NameID);
            this.icon_tlimitName.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Puts one icon into iconPar, reusing a child named IconPrefab(Clone) when one exists so
    /// repeated refreshes do not stack icons; if several match, the last one found is used.
    /// </summary>
    void ShowEvIcon(GameObject iconPar, Int32 heroId, IconType iconType, Int32 count)
    {
        GameObject iconModle = null;
        Transform tran = iconPar.transform;
        bool ifHaveChild = false;
        for (int i = 0; i < tran.childCount; i++)
        {
            GameObject obj = tran.GetChild(i).gameObject;
            if (obj.name == "IconPrefab(Clone)")
            {
                iconModle = Game.GetResourceManager().GetIconByKey(obj, heroId, iconType, 17, IconSize.Fine);
                ifHaveChild = true;
            }
        }
        if (!ifHaveChild)
        {
            //取得 图标模型资源
            iconModle = Game.GetResourceManager().GetIconByKey(null, heroId, iconType, 17, IconSize.Fine);
        }
        if (iconModle != null)
        {
            BoxCollider collider = iconModle.GetComponent<BoxCollider>();
            if (collider != null)
            {
                collider.enabled = true;
            }
            Transform t = iconModle.transform;
            // The icon is reparented and its local transform reset so it sits exactly on the slot
            // whatever its previous parent was.
            t.parent = iconPar.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            if (iconType == IconType.HeroDebrisIcon)
            {
                iconModle.GetComponent<UIIconManager>().SetIconCount(count);
            }
            UIEventListener.Get(iconModle).onClick = OnClickRewardIcon;
            // The fixed name is what the search loop above looks for on the next call.
            iconModle.name = "IconPrefab(Clone)";
        }
    }

    // icon单击回调
    void OnClickRewardIcon(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // A tid of 0 is treated as no item, so no tip is opened.
        if (go.GetComponent<UIIconManager>() != null && go.GetComponent<UIIconManager>().tid != 0)
        {
            VIPProxy vip = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            if (vip != null)
                vip.OpenTipById(go.GetComponent<UIIconManager>().tid);
        }
    }

    //单抽 活动类型为1
    void OnClickOneBtnEv(GameObject obj)
    {
        PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        VipFunction VipFunData = SanGuo.DB.DBStore.instance.getVipFunction(mPlayerProxy.vipLevel);                      //招将次数上限 
        if (VipFunData.OpenRecruit == 0)
        {
            ((INotifier)Facade.Instance).SendNotification(E_ProxyId.ty_GameSet + E_GameSet.WndTips, Game.GetLanguageByKeyValue("Lottery1000008", recruitOpenLV));
            // The false flag opens the VIP window in its non-recharge mode, unlike HandleTwoSure,
            // which sets it to true.
            VIPProxy.mPanelRechargeSign = false;
            Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME, true, false, recruitOpenLV);
        }
        else
        {
            //清理碎片内存
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
            PlayerProxy mPlayerProxy1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            if (oneEvReplaceItemCount > 0)
            {
                if (!this.sendNews)
                {
                    HeroRecruitProxy.SendReqEventRecruit(0);
                    this.sendNews = true;
                }
                return;
            }

            if (mPlayerProxy1.diamond >= m_oneUseEv)
            {
                PlayerProxy p1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                p1.SetDiamondUse(PlayerProxy.DiamondUse.LIMIT_ONE_RECRUIT, 1, m_oneUseEv);
                if (!this.sendNews)
                {
                    HeroRecruitProxy.SendReqEventRecruit(0);
                    this.sendNews = true;
                }
            }
            else
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                HandleTwoSure(m_oneUseEv);
            }
        }
    }
    //10抽 类型为1
    void OnClickTenBtnEv(GameObject obj)
    {
        PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        VipFunction VipFunData = SanGuo.DB.DBStore.instance.getVipFunction(mPlayerProxy.vipLevel);                      //招将次数上限 
        if (VipFunData.OpenRecruit == 0)
        {
            ((INotifier)Facade.Instance).SendNotification(E_ProxyId.ty_GameSet + E_GameSet.WndTips, Game.GetLanguageByKeyValue("Lottery1000008", recruitOpenLV));
            VIPProxy.mPanelRechargeSign = false;
            Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME, true, false, recruitOpenLV);
        }
        else
        {
            //清理碎片内存
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
            PlayerProxy player = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            if (player.diamond >= m_tenUseEv)
            {
                PlayerProxy p1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                p1.SetDiamondUse(PlayerProxy.DiamondUse.LIMIT_TEN_RECRUIT, 1, m_tenUseEv);
                if (!this.sendNews)
                {
                    HeroRecruitProxy.SendReqEventRecruit(1);
                    this.sendNews = true;
                }
            }
            else
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                HandleTwoSure(m_tenUseEv);
            }
        }
    }
    //武将预览列表 normal1 limit2
    void onClickTipsBGSprite(GameObject obj)
    {
        this.heroTipsObj.SetActive(false);
    }
    /// <summary>
    /// Assigns the list by reference, so InitHeroData reads the same list whose count sized the
    /// wrap content.
    /// </summary>
    void onClickNormalTipsBtn(GameObject obj)
    {
        heroTipsObj.SetActive(true);
        this.willShowHeros = normalHeros;
        PublicFunction.SetPUIWrapContent(puiw, true, normalHeros.Count, 2, null, InitHeroData,0);
    }

    void onClickLimitTipsBtn(GameObject obj)
    {
        heroTipsObj.SetActive(true);
        this.willShowHeros = limitHeros;
        PublicFunction.SetPUIWrapContent(puiw, true, limitHeros.Count, 2, null, InitHeroData, 0);
    }

    /// <summary>
    /// Wrap-content callback for one list cell: reuses an existing BtnIcon child or creates a new
    /// icon, resets its transform, hides extra decorations and writes the hero name coloured by its
    /// ItemColor.
    /// </summary>
    void InitHeroData(GameObject item, int index)
    {
        Transform header = item.GetComponent<Transform>();
        GameObject BtnOpenJunior = null;
        bool ifHaveChild = false;
        Int32 tid = this.willShowHeros[index];

        for (int i = 0; i < header.childCount; i++)
        {
           
            GameObject obj = header.GetChild(i).gameObject;
            if (obj.name == "BtnIcon")
            {
                BtnOpenJunior = Game.GetResourceManager().GetIconByKey(obj, tid, IconType.HeroIcon, 10, IconSize.Thick);
                ifHaveChild = true;
            }
        }
        if (!ifHaveChild)
        {
            // BtnOpenJunior is still null on this path, so a new icon is requested.
            BtnOpenJunior = Game.GetResourceManager().GetIconByKey(BtnOpenJunior, tid, IconType.HeroIcon, 10, IconSize.Thick);
        }
        BtnOpenJunior.transform.parent = item.transform;
        BtnOpenJunior.transform.localPosition = Vector3.zero;
        BtnOpenJunior.name = "BtnIcon";
        BtnOpenJunior.transform.localScale = Vector3.one;
        BtnOpenJunior.GetComponent<UIIconManager>().ShowCheckedFrame(false);
        BtnOpenJunior.GetComponent<UIIconManager>().heroQuantity.gameObject.SetActive(false);
        BtnOpenJunior.GetComponent<UIIconManager>().ShowUpgradeSp(false);
        // Added only once so dragging on an icon still scrolls the list.
        if (BtnOpenJunior.GetComponent<UIDragScrollView>() == null)
        {
            BtnOpenJunior.AddComponent<UIDragScrollView>();
        }

        Hero _IconInfo = DBStore.instance.getHero(tid);
        BtnOpenJunior.GetComponent<UIIconManager>().ActiveIconName(true);
        BtnOpenJunior.GetComponent<UIIconManager>().iconName.text = CommonDefine.NameColor(_IconInfo.ItemColor, Game.GetLanguageByKey(_IconInfo.NameID));
    }

    //刷新钻石
    public void RefreshDia()
    {
        if (!main.activeInHierarchy)
        {
            return;
        }

        PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        oneReplaceItemCount = GetBagNum(oneReplaceItemID); 
        oneEvReplaceItemCount = GetBagNum(oneEvReplaceItemID);
        diamondAll.text = "[b]" + mPlayerProxy.playerBaseInfo.diamond;
        if (mPlayerProxy.diamond >= m_oneUse)
        {
            diaUseOne.text = "[b][ffdb00]" + m_oneUse;
        }
        else
        {
            diaUseOne.text = "[b][ff0000]" + m_oneUse;
        }
        if (mPlayerProxy.diamond >= m_tenUse)
        {
            diaUseTen.text = "[b][ffdb00]" + m_tenUse;
        }
        else
        {
            diaUseTen.text = "[b][ff0000]" + m_tenUse;
        }

        if (mPlayerProxy.diamond >= m_oneUseEv)
        {
            diaUseOne_tlimit.text = "[b][ffdb00]" + m_oneUseEv;
        }
        else
        {
            diaUseOne_tlimit.text = "[b][ff0000]" + m_oneUseEv;
        }
        if (mPlayerProxy.diamond >= m_tenUseEv)
        {
            diaUseTen_tlimit.text = "[b][ffdb00]" + m_tenUseEv;
        }
        else
        {
            diaUseTen_tlimit.text = "[b][ff0000]" + m_tenUseEv;

        }
        // Called last so that a held replacement item overrides the price text just written for
        // the single-draw labels.
        changePeplaceState(diaUseOne, oneReplaceItemID, oneReplaceItemCount, false);
        changePeplaceState(diaUseOne_tlimit, oneEvReplaceItemID, oneEvReplaceItemCount, true);
    }


    /// <summary>
    /// Switches a cost label between diamond and item display: with a positive count it shows "X
    /// n", sets the item sprite chosen by isEvent and hides the diamond child; otherwise it clears
    /// the sprite and shows the diamond. Labels without an item child with a UISprite are left
    /// unchanged.
    /// </summary>
    public void changePeplaceState(UILabel changeBtn, int replaceItemID, int replaceItemCount, bool isEvent)
    {
        //单抽按钮取得钻石,限时的取得
        GameObject item0 = PublicFunction.FindChildByNameInTager(changeBtn.gameObject, "diamond");
        GameObject item = PublicFunction.FindChildByNameInTager(changeBtn.gameObject, "item");
        if (item == null || item.GetComponent<UISprite>() == null)
        {
            return;
        }

        if (replaceItemCount > 0)
        {
            changeBtn.text = string.Format("[b][ffdb00]X {0}", replaceItemCount);
            if (isEvent)
            {
                item.GetComponent<UISprite>().spriteName = "Icon_22";
            }
            else
            {
                item.GetComponent<UISprite>().spriteName = "Icon_21";
            }
            item0.SetActive(false);
        }
        else
        {
            item.GetComponent<UISprite>().spriteName = string.Empty;
            item0.SetActive(true);
        }
    }


    // 获取道具数据
    public int GetBagNum(int mValue)
    {
        int num = 0;
        PlayerBagProxy mPlayerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        foreach (var item in mPlayerBagProxy.packItems.Values)
        {
            if (item.serverInfo.tid == mValue)
            {
                num = (Int32)item.serverInfo.count;
                return num;
            }
        }
        foreach (var item in mPlayerBagProxy.heroFragmentItems.Values)
        {
            if (item.serverInfo.tid == mValue)
            {
                num = (Int32)item.serverInfo.count;
                return num;
            }
        }
        return 0;
    }

    //////////////////////////////////////////////////////////////////////////
    void addEventLisener()
    {
        //////////////////////////////////////////////////////////////////////////
        UIEventListener.Get(oneBtn).onClick = OnClickOneBtn;
        UIEventListener.Get(tenBtn).onClick = OncClickTenBtn;

        UIEventListener.Get(oneBtn_limit).onClick = OnClickOneBtnEv;
        UIEventListener.Get(tenBtn_limit).onClick = OnClickTenBtnEv;

        UIEventListener.Get(tipsBtn).onClick = onClickLimitTipsBtn;
        UIEventListener.Get(normalTipsBtn).onClick = onClickNormalTipsBtn;
        UIEventListener.Get(heroTipsBGSprite).onClick = onClickTipsBGSprite;

        UIEventListener.Get(closeBtn).onClick = OnClickCloseBtn;
        // The close button and the background mask share one handler, so both close the window the
        // same way.
        UIEventListener.Get(closeBgBtn).onClick = OnClickCloseBtn;

        // The pushed back-key callback is removed by PopKeyPressedCallBack in OnClickCloseBtn.
        Game.Instance().PushKeyPressedCallBack(() =>
            {
                OnClickCloseBtn(null);
            });
    }

}
