/*
 * Drives a guild window with two tabs: the member roster and the pending join applications. Both
 * tabs are drawn into one recycled PUIWrapContent list. The tab buttons only send a request
 * through GuildProxy. The tab actually switches when refreshGuildMember or refreshGuildNewMember
 * is called: each copies its list, then calls SetType, which rebinds the wrap's row callback. Each
 * row stores its list index in its GameObject name, and the click handlers read it back from the
 * clicked child's parents to find the entry. Tapping a member opens the shared
 * NewGuildMemberPanel, which most actions hide again through CloseMemberPanel.
 */
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.DB;
using SanGuo.Protocol;

public class NewGuildMemberManageWnd : MonoBehaviour
{

    public GameObject memberBtn;
    public GameObject newBtn;
    public GameObject close;
    public UISprite memberSp;
    public UILabel memberLb;
    public UISprite newSp;
    public UILabel newLb;
    public UISprite bg;
    public UISprite itemBG;
    public NewGuildMemberPanel guildMember;
    public PUIWrapContent wrap;
    /// <summary>
    /// Copy of the roster last passed to refreshGuildMember; row indices handed out by the wrap
    /// index into it, so it must stay in step with wrap.maxNum.
    /// </summary>
    List<GuildProxy.GuildMemberInfo.GuildMemberData> memberList = new List<GuildProxy.GuildMemberInfo.GuildMemberData>();
    List<NGTApplySummary> newMembersList = new List<NGTApplySummary>();
    protected int EachTypeNum;

    protected int EachTypeSpacing;

    /// <summary>
    /// Current tab: 0 before any refresh, 1 for the roster, 2 for applications. The tab handlers
    /// use it to skip re-requesting the tab already shown.
    /// </summary>
    int type;
    int jurisdiction;
    /// <summary>
    /// Lobby data from the last refreshGuildMember call, passed on to the member panel to decide
    /// which actions it offers.
    /// </summary>
    GuildLobbyData mdata;
	void Start ()
    {
        UIEventListener.Get(memberBtn).onClick = MSGMember;
        UIEventListener.Get(newBtn).onClick = MSGNewMember;
        UIEventListener.Get(close).onClick = MSGClose;
        // Taps on the window background or the list background only hide the member panel.
        UIEventListener.Get(bg.gameObject).onClick = CloseMemberPanel;
        UIEventListener.Get(itemBG.gameObject).onClick = CloseMemberPanel;
	}
	
	void Update () {
	
	}
    /// <summary>
    /// 成员状态
    /// </summary>
    /// <param name="go"></param>
    void MSGMember(GameObject go)
    {
        // The member panel is hidden even when the roster tab is already shown, so tapping the tab
        // dismisses an open panel.
        CloseMemberPanel(null);
        if (type!=1)
        {
            // Only a request is sent here; the roster and the tab switch follow when
            // refreshGuildMember is called.
            GuildProxy proxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
            proxy.SendReqGuildMemberList(0);
        }
        
    }
    /// <summary>
    /// 申请状态
    /// </summary>
    /// <param name="go"></param>
    void MSGNewMember(GameObject go)
    {
        // Unlike MSGMember, the panel is hidden only when a request is actually sent.
        if (type!=2)
        {
            GuildProxy proxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
            proxy.SendReqGuildApplyList();
            CloseMemberPanel(null);
        }              
    }

    /// <summary>
    /// 刷新申请列表
    /// </summary>
    /// <param name="newInfo"></param>
    public void refreshGuildNewMember(List<NGTApplySummary> newInfo)
    {
        // While the window is inactive the new list is dropped, so the tab state and rows stay as
        // they were.
        if (this.gameObject.activeSelf)
        {
            newMembersList = new List<NGTApplySummary>(newInfo);
            SetType(2);
            CloseMemberPanel(null);
        }
        
    }
    /// <summary>
    /// 刷新成员列表
    /// </summary>
    /// <param name="meminfo"></param>
    public void refreshGuildMember(GuildProxy.GuildMemberInfo meminfo,GuildLobbyData data)
    {
        // mdata is stored even while the window is inactive, so the member panel gets the latest
        // lobby data the next time it opens.
        this.mdata = data;
        if (this.gameObject.activeSelf)
        {
            memberList = new List<GuildProxy.GuildMemberInfo.GuildMemberData>(meminfo.data);
            SetType(1);
            CloseMemberPanel(null);
        }
        
    }
    /// <summary>
    /// Registers MSGClose as the back-key handler; MSGClose pops it, so each call here should be
    /// matched by one close.
    /// </summary>
    public void SetCallBack()
    {
        Game.Instance().PushKeyPressedCallBack(delegate {
            MSGClose(null);
        });
    }
    /// <summary>
    /// Rebinds the wrap to the chosen list, then restyles the tabs: the chosen tab gets sprite Tab1
    /// and the given label colour, the other gets Tab2 and a white label. Values other than 1 or 2
    /// only change the stored type.
    /// </summary>
    void SetType(int type)
    {
        this.type = type;
        switch (type)
        {
            case 1:
                SetMember(memberList);
                newSp.spriteName = "SG_UI_BARMY_Tab2";
                newLb.color = new Color32(255, 255, 255, 255);
                memberSp.spriteName = "SG_UI_BARMY_Tab1";
                memberLb.color = new Color32(82, 56, 41, 255);
                break;
            case 2:
                SetNewMember(newMembersList);
                memberSp.spriteName = "SG_UI_BARMY_Tab2";
                memberLb.color = new Color32(255, 255, 255, 255);
                newSp.spriteName = "SG_UI_BARMY_Tab1";
                newLb.color = new Color32(82, 56, 41, 255);
                break;
        }
    }
    /// <summary>
    /// maxNum bounds the indices later passed to InitMemberData, and Reset redraws the rows through
    /// the new callback. With five or fewer rows the parent UIScrollView is disabled so the list
    /// cannot be dragged; with six or more it scrolls.
    /// </summary>
    void SetMember(List<GuildProxy.GuildMemberInfo.GuildMemberData> info)
    {
        wrap.maxNum = info.Count;
        wrap.first = wrap.GetNowSize();
        wrap.updateItemCallback = this.InitMemberData;
        wrap.Reset();
        if (wrap.maxNum <= 5)
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

    /// <summary>
    /// Same steps as SetMember, but binds InitNewMemberData, so row indices point into
    /// newMembersList.
    /// </summary>
    void SetNewMember(List<NGTApplySummary> info)
    {
        wrap.maxNum = info.Count;
        wrap.first = wrap.GetNowSize();
        wrap.updateItemCallback = this.InitNewMemberData;
        wrap.Reset();
        if (wrap.maxNum <= 5)
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

    /// <summary>
    /// Fills one recycled row for memberList[index]. The row holds both a Member and a New child,
    /// and only Member is shown here.
    /// </summary>
    void InitMemberData(GameObject item, int index)
    {
        // The index is kept in the row name; MSGMemberPanel parses it back from the Member child's
        // parent.
        item.name = index.ToString();
        GuildProxy.GuildMemberInfo.GuildMemberData info = memberList[index];
        GameObject member = item.gameObject.GetComponentByLocalPath<Transform>("Member").gameObject;
        GameObject applyfor = item.gameObject.GetComponentByLocalPath<Transform>("New").gameObject;
        member.gameObject.SetActive(true);
        applyfor.gameObject.SetActive(false);
        GameObject head = member.gameObject.GetComponentByLocalPath<Transform>("Icon").gameObject;
        GameObject levelsp = member.gameObject.GetComponentByLocalPath<Transform>("LevelSp").gameObject;
        GameObject levellb =  member.gameObject.GetComponentByLocalPath<Transform>("LevelLb").gameObject;
        GameObject name = member.gameObject.GetComponentByLocalPath<Transform>("Name").gameObject;
        GameObject office = member.gameObject.GetComponentByLocalPath<Transform>("Office").gameObject;
        GameObject positionlb = member.gameObject.GetComponentByLocalPath<Transform>("Oposition").gameObject;
        GameObject jinfang = member.gameObject.GetComponentByLocalPath<Transform>("Camp").gameObject;
        GameObject time = member.gameObject.GetComponentByLocalPath<Transform>("Time").gameObject;
        GameObject exittime = member.gameObject.GetComponentByLocalPath<Transform>("EnterTime").gameObject;
        GameObject gong = member.gameObject.GetComponentByLocalPath<Transform>("Gong").gameObject;
        GameObject heroIcon = null;
        bool havaIcon = false;
        // Rows are reused, so an icon named BtnIcon from an earlier fill is handed back to
        // GetIconByKey instead of starting from null. It is renamed BtnIcon below so the next fill
        // finds it.
        for (int i = 0; i < head.transform.childCount; i++)
        {
            GameObject temp = head.transform.GetChild(i).gameObject;
            if (temp.name == "BtnIcon")
            {
                heroIcon = Game.GetResourceManager().GetIconByKey(temp, (int)info.serverInfo.iconID, IconType.HeroIcon, 10, IconSize.Thick);
                // The icon's own collider is turned off so the icon itself takes no clicks.
                heroIcon.GetComponent<BoxCollider>().enabled = false;
                SanGuo.DB.Hero herodb = DBStore.instance.getHero((int)info.serverInfo.iconID);
                // Heroes whose table row has HeroType 0 are drawn as a player portrait, using the
                // member's office ID.
                if (herodb.HeroType == 0)
                { 
                    heroIcon.GetComponent<UIIconManager>().SetPlayerIcon((int)info.serverInfo.iconID, (int)info.serverInfo.officeID);//设置玩家icon
                }             
                havaIcon = true;
            }
        }
        // No earlier icon was found under Icon, so GetIconByKey is passed null here.
        if (!havaIcon)
        {
            heroIcon = Game.GetResourceManager().GetIconByKey(heroIcon, (int)info.serverInfo.iconID, IconType.HeroIcon, 10, IconSize.Thick);
            heroIcon.GetComponent<BoxCollider>().enabled = false;
            SanGuo.DB.Hero herodb = DBStore.instance.getHero((int)info.serverInfo.iconID);
            if (herodb.HeroType == 0)
            {
                heroIcon.GetComponent<UIIconManager>().SetPlayerIcon((int)info.serverInfo.iconID, (int)info.serverInfo.officeID);//设置玩家icon
            }      
        }    
        // Status 1 shows the GuildHallUI0065 text; otherwise the offline seconds choose the text.
        // For example, 200000 seconds gives 200000 / 86400 = 2 days for GuildHallUI0064, while
        // 86400 or fewer uses GuildHallUI0063.
        if (info.serverInfo.status==1)
            {
                time.GetComponent<UILabel>().text = string.Format("[2f66dd]{0}[-]", Game.GetLanguageByKey("GuildHallUI0065"));
            }
            else
            {
                long sec = (long)Game.GetTimeManager().serverTime - info.serverInfo.offline_time;
                //离线时间大于一天
                if (sec > 86400)
                {
                    time.GetComponent<UILabel>().text = string.Format("[88898e]{0}[-]", Game.GetLanguageByKey("GuildHallUI0064", sec/86400));
                }
                else
                {
                    time.GetComponent<UILabel>().text = string.Format("[88898e]{0}[-]", Game.GetLanguageByKey("GuildHallUI0063"));
                }
            }

        // Join age is shown in days, counting the current day and at least 1. For example, 200000
        // seconds gives 200000 / 86400 + 1 = 3, while 86400 seconds or fewer gives 1.
        long jointime = (long)(Game.GetTimeManager().serverTime - info.serverInfo.ctime);
        if (jointime > 86400)
        {
            exittime.GetComponent<UILabel>().text = Game.GetLanguageByKey("GuildHallUI0066", jointime / 86400+1);
        }
        else
        {
            exittime.GetComponent<UILabel>().text = Game.GetLanguageByKey("GuildHallUI0066", 1);
        }

        gong.GetComponent<UILabel>().text = string.Format("[b]{0}{1}", info.serverInfo.league_gong,Game.GetLanguageByKey("GuildHallUI0067"));

       
        // Parent, position, name and 0.7 scale are applied on every fill, for reused and newly
        // obtained icons alike.
        heroIcon.transform.parent = head.transform;
        heroIcon.transform.localPosition = Vector3.zero;
        heroIcon.name = "BtnIcon";
        heroIcon.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);

        levellb.GetComponent<UILabel>().text = string.Format("[b]{0}[-]",info.serverInfo.level);
        // The level badge width is 14 plus 12 per digit: level 123 has 3 digits, giving 14 + 12 *
        // 3 = 50 by 26.
        int lvlength = NumberLength((int)info.serverInfo.level);
        int lvlong = 14 + 12 * lvlength;      
        levelsp.GetComponent<UISprite>().SetDimensions(lvlong, 26);
        name.GetComponent<UILabel>().text = info.serverInfo.name;
        // Camp 0 hides the flag and camps 1 to 4 choose a flag sprite; any other value leaves the
        // flag as an earlier fill of this reused row set it.
        switch (info.serverInfo.campid)
        {
            case 0:
                jinfang.gameObject.SetActive(false);
                break;
            case 1:
                jinfang.GetComponent<UISprite>().spriteName = "SG_UI_BCAMP_Flag_wei";
                jinfang.gameObject.SetActive(true);
                break;
            case 2:
                jinfang.GetComponent<UISprite>().spriteName = "SG_UI_BCAMP_Flag_shu";
                jinfang.gameObject.SetActive(true);
                break;
            case 3:
                jinfang.GetComponent<UISprite>().spriteName = "SG_UI_BCAMP_Flag_wu";
                jinfang.gameObject.SetActive(true);
                break;
            case 4:
                jinfang.GetComponent<UISprite>().spriteName = "SG_UI_BCAMP_Flag_qun";
                jinfang.gameObject.SetActive(true);
                break;
            default:
                break;
        }
        // The position name comes from the guild member table row for the member's oposition.
        SanGuo.DB.GuildMember position = DBStore.instance.getGuildMember((int)info.serverInfo.oposition);
        if (member != null)
        {
            positionlb.GetComponent<UILabel>().text = Game.GetLanguageByKey(position.PositionName);
        }

        // If both flags are set, the colonel text is written last and wins.
        if (info.tleader || info.colonel)
        {
            office.gameObject.SetActive(true);
            if (info.tleader)
            {
                office.GetComponent<UILabel>().text = Game.GetLanguageByKey("GuildHallUI0040");
               
            }
            if (info.colonel)
            {
                office.GetComponent<UILabel>().text = Game.GetLanguageByKey("GuildHallUI0039");
            }
        }
        else
        {
            office.gameObject.SetActive(false);
        }
        // Only the Member child gets the handler; its parent is the row whose name holds the
        // index.
        UIEventListener.Get(member).onClick = MSGMemberPanel;
    }

    /// <summary>
    /// Fills a row for newMembersList[index], showing New and hiding Member. Icon reuse, the level
    /// badge and the camp flag follow the same rules as InitMemberData.
    /// </summary>
    void InitNewMemberData(GameObject item, int index)
    {
        item.name = index.ToString();
        NGTApplySummary info = newMembersList[index];
        GameObject member = item.gameObject.GetComponentByLocalPath<Transform>("Member").gameObject;
        GameObject applyfor = item.gameObject.GetComponentByLocalPath<Transform>("New").gameObject;
        member.gameObject.SetActive(false);
        applyfor.gameObject.SetActive(true);
        GameObject head = applyfor.gameObject.GetComponentByLocalPath<Transform>("Icon").gameObject;
        GameObject levelsp = applyfor.gameObject.GetComponentByLocalPath<Transform>("LevelSp").gameObject;
        GameObject levellb = applyfor.gameObject.GetComponentByLocalPath<Transform>("LevelLb").gameObject;
        GameObject name = applyfor.gameObject.GetComponentByLocalPath<Transform>("Name").gameObject;
        GameObject jinfang = applyfor.gameObject.GetComponentByLocalPath<Transform>("Camp").gameObject;
        GameObject neglectBtn = applyfor.gameObject.GetComponentByLocalPath<Transform>("NeglectBtn").gameObject;
        GameObject acceptBtn = applyfor.gameObject.GetComponentByLocalPath<Transform>("AcceptBtn").gameObject;
        GameObject fight = applyfor.gameObject.GetComponentByLocalPath<Transform>("Fight").gameObject;
        GameObject heroIcon = null;
        bool havaIcon = false;
        fight.GetComponent<UILabel>().text = string.Format("[b]{0}",info.battlePower);
        for (int i = 0; i < head.transform.childCount; i++)
        {
            GameObject temp = head.transform.GetChild(i).gameObject;
            if (temp.name == "BtnIcon")
            {
                heroIcon = Game.GetResourceManager().GetIconByKey(temp, (int)info.act_id, IconType.HeroIcon, 10, IconSize.Thick);
                heroIcon.GetComponent<BoxCollider>().enabled = false;
                SanGuo.DB.Hero herodb = DBStore.instance.getHero((int)info.act_id);
                if (herodb.HeroType == 0)
                {
                heroIcon.GetComponent<UIIconManager>().SetPlayerIcon((int)info.act_id, (int)info.officeID);//设置玩家icon
                }
              havaIcon = true;
            }
        }
        if (!havaIcon)
        { 
            heroIcon = Game.GetResourceManager().GetIconByKey(heroIcon, (int)info.act_id, IconType.HeroIcon, 10, IconSize.Thick);
            heroIcon.GetComponent<BoxCollider>().enabled = false;
            SanGuo.DB.Hero herodb = DBStore.instance.getHero((int)info.act_id);
            if (herodb.HeroType == 0)
            {
            heroIcon.GetComponent<UIIconManager>().SetPlayerIcon((int)info.act_id, (int)info.officeID);//设置玩家icon
            }
        }      
        heroIcon.transform.parent = head.transform;
        heroIcon.transform.localPosition = Vector3.zero;
        heroIcon.name = "BtnIcon";
        heroIcon.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        levellb.GetComponent<UILabel>().text = string.Format("[b]{0}[-]",info.level);
        int lvlength = NumberLength((int)info.level);
        int lvlong = 14 + 12 * lvlength;
        levelsp.GetComponent<UISprite>().SetDimensions(lvlong, 26);
        name.GetComponent<UILabel>().text = info.name;
        switch (info.camp_id)
        {
            case 0:
                jinfang.gameObject.SetActive(false);
                break;
            case 1:
                jinfang.GetComponent<UISprite>().spriteName = "SG_UI_BCAMP_Flag_wei";
                jinfang.gameObject.SetActive(true);
                break;
            case 2:
                jinfang.GetComponent<UISprite>().spriteName = "SG_UI_BCAMP_Flag_shu";
                jinfang.gameObject.SetActive(true);
                break;
            case 3:
                jinfang.GetComponent<UISprite>().spriteName = "SG_UI_BCAMP_Flag_wu";
                jinfang.gameObject.SetActive(true);
                break;
            case 4:
                jinfang.GetComponent<UISprite>().spriteName = "SG_UI_BCAMP_Flag_qun";
                jinfang.gameObject.SetActive(true);
                break;
            default:
                break;
        }

        // These buttons sit under New under the row, so their handlers read the index from the
        // grandparent's name.
        UIEventListener.Get(neglectBtn).onClick = MSGNeglect;
        UIEventListener.Get(acceptBtn).onClick = MSGAccept;
    }

    /// <summary>
    /// Opens the member panel for the tapped row, except when the target is a colonel or is the
    /// viewing player. The panel is hidden first, so such taps just close it. If the row name does
    /// not parse, index stays 0.
    /// </summary>
    void MSGMemberPanel(GameObject go)
    {
        int index = 0;
        int.TryParse(go.transform.parent.name, out index);
        guildMember.gameObject.SetActive(false);
        PlayerProxy player = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (!memberList[index].colonel && player.playerBaseInfo.userID != memberList[index].serverInfo.uid)
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            guildMember.SetGuildMemberData(memberList[index], memberList[index].serverInfo.name, memberList[index].serverInfo.uid, mdata);
        }
    }

    /// <summary>
    /// Rejects an application with operation 2. A viewer with tleader set needs permission entry 1
    /// to be true; otherwise a notification is sent and nothing else happens. Other viewers skip
    /// this check.
    /// </summary>
    void MSGNeglect(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        GuildProxy proxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        if (proxy.lobbyGuildInfo.tleader && !proxy.lobbyGuildInfo.tleaderPermissionDic[1])
        {
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("PermissionTag007"));
            return;

        }
        int index = 0;
        int.TryParse(go.transform.parent.parent.name, out index);
        GuildProxy reqProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        reqProxy.SenReqGuildLeaderOP(newMembersList[index].uid,2);     
        CloseMemberPanel(null);
    }

    /// <summary>
    /// Accepts the application with operation 1, under the same permission rule as MSGNeglect.
    /// </summary>
    void MSGAccept(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        GuildProxy proxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        if (proxy.lobbyGuildInfo.tleader && !proxy.lobbyGuildInfo.tleaderPermissionDic[1])
        {
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("PermissionTag007"));
            return;
        }
        int index = 0;
        int.TryParse(go.transform.parent.parent.name , out index);
        GuildProxy reqProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        reqProxy.SenReqGuildLeaderOP(newMembersList[index].uid, 1);
        CloseMemberPanel(null);
    } 

    /// <summary>
    /// Hides the window and the panel, and pops the back-key callback pushed by SetCallBack.
    /// </summary>
    void MSGClose(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(700007);
        this.gameObject.SetActive(false);
        CloseMemberPanel(null);
        Game.Instance().PopKeyPressedCallBack();
    }

    /// <summary>
    /// 判断数字的长度
    /// </summary>
    /// <param name="a"></param>
    /// <returns></returns>
    int NumberLength(int a)
    {
        int length = 0;
        int last = a / 10;
        length++;
        if (last != 0)
        {
            length += NumberLength(last);
        }
        return length;
    }


    /// <summary>
    /// Shared handler for background taps and list changes. It plays the click sound each time,
    /// even when the panel is already hidden.
    /// </summary>
    void CloseMemberPanel(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        guildMember.gameObject.SetActive(false);
    }
}
