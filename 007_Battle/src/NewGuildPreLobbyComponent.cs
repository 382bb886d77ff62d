/*
 * Drives a guild lobby screen: Start sends the guild info, award, league and member-list requests
 * and wires every button, and the public Server* methods take the replies and write them into the
 * labels, flag sprites, member list and child windows. ServerGuildData keeps the latest
 * GuildLobbyData in mdata and fills the flag lookup lists once, and most button handlers read from
 * it later. Member rows are built on demand through the wrap content callback from a copied list.
 * Feature buttons check level thresholds from DBStore GuildBase rows before they open a window or
 * send a request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SanGuo.DB;
using SanGuo.Protocol;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;

public class NewGuildPreLobbyComponent : MonoBehaviour
{
    public UISprite                shapeSprite;       //军旗形状
    public UISprite                badgeSprite;       //军徽样式
    public UILabel                 guildLevel;        //主公团级别
    public UILabel                 guildSum;          //主公团人数
    public UISlider                guildExpSdr;       //主公团经验值
    public UILabel                 guildExp;          //主公团经验
    public UILabel                 guildMoney;        //主公团财富
    public UILabel                 guildName;         //主公团名字
    public UILabel                 guildBulletin;     //主公团公告

    public GameObject              guildBuildBtn;     //主公团建设
    public GameObject              guildShopBtn;      //主公团商店
    public GameObject              guildBossBtn;      //主公团BOSS
    public GameObject              guildTollgateBtn;  //主公团关卡
    public GameObject              guildFlagBtn;      //主公团军旗
    public GameObject              guildSettingsBtn;  //主公团设置
    public GameObject              memberManageBtn;   //主公团成员管理
    public GameObject              guildLogBtn;       //主公团日志
    public GameObject              leagueFightBtn;    //主公团流水关
    public GameObject              storageBtn;        //仓库
    public GameObject              exitBtn;           //退出主公团
    public GameObject              jurisdictionBtn;   //权限
    public GameObject              buyColonelBtn;     //购买团长
    public GameObject              close;             //关闭界面

    //滑动
    public PUIWrapContent          wrapContent;       //成员列表
    public UI_JurisdictionWnd      jurisdictionWnd;   //权限
    public GuildSingleMatchMore    singleMore;        //玩家信息详细
    public GameObject              guilDexplain;      //军团描述
    public GameObject              guilDexplainClose; //军团描述
    public GameObject              guilDexplainBtn;   //军团描述
    public UIScrollView            scrollView;        //滚动窗口
    public NewGuildSettingWnd      guildSetting;      //设置主公团
    public NewGuildMemberManageWnd memberManage;      //成员管理
    public NewTwoAffirmWnd         affirmWnd;         //双重确认框
    public GuildPreDonateWnd       donateWnd;         //奉献
    public GuildLogWnd             logWnd;            //军团日志
    /// <summary>
    /// Flag lookup tables filled once by InitData. The color, shape, badge and badgeColor numbers
    /// from the server are indexes into these lists.
    /// </summary>
    private List<string> mFlagShapes = new List<string>();
    private List<string> mFlagBadge = new List<string>();
    private List<string> mFlagColors = new List<string>();
    private List<string> mFlagBadgeColors = new List<string>();
    /// <summary>
    /// Guards InitData so the GuildBase rows are split into the lists only on the first lobby data.
    /// </summary>
    private bool initFlagData = false;
    private GuildProxy guildProxy1;
    /// <summary>
    /// Latest lobby data from ServerGuildData; SetBuyBtn, the exit, setting, build and
    /// member-manage handlers all read it.
    /// </summary>
    private GuildLobbyData mdata;
    /// <summary>
    /// Last member page received, kept so the member manage window can be refilled when it is
    /// opened again.
    /// </summary>
    private GuildProxy.GuildMemberInfo mMeminfo;
    /// <summary>
    /// Rows shown by wrapContent; InitMemberItem and MSGMember index into it by row number.
    /// </summary>
    private List<GuildProxy.GuildMemberInfo.GuildMemberData> memberDataList = new List<GuildProxy.GuildMemberInfo.GuildMemberData>();

    void Start()
    {
        // The proxy is cached here because the league storage and fight handlers read
        // guildProxy1.lobbyGuildInfo later.
        guildProxy1 = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        guildProxy1.SendReqHasAward();
        guildProxy1.SendReqMainGuildInfo();
        guildProxy1.SendReqLobbyGuildInfo();
        ArmyMainProxy.SendReqLeagueMainInfo();
        guildProxy1.SendReqGuildMemberList(0);
        // Listeners are wired after the requests are sent, which also pushes the back-key callback
        // that MSGClose pops.
        AddEventListener();
    }

    void Update()
    {

    }
    /// <summary>
    /// 初始军旗等部分数据
    /// </summary>
    void InitData()
    {
        // Each GuildBase row value is split into a list by CommonFunc.StringSplitListValue; rows
        // 23, 24, 25 and 46 feed colors, shapes, badges and badge colors.
        if (false == initFlagData)
        {
            GuildBase tbGuildBase23 = DBStore.instance.getGuildBase(23);
            CommonFunc.StringSplitListValue(tbGuildBase23.Value, mFlagColors);
            GuildBase tbGuildBase24 = DBStore.instance.getGuildBase(24);
            CommonFunc.StringSplitListValue(tbGuildBase24.Value, mFlagShapes);
            GuildBase tbGuildBase25 = DBStore.instance.getGuildBase(25);
            CommonFunc.StringSplitListValue(tbGuildBase25.Value, mFlagBadge);
            GuildBase tbGuildBase46 = DBStore.instance.getGuildBase(46);
            CommonFunc.StringSplitListValue(tbGuildBase46.Value, mFlagBadgeColors);
            initFlagData = true;
        }
    }
    /// <summary>
    /// 处理主公团数据
    /// </summary>
    public void ServerGuildData(GuildLobbyData info)
    {
        // mdata must be set before SetLabelData, because SetBuyBtn reads mdata.tleaderS.
        mdata = info;
        InitData();
        SetLabelData(info);
        SetHint();

        GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        // If a member page already arrived before this lobby data, page 0 is shown now so the list
        // and member manage window get the new mdata.
        if (guildProxy.guildMemberPagesDic.Count != 0)
        {
            ServerGuildMemberList(guildProxy.guildMemberPagesDic[0]);
        }
    }
    /// <summary>
    /// 处理主公团成员
    /// </summary>
    public void ServerGuildMemberList(GuildProxy.GuildMemberInfo meminfo)
    {
        mMeminfo = meminfo;
        // Rebuilds the visible list first, then gives the same page and the current lobby data to
        // the member manage window.
        SetLabelMemberList(meminfo);
        memberManage.refreshGuildMember(meminfo, mdata);
    }
    /// <summary>
    /// 转让团长
    /// </summary>
    public void ServerGuildTransfer()
    {
        memberManage.gameObject.SetActive(false);
        // Hides the member window and scrolls the lobby back to its start position.
        scrollView.SetDragAmount(0, 0, false);
    }
    /// <summary>
    /// 处理奉献
    /// </summary>
    public void ServerDonate(GuildLobbyData info)
    {
        // A donation changes level, exp and money, so the whole header is refreshed, then the list
        // is redrawn and the donate window gets the new position, level and money.
        SetLabelData(info);
        wrapContent.RefreshList();
        donateWnd.ShowReward();
        donateWnd.SetDonateData((int)info.serverInfo.oposition, (int)info.serverInfo.level,(int)info.serverInfo.money);
    }
    /// <summary>
    /// 处理申请列表
    /// </summary>
    public void ServerGuildApplyList(List<NGTApplySummary> newInfo)
    {
        memberManage.refreshGuildNewMember(newInfo);
    }
    /// <summary>
    /// 玩家详细信息
    /// </summary>
    public void ServerGuildMemberData()
    {
        GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;

        // Passes the proxy's arenaApponent to the player detail window.
        singleMore.PlayerInfoMore(guildProxy.arenaApponent);
    }
    /// <summary>
    /// 处理军团日志
    /// </summary>
    public void ServerGuildLog(Dictionary<string, List<GuildProxy.LeagueLog>> data)
    {
        logWnd.SetLogData(data);
    }
    /// <summary>
    /// 处理军团设置
    /// </summary>
    public void ServerGuildSetting(GuildLobbyData meminfo)
    {
        guildSetting.SetGuildSetting(meminfo);
    }
    /// <summary>
    /// 处理军团名字修改
    /// </summary>
    public void ServerGuildName(GuildLobbyData meminfo)
    {
        // Writes the plain name here, unlike SetGuildName which wraps it in bold markup, and also
        // updates the setting window and hides its rename panel.
        guildName.text = meminfo.serverInfo.name;
        guildSetting.guildName.text = meminfo.serverInfo.name;
        guildSetting.changeName.gameObject.SetActive(false);
    }
    /// <summary>
    /// 处理军团公告
    /// </summary>
    public void ServerGuildBroad(GuildLobbyData meminfo)
    {
        // The bulletin label gets the raw text here; the setting window shows the same text.
        guildBulletin.text = meminfo.serverInfo.broad;
        guildSetting.ShowNoticeText(meminfo.serverInfo.broad);

    }
    /// <summary>
    /// 处理军团旗帜
    /// </summary>
    public void ServerGuildFlag(GuildLobbyData meminfo)
    {
        // Redraws the lobby flag from the four flag indexes. ShowIconSprite needs InitData to have
        // filled the lists first.
        ShowIconSprite((int)meminfo.serverInfo.leagueFlag.color, (int)meminfo.serverInfo.leagueFlag.shape, (int)meminfo.serverInfo.leagueFlag.badge, (int)meminfo.serverInfo.leagueFlag.badgeColor);
        // The setting window's flag preview is only redrawn while that window is open.
        if (guildSetting.gameObject.activeSelf)
        {
            guildSetting.ShowIconSprite((int)meminfo.serverInfo.leagueFlag.color, (int)meminfo.serverInfo.leagueFlag.shape, (int)meminfo.serverInfo.leagueFlag.badge, (int)meminfo.serverInfo.leagueFlag.badgeColor);
        }
    }


    /// <summary>
    /// 设置主公团主界面数据
    /// </summary>
    void SetLabelData(GuildLobbyData info)
    {
        // Redraws the flag, member count, level and exp bar, money, permission buttons, bulletin
        // and name from one lobby reply.
        ShowIconSprite((int)info.serverInfo.leagueFlag.color, (int)info.serverInfo.leagueFlag.shape, (int)info.serverInfo.leagueFlag.badge, (int)info.serverInfo.leagueFlag.badgeColor);

        SetGuildNum(info.serverInfo.memberCount, (int)info.serverInfo.level);
        SetGuildLv((int)info.serverInfo.exp, (int)info.serverInfo.level);
        SetGuildMoney((int)info.serverInfo.money);

        SetGuildJurisdiction(info.colonel, info.tleader);
        SetGuildBulletin(info.serverInfo.broad);
        SetGuildName(info.serverInfo.name);
        // The buy button logic only runs for members who are not colonel; for a colonel
        // SetGuildJurisdiction has already hidden it.
        if (info.colonel == false)
        {
            SetBuyBtn(info.serverInfo.leaderoffline_time, info.tleader);
        }
    }
    /// <summary>
    /// 设置提示
    /// </summary>
    void SetHint()
    {
        // Shows the hint dot on the league fight button when the proxy reports mHasAward other
        // than 0, and hides it otherwise.
        GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        GameObject hint = PublicFunction.GetComponentByLocalPath<Transform>(leagueFightBtn, "hint").gameObject;
        GameObject hint1 = PublicFunction.GetComponentByLocalPath<Transform>(storageBtn, "hint").gameObject;
        if (guildProxy.mHasAward != 0)
        {
            hint.SetActive(true);
        }
        else 
        {
            hint.SetActive(false);
        }
    }

    void SetLabelMemberList(GuildProxy.GuildMemberInfo info)
    {
        // Copies info.data into a new list, so the rows are drawn from this snapshot of the page.
        memberDataList = new List<GuildProxy.GuildMemberInfo.GuildMemberData>(info.data);
        wrapContent.maxNum = memberDataList.Count;
        wrapContent.first = 0;
        // The wrap content calls InitMemberItem with each row object and its index, and
        // Reset(false) redraws from the first row.
        wrapContent.updateItemCallback = InitMemberItem;
        wrapContent.Reset(false);
        // With four rows or fewer the parent scroll view is turned off so the list cannot be
        // dragged; with five or more it is turned on.
        if (wrapContent.maxNum <= 4)
        {
            wrapContent.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrapContent.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

    void SetGuildName(string value)
    {
        // Wraps the text in NGUI bold markup; the other header setters use the same format.
        guildName.text = string.Format("[b]{0}[-]", value);
    }
    void SetGuildLevel(int value)
    {
        guildLevel.text = string.Format("[b]{0}[-]", value);
    }

    /// <summary>
    /// Maps the server's flag indexes to sprite names and colors. Any index at or past its list's
    /// count falls back to 0; for example shape 7 with five shapes draws shape 0.
    /// </summary>
    private void ShowIconSprite(int color, int shape, int badge, int badgeColor)
    {
        if (shape >= mFlagShapes.Count)
        {
            shape = 0;
        }

        if (color >= mFlagColors.Count)
        {
            color = 0;
        }

        if (badge >= mFlagBadge.Count)
        {
            badge = 0;
        }

        if (badgeColor >= mFlagBadgeColors.Count)
        {
            badgeColor = 0;
        }

        shapeSprite.spriteName = mFlagShapes[shape];
        // The stored string is parsed as a 24-bit color from offset 0 and passed through
        // CommonFunc.RGB2HSL before tinting the sprite.
        shapeSprite.color = CommonFunc.RGB2HSL(NGUIText.ParseColor24(mFlagColors[color], 0));

        badgeSprite.spriteName = mFlagBadge[badge];
        badgeSprite.color = CommonFunc.RGB2HSL(NGUIText.ParseColor24(mFlagBadgeColors[badgeColor], 0));

    }

    void SetGuildNum(int value,int lv)
    {
        // The member cap comes from the GuildLv row for the guild level. For example 18 members at
        // a level whose MaxMember is 30 shows 18/30.
        GuildLv tempate = DBStore.instance.getGuildLv(lv);
        int maxNum = tempate.MaxMember;
        guildSum.text = string.Format("[b]{0}/{1}[-]", value,maxNum);
    }

    void SetGuildLv(int value, int lv)
    {
        GuildLv tempate = DBStore.instance.getGuildLv(lv);
        // maxNum is a float, so value / maxNum is a float division. For example exp 300 of 1000
        // sets the slider to 0.3.
        float maxNum = tempate.GuildExp;
        SetGuildLevel(lv);
        guildExp.text = string.Format("[b]{0}/{1}[-]", value, maxNum);
        guildExpSdr.value = value/ maxNum;
        // An exp of 0 gives a ratio of 0 and hides the slider with alpha 0; any positive ratio
        // shows it with alpha 1.
        if (value / maxNum > 0)
        {
            guildExpSdr.alpha = 1;
        }
        else
        {
            guildExpSdr.alpha = 0;
        }
    }

    void SetGuildMoney(int value)
    {
        guildMoney.text = string.Format("[b]{0}[-]", value);
    }
    /// <summary>
    /// 权限
    /// </summary>
    void SetGuildJurisdiction(bool colonel, bool tleader)
    {
        // Colonel or tleader sees settings and member manage, and the buy button moves to y -755;
        // otherwise those two are hidden and it sits at y -685.
        if (colonel || tleader)
        {
            guildSettingsBtn.gameObject.SetActive(true);
            memberManageBtn.gameObject.SetActive(true);
            buyColonelBtn.transform.localPosition = new Vector3(-257, -755, 0);
        }
        else
        {
            guildSettingsBtn.gameObject.SetActive(false);
            memberManageBtn.gameObject.SetActive(false);
            buyColonelBtn.transform.localPosition = new Vector3(-257, -685, 0); ;
        }

        // Only the colonel gets the permission button; every other member sees the buy button
        // instead.
        if (colonel)
        {
            jurisdictionBtn.SetActive((true));
            buyColonelBtn.SetActive(false);
        }
        else
        {
            jurisdictionBtn.SetActive((false));
            buyColonelBtn.SetActive(true);
        }

        // The buy button's collider starts disabled here; only SetBuyBtn turns it back on.
        buyColonelBtn.GetComponent<BoxCollider>().enabled = false;
    }
    ///<summary>
    ///购买团长
    ///</summary>
    void SetBuyBtn(uint time, bool tleader)
    {
        // Starts dimmed; SetUpBtnAlpha with 0 tints the button and its widget children black.
        SetUpBtnAlpha(0, buyColonelBtn);
        
        // At or past row 74 a tleader gets a clickable, bright button and anyone else a visible,
        // dimmed, unclickable one.
        if (time >= uint.Parse(DBStore.instance.getGuildBase(74).Value))
        {
            if (tleader)
            {
                buyColonelBtn.SetActive(true);
                buyColonelBtn.GetComponent<BoxCollider>().enabled = true;
                SetUpBtnAlpha(1, buyColonelBtn);
            }
            else
            {
                buyColonelBtn.SetActive(true);
                buyColonelBtn.GetComponent<BoxCollider>().enabled = false;
                SetUpBtnAlpha(0, buyColonelBtn);
            }
            // If mdata lists no tleaders, the button becomes clickable for anyone once the row 74
            // threshold is met.
            if (mdata.tleaderS.Count <= 0)
            {
                buyColonelBtn.SetActive(true);
                buyColonelBtn.GetComponent<BoxCollider>().enabled = true;
                SetUpBtnAlpha(1, buyColonelBtn);
            }
            
        }
        // At or past row 104 the button is clickable for everyone, whatever the earlier steps set.
        if (time >= uint.Parse(DBStore.instance.getGuildBase(104).Value))
        {
            buyColonelBtn.SetActive(true);
            buyColonelBtn.GetComponent<BoxCollider>().enabled = true;
            SetUpBtnAlpha(1, buyColonelBtn);
        }
    }

    void SetGuildBulletin(string value)
    {
        // An empty bulletin, as judged by CommonDefine.StringNull, shows the language text
        // GuildAllowUI0012 without bold markup.
        if (CommonDefine.StringNull(value))
        {
            guildBulletin.text = Game.GetLanguageByKey("GuildAllowUI0012");
        }
        else
        {
            guildBulletin.text = string.Format("[b]{0}[-]", value);
        }
    }

    /// <summary>
    /// Fills one member row from memberDataList[index]. The row's name is set to the index so
    /// MSGMember can parse it back on click.
    /// </summary>
    void InitMemberItem(GameObject item, int index)
    {
        item.name = index.ToString();
        Transform trans = item.GetComponent<Transform>();
        GameObject btnIcon = null;
        bool isNewIcon = false;

        GuildProxy.GuildMemberInfo.GuildMemberData data = memberDataList[index];
        GameObject IconPos = PublicFunction.GetComponentByLocalPath<Transform>(item, "icon").gameObject;
        GameObject LevelLabel = PublicFunction.GetComponentByLocalPath<Transform>(item, "LevelLable").gameObject;
        GameObject NameLabel = PublicFunction.GetComponentByLocalPath<Transform>(item, "nameLable").gameObject;
        GameObject Leader = PublicFunction.GetComponentByLocalPath<Transform>(item, "leaderLable").gameObject;
        GameObject campSpr = PublicFunction.GetComponentByLocalPath<Transform>(item, "campSprite").gameObject;
        GameObject PosLabel = PublicFunction.GetComponentByLocalPath<Transform>(item, "posLable").gameObject;
        GameObject ExpLabel = PublicFunction.GetComponentByLocalPath<Transform>(item, "expLable").gameObject;
        GameObject ExpSlider = PublicFunction.GetComponentByLocalPath<Transform>(item, "ExpSlider").gameObject;
        GameObject LevelSpirite = PublicFunction.GetComponentByLocalPath<Transform>(item, "LevelSprite").gameObject;
        GameObject TimeSpirite = PublicFunction.GetComponentByLocalPath<Transform>(item, "Time").gameObject;
        GameObject Backgroud = PublicFunction.GetComponentByLocalPath<Transform>(item, "Backgroud").gameObject;

        //show Icon
        PlayerProxy player = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // The local player's own row gets a different background sprite from the others.
        if (data.serverInfo.uid == player.playerBaseInfo.userID)
        {
            Backgroud.GetComponent<UISprite>().spriteName = "SG_UI_BRANK_db1";
        }
        else
        {
            Backgroud.GetComponent<UISprite>().spriteName = "SG_UI_BARMY_bar";
        }

        // Looks for an existing BtnIcon child under the icon node and rebuilds the hero icon on
        // it; isNewIcon records that one was found.
        for (int i = 0; i < IconPos.transform.childCount; i++)
        {
            GameObject child = IconPos.transform.GetChild(i).gameObject;
            if (child.name.Equals("BtnIcon"))
            {
                btnIcon = Game.GetResourceManager().GetIconByKey(child, (int)data.serverInfo.iconID, IconType.HeroIcon, 10, IconSize.Thick);
                btnIcon.GetComponent<BoxCollider>().enabled = false;

                // For heroes whose table HeroType is 0 the icon is also set up as a player icon
                // with the office id.
                if (DBStore.instance.getHero((int)data.serverInfo.iconID).HeroType == 0)
                {
                    btnIcon.GetComponent<UIIconManager>().SetPlayerIcon((int)data.serverInfo.iconID, (int)data.serverInfo.officeID);
                }

                isNewIcon = true;
            }
        }

        // With no BtnIcon child, GetIconByKey is called with btnIcon still null.
        if (!isNewIcon)
        {
            btnIcon = Game.GetResourceManager().GetIconByKey(btnIcon, (int)data.serverInfo.iconID, IconType.HeroIcon, 10, IconSize.Thick);
            btnIcon.GetComponent<BoxCollider>().enabled = false;

            if (DBStore.instance.getHero((int)data.serverInfo.iconID).HeroType == 0)
            {
                btnIcon.GetComponent<UIIconManager>().SetPlayerIcon((int)data.serverInfo.iconID, (int)data.serverInfo.officeID);
            }
        }
        // Every path ends by setting the player icon, parenting the icon under the icon node,
        // naming it BtnIcon so the next fill finds it, and scaling it to 0.7.
        btnIcon.GetComponent<UIIconManager>().SetPlayerIcon((int)data.serverInfo.iconID, (int)data.serverInfo.officeID);
        btnIcon.transform.parent = IconPos.transform;
        btnIcon.transform.localPosition = Vector3.zero;
        btnIcon.name = "BtnIcon";
        btnIcon.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);

        //show others
        if (data.serverInfo.status == 1)
        {
            TimeSpirite.GetComponent<UILabel>().text = string.Format("[2f66dd]{0}[-]", Game.GetLanguageByKey("GuildHallUI0065"));
        }
        else
        {
            long OfflineTime = (long)(Game.GetTimeManager().serverTime - data.serverInfo.offline_time);
            // More than 86400 seconds shows a whole day count from integer division, for example
            // 200000 seconds gives 2; a shorter gap shows the GuildHallUI0063 text.
            if (OfflineTime > (24 * 60 * 60))
            {
                TimeSpirite.GetComponent<UILabel>().text = string.Format("[88898e]{0}[-]", Game.GetLanguageByKey("GuildHallUI0064", OfflineTime / (24 * 60 * 60)));
            }
            else
            {
                TimeSpirite.GetComponent<UILabel>().text = string.Format("[88898e]{0}[-]", Game.GetLanguageByKey("GuildHallUI0063"));
            }
        }

        LevelLabel.GetComponent<UILabel>().text = string.Format("[b]{0}[-]", data.serverInfo.level);
        // The level badge width grows with the digit count: 14 + 12 per digit, so level 123 has 3
        // digits and a width of 50.
        int cout = NumberLength((int)data.serverInfo.level);
        int wThis = 14 + 12 * cout;
        LevelSpirite.GetComponent<UISprite>().SetDimensions(wThis, 26);
        NameLabel.GetComponent<UILabel>().text = data.serverInfo.name;
        // Camp 0 hides the camp flag and 1 to 4 pick a flag sprite; any other value leaves the
        // flag as it was.
        switch (data.serverInfo.campid)
        {
            case 0:
                campSpr.gameObject.SetActive(false);
                break;
            case 1:
                campSpr.GetComponent<UISprite>().spriteName = "SG_UI_BCAMP_Flag_wei";
                campSpr.gameObject.SetActive(true);
                break;
            case 2:
                campSpr.GetComponent<UISprite>().spriteName = "SG_UI_BCAMP_Flag_shu";
                campSpr.gameObject.SetActive(true);
                break;
            case 3:
                campSpr.GetComponent<UISprite>().spriteName = "SG_UI_BCAMP_Flag_wu";
                campSpr.gameObject.SetActive(true);
                break;
            case 4:
                campSpr.GetComponent<UISprite>().spriteName = "SG_UI_BCAMP_Flag_qun";
                campSpr.gameObject.SetActive(true);
                break;
            default:
                break;
        }
        // The position name and contribution bar come from the GuildMember row for oposition. With
        // no row, these three widgets keep their old values. The ratio is a float, for example 40
        // of 200 gives 0.2.
        GuildMember tab = DBStore.instance.getGuildMember((int)data.serverInfo.oposition);
        if (tab != null)
        {
            PosLabel.GetComponent<UILabel>().text = Game.GetLanguageByKey(tab.PositionName);
            ExpLabel.GetComponent<UILabel>().text = string.Format("[b]{0}/{1}[-]", data.serverInfo.contrib, tab.PositionExp);
            ExpSlider.GetComponent<UISlider>().value = (float)data.serverInfo.contrib / (float)tab.PositionExp;
        }

        // A member who is both tleader and colonel gets the colonel text, because that check runs
        // last.
        if (data.tleader || data.colonel)
        {
            Leader.gameObject.SetActive(true);
            if (data.tleader)
            {
                Leader.GetComponent<UILabel>().text = Game.GetLanguageByKey("GuildHallUI0040");
            }
            if (data.colonel)
            {
                Leader.GetComponent<UILabel>().text = Game.GetLanguageByKey("GuildHallUI0039");
            }
        }
        else
        {
            Leader.gameObject.SetActive(false);
        }

        UIEventListener.Get(item).onClick = MSGMember;
    }


    /// <summary>
    /// Counts decimal digits by recursion on a / 10. It returns 1 for 0 and for any single digit,
    /// and 3 for 123.
    /// </summary>
    int NumberLength(int a)
    {
        int cout = 0;
        int b = a / 10;
        cout++;
        if (b != 0)
        {
            cout += NumberLength(b);
        }
        return cout;
    }
    void AddEventListener()
    {
        UIEventListener.Get(guildBuildBtn).onClick = MSGGuildBuild;//主公团建设
        UIEventListener.Get(guildShopBtn).onClick = MSGGuildShop;//主公团商店
        UIEventListener.Get(guildBossBtn).onClick = MSGGuildBoss;//主公团BOSS
        UIEventListener.Get(guildTollgateBtn).onClick = MSGGuildTollgate;//主公团关卡
        UIEventListener.Get(guildFlagBtn).onClick = MSGGuildFlag;//主公团旗帜
        UIEventListener.Get(guildSettingsBtn).onClick = MSGGuildSetting;//主公团设置
        UIEventListener.Get(memberManageBtn).onClick = MSGGuildMemberManage;//成员管理
        UIEventListener.Get(guildLogBtn).onClick = MSGGuildLog;//主公团日志
        UIEventListener.Get(storageBtn).onClick = MSGLeagueStorage;//仓库
        UIEventListener.Get(exitBtn).onClick = MSGGuildExit;//退出主公团
        UIEventListener.Get(guilDexplainBtn).onClick = GuildDexplain;//军团说明
        UIEventListener.Get(guilDexplainClose).onClick = GuildDexplainClose;//军团说明关闭
        UIEventListener.Get(leagueFightBtn).onClick = MSGLeagueFight;//流水关卡
        UIEventListener.Get(close).onClick = MSGClose;//关闭界面
        UIEventListener.Get(jurisdictionBtn).onClick = MSGJurisdiction;//权限设置
        UIEventListener.Get(buyColonelBtn).onClick = MSGBuyColonel;//购买团长
        // The back-key callback pushed here is popped again in MSGClose, so the two must stay
        // paired.
        Game.Instance().PushKeyPressedCallBack(() =>
        {
            MSGClose(null);
        });
    }

    /// <summary>
    /// Both the player level and the guild level must reach GuildBase rows 68 and 87; otherwise a
    /// notification with the needed value is posted and nothing opens. This handler plays the click
    /// sound before the checks.
    /// </summary>
    void MSGLeagueStorage(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (int.Parse(DBStore.instance.getGuildBase(68).Value) > playerProxy.level)
        {
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("GuildBattleDes00006", DBStore.instance.getGuildBase(68).Value));
            return;
        }
        else
        {
            if (int.Parse(DBStore.instance.getGuildBase(87).Value) > guildProxy1.lobbyGuildInfo.serverInfo.level)
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("GuildBattleDes00005", DBStore.instance.getGuildBase(87).Value));
                return;
            }
        }
        // Sends the store request, then opens the storage window at the top layer.
        LeagueFightProxy.SendReqLeagueStore();
        Game.GetUIManager().OpenWnd(GuildStorageWnd.NAME, true, true, null, EUILayer.MaxLayer);
    }

    /// <summary>
    /// Uses the same two gates as the storage button, but the click sound plays only after both
    /// checks pass.
    /// </summary>
    void MSGLeagueFight(GameObject go)
    {
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (int.Parse(DBStore.instance.getGuildBase(68).Value) > playerProxy.level)
        {
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("GuildBattleDes00006", DBStore.instance.getGuildBase(68).Value));
            return;
        }
        else
        {
            if (int.Parse(DBStore.instance.getGuildBase(87).Value) > guildProxy1.lobbyGuildInfo.serverInfo.level)
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("GuildBattleDes00005", DBStore.instance.getGuildBase(87).Value));
                return;
            }
        }


        Game.GetAudioManager().PlayUIAudio(1001);
        // Sends only the self-info request; no window is opened here.
        LeagueFightProxy.SendReqSelfInfo();
    }

    void GuildDexplain(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // Opens the shared instruction window with CampSys.Guild as its argument.
        Game.GetUIManager().OpenWnd(CampInstructionWnd.NAME, false, true, CampSys.Guild, EUILayer.MaxLayer);
    }
    void GuildDexplainClose(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(700007);
        // Hides the in-screen description panel rather than closing a window.
        guilDexplain.gameObject.SetActive(false);
    }

    void MSGMember(GameObject go)
    {
        // If the row name does not parse, TryParse leaves index at 0 and the first row is used.
        int index = 0;
        int.TryParse(go.name, out index);
        PlayerProxy player = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // Clicking your own row does nothing; any other member's uid is sent alone in a list to
        // ArenaProxy.SendRolesFormInfo.
        if (memberDataList[index].serverInfo.uid != player.playerBaseInfo.userID)
        {
            List<uint> tlist = new List<uint>();
            tlist.Add(memberDataList[index].serverInfo.uid);
            ArenaProxy.SendRolesFormInfo(tlist, 52048u, 1u);
        }
    }

    void MSGClose(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(700007);
        Game.GetUIManager().CloseWnd(GuildPreLobbyWnd.NAME, false);
        Game.Instance().PopKeyPressedCallBack();
    }
    void MSGGuildExit(GameObject go)
    {
        // A colonel cannot leave while memberCount is above 1 and is shown GuildHallUI0054. A
        // colonel alone, or any other member, gets the confirm box in mode 2 with the guild id.
        if (mdata.colonel)
        {
            if (mdata.serverInfo.memberCount > 1)
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("GuildHallUI0054"));
                return;
            }
            else
            {
                Game.GetAudioManager().PlayUIAudio(1001);
                GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
                affirmWnd.SetAffirm(2, Game.GetLanguageByKey("GuildHallUI0022"), (int)mdata.serverInfo.id);
            }
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
            affirmWnd.SetAffirm(2, Game.GetLanguageByKey("GuildHallUI0022"), (int)mdata.serverInfo.id);
        }
    }
    void MSGGuildLog(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        // Only sends the log request; the window is filled when the data comes back through
        // ServerGuildLog.
        guildProxy.SendReqLeagueLogList();
    }
    void MSGGuildMemberManage(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        memberManage.gameObject.SetActive(true);
        // Refills from the cached mMeminfo and mdata, so it shows the last page received and not a
        // fresh request.
        memberManage.refreshGuildMember(mMeminfo, mdata);
        memberManage.SetCallBack();
    }
    void MSGGuildSetting(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // Fills the setting window directly from the cached lobby data, without a server request.
        ServerGuildSetting(mdata);
    }
    void MSGGuildFlag(GameObject go)
    {
        // Only posts a notification with the SystemLockCode1000003 text; nothing opens.
        Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("SystemLockCode1000003"));
    }
    void MSGGuildTollgate(GameObject go)
    {
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // Below the level in GuildBase row 52, a notification naming that level and the
        // GuildHallUI0032 text is posted and nothing opens.
        if (playerProxy.level < int.Parse(DBStore.instance.getGuildBase(52).Value))
        {

            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("SystemLockCode1000001", DBStore.instance.getGuildBase(52).Value, Game.GetLanguageByKey("GuildHallUI0032")));
            return;
        }
        Game.GetAudioManager().PlayUIAudio(1001);
        Game.GetUIManager().OpenWnd(PlayerLegionCheckpointWnd.NAME, true, true, null, EUILayer.MaxLayer);
    }
    void MSGGuildBuild(GameObject go)
    {
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // Row 51 gates the donate window the same way; past it, the window opens with position,
        // level and money from mdata.
        if (playerProxy.level < int.Parse(DBStore.instance.getGuildBase(51).Value))
        {

            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("SystemLockCode1000001", DBStore.instance.getGuildBase(51).Value, Game.GetLanguageByKey("GuildHallUI0029")));
            return;
        }
        Game.GetAudioManager().PlayUIAudio(1001);
        donateWnd.gameObject.SetActive(true);
        GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        donateWnd.SetDonateData((int)mdata.serverInfo.oposition, (int)mdata.serverInfo.level, (int)mdata.serverInfo.money);
    }
    void MSGGuildShop(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        // The shop window opens first. The proxy's received flag is cleared and the static
        // PlayerShopWnd.mTypeSign is set to 4 before the item request goes out; with no MallProxy
        // nothing is requested.
        Game.GetUIManager().OpenWnd(PlayerShopWnd.NAME, true, true, null, EUILayer.MaxLayer);

        MallProxy mallProxy = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
        if (mallProxy != null)
        {
            mallProxy.isRecvData = false;
            PlayerShopWnd.mTypeSign = 4;
            mallProxy.SendShopDatasItems();
        }
    }
    void MSGGuildBoss(GameObject go)
    {

        // Like the flag button, this only posts a language notification.
        Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("SystemLockCode1000002"));
    }
    void MSGJurisdiction(GameObject go)
    {
        GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        // Copies the values of the proxy's tleaderPermissionDic into a list in enumeration order
        // for the permission window.
        List<bool> tleaderPermissionDic = new List<bool>(guildProxy.lobbyGuildInfo.tleaderPermissionDic.Values);
        jurisdictionWnd.SetJurisdictionData(tleaderPermissionDic);
        Debug.Log("权限设置");
    }

    void MSGBuyColonel(GameObject go)
    {
        GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        string info = string.Empty;

        // The price text comes from GuildBase row 76 for a tleader and from row 77 for anyone
        // else, and is put into the GuildTips002 text.
        if (guildProxy.lobbyGuildInfo.tleader==true)
        {
            info = DBStore.instance.getGuildBase(76).Value;
        }
        else
        {
            info = DBStore.instance.getGuildBase(77).Value;
        }

        string LocalInfo = Game.GetLanguageByKey("GuildTips002", info);
        // The request is sent only when the player confirms, through SeverBuyColonel.
        ErrorCodeWnd.OpenSecondaryConfirmation(string.Format(LocalInfo), SeverBuyColonel, true);
        
        Debug.Log("购买团长");
    }

    void SeverBuyColonel()
    {
        PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
        // Sends member operation 3 for the local player's own user id.
        guildProxy.SenReqGuildMemberOP(playerProxy.playerBaseInfo.userID, 3);
    }
    /// <summary>
    /// Despite the parameter name, value sets the RGB tint with alpha kept at 1: 0 gives black and
    /// 1 gives white. Only the button and its direct children are tinted.
    /// </summary>
    private void SetUpBtnAlpha(float value, GameObject btn)
    {
        if (btn.GetComponent<UIWidget>() != null)
        {
            btn.GetComponent<UIWidget>().color = new Color(value, value, value, 1);
        }

        for (int i = 0; i < btn.transform.childCount; i++)
        {
            GameObject child = btn.transform.GetChild(i).gameObject;

            if (child.GetComponent<UIWidget>() != null)
            {

                child.GetComponent<UIWidget>().color = new Color(value, value, value, 1);

                if (child.GetComponent<UILabel>() != null)
                {
                    // When the value is 1 or more, labels get an outline and a fixed light color
                    // that replaces the white set just before; otherwise their effect is removed.
                    if (value >= 1)
                    {
                        child.GetComponent<UILabel>().effectStyle = UILabel.Effect.Outline;
                        child.GetComponent<UIWidget>().color = new Color32(240, 251, 211, 255);

                    }
                    else
                    {
                        child.GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
                    }
                }
            }
        }
    }
}
