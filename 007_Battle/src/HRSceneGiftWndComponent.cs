/*
 * Drives a reward window that runs in one of two modes, chosen by VIPProxy.mRewardRecordType. Mode
 * 0 shows a monthly sign-in grid with a rotatable hero model. Mode 1 shows up to four activity
 * tabs (login days, level rewards, daily payment totals, fund) that share one wrap list. Start
 * copies the reward tables into lists, resolves proxies and scene nodes, and hides the other
 * mode's panels; InitPropsList and InitDataPUIWrapContent later redraw from proxy state, one
 * InitItemData variant per row. Every click ends in DealClickUIButton, which dispatches on the
 * clicked object's name.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.DB;
using SanGuo.Protocol;
using CALNEREN.Patterns;

public class HRSceneGiftWndComponent : MonoBehaviour 
{

    public int num;
    public float line;
    /// <summary>
    /// List used by mode 1. Each tab click rebinds it to InitItemData, InitItemData2, InitItemData3
    /// or InitItemData4. Its parent holds the STR banner, tips and fund buttons.
    /// </summary>
    public PUIWrapContent mGameObjectItems;
    /// <summary>
    /// Sign-in grid used by mode 0, filled by InitItemData1.
    /// </summary>
    public PUIWrapContent mGameObjectItems1;
    /// <summary>
    /// Tab buttons. Their names Typ1 to Typ4 are the keys DealClickUIButton matches, and
    /// InitPropsList hides and moves them according to which activities are running.
    /// </summary>
    private GameObject Typ1;
    private GameObject Typ2;
    private GameObject Typ3;
    private GameObject Typ4;
    /// <summary>
    /// Selection highlight: each tab click moves it onto the chosen tab's local position and sets
    /// its Tips label.
    /// </summary>
    private GameObject Typ;
    /// <summary>
    /// Per-tab indicator sprites, each being the child named case under its tab. RePath enables one
    /// when that tab has something to claim, and tab clicks shift them on x.
    /// </summary>
    private UISprite Case1;
    private UISprite Case2;
    private UISprite Case3;
    private UISprite Case4;
    /// <summary>
    /// Make-up sign popup (FBI1). An2 opens it, InitData fills it, and Btn1 or CloseBtn1 hide it
    /// again.
    /// </summary>
    private GameObject FBI1obj;
    /// <summary>
    /// Both proxies and info start as fresh instances and are replaced in Start by the proxies
    /// registered with the Facade and the player's base info.
    /// </summary>
    private VIPProxy proxy = new VIPProxy();
    private PlayerProxy proxy1 = new PlayerProxy();
    private PlayerBaseInfo info = new PlayerBaseInfo();
    /// <summary>
    /// Copies of the static table values, filled in Start and filtered on demand by the Get…List
    /// helpers.
    /// </summary>
    private List<LevelUpReward> mLevelUpRewardList = new List<LevelUpReward>();
    private List<LoginActReward> mLoginActRewardList = new List<LoginActReward>();
    /// <summary>
    /// Holds SignReward rows; GetLoginActRewardList1 filters it by the current month.
    /// </summary>
    private List<SignReward> mLoginActRewardList1 = new List<SignReward>();
    private List<DailySumPayReward> mDailySumPayRewardList = new List<DailySumPayReward>();
    /// <summary>
    /// One collect descriptor reused by every claim. Each RecyclingListRef overload clears and
    /// refills it, and the same instance is passed to the proxy claim requests.
    /// </summary>
    private ErrorCodeWnd.ItemCoinCollect itemCoinCollect = new ErrorCodeWnd.ItemCoinCollect();

    /// <summary>
    /// heroModel1 is the camera node the featured hero is parented under; heroModel is the spawned
    /// model that Update rotates and OnClick animates.
    /// </summary>
    private GameObject heroModel1;
    private GameObject heroModel;
    public bool DebugSign = true;

    /// <summary>
    /// Timer for Update. Start sets it to 99, which Update treats as parked.
    /// </summary>
    public float timeaddflo;
    /// <summary>
    /// Inspector toggle: when set, the next Update plays both fly-text effects once with a fixed
    /// exp gain of 10, then clears it.
    /// </summary>
    public bool testfly;
    /// <summary>
    /// Templates cloned by VipLevelUp and VipExp; the clones, not the templates, are shown and
    /// destroyed.
    /// </summary>
    public GameObject FlyLvLabel;
    public GameObject FlyExeLabel;

    /// <summary>
    /// Fund rows taken from proxy.mListFundStatus in InitPropsList. InitItemData4 and the tab 4 Buy
    /// branch index it by row.
    /// </summary>
    private List<STFundReward> ListSTFundReward = new List<STFundReward>();
    /// <summary>
    /// Selected mode-1 tab, 1 to 4. The Typ clicks set it; Buy and InitPropsList read it.
    /// </summary>
    private int Actbol = 1;
    /// <summary>
    /// Make-up signs still available. It starts at 5 until InitPropsList recomputes it in mode 0 as
    /// mGetActPreSign() minus mQian, e.g. 3 - 1 = 2.
    /// </summary>
    private int CanQian = 5;
    #region 函数
    void Start()
    {

        // Registers the back-key handler. DealClickUIButtonAndr and the CloseBtn branch pop it
        // again when they close the window.
        Game.Instance().PushKeyPressedCallBack(() => { DealClickUIButtonAndr(); });


        DebugSign = true;
        // Passing true also returns colliders on inactive objects, so hidden tabs and popup
        // buttons are wired now. Rows built later are wired by their own InitItemData methods.
        BoxCollider[] buttons = gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider button in buttons)
        {
            UIEventListener.Get(button.gameObject).onClick = DealClickUIButton;
        }

        // Swaps the placeholder proxies for the shared ones. From here on, info supplies vipLevel,
        // vipExp and level for every comparison in this class.
        proxy1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        info = proxy1.playerBaseInfo;
        proxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
        // 99 parks the Update timer.
        timeaddflo = 99;
        // Requests the current gift record from the server as soon as the window starts.
        proxy.SendReqActGiftRecord();

        #region 列表数值
        // Row order in each list follows the dictionary's enumeration order, and the row builders
        // index the filtered lists by position.
        mLevelUpRewardList = new List<LevelUpReward>();
        foreach (LevelUpReward data in DBStore.instance.LevelUpRewardDic().Values)
        {
            mLevelUpRewardList.Add(data);
        }

        mLoginActRewardList = new List<LoginActReward>();
        foreach (LoginActReward data in DBStore.instance.LoginActRewardDic().Values)
        {
            mLoginActRewardList.Add(data);
        }

        mLoginActRewardList1 = new List<SignReward>();
        foreach (SignReward data in DBStore.instance.SignRewardDic().Values)
        {
            mLoginActRewardList1.Add(data);
        }
        mDailySumPayRewardList = new List<DailySumPayReward>();
        foreach (DailySumPayReward data in DBStore.instance.DailySumPayRewardDic().Values)
        {
            mDailySumPayRewardList.Add(data);
        }
        #endregion

        Typ1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/GameObject1/Typ1").gameObject;
        Typ2 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/GameObject1/Typ2").gameObject;
        Typ3 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/GameObject1/Typ3").gameObject;
        Typ4 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/GameObject1/Typ4").gameObject;
        // Each tab's indicator sprite is its child named case.
        Case1 = PublicFunction.GetComponentByLocalPath<UISprite>(Typ1.gameObject, "case");
        Case2 = PublicFunction.GetComponentByLocalPath<UISprite>(Typ2.gameObject, "case");
        Case3 = PublicFunction.GetComponentByLocalPath<UISprite>(Typ3.gameObject, "case");
        Case4 = PublicFunction.GetComponentByLocalPath<UISprite>(Typ4.gameObject, "case");
        // All four tabs start hidden; InitPropsList reveals only those whose activity is running.
        Typ1.gameObject.SetActive(false);
        Typ2.gameObject.SetActive(false);
        Typ3.gameObject.SetActive(false);
        Typ4.gameObject.SetActive(false);
        Typ = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/GameObject1/Typ").gameObject;
        // The make-up sign popup stays hidden until an An2 click.
        FBI1obj = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "FBI1").gameObject;
        FBI1obj.SetActive(false);
        // Mode 0 is the monthly sign-in: it hides the mode-1 content (GameObject1, PanelShow) and
        // shows GameObject2 with the featured hero.
        if (VIPProxy.mRewardRecordType == 0)
        {
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelShow").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/GameObject1").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/GameObject2").gameObject.SetActive(true);
            // The featured hero comes from the first SignReward of the current month. This
            // indexing needs at least one row whose Month equals VIPProxy.mMon.
            int id1 = GetLoginActRewardList1()[0].HeroShow;
            heroModel1 = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/GameObject2/HeroModel/Camera").gameObject;
            // Loads the hero model by key; SetHeroModel receives the loaded object and parents it
            // under heroModel1.
            Game.GetResourceManager().LoadResByKey(DBStore.instance.HeroDic()[id1].Model, SetHeroModel);
            // The background sprite takes press, drag and click, so the player can spin the model
            // and trigger its special idle animation.
            UIEventListener.Get(PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/GameObject2/SpriteBG111").gameObject).onPress = OnPress;
            UIEventListener.Get(PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/GameObject2/SpriteBG111").gameObject).onDrag = OnDrag;
            UIEventListener.Get(PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/GameObject2/SpriteBG111").gameObject).onClick = OnClick;
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/GameObject2/HName").text = Game.GetLanguageByKey(DBStore.instance.HeroDic()[id1].NameID);
            // The job icon sprite name is element 1 of the array CommonDefine.jobIcon returns for
            // the hero's Job.
            PublicFunction.GetComponentByLocalPath<UISprite>(gameObject, "PanelBg/WindegetBg/GameObject2/HPic").spriteName = CommonDefine.jobIcon(DBStore.instance.HeroDic()[id1].Job)[1];

        }
        else
        { 
            // Any value other than 0 takes this path: the sign-in content is hidden and the tab
            // area shown.
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelShow1").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/GameObject2").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelBg/WindegetBg/GameObject1").gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Load callback for the featured hero. DestoryTargeAllChildren runs on heroModel1 first, then
    /// obj is instantiated under it, turned 150 degrees about y, scaled uniformly to 320 and
    /// positioned from the hero table. A null obj adds nothing and leaves heroModel unchanged.
    /// </summary>
    private void SetHeroModel(string id, UnityEngine.Object obj, object userData = null)
    {
        PublicFunction.DestoryTargeAllChildren(heroModel1);
        if (obj != null)
        {
            GameObject newHeroMode = Instantiate(obj) as GameObject;
            float oldScale = newHeroMode.transform.localScale.x;
            float newScale = 320;
            newHeroMode.transform.parent = heroModel1.transform;
            // Rotation, scale and position are set after parenting, so all three are local to the
            // camera node.
            newHeroMode.transform.localEulerAngles = new Vector3(0, 150, 0);
            newHeroMode.transform.localScale = new Vector3(newScale, newScale, newScale);
            newHeroMode.transform.localPosition = new Vector3(0, 0, 0);

            int id1 = GetLoginActRewardList1()[0].HeroShow;
            // Position is the hero's NewScale triple lowered by 70 on y. For example, NewScale (0,
            // 10, 50) ends at (0, -60, 50). The zero position set above is overwritten here.
            newHeroMode.transform.localPosition = new Vector3(DBStore.instance.getHero(id1).NewScale[0], DBStore.instance.getHero(id1).NewScale[1], DBStore.instance.getHero(id1).NewScale[2]);
            newHeroMode.transform.localPosition -= new Vector3(0, 70, 0);

            // Kept for Update's rotation and OnClick's animation.
            heroModel = newHeroMode;
        }
    }
    /// <summary>
    /// Drag state shared by OnPress, OnDrag and Update. spinROL picks the direction, moveBl means
    /// the last drag was large enough, moveSum is degrees per frame, and isSpin is true while
    /// pressed.
    /// </summary>
    private bool spinROL = false;
    private bool moveBl = false;
    private float moveSum = 0;
    bool isSpin = false;
    /// <summary>
    /// VIP level and exp captured just before a mode-0 claim; InitDataPUIWrapContent compares
    /// against them to decide which fly texts to show.
    /// </summary>
    protected int OldVip;
    protected int OldVipExe;
    void Update()
    {
        // Debug path: plays the level fly text with the current level and an exp fly text of +10,
        // then clears the flag so it runs once.
        if (testfly)
        {
            VipLevelUp(info.vipLevel); //播放升级动画   
            VipExp(10); //播放动画
            testfly = false;
        }

        // Any positive value other than 99 counts up by frame time and drops to 0 once past 1.5
        // seconds. Because 0 fails the > 0 test, the timer then stays stopped until set again.
        if (timeaddflo >0 && timeaddflo != 99)
        {
            timeaddflo += Time.deltaTime;
            if (timeaddflo>1.5)
            {
                timeaddflo = 0;
                
            }
        }
        // Rotation needs both a held press and a drag larger than 1 on x.
        if (!isSpin)
        {
            return;
        }
        if (!moveBl)
        {
            return;
        }
        // Rotation repeats every frame at the last moveSum while the press is held, even with no
        // new drag event, until OnDrag sees a small delta or the press ends. Example: a drag delta
        // of +6 gives moveSum 3, so the model turns -3 degrees about y each frame.
        if (heroModel != null)
        {
            if (spinROL)
            {                
                heroModel.transform.Rotate(0, -moveSum, 0);
            }
            else
            {
                heroModel.transform.Rotate(0, moveSum, 0);
            }
        }

    }

    /// <summary>
    /// Refresh entry point for the current mode. Mode 1 refreshes the tab list and indicators. Mode
    /// 0 refreshes the sign grid and plays fly text for any rise over the OldVip/OldVipExe
    /// snapshot, e.g. OldVipExe 40 and vipExp 55 shows +15. Only a mode-0 Buy click takes the
    /// snapshot, so before any claim both are 0 and any positive value shows.
    /// </summary>
    public void InitDataPUIWrapContent()
    {
        if (VIPProxy.mRewardRecordType == 1)
        {
            // RePath follows the refresh so the tab indicators match the redrawn rows.
            mGameObjectItems.RefreshList();
            RePath();
        }
        else if(VIPProxy.mRewardRecordType == 0)
        {
            mGameObjectItems1.RefreshList();
           // A level rise shows the new level; an exp rise shows only the difference.
           if (info.vipLevel > OldVip)
            {
               VipLevelUp(info.vipLevel);
            }
            if (info.vipExp > OldVipExe)
            {
                VipExp(info.vipExp - OldVipExe);
            }
        }
    }

    /// <summary>
    /// Clones the level template under the same parent with its scale and position, and sets the
    /// text to [b]Z followed by the level, where [b] is NGUI bold markup. The clone is destroyed
    /// after 5 seconds.
    /// </summary>
    private void VipLevelUp(int lv)
    { // 人物升级
        GameObject go = Instantiate(FlyLvLabel.gameObject) as GameObject;        
        go.transform.parent = FlyLvLabel.transform.parent;
        go.transform.localScale =FlyLvLabel.transform.localScale;
        go.transform.localPosition = FlyLvLabel.transform.localPosition;
        go.gameObject.SetActive(true);        
        Destroy(go.gameObject, 5f);
        go.GetComponent<UILabel>().text = string.Format("[b]Z{0}", lv);         
    }

    /// <summary>
    /// Same cloning as VipLevelUp, for the exp template. The text joins two localized keys and the
    /// gain, and the clone is destroyed after 3 seconds.
    /// </summary>
    private void VipExp(int upexe)
    { // 飘经验
        GameObject go = Instantiate(FlyExeLabel.gameObject) as GameObject;      
        go.transform.parent = FlyExeLabel.transform.parent;
        go.transform.localScale = FlyExeLabel.transform.localScale;
        go.transform.localPosition = FlyExeLabel.transform.localPosition;
        go.gameObject.SetActive(true);
        go.GetComponent<UILabel>().text = string.Format("[b]{0} {1} +{2}", Game.GetLanguageByKey("MainUI00013"), Game.GetLanguageByKey("CoinName13"), upexe);
        Destroy(go.gameObject, 3f);                   
    }

    /// <summary>
    /// A press starts spinning and a release stops it. The release also clears moveBl, so a new
    /// press does not resume the old rotation until a drag event sets it again.
    /// </summary>
    void OnPress(GameObject go, bool isPressed)
    {
        isSpin = isPressed;
        if (!isPressed)
        {
            moveBl = false;
        }
    }

    /// <summary>
    /// Turns a horizontal drag into a spin. Beyond ±1 on x, it sets the direction and a speed of
    /// half the delta's magnitude; smaller deltas stop the spin. A positive delta sets spinROL,
    /// which Update maps to a negative rotation.
    /// </summary>
    void OnDrag(GameObject go, Vector2 delta)
    {        
        if (delta.x > 1f)
        {
            spinROL = true;
            moveBl = true;
            moveSum = Mathf.Abs(delta.x) * 0.5f;
        }
        else if (delta.x < -1f)
        {
            spinROL = false;
            moveBl = true;
            moveSum = Mathf.Abs(delta.x) * 0.5f;
        }
        else
        {
            moveBl = false;
        }
    }

    /// <summary>
    /// Plays the SpeIdle clip on the model's Mesh child if the clip exists and is not already
    /// playing. CutAnimation is then scheduled after the clip length to blend back to Idle. Clicks
    /// during SpeIdle are ignored, so this path never stacks a second pending CutAnimation while
    /// the clip plays.
    /// </summary>
    void OnClick(GameObject go)
    {
        if (heroModel != null)
        {
            if (!heroModel.transform.FindChild("Mesh").GetComponent<Animation>().IsPlaying("SpeIdle"))
            {
                if (heroModel.transform.FindChild("Mesh").GetComponent<Animation>().GetClip("SpeIdle") != null)
                {
                    heroModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("SpeIdle");
                    float timer = heroModel.transform.FindChild("Mesh").GetComponent<Animation>().GetClip("SpeIdle").length;
                    Invoke("CutAnimation", timer);
                }
            }
        }
    }

    /// <summary>
    /// Called through Invoke with its name as a string, so renaming it breaks that call. It does
    /// nothing if no model is present.
    /// </summary>
    void CutAnimation()
    {
        if (heroModel != null)
        {
            heroModel.transform.FindChild("Mesh").GetComponent<Animation>().CrossFade("Idle");
        }
    }

    /// <summary>
    /// Rebuilds itemCoinCollect from a sign reward: one entry per ItemReward, each starting at the
    /// world position of the matching object in obj and scaled 0.9, with the bag anchor on the
    /// right. obj is read at every reward index, so it must hold at least as many objects as there
    /// are rewards.
    /// </summary>
    private void RecyclingListRef(SignReward recycleSoulList, List<GameObject> obj)
    {
        itemCoinCollect.collects.Clear();
        for (int i = 0; i < recycleSoulList.ItemReward.Count; i++)
        {
            ErrorCodeWnd.ItemCoinCollectInfo tinfo = new ErrorCodeWnd.ItemCoinCollectInfo();
            tinfo.tid = (uint)recycleSoulList.ItemReward[i].id;
            tinfo.pos = obj[i].transform.position;
            tinfo.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            tinfo.type = 0;
            tinfo.count = recycleSoulList.ItemReward[i].count;
            itemCoinCollect.collects.Add(tinfo);
        }
        itemCoinCollect.useItemPos = true;
        itemCoinCollect.playItemScale = false;
        itemCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
    }

    /// <summary>
    /// Level reward variant, with the same layout and 0.9 scale as the sign version.
    /// </summary>
    private void RecyclingListRef(LevelUpReward recycleSoulList, List<GameObject> obj)
    {
        itemCoinCollect.collects.Clear();
        for (int i = 0; i < recycleSoulList.ItemReward.Count; i++)
        {
            ErrorCodeWnd.ItemCoinCollectInfo tinfo = new ErrorCodeWnd.ItemCoinCollectInfo();
            tinfo.tid = (uint)recycleSoulList.ItemReward[i].id;
            tinfo.pos = obj[i].transform.position;
            tinfo.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            tinfo.type = 0;
            tinfo.count = recycleSoulList.ItemReward[i].count;
            itemCoinCollect.collects.Add(tinfo);
        }
        itemCoinCollect.useItemPos = true;
        itemCoinCollect.playItemScale = false;
        itemCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
    }

    /// <summary>
    /// Login reward variant; its entries use 0.85 scale.
    /// </summary>
    private void RecyclingListRef(LoginActReward recycleSoulList, List<GameObject> obj)
    {
        itemCoinCollect.collects.Clear();
        for (int i = 0; i < recycleSoulList.ItemReward.Count; i++)
        {
            ErrorCodeWnd.ItemCoinCollectInfo tinfo = new ErrorCodeWnd.ItemCoinCollectInfo();
            tinfo.tid = (uint)recycleSoulList.ItemReward[i].id;
            tinfo.pos = obj[i].transform.position;
            tinfo.localScale = new Vector3(0.85f, 0.85f, 0.85f);
            tinfo.type = 0;
            tinfo.count = recycleSoulList.ItemReward[i].count;
            itemCoinCollect.collects.Add(tinfo);
        }
        itemCoinCollect.useItemPos = true;
        itemCoinCollect.playItemScale = false;
        itemCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
    }

    /// <summary>
    /// Daily payment variant. Its entries use 0.6 scale and start from the five Icon11..Icon55
    /// objects the tab 3 Buy branch collects.
    /// </summary>
    private void RecyclingListRef(DailySumPayReward recycleSoulList, List<GameObject> obj)
    {
        itemCoinCollect.collects.Clear();
        for (int i = 0; i < recycleSoulList.ItemReward.Count; i++)
        {
            ErrorCodeWnd.ItemCoinCollectInfo tinfo = new ErrorCodeWnd.ItemCoinCollectInfo();
            tinfo.tid = (uint)recycleSoulList.ItemReward[i].id;
            tinfo.pos = obj[i].transform.position;
            tinfo.localScale = new Vector3(0.6f, 0.6f, 0.6f);
            tinfo.type = 0;
            tinfo.count = recycleSoulList.ItemReward[i].count;
            itemCoinCollect.collects.Add(tinfo);
        }
        itemCoinCollect.useItemPos = true;
        itemCoinCollect.playItemScale = false;
        itemCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
    }

    /// <summary>
    /// Fund variant: reads rewards instead of ItemReward, assigns the id to tid directly and casts
    /// the count to int.
    /// </summary>
    private void RecyclingListRef(STFundReward recycleSoulList, List<GameObject> obj)
    {
        itemCoinCollect.collects.Clear();
        for (int i = 0; i < recycleSoulList.rewards.Count; i++)
        {
            ErrorCodeWnd.ItemCoinCollectInfo tinfo = new ErrorCodeWnd.ItemCoinCollectInfo();
            tinfo.tid = recycleSoulList.rewards[i].id;
            tinfo.pos = obj[i].transform.position;
            tinfo.localScale = new Vector3(0.6f, 0.6f, 0.6f);
            tinfo.type = 0;
            tinfo.count = (int)recycleSoulList.rewards[i].count;
            itemCoinCollect.collects.Add(tinfo);
        }
        itemCoinCollect.useItemPos = true;
        itemCoinCollect.playItemScale = false;
        itemCoinCollect.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
    }
    /// <summary>
    /// 得到奖励列表
    /// </summary>
    private List<LoginActReward> GetLoginActRewardList(byte type)
    {
        // Keeps rows whose RewardType equals type, in table order, building a new list on every
        // call. Tab 1 sizes its list with the Count of this same filter, which keeps row indexes
        // in range.
        List<LoginActReward> mList = new List<LoginActReward>();
        for (int i = 0; i < mLoginActRewardList.Count; i++)
        {
            if (mLoginActRewardList[i].RewardType == type)
            {
                mList.Add(mLoginActRewardList[i]);
            }
        }
        return mList;
    }

    private List<LevelUpReward> GetLevelUpRewardList(byte type)
    {
        // Same filter for level rewards; tab 2 uses type 3 both for sizing and for row lookup.
        List<LevelUpReward> mList = new List<LevelUpReward>();
        for (int i = 0; i < mLevelUpRewardList.Count; i++)
        {
            if (mLevelUpRewardList[i].RewardType == type)
            {
                mList.Add(mLevelUpRewardList[i]);
            }
        }
        return mList;
    }

    private List<SignReward> GetLoginActRewardList1()
    {
        // Rows whose Month equals VIPProxy.mMon, in table order, rebuilt on every call. The sign
        // grid, the featured hero and the Buy and An2 handlers all index this list.
        List<SignReward> mList = new List<SignReward>();
        for (int i = 0; i < mLoginActRewardList1.Count; i++)
        {
            if (mLoginActRewardList1[i].Month == VIPProxy.mMon)
            {
                mList.Add(mLoginActRewardList1[i]);
            }
        }
        return mList;
    }

    private DailySumPayReward GetDailySumPayReward(int type)
    {
        // Finds the payment reward for the server's current day (mNGAckActLevelGiftRecord.nowday)
        // with the given Index. If several match, the last one wins; if none match, a new
        // DailySumPayReward is returned instead of null. Tab 3 passes row index + 1, so rows 0..5
        // ask for Index 1..6.
        DailySumPayReward mList = new DailySumPayReward();
        for (int i = 0; i < mDailySumPayRewardList.Count; i++)
        {
            if (mDailySumPayRewardList[i].Day == proxy.mNGAckActLevelGiftRecord.nowday && type == mDailySumPayRewardList[i].Index)
            {
                mList = mDailySumPayRewardList[i];
            }
        }
        return mList;
    }




    /// <summary>
    /// 初始化数据
    /// </summary>
    public void InitPropsList(bool bol)
    {
        // Mode 0 skips all redrawing while PanelShow is active. Otherwise it recomputes CanQian,
        // fills the month and progress tips, and lays out VIPProxy.mMonDays sign cells through
        // InitItemData1.
        if (VIPProxy.mRewardRecordType == 0)
        {
            if (PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelShow").gameObject.activeSelf)
               { return;}
            // Make-up signs left = allowance from mGetActPreSign() minus those already used
            // (mQian). InitItemData1 and the Btn1 handler both read the result.
            CanQian = proxy.mGetActPreSign() - proxy.mQian;
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/GameObject2/Tips2").text = string.Format(Game.GetLanguageByKey("SignUI0001"), VIPProxy.mMon);
            // The localized progress text gets an NGUI colour tag prefix and receives the month,
            // the day and the signed-day count.
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/Tips1").text = "[4f392b]" + string.Format(Game.GetLanguageByKey("SignUI0002"), VIPProxy.mMon, VIPProxy.mDay, proxy.mRewardRecordNum);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/Tips1").enabled = true;
            PublicFunction.SetPUIWrapContent(mGameObjectItems1, false, VIPProxy.mMonDays, 5, DealClickUIButton, InitItemData1);
        }
        else if (VIPProxy.mRewardRecordType == 1)
        {
            // The fund list is taken before the PanelShow1 check, so tab 4 rows see current data
            // even when the rest of this refresh returns early.
            ListSTFundReward = proxy.mListFundStatus;
            if (PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "PanelShow1").gameObject.activeSelf)
               { return;}
            // Tab 2 disappears once the server day passes ActivityBase entry 5's Value, and Typ3
            // takes Typ2's slot. Tab 3 is hidden in the same way by entry 6 against the second
            // record's day.
            if (proxy.mNGAckActLevelGiftRecord.nowday > DBStore.instance.ActivityBaseDic()[5].Value)
            {
                Typ2.gameObject.SetActive(false);
                Typ3.transform.localPosition = Typ2.transform.localPosition;
            }
            else
            {
                Typ2.gameObject.SetActive(true);
            }
            if (proxy.mNGAckActLevelGiftRecord1.nowday > DBStore.instance.ActivityBaseDic()[6].Value)
            {
                Typ3.gameObject.SetActive(false);
            }
            else
            {
                Typ3.gameObject.SetActive(true);
            }

            // With act1 off, tab 1 is hidden and Typ4 moves into its slot.
            if (!proxy.act1)
            {
                Typ1.gameObject.SetActive(false);
                Typ4.gameObject.transform.localPosition = Typ1.gameObject.transform.localPosition;
            }
            else
            {
                Typ1.gameObject.SetActive(true);
            }
            // With act4 off, Typ3 moves into Typ2's slot and Typ2 into Typ4's. These reads see
            // positions already changed above, so reordering these blocks changes the final
            // layout.
            if (!proxy.act4)
            {
                Typ4.gameObject.SetActive(false);
                Typ3.transform.localPosition = Typ2.transform.localPosition;
                Typ2.transform.localPosition = Typ4.transform.localPosition;
            }
            else
            {
                Typ4.gameObject.SetActive(true);
            }
            // Re-selects a tab by simulating its click: tab 1 when act1 is on, otherwise tab 4,
            // unless tab 4 is already selected. A refresh while tab 2 or 3 is shown therefore
            // switches back to tab 1 or 4. With tab 4 selected and act4 on, only the fund buttons
            // and the list are updated in place.
            if (proxy.act1 && Actbol!=4)
            {
                DealClickUIButton(Typ1);
            }
            else if (proxy.act4 && Actbol!=4)                
            {
                DealClickUIButton(Typ4);
            }
            else if (proxy.act4 && Actbol == 4)
            {
                // A purchased fund shows BtnFund1 in place of BtnFund.
                if (proxy.isBuyFund)
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/BtnFund").gameObject.SetActive(false);
                    PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/BtnFund1").gameObject.SetActive(true);
                }
                else
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/BtnFund").gameObject.SetActive(true);
                    PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/BtnFund1").gameObject.SetActive(false);
                }
                InitDataPUIWrapContent();
            }
            else
            {
                // With neither act1 nor act4, only a warning is logged; tabs 2 and 3 are never
                // auto-selected.
                Debug.LogWarning("当前没有开启的活动");
            }
            // Indicators are recomputed after every mode-1 refresh.
            RePath();
        }
    }

    /// <summary>
    /// Recomputes the four tab indicators. All are cleared first. Case1 shows when more days are
    /// signed than claims recorded (mRewardRecordNum &gt; mListRewardRecord.Count, e.g. 5 &gt; 3).
    /// Case2, Case3 and Case4 each show when any entry in mlevelgift, mlevelgift1 or
    /// mListFundStatus has status 1, the same status that makes a row claimable in the row
    /// builders.
    /// </summary>
    public void RePath()
    {
        Case1.enabled = false;
        Case2.enabled = false;
        Case3.enabled = false;
        Case4.enabled = false;
        if (proxy.mRewardRecordNum > proxy.mListRewardRecord.Count)
        {
            Case1.enabled = true;
        }
        for (int i = 0; i < proxy.mlevelgift.Count; i++)
        {
            if (proxy.mlevelgift[i].status == 1)
            {
                Case2.enabled = true;
                break;
            }
        }
        for (int i = 0; i < proxy.mlevelgift1.Count; i++)
        {
            if (proxy.mlevelgift1[i].status == 1)
            {
                Case3.enabled = true;
                break;
            }
        }
        for (int i = 0; i < proxy.mListFundStatus.Count; i++)
        {
            if (proxy.mListFundStatus[i].status == 1)
            {
                Case4.enabled = true;
                break;
            }
        }
    }



    /// <summary>
    /// Row builder for tab 1 (login rewards of type 1). The row index is written to the row's own
    /// label, but the mode-1 Buy handler reads the index from the row GameObject's name. A row is
    /// claimable when its Days is at most mRewardRecordNum and no record has that day; recorded
    /// days look taken; unreached days are dimmed with no button.
    /// </summary>
    private void InitItemData(GameObject item, int index)
    {
        item.GetComponent<UILabel>().text = index.ToString();
        LoginActReward rankData = GetLoginActRewardList(1)[index];

        UILabel ButtonLabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Buy/Label");
        UISprite ButtonSprte = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Buy/Label/Spr");
        UISprite SSprte = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Buy/Spr");
        UILabel Text = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Text");
        // Every optional child is hidden before filling, so a row built again shows only what
        // applies to its current data.
        PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "BuyAn").gameObject.SetActive(false);

        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon11").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon22").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon33").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon44").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon55").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon1").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon2").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon3").gameObject.SetActive(false);
        // Reward slots are named Icon1, Icon2 and Icon3, so this layout holds at most three
        // rewards.
        for (int i = 0; i < rankData.ItemReward.Count; i++)
        {
            UISprite UIicon = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon" + (i + 1));

            UIicon.gameObject.SetActive(true);
         // SetPic returns the icon object; its collider is enabled so tapping it opens the item
         // tip.
         SetPic(UIicon.gameObject, rankData.ItemReward[i].id, 20, rankData.ItemReward[i].count, IconType.ItemIcon).GetComponent<BoxCollider>().enabled=true;
            
        }
        Text.text = string.Format(Game.GetLanguageByKey("SignUI0005"), rankData.Days);
        GameObject objbg = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "An").gameObject;
        // An is hidden both by a near-zero scale and by SetActive(false).
        objbg.transform.localScale = new Vector3(0.0001f, 0.0001f, 1);
        objbg.SetActive(false);
        // Reached day: the row defaults to claimable (Buy/Spr shown, Buy collider on, Buy/Label
        // hidden) and switches to the taken look when a record for this day exists.
        if (rankData.Days <= proxy.mRewardRecordNum)
        {
            SSprte.gameObject.SetActive(true);
            ButtonLabel.transform.parent.GetComponent<BoxCollider>().enabled = true;
            ButtonSprte.transform.parent.gameObject.SetActive(false);
            for (int i = 0; i < proxy.mListRewardRecord.Count; i++)
            {
                if (proxy.mListRewardRecord[i].day == rankData.Days )
                {
                    ButtonSprte.transform.parent.gameObject.SetActive(true);
                    SSprte.gameObject.SetActive(false);                             
                    ButtonLabel.transform.parent.GetComponent<BoxCollider>().enabled = false;
                    break;
                }

            }
            // Reached rows get full-opacity black; unreached rows below use alpha 0.5.
            item.GetComponent<UILabel>().color = new Vector4(0f / 255, 0 / 255, 0 / 255, 1f);

        }
        else
        {
            item.GetComponent<UILabel>().color = new Vector4(0f / 255, 0 / 255, 0 / 255, 0.5f);
            ButtonSprte.transform.parent.gameObject.SetActive(false);
            SSprte.gameObject.SetActive(false);         
            ButtonLabel.transform.parent.GetComponent<BoxCollider>().enabled = false;
        }
        
        // Wires every collider in the row, inactive ones included, to the shared click handler. A
        // UIDragScrollView is added only if missing, so drags that start on a button still scroll
        // the list.
        BoxCollider[] buttons1 = item.gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider button in buttons1)
        {
            UIEventListener.Get(button.gameObject).onClick = DealClickUIButton;
            if (button.gameObject.GetComponent<UIDragScrollView>() == null)
            {
                button.gameObject.AddComponent<UIDragScrollView>();
            }
        }
    }



    /// <summary>
    /// Row builder for tab 2 (level rewards of type 3). Unlike tab 1, a reached level defaults to
    /// the taken look and becomes claimable only when mlevelgift has an entry for this level with
    /// status 1. Levels above the player's show no button, and both branches keep full opacity.
    /// </summary>
    private void InitItemData2(GameObject item, int index)
    {
        item.GetComponent<UILabel>().text = index.ToString();
        LevelUpReward rankData = GetLevelUpRewardList(3)[index];

        UILabel ButtonLabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Buy/Label");
        UISprite ButtonSprte = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Buy/Label/Spr");
        UISprite SSprte = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Buy/Spr");
        UILabel Text = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Text");
        PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "BuyAn").gameObject.SetActive(false);

        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon11").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon22").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon33").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon44").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon55").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon1").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon2").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon3").gameObject.SetActive(false);
        for (int i = 0; i < rankData.ItemReward.Count; i++)
        {
            UISprite UIicon = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon" + (i + 1));
            UIicon.gameObject.SetActive(true);
            SetPic(UIicon.gameObject, rankData.ItemReward[i].id, 20, rankData.ItemReward[i].count, IconType.ItemIcon).GetComponent<BoxCollider>().enabled = true;
        }
        Text.text = string.Format(Game.GetLanguageByKey("LingKai1015046"), rankData.Level);
        GameObject objbg = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "An").gameObject;
        objbg.transform.localScale = new Vector3(0.0001f, 0.0001f, 1);
        objbg.SetActive(false);
        // The row's required Level is compared with the player's level from info.
        if (rankData.Level <= info.level)
        {
            ButtonSprte.transform.parent.gameObject.SetActive(true);
            SSprte.gameObject.SetActive(false);
            ButtonLabel.transform.parent.GetComponent<BoxCollider>().enabled = false;
            // mlevelgift is scanned only when the first gift record is present.
            if (proxy.mNGAckActLevelGiftRecord != null)
            {
                for (int i = 0; i < proxy.mlevelgift.Count; i++)
                {
                    if (proxy.mlevelgift[i].level == rankData.Level && proxy.mlevelgift[i].status == 1)
                    {
                        SSprte.gameObject.SetActive(true);
                        ButtonLabel.transform.parent.GetComponent<BoxCollider>().enabled = true;
                        ButtonSprte.transform.parent.gameObject.SetActive(false);
                        break;
                    }
                }
            }

            item.GetComponent<UILabel>().color = new Vector4(0f / 255, 0 / 255, 0 / 255, 1f);

        }
        else
        {
            item.GetComponent<UILabel>().color = new Vector4(0f / 255, 0 / 255, 0 / 255, 1f);
            ButtonSprte.transform.parent.gameObject.SetActive(false);
            SSprte.gameObject.SetActive(false);
            ButtonLabel.transform.parent.GetComponent<BoxCollider>().enabled = false;
        }
        BoxCollider[] buttons1 = item.gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider button in buttons1)
        {
            UIEventListener.Get(button.gameObject).onClick = DealClickUIButton;
            if (button.gameObject.GetComponent<UIDragScrollView>() == null)
            {
                button.gameObject.AddComponent<UIDragScrollView>();
            }
        }
    }

    /// <summary>
    /// Row builder for tab 3 (daily payment totals). Row index i maps to Index i + 1 for today's
    /// reward and to level i + 1 in mlevelgift1. A reached total behaves like tab 2; an unreached
    /// one shows the BuyAn progress block.
    /// </summary>
    private void InitItemData3(GameObject item, int index)
    {
        item.GetComponent<UILabel>().text = index.ToString();
        DailySumPayReward rankData = GetDailySumPayReward(index + 1);

        UILabel ButtonLabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Buy/Label");
        UISprite ButtonSprte = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Buy/Label/Spr");
        UISprite SSprte = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Buy/Spr");
        UILabel Text = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Text");
        PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "BuyAn").gameObject.SetActive(false);

        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon11").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon22").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon33").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon44").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon55").gameObject.SetActive(false);

        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon1").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon2").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon3").gameObject.SetActive(false);
        for (int i = 0; i < rankData.ItemReward.Count; i++)
        {
            // The name is built by left-to-right string concatenation, so i = 1 gives "Icon" + 2 +
            // 2 = "Icon22". Up to five rewards fit Icon11..Icon55.
            UISprite UIicon = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon" + (i + 1) + (i + 1));
            UIicon.gameObject.SetActive(true);
            SetPic(UIicon.gameObject, rankData.ItemReward[i].id, 20, rankData.ItemReward[i].count, IconType.ItemIcon).GetComponent<BoxCollider>().enabled = true;
        }
        Text.text = string.Format(Game.GetLanguageByKey("LingKai1015047"), rankData.PaySum);
        GameObject objbg = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "An").gameObject;
        objbg.transform.localScale = new Vector3(0.0001f, 0.0001f, 1);
        objbg.SetActive(false);
        // Reached when today's paid amount paynum is at least the row's PaySum.
        if (rankData.PaySum <= proxy.mNGAckActLevelGiftRecord1.paynum)
        {

            ButtonSprte.transform.parent.gameObject.SetActive(true);
            SSprte.gameObject.SetActive(false);
            ButtonLabel.transform.parent.GetComponent<BoxCollider>().enabled = false;
            if (proxy.mNGAckActLevelGiftRecord1 != null)
            {
                for (int i = 0; i < proxy.mlevelgift1.Count; i++)
                {
                    if (proxy.mlevelgift1[i].level == index + 1 && proxy.mlevelgift1[i].status == 1)
                    {
                        SSprte.gameObject.SetActive(true);
                        ButtonLabel.transform.parent.GetComponent<BoxCollider>().enabled = true;
                        ButtonSprte.transform.parent.gameObject.SetActive(false);
                        break;
                    }
                }
            }
            item.GetComponent<UILabel>().color = new Vector4(0f / 255, 0 / 255, 0 / 255, 1f);

        }
        else
        {
            // Progress block, which is also a button whose click opens the recharge window.
            // Example: paynum 30 of PaySum 100 shows 30/100 and a slider value of 0.3; the float
            // cast keeps the division fractional. The foreground sprite is disabled when nothing
            // has been paid.
            PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "BuyAn").gameObject.SetActive(true);
            PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "BuyAn/Sum").text = "[b]" + proxy.mNGAckActLevelGiftRecord1.paynum + "/" + rankData.PaySum;
            PublicFunction.GetComponentByLocalPath<UISlider>(item.gameObject, "BuyAn/Schedule").value = (float)proxy.mNGAckActLevelGiftRecord1.paynum / rankData.PaySum;
            if (proxy.mNGAckActLevelGiftRecord1.paynum == 0)
            {
                PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "BuyAn/Schedule/Foreground").enabled = false;
            }
            else
            {
                PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "BuyAn/Schedule/Foreground").enabled = true;
            }
            item.GetComponent<UILabel>().color = new Vector4(0f / 255, 0 / 255, 0 / 255, 1f);
            ButtonSprte.transform.parent.gameObject.SetActive(false);
            SSprte.gameObject.SetActive(false);
            ButtonLabel.transform.parent.GetComponent<BoxCollider>().enabled = false;
        }
        BoxCollider[] buttons1 = item.gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider button in buttons1)
        {
            UIEventListener.Get(button.gameObject).onClick = DealClickUIButton;
            if (button.gameObject.GetComponent<UIDragScrollView>() == null)
            {
                button.gameObject.AddComponent<UIDragScrollView>();
            }
        }
    }

    /// <summary>
    /// Row builder for tab 4 (fund). Until the fund is bought, every row is dimmed to alpha 0.5 and
    /// inert. After purchase, status 1 means claimable, 2 means taken, and any other value shows no
    /// button.
    /// </summary>
    private void InitItemData4(GameObject item, int index)
    {
        item.GetComponent<UILabel>().text = index.ToString();
        STFundReward rankData = ListSTFundReward[index];

        UILabel ButtonLabel = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Buy/Label");
        UISprite ButtonSprte = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Buy/Label/Spr");
        UISprite SSprte = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Buy/Spr");
        UILabel Text = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Text");
        PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "BuyAn").gameObject.SetActive(false);

        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon11").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon22").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon33").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon44").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon55").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon1").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon2").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon3").gameObject.SetActive(false);
        for (int i = 0; i < rankData.rewards.Count; i++)
        {
            // Uses the doubled names Icon11..Icon55, like tab 3, which the tab 4 Buy branch
            // collects for the effect.
            UISprite UIicon = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon" + (i + 1) + (i + 1));
            UIicon.gameObject.SetActive(true);
            // The fund reward's id and count are cast to int for SetPic.
            SetPic(UIicon.gameObject, (int)rankData.rewards[i].id, 20, (int)rankData.rewards[i].count, IconType.ItemIcon).GetComponent<BoxCollider>().enabled = true;
        }
        Text.text = string.Format(Game.GetLanguageByKey("LingKai1015046"), rankData.level);
        GameObject objbg = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "An").gameObject;
        objbg.transform.localScale = new Vector3(0.0001f, 0.0001f, 1);
        objbg.SetActive(false);
        if (!proxy.isBuyFund)
        {
            item.GetComponent<UILabel>().color = new Vector4(0f / 255, 0 / 255, 0 / 255, 0.5f);
            ButtonSprte.transform.parent.gameObject.SetActive(false);
            SSprte.gameObject.SetActive(false);
            ButtonLabel.transform.parent.GetComponent<BoxCollider>().enabled = false;

        }
        else
        {
            if (rankData.status == 1)
            {
                SSprte.gameObject.SetActive(true);
                ButtonLabel.transform.parent.GetComponent<BoxCollider>().enabled = true;
                ButtonSprte.transform.parent.gameObject.SetActive(false);
                item.GetComponent<UILabel>().color = new Vector4(0f / 255, 0 / 255, 0 / 255, 1f);
            }
            else if (rankData.status == 2)
            {
                ButtonSprte.transform.parent.gameObject.SetActive(true);
                SSprte.gameObject.SetActive(false);
                ButtonLabel.transform.parent.GetComponent<BoxCollider>().enabled = false;
                item.GetComponent<UILabel>().color = new Vector4(0f / 255, 0 / 255, 0 / 255, 1f);
            }
            else
            {
                item.GetComponent<UILabel>().color = new Vector4(0f / 255, 0 / 255, 0 / 255, 1f);
                ButtonSprte.transform.parent.gameObject.SetActive(false);
                SSprte.gameObject.SetActive(false);
                ButtonLabel.transform.parent.GetComponent<BoxCollider>().enabled = false;
            }
        }
        
        BoxCollider[] buttons1 = item.gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider button in buttons1)
        {
            UIEventListener.Get(button.gameObject).onClick = DealClickUIButton;
            if (button.gameObject.GetComponent<UIDragScrollView>() == null)
            {
                button.gameObject.AddComponent<UIDragScrollView>();
            }
        }
    }


    /// <summary>
    /// Cell builder for the mode-0 sign grid. The cell label carries the row index that the Buy and
    /// An2 handlers parse back, and only the first reward is shown, as Icon1. Three overlays mark
    /// state: An for taken, An1 for claimable and An2 for the make-up sign offer. Each is hidden by
    /// a near-zero scale together with SetActive(false).
    /// </summary>
    private void InitItemData1(GameObject item, int index)
    {
        item.transform.gameObject.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
        item.GetComponent<UILabel>().text = index.ToString();
        // Index into the month's sign rows. The grid was sized with VIPProxy.mMonDays, so the
        // month is expected to have that many rows.
        SignReward rankData = GetLoginActRewardList1()[index];
        UISprite UIicon = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Icon1");
        // The icon gets its own UIDragScrollView so a drag that starts on it still scrolls the
        // grid.
        GameObject b = SetPic(UIicon.gameObject, rankData.ItemReward[0].id, 20, rankData.ItemReward[0].count, IconType.ItemIcon);
        if (b.GetComponent<UIDragScrollView>() == null)
        {
            b.AddComponent<UIDragScrollView>();
        }

        // The Buy collider alone decides whether the cell can be claimed.
        BoxCollider ButtonLabel = PublicFunction.GetComponentByLocalPath<BoxCollider>(item.gameObject, "Buy");
        
        GameObject objbg = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "An").gameObject;
        objbg.transform.localScale = new Vector3(0.0001f, 0.0001f, 1);
        objbg.SetActive(false);
        GameObject objbg1 = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "An1").gameObject;
        objbg1.transform.localScale = new Vector3(0.0001f, 0.0001f, 1);
        objbg1.SetActive(false);

        GameObject objbg2 = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "An2").gameObject;
        objbg2.transform.localScale = new Vector3(0.0001f, 0.0001f, 1);
        objbg2.SetActive(false);

        // The make-up offer sits on the first unsigned cell. With 4 days signed, index 4 (the
        // fifth cell) shows An2 as long as CanQian is above 0.
        if (proxy.mRewardRecordNum == index && CanQian > 0)
        {
            objbg2.transform.localScale = new Vector3(1, 1, 1);
            objbg2.SetActive(true);
        }
        PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "IcoAn123").gameObject.SetActive(false);
        // Reached day: the cell is claimable unless a record for that day exists.
        if (rankData.Days <= proxy.mRewardRecordNum)
        {
            ButtonLabel.enabled = true;
            objbg.transform.localScale = new Vector3(0.0001f, 0.0001f, 1);
            objbg1.transform.localScale = new Vector3(1.05f, 1.05f, 1);
            objbg.SetActive(false);
            objbg1.SetActive(true);
            for (int i = 0; i < proxy.mListRewardRecord.Count; i++)
            {
                if (proxy.mListRewardRecord[i].day == rankData.Days)
                {
                    ButtonLabel.enabled = false;
                    objbg.transform.localScale = new Vector3(1, 1, 1);
                    objbg1.transform.localScale = new Vector3(0.0001f, 0.0001f, 1);
                    objbg.SetActive(true);
                    objbg1.SetActive(false);
                    // A record with status 1, on a day whose VipTimes has more than one entry,
                    // reopens the claim for VIP players. It is allowed when vipLevel is at least
                    // VipTimes[0]. Otherwise An1 is hidden and IcoAn123 is shown, whose click asks
                    // to jump to the VIP window.
                    if (proxy.mListRewardRecord[i].status == 1 && rankData.VipTimes.Count > 1)
                    {
                        ButtonLabel.enabled = true;
                        objbg.transform.localScale = new Vector3(0.0001f, 0.0001f, 1);
                        objbg1.transform.localScale = new Vector3(1.05f, 1.05f, 1);
                        objbg.SetActive(false);
                        objbg1.SetActive(true);
                        if (info.vipLevel >= rankData.VipTimes[0])
                        {
                            PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "IcoAn123").gameObject.SetActive(false);
                        }
                        else
                        {
                            objbg1.transform.localScale = new Vector3(0.0001f, 0.0001f, 1);
                            objbg1.SetActive(false);
                            PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "IcoAn123").gameObject.SetActive(true);
                            UIEventListener.Get(PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "IcoAn123").gameObject).onClick = DealClickUIButton;

                        }
                    }
                    break;
                }
            }
        }
        else
        {
            // Future day: no overlay and no claim.
            ButtonLabel.enabled = false;
            objbg.transform.localScale = new Vector3(0.0001f, 0.0001f, 1);
            objbg1.transform.localScale = new Vector3(0.0001f, 0.0001f, 1);
            objbg.SetActive(false);
            objbg1.SetActive(false);
        }
        // Cells with more than one VipTimes entry show the VIP level needed, taken from
        // VipTimes[0].
        if (rankData.VipTimes.Count > 1)
        {
            PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Tips1").gameObject.SetActive(true);
            PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Tips1").text = string.Format(Game.GetLanguageByKey("SignUI0008"), rankData.VipTimes[0]);
        }
        else
        {
            PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Tips1").gameObject.SetActive(false);

        }
    }

    /// <summary>
    /// Puts an item icon with a count under objs and returns it. An existing child named BtnIcon is
    /// passed to GetIconByKey for reuse, otherwise null is passed; if several children share that
    /// name, the last one is used. The result is renamed BtnIcon so the next call finds it, reset
    /// to the slot origin at unit scale, and routed to DealClickUIButton, whose BtnIcon branch
    /// opens the tip for its tid.
    /// </summary>
    private GameObject SetPic(GameObject objs, int id, int ph, int num, IconType icon)
    {
        bool add = false;
        GameObject icon1 = null;
        Transform tmans = objs.transform;
        for (int i = 0; i < tmans.childCount; i++)
        {
            GameObject tm = tmans.GetChild(i).gameObject;
            if (tm.name == "BtnIcon")
            {
                icon1 = Game.GetResourceManager().GetIconByKey(tm, id, icon, ph, IconSize.Fine);
                add = true;
            }
        }
        if (!add)
        {
            icon1 = Game.GetResourceManager().GetIconByKey(icon1, id, icon, ph, IconSize.Fine);
        }
        icon1.transform.parent = objs.transform;
        icon1.transform.localPosition = new Vector3(0, 0);
        icon1.transform.localScale = new Vector3(1, 1, 1);
        icon1.name = "BtnIcon";
        icon1.GetComponent<BoxCollider>().enabled = true;
        UIEventListener.Get(icon1.gameObject).onClick = DealClickUIButton;
        icon1.GetComponent<UIIconManager>().SetIconCount(num);
        return icon1;
    }



    /// <summary>
    /// Back-key handler registered in Start. It pops that callback, plays a sound, re-requests the
    /// gift record and closes the window, the same steps as the CloseBtn branch.
    /// </summary>
    void DealClickUIButtonAndr()
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007);
        proxy.SendReqActGiftRecord();        
        Game.GetUIManager().CloseWnd(PlayerGiftWnd.NAME);
    }
    /// <summary>
    /// 处理按钮事件
    /// </summary>
    private void DealClickUIButton(GameObject clickBtn)
    {
        // Dispatch is by the clicked object's name. The tests are separate ifs, but a name equals
        // only one of the strings, so at most one branch runs per click.
        if (clickBtn.name.Equals("CloseBtn"))
        {
            Game.Instance().PopKeyPressedCallBack();
            Game.GetAudioManager().PlayUIAudio(700007);
            proxy.SendReqActGiftRecord();        
            Game.GetUIManager().CloseWnd(PlayerGiftWnd.NAME);
        
        }
        // Buy claims a reward. In mode 1 the row index is the number in the row GameObject's name
        // (0 if it does not parse), and Actbol picks the table and request. There the request is
        // sent before RecyclingListRef fills itemCoinCollect; in mode 0 the fill comes first.
        if (clickBtn.name.Equals("Buy"))
        {
            Game.GetAudioManager().PlayUIAudio(700009);
            int paraOut = 0;
            if (VIPProxy.mRewardRecordType == 1)
            {
                List<GameObject> icoIcon4 = new List<GameObject>();
                int.TryParse(clickBtn.transform.parent.gameObject.name, out paraOut);
                // Tabs 1 and 2 collect the three Icon1..Icon3 slots; tabs 3 and 4 collect the five
                // Icon11..Icon55 slots, matching how their rows were built.
                if (Actbol == 1)
                {
                    icoIcon4.Add(PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Icon1").gameObject);
                    icoIcon4.Add( PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Icon2").gameObject);
                    icoIcon4.Add(PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Icon3").gameObject);
                    // Days is cast to byte for the request, so only values 0..255 pass through
                    // unchanged.
                    proxy.SendReqActGetGift((byte)GetLoginActRewardList(1)[paraOut].Days, itemCoinCollect);
                    RecyclingListRef(GetLoginActRewardList(1)[paraOut], icoIcon4);
                }
                else if (Actbol == 2)
                {
                    icoIcon4.Add(PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Icon1").gameObject);
                    icoIcon4.Add(PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Icon2").gameObject);
                    icoIcon4.Add(PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Icon3").gameObject);
                    // The level claim uses request type 3 with the row's Level cast to byte.
                    proxy.SendReqGetLevelGift(3, (byte)GetLevelUpRewardList(3)[paraOut].Level,itemCoinCollect);
                    RecyclingListRef(GetLevelUpRewardList(3)[paraOut], icoIcon4);
                }
                else if (Actbol == 3)
                {
                    icoIcon4.Add(PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Icon11").gameObject);
                    icoIcon4.Add(PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Icon22").gameObject);
                    icoIcon4.Add(PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Icon33").gameObject);
                    icoIcon4.Add(PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Icon44").gameObject);
                    icoIcon4.Add(PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Icon55").gameObject);
                    // Tab 3 uses request type 4 with row + 1, the same Index that
                    // GetDailySumPayReward uses to find the reward for the effect.
                    proxy.SendReqGetLevelGift(4, paraOut + 1,itemCoinCollect);
                    RecyclingListRef(GetDailySumPayReward(paraOut + 1), icoIcon4);
                }
                else if (Actbol == 4)
                {
                    icoIcon4.Add(PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Icon11").gameObject);
                    icoIcon4.Add(PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Icon22").gameObject);
                    icoIcon4.Add(PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Icon33").gameObject);
                    icoIcon4.Add(PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Icon44").gameObject);
                    icoIcon4.Add(PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "Icon55").gameObject);
                    // The fund claim sends the row's level from ListSTFundReward.
                    proxy.SendReqFundReward((int)ListSTFundReward[paraOut].level, itemCoinCollect);
                    RecyclingListRef(ListSTFundReward[paraOut], icoIcon4);
                }
            }
            else
            {
                // Mode 0 captures VIP level and exp before claiming so InitDataPUIWrapContent can
                // show the gain. The row index comes from the cell label set in InitItemData1, and
                // the cell itself is the only effect start point.
                OldVip = info.vipLevel;
                OldVipExe = info.vipExp;
                List<GameObject> icoIcon4 = new List<GameObject>();
                icoIcon4.Add(clickBtn.transform.parent.gameObject);
                int.TryParse(clickBtn.transform.parent.gameObject.GetComponent<UILabel>().text, out paraOut);
                RecyclingListRef(GetLoginActRewardList1()[paraOut],icoIcon4);        
                proxy.SendReqActGetGift((byte)GetLoginActRewardList1()[paraOut].Days,itemCoinCollect);        
               
            }
           
           
        }
        // Icon tap: plays a sound and opens the tip for the icon's tid.
        if (clickBtn.name.Equals("BtnIcon"))
        {
             int id = clickBtn.GetComponent<UIIconManager>().tid;
             Game.GetAudioManager().PlayUIAudio(1001);
             proxy.OpenTipById(id);
        }

        // Opens the make-up sign popup for the clicked cell. InitData fills it from the cell's
        // first reward. The texts show CanQian with the allowance and the cost of the next paid
        // sign, read from SignPayDic at mQian + 1 (after one paid sign, entry 2).
        if (clickBtn.name.Equals("An2"))
        {
            int paraOut = 0;
            int.TryParse(clickBtn.transform.parent.GetComponent<UILabel>().text, out paraOut);
            FBI1obj.SetActive(true);
            InitData(GetLoginActRewardList1()[paraOut].ItemReward[0].id);
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "FBI1/Text").text = string.Format(Game.GetLanguageByKey("LingKai1015028"), CanQian,proxy.mGetActPreSign());
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "FBI1/Text1").text = string.Format(Game.GetLanguageByKey("LingKai1015029"), DBStore.instance.SignPayDic()[proxy.mQian+1].Cost);
        }

        if (clickBtn.name.Equals("IcoAn123"))
        {
            Game.GetAudioManager().PlayUIAudio(1002);
            // Confirmation dialog; accepting runs JumpToVip.
            ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("LingKai1015049"), new ErrorCodeWnd.Callback(JumpToVip));
        }

		if (clickBtn.name.Equals("BtnDetail"))
		{
			Game.GetAudioManager().PlayUIAudio(1001);
			// Opens hero details for the month's featured hero, the same HeroShow that Start
			// loads.
			Game.GetUIManager().OpenWnd(HeroDetailedWnd.NAME,true,false,GetLoginActRewardList1()[0].HeroShow);
		}
        // Btn1 confirms a make-up sign and closes the popup. With signs left, the request is sent,
        // mRewardRecordNum is raised locally at once, and InitPropsList redraws the grid and
        // recomputes CanQian. With none left, notification 1114117 carries a localized message
        // instead.
        if (clickBtn.name.Equals("Btn1"))
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            FBI1obj.SetActive(false);
            if (CanQian > 0)
            {
                proxy.SendReqActPreSign();
                proxy.mRewardRecordNum++;
                InitPropsList(false);
            }
            else
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("LingKai1015050"));
            }
        }
        if (clickBtn.name.Equals("CloseBtn1"))
        {
        FBI1obj.SetActive(false);
        }
        // Tab 1 click: the selected tab's indicator moves to x -91 and the others to -86, all
        // taking Case1's y and z. It then records Actbol, moves the highlight, switches banner and
        // tips, rebinds the list to tab-1 rows and hides both fund buttons.
        if (clickBtn.name.Equals("Typ1"))
        {
            Case1.transform.localPosition = new Vector3(-91, Case1.transform.localPosition.y, Case1.transform.localPosition.z);
            Case2.transform.localPosition = new Vector3(-86, Case1.transform.localPosition.y, Case1.transform.localPosition.z);
            Case3.transform.localPosition = new Vector3(-86, Case1.transform.localPosition.y, Case1.transform.localPosition.z);
            Case4.transform.localPosition = new Vector3(-86, Case1.transform.localPosition.y, Case1.transform.localPosition.z);
            Actbol = 1;
            Typ.transform.localPosition = Typ1.transform.localPosition;
            PublicFunction.GetComponentByLocalPath<UILabel>(Typ.gameObject, "Tips").text = Game.GetLanguageByKey("LingKai1015051");
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/GameObject1/PanelBgD/Tips").text = Game.GetLanguageByKey("LingKai1015051");
            PublicFunction.GetComponentByLocalPath<UISprite>(mGameObjectItems.transform.parent.gameObject, "STR/STR").spriteName = "SG_UI_BSign_banner";
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/banner").gameObject.SetActive(true);
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/banner2").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/banner3").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/banner4").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<UILabel>(mGameObjectItems.transform.parent.gameObject, "STR/Tips1").text = null;
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/Tips2").text = string.Format(Game.GetLanguageByKey("SignUI0004"), proxy.mRewardRecordNum);
            // The list size comes from the same filter InitItemData indexes, so every row index is
            // in range.
            PublicFunction.SetPUIWrapContent(mGameObjectItems, false, GetLoginActRewardList(1).Count, 2, DealClickUIButton, InitItemData);
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/BtnFund").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/BtnFund1").gameObject.SetActive(false);
        }
        // Tab 2: the same layout switch for level rewards, plus an end tip when endtoday is
        // positive.
        if (clickBtn.name.Equals("Typ2"))
        {
            Case1.transform.localPosition = new Vector3(-86, Case1.transform.localPosition.y, Case1.transform.localPosition.z);
            Case2.transform.localPosition = new Vector3(-91, Case1.transform.localPosition.y, Case1.transform.localPosition.z);
            Case3.transform.localPosition = new Vector3(-86, Case1.transform.localPosition.y, Case1.transform.localPosition.z);
            Case4.transform.localPosition = new Vector3(-86, Case1.transform.localPosition.y, Case1.transform.localPosition.z);
            Actbol = 2;
            Typ.transform.localPosition = Typ2.transform.localPosition;
            PublicFunction.GetComponentByLocalPath<UILabel>(Typ.gameObject, "Tips").text = Game.GetLanguageByKey("LingKai1015053");
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/Tips2").text = string.Format(Game.GetLanguageByKey("LingKai1015052"), info.level);
            PublicFunction.SetPUIWrapContent(mGameObjectItems, false, GetLevelUpRewardList(3).Count, 2, DealClickUIButton, InitItemData2);
            PublicFunction.GetComponentByLocalPath<UISprite>(mGameObjectItems.transform.parent.gameObject, "STR/STR").spriteName = "SG_UI_BSign_banner2";
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/banner").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/banner2").gameObject.SetActive(true);
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/banner3").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/banner4").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/GameObject1/PanelBgD/Tips").text = Game.GetLanguageByKey("LingKai1015053");
            // endtoday's decimal digits are split 4-2-2 and passed as three integers to the
            // AdditionalWord32 format. This needs at least eight digits, or Substring throws.
            string ssnownam = proxy.mNGAckActLevelGiftRecord.endtoday.ToString();
            if (proxy.mNGAckActLevelGiftRecord.endtoday > 0)
            {
                PublicFunction.GetComponentByLocalPath<UILabel>(mGameObjectItems.transform.parent.gameObject, "STR/Tips1").text =
                    string.Format(Game.GetLanguageByKey("LingKai1015054"), (
                        string.Format(Game.GetLanguageByKey("AdditionalWord32"), (int.Parse(ssnownam.Substring(0, 4))), (int.Parse(ssnownam.Substring(4, 2))), (int.Parse(ssnownam.Substring(6, 2))))
                        ));
            }
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/BtnFund").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/BtnFund1").gameObject.SetActive(false);
        }
        // Tab 3: daily payment rows, with the end tip taken from the second record's endtoday1.
        if (clickBtn.name.Equals("Typ3"))
        {
            Case1.transform.localPosition = new Vector3(-86, Case1.transform.localPosition.y, Case1.transform.localPosition.z);
            Case2.transform.localPosition = new Vector3(-86, Case1.transform.localPosition.y, Case1.transform.localPosition.z);
            Case3.transform.localPosition = new Vector3(-91, Case1.transform.localPosition.y, Case1.transform.localPosition.z);
            Case4.transform.localPosition = new Vector3(-86, Case1.transform.localPosition.y, Case1.transform.localPosition.z);
            Actbol = 3;
            Typ.transform.localPosition = Typ3.transform.localPosition;
            PublicFunction.GetComponentByLocalPath<UILabel>(Typ.gameObject, "Tips").text = Game.GetLanguageByKey("Global00093");
     
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/Tips2").text = string.Format(Game.GetLanguageByKey("LingKai1015052"), info.level);
            // A fixed six rows, each mapped by InitItemData3 to Index row + 1.
            PublicFunction.SetPUIWrapContent(mGameObjectItems, false, 6, 2, DealClickUIButton, InitItemData3);
            PublicFunction.GetComponentByLocalPath<UISprite>(mGameObjectItems.transform.parent.gameObject, "STR/STR").spriteName = "SG_UI_BSign_banner3";
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/banner").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/banner2").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/banner3").gameObject.SetActive(true);
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/banner4").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/GameObject1/PanelBgD/Tips").text = Game.GetLanguageByKey("LingKai1015055");
            string ssnownam = proxy.mNGAckActLevelGiftRecord1.endtoday1.ToString();
            if (proxy.mNGAckActLevelGiftRecord1.endtoday1 > 0)
            {
                PublicFunction.GetComponentByLocalPath<UILabel>(mGameObjectItems.transform.parent.gameObject, "STR/Tips1").text =
                    string.Format(Game.GetLanguageByKey("LingKai1015054"), (string.Format(Game.GetLanguageByKey("AdditionalWord32"), (int.Parse(ssnownam.Substring(0, 4))), (int.Parse(ssnownam.Substring(4, 2))), (int.Parse(ssnownam.Substring(6, 2))))));
            }            
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/BtnFund").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/BtnFund1").gameObject.SetActive(false);
        }
        // Tab 4: fund rows from ListSTFundReward. Both tips are cleared, and BtnFund shows before
        // purchase, BtnFund1 after.
        if (clickBtn.name.Equals("Typ4"))
        {
            Case1.transform.localPosition = new Vector3(-86, Case1.transform.localPosition.y, Case1.transform.localPosition.z);
            Case2.transform.localPosition = new Vector3(-86, Case1.transform.localPosition.y, Case1.transform.localPosition.z);
            Case3.transform.localPosition = new Vector3(-86, Case1.transform.localPosition.y, Case1.transform.localPosition.z);
            Case4.transform.localPosition = new Vector3(-91, Case1.transform.localPosition.y, Case1.transform.localPosition.z);
            Actbol = 4;
            Typ.transform.localPosition = Typ4.transform.localPosition;
			PublicFunction.GetComponentByLocalPath<UILabel>(Typ.gameObject, "Tips").text = Game.GetLanguageByKey("Found001");		
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/Tips2").text =null;
            PublicFunction.SetPUIWrapContent(mGameObjectItems, false, ListSTFundReward.Count, 2, DealClickUIButton, InitItemData4);
            PublicFunction.GetComponentByLocalPath<UISprite>(mGameObjectItems.transform.parent.gameObject, "STR/STR").spriteName = "SG_UI_BSign_banner4";
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/banner").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/banner2").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/banner3").gameObject.SetActive(false);
            PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/banner4").gameObject.SetActive(true);
			PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBg/WindegetBg/GameObject1/PanelBgD/Tips").text = Game.GetLanguageByKey("Found001");
            PublicFunction.GetComponentByLocalPath<UILabel>(mGameObjectItems.transform.parent.gameObject, "STR/Tips1").text = null;
            if (proxy.isBuyFund)
            {
                PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/BtnFund").gameObject.SetActive(false);
                PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/BtnFund1").gameObject.SetActive(true);
            }
            else
            {
                PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/BtnFund").gameObject.SetActive(true);
                PublicFunction.GetComponentByLocalPath<Transform>(mGameObjectItems.transform.parent.gameObject, "STR/BtnFund1").gameObject.SetActive(false);
            }
        }
        // Fund purchase. Below player level 15 it is refused with a notification. Next, the VIP
        // level needed is read from WelfareBase entry 4; a player below it gets a notification and
        // the VIP window opened with mPanelRechargeSign false. The buy request is sent only if the
        // fund is not yet bought.
        if (clickBtn.name.Equals("BtnFund"))
        {
            if (info.level < 15)
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Found002"));
                return;
            }
            // Fetches PlayerProxy again; its vipLevel, not info's, is compared here.
            PlayerProxy pro = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;											 WelfareBase WelfareBase1 = DBStore.instance.getWelfareBase(4);
            if (WelfareBase1!=null)
            {
                int ks = 3;
                // ks becomes the VIP level parsed from the entry's Value string.
                int.TryParse(WelfareBase1.Value, out ks);
                if (pro.vipLevel < ks)
                {
                 
                    Facade.Instance.SendNotification(1114117, string.Format(Game.GetLanguageByKey("ActivityShop00002"), ks));
                    VIPProxy.mPanelRechargeSign = false;
                    Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME, true, true);
                    return;
                }
            }
            if (!proxy.isBuyFund)
            {
                VIPProxy.SendReqBuyFund();
            }
        }
        // BuyAn (the progress block on tab 3 rows) opens the VIP window with mPanelRechargeSign
        // true, re-requests the gift record and closes this window.
        if (clickBtn.name.Equals("BuyAn"))
        {
            VIPProxy.mPanelRechargeSign = true;
            Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME,true,false);
            proxy.SendReqActGiftRecord();        
            Game.GetUIManager().CloseWnd(PlayerGiftWnd.NAME);

        }
    }

    /// <summary>
    /// 跳转
    /// </summary>
    private void JumpToVip()
    {
        // Re-requests the gift record and closes this window, then opens the VIP window with
        // mPanelRechargeSign false.
        proxy.SendReqActGiftRecord();        
        Game.GetUIManager().CloseWnd(PlayerGiftWnd.NAME);
        VIPProxy.mPanelRechargeSign = false;
        Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME, true, true);
    }

    /// <summary>
    /// 设置提示面板
    /// </summary>
    public void InitData(int id)
    {
        // Fills the popup's children by name for one reward id: Name gets the item or coin name,
        // Texts the description, Icon a thick icon without a collider. Each lookup tries the item
        // table first, then the coin table.
        Dictionary<int, Item> itemBase = DBStore.instance.ItemDic();
        Transform ts = FBI1obj.transform;
        for (int i = 0; i < ts.childCount; ++i)
        {
            GameObject tm = ts.GetChild(i).gameObject;
            if (tm.name == "Name")
            {
                // The five ids 10001 to 10005 show the name of the fixed item entry listed in
                // their case. Only the default path applies PlayerShopWnd.AddColourWithLabel.
                switch (id)
                {
                    case 10001:
                        tm.GetComponent<UILabel>().text = string.Format("[b]{0}", Game.GetLanguageByKey(itemBase[40000085].ItemName));
                        break;
                    case 10002:
                        tm.GetComponent<UILabel>().text = string.Format("[b]{0}", Game.GetLanguageByKey(itemBase[40000023].ItemName));
                        break;
                    case 10003:
                        tm.GetComponent<UILabel>().text = string.Format("[b]{0}", Game.GetLanguageByKey(itemBase[40000087].ItemName));
                        break;
                    case 10004:
                        tm.GetComponent<UILabel>().text = string.Format("[b]{0}", Game.GetLanguageByKey(itemBase[40000024].ItemName));
                        break;
                    case 10005:
                        tm.GetComponent<UILabel>().text = string.Format("[b]{0}", Game.GetLanguageByKey(itemBase[40000089].ItemName));
                        break;
                    default:
                        if (itemBase.ContainsKey(id))
                        {
                            // Default ids show the item name, else the coin name; an id in neither
                            // table keeps the label's previous text.
                            tm.GetComponent<UILabel>().text = string.Format("[b]{0}", Game.GetLanguageByKey(itemBase[id].ItemName));
                        }
                        else if (DBStore.instance.CoinDic().ContainsKey(id))
                        {
                            tm.GetComponent<UILabel>().text = string.Format("[b]{0}", Game.GetLanguageByKey(DBStore.instance.CoinDic()[id].CoinName));
                        }
                        PlayerShopWnd.AddColourWithLabel(tm.GetComponent<UILabel>(), id);
                        break;
                }
            }
            else if (tm.name == "Texts")
            {
                // The description depends on ItemType: 4 shows the combine count and the resulting
                // hero's name, 5 a gem's property and value, 6 the first property of a mount
                // equipment, and any other type the item's effect value.
                if (itemBase.ContainsKey(id))
                {
                    if (itemBase[id].ItemType == 4)
                    {
                        tm.GetComponent<UILabel>().text = string.Format("[b]" + Game.GetLanguageByKey("BagUIName00000018"), DBStore.instance.getItem(id).CombineCount, Game.GetLanguageByKey(DBStore.instance.getHero(DBStore.instance.getItem(id).CombineResult).NameID));
                    }
                    else if (itemBase[id].ItemType == 5)
                    {
                        Gem gem = DBStore.instance.getGem(itemBase[id].ItemID);
                        if (gem != null)
                        {
                            string s = CommonDefine.PropertyType(gem.PropID).name;
                            tm.GetComponent<UILabel>().text = string.Format(Game.GetLanguageByKey(itemBase[id].ItemDes), Game.GetLanguageByKey(s) + " +" + gem.PropValue);
                        }
                        UILabel Text = PublicFunction.GetComponentByLocalPath<UILabel>(tm.gameObject, "Text");
                        // The secondary Text sits below the printed description with a 20-unit
                        // gap, so a description 48 high puts it at y -68.
                        Text.transform.localPosition = new Vector3(0, -tm.GetComponent<UILabel>().printedSize.y - 20, 0);
                        Text.text = Game.GetLanguageByKey(itemBase[id].ItemDes1);
                    }
                    else if (itemBase[id].ItemType == 6)
                    {
                        MountsEquip me = DBStore.instance.getMountsEquip(itemBase[id].ItemID);
                        if (me != null)
                        {
                            var mountsEquip = DBStore.instance.getMountsEquip(itemBase[id].ItemID);
                            if (mountsEquip != null && mountsEquip.Prop.Count > 0)
                            {
                                string s = CommonDefine.PropertyType(mountsEquip.Prop[0].id).name;
                                tm.GetComponent<UILabel>().text = string.Format(Game.GetLanguageByKey(itemBase[id].ItemDes), Game.GetLanguageByKey(s) + " +" + mountsEquip.Prop[0].count);
                            }
                        }
                        UILabel Text = PublicFunction.GetComponentByLocalPath<UILabel>(tm.gameObject, "Text");
                        Text.transform.localPosition = new Vector3(0, -tm.GetComponent<UILabel>().printedSize.y - 20, 0);
                        Text.text = Game.GetLanguageByKey(itemBase[id].ItemDes1);
                    }
                    else
                    {
                        tm.GetComponent<UILabel>().text = string.Format("[b]" + Game.GetLanguageByKey(itemBase[id].ItemDes), itemBase[id].ItemEffectValue);

                        UILabel Text = PublicFunction.GetComponentByLocalPath<UILabel>(tm.gameObject, "Text");
                        Text.transform.localPosition = new Vector3(0, -tm.GetComponent<UILabel>().printedSize.y - 20, 0);
                        Text.text = Game.GetLanguageByKey(itemBase[id].ItemDes1);
                    }
                }
                else if (DBStore.instance.CoinDic().ContainsKey(id))
                {
                    // Coins show only their description.
                    tm.GetComponent<UILabel>().text = string.Format("[b]" + Game.GetLanguageByKey(DBStore.instance.CoinDic()[id].ItemDes));
                }

                // Replaces one NGUI colour tag with another in whatever text this label ended up
                // with.
                tm.GetComponent<UILabel>().text = tm.GetComponent<UILabel>().text.Replace("[4f392b]", "[F8F3CB]");
            }

            else if (tm.name == "Icon")
            {
                // Same reuse scheme as SetPic, but with thick icons at ph 10, picked as item or
                // coin icons by the table the id is found in.
                bool add = false;
                GameObject icon1 = null;
                Transform tmans = tm.transform;
                int bid = id;
                for (int p = 0; p < tmans.childCount; p++)
                {
                    GameObject tmp = tmans.GetChild(p).gameObject;
                    if (tmp.name == "BtnIcon")
                    {
                        if (itemBase.ContainsKey(id))
                        {
                            icon1 = Game.GetResourceManager().GetIconByKey(tmp, bid, IconType.ItemIcon, 10, IconSize.Thick);
                        }
                        else if (DBStore.instance.CoinDic().ContainsKey(id))
                        {
                            icon1 = Game.GetResourceManager().GetIconByKey(tmp, bid, IconType.CoinIcon, 10, IconSize.Thick);
                        }
                        else
                        {
                            // An id in neither table only logs a warning here.
                            Debug.LogWarning("该物品id不存在，请校对XML表 id = " + id);
                        }
                        add = true;
                    }
                }

                if (!add)
                {
                    if (itemBase.ContainsKey(id))
                    {
                        icon1 = Game.GetResourceManager().GetIconByKey(icon1, bid, IconType.ItemIcon, 10, IconSize.Thick);
                    }
                    else if (DBStore.instance.CoinDic().ContainsKey(id))
                    {
                        icon1 = Game.GetResourceManager().GetIconByKey(icon1, bid, IconType.CoinIcon, 10, IconSize.Thick);
                    }
                    else
                    {
                        Debug.LogWarning("该物品id不存在，请校对XML表 id = " + id);
                    }
                }

                icon1.transform.parent = tm.transform;
                icon1.transform.localPosition = Vector3.zero;
                icon1.transform.localScale = Vector3.one;
                icon1.name = "BtnIcon";
                // The popup icon is display-only, so its collider is disabled.
                icon1.GetComponent<BoxCollider>().enabled = false;
            }
        }
        // Rewires every collider in the window, including any created above, to the click handler.
        BoxCollider[] buttons = gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider button in buttons)
        {
            UIEventListener.Get(button.gameObject).onClick = DealClickUIButton;
        }
    }

    #endregion

}
