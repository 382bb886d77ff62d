/*
 * Client-side store and message hub for the camp resource event: it sends requests to the game
 * server on the CAMP channel and turns each reply into cached state plus a notification for views.
 * Each direct request goes out with an opcode one below the reply ID that HandleMSG dispatches on,
 * so each send method pairs with a handle or Retrun method. Zone, ranking and rob replies fill the
 * camp maps and lists, and the mine, match, battle and defence-lineup replies fill the mine
 * dictionaries. Some handlers don't use a mine id from the reply, so the send methods save it in
 * fields (mSendReqSpeedMinemid, SendReqGroundmid, battleMid) that a later handler or helper reads;
 * the send must come first. Role show and formation data are fetched through CampProxy and
 * ArenaProxy with a session id that the matching handler here filters on.
 */
using System.Collections.Generic;
using OneBuf.Meta;
using SanGuo.DB;
using System.IO;
using SanGuo.Protocol;
using UnityEngine;
using SanGuo.DB;

/// <summary>
/// Subclass of NetProxy: subscribed messages arrive in HandleMSG, and the inherited
/// SendNotification and Facade are used to inform views and to reach other proxies.
/// </summary>
public class CampResProxy : NetProxy 
{
	/// <summary>
	/// Key for the facade registry; new hides the base NAME, matching the
	/// Facade.RetrieveProxy(X.NAME) lookups this class makes for other proxies.
	/// </summary>
	public static new string NAME = "CampResProxy";

	public CampResProxy()
		: base(NAME)
	{
	}
	/// <summary>
	/// Activity id sent in both ranking requests; the ranking handlers accept only replies whose
	/// actId is 3, the same value.
	/// </summary>
	public const ushort c_resActId = 3;	// 城池争夺战活动id

    /// <summary>
    /// Drops the zone, role and ranking state and zeroes the role-rank version, so the next
    /// SendReqCampActRoleRank sends version 0 and any reply with a non-zero version refills the
    /// list. Mine data, match data, camp states and the two Reached flags are left as they are.
    /// </summary>
    public void Reset()
    {
        m_sendReqCampActRoleRank_version = 0;

        m_campRankings.Clear();
        m_roleRankings.Clear();

        m_campMineRolePairs.Clear();
        m_campResRoleInfos.Clear();
        campResDic.Clear();
    }

    #region props
    /// <summary>
    /// Returns the live list, the same object as the public m_campStates field, so holders see
    /// later refills in place.
    /// </summary>
    public List<NGTCampMineZoneState> CampStates
    {
        get { return m_campStates; }
    }

    public List<NGCampScore> CampRankings
    {
        get { return m_campRankings; }
    }

    public List<NGRoleScore> RoleRankings
    {
        get { return m_roleRankings; }
    }

    /// <summary>
    /// Only zoneId is used; both the join reply and the zone-change push write it into this one
    /// object.
    /// </summary>
    public NGAckCampMineJoin PropCampMineJoin
    {
        get { return m_campMineJoin; }
    }

    /// <summary>
    /// Keyed by mine id; a roleId of 0 marks a mine that handleNtyCampMineEmpty has set empty.
    /// </summary>
    public Dictionary<uint, NGTMineRolePair> PropCampMineRolePairs
    {
        get { return m_campMineRolePairs; }
    }

    /// <summary>
    /// Keyed by role id; when a mine is robbed or emptied, the entry for its previous owner is
    /// removed.
    /// </summary>
    public Dictionary<uint, NGTCampResRoleInfo> PropCampResRoleInfos
    {
        get { return m_campResRoleInfos; }
    }


    /// <summary>
    /// Last rob result; this one object is reused and its fields overwritten by each successful rob
    /// reply.
    /// </summary>
    public NGAckCampMineRob PropCampMineRob
    {
        get { return m_campMineRob; }
    }

    #endregion


    /// <summary>
    /// Version echoed by SendReqCampActRoleRank; handleAckCampActRoleRank only rebuilds
    /// m_roleRankings when the reply's version differs from it.
    /// </summary>
    private uint m_sendReqCampActRoleRank_version;

    /// <summary>
    /// ReTime starts as the zone reply's duTime and TotalTime as its totalTime; a won rob adds
    /// ReTime into TotalTime and then replaces ReTime with the rob reply's duTime.
    /// </summary>
    public ulong ReTime = 0;
    public ulong TotalTime = 0;

    /// <summary>
    /// Same list as CampStates; handleAckCampMineZoneState replaces its contents only when the
    /// reply holds at least one state.
    /// </summary>
    public List<NGTCampMineZoneState> m_campStates = new List<NGTCampMineZoneState>();
    /// <summary>
    /// These flags turn true when a ranking reply for activity 3 arrives; nothing in this class
    /// sets them back to false, Reset included.
    /// </summary>
    public bool IsCampDataReached = false;
    public bool IsPlayerDataReached = false;
    private List<NGCampScore> m_campRankings = new List<NGCampScore>();
    private List<NGRoleScore> m_roleRankings = new List<NGRoleScore>();

    private NGAckCampMineJoin m_campMineJoin = new NGAckCampMineJoin();

    private Dictionary<uint, NGTMineRolePair> m_campMineRolePairs = new Dictionary<uint, NGTMineRolePair>();
    private Dictionary<uint, NGTCampResRoleInfo> m_campResRoleInfos = new Dictionary<uint, NGTCampResRoleInfo>();
    /// <summary>
    /// Show info per role id for the current zone's roles, filled by ReturnRolesShowInfo; emptied
    /// on each zone info reply and by Reset.
    /// </summary>
    public Dictionary<uint,RoleShowInfo> campResDic = new Dictionary<uint, RoleShowInfo>();

    private NGAckCampMineRob m_campMineRob = new NGAckCampMineRob();

    /// <summary>
    /// Guards SendReqCampMineRob: set when a rob request goes out and cleared when any
    /// CAMP_MINE_ROB reply arrives, success or error, so at most one rob request is pending.
    /// </summary>
    private bool isInFightReq = false;
    /// <summary>
    /// Mine id of the last SendReqBattle; RemoveOtherCampResData removes this id from oMineInfoDic.
    /// </summary>
    public uint battleMid = 0;

    /// <summary>
    /// Gates the verbose Debug.Log calls around the mine requests and replies; failure warnings and
    /// the mine count log are written regardless.
    /// </summary>
    private bool logbol = false;

    #region 矿山数据

    #region 矿山信息

    /// <summary>
    /// Own mines keyed by STMineDetail.id. The mine info reply upserts entries but never removes
    /// ones it leaves out; unlock, reward, change-type and speed replies update single entries.
    /// </summary>
    public Dictionary<uint, STMineDetail> mMineInfoDic = new Dictionary<uint, STMineDetail>();

    /// <summary>
    /// 每日免费加速
    /// </summary>
    public int freeUpLvtimeNum;
    /// <summary>
    /// 0为无保护，否则就不能被抢
    /// </summary>
    public int mProtectionTime = 0;
    #endregion

    /// <summary>
    /// 矿山奖励列表
    /// </summary>
    public List<AccGift> mMineRewardList;
    /// <summary>
    /// Written by SendReqSpeedMine and by SendReqMineReward, and read by RetrunAckSpeedMine, which
    /// applies the speed-up to this mine id rather than to one taken from the reply.
    /// </summary>
    [HideInInspector]
    private uint mSendReqSpeedMinemid; 
    /// <summary>
    /// Speed item type of the last SendReqSpeedMine: it selects the CampMineUpgrade row whose
    /// LastTime is added, and type 1 also spends a local free speed-up.
    /// </summary>
    [HideInInspector]
    private uint mSendReqSpeedMinetype;

    /// <summary>
    /// 防守记录列表
    /// </summary>
    public List<STDefendRecordCampRes> mMineDefRecordList;

    /// <summary>
    /// 匹配到的矿山和玩家
    /// </summary>
    public GSTAckMatchMineCampRes mGSTAckMatchMineData;
    /// <summary>
    /// 对方的矿山信息
    /// </summary>
    public Dictionary<uint, STMineDetail> oMineInfoDic = new Dictionary<uint, STMineDetail>();
    /// <summary>
    /// Opponent's per-item rob counts from the match reply, keyed by TRobItemCount.id and rebuilt
    /// on each match reply.
    /// </summary>
    public Dictionary<uint, TRobItemCount> oMineItemInfoDic = new Dictionary<uint, TRobItemCount>();

    #region 测试

    /// <summary>
    /// Server time, cast to uint, at which the last successful match reply arrived.
    /// </summary>
    public static uint mTestLessTime;

    #endregion

    /// <summary>
    /// 防守阵容
    /// </summary>
    public GSTAckGroundCampRes mGSTAckGround;

    #endregion

    /// <summary>
    /// Mine id of the last SendReqGround; RetrunAckGround maps 1, 2 and 3 to the three
    /// camp-resource hero positions and sends no formation request for other values.
    /// </summary>
    [HideInInspector]
    private uint SendReqGroundmid;
    /// <summary>
    /// 防守阵容的对手出战英雄信息
    /// </summary>
    public Dictionary<uint, HeroShowInfo> GroundCampApponent = new Dictionary<uint, HeroShowInfo>();



	#region INotifier methods


    /// <summary>
    /// Message IDs this proxy subscribes to; each one has a case in HandleMSG, so a new message
    /// needs an entry here and a case there.
    /// </summary>
    private List<int> mListMSGInitersts = new List<int>()
    {
        SendMSG.CAMP_MINE_ZONE_STATE,
        SendMSG.CAMP_MINE_JOIN,
        SendMSG.CAMP_ZONE_INFO,
        SendMSG.CAMP_MINE_ROB,
        NtfMSG.CAMP_MINE_ROBBED,
        NtfMSG.CAMP_MINE_EMPTY,
        SendMSG.CAMP_CAMP_RANK,
        SendMSG.CAMP_PERSONAL_RANK,
        NtfMSG.CAMP_CAMP_MINE_ZONE,
        SendMSG.SMSG_ROLES_SHOW_INFO,
        SendMSG.GMSG_CAMPRES_MINE_INFO,
        SendMSG.GMSG_CAMPRES_UNLOCK_MINE,
        SendMSG.GMSG_CAMPRES_MINE_REWARD,
        SendMSG.GMSG_CAMPRES_CHANGE_TYPE,
        SendMSG.GMSG_CAMPRES_SPEED_MINE,
        SendMSG.GMSG_CAMPRES_DEFEND_RECORD,
        SendMSG.GMSG_CAMPRES_MATCH_MINE,
        SendMSG.GMSG_CAMPRES_BATTLE,
        SendMSG.GMSG_CAMPRES_COMMIT,
        SendMSG.GMSG_CAMPRES_GROUND,
        SendMSG.CSMSG_ROLES_FORM_INFO,
    };
    /// <summary>
    /// Returns the shared subscription list itself, not a copy.
    /// </summary>
    public override IList<int> ListMSGInterests()
    {
        return mListMSGInitersts;
    }

	/// <summary>
	/// Routes each subscribed ID to its handler. The camp zone handlers take the notification and
	/// read Body themselves; the mine handlers get ned, which the as-cast leaves null when Body
	/// isn't NetEventData, and the Retrun handlers return quietly in that case.
	/// </summary>
	public override void HandleMSG(CALNEREN.Interfaces.INotification notification)
	{
		NetEventData ned = notification.Body as NetEventData;

        switch (notification.ID)
        {
            case SendMSG.CAMP_MINE_ZONE_STATE:
                handleAckCampMineZoneState(notification);
                break;
            case SendMSG.CAMP_MINE_JOIN:
                handleAckCampMineJoin(notification);
                break;
            case SendMSG.CAMP_ZONE_INFO:
                handleAckCampZoneInfo(notification);
                break;
            case SendMSG.CAMP_MINE_ROB:
                handleAckCampMineRob(notification);
                break;
            case NtfMSG.CAMP_MINE_ROBBED:
                handleNtyCampMineRobbed(notification);
                break;
            case NtfMSG.CAMP_MINE_EMPTY:
                handleNtyCampMineEmpty(notification);
                break;
            case SendMSG.CAMP_CAMP_RANK:
                handleAckCampActCampRank(notification);
                break;
            case SendMSG.CAMP_PERSONAL_RANK:
                handleAckCampActRoleRank(notification);
                break;
            case NtfMSG.CAMP_CAMP_MINE_ZONE:
                handleNtyCampMineZone(notification);
                break;
            case SendMSG.SMSG_ROLES_SHOW_INFO:
                ReturnRolesShowInfo(notification);
                break;
            case SendMSG.GMSG_CAMPRES_MINE_INFO:
                if (logbol)
                {
                    UnityEngine.Debug.Log("玩家矿山信息返回");  
                }
                RetrunAckMineInfo(ned);
                break;
            case SendMSG.GMSG_CAMPRES_UNLOCK_MINE:
                if (logbol)
                {
                    UnityEngine.Debug.Log("解锁某个矿山返回");  
                }
                RetrunAckUnlockMine(ned);
                break;
            case SendMSG.GMSG_CAMPRES_MINE_REWARD:
                if (logbol)
                {
                    UnityEngine.Debug.Log("获取矿山奖励返回"); 
                }
                RetrunAckMineReward(ned);
                break;
            case SendMSG.GMSG_CAMPRES_CHANGE_TYPE:
                if (logbol)
                {
                    UnityEngine.Debug.Log("改变矿山产出类型返回"); 
                }
                RetrunAckChangeType(ned);
                break;
            case SendMSG.GMSG_CAMPRES_SPEED_MINE:
                if (logbol)
                {
                    UnityEngine.Debug.Log("加速矿山产出返回");
                }
                RetrunAckSpeedMine(ned);
                break;
            case SendMSG.GMSG_CAMPRES_DEFEND_RECORD:
                if (logbol)
                {
                    UnityEngine.Debug.Log("防守记录返回");
                }
                RetrunAckMineDefRecord(ned);
                break;
            case SendMSG.GMSG_CAMPRES_MATCH_MINE:
                if (logbol)
                {
                    UnityEngine.Debug.Log("匹配玩家返回"); 
                }
                RetrunAckMatchMine(ned);
                break;
            case SendMSG.GMSG_CAMPRES_BATTLE:
                if (logbol)
                {
                    UnityEngine.Debug.Log("开始战斗返回"); 
                }
                RetrunAckBattle(ned);
                break;
            case SendMSG.GMSG_CAMPRES_COMMIT:
                if (logbol)
                {
                    UnityEngine.Debug.Log("提交战报返回");  
                }
                RetrunAckCommit(ned);
                break;
            case SendMSG.GMSG_CAMPRES_GROUND:
                if (logbol)
                {
                    UnityEngine.Debug.Log("防守阵容返回");  
                }
                RetrunAckGround(ned);
                break;
            case SendMSG.CSMSG_ROLES_FORM_INFO:
                HandleAckRolesFormInfo(ned);
                break;
        }
	}

    /// <summary>
    /// Accepts only replies tagged with the REFRESH session id that the zone info and robbed
    /// handlers pass to CampProxy.SendRolesShowInfo; show-info replies for other sessions are
    /// ignored here. Each role is upserted into campResDic by roleId.
    /// </summary>
    private void ReturnRolesShowInfo(CALNEREN.Interfaces.INotification notification)
    {
        NetEventData ned = notification.Body as NetEventData;
        if (ned != null && ned.head.uMsgErrno == 0)
        {
            NGAckRolesShowInfo msg = new NGAckRolesShowInfo();
            MemoryStream ms = new MemoryStream();
            ms.Write(ned.buf, 0, ned.len);
            // Write leaves the position at the end of the copied len bytes; rewinding to 0 is what
            // lets Deserialize read them. Every handler below repeats this step.
            ms.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer serializer = new ProtocolSerializer();
            msg = (NGAckRolesShowInfo)serializer.Deserialize(ms, null, typeof(NGAckRolesShowInfo));

            if (msg.sessionId == (uint)(CampRes.CAMP_NONE + CampRes.REFRESH))
            {
                for (int i = 0; i < msg.roles.Count; i++)
                {
                    if (campResDic.ContainsKey(msg.roles[i].roleId))
                        campResDic[msg.roles[i].roleId] = msg.roles[i];
                    else
                        campResDic.Add(msg.roles[i].roleId, msg.roles[i]);
                }
                // The session id travels as the notification body so listeners can tell this
                // refresh from other show-info results.
                SendNotification(SendMSG.SMSG_ROLES_SHOW_INFO, msg.sessionId);
            }
        }
    }

    private void handleAckCampMineZoneState(CALNEREN.Interfaces.INotification notification)
    {
        NetEventData ned = notification.Body as NetEventData;
        if (ned.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream ms = new MemoryStream();
        ms.Write(ned.buf, 0, ned.len);
        ms.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer serializer = new ProtocolSerializer();

        NGAckCampMineZoneState msg = new NGAckCampMineZoneState();
        msg = (NGAckCampMineZoneState)serializer.Deserialize(ms, null, typeof(NGAckCampMineZoneState));

        // An empty state list leaves the cached states untouched; the notification is sent either
        // way once the error check passes.
        if (msg.states.Count > 0)
        {
            m_campStates.Clear();
            for (int i = 0; i < msg.states.Count; i++)
            {
                m_campStates.Add(msg.states[i]);
            }
        }

        SendNotification(SendMSG.CAMP_MINE_ZONE_STATE);
    }

    private void handleAckCampMineJoin(CALNEREN.Interfaces.INotification notification)
    {
        NetEventData ned = notification.Body as NetEventData;
        if (ned.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream ms = new MemoryStream();
        ms.Write(ned.buf, 0, ned.len);
        ms.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer serializer = new ProtocolSerializer();

        NGAckCampMineJoin msg = new NGAckCampMineJoin();
        msg = (NGAckCampMineJoin)serializer.Deserialize(ms, null, typeof(NGAckCampMineJoin));

        // The persistent m_campMineJoin is updated rather than replaced, so holders of
        // PropCampMineJoin see the new zone.
        m_campMineJoin.zoneId = msg.zoneId;

        SendNotification(SendMSG.CAMP_MINE_JOIN);
    }

    private void handleAckCampZoneInfo(CALNEREN.Interfaces.INotification notification)
    {
        NetEventData ned = notification.Body as NetEventData;
        if (ned.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream ms = new MemoryStream();
        ms.Write(ned.buf, 0, ned.len);
        ms.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer serializer = new ProtocolSerializer();

        NGAckCampZoneInfo msg = new NGAckCampZoneInfo();
        msg = (NGAckCampZoneInfo)serializer.Deserialize(ms, null, typeof(NGAckCampZoneInfo));

        // Zone info is a full snapshot: all three maps are emptied before refilling, and
        // campResDic is refilled later by the show-info reply requested below.
        m_campMineRolePairs.Clear();
        m_campResRoleInfos.Clear();
        campResDic.Clear();

        ReTime = msg.duTime;
        TotalTime = msg.totalTime;

        if (msg.mines.Count > 0)
        {
            for (int i = 0; i < msg.mines.Count; i++)
            {
                // Add throws on a repeated key, so each mineId here, and each roleId below, must
                // appear once per reply.
                m_campMineRolePairs.Add(msg.mines[i].mineId, msg.mines[i]);
            }
        }

        if (msg.roles.Count > 0)
        {
            List<uint> roleids = new List<uint>();
            for (int i = 0; i < msg.roles.Count; i++)
            {
                m_campResRoleInfos.Add(msg.roles[i].roleId, msg.roles[i]);
                roleids.Add(msg.roles[i].roleId);
            }
            // One request covers every listed role; its reply reaches ReturnRolesShowInfo through
            // the REFRESH session id.
            CampProxy.SendRolesShowInfo(roleids, (uint)(CampRes.CAMP_NONE + CampRes.REFRESH));
        }


        SendNotification(SendMSG.CAMP_ZONE_INFO);
    }

    private void handleAckCampMineRob(CALNEREN.Interfaces.INotification notification)
    {
        NetEventData ned = notification.Body as NetEventData;
        // Cleared before the error check, so a failed rob still lets another SendReqCampMineRob go
        // out.
        isInFightReq = false;
        if (ned.head.uMsgErrno != 0)
        {
            // Only this error code raises the message window, with argument 4; other errors return
            // with no notification.
            if (ned.head.uMsgErrno == 41220)
            {
                SendNotification(ViewMsg.WINDOW_MESAGE, 4);
            }
            return;
        }

        MemoryStream ms = new MemoryStream();
        ms.Write(ned.buf, 0, ned.len);
        ms.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer serializer = new ProtocolSerializer();

        NGAckCampMineRob msg = new NGAckCampMineRob();
        msg = (NGAckCampMineRob)serializer.Deserialize(ms, null, typeof(NGAckCampMineRob));

        m_campMineRob.mineId = msg.mineId;
        m_campMineRob.win = msg.win;
        m_campMineRob.report = msg.report;

       
        m_campMineRob.duTime = msg.duTime;


        // Example: with ReTime 120 and TotalTime 500, a win gives TotalTime 620 and ReTime set to
        // the reply's duTime. A loss leaves both unchanged, though duTime is still stored in
        // m_campMineRob.
        if (m_campMineRob.win == 1)
        {
            TotalTime += ReTime;
            ReTime = msg.duTime;
            
        }

        SendNotification(SendMSG.CAMP_MINE_ROB);
    }

    private void handleNtyCampMineRobbed(CALNEREN.Interfaces.INotification notification)
    {
        NetEventData ned = notification.Body as NetEventData;
        if (ned.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream ms = new MemoryStream();
        ms.Write(ned.buf, 0, ned.len);
        ms.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer serializer = new ProtocolSerializer();

        NGNtyCampMineRobbed msg = new NGNtyCampMineRobbed();
        msg = (NGNtyCampMineRobbed)serializer.Deserialize(ms, null, typeof(NGNtyCampMineRobbed));

        // Robbed pushes for mines not in the current zone map are ignored and send no
        // notification.
        if (m_campMineRolePairs.ContainsKey(msg.mineId))
        {
            // Drops the previous owner's info, then records the robber as owner in both maps and
            // requests the robber's show info so campResDic gains an entry.
            if (m_campResRoleInfos.ContainsKey(m_campMineRolePairs[msg.mineId].roleId))
            {
                m_campResRoleInfos.Remove(m_campMineRolePairs[msg.mineId].roleId);                
            }

            NGTMineRolePair tmp = new NGTMineRolePair();
            tmp.mineId = msg.mineId;
            tmp.roleId = msg.user.roleId;
            m_campMineRolePairs[msg.mineId] = tmp;
            m_campResRoleInfos[msg.user.roleId] = msg.user;
            List<uint> roleids = new List<uint>();
            roleids.Add(msg.user.roleId);
            CampProxy.SendRolesShowInfo(roleids, (uint)(CampRes.CAMP_NONE + CampRes.REFRESH));
        
            SendNotification(NtfMSG.CAMP_MINE_ROBBED);
        }
                
    }

    private void handleNtyCampMineEmpty(CALNEREN.Interfaces.INotification notification)
    {
        NetEventData ned = notification.Body as NetEventData;
        if (ned.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream ms = new MemoryStream();
        ms.Write(ned.buf, 0, ned.len);
        ms.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer serializer = new ProtocolSerializer();

        NGNtyCampMineEmpty msg = new NGNtyCampMineEmpty();
        msg = (NGNtyCampMineEmpty)serializer.Deserialize(ms, null, typeof(NGNtyCampMineEmpty));

        if (m_campMineRolePairs.ContainsKey(msg.mineId))
        {
            if (m_campResRoleInfos.ContainsKey(m_campMineRolePairs[msg.mineId].roleId))
            {
                m_campResRoleInfos.Remove(m_campMineRolePairs[msg.mineId].roleId);
            }
            // An emptied mine keeps its key with roleId 0 instead of being removed, so views still
            // find it by id.
            NGTMineRolePair tmp = new NGTMineRolePair();
            tmp.mineId = msg.mineId;
            tmp.roleId = 0;
            m_campMineRolePairs[msg.mineId] = tmp;

            SendNotification(NtfMSG.CAMP_MINE_EMPTY);
        }
    }
    
    private void handleAckCampActCampRank(CALNEREN.Interfaces.INotification notification)
    {
        NetEventData ned = notification.Body as NetEventData;
        if (ned.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream ms = new MemoryStream();
        ms.Write(ned.buf, 0, ned.len);
        ms.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer serializer = new ProtocolSerializer();

        NGAckCampActCampRank msg = new NGAckCampActCampRank();
        msg = (NGAckCampActCampRank)serializer.Deserialize(ms, null, typeof(NGAckCampActCampRank));
        
        // 3 is the value of c_resActId; replies for other activities are ignored and send no
        // notification.
        if (msg.actId == 3/*城池争夺活动id*/)
        {
            IsCampDataReached = true;
            // Unlike the role ranking, the camp list is cleared on every matching reply, so a
            // reply without ranks leaves it empty.
            m_campRankings.Clear();
            if (msg.ranks.Count > 0)
            {
                for (int i = 0; i < msg.ranks.Count; i++)
                {
                    NGCampScore campscore = msg.ranks[i];
                    m_campRankings.Add(campscore);
                }
            }

            SendNotification(SendMSG.CAMP_CAMP_RANK);
        }
    }

    private void handleAckCampActRoleRank(CALNEREN.Interfaces.INotification notification)
    {
        NetEventData ned = notification.Body as NetEventData;
        if (ned.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream ms = new MemoryStream();
        ms.Write(ned.buf, 0, ned.len);
        ms.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer serializer = new ProtocolSerializer();

        NGAckCampActRoleRank msg = new NGAckCampActRoleRank();
        msg = (NGAckCampActRoleRank)serializer.Deserialize(ms, null, typeof(NGAckCampActRoleRank));

        if (msg.actId == 3/*城池争夺活动id*/)
        {
            IsPlayerDataReached = true;
            // Example: stored version 5 and reply version 5 keep the list as is; reply version 6
            // with 10 ranks stores 6 and replaces the list. A changed version with no ranks
            // updates the version but keeps the old list. The notification is sent in all three
            // cases.
            if (m_sendReqCampActRoleRank_version != msg.version)
            {
                m_sendReqCampActRoleRank_version = msg.version;

                if (msg.ranks.Count > 0)
                {
                    m_roleRankings.Clear();
                    for (int i = 0; i < msg.ranks.Count; i++)
                    {
                        NGRoleScore rolescore = msg.ranks[i];
                        m_roleRankings.Add(rolescore);
                    }
                }
            }

            SendNotification(SendMSG.CAMP_PERSONAL_RANK);
        }
    }

    /// <summary>
    /// Server push moving the player to another zone; it updates the join zone id but sends no
    /// notification.
    /// </summary>
    private void handleNtyCampMineZone(CALNEREN.Interfaces.INotification notification)
    {
        NetEventData ned = notification.Body as NetEventData;
        if (ned.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream ms = new MemoryStream();
        ms.Write(ned.buf, 0, ned.len);
        ms.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer serializer = new ProtocolSerializer();

        NGNtyCampMineZone msg = new NGNtyCampMineZone();
        msg = (NGNtyCampMineZone)serializer.Deserialize(ms, null, typeof(NGNtyCampMineZone));

        m_campMineJoin.zoneId = msg.zoneId;
    }



    public void SendReqCampMineZoneState()
    {
        // Request without a body; the opcode is the reply ID minus one, the convention every
        // direct send below follows.
        Game.GetNetManager().SendProtocolToGS(null, (uint)(SendMSG.CAMP_MINE_ZONE_STATE - 1), (int)NetPlatformType.CAMP);
    }

    /// <summary>
    /// Asks to join the given zone; the reply handler keeps only the zone id it returns.
    /// </summary>
    public void SendReqCampMineJoin(uint zoneId)
    {
        
        NGReqCampMineJoin msg = new NGReqCampMineJoin();
        msg.zoneId = zoneId;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, msg);

        Game.GetNetManager().SendProtocolToGS(ms, (uint)(SendMSG.CAMP_MINE_JOIN - 1), (int)NetPlatformType.CAMP);
        serializer = null;
        msg = null;
        ms = null;
    }

    public void SendReqCampZoneInfo(byte isReflesh)
    {
        NGReqCampZoneInfo msg = new NGReqCampZoneInfo();
        msg.refresh = isReflesh;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, msg);

        Game.GetNetManager().SendProtocolToGS(ms, (uint)(SendMSG.CAMP_ZONE_INFO - 1), (int)NetPlatformType.CAMP);
        serializer = null;
        msg = null;
        ms = null;
    }

    /// <summary>
    /// The call is dropped while a previous rob request has no reply yet; isInFightReq is reset
    /// only in handleAckCampMineRob.
    /// </summary>
    public void SendReqCampMineRob(uint mineId, uint roleId)
    {
        if (!isInFightReq)
        {
            isInFightReq = true;

            NGReqCampMineRob msg = new NGReqCampMineRob();
            msg.mineId = mineId;
            msg.roleId = roleId;

            MemoryStream ms = new MemoryStream();
            ProtocolSerializer serializer = new ProtocolSerializer();
            serializer.Serialize(ms, msg);
            Game.GetNetManager().SendProtocolToGS(ms, (uint)(SendMSG.CAMP_MINE_ROB - 1), (int)NetPlatformType.CAMP);
            serializer = null;
            msg = null;
            ms = null;
        }
    }

    /// <summary>
    /// The reply is handled by handleAckCampActCampRank, which rebuilds m_campRankings.
    /// </summary>
    public void SendReqCampActCampRank()
    {
        NGReqCampActCampRank msg = new NGReqCampActCampRank();
        msg.actId = c_resActId;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, msg);

        Game.GetNetManager().SendProtocolToGS(ms, (uint)(SendMSG.CAMP_CAMP_RANK - 1), (int)NetPlatformType.CAMP);
        serializer = null;
        msg = null;
        ms = null;
    }

    public void SendReqCampActRoleRank()
    {
        NGReqCampActRoleRank msg = new NGReqCampActRoleRank();
        msg.actId = c_resActId;

        // Sending the cached version lets handleAckCampActRoleRank compare the reply's version
        // against it.
        msg.version = this.m_sendReqCampActRoleRank_version;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, msg);

        Game.GetNetManager().SendProtocolToGS(ms, (uint)(SendMSG.CAMP_PERSONAL_RANK - 1), (int)NetPlatformType.CAMP);
        serializer = null;
        msg = null;
        ms = null;
    }

    /// <summary>
    /// Delegates to CampProxy with this event's activity id; nothing is sent if CampProxy isn't
    /// registered.
    /// </summary>
    public void SendReqCampActSelfRank()
    {
        CampProxy pro = Facade.RetrieveProxy(CampProxy.NAME) as CampProxy;
        if (pro != null)
            pro.SendReqCampActSelfRank(c_resActId);
        
    }







    /// <summary>
    /// Linear scan of the production table for the first row with this mine type and exactly the
    /// player's current level, or null when none matches. PlayerProxy must be registered with
    /// playerBaseInfo set. Example: a level 30 player with type 1 gets the row with MineType 1 and
    /// PlayerLevel 30.
    /// </summary>
    public CampMineProduction GetMineProductionInfo(uint MineType = 1)
    {
        var pro = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo playerInfo = pro.playerBaseInfo;
        Dictionary<int, CampMineProduction> dic = DBStore.instance.CampMineProductionDic();

        foreach (var item in dic.Values)
        {
            if (item.MineType == MineType && playerInfo.level == item.PlayerLevel)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Bodiless request for the player's own mines; the reply is merged into mMineInfoDic.
    /// </summary>
    public void SendReqMineInfo()
    { 
        if (logbol)
        {
            Debug.Log("请求玩家矿山信息");  
        }
        Game.GetNetManager().SendProtocolToGS(null, (uint)(SendMSG.GMSG_CAMPRES_MINE_INFO - 1), (int)NetPlatformType.CAMP);
    }

    /// <summary>
    /// Upserts each returned mine by id and overwrites the free speed-up count and protection time
    /// from the reply; per the field's doc, a protection time of 0 means the mines can be robbed.
    /// </summary>
    private void RetrunAckMineInfo(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                GSTAckMineInfo msg = new GSTAckMineInfo();
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();

                msg = (GSTAckMineInfo)serializer.Deserialize(ms, null, typeof(GSTAckMineInfo));

                for (int i = 0; i < msg.mines.Count; i++)
                {
                    if (mMineInfoDic.ContainsKey(msg.mines[i].id))
                    {
                        mMineInfoDic[msg.mines[i].id] = msg.mines[i];
                    }
                    else
                        mMineInfoDic.Add(msg.mines[i].id, msg.mines[i]);
                }
                freeUpLvtimeNum = (int)msg.freeUpLvtime;
                
                mProtectionTime = (int)msg.be_rob_time;
                Debug.Log("矿山列表数" + msg.mines.Count);
                SendNotification(SendMSG.GMSG_CAMPRES_MINE_INFO);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }

    /// <summary>
    /// The reply replaces the mine's cached detail and stamps its reward time.
    /// </summary>
    public void SendReqUnlockMine(uint mid,uint type)
    {
        if (logbol)
        {
            Debug.Log("发送解锁某个矿山,矿山id = " + mid + "解锁类型 = " + type);     
        }
        GSTReqUnlockMine msg = new GSTReqUnlockMine();
        msg.mid = mid;
        msg.type = type;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, msg);

        Game.GetNetManager().SendProtocolToGS(ms, (uint)(SendMSG.GMSG_CAMPRES_UNLOCK_MINE - 1), (int)NetPlatformType.CAMP);
        serializer = null;
        msg = null;
        ms = null;
    }

    private void RetrunAckUnlockMine(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                GSTAckUnlockMine msg = new GSTAckUnlockMine();
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();

                msg = (GSTAckUnlockMine)serializer.Deserialize(ms, null, typeof(GSTAckUnlockMine));
                // The indexer adds the mine if it wasn't cached; last_reward_time is then stamped
                // with local server time, replacing whatever the reply carried.
                mMineInfoDic[msg.detail.id] = msg.detail;//更改矿山状态
                mMineInfoDic[msg.detail.id].last_reward_time = (uint)Game.GetTimeManager().serverTime;
                SendNotification(SendMSG.GMSG_CAMPRES_UNLOCK_MINE);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }


    public void SendReqMineReward(uint mid)
    {
        // Writes the same field that RetrunAckSpeedMine reads for its mine id.
        mSendReqSpeedMinemid = mid;
        if (logbol)
        {
            Debug.Log("发送获取矿山奖励,矿山id = " + mid);
        }
        GSTReqMineReward msg = new GSTReqMineReward();
        msg.mid = mid;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, msg);
        // Stamps the reward time locally before sending; RetrunAckMineReward overwrites it with
        // the server's last_reward_time, and on failure reloads all mine info.
        if (mMineInfoDic.ContainsKey(mid))
        {
            mMineInfoDic[mid].last_reward_time = (uint)Game.GetTimeManager().serverTime;
        }
        Game.GetNetManager().SendProtocolToGS(ms, (uint)(SendMSG.GMSG_CAMPRES_MINE_REWARD - 1), (int)NetPlatformType.CAMP);
        serializer = null;
        msg = null;
        ms = null;
    }

    private void RetrunAckMineReward(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                GSTAckMineReward msg = new GSTAckMineReward();
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();

                msg = (GSTAckMineReward)serializer.Deserialize(ms, null, typeof(GSTAckMineReward));

                // Replaced with the reply's list, not merged with earlier rewards.
                mMineRewardList = msg.Rewards;

                SendNotification(SendMSG.GMSG_CAMPRES_MINE_REWARD); 

                // The mine's item and reward times are written after the notification above has
                // been sent.
                if (mMineInfoDic.ContainsKey(msg.mid))//领取之后更新矿山信息
                {
                    mMineInfoDic[msg.mid].last_item_time = msg.last_item_time;
                    mMineInfoDic[msg.mid].last_reward_time = msg.last_reward_time;
                }
            }
            else
            {
                // A failed claim reloads the full mine list so the reward time stamped in
                // SendReqMineReward is replaced by server data.
                SendReqMineInfo();
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }

    /// <summary>
    /// 发送改变矿山产出类型
    /// </summary>
    /// <param name="mid"></param>
    /// <param name="type"></param>
    public void SendReqChangeType(uint mid,uint type)
    {
        if (logbol)
        {
            Debug.Log("发送改变矿山产出类型,矿山id = " + mid + "产出类型 = " + type);    
        }
        GSTReqChangeType msg = new GSTReqChangeType();
        msg.mid = mid;
        msg.type = type;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, msg);

        Game.GetNetManager().SendProtocolToGS(ms, (uint)(SendMSG.GMSG_CAMPRES_CHANGE_TYPE - 1), (int)NetPlatformType.CAMP);
        serializer = null;
        msg = null;
        ms = null;
    }

    private void RetrunAckChangeType(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                GSTAckChangeType msg = new GSTAckChangeType();
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();

                msg = (GSTAckChangeType)serializer.Deserialize(ms, null, typeof(GSTAckChangeType));

                // An unknown mine id only logs a warning; the notification is still sent.
                if (mMineInfoDic.ContainsKey(msg.mid))
                {
                    mMineInfoDic[msg.mid].type = msg.type;
                }
                else
                    Debug.LogWarning("没有该矿山Id！" + msg.mid);

                SendNotification(SendMSG.GMSG_CAMPRES_CHANGE_TYPE); 
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }

    //发送加速矿山产出
    public void SendReqSpeedMine(uint mid,uint type)
    {
        mSendReqSpeedMinemid = mid;
        mSendReqSpeedMinetype = type;
        if (logbol)
        {
            Debug.Log("发送加速矿山产出,矿山id = " + mid + "产出类型 = " + type);    
        }
        GSTReqSpeedMine msg = new GSTReqSpeedMine();
        msg.mid = mid;
        msg.id = type;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, msg);

        Game.GetNetManager().SendProtocolToGS(ms, (uint)(SendMSG.GMSG_CAMPRES_SPEED_MINE - 1), (int)NetPlatformType.CAMP);
        serializer = null;
        msg = null;
        ms = null;
    }

    private void RetrunAckSpeedMine(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                GSTAckSpeedMine msg = new GSTAckSpeedMine();
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();

                msg = (GSTAckSpeedMine)serializer.Deserialize(ms, null, typeof(GSTAckSpeedMine));

      

                // Uses the id and type saved at send time, not a field of the reply;
                // SendReqMineReward writes the same id field, so the last of the two sends decides
                // which mine is updated.
                if (mMineInfoDic.ContainsKey(mSendReqSpeedMinemid))
                {
                    // Expired or never-sped mines restart from now, active ones are extended.
                    // Example with now 1000 and LastTime 3600: an end time of 800 becomes 4600,
                    // while 1500 becomes 5100.
                    if (mMineInfoDic[mSendReqSpeedMinemid].speed_end_time == 0 || (uint)Game.GetTimeManager().serverTime > mMineInfoDic[mSendReqSpeedMinemid].speed_end_time)
                    {
                        mMineInfoDic[mSendReqSpeedMinemid].speed_end_time = (uint)Game.GetTimeManager().serverTime;
                    }
                    // The upgrade table is indexed by the saved type; a type missing from it makes
                    // the indexer throw KeyNotFoundException.
                    mMineInfoDic[mSendReqSpeedMinemid].speed_end_time += (uint)DBStore.instance.CampMineUpgradeDic()[(int)mSendReqSpeedMinetype].LastTime;
                    // A mine without a last item time gets now, so its item timing starts from
                    // this speed-up.
                    if (mMineInfoDic[mSendReqSpeedMinemid].last_item_time == 0)
                    { 
                        mMineInfoDic[mSendReqSpeedMinemid].last_item_time = (uint)Game.GetTimeManager().serverTime;
                       
                    }//给新加速矿山最后搜索时间赋值
                }

                // Type 1 uses one free speed-up locally; the count is overwritten from the server
                // on the next mine info reply.
                if (freeUpLvtimeNum >= 0 && mSendReqSpeedMinetype == 1)
                {
                    freeUpLvtimeNum--;//本地免费次数自动减少
                }
                SendNotification(SendMSG.GMSG_CAMPRES_SPEED_MINE);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }


    /// <summary>
    /// The reply replaces mMineDefRecordList with its records sorted newest first.
    /// </summary>
    public void SendReqMineDefRecord()
    {
        Game.GetNetManager().SendProtocolToGS(null, (uint)(SendMSG.GMSG_CAMPRES_DEFEND_RECORD - 1), (int)NetPlatformType.CAMP);
    }

    private void RetrunAckMineDefRecord(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                GSTAckMineDefRecordCampRes msg = new GSTAckMineDefRecordCampRes();
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();

                msg = (GSTAckMineDefRecordCampRes)serializer.Deserialize(ms, null, typeof(GSTAckMineDefRecordCampRes));

                // The reply's own list becomes mMineDefRecordList and is sorted newest first: the
                // comparer swaps its arguments, so recordtimes 10, 30, 20 end up as 30, 20, 10.
                mMineDefRecordList = msg.records;
                mMineDefRecordList.Sort(delegate(STDefendRecordCampRes b, STDefendRecordCampRes a)
                {
                    return a.recordtime.CompareTo(b.recordtime);
                });
                
                SendNotification(SendMSG.GMSG_CAMPRES_DEFEND_RECORD);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }

    /// <summary>
    /// Same descending-by-recordtime order as the inline comparer in RetrunAckMineDefRecord.
    /// </summary>
    private int CompareList(STDefendRecordCampRes b, STDefendRecordCampRes a)
    {
        return a.recordtime.CompareTo(b.recordtime);
    }

    /// <summary>
    /// 匹配玩家有两种情况，换一批和直接一批，Roleid是玩家id，nid是本次匹配到的矿山id，直接发送矿山id设置为0
    /// </summary>
    /// <param name="Roleid">玩家id</param>
    public void SendReqMatchMine(uint Roleid,uint nid = 0)
    {
        if (logbol)
        {
            Debug.Log("发送匹配玩家,玩家id = " + Roleid);  
        }
        // nid defaults to 0, which the doc comment above describes as a direct match rather than a
        // swap for a new batch.
        GSTReqMatchMineCampRes msg = new GSTReqMatchMineCampRes();
        msg.Roleid = Roleid;
        msg.nid = nid;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, msg);

        Game.GetNetManager().SendProtocolToGS(ms, (uint)(SendMSG.GMSG_CAMPRES_MATCH_MINE - 1), (int)NetPlatformType.CAMP);
        serializer = null;
        msg = null;
        ms = null;
    }

    private void RetrunAckMatchMine(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                GSTAckMatchMineCampRes msg = new GSTAckMatchMineCampRes();
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();

                msg = (GSTAckMatchMineCampRes)serializer.Deserialize(ms, null, typeof(GSTAckMatchMineCampRes));
                // The whole reply is kept, including lessnum, which RemoveSelfResFuNum lowers
                // locally.
                mGSTAckMatchMineData = msg;
                mTestLessTime = (uint)Game.GetTimeManager().serverTime;

                // Both opponent maps are rebuilt from scratch; the indexer means a repeated id
                // keeps the last entry instead of throwing.
                oMineInfoDic.Clear();
                msg.mines.ForEach((x) => { oMineInfoDic[x.id] = x; });
                oMineItemInfoDic.Clear();
                msg.robcount.ForEach((x) => { oMineItemInfoDic[x.id] = x; });  
                SendNotification(SendMSG.GMSG_CAMPRES_MATCH_MINE);
            }
            else
            {
                // Any match failure shows the message window with no body.
                SendNotification(ViewMsg.MESSAGE_WINDOW_SHOW);
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }

    /// <summary>
    /// 发送开始战斗
    /// </summary>
    /// <param name="mid">矿山id</param>
    /// <param name="heros">英雄列表</param>
    public void SendReqBattle(uint mid,List<ulong> heros)
    {
        // Saved so RemoveOtherCampResData can drop this mine from the opponent's map.
        battleMid = mid;
        if (logbol)
        {
            Debug.Log("发送开始战斗");  
        }
        GSTReqBattleCampRes msg = new GSTReqBattleCampRes();
        msg.mid = mid;
        for (int i = 0; i < heros.Count; i++)
        {
            msg.heros.Add(heros[i]);
        }
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, msg);

        Game.GetNetManager().SendProtocolToGS(ms, (uint)(SendMSG.GMSG_CAMPRES_BATTLE - 1), (int)NetPlatformType.CAMP);
        serializer = null;
        msg = null;
        ms = null;
    }

    private void RetrunAckBattle(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                GSTAckBattleCampRes msg = new GSTAckBattleCampRes();
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();

                msg = (GSTAckBattleCampRes)serializer.Deserialize(ms, null, typeof(GSTAckBattleCampRes));

                // The battle data goes to the static CampProxy.rep, and the raw NetEventData is
                // passed along as the notification body.
                CampProxy.rep = msg.battle;
                SendNotification(SendMSG.GMSG_CAMPRES_BATTLE, data);
            }
            else
            {
                // Failure only logs a warning; no GMSG_CAMPRES_BATTLE notification follows.
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }

    /// <summary>
    /// 发送提交
    /// </summary>
    /// <param name="mid">矿山id</param>
    /// <param name="battle">战报</param>
    public void SendReqCommit(uint mid,byte[] battle)
    {
        if (logbol)
        {
            Debug.Log("提交战报");  
        }
        GSTReqCommitCampRes msg = new GSTReqCommitCampRes();
        msg.mid = mid;
        // buffLen is a ushort, so battle must be at most 65535 bytes for the length to match the
        // buffer.
        msg.buffLen = (ushort)battle.Length;
        msg.buff = battle;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, msg);

        Game.GetNetManager().SendProtocolToGS(ms, (uint)(SendMSG.GMSG_CAMPRES_COMMIT - 1), (int)NetPlatformType.CAMP);
        serializer = null;
        msg = null;
        ms = null;
    }

    private void RetrunAckCommit(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                GSTAckCommitCampRes msg = new GSTAckCommitCampRes();
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();

                // The reply is decoded but none of its fields are kept; only the notification
                // follows.
                msg = (GSTAckCommitCampRes)serializer.Deserialize(ms, null, typeof(GSTAckCommitCampRes));

                SendNotification(SendMSG.GMSG_CAMPRES_COMMIT); 
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }


    public void SendReqGround(uint mid)
    {
        // Saved for RetrunAckGround, which picks the formation slot from it.
        SendReqGroundmid = mid;
        if (logbol)
        {
            Debug.Log("发送防守阵容,矿山id = " + mid);
        }
        GSTReqGroundCampRes msg = new GSTReqGroundCampRes();
        msg.mid = mid;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, msg);
        Game.GetNetManager().SendProtocolToGS(ms, (uint)(SendMSG.GMSG_CAMPRES_GROUND - 1), (int)NetPlatformType.CAMP);
        serializer = null;
        msg = null;
        ms = null;
    }

    private void RetrunAckGround(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                GSTAckGroundCampRes msg = new GSTAckGroundCampRes();
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();

                msg = (GSTAckGroundCampRes)serializer.Deserialize(ms, null, typeof(GSTAckGroundCampRes));
                // Stored before being extended below, so mGSTAckGround.selfheros ends up with the
                // server's heroes plus the local additions.
                mGSTAckGround = msg;

                HeroProxy heroPro = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
                List<HeroBaseInfo> listHeroBaseInfo = new List<HeroBaseInfo>( heroPro.heroBaseInfo.Values);//上场英雄

                // Appends attributes for each local hero whose tid isn't already in selfheros and
                // for which getHeroAttr returns non-null. Example: local tids 101, 102 and 103
                // with 102 already present adds 101 and 103.
                for (int i = 0; i < listHeroBaseInfo.Count; i++)
                {
                    bool bol = false;
                    for (int j = 0; j < mGSTAckGround.selfheros.Count; j++)
                    {
                        if (mGSTAckGround.selfheros[j].unHeroTid == listHeroBaseInfo[i].tid)
                        {
                            bol = true;
                        }
                    }
                    if (!bol && heroPro.getHeroAttr(listHeroBaseInfo[i].tid) != null)//不包含对应英雄内政属性
                    { 
                        mGSTAckGround.selfheros.Add(heroPro.getHeroAttr(listHeroBaseInfo[i].tid));//为英雄加内政属性（这里本地没有英雄属性，只有英雄信息，需要再次添加）
                    }
                }

                List<uint> roleIds = new List<uint>();

                // The opponent's formation is requested for unUserID; the GMSG_CAMPRES_GROUND
                // session id routes the reply to HandleAckRolesFormInfo, which sends the ground
                // notification.
                roleIds.Add((uint)mGSTAckGround.unUserID);

                // Mine ids 1 to 3 map to HERO_POS_CAMPRES, HERO_POS_CAMPRES1 and
                // HERO_POS_CAMPRES2; for any other id no request goes out, so this call leads to
                // no GMSG_CAMPRES_GROUND notification.
                if (SendReqGroundmid == 1)
                {
                    ArenaProxy.SendRolesFormInfo(roleIds, (uint)SendMSG.GMSG_CAMPRES_GROUND, (uint)HeroPosition.HERO_POS_CAMPRES );
                }
                else if (SendReqGroundmid == 2)
                {
                    ArenaProxy.SendRolesFormInfo(roleIds, (uint)SendMSG.GMSG_CAMPRES_GROUND, (uint)HeroPosition.HERO_POS_CAMPRES1);
                }
                else if (SendReqGroundmid == 3)
                {
                    ArenaProxy.SendRolesFormInfo(roleIds, (uint)SendMSG.GMSG_CAMPRES_GROUND, (uint)HeroPosition.HERO_POS_CAMPRES2);
                }
                

            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }

    private void HandleAckRolesFormInfo(NetEventData data)
    {
        if (data.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream ms = new MemoryStream();
        ms.Write(data.buf, 0, data.len);
        ms.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer serializer = new ProtocolSerializer();

        NGAckRolesFormInfo msg = new NGAckRolesFormInfo();
        msg = (NGAckRolesFormInfo)serializer.Deserialize(ms, null, typeof(NGAckRolesFormInfo));

        // Only formation replies requested by RetrunAckGround, tagged with session
        // GMSG_CAMPRES_GROUND, are handled; others are ignored here.
        if (msg.sessionId == (uint)SendMSG.GMSG_CAMPRES_GROUND)
        { 
            if (msg.roles.Count > 0)
            {

                for (int i = 0; i < msg.roles.Count; i++)
                {
                    for (int j = 0; j < msg.roles[i].heros.Count; j++)
                    {
                        // A fashion id of 0 is replaced by the hero's tid before the hero is
                        // stored.
                        if (msg.roles[i].heros[j].dwFashionId == 0)
                        {
                            msg.roles[i].heros[j].dwFashionId = msg.roles[i].heros[j].tid;
                        }
                        // Upserted by tid; entries from earlier replies stay until the same tid
                        // comes back.
                        GroundCampApponent[msg.roles[i].heros[j].tid] = msg.roles[i].heros[j];
                    }
                }
            }

            SendNotification(SendMSG.GMSG_CAMPRES_GROUND);
        }
    }
    #endregion


    /// <summary>
    /// 废掉本地对方数据
    /// </summary>
    public void RemoveOtherCampResData()
    {
        // Drops the opponent mine fought over in the last SendReqBattle; a missing id only logs a
        // warning.
        if (oMineInfoDic.ContainsKey(battleMid))
        {
            oMineInfoDic.Remove(battleMid);
        }
        else
        {
            Debug.LogWarning("对手不存在此矿山，id = " + battleMid);
        }
    }

    /// <summary>
    /// 扣本地自己矿山的争夺次数
    /// </summary>
    public void RemoveSelfResFuNum()
    {
        // Reads the match reply stored by RetrunAckMatchMine, so it must run after one; lessnum is
        // lowered by 1 but never below 0.
        if (mGSTAckMatchMineData.lessnum > 0)
        { 
            mGSTAckMatchMineData.lessnum -= 1;
        }
    }

}
