/*
 * Keeps the client's copies of leaderboards, arena zone rankings and guild pages, and sends the
 * server requests that fill them. Each leaderboard lives in mRankDatas under an integer key. Rank
 * and arena acks store role ids per rank, then ask for those roles' show info, using the same key
 * as the session id. RetrunRolesShowInfo sends each show-info reply back to the list whose key
 * equals that session id. HandleMSG dispatches the four subscribed acks, and observers learn of
 * updates through SendNotification. Guild entries are cached separately in guildPages, keyed by
 * rank.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using System.IO;
using CALNEREN.Interfaces;
using UnityEngine;
using SanGuo.DB;
using SanGuo.Protocol;

public class RankProxy : NetProxy {
    /// <summary>Rank list kinds, as the ranking window numbers its tabs (10: the guild list).</summary>
    public enum RANK_TYPE { RT_ARMY = 10 }

	
    #region Constant &fields
	public bool isRecvData = false;
    public static string NAME = "RankProxy";

    public RankProxy()
        : base(NAME)
    {
    }
    /// <summary>
    /// Keyed by list type: the type echoed by rank-list acks, or the fixed keys 5 to 9 that arena
    /// zones map to. Each Dic maps a 1-based rank to its entry. Handlers call ContainsKey on this
    /// directly, so it must be non-null before any ack arrives.
    /// </summary>
    public Dictionary<int, MainRankDatas> mRankDatas;
    /// <summary>
    /// Keyed by guild rank, so successive page acks merge into one table, and a later entry for the
    /// same rank replaces the earlier one.
    /// </summary>
    public Dictionary<uint, NGTLeagueSummary> guildPages;
    /// <summary>
    /// Guild requests send this value plus one as their version.
    /// </summary>
    uint versi1 = 0;
    /// <summary>
    /// Holds the version from the last arena ack; the next arena request sends it plus one.
    /// </summary>
    uint versi = 0;
    /// <summary>
    /// Set only by show-info acks whose session id is 41217. It is null when such an ack carries no
    /// roles.
    /// </summary>
    public RoleShowInfo mChatRoleShowInfo;
    #endregion

    #region Action

    /// <summary>
    /// maxnum is the list length: the server total for rank lists, or the role count for arena
    /// zones. mSelfScore keeps the last non-zero self score.
    /// </summary>
    public class MainRankDatas
    {
        public uint actid;
        public Dictionary<uint, RankDatas> Dic = new Dictionary<uint, RankDatas>();
        public uint maxnum;
        public uint mSelfScore;
    }

    /// <summary>
    /// rankid is the role id that SetShowInfo matches against roleId. data stays null until that
    /// role's show info arrives.
    /// </summary>
    public class RankDatas
    {
        public uint rankid;
        public uint ranknum;
        public uint rankscord;
        public RoleShowInfo data;
    }

    /// <summary>
    /// Returns null when the rank is not cached. actid must already be a key of mRankDatas, or the
    /// indexer throws KeyNotFoundException.
    /// </summary>
    public RankDatas GetRankDatas(int actid, uint ranknum)
    {
        RankDatas info = null;
        if (mRankDatas[actid].Dic.ContainsKey(ranknum))
        {
            info = mRankDatas[actid].Dic[ranknum];
        }
        return info;
    }
    #endregion

    #region Public

    public override IList<int> ListMSGInterests()
    {
        return mListMSGInitersts;
    }

    /// <summary>
    /// Ids are the protocol opcodes offset by EVENT_PROTOCOL; HandleMSG compares against the same
    /// sums.
    /// </summary>
    List<int> mListMSGInitersts = new List<int> {
    MessageTypeDefine.EVENT_PROTOCOL + OPERATION.OP_ACK_RANK_LIST,
    MessageTypeDefine.EVENT_PROTOCOL + OPERATION.OP_ACK_COMM_PLAYER_DETAIL_ACK,
	MessageTypeDefine.EVENT_PROTOCOL + OPERATION.OP_ACK_NEW_ZONE_RANKS,
	MessageTypeDefine.EVENT_PROTOCOL + OPERATION.NG_ACK_LEAGUE_LIST,
    };

    public override void HandleMSG(INotification notification)
    {
        // The arena branch ignores this cast and re-reads the body itself. The other handlers
        // receive null if the body is not NetEventData.
        NetEventData data = notification.Body as NetEventData;
        if(notification.ID == MessageTypeDefine.EVENT_PROTOCOL + OPERATION.OP_ACK_RANK_LIST)
        {
            RetrunAckRankList(data);
        }
        else if (notification.ID == MessageTypeDefine.EVENT_PROTOCOL + OPERATION.OP_ACK_COMM_PLAYER_DETAIL_ACK)
        {
            RetrunRolesShowInfo(data);
        }
        else if (notification.ID == MessageTypeDefine.EVENT_PROTOCOL + OPERATION.OP_ACK_NEW_ZONE_RANKS)
        {
            handleAckArenaRanks(notification);
        }
        else if (notification.ID == MessageTypeDefine.EVENT_PROTOCOL + OPERATION.NG_ACK_LEAGUE_LIST)
        {
            HandleGuildList(data);
        }
    }
    #endregion

    #region Private

    #region Guild
    
    /// <summary>
    /// Asks for one page of the guild list; the reply arrives through HandleGuildList.
    /// </summary>
    public void SendReqGuildList(uint page)
    {
        NGReqLeagueList msg = new NGReqLeagueList();
        msg.page = page;
        msg.version = versi1 + 1;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(ms, msg);
        Game.GetNetManager().SendProtocolToGS(ms, (ushort)OPERATION.NG_REQ_LEAGUE_LIST, 4);
        ms = null;
        ser = null;
        msg = null;

    }

    /// <summary>
    /// An ack with a non-zero error code is dropped without any notification.
    /// </summary>
    void HandleGuildList(NetEventData data)
    {
        if (data.head.uMsgErrno == 0)
        {
            NGAckLeagueList msg = new NGAckLeagueList();
            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer ser = new ProtocolSerializer();
            msg = ser.Deserialize(ms, null, typeof(NGAckLeagueList)) as NGAckLeagueList;


            // Entries are upserted by rank, and ranks missing from this page keep their old
            // entries. For example, page one fills ranks 1–10, and page two adds 11–20 without
            // touching 1–10.
            for (int i = 0; i < msg.leagueList.Count; i++)
            {
                if (guildPages.ContainsKey(msg.leagueList[i].rank))
                {
                    guildPages[msg.leagueList[i].rank] = msg.leagueList[i];
                }
                else
                {
                    guildPages.Add(msg.leagueList[i].rank, msg.leagueList[i]);
                }
            }

           


            // This id is built from PROTOCOL_EVENT_BEGIN rather than EVENT_PROTOCOL, so listeners
            // have to subscribe to this exact sum.
            SendNotification(MessageTypeDefine.PROTOCOL_EVENT_BEGIN + OPERATION.NG_ACK_LEAGUE_LIST);
        }
    }
    #endregion

    #region Arena
    /// <summary>
    /// Requests the role list of one arena zone; the reply is handled by handleAckArenaRanks.
    /// </summary>
    public void SendReqArenaZoneRanking(uint id)
    {
        NGReqNewArenaZoneRanks msg = new NGReqNewArenaZoneRanks();
        msg.zoneId = id;
        msg.version = versi + 1;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(ms, msg);
        Game.GetNetManager().SendProtocolToGS(ms, (ushort)OPERATION.OP_REQ_NEW_ZONE_RANKS, 4);
        ser = null;
        msg = null;
        ms = null;
    }
    private void handleAckArenaRanks(INotification notification)
    {
        NetEventData data = notification.Body as NetEventData;

        // On an error code the ack is dropped, and observers get no notification.
        if (data.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream ms = new MemoryStream();
        ms.Write(data.buf, 0, data.len);
        ms.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer ser = new ProtocolSerializer();
        NGAckNewZoneRanks msg = new NGAckNewZoneRanks();
        msg = ser.Deserialize(ms, null, typeof(NGAckNewZoneRanks)) as NGAckNewZoneRanks;

        // The version is saved before the role count is checked, so even an empty reply advances
        // it.
        versi = msg.version;

        // With roles, the notification comes later, after the show-info reply. With an empty role
        // list, observers are told at once in the else branch.
        if (msg.roles.Count > 0)
        {
            // The zone id is compared with ids read from the arena table; each matching branch
            // writes into its own mRankDatas key (5, 6, 9, 7 or 8). The branches differ only in
            // that key.
            if (msg.zoneId == uint.Parse(DBStore.instance.getArenaBase(37).Value))
            {
                for (int i = 0; i < msg.roles.Count; i++)
                {
                    RankDatas info = new RankDatas();
                    // A role's position in the server list becomes its rank. For roles [a, b, c],
                    // a is rank 1 and c is rank 3.
                    info.ranknum = (uint)i + 1;
                    info.rankid = msg.roles[i];
                    // A zone's entries are stored only when its key already exists in mRankDatas;
                    // otherwise the loop builds entries and discards them.
                    if (mRankDatas.ContainsKey(5))
                    {
                        if (mRankDatas[5].Dic.ContainsKey(info.ranknum))
                        {
                            mRankDatas[5].Dic[info.ranknum] = info;
                        }
                        else
                        {
                            mRankDatas[5].Dic.Add(info.ranknum, info);
                        }
                    }
                }
                // maxnum becomes the new count. Ranks above it left from a longer earlier reply
                // stay in Dic.
                if (mRankDatas.ContainsKey(5))
                {
                    mRankDatas[5].maxnum = (uint)msg.roles.Count;
                }


                // Requests display data for every role, with session id 5. The reply fills the
                // data fields through SetShowInfo.
                SendRolesShowInfo(msg.roles, 5);
            }

            else if (msg.zoneId == uint.Parse(DBStore.instance.getArenaBase(33).Value))//33-等级序列
            {
                for (int i = 0; i < msg.roles.Count; i++)
                {
                    RankDatas info = new RankDatas();
                    info.ranknum = (uint)i + 1;
                    info.rankid = msg.roles[i];
                    if (mRankDatas.ContainsKey(6))
                    {
                        if (mRankDatas[6].Dic.ContainsKey(info.ranknum))
                        {
                            mRankDatas[6].Dic[info.ranknum] = info;
                        }
                        else
                        {
                            mRankDatas[6].Dic.Add(info.ranknum, info);
                        }
                    }
                }
                if (mRankDatas.ContainsKey(6))
                {
                    mRankDatas[6].maxnum = (uint)msg.roles.Count;
                }


                SendRolesShowInfo(msg.roles, 6);
            }

            else if (msg.zoneId == uint.Parse(DBStore.instance.getArenaBase(34).Value))//战斗力序列34-
            {
                for (int i = 0; i < msg.roles.Count; i++)
                {
                    RankDatas info = new RankDatas();
                    info.ranknum = (uint)i + 1;
                    info.rankid = msg.roles[i];
                    if (mRankDatas.ContainsKey(9))
                    {
                        if (mRankDatas[9].Dic.ContainsKey(info.ranknum))
                        {
                            mRankDatas[9].Dic[info.ranknum] = info;
                        }
                        else
                        {
                            mRankDatas[9].Dic.Add(info.ranknum, info);
                        }
                    }
                }
                if (mRankDatas.ContainsKey(9))
                {
                    mRankDatas[9].maxnum = (uint)msg.roles.Count;
                }
                SendRolesShowInfo(msg.roles, 9);
            }
            else if (msg.zoneId == uint.Parse(DBStore.instance.getArenaBase(35).Value))//35-打造序列（合成的装备）
            {
                for (int i = 0; i < msg.roles.Count; i++)
                {
                    RankDatas info = new RankDatas();
                    info.ranknum = (uint)i + 1;
                    info.rankid = msg.roles[i];
                    if (mRankDatas.ContainsKey(7))
                    {
                        if (mRankDatas[7].Dic.ContainsKey(info.ranknum))
                        {
                            mRankDatas[7].Dic[info.ranknum] = info;
                        }
                        else
                        {
                            mRankDatas[7].Dic.Add(info.ranknum, info);
                        }
                    }
                }
                if (mRankDatas.ContainsKey(7))
                {
                    mRankDatas[7].maxnum = (uint)msg.roles.Count;
                }
                SendRolesShowInfo(msg.roles, 7);
            }
            else if (msg.zoneId == uint.Parse(DBStore.instance.getArenaBase(36).Value))//36-收集序列 （收集的装备）
            {
                for (int i = 0; i < msg.roles.Count; i++)
                {
                    RankDatas info = new RankDatas();
                    info.ranknum = (uint)i + 1;
                    info.rankid = msg.roles[i];
                    if (mRankDatas.ContainsKey(8))
                    {
                        if (mRankDatas[8].Dic.ContainsKey(info.ranknum))
                        {
                            mRankDatas[8].Dic[info.ranknum] = info;
                        }
                        else
                        {
                            mRankDatas[8].Dic.Add(info.ranknum, info);
                        }
                    }
                }
                if (mRankDatas.ContainsKey(8))
                {
                    mRankDatas[8].maxnum = (uint)msg.roles.Count;
                }
                SendRolesShowInfo(msg.roles, 8);

            }
        }
        else
        {
            // With no roles, nothing else would notify observers, so the ack id is re-sent here.
            SendNotification(MessageTypeDefine.EVENT_PROTOCOL + OPERATION.OP_ACK_NEW_ZONE_RANKS);
        }
    }
    #endregion

    #region 通用
    /// <summary>
    /// The sessionId is echoed back in the show-info ack, and RetrunRolesShowInfo uses it to pick
    /// which list to fill. Every role id in list is sent as given, with no filtering.
    /// </summary>
    public static void SendRolesShowInfo(List<uint> list,uint  sessionId)
    {
        NGReqRolesShowInfo ngReqRolesShowInfo = new NGReqRolesShowInfo();
        for(int i=0;i<list.Count;i++)
        {
            ngReqRolesShowInfo.roleIds.Add( list[i]);
        }
        ngReqRolesShowInfo.sessionId = sessionId;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(ms, ngReqRolesShowInfo);
        Game.GetNetManager().SendProtocolToGS(ms, (ushort)OPERATION.OP_REQ_COMM_PLAYER_DETAIL_REQ, 4);

        ms = null;
        ser = null;
        ngReqRolesShowInfo = null;
    }
    /// <summary>
    /// Fills show info into the list named by the session id, sets the chat role for session 41217,
    /// and then notifies observers. Error acks are dropped silently.
    /// </summary>
    void RetrunRolesShowInfo(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                NGAckRolesShowInfo msg = new NGAckRolesShowInfo();
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer ser = new ProtocolSerializer();
                msg = ser.Deserialize(ms, null, typeof(NGAckRolesShowInfo)) as NGAckRolesShowInfo;

                // The body is empty; the chain runs only for the side effects of SetShowInfo.
                // SetShowInfo returns false once it handles the matching session, so && stops
                // there and later lists are skipped. Sessions outside 1–14 run all 14 calls and
                // change nothing.
                if (SetShowInfo(msg, ModuleJumpManager.MODULE.ID_MODULE_RANK1, 1) &&
                    SetShowInfo(msg, ModuleJumpManager.MODULE.ID_MODULE_RANK2, 2) &&
                    SetShowInfo(msg, ModuleJumpManager.MODULE.ID_MODULE_RANK3, 3) &&
                    SetShowInfo(msg, ModuleJumpManager.MODULE.ID_MODULE_RANK4, 4) &&
                    SetShowInfo(msg, ModuleJumpManager.MODULE.ID_MODULE_RANK5, 5) &&
                    SetShowInfo(msg, ModuleJumpManager.MODULE.ID_MODULE_RANK6, 6) &&
                    SetShowInfo(msg, ModuleJumpManager.MODULE.ID_MODULE_RANK7, 7) &&
                    SetShowInfo(msg, ModuleJumpManager.MODULE.ID_MODULE_RANK8, 8) &&
                    SetShowInfo(msg, ModuleJumpManager.MODULE.ID_MODULE_RANK9, 9) &&
                    SetShowInfo(msg, ModuleJumpManager.MODULE.ID_MODULE_RANK10, 10) &&
                    SetShowInfo(msg, ModuleJumpManager.MODULE.ID_MODULE_RANK11, 11) &&
                    SetShowInfo(msg, ModuleJumpManager.MODULE.ID_MODULE_RANK12, 12) &&
                    SetShowInfo(msg, ModuleJumpManager.MODULE.ID_MODULE_RANK13, 13) &&
                    SetShowInfo(msg, ModuleJumpManager.MODULE.ID_MODULE_RANK14, 14) )
                {
                }

                // A reply for this session fills the chat role instead of a rank list, using only
                // its first role.
                if (msg.sessionId == 41217u)
                {
                    mChatRoleShowInfo = null;
                    if (msg.roles.Count > 0)
                    {
                        mChatRoleShowInfo = msg.roles[0];
                    }
                }
                // Sent after every successful ack, whichever list, if any, was filled.
                SendNotification(MessageTypeDefine.EVENT_PROTOCOL + OPERATION.OP_ACK_COMM_PLAYER_DETAIL_ACK);
            }

        }
    }
    /// <summary>
    /// When sessionId equals act and that list exists, it copies each returned role onto every
    /// cached entry whose rankid matches, and returns false. A player cached at two ranks gets the
    /// info at both. Otherwise it changes nothing and returns true. The cost is roles × entries
    /// comparisons.
    /// </summary>
    bool SetShowInfo(NGAckRolesShowInfo msg, ModuleJumpManager.MODULE type, int act)
    {
        if (msg.sessionId == act && mRankDatas.ContainsKey(act))
        {
            for (int i = 0; i < msg.roles.Count; i++)
            {
                foreach (RankDatas t in mRankDatas[act].Dic.Values)
                {
                    if (msg.roles[i].roleId == t.rankid)
                    {
                        // This writes through Dic by ranknum instead of through t. Only a field of
                        // the entry changes, not the dictionary, so the foreach over Values stays
                        // valid.
                        mRankDatas[act].Dic[t.ranknum].data = msg.roles[i];
                    }
                }
            }
            return false;
        }
        return true;
    }
    #endregion

    #region 排行榜专用
    /// <summary>
    /// Camp is cast to a byte list type, and star and end to uint. The ack echoes the type, which
    /// becomes the mRankDatas key.
    /// </summary>
    public void SendReqRankList(int Camp, int star, int end)
    {
        NGReqRankList msg = new NGReqRankList();
        msg.type = (byte)Camp;
        msg.from = (uint)star;
        msg.to = (uint)end;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(ms, msg);
        Game.GetNetManager().SendProtocolToGS(ms, (ushort)OPERATION.OP_REQ_RANK_LIST, 4);
        ms = null;
        ser = null;
        msg = null;
    }
    void RetrunAckRankList(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                NGAckRankList msg = new NGAckRankList();
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer ser = new ProtocolSerializer();
                msg = ser.Deserialize(ms, null, typeof(NGAckRankList)) as NGAckRankList;
                    List<uint> roles = new List<uint>();
                    // A list seen for the first time gets a new MainRankDatas. A zero total or
                    // self score never overwrites a stored value, so a reply without them keeps
                    // the earlier numbers.
                    if (!mRankDatas.ContainsKey(msg.type))
                    {
                        MainRankDatas n = new MainRankDatas();
                        if (msg.total != 0)
                        {
                            n.maxnum = msg.total;
                        }
                        if (msg.selfscore != 0)
                        {
                            n.mSelfScore = msg.selfscore;
                        }
                        mRankDatas.Add(msg.type, n);
                    }
                    else
                    {
                        if (msg.total != 0)
                        {
                            mRankDatas[msg.type].maxnum = msg.total;
                        }
                        if (msg.selfscore != 0)
                        {
                            mRankDatas[msg.type].mSelfScore = msg.selfscore;
                        }
                    }



                    // New ranks are added. A rank whose cached entry still lacks show info is
                    // replaced with fresh data. Ranks that already have show info keep their old
                    // uid and score, and are not requested again. For example, if ranks 1–5 have
                    // data and the reply covers 1–10, only the uids for 6–10 go into roles.
                    for (int i = 0; i < msg.listdata.Count; i++)
                    {
                        if (!mRankDatas[msg.type].Dic.ContainsKey(msg.listdata[i].rank))
                        {
                            RankDatas t = new RankDatas();
                            t.data = null;
                            t.rankid = msg.listdata[i].uid;
                            t.ranknum = msg.listdata[i].rank;
                            t.rankscord = msg.listdata[i].score;
                            roles.Add(msg.listdata[i].uid);
                            mRankDatas[msg.type].Dic.Add(t.ranknum, t);
                        }
                        else if (mRankDatas[msg.type].Dic[msg.listdata[i].rank].data == null)
                        {
                            RankDatas t = new RankDatas();
                            t.data = null;
                            t.rankid = msg.listdata[i].uid;
                            t.ranknum = msg.listdata[i].rank;
                            t.rankscord = msg.listdata[i].score;
                            roles.Add(msg.listdata[i].uid);
                            mRankDatas[msg.type].Dic[msg.listdata[i].rank] = t;
                        }
                    }


                // Show info is requested only for the uids collected above, with the list type as
                // the session id. Observers are notified right away either way, so they may first
                // see entries whose data is null.
                if (roles.Count > 0)
                {
                    SendRolesShowInfo(roles, msg.type);
                }
                SendNotification(MessageTypeDefine.EVENT_PROTOCOL + OPERATION.OP_ACK_RANK_LIST);
            }

            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }
    #endregion
    #endregion
}
