/*
 * Caches the player's arena state from game-server replies and sends the arena requests. Loading
 * the match list and a zone ranking each takes two round trips. The first reply stores a version
 * and a list of role ids and then calls SendRolesFormInfo. Its sessionId lets
 * handleAckRolesFormInfo fill the opponent list or that zone's ranks and notify views. Battle and
 * fight-higher requests share the isInFightReq flag. Each stored version is sent back with the
 * next request of its kind.
 */
using System;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using System.IO;
using OneBuf.Meta;
using SanGuo.DB;
using SanGuo.Protocol;
public class ArenaProxy : NetProxy
{
    public enum FormInfoType
    {
        ID_MODULE_ARENA = 48640
    }
    /// <summary>
    /// Versions last received for the match list, the result list and each zone's ranking. Each is
    /// echoed in the next request of its kind, and a zone not yet seen is requested with version 0.
    /// </summary>
    private uint m_sendReqMatchList_version;
    private uint m_sendReqArenaResultList_version;
    private Dictionary<uint, uint> m_sendReqArenaZoneRanking_versions = new Dictionary<uint, uint>();
    /// <summary>
    /// Targets from the latest match-list reply that had any; an empty reply leaves the previous
    /// list in place. handleAckRolesFormInfo uses its order to build m_arenaApponents.
    /// </summary>
    private List<NGTArenaRankUid> m_targets;
    private List<NGTRoleFormInfo> m_arenaApponents = new List<NGTRoleFormInfo>();
    private Dictionary<uint, List<NGTRoleFormInfo>> m_arenaZoneRanks = new Dictionary<uint, List<NGTRoleFormInfo>>();
    private List<NGTArenaResult> m_arenaResults = new List<NGTArenaResult>();
    private ArenaBaseInfo m_arenaBaseInfo = new ArenaBaseInfo();
    private NGAckArenaBattle m_arenaBattleInfo = new NGAckArenaBattle();
    private NGAckSingleRecordReport m_arenaSingleRecordReport;
    /// <summary>
    /// -1 means the report capacity has not been read yet; SaveArenaReportNum fills it on first
    /// use.
    /// </summary>
    private int m_arenaReportNum = -1;
    /// <summary>
    /// Static, so shared by all instances; set when a top-rank reward notice arrives and not
    /// cleared anywhere in this class.
    /// </summary>
    public static bool isHaveTopRankReward = false;

    public NtyTopRankReward TopRankRewardProp;
    /// <summary>
    /// Set while a battle or fight-higher request is pending so a second one is not sent; either
    /// acknowledgement clears it, even when it carries an error.
    /// </summary>
    private bool isInFightReq = false;
    public static string NAME = "ArenaProxy";

    public ArenaProxy()
        : base(NAME)
    {
    }

    /// <summary>
    /// The form-info reply for a ranking carries no zone id, so it is filed under this value. A
    /// reply is stored under whichever zone was set most recently.
    /// </summary>
    private uint lastZoneId;
    #region Interests
    private List<int> mListMSGInitersts = new List<int>()
    {
        NGPlayerProtocol.NTF_ARENA_BASE_INFO,
        NGPlayerProtocol.ACK_ARENA_RESULT,
        NGPlayerProtocol.ACK_ARENA_ZONE_RANKS,
        NGPlayerProtocol.ACK_ARENA_BATTLE,
        NGPlayerProtocol.ACK_SINGLE_RECORD_REPORT,
        NGPlayerProtocol.ACK_ROLES_FORM_INFO,
        NGPlayerProtocol.NTY_TOP_RANK_REWARD,
        NGPlayerProtocol.ACK_FIGHT_HIGHER_TARGET,
    };

    /// <summary>
    /// True only when the arena base row keyed 3 and the player proxy both exist and the player's
    /// level is at least that row's Value parsed as an int. For example, a threshold of 20 with
    /// level 19 gives false; int.Parse throws if Value is not numeric.
    /// </summary>
    public bool IsOpen()
    {
        var b = DBStore.instance.getArenaBase(3);
        PlayerProxy p = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

        if (b != null && p != null)
        {
            return p.level >= int.Parse(b.Value);
        }
        return false;
    }

    /// <summary>
    /// Same threshold as IsOpen, or 0 when the row is missing.
    /// </summary>
    public int ArenaOpenLevel()
    {
        var b = DBStore.instance.getArenaBase(3);

        if (b != null)
        {
            return int.Parse(b.Value);
        }
        return 0;
    }

    #endregion
    #region PropertysAccess
    public List<NGTArenaRankUid> Targets
    {
        get
        {
            return m_targets;
        }
    }
    public List<NGTRoleFormInfo> ArenaApponents
    {
        get
        {
            return m_arenaApponents;
        }
    }
    public Dictionary<uint, List<NGTRoleFormInfo>> RankInfos
    {
        get
        {
            return m_arenaZoneRanks;
        }
    }

    public ArenaBaseInfo PropArenaBaseInfo
    {
        get
        {
            return m_arenaBaseInfo;
        }
    }

    public NGAckArenaBattle PropArenaBattleInfo
    {
        get
        {
            return m_arenaBattleInfo;
        }
    }

    /// <summary>
    /// Check this before GetRankInfosByZoneId, which indexes the dictionary directly and throws
    /// KeyNotFoundException for a zone never received.
    /// </summary>
    public bool IsClientHaveZoneRankInfos(uint zoneId)
    {
        return m_arenaZoneRanks.ContainsKey(zoneId);
    }

    public List<NGTRoleFormInfo> GetRankInfosByZoneId(uint zoneId)
    {
        return m_arenaZoneRanks[zoneId];
    }

    public List<NGTArenaResult> arenaResultInfos
    {
        get
        {
            return m_arenaResults;
        }
    }

    public NGAckSingleRecordReport ArenaSingleRecordReport
    {
        get
        {
            return m_arenaSingleRecordReport;
        }
    }

    /// <summary>
    /// Maximum number of arena results kept. It is parsed from ArenaBaseDic entry 5 on first access
    /// and cached, so later changes to that entry are not picked up.
    /// </summary>
    public int SaveArenaReportNum
    {
        get
        {
            if (m_arenaReportNum < 0)
            {
                m_arenaReportNum = int.Parse(DBStore.instance.ArenaBaseDic()[5].Value);
            }
            return m_arenaReportNum;
        }
    }
    #endregion

    public override IList<int> ListMSGInterests()
    {
        return mListMSGInitersts;
    }

    /// <summary>
    /// Routes each ID from the interest list to its handler. Most handlers afterwards send a
    /// notification under an arena ID so views listening for it can refresh.
    /// </summary>
    public override void HandleMSG(INotification notification)
    {
        if (notification.ID == NGPlayerProtocol.NTF_ARENA_BASE_INFO)
        {
            handleAckArenaInfo(notification);
        }
        else if (notification.ID == NGPlayerProtocol.ACK_ARENA_RESULT)
        {
            handleAckArenaReports(notification);
        }
        else if (notification.ID == NGPlayerProtocol.ACK_ARENA_ZONE_RANKS)
        {
            handleAckArenaRanks(notification);
        }
        else if (notification.ID == NGPlayerProtocol.ACK_ARENA_BATTLE)
        {
            handleAckArenaBattle(notification);
        }
        else if (notification.ID == NGPlayerProtocol.ACK_SINGLE_RECORD_REPORT)
        {
            handleArenaSingleRecordReport(notification);
        }
        else if (notification.ID == NGPlayerProtocol.ACK_ROLES_FORM_INFO)
        {
            this.handleAckRolesFormInfo(notification);
        }
        else if (notification.ID == NGPlayerProtocol.NTY_TOP_RANK_REWARD)
        {
            handleNtyArenaTopRankReward(notification);
        }
        else if (notification.ID == NGPlayerProtocol.ACK_FIGHT_HIGHER_TARGET)
        {
            handleAckArenaFightHigh(notification);
        }
    }
    #region Message Analyse
    /// <summary>
    /// First step of the match-list load: stores the version and base info. If the reply lists
    /// targets, it asks for their formations and leaves the view notification to
    /// handleAckRolesFormInfo; with no targets it notifies at once.
    /// </summary>
    private void handleAckArenaInfo(INotification notification)
    {
        NetEventData body = notification.Body as NetEventData;
        // A non-zero error code drops the reply: no state changes and no notification.
        if (body.head.uMsgErrno != 0)
        {
            return;
        }

        // Copies the first body.len bytes and rewinds so the deserializer reads from offset 0;
        // every handler below does the same.
        MemoryStream memStream = new MemoryStream();
        memStream.Write(body.buf, 0, body.len);
        memStream.Seek(0, SeekOrigin.Begin);

        ProtocolSerializer pser = new ProtocolSerializer();
        NGAckNewArenaMatchList info = new NGAckNewArenaMatchList();
        info = pser.Deserialize(memStream, null, typeof(NGAckNewArenaMatchList)) as NGAckNewArenaMatchList;

        m_sendReqMatchList_version = (uint)info.version;
        m_arenaBaseInfo.rank = info.rank;
        m_arenaBaseInfo.zone = info.zone;
        m_arenaBaseInfo.remainderCount = info.dwRemainderCount;
        m_arenaBaseInfo.byRankDown = info.byRankDown;
        
        if (info.targets.Count > 0)
        {
            m_targets = info.targets;
            List<uint> roleIds = new List<uint>();
            for (int i = 0; i < info.targets.Count; i ++)
            {
                roleIds.Add(info.targets[i].roleId);
            }
            // The match-list request ID is reused as sessionId so handleAckRolesFormInfo can tell
            // this reply apart from a zone-ranking one.
            SendRolesFormInfo(roleIds, NGPlayerProtocol.REQ_NEW_ARENA_MATCH_LIST, (uint)GS_MODULE_PS.ARENA_MODULE_FORMINFO_PS);
        }
        else
        {
            this.SendNotification(NGPlayerProtocol.NTF_ARENA_BASE_INFO);
        }
    }

    /// <summary>
    /// New results are appended to those already held, so the list builds up across replies until
    /// trimmed. The notification goes out even when the reply has no results.
    /// </summary>
    private void handleAckArenaReports(INotification notification)
    {
        NetEventData body = notification.Body as NetEventData;
        if (body.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream memStream = new MemoryStream();
        memStream.Write(body.buf, 0, body.len);
        memStream.Seek(0, SeekOrigin.Begin);

        ProtocolSerializer pser = new ProtocolSerializer();
        NGAckArenaResult info = new NGAckArenaResult();
        info = pser.Deserialize(memStream, null, typeof(NGAckArenaResult)) as NGAckArenaResult;

        m_sendReqArenaResultList_version = info.version;
        if (info.arenaResults.Count > 0)
        {
            for (int i = 0; i < info.arenaResults.Count; ++i)
            {
                var result = info.arenaResults[i];
                m_arenaResults.Add(result);
            }

            if (m_arenaResults.Count > 1)
            {
                // Descending by timeStamp, so the newest result comes first and the trim below
                // removes the oldest.
                m_arenaResults.Sort((NGTArenaResult v1, NGTArenaResult v2) =>
                {
                    return (int)(v2.timeStamp - v1.timeStamp);
                });
            }

            // Trims from the end down to SaveArenaReportNum after sorting. Example: with a
            // capacity of 10, 8 cached and 5 new, the 3 oldest entries are dropped.
            while (m_arenaResults.Count > this.SaveArenaReportNum)
            {
                m_arenaResults.RemoveAt(m_arenaResults.Count - 1);
            }
        }
        this.SendNotification(NGPlayerProtocol.ACK_ARENA_RESULT);
    }

    /// <summary>
    /// Records the zone's version even when the reply has no roles. With roles, it remembers the
    /// zone and requests their formations; otherwise it notifies at once and leaves that zone's
    /// stored ranks untouched.
    /// </summary>
    private void handleAckArenaRanks(INotification notification)
    {
        NetEventData body = notification.Body as NetEventData;
        if (body.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream memStream = new MemoryStream();
        memStream.Write(body.buf, 0, body.len);
        memStream.Seek(0, SeekOrigin.Begin);

        ProtocolSerializer pser = new ProtocolSerializer();
        NGAckNewZoneRanks info = new NGAckNewZoneRanks();
        info = pser.Deserialize(memStream, null, typeof(NGAckNewZoneRanks)) as NGAckNewZoneRanks;
        m_sendReqArenaZoneRanking_versions[info.zoneId] = info.version;
        if (info.roles.Count > 0)
        {
            lastZoneId = info.zoneId;
            SendRolesFormInfo(info.roles, NGPlayerProtocol.REQ_ARENA_ZONE_RANKS, (uint)GS_MODULE_PS.ARENA_MODULE_FORMINFO_PS);
        }
        else
        {
            this.SendNotification(NGPlayerProtocol.ACK_ARENA_ZONE_RANKS);
        }
      
         
    }

    private void handleAckArenaBattle(INotification notification)
    {
        NetEventData body = notification.Body as NetEventData;
		// Cleared before the error check, so any reply, failed or not, allows a new battle
		// request.
		isInFightReq = false;
        if (body.head.uMsgErrno != 0)
        {
            // When the chosen opponent was assigned to someone else, the match list is
            // re-requested to get fresh targets. When challenges are used up, a UI sound plays and
            // a buy-times notification is raised. Other errors only clear the flag.
            if (body.head.uMsgErrno == NGModuleRetProtocol.ATPK_ARENA_OBJ_ASSIGNED_BY_OTHER)
            {
                SendReqMatchList();
            }
            else if(body.head.uMsgErrno == NGModuleRetProtocol.ATPK_ARENA_NO_ENOUGH_CHALLENGE_COUNT)
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                this.SendNotification(NotifyDefine.BUYPOWERDATA, NotifyPowerBuyType.TYPE_TIMES);
            }
            
            return;
        }

        MemoryStream memStream = new MemoryStream();
        memStream.Write(body.buf, 0, body.len);
        memStream.Seek(0, SeekOrigin.Begin);

        ProtocolSerializer pser = new ProtocolSerializer();
        NGAckArenaBattle info = new NGAckArenaBattle();
        info = pser.Deserialize(memStream, null, typeof(NGAckArenaBattle)) as NGAckArenaBattle;

        // Only result and report are copied into the held instance, so a reference taken earlier
        // from PropArenaBattleInfo sees the new values.
        m_arenaBattleInfo.result = info.result;
        m_arenaBattleInfo.report = info.report;

        this.SendNotification(NGPlayerProtocol.ACK_ARENA_BATTLE);
    }

    /// <summary>
    /// Same flow as handleAckArenaBattle and writes into the same m_arenaBattleInfo, but has no
    /// re-request for an assigned opponent.
    /// </summary>
    private void handleAckArenaFightHigh(INotification notification)
    {
        NetEventData body = notification.Body as NetEventData;
        isInFightReq = false;
        
        if (body.head.uMsgErrno != 0)
        {
            if (body.head.uMsgErrno == NGModuleRetProtocol.ATPK_ARENA_NO_ENOUGH_CHALLENGE_COUNT)
            {
                Game.GetAudioManager().PlayUIAudio(1002);
                this.SendNotification(NotifyDefine.BUYPOWERDATA, NotifyPowerBuyType.TYPE_TIMES);
            }
            return;
        }

        MemoryStream memStream = new MemoryStream();
        memStream.Write(body.buf, 0, body.len);
        memStream.Seek(0, SeekOrigin.Begin);

        ProtocolSerializer pser = new ProtocolSerializer();
        NGAckFightHigherTarget info = new NGAckFightHigherTarget();
        info = pser.Deserialize(memStream, null, typeof(NGAckFightHigherTarget)) as NGAckFightHigherTarget;

        m_arenaBattleInfo.result = info.result;
        m_arenaBattleInfo.report = info.report;

        this.SendNotification(NGPlayerProtocol.ACK_FIGHT_HIGHER_TARGET);
    }

    /// <summary>
    /// Keeps the whole reply as the current single report, replacing any previous one.
    /// </summary>
    private void handleArenaSingleRecordReport(INotification notification)
    {
        NetEventData body = notification.Body as NetEventData;
        if (body.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream memStream = new MemoryStream();
        memStream.Write(body.buf, 0, body.len);
        memStream.Seek(0, SeekOrigin.Begin);

        ProtocolSerializer pser = new ProtocolSerializer();
        NGAckSingleRecordReport info = new NGAckSingleRecordReport();
        info = pser.Deserialize(memStream, null, typeof(NGAckSingleRecordReport)) as NGAckSingleRecordReport;

        m_arenaSingleRecordReport = info;
        this.SendNotification(NGPlayerProtocol.ACK_SINGLE_RECORD_REPORT);
    }

    /// <summary>
    /// Second step of both the match-list and zone-ranking loads, told apart by the sessionId
    /// echoed from SendRolesFormInfo. Replies with any other sessionId are ignored.
    /// </summary>
    private void handleAckRolesFormInfo(INotification notification)
    {
        NetEventData body = notification.Body as NetEventData;
        if (body.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream memStream = new MemoryStream();
        memStream.Write(body.buf, 0, body.len);
        memStream.Seek(0, SeekOrigin.Begin);

        ProtocolSerializer pser = new ProtocolSerializer();
        NGAckRolesFormInfo info = new NGAckRolesFormInfo();
        info = pser.Deserialize(memStream, null, typeof(NGAckRolesFormInfo)) as NGAckRolesFormInfo;
        if (info.sessionId == NGPlayerProtocol.REQ_NEW_ARENA_MATCH_LIST) //竞技场信息
        {
            // An empty roles list leaves the previous opponents unchanged but still notifies.
            if (info.roles.Count > 0)
            {
                m_arenaApponents.Clear();
                // The outer loop over m_targets keeps opponents in target order. Each target takes
                // the first role with its roleId, and a target with no returned role is skipped;
                // for example, targets [A,B,C] with roles [C,A] give opponents [A,C].
                for (int i = 0; i <  m_targets.Count; i ++)
                {
                    for (int j = 0; j <  info.roles.Count; j ++)
                    {
                        if (info.roles[j].showInfo.roleId == m_targets[i].roleId)
                        {
                            for (int k = 0; k < info.roles[j].heros.Count; k++)
                            {
                                // A hero with no fashion id falls back to its tid, so no zero
                                // dwFashionId reaches the opponent list.
                                if (info.roles[j].heros[k].dwFashionId ==0)
                                {
                                    info.roles[j].heros[k].dwFashionId = info.roles[j].heros[k].tid;
                                }
                            }
                            m_arenaApponents.Add(info.roles[j]);
                            break;
                        }
                    }
                }
            }
            this.SendNotification(NGPlayerProtocol.NTF_ARENA_BASE_INFO);
        }
        else if (info.sessionId == NGPlayerProtocol.REQ_ARENA_ZONE_RANKS)//竞技场排名
        {
            if (!m_arenaZoneRanks.ContainsKey(lastZoneId))
            {
                m_arenaZoneRanks[lastZoneId] = new List<NGTRoleFormInfo>();
            }
            // Clearing empties the old list object, which callers holding it from
            // GetRankInfosByZoneId also see. The entry is then replaced by the reply's own list.
            m_arenaZoneRanks[lastZoneId].Clear();
            m_arenaZoneRanks[lastZoneId] = info.roles;
            for (int i = 0; i < info.roles.Count; i++)
            {
                for (int j = 0; j < info.roles[i].heros.Count; j++)
                {
                    if (info.roles[i].heros[j].dwFashionId == 0)
                    {
                        info.roles[i].heros[j].dwFashionId = info.roles[i].heros[j].tid;
                    }
                }
            }
            this.SendNotification(NGPlayerProtocol.ACK_ARENA_ZONE_RANKS);
        }
    }

    /// <summary>
    /// Stores the reward notice and raises the static flag; unlike the other handlers it sends no
    /// notification.
    /// </summary>
    private void handleNtyArenaTopRankReward(INotification notification)
    {
        NetEventData body = notification.Body as NetEventData;
        if (body.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream memStream = new MemoryStream();
        memStream.Write(body.buf, 0, body.len);
        memStream.Seek(0, SeekOrigin.Begin);

        ProtocolSerializer pser = new ProtocolSerializer();
        NtyTopRankReward info = new NtyTopRankReward();
        info = pser.Deserialize(memStream, null, typeof(NtyTopRankReward)) as NtyTopRankReward;

        TopRankRewardProp = info;
        
        isHaveTopRankReward = true;

    }


    #endregion
    #region Send Message
    /// <summary>
    /// Sends the last stored match-list version; the reply comes back through handleAckArenaInfo.
    /// </summary>
    public void SendReqMatchList()
    {
		NGReqNewArenaMatchList matchInfo = new NGReqNewArenaMatchList();
		matchInfo.version = m_sendReqMatchList_version;

		MemoryStream memStream = new MemoryStream ();

		ProtocolSerializer pSer = new ProtocolSerializer ();
		pSer.Serialize (memStream, matchInfo);

		Game.GetNetManager().SendProtocolToGS(memStream, NGPlayerProtocol.REQ_NEW_ARENA_MATCH_LIST, (uint)GS_MODULE_PS.ARENA_MODULE_PS);

        pSer = null;
        matchInfo = null;
        memStream = null;

    }

    /// <summary>
    /// Sent with no body, and skipped while a fight request is pending.
    /// </summary>
    public void SendArenaFightHigh()
    {
        if (!isInFightReq)
        {
            isInFightReq = true;
            Game.GetNetManager().SendProtocolToGS(null, NGPlayerProtocol.REQ_FIGHT_HIGHER_TARGET, (uint)GS_MODULE_PS.ARENA_MODULE_PS);
        }
    }
    //发送多人请求
    public static void SendRolesFormInfo(List<uint> list , uint sessionId, uint dwModuleId=0)
    {
        NGReqRolesFormInfo sendInfo = new NGReqRolesFormInfo();
        sendInfo.roleIds.Clear();
        for (int i =0; i < list.Count; i ++)
        {
            sendInfo.roleIds.Add(list[i]);
        }
        sendInfo.dwModuleId = dwModuleId;
        sendInfo.sessionId = sessionId;

        MemoryStream memStream = new MemoryStream();
        ProtocolSerializer pSer = new ProtocolSerializer();
        pSer.Serialize(memStream, sendInfo);

        Game.GetNetManager().SendProtocolToGS(memStream, NGPlayerProtocol.REQ_ROLES_FORM_INFO, (uint)GS_MODULE_PS.ARENA_MODULE_PS);

        pSer = null;
        sendInfo = null;
        memStream = null;
    }


    public void SendReqArenaZoneRanking(uint id)
    {
		NGReqNewArenaZoneRanks arenaZoneRanking = new NGReqNewArenaZoneRanks();
		arenaZoneRanking.zoneId = id;
		// The last version seen for this zone, or 0 when the zone has never replied.
		arenaZoneRanking.version = m_sendReqArenaZoneRanking_versions.ContainsKey(id) ? m_sendReqArenaZoneRanking_versions[id] : 0;

		MemoryStream memStream = new MemoryStream ();

		ProtocolSerializer pSer = new ProtocolSerializer ();
		pSer.Serialize (memStream, arenaZoneRanking);

		Game.GetNetManager().SendProtocolToGS(memStream, NGPlayerProtocol.REQ_ARENA_ZONE_RANKS, (uint)GS_MODULE_PS.ARENA_MODULE_PS);

        pSer = null;
        arenaZoneRanking = null;
        memStream = null;
    }

    public void SendReqArenaResultList()
    {
		NGReqArenaResult arenaResult = new NGReqArenaResult ();
		arenaResult.version = m_sendReqArenaResultList_version;
		MemoryStream memStream = new MemoryStream ();

		ProtocolSerializer pSer = new ProtocolSerializer ();
		pSer.Serialize (memStream, arenaResult);

		Game.GetNetManager().SendProtocolToGS(memStream, NGPlayerProtocol.REQ_ARENA_RESULT, (uint)GS_MODULE_PS.ARENA_MODULE_PS);


        pSer = null;
        arenaResult = null;
        memStream = null;
    }

    /// <summary>
    /// Skipped while isInFightReq is set. The flag stays set until a battle or fight-higher
    /// acknowledgement arrives, so it also blocks SendArenaFightHigh.
    /// </summary>
    public void SendReqArenaBattle(uint rank, uint opponentId, byte type)
    {
        if (!isInFightReq)
        {
            isInFightReq = true;
            NGReqArenaBattle arenaBattle = new NGReqArenaBattle();
            arenaBattle.rank = rank;
            arenaBattle.userID = opponentId;
            arenaBattle.costType = type;

            MemoryStream memStream = new MemoryStream();

            ProtocolSerializer pSer = new ProtocolSerializer();
            pSer.Serialize(memStream, arenaBattle);

            Game.GetNetManager().SendProtocolToGS(memStream, NGPlayerProtocol.REQ_ARENA_BATTLE, (uint)GS_MODULE_PS.ARENA_MODULE_PS);


            pSer = null;
            arenaBattle = null;
            memStream = null;
        }
    }

    /// <summary>
    /// The reply is handled by handleArenaSingleRecordReport and read through
    /// ArenaSingleRecordReport.
    /// </summary>
    public void SendReqArenaSingleRecordReport(ulong reportId)
    {
        NGReqSingleRecordReport reportInfo = new NGReqSingleRecordReport();
        reportInfo.reportID = reportId;

        MemoryStream memStream = new MemoryStream();

        ProtocolSerializer pSer = new ProtocolSerializer();
        pSer.Serialize(memStream, reportInfo);

        Game.GetNetManager().SendProtocolToGS(memStream, NGPlayerProtocol.REQ_SINGLE_RECORD_REPORT, (uint)GS_MODULE_PS.ARENA_MODULE_PS);

        pSer = null;
        reportInfo = null;
        memStream = null;
    }
    #endregion
}
