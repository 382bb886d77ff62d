/*
 * Keeps the client's copy of guild (league) state in step with the game server. The SendReq and
 * SenReq methods build request messages, serialize them with ProtocolSerializer and send them over
 * TCP through the net manager. Server replies come in through HandleMSG, which switches on the
 * message ID and calls a private handler. Each handler method acts only when the reply's error
 * number is zero: it deserializes the payload from data.buf, stores the result in a cached field
 * and raises a notification with the same ID so views can refresh. Several handlers chain further
 * requests; for example, a has-award reply always asks for lobby info, and most leader operations
 * ask for award state again. Many handlers read or write lobbyGuildInfo, so the lobby info must
 * have arrived before they run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CALNEREN.Interfaces;
using ProtoBuf;
using SanGuo.Protocol;
using UnityEngine;

/// <summary>
/// ListMSGInterests returns mListMSGInitersts, and HandleMSG has exactly one case for each of the
/// 21 IDs in that list, so adding an ID needs both an entry and a case.
/// </summary>
public class GuildProxy : NetProxy
{
    public static string NAME = "GuildProxy";

    /// <summary>
    /// NAME is passed to the base class as this proxy's registration name.
    /// </summary>
    public GuildProxy()
        : base(NAME)
    {
    }

    /// <summary>
    /// Guild list pages keyed by page number. HandleGuildList adds or overwrites the entry for each
    /// page it receives. SendReqGuildList sends the stored version of a page back, or 0 when that
    /// page has never arrived.
    /// </summary>
    public Dictionary<uint, NGAckLeagueList> guildPages = new Dictionary<uint, NGAckLeagueList>();
    /// <summary>
    /// Taken from the most recent guild list reply, whatever page it carried.
    /// </summary>
    public uint totalPage;
    /// <summary>
    /// Set together with mStore and dwOpenCountDown by HandleHasAward from the NGAckHasAward reply.
    /// </summary>
    public uint mHasAward;
    public uint mStore;
    public uint dwOpenCountDown;
    /// <summary>
    /// Member pages keyed by page number. Each member list reply replaces or adds the entry for its
    /// page.
    /// </summary>
    public Dictionary<uint, GuildMemberInfo> guildMemberPagesDic = new Dictionary<uint, GuildMemberInfo>();
    /// <summary>
    /// The member page received most recently. HandleMemberStatus and HandleLeagueDonate update
    /// members only on this page, so members on other cached pages keep older values.
    /// </summary>
    public GuildMemberInfo guildMemberPages;
    /// <summary>
    /// Operation code of the last leader operation reply. It stays set until the next such reply,
    /// and each lobby info reply checks it to decide whether to request member page 0 again.
    /// </summary>
    uint OPID;
    /// <summary>
    /// Every ID here has a matching case in HandleMSG.
    /// </summary>
    private List<int> mListMSGInitersts = new List<int>()
    {
        (int)MSGID.NG_RESP_LEAGUE_LIST,
        (int)MSGID.NG_RESP_CREATE_LEAGUE,
        (int)MSGID.NG_RESP_PRO_LEAGUE_LIST,
        (int)MSGID.NG_RESP_FIND_LEAGUE,
        (int)MSGID.NG_RESP_LEAGUE_INFO,
        (int)MSGID.NG_RESP_LEAGUE_LOBBY_INFO,
        (int)MSGID.NG_RESP_LEAGUE_MEMBER_LIST,
        (int)MSGID.NG_RESP_LEAGUE_APPLY_LIST,
        (int)MSGID.NG_RESP_LEAGUE_LOG_LIST,
        (int)MSGID.NG_RESP_APPLY_LIST,
        (int)MSGID.NG_RESP_LEAGUE_MEMBER_OP,
        (int)MSGID.NG_RESP_LEAGUE_LEADER_OP,
        (int)MSGID.NG_RESP_LEAGUE_DONATE,
        (int)MSGID.NG_RESP_LEAGUE_FLAG,
        (int)MSGID.NG_ACK_ROLES_FORMINFO,
        (int)MSGID.NG_RESP_CHANGE_NAME,
        (int)MSGID.NG_NTY_WATCH_ONLINE_STATE,
        (int)MSGID.NG_RESP_WATCH_ONLINE_STATE,
        (int)MSGID.NG_NTY_STATUS,
        ((int)MSGID.NG_RESP_OUT_LEAGUE),
        (int)MSGID.NG_ACK_HAS_AWARD,
    };
    /// <summary>
    /// One page of guild members. Each server record is wrapped together with role flags that are
    /// worked out from lobbyGuildInfo when the page arrives.
    /// </summary>
    public class GuildMemberInfo
    {
        public class GuildMemberData
        {
            public NGTLeagueMember serverInfo;
            /// <summary>
            /// True when the member's uid equals the lobby leaderID. tleader is true when the uid
            /// appears among the lobby tleaders' tuid values. Both flags reflect lobbyGuildInfo as
            /// it was when the page was built, not later changes.
            /// </summary>
            public bool colonel;
            public bool tleader;
        }

        public uint page;
        public uint totalPage;
        /// <summary>
        /// Copied from the member list reply, together with page and totalPage.
        /// </summary>
        public ulong version;
        public List<GuildMemberData> data = new List<GuildMemberData>();
    }
    public NGAckProLeagueList proGuildList;                       // 推荐军团列表
    public NGAckLeagueInfo mainGuildInfo;                         //总览军团信息
    public GuildLobbyData lobbyGuildInfo;                         //大厅军团信息
    public NGTRoleFormInfo arenaApponent;                         //军团战对手的阵容
    public NGAckLeagueApplyList guildApplyListInfo;               //军团申请列表
    public NGAckLeagueLogList guildLogListInfo;                   //军团记录列表
    /// <summary>
    /// Log entries grouped by their day string. SortGuildLog builds a new dictionary from scratch
    /// on every log list reply.
    /// </summary>
    public Dictionary<string, List<LeagueLog>> leagueLogDic;
    /// <summary>
    /// Flat copy of an NGTLeagueLog, plus a day string that serves as the grouping key.
    /// </summary>
    public class LeagueLog
    {
        public uint uid;
        public string name;
        public uint type;
        public uint params1;
        public uint params2;
        public uint params3;
        public uint params4;
        public uint ctime;
        public string day;//按天纬度

        public LeagueLog(NGTLeagueLog data)
        {
            this.uid = data.uid;
            this.name = data.name;
            this.type = data.type;
            this.params1 = data.params1;
            this.params2 = data.params2;
            this.params3 = data.params3;
            this.params4 = data.params4;
            this.ctime = data.ctime;
            // The server timestamp is converted with CommonDefine.SeverTimeCDate and formatted
            // with ToLongDateString. The result uses the current culture's long date format, so
            // every entry from the same calendar date gets the same key.
            DateTime dt = CommonDefine.SeverTimeCDate(this.ctime);
            day = dt.ToLongDateString().ToString();
        }

        /// <summary>
        /// Leaves day null. A Dictionary throws on a null key, so an instance made this way cannot
        /// be grouped by SortGuildLog.
        /// </summary>
        public LeagueLog() { }
    }

    /// <summary>
    /// The guild IDs the player has applied to. The list is replaced as a whole by each apply list
    /// reply and is null until the first one arrives.
    /// </summary>
    public List<uint> applyGuildList;                             //申请过的军团id

    /// <summary>
    /// Returns the same list instance on every call.
    /// </summary>
    public override System.Collections.Generic.IList<int> ListMSGInterests()
    {
        return mListMSGInitersts;
    }
    public override void HandleMSG(INotification notification)
    {
        // The body is cast with as, so a notification whose body is not a NetEventData is dropped
        // before the switch.
        NetEventData eventData = notification.Body as NetEventData;
        if(eventData == null)
        {
            return;
        }

        switch(notification.ID)
        {
            //军团列表
            case (int)MSGID.NG_RESP_LEAGUE_LIST:
                {
                    HandleGuildList(eventData);
                }
                break;

            //创建军团
            case (int)MSGID.NG_RESP_CREATE_LEAGUE:
                {
                    // This reply's payload is not parsed. Only success is forwarded, as a
                    // notification with no body.
                    if(eventData.head.uMsgErrno == 0)
                    {
                        SendNotification((int)MSGID.NG_RESP_CREATE_LEAGUE);
                    }
                }
                break;

            //推荐军团列表
            case (int)MSGID.NG_RESP_PRO_LEAGUE_LIST:
                {
                    HandleProGuildList(eventData);
                }
                break;

            //查找军团列表
            case (int)MSGID.NG_RESP_FIND_LEAGUE:
                {
                    HandleFindGuidList(eventData);
                }
                //军团总览信息
                break;
            case (int)MSGID.NG_RESP_LEAGUE_INFO:
                {
                    HandleMainGuildInfo(eventData);
                }
                break;

            //大厅信息
            case (int)MSGID.NG_RESP_LEAGUE_LOBBY_INFO:
                {
                    HandleLobbyGuildInfo(eventData);
                }
                break;

            //军团成员列表
            case (int)MSGID.NG_RESP_LEAGUE_MEMBER_LIST:
                {
                    HandleGuildMemberList(eventData);
                }
                break;

            //军团申请列表
            case (int)MSGID.NG_RESP_LEAGUE_APPLY_LIST:
                {
                    HandleGuildApplyList(eventData);
                }
                break;

            //军团记录列表
            case (int)MSGID.NG_RESP_LEAGUE_LOG_LIST:
                {
                    HandleGuildLogList(eventData);
                }
                break;
            //玩家返回军团申请列表
            case (int)MSGID.NG_RESP_APPLY_LIST:
                {
                    HandleUserLeagueApplyList(eventData);
                }
                break;

            //军团成员操作请求
            case (int)MSGID.NG_RESP_LEAGUE_MEMBER_OP:
                {
                    HandleGuildMemberOP(eventData);
                }
                break;

            //军团团长操作请求
            case (int)MSGID.NG_RESP_LEAGUE_LEADER_OP:
                {
                    HandleGuildLeaderOP(eventData);
                }
                break;

            //军团捐献
            case (int)MSGID.NG_RESP_LEAGUE_DONATE:
                {
                    HandleLeagueDonate(eventData);
                }
                break;

            //军团发布公告
            case (int)MSGID.NG_RESP_LEAGUE_FLAG:
                {
                    HandleLeagueFlag(eventData);
                }
                break;

            //查找对手
            case (int)MSGID.NG_ACK_ROLES_FORMINFO:
                {
                    this.HandleAckRolesFormInfo(eventData);
                }
                break;

            //修改军团名称
            case (int)MSGID.NG_RESP_CHANGE_NAME:
                {
                    this.HandleLeagueName(eventData);
                }
                break;

            //通知
            case (int)MSGID.NG_NTY_WATCH_ONLINE_STATE:
                {
                    this.HandleLeagueBroad(eventData);
                }
                break;

            //监控成员状态
            case (int)MSGID.NG_RESP_WATCH_ONLINE_STATE:
                {
                    this.HandleMemberStatus(eventData);
                }
                break;

            // Forwards the status notification without checking the error number, then asks for
            // award state. The award reply in turn requests lobby info, so a status push refreshes
            // both.
            case (int)MSGID.NG_NTY_STATUS:
                {
                    SendNotification((int)MSGID.NG_NTY_STATUS);
                    SendReqHasAward();
                }
                break;

            case ((int)MSGID.NG_RESP_OUT_LEAGUE):
                {
                    // On success, clears the chat proxy's guild notification lists before telling
                    // views that the player has left.
                    if(eventData.head.uMsgErrno == 0)
                    {
                        ChatProxy chatProxy = Facade.RetrieveProxy(ChatProxy.NAME) as ChatProxy;
                        chatProxy.RemovemGSTNotifyChatListAll();

                        SendNotification((int)MSGID.NG_RESP_OUT_LEAGUE);
                    }
                }
                break;

            case (int)MSGID.NG_ACK_HAS_AWARD:
                {
                    HandleHasAward(eventData);
                }
                break;
        }
    }

    /// <summary> 返回是否可领取每日奖励 </summary>
    private void HandleHasAward(NetEventData data)
    {
        if(data.head.uMsgErrno == 0)
        {
            // Every handler follows the same read pattern. The payload is copied into a
            // MemoryStream and rewound with Seek, because Write leaves the position at the end and
            // the reader would otherwise find nothing. The object created here is then replaced by
            // the one Deserialize returns.
            NGAckHasAward msg = new NGAckHasAward();
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer reader = new ProtocolSerializer();
            msg = reader.Deserialize(stream, null, typeof(NGAckHasAward)) as NGAckHasAward;

            ChatProxy chatProxy = Facade.RetrieveProxy(ChatProxy.NAME) as ChatProxy;
            // The server time at receipt is stored in ChatProxy next to the countdown, which is
            // cast from uint to int.
            chatProxy.mLeagueFightOpenMainLessTime = (uint)Game.GetTimeManager().serverTime;
            chatProxy.mLeagueFightLessTime = (int)msg.dwOpenCountDown;

            mHasAward = msg.award;
            mStore = msg.store;
            dwOpenCountDown = msg.dwOpenCountDown;
            // Every successful award reply requests lobby info. That is why award requests made
            // after leader operations also end up refreshing lobbyGuildInfo.
            SendReqLobbyGuildInfo();
            // Sent through the Facade after the cached award fields have been updated, so red
            // point listeners read the new values.
            Facade.SendNotification((int)MSGID.NG_UPDATE_RED_POINT);
        }
    }

    /// <summary> 返回团员在线状态 </summary>
    private void HandleMemberStatus(NetEventData data)
    {
        if(data.head.uMsgErrno == 0)
        {
            NGNtyOnlinStatus msg = new NGNtyOnlinStatus();
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer reader = new ProtocolSerializer();
            msg = reader.Deserialize(stream, null, typeof(NGNtyOnlinStatus)) as NGNtyOnlinStatus;

            // An empty users list changes nothing and sends no notification. This handler needs
            // guildMemberPages to have been set by an earlier member list reply. The matching is a
            // scan of users × members on the current page only.
            if(msg.users.Count > 0)
            {
                for(int i = 0; i < msg.users.Count; ++i)
                {
                    for(int j = 0; j < guildMemberPages.data.Count; ++j)
                    {
                        if(guildMemberPages.data[j].serverInfo.uid == msg.users[i].id)
                        {
                            // The count is truncated to a byte, so only its low 8 bits are kept;
                            // for example, 300 becomes 44.
                            guildMemberPages.data[j].serverInfo.status = (byte)msg.users[i].count;
                        }
                    }
                }
                SendNotification((int)(MSGID.NG_RESP_WATCH_ONLINE_STATE));
            }
        }
    }

    /// <summary>返回军团徽章的请求</summary>
    private void HandleLeagueFlag(NetEventData data)
    {
        if(data.head.uMsgErrno == 0)
        {
            // The values come from the flag field stored by SendReqChangeLeagueFlag, not from the
            // reply, so the reply only confirms the change. decorate maps to badge and dcolor to
            // badgeColor. If two changes are in flight, the flag sent last is the one applied.
            lobbyGuildInfo.serverInfo.leagueFlag.badge = flag.decorate;
            lobbyGuildInfo.serverInfo.leagueFlag.badgeColor = flag.dcolor;
            lobbyGuildInfo.serverInfo.leagueFlag.color = flag.color;
            lobbyGuildInfo.serverInfo.leagueFlag.shape = flag.shape;
            SendNotification((int)MSGID.NG_RESP_LEAGUE_FLAG);
        }
    }
    /// <summary>
    /// 返回军团名称
    /// </summary>
    /// <param name="data"></param>
    private void HandleLeagueName(NetEventData data)
    {
        if(data.head.uMsgErrno == 0)
        {
            NGAckChangeLeagueName s2c = new NGAckChangeLeagueName();
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer reader = new ProtocolSerializer();
            s2c = reader.Deserialize(stream, null, typeof(NGAckChangeLeagueName)) as NGAckChangeLeagueName;

            // Only the lobby copy of the name is updated; mainGuildInfo and the cached list pages
            // keep the old name until they are fetched again.
            lobbyGuildInfo.serverInfo.name = s2c.name;
            SendNotification((int)MSGID.NG_RESP_CHANGE_NAME);
        }
    }

    /// <summary>
    /// 返回军团广播信息
    /// </summary>
    /// <param name="data"></param>
    private void HandleLeagueBroad(NetEventData data)
    {
        if(data.head.uMsgErrno == 0)
        {
            // The reply to this ID carries the guild broadcast text. The handler stores it in the
            // lobby info, raises the same ID again and posts the localized GuildLog16 text as a
            // chat message.
            NGAcKLeagueSetBroad s2c = new NGAcKLeagueSetBroad();

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer reader = new ProtocolSerializer();
            s2c = reader.Deserialize(stream, null, typeof(NGAcKLeagueSetBroad)) as NGAcKLeagueSetBroad;
            lobbyGuildInfo.serverInfo.broad = s2c.broad;
            SendNotification((int)MSGID.NG_NTY_WATCH_ONLINE_STATE);

            Facade.SendNotification(NetProxy.RECIEVE_CHAT_MESSAGE,
                string.Format(Game.GetLanguageByKey("GuildLog16")));
        }
    }

    /// <summary>
    /// 军团捐献请求
    /// </summary>
    /// <param name="data"></param>
    private void HandleLeagueDonate(NetEventData data)
    {
        if(data.head.uMsgErrno == 0)
        {
            NGAckLeagueDonate s2c = new NGAckLeagueDonate();

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer reader = new ProtocolSerializer();
            s2c = reader.Deserialize(stream, null, typeof(NGAckLeagueDonate)) as NGAckLeagueDonate;
            // The old position is compared with the new one before the fields below overwrite it.
            // When they differ, the upgrade window opens with ENUM_UPGRADE_TYPE.GUILD_UPGRADE, the
            // old position and the new position joined by underscores. For example, positions 2 →
            // 3 give GUILD_UPGRADE's text followed by _2_3.
            if (lobbyGuildInfo.serverInfo.oposition != s2c.oposition)
            {
              string para = ENUM_UPGRADE_TYPE.GUILD_UPGRADE
                + "_" + lobbyGuildInfo.serverInfo.oposition + "_" + s2c.oposition;
              Game.GetUIManager().OpenWnd(UpgradeWnd.NAME, true, false, para);
            }
            lobbyGuildInfo.serverInfo.money = s2c.money;
            lobbyGuildInfo.serverInfo.exp = s2c.exp;
            lobbyGuildInfo.serverInfo.level = s2c.level;
            lobbyGuildInfo.serverInfo.gongExp = s2c.gong_Exp;
            lobbyGuildInfo.serverInfo.oposition = s2c.oposition;
            // The donation sums go into mainGuildInfo, so a donate reply needs both mainGuildInfo
            // and lobbyGuildInfo to be loaded.
            mainGuildInfo.donateGoldNum = s2c.goldSum;
            mainGuildInfo.donateCoinNum = s2c.coinSum;
            PlayerProxy playerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            // The player's own row is found by userID on the current member page only. Its contrib
            // value is set to the reply's gong_Exp, the same value that was written to the lobby
            // gongExp.
            for(int i = 0; i < guildMemberPages.data.Count; ++i)
            {
                if(guildMemberPages.data[i].serverInfo.uid == playerProxy.playerBaseInfo.userID)
                {
                    guildMemberPages.data[i].serverInfo.contrib = s2c.gong_Exp;
                    guildMemberPages.data[i].serverInfo.oposition = s2c.oposition;
                }
            }
            SendNotification((int)MSGID.NG_RESP_LEAGUE_DONATE);
        }
    }

    /// <summary>
    /// 返回军团成员操作
    /// </summary>
    /// <param name="data"></param>
    private void HandleGuildMemberOP(NetEventData data)
    {
        if(data.head.uMsgErrno == 0)
        {
            NGAckLeagueMemberOP s2c = new NGAckLeagueMemberOP();

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer reader = new ProtocolSerializer();
            s2c = reader.Deserialize(stream, null, typeof(NGAckLeagueMemberOP)) as NGAckLeagueMemberOP;
            // Leaving drops the lobby info and clears the guild chat lists. Handlers that read
            // lobbyGuildInfo need a new lobby reply before they run again.
            if(s2c.operation == (uint)NGEnumLeagueMemberOP.NG_LEAGUEOP_LEAVE)//离开军团
            {
                lobbyGuildInfo = null;

                ChatProxy chatProxy = Facade.RetrieveProxy(ChatProxy.NAME) as ChatProxy;
                chatProxy.RemovemGSTNotifyChatListAll();
            }
            // When the operation is NG_LEAGUEOP_RECEIVE, award state is requested again, which
            // leads through the award reply to a lobby refresh.
            if(s2c.operation == (uint)NGEnumLeagueMemberOP.NG_LEAGUEOP_RECEIVE)
            {
                SendReqHasAward();
            }

            // The whole reply object is passed as the notification body, so listeners can read the
            // operation themselves.
            SendNotification((int)MSGID.NG_RESP_LEAGUE_MEMBER_OP, s2c);
        }
    }

    /// <summary>
    /// 返回军团长操作
    /// </summary>
    /// <param name="data"></param>
    private void HandleGuildLeaderOP(NetEventData data)
    {
        if(data.head.uMsgErrno == 0)
        {
            NGAckLeagueLeaderOP s2c = new NGAckLeagueLeaderOP();
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer reader = new ProtocolSerializer();
            s2c = reader.Deserialize(stream, null, typeof(NGAckLeagueLeaderOP)) as NGAckLeagueLeaderOP;
            // OPID is stored before the follow-up requests are sent, so that the lobby reply
            // triggered through the award reply can see which operation caused it.
            OPID = s2c.operation;
            // Operation codes without a case here only update OPID and send the notification.
            switch((uint)s2c.operation)
            {
                case (uint)NGEnumLeaderOP.NG_LEADEROP_AUTO:
                    {
                        SendReqHasAward();
                        SendReqGuildApplyList();
                    }
                    break;

                // 处理团员申请
                case (uint)NGEnumLeaderOP.NG_LEADEROP_APPLY:
                    {
                        SendReqGuildApplyList();
                    }
                    break;

                case (uint)NGEnumLeaderOP.NG_LEADEROP_REFUSE:
                    {
                        SendReqHasAward();
                        SendReqGuildMemberList(0);
                    }
                    break;
                // This triggers a chain: award reply → lobby info request → HandleLobbyGuildInfo
                // sees OPID equal to NG_LEADEROP_CONDITION → member page 0 is requested, so the
                // member role flags are rebuilt from the new lobby data.
                case (uint)NGEnumLeaderOP.NG_LEADEROP_CONDITION:
                    {
                        SendReqHasAward();
                    }
                    break;

                //处理人事权限
                case (uint)NGEnumLeaderOP.NG_LEADEROP_SET:
                    {
                        SendReqHasAward();
                        SendReqGuildMemberList(0);
                    }
                    break;
                //开除成员
                case (uint)NGEnumLeaderOP.NG_LEADEROP_KICK:
                    {
                        SendReqHasAward();
                    }
                    break;
                //解散军团
                case (uint)NGEnumLeaderOP.NG_LEADEROP_DISMISS:
                    {
                        SendReqHasAward();
                    }
                    break;
                //转让军团
                case (uint)NGEnumLeaderOP.NG_LEADEROP_ABDICATE:
                    {
                        SendReqHasAward();
                    }
                    break;
            }
            // The notification body is the operation code, not the reply object.
            SendNotification((int)MSGID.NG_RESP_LEAGUE_LEADER_OP, s2c.operation);
        }
    }

    /// <summary>
    /// 返回玩家的军团申请列表
    /// </summary>
    /// <param name="data"></param>
    private void HandleUserLeagueApplyList(NetEventData data)
    {
        if(data.head.uMsgErrno == 0)
        {
            NGAckApplyList s2c = new NGAckApplyList();

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer reader = new ProtocolSerializer();
            s2c = reader.Deserialize(stream, null, typeof(NGAckApplyList)) as NGAckApplyList;
            // The reply's list replaces the cached one as a whole; it is not merged.
            applyGuildList = s2c.applyList;
            SendNotification((int)MSGID.NG_RESP_APPLY_LIST);
        }
    }

    /// <summary>
    /// 返回军团申请列表
    /// </summary>
    /// <param name="data"></param>
    private void HandleGuildApplyList(NetEventData data)
    {
        if(data.head.uMsgErrno == 0)
        {
            NGAckLeagueApplyList s2c = new NGAckLeagueApplyList();

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer reader = new ProtocolSerializer();
            s2c = reader.Deserialize(stream, null, typeof(NGAckLeagueApplyList)) as NGAckLeagueApplyList;
            // The whole reply is cached, and views read it after the notification.
            guildApplyListInfo = s2c;
            SendNotification((int)MSGID.NG_RESP_LEAGUE_APPLY_LIST);
        }
    }

    /// <summary>
    /// Handles the guild log list.
    /// </summary>
    /// <param name="data">Data.</param>
    private void HandleGuildLogList(NetEventData data)
    {
        if(data.head.uMsgErrno == 0)
        {
            NGAckLeagueLogList s2c = new NGAckLeagueLogList();

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer reader = new ProtocolSerializer();
            s2c = reader.Deserialize(stream, null, typeof(NGAckLeagueLogList)) as NGAckLeagueLogList;
            // SortGuildLog rebuilds leagueLogDic before the notification is sent, so listeners see
            // the grouped logs.
            SortGuildLog(s2c);
            SendNotification((int)MSGID.NG_RESP_LEAGUE_LOG_LIST);
        }
    }

    private void SortGuildLog(NGAckLeagueLogList msg)
    {
        // Entries are sorted newest first and then added to their day groups in that order, so
        // each day's list is also newest first. The dictionary itself does not promise any order
        // of its keys.
        List<LeagueLog> list = new List<LeagueLog>();
        for(int i = 0; i < msg.logs.Count; ++i)
        {
            LeagueLog l = new LeagueLog(msg.logs[i]);
            list.Add(l);
        }
        list.Sort(SortLog);

        leagueLogDic = new Dictionary<string, List<LeagueLog>>();
        for(int i = 0; i < list.Count; i++)
        {
            if(leagueLogDic.ContainsKey(list[i].day) == true)
            {
                leagueLogDic[list[i].day].Add(list[i]);
            }
            else
            {
                leagueLogDic.Add(list[i].day, new List<LeagueLog> { list[i] });
            }
        }
    }

    /// <summary>
    /// Negative when a is later, so the list sorts in descending time order. For example,
    /// a.ctime=100 and b.ctime=150 give 50, which puts a after b. The reverse pair gives 100−150,
    /// which wraps as a uint to 4294967246 and becomes −50 when cast to int. The result is correct
    /// as long as the gap fits in an int.
    /// </summary>
    private int SortLog(LeagueLog a, LeagueLog b)
    {
        // ctime越小，说明越早发生
        return (int)(b.ctime - a.ctime);
    }

    /// <summary>
    /// 返回军团成员列表
    /// </summary>
    /// <param name="data"></param>
    private void HandleGuildMemberList(NetEventData data)
    {
        if(data.head.uMsgErrno == 0)
        {
            NGAckLeagueMemberList s2c = new NGAckLeagueMemberList();

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer reader = new ProtocolSerializer();
            s2c = reader.Deserialize(stream, null, typeof(NGAckLeagueMemberList)) as NGAckLeagueMemberList;

            // Both branches build the page the same way. The only difference is the indexer for a
            // page already cached and Add for a new one, so a page received again replaces its
            // cached copy.
            if(guildMemberPagesDic.ContainsKey(s2c.page))
            {
                GuildMemberInfo newGuildMemberPages = new GuildMemberInfo();
                for(int i = 0; i < s2c.members.Count; ++i)
                {
                    GuildMemberInfo.GuildMemberData memberInfo = new GuildMemberInfo.GuildMemberData();
                    memberInfo.serverInfo = s2c.members[i];
                    // This reads lobbyGuildInfo, so a member list must not be handled after a
                    // leave has set it to null and before the next lobby reply arrives.
                    if(lobbyGuildInfo.serverInfo.leaderID == s2c.members[i].uid)
                    {
                        memberInfo.colonel = true;
                    }
                    else
                    {
                        memberInfo.colonel = false;
                    }

                    memberInfo.tleader = false;
                    for(int j = 0; j < lobbyGuildInfo.serverInfo.tleaders.Count; ++j)
                    {
                        if(lobbyGuildInfo.serverInfo.tleaders[j].tuid == s2c.members[i].uid)
                        {
                            memberInfo.tleader = true;
                            break;
                        }
                    }

                    newGuildMemberPages.data.Add(memberInfo);
                }

                newGuildMemberPages.page = s2c.page;
                newGuildMemberPages.totalPage = s2c.totalPage;
                newGuildMemberPages.version = s2c.version;

                guildMemberPagesDic[s2c.page] = newGuildMemberPages;
                guildMemberPages = newGuildMemberPages;
            }
            else
            {
                GuildMemberInfo newGuildMemberPages = new GuildMemberInfo();
                for(int i = 0; i < s2c.members.Count; ++i)
                {
                    GuildMemberInfo.GuildMemberData memberInfo = new GuildMemberInfo.GuildMemberData();
                    memberInfo.serverInfo = s2c.members[i];
                    if(lobbyGuildInfo.serverInfo.leaderID == s2c.members[i].uid)
                    {
                        memberInfo.colonel = true;
                    }
                    else
                    {
                        memberInfo.colonel = false;
                    }

                    memberInfo.tleader = false;
                    for(int j = 0; j < lobbyGuildInfo.serverInfo.tleaders.Count; ++j)
                    {
                        if(lobbyGuildInfo.serverInfo.tleaders[j].tuid == s2c.members[i].uid)
                        {
                            memberInfo.tleader = true;
                            break;
                        }
                    }

                    newGuildMemberPages.data.Add(memberInfo);
                }


                newGuildMemberPages.page = s2c.page;
                newGuildMemberPages.totalPage = s2c.totalPage;
                newGuildMemberPages.version = s2c.version;

                guildMemberPagesDic.Add(s2c.page, newGuildMemberPages);
                guildMemberPages = newGuildMemberPages;
            }

            // The notification body is the page number that was just stored.
            SendNotification((int)MSGID.NG_RESP_LEAGUE_MEMBER_LIST, s2c.page);
        }
    }

    /// <summary>
    /// 返回军团总览信息
    /// </summary>
    /// <param name="data"></param>
    private void HandleMainGuildInfo(NetEventData data)
    {
        if(data.head.uMsgErrno == 0)
        {
            NGAckLeagueInfo s2c = new NGAckLeagueInfo();

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer reader = new ProtocolSerializer();
            s2c = reader.Deserialize(stream, null, typeof(NGAckLeagueInfo)) as NGAckLeagueInfo;
            // The reply replaces any earlier overview. The donate handler later writes its
            // donation sums into this object.
            mainGuildInfo = s2c;
            SendNotification((int)MSGID.NG_RESP_LEAGUE_INFO);
        }
    }

    /// <summary>
    /// 返回军团大厅信息
    /// </summary>
    /// <param name="data"></param>
    private void HandleLobbyGuildInfo(NetEventData data)
    {
        if(data.head.uMsgErrno == 0)
        {
            NGAckLeagueLobbyInfo s2c = new NGAckLeagueLobbyInfo();

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer reader = new ProtocolSerializer();
            s2c = reader.Deserialize(stream, null, typeof(NGAckLeagueLobbyInfo)) as NGAckLeagueLobbyInfo;
            // Each lobby reply builds a new GuildLobbyData, which drops the earlier lobby object.
            lobbyGuildInfo = new GuildLobbyData(s2c);
            // Only after a join-condition change does a lobby reply also refresh member page 0.
            // Because OPID persists, later lobby replies do the same until another leader
            // operation changes OPID.
            if(OPID == (uint)NGEnumLeaderOP.NG_LEADEROP_CONDITION)
                SendReqGuildMemberList(0);
            SendNotification((int)MSGID.NG_RESP_LEAGUE_LOBBY_INFO);
        }
    }

    /// <summary>
    /// 返回军团列表
    /// </summary>
    /// <param name="data"></param>
    private void HandleGuildList(NetEventData data)
    {
        if(data.head.uMsgErrno == 0)
        {
            NGAckLeagueList s2c = new NGAckLeagueList();

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer reader = new ProtocolSerializer();
            s2c = reader.Deserialize(stream, null, typeof(NGAckLeagueList)) as NGAckLeagueList;
            // The indexer adds the page or replaces it, so a repeated reply for a page leaves one
            // entry.
            guildPages[s2c.page] = s2c;
            totalPage = s2c.totalPage;

            SendNotification((int)MSGID.NG_RESP_LEAGUE_LIST, s2c.page);
        }
    }

    /// <summary>
    /// 返回推荐军团列表
    /// </summary>
    /// <param name="data"></param>
    private void HandleProGuildList(NetEventData data)
    {
        if(data.head.uMsgErrno == 0)
        {
            NGAckProLeagueList s2c = new NGAckProLeagueList();

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer reader = new ProtocolSerializer();
            s2c = reader.Deserialize(stream, null, typeof(NGAckProLeagueList)) as NGAckProLeagueList;
            proGuildList = s2c;
            // A successful recommended list is followed by a request for the player's own
            // applications, whose reply fills applyGuildList.
            SendReqUserLeagueApplyList();
            SendNotification((int)MSGID.NG_RESP_PRO_LEAGUE_LIST);
        }
    }

    /// <summary>
    /// 返回查找的军团列表
    /// </summary>
    /// <param name="data"></param>
    private void HandleFindGuidList(NetEventData data)
    {
        if(data.head.uMsgErrno == 0)
        {
            NGAckFindLeague s2c = new NGAckFindLeague();

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer reader = new ProtocolSerializer();
            s2c = reader.Deserialize(stream, null, typeof(NGAckFindLeague)) as NGAckFindLeague;
            // Search results are not cached; the reply is passed only as the notification body.
            SendNotification((int)MSGID.NG_RESP_FIND_LEAGUE, s2c);
        }
    }

    private void HandleAckRolesFormInfo(NetEventData data)
    {
        if(data.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream stream = new MemoryStream();
        stream.Write(data.buf, 0, data.len);
        stream.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer reader = new ProtocolSerializer();
        NGAckRolesFormInfo msg = new NGAckRolesFormInfo();
        msg = reader.Deserialize(stream, null, typeof(NGAckRolesFormInfo)) as NGAckRolesFormInfo;
        // Only replies whose sessionId matches the league find-role request are handled. Any other
        // reply is ignored without a notification.
        if(msg.sessionId == (uint)(MSGID.NG_REQ_LEAGUE_FIND_DATA_ROLE))
        {
            if(msg.roles.Count > 0)
            {
                // Each role overwrites arenaApponent, so with several roles the last one is kept.
                // With no roles the previous value is kept, but the notification is still sent.
                arenaApponent = new NGTRoleFormInfo();
                for(int i = 0; i < msg.roles.Count; ++i)
                {
                    for(int j = 0; j < msg.roles[i].heros.Count; ++j)
                    {
                        // A hero with no fashion ID is given its tid instead. This changes the
                        // deserialized objects before they are stored.
                        if(msg.roles[i].heros[j].dwFashionId == 0)
                        {
                            msg.roles[i].heros[j].dwFashionId = msg.roles[i].heros[j].tid;
                        }
                    }
                    arenaApponent = msg.roles[i];
                }
            }

            SendNotification((int)(MSGID.NG_RESP_LEAGUE_FIND_DATA_ROLE));
        }
    }

    // --------------------------发送接收inter----------------------
    // 发送请求查找军团列表
    public void SendReqGuildList(uint page)
    {
        NGReqLeagueList sendInfo = new NGReqLeagueList();
        sendInfo.page = page;
        // The cached version of the page is sent so the server can compare it with its own; a page
        // never received sends 0.
        if(guildPages.ContainsKey(page))
            sendInfo.version = guildPages[page].version;
        else
            sendInfo.version = 0;

        MemoryStream sendStream = new MemoryStream();
        ProtocolSerializer send = new ProtocolSerializer();
        send.Serialize(sendStream, sendInfo);
        Game.GetNetManager().SendProtocolToGS(sendStream, (int)MSGID.NG_REQ_LEAGUE_LIST,
            EMSG_CONNECTION_TYPE.MSG_CONNECTION_TCP);
        // Setting the locals to null has no effect on the request, which has already been handed
        // to SendProtocolToGS.
        sendStream = null;
        send = null;
        sendInfo = null;
    }

    // 发送请求修改军团名称
    public void SendReqChangeLeagueName(string name)
    {
        NGReqChangeLeagueName sendInfo = new NGReqChangeLeagueName();
        // The new name is sent in the broad field of the request.
        sendInfo.broad = name;

        MemoryStream sendStream = new MemoryStream();
        ProtocolSerializer send = new ProtocolSerializer();
        send.Serialize(sendStream, sendInfo);
        Game.GetNetManager().SendProtocolToGS(sendStream, (int)MSGID.NG_REQ_CHANGE_NAME,
            EMSG_CONNECTION_TYPE.MSG_CONNECTION_TCP);
        sendStream = null;
        send = null;
        sendInfo = null;
    }


    // 发送请求监控军团成员
    public void SendReqWatchOnlineStatus(byte state)
    {
        NGReqWatchOnlinStatus sendInfo = new NGReqWatchOnlinStatus();
        sendInfo.state = state;

        MemoryStream sendStream = new MemoryStream();
        ProtocolSerializer send = new ProtocolSerializer();
        send.Serialize(sendStream, sendInfo);
        Game.GetNetManager().SendProtocolToGS(sendStream, (int)MSGID.NG_REQ_WATCH_ONLINE_STATE,
            EMSG_CONNECTION_TYPE.MSG_CONNECTION_TCP);
        sendStream = null;
        send = null;
        sendInfo = null;
    }

    // 发送请求徽章修改
    public void SendReqChangeLeagueFlag(NGReqChangeLeagueFlag flag)
    {
        // The argument is kept for HandleLeagueFlag, which applies it to the lobby info when the
        // server confirms. The new instance created below is discarded, so the object that was
        // passed in is the one serialized.
        this.flag = flag;
        NGReqChangeLeagueFlag sendInfo = new NGReqChangeLeagueFlag();
        sendInfo = flag;

        MemoryStream sendStream = new MemoryStream();
        ProtocolSerializer send = new ProtocolSerializer();
        send.Serialize(sendStream, sendInfo);
        Game.GetNetManager().SendProtocolToGS(sendStream, (int)MSGID.NG_REQ_LEAGUE_FLAG,
            EMSG_CONNECTION_TYPE.MSG_CONNECTION_TCP);
        sendStream = null;
        send = null;
        sendInfo = null;
    }


    NGReqChangeLeagueFlag flag;

    // 发送请求创建军团
    public void SendReqCreateGuild(string name, byte autoAgree, NGTLeagueFlag flag)
    {
        NGReqCreateLeague sendInfo = new NGReqCreateLeague();
        // The name is turned into a fixed 32-byte field by StringToFixedBytes. The search request
        // below does the same.
        sendInfo.name = GameLobbyProxy.StringToFixedBytes(name, 32);
        sendInfo.autoAgree = autoAgree;
        sendInfo.flag = flag;

        MemoryStream sendStream = new MemoryStream();
        ProtocolSerializer send = new ProtocolSerializer();
        send.Serialize(sendStream, sendInfo);
        Game.GetNetManager().SendProtocolToGS(sendStream, (int)MSGID.NG_REQ_CREATE_LEAGUE,
            EMSG_CONNECTION_TYPE.MSG_CONNECTION_TCP);
        sendStream = null;
        send = null;
        sendInfo = null;
    }

    // 发送请求推荐军团列表
    public void SendReqProGuildList()
    {
        NGReqProLeagueList sendInfo = new NGReqProLeagueList();
        // Sends the cached list's version when a list is held; otherwise the request keeps the
        // default version value from its constructor.
        if(proGuildList != null)
        {
            sendInfo.version = proGuildList.version;
        }

        MemoryStream sendStream = new MemoryStream();
        ProtocolSerializer send = new ProtocolSerializer();
        send.Serialize(sendStream, sendInfo);
        Game.GetNetManager().SendProtocolToGS(sendStream, (int)MSGID.NG_REQ_PRO_LEAGUE_LIST,
            EMSG_CONNECTION_TYPE.MSG_CONNECTION_TCP);
        sendStream = null;
        send = null;
        sendInfo = null;
    }

    // 发送请求查找军团
    public void SendReqFindGuild(string name)
    {
        NGReqFindLeague sendInfo = new NGReqFindLeague();
        sendInfo.name = GameLobbyProxy.StringToFixedBytes(name, 32);
        MemoryStream sendStream = new MemoryStream();
        ProtocolSerializer send = new ProtocolSerializer();
        send.Serialize(sendStream, sendInfo);
        Game.GetNetManager().SendProtocolToGS(sendStream, (int)MSGID.NG_REQ_FIND_LEAGUE,
            EMSG_CONNECTION_TYPE.MSG_CONNECTION_TCP);
        sendStream = null;
        send = null;
        sendInfo = null;
    }

    // 发送请求军团总览信息
    public void SendReqMainGuildInfo()
    {
        // Requests with no body pass a null stream and only the message ID.
        Game.GetNetManager().SendProtocolToGS(null, (int)MSGID.NG_REQ_LEAGUE_INFO,
            EMSG_CONNECTION_TYPE.MSG_CONNECTION_TCP);
    }

    /// <summary> 每日奖励 </summary>
    public void SendReqHasAward()
    {
        // Its reply always triggers a lobby info request.
        Game.GetNetManager().SendProtocolToGS(null, (int)MSGID.NG_REQ_HAS_AWARD,
           EMSG_CONNECTION_TYPE.MSG_CONNECTION_TCP);
    }
    // 发送请求军团大厅信息
    public void SendReqLobbyGuildInfo()
    {
        Game.GetNetManager().SendProtocolToGS(null, (int)MSGID.NG_REQ_LEAGUE_LOBBY_INFO,
            EMSG_CONNECTION_TYPE.MSG_CONNECTION_TCP);
    }

    // 发送请求军团成员列表
    public void SendReqGuildMemberList(uint page)
    {
        // The version sent is looked up in guildPages by page number, and is 0 when that page is
        // absent.
        NGReqLeagueMemberList sendInfo = new NGReqLeagueMemberList();
        sendInfo.page = page;
        if(guildPages.ContainsKey(page))
            sendInfo.version = guildPages[page].version;
        else
            sendInfo.version = 0;

        MemoryStream sendStream = new MemoryStream();
        ProtocolSerializer send = new ProtocolSerializer();
        send.Serialize(sendStream, sendInfo);
        Game.GetNetManager().SendProtocolToGS(sendStream, (int)MSGID.NG_REQ_LEAGUE_MEMBER_LIST,
            EMSG_CONNECTION_TYPE.MSG_CONNECTION_TCP);
        sendStream = null;
        send = null;
        sendInfo = null;
    }

    // 发送请求军团申请列表
    public void SendReqGuildApplyList()
    {
        Game.GetNetManager().SendProtocolToGS(null, (int)MSGID.NG_REQ_LEAGUE_APPLY_LIST,
            EMSG_CONNECTION_TYPE.MSG_CONNECTION_TCP);
    }

    // 发送请求军团记录列表
    public void SendReqLeagueLogList()
    {
        NGReqLeagueLogList sendInfo = new NGReqLeagueLogList();
        // Sends the version of guildLogListInfo when it is set, otherwise 0.
        if(guildLogListInfo != null)
        {
            sendInfo.version = guildLogListInfo.version;
        }
        else
        {
            sendInfo.version = 0;
        }

        MemoryStream sendStream = new MemoryStream();
        ProtocolSerializer send = new ProtocolSerializer();
        send.Serialize(sendStream, sendInfo);
        Game.GetNetManager().SendProtocolToGS(sendStream, (int)MSGID.NG_REQ_LEAGUE_LOG_LIST,
            EMSG_CONNECTION_TYPE.MSG_CONNECTION_TCP);
        sendStream = null;
        send = null;
        sendInfo = null;
    }

    // 发送请求玩家的军团申请列表
    public void SendReqUserLeagueApplyList()
    {
        Game.GetNetManager().SendProtocolToGS(null, (int)MSGID.NG_REQ_APPLY_LIST,
            EMSG_CONNECTION_TYPE.MSG_CONNECTION_TCP);
    }

    // 发送请求军团成员操作
    public void SenReqGuildMemberOP(uint guildID, byte op)
    {
        // The target guild ID and the operation byte are sent exactly as given.
        NGReqLeagueMemberOP sendInfo = new NGReqLeagueMemberOP();
        sendInfo.leagueID = guildID;
        sendInfo.operation = op;

        MemoryStream sendStream = new MemoryStream();
        ProtocolSerializer send = new ProtocolSerializer();
        send.Serialize(sendStream, sendInfo);
        Game.GetNetManager().SendProtocolToGS(sendStream, (int)MSGID.NG_REQ_LEAGUE_MEMBER_OP,
            EMSG_CONNECTION_TYPE.MSG_CONNECTION_TCP);
        sendStream = null;
        send = null;
        sendInfo = null;
    }

    /// <summary>
    /// 发送请求军团团长操作
    /// </summary>
    /// <param name="uid">目标角色id</param>
    /// <param name="op">操作id</param>
    /// <param name="condition">加入条件(累计战斗力、等级范围),可为空</param>
    /// <param name="autoAgree">自动加入标志(0否/1是)</param>
    /// <param name="reason">原因</param>
    /// <param name="b">设置人事权限的参数(未改动的部分设为null)</param>
    public void SenReqGuildLeaderOP(uint uid, byte op, NGTCondition condition = null,
        byte autoAgree = 0, byte reason = 0, List<bool> b = null)
    {
        // Each true entry in b sets bit i of rights. For example, b = {true, false, true} gives 1
        // | 4 = 5. A uint shift count is taken modulo 32, so only the first 32 entries map to
        // distinct bits. When b is null, the current lobby rights are sent unchanged, which needs
        // lobbyGuildInfo to be loaded.
        uint rights = 0;
        if(b != null)
        {
            for(int i = 0; i < b.Count; ++i)
            {
                int v = (int)CommonDefine.GetBinPower(i);
                if(b[i])
                {
                    rights |= ((uint)1 << i);
                }
            }
        }
        else
        {
            rights = lobbyGuildInfo.serverInfo.rights;
        }

        NGReqLeagueLeaderOP sendInfo = new NGReqLeagueLeaderOP();
        sendInfo.uid = uid;
        sendInfo.rights = rights;

        // A null condition is replaced by a copy of the lobby's current battle_power, lmax and
        // lmin. This path also needs lobbyGuildInfo to be loaded.
        sendInfo.condition = condition;
        if(condition == null)
        {
            sendInfo.condition = new NGTCondition();
            sendInfo.condition.battle_power = lobbyGuildInfo.serverInfo.condition.battle_power;
            sendInfo.condition.lmax = lobbyGuildInfo.serverInfo.condition.lmax;
            sendInfo.condition.lmin = lobbyGuildInfo.serverInfo.condition.lmin;
        }

        // op, autoAgree and reason are sent as given. The reply's operation code later drives the
        // follow-up requests in HandleGuildLeaderOP.
        sendInfo.operation = op;
        sendInfo.autoAgree = autoAgree;
        sendInfo.reason = reason;

        MemoryStream sendStream = new MemoryStream();
        ProtocolSerializer send = new ProtocolSerializer();
        send.Serialize(sendStream, sendInfo);
        Game.GetNetManager().SendProtocolToGS(sendStream, (int)MSGID.NG_REQ_LEAGUE_LEADER_OP,
            EMSG_CONNECTION_TYPE.MSG_CONNECTION_TCP);
        sendStream = null;
        send = null;
        sendInfo = null;
    }

    /// <summary>
    /// 发送军团捐献操作
    /// </summary>
    /// <param name="type">捐献类型(0为钻石,1为军资)</param>
    public void SendReqLeagueDonate(byte type)
    {
        NGReqLeagueDonate sendInfo = new NGReqLeagueDonate();
        // The type byte is sent as is. The donate reply updates the lobby, the overview and the
        // player's own member row.
        sendInfo.type = type;

        MemoryStream sendStream = new MemoryStream();
        ProtocolSerializer send = new ProtocolSerializer();
        send.Serialize(sendStream, sendInfo);
        Game.GetNetManager().SendProtocolToGS(sendStream, (int)MSGID.NG_REQ_LEAGUE_DONATE,
            EMSG_CONNECTION_TYPE.MSG_CONNECTION_TCP);
        sendStream = null;
        send = null;
        sendInfo = null;
    }
}
