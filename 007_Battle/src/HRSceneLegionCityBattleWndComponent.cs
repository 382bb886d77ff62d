/*
 * Drives the in-city legion battle screen: it hooks click and drag handlers onto the scene's
 * building colliders, asks LeagueFightProxy for city state, and draws the three strong points from
 * proxy.innerCityInfo onto the doorplate labels. A repeating one-second timer polls for fresh city
 * info and runs a local start countdown. A building click records the chosen strong point
 * (chooseenv as the list index, iddata as its point id) and requests that point's user list.
 * InitDataMainScene then opens the popup, and InitPropsList and InitItemDataMain fill a paged list
 * of up to five rows. From that list the player occupies the point, places a copy or challenges a
 * listed user. Every popup request sends the city id with the stored iddata, so the buttons act on
 * whichever point the last building click chose.
 */
using UnityEngine;
using System;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo;
using SanGuo.DB;
using SanGuo.Live;

public class HRSceneLegionCityBattleWndComponent : MonoBehaviour
{

    /// <summary>
    /// Shared league-fight state; innerCityInfo, userInfoList, countDown and the static request
    /// senders all go through it, and it is fetched once in Start.
    /// </summary>
    private LeagueFightProxy proxy;
    /// <summary>
    /// Looked up in Start only to read playerBaseInfo into info.
    /// </summary>
    private PlayerProxy proxy1;
    /// <summary>
    /// The local player's base info, used to compare league ids against each point's defending
    /// league and user ids against list rows.
    /// </summary>
    private PlayerBaseInfo info;

    /// <summary>
    /// Recycled list in the popup; InitPropsList sets its row count (1 to 5) and InitItemDataMain
    /// fills each row.
    /// </summary>
    public PUIWrapContent wrap;

    public UILegionWarCommonPart mUILegionWarCommonPart;
    public GuildWarCityRank mGuildWarCityRank;

    /// <summary>
    ///弹出的阵营选择界面
    /// </summary>
    private GameObject mPopPanel;

    /// <summary>
    /// 寻找
    /// </summary>
    private GameObject mFind;

    private UILabel mFindLabel;

    ///<summary>
    ///关闭阵营选择界面按钮
    /// </summary>
    public GameObject mCloseOccupationData;

    /// <summary>
    /// Seconds left before the inner fight starts, counted down locally by fiveSecondRun. Zero
    /// means no countdown is running. 99999 marks a countdown that already finished, and InitData1
    /// then stops copying the server value, so the countdown runs at most once while this component
    /// lives.
    /// </summary>
    private uint dwInnerStartCountDown;
    private LeagueFightProxy.UserInfoList mUserInfoList;//按钮状态列表;

    // 城市界面UI列表
    public Transform[] LegionCityUIs;

    // 占领选择/时候显示
    public bool UseSelfData = true;

    /// <summary>
    /// Registers DealClickUIButton on every BoxCollider under this object, including inactive ones,
    /// and on every BoxCollider under the scene object "Build". It also resolves the popup and find
    /// widgets by path and sends the first inner-city info request. Finally it starts the
    /// one-second poll, so the proxy must already hold a valid byCityId and innerCityInfo when
    /// Start runs.
    /// </summary>
    private void Start()
    {

        // Passing true includes inactive children, so buildings hidden at start still get handlers
        // when shown later.
        BoxCollider[] mBuildings = gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider building in mBuildings)
        {
            UIEventListener listener = UIEventListener.Get(building.gameObject);
            listener.onClick = DealClickUIButton;
            //拖拽事件

            listener.onDrag = DealDragUIButton;
        }
        // The result is only checked for presence and logged; nothing else here uses it.
        GameObject gameobj = GameObject.Find("AllCameras");
        if (gameobj != null)
        {
        }
        else
        {
            Debug.LogWarning("MajorMoveCamera3 is null !!");
        }

        proxy = Facade.Instance.RetrieveProxy(LeagueFightProxy.NAME) as LeagueFightProxy;
        proxy1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        info = proxy1.playerBaseInfo;
        //town procedure
        GameObject proObj = GameObject.Find("Build");
        if (proObj != null)
        {
            // These colliders get click handling only; the building names matched in
            // DealClickUIButton come from here.
            BoxCollider[] mBuildngs = proObj.gameObject.GetComponentsInChildren<BoxCollider>(true);
            foreach (BoxCollider building in mBuildngs)
            {
                UIEventListener listener = UIEventListener.Get(building.gameObject);
                listener.onClick = DealClickUIButton;
            }
            // Kept for LateUpdate, which pushes LegionCityUIs to the doorplate every frame; it
            // stays null when "Build" is missing, and LateUpdate then does nothing.
            majorDoorplate = proObj.GetComponent<LegionDoorplate>();
        }
        else
        {
            Debug.LogWarning("Build is null !!");
        }
        mPopPanel = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "MainPanel/popPanel").gameObject;

        mFind = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "MainPanel/Find").gameObject;

        mFindLabel = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "MainPanel/Find/GameObject/Label");

        mCloseOccupationData = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "MainPanel/popPanel/BG/CloseOccupationData").gameObject;

        // The popup starts hidden; InitDataMainScene shows it and the close button hides it again.
        mPopPanel.gameObject.SetActive(false);

        LeagueFightProxy.SendReqInnerCityInfo((byte)proxy.byCityId);

        UILabel mSelfBattle = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "MainPanel/LegionWarCommonPart/TopLeft/Label");

        // The same bySelfState check is repeated in InitData1 so the top-left label follows later
        // server updates.
        if (proxy.innerCityInfo.bySelfState == 1)
        {
            mSelfBattle.gameObject.SetActive(true);
        }
        else
        {
            mSelfBattle.gameObject.SetActive(false);
        }

        // Called every 1 second from the start, despite the method's name; CloseInvoke stops it.
        InvokeRepeating("fiveSecondRun", 0, 1);
    }

    /// <summary>
    /// Each tick is skipped entirely while proxy.IsBattle is true. Otherwise it re-requests city
    /// info when at least 5 server-time units have passed since the last one and the player is
    /// still in the inner-city step. It then advances the local countdown. Example: with a
    /// countdown of 3, the label shows 3, 2 and 1 on three ticks; the value then reaches 0 and
    /// becomes 99999, one more info request is sent, and the find banner hides.
    /// </summary>
    private void fiveSecondRun()
    {
        if (proxy.IsBattle)
        {
            return;
        }

        if (Game.GetTimeManager().serverTime - proxy.InnerCityInfoTime >= 5 && proxy.playerCityStep == LeagueFightProxy.CityStep.Innercity)
        {
            LeagueFightProxy.SendReqInnerCityInfo((byte)proxy.byCityId);
        }

        // 99999 is excluded because it marks a finished countdown and not real seconds left.
        if (this.dwInnerStartCountDown > 0 && this.dwInnerStartCountDown != 99999)
        {
            //计时
            if (!mFind.activeSelf)
            {
                mFind.SetActive(true);
            }
            mFindLabel.text = string.Format(Game.GetLanguageByKey("GuildBattleTitle00013"), this.dwInnerStartCountDown);

            // Decremented after the label is drawn, so the label shows the value from before this
            // tick.
            this.dwInnerStartCountDown--;

            if (this.dwInnerStartCountDown == 0)
            {
                // The sentinel replaces 0 so InitData1 no longer reloads the server countdown and
                // restarts the banner.
                this.dwInnerStartCountDown = 99999;
                LeagueFightProxy.SendReqInnerCityInfo((byte)proxy.byCityId);

                if (mFind.activeSelf)
                {
                    mFind.SetActive(false);
                }
            }
        }
    }


    /// <summary>
    /// Stops the repeating poll started in Start, which halts both the city-info refresh and the
    /// local countdown.
    /// </summary>
    public void CloseInvoke()
    {
        CancelInvoke("fiveSecondRun");
    }
    void Update()
    {

    }
 
    
    //设置UI大小
    public void SetUISize(float size)
    {
        // Scales every city UI uniformly; e.g. size 0.5 halves each axis. The array must be filled
        // in the inspector, because a null entry would fail here.
        for (int i = 0; i < LegionCityUIs.Length; i++)
        {
            LegionCityUIs[i].transform.localScale = Vector3.one * size;
        }
    }
    /// <summary>
    /// 用户同步
    /// </summary>
    public void UserAlive()
    {
        // Forwards the user sync to the shared common-part widget.
        mUILegionWarCommonPart.UserAlive();
    }
    /// <summary>
    /// Shows the popup for the point chosen by the last building click and writes that point's
    /// defender count into it. It reads wStrongPoint[chooseenv], so chooseenv must index an
    /// existing strong point; it is 0 before any building click. It caches proxy.userInfoList into
    /// mUserInfoList, which the list and paging handlers read afterwards, and then redraws the
    /// doorplate through InitData1.
    /// </summary>
    public void InitDataMainScene(bool bol)
    {
        //冒牌军数据
        mUserInfoList = proxy.userInfoList;
        mPopPanel.gameObject.SetActive(true);
        //name label
        UILabel numLabel = PublicFunction.GetComponentByLocalPath<UILabel>(mPopPanel.gameObject, "BG/Label1");
        numLabel.text = proxy.innerCityInfo.wStrongPoint[chooseenv].dwDefendNum.ToString();

        //设置弹出框列表
        if (mPopPanel.activeSelf)
        {
            InitPropsList(false);
        }

        InitData1();
    }

    /// <summary>
    /// Redraws the doorplate for the three strong points from proxy.innerCityInfo and the city
    /// table. The label sets suffixed 1, 0 and 3 map to wStrongPoint and SpotScore indexes 2, 0 and
    /// 1, the same mapping DealClickUIButton uses for the neifu, bingying and liangcang buildings.
    /// When bySelfState is 1, all battle and shield markers are hidden; otherwise each point shows
    /// a shield if the player's league defends it and a battle marker if not.
    /// </summary>
    public void InitData1()
    {
        //城主
        UILabel mSelfBattle = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "MainPanel/LegionWarCommonPart/TopLeft/Label");

        if (proxy.innerCityInfo.bySelfState == 1)
        {
            mSelfBattle.gameObject.SetActive(true);
        }
        else
        {
            mSelfBattle.gameObject.SetActive(false);
        }

        // Once the local countdown has ended (99999), server values are ignored, so the countdown
        // cannot restart.
        if (this.dwInnerStartCountDown != 99999)
        {
            this.dwInnerStartCountDown = proxy.innerCityInfo.dwInnerStartCountDown;
        }

        mUILegionWarCommonPart.ActCountDownTime = (int)proxy.countDown;

        //Town procedure 
        UILabel mLabProcedureDefense1 = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "MainPanel/Doorplate/procedure_need_neifu/LabelGong");

        //Town procedure 2
        UILabel mLabProcedureDefense0 = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "MainPanel/Doorplate/procedure_need_bingying/LabelGong");

        //Town procedure 3
        UILabel mLabProcedureDefense3 = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "MainPanel/Doorplate/procedure_need_liangcang/LabelGong");

        //Town procedure 1
        UILabel mLabProcedureScore1 = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "MainPanel/Doorplate/procedure_need_neifu/Label");
        //Town procedure 2
        UILabel mLabProcedureScore0 = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "MainPanel/Doorplate/procedure_need_bingying/Label");
        //Town procedure 3
        UILabel mLabProcedureScore3 = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "MainPanel/Doorplate/procedure_need_liangcang/Label");

        UISprite topArow1 = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "MainPanel/Doorplate/procedure_need_neifu/Label/Tow");
        UISprite topArow0 = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "MainPanel/Doorplate/procedure_need_bingying/Label/Tow");
        UISprite topArow3 = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "MainPanel/Doorplate/procedure_need_liangcang/Label/Tow");
        //太守：
        UISprite topArow21 = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "MainPanel/Doorplate/procedure_need_neifu/LabelGong/Sprite1");
        UISprite topArow20 = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "MainPanel/Doorplate/procedure_need_bingying/LabelGong/Sprite1");
        UISprite topArow23 = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "MainPanel/Doorplate/procedure_need_liangcang/LabelGong/Sprite1");
        //1、2：
        UISprite topArow11 = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "MainPanel/Doorplate/procedure_need_neifu/LabelGong/Sprite2");
        UISprite topArow10 = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "MainPanel/Doorplate/procedure_need_bingying/LabelGong/Sprite2");
        UISprite topArow13 = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "MainPanel/Doorplate/procedure_need_liangcang/LabelGong/Sprite2");

        Transform agebossNoCaptainObject1 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "MainPanel/Doorplate/procedure_need_neifu/LabelGong/Battle");
        Transform agebossNoCaptainObject0 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "MainPanel/Doorplate/procedure_need_bingying/LabelGong/Battle");
        Transform agebossNoCaptainObject3 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "MainPanel/Doorplate/procedure_need_liangcang/LabelGong/Battle");

        Transform ageBoss1 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "MainPanel/Doorplate/procedure_need_neifu/LabelGong/Shield");
        Transform ageBoss0 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "MainPanel/Doorplate/procedure_need_bingying/LabelGong/Shield");
        Transform ageBoss3 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "MainPanel/Doorplate/procedure_need_liangcang/LabelGong/Shield");

        UILabel label = PublicFunction.GetComponentByLocalPath<UILabel>(mUILegionWarCommonPart.gameObject, "Top/Title/Label");
        mUILegionWarCommonPart.InitSelfData();

        // Score labels use SpotScore[2], [0] and [1] for the neifu, bingying and liangcang points;
        // the city must exist in GuildBattleCityDic, or the lookup throws.
        mLabProcedureScore1.text = string.Format(Game.GetLanguageByKey("LingKai1015019"), DBStore.instance.GuildBattleCityDic()[proxy.innerCityInfo.byCityId].SpotScore[2].count);
        mLabProcedureScore0.text = string.Format(Game.GetLanguageByKey("LingKai1015019"), DBStore.instance.GuildBattleCityDic()[proxy.innerCityInfo.byCityId].SpotScore[0].count);
        mLabProcedureScore3.text = string.Format(Game.GetLanguageByKey("LingKai1015019"), DBStore.instance.GuildBattleCityDic()[proxy.innerCityInfo.byCityId].SpotScore[1].count);

        // Arrows sit at the right edge of the centred score label; e.g. a label 100 wide puts its
        // arrow at x = 50.
        topArow1.transform.localPosition = new Vector3(mLabProcedureScore1.width / 2, 0, 0);
        topArow0.transform.localPosition = new Vector3(mLabProcedureScore0.width / 2, 0, 0);
        topArow3.transform.localPosition = new Vector3(mLabProcedureScore3.width / 2, 0, 0);

        mGuildWarCityRank.Init(true);

        //label
        label.text = string.Format("[b]{0}", Game.GetLanguageByKey( DBStore.instance.getGuildBattleCity(proxy.innerCityInfo.byCityId).CityNameLangId));
        // Fewer than three points cannot fill the fixed indexes 0 to 2, so every defense label
        // falls back to the empty text and a warning is logged.
        if (proxy.innerCityInfo.wStrongPoint.Count >= 3)
        {

            //城主
            if (proxy.innerCityInfo.bySelfState == 1)
            {
                agebossNoCaptainObject1.gameObject.SetActive(false);
                agebossNoCaptainObject0.gameObject.SetActive(false);
                agebossNoCaptainObject3.gameObject.SetActive(false);
                ageBoss1.gameObject.SetActive(false);
                ageBoss0.gameObject.SetActive(false);
                ageBoss3.gameObject.SetActive(false);
            }
            else
            {
                if (proxy.innerCityInfo.wStrongPoint[2].dwDefendLegueId == info.leagueID)
                {
                    agebossNoCaptainObject1.gameObject.SetActive(false);
                    ageBoss1.gameObject.SetActive(true);
                }
                else
                {
                    agebossNoCaptainObject1.gameObject.SetActive(true);
                    ageBoss1.gameObject.SetActive(false);
                }

                if (proxy.innerCityInfo.wStrongPoint[0].dwDefendLegueId == info.leagueID)
                {
                    agebossNoCaptainObject0.gameObject.SetActive(false);
                    ageBoss0.gameObject.SetActive(true);
                }
                else
                {
                    agebossNoCaptainObject0.gameObject.SetActive(true);
                    ageBoss0.gameObject.SetActive(false);
                }
                if (proxy.innerCityInfo.wStrongPoint[1].dwDefendLegueId == info.leagueID)
                {
                    agebossNoCaptainObject3.gameObject.SetActive(false);
                    ageBoss3.gameObject.SetActive(true);
                }
                else
                {
                    agebossNoCaptainObject3.gameObject.SetActive(true);
                    ageBoss3.gameObject.SetActive(false);
                }
            }

            // A point with defenders shows its league and defender count; a point with zero
            // defenders gets the empty-point text.
            if (proxy.innerCityInfo.wStrongPoint[2].dwDefendNum > 0)
            {
                mLabProcedureDefense1.text = string.Format(Game.GetLanguageByKey("LingKai1015020"), proxy.innerCityInfo.wStrongPoint[2].wLeague, proxy.innerCityInfo.wStrongPoint[2].dwDefendNum);
            }
            else
            {
                mLabProcedureDefense1.text = string.Format(Game.GetLanguageByKey("LingKai1015021"));
            }
            if (proxy.innerCityInfo.wStrongPoint[0].dwDefendNum > 0)
            {
                mLabProcedureDefense0.text = string.Format(Game.GetLanguageByKey("LingKai1015020"), proxy.innerCityInfo.wStrongPoint[0].wLeague, proxy.innerCityInfo.wStrongPoint[0].dwDefendNum);
            }
            else
            {
                mLabProcedureDefense0.text = string.Format(Game.GetLanguageByKey("LingKai1015021"));
            }
            if (proxy.innerCityInfo.wStrongPoint[1].dwDefendNum > 0)
            {
                mLabProcedureDefense3.text = string.Format(Game.GetLanguageByKey("LingKai1015020"), proxy.innerCityInfo.wStrongPoint[1].wLeague, proxy.innerCityInfo.wStrongPoint[1].dwDefendNum);
            }
            else
            {
                mLabProcedureDefense3.text = string.Format(Game.GetLanguageByKey("LingKai1015021"));
            }
        }
        else
        {
            mLabProcedureDefense1.text = string.Format(Game.GetLanguageByKey("LingKai1015021"));
            mLabProcedureDefense0.text = string.Format(Game.GetLanguageByKey("LingKai1015021"));
            mLabProcedureDefense3.text = string.Format(Game.GetLanguageByKey("LingKai1015021"));
            Debug.LogWarning("据点信息异常，数据少于3条");
        }

        // These positions are computed after the defense text is set, because the widths depend on
        // it. Example: a label 120 wide puts Sprite1 at x = -80 and Sprite2 at x = +80, i.e. 20
        // units outside each edge.
        topArow21.transform.localPosition = new Vector3(-mLabProcedureDefense1.width / 2 - 20, 0, 0);
        topArow11.transform.localPosition = new Vector3(mLabProcedureDefense1.width / 2 + 20, 0, 0);
        topArow20.transform.localPosition = new Vector3(-mLabProcedureDefense0.width / 2 - 20, 0, 0);
        topArow10.transform.localPosition = new Vector3(mLabProcedureDefense0.width / 2 + 20, 0, 0);
        topArow23.transform.localPosition = new Vector3(-mLabProcedureDefense3.width / 2 - 20, 0, 0);
        topArow13.transform.localPosition = new Vector3(mLabProcedureDefense3.width / 2 + 20, 0, 0);
    }

    /// <summary>
    /// Configures the popup's paging controls and action buttons from the cached mUserInfoList,
    /// then sizes and resets the wrap list. Pages are zero-based; byPage 0 with byMaxPage 2 shows
    /// "1/3". Paging is hidden when byMaxPage is 0 or less, or when byAttackOrDefend is 0. The same
    /// byAttackOrDefend of 0 also hides the occupy and copy buttons. The bol flag is passed
    /// straight to wrap.Reset.
    /// </summary>
    void InitPropsList(bool bol)
    {
        if (proxy.userInfoList != null)
        {
            UISprite btnnext = PublicFunction.GetComponentByLocalPath<UISprite>(mPopPanel.gameObject, "BG/BtnNext");

            UISprite btnlast = PublicFunction.GetComponentByLocalPath<UISprite>(mPopPanel.gameObject, "BG/BtnLast");

            UILabel pagelabel = PublicFunction.GetComponentByLocalPath<UILabel>(mPopPanel.gameObject, "BG/LabTape");

            if (mUserInfoList.byMaxPage <= 0 || mUserInfoList.byAttackOrDefend == 0)
            {
                btnnext.gameObject.SetActive(false);
                btnlast.gameObject.SetActive(false);
                pagelabel.gameObject.SetActive(false);
            }
            else
            {
                btnnext.gameObject.SetActive(true);
                btnlast.gameObject.SetActive(true);
                pagelabel.gameObject.SetActive(true);

                pagelabel.text = string.Format("[b]{0}/{1}", mUserInfoList.byPage + 1, mUserInfoList.byMaxPage + 1);

                // Disabling the collider on the first and last page keeps the page numbers sent by
                // BtnLast and BtnNext within 0..byMaxPage, which matters because they are cast to
                // byte.
                if (mUserInfoList.byPage <= 0)
                {
                    btnlast.color = new Color(btnlast.color.r, btnlast.color.g, btnlast.color.b, 0.4f);
                    btnlast.GetComponent<BoxCollider>().enabled = false;
                }
                else
                {
                    btnlast.color = new Color(btnlast.color.r, btnlast.color.g, btnlast.color.b, 1f);
                    btnlast.GetComponent<BoxCollider>().enabled = true;
                }
                if (mUserInfoList.byPage >= mUserInfoList.byMaxPage)
                {
                    btnnext.color = new Color(btnlast.color.r, btnlast.color.g, btnlast.color.b, 0.4f);
                    btnnext.GetComponent<BoxCollider>().enabled = false;
                }
                else
                {
                    btnnext.color = new Color(btnlast.color.r, btnlast.color.g, btnlast.color.b, 1f);
                    btnnext.GetComponent<BoxCollider>().enabled = true;
                }
            }

            GameObject obj = PublicFunction.GetComponentByLocalPath<Transform>(mPopPanel.gameObject, "BG/BtnOccupation").gameObject;

            GameObject obj1 = PublicFunction.GetComponentByLocalPath<Transform>(mPopPanel.gameObject, "BG/BtnPhantom").gameObject;

            if (mUserInfoList.byAttackOrDefend == 0)
            {
                obj.SetActive(false);
                obj1.SetActive(false);
            }
            else
            {
                obj1.SetActive(true);

                // When the player can stand here, the occupy button is fully lit and clickable;
                // otherwise it stays visible but is blacked out and its collider is off.
                if (mUserInfoList.byCanStand == 1)
                {
                    obj.SetActive(true);
                    obj.GetComponent<BoxCollider>().enabled = true;
                    obj.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
                    PublicFunction.GetComponentByLocalPath<UISprite>(obj.gameObject, "Spr").color = new Color(1, 1, 1, 1);
                }
                else
                {
                    obj.SetActive(true);
                    obj.GetComponent<BoxCollider>().enabled = false;
                    obj.GetComponent<UISprite>().color = new Color(0, 0, 0, 1);
                    PublicFunction.GetComponentByLocalPath<UISprite>(obj.gameObject, "Spr").color = new Color(0, 0, 0, 1);
                }
            }
        }
        UISprite mBGSliced1 = PublicFunction.GetComponentByLocalPath<UISprite>(mPopPanel.gameObject, "BG/BGSliced1");
        UISprite mBGSliced2 = PublicFunction.GetComponentByLocalPath<UISprite>(mPopPanel.gameObject, "BG/BGSliced2");
        UISprite mBGSliced3 = PublicFunction.GetComponentByLocalPath<UISprite>(mPopPanel.gameObject, "BG/BGSliced3");

        int listCounts = UnityEngine.Random.Range(2, 30);
        if (mUserInfoList != null)
        {
            // The real list size is capped at 5 below, so e.g. 8 users still produce 5 rows.
            listCounts = mUserInfoList.userInfo.Count;
        }
        if (listCounts >= 5)
        {
            listCounts = 5;
        }
        wrap.maxNum = listCounts;
        // An empty list shrinks the background and still shows one row, which InitItemDataMain
        // fills with the "Occupation" placeholder because the user list is empty.
        if (wrap.maxNum == 0)
        {
            mBGSliced1.SetDimensions(247, 120);
            mBGSliced2.SetDimensions(6, 120);
            mBGSliced3.SetDimensions(6, 120);

            wrap.maxNum = 1;
        }
        else
        {
            mBGSliced1.SetDimensions(247, 420);
            mBGSliced2.SetDimensions(6, 320);
            mBGSliced3.SetDimensions(6, 320);
        }

        wrap.first = 0;
        wrap.updateItemCallback = InitItemDataMain;
        wrap.clickCallback = DealClickUIButton;
        // Scrolling is switched off after the reset, so the list only moves through the page
        // buttons.
        wrap.Reset(bol);
        (wrap.transform.parent.GetComponent(typeof(UIScrollView)) as UIScrollView).enabled = false;
    }


    /// <summary>
    /// Fills one popup row from mUserInfoList.userInfo[index], or shows the occupy placeholder when
    /// there is no list or it is empty. The HP bar is 150 pixels at full health; e.g. 300 of 1200
    /// HP gives (int)(150 * 0.25) = 37 pixels, and 0 HP hides the bar. The player's own row gets a
    /// background chosen by whether it has a copy id. Other rows get a fixed background, and their
    /// name color depends on byAttackOrDefend.
    /// </summary>
    void InitItemDataMain(GameObject item, int index)
    {
        GameObject npcObj = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "NPC").gameObject;
        GameObject occObj = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Occupation").gameObject;
        if (mUserInfoList == null || mUserInfoList.userInfo == null || mUserInfoList.userInfo.Count <= 0)
        {
            npcObj.SetActive(false);
            occObj.SetActive(true);
            return;
        }
        // The row index from the wrap list must be below userInfo.Count; with at most five rows it
        // is expected to stay inside the page the server sent.
        LeagueFightProxy.UserInfo userInfo = mUserInfoList.userInfo[index];
        npcObj.SetActive(true);
        occObj.SetActive(false);
        GameObject btnBuy = PublicFunction.GetComponentByLocalPath<Transform>(npcObj.gameObject, "Buy").gameObject;
        UISprite btnIcon = PublicFunction.GetComponentByLocalPath<UISprite>(npcObj.gameObject, "Icon");
        UILabel btnName = PublicFunction.GetComponentByLocalPath<UILabel>(npcObj.gameObject, "Name");
        UILabel btnNum = PublicFunction.GetComponentByLocalPath<UILabel>(npcObj.gameObject, "Text");
        UISprite sprHp = PublicFunction.GetComponentByLocalPath<UISprite>(npcObj.gameObject, "Spr");
        UISprite bgState = PublicFunction.GetComponentByLocalPath<UISprite>(npcObj.gameObject, "bg");
        GameObject goChanged = PublicFunction.GetComponentByLocalPath<UISprite>(npcObj.gameObject, "Light").gameObject;
        GameObject goBandu = PublicFunction.GetComponentByLocalPath<UISprite>(npcObj.gameObject, "Dut").gameObject;

        if (userInfo.info.dwCurrentHp <= 0)
        {
            sprHp.enabled = false;
        }
        else
        {
            sprHp.enabled = true;
            sprHp.SetDimensions((int)(150 * ((float)userInfo.info.dwCurrentHp / (float)userInfo.info.dwMaxHp)), 5);
        }

        if (userInfo.info.dwUserId == info.userID)
        {
            if (userInfo.info.dwCopyId != 0)
            {
                bgState.spriteName = "SG_UI_BARMY_listplayer3";
            }
            else
            {
                bgState.spriteName = "SG_UI_BARMY_listplayer";
            }
            btnName.text = string.Format("[b]{0}", userInfo.showInfo.roleName);
        }
        else
        {
            bgState.spriteName = "SG_UI_BARMY_listplayer2";
            if (mUserInfoList.byAttackOrDefend == 0)//防守方
            {
                btnName.text = string.Format("[b][FF4238]{0}", userInfo.showInfo.roleName);

            }
            else
            {
                btnName.text = string.Format("[b][C2F869]{0}", userInfo.showInfo.roleName);
            }
        }

        // The challenge button exists only when byAttackOrDefend is 0. Its "Light" marker also
        // needs bySelfState 0; DealClickUIButton reads the row index for "Buy" from this row's
        // parent name.
        if (mUserInfoList.byAttackOrDefend == 0)//防守方
        {
            btnBuy.SetActive(true);

            if (this.proxy.innerCityInfo.bySelfState == 0)
            {
                goChanged.SetActive(true);
            }
            else
            {
                goChanged.SetActive(false);
            }
        }
        else
        {
            btnBuy.SetActive(false);
            goChanged.SetActive(false);
        }

        // Each row shows a hero icon for the user's avatar, reusing the row's icon object when one
        // exists.
        SetPic(btnIcon.gameObject, (int)userInfo.showInfo.avatarId, 10);

        if (userInfo.info.dwCopyId != 0)
        {
            goBandu.SetActive(true);
        }
        else
        {
            goBandu.SetActive(false);
        }

        btnNum.text = string.Format("[b]{0}", userInfo.info.dwPower);
    }

    /// <summary>
    /// Finds the child named "BtnIcon" under objs and lets the resource manager fill it with the
    /// hero icon for id. The result is then re-parented under objs at the origin, scaled to 0.8 and
    /// renamed "BtnIcon", so a later call for the same row finds it. Its collider is disabled so
    /// clicks reach the row and not the icon.
    /// </summary>
    GameObject SetPic(GameObject objs, int id, int ph)
    {
        bool flag = false;
        GameObject icon = null;
        Transform parent = objs.transform;
        for (int i = 0; i < parent.childCount; i++)
        {
            GameObject child = parent.GetChild(i).gameObject;

            if (child.name == "BtnIcon")
            {
                icon = Game.GetResourceManager().GetIconByKey(child, id, IconType.HeroIcon, ph, IconSize.Thick);
                flag = true;
            }
        }
        if (!flag)
        {
            icon = Game.GetResourceManager().GetIconByKey(icon, id, IconType.HeroIcon, ph, IconSize.Thick);
        }
        icon.transform.parent = objs.transform;
        icon.transform.localPosition = new Vector3(0f, 0f, 0);
        icon.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        icon.name = "BtnIcon";
        icon.GetComponent<BoxCollider>().enabled = false;

        return icon;
    }

    /// <summary>
    /// Doorplate component from the "Build" object, set in Start; null when that object is missing.
    /// </summary>
    LegionDoorplate majorDoorplate;

    //弹出的阵营选择界面按钮
    private byte iddata;

    /// <summary>
    /// Runs after all Update calls each frame, so the doorplate is positioned against the frame's
    /// final state.
    /// </summary>
    void LateUpdate()
    {
        if (majorDoorplate != null)
        {
            majorDoorplate.ShowDoorplateUpdate(LegionCityUIs);
        }
    }

    /// <summary>
    /// Dragging on the close button closes the popup just like a click, without the click sound.
    /// Each building under "Build" also gets CheckMouseExit so its selected look is cleared; every
    /// such collider is expected to carry MajorShowSelected.
    /// </summary>
    public void DealDragUIButton(GameObject clickBtn, Vector2 delta)
    {
        if (clickBtn.name.Equals("CloseOccupationData"))
        {
            mPopPanel.gameObject.SetActive(false);
            GameObject proObj = GameObject.Find("Build");
            if (proObj != null)
            {
                BoxCollider[] mBuildngs = proObj.gameObject.GetComponentsInChildren<BoxCollider>(true);
                foreach (BoxCollider building in mBuildngs)
                {
                    building.GetComponent<MajorShowSelected>().CheckMouseExit();
                }
            }
        }
    }

    /// <summary>
    /// Single entry point for building, popup, row and paging clicks, dispatched by the clicked
    /// object's name. Building clicks set chooseenv and iddata and request page 0 of that point's
    /// user list. The popup actions (copy, occupy, challenge, paging) then use iddata and
    /// mUserInfoList. Copy, occupy and challenge stop with a notification when bySelfState is 1.
    /// </summary>
    public void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("CloseOccupationData"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);

            mPopPanel.gameObject.SetActive(false);
            GameObject proObj = GameObject.Find("Build");
            if (proObj != null)
            {
                BoxCollider[] mBuildngs = proObj.gameObject.GetComponentsInChildren<BoxCollider>(true);
                foreach (BoxCollider building in mBuildngs)
                {

                    building.GetComponent<MajorShowSelected>().CheckMouseExit();
                }
            }
        }

        if (clickBtn.name.Equals("BtnPhantom"))
        {

            if (this.proxy.innerCityInfo.bySelfState == 1)
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("GuildBattleDes00009"));
                return;
            }

            // The copy item id comes from config entry 105; if its value does not parse,
            // itemCopyId stays 0.
            int itemCopyId = 0;
            int.TryParse(DBStore.instance.GuildBaseDic()[105].Value, out itemCopyId);

            uint myHaveCopyNum = 0;
            PlayerBagProxy bagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
            // A match in the normal bag keeps the last one found, and a later match among hero
            // fragments replaces it with the first fragment hit.
            foreach (PlayerBagProxy.PackItem item in bagProxy.packItems.Values)
            {
                if (item.serverInfo.tid == itemCopyId)
                {
                    myHaveCopyNum = item.serverInfo.count;
                }
            }
            foreach (PlayerBagProxy.HeroPackItem item in bagProxy.heroFragmentItems.Values)
            {
                if (item.serverInfo.tid == itemCopyId)
                {
                    myHaveCopyNum = item.serverInfo.count;
                    break;
                }
            }
            

            Game.GetAudioManager().PlayUIAudio(1001);

            // Owning the item sends the copy request straight away with a last argument of 1.
            // Without it, a confirmation showing dwCopyNeedMoeny is opened, and SendBtnPhantom
            // sends the same request with a last argument of 0.
            if (myHaveCopyNum > 0)
            {//直接使用分身符咒

                LeagueFightProxy.SendReqUserStatueInfo(proxy.innerCityInfo.byCityId, this.iddata, 1, 1);
            }
            else
            {//问你是否确定花费多少元宝买一个 进行分身兵占领

                if (mUserInfoList != null)
                {
                    ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(Game.GetLanguageByKey("LingKai1015041"), mUserInfoList.dwCopyNeedMoeny), SendBtnPhantom);
                }
            }
        }

        if (clickBtn.name.Equals("BtnOccupation"))
        {
            if (this.proxy.innerCityInfo.bySelfState == 1)
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("GuildBattleDes00009"));
                return;
            }

            Game.GetAudioManager().PlayUIAudio(700035);

            // Clearing byCanStand on the cached list means the next InitPropsList draws the occupy
            // button disabled until the server data says otherwise.
            mUserInfoList.byCanStand = 0;
            LeagueFightProxy.SendReqUserStatueInfo(proxy.innerCityInfo.byCityId, this.iddata, 0, 0);
        }

        if (clickBtn.name.Equals("Occupation"))
        {
            if (this.proxy.innerCityInfo.bySelfState == 1)
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("GuildBattleDes00009"));
                return;
            }

            Game.GetAudioManager().PlayUIAudio(700035);
            //选择要占领的索引
            LeagueFightProxy.SendReqUserStatueInfo(proxy.innerCityInfo.byCityId, this.iddata, 0, 0);
        }

        if (clickBtn.name.Equals("Buy"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            if (this.proxy.innerCityInfo.bySelfState == 1)
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("GuildBattleDes00009"));
                return;
            }

            //点击某一个索引挑战他
            int index = 0;
            // Rows are named by their list index, and the button sits two levels below its row; a
            // name that fails to parse leaves index at 0, i.e. the first row.
            int.TryParse(clickBtn.transform.parent.parent.gameObject.name, out index);
            LeagueFightProxy.UserInfo userInfo = mUserInfoList.userInfo[index];
            LeagueFightProxy.SendReqFightTarget(proxy.innerCityInfo.byCityId, proxy.innerCityInfo.byCityStep, iddata, userInfo.info.dwUserId, userInfo.info.dwCopyId, 0);
        }

        // The three building branches differ only in the strong-point index (neifu 2, bingying 0,
        // liangcang 1) and the popup title key. Each stores that point's byPointID in iddata for
        // every later popup request.
        if (clickBtn.name.Equals("SG_Env_neifu"))
        {
            Game.GetAudioManager().PlayUIAudio(700031);
            this.chooseenv = 2;
            this.iddata = proxy.innerCityInfo.wStrongPoint[chooseenv].byPointID;
            LeagueFightProxy.SendReqUserList(proxy.innerCityInfo.byCityId, this.iddata, 0);
            //name
            PublicFunction.GetComponentByLocalPath<UILabel>(mPopPanel.gameObject, "BG/Label").text = Game.GetLanguageByKey("GuildBattleTitle00036");
        }

        if (clickBtn.name.Equals("SG_Env_bingying"))
        {
            Game.GetAudioManager().PlayUIAudio(700031);
            this.chooseenv = 0;
            this.iddata = proxy.innerCityInfo.wStrongPoint[chooseenv].byPointID;
            LeagueFightProxy.SendReqUserList(proxy.innerCityInfo.byCityId, this.iddata, 0);
            //name
            PublicFunction.GetComponentByLocalPath<UILabel>(mPopPanel.gameObject, "BG/Label").text = Game.GetLanguageByKey("GuildBattleTitle00034");
        }

        if (clickBtn.name.Equals("SG_Env_liangcang"))
        {
            Game.GetAudioManager().PlayUIAudio(700031);
            this.chooseenv = 1;
            this.iddata = proxy.innerCityInfo.wStrongPoint[chooseenv].byPointID;
            LeagueFightProxy.SendReqUserList(proxy.innerCityInfo.byCityId, this.iddata, 0);
            //name
            PublicFunction.GetComponentByLocalPath<UILabel>(mPopPanel.gameObject, "BG/Label").text = Game.GetLanguageByKey("GuildBattleTitle00035");
        }

        if (clickBtn.name.Equals("BtnNext"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            // The page change is sent as a request only; mUserInfoList.byPage updates once the new
            // list arrives and is cached again.
            LeagueFightProxy.SendReqUserList(proxy.innerCityInfo.byCityId, this.iddata, (byte)(mUserInfoList.byPage + 1));
        }
        if (clickBtn.name.Equals("BtnLast"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            LeagueFightProxy.SendReqUserList(proxy.innerCityInfo.byCityId, this.iddata, (byte)(mUserInfoList.byPage - 1));
        }
    }

    /// <summary>
    /// Confirmation callback for placing a copy without owning the item; it differs from the direct
    /// path only in its last argument, 0 instead of 1.
    /// </summary>
    private void SendBtnPhantom()
    {
        LeagueFightProxy.SendReqUserStatueInfo(proxy.innerCityInfo.byCityId, this.iddata, 1, 0);
    }

    /// <summary>
    /// Index into wStrongPoint for the chosen building (0, 1 or 2); InitDataMainScene reads it for
    /// the defender count.
    /// </summary>
    byte chooseenv;
    /// <summary>
    /// Leaves the battle screen in this order: close this window, switch to the main scene, then
    /// open the main window on the top UI layer.
    /// </summary>
    private void FadeInSceneLoadingEnd()
    {
        Game.GetUIManager().CloseWnd(PlayerLegionCityBattleWnd.NAME, false);
        Game.GetScenesManager().ChangeScene(MainScene.NAME, null);
        Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
    }
}
