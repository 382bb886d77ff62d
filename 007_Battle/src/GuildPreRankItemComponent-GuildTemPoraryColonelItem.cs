/*
 * Builds the guild screens a player sees before joining a guild. One panel hosts three tabs: find,
 * create and rank. The rank tab fills a recycling list page by page, and each row is drawn by the
 * rank row component. The create form picks a random flag, takes edits back from a flag editor
 * window and checks the name and the cost before sending the create request. Two more components
 * show a player's details with hero icons and a member row whose button asks the server to make
 * that member the temporary leader.
 */
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;

/// <summary>
/// One row of a guild list, for either the find list or the rank list. Show must run before a
/// click, because OnClickAddBtn reads the guildID and leagueSummaryInfo that Show stores.
/// </summary>
public class GuildPreRankItemComponent : MonoBehaviour {
	public UILabel rank;
	public UILabel teamName;
	public UILabel leaderName;
	public UILabel level;
	public UILabel num;
	public UILabel condition;
    public UIButton addBtn;
    public UILabel applyLabel;
    public UISprite activeSprite;
    public UISprite rankSprite;
    public UISprite shapeSprite;
    public UISprite badgeSprite;

	private uint guildID;
    private NGTLeagueSummary leagueSummaryInfo;	
    /// <summary>
    /// Guards InitData so the four flag lists are loaded from the guild table once per component,
    /// not on every Show of a recycled row.
    /// </summary>
    private bool init = false;
    /// <summary>
    /// The four flag lists are indexed by the color, shape, badge and badgeColor values of a league
    /// flag. Show clamps those values to the list sizes before drawing.
    /// </summary>
    private List<string> mFlagShapes = new List<string>();
    private List<string> mFlagBadge = new List<string>();
    private List<string> mFlagColors = new List<string>();
    private List<string> mFlagBadgeColors = new List<string>();

    void InitData()
    {
        if (init == false)
        {
            GuildBase gb = DBStore.instance.getGuildBase(23);
            CommonFunc.StringSplitListValue(gb.Value, mFlagColors, ',');
            gb = DBStore.instance.getGuildBase(24);
            CommonFunc.StringSplitListValue(gb.Value, mFlagShapes, ',');
            gb = DBStore.instance.getGuildBase(25);
            CommonFunc.StringSplitListValue(gb.Value, mFlagBadge, ',');
            gb = DBStore.instance.getGuildBase(46);
            CommonFunc.StringSplitListValue(gb.Value, mFlagBadgeColors, ',');

            init = true;
        }
    }
	/// <summary>
	/// A player below the guild's minimum level only gets an error hint and nothing is sent.
	/// Otherwise the guild is recorded in applyGuildList (the list is created on first use and
	/// holds no duplicates), a Join request is sent, and the button is swapped for the applied
	/// label without waiting for a reply.
	/// </summary>
	public void OnClickAddBtn(GameObject go)
	{
        GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // Only a strictly lower level is rejected: with lmin 30, a level 30 player may apply.
        if (playerProxy.level < leagueSummaryInfo.condition.lmin)
        {
            Facade.Instance.SendNotification((int)ENUM_PanelID.ID_ErrorHintWindow
            , (Game.GetLanguageByKey("GuildCreateUI0033")));
            return;
        }
        if (guildProxy.applyGuildList == null)
        {
            guildProxy.applyGuildList = new List<uint>();
        }
        // Recording the guild here is what lets a later Show of any row for this guild draw it as
        // already applied.
        if (!guildProxy.applyGuildList.Contains(guildID))
        {
            guildProxy.applyGuildList.Add(guildID);
        }
		guildProxy.SenReqGuildMemberOP(guildID, (byte)MemberOPMethod.Join);

        NGUITools.SetActive(addBtn.gameObject, false);
        applyLabel.gameObject.SetActive(true);
	}

	public void Show(NGTLeagueSummary info, bool showRank=false)
	{
        InitData();		
        leagueSummaryInfo = info;

        // Assigning with = replaces the handler, so a recycled row that is shown again does not
        // stack click handlers.
        UIEventListener.Get(addBtn.gameObject).onClick = OnClickAddBtn;
		guildID = info.id;
		rank.text = info.rank.ToString();
		teamName.text = info.name;
		leaderName.text = info.leaderName;
		level.text = info.level.ToString();
		// NGUI bold markup around member count and capacity, giving for example "[b]12/30".
		num.text = "[b]" + info.count + "/" + info.max_count;
        uint lv_min = info.condition.lmin;
        uint lv_max = info.condition.lmax;
        uint combat_power = info.condition.battle_power;
        PlayerProxy mPlayerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // The checks run in a fixed order, so the level requirement wins. With lmin 40 and a
        // player at 35, the level text shows even when autoAgree is 1.
        if (info.condition.lmin > mPlayerProxy.level)
        {
            condition.text = Game.GetLanguageByKeyValue("GuildCreateUI0034", info.condition.lmin);
        }
        else if (info.autoAgree == 1)
        {
            condition.text = Game.GetLanguageByKey("GuildCreateUI0035");
        }
        else
        {
            condition.text = Game.GetLanguageByKey("GuildCreateUI0036");
        }

        GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;

        // A guild already applied to shows only the applied label instead of the join button. The
        // rank sprite and flag are still updated for every row.
        if (guildProxy.applyGuildList != null && guildProxy.applyGuildList.Contains(info.id))
        {
            NGUITools.SetActive(addBtn.gameObject, false);
            applyLabel.gameObject.SetActive(true);
        }
        else
        {
            applyLabel.gameObject.SetActive(false);
            NGUITools.SetActive(addBtn.gameObject, true);
        }
            // Rank 1 to 3 shows a sprite whose name ends with the rank, so rank 2 uses
            // "SG_UI_BPVP_2". Any other rank, including 0, shows the bold text label.
            if (showRank)
            {

                if (info.rank<=3 && info.rank >0)
                {
                    // Rows that lack either widget keep the plain rank text already set from
                    // info.rank.
                    if (rank != null && rankSprite!=null)
                    {
                        rankSprite.gameObject.SetActive(true);
                        rank.gameObject.SetActive(false);
                        rankSprite.spriteName = "SG_UI_BPVP_" + info.rank;
                    }
                }
                else
                {
                    if (rank != null&&rankSprite!=null)
                    {
                        rankSprite.gameObject.SetActive(false);
                        rank.gameObject.SetActive(true);
                        rank.text = "[b]" + info.rank;
                    }
                }
            }

        // The uint fields are cast to int. A value above int.MaxValue wraps to a negative number,
        // which the < 0 checks below also reset.
        int colorID = (int)info.leagueFlag.color;
        int shpaeID = (int)info.leagueFlag.shape;
        int badge = (int)info.leagueFlag.badge;
        int badgeColorID = (int)info.leagueFlag.badgeColor;

        // An index outside a list falls back to entry 0: color 7 with five colors draws color 0.
        // This needs each list to have at least one entry.
        if (colorID >= mFlagColors.Count || colorID < 0)
        {
            colorID = 0;
        }
        if (shpaeID >= mFlagShapes.Count || shpaeID < 0)
        {
            shpaeID = 0;
        }
        if (badge >= mFlagBadge.Count || badge < 0)
        {
            badge = 0;
        }
        if (badgeColorID >= mFlagBadgeColors.Count || badgeColorID< 0)
        {
            badgeColorID = 0;
        }
		ShowIconSprite(colorID, shpaeID, badge, badgeColorID);
	}
    /// <summary>
    /// The indices are used unchecked, so callers must keep them in range. Each color string is
    /// parsed by NGUIText.ParseColor24 from offset 0 and then passed through CommonFunc.RGB2HSL
    /// before it is applied.
    /// </summary>
    public void ShowIconSprite(int color, int shape, int badge, int badgeColor)
    {    
        shapeSprite.spriteName = mFlagShapes[shape];
        shapeSprite.color = CommonFunc.RGB2HSL(NGUIText.ParseColor24(mFlagColors[color], 0));        
        badgeSprite.spriteName = mFlagBadge[badge];
        badgeSprite.color = CommonFunc.RGB2HSL(NGUIText.ParseColor24(mFlagBadgeColors[badgeColor], 0));

    }

}

/// <summary>
/// Hosts the find, create and rank tabs. A server reply is applied only if its tab is still the one
/// in curShowBtn, so a late reply does not take over another tab.
/// </summary>
public class GuildPreWndComponent : MonoBehaviour {

    public GuildSimpleCreateComponent createGuildWnd;
    public GuildPreFindComponent findGuildWnd;
    public GameObject rankGuildWnd;
    public UIButton createGuildBtn;
    public UIButton findGuildBtn;
    public UIButton rankGuildBtn;
    public UILabel createGuildLabel;
    public UILabel findGuildLabel;
    public UILabel rankGuildLabel;
    public UIButton closeBtn;
    /// <summary>
    /// 1 is the find tab, 2 the create tab and 3 the rank tab. Each tab handler sets it, and the
    /// reply handlers test it.
    /// </summary>
    public int curShowBtn = 1;
    /// <summary>
    /// The tab button that currently has the selected sprite. Show sets it, and ChangeMenuBtnSprite
    /// needs it to be non-null.
    /// </summary>
    private UIButton lastClickBtn;

    public UIGrid rankGrid;
    public GameObject rankItem;
    public GameObject nextItem;
    public GameObject proItem;
	public PUIWrapContent Wrap;
    private GuildProxy guildProxy;
    /// <summary>
    /// Zero-based page of the paged guild list that ShowNextPage last requested.
    /// </summary>
    private uint curPage = 0;
    private GameObject rankNextPage;
    private int rankIndex = 0;

    /// <summary>
    /// Field initializer, so the rank proxy is fetched when the component is constructed. Its
    /// guildPages dictionary is the row cache for the rank tab.
    /// </summary>
    private RankProxy proxy = Facade.Instance.RetrieveProxy(RankProxy.NAME) as RankProxy;
    private bool hasShowRank = false;

    void Start()
    {
    }
    void Update()
    {
    }

    /// <summary>
    /// Passes a flag chosen elsewhere to the create panel, whose ShowIconSprite also stores it as
    /// the selection to create with.
    /// </summary>
    public void UpdateCreateFlagIcon(int color, int shape, int badge, int badgeColor)
    {

        createGuildWnd.ShowIconSprite(color, shape, badge, badgeColor);
    }
    /// <summary>
    /// Must run before any tab handler or ShowNextPage, because it sets guildProxy. It also wires
    /// the four buttons and marks the find tab as the current sprite.
    /// </summary>
    public void Show()
    {
        lastClickBtn = findGuildBtn;
        createGuildLabel.color = new Color32(79, 57, 44,255);
        rankGuildLabel.color = new Color(1f,1f,1f);
        findGuildLabel.color = new Color(1f, 1f, 1f);
        UIEventListener.Get(createGuildBtn.gameObject).onClick = OnClickCreateGuildMenuBtn;
        UIEventListener.Get(findGuildBtn.gameObject).onClick = OnClickFindGuildMenuBtn;
        UIEventListener.Get(rankGuildBtn.gameObject).onClick = OnClickRankGuildMenuBtn;
        UIEventListener.Get(closeBtn.gameObject).onClick = OnClickCloseBtn;
        guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
    }
    /// <summary>
    /// Sets hasShow before switching tabs so that OnClickFindGuildMenuBtn redraws from the cached
    /// list instead of sending another request. ShowFindList then replaces that list with the
    /// search results.
    /// </summary>
    public void ShowGuildFind(NGAckFindLeague msg)
    {
        if (curShowBtn == 1)
        {
            findGuildWnd.hasShow = true;
            OnClickFindGuildMenuBtn(findGuildBtn.gameObject);
            findGuildWnd.ShowFindList(msg, proItem);
        }

    }

    /// <summary>
    /// Same order as ShowGuildFind: mark the find panel as shown, switch to it, then draw the
    /// received list.
    /// </summary>
    public void ShowProGuildList(NGAckProLeagueList msg)
    {
        if (curShowBtn == 1)
        {
            findGuildWnd.hasShow = true;
            OnClickFindGuildMenuBtn(findGuildBtn.gameObject);
            findGuildWnd.ShowProList(msg, proItem);
        }

    }
    /// <summary>
    /// Pages are zero-based. With totalPage 3, curPage 1 requests page 2, and at curPage 2 nothing
    /// is sent. curPage advances when the request is sent, not when the reply arrives.
    /// </summary>
    public void ShowNextPage(GameObject go)
    {
        Debug.Log("ShowNextPage");
        if (curPage < guildProxy.totalPage - 1)
        {
            guildProxy.SendReqGuildList(curPage + 1);
            curPage++;
        }
    }

    public void OnClickCloseBtn(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(700007, 0f);
        Game.GetUIManager().CloseWnd(GuildPreWnd.NAME, false);
    }

    /// <summary>
    /// Shows only the create panel, colors its label as the active tab and resets the form through
    /// createGuildWnd.Show.
    /// </summary>
    public void OnClickCreateGuildMenuBtn(GameObject go)
    {
        NGUITools.SetActive(createGuildWnd.gameObject, true);
        NGUITools.SetActive(findGuildWnd.gameObject, false);
        NGUITools.SetActive(rankGuildWnd, false);
        ChangeMenuBtnSprite(go);
        curShowBtn = 2;
        createGuildLabel.color = new Color32(79, 57, 44, 255);
        rankGuildLabel.color = new Color(1f, 1f, 1f);
        findGuildLabel.color = new Color(1f, 1f, 1f);
        createGuildWnd.Show();
    }
    /// <summary>
    /// On the first visit the list is requested from the server. Once hasShow is set, the list
    /// cached in guildProxy.proGuildList is drawn again with no request.
    /// </summary>
    public void OnClickFindGuildMenuBtn(GameObject go)
    {
        NGUITools.SetActive(createGuildWnd.gameObject, false);
        NGUITools.SetActive(findGuildWnd.gameObject, true);
        NGUITools.SetActive(rankGuildWnd, false);
        ChangeMenuBtnSprite(go);
        curShowBtn = 1;
        findGuildLabel.color = new Color32(79, 57, 44, 255);
        rankGuildLabel.color = new Color(1f, 1f, 1f);
        createGuildLabel.color = new Color(1f, 1f, 1f);
        if (!findGuildWnd.hasShow)
        {
            guildProxy.SendReqProGuildList();
        }
        else
        {
            findGuildWnd.ShowProList(guildProxy.proGuildList, proItem);

        }

    }
    /// <summary>
    /// Clears the row cache so every rank row is fetched again, then requests the first army rank
    /// data. The rank panel itself is shown only when ReturnAckRankList arrives with the tab still
    /// current.
    /// </summary>
    public void OnClickRankGuildMenuBtn(GameObject go)
    {
        NGUITools.SetActive(createGuildWnd.gameObject, false);
        NGUITools.SetActive(findGuildWnd.gameObject, false);
        curShowBtn = 3;
        ChangeMenuBtnSprite(go);
        rankGuildLabel.color = new Color32(79, 57, 44, 255);
        createGuildLabel.color = new Color(1f, 1f, 1f);
        findGuildLabel.color = new Color(1f, 1f, 1f);
        proxy.guildPages = new Dictionary<uint, NGTLeagueSummary>();
        proxy.SendReqRankList((int)RankProxy.RANK_TYPE.RT_ARMY, 0, 0);
    }
    /// <summary>
    /// Sizes the wrap content from the army rank maxnum and binds each visible row through
    /// InitItemData.
    /// </summary>
    public void ReturnAckRankList()
    {
        if (curShowBtn == 3)
        {
            NGUITools.SetActive(rankGuildWnd, true);
            PublicFunction.SetPUIWrapContent(Wrap,true,(int)proxy.mRankDatas[(int)RankProxy.RANK_TYPE.RT_ARMY].maxnum,5,DealClickUIButton, InitItemData,0f);
        }
    }
    /// <summary>
    /// Rebinds the visible rows. Rows that showed the placeholder then pick up any page stored in
    /// guildPages since their last bind.
    /// </summary>
    public void InitData()
    {
        Wrap.RefreshList();
    }
    /// <summary>
    /// index is the zero-based row, and guildPages is keyed by index + 1. A key holding data shows
    /// the row, a key holding null means the page was requested and not yet received, and a missing
    /// key sends the page request. Rows are hidden by scaling them to near zero rather than by
    /// deactivating them.
    /// </summary>
    void InitItemData(GameObject item, int index)
    {
        int dataPerPage = 0;
        // The rows-per-page count comes from the guild table. It must be positive: a value of 0,
        // which is also what a failed parse leaves, would throw DivideByZeroException at the % and
        // / below.
        int.TryParse(DBStore.instance.GuildBaseDic()[29].Value, out dataPerPage);

        if (proxy.guildPages.ContainsKey((uint)(index + 1)))
        {
            if (proxy.guildPages[(uint)(index + 1)] != null)
            {
				PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").transform.localScale = new Vector3(1f,1f,1f);
				PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "LabelBG").transform.localScale = new Vector3(0.00001f,0.00001f,0.00001f);
                NGTLeagueSummary info = proxy.guildPages[(uint)(index + 1)];
				PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").GetComponent<GuildPreRankItemComponent>().Show(info, true);
            }
            else
            {
				PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").transform.localScale = new Vector3(0.00001f,0.00001f,0.00001f);
				PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "LabelBG").transform.localScale = new Vector3(1f,1f,1f);
            }
        }
        else
        {            
            // Rows are requested a page at a time: the first row of a page to be bound sends the
            // request, so for 20 rows per page, any of rows 40 to 59 asks for page 2 and the others
            // wait for that reply.
            int pageStart = index - index % dataPerPage;
            // The page number is zero-based, so row 45 with 20 rows per page requests page 2.
            proxy.SendReqGuildList((uint)(index / dataPerPage));
            // Marks every row of this page as requested, with null, so later calls do not send
            // the request again. For row 45 with 20 per page this adds keys 41 to 60. Keys are
            // 1-based ranks, which is why each is the row index + 1.
            for (int i = 0; i < dataPerPage; i++)
            {
                if (!proxy.guildPages.ContainsKey((uint)(pageStart + i + 1)))
                {
                    proxy.guildPages.Add((uint)(pageStart + i + 1), null);
                }
            }            
            if (!proxy.guildPages.ContainsKey((uint)(index + 1)))
            {
                proxy.guildPages.Add((uint)(index + 1), null);
            }
            
			// While the page is pending, the data item is collapsed and the LabelBG placeholder is
			// shown.
			PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "Item").transform.localScale = new Vector3(0.00001f,0.00001f,0.00001f);
			PublicFunction.GetComponentByLocalPath<Transform>(item.gameObject, "LabelBG").transform.localScale = new Vector3(1f,1f,1f);
        }
    }
    void DealClickUIButton(GameObject clickBtn)
    {
        if (clickBtn.name.Equals("CloseBtn"))
        {
        }
    }

    /// <summary>
    /// Gives the clicked tab the Tab1 sprite and the previous tab the Tab2 sprite. Clicking the tab
    /// that is already selected, or an object with no UIButton, changes nothing.
    /// </summary>
    public void ChangeMenuBtnSprite(GameObject go)
    {
        UIButton btn = go.GetComponent<UIButton>();
        if (btn != null && btn != lastClickBtn)
        {
            btn.normalSprite = "SG_UI_BARMY_Tab1";
            lastClickBtn.normalSprite = "SG_UI_BARMY_Tab2";
            lastClickBtn = btn;
        }
    }

}

/// <summary>
/// Create-guild form. Show picks a random flag, the flag editor window returns edits through
/// ShowIconSprite, and OnClickCreateGuild checks the name and the cost before it sends the create
/// request.
/// </summary>
public class GuildSimpleCreateComponent : MonoBehaviour
{
    public UILabel createCostLabel;
    public UIInput guildName;
    public UIButton createGuildBtn;
        
    public UISprite shapeSprite;
    public UISprite badgeSprite;
    public UILabel tips;
    public UIButton editFlagBtn;
    /// <summary>
    /// The current flag selection. ShowIconSprite writes it, the flag editor receives it, and the
    /// create request sends it.
    /// </summary>
    int colorSelect = 0;
    int shapeSelect = 0;
    int badgeSelect = 0;
    int badgeColorSelect = 0;
    /// <summary>
    /// Diamond cost to create a guild, read once from the guild table. It is shown on the form and
    /// checked before creation.
    /// </summary>
    int createCost = 0;

    private bool init = false;
    /// <summary>
    /// Starts at 12 but is overwritten on every InitData. A failed parse there sets it to 0,
    /// because int.TryParse writes 0 when it fails.
    /// </summary>
    int guildNameLen = 12;
    private List<string> mFlagShapes = new List<string>();
    private List<string> mFlagBadge = new List<string>();
    private List<string> mFlagColors = new List<string>();
    private List<string> mFlagBadgeColors = new List<string>();

    /// <summary>
    /// The NGUI EventDelegate refers to OnChange by its name as a string, so renaming that method
    /// needs this string changed too.
    /// </summary>
    void Start()
    {
        List<EventDelegate> onChange = new List<EventDelegate>();
        guildName.onChange = onChange;
        EventDelegate eventDelegate = new EventDelegate();
        eventDelegate.target = this;
        eventDelegate.methodName = "OnChange";
        onChange.Add(eventDelegate);
    }

    /// <summary>
    /// Gives a live hint only while the input has focus. The limit comes from a different table
    /// entry than guildNameLen, which OnClickCreateGuild checks.
    /// </summary>
    void OnChange()
    {
        int i = 0;
        // A failed parse leaves the limit at 0, so any positive count shows the red warning.
        int.TryParse(DBStore.instance.getGuildBase(44).Value, out i);
        if (guildName.isSelected)
        {
            int b = CommonFunc.GetSubString(guildName.value, guildName.value.Length);
            if (b > i)
            {
                tips.color = new Color32(236, 0, 0, 255);
                tips.text = Game.GetLanguageByKey("RoleInform0010");
            }
            else
            {
                tips.color = new Color32(79, 57, 44, 255);
                tips.text = Game.GetLanguageByKey("RoleInformCode0008");
            }
        }
    }

    /// <summary>
    /// The keyboard type and guildNameLen are set on every call, while the flag lists and
    /// createCost load only the first time.
    /// </summary>
    void InitData()
    {
        if (guildName!=null)
        {
            guildName.keyboardType = UIInput.KeyboardType.Default;
        }
        if (init == false)
        {
            GuildBase gb = DBStore.instance.getGuildBase(23);
            CommonFunc.StringSplitListValue(gb.Value, mFlagColors, ',');
            gb = DBStore.instance.getGuildBase(24);
            CommonFunc.StringSplitListValue(gb.Value, mFlagShapes, ',');
            gb = DBStore.instance.getGuildBase(25);
            CommonFunc.StringSplitListValue(gb.Value, mFlagBadge, ',');
            gb = DBStore.instance.getGuildBase(46);
            CommonFunc.StringSplitListValue(gb.Value, mFlagBadgeColors, ',');

            gb = DBStore.instance.getGuildBase(1);
            int.TryParse(gb.Value, out createCost);
            init = true;
        }
        RoleNameBase mrnb = DBStore.instance.getRoleNameBase(2);
        int.TryParse(mrnb.Value, out guildNameLen);
            
    }
    
    /// <summary>
    /// Passes the selection to the editor as one comma-separated string in color, shape, badge,
    /// badgeColor order, for example "2,0,5,1".
    /// </summary>
    public void OnClickEditGuildFlag(GameObject go)
    {
        Game.GetUIManager().OpenWnd(GuildFlagEditWnd.NAME, true, false, string.Format("{0},{1},{2},{3}", colorSelect,shapeSelect,badgeSelect, badgeColorSelect), EUILayer.MaxLayer);
    }
    /// <summary>
    /// Unity's integer Random.Range excludes its upper bound, so with five colors colorSelect is
    /// between 0 and 4. That keeps the first draw inside each list.
    /// </summary>
    public void Show()
    {
        InitData();
        UIEventListener.Get(createGuildBtn.gameObject).onClick = OnClickCreateGuild;
        UIEventListener.Get(editFlagBtn.gameObject).onClick = OnClickEditGuildFlag;
        createCostLabel.text = createCost.ToString();
        colorSelect = UnityEngine.Random.Range(0, mFlagColors.Count);
        shapeSelect = UnityEngine.Random.Range(0, mFlagShapes.Count);
        badgeSelect = UnityEngine.Random.Range(0, mFlagBadge.Count);
		badgeColorSelect = UnityEngine.Random.Range(0, mFlagBadgeColors.Count);
        ShowIconSprite(colorSelect, shapeSelect, badgeSelect, badgeColorSelect);
		Debug.Log(string.Format("colorSelect {0} shapeSelect {1} badgeSelect {2}  badgeColorSelect{3}"
			                        , colorSelect
			                        , shapeSelect
			                        , badgeSelect
						                        , badgeColorSelect));
    }
    /// <summary>
    /// Stores the indices as the selection without any range check. OnClickCreateGuild clamps them
    /// again before sending.
    /// </summary>
    public void ShowIconSprite(int color, int shape, int badge, int badgeColor)
    {
        colorSelect = color ;
        shapeSelect = shape ;
        badgeSelect = badge;
        badgeColorSelect = badgeColor;
        shapeSprite.spriteName = mFlagShapes[shape];
        shapeSprite.color = CommonFunc.RGB2HSL(NGUIText.ParseColor24(mFlagColors[color], 0));
        badgeSprite.spriteName = mFlagBadge[badge];
        badgeSprite.color = CommonFunc.RGB2HSL(NGUIText.ParseColor24(mFlagBadgeColors[badgeColor], 0));
    }
    /// <summary>
    /// Checks run in order: strip spaces, empty name, shield words, length, then the diamond cost.
    /// Each failure shows a hint and returns before anything is sent or recorded.
    /// </summary>
    public void OnClickCreateGuild(GameObject go)
    {
        // Only the plain space character is removed, and the result is written back to the input
        // so the player sees it, for example "a b" becomes "ab".
        guildName.value = guildName.value.Replace(" ", string.Empty);
        if (string.IsNullOrEmpty(guildName.value))
        {
            Facade.Instance.SendNotification((int)ENUM_PanelID.ID_ErrorHintWindow, Game.GetLanguageByKey("GuildCreateUI0029"));
            return;
        }
        
        // A shield word found anywhere inside the name rejects it, not only a whole-word match.
        foreach (ShieldWord a in DBStore.instance.ShieldWordDic().Values)
        {
            if (guildName.value.IndexOf(a.Words) != -1)                                                                         
            {
                Facade.Instance.SendNotification((int)ENUM_PanelID.ID_ErrorHintWindow, Game.GetLanguageByKey("GuildCreateUI0031"));
                return;
            }
        }
        // The length is measured by CommonFunc.GetMixStringLength and compared with guildNameLen,
        // which InitData loaded from the role name table.
        if (CommonFunc.GetMixStringLength(guildName.value)> guildNameLen)
        {
            Facade.Instance.SendNotification((int)ENUM_PanelID.ID_ErrorHintWindow, Game.GetLanguageByKey("RoleInformCode0002"));
            return;
        }
        // The request is built only when the diamond check for createCost passes.
        if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND, createCost, false))
        {
            GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
            // Flag indices out of range fall back to 0, the same rule the rank row uses when it
            // draws flags.
            if (colorSelect >= mFlagColors.Count || colorSelect  < 0)
            {
                colorSelect = 0;
            }
            if (shapeSelect >= mFlagShapes.Count || shapeSelect < 0)
            {
                shapeSelect = 0;
            }
            if (badgeSelect >= mFlagBadge.Count || badgeSelect < 0)
            {
                badgeSelect = 0;
            }
            if (badgeColorSelect >= mFlagBadgeColors.Count || badgeColorSelect < 0)
            {
                badgeColorSelect = 0;
            }
            NGTLeagueFlag leagueFlag = new NGTLeagueFlag();
            leagueFlag.color = (uint)colorSelect;
            leagueFlag.shape = (uint)shapeSelect;
            leagueFlag.badge = (uint)badgeSelect;
            leagueFlag.badgeColor = (uint)badgeColorSelect;
            PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            // The diamond use is recorded before the create request is sent.
            playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.ARMY_CREATE, 1, createCost);
            guildProxy.SendReqCreateGuild(guildName.value, (byte)CreateGuildType.Simple, leagueFlag);
        }

    }

}
/// <summary>
/// Popup with one player's name, power and hero icons. Its button opens a private chat with that
/// player, and clicking the background closes it and frees the icons.
/// </summary>
public class GuildSingleMatchMore : MonoBehaviour
{
    public UILabel mName;
    public UILabel mFightValue;
    public Transform par;
    public GameObject btn;
    public GameObject bg;
    public float m_firstPosX;
    public float m_iconWidth;
    
    /// <summary>
    /// Role id of the shown player, used as the whisper target.
    /// </summary>
    uint uid;
    List<GameObject> m_heroIcons = new List<GameObject>();

    void Start()
    {
        UIEventListener.Get(btn).onClick = MSGPrivateChat;
        UIEventListener.Get(bg).onClick = OnClose;
    }
    void Update()
    {

    }
    /// <summary>
    /// Activates the popup first, then fills it. The camp title is passed on so each hero icon can
    /// be drawn with it.
    /// </summary>
    public void PlayerInfoMore(NGTRoleFormInfo player)
    {
        gameObject.SetActive(true);
        uid = player.showInfo.roleId;        
        mName.text = string.Format("[b]{0}[-]", player.showInfo.roleName);
        mFightValue.text = string.Format("[b]{0}", player.showInfo.mainFormPower);
        CreateHero(player.heros, (int)player.showInfo.campTitle);
    }
    /// <summary>
    /// Clears the earlier icons, then lays the new ones left to right. Icon i sits at x =
    /// m_firstPosX + m_iconWidth * i, so a start of -200 and a width of 100 give -200, -100 and 0.
    /// Each icon is scaled to 0.9.
    /// </summary>
    void CreateHero(List<HeroShowInfo> heros, int campTid)
    {
        DestroyHeroIcons();
        for (int i = 0; i < heros.Count; ++i)
        {

            // Fetched with no parent, then moved under par with its local position, rotation and
            // scale reset below.
            GameObject icon = Game.GetResourceManager().GetIconByKey(null, (int)heros[i].dwFashionId, IconType.HeroIcon, 10, IconSize.Fine);
            icon.GetComponent<UIIconManager>().SetPlayerIcon((int)heros[i].dwFashionId, campTid);
            icon.GetComponent<UIIconManager>().SetStar((int)heros[i].star);
            icon.GetComponent<UIIconManager>().SetNewHeroQuantity((int)heros[i].grade);
            m_heroIcons.Add(icon);
            Transform iconTrans = icon.transform;
            iconTrans.parent = par.transform;
            iconTrans.localPosition = new Vector3(m_firstPosX + m_iconWidth * i, 0.0f, 0.0f);
            iconTrans.localRotation = Quaternion.identity;
            iconTrans.localScale = Vector3.one * 0.9f;
        }
    }
    /// <summary>
    /// Destroys the icons from last to first and sets each entry to null.
    /// </summary>
    void DestroyHeroIcons()
    {
        for (int i=m_heroIcons.Count-1;i>=0;--i)
        {
            Destroy(m_heroIcons[i]);
            m_heroIcons[i] = null;
        }
    }
    /// <summary>
    /// Closes the lobby window, then finds the chat component by a fixed path three parents up.
    /// This depends on that scene hierarchy. The name is passed with its bold markup still in it.
    /// </summary>
    void MSGPrivateChat(GameObject go)
    {
        Game.GetUIManager().CloseWnd(GuildPreLobbyWnd.NAME, false);
        PublicFunction.GetComponentByLocalPath<HRSceneChatWndComponent>(transform.parent.parent.parent.gameObject, "MainSceneWnd/MainSceneWnd(Clone)_SanguoWnd/Chat Button/PlayerChatWnd").SetWhisperGoal((int)uid,mName.text);
    }
    /// <summary>
    /// The icons are destroyed before Resources.UnloadUnusedAssets, so assets used only by them can
    /// be unloaded.
    /// </summary>
    void OnClose(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(700007, 0f);
        DestroyHeroIcons();
        Resources.UnloadUnusedAssets();
        gameObject.SetActive(false);
    }
}
/// <summary>
/// Member row for choosing a temporary leader. Its button sends a Tleader request for the uid of
/// the member last set on the row.
/// </summary>
public class GuildTemPoraryColonelItem : MonoBehaviour
{    
    /// <summary>
    /// This label hides the inherited Object.name, so this.name in SetName refers to the label.
    /// </summary>
    public UILabel name;
    public UISprite vip;
    public UISprite one;
    public UISprite two;
    public UILabel lv;
    public UILabel fight;
    public UILabel oposition;
    public GameObject affirmBtn;
    uint uid;
    
    void Start() 
	{ 
	}
    void Update()
    {
    }
    
    /// <summary>
    /// Fills every field and wires the button before the row becomes visible.
    /// </summary>
    public void SetTemPoraryColonelItem(GuildProxy.GuildMemberInfo.GuildMemberData info)
    {
        uid = info.serverInfo.uid;
        SetName(info.serverInfo.name);
        SetVip((int)info.serverInfo.vipLevel);
        SetFight((int)info.serverInfo.battlePower);
        SetOposition((int)info.serverInfo.oposition);        
        SetTleaderBtn();
        gameObject.SetActive(true);
    }
    void SetName(string name)
    {
        this.name.text = string.Format("[b]{0}[-]", name);
    }
    /// <summary>
    /// VIP 0 hides the badge and both digit sprites. A one-entry result from CommonDefine.VipNumSp
    /// shows only the first sprite, and any other count fills both, so such a result needs at least
    /// two entries.
    /// </summary>
    void SetVip(int value)
    {
        if (value == 0)
        {
            vip.gameObject.SetActive(false);
            one.gameObject.SetActive(false);
            two.gameObject.SetActive(false);
        }
        else
        {           
            vip.gameObject.SetActive(true);
            List<string> ss = CommonDefine.VipNumSp(value);
            if (ss.Count != 1)
            {
                one.spriteName = ss[0];
                two.spriteName = ss[1];
                one.gameObject.SetActive(true);
                two.gameObject.SetActive(true);
            }
            else
            {
                one.spriteName = ss[0];
                one.gameObject.SetActive(true);
                two.gameObject.SetActive(false);
            }


        }

    }
    void SetFight(int value)
    {
        this.fight.text = string.Format("[b]{0}[-]", value);
    }
    /// <summary>
    /// Maps the member's position id through the guild member table to a language key and shows the
    /// translated text.
    /// </summary>
    void SetOposition(int value)
    {
        oposition.text = Game.GetLanguageByKey(DBStore.instance.getGuildMember(value).PositionName);
    }

    /// <summary>
    /// Assigning with = replaces the handler, so a reused row sends only one request per click.
    /// </summary>
    void SetTleaderBtn()
    {
        UIEventListener.Get(affirmBtn).onClick = MSGTleader;
    }
    void MSGTleader(GameObject go)
    {
        GuildProxy proxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        proxy.SenReqGuildLeaderOP(uid, (int)ReqGuildLeaderOP.Tleader);
    }
   

}
