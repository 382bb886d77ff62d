/*
 * Drives a ranking window: seven main buttons on the left each expand a group of numbered
 * sub-buttons, and the chosen sub-button's number becomes the category id in mNowChoose. SetLight
 * records the choice and, for a category with no entry in RankProxy.mRankDatas, adds placeholder
 * entries and sends a request; for a known category it calls StarInitData. StarInitData fills the
 * player's own row through InitDataMine and sizes or refreshes the wrap list, whose rows
 * InitItemData draws from the proxy's cached entries. Rows without data show a placeholder and
 * trigger paged requests; category 10 reads guild pages instead.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using SanGuo.DB;


/// <summary>
/// Expects child paths under PanelLeft and PanelBG as looked up below, and a PUIWrapContent
/// assigned to Wrap in the inspector.
/// </summary>
public class HRSceneRankingWndComponent : MonoBehaviour
{
    public bool                         DebugSign = true;
    private UITable                     mTable;
    private UILabel                     Tips ;
    private UISprite                    mLight;
    private UISprite                    mLight1;
    private GameObject                  lizi;
    /// <summary>
    /// Category id taken from a sub-button's numeric name: 1 to 14 after a choice, 10 being the
    /// guild list and 5 to 9 the arena-zone lists. Start resets it to 0 before the first selection.
    /// </summary>
    public int                          mNowChoose = 1;      // 当前选择 
    /// <summary>
    /// Upper rank bound for placeholders and rank-list requests. StarInitData caps the list size
    /// with its own literal 50, so the two limits have to change together.
    /// </summary>
    private int                         mMaxNum = 50;  // 最高排名数
    /// <summary>
    /// The three proxies are fetched from the Facade when the component is constructed, before
    /// Start runs.
    /// </summary>
    RankProxy                           proxy = Facade.Instance.RetrieveProxy(RankProxy.NAME) as RankProxy;
    PlayerProxy                         proxy1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
    GuildProxy                          proxy2 = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
    /// <summary>
    /// Category the wrap list was last configured for. It starts at 0, which equals mNowChoose
    /// after Start, so the first real category always differs and rebuilds the list.
    /// </summary>
    private int                         imdge;  // 判断进入第二次刷新DataList 判断是否是同一个
    /// <summary>
    /// The fourteen sub-buttons, filled in Start in the order of their numeric names 1 to 14; every
    /// group toggle hides all of them first.
    /// </summary>
    private List<GameObject>            objlist = new List<GameObject>();
    /// <summary>
    /// The player's own base info, read once in Start and used for the own row and to highlight the
    /// player's entry in the list.
    /// </summary>
    PlayerBaseInfo                             info;
    public PUIWrapContent                       Wrap;
    /// <summary>
    /// Main buttons m1 to m7 are the children named a to g. The mX_Y fields are the sub-buttons
    /// named 1 to 14: m1_1 and m1_2 are 1 and 2, m2_1 is 3, m3_1 is 4, m4_1 to m4_5 are 5 to 9,
    /// m5_1 is 10, m6_1 to m6_3 are 11 to 13, and m7_1 is 14.
    /// </summary>
    private GameObject                  m1;
    private GameObject                  m2;
    private GameObject                  m3;
    private GameObject                  m4;
    private GameObject                  m5;
    private GameObject                  m6;
    private GameObject                  m7;
    private GameObject                  m1_1;
    private GameObject                  m1_2;
    private GameObject                  m2_1;
    private GameObject                  m3_1;
    private GameObject                  m4_1;
    private GameObject                  m4_2;
    private GameObject                  m4_3;
    private GameObject                  m4_4;
    private GameObject                  m4_5;
    private GameObject                  m5_1;
    private GameObject                  m6_1;
    private GameObject                  m6_2;
    private GameObject                  m6_3;
    private GameObject                  m7_1;
    
    // 军团图纹
    List<string>                        mFlagShapes = new List<string>();
    /// <summary>
    /// Each flag list holds the comma-split Value of one guild base row and is indexed by a league
    /// flag field in ShowIconSprite.
    /// </summary>
    List<string>                        mFlagBadge = new List<string>();
    List<string>                        mFlagColors = new List<string>();
    List<string>                        mFlagBadgeColors = new List<string>();
    
    void Start()
    {
        // Pushes one back-key callback per opening. Both close paths pop it before closing the
        // window, so the push and pop stay paired.
        Game.Instance().PushKeyPressedCallBack(new Game.VoidKeyPressedCallBack(() =>
        {
          
            DealClickUIButtonAndr();
        }));

        DebugSign = false;
        // Passing true includes inactive children, so the sub-buttons hidden below still get the
        // handler. Every collider routes to DealClickUIButton, which dispatches on the GameObject
        // name.
        BoxCollider[] box = gameObject.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider item in box)
        {
            UIEventListener listener = UIEventListener.Get(item.gameObject);
            listener.onClick = DealClickUIButton;
        }
        info = proxy1.playerBaseInfo; // 玩家自己的信息
        // Rows 23, 24, 25 and 46 fill colors, shapes, badges and badge colors in that order;
        // ShowIconSprite relies on this pairing.
        var guildBase = DBStore.instance.getGuildBase(23);
        CommonFunc.StringSplitListValue(guildBase.Value, mFlagColors, ',');
        guildBase = DBStore.instance.getGuildBase(24);
        CommonFunc.StringSplitListValue(guildBase.Value, mFlagShapes, ',');
        guildBase = DBStore.instance.getGuildBase(25);
        CommonFunc.StringSplitListValue(guildBase.Value, mFlagBadge, ',');
        guildBase = DBStore.instance.getGuildBase(46);
        CommonFunc.StringSplitListValue(guildBase.Value, mFlagBadgeColors, ',');
        
        // 下方 选择列表
        mTable = PublicFunction.GetComponentByLocalPath<UITable>(this.gameObject, "PanelLeft/Button");
        mLight = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject , "PanelLeft/Light");
        mLight1 = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "PanelLeft/Light1");
        // 子选择列表
        m1_1 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/1").gameObject;
        m1_2 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/2").gameObject;
        m2_1 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/3").gameObject;
        m3_1 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/4").gameObject;
        m4_1 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/5").gameObject;
        m4_2 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/6").gameObject;
        m4_3 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/7").gameObject;
        m4_4 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/8").gameObject;
        m4_5 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/9").gameObject;
        m5_1 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/10") .gameObject;
        m6_1 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/11") .gameObject;
        m6_2 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/12") .gameObject;
        m6_3 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/13") .gameObject;
        m7_1 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/14").gameObject;
        // 主选择列表
        m1 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/a").gameObject;
        m2 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/b").gameObject;
        m3 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/c").gameObject;
        m4 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/d").gameObject;
        m5 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/e").gameObject;
        m6 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/f").gameObject;
        m7 = PublicFunction.GetComponentByLocalPath<Transform>(this.gameObject, "PanelLeft/Button/g").gameObject;
        // add Scrollview 事件
        m1.AddComponent<UIDragScrollView>();
        m2.AddComponent<UIDragScrollView>();
        m3.AddComponent<UIDragScrollView>();
        m4.AddComponent<UIDragScrollView>();
        m5.AddComponent<UIDragScrollView>();
        m6.AddComponent<UIDragScrollView>();
        m7.AddComponent<UIDragScrollView>();
        
        objlist.Add(m1_1);
        objlist.Add(m1_2);
        objlist.Add(m2_1);
        objlist.Add(m3_1);
        objlist.Add(m4_1);
        objlist.Add(m4_2);
        objlist.Add(m4_3);
        objlist.Add(m4_4);
        objlist.Add(m4_5);
        objlist.Add(m5_1);
        objlist.Add(m6_1);
        objlist.Add(m6_2);
        objlist.Add(m6_3);
        objlist.Add(m7_1);
        // Starts every opening with empty rank and guild caches, so entries left from an earlier
        // opening are not reused.
        proxy.mRankDatas = new Dictionary<int, RankProxy.MainRankDatas>();
        proxy.guildPages = new Dictionary<uint, NGTLeagueSummary>();
        
        // Set to 0 so the first SetLight, which parses category 1, does not hit its early return
        // for an unchanged choice.
        mNowChoose = 0 ; //默认进度排行
        proxy.mRankDatas = new Dictionary<int, RankProxy.MainRankDatas>();
        
        // Builds the player's own portrait through SetPic, then disables the collider that SetPic
        // enables, so the own icon does not react to clicks.
        SetPic(PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "PanelBG/Item/Item/SpriteIcon").gameObject, (int)info.playerPicID, 20, info.level, IconType.HeroIcon,CampProxy.mLastSelfRank).GetComponent<BoxCollider>().enabled = false ;
        // All groups start collapsed; each sub-button also gets drag scrolling.
        for (int i = 0; i < objlist.Count;i++ )
        {
            objlist[i].AddComponent<UIDragScrollView>();
            objlist[i].SetActive(false);
        }
        mLight.gameObject.SetActive(false);
        // Simulates a click on a. Because m1_1 is still hidden, group a opens and SetLight selects
        // category 1. mRankDatas was just emptied, so SetLight takes its request branch and never
        // reaches InitDataMine, which writes Tips; that is why Tips may be assigned only
        // afterwards.
        DealClickUIButton(this.m1);
        // Replaces the positions SetLight just gave both highlights with fixed local coordinates
        // for the opening state.
        mLight.transform.localPosition = new Vector3(0, 207.9f , 0);
        mLight1.transform.localPosition = new Vector3(0, 270.9f, 0);
        
        Tips = PublicFunction.GetComponentByLocalPath<UILabel>(gameObject, "PanelBG/Tips");
    }

    /// <summary>
    /// Precondition: mRankDatas must hold mNowChoose, or the dictionary indexer throws
    /// KeyNotFoundException. The own row is refreshed first and the list second.
    /// </summary>
    public void StarInitData()
    {
        InitDataMine();
        // A changed category rebuilds the wrap list with a new item count; the same category only
        // redraws its rows.
        if (mNowChoose != imdge) //判断进入第二次刷新DataList 判断是否是同一个
        {
            imdge = mNowChoose;
            // Re-lays out the left button table before the list is rebuilt.
            mTable.Reposition();
            // Caps the row count at 50, e.g. maxnum 120 gives 50 rows and maxnum 37 gives 37.
            // DealClickUIButton is passed as the row click handler and InitItemData as the row
            // filler.
            if (proxy.mRankDatas[mNowChoose].maxnum >= 50)
            {
                PublicFunction.SetPUIWrapContent(Wrap, true, 50, 3, DealClickUIButton, InitItemData, 0);
            }
            else
            {
                PublicFunction.SetPUIWrapContent(Wrap, true, (int)proxy.mRankDatas[mNowChoose].maxnum, 3, DealClickUIButton, InitItemData, 0);
            }
        }
        else
        {
            // Same category as before: only redraws the rows, so entries that arrived since the
            // last draw become visible.
            InitData();
        }
        
    }

    void Update()
    {
    }   

    public void InitData()
    {
        Wrap.RefreshList();
    }

    /// <summary>
    /// Draws a guild flag from the four lookup lists. Each flag index outside its list falls back
    /// to entry 0; for example color 7 with five colors gives color 0. Each list therefore has to
    /// be non-empty, or the index 0 lookup throws.
    /// </summary>
    public void ShowIconSprite(GameObject Obj, NGTLeagueSummary ydata)
    {
        int color   = (int)ydata.leagueFlag.color;
        int badge   = (int)ydata.leagueFlag.badge;
        int shape   = (int)ydata.leagueFlag.shape;
        int badgeC  = (int)ydata.leagueFlag.badgeColor;
        
        if (color >= mFlagColors.Count || color < 0)
        {
            color = 0;
        }
        if (shape >= mFlagShapes.Count || shape < 0)
        {
            shape = 0;
        }
        if (badge >= mFlagBadge.Count || badge < 0)
        {
            badge = 0;
        }
        if (badgeC >= mFlagBadgeColors.Count || badgeC < 0)
        {
            badgeC = 0;
        }

        
        
        UISprite spShape        =   PublicFunction.GetComponentByLocalPath<UISprite>(Obj.gameObject, "shapeSprite");
        UISprite spBadge        =   PublicFunction.GetComponentByLocalPath<UISprite>(Obj.gameObject, "badgeSprite");
        spShape.spriteName      =   mFlagShapes[shape];
        // The color string is parsed as a 24-bit color starting at offset 0 and then passed
        // through CommonFunc.RGB2HSL before it is assigned.
        spShape.color           =   CommonFunc.RGB2HSL((Color32)NGUIText.ParseColor24(mFlagColors[color],0));
        spBadge.spriteName      =   mFlagBadge[badge];
        spBadge.color           =   CommonFunc.RGB2HSL((Color32)NGUIText.ParseColor24(mFlagBadgeColors[badgeC],0));
    }

    // 看设置自己的数据
    void InitDataMine()
    {
        UILabel labelScore = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBG/Item/Item/LabelFraction1");
        UISprite Spr = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "PanelBG/Item/Item/LabelFraction1/SpriteSign");
        UILabel labelName = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBG/Item/Item/LabelName");
        UILabel LabelLv = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBG/Item/Item/LabelLv");
        UILabel LabelFPW = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBG/Item/Item/LabelFraction");
        
        UISprite Spr1 = PublicFunction.GetComponentByLocalPath<UISprite>(this.gameObject, "PanelBG/Item/Item/LabelName/SpriteSign");
        SetRank(Spr1, info.campID);
        // Requires AllRankDic to have a row for mNowChoose; its Content key is the caption for the
        // score column.
        LabelFPW.text = string.Format(Game.GetLanguageByKey(DBStore.instance.AllRankDic()[mNowChoose].Content));
        // Category 4 clamps the stored own score to 15 inside the proxy itself, so a score of 22
        // is saved back as 15.
        if (proxy.mRankDatas[mNowChoose].mSelfScore >= 15 && mNowChoose == 4)
        {
            proxy.mRankDatas[mNowChoose].mSelfScore = 15;
        }
        // Categories 5 to 10 show the player's battle power instead of a ranked score. Category 10
        // also swaps the caption, and the final branch prefixes the score with the row's Sign
        // text.
        if(mNowChoose == 5)
        {
            labelScore.text = string.Format("[b]{0}" , info.battlePower);
        }
        else if(mNowChoose == 6)
        {
            labelScore.text = string.Format("[b]{0}", info.battlePower);
        }
        else if(mNowChoose == 9)
        {
            labelScore.text = string.Format("[b]{0}" , info.battlePower);
        }
        else if (mNowChoose == 7)
        {
            labelScore.text = string.Format("[b]{0}", info.battlePower);
        }
        else if (mNowChoose == 8)
        {
            labelScore.text = string.Format("[b]{0}", info.battlePower);
        }
        else if(mNowChoose == 10)
        {
            labelScore.text = string.Format("[b]{0}", info.battlePower);
            LabelFPW.text = string.Format(Game.GetLanguageByKey("RankingID1000001"));
        }
        else
        {
            labelScore.text = string.Format("[b]{0}{1}" , DBStore.instance.AllRankDic()[mNowChoose].Sign, proxy.mRankDatas[mNowChoose].mSelfScore);
        }
        
        labelName.text = string.Format("[b]{0}" ,info.name);
        LabelLv.text = string.Format("[b]{0}" ,info.level);
        UILabel LabelGangName = PublicFunction.GetComponentByLocalPath<UILabel>(this.gameObject, "PanelBG/Item/Item/LabelGang");

        // The guild name is shown only when the player has a league id and the cached guild server
        // name is non-empty; otherwise the CampUI00000016 text is used. In each format, {1} (the
        // label) is printed before {0} (the name).
        if (info.leagueID != 0)
        {
            if (proxy2.lobbyGuildInfo.serverInfo.name != string.Empty)
            {
                LabelGangName.text = string.Format("[b][8D7871]{1}[513B2D]{0}",proxy2.lobbyGuildInfo.serverInfo.name,Game.GetLanguageByKey("IngameUI0018"));
            }
            else
            {
                LabelGangName.text = string.Format("[b][8D7871]{1}[513B2D]{0}",Game.GetLanguageByKey("CampUI00000016"),Game.GetLanguageByKey("IngameUI0018"));
            }
        }
        else
        {
            LabelGangName.text = string.Format("[b][8D7871]{1}[513B2D]{0}" ,Game.GetLanguageByKey("CampUI00000016"), Game.GetLanguageByKey("IngameUI0018"));
        }

        // The two prefixes keep the key length fixed: category 3 gives RankingID1000003 and
        // category 12 gives RankingID1000012.
        if (mNowChoose <= 9)
        {
            Tips.text = string.Format("[b]{0}{1}",Game.GetLanguageByKey("RankingID100000" + mNowChoose), Game.GetLanguageByKey("RankingID1000036"));
        }
        else
        {
            Tips.text = string.Format("[b]{0}{1}", Game.GetLanguageByKey("RankingID10000" + mNowChoose), Game.GetLanguageByKey("RankingID1000036"));
        }
        // SetUISprite chooses the icon, and the next line then enables the sprite whatever
        // SetUISprite decided.
        SetUISprite(Spr);
        Spr.enabled = true;
        // NGUI drawingDimensions holds left, bottom, right and top. The score sign goes to the
        // score label's left edge and the camp flag to the name label's right edge.
        Spr.transform.localPosition = new Vector3(labelScore.drawingDimensions.x ,0 , 0);
        Spr1.transform.localPosition = new Vector3(labelName.drawingDimensions.z, 0, 0);
    }

    // 初始化列表
    void InitItemData(GameObject item, int index)
    {
        UISprite sptbg = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "SpriteBG");
        UILabel labelName = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Item/LabelName");
        UILabel labelTop = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Item/LabelTop");
        UILabel LabelLv = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Item/LabelLv");
        UILabel LabelFPW = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Item/LabelFraction");
        UILabel LabelFPWc = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Item/LabelFraction1");
        UISprite SprSign = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Item/LabelFraction1/SpriteSign");
        UISprite Spr = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Item/SpriteTop");
        UISprite SprP = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Item/SpriteIcon");
        GameObject Obj = PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item/SpriteIcon1").gameObject;
        UISprite SprSign1 = PublicFunction.GetComponentByLocalPath<UISprite>(item.gameObject, "Item/LabelName/SpriteSign");
        UILabel Gangname = PublicFunction.GetComponentByLocalPath<UILabel>(item.gameObject, "Item/LabelGang");

        LabelFPW.text = string.Format(Game.GetLanguageByKey(DBStore.instance.AllRankDic()[mNowChoose].Content));
        // Ranks 1 to 3 get the medal sprite SG_UI_BPVP_1 to _3 and no number; from rank 4 on, a
        // text number is shown, so index 4 shows 5.
        if (index <= 2) 
        {
            Spr.enabled = true;
            Spr.spriteName = "SG_UI_BPVP_" + (index + 1);
            Spr.MakePixelPerfect();
            labelTop.text = null;
        }
        else
        {
            Spr.enabled = false;
            labelTop.text = string.Format("[b][0668C1]{0}",(index + 1));
        }

        // Guild branch. Guild base row 29 must parse to a positive integer page size, because
        // count is used as a divisor below.
        if (mNowChoose == 10)
        {
            int count = 0;
            int.TryParse(DBStore.instance.GuildBaseDic()[29].Value ,out count);
            // A present key holding null means its page was requested and has not arrived, so the
            // row stays a placeholder and sends nothing.
            if(proxy.guildPages.ContainsKey((uint)index + 1))
            {
                if (proxy.guildPages[(uint)index + 1] != null)
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").transform.localScale = new Vector3(1, 1, 1);
                    PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "LabelBG").transform.localScale = new Vector3(0.00001f, 0.00001f, 0.00001f);
                    // This local proxy2 hides the GuildProxy field of the same name inside this
                    // block.
                    NGTLeagueSummary proxy2 = proxy.guildPages[(uint)index + 1];
                    LabelLv.text = string.Format("[b]{0}", proxy2.level);
                    labelName.text = string.Format("[b]{0}", proxy2.name);
                    SprSign1.enabled = false;
                    SprSign.enabled = false;
                    Gangname.text = string.Format(Game.GetLanguageByKey("LingKai1015023"), proxy2.leaderName);
                    LabelFPW.text = string.Format(Game.GetLanguageByKey("LingKai1015024"));
                    LabelFPWc.text = string.Format("[b]{0}/{1}", proxy2.count, proxy2.max_count);
                    ShowIconSprite(Obj, proxy2);
                    SprP.gameObject.SetActive(false);
                    Obj.gameObject.SetActive(true);
                    // The player's own guild gets the highlighted background; every other row
                    // resets to the plain bar, since rows are reused.
                    if (info.leagueID == proxy2.id)
                    {
                        sptbg.spriteName = "SG_UI_BRANK_db1";
                    }
                    else
                    {
                        sptbg.spriteName = "SG_UI_BARMY_bar";
                    }    
                }
                else
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").transform.localScale = new Vector3(0.00001f, 0.00001f, 0.00001f);
                    PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "LabelBG").transform.localScale = new Vector3(1, 1, 1);
                }
            }
            else
            {
                // Only a row at a page boundary sends the request, asking for page index / count;
                // with count 10, index 20 asks for page 2 and index 23 sends nothing.
                if (index % count == 0)
                {
                    proxy.SendReqGuildList((uint)index / (uint)count);
                }
                // Marks the keys index + 1 down to index - count + 2 as pending, so the other rows
                // of that page take the null branch instead of requesting again. The subtraction
                // is unsigned: for index 0 and i 2 it wraps and gives key 4294967295.
                for (int i = 0; i < count;i++ )
                {
                    if(proxy.guildPages.ContainsKey((uint)index - (uint)i + 1) == false)
                        proxy.guildPages.Add((uint)index - (uint)i + 1, null);
                }
                
                if (proxy.guildPages.ContainsKey((uint)index + 1) == false)
                    proxy.guildPages.Add((uint)index + 1, null);

                PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").transform.localScale = new Vector3(0.00001f, 0.00001f, 0.00001f);
                PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "LabelBG").transform.localScale = new Vector3(1, 1, 1);
            }
            // The guild branch always returns here, so the player rank code below never runs for
            // category 10.
            return;
        }
        
        // SetLight creates the category entry before requesting, so this branch only runs when
        // rows are drawn for a category that has not been registered.
        if (proxy.mRankDatas.ContainsKey(mNowChoose) == false) // 判断 是否 拥有信息 如果没有信息就通过index 来得到 如果执行的 话 证明是太快的滑 动网络没有反应过来所以不动
        {
            Debug.LogWarning("点击太快了！！！");
            PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").transform.localScale = new Vector3(0.00001f, 0.00001f, 0.00001f);
            PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "LabelBG").transform.localScale = new Vector3(1, 1, 1);
            return;
        }
        else if (proxy.GetRankDatas(mNowChoose, (uint)index + 1) == null)
            {
                RankProxy.RankDatas rankdata = new RankProxy.RankDatas();
                rankdata.data = null;
                for (int i = 0; i < 10; i++) // 先把赋值出来 之后慢慢加载时候不会去再次加载
                {
                    if (index + 1 + i <= mMaxNum)
                    {
                        rankdata.ranknum = (uint)index + 1 + (uint)i;
                        if (proxy.mRankDatas[mNowChoose].Dic.ContainsKey(((uint)index + 1 + (uint)i)) == false)
                        {
                            proxy.mRankDatas[mNowChoose].Dic.Add((uint)index + 1 + (uint)i, rankdata);
                        }       
                    }
                }

                // Categories 5 to 9 each request a whole arena-zone ranking, using the value of
                // arena base rows 37, 33, 34, 35 and 36. Other categories request a rank range:
                // index 20 asks for 21 to 30, and index 45 asks for 46 to mMaxNum (50), because 56
                // would pass the cap.
                if (mNowChoose == 5)
                {
                    proxy.SendReqArenaZoneRanking(uint.Parse(DBStore.instance.getArenaBase(37).Value));
                }
                else if (mNowChoose == 6)
                {
                    proxy.SendReqArenaZoneRanking(uint.Parse(DBStore.instance.getArenaBase(33).Value));
                }
                else if (mNowChoose == 9)
                {
                    proxy.SendReqArenaZoneRanking(uint.Parse(DBStore.instance.getArenaBase(34).Value));
                }
                else if (mNowChoose == 7)
                {
                    proxy.SendReqArenaZoneRanking(uint.Parse(DBStore.instance.getArenaBase(35).Value));
                }
                else if (mNowChoose == 8)
                {
                    proxy.SendReqArenaZoneRanking(uint.Parse(DBStore.instance.getArenaBase(36).Value));
                }
                else if (index + 1 + 10 <= mMaxNum)
                {
                    proxy.SendReqRankList(mNowChoose, index + 1, index + 10);
                }
                else
                {
                    proxy.SendReqRankList(mNowChoose, index + 1, mMaxNum);
                }
                PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").transform.localScale = new Vector3(0.00001f, 0.00001f, 0.00001f);
                PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "LabelBG").transform.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                // The entry exists but its data is still null, so the request is pending; the row
                // keeps its placeholder.
                if (proxy.GetRankDatas(mNowChoose, (uint)index + 1).data == null)
                {
                    PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").transform.localScale = new Vector3(0.00001f, 0.00001f, 0.00001f);
                    PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "LabelBG").transform.localScale = new Vector3(1, 1, 1);
                    return;
                }

                PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").transform.localScale = new Vector3(1 , 1, 1);
                PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "LabelBG").transform.localScale = new Vector3(0.00001f, 0.00001f, 0.00001f);
                RoleShowInfo proxy2 = proxy.GetRankDatas(mNowChoose, (uint)index + 1).data;
                // The player's own row is highlighted by matching userID against roleId; every
                // other row resets to the plain bar.
                if (info.userID == proxy2.roleId)
                {
                    sptbg.spriteName = "SG_UI_BRANK_db1";
                }
                else
                {
                    sptbg.spriteName = "SG_UI_BARMY_bar";
                }    
                
                SprP.gameObject.SetActive(true);
                Obj.gameObject.SetActive(false);
                // The row icon is drawn from the entry's avatar and camp title, and its collider
                // is disabled again after SetPic enables it.
                SetPic(SprP.gameObject, (int)proxy2.avatarId, 20, info.level, IconType.HeroIcon,proxy2.campTitle).GetComponent<BoxCollider>().enabled = false ;
                
                // Same clamp as the own row: a category 4 score of 15 or more is saved back into
                // the proxy entry as 15.
                if (proxy.mRankDatas[mNowChoose].Dic[(uint)index + 1].rankscord >= 15 && mNowChoose == 4)
                {
                    proxy.mRankDatas[mNowChoose].Dic[(uint)index + 1].rankscord = 15;
                }
                // Categories 5 to 9 show the entry's mainFormPower; the others show the row's Sign
                // prefix and the stored rank score.
                if (mNowChoose == 5)
                {
                    LabelFPWc.text = string.Format("[b]{0}" , proxy2.mainFormPower);
                }
                else if (mNowChoose == 6)
                {
                    LabelFPWc.text = string.Format("[b]{0}" , proxy2.mainFormPower);
                }
                else if (mNowChoose == 9)
                {
                    LabelFPWc.text = string.Format("[b]{0}" , proxy2.mainFormPower);
                }
                else if (mNowChoose == 7)
                {
                    LabelFPWc.text = string.Format("[b]{0}" , proxy2.mainFormPower);
                }
                else if (mNowChoose == 8)
                {
                    LabelFPWc.text = string.Format("[b]{0}" , proxy2.mainFormPower);
                }
                else
                {
                    LabelFPWc.text = string.Format("[b]{0}{1}", DBStore.instance.AllRankDic()[mNowChoose].Sign, proxy.mRankDatas[mNowChoose].Dic[(uint)index + 1].rankscord);
                }

                LabelLv.text = string.Format( "[b]{0}" , proxy2.level );
                labelName.text = string.Format( "[b]{0}" , proxy2.roleName ) ;
                // The sign sits at the score label's left edge, and the camp flag at the name
                // label's right edge.
                SprSign.transform.localPosition = new Vector3(LabelFPWc.drawingDimensions.x, 0, 0);
                SprSign.enabled = true;
                
                SetUISprite(SprSign);
                SprSign1.transform.localPosition = new Vector3(labelName.drawingDimensions.z, 0, 0);
                SetRank(SprSign1, proxy2.campId);
                // An empty league name falls back to the CampUI00000016 text, in the same layout
                // as the own row.
                if (proxy2.leagueName != string.Empty)
                {
                    Gangname.text = string.Format("[b][8D7871]{1}[513B2D]{0}",proxy2.leagueName,Game.GetLanguageByKey("IngameUI0018"));
                }
                else
                {
                    Gangname.text = string.Format("[b][8D7871]{1}[513B2D]{0}",Game.GetLanguageByKey("CampUI00000016"),Game.GetLanguageByKey("IngameUI0018"));
                }
            }
    }

    /// <summary>
    /// 设置 种族的标签
    /// </summary>
    void SetRank(UISprite spr ,int rank)
    {
        if (rank == 0)
        {
            spr.enabled = false;
        }
        else
        {
            spr.enabled = true;
            if (rank == 1)           
            {
                spr.spriteName = "SG_UI_BCAMP_Flag_wei";
            }
            if (rank == 2)
            {
                spr.spriteName = "SG_UI_BCAMP_Flag_shu";
            }
            if (rank == 3)
            {
                spr.spriteName = "SG_UI_BCAMP_Flag_wu";
            }
            if (rank == 4)
            {
                spr.spriteName = "SG_UI_BCAMP_Flag_qun";
            }
            spr.MakePixelPerfect();
        }
        spr.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
    }

    /// <summary>
    /// 设置
    /// </summary>
    /// <param name="spr"></param>
    void SetUISprite(UISprite spr)
    {
        // A row with a null Icon hides the sprite. An empty string is not null, so it leaves the
        // sprite enabled with an empty name.
        if (DBStore.instance.AllRankDic()[mNowChoose].Icon != null)
        {
            spr.enabled = true;
            spr.spriteName = DBStore.instance.AllRankDic()[mNowChoose].Icon;
        }
        else
        {
            spr.enabled = false;
        }
    }

    // 取得Icon
    private GameObject SetPic(GameObject objs, int id, int ph, int num, IconType icon, int tld)
    {
        // Searches the direct children of objs for an object named BtnIcon and reuses it; if there
        // are several, the last one found wins. With no match, GetIconByKey is called with a null
        // object.
        bool signa = false;
        GameObject obje = null;
        Transform actor = objs.transform;
        for (int i = 0; i < actor.childCount; i++)
        {
            GameObject obj = actor.GetChild(i).gameObject;
            if (obj.name == "BtnIcon")
            {
                obje = Game.GetResourceManager().GetIconByKey(obj, id, icon, ph, IconSize.Fine);
                signa = true;
            }
        }
        if (signa == false)
        {
            obje = Game.GetResourceManager().GetIconByKey(obje, id, icon, ph, IconSize.Fine);
        }

        // Renaming to BtnIcon lets the next call for the same parent find and reuse this icon
        // instead of taking a new one.
        obje.transform.parent = objs.transform;
        obje.transform.localPosition = new Vector3(0, 0, 0);
        obje.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        obje.name = "BtnIcon";
        // Enables the icon's collider and routes its clicks to DealClickUIButton; both callers in
        // this class disable the collider again.
        obje.GetComponent<BoxCollider>().enabled = true ;
        UIEventListener listener = UIEventListener.Get(obje.gameObject);
        listener.onClick = DealClickUIButton;
        // 转职类型
        obje.GetComponent<UIIconManager>().SetPlayerIcon(id,tld);
        return obje;
    }
    /// <summary>
    /// Back-key handler; it pops the callback pushed in Start and closes the window, just like the
    /// CloseBtn branch.
    /// </summary>
    private void DealClickUIButtonAndr()
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007);
        Game.GetUIManager().CloseWnd(PlayerRankingWnd.NAME,false);
    }
    /// <summary>
    /// Dispatches on the clicked object's name. Unmatched names, such as BtnIcon, fall through to
    /// the final branch and only act when they equal a sub-button name.
    /// </summary>
    private void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("CloseBtn"))
        {
            Game.Instance().PopKeyPressedCallBack();
            Game.GetAudioManager().PlayUIAudio(700007);
            Game.GetUIManager().CloseWnd(PlayerRankingWnd.NAME, false);
          
        }

        else if (clickBtn.name.Equals("Choose"))
        {
            int id = 0;
            // Expects the list row three levels up to be named with its zero-based index; if
            // parsing fails, id stays 0 and rank 1 is used.
            int.TryParse(clickBtn.transform.parent.parent.parent.gameObject.name, out id);
            // Guild rows open nothing, because their entries are kept in guildPages, not in the
            // player rank data.
            if (mNowChoose == 10) // 是公会的话
            {
                return;
            }

            Game.GetAudioManager().PlayUIAudio(1001);
            Game.GetUIManager().OpenWnd(PlayerRPGWnd.NAME, true, false, null , EUILayer.MaxLayer);
            PlayerProxy proxy_1 = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            PlayerBaseInfo playerBaseinfo = proxy_1.playerBaseInfo;
            ChatProxy proxy2 = Facade.Instance.RetrieveProxy(ChatProxy.NAME) as ChatProxy;
            // Requires the entry at rank id + 1 to have data, or reading roleId throws. This
            // request is sent right after PlayerRPGWnd is opened.
            proxy2.SendReqChatInfo(proxy.GetRankDatas(mNowChoose, (uint)(id + 1)).data.roleId); // 发送信息 得到玩家 阵型

        }
            // 玩家 榜军团榜
        else if (clickBtn.name.Equals("a"))
        {
            
            // Toggle: if the group's first sub-button is already visible, the group collapses and
            // the highlight is hidden. Otherwise every group is hidden, this one is shown and its
            // first category is selected. Reposition comes after SetActive so the table lays out
            // only the active buttons.
            if (m1_1.activeSelf)
            {
                for (int i = 0; i < objlist.Count; i++)
                {
                    objlist[i].SetActive(false);
                }
                mLight.gameObject.SetActive(false);
                mTable.Reposition();
            }
            else
            {
                for (int i = 0; i < objlist.Count; i++)
                {
                    objlist[i].SetActive(false);
                }
                m1_1.SetActive(true);
                m1_2.SetActive(true);
                mTable.Reposition();
                SetLight(m1_1);
            }
        }
        //  再挑挑
        else if (clickBtn.name.Equals("b"))
        {
            if (m2_1.activeSelf)
            {
                for (int i = 0; i < objlist.Count; i++)
                {
                    objlist[i].SetActive(false);
                }
                mLight.gameObject.SetActive(false);
                mTable.Reposition();

            }
            else
            {
                for (int i = 0; i < objlist.Count; i++)
                {
                    objlist[i].SetActive(false);
                }
                m2_1.SetActive(true);
                mTable.Reposition();
                SetLight(m2_1);
            }
        }
        // 战法
        else if (clickBtn.name.Equals("c"))
        {
            
            if (m3_1.activeSelf)
            {
                for (int i = 0; i < objlist.Count; i++)
                {
                    objlist[i].SetActive(false);
                }
                mLight.gameObject.SetActive(false);
                mTable.Reposition();
                
            }
            else
            {
                for (int i = 0; i < objlist.Count; i++)
                {
                    objlist[i].SetActive(false);
                }
                m3_1.SetActive(true);
                mTable.Reposition();
                SetLight(m3_1);
            }
        }
        // 英雄排行榜
        else if (clickBtn.name.Equals("d"))
        {
            if (m4_1.activeSelf)
            {
                for (int i = 0; i < objlist.Count; i++)
                {
                    objlist[i].SetActive(false);
                }
                mLight.gameObject.SetActive(false);
                mTable.Reposition();

            }
            else
            {
                for (int i = 0; i < objlist.Count; i++)
                {
                    objlist[i].SetActive(false);
                }
                m4_1.SetActive(true);
                m4_2.SetActive(true);
                m4_3.SetActive(true);
                m4_4.SetActive(true);
                m4_5.SetActive(true);
                mTable.Reposition();
                SetLight(m4_1);
            }
        }
        // 兵种
        else if (clickBtn.name.Equals("e"))
        {
            if (m5_1.activeSelf)
            {
                for (int i = 0; i < objlist.Count; i++)
                {
                    objlist[i].SetActive(false);
                }
                mLight.gameObject.SetActive(false);
                mTable.Reposition();

            }
            else
            {
                for (int i = 0; i < objlist.Count; i++)
                {
                    objlist[i].SetActive(false);
                }
                m5_1.SetActive(true);
                mTable.Reposition();
                SetLight(m5_1);
            }
        }
        // 官职
        else if (clickBtn.name.Equals("f"))
        {
            if (m6_1.activeSelf)
            {
                for (int i = 0; i < objlist.Count; i++)
                {
                    objlist[i].SetActive(false);
                }
                mLight.gameObject.SetActive(false);
                mTable.Reposition();

            }
            else
            {
                for (int i = 0; i < objlist.Count; i++)
                {
                    objlist[i].SetActive(false);
                }
                m6_1.SetActive(true);
                m6_2.SetActive(true);
                m6_3.SetActive(true);
                mTable.Reposition();
                SetLight(m6_1);
            }
        }
        // 神兵
        else if (clickBtn.name.Equals("g"))
        {
            if (m7_1.activeSelf)
            {
                for (int i = 0; i < objlist.Count; i++)
                {
                    objlist[i].SetActive(false);
                }
                mLight.gameObject.SetActive(false);
                mTable.Reposition();

            }
            else
            {
                for (int i = 0; i < objlist.Count; i++)
                {
                    objlist[i].SetActive(false);
                }
                m7_1.SetActive(true);
                mTable.Reposition();
                SetLight(m7_1);
            }
        }
        else
        {

            // A sub-button click selects that category through SetLight.
            for (int i = 0; i < objlist.Count; i++)
            {
                if (clickBtn.name.Equals(objlist[i].name))
                {
                    SetLight(clickBtn);
                }
            }
            
        }
    }

    // 点击后的光晕的效果
    private void SetLight(GameObject clickBtn)
    {
        // The sound plays and the highlight moves onto the clicked button even when the category
        // has not changed.
        Game.GetAudioManager().PlayUIAudio(1001);
        mLight.gameObject.SetActive(true);
        mLight.transform.position = clickBtn.transform.position;
        int num = 0;
        // A non-numeric name parses to 0. Picking the current category again returns before any
        // data work, so nothing reloads.
        int.TryParse(clickBtn.transform.name, out num);
        if (mNowChoose == num)
        {
            return;
        }
        mNowChoose = num;
        
        // 进度进度
        if (mNowChoose == 1 || mNowChoose == 2)
        { 
            mLight1.transform.position = m1.transform.position;
        }
        // 再挑挑
        else if (mNowChoose == 3)
        {
            mLight1.transform.position = m2.transform.position;
        }
            // 战法
        else if (mNowChoose == 4)
        {
            mLight1.transform.position = m3.transform.position;
        }
        else if (mNowChoose == 5 || mNowChoose == 6 || mNowChoose == 7 || mNowChoose == 8 || mNowChoose == 9)
        {
            mLight1.transform.position = m4.transform.position;
        }
        else if (mNowChoose == 10)
        {
            mLight1.transform.position = m5.transform.position;
        }
        else if (mNowChoose == 11 || mNowChoose == 12 || mNowChoose == 13)
        {
            mLight1.transform.position = m6.transform.position;
        }
        else if (mNowChoose == 14)
        {
            mLight1.transform.position = m7.transform.position;
        }
        
        // 检查 mRankDatas 中是否存在数据了 不存在则发送 协议 ，存在 赋值
        if (proxy.mRankDatas.ContainsKey(mNowChoose) == false)
        {
            RankProxy.MainRankDatas mdata = new RankProxy.MainRankDatas();
            mdata.actid = (uint)mNowChoose;
            proxy.mRankDatas.Add((int)mdata.actid, mdata); // 主key
            RankProxy.RankDatas data = new RankProxy.RankDatas();
            data.data = null;
            for (int i = 0; i < 10; i++) // 先把赋值出来 之后慢慢加载时候不会去再次加载
            {
                if (1 + i <= mMaxNum)
                {
                    data.ranknum = 1 + (uint)i;
                    proxy.mRankDatas[mNowChoose].Dic.Add(data.ranknum, data);
                }
                else
                {
                    break;
                }
            }

            // Same request choice as in InitItemData: categories 5 to 9 ask for a whole arena-zone
            // ranking. With mMaxNum 50 the next check is true, so other categories request ranks 1
            // to 10.
            if (mNowChoose == 5)
            {
                proxy.SendReqArenaZoneRanking(uint.Parse(DBStore.instance.getArenaBase(37).Value));
            }
            else if (mNowChoose == 6)
            {
                proxy.SendReqArenaZoneRanking(uint.Parse(DBStore.instance.getArenaBase(33).Value));
            }
            else if (mNowChoose == 9)
            {
                proxy.SendReqArenaZoneRanking(uint.Parse(DBStore.instance.getArenaBase(34).Value));
            }
            else if (mNowChoose == 7)
            {
                proxy.SendReqArenaZoneRanking(uint.Parse(DBStore.instance.getArenaBase(35).Value));
            }
            else if (mNowChoose == 8)
            {
                proxy.SendReqArenaZoneRanking(uint.Parse(DBStore.instance.getArenaBase(36).Value));
            }
                // 判断 加载的个数 ，如果大于 最大数 分别加载 10个 和 最大数 再减去 10个
            else if (11 <= mMaxNum)
            {
                proxy.SendReqRankList(mNowChoose, 1, 10);
            }
            else
            {
                proxy.SendReqRankList(mNowChoose, 1, mMaxNum);
            }
        }
        else
        {
            // The category is already cached, so the own row and the list are drawn straight away.
            StarInitData();
        }

    }
}
