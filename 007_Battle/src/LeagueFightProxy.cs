/*
 * Keeps the client's view of a city battle between leagues, filled from server replies and read
 * back by windows through its properties. HandleMSG takes each reply for the message IDs in the
 * interest list, checks its error code, and hands it to a Handle method. That method deserializes
 * the payload, copies it into fields, can send follow-up requests through the static Send methods,
 * and usually re-sends the same ID as a notification so listeners can refresh. The self-info reply
 * comes first and decides which request or scene follows. The static flags isBattle, listType and
 * reqUserList are shared by all instances and carry state between one request and the next reply.
 */
using CALNEREN.Interfaces;
using SanGuo.DB;
using SanGuo.Protocol;
using SanGuo.Live;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Timers;
using UnityEngine;
using GuildMember = GuildProxy.GuildMemberInfo.GuildMemberData;

public class LeagueFightProxy : NetProxy
{
    /// <summary>
    /// Registration key passed to the base constructor; other code looks this proxy up by this
    /// string.
    /// </summary>
    public static string NAME = "LeagueFightProxy";

    public LeagueFightProxy()
        : base(NAME)
    {
    }
    /// <summary>
    /// Action run by WhenClickYes. HandleCityChange sets it to OpenInnercity or SendReqSelfInfo
    /// just before it opens the end-of-step window. It is static and never cleared, so it holds its
    /// last target until it is set again.
    /// </summary>
    public static ErrorCodeWnd.Callback updateItemCallback1;
    private NGAckSelfInfo m_SelfInfo;
    private NGAckCityInfo m_CityInfo;
    private NGAckUserList m_SeverUserList;
    private NGAckInnerCityInfo m_InnerCityInfo;
    private NGAckUserDead m_UserDead;
    private NGAckCityChange m_CityChange;
    private NGAckFightHistory m_FightHistory;
    private NGAckLeagueStore m_LeagueStore;
    private NGAckLeagueFightRank m_leagueFightRank;
    /// <summary>
    /// Every guild member with the score found for them in the rank pages. It is rebuilt on page 0
    /// and filled in further on later pages, so it spans every page of one paged request.
    /// </summary>
    private List<RankMemberInfo> m_allRankInfo = new List<RankMemberInfo>();
    private UserInfoList m_userInfo;
    private uint m_leagueRank;
    private uint m_userRank;
    /// <summary>
    /// Countdown from the last self, city or inner-city reply, whichever came last; this class only
    /// stores it and never counts it down.
    /// </summary>
    private uint m_countDown;
    /// <summary>
    /// Revive countdown in timer ticks of one second. HandleUserDead sets it, TimerTick lowers it,
    /// and a successful 56109 reply zeroes it.
    /// </summary>
    private uint m_reviveTime;
    /// <summary>
    /// Set by HandleCityChange together with updateItemCallback1: Gate when the callback opens the
    /// inner city, Innercity when it asks for self info again.
    /// </summary>
    public static CityType m_cityType;
    private uint m_byCityId;
    /// <summary>
    /// While true, HandleCityInfo, HandleInnerCityInfo and HandleCityChange drop their replies, and
    /// HandleUserDead stores the death but sends no notification. HandleFightTarget sets it and
    /// HandleSelfInfo clears it. Because it is static, all instances share one flag.
    /// </summary>
    private static bool isBattle;
    private uint dwCurrentHp;
    private uint dwHpMax;
    /// <summary>
    /// Paging mode of the last SendReqLeagueFightRank call. HandleLeagueFightRank reads it on each
    /// reply, so a later call changes how an earlier request still in flight is handled.
    /// </summary>
    private static SendListType listType = SendListType.One;
    private string m_reviveString;
    private LeagueFightRankData m_NEWLeagueFightRank;
    /// <summary>
    /// Last user-list request sent. HandleMSG sends it again when a 56091 or 56093 reply fails; it
    /// is null until SendReqUserList has run once.
    /// </summary>
    private static NGReqUserList reqUserList;
    private List<FightHistoryInfo> m_fightLogList;
    private System.Timers.Timer reviveTimer;
    private CityStep m_playerCityStep;
    /// <summary>
    /// Server time of the last successful city-info reply.
    /// </summary>
    private double reqCityInfoTime;
    /// <summary>
    /// Server time of the last inner-city reply. It is stamped even when the reply carries an
    /// error.
    /// </summary>
    private double innerCityInfoTime;
    /// <summary>
    /// Server time of the last successful user-list reply.
    /// </summary>
    private double rankInfoTime;
    /// <summary>
    /// IDs returned by ListMSGInterests. HandleMSG has a case for each of them, so a new ID needs
    /// both an entry here and a case there.
    /// </summary>
    private List<int> mListMSGInitersts = new List<int>
    {
        56066,
        56068,
        56070,
        56072,
        56080,
        56091,
        56093,
        56097,
        56099,
        56101,
        56103,
        56105,
        45574,
        56109,
        56113,
        52051,
        56117
    };
    public NGAckSelfInfo selfInfo
    {
        get
        {
            return this.m_SelfInfo;
        }
        set
        {
            this.m_SelfInfo = value;
        }
    }
    public NGAckCityInfo cityInfo
    {
        get
        {
            return this.m_CityInfo;
        }
        set
        {
            this.m_CityInfo = value;
        }
    }
    public NGAckUserList userList
    {
        get
        {
            return this.m_SeverUserList;
        }
        set
        {
            this.m_SeverUserList = value;
        }
    }
    public NGAckInnerCityInfo innerCityInfo
    {
        get
        {
            return this.m_InnerCityInfo;
        }
        set
        {
            this.m_InnerCityInfo = value;
        }
    }
    public NGAckLeagueStore leagueStore
    {
        get
        {
            return this.m_LeagueStore;
        }
        set
        {
            this.m_LeagueStore = value;
        }
    }
    public NGAckFightHistory fightHistory
    {
        get
        {
            return this.m_FightHistory;
        }
        set
        {
            this.m_FightHistory = value;
        }
    }
    public NGAckUserDead userDead
    {
        get
        {
            return this.m_UserDead;
        }
        set
        {
            this.m_UserDead = value;
        }
    }
    public NGAckCityChange cityChange
    {
        get
        {
            return this.m_CityChange;
        }
        set
        {
            this.m_CityChange = value;
        }
    }
    public NGAckLeagueFightRank leagueFightRank
    {
        get
        {
            return this.m_leagueFightRank;
        }
        set
        {
            this.m_leagueFightRank = value;
        }
    }
    public List<RankMemberInfo> allRankInfo
    {
        get
        {
            return this.m_allRankInfo;
        }
        set
        {
            this.m_allRankInfo = value;
        }
    }
    /// <summary>
    /// Read-only to other code; set only in HandleMSG from the time manager.
    /// </summary>
    public double ReqCityInfoTime
    {
        get
        {
            return this.reqCityInfoTime;
        }
    }
    public double InnerCityInfoTime
    {
        get
        {
            return this.innerCityInfoTime;
        }
    }
    public double RankInfoTime
    {
        get
        {
            return this.rankInfoTime;
        }
    }
    public UserInfoList userInfoList
    {
        get
        {
            return this.m_userInfo;
        }
        set
        {
            this.m_userInfo = value;
        }
    }
    public uint leagueRank
    {
        get
        {
            return this.m_leagueRank;
        }
        set
        {
            this.m_leagueRank = value;
        }
    }
    public uint userRank
    {
        get
        {
            return this.m_userRank;
        }
        set
        {
            this.m_userRank = value;
        }
    }
    public uint countDown
    {
        get
        {
            return this.m_countDown;
        }
        set
        {
            this.m_countDown = value;
        }
    }
    public uint reviveTime
    {
        get
        {
            return this.m_reviveTime;
        }
        set
        {
            this.m_reviveTime = value;
        }
    }
    public uint byCityId
    {
        get
        {
            return this.m_byCityId;
        }
        set
        {
            this.m_byCityId = value;
        }
    }
    /// <summary>
    /// Kept up to date by the self-info, city-info, inner-city and city-change handlers. It is
    /// CityStep.SelectCity when the player has no city.
    /// </summary>
    public CityStep playerCityStep
    {
        get
        {
            return this.m_playerCityStep;
        }
    }
    public List<FightHistoryInfo> fightLogList
    {
        get
        {
            return this.m_fightLogList;
        }
        set
        {
            this.m_fightLogList = value;
        }
    }
    public LeagueFightRankData newLeagueFightRank
    {
        get
        {
            return this.m_NEWLeagueFightRank;
        }
        set
        {
            this.m_NEWLeagueFightRank = value;
        }
    }
    /// <summary>
    /// Hit points from the last city or inner-city reply.
    /// </summary>
    public uint heroCurrentHp
    {
        get
        {
            return this.dwCurrentHp;
        }
    }
    public uint heroHpMax
    {
        get
        {
            return this.dwHpMax;
        }
    }
    public bool IsBattle
    {
        get
        {
            return isBattle;
        }
    }
    /// <summary>
    /// Empty when the death reply has byBeAttack 0; otherwise holds the localized text built with
    /// the attacker's name.
    /// </summary>
    public string reviveString
    {
        get
        {
            return this.m_reviveString;
        }
    }
    /// <summary>
    /// Passed as the fade-in callback in the loading notification that HandleCityInfo,
    /// HandleInnerCityInfo and OpenInnercity send, so the legion war scene is entered only once the
    /// loading screen has faded in.
    /// </summary>
    public void ToCampResSceneFadeInSceneLoadingEnd()
    {
        LegionWarScene legionWarScene = Game.GetScenesManager().GetLegionWarScene();
        legionWarScene.EnterScene(LegionWarScene.NAME);
    }
    /// <summary>
    /// Runs the action HandleCityChange stored before it opened the end-of-step window. It does
    /// nothing if no action was ever stored.
    /// </summary>
    public void WhenClickYes()
    {
        if (LeagueFightProxy.updateItemCallback1 != null)
        {
            LeagueFightProxy.updateItemCallback1();
        }
    }
    public override IList<int> ListMSGInterests()
    {
        return this.mListMSGInitersts;
    }
    /// <summary>
    /// Sends each reply to its handler only when uMsgErrno is 0. Notifications whose body is not
    /// NetEventData are ignored. Most IDs do nothing on error; the exceptions are handled per case
    /// below.
    /// </summary>
    public override void HandleMSG(INotification notification)
    {
        NetEventData netEventData = notification.Body as NetEventData;
        if (netEventData != null)
        {
            switch (notification.ID)
            {
            case 56066:
                if (netEventData.head.uMsgErrno == 0)
                {
                    this.HandleSelfInfo(netEventData);
                    return;
                }
                return;
            // On a successful city-info reply the time is stamped before the handler runs, so the
            // stamp is set even if the handler drops the data during a battle.
            case 56068:
                if (netEventData.head.uMsgErrno == 0)
                {
                    this.reqCityInfoTime = Game.GetTimeManager().serverTime;
                    this.HandleCityInfo(netEventData);
                    return;
                }
                // For this error code the client asks for self info again, and HandleSelfInfo then
                // chooses which view to load.
                if (netEventData.head.uMsgErrno == 56085)
                {
                    LeagueFightProxy.SendReqSelfInfo();
                    return;
                }
                return;
            case 56070:
                if (netEventData.head.uMsgErrno == 0)
                {
                    this.rankInfoTime = Game.GetTimeManager().serverTime;
                    this.HandleUserList(netEventData);
                    return;
                }
                return;
            case 56072:
                // Unlike the other timestamps, this one is set before the error check, so a failed
                // inner-city reply also updates InnerCityInfoTime.
                this.innerCityInfoTime = Game.GetTimeManager().serverTime;
                if (netEventData.head.uMsgErrno == 0)
                {
                    this.HandleInnerCityInfo(netEventData);
                    return;
                }
                if (netEventData.head.uMsgErrno == 56085)
                {
                    LeagueFightProxy.SendReqSelfInfo();
                    return;
                }
                return;
            case 56080:
                if (netEventData.head.uMsgErrno == 0)
                {
                    this.HandleUserDead(netEventData);
                    return;
                }
                return;
            case 56091:
                if (netEventData.head.uMsgErrno == 0)
                {
                    this.HandleUserStatueInfo(netEventData);
                    return;
                }
                // On failure the last user-list request is sent again from the static copy, so the
                // list on screen is refreshed from the server.
                LeagueFightProxy.SendReqUserList(LeagueFightProxy.reqUserList.byCityId, LeagueFightProxy.reqUserList.byStrongPoint, LeagueFightProxy.reqUserList.byPage);
                return;
            case 56093:
                if (netEventData.head.uMsgErrno == 0)
                {
                    this.HandleFightTarget(netEventData);
                    return;
                }
                LeagueFightProxy.SendReqUserList(LeagueFightProxy.reqUserList.byCityId, LeagueFightProxy.reqUserList.byStrongPoint, LeagueFightProxy.reqUserList.byPage);
                return;
            case 56097:
                if (netEventData.head.uMsgErrno == 0)
                {
                    this.HandleCityChange(netEventData);
                    return;
                }
                return;
            case 56099:
                if (netEventData.head.uMsgErrno == 0)
                {
                    this.HandleFightHistory(netEventData);
                    return;
                }
                return;
            case 56101:
                if (netEventData.head.uMsgErrno == 0)
                {
                    this.HandleLeagueStore(netEventData);
                    return;
                }
                return;
            case 56103:
                if (netEventData.head.uMsgErrno == 0)
                {
                    this.HandleLeagueStoreDistribute(netEventData);
                    return;
                }
                return;
            case 56105:
                if (netEventData.head.uMsgErrno == 0)
                {
                    this.HandleLeagueFightRank(netEventData);
                    return;
                }
                return;
            case 45574:
                if (netEventData.head.uMsgErrno == 0)
                {
                    this.HandleRolesShowInfo(netEventData);
                    return;
                }
                return;
            // Successful revive: the countdown is cleared and whichever city window is open is
            // reloaded. The gate and inner-city windows each re-request with the city ID from
            // their own last reply.
            case 56109:
                if (netEventData.head.uMsgErrno == 0)
                {
                    this.m_reviveTime = 0u;
                    if (Game.GetUIManager().IsWndOpen(LeagueCityWnd.NAME))
                    {
                        LeagueFightProxy.SendReqCityInfo(this.m_CityInfo.byCityId);
                    }
                    if (Game.GetUIManager().IsWndOpen(PlayerLegionCityBattleWnd.NAME))
                    {
                        LeagueFightProxy.SendReqInnerCityInfo(this.m_InnerCityInfo.byCityId);
                    }
                    this.SendNotification(56109, null);
                    return;
                }
                return;
            case 56113:
                if (netEventData.head.uMsgErrno == 0)
                {
                    // Only a localized message is shown; no state changes.
                    base.Facade.SendNotification(1114117, Game.GetLanguageByKey("GuildBattleDes00021"));
                    return;
                }
                return;
            case 52051:
                if (netEventData.head.uMsgErrno == 0)
                {
                    this.HandleLeagueLobbyInfoOther(netEventData);
                    return;
                }
                return;
            case 56117:
                if (netEventData.head.uMsgErrno == 0)
                {
                    this.HandleAwardDefend(netEventData);
                    return;
                }
                return;
            default:
                return;
            }
        }
    }
    /// <summary>
    /// Clears isBattle first, so that city updates are accepted again after a fight. It then
    /// chooses the next step from the player's city. Example: with byCityId 5 and city 5 at
    /// byCityStep 2, it sends an inner-city request for city 5. If no city in wCity matches
    /// byCityId, the step is left as it was and nothing is loaded. Listeners get 56066 in every
    /// case.
    /// </summary>
    private void HandleSelfInfo(NetEventData data)
    {
        LeagueFightProxy.isBattle = false;
        NGAckSelfInfo nGAckSelfInfo = new NGAckSelfInfo();
        MemoryStream memoryStream = new MemoryStream();
        memoryStream.Write(data.buf, 0, data.len);
        memoryStream.Seek(0L, SeekOrigin.Begin);
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        nGAckSelfInfo = (protocolSerializer.Deserialize(memoryStream, null, typeof(NGAckSelfInfo)) as NGAckSelfInfo);
        this.m_SelfInfo = nGAckSelfInfo;
        // Sorted by SortCity, so cities run from the highest ID to the lowest for any view that
        // reads selfInfo.wCity.
        this.m_SelfInfo.wCity.Sort(new Comparison<STCityInfo>(this.SortCity));
        this.m_countDown = nGAckSelfInfo.dwCountDown;
        this.m_byCityId = nGAckSelfInfo.byCityId;
        if (nGAckSelfInfo.byCityId != 0)
        {
            for (int i = 0; i < nGAckSelfInfo.wCity.Count; i++)
            {
                if (nGAckSelfInfo.wCity[i].byCityId == nGAckSelfInfo.byCityId)
                {
                    this.m_playerCityStep = (CityStep)nGAckSelfInfo.wCity[i].byCityStep;
                    // Step 1 loads the gate view and steps 2 and 3 load the inner city; step 0 or
                    // 4 goes back to the main war scene. Other values only set the step.
                    switch (nGAckSelfInfo.wCity[i].byCityStep)
                    {
                    case 1:
                        LeagueFightProxy.SendReqCityInfo(nGAckSelfInfo.byCityId);
                        break;
                    case 2:
                    case 3:
                        LeagueFightProxy.SendReqInnerCityInfo(nGAckSelfInfo.byCityId);
                        break;
                    case 0:
                    case 4:
                    {
                        GuildWarMainScene guildWarMainScene = Game.GetScenesManager().GetGuildWarMainScene();
                        guildWarMainScene.EnterScene(GuildWarMainScene.NAME);
                        break;
                    }
                    }
                }
            }
        }
        else
        {
            // A byCityId of 0 means the player has no city, so the step is set to SelectCity and
            // the main scene is shown.
            this.m_playerCityStep = CityStep.SelectCity;
            GuildWarMainScene guildWarMainScene2 = Game.GetScenesManager().GetGuildWarMainScene();
            guildWarMainScene2.EnterScene(GuildWarMainScene.NAME);
        }
        this.SendNotification(56066, null);
    }
    /// <summary>
    /// The whole reply is dropped while isBattle is set, so no state changes during a fight.
    /// Otherwise the step is set to Gate and counters and HP are copied before 56068 is sent.
    /// </summary>
    private void HandleCityInfo(NetEventData data)
    {
        if (LeagueFightProxy.isBattle)
        {
            return;
        }
        this.m_playerCityStep = CityStep.Gate;
        NGAckCityInfo nGAckCityInfo = new NGAckCityInfo();
        MemoryStream memoryStream = new MemoryStream();
        memoryStream.Write(data.buf, 0, data.len);
        memoryStream.Seek(0L, SeekOrigin.Begin);
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        nGAckCityInfo = (protocolSerializer.Deserialize(memoryStream, null, typeof(NGAckCityInfo)) as NGAckCityInfo);
        this.m_countDown = nGAckCityInfo.dwCountDown;
        this.m_leagueRank = nGAckCityInfo.dwLeagueRank;
        this.m_userRank = nGAckCityInfo.dwUserRank;
        this.m_byCityId = nGAckCityInfo.byCityId;
        this.dwCurrentHp = nGAckCityInfo.dwCurrentHp;
        this.dwHpMax = nGAckCityInfo.dwHpMax;
        this.m_CityInfo = nGAckCityInfo;
        // First entry only: if the gate window is not open yet, the scene is loaded with mode 1
        // and page 0 of strong point 0 is requested. When the window is already open, only the
        // data is refreshed.
        if (!Game.GetUIManager().IsWndOpen(LeagueCityWnd.NAME))
        {
            LegionWarScene.mBol = 1;
            base.Facade.SendNotification(1245186, new TopLoadingWnd.SceneLoadingFadeInEnd(this.ToCampResSceneFadeInSceneLoadingEnd));
            LeagueFightProxy.SendReqUserList(nGAckCityInfo.byCityId, 0, 0);
        }
        this.SendNotification(56068, null);
    }
    /// <summary>
    /// The raw reply is kept in userList, and SetUserListData then builds userInfoList and asks for
    /// the players' show info. The 56070 notification waits until that show info arrives in
    /// HandleRolesShowInfo.
    /// </summary>
    private void HandleUserList(NetEventData data)
    {
        NGAckUserList nGAckUserList = new NGAckUserList();
        MemoryStream memoryStream = new MemoryStream();
        memoryStream.Write(data.buf, 0, data.len);
        memoryStream.Seek(0L, SeekOrigin.Begin);
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        nGAckUserList = (protocolSerializer.Deserialize(memoryStream, null, typeof(NGAckUserList)) as NGAckUserList);
        this.m_SeverUserList = nGAckUserList;
        this.SetUserListData(nGAckUserList);
    }
    /// <summary>
    /// Show-info replies are told apart by the session ID given when they were requested. 56065
    /// comes from SetUserListData and leads to 56070. 56066 comes from a rank reply of type 2 and
    /// leads to 56105. A reply with any other session ID is ignored.
    /// </summary>
    private void HandleRolesShowInfo(NetEventData data)
    {
        NGAckRolesShowInfo nGAckRolesShowInfo = new NGAckRolesShowInfo();
        MemoryStream memoryStream = new MemoryStream();
        memoryStream.Write(data.buf, 0, data.len);
        memoryStream.Seek(0L, SeekOrigin.Begin);
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        nGAckRolesShowInfo = (protocolSerializer.Deserialize(memoryStream, null, typeof(NGAckRolesShowInfo)) as NGAckRolesShowInfo);
        if (nGAckRolesShowInfo.sessionId == 56066u || nGAckRolesShowInfo.sessionId == 56065u)
        {
            this.SetUserRolesListData(nGAckRolesShowInfo);
        }
        if (nGAckRolesShowInfo.sessionId == 56066u)
        {
            this.SendNotification(56105, null);
            return;
        }
        if (nGAckRolesShowInfo.sessionId == 56065u)
        {
            this.SendNotification(56070, null);
            return;
        }
    }
    /// <summary>
    /// Like HandleCityInfo, it drops the reply during a fight. The step is InnerCountDown while
    /// dwInnerStartCountDown is above 0 and Innercity once it reaches 0. Example: a value of 30
    /// gives InnerCountDown.
    /// </summary>
    private void HandleInnerCityInfo(NetEventData data)
    {
        if (LeagueFightProxy.isBattle)
        {
            return;
        }
        NGAckInnerCityInfo nGAckInnerCityInfo = new NGAckInnerCityInfo();
        MemoryStream memoryStream = new MemoryStream();
        memoryStream.Write(data.buf, 0, data.len);
        memoryStream.Seek(0L, SeekOrigin.Begin);
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        nGAckInnerCityInfo = (protocolSerializer.Deserialize(memoryStream, null, typeof(NGAckInnerCityInfo)) as NGAckInnerCityInfo);
        this.m_countDown = nGAckInnerCityInfo.dwCountDown;
        this.m_leagueRank = nGAckInnerCityInfo.dwLeagueRank;
        this.m_userRank = nGAckInnerCityInfo.dwUserRank;
        this.m_byCityId = nGAckInnerCityInfo.byCityId;
        this.m_InnerCityInfo = nGAckInnerCityInfo;
        this.dwCurrentHp = nGAckInnerCityInfo.dwCurrentHp;
        this.dwHpMax = nGAckInnerCityInfo.dwHpMax;
        if (nGAckInnerCityInfo.dwInnerStartCountDown > 0u)
        {
            this.m_playerCityStep = CityStep.InnerCountDown;
        }
        else
        {
            this.m_playerCityStep = CityStep.Innercity;
        }
        // The scene is loaded with mode 3 only if the battle window is not already open; otherwise
        // only the data changes.
        if (!Game.GetUIManager().IsWndOpen(PlayerLegionCityBattleWnd.NAME))
        {
            LegionWarScene.mBol = 3;
            base.Facade.SendNotification(1245186, new TopLoadingWnd.SceneLoadingFadeInEnd(this.ToCampResSceneFadeInSceneLoadingEnd));
        }
        this.SendNotification(56072, null);
    }
    /// <summary>
    /// Stores the death and starts the revive countdown. A running timer is stopped, then replaced
    /// by TimerCountdown. During a fight the data is still stored but no 56080 notification is
    /// sent.
    /// </summary>
    private void HandleUserDead(NetEventData data)
    {
        NGAckUserDead nGAckUserDead = new NGAckUserDead();
        MemoryStream memoryStream = new MemoryStream();
        memoryStream.Write(data.buf, 0, data.len);
        memoryStream.Seek(0L, SeekOrigin.Begin);
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        nGAckUserDead = (protocolSerializer.Deserialize(memoryStream, null, typeof(NGAckUserDead)) as NGAckUserDead);
        this.m_UserDead = nGAckUserDead;
        this.m_reviveTime = nGAckUserDead.dwCountDown;
        if (nGAckUserDead.byBeAttack == 0)
        {
            this.m_reviveString = string.Empty;
        }
        else
        {
            this.m_reviveString = Game.GetLanguageByKey("GuildBattleDes00036", new object[]
            {
                nGAckUserDead.strAttackName
            });
        }
        if (this.reviveTimer != null)
        {
            this.reviveTimer.Stop();
        }
        this.TimerCountdown();
        if (!LeagueFightProxy.isBattle)
        {
            this.SendNotification(56080, null);
        }
    }
    /// <summary>
    /// Success reply to SendReqUserStatueInfo. It carries no payload that is read here, so both the
    /// inner-city data and the current user-list page are requested again, using the city, strong
    /// point and page of the last user-list reply.
    /// </summary>
    private void HandleUserStatueInfo(NetEventData data)
    {
        LeagueFightProxy.SendReqInnerCityInfo(this.m_SeverUserList.byCityId);
        LeagueFightProxy.SendReqUserList(this.m_SeverUserList.byCityId, this.m_SeverUserList.byStrongPoint, this.m_SeverUserList.byPage);
    }
    /// <summary>
    /// Sets isBattle before it enters the battle scene, so city updates that arrive during the
    /// fight are dropped until the next self-info reply. A nonzero dwMonsterId tells the battle
    /// scene that the target is a monster.
    /// </summary>
    private void HandleFightTarget(NetEventData data)
    {
        LeagueFightProxy.isBattle = true;
        NGAckFightTarget nGAckFightTarget = new NGAckFightTarget();
        MemoryStream memoryStream = new MemoryStream();
        memoryStream.Write(data.buf, 0, data.len);
        memoryStream.Seek(0L, SeekOrigin.Begin);
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        nGAckFightTarget = (protocolSerializer.Deserialize(memoryStream, null, typeof(NGAckFightTarget)) as NGAckFightTarget);
        // Marks the league fight as the module that opened this battle; PVEProxy reads this field
        // when the fight ends.
        PVEProxy pVEProxy = base.Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        pVEProxy.openFightModule = SERVER_MODULE_ID.ID_MODULE_LEAGUE_FIGHT;
        BattleScene battleScene = Game.GetScenesManager().GetBattleScene();
        battleScene.EnterLeagueFight(nGAckFightTarget.report, nGAckFightTarget.dwMonsterId != 0u, true);
    }
    private void HandleLeagueStore(NetEventData data)
    {
        NGAckLeagueStore nGAckLeagueStore = new NGAckLeagueStore();
        MemoryStream memoryStream = new MemoryStream();
        memoryStream.Write(data.buf, 0, data.len);
        memoryStream.Seek(0L, SeekOrigin.Begin);
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        nGAckLeagueStore = (protocolSerializer.Deserialize(memoryStream, null, typeof(NGAckLeagueStore)) as NGAckLeagueStore);
        this.m_LeagueStore = nGAckLeagueStore;
        this.SendNotification(56101, null);
    }
    /// <summary>
    /// Deserializes first, then drops the change during a fight. It also drops changes for other
    /// cities when the player is in a city; with m_byCityId 0, every city is accepted. byStepBefore
    /// and byStepAfter use the CityStep values (0 Close, 1 Gate, 2 InnerCountDown, 3 Innercity, 4
    /// InnercityOver). Any pair not handled below only stores the change and sends 56097.
    /// </summary>
    private void HandleCityChange(NetEventData data)
    {
        NGAckCityChange nGAckCityChange = new NGAckCityChange();
        MemoryStream memoryStream = new MemoryStream();
        memoryStream.Write(data.buf, 0, data.len);
        memoryStream.Seek(0L, SeekOrigin.Begin);
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        nGAckCityChange = (protocolSerializer.Deserialize(memoryStream, null, typeof(NGAckCityChange)) as NGAckCityChange);
        if (LeagueFightProxy.isBattle)
        {
            return;
        }
        if (this.m_byCityId != 0u && nGAckCityChange.byCityId != this.m_byCityId)
        {
            return;
        }
        this.m_CityChange = nGAckCityChange;
        // With the main war window open, self info is requested here for every change. Some
        // branches below request it again, so two requests can go out for one change.
        if (Game.GetUIManager().IsWndOpen(GuildWarMainWnd.NAME))
        {
            LeagueFightProxy.SendReqSelfInfo();
        }
        switch (nGAckCityChange.byStepBefore)
        {
        case 0:
            if (nGAckCityChange.byStepAfter == 1 && Game.GetUIManager().IsWndOpen(GuildWarMainWnd.NAME))
            {
                LeagueFightProxy.SendReqSelfInfo();
            }
            break;
        // Leaving the gate step. For 3 or 2, an open gate window is replaced by the end window.
        // Its text depends on byType, 2 or 1, and its Yes loads the inner city through
        // OpenInnercity. Any other byType changes only the step.
        case 1:
            if (nGAckCityChange.byStepAfter == 3)
            {
                this.m_playerCityStep = CityStep.Innercity;
                if (Game.GetUIManager().IsWndOpen(LeagueCityWnd.NAME))
                {
                    if (nGAckCityChange.byType == 2)
                    {
                        Game.GetUIManager().CloseWnd(LeagueCityWnd.NAME, false);
                        Game.GetUIManager().OpenWnd(LeagueEndTypeWnd.NAME, true, false, Game.GetLanguageByKey("GuildBattleDes00003", new object[]
                        {
                            Game.GetLanguageByKey(DBStore.instance.getGuildBattleCity(nGAckCityChange.byCityId).CityNameLangId)
                        }), EUILayer.MaxLayer);
                        LeagueFightProxy.updateItemCallback1 = new ErrorCodeWnd.Callback(this.OpenInnercity);
                        LeagueFightProxy.m_cityType = CityType.Gate;
                    }
                    else if (nGAckCityChange.byType == 1)
                    {
                        Game.GetUIManager().CloseWnd(LeagueCityWnd.NAME, false);
                        Game.GetUIManager().OpenWnd(LeagueEndTypeWnd.NAME, true, false, Game.GetLanguageByKey("GuildBattleDes00004", new object[]
                        {
                            Game.GetLanguageByKey(DBStore.instance.getGuildBattleCity(nGAckCityChange.byCityId).CityNameLangId)
                        }), EUILayer.MaxLayer);
                        LeagueFightProxy.updateItemCallback1 = new ErrorCodeWnd.Callback(this.OpenInnercity);
                        LeagueFightProxy.m_cityType = CityType.Gate;
                    }
                }
            }
            else if (nGAckCityChange.byStepAfter == 2)
            {
                this.m_playerCityStep = CityStep.InnerCountDown;
                if (Game.GetUIManager().IsWndOpen(LeagueCityWnd.NAME))
                {
                    if (nGAckCityChange.byType == 2)
                    {
                        Game.GetUIManager().CloseWnd(LeagueCityWnd.NAME, false);
                        Game.GetUIManager().OpenWnd(LeagueEndTypeWnd.NAME, true, false, Game.GetLanguageByKey("GuildBattleDes00003", new object[]
                        {
                            Game.GetLanguageByKey(DBStore.instance.getGuildBattleCity(nGAckCityChange.byCityId).CityNameLangId)
                        }), EUILayer.MaxLayer);
                        LeagueFightProxy.updateItemCallback1 = new ErrorCodeWnd.Callback(this.OpenInnercity);
                        LeagueFightProxy.m_cityType = CityType.Gate;
                    }
                    else if (nGAckCityChange.byType == 1)
                    {
                        Game.GetUIManager().CloseWnd(LeagueCityWnd.NAME, false);
                        Game.GetUIManager().OpenWnd(LeagueEndTypeWnd.NAME, true, false, Game.GetLanguageByKey("GuildBattleDes00004", new object[]
                        {
                            Game.GetLanguageByKey(DBStore.instance.getGuildBattleCity(nGAckCityChange.byCityId).CityNameLangId)
                        }), EUILayer.MaxLayer);
                        LeagueFightProxy.updateItemCallback1 = new ErrorCodeWnd.Callback(this.OpenInnercity);
                        LeagueFightProxy.m_cityType = CityType.Gate;
                    }
                }
            }
            else if (nGAckCityChange.byStepAfter == 4)
            {
                this.m_playerCityStep = CityStep.InnercityOver;
                if (Game.GetUIManager().IsWndOpen(GuildWarMainWnd.NAME))
                {
                    LeagueFightProxy.SendReqSelfInfo();
                }
            }
            else if (nGAckCityChange.byStepAfter == 0)
            {
                this.m_playerCityStep = CityStep.Close;
                if (Game.GetUIManager().IsWndOpen(GuildWarMainWnd.NAME))
                {
                    LeagueFightProxy.SendReqSelfInfo();
                }
            }
            break;
        // The inner city ends (to 4) or closes (to 0). If the battle window is open, it is
        // replaced by the end window with title 00048 when byType is 4 and title 00047 otherwise,
        // and Yes asks for self info again. If only the main window is open, self info is
        // requested at once.
        case 3:
            if (nGAckCityChange.byStepAfter == 4)
            {
                this.m_playerCityStep = CityStep.InnercityOver;
                if (Game.GetUIManager().IsWndOpen(PlayerLegionCityBattleWnd.NAME))
                {
                    if (nGAckCityChange.byType == 4)
                    {
                        Game.GetUIManager().CloseWnd(PlayerLegionCityBattleWnd.NAME, false);
                        Game.GetUIManager().OpenWnd(LeagueEndTypeWnd.NAME, true, false, string.Format("{0}{1}", Game.GetLanguageByKey(DBStore.instance.getGuildBattleCity(nGAckCityChange.byCityId).CityNameLangId), Game.GetLanguageByKey("GuildBattleTitle00048")), EUILayer.MaxLayer);
                        LeagueFightProxy.updateItemCallback1 = new ErrorCodeWnd.Callback(LeagueFightProxy.SendReqSelfInfo);
                        LeagueFightProxy.m_cityType = CityType.Innercity;
                    }
                    else
                    {
                        Game.GetUIManager().CloseWnd(PlayerLegionCityBattleWnd.NAME, false);
                        Game.GetUIManager().OpenWnd(LeagueEndTypeWnd.NAME, true, false, string.Format("{0}{1}", Game.GetLanguageByKey(DBStore.instance.getGuildBattleCity(nGAckCityChange.byCityId).CityNameLangId), Game.GetLanguageByKey("GuildBattleTitle00047")), EUILayer.MaxLayer);
                        LeagueFightProxy.updateItemCallback1 = new ErrorCodeWnd.Callback(LeagueFightProxy.SendReqSelfInfo);
                        LeagueFightProxy.m_cityType = CityType.Innercity;
                    }
                }
                else if (Game.GetUIManager().IsWndOpen(GuildWarMainWnd.NAME))
                {
                    LeagueFightProxy.SendReqSelfInfo();
                }
            }
            else if (nGAckCityChange.byStepAfter == 0)
            {
                this.m_playerCityStep = CityStep.Close;
                if (Game.GetUIManager().IsWndOpen(PlayerLegionCityBattleWnd.NAME))
                {
                    if (nGAckCityChange.byType == 4)
                    {
                        Game.GetUIManager().CloseWnd(PlayerLegionCityBattleWnd.NAME, false);
                        Game.GetUIManager().OpenWnd(LeagueEndTypeWnd.NAME, true, false, string.Format("{0}{1}", Game.GetLanguageByKey(DBStore.instance.getGuildBattleCity(nGAckCityChange.byCityId).CityNameLangId), Game.GetLanguageByKey("GuildBattleTitle00048")), EUILayer.MaxLayer);
                        LeagueFightProxy.updateItemCallback1 = new ErrorCodeWnd.Callback(LeagueFightProxy.SendReqSelfInfo);
                        LeagueFightProxy.m_cityType = CityType.Innercity;
                    }
                    else
                    {
                        Game.GetUIManager().CloseWnd(PlayerLegionCityBattleWnd.NAME, false);
                        Game.GetUIManager().OpenWnd(LeagueEndTypeWnd.NAME, true, false, string.Format("{0}{1}", Game.GetLanguageByKey(DBStore.instance.getGuildBattleCity(nGAckCityChange.byCityId).CityNameLangId), Game.GetLanguageByKey("GuildBattleTitle00047")), EUILayer.MaxLayer);
                        LeagueFightProxy.updateItemCallback1 = new ErrorCodeWnd.Callback(LeagueFightProxy.SendReqSelfInfo);
                        LeagueFightProxy.m_cityType = CityType.Innercity;
                    }
                }
                else if (Game.GetUIManager().IsWndOpen(GuildWarMainWnd.NAME))
                {
                    LeagueFightProxy.SendReqSelfInfo();
                }
            }
            break;
        case 2:
            // Countdown to inner fight. The step changes only when the battle window is open; the
            // inner city is then requested for the player's own city, cast down to the byte the
            // request takes.
            if (nGAckCityChange.byStepAfter == 3)
            {
                if (Game.GetUIManager().IsWndOpen(PlayerLegionCityBattleWnd.NAME))
                {
                    this.m_playerCityStep = CityStep.Innercity;
                    LeagueFightProxy.SendReqInnerCityInfo((byte)this.m_byCityId);
                }
            }
            else if (nGAckCityChange.byStepAfter == 0)
            {
                this.m_playerCityStep = CityStep.Close;
                if (Game.GetUIManager().IsWndOpen(PlayerLegionCityBattleWnd.NAME))
                {
                    if (nGAckCityChange.byType == 4)
                    {
                        Game.GetUIManager().CloseWnd(PlayerLegionCityBattleWnd.NAME, false);
                        Game.GetUIManager().OpenWnd(LeagueEndTypeWnd.NAME, true, false, string.Format("{0}{1}", Game.GetLanguageByKey(DBStore.instance.getGuildBattleCity(nGAckCityChange.byCityId).CityNameLangId), Game.GetLanguageByKey("GuildBattleTitle00048")), EUILayer.MaxLayer);
                        LeagueFightProxy.updateItemCallback1 = new ErrorCodeWnd.Callback(LeagueFightProxy.SendReqSelfInfo);
                        LeagueFightProxy.m_cityType = CityType.Innercity;
                    }
                    else
                    {
                        Game.GetUIManager().CloseWnd(PlayerLegionCityBattleWnd.NAME, false);
                        Game.GetUIManager().OpenWnd(LeagueEndTypeWnd.NAME, true, false, string.Format("{0}{1}", Game.GetLanguageByKey(DBStore.instance.getGuildBattleCity(nGAckCityChange.byCityId).CityNameLangId), Game.GetLanguageByKey("GuildBattleTitle00047")), EUILayer.MaxLayer);
                        LeagueFightProxy.updateItemCallback1 = new ErrorCodeWnd.Callback(LeagueFightProxy.SendReqSelfInfo);
                        LeagueFightProxy.m_cityType = CityType.Innercity;
                    }
                }
                else if (Game.GetUIManager().IsWndOpen(GuildWarMainWnd.NAME))
                {
                    LeagueFightProxy.SendReqSelfInfo();
                }
            }
            else if (nGAckCityChange.byStepAfter == 4)
            {
                this.m_playerCityStep = CityStep.InnercityOver;
                if (Game.GetUIManager().IsWndOpen(PlayerLegionCityBattleWnd.NAME))
                {
                    if (nGAckCityChange.byType == 4)
                    {
                        Game.GetUIManager().CloseWnd(PlayerLegionCityBattleWnd.NAME, false);
                        Game.GetUIManager().OpenWnd(LeagueEndTypeWnd.NAME, true, false, string.Format("{0}{1}", Game.GetLanguageByKey(DBStore.instance.getGuildBattleCity(nGAckCityChange.byCityId).CityNameLangId), Game.GetLanguageByKey("GuildBattleTitle00048")), EUILayer.MaxLayer);
                        LeagueFightProxy.updateItemCallback1 = new ErrorCodeWnd.Callback(LeagueFightProxy.SendReqSelfInfo);
                        LeagueFightProxy.m_cityType = CityType.Innercity;
                    }
                    else
                    {
                        Game.GetUIManager().CloseWnd(PlayerLegionCityBattleWnd.NAME, false);
                        Game.GetUIManager().OpenWnd(LeagueEndTypeWnd.NAME, true, false, string.Format("{0}{1}", Game.GetLanguageByKey(DBStore.instance.getGuildBattleCity(nGAckCityChange.byCityId).CityNameLangId), Game.GetLanguageByKey("GuildBattleTitle00047")), EUILayer.MaxLayer);
                        LeagueFightProxy.updateItemCallback1 = new ErrorCodeWnd.Callback(LeagueFightProxy.SendReqSelfInfo);
                        LeagueFightProxy.m_cityType = CityType.Innercity;
                    }
                }
                else if (Game.GetUIManager().IsWndOpen(GuildWarMainWnd.NAME))
                {
                    LeagueFightProxy.SendReqSelfInfo();
                }
            }
            break;
        }
        this.SendNotification(56097, null);
    }
    /// <summary>
    /// The history list is rebuilt on each reply, so old entries do not carry over. Each strName is
    /// split on ':' into parts, for example "a:b" gives ["a","b"]. Views index those parts.
    /// </summary>
    private void HandleFightHistory(NetEventData data)
    {
        NGAckFightHistory nGAckFightHistory = new NGAckFightHistory();
        MemoryStream memoryStream = new MemoryStream();
        memoryStream.Write(data.buf, 0, data.len);
        memoryStream.Seek(0L, SeekOrigin.Begin);
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        nGAckFightHistory = (protocolSerializer.Deserialize(memoryStream, null, typeof(NGAckFightHistory)) as NGAckFightHistory);
        this.m_FightHistory = nGAckFightHistory;
        this.m_fightLogList = new List<FightHistoryInfo>();
        if (nGAckFightHistory.wHistory.Count > 0)
        {
            for (int i = 0; i < nGAckFightHistory.wHistory.Count; i++)
            {
                FightHistoryInfo fightHistoryInfo = new FightHistoryInfo();
                fightHistoryInfo.byType = nGAckFightHistory.wHistory[i].byType;
                fightHistoryInfo.ctime = nGAckFightHistory.wHistory[i].ctime;
                fightHistoryInfo.strName = nGAckFightHistory.wHistory[i].strName.Split(new char[]
                {
                    ':'
                });
                this.m_fightLogList.Add(fightHistoryInfo);
            }
        }
        this.SendNotification(56099, null);
    }
    /// <summary>
    /// Success reply to a distribution. The store is requested again, so its reply replaces
    /// leagueStore and sends 56101.
    /// </summary>
    private void HandleLeagueStoreDistribute(NetEventData data)
    {
        LeagueFightProxy.SendReqLeagueStore();
    }
    /// <summary>
    /// Builds a fresh rank page, keeping the first entry for each dwId and dropping later
    /// duplicates. Entries are sorted by SortRankInfo, and the kept IDs are sent on for more data.
    /// Type 0 asks for lobby info, and type 2 asks for show info with session 56066. Both replies
    /// fill the same rank list and each sends 56105, so type 2 can reach listeners more than once.
    /// </summary>
    private void HandleLeagueFightRank(NetEventData data)
    {
        NGAckLeagueFightRank nGAckLeagueFightRank = new NGAckLeagueFightRank();
        MemoryStream memoryStream = new MemoryStream();
        memoryStream.Write(data.buf, 0, data.len);
        memoryStream.Seek(0L, SeekOrigin.Begin);
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        nGAckLeagueFightRank = (protocolSerializer.Deserialize(memoryStream, null, typeof(NGAckLeagueFightRank)) as NGAckLeagueFightRank);
        this.m_leagueFightRank = nGAckLeagueFightRank;
        this.m_NEWLeagueFightRank = new LeagueFightRankData();
        this.m_NEWLeagueFightRank.byType = nGAckLeagueFightRank.byType;
        this.m_NEWLeagueFightRank.dwMaxPage = nGAckLeagueFightRank.dwMaxPage;
        this.m_NEWLeagueFightRank.dwPage = nGAckLeagueFightRank.dwPage;
        List<uint> list = new List<uint>();
        bool flag = false;
        for (int i = 0; i < nGAckLeagueFightRank.wRank.Count; i++)
        {
            flag = false;
            RankInfoData rankInfoData = new RankInfoData();
            rankInfoData.dwId = nGAckLeagueFightRank.wRank[i].dwId;
            rankInfoData.dwRank = nGAckLeagueFightRank.wRank[i].dwRank;
            rankInfoData.dwScore = nGAckLeagueFightRank.wRank[i].dwScore;
            rankInfoData.wName = nGAckLeagueFightRank.wRank[i].wName;
            rankInfoData.dwLeaugeId = nGAckLeagueFightRank.wRank[i].dwLeaugeId;
            for (int j = 0; j < this.m_NEWLeagueFightRank.rankInfoList.Count; j++)
            {
                if (this.m_NEWLeagueFightRank.rankInfoList[j].dwId == nGAckLeagueFightRank.wRank[i].dwId)
                {
                    flag = true;
                }
            }
            if (!flag)
            {
                this.m_NEWLeagueFightRank.rankInfoList.Add(rankInfoData);
                list.Add(nGAckLeagueFightRank.wRank[i].dwId);
            }
        }
        // SortRankInfo puts larger dwRank first. Example: ranks 1, 3, 2 end up as 3, 2, 1.
        this.m_NEWLeagueFightRank.rankInfoList.Sort(new Comparison<RankInfoData>(this.SortRankInfo));
        if (nGAckLeagueFightRank.byType == 0)
        {
            LeagueFightProxy.SendReqLeagueLobbyInfoOther(list);
        }
        if (nGAckLeagueFightRank.byType == 2)
        {
            CampProxy.SendRolesShowInfo(list, 56066u);
        }
        this.AllRankMemberInfo(nGAckLeagueFightRank);
        // Only type 1 sends 56105 from here, because the other types send it once their follow-up
        // replies arrive. In One mode type 1 notifies at once. In All mode it asks for the next
        // page until dwPage equals dwMaxPage. Example: dwMaxPage 2 gives requests for pages 0, 1
        // and 2 and a single 56105 after page 2.
        if (LeagueFightProxy.listType == SendListType.One)
        {
            if (nGAckLeagueFightRank.byType == 1)
            {
                this.SendNotification(56105, null);
                return;
            }
        }
        else if (LeagueFightProxy.listType == SendListType.All && nGAckLeagueFightRank.byType == 1)
        {
            if (nGAckLeagueFightRank.dwPage == nGAckLeagueFightRank.dwMaxPage)
            {
                if (nGAckLeagueFightRank.byType == 1)
                {
                    this.SendNotification(56105, null);
                    return;
                }
            }
            else
            {
                LeagueFightProxy.SendReqLeagueFightRank(nGAckLeagueFightRank.byType, nGAckLeagueFightRank.dwPage + 1u, SendListType.All);
            }
        }
    }
    /// <summary>
    /// Attaches lobby info to the current rank list. Type 0 entries match on dwId and type 2
    /// entries on dwLeaugeId; other types attach nothing. Listeners get 56105 every time.
    /// </summary>
    private void HandleLeagueLobbyInfoOther(NetEventData data)
    {
        NGAckLeagueLobbyInfoOther nGAckLeagueLobbyInfoOther = new NGAckLeagueLobbyInfoOther();
        MemoryStream memoryStream = new MemoryStream();
        memoryStream.Write(data.buf, 0, data.len);
        memoryStream.Seek(0L, SeekOrigin.Begin);
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        nGAckLeagueLobbyInfoOther = (protocolSerializer.Deserialize(memoryStream, null, typeof(NGAckLeagueLobbyInfoOther)) as NGAckLeagueLobbyInfoOther);
        if (this.m_NEWLeagueFightRank.byType == 0)
        {
            for (int i = 0; i < nGAckLeagueLobbyInfoOther.LeagueInfoList.Count; i++)
            {
                for (int j = 0; j < this.m_NEWLeagueFightRank.rankInfoList.Count; j++)
                {
                    if (nGAckLeagueLobbyInfoOther.LeagueInfoList[i].id == this.m_NEWLeagueFightRank.rankInfoList[j].dwId)
                    {
                        this.m_NEWLeagueFightRank.rankInfoList[j].lobbyInfo = nGAckLeagueLobbyInfoOther.LeagueInfoList[i];
                    }
                }
            }
        }
        if (this.m_NEWLeagueFightRank.byType == 2)
        {
            for (int k = 0; k < nGAckLeagueLobbyInfoOther.LeagueInfoList.Count; k++)
            {
                for (int l = 0; l < this.m_NEWLeagueFightRank.rankInfoList.Count; l++)
                {
                    if (nGAckLeagueLobbyInfoOther.LeagueInfoList[k].id == this.m_NEWLeagueFightRank.rankInfoList[l].dwLeaugeId)
                    {
                        this.m_NEWLeagueFightRank.rankInfoList[l].lobbyInfo = nGAckLeagueLobbyInfoOther.LeagueInfoList[k];
                    }
                }
            }
        }
        this.SendNotification(56105, null);
    }
    /// <summary>
    /// Success reply to SendReqAwardDefend; self info is requested again so the city state is
    /// reloaded.
    /// </summary>
    private void HandleAwardDefend(NetEventData data)
    {
        LeagueFightProxy.SendReqSelfInfo();
    }
    /// <summary>
    /// The request carries no body, so a null stream is sent.
    /// </summary>
    public static void SendReqSelfInfo()
    {
        Game.GetNetManager().SendProtocolToGS(null, 56065, 4);
    }
    public static void SendReqCityInfo(byte id)
    {
        NGReqCityInfo nGReqCityInfo = new NGReqCityInfo();
        nGReqCityInfo.byCityId = id;
        MemoryStream memoryStream = new MemoryStream();
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        protocolSerializer.Serialize(memoryStream, nGReqCityInfo);
        Game.GetNetManager().SendProtocolToGS(memoryStream, 56067, 4);
        nGReqCityInfo = null;
        protocolSerializer = null;
        memoryStream = null;
    }
    /// <summary>
    /// The request is saved in reqUserList before it is sent, so HandleMSG can send it again when a
    /// status or fight reply fails.
    /// </summary>
    public static void SendReqUserList(byte cityID, byte sPoint, byte byPage)
    {
        NGReqUserList nGReqUserList = new NGReqUserList();
        nGReqUserList.byCityId = cityID;
        nGReqUserList.byPage = byPage;
        nGReqUserList.byStrongPoint = sPoint;
        LeagueFightProxy.reqUserList = nGReqUserList;
        MemoryStream memoryStream = new MemoryStream();
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        protocolSerializer.Serialize(memoryStream, nGReqUserList);
        Game.GetNetManager().SendProtocolToGS(memoryStream, 56069, 4);
        nGReqUserList = null;
        protocolSerializer = null;
        memoryStream = null;
    }
    public static void SendReqInnerCityInfo(byte cityID)
    {
        NGReqInnerCityInfo nGReqInnerCityInfo = new NGReqInnerCityInfo();
        nGReqInnerCityInfo.byCityId = cityID;
        MemoryStream memoryStream = new MemoryStream();
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        protocolSerializer.Serialize(memoryStream, nGReqInnerCityInfo);
        Game.GetNetManager().SendProtocolToGS(memoryStream, 56071, 4);
        nGReqInnerCityInfo = null;
        protocolSerializer = null;
        memoryStream = null;
    }
    /// <summary>
    /// Success comes back as 56091 and leads to HandleUserStatueInfo. A failure sends the last
    /// user-list request again.
    /// </summary>
    public static void SendReqUserStatueInfo(byte cityID, byte sPoint, byte type, byte byUseItem = 0)
    {
        NGReqUserStatueInfo nGReqUserStatueInfo = new NGReqUserStatueInfo();
        nGReqUserStatueInfo.byCityId = cityID;
        nGReqUserStatueInfo.byStrongPointId = sPoint;
        nGReqUserStatueInfo.byType = type;
        nGReqUserStatueInfo.byUseItem = byUseItem;
        MemoryStream memoryStream = new MemoryStream();
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        protocolSerializer.Serialize(memoryStream, nGReqUserStatueInfo);
        Game.GetNetManager().SendProtocolToGS(memoryStream, 56090, 4);
        nGReqUserStatueInfo = null;
        protocolSerializer = null;
        memoryStream = null;
    }
    /// <summary>
    /// Success comes back as 56093 and leads to HandleFightTarget, which enters the battle scene.
    /// </summary>
    public static void SendReqFightTarget(byte byCityId, byte byCityStep, byte byStrongPointId, uint dwTargetUserId, uint dwTargetCopyId, uint dwMonsterId)
    {
        NGReqFightTarget nGReqFightTarget = new NGReqFightTarget();
        nGReqFightTarget.byCityId = byCityId;
        nGReqFightTarget.byCityStep = byCityStep;
        nGReqFightTarget.byStrongPointId = byStrongPointId;
        nGReqFightTarget.dwMonsterId = dwMonsterId;
        nGReqFightTarget.dwTargetCopyId = dwTargetCopyId;
        nGReqFightTarget.dwTargetUserId = dwTargetUserId;
        MemoryStream memoryStream = new MemoryStream();
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        protocolSerializer.Serialize(memoryStream, nGReqFightTarget);
        Game.GetNetManager().SendProtocolToGS(memoryStream, 56092, 4);
        nGReqFightTarget = null;
        protocolSerializer = null;
        memoryStream = null;
    }
    public static void SendReqFightHistory()
    {
        Game.GetNetManager().SendProtocolToGS(null, 56098, 4);
    }
    public static void SendReqLeagueStore()
    {
        Game.GetNetManager().SendProtocolToGS(null, 56100, 4);
    }
    public static void SendReqLeagueStoreDistribute(uint userId, uint goodsId, uint goodsCount)
    {
        NGReqLeagueStoreDistribute nGReqLeagueStoreDistribute = new NGReqLeagueStoreDistribute();
        nGReqLeagueStoreDistribute.dwUserId = userId;
        nGReqLeagueStoreDistribute.dwGoodsId = goodsId;
        nGReqLeagueStoreDistribute.dwGoodsCount = goodsCount;
        MemoryStream memoryStream = new MemoryStream();
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        protocolSerializer.Serialize(memoryStream, nGReqLeagueStoreDistribute);
        Game.GetNetManager().SendProtocolToGS(memoryStream, 56102, 4);
        nGReqLeagueStoreDistribute = null;
        protocolSerializer = null;
        memoryStream = null;
    }
    /// <summary>
    /// listtype is stored before the request is sent, so it describes whichever rank reply comes
    /// next. Only HandleLeagueFightRank passes All when it asks for the next page on its own.
    /// </summary>
    public static void SendReqLeagueFightRank(byte type, uint page, [Optional, DefaultParameterValue(LeagueFightProxy.SendListType.One)] SendListType listtype)
    {
        LeagueFightProxy.listType = listtype;
        NGReqLeagueFightRank nGReqLeagueFightRank = new NGReqLeagueFightRank();
        nGReqLeagueFightRank.byType = type;
        nGReqLeagueFightRank.dwPage = page;
        MemoryStream memoryStream = new MemoryStream();
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        protocolSerializer.Serialize(memoryStream, nGReqLeagueFightRank);
        Game.GetNetManager().SendProtocolToGS(memoryStream, 56104, 4);
        nGReqLeagueFightRank = null;
        protocolSerializer = null;
        memoryStream = null;
    }
    public static void SendReqLeaveCity()
    {
        Game.GetNetManager().SendProtocolToGS(null, 56106, 4);
    }
    public static void SendReqBuyAlive(byte byCityId, byte byUseItem = 0)
    {
        LFReqBuyAlive lFReqBuyAlive = new LFReqBuyAlive();
        lFReqBuyAlive.byCityId = byCityId;
        lFReqBuyAlive.byUseItem = byUseItem;
        MemoryStream memoryStream = new MemoryStream();
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        protocolSerializer.Serialize(memoryStream, lFReqBuyAlive);
        Game.GetNetManager().SendProtocolToGS(memoryStream, 56114, 4);
        lFReqBuyAlive = null;
        protocolSerializer = null;
        memoryStream = null;
    }
    /// <summary>
    /// The IDs are copied one by one into the request's own list; the caller's list is not changed.
    /// </summary>
    public static void SendReqLeagueLobbyInfoOther(List<uint> leagueId)
    {
        NGReqLeagueLobbyInfoOther nGReqLeagueLobbyInfoOther = new NGReqLeagueLobbyInfoOther();
        for (int i = 0; i < leagueId.Count; i++)
        {
            nGReqLeagueLobbyInfoOther.dwLeagueId.Add(leagueId[i]);
        }
        MemoryStream memoryStream = new MemoryStream();
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        protocolSerializer.Serialize(memoryStream, nGReqLeagueLobbyInfoOther);
        Game.GetNetManager().SendProtocolToGS(memoryStream, 52050, 4);
        nGReqLeagueLobbyInfoOther = null;
        protocolSerializer = null;
        memoryStream = null;
    }
    public static void SendReqAwardDefend(byte cityId)
    {
        NGLFReqAwardDefend nGLFReqAwardDefend = new NGLFReqAwardDefend();
        nGLFReqAwardDefend.byCityId = cityId;
        MemoryStream memoryStream = new MemoryStream();
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        protocolSerializer.Serialize(memoryStream, nGLFReqAwardDefend);
        Game.GetNetManager().SendProtocolToGS(memoryStream, 56116, 4);
        nGLFReqAwardDefend = null;
        protocolSerializer = null;
        memoryStream = null;
    }
    /// <summary>
    /// On page 0 the member list is rebuilt from a copy of the guild member page, with each score
    /// set to 0. Each page then writes dwScore into Rank for the members it contains, so a member
    /// absent from every page keeps 0. Matched members are also copied into the rank entries, and
    /// their league IDs are collected. Only type 2 uses those IDs, in a lobby-info request.
    /// </summary>
    private void AllRankMemberInfo(NGAckLeagueFightRank info)
    {
        if (info.dwPage == 0u)
        {
            this.m_allRankInfo.Clear();
            GuildProxy guildProxy = base.Facade.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
            List<GuildMember> guildMembers = new List<GuildMember>(guildProxy.guildMemberPages.data);
            for (int i = 0; i < guildMembers.Count; i++)
            {
                LeagueFightProxy.RankMemberInfo rankMemberInfo = new LeagueFightProxy.RankMemberInfo();
                rankMemberInfo.memberData = guildMembers[i];
                rankMemberInfo.Rank = 0u;
                this.m_allRankInfo.Add(rankMemberInfo);
            }
        }
        List<uint> list = new List<uint>();
        for (int j = 0; j < this.m_allRankInfo.Count; j++)
        {
            for (int k = 0; k < info.wRank.Count; k++)
            {
                if (this.m_allRankInfo[j].memberData.serverInfo.uid == info.wRank[k].dwId)
                {
                    this.m_allRankInfo[j].Rank = info.wRank[k].dwScore;
                }
            }
            for (int l = 0; l < this.m_NEWLeagueFightRank.rankInfoList.Count; l++)
            {
                if (this.m_allRankInfo[j].memberData.serverInfo.uid == this.m_NEWLeagueFightRank.rankInfoList[l].dwId)
                {
                    this.m_NEWLeagueFightRank.rankInfoList[l].memberData = this.m_allRankInfo[j].memberData;
                    list.Add(this.m_NEWLeagueFightRank.rankInfoList[l].dwLeaugeId);
                }
            }
        }
        if (info.byType == 2)
        {
            LeagueFightProxy.SendReqLeagueLobbyInfoOther(list);
        }
    }
    /// <summary>
    /// userInfoList is replaced, not merged, so it holds only the last page. Every user ID on the
    /// page goes into one show-info request tagged 56065.
    /// </summary>
    private void SetUserListData(NGAckUserList info)
    {
        this.m_userInfo = new UserInfoList();
        this.m_userInfo.byAttackOrDefend = info.byAttackOrDefend;
        this.m_userInfo.byCanStand = info.byCanStand;
        this.m_userInfo.byCityId = info.byCityId;
        this.m_userInfo.byMaxPage = info.byMaxPage;
        this.m_userInfo.byPage = info.byPage;
        this.m_userInfo.byStep = info.byStep;
        this.m_userInfo.byStrongPoint = info.byStrongPoint;
        this.m_userInfo.dwCopyNeedMoeny = info.dwCopyNeedMoeny;
        List<uint> list = new List<uint>();
        for (int i = 0; i < info.wUserList.Count; i++)
        {
            LeagueFightProxy.UserInfo userInfo = new LeagueFightProxy.UserInfo();
            userInfo.info = info.wUserList[i];
            this.m_userInfo.userInfo.Add(userInfo);
            list.Add(info.wUserList[i].dwUserId);
        }
        CampProxy.SendRolesShowInfo(list, 56065u);
    }
    /// <summary>
    /// Matches show info to players by roleId, first in the user list and then in the rank list
    /// when there is one. A role with no entry leaves the default show info in place.
    /// </summary>
    private void SetUserRolesListData(NGAckRolesShowInfo info)
    {
        for (int i = 0; i < this.m_userInfo.userInfo.Count; i++)
        {
            for (int j = 0; j < info.roles.Count; j++)
            {
                if (this.m_userInfo.userInfo[i].info.dwUserId == info.roles[j].roleId)
                {
                    this.m_userInfo.userInfo[i].showInfo = info.roles[j];
                }
            }
        }
        if (this.m_NEWLeagueFightRank != null && this.m_NEWLeagueFightRank.rankInfoList.Count > 0)
        {
            for (int k = 0; k < this.m_NEWLeagueFightRank.rankInfoList.Count; k++)
            {
                for (int l = 0; l < info.roles.Count; l++)
                {
                    if (this.m_NEWLeagueFightRank.rankInfoList[k].dwId == info.roles[l].roleId)
                    {
                        this.m_NEWLeagueFightRank.rankInfoList[k].showInfo = info.roles[l];
                    }
                }
            }
        }
    }
    /// <summary>
    /// The old timer is disposed before a new one-second timer is started; without that, old timers
    /// would keep counting the same field down.
    /// </summary>
    private void TimerCountdown()
    {
        if (this.reviveTimer != null)
        {
            this.reviveTimer.Dispose();
        }
        this.reviveTimer = new System.Timers.Timer();
        this.reviveTimer.Interval = 1000.0;
        this.reviveTimer.Elapsed += new ElapsedEventHandler(this.TimerTick);
        this.reviveTimer.Start();
    }
    /// <summary>
    /// System.Timers.Timer raises Elapsed on a thread-pool thread, so this runs away from the main
    /// thread. Each tick lowers the countdown by one, and the first tick at 0 stops the timer.
    /// Example: 3 takes ticks to 2, 1 and 0, and a fourth tick stops it.
    /// </summary>
    private void TimerTick(object sender, EventArgs e)
    {
        if (this.m_reviveTime > 0u)
        {
            this.m_reviveTime -= 1u;
            return;
        }
        this.m_reviveTime = 0u;
        this.reviveTimer.Stop();
    }
    /// <summary>
    /// Used as the Yes action after the gate step ends. It loads the scene with mode 2 and enters
    /// it once the fade-in ends.
    /// </summary>
    private void OpenInnercity()
    {
        LegionWarScene.mBol = 2;
        base.Facade.SendNotification(1245186, new TopLoadingWnd.SceneLoadingFadeInEnd(this.ToCampResSceneFadeInSceneLoadingEnd));
    }
    /// <summary>
    /// Byte IDs become ints before the subtraction, so the result cannot overflow. Example: a=2,
    /// b=5 gives 3, so a comes after b and IDs run from high to low.
    /// </summary>
    private int SortCity(STCityInfo a, STCityInfo b)
    {
        return b.byCityId - a.byCityId;
    }
    /// <summary>
    /// Unsigned subtraction cast to int gives a positive value when b ranks higher. Example: a=1,
    /// b=3 gives 2, so the larger rank comes first.
    /// </summary>
    private int SortRankInfo(LeagueFightProxy.RankInfoData a, LeagueFightProxy.RankInfoData b)
    {
        return (int)(b.dwRank - a.dwRank);
    }
    /// <summary>
    /// Rank holds the member's dwScore from the rank pages, not a rank position; it is 0 when no
    /// page has listed the member.
    /// </summary>
    public class RankMemberInfo
    {
        public GuildMember memberData = new GuildMember();
        public uint Rank;
    }
    public class LeagueFightRankData
    {
        public byte byType;
        public uint dwPage;
        public uint dwMaxPage;
        public List<RankInfoData> rankInfoList = new List<RankInfoData>();
    }
    /// <summary>
    /// A server rank entry plus three pieces filled in by later replies: lobbyInfo from
    /// HandleLeagueLobbyInfoOther, memberData from AllRankMemberInfo, and showInfo from
    /// SetUserRolesListData. Each starts as an empty object, so views never read null before those
    /// replies arrive.
    /// </summary>
    public class RankInfoData
    {
        public uint dwRank;
        public uint dwScore;
        public string wName = string.Empty;
        public uint dwId;
        public uint dwLeaugeId;
        public NGAckBattleLeagueLobbyInfo lobbyInfo = new NGAckBattleLeagueLobbyInfo();
        public GuildMember memberData = new GuildMember();
        public RoleShowInfo showInfo = new RoleShowInfo();
    }
    public class UserInfoList
    {
        public byte byCityId;
        public byte byStrongPoint;
        public byte byStep;
        public byte byAttackOrDefend;
        public byte byMaxPage;
        public byte byPage;
        public byte byCanStand;
        public uint dwCopyNeedMoeny;
        public List<UserInfo> userInfo = new List<UserInfo>();
    }
    /// <summary>
    /// Pairs the server's record for one user with the show info that arrives later. showInfo stays
    /// empty if the show-info reply has no entry for this user.
    /// </summary>
    public class UserInfo
    {
        public STLFUserInfo info = new STLFUserInfo();
        public RoleShowInfo showInfo = new RoleShowInfo();
    }
    /// <summary>
    /// strName holds the parts of the server name string after it is split on ':'.
    /// </summary>
    public class FightHistoryInfo
    {
        public byte byType;
        public string[] strName;
        public uint ctime;
    }
    public enum CityChange
    {
        Innercity = 1,
        NoStatus = 2,
        Occupation = 3,
        Failure = 4
    }
    /// <summary>
    /// The numbers match the byCityStep and byStepBefore/byStepAfter bytes from the server, which
    /// are cast straight to this type. SelectCity is set only on the client, when the player has no
    /// city.
    /// </summary>
    public enum CityStep
    {
        Close = 0,
        Gate = 1,
        InnerCountDown = 2,
        Innercity = 3,
        InnercityOver = 4,
        SelectCity = 99
    }
    public enum CityType
    {
        Gate = 1,
        Innercity = 2
    }
    public enum LeagueFightType
    {
        League = 0,
        personage = 1,
        personageAll = 2
    }
    /// <summary>
    /// One is the default. All is used when every rank page should be fetched before 56105 is sent.
    /// </summary>
    public enum SendListType
    {
        All = 0,
        One = 1
    }
}
