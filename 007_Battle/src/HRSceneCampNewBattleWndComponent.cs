/*
 * Runs the camp battle map screen. It turns the battle proxy's team and city data into map
 * markers, three team slots, moving team models and pop-up panels, and turns clicks back into
 * server requests. Start finds scene objects by fixed paths, routes every collider's click to
 * DealClickUIButton and asks for the initial team data. InitActRankData starts the timed polling
 * and fills the map and the slots. Team slots are keyed by form ids 60, 61 and 62, paired
 * throughout with NPC1–NPC3 and BtnBuild1–BtnBuild3. A move order waits behind a black overlay: a
 * click sets Target, Update steps the A* search until PanelChecknum reaches 2, and then SendPath
 * builds and sends the route.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.DB;
using SanGuo.Protocol;

public class HRSceneCampNewBattleWndComponent : MonoBehaviour
{
    public bool DebugSign = true;
    /// <summary>
    /// Filled once in Start with each A* node's world position, keyed by node name.
    /// InitDataMapPointData moves every node back to these positions, so node names must be unique
    /// and Start must run before any refresh.
    /// </summary>
    private Dictionary<string, Vector3> point = new Dictionary<string, Vector3>();	// Record the node map pos

    /// <summary>
    /// Holds the last mode passed to CloseMapUI. 0 is the normal map; 1 or 2 means neighbour points
    /// are highlighted for a choice. DealClickUIButton ignores marker clicks while it is 1 or 2,
    /// and uses it to pick which confirm a Choose click opens.
    /// </summary>
    public int NowActsSign;                                         // 现在行为的符号

    /// <summary>
    /// Spot table from DBStore, keyed by city id. InitMapData builds one marker for each entry that
    /// has a same-named A* node, and GetNameFormCityId reads city names from it.
    /// </summary>
    public Dictionary<int, CampBattleSpot> mCampBattleSpot;			// 阵营战DB
    /// <summary>
    /// Parent of the cloned city markers. Each child is named after its city id, which DestroySign,
    /// CloseMapUI and the click handler parse back with int.Parse or look up with GetObjFromId.
    /// </summary>
    private Transform mPaths;    									// 怪图用于设置点的大小位置相关的

    /// <summary>
    /// Template marker. It is a sibling of mPaths, not a child, so InitMapData can empty mPaths
    /// without destroying the template.
    /// </summary>
    private Transform mCloneObj;                                    // 克隆对象
    public UICampNewBattleFly mUICampNewBattleFly;					// ui飞
    public UICampNewBattleMove mUICampNewBattleMove;				// 玩家npc 玩家移动

    private UICampPanelPoint mUICampPanelPoint;						// ui
    public UICampPanelPointReq mUICampPanelPointReq;				// ui
    public UICampPanelCampRank mUICampPanelCampRank;				// ui
    public UICampPanelGhost mUICampPanelGhost;						// ui
    private UICampPanelTask mUICampPanelTask;						// ui

	/// <summary>
	/// The marker click moves this onto the clicked marker before the A* stepping begins.
	/// </summary>
	private Transform Target;										// 作为自动寻路的终点
	private AstarPath mAstarPath;									// AIPath 控制AI
    private Transform NodesNew;	                                    // map

    /// <summary>
    /// Selection marker, reparented under NPC1, NPC2 or NPC3 when a team slot is chosen.
    /// </summary>
    private Transform MainPlayer;                                   // 标识符

    private Transform NPC1;											// 阵营1
    private Transform NPC2;											// 阵营2
    private Transform NPC3;											// 阵营3

    private Transform BtnBuild1;
    private Transform BtnBuild2;
    private Transform BtnBuild3;
    /// <summary>
    /// Countdown labels under each slot's HasGo1. The remaining time is kept only in the label
    /// text: oneOneRun parses and decrements it, and SetOneNpcData resyncs it.
    /// </summary>
    private UILabel BtnBuild1Time;
    private UILabel BtnBuild2Time;
    private UILabel BtnBuild3Time;

    private Transform PanelBlack;									// PanelBlack

    private UILabel CampTask1;
    /// <summary>
    /// Seconds left on the national task countdown. -99 means no countdown is running, which
    /// oneOneRun tests before ticking.
    /// </summary>
    private int CampTaskTime1;

    public PlayerCampNewBattleProxy mPlayerCampNewBattleProxy;		// 数据结构
    public PlayerProxy mPlayerProxy;								// 数据结构

    public HRSceneChatWndComponent ChatWndComponent;				// 聊天


    /// <summary>
    /// The first InitActRankData call clears it, so the task requests and the repeating timers
    /// start only once per window.
    /// </summary>
    private bool FirstOpen;                                         // 是否第一次打开
    /// <summary>
    /// While this is true, Update calls DoMoveNext on the A* object every frame. A move click or a
    /// failed SendPath sets it; DoWalkway clears it.
    /// </summary>
    private bool GoSign;                                            // 开始寻路 AI开
    /// <summary>
    /// Set just before a look request so that OpenPointPanel applies its visibility check to the
    /// reply. The look branch clears it again.
    /// </summary>
    public bool isLook;                                             // 是查看按钮

	/// <summary>
	/// InitMapData sets this so that DestroySign runs on the next Update instead of inside the
	/// refresh.
	/// </summary>
	public bool InitDestroySign;									// 已经初始化了封印

	/// <summary>
	/// InitGroupData resets these to false. oneSecondRun sets each one once its team's model is
	/// within 150 units of the second-to-last path node.
	/// </summary>
	private bool lin1;												// 记录阵营1的初始化线被封印
	private bool lin2;												// 记录阵营2的初始化线被封印
	private bool lin3;												// 记录阵营3的初始化线被封印

    List<Teamstatus> mTeamstatus = new List<Teamstatus>();					// 临时数据集

    private NGAckCampNewBattleNationalTask mNGAckCampNewBattleNationalTask;				// 数据结构
    private NGAckCampNewBattleSelfTaskData mNGAckCampNewBattleSelfTaskData;				// 数据结构
    public ErrorCodeWnd.ItemCoinCollect itemCoinCollect;

    /// <summary>
    /// Names in DestroySignlist at the last InitDataMapPointData call. They are compared position
    /// by position to decide whether the A* graph needs a rescan.
    /// </summary>
    private List<string> mOldDestroySignlist = new List<string>();
    private List<GameObject> mSelfPointList = new List<GameObject>();			// 自己阵营的点
    private List<GameObject> mFriendPointList = new List<GameObject>();			// 友方阵营的点
    /// <summary>
    /// Rebuilt by DestroySign. It maps city id to marker for own-camp points, friend-camp points
    /// and their neighbours; keying by id merges a point reached from several neighbours into one
    /// entry.
    /// </summary>
    public Dictionary<uint, GameObject> DestroySignDic = new Dictionary<uint, GameObject>();			// 标记符需要放的位置
    /// <summary>
    /// The values of DestroySignDic as a list. It is passed to mUICampNewBattleMove and compared
    /// with mOldDestroySignlist.
    /// </summary>
    public List<GameObject> DestroySignlist = new List<GameObject>();
    private NGAckCampNewBattleInitData mNGAckCampNewBattleInitData;


	/// <summary>
	/// Timer for the black overlay; values below 1 are idle. Update adds frame time to it starting
	/// from 1.8 or 1.85, and calls SendPath when it reaches 2.
	/// </summary>
	public float PanelChecknum;									// 黑幕检查

	/// <summary>
	/// Form id of the selected team (60, 61 or 62), or 0 when none is selected. Most handlers index
	/// mTeamstatusDic with it, so they need a selected team that is present there.
	/// </summary>
	public uint mNowChooseId;									// 当前选中的阵容
	private GameObject clickBtnChoose;								// 点击得到正确的格子
	private GameObject BtnChooseLook;
	private GameObject BtnChooseMove;
	private GameObject BtnChoose;

	/// <summary>
	/// SendPath and the BtnCheck branch refuse any route whose first entry differs from this value.
	/// </summary>
	private int overPoint;                                          // 要到达的目的点  数值为点uid，找到点进行寻路

	/// <summary>
	/// Markers highlighted by CloseMapUI with mode 1 or 2. CloseMapUI(0) turns off their Choose
	/// child and empties the list.
	/// </summary>
	private List<Transform> ChooseLight = new List<Transform>();	// 記錄圈

    /// <summary>
    /// Set by the BtnPoint5 branch: 0 when the viewed city belongs to the player's camp, 1
    /// otherwise. It is sent with the provocation request.
    /// </summary>
    private byte mCityInfoTeamSign;             // 对应functionid	
    /// <summary>
    /// Opponent entry picked by the BtnPoint5 branch. BtnYesProvocation reads its uid and teamid
    /// back from here.
    /// </summary>
    private CityInfoTeamData mCityInfoTeamData;								// 挑选的阵容数据

    /// <summary>
    /// Team and city captured when the phantom confirm opens. SendPhantom sends these values even
    /// if the selection or the point panel changes before the player confirms.
    /// </summary>
    private uint SendPhantomFormid;											// 放幻象时候的数据
    private uint SendPhantomCityid;




    /// <summary>
    /// Offsets used in SetMapTran's zoom factors. With these defaults, both factors equal 1 at
    /// orthographic size 14.
    /// </summary>
    public float addtestx = -20;									// 放大时候的位置修正
    public float addtesty = -80;

    /// <summary>
    /// Base frame rate for the animated camp flags. SetUISpriteAnimationEx adds a random offset
    /// from -3 to 2.
    /// </summary>
    public int mFramesPerSecond = 12;


    // Use this for initialization
    void Start()
    {

        // -99 is the idle value that oneOneRun checks before counting the national task down.
        CampTaskTime1 = -99;

        // Cached proxies. Update does nothing until mPlayerCampNewBattleProxy is set here.
        mPlayerCampNewBattleProxy = Facade.Instance.RetrieveProxy(PlayerCampNewBattleProxy.NAME) as PlayerCampNewBattleProxy;
        mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

        if (Game.GetUIManager() != null)
        {
            Game.GetUIManager().CloseWnd(MainSceneWnd.NAME);
        }

        mCampBattleSpot = DBStore.instance.CampBattleSpotDic();
        // Every scene reference is found by a fixed child path under this object. Renaming or
        // moving these objects in the prefab breaks the lookups.
        mPaths = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelBg/Move/AStarPaths");
        mCloneObj = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelBg/Move/a");

        mUICampNewBattleMove = PublicFunction.GetComponentByLocalPath<UICampNewBattleMove>(this.gameObject, "PanelBg/Move");
        mUICampNewBattleFly = PublicFunction.GetComponentByLocalPath<UICampNewBattleFly>(this.gameObject, "PanelBg/BottomLeft");
        PanelBlack = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelBlack");

        mUICampPanelPoint = PublicFunction.GetComponentByLocalPath<UICampPanelPoint>(this.gameObject, "PanelPoint");
        // Every sub panel starts hidden. The panels' own open methods or the click handler show
        // them later.
        mUICampPanelPoint.gameObject.SetActive(false);
        mUICampPanelPointReq = PublicFunction.GetComponentByLocalPath<UICampPanelPointReq>(this.gameObject, "PanelPointReq");
        mUICampPanelPointReq.gameObject.SetActive(false);
        mUICampPanelCampRank = PublicFunction.GetComponentByLocalPath<UICampPanelCampRank>(this.gameObject, "PanelCampRank");
        mUICampPanelCampRank.gameObject.SetActive(false);
        mUICampPanelGhost = PublicFunction.GetComponentByLocalPath<UICampPanelGhost>(this.gameObject, "PanelGhost");
        mUICampPanelGhost.gameObject.SetActive(false);
        mUICampPanelTask = PublicFunction.GetComponentByLocalPath<UICampPanelTask>(this.gameObject, "PanelTask");
        mUICampPanelTask.gameObject.SetActive(false);

        Target = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelBg/Move/AStar/Target");
        mAstarPath = PublicFunction.GetComponentByLocalPath<AstarPath>(this.gameObject, "PanelBg/Move/AStar/A*");
        NodesNew = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelBg/Move/AStar/A*/NodesNew");

        MainPlayer = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelBg/Move/NPC1/Player");
        NPC1 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelBg/Move/NPC1");
        NPC2 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelBg/Move/NPC2");
        NPC3 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelBg/Move/NPC3");

        BtnBuild1 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelBg/BottomRight/GameObject/BtnBuild1");
        BtnBuild2 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelBg/BottomRight/GameObject/BtnBuild2");
        BtnBuild3 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelBg/BottomRight/GameObject/BtnBuild3");
        BtnBuild1Time = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBg/BottomRight/GameObject/BtnBuild1/HasGo1/Time");
        BtnBuild2Time = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBg/BottomRight/GameObject/BtnBuild2/HasGo1/Time");
        BtnBuild3Time = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBg/BottomRight/GameObject/BtnBuild3/HasGo1/Time");

        CampTask1 = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBg/TopLeft/BtnTask/Time");
        // Cleared so that no countdown shows until SetCampTask sets the task state.
        CampTask1.text = null;

        // The true argument includes inactive children, so buttons inside panels that are hidden
        // now still get the handler. DealClickUIButton then tells them apart by object name or
        // parent name.
        BoxCollider[] bcscriptlist = base.gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider bl in bcscriptlist)
        {



            UIEventListener Listener = UIEventListener.Get(bl.gameObject);
            Listener.onClick = DealClickUIButton;
        }

        // Records each node's world position before anything moves it. InitDataMapPointData
        // restores these positions before it decides on a rescan.
        for (int i = 0; i < NodesNew.childCount; i++)
        {

            point[NodesNew.GetChild(i).name] = NodesNew.GetChild(i).position;

        }


        FirstOpen = true;           // 設置第一次打開地圖界面標識
        // Asks for the state of all three team slots: 60, 61 and 62.
        NGReqCampNewBattleInitData dat = new NGReqCampNewBattleInitData();
        dat.formid.Add(60);
        dat.formid.Add(61);
        dat.formid.Add(62);

        // Cleared first so that team entries from an earlier visit are gone before the server
        // answers.
        mPlayerCampNewBattleProxy.mTeamstatusDic.Clear();
        PlayerCampNewBattleProxy.SendReqCampNewBattleInitData(dat);

        // Null clears the highlight and stops the tweens on all three slot buttons.
        ChooseBuild(null);
        // 0 lets InitGroupData auto-select the first team the server reports.
        mNowChooseId = 0;

        // Background music id comes from role base entry 199. The close button switches to entry
        // 120.
        int musicid = int.Parse(DBStore.instance.getRoleBase(199).Value);

        Game.GetAudioManager().PlayBackgroundMusic(musicid);

    }



    // Update is called once per frame
    void Update()
    {
        // The proxy is cached in Start; until then nothing here runs.
        if (mPlayerCampNewBattleProxy == null)
        {
            return;
        }
        // Steps the A* search once per frame while a route is being worked out behind the black
        // overlay.
        if (GoSign)
		{
            mAstarPath.DoMoveNext();
		}

        // DestroySign is deferred to this frame after InitMapData flags it. The flag is then
        // cleared, so it runs once per map refresh.
        if (InitDestroySign)
        {
            DestroySign();
            InitDestroySign = false;
        }

		// 黑色遮罩的时间处理逻辑
		if (PanelChecknum >= 1)
		{
			// Counting starts at 1.85 after a move click, which gives about 0.15 seconds of A*
			// stepping. A failed SendPath restarts it at 1.8, about 0.2 seconds.
			PanelChecknum += Time.deltaTime;
			if (PanelChecknum >= 2)
			{
				PanelBlack.gameObject.SetActive(false);
				PanelChecknum = 0;
				// PanelChecknum is reset before SendPath runs, because SendPath may set it to 1.8
				// again to retry when no path was found yet.
				SendPath();
			}
		}

    }


    /// <summary>
    /// 定时请求初始数据
    /// </summary>
    private void oneTenRun()
    {

        // InitActRankData calls this every 3 seconds through InvokeRepeating by method name, so
        // renaming the method stops the polling without any error. It requests fresh state for the
        // three team slots.
        NGReqCampNewBattleInitData dat = new NGReqCampNewBattleInitData();
        dat.formid.Add(60);
        dat.formid.Add(61);
        dat.formid.Add(62);
        PlayerCampNewBattleProxy.SendReqCampNewBattleInitData(dat);

    }
    /// <summary>
    /// 1秒做的操作
    /// </summary>
    private void oneOneRun()
    {

        // Called every second through InvokeRepeating by name. Each slot's countdown lives only in
        // its label: the text is parsed to seconds, reduced by one and formatted back. A label
        // showing zero or nothing is left as it is.
        if (PublicFunction.ConvertTimeToSecond(BtnBuild1Time.text) > 0)
        {
            BtnBuild1Time.text = PublicFunction.TransTimeSecondIntToString(PublicFunction.ConvertTimeToSecond(BtnBuild1Time.text) - 1);
        }
        if (PublicFunction.ConvertTimeToSecond(BtnBuild2Time.text) > 0)
        {
            BtnBuild2Time.text = PublicFunction.TransTimeSecondIntToString(PublicFunction.ConvertTimeToSecond(BtnBuild2Time.text) - 1);
        }
        if (PublicFunction.ConvertTimeToSecond(BtnBuild3Time.text) > 0)
        {
            BtnBuild3Time.text = PublicFunction.TransTimeSecondIntToString(PublicFunction.ConvertTimeToSecond(BtnBuild3Time.text) - 1);
        }

        // Ticks only while a countdown is active and national task data has arrived.
        if (CampTaskTime1 != -99 && mNGAckCampNewBattleNationalTask != null)
        {
            if (CampTaskTime1 > 0)
            {
                CampTaskTime1--;
                CampTask1.text = string.Format("[b]{0}", PublicFunction.TransTimeSecondIntToString(CampTaskTime1));
            }
            else
            {
                // At zero the countdown goes idle, shows zero and asks the server again.
                // SetCampTask restarts it from the reply's opencd.
                CampTaskTime1 = -99;
                CampTask1.text = string.Format("[b]{0}", PublicFunction.TransTimeSecondIntToString(0));
                PlayerCampNewBattleProxy.SendReqCampNewBattleNationalTask();
            }

        }

    }



    /// <summary>
    /// 一秒轮询做的操作
    /// </summary>
    private void oneSecondRun()
    {

        // Checks each team whose path has more than two nodes. It finds the node at path[Count -
        // 2] and sets the matching lin flag once that team's model is within 150 units on the x-z
        // plane.
        if (mPlayerCampNewBattleProxy.mTeamstatusDic != null && NodesNew != null)
        {

            foreach (Teamstatus dat in mPlayerCampNewBattleProxy.mTeamstatusDic.Values)
            {

                if (dat.path.Count > 2)
                {
                    for (int i = 0; i < NodesNew.childCount; i++)
                    {

                        if (NodesNew.GetChild(i).name == dat.path[dat.path.Count - 2].ToString())
                        {
                            Transform daaa;
                            if (dat.formid == 60)
                            {
                                daaa = NPC1;
                            }
                            else if (dat.formid == 61)
                            {
                                daaa = NPC2;
                            }
                            else if (dat.formid == 62)
                            {
                                daaa = NPC3;
                            }
                            else
                            {
                                // A form id outside 60–62 is logged and ends the whole method, so
                                // later teams are not checked in this pass.
                                Debug.LogWarning("dat.formid 异常 = " + dat.formid);
                                daaa = null;
                                return;
                            }
							if (this.GetDistance(NodesNew.GetChild(i).transform.localPosition, daaa.transform.localPosition) < 150f)
							{
                                if (dat.formid == 60)
                                {
									// Once a flag is already set, the method returns at once,
									// which also skips the teams after it in the dictionary.
									if (lin1)
									{
										return;
									}
									lin1 = dat.formid == 60;
                                }
                                if (dat.formid == 61)
                                {
									if (lin2)
									{
										return;
									}
									lin2 = dat.formid == 61;
                                }
                                if (dat.formid == 62)
                                {
									if (lin3)
									{
										return;
									}
									lin3 = dat.formid == 62;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    #region 发数据申请相关

    /// <summary>
    /// 进入地图界面时给服务器发发信息获取国战信息
    /// </summary>
    public void InitActRankData()
    {
        // The task request, the self task request, the three formation requests and the two timers
        // start only on the first call. The map and the team slots are refreshed on every call.
        if (FirstOpen)
        {
            FirstOpen = false;
            PlayerCampNewBattleProxy.SendReqCampNewBattleNationalTask();
            PlayerCampNewBattleProxy.SendReqCampNewBattleSelfTaskData();
            EmbattleProxy.SendHeroMatrixForm(EmbattleProxy.EmbattleType.kCampFightFormId1);
            EmbattleProxy.SendHeroMatrixForm(EmbattleProxy.EmbattleType.kCampFightFormId2);
            EmbattleProxy.SendHeroMatrixForm(EmbattleProxy.EmbattleType.kCampFightFormId3);

            // The timers call oneTenRun and oneOneRun by name string, so those methods must keep
            // these names.
            this.InvokeRepeating("oneTenRun", 0, 3);				// 三秒一次请求
            this.InvokeRepeating("oneOneRun", 0, 1);              	// 一秒一次请求做的操作
        }

        // Markers are built first so that InitGroupData and SetOneNpcData can find them. The map
        // refresh also flags DestroySign for the next Update.
        InitMapData();
        InitGroupData(true);
    }

    public void InitSelfGroupData(uint id)
    {
        // Refreshes the shared header and the NPC models without touching the slots, then updates
        // only the slot for id.
        InitGroupData(false);
        InitGroupData(id);
    }

    /// <summary>
    /// 打开一个点的详细信息
    /// </summary>
    /// <param name="dat"> 一个点数据</param>
    public void OpenPointPanel(NGAckCampNewBattleOnePointData dat)
    {
        // In look mode the panel opens only if an attacker at the point belongs to the player's
        // camp or the friend camp, or if the point itself is owned by either. A friend camp of 0
        // never counts for ownership. Otherwise a notice is shown. isLook is cleared on every look
        // path.
        if (isLook)
        {
            for (int i = 0; i < dat.atk.Count; i++)
            {
                if (dat.atk[i].campid == mPlayerProxy.playerBaseInfo.campID || dat.atk[i].campid == mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.friendcamp)
                {
                    mUICampPanelPoint.OpenPanelPoint(dat, true);
                    isLook = false;
                    return;
                }
            }
            if (mPlayerCampNewBattleProxy.mMapPoinDic[dat.cityid].camp == mPlayerProxy.playerBaseInfo.campID || (mPlayerCampNewBattleProxy.mMapPoinDic[dat.cityid].camp == mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.friendcamp && mPlayerCampNewBattleProxy.mMapPoinDic[dat.cityid].camp != 0))
            {
                mUICampPanelPoint.OpenPanelPoint(dat, true);
                isLook = false;
                return;
            }
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampBattle00004"));

            isLook = false;
        }
        else
        {
            // Non-look requests, such as a click on the team's own current node, open the panel
            // with false.
            mUICampPanelPoint.OpenPanelPoint(dat, false);
        }

    }

    /// <summary>
    /// 设置国战任务信息的
    /// </summary>
    public void SetCampTask(NGAckCampNewBattleNationalTask dat)
    {
        // Stored so that oneOneRun knows national task data exists before it counts.
        mNGAckCampNewBattleNationalTask = dat;
        // Status 3 turns the countdown off, shows zero and hides the label.
        if (dat.status == 3)
        {
            CampTaskTime1 = -99;

            CampTask1.text = string.Format("[b]{0}", PublicFunction.TransTimeSecondIntToString(0));
            CampTask1.enabled = false;
        }
        // Status 2 counts down from opencd, clamped at 0, with the label shown. Status 1 also
        // counts from opencd but keeps the label hidden. In both cases oneOneRun asks for the task
        // again when the count reaches 0.
        if (dat.status == 2)
        {
            CampTaskTime1 = (int)dat.opencd;
            if (CampTaskTime1 <= 0)
            {
                CampTaskTime1 = 0;
            }
            CampTask1.text = string.Format("[b]{0}", PublicFunction.TransTimeSecondIntToString(CampTaskTime1));
            CampTask1.enabled = true;
        }
        if (dat.status == 1)
        {
            CampTaskTime1 = (int)dat.opencd;
            CampTask1.text = string.Format("[b]{0}", PublicFunction.TransTimeSecondIntToString(CampTaskTime1));
            CampTask1.enabled = false;
        }
        // Refreshes the task panel only when it is open in national mode; the self-task overload
        // handles the other mode.
        if (mUICampPanelTask.gameObject.activeSelf && mUICampPanelTask.isSelfTask == false)
        {
            mUICampPanelTask.InitData(dat);
        }
        // Reward marker on the task button. The self-task overload writes the same sprite, so
        // whichever reply arrives last decides whether it shows.
        PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "PanelBg/TopLeft/BtnTask/Case").enabled = dat.rewardStatus == 2;
    }

    /// <summary>
    /// 设置国战任务信息的
    /// </summary>
    public void SetCampTask(NGAckCampNewBattleSelfTaskData dat)
    {
        mNGAckCampNewBattleSelfTaskData = dat;
        if (mUICampPanelTask.gameObject.activeSelf && mUICampPanelTask.isSelfTask)
        {
            mUICampPanelTask.InitData(dat);

        }
        // Shown when the self task status is 2. This is the same sprite the national task reply
        // controls.
        PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "PanelBg/TopLeft/BtnTask/Case").enabled = dat.status == 2;
    }


    /// <summary>
    /// 获得协议信息获取物品
    /// </summary>
    public void GetGift()
    {
        // Plays the reward fly-out through VIPProxy only when a caller has set itemCoinCollect.
        if (itemCoinCollect != null)
        {
            VIPProxy vp = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            vp.SetFlyGift(itemCoinCollect);
        }
    }

    /// <summary>
    /// 获得协议战斗
    /// </summary>
    public void StartBattle(byte[] report)
    {
        BattleScene fight = Game.GetScenesManager().GetBattleScene();
        PVEProxy pp = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        // The fight module is set on PVEProxy before the battle scene is entered.
        pp.openFightModule = SERVER_MODULE_ID.ID_MODULE_CAMP_BATTLE;
        fight.EnterPVP(report, true);
    }

    /// <summary>
    /// 获得协议战斗
    /// </summary>
    public void StartBattle(NGAckCampNewBattleHit dat)
    {
        BattleScene fight = Game.GetScenesManager().GetBattleScene();
        PVEProxy pp = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        pp.openFightModule = SERVER_MODULE_ID.ID_MODULE_CAMP_BATTLE;
        // The second EnterPVP argument is false when the defending camp is the player's own or a
        // nonzero friend camp. It is true otherwise, including when the defender camp is 0.
        if (dat.defcampid == mPlayerProxy.playerBaseInfo.campID || (dat.defcampid != 0 && dat.defcampid == mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.friendcamp))
        {
            fight.EnterPVP(dat.report, false);
        }
        else
        {
            fight.EnterPVP(dat.report, true);
        }
    }

    /// <summary>
    /// 打开排名信息
    /// </summary>
    public void OpenRank()
    {
        mUICampPanelCampRank.InitData();
    }

    public void RetrunAckCampNewBattleGhostInfo()
    {
        // Refreshes the ghost list only when the ghost panel is open.
        if (mUICampPanelGhost.gameObject.activeSelf)
        {
            mUICampPanelGhost.InitData(mPlayerCampNewBattleProxy.mCampNewBattleGhostDataList());
        }

    }

    public void RetrunAckCampNewBattleDeleteGhost()
    {
        // After a delete, the list is reloaded even if the panel is closed, with false as the
        // second argument.
        mUICampPanelGhost.InitData(mPlayerCampNewBattleProxy.mCampNewBattleGhostDataList(), false);
    }

    #endregion

    #region 设置数据界面

    public double GetDistance(Vector3 p1, Vector3 p2)
    {
        // Distance on the x-z plane only; y is ignored, and max minus min is the absolute
        // difference. Example: (0, 7, 0) and (3, 1, 4) give sqrt(9 + 16) = 5.
        return System.Math.Sqrt(System.Math.Pow(System.Math.Max(p1.x, p2.x) - System.Math.Min(p1.x, p2.x), 2) + System.Math.Pow(System.Math.Max(p1.z, p2.z) - System.Math.Min(p1.z, p2.z), 2));
    }


    /// <summary>
    /// 设置标识符的开闭
    /// </summary>
    void InitMapData()
    {
        // If mPaths has at most one child, the markers have not been built yet. The container is
        // emptied and one marker is cloned for each spot whose id names an A* node, placed at that
        // node's world position. Otherwise the existing markers are matched by name and only their
        // display data is set again.
        if (mPaths.childCount <= 1)
        {
            PublicFunction.DestoryTargeAllChildren(this.mPaths.gameObject);
            foreach (CampBattleSpot name in mCampBattleSpot.Values)
            {

                for (int i = 0; i < NodesNew.childCount; i++)
                {
                    if (NodesNew.GetChild(i).name == name.ID.ToString())
                    {
                        // The clone copies the template's scale and rotation and takes the node's
                        // name, which later code parses as the city id.
                        GameObject clone = GameObject.Instantiate(mCloneObj.gameObject) as GameObject;
                        clone.transform.parent = mPaths;
                        clone.transform.localScale = mCloneObj.localScale;
                        clone.transform.localEulerAngles = mCloneObj.localEulerAngles;
                        clone.transform.position = NodesNew.GetChild(i).position;
                        clone.name = NodesNew.GetChild(i).name;
                        clone.gameObject.SetActive(true);
                        SetOneBaseData(clone, name);
                    }
                }

            }
        }
        else
        {
            foreach (CampBattleSpot name in mCampBattleSpot.Values)
            {
                for (int i = 0; i < mPaths.childCount; i++)
                {
                    if (mPaths.GetChild(i).name == name.ID.ToString())
                    {
                        SetOneBaseData(mPaths.GetChild(i).gameObject, name);
                    }
                }
            }
        }

		// Defers DestroySign to the next Update.
		InitDestroySign = true;
    }



    /// <summary>
    /// Refreshes everything driven by the init data: auto-selection, the friend camp header, kill
    /// score and rank, NPC models and, when bol is true, all three slot buttons. InitActRankData
    /// passes true; InitSelfGroupData passes false and then updates a single slot.
    /// </summary>
    void InitGroupData(bool bol)
    {

        if (mPlayerCampNewBattleProxy == null)
        {
            return;
        }
        mNGAckCampNewBattleInitData = mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData;


        // With no team selected, this fakes a click on the HasGo1 child of the matching slot
        // button. The parent's name sends it down the slot-selection branch of DealClickUIButton,
        // which sets mNowChooseId. Only the first team in the list is considered.
        if (mNowChooseId == 0 && mNGAckCampNewBattleInitData.team.Count > 0)
        {
            if (mNGAckCampNewBattleInitData.team[0].formid == 60)
            {
                DealClickUIButton(PublicFunction.GetComponentByLocalPath<Transform>(BtnBuild1.gameObject, "HasGo1").gameObject);
            }
            if (mNGAckCampNewBattleInitData.team[0].formid == 61)
            {
                DealClickUIButton(PublicFunction.GetComponentByLocalPath<Transform>(BtnBuild2.gameObject, "HasGo1").gameObject);
            }
            if (mNGAckCampNewBattleInitData.team[0].formid == 62)
            {
                DealClickUIButton(PublicFunction.GetComponentByLocalPath<Transform>(BtnBuild3.gameObject, "HasGo1").gameObject);
            }

        }

        // A friend camp of 0 means there is none, and the friend header is hidden.
        if (mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.friendcamp == 0)
        {
            PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelBg/TopRight/FriendCamp").gameObject.SetActive(false);

        }
        else
        {
            PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelBg/TopRight/FriendCamp").gameObject.SetActive(true);
            SetCampSign(mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.friendcamp, PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "PanelBg/TopRight/FriendCamp/otherbg"));
            SetCampSign((byte)mPlayerProxy.playerBaseInfo.campID, PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "PanelBg/TopRight/FriendCamp/selfbg"));
            PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBg/TopRight/FriendCamp").text = string.Format(Game.GetLanguageByKey("CampTaskDes00013"), CampProxy.GetRoleCampNameall(mPlayerProxy.playerBaseInfo.campID), CampProxy.GetRoleCampNameall(mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.friendcamp));
        }
        PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBg/TopRight/Kill").text = string.Format("[b]{0} {1}", mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.killscore, Game.GetLanguageByKey("LJY1"));
        // Ranks above 300 show a dash instead of the number; rank 300 still shows, rank 301 shows
        // "-".
        if (mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.killrank <= 300)
        {
            PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBg/TopRight/KillRank").text = string.Format("[b]{0}", mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.killrank);
        }
        else
        {
            PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBg/TopRight/KillRank").text = string.Format("[b]{0}", "-");
        }
        // Snapshot of the teams. lin1–lin3 are reset so that oneSecondRun checks every team again.
        mTeamstatus = new List<Teamstatus>(mPlayerCampNewBattleProxy.mTeamstatusDic.Values);
        lin1 = false;
        lin2 = false;
        lin3 = false;
        // The hero icon and model are built only when the NPC is inactive and its team now exists,
        // so an NPC that is already visible keeps its model. The model loads asynchronously into
        // the NPC's Model child through SetHeroModel.
        if (!NPC1.gameObject.activeSelf && mPlayerCampNewBattleProxy.mTeamstatusDic.ContainsKey(60))
        {
            if (!DBStore.instance.HeroDic().ContainsKey((int)mPlayerCampNewBattleProxy.mTeamstatusDic[60].heroId))
            {
                Debug.LogWarning((int)mPlayerCampNewBattleProxy.mTeamstatusDic[60].heroId + "不存在");
            }
            GameObject HeroHead = SetPic(PublicFunction.GetComponentByLocalPath<UISprite>(NPC1.transform.parent.gameObject, "Bubble1/Icon").gameObject, (int)mPlayerCampNewBattleProxy.mTeamstatusDic[60].heroId, 37, mPlayerProxy.playerBaseInfo.level, IconType.HeroIcon, CampProxy.mLastSelfRank);
            HeroHead.GetComponent<BoxCollider>().enabled = false;
            // The collider is turned off so this bubble icon cannot trigger the BtnIcon click
            // branch. The icon is turned -90 degrees on z.
            HeroHead.transform.localEulerAngles = new Vector3(0, 0, -90);
            Game.GetResourceManager().LoadResByKey(DBStore.instance.HeroDic()[(int)mPlayerCampNewBattleProxy.mTeamstatusDic[60].heroId].Model, SetHeroModel, PublicFunction.GetComponentByLocalPath<Transform>(NPC1.gameObject, "Model"));
        }
        if (!NPC2.gameObject.activeSelf && mPlayerCampNewBattleProxy.mTeamstatusDic.ContainsKey(61))
        {
            if (!DBStore.instance.HeroDic().ContainsKey((int)mPlayerCampNewBattleProxy.mTeamstatusDic[61].heroId))
            {
                Debug.LogWarning((int)mPlayerCampNewBattleProxy.mTeamstatusDic[61].heroId + "不存在");
            }
            GameObject HeroHead = SetPic(PublicFunction.GetComponentByLocalPath<UISprite>(NPC2.transform.parent.gameObject, "Bubble2/Icon").gameObject, (int)mPlayerCampNewBattleProxy.mTeamstatusDic[61].heroId, 37, mPlayerProxy.playerBaseInfo.level, IconType.HeroIcon, CampProxy.mLastSelfRank);
            HeroHead.GetComponent<BoxCollider>().enabled = false;
            HeroHead.transform.localEulerAngles = new Vector3(0, 0, -90);
            Game.GetResourceManager().LoadResByKey(DBStore.instance.HeroDic()[(int)mPlayerCampNewBattleProxy.mTeamstatusDic[61].heroId].Model, SetHeroModel, PublicFunction.GetComponentByLocalPath<Transform>(NPC2.gameObject, "Model"));
        }
        if (!NPC3.gameObject.activeSelf && mPlayerCampNewBattleProxy.mTeamstatusDic.ContainsKey(62))
        {
            if (!DBStore.instance.HeroDic().ContainsKey((int)mPlayerCampNewBattleProxy.mTeamstatusDic[62].heroId))
            {
                Debug.LogWarning((int)mPlayerCampNewBattleProxy.mTeamstatusDic[62].heroId + "不存在");
            }
            GameObject HeroHead = SetPic(PublicFunction.GetComponentByLocalPath<UISprite>(NPC3.transform.parent.gameObject, "Bubble3/Icon").gameObject, (int)mPlayerCampNewBattleProxy.mTeamstatusDic[62].heroId, 37, mPlayerProxy.playerBaseInfo.level, IconType.HeroIcon, CampProxy.mLastSelfRank);
            HeroHead.GetComponent<BoxCollider>().enabled = false;
            HeroHead.transform.localEulerAngles = new Vector3(0, 0, -90);
            Game.GetResourceManager().LoadResByKey(DBStore.instance.HeroDic()[(int)mPlayerCampNewBattleProxy.mTeamstatusDic[62].heroId].Model, SetHeroModel, PublicFunction.GetComponentByLocalPath<Transform>(NPC3.gameObject, "Model"));
        }
        // Each NPC is visible exactly when its form id is in the team dictionary.
        NPC1.gameObject.SetActive(mPlayerCampNewBattleProxy.mTeamstatusDic.ContainsKey(60));
        NPC2.gameObject.SetActive(mPlayerCampNewBattleProxy.mTeamstatusDic.ContainsKey(61));
        NPC3.gameObject.SetActive(mPlayerCampNewBattleProxy.mTeamstatusDic.ContainsKey(62));

        BtnBuild1.gameObject.SetActive(true);
        BtnBuild2.gameObject.SetActive(true);
        BtnBuild3.gameObject.SetActive(true);
        // A missing team passes null to SetOneNpcData, which shows the slot's Add state with its
        // unlock text.
        if (bol)
        {
            if (mPlayerCampNewBattleProxy.mTeamstatusDic.ContainsKey(60))
            {
                SetOneNpcData(BtnBuild1.gameObject, mPlayerCampNewBattleProxy.mTeamstatusDic[60], NPC1.gameObject);
            }
            else
            {
                SetOneNpcData(BtnBuild1.gameObject, null, NPC1.gameObject);
            }
            if (mPlayerCampNewBattleProxy.mTeamstatusDic.ContainsKey(61))
            {
                SetOneNpcData(BtnBuild2.gameObject, mPlayerCampNewBattleProxy.mTeamstatusDic[61], NPC2.gameObject);
            }
            else
            {
                SetOneNpcData(BtnBuild2.gameObject, null, NPC2.gameObject);
            }
            if (mPlayerCampNewBattleProxy.mTeamstatusDic.ContainsKey(62))
            {
                SetOneNpcData(BtnBuild3.gameObject, mPlayerCampNewBattleProxy.mTeamstatusDic[62], NPC3.gameObject);
            }
            else
            {
                SetOneNpcData(BtnBuild3.gameObject, null, NPC3.gameObject);
            }
        }
    }
    /// <summary>
    /// Resource load callback; userData is the Model transform passed to LoadResByKey. Old children
    /// are removed first so repeated loads do not stack models. A null asset leaves the slot empty.
    /// </summary>
    private void SetHeroModel(string key, UnityEngine.Object obj, object userData)
    {
        PublicFunction.DestoryTargeAllChildren(((Transform)userData).gameObject);
        if (obj != null)
        {
            GameObject go = GameObject.Instantiate(obj) as GameObject;
            float ins = go.transform.localScale.x;
            go.transform.parent = (Transform)userData;
            go.transform.localEulerAngles = new Vector3(0, 0, 0);
            go.transform.localScale = new Vector3(1, 1, 1);
            go.transform.localPosition = new Vector3(0, 0, 0);
            go.name = "Model";
            // The loaded prefab needs a Mesh child with an Animation that has a Run clip.
            PublicFunction.GetComponentByLocalPath<Animation>(go.gameObject, "Mesh").CrossFade("Run");
        }
    }


    // 局部数据更新接口
    void InitGroupData(uint id)
    {
        // Only form ids 60, 61 and 62 update a slot; any other id is ignored. The id must be
        // present in mTeamstatusDic.
        if (id == 60)
        {
            SetOneNpcData(BtnBuild1.gameObject, mPlayerCampNewBattleProxy.mTeamstatusDic[id], NPC1.gameObject);
        }
        else if (id == 61)
        {
            SetOneNpcData(BtnBuild2.gameObject, mPlayerCampNewBattleProxy.mTeamstatusDic[id], NPC2.gameObject);
        }
        else if (id == 62)
        {
            SetOneNpcData(BtnBuild3.gameObject, mPlayerCampNewBattleProxy.mTeamstatusDic[id], NPC3.gameObject);
        }

    }


    /// <summary>
    /// 设置一个spot的基本信息
    /// </summary>
    void SetOneBaseData(GameObject obj, CampBattleSpot data)
    {
        // Sets the label and the sprite from the spot's CityIcon. It then hides the sprite, fixes
        // the marker scale at 4.8 and sets the click box to 300 by 200.
        UILabel Label = PublicFunction.GetComponentByLocalPath<UILabel>(obj.gameObject, "Label");
        Label.text = string.Format("[b]{0}{1}", Game.GetLanguageByKey(data.CityNameLang),data.ID);
        obj.GetComponent<UISprite>().spriteName = data.CityIcon;
        obj.GetComponent<UISprite>().MakePixelPerfect();
        obj.GetComponent<UISprite>().enabled = false;
        obj.transform.localScale = new Vector3(4.8f, 4.8f, 4.8f);
        // The label ends up showing only the localized city name.
        Label.text = string.Format("[b]{0}", Game.GetLanguageByKey(data.CityNameLang));
        obj.GetComponent<BoxCollider>().size = new Vector3(300, 200, 0);
    }

    /// <summary>
    /// Turns a debuff value back into a stack count. campParm starts at 100000 and is multiplied by
    /// (100000 - value) / 100000 at each step, using integer division. The first step whose product
    /// equals debuff gives count i + 1. Example with value 10000: step 0 compares with 90000 and
    /// step 1 with 81000, so debuff 81000 returns 2. No match within 99 steps returns 1.
    /// </summary>
    public int GetDebuffNum(uint debuff)
    {
        long value = long.Parse(DBStore.instance.getCampBase(231).Value);
        long campParm = 100000;
        int sss = 0;
        for (int i = 0; i < 99; i++)
        {
            if (debuff == campParm * (100000 - value) / 100000)
            {
                sss = i;
                break;
            }
            campParm = campParm * (100000 - value) / 100000;
        }
        return sss + 1;
    }

    /// <summary>
    /// 设置一个阵容几个武将的数据
    /// </summary>
    void SetOneNpcData(GameObject obj, Teamstatus data, GameObject modelobj)
    {
        // Fills one slot button from a team status and places the team's model; null data shows
        // only the Add part. It also queues announcements in mUICampNewBattleFly when a state
        // changes. The change is judged by what the labels and flag showed before this call, so
        // the previous text works as the old state.
        Transform HasGo = PublicFunction.GetComponentByLocalPath<Transform>(obj.gameObject, "HasGo1");
        HasGo.gameObject.SetActive(data != null);
        Transform Add = PublicFunction.GetComponentByLocalPath<Transform>(obj.gameObject, "Add");
		UILabel addlabel = PublicFunction.GetComponentByLocalPath<UILabel>(Add.gameObject, "label");
        Add.gameObject.SetActive(data == null);

        Dictionary<int, CampBattleSlot> dicc = DBStore.instance.CampBattleSlotDic();
        // Writes the unlock text for the slot whose button is named BtnBuild1, 2 or 3, using slot
        // rows 1 to 3. The VIP requirement is checked before the level requirement, and nothing is
        // written when both are met. The BtnBuild click branch shows this same text when it
        // refuses.
        for (int i = 1; i < 4; i++)
        {
            if (obj.name == "BtnBuild" + i)
            {
                if (dicc[i].UnlockVip > mPlayerProxy.playerBaseInfo.vipLevel)
                {
                    addlabel.text = string.Format(Game.GetLanguageByKey("CampTaskDes00009"), dicc[i].UnlockVip);
                }
                else if (dicc[i].UnlockLevel > mPlayerProxy.playerBaseInfo.level)
                {
                    addlabel.text = string.Format(Game.GetLanguageByKey("CampTaskDes00008"), dicc[i].UnlockLevel);
                }
            }
        }

        if (data != null)
        {
            UISprite Flag = PublicFunction.GetComponentByLocalPath<UISprite>(HasGo.gameObject, "sprstatus");
            UILabel labstatus = PublicFunction.GetComponentByLocalPath<UILabel>(HasGo.gameObject, "labstatus");
            UISprite Hp = PublicFunction.GetComponentByLocalPath<UISprite>(HasGo.gameObject, "Hp");
            UILabel Time = PublicFunction.GetComponentByLocalPath<UILabel>(HasGo.gameObject, "Time");
            UILabel Debuff = PublicFunction.GetComponentByLocalPath<UILabel>(HasGo.gameObject, "Debuff");
            // 100000 means no debuff; any other value shows the stack count from GetDebuffNum.
            if (data.debuff != 100000)
            {
                // An announcement is queued only when the count changed, is 5 or more, and the
                // label was not empty before, so the first fill after opening does not announce.
                // The icon list and the text list each get one entry, which keeps them paired.
                if (Debuff.text != string.Format("[b]{0}", GetDebuffNum(data.debuff)) && GetDebuffNum(data.debuff) >= 5)
                {
                    if (Debuff.text != null && Debuff.text != string.Empty)
                    {
                        mUICampNewBattleFly.mIconList.Add((int)this.GetCityInfoTeamData(data.formid).avatarid);
                        mUICampNewBattleFly.mStringList.Add(string.Format(Game.GetLanguageByKey("CampTaskDes00062"), this.GetNameFromFormid(data.formid), this.GetNameFormCityId((int)data.path[data.path.Count - 1]), this.GetDebuffNum(data.debuff)));
                    }
                }
                Debuff.text = string.Format("[b]{0}", GetDebuffNum(data.debuff));
                Debuff.gameObject.SetActive(true);
            }
            else
            {
                Debuff.gameObject.SetActive(false);
            }
            // Repair countdown, used while status is 1 and hp is below the full 100000. Example:
            // hp 60000, camp base 208 at 300 and base 207 at 10 give 40000 × 30 / 100000 = 12
            // seconds.
            if (data.status == 1 && data.totalhp < 100000)
            {
                float timecd = float.Parse(DBStore.instance.getCampBase(207).Value);
                float repairtime = float.Parse(DBStore.instance.getCampBase(208).Value);
                float finds = (100000 - data.totalhp) * (repairtime / timecd) / 100000;

                // The label is rewritten only when it is empty or zero, or differs from the
                // computed time by 7 seconds or more. This keeps the per-second countdown in
                // oneOneRun from being reset by every refresh.
                if (PublicFunction.ConvertTimeToSecond(Time.text) <= 0)
                {
                    Time.text = PublicFunction.TransTimeSecondIntToString((int)finds);
                }
                else
                {
                    if (Math.Abs(PublicFunction.ConvertTimeToSecond(Time.text) - finds) >= 7)
                    {
                        Time.text = PublicFunction.TransTimeSecondIntToString((int)finds);
                    }
                }
                // A timer that was inactive and now becomes active marks the start of repair and
                // queues an announcement.
                if (!Time.gameObject.activeSelf)
                {

                    mUICampNewBattleFly.mIconList.Add((int)this.GetCityInfoTeamData(data.formid).avatarid);
                    mUICampNewBattleFly.mStringList.Add(string.Format(Game.GetLanguageByKey("CampTaskDes00060"), this.GetNameFromFormid(data.formid)));
                }
                Time.gameObject.SetActive(true);
            }
            else
            {
                // A timer that was active, with a status label already set, is now switching off,
                // which queues the repair-finished announcement.
                if (Time.gameObject.activeSelf && labstatus.text != null && labstatus.text != string.Empty)
                {
                    mUICampNewBattleFly.mIconList.Add((int)this.GetCityInfoTeamData(data.formid).avatarid);
                    mUICampNewBattleFly.mStringList.Add(string.Format(Game.GetLanguageByKey("CampTaskDes00076"), this.GetNameFromFormid(data.formid)));
                }
                Time.gameObject.SetActive(false);
            }

            GameObject HeroHead = SetPic(PublicFunction.GetComponentByLocalPath<UISprite>(HasGo.gameObject, "Icon").gameObject, (int)data.heroId, 33, mPlayerProxy.playerBaseInfo.level, IconType.HeroIcon, CampProxy.mLastSelfRank);
            // The icon's collider is off so that clicks on the slot do not reach the BtnIcon tip
            // branch.
            HeroHead.GetComponent<BoxCollider>().enabled = false;

            // Bar width scales with hp out of 100000, using the inner Hp sprite's width minus 2.
            // Example: inner width 202 and hp 50000 give 100.
            Hp.SetDimensions((int)(((PublicFunction.GetComponentByLocalPath<UISprite>(Hp.gameObject, "Hp").width - 2) * (data.totalhp / (float)100000))), Hp.height);
            UICharacter ModelCtrl = modelobj.GetComponent<UICharacter>();

            // In this method the engaged flag is set only by status 4. Seeing it while status is
            // now 2 means the team went from 4 to 2 since the last refresh, which queues that
            // announcement.
            if (Flag.spriteName == "SG1_Camp_jiaozhanzhong" && data.status == 2)
            {
                mUICampNewBattleFly.mIconList.Add((int)this.GetCityInfoTeamData(data.formid).avatarid);
                mUICampNewBattleFly.mStringList.Add(string.Format(Game.GetLanguageByKey("CampTaskDes00061"), this.GetNameFromFormid(data.formid), this.GetNameFormCityId((int)data.path[data.path.Count - 1])));
            }
            // Statuses 1 and 2 idle the model, call ShowModel(false) and show the current node id
            // in its bubble. Status 3 shows the model running; status 4 plays Attack01 and then
            // queues Idle. The flag sprite and status text follow each status, and the hp bar uses
            // a different sprite only while status 1 is below full hp.
            switch (data.status)
            {
                case 1:
                    if (ModelCtrl.GetAnimation() != null)
                        ModelCtrl.GetAnimation().CrossFade("Idle");
                    ModelCtrl.Bubble.GetComponent<UILabel>().text = data.path[data.path.Count - 1].ToString();
                    ModelCtrl.ShowModel(false);
                    Flag.spriteName = "SG1_Camp_huifuzhong";
                    labstatus.text = Game.GetLanguageByKey("CampBattle00005");
                    if (data.totalhp == 100000)
                    {
                        Hp.spriteName = "SG1_Camp_tiao";
                    }
                    else
                    {
                        Hp.spriteName = "SG1_Camp_xiuzhengzhong";
                    }
                    break;
                case 2:
                    if (ModelCtrl.GetAnimation() != null)
                        ModelCtrl.GetAnimation().CrossFade("Idle");
                    ModelCtrl.Bubble.GetComponent<UILabel>().text = data.path[data.path.Count - 1].ToString();
                    ModelCtrl.ShowModel(false);
                    Flag.spriteName = "SG1_Camp_zhushouzhong";
                    labstatus.text = Game.GetLanguageByKey("CampBattle00006");
                    Hp.spriteName = "SG1_Camp_tiao";
                    break;
                case 3:
                    ModelCtrl.Bubble.GetComponent<UILabel>().text = null;
                    ModelCtrl.ShowModel(true);
                    if (ModelCtrl.GetAnimation() != null)
                        ModelCtrl.GetAnimation().CrossFade("Run");
                    Flag.spriteName = "SG1_Camp_xingjunzhong";
                    labstatus.text = Game.GetLanguageByKey("CampBattle00007");
                    Hp.spriteName = "SG1_Camp_tiao";
                    break;
                case 4:
                    ModelCtrl.Bubble.GetComponent<UILabel>().text = null;
                    ModelCtrl.ShowModel(true);
                    if (ModelCtrl.GetAnimation() != null)
                        ModelCtrl.GetAnimation().CrossFade("Attack01");
                    if (ModelCtrl.GetAnimation() != null)
                        ModelCtrl.GetAnimation().PlayQueued("Idle");
                    Flag.spriteName = "SG1_Camp_jiaozhanzhong";
                    labstatus.text = Game.GetLanguageByKey("CampBattle00008");
                    Hp.spriteName = "SG1_Camp_tiao";
                    break;
            }

            // Places the model by scanning every node. An empty path falls back to a node tied to
            // the player's camp; a one-node path places it on that node; status 2 or 4 places it
            // on the last node; otherwise SetPos works out a position between nodes from distance.
            if (modelobj != null && data.path.Count >= 0)
            {
                for (int i = 0; i < NodesNew.childCount; i++)
                {
                    if (data.path.Count == 0)            // 数据存在BUG来做的处理
                    {
                        // Camp 1 uses node 32, camp 2 node 2, camp 3 node 11 and camp 4 node 21.
                        // DestroySign handles the same four nodes per camp.
                        switch (mPlayerProxy.playerBaseInfo.campID)
                        {
                            case 1:
                                if (NodesNew.GetChild(i).name == 32.ToString())
                                {
                                    Debug.LogWarning("数据异常，回到初始点");
                                    modelobj.transform.position = NodesNew.GetChild(i).position;
                                }
                                break;
                            case 2:
                                if (NodesNew.GetChild(i).name == 2.ToString())
                                {
                                    Debug.LogWarning("数据异常，回到初始点");
                                    modelobj.transform.position = NodesNew.GetChild(i).position;
                                }
                                break;
                            case 3:
                                if (NodesNew.GetChild(i).name == 11.ToString())
                                {
                                    Debug.LogWarning("数据异常，回到初始点");
                                    modelobj.transform.position = NodesNew.GetChild(i).position;
                                }
                                break;
                            case 4:
                                if (NodesNew.GetChild(i).name == 21.ToString())
                                {
                                    Debug.LogWarning("数据异常，回到初始点");
                                    modelobj.transform.position = NodesNew.GetChild(i).position;
                                }
                                break;
                            default:
                                Debug.LogWarning("数据异常，回到初始点，而且阵营id也异常  " + mPlayerProxy.playerBaseInfo.campID);
                                Game.GetLanguageByKey("CampUI00000016");
								break;
							}
					}
					else if (data.path.Count == 1)
					{
						if (NodesNew.GetChild(i).name == data.path[0].ToString())
						{
							modelobj.transform.position = NodesNew.GetChild(i).position;
						}
					}
					else if (data.status == 2 || data.status == 4)
					{
						if (NodesNew.GetChild(i).name == data.path[data.path.Count - 1].ToString())
						{
							modelobj.transform.position = NodesNew.GetChild(i).position;
						}
					}
                    else if ((int)data.distance < 0)
                    {
                        // Negative distance: the position is computed from the last node with mode
                        // 2 and from lastnext with mode 1. A result of (999, 999, 999) is skipped,
                        // which leaves the model where it was.
                        if (NodesNew.GetChild(i).name == data.path[data.path.Count - 1].ToString())
                        {
                            Vector3 pos = mPlayerCampNewBattleProxy.SetPos(NodesNew.GetChild(i), (int)data.distance, 2);
                            if (pos != new Vector3(999, 999, 999))
                            {
                                modelobj.transform.position = new Vector3(pos.x, pos.y, pos.z);
                            }
                        }
                        else if (NodesNew.GetChild(i).name == data.lastnext.ToString())
                        {
                            Vector3 pos = mPlayerCampNewBattleProxy.SetPos(NodesNew.GetChild(i), (int)data.distance, 1);
                            if (pos != new Vector3(999, 999, 999))
                            {
                                modelobj.transform.position = new Vector3(pos.x, pos.y, pos.z);
                            }
                        }
                    }
					else
					{
						// Non-negative distance: computed from the last node with mode 1 and from
						// the second-to-last node with mode 2. When both nodes are found, the one
						// later in NodesNew order wins.
						if (NodesNew.GetChild(i).name == data.path[data.path.Count - 1].ToString())
						{
							Vector3 pos = mPlayerCampNewBattleProxy.SetPos(NodesNew.GetChild(i), (int)data.distance, 1);
							if (pos != new Vector3(999, 999, 999))
							{
								modelobj.transform.position = new Vector3(pos.x, pos.y, pos.z);
							}
						}
						if (NodesNew.GetChild(i).name == data.path[data.path.Count - 2].ToString())
						{
							Vector3 pos = mPlayerCampNewBattleProxy.SetPos(NodesNew.GetChild(i), (int)data.distance, 2);
							if (pos != new Vector3(999, 999, 999))
							{
								modelobj.transform.position = new Vector3(pos.x, pos.y, pos.z);
							}
						}
                    }
                }
            }

			// Destroy takes effect only at the end of the frame. For status 3, NextDoNewWalkway
			// removes any tween still attached before adding a new one; other statuses simply lose
			// the tween and keep the position set above.
			if (modelobj.GetComponent<TweenPosition>() != null)
			{
				GameObject.Destroy(modelobj.GetComponent<TweenPosition>());
			}

			// 设置行军路线
			this.DoNewWalkway(data.formid);

			// 设置点列表
			this.InitDataMapPointData();
		}
	}

	/// <summary>
	/// 初始化 点
	/// </summary>
	private void InitDataMapPointData()
	{
		// Puts every node back at the position recorded in Start, so any rescan builds the graph
		// from the original layout.
		for (int i = 0; i < NodesNew.childCount; i++)
		{
			NodesNew.GetChild(i).transform.position = point[NodesNew.GetChild(i).name];
		}

		// A rescan runs only when the sealed list differs from the last snapshot in length or in
		// any name at the same position. The same names in the same order mean no scan.
		if (mOldDestroySignlist.Count != this.DestroySignlist.Count)
		{
			mAstarPath.Scan();
		}
		else
		{
			for (int i = 0; i < mOldDestroySignlist.Count; i++)
			{
				if (mOldDestroySignlist[i] != this.DestroySignlist[i].name)
				{
					mAstarPath.Scan();
				}
			}
		}
		// Snapshot for the next call.
		mOldDestroySignlist.Clear();
		this.DestroySignlist.ForEach(x =>{
			mOldDestroySignlist.Add(x.name);
		});

    }

    /// <summary>
    /// 设置行军线路
    /// </summary>
    public void DoWalkway(uint formid)
    {
        // Hands a team's route to mUICampNewBattleMove. A missing team, or a path of at most one
        // node, is ignored.
        if (!mPlayerCampNewBattleProxy.mTeamstatusDic.ContainsKey(formid))
        {
            Debug.LogWarning("formid异常 = " + formid);
            return;
        }
        if (mPlayerCampNewBattleProxy.mTeamstatusDic[formid].path.Count <= 1)
        {
            return;
        }
        List<GameObject> mPathPoint = mAstarPath.GetObjlist();
        mUICampNewBattleMove.paths.controlPath = new Transform[mPlayerCampNewBattleProxy.mTeamstatusDic[formid].path.Count];
        // Stops the per-frame A* stepping in Update.
        GoSign = false;
        // Fills controlPath back to front, so the last path entry lands in slot 0. Example: path
        // 5, 8, 12 gives controlPath 12, 8, 5. An id with no node leaves its slot null.
        for (int i = (mPlayerCampNewBattleProxy.mTeamstatusDic[formid].path.Count - 1); i >= 0; i--)
        {
            for (int j = 0; j < NodesNew.childCount; j++)
            {
                if (NodesNew.GetChild(j).name == mPlayerCampNewBattleProxy.mTeamstatusDic[formid].path[i].ToString())
                {
                    mUICampNewBattleMove.paths.controlPath[mPlayerCampNewBattleProxy.mTeamstatusDic[formid].path.Count - 1 - i] = NodesNew.GetChild(j);
                }
            }
        }

        // Travel length comes from the proxy's Alllong over the whole path, with distance plus
        // one.
        mUICampNewBattleMove.moveToNext1(mPlayerCampNewBattleProxy.Alllong(mPlayerCampNewBattleProxy.mTeamstatusDic[formid].path, (int)mPlayerCampNewBattleProxy.mTeamstatusDic[formid].distance + 1));

    }

    /// <summary>
    /// 设置行军线路
    /// </summary>
    public void DoNewWalkway(uint formid)
    {
        // Only teams in status 3 get a walking tween, and a one-node path returns early.
        // SetOneNpcData calls this on every slot refresh.
        if (!mPlayerCampNewBattleProxy.mTeamstatusDic.ContainsKey(formid))
        {
            Debug.LogWarning("formid异常 = " + formid);
            return;
        }
        if (mPlayerCampNewBattleProxy.mTeamstatusDic[formid].path.Count == 1)
        {
            return;
        }
        Teamstatus dat = mPlayerCampNewBattleProxy.mTeamstatusDic[formid];
        if (dat.status == 3)
        {
            switch (dat.formid)
            {
                case 60:
                    NextDoNewWalkway(NPC1, dat);
                    break;
                case 61:
                    NextDoNewWalkway(NPC2, dat);
                    break;
                case 62:
                    NextDoNewWalkway(NPC3, dat);
                    break;
            }

        }
    }


    /// <summary>
    /// Replaces the object's position tween with a new one that starts where the object is now.
    /// DestroyImmediate means GetComponent can no longer return the old tween once AddComponent
    /// runs. ignoreTimeScale false makes the tween follow Time.timeScale.
    /// </summary>
    private void NextDoNewWalkway(Transform obj, Teamstatus sdata)
    {
        TweenPosition tp = obj.GetComponent<TweenPosition>();
        if (tp != null)
        {
            GameObject.DestroyImmediate(tp);
        }

        tp = obj.gameObject.AddComponent<TweenPosition>();
        // Distance 0 or more: turn toward path[Count - 2] and move to it, with the duration from
        // Alllong between the last two nodes and distance.
        if ((int)sdata.distance >= 0)
        {
            obj.LookAt(GetObjFromId(sdata.path[sdata.path.Count - 2]));
            tp.from = new Vector3(obj.transform.localPosition.x, obj.transform.localPosition.y, obj.transform.localPosition.z);
            tp.to = GetObjFromId(sdata.path[sdata.path.Count - 2]).localPosition;					// sdata.path[sdata.path.Count - 2]也有可能等于 sdata.path[sdata.path.Count - 1]
            tp.duration = mPlayerCampNewBattleProxy.Alllong(sdata.path[sdata.path.Count - 1], sdata.path[sdata.path.Count - 2], (int)sdata.distance);
            tp.ignoreTimeScale = false;
        }
        else
        {
            // Negative distance: move back to the last node in -distance seconds, so distance -4
            // gives a 4-second tween.
            obj.LookAt(GetObjFromId(sdata.path[sdata.path.Count - 1]));
            tp.from = new Vector3(obj.transform.localPosition.x, obj.transform.localPosition.y, obj.transform.localPosition.z);
            tp.to = GetObjFromId(sdata.path[sdata.path.Count - 1]).localPosition;
            tp.duration = -(int)sdata.distance;
            tp.ignoreTimeScale = false;
        }
    }

    /// <summary>
    /// Searches the NodesNew children one by one by name. It logs and returns null when no node has
    /// the id, so callers that read from the result need the id to exist.
    /// </summary>
    private Transform GetObjFromId(uint mapid)
    {
        for (int i = 0; i < NodesNew.childCount; i++)
        {
            if (mapid.ToString() == NodesNew.GetChild(i).name)
            {
                return NodesNew.GetChild(i);
            }
        }
        Debug.LogWarning("mapid 异常 " + mapid);
        return null;
    }

    /// <summary>
    /// Same search over the given parent; used for the city markers under mPaths.
    /// </summary>
    private Transform GetObjFromId(uint mapid, Transform tran)
    {
        for (int i = 0; i < tran.childCount; i++)
        {
            if (mapid.ToString() == tran.GetChild(i).name)
            {
                return tran.GetChild(i);
            }
        }
        Debug.LogWarning("mapid 异常 " + mapid);
        return null;
    }

    /// <summary>
    /// Returns null for a city id that is not in the spot table.
    /// </summary>
    private string GetNameFormCityId(int cityid)
    {
        if (mCampBattleSpot.ContainsKey(cityid))
        {

            return Game.GetLanguageByKey(mCampBattleSpot[cityid].CityNameLang);
        }
        return null;
    }

    /// <summary>
    /// 初始设置被封印
    /// </summary>
    public void DestroySign()
    {
        // Rebuilds the sealed set from scratch on each call.
        DestroySignlist.Clear();
        DestroySignDic.Clear();
        mSelfPointList.Clear();
        mFriendPointList.Clear();
        Dictionary<int, CampBattleSpotLine> dicc = DBStore.instance.CampBattleSpotLineDic();

        // Collects own-camp cities and friend-camp cities. Friend cities on nodes 32, 2, 11 and 21
        // are left out.
        foreach (CityStatus c in mPlayerCampNewBattleProxy.mMapPoinDic.Values)
        {
            if (c.camp == mPlayerProxy.playerBaseInfo.campID)       // 自己的点和临点
            {
                mSelfPointList.Add(this.GetObjFromId(c.id, mPaths).gameObject);
                DestroySignDic[c.id] = this.GetObjFromId(c.id, mPaths).gameObject;
            }
            if (mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.friendcamp != 0 && c.camp == mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.friendcamp)      // 好友的点和临点
            {
				if (c.id != 32 && c.id != 2 && c.id != 11 && c.id != 21)
				{
                    mFriendPointList.Add(this.GetObjFromId(c.id, mPaths).gameObject);
					DestroySignDic[c.id] = this.GetObjFromId(c.id, mPaths).gameObject;
                }
            }
        }

        // Adds the neighbours of own cities from the spot line table, skipping the four camp
        // nodes. Neighbours of friend cities are added without that filter.
        for (int i = 0; i < mSelfPointList.Count; i++)
        {
            for (int j = 0; j < dicc[int.Parse(mSelfPointList[i].name)].LineSpot.Count; j++)
            {
                if (dicc[int.Parse(mSelfPointList[i].name)].LineSpot[j].id != 32 && dicc[int.Parse(mSelfPointList[i].name)].LineSpot[j].id != 2 && dicc[int.Parse(mSelfPointList[i].name)].LineSpot[j].id != 11 && dicc[int.Parse(mSelfPointList[i].name)].LineSpot[j].id != 21)
                {
                    DestroySignDic[(uint)dicc[int.Parse(mSelfPointList[i].name)].LineSpot[j].id] = GetObjFromId((uint)dicc[int.Parse(mSelfPointList[i].name)].LineSpot[j].id, mPaths).gameObject;
                }
            }


        }

		for (int i = 0; i < mFriendPointList.Count; i++)
		{
			for (int j = 0; j < dicc[int.Parse(mFriendPointList[i].name)].LineSpot.Count; j++)
			{
				DestroySignDic[(uint)dicc[int.Parse(mFriendPointList[i].name)].LineSpot[j].id] = GetObjFromId((uint)dicc[int.Parse(mFriendPointList[i].name)].LineSpot[j].id, mPaths).gameObject;
			}
		}

        // Each of the four camp nodes is kept only for its matching camp: 32 for camp 1, 2 for
        // camp 2, 11 for camp 3, 21 for camp 4. Example: a camp 3 player keeps 11 if it is in the
        // set and loses the other three.
        if (mPlayerProxy.playerBaseInfo.campID != 1)
        {
            DestroySignDic.Remove(32);
        }
        if (mPlayerProxy.playerBaseInfo.campID != 2)
        {
            DestroySignDic.Remove(2);
        }
        if (mPlayerProxy.playerBaseInfo.campID != 3)
        {
            DestroySignDic.Remove(11);
        }
        if (mPlayerProxy.playerBaseInfo.campID != 4)
        {
            DestroySignDic.Remove(21);
        }
        // The list follows the dictionary's enumeration order, and the comparison in
        // InitDataMapPointData depends on that order.
        DestroySignlist = new List<GameObject>(DestroySignDic.Values);


        // 刷新任意途径点 是自己阵营的话就删除任意途径点的效果
        Dictionary<int, GameObject> dicself = new Dictionary<int, GameObject>();
        // Own-camp markers keyed by id, passed to the NodeLinks.
        mSelfPointList.ForEach(x => {
            dicself[int.Parse(x.name)] = x;
        });


        // Every NodeLink under this object, including inactive ones, receives the sealed set and
        // the own-camp set.
        Pathfinding.NodeLink[] npltl = base.gameObject.GetComponentsInChildren<Pathfinding.NodeLink>(true);
        foreach (Pathfinding.NodeLink nntl in npltl)
        {
            nntl.DestroySign(DestroySignDic,dicself);
        }
        mUICampNewBattleMove.DestroySign(DestroySignlist);

        // Rescans the A* graph if the sealed list changed.
        InitDataMapPointData();

    }

    #endregion

    #region 获得用户操作信息

    /// <summary>
    /// 参数赋值
    /// </summary>
    public void InitData()
    {
    }

    /// <summary>
    /// 这里主要是设置服务器上玩家部队的移动路线 做发送路径给服务器的功能
    /// </summary>
    void SendPath()
    {
        // Turns the A* result into a move order. The point list is read back to front, the team's
        // current node (the last entry of its path) is appended, and the result must start with
        // overPoint.
        NGReqCampNewBattleStartFind dat = new NGReqCampNewBattleStartFind();
        dat.formid = mNowChooseId;
        List<GameObject> mPathPoint = mAstarPath.GetObjlist();
        // No path yet: the overlay stays, stepping continues, and the timer restarts at 1.8 so
        // Update tries again about 0.2 seconds later.
        if (mPathPoint.Count == 0)
        {
            Debug.Log("计算完毕未查找到路径 objlist.count == 0  pos = " + Target.transform.position);
            PanelBlack.gameObject.SetActive(true);
            GoSign = true;
            PanelChecknum = 1.8f;
            return;
        }
        for (int i = (mPathPoint.Count - 1); i >= 0; i--)
        {
            // Null entries are logged and skipped.
            if (mPathPoint[i] != null)
            {
                dat.path.Add(uint.Parse(mPathPoint[i].name));
            }
            else
            {
                Debug.Log("objlist[i] == null   //i = " + i);
            }
        }
        List<uint> list = mPlayerCampNewBattleProxy.mTeamstatusDic[dat.formid].path;
        dat.path.Add(list[list.Count - 1]);

        if (dat.path[0] != overPoint)      // 程序首个点只能离自己近的点无论如何如何就只能找那个点
        {
            // Logs each entry of the refused route before showing the notice; nothing is sent.
            for (int i = 0; i < dat.path.Count; i++)
            {
                Debug.LogWarning("dat.path + " + dat.path[i]);
            }
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampBattle00009"));
            return;
        }
        // Type 1 is the route order; SendDoActs1 and SendDoActs2 send types 3 and 2.
        dat.type = 1;
        mPlayerCampNewBattleProxy.SendReqCampNewBattleStartFind(dat);

    }
    #endregion

    #region 设置界面

    /// <summary>
    /// 得到用户选择的建筑
    /// </summary>
    /// <param name="obj">Object.</param>
    void ChooseBuild(GameObject obj)
    {

        // Clears the selection frame on all three slots, stops their tweens and snaps each slot
        // back to its tween's from position. Every slot button therefore needs a TweenPosition.
        PublicFunction.GetComponentByLocalPath<Transform>(BtnBuild1.gameObject, "Case").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<Transform>(BtnBuild2.gameObject, "Case").gameObject.SetActive(false);
        PublicFunction.GetComponentByLocalPath<Transform>(BtnBuild3.gameObject, "Case").gameObject.SetActive(false);

        TweenPosition tp1 = BtnBuild1.GetComponent<TweenPosition>();
        TweenPosition tp2 = BtnBuild2.GetComponent<TweenPosition>();
        TweenPosition tp3 = BtnBuild3.GetComponent<TweenPosition>();
        tp1.enabled = false;
        tp2.enabled = false;
        tp3.enabled = false;
        BtnBuild1.transform.localPosition = tp1.from;
        BtnBuild2.transform.localPosition = tp2.from;
        BtnBuild3.transform.localPosition = tp3.from;
        // Only the chosen slot gets its frame back and replays its tween from the start. Null
        // leaves all three cleared.
        if (obj != null)
        {
            obj.GetComponent<TweenPosition>().enabled = true;
            obj.GetComponent<TweenPosition>().ResetToBeginning();

            PublicFunction.GetComponentByLocalPath<Transform>(obj, "Case").gameObject.SetActive(true);

            obj.GetComponent<TweenPosition>().PlayForward();
        }

    }


    /// <summary>
    /// 关闭Map的UI的主要方法
    /// </summary>
    /// <param name="si">Si.</param>
    void CloseMapUI(int si)
    {
        // Mode 0 shows the normal map UI; modes 1 and 2 hide it and show the neighbour choice
        // panel.
        PublicFunction.GetComponentByLocalPath<Transform>(base.gameObject, "PanelBg/TopRight").gameObject.SetActive(si == 0);
        PublicFunction.GetComponentByLocalPath<Transform>(base.gameObject, "PanelBg/TopLeft").gameObject.SetActive(si == 0);
        PublicFunction.GetComponentByLocalPath<Transform>(base.gameObject, "PanelBg/BottomRight").gameObject.SetActive(si == 0);
        PublicFunction.GetComponentByLocalPath<Transform>(base.gameObject, "Chat Button").gameObject.SetActive(si == 0);
        PublicFunction.GetComponentByLocalPath<Transform>(base.gameObject, "PanelDartOrRetreat").gameObject.SetActive(si != 0);
        // Leaving choice mode turns off every highlight set earlier.
        if (si == 0)
        {
            ChooseLight.ForEach(x => {
                PublicFunction.GetComponentByLocalPath<Transform>(x.gameObject, "Choose").gameObject.SetActive(false);
            });
            ChooseLight.Clear();
        }
        else if (si == 1 || si == 2)
        {
            // The point panel hides while the player chooses; BtnCloseDartOrRetreat shows it
            // again. Neighbours come from the spot line row of the city shown in the point panel.
            mUICampPanelPoint.gameObject.SetActive(false);
            Dictionary<int, CampBattleSpotLine> dicc = DBStore.instance.CampBattleSpotLineDic();

            for (int i = 0; i < dicc[(int)mUICampPanelPoint.Cityid].LineSpot.Count; i++)
            {
                // Mode 1 highlights neighbours owned by neither the player's camp nor the friend
                // camp, or neutral ones. && binds before ||, so with no friend camp (0) a neutral
                // neighbour still passes through the camp == 0 test.
                if (si == 1)
                {
                    if (mPlayerCampNewBattleProxy.mMapPoinDic[(uint)dicc[(int)mUICampPanelPoint.Cityid].LineSpot[i].id].camp != mPlayerProxy.playerBaseInfo.campID && mPlayerCampNewBattleProxy.mMapPoinDic[(uint)dicc[(int)mUICampPanelPoint.Cityid].LineSpot[i].id].camp != mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.friendcamp || mPlayerCampNewBattleProxy.mMapPoinDic[(uint)dicc[(int)mUICampPanelPoint.Cityid].LineSpot[i].id].camp == 0)
                    {
                        ChooseLight.Add(GetObjFromId((uint)dicc[(int)mUICampPanelPoint.Cityid].LineSpot[i].id, mPaths));
                    }
                }
                // Mode 2 highlights own-camp neighbours. Friend-camp neighbours count only when
                // the friend camp is nonzero and the viewed city is not one of nodes 32, 2, 11 and
                // 21.
                if (si == 2)
                {
                    if (mPlayerCampNewBattleProxy.mMapPoinDic[(uint)dicc[(int)mUICampPanelPoint.Cityid].LineSpot[i].id].camp == mPlayerProxy.playerBaseInfo.campID || (mPlayerCampNewBattleProxy.mMapPoinDic[(uint)dicc[(int)mUICampPanelPoint.Cityid].LineSpot[i].id].camp == mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.friendcamp && mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.friendcamp != 0))
                    {
                        if (mPlayerCampNewBattleProxy.mMapPoinDic[(uint)dicc[(int)mUICampPanelPoint.Cityid].LineSpot[i].id].camp == mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.friendcamp && mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.friendcamp != 0)
                        {
							if (mUICampPanelPoint.Cityid != 32 && mUICampPanelPoint.Cityid != 2 && mUICampPanelPoint.Cityid != 11 && mUICampPanelPoint.Cityid != 21)
							{
								ChooseLight.Add(GetObjFromId((uint)dicc[(int)mUICampPanelPoint.Cityid].LineSpot[i].id, mPaths));
							}
						}
                        else
                        {
                            ChooseLight.Add(GetObjFromId((uint)dicc[(int)mUICampPanelPoint.Cityid].LineSpot[i].id, mPaths));
                        }
                    }
                }

                ChooseLight.ForEach(x =>
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(x.gameObject, "Choose").gameObject.SetActive(true);
                });
            }
        }
        // Stored so that DealClickUIButton can block marker clicks and pick the confirm for a
        // Choose click.
        NowActsSign = si;
    }

    /// <summary>
    /// 过来的时候设置对应的值
    /// </summary>
    void SendDoActs1()
    {
        // Sent from the mode 1 confirm. The path is the target node followed by the team's current
        // node, with type 3, and the map UI returns to mode 0.
        NGReqCampNewBattleStartFind dat = new NGReqCampNewBattleStartFind();
        dat.path.Add((uint)overPoint);
        dat.path.Add(mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].path[mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].path.Count - 1]);

        dat.type = 3;
        dat.formid = mNowChooseId;
        mPlayerCampNewBattleProxy.SendReqCampNewBattleStartFind(dat);
        CloseMapUI(0);
    }
    /// <summary>
    /// Same as SendDoActs1 but for mode 2, with type 2.
    /// </summary>
    void SendDoActs2()
    {
        NGReqCampNewBattleStartFind dat = new NGReqCampNewBattleStartFind();
        dat.path.Add((uint)overPoint);
        dat.path.Add(mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].path[mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].path.Count - 1]);
        dat.type = 2;
        dat.formid = mNowChooseId;
        mPlayerCampNewBattleProxy.SendReqCampNewBattleStartFind(dat);
        CloseMapUI(0);
    }


    /// <summary>
    /// 处理点击按钮的 逻辑
    /// </summary>
    /// <param name="clickBtn">Click BTN.</param>
    public void DealClickUIButton(GameObject clickBtn)
    {
        // Every collider click and every hero icon click arrives here. The branch is chosen by the
        // clicked object's name or its parent's name, so renaming scene objects changes which
        // branch runs. Map markers, whose parent is AStarPaths, are checked first.
        if (clickBtn.transform.parent.name.Equals("AStarPaths"))
        {
            // Markers do nothing while a neighbour choice is open.
            if (NowActsSign == 1 || NowActsSign == 2)
            {
                return;
            }
            if (BtnChooseLook != null)
            {
                BtnChooseLook.gameObject.SetActive(false);
            }
            if (BtnChooseMove != null)
            {
                BtnChooseMove.gameObject.SetActive(false);
            }
            if (BtnChoose != null)
            {
                BtnChoose.gameObject.SetActive(false);
            }
			// Without a selected team nothing below can run, because the checks after this index
			// mTeamstatusDic.
			if (mNowChooseId == 0)
			{
                CloseBtnChoose();
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampTaskDes00052"));
				return;
            }
            Teamstatus tt = mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId];
            // Clicking the node the selected team is on, while its status is 1, 2 or 4, requests
            // that point's data at once in non-look mode.
            if (uint.Parse(clickBtn.transform.name) == tt.path[tt.path.Count - 1])
            {
                if ((tt.status == 1) || (tt.status == 2) || (tt.status == 4))
                {
                    CloseBtnChoose();
                    isLook = false;
                    PlayerCampNewBattleProxy.SendReqCampNewBattleOnePointData(uint.Parse(clickBtn.transform.name));
                    return;
                }
            }
            // The marker's Can child must be active for the pop-up buttons to appear; otherwise a
            // notice is shown.
            if (!PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.gameObject, "Can").gameObject.activeSelf)
            {
                CloseBtnChoose();
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampBattle00004"));
                return;
            }
            // A second click on the marker whose buttons are already open closes them instead.
            bool sign = false;
            if (BtnChooseLook != null && BtnChooseLook.transform.parent.name == clickBtn.gameObject.name)		// 点击统一图标
            {
                sign = true;
            }
            BtnChooseLook = PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.gameObject, "BtnChooseLook").gameObject;
            BtnChooseMove = PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.gameObject, "BtnChooseMove").gameObject;
            BtnChoose = PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.gameObject, "BtnChoose").gameObject;
            if (!sign)
            {
                // Shared easing curve for the four pop-out tweens below.
                Keyframe[] keys = new Keyframe[3];
                keys[0] = new Keyframe(0, 0f);
                keys[0].inTangent = 2;
                keys[0].outTangent = 2;
                keys[1] = new Keyframe(1.1f, 0.9f);   //最大曲线
                keys[1].inTangent = 0;
                keys[1].outTangent = 0;
                keys[2] = new Keyframe(0.9f, 1);
                keys[2].inTangent = 0;
                keys[2].outTangent = 0;

                // Moves the A* target onto the clicked marker, so the search started by
                // BtnChooseMove heads there.
                Target.transform.position = clickBtn.transform.position;
                // Old tweens are removed at once, so each button ends up with exactly one position
                // tween and one scale tween.
                if (BtnChooseLook.GetComponent<TweenPosition>() != null)
                {
                    GameObject.DestroyImmediate(BtnChooseLook.GetComponent<TweenPosition>());
                }
                if (BtnChooseLook.GetComponent<TweenScale>() != null)
                {
                    GameObject.DestroyImmediate(BtnChooseLook.GetComponent<TweenScale>());
                }
                if (BtnChooseMove.GetComponent<TweenPosition>() != null)
                {
                    GameObject.DestroyImmediate(BtnChooseMove.GetComponent<TweenPosition>());
                }
                if (BtnChooseMove.GetComponent<TweenScale>() != null)
                {
                    GameObject.DestroyImmediate(BtnChooseMove.GetComponent<TweenScale>());
                }
                // The Look and Move buttons slide out to opposite sides, from (±10, -200) to
                // (±120, -173), while growing from scale 1 to 3 over 0.3 seconds.
                TweenPosition x1 = BtnChooseLook.AddComponent<TweenPosition>();
                x1.from = new Vector3(10, -200, -300);
                x1.to = new Vector3(120, -173, -300);
                x1.duration = 0.3f;
                x1.delay = 0;
                x1.ignoreTimeScale = false;
                x1.animationCurve = new AnimationCurve(keys);
                BtnChooseLook.transform.localPosition = x1.from;

                TweenScale x3 = BtnChooseLook.AddComponent<TweenScale>();
                x3.from = new Vector3(1, 1, 1);
                x3.to = new Vector3(3, 3, 3);
                x3.duration = 0.3f;
                x3.delay = 0;
                x3.ignoreTimeScale = false;
                x3.animationCurve = new AnimationCurve(keys);
                BtnChooseLook.transform.localScale = x3.from;

                TweenPosition x2 = BtnChooseMove.AddComponent<TweenPosition>();
                x2.from = new Vector3(-10, -200, -300);
                x2.to = new Vector3(-120, -173, -300);
                x2.duration = 0.3f;
                x2.delay = 0;
                x2.ignoreTimeScale = false;
                x2.animationCurve = new AnimationCurve(keys);
                BtnChooseMove.transform.localPosition = x2.from;

                TweenScale x4 = BtnChooseMove.AddComponent<TweenScale>();
                x4.from = new Vector3(1, 1, 1);
                x4.to = new Vector3(3, 3, 3);
                x4.duration = 0.3f;
                x4.delay = 0;
                x4.ignoreTimeScale = false;
                x4.animationCurve = new AnimationCurve(keys);
                BtnChooseMove.transform.localScale = x4.from;
                BtnChooseLook.gameObject.SetActive(true);
                BtnChooseMove.gameObject.SetActive(true);
                BtnChoose.gameObject.SetActive(true);
            }
            else
            {
                CloseBtnChoose();
            }
        }
        else if (clickBtn.name.Equals("BtnChooseMove"))		// 点击后全屏移动
        {
            CloseBtnChoose();
            Teamstatus tt = mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId];
            // A team in status 4 cannot be moved.
            if (tt.status == 4)
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampBattle00010"));
                return;
            }
            // The destination is the marker holding the button. The overlay and the stepping
            // begin, and PanelChecknum 1.85 makes Update call SendPath about 0.15 seconds later.
            overPoint = int.Parse(clickBtn.transform.parent.name);
            PanelBlack.gameObject.SetActive(true);
            GoSign = true;
            PanelChecknum = 1.85f;
        }
        else if (clickBtn.name.Equals("BtnChooseLook"))		// 查看界面
        {
            CloseBtnChoose();
            // isLook makes OpenPointPanel apply its visibility check to the reply.
            isLook = true;
            PlayerCampNewBattleProxy.SendReqCampNewBattleOnePointData(uint.Parse(clickBtn.transform.parent.name));
        }
        else if (clickBtn.name.Equals("BtnChoose"))		// 取消界面
        {
            CloseBtnChoose();

        }
        else if (clickBtn.name.Equals("Choose"))		// 选定的界面
        {
            // overPoint stores the highlighted neighbour; the confirm callback, SendDoActs1 or
            // SendDoActs2, sends it later.
            if (NowActsSign == 1)
            {
                overPoint = int.Parse(clickBtn.transform.parent.name);
                ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(Game.GetLanguageByKey("CampTaskDes00050"), Game.GetLanguageByKey(GetNameFormCityId(int.Parse(clickBtn.transform.parent.name)))), SendDoActs1);
            }
            else if (NowActsSign == 2)
            {
                overPoint = int.Parse(clickBtn.transform.parent.name);
                ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(Game.GetLanguageByKey("CampTaskDes00051"), Game.GetLanguageByKey(GetNameFormCityId(int.Parse(clickBtn.transform.parent.name)))), SendDoActs2);
            }
        }
        else if (clickBtn.name.Equals("CloseBtn"))		// 关闭地图界面
        {
            // Closing brings back the main scene window, notifies the server and switches the
            // music to role base entry 120.
            Game.GetAudioManager().PlayUIAudio(700007);
            Game.GetUIManager().CloseWnd(PlayerCampNewBattleWnd.NAME);
            Game.GetUIManager().OpenWnd(MainSceneWnd.NAME);
            PlayerCampNewBattleProxy.SendReqCampNewBattleChangeSign();
            int musicid = int.Parse(DBStore.instance.getRoleBase(120).Value);

            Game.GetAudioManager().PlayBackgroundMusic(musicid);
        }
        else if (clickBtn.name.Equals("Chat Button"))		// 聊天按钮
        {
            CloseBtnChoose();
            Game.GetAudioManager().PlayUIAudio(1001);
            ChatWndComponent.OpenChat();
        }
        else if (clickBtn.name.Equals("BtnCheck"))		// 清队列数据继续战斗
        {
            // Resends the current A* result as a type 1 route. It uses the same first-node check
            // as SendPath but not its empty-path retry.
            NGReqCampNewBattleStartFind dat = new NGReqCampNewBattleStartFind();
            dat.formid = mNowChooseId;
            List<GameObject> mPathPoint = mAstarPath.GetObjlist();
            for (int i = (mPathPoint.Count - 1); i >= 0; i--)
            {
                dat.path.Add(uint.Parse(mPathPoint[i].name));
            }
            List<uint> list = mPlayerCampNewBattleProxy.mTeamstatusDic[dat.formid].path;
            dat.path.Add(list[list.Count - 1]);

            if (dat.path[0] != overPoint)      // 程序首个点只能离自己近的点无论如何如何就只能找那个点
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampBattle00009"));
                return;
            }
            dat.type = 1;
            mPlayerCampNewBattleProxy.SendReqCampNewBattleStartFind(dat);
        }
        else if (clickBtn.transform.parent.name.Equals("BtnBuild1"))		// 点1阵容选择
        {
            // Clicks on a child of a slot button, such as HasGo1, select that slot's team.
            // InitGroupData also lands here for auto-selection.
            CloseBtnChoose();
            if (mNowChooseId == 60)		// 重复点击
            {
                // Clicking the selected slot again requests the data of its current node when its
                // status is 1, 2 or 4; otherwise it does nothing.
                if ((mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].status == 1) || (mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].status == 2) || (mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].status == 4))
                {
                    isLook = false;
                    PlayerCampNewBattleProxy.SendReqCampNewBattleOnePointData(mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].path[mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].path.Count - 1]);
                }
                return;
            }
            // Highlights the slot, centres the map on the team's current node, moves the selection
            // marker onto NPC1 and tells the mover to follow NPC1.
            ChooseBuild(clickBtn.transform.parent.gameObject);
            mNowChooseId = 60;
            SetMapTran(mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].path[mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].path.Count - 1]);
            MainPlayer.transform.parent = NPC1;
            MainPlayer.transform.localPosition = Vector3.zero;
            MainPlayer.transform.localEulerAngles = new Vector3(0, 0, 30);
            PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBg/TopLeft/Label").text = "[b]当前选中：" + mNowChooseId;
            mUICampNewBattleMove.Changecharacter(NPC1);
        }
        else if (clickBtn.transform.parent.name.Equals("BtnBuild2"))		// 点2阵容选择
        {
            CloseBtnChoose();
            if (mNowChooseId == 61)
            {
                if ((mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].status == 1) || (mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].status == 2) || (mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].status == 4))
                {
                    isLook = false;
                    PlayerCampNewBattleProxy.SendReqCampNewBattleOnePointData(mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].path[mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].path.Count - 1]);
                }
                return;
            }
            ChooseBuild(clickBtn.transform.parent.gameObject);
            mNowChooseId = 61;
            SetMapTran(mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].path[mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].path.Count - 1]);
            MainPlayer.transform.parent = NPC2;
            MainPlayer.transform.localPosition = Vector3.zero;
            MainPlayer.transform.localEulerAngles = new Vector3(0, 0, 30);
            PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBg/TopLeft/Label").text = "[b]当前选中：" + mNowChooseId;
            mUICampNewBattleMove.Changecharacter(NPC2);
        }
        else if (clickBtn.transform.parent.name.Equals("BtnBuild3"))		// 点3阵容选择
        {
            CloseBtnChoose();
            if (mNowChooseId == 62)
            {
                if ((mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].status == 1) || (mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].status == 2) || (mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].status == 4))
                {
                    isLook = false;
                    PlayerCampNewBattleProxy.SendReqCampNewBattleOnePointData(mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].path[mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].path.Count - 1]);
                }
                return;
            }
            ChooseBuild(clickBtn.transform.parent.gameObject);
            mNowChooseId = 62;
            SetMapTran(mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].path[mPlayerCampNewBattleProxy.mTeamstatusDic[mNowChooseId].path.Count - 1]);
            MainPlayer.transform.parent = NPC3;
            MainPlayer.transform.localPosition = Vector3.zero;
            MainPlayer.transform.localEulerAngles = new Vector3(0, 0, 30);
            PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBg/TopLeft/Label").text = "[b]当前选中：" + mNowChooseId;
            mUICampNewBattleMove.Changecharacter(NPC3);
        }
        else if (clickBtn.name.Equals("BtnBuild1"))		// 下面UI的处理
        {
            // A click on the slot button itself, used when it shows Add. A locked slot shows the
            // unlock text SetOneNpcData wrote; otherwise the formation window opens for that slot.
            CloseBtnChoose();
            Dictionary<int, CampBattleSlot> dicc = DBStore.instance.CampBattleSlotDic();
            // Only the row matching this button's name is checked, and VIP is tested before level.
            for (int i = 1; i < 4; i++)
            {
                if (clickBtn.name == "BtnBuild" + i)
                {
                    if (dicc[i].UnlockVip > mPlayerProxy.playerBaseInfo.vipLevel)
                    {
                        Facade.Instance.SendNotification(1114117, PublicFunction.GetComponentByLocalPath<UILabel>(clickBtn.gameObject, "Add/label").text);
						return;
                    }
                    else if (dicc[i].UnlockLevel > mPlayerProxy.playerBaseInfo.level)
                    {
                        Facade.Instance.SendNotification(1114117, PublicFunction.GetComponentByLocalPath<UILabel>(clickBtn.gameObject, "Add/label").text);
						return;
                    }
                }
            }

            EmbattleProxy.SendHeroMatrixForm(EmbattleProxy.EmbattleType.kCampFightFormId1);
            EmbattleSceneWnd.OpenEmbattleData dat = new EmbattleSceneWnd.OpenEmbattleData();
            dat.embattleType = EmbattleProxy.EmbattleType.kCampFightFormId1;

            Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME, true, true, dat, EUILayer.MaxLayer);
        }
        else if (clickBtn.name.Equals("BtnBuild2"))		// 下面UI的处理
        {
            CloseBtnChoose();
            Dictionary<int, CampBattleSlot> dicc = DBStore.instance.CampBattleSlotDic();
            for (int i = 1; i < 4; i++)
            {
                if (clickBtn.name == "BtnBuild" + i)
                {
                    if (dicc[i].UnlockVip > mPlayerProxy.playerBaseInfo.vipLevel)
                    {
                        Facade.Instance.SendNotification(1114117, PublicFunction.GetComponentByLocalPath<UILabel>(clickBtn.gameObject, "Add/label").text);
						return;
                    }
                    else if (dicc[i].UnlockLevel > mPlayerProxy.playerBaseInfo.level)
                    {
                        Facade.Instance.SendNotification(1114117, PublicFunction.GetComponentByLocalPath<UILabel>(clickBtn.gameObject, "Add/label").text);
						return;
                    }
                }
            }

            EmbattleProxy.SendHeroMatrixForm(EmbattleProxy.EmbattleType.kCampFightFormId2);
            EmbattleSceneWnd.OpenEmbattleData dat = new EmbattleSceneWnd.OpenEmbattleData();
            dat.embattleType = EmbattleProxy.EmbattleType.kCampFightFormId2;

            Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME, true, true, dat, EUILayer.MaxLayer);
        }
        else if (clickBtn.name.Equals("BtnBuild3"))		// 下面UI的处理
        {
            CloseBtnChoose();
            Dictionary<int, CampBattleSlot> dicc = DBStore.instance.CampBattleSlotDic();
            for (int i = 1; i < 4; i++)
            {
                if (clickBtn.name == "BtnBuild" + i)
                {
                    if (dicc[i].UnlockVip > mPlayerProxy.playerBaseInfo.vipLevel)
                    {
                        Facade.Instance.SendNotification(1114117, PublicFunction.GetComponentByLocalPath<UILabel>(clickBtn.gameObject, "Add/label").text);
						return;
                    }
                    else if (dicc[i].UnlockLevel > mPlayerProxy.playerBaseInfo.level)
                    {
                        Facade.Instance.SendNotification(1114117, PublicFunction.GetComponentByLocalPath<UILabel>(clickBtn.gameObject, "Add/label").text);
						return;
                    }
                }
            }

            EmbattleProxy.SendHeroMatrixForm(EmbattleProxy.EmbattleType.kCampFightFormId3);
            EmbattleSceneWnd.OpenEmbattleData dat = new EmbattleSceneWnd.OpenEmbattleData();
            dat.embattleType = EmbattleProxy.EmbattleType.kCampFightFormId3;

            Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME, true, true, dat, EUILayer.MaxLayer);
        }
        else if (clickBtn.name.Equals("BtnClosePoint"))		// 关闭节点信息
        {
            mUICampPanelPoint.gameObject.SetActive(false);
        }
        else if (clickBtn.name.Equals("BtnClosePointReq"))	// 关闭节点信息
        {
            mUICampPanelPointReq.gameObject.SetActive(false);

        }
        else if (clickBtn.name.Equals("BtnPoint1"))	// 攻打节点
        {
            // Attacks the city shown in the point panel.
            PlayerCampNewBattleProxy.SendReqCampNewBattleHit(mUICampPanelPoint.Cityid);

        }
        else if (clickBtn.name.Equals("BtnPoint2"))	// 选择己方相邻节点
        {
            // Opens neighbour choice mode 2 only if at least one neighbour is own-camp, or
            // friend-camp when the viewed city is not one of the four camp nodes.
            Dictionary<int, CampBattleSpotLine> dicc = DBStore.instance.CampBattleSpotLineDic();
            int findSum = 0;
            for (int i = 0; i < dicc[(int)mUICampPanelPoint.Cityid].LineSpot.Count; i++)
            {
                if (mPlayerCampNewBattleProxy.mMapPoinDic[(uint)dicc[(int)mUICampPanelPoint.Cityid].LineSpot[i].id].camp == mPlayerProxy.playerBaseInfo.campID)
                {
                    findSum++;
				}

				if (mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.friendcamp != 0 && mPlayerCampNewBattleProxy.mMapPoinDic[(uint)dicc[(int)mUICampPanelPoint.Cityid].LineSpot[i].id].camp == mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.friendcamp)
				{
					if (mUICampPanelPoint.Cityid != 32 && mUICampPanelPoint.Cityid != 2 && mUICampPanelPoint.Cityid != 11 && mUICampPanelPoint.Cityid != 21)
					{
						findSum++;
					}
				}
			}
            if (findSum == 0)
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampBattle00011"));
                return;
            }
            CloseMapUI(2);
        }
        else if (clickBtn.name.Equals("BtnPoint3"))	// 选择敌方相邻节点
        {
            // Diamond cost from camp base 229, taken from the part after ':'. A failed check plays
            // a sound and stops.
            string pointcost = DBStore.instance.getCampBase(229).Value;
            string[] point = pointcost.Split(':');
            if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, int.Parse(point[1])))
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                return;
            }
            Dictionary<int, CampBattleSpotLine> dicc = DBStore.instance.CampBattleSpotLineDic();
            int findSum = 0;
            for (int i = 0; i < dicc[(int)mUICampPanelPoint.Cityid].LineSpot.Count; i++)
            {
                // Counts neighbours that are neutral or owned by neither the player's camp nor the
                // friend camp.
                if (mPlayerCampNewBattleProxy.mMapPoinDic[(uint)dicc[(int)mUICampPanelPoint.Cityid].LineSpot[i].id].camp == 0 || (mPlayerCampNewBattleProxy.mMapPoinDic[(uint)dicc[(int)mUICampPanelPoint.Cityid].LineSpot[i].id].camp != mPlayerProxy.playerBaseInfo.campID && mPlayerCampNewBattleProxy.mMapPoinDic[(uint)dicc[(int)mUICampPanelPoint.Cityid].LineSpot[i].id].camp != mPlayerCampNewBattleProxy.mNGAckCampNewBattleInitData.friendcamp))
                {
                    findSum++;
                }
            }
            if (findSum == 0)
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampBattle00012"));
                return;
            }
            CloseMapUI(1);
        }
        else if (clickBtn.name.Equals("BtnCloseDartOrRetreat"))	// 关闭相邻节点选择
        {
            // Back to normal mode, and the point panel shows again.
            CloseMapUI(0);
            mUICampPanelPoint.gameObject.SetActive(true);

        }
        else if (clickBtn.name.Equals("BtnPoint4"))	// 幻象放置
        {
            // The price from camp base 228 is checked first; the same field fills the confirm
            // text.
            string pointcost = DBStore.instance.getCampBase(228).Value;
            string[] point = pointcost.Split(':');
            if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, int.Parse(point[1])))
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                return;
            }
            string cost = DBStore.instance.getCampBase(228).Value;
            string[] nt = cost.Split(':');
            // Team and city are copied into fields for SendPhantom, which runs only after the
            // player confirms.
            SendPhantomFormid = mNowChooseId;
            SendPhantomCityid = mUICampPanelPoint.mNGAckCampNewBattleOnePointData.cityid;
            ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(Game.GetLanguageByKey("CampTaskDes00038"), nt[1]), SendPhantom);
        }
        else if (clickBtn.name.Equals("BtnClosePhantom"))	// 关闭幻象放置界面
        {
            PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelPhantom").gameObject.SetActive(false);

        }
        else if (clickBtn.name.Equals("BtnPoint5"))		// 突袭
        {
            // The price check uses camp base 230.
            string pointcost = DBStore.instance.getCampBase(230).Value;
            string[] point = pointcost.Split(':');
            if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, int.Parse(point[1])))
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                return;
            }
            // For a city owned by the player's camp, mCityInfoTeamSign is 0 and the opponent is
            // the last attacker. The request is refused when mOneCityInfoTeamDatadef or the first
            // mCityInfoTeamDatadef entry is the player's own selected team with Phantom 0, and a
            // notice is shown when there are fewer than two attackers.
            if (mPlayerCampNewBattleProxy.mMapPoinDic[mUICampPanelPoint.mNGAckCampNewBattleOnePointData.cityid].camp == mPlayerProxy.playerBaseInfo.campID)        // 防守城市攻击找出最大可用
            {
                mCityInfoTeamSign = 0;
                if (mUICampPanelPoint.mOneCityInfoTeamDatadef.formid == mNowChooseId && mUICampPanelPoint.mOneCityInfoTeamDatadef.uid == mPlayerProxy.playerBaseInfo.userID && mUICampPanelPoint.mOneCityInfoTeamDatadef.Phantom == 0)
                {
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampBattle00013"));
                    return;
                }
                if (mUICampPanelPoint.mCityInfoTeamDatadef.Count > 0 && mUICampPanelPoint.mCityInfoTeamDatadef[0].formid == mNowChooseId && mUICampPanelPoint.mCityInfoTeamDatadef[0].uid == mPlayerProxy.playerBaseInfo.userID && mUICampPanelPoint.mCityInfoTeamDatadef[0].Phantom == 0)
                {
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampBattle00014"));
                    return;
                }
                if (mUICampPanelPoint.mCityInfoTeamDataatk.Count > 1)
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelProvocation").gameObject.SetActive(true);
                    // Example: attackers A, B, C give C as the opponent. The opponent goes to
                    // Item1 and the player's team to Item2.
                    mCityInfoTeamData = mUICampPanelPoint.mCityInfoTeamDataatk[mUICampPanelPoint.mCityInfoTeamDataatk.Count - 1];
                    mUICampPanelPoint.MainInitDataItem(mCityInfoTeamData, PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelProvocation/Item1").gameObject, 0);
                    mUICampPanelPoint.MainInitDataItem(this.GetCityInfoTeamData(mNowChooseId), PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelProvocation/Item2").gameObject, 0);

                }
                else
                {
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampTaskDes00053"));
                }
            }
            else
            {
                // For any other city, mCityInfoTeamSign is 1 and the same own-team checks run on
                // the attacker side. At least three defenders are needed, and the second-to-last
                // is picked: defenders A, B, C give B. The two items are placed the other way
                // round.
                mCityInfoTeamSign = 1;
                if (mUICampPanelPoint.mOneCityInfoTeamDataatk.formid == mNowChooseId && mUICampPanelPoint.mOneCityInfoTeamDataatk.uid == mPlayerProxy.playerBaseInfo.userID && mUICampPanelPoint.mOneCityInfoTeamDataatk.Phantom == 0)
                {
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampBattle00013"));
                    return;
                }
                if (mUICampPanelPoint.mCityInfoTeamDataatk.Count > 0 && mUICampPanelPoint.mCityInfoTeamDataatk[0].formid == mNowChooseId && mUICampPanelPoint.mCityInfoTeamDataatk[0].uid == mPlayerProxy.playerBaseInfo.userID && mUICampPanelPoint.mCityInfoTeamDataatk[0].Phantom == 0)
                {
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampBattle00014"));
                    return;
                }
                if (mUICampPanelPoint.mCityInfoTeamDatadef.Count > 2)
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelProvocation").gameObject.SetActive(true);
                    mCityInfoTeamData = mUICampPanelPoint.mCityInfoTeamDatadef[mUICampPanelPoint.mCityInfoTeamDatadef.Count - 2];
                    mUICampPanelPoint.MainInitDataItem(mCityInfoTeamData, PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelProvocation/Item2").gameObject, 0);
                    mUICampPanelPoint.MainInitDataItem(this.GetCityInfoTeamData(mNowChooseId), PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelProvocation/Item1").gameObject, 0);
                }
                else
                {
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("CampBattle00015"));
                }

            }

        }
        else if (clickBtn.name.Equals("BtnYesProvocation"))		// 突袭界面 确定
        {
            PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelProvocation").gameObject.SetActive(false);
            // Sends the side flag, the selected team, and the stored opponent's uid and teamid.
            PlayerCampNewBattleProxy.SendReqCampNewBattleProvocation(mCityInfoTeamSign, mNowChooseId, mCityInfoTeamData.uid, mCityInfoTeamData.teamid);
        }
        else if (clickBtn.name.Equals("BtnCloseProvocation"))		// 突袭界面 关闭
        {
            PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelProvocation").gameObject.SetActive(false);
        }
        else if (clickBtn.name.Equals("OpenCampRank"))		// 排行榜界面 打开
        {
            CloseBtnChoose();
            mUICampPanelCampRank.OpenUICampPanelCampRank();
        }
        else if (clickBtn.name.Equals("CloseCampRank"))		// 排行榜界面 关闭
        {
            mUICampPanelCampRank.CloseUICampPanelCampRank();
        }
        else if (clickBtn.name.Equals("OpenGhost"))		// 幻象界面 打开
        {
			// Requests ghost data before opening. RetrunAckCampNewBattleGhostInfo fills the panel
			// when the reply arrives and the panel is open.
			PlayerCampNewBattleProxy.SendReqCampNewBattleGhostInfo();
            mUICampPanelGhost.OpenUICampPanelGhost();
        }
        else if (clickBtn.name.Equals("BtnDeleteGhost"))		// 删除幻象
        {
            // The parent's name is the index into the ghost list; the confirm lambda reads the
            // list again when it runs.
            ErrorCodeWnd.OpenSecondaryConfirmation(string.Format("{0}{1}", Game.GetLanguageByKey("CampTaskDes00063"), GetNameFromFormid(mUICampPanelGhost.mCampNewBattleGhostData[int.Parse(clickBtn.transform.parent.name)].teamid)), () => {
                PlayerCampNewBattleProxy.SendReqCampNewBattleDeleteGhost(mUICampPanelGhost.mCampNewBattleGhostData[int.Parse(clickBtn.transform.parent.name)].teamid);
            });
        }
        else if (clickBtn.name.Equals("CloseGhost"))		// 幻象界面 关闭
        {
            mUICampPanelGhost.CloseUICampPanelGhost();
        }
        else if (clickBtn.name.Equals("BtnCloseTask"))		// 国战任务
        {
            mUICampPanelTask.CloseTask();
        }
        else if (clickBtn.name.Equals("BtnGiveUpTask"))		// 国战任务 放弃任务
        {
            // Price from camp base 237; the confirm sends the self-task request.
            string pointcost = DBStore.instance.getCampBase(237).Value;
            string[] point = pointcost.Split(':');
            if (!ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, int.Parse(point[1])))
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                return;
            }
            ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(Game.GetLanguageByKey("CampTaskDes00073"), point[1]), ()=>
            {
                PlayerCampNewBattleProxy.SendReqCampNewBattleSelfTaskGet();
            });
        }
        else if (clickBtn.name.Equals("BtnTask"))		// 国战任务
        {
            CloseBtnChoose();
            mUICampPanelTask.OpenTask();
        }
        else if (clickBtn.name.Equals("BtnSelfTask"))		// 国战任务
        {
            CloseBtnChoose();
            mUICampPanelTask.OpenSelfTask();
        }
        else if (clickBtn.name.Equals("BtnGetReward"))	// 获得奖励
        {
            // Swaps the reward button for its BtnGetRewardAn sibling with a localized text, then
            // asks the task panel to send the claim.
            GameObject target = PublicFunction.GetComponentByLocalPath<Transform>(clickBtn.transform.parent.gameObject, "BtnGetRewardAn").gameObject;
            if (target != null)
            {
                clickBtn.gameObject.SetActive(false);
                target.gameObject.SetActive(true);
                PublicFunction.GetComponentByLocalPath<UILabel>(target.gameObject, "Text").text = Game.GetLanguageByKey("CustomsPointUI00000016");
            }
            else
            {
                Debug.LogWarning("BtnPoint1An == null");
            }
            mUICampPanelTask.SendGetReward();
        }
        else if (clickBtn.name.Equals("BtnIcon"))
        {
            VIPProxy vp = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            // Icon clicks come from icons wired in SetPic; tid picks the tip to show.
            int id = clickBtn.GetComponent<UIIconManager>().tid;
            Game.GetAudioManager().PlayUIAudio(1001);
            vp.OpenTipById(id);
        }
        else if (clickBtn.name.Equals("fullhp1"))		// 满血1
        {
            this.fullhpsend(60);
        }
        else if (clickBtn.name.Equals("fullhp2"))		// 满血2
        {
            this.fullhpsend(61);
        }
        else if (clickBtn.name.Equals("fullhp3"))		// 满血3
        {
            this.fullhpsend(62);
        }
        else if (clickBtn.name.Equals("BtnAsk"))		// 说明按钮
        {
            CloseBtnChoose();
            Game.GetAudioManager().PlayUIAudio(1001);
            Game.GetUIManager().OpenWnd(CampInstructionWnd.NAME, false, true, CampSys.CampBattle, EUILayer.MaxLayer);
        }
    }

    /// <summary>
    /// 发送满血指令
    /// </summary>
    public void fullhpsend(uint formid)
    {
        // The confirm shows the price after ':' in camp base 234, scaled by the share of hp that
        // is missing. Example: hp 25000 with price 40 gives 75000 × 40 / 100000 = 30. The request
        // is sent only after the player confirms.
        string hpcost = DBStore.instance.getCampBase(234).Value;
        string[] hp = hpcost.Split(':');
        ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(Game.GetLanguageByKey("CampTaskDes00045"), (int)((100000 - mPlayerCampNewBattleProxy.mTeamstatusDic[formid].totalhp) * uint.Parse(hp[1])) / 100000), () =>
        {
            PlayerCampNewBattleProxy.SendReqCampNewBattleFullHp(formid);
        });
    }


    /// <summary>
    /// 关闭那两个按键
    /// </summary>
    private void CloseBtnChoose()
    {
        // Hides the pop-up buttons and drops the references to them, so the next marker click
        // counts as a new selection rather than a repeat.
        if (BtnChooseLook != null)
        {
            BtnChooseLook.gameObject.SetActive(false);
        }
        if (BtnChooseMove != null)
        {
            BtnChooseMove.gameObject.SetActive(false);
        }
        if (BtnChoose != null)
        {
            BtnChoose.gameObject.SetActive(false);
        }
        BtnChooseLook = null;
        BtnChooseMove = null;
        BtnChoose = null;
    }
    /// <summary>
    /// 通过武将ID获得玩家数据
    /// </summary>
    /// <returns>The city info team data.</returns>
    /// <param name="formid">Formid.</param>
    private CityInfoTeamData GetCityInfoTeamData(uint formid)
    {
        // Built locally from the player's profile and the team status, not from the server; formid
        // must be in mTeamstatusDic. It supplies announcement icons and the player's side of the
        // provocation panel.
        CityInfoTeamData temp = new CityInfoTeamData();
        temp.formid = formid;
        temp.campid = (byte)mPlayerProxy.playerBaseInfo.campID;
        temp.avatarid = mPlayerCampNewBattleProxy.mTeamstatusDic[formid].heroId;
        temp.camptitle = (ushort)CampProxy.mLastSelfRank;
        temp.name = mPlayerProxy.playerBaseInfo.name;
        temp.power = mPlayerCampNewBattleProxy.mTeamstatusDic[formid].power;
        temp.uid = mPlayerProxy.playerBaseInfo.userID;
        temp.hp = mPlayerCampNewBattleProxy.mTeamstatusDic[formid].totalhp;
        return temp;
    }

    /// <summary>
    /// 放幻象界面处理
    /// </summary>
    private void SendPhantom()
    {
        // Uses the values stored when the confirm opened.
        isLook = false;
        PlayerCampNewBattleProxy.SendReqCampNewBattlePutPhantom(SendPhantomFormid, SendPhantomCityid);
        PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelPhantom").gameObject.SetActive(false);
    }

    /// <summary>
    /// 设置地图的大小位置
    /// </summary>
    /// <param name="city">City.</param>
    private void SetMapTran(uint city)
    {
        // Centres the map on the Point child of the node for city; that node must exist.
        Transform tran = GetObjFromId(city);
        Transform tran1 = PublicFunction.GetComponentByLocalPath<Transform>(tran.gameObject, "Point");

        mUICampNewBattleMove.smoothTimex = 0.2f;

		//  x -182 182   y - 1113 - -46
		float finds = (this.mUICampNewBattleMove.MainCamera.GetComponent<Camera>().orthographicSize + addtestx) / (14 + addtestx);
		// Both factors scale with the camera's orthographic size and equal 1 at size 14. With the
		// defaults, size 8 gives an x factor of (8 - 20) / (14 - 20) = 2 and a y factor of 72 /
		// 66, about 1.09.
		float finds1 = (this.mUICampNewBattleMove.MainCamera.GetComponent<Camera>().orthographicSize + addtesty) / (14 + addtesty);
        mUICampNewBattleMove.targetVector3 = new Vector3(tran1.localPosition.x * finds, tran1.localPosition.y * finds1, 0);

        // The target is clamped to y between -1113 and -46 and to x between -182 and 182, each
        // bound multiplied by its factor.
        if (mUICampNewBattleMove.targetVector3.y < (-1113) * finds1)
        {
            mUICampNewBattleMove.targetVector3 = new Vector3(mUICampNewBattleMove.targetVector3.x, (-1113) * finds1, mUICampNewBattleMove.targetVector3.z);
        }
        if (mUICampNewBattleMove.targetVector3.y > (-46) * finds1)
        {
            mUICampNewBattleMove.targetVector3 = new Vector3(mUICampNewBattleMove.targetVector3.x, (-46) * finds1, mUICampNewBattleMove.targetVector3.z);
        }
        if (mUICampNewBattleMove.targetVector3.x < (-182) * finds)
        {
            mUICampNewBattleMove.targetVector3 = new Vector3((-182) * finds, mUICampNewBattleMove.targetVector3.y, mUICampNewBattleMove.targetVector3.z);

        }
        if (mUICampNewBattleMove.targetVector3.x > (182) * finds)
        {
            mUICampNewBattleMove.targetVector3 = new Vector3((182) * finds, mUICampNewBattleMove.targetVector3.y, mUICampNewBattleMove.targetVector3.z);

        }
    }

    /// <summary>
    /// 设置对应的头像
    /// </summary>
    /// <param name="objs">头像需要放置的位置</param>
    /// <param name="id">英雄id</param>
    /// <param name="ph">Index.</param>
    /// <param name="num">Level.</param>
    /// <param name="icon">Type.</param>
    /// <param name="tld">Sign.</param>
    public GameObject SetPic(GameObject objs, int id, int ph, int num, IconType icon, int tld)
    {
        // Reuses an existing BtnIcon child if the holder has one; otherwise it passes null and
        // lets GetIconByKey build a new icon.
        bool findsign = false;
        GameObject HeroHead = null;
        Transform ttmp = objs.transform;

        for (int i = 0; i < ttmp.childCount; i++)
        {
            GameObject g = ttmp.GetChild(i).gameObject;

            if (g.name == "BtnIcon")
            {
                HeroHead = Game.GetResourceManager().GetIconByKey(g, id, icon, ph, IconSize.Fine);
                findsign = true;
            }
        }
        if (!findsign)
            HeroHead = Game.GetResourceManager().GetIconByKey(HeroHead, id, icon, ph, IconSize.Fine);
        // The icon is renamed BtnIcon and wired to DealClickUIButton, so later calls find and
        // reuse it and its clicks open the tip. Callers that do not want the click turn its
        // collider off afterwards.
        HeroHead.transform.parent = objs.transform;
        HeroHead.transform.localPosition = new Vector3(0, 0, 0);
        HeroHead.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        HeroHead.name = "BtnIcon";
        HeroHead.GetComponent<BoxCollider>().enabled = true;
        UIEventListener Listener = UIEventListener.Get(HeroHead.gameObject);
        Listener.onClick = DealClickUIButton;

        HeroHead.GetComponent<UIIconManager>().SetPlayerIcon(id, tld);
        return HeroHead;


    }

    /// <summary>
    /// 设置对应的旗子
    /// </summary>
    public void SetCampSign(uint campid, UISprite mCamp)
    {
        // Camps 1 to 4 each map to one flag sprite; any other id, including 0, hides the sprite.
        switch (campid)
        {
            case (1):
                mCamp.spriteName = "SG_UI_BCAMP_Flag_wei";
                mCamp.enabled = true; break;
            case (2):
                mCamp.spriteName = "SG_UI_BCAMP_Flag_shu";
                mCamp.enabled = true; break;
            case (3):
                mCamp.spriteName = "SG_UI_BCAMP_Flag_wu";
                mCamp.enabled = true; break;
            case (4):
                mCamp.spriteName = "SG_UI_BCAMP_Flag_qun";
                mCamp.enabled = true; break;
            default:
                mCamp.enabled = false; break;
        }
    }

    /// <summary>
    /// 设置地图上的标识符
    /// </summary>
    /// <param name="campid">Campid.</param>
    /// <param name="mCamp">M camp.</param>
    public void SetCampSignMap(uint campid, UISprite mCamp)
    {
        // Camps 1 to 4 get the animated flag; any other id hides it.
        switch (campid)
        {
            case (1):
                SetUISpriteAnimationEx(campid, mCamp);
                break;
            case (2):
                SetUISpriteAnimationEx(campid, mCamp);
                break;
            case (3):
                SetUISpriteAnimationEx(campid, mCamp);
                break;
            case (4):
                SetUISpriteAnimationEx(campid, mCamp);
                break;
            default:
                mCamp.enabled = false; break;
        }

    }

    /// <summary>
    /// 设置。。动画
    /// </summary>
    private void SetUISpriteAnimationEx(uint campid, UISprite mCamp)
    {

        // Previous sprite name, read before the frame list is rewritten.
        string formeid = mCamp.spriteName;

        // Frame names are the camp id, then 000_, then a two-digit index: camp 2, frame 3 gives
        // 2000_03. From frame 10 on no zero is added, so frame 12 gives 2000_12.
        for (int i = 0; i < mCamp.GetComponent<UISpriteAnimationEx>().mSpriteNames.Count; i++)
        {
            string num = null;
            if (i < 10)
            {
                num = "0";
            }
            mCamp.GetComponent<UISpriteAnimationEx>().mSpriteNames[i] = string.Format("{0}{1}{2}{3}", campid, "000_", num, i);
        }
        // The integer Random.Range excludes its upper bound, so with 12 the rate falls between 9
        // and 14 frames per second.
        mCamp.GetComponent<UISpriteAnimationEx>().framesPerSecond = mFramesPerSecond + UnityEngine.Random.Range(-3, 3);
        if (formeid[0] != campid)
        {
            mCamp.GetComponent<UISpriteAnimationEx>().Reset();
        }
        mCamp.enabled = true;
    }

    /// <summary>
    /// 设置对应的旗子
    /// </summary>
    public void SetCampFlag(uint formid, UISprite Flag)
    {
        // Sprite names for team slots 60, 61 and 62.
        switch (formid)
        {
            case (60):
                Flag.spriteName = "SG1_Camp_1dui";
                Flag.enabled = true; break;
            case (61):
                Flag.spriteName = "SG1_Camp_2dui";
                Flag.enabled = true; break;
            case (62):
                Flag.spriteName = "SG1_Camp_3dui";
                Flag.enabled = true; break;
            default:
                Flag.enabled = false; break;
        }
        Flag.enabled = false;
    }

    /// <summary>
    /// 通过阵营ID得到武将名称
    /// </summary>
    /// <returns>The name from formid.</returns>
    /// <param name="formid">Formid.</param>
    private string GetNameFromFormid(uint formid)
    {

        // Returns null with a warning when the team or its hero is missing.
        if (!mPlayerCampNewBattleProxy.mTeamstatusDic.ContainsKey(formid))
        {
            Debug.LogWarning("沒有该阵容id = " + formid);
            return null;
        }
        if (!DBStore.instance.HeroDic().ContainsKey((int)mPlayerCampNewBattleProxy.mTeamstatusDic[formid].heroId))
        {
            Debug.LogWarning("沒有该武将id = " + mPlayerCampNewBattleProxy.mTeamstatusDic[formid].heroId);
            return null;
        }
        return Game.GetLanguageByKey(DBStore.instance.HeroDic()[(int)mPlayerCampNewBattleProxy.mTeamstatusDic[formid].heroId].NameID);
    }

    /// <summary>
    /// 获取选择框中相应金额提示语
    /// </summary>
    private void GetPrice(int type)
    {
        switch (type)
        {
            case 1:
                break;
        }
    }
    #endregion
}
