/*
 * Shows the top-arena ranking as a scrolling list built from pooled rows. TopPVPRankWndComponent
 * collects rank entries from TopArenaProxy into a dictionary keyed by rank. It feeds them to a
 * PUIWrapContent whose slot callback fills each TopPVPRankItem row, and it requests the next
 * server page when a slot reaches a page boundary. TopPVPRankItem draws a ranked entry with its
 * hourly reward, a loading placeholder, or the player's own row with a motto that is
 * length-checked and word-filtered before it is sent. Clicking a row requests that player's
 * formations, and ShowDetails later shows them using the entry saved at click time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;
using SanGuo.Protocol;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;

public class TopPVPRankItem : MonoBehaviour
{
    public GameObject m_icon;
    public UILabel m_name;
    public UILabel m_rank;
    public UILabel m_level;
    public UILabel m_norank;
    public UILabel m_getLabel;
    public UILabel m_load;
    public UISprite m_rankSprite;
    public UISprite m_backgroud;
    public GameObject m_editMotto;
    public UIInput m_mottoinputin;
    public UILabel m_mottoinputout;

    public GameObject m_mottoWnd;

    /// <summary>
    /// Entry last shown by the list overload of ShowItem; itemCallBack reads it to learn which
    /// player's row was clicked.
    /// </summary>
    public TopArenaProxy.CTopArenaRankData userdata = new TopArenaProxy.CTopArenaRankData();

    /// <summary>
    /// Hourly reward per division type (outer key, 1 to 3) and rank threshold (inner key), filled
    /// once in Awake and read by perHourReward.
    /// </summary>
    private Dictionary<int, Dictionary<int, int>> rewardDic = new Dictionary<int, Dictionary<int, int>>();

    /// <summary>
    /// Owning list, set by ShowItem so onClickIcon can forward a click back to it.
    /// </summary>
    private TopPVPRankWndComponent rankcomp = null;

    /// <summary>
    /// Maximum weighted motto length, compared against GetSubString in onchange and onClickSure.
    /// </summary>
    int limit = 0;
  
    void Awake()
    {
	     // Row 28 of the base table holds the motto limit as text; if it does not parse, TryParse
	     // leaves limit at 0, so any non-empty motto exceeds it.
	     var peakArenaBase = DBStore.instance.getPeakArenaBase(28);
	     int.TryParse(peakArenaBase.Value, out limit);
	              
	     // Only division types 1, 2 and 3 get an inner dictionary, so a reward row with any other
	     // RewardsType throws KeyNotFoundException in the loop below; a repeated type and rank
	     // keeps the last row's value.
	     rewardDic[1] = new Dictionary<int, int>();
	     rewardDic[2] = new Dictionary<int, int>();
	     rewardDic[3] = new Dictionary<int, int>();
	
	     foreach (var reward in DBStore.instance.mPeakArenaRewardDic.Values)
	     {
	         rewardDic[reward.RewardsType][reward.Rank] = reward.RewardPerHour;
	     }
    }

    /// <summary>
    /// Fills the row for a ranked entry; isleader switches to the highlighted background, and
    /// rankType picks which division's reward table prices the rank.
    /// </summary>
    public void  ShowItem(TopArenaProxy.CTopArenaRankData data,bool isleader,TopPVPRankWndComponent comp,int rankType)
    {
        rankcomp = comp;
        userdata = data;
        m_name.text = "[b]" + data.showInfo.roleName;
        UInt32 rank = data.vecRankInfo.dwRank;

        // Ranks 1 to 3 get a medal sprite and their own name color; rank 0 and every rank above 3
        // take the else branch, with the sprite hidden and the plain brown name.
        if (rank <= 3 && rank > 0)
        {
            m_rankSprite.gameObject.SetActive(true);
            switch (rank)
            {
                case 1: m_rankSprite.spriteName = "SG_UI_BPVP_1"; m_name.color = new Color(1f, 0.61f, 0.01f); break;
                case 2: m_rankSprite.spriteName = "SG_UI_BPVP_2"; m_name.color = new Color(1f, 0.31f, 0.01f); break;
                case 3: m_rankSprite.spriteName = "SG_UI_BPVP_3"; m_name.color = new Color(0.66f, 0.01f, 0f); break;
                default: break;
            }
        }
        else
        {
            m_rankSprite.gameObject.SetActive(false);
            m_name.color = new Color(0.31f, 0.21f, 0.16f);
        }
        m_rank.text = "[b]"+data.vecRankInfo.dwRank;
        // A player with no league shows a fallback text from the language table instead of a blank
        // league name.
        if (data.showInfo.leagueName == string.Empty)
        {
            m_level.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + Game.GetLanguageByKey("IngameUI0024");
        }
        else
        {
            m_level.text = "[887467]" + Game.GetLanguageByKey("IngameUI0018") + "[-][513c4e]" + data.showInfo.leagueName;
        }
        
        // The reward label is shown again because ShowItemLoad hides it when this pooled row last
        // served as the loading placeholder; m_load is cleared below for the same reason.
        m_getLabel.gameObject.SetActive(true);
        m_getLabel.text = "[b]"+perHourReward(rankType,(int)data.vecRankInfo.dwRank);
        ShowIcon(m_icon, (int)data.showInfo.avatarId, IconType.HeroIcon, 1, data.showInfo.campTitle,0.55f);
        m_load.text = string.Empty;
        if (isleader)
        {
            m_backgroud.spriteName = "SG_UI_BRANK_db1";
        }
        else
        {
            m_backgroud.spriteName = "SG_UI_BARMY_bar3";
        }
    }

    /// <summary>
    /// Turns a pooled row into the loading placeholder shown while the next page is requested: data
    /// labels are blanked, the reward label is hidden and the icon children are destroyed.
    /// </summary>
    public void ShowItemLoad()
    {
        m_name.text = string.Empty;
        m_load.text = "[b]..."+Game.GetLanguageByKey("Des0xDC02");
        m_rank.text = string.Empty;
        m_level.text = string.Empty;
        m_getLabel.gameObject.SetActive(false);
        m_norank.text = string.Empty;
        m_backgroud.spriteName = "SG_UI_BARMY_bar3";
        m_rankSprite.spriteName = string.Empty;
        // Unity's Destroy takes effect only at the end of the frame, so childCount stays constant
        // while this loop walks the children by index.
        for (int i = 0; i < m_icon.transform.childCount; i++)
        {
            Destroy(m_icon.transform.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Fills the player's own row, showing zone rank and level instead of a reward, with a larger
    /// icon; the motto editor is hooked up only when the row has an edit button.
    /// </summary>
    public void ShowItem(TopArenaProxy.CTopArenaRankData data,string motto)
    {
        m_name.text = "[b]" + data.showInfo.roleName;

        m_rank.text = "[b]" + data.showInfo.arenaZoneRank;
        m_level.text = "[b]" + data.showInfo.level;
        ShowIcon(m_icon, (int)data.showInfo.avatarId, IconType.HeroIcon, 1, data.showInfo.campTitle, 0.9f);
        if (m_editMotto != null)
        {
            m_mottoinputout.text = motto;
            UIEventListener.Get(m_editMotto).onClick = onClickEdit;
        }
    }

    /// <summary>
    /// Scans the division's thresholds in the dictionary's enumeration order and returns the reward
    /// of the first threshold at or above the rank, so each key acts as the last rank of a band.
    /// Example: entries 1→100, 3→80, 10→50 give rank 2 → 80 and rank 5 → 50, while rank 11 or an
    /// unknown division type such as -1 gives 0.
    /// </summary>
    private int perHourReward(int ranktype, int rank)
    {
        if(rewardDic.ContainsKey(ranktype))
        {
            foreach (var reward in rewardDic[ranktype])
            {
                if (reward.Key >= rank)
                {
                    return reward.Value;
                }
            }
        }
        return 0;       
    }

    /// <summary>
    /// Reuses an icon child named IconPrefab(Clone) by handing it to the resource manager, destroys
    /// every other child, and creates a new icon only when none was found, so a recycled row keeps
    /// one icon instead of stacking them.
    /// </summary>
    private void ShowIcon(GameObject iconPar, int heroId, IconType iconType, int count, int camptitle,float scale)
    {
        GameObject icon = null;
        Transform iconTransform = iconPar.transform;
        bool flag = false;
        for (int temp = 0; temp < iconTransform.childCount; temp++)
        {
            GameObject go = iconTransform.GetChild(temp).gameObject;
           
            if (go.name == "IconPrefab(Clone)")
            {
                icon = Game.GetResourceManager().GetIconByKey(go, heroId, iconType, 10, IconSize.Thick);
                flag = true;
            }
            else
            {
                NGUITools.Destroy(go);
            }
        }
        if (!flag)
        {
            icon = Game.GetResourceManager().GetIconByKey(null, heroId, iconType, 10, IconSize.Thick);
        }
       
        if (icon != null)
        {
            // The collider is disabled so the icon itself does not pick up clicks.
            BoxCollider col = icon.GetComponent<BoxCollider>();
            if (col != null)
            {
                col.enabled = false;
            }
            Transform tran = icon.transform;
            tran.parent = iconPar.transform;
            tran.localPosition = Vector3.zero;
            tran.localRotation = Quaternion.identity;
            tran.localScale = new Vector3(scale, scale, scale);
            // This fixed name is what the loop above searches for on the next call, so the two
            // strings must match.
            icon.name = "IconPrefab(Clone)";
            tran.GetComponent<UIIconManager>().SetPlayerIcon(heroId, camptitle);
        }
    }

    /// <summary>
    /// Forwards a click to the owning list and does nothing until ShowItem has set rankcomp.
    /// </summary>
    private void onClickIcon(GameObject obj)
    {
        if(rankcomp != null)
        {
            rankcomp.itemCallBack(obj);
        }
    }

    /// <summary>
    /// Opens the motto editor. An empty motto prefills the input with a hint text, which
    /// onClickSure refuses to save, while an existing motto starts from an empty input.
    /// </summary>
    private void onClickEdit(GameObject obj)
    {
        m_mottoWnd.SetActive(true);      
        if (m_mottoinputout.text == string.Empty)
        {
            m_mottoinputin.value = Game.GetLanguageByKey("WuShuang000042");
        }
        else
        {
            m_mottoinputin.value = string.Empty;
        }
        // NGUI resolves this delegate by the method name string, so renaming onchange breaks the
        // live length check.
        List<EventDelegate> changelist = new List<EventDelegate>();
        EventDelegate change = new EventDelegate();
        change.target = this;
        change.methodName = "onchange";
        changelist.Add(change);
        m_mottoinputin.onChange = changelist;
        // Each time the editor opens, the tips label is reset to its normal color, with the limit
        // filled into the language format.
        UILabel labelstate = PublicFunction.FindChildByNameInTager(m_mottoWnd, "tipsLabel").GetComponent<UILabel>();
        labelstate.color = new Color(0.30980393f,0.22352941f,0.17254902f);
        labelstate.text = string.Format(Game.GetLanguageByKey("WuShuang000059"), limit);
        GameObject m_sureBtn = PublicFunction.FindChildByNameInTager(m_mottoWnd, "sureBtn");
        UIEventListener.Get(m_sureBtn).onClick = onClickSure;
        GameObject m_cancelBtn = PublicFunction.FindChildByNameInTager(m_mottoWnd, "cancelBtn");
        UIEventListener.Get(m_cancelBtn).onClick = onClickcancel;
        // Pushes a back-key handler that cancels; onClickcancel and a successful onClickSure pop
        // it, so every open must end in one of them to keep the key callback stack balanced.
        Game.Instance().PushKeyPressedCallBack(
        delegate
        {
            onClickcancel(null);
        });
    }

    /// <summary>
    /// Gives length feedback while typing: over the limit the tip turns red, otherwise it returns
    /// to the normal brown, and the text is the same in both cases. Changes made while the input is
    /// not selected, such as the prefill in onClickEdit, are ignored.
    /// </summary>
    private void onchange()
    {
        UILabel labelstate = PublicFunction.FindChildByNameInTager(m_mottoWnd, "tipsLabel").GetComponent<UILabel>();
        if (m_mottoinputin.isSelected)
        {
            int lenth = GetSubString(m_mottoinputin.value, m_mottoinputin.value.Length);
            if (lenth > limit)
            {
                labelstate.color = new Color(0.9254902f, 0.0f ,0.0f );
                labelstate.text = string.Format(Game.GetLanguageByKey("WuShuang000059"), limit);
            }
            else
            {
                labelstate.color = new Color(0.30980393f, 0.22352941f, 0.17254902f);
                labelstate.text = string.Format(Game.GetLanguageByKey("WuShuang000059"), limit);
            }
        }
    }

    private void onClickcancel(GameObject obj)
    {
        Game.Instance().PopKeyPressedCallBack();
        m_mottoWnd.SetActive(false);
    }

    /// <summary>
    /// Saves the motto only when it is non-empty, differs from the hint text, is within the
    /// weighted limit and has no spaces or blocked words. The save is sent to the server and the
    /// shown motto is updated locally at once. Any rejection leaves the editor open with its
    /// back-key handler still pushed.
    /// </summary>
    private void onClickSure(GameObject obj)
    {
        if (m_mottoinputin.value != string.Empty && m_mottoinputin.value != Game.GetLanguageByKey("WuShuang000042"))
        {
            int lenth = GetSubString(m_mottoinputin.value, m_mottoinputin.value.Length);
            if (lenth > limit)
            {
                // Over the limit: an error sound plays and a popup notification is posted, and the
                // editor stays open for correction.
                Game.GetAudioManager().PlayUIAudio(1002, 0);
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("RoleInformCode0002"));
            }
            else
            {
                if (CheckShieldWord(m_mottoinputin.value))
                {
                    TopArenaProxy.SendReqTopArenaSaveSelfNotify(m_mottoinputin.value);
                    m_mottoinputout.text = m_mottoinputin.value;
                    Game.Instance().PopKeyPressedCallBack();
                    m_mottoWnd.SetActive(false);
                }             
            }      
        }
    }


    #region  屏蔽字
    /// <summary>
    /// Rejects text containing a space, then text containing any entry of the blocked-word table,
    /// with the same error sound and warning for both. The table scan reads the input field
    /// directly, which in the only caller is the same string as na.
    /// </summary>
    private bool CheckShieldWord(string na)
    {
        if (na.Contains(" "))
        {
            Game.GetAudioManager().PlayUIAudio(1002, 0);
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("WuShuang000056"));
            return false;
        }

        foreach (var item in DBStore.instance.ShieldWordDic())
        {
            if (m_mottoinputin.value.Contains(item.Value.Words))
            {
                Game.GetAudioManager().PlayUIAudio(1002, 0);
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("WuShuang000056"));
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Computes the weighted length used for the motto limit. Each character matching the CJK range
    /// in the pattern counts 2 and every other character counts 1; for example "ab中文" gives 1 + 1 +
    /// 2 + 2 = 6.
    /// </summary>
    public static int GetSubString(string str, int length)
    {
        string t = str;
        int b = 0;
        for (int i = 0; i < t.Length; ++i)
        {
            if (System.Text.RegularExpressions.Regex.IsMatch(t.Substring(i, 1), "[\\u4e00-\\u9fa5]+"))//是中文
            {
                b += 2;
            }
            else
            {
                ++b;
            }
        }
        return b;
    }
    #endregion
}

/// <summary>
/// Ranking list window: holds the loaded entries, paging state and current division, drives the
/// wrap content and the three division tabs, and requests formation details for a clicked row.
/// </summary>
public class TopPVPRankWndComponent : MonoBehaviour
{
    public UIPanel m_panel;
    public UISprite m_background;
    public GameObject m_panelParent;
    public GameObject m_closeBtn;
    public GameObject m_onebtn;
    public GameObject m_twobtn;
    public GameObject m_threebtn;
    public GameObject m_myrank;
    public GameObject m_details;
    public UILabel m_rankTitle;

    /// <summary>
    /// Loaded entries keyed by rank. List slot i shows rank i + 1, so a missing key means that rank
    /// is not loaded or does not exist.
    /// </summary>
    private Dictionary<int, TopArenaProxy.CTopArenaRankData> dicdata = new Dictionary<int, TopArenaProxy.CTopArenaRankData>();
    /// <summary>
    /// Entries collected across Init calls and sorted by rank; cleared only when a division tab is
    /// switched.
    /// </summary>
    private List<TopArenaProxy.CTopArenaRankData> data = new List<TopArenaProxy.CTopArenaRankData>();
    /// <summary>
    /// Player's own row data, built on the first Init for the player's zone and reused afterwards.
    /// </summary>
    private TopArenaProxy.CTopArenaRankData selfdata;
    /// <summary>
    /// Slots per page used by the paging check: 6 when the own row is shown, 8 otherwise.
    /// </summary>
    private int PAGNUMMine;
    /// <summary>
    /// Set once a tab switch has sent its request, so further tab clicks are ignored until Init
    /// runs again.
    /// </summary>
    private bool hasClick = false;
    private bool isSelfRank = true;
    private TopArenaProxy proxy;
    private int fighttype;
    private int maxPag;
    private int cuttentPag;
    /// <summary>
    /// Formation ids requested along with a clicked row, chosen in Awake by fight type.
    /// </summary>
    private List<uint> queues;

    /// <summary>
    /// Slot index at which the last page request was made; Init uses it to place the list, and a
    /// tab switch resets it to 0.
    /// </summary>
    private int currentIndex;
    public PUIWrapContent m_puiWarp;

    /// <summary>
    /// Rank whose row gets the leader background, compared with index + 1 in initItemData.
    /// </summary>
    private int selfRankID = -1;
    /// <summary>
    /// Current division type (1 to 3), or -1 before one is known; it selects rewards and the tab
    /// highlight, and with fighttype it selects the zone id.
    /// </summary>
    private int rankType = -1;

    private TopArenaProxy.CTopArenaRankData userdata = new TopArenaProxy.CTopArenaRankData();

    void Awake()
    {
        proxy = Facade.Instance.RetrieveProxy(TopArenaProxy.NAME) as TopArenaProxy;
        fighttype= proxy.TopArenaSelfInfo.byFightType;
        queues = new List<uint>();
        // Each known fight type maps to a fixed set of formation ids; any other value leaves
        // queues empty.
        switch (fighttype)
        {
            case 3:
                queues.Add(31);
                queues.Add(32);
                queues.Add(33);
                queues.Add(34);
                queues.Add(35);
                break;
            case 1:
                queues.Add(36);
                queues.Add(37);
                queues.Add(38);
                break;
            case 2:
                queues.Add(39);
                queues.Add(40);
                queues.Add(41);
                break;
        }
    }
    void Start()
    {
        // Each tab's GameObject name must be "1", "2" or "3", because onClickRank parses the name
        // as the division type.
        UIEventListener.Get(m_onebtn).onClick = onClickRank;
        UIEventListener.Get(m_twobtn).onClick = onClickRank;
        UIEventListener.Get(m_threebtn).onClick = onClickRank;   
    }

    /// <summary>
    /// Rebuilds the list for zone type from whatever ranking page the proxy holds now, and clears
    /// hasClick so the tabs accept clicks again.
    /// </summary>
    public void Init(int type)
    {
        hasClick = false;
        int initNum = 0;      
        // In the player's own zone the own row is shown and the list area shrinks, giving 5
        // initial items and 6 slots per page. Other zones get 7 items and 8 slots per page in a
        // taller area.
        if (proxy.TopArenaSelfInfo.byZoneId == type)
        {
            m_myrank.SetActive(true);
            if (selfdata == null)
            {        
                selfdata = new TopArenaProxy.CTopArenaRankData();
                var playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                selfdata.showInfo.roleName = playerProxy.playerBaseInfo.name;
                selfdata.showInfo.avatarId = playerProxy.playerBaseInfo.playerPicID;
                selfdata.showInfo.level = (UInt16)playerProxy.playerBaseInfo.level;
                selfdata.showInfo.campTitle = (UInt16)CampProxy.mLastSelfRank;
                selfdata.showInfo.arenaZoneRank = proxy.TopArenaSelfInfo.dwUserRank;
                m_myrank.GetComponent<TopPVPRankItem>().ShowItem(selfdata, proxy.TopArenaSelfInfo.strSelfNotify);
            }
            m_background.SetRect(0, 0, 633, 478);
            m_background.transform.localPosition = new Vector3(145f, -304f, 0);
            m_panel.SetRect(0, 0, 630, 460);
            m_panel.transform.parent.transform.localPosition = new Vector3(0, 0, 0);
            m_panelParent.transform.localPosition = new Vector3(145.6f, -66f, 0);
            initNum = 5;
            PAGNUMMine = 6;
        }
        else
        {
            initNum = 7;
            PAGNUMMine = 8;
            m_myrank.SetActive(false);
            m_background.SetRect(0, 0, 633, 548);
            m_background.transform.localPosition = new Vector3(145f, -309.5f, 0);
            m_panel.transform.parent.transform.localPosition = new Vector3(0, 0, 0);
            m_panel.SetRect(0, 0, 630, 530);
            m_panelParent.transform.localPosition = new Vector3(145.6f, -35f, 0);
        }
        // Only data for the requested zone is merged; a page for another zone leaves the loaded
        // entries unchanged.
        if (proxy.CTopArenaRankInfo != null)
        {
            if (type == proxy.CTopArenaRankInfo.byZoneId)
            {
                maxPag = (int)proxy.CTopArenaRankInfo.dwMaxPage;
                cuttentPag = (int)proxy.CTopArenaRankInfo.dwCurrentPage;
                // If the zone has no table row, rankType keeps its previous value.
                var peakarena = DBStore.instance.getPeakArena(type);      
                if(peakarena != null)
                {
                    rankType = peakarena.Divisiontype;
                }
                switch (rankType)
                {
                    case 1:m_rankTitle.text = Game.GetLanguageByKey("PeakArenaName11"); break;
                    case 2:m_rankTitle.text =Game.GetLanguageByKey("PeakArenaName12"); break;
                    case 3: m_rankTitle.text = Game.GetLanguageByKey("PeakArenaName13");break;
                }
       
                // Entries with rank 0 are dropped. Because data keeps earlier pages, the whole
                // sorted list is re-added to dicdata by rank, and an entry seen twice just
                // overwrites its own key.
                foreach (var item in proxy.CTopArenaRankInfo.arenaRankList)
                {
                    if (item.vecRankInfo.dwRank != 0)
                    {
                        data.Add(item);                      
                    }
                }
               
                data.Sort(sortData);
                for (int i = 0; i < data.Count; i++)
                {
                    dicdata[(int)data[i].vecRankInfo.dwRank] = data[i];
                }
            }
        }

        initbtns();

        // The item count is the loaded ranks plus one extra slot, which initItemData turns into
        // the loading row or hides. The last argument is currentIndex - PAGNUMMine: a request made
        // at slot 16 with 8 per page gives 8, and a fresh list gives -8 or -6.
        PublicFunction.SetPUIWrapContent(m_puiWarp, false, dicdata.Count + 1, initNum, itemCallBack, initItemData, currentIndex - PAGNUMMine);
    }

    /// <summary>
    /// Fills pooled slot index with rank index + 1, choosing among a loading row, a loaded entry or
    /// a hidden slot.
    /// </summary>
    private void initItemData(GameObject obj, int index)
    {  
        // A slot on a page boundary whose rank is not loaded, while more server pages remain,
        // becomes the loading row and requests the next page. Example: with 8 per page and page 1
        // of 3 loaded (ranks 1 to 8), slot 8 (rank 9) shows loading and asks for page 2. Nothing
        // is requested while rankType is still -1.
        if (index % PAGNUMMine == 0 && index > 0 && cuttentPag < maxPag && !dicdata.ContainsKey(index + 1))
        {
            if (rankType != -1)
            {
                obj.GetComponent<TopPVPRankItem>().ShowItemLoad();
                TopArenaProxy.SendReqTopArenaRank((uint)(cuttentPag + 1), (byte)getZoneID());
                currentIndex = index;
            }
        }
        else if (dicdata.ContainsKey(index + 1))
        {
            obj.SetActive(true);
            // The leader background marks the row whose rank equals selfRankID.
            bool i = false;
            if (selfRankID == index + 1)
            {
                i = true;                   
            }
            obj.GetComponent<TopPVPRankItem>().ShowItem(dicdata[index + 1], i,this,rankType);              
        }
        else
        {
            // No entry for this slot: it is hidden, and the end marker moves up one item height so
            // the list end follows the last visible row.
            obj.SetActive(false);
            float i = m_puiWarp.itemSize.y;
            m_puiWarp.spriteEnd.transform.localPosition = new Vector3(m_puiWarp.spriteEnd.transform.localPosition.x, m_puiWarp.spriteEnd.transform.localPosition.y + i, 0);
        }    
    }

    /// <summary>
    /// Stores the clicked row's entry and asks the server for that player's formations listed in
    /// queues. ShowDetails reads this stored entry, so it must run after this call.
    /// </summary>
    public void itemCallBack(GameObject obj)
    {
        userdata = obj.GetComponent<TopPVPRankItem>().userdata;
        UInt32 dwUserId = userdata.vecRankInfo.dwUserId;
        List<RoleFormReqForms> vecwrfr = new List<RoleFormReqForms>();
        RoleFormReqForms wrfr = new RoleFormReqForms();
        wrfr.dwUserId = dwUserId;
        wrfr.vecForms.AddRange(queues);
        vecwrfr.Add(wrfr);
        TopArenaProxy.SendReqFormsInfoList(56321u, vecwrfr, 0);
    }

    /// <summary>
    /// Switching division only happens for a tab different from the current one, and only when no
    /// switch is already waiting. It clears the list and requests page 0 of the new zone; the list
    /// stays empty until Init runs again.
    /// </summary>
    private void onClickRank(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(1001, 0);
        if (!hasClick)
        {
            if (rankType != 1 && obj.name == "1"
                || rankType != 2 && obj.name == "2"
                || rankType != 3 && obj.name == "3")
            {
                // The condition above ensures the name is "1", "2" or "3", so the parse succeeds
                // and getZoneID below uses the new rankType.
                int.TryParse(obj.name, out rankType);
                TopArenaProxy.SendReqTopArenaRank(0, (byte)getZoneID());
                TopPVPRankWnd.zoneID = getZoneID();
                hasClick = true;            
                dicdata.Clear();
                data.Clear();
                currentIndex = 0;
            }
        }
    }

    /// <summary>
    /// Highlights the current division's tab with the ranktap1 sprite and a light outline and dims
    /// the other two; with rankType -1 no tab changes.
    /// </summary>
    private void initbtns()
    {
        
        if (rankType == 2)
        {
            m_onebtn.GetComponentInChildren<UILabel>().effectColor = new Color(0.43137255f, 0.16862746f, 0.0627451f);
            m_onebtn.GetComponent<UISprite>().spriteName = "SG_UI_BTOPPVP_ranktap2";
            m_threebtn.GetComponentInChildren<UILabel>().effectColor = new Color(0.43137255f, 0.16862746f, 0.0627451f);
            m_threebtn.GetComponent<UISprite>().spriteName = "SG_UI_BTOPPVP_ranktap2";
            m_twobtn.GetComponentInChildren<UILabel>().effectColor = new Color(0.87058824f, 0.6745098f, 0.3647059f);
            m_twobtn.GetComponent<UISprite>().spriteName = "SG_UI_BTOPPVP_ranktap1";
            
        }
        else if (rankType == 1)
        {
            m_threebtn.GetComponentInChildren<UILabel>().effectColor = new Color(0.43137255f, 0.16862746f, 0.0627451f);
            m_threebtn.GetComponent<UISprite>().spriteName = "SG_UI_BTOPPVP_ranktap2";
            m_twobtn.GetComponentInChildren<UILabel>().effectColor = new Color(0.43137255f, 0.16862746f, 0.0627451f);
            m_twobtn.GetComponent<UISprite>().spriteName = "SG_UI_BTOPPVP_ranktap2";
            m_onebtn.GetComponentInChildren<UILabel>().effectColor = new Color(0.87058824f, 0.6745098f, 0.3647059f);
            m_onebtn.GetComponent<UISprite>().spriteName = "SG_UI_BTOPPVP_ranktap1";
        }
        else if (rankType == 3)
        {
            m_onebtn.GetComponentInChildren<UILabel>().effectColor = new Color(0.43137255f, 0.16862746f, 0.0627451f);
            m_onebtn.GetComponent<UISprite>().spriteName = "SG_UI_BTOPPVP_ranktap2";
            m_twobtn.GetComponentInChildren<UILabel>().effectColor = new Color(0.43137255f, 0.16862746f, 0.0627451f);
            m_twobtn.GetComponent<UISprite>().spriteName = "SG_UI_BTOPPVP_ranktap2";
            m_threebtn.GetComponentInChildren<UILabel>().effectColor = new Color(0.87058824f, 0.6745098f, 0.3647059f);
            m_threebtn.GetComponent<UISprite>().spriteName = "SG_UI_BTOPPVP_ranktap1";
        }
    }

    /// <summary>
    /// Sorts ascending by rank so dicdata fills from rank 1 upward; the equal case returns 0 just
    /// as CompareTo would.
    /// </summary>
    private int sortData(TopArenaProxy.CTopArenaRankData a, TopArenaProxy.CTopArenaRankData b)
    {
        if (a.vecRankInfo.dwRank.CompareTo(b.vecRankInfo.dwRank) == 0)
        {
            return 0;
        }

        return a.vecRankInfo.dwRank.CompareTo(b.vecRankInfo.dwRank);
    }

    /// <summary>
    /// Combines the entry saved by itemCallBack with that user's formations from the proxy and
    /// opens the details panel; if no formations for that user are present, nothing opens.
    /// </summary>
    public void ShowDetails()
    {
        TopArenaProxy.TopArenaTargetData targetdata = new TopArenaProxy.TopArenaTargetData();
        targetdata.showInfo = userdata.showInfo;
        targetdata.targetInfo = userdata.vecRankInfo;
        foreach (var item in proxy.TopArenaForms.vecShowInfoWithForms)
        {
            if (item.dwUserId == userdata.vecRankInfo.dwUserId)
            {
                m_details.SetActive(true);
                targetdata.targetEmbattleList = item.vecFormDetial;
                m_details.GetComponent<TopPVPRivalDetail>().InitDetail(targetdata,fighttype,getZoneID());
                
            }
        }
    }

    /// <summary>
    /// Returns the id of the first peak-arena row whose format matches the fight type and whose
    /// division matches rankType, or 0 when none does.
    /// </summary>
    private int getZoneID()
    {
        Dictionary<int, PeakArena> peakarenadic = DBStore.instance.PeakArenaDic();
        foreach (var item in peakarenadic.Values)
        {
            if (item.Formattype == fighttype&&item.Divisiontype == rankType)
            {
                return item.ID;
            }
        }
        return 0;
    }

}
