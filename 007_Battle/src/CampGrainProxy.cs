/*
 * Keeps the client-side state for a camp grain-escort activity: the player's escort counters and
 * status, the cars on the map, robbed-event history and the camp and player rankings. Requests are
 * serialized with ProtocolSerializer and sent to the game server; replies arrive as notifications
 * that HandleMSG routes to one handler per message ID. Each handler copies a MemoryStream of the
 * reply buffer, deserializes it, updates the shared fields and then raises a notification so views
 * can read the data back through the properties. Car data is two-step: after a car list arrives,
 * show info for those roles is requested, and views are told only when that second reply lands.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using OneBuf.Net;
using OneBuf.Meta;
using OneBuf.Common;
using SanGuo.Protocol;
using System.Collections.Generic;


/// <summary>
/// Plain holder filled from two replies: robCount, refleshCount and status come from the grain info
/// reply, while robbedCount and remainCount come from the self-car reply.
/// </summary>
public class CampGrainInfo
{
    //当前剩余的掠夺次数
    public uint robCount;
    //刷新次数
    public uint refleshCount;
    //运镖状态 0-已发认领请求 1-已发启程请求 2-已发被抢劫确认请求 3-运镖期间被劫或本次行动完成
    public uint status;
    //今日被劫夺次数
    public uint robbedCount;
    //剩余可掠夺次数
    public uint remainCount;

}

public class CampGrainProxy : NetProxy
{
    /// <summary>
    /// Key under which the facade holds this proxy; the static SendReqCampGrainInfo uses it to look
    /// the instance up.
    /// </summary>
    public static string NAME = "CampGrainProxy";

    public CampGrainProxy()
        : base(NAME)
    {
    }

    /// <summary>
    /// Sent as actId in both rank requests, and rank replies carrying any other actId are ignored
    /// by the rank handlers.
    /// </summary>
    public const ushort c_grainActId = 4;


    /// <summary>
    /// Zeroes the three request versions, so the next request of each kind is sent with version 0.
    /// It also empties the car, robbed-event and role-ranking collections and releases the
    /// pending-info guard; fields not listed here keep their values.
    /// </summary>
    public void Reset()
    {
        m_sendReqCampGrainInfo_version = 0;
        m_sendReqCampGrainSelfCar_version = 0;
        m_sendReqCampActRoleRank_version = 0;
        m_campGrainCars.Clear();
        m_campRobbedEvents.Clear();
        m_roleRankings.Clear();
        isWaitMainDataReach = false;
    }

    //=============================== 协议发送版本号
    uint m_sendReqCampGrainInfo_version = 0;
    /// <summary>
    /// Each version field stores the version from the last reply of its kind and is echoed in the
    /// next request of that kind.
    /// </summary>
    uint m_sendReqCampGrainSelfCar_version = 0;
    uint m_sendReqCampActRoleRank_version = 0;

    //运镖信息
    private CampGrainInfo m_campGrainInfo = new CampGrainInfo();
    public CampGrainInfo PropCampGrainInfo { get { return this.m_campGrainInfo; } }
    //运镖车玩家
    Dictionary<uint, NGTCampGrainCar> m_campGrainCars = new Dictionary<uint, NGTCampGrainCar>();
    /// <summary>
    /// Keyed by roleId; an incoming car for a role already present replaces the old entry.
    /// </summary>
    public Dictionary<uint, NGTCampGrainCar> CampGrainCars { get { return this.m_campGrainCars; } }
    //******请求获取1级运镖车内玩家数据********
    private NGAckCampGrainGet m_campGrainGet = null;
    public NGAckCampGrainGet PropCampGrainGet { get { return this.m_campGrainGet; } }
    //*******根据livelevel1排序得到的第一级玩家数据
    public Dictionary<uint,RoleShowInfo> campGrainDic = new Dictionary<uint ,RoleShowInfo>();
    //******请求运镖启程回包******************
    private NGAckCampGrainStart m_campGrainStart = new NGAckCampGrainStart();
    /// <summary>
    /// Only carId is copied into this object when a start reply arrives; other fields keep their
    /// defaults.
    /// </summary>
    public NGAckCampGrainStart PropCampGrainStart { get { return this.m_campGrainStart; } }
    //***********掠夺记录（事件列表）*****************
    List<NGTCampRobbedEvent> m_campRobbedEvents = new List<NGTCampRobbedEvent>();
    /// <summary>
    /// New events from each self-car reply are appended here, so the list grows until Reset clears
    /// it.
    /// </summary>
    public List<NGTCampRobbedEvent> PropCampRobbedEvents { get { return this.m_campRobbedEvents; } }
    //*********玩家排行数据和活动排行数据能否使用标志位（前一个常规排行榜的数据是否已经刷过普通排行）
    public bool IsCampDataReached = false;
    /// <summary>
    /// Both flags are set to true when a rank reply for c_grainActId arrives; no method in this
    /// class sets them back to false.
    /// </summary>
    public bool IsPlayerDataReached = false;
    //***********阵营排行*****************
    private List<NGCampScore> m_campRankings = new List<NGCampScore>();
    public List<NGCampScore> CampRankings { get { return this.m_campRankings; } }
    //***********玩家排行*****************
    private List<NGRoleScore> m_roleRankings = new List<NGRoleScore>();
    public List<NGRoleScore> RoleRankings { get { return this.m_roleRankings; } }
    //**********抢劫回包**********************
    private NGAckCampGrainRob m_campGrainRob = new NGAckCampGrainRob();
    public NGAckCampGrainRob PropCampGrainRob { get { return this.m_campGrainRob; } }

    /// <summary>
    /// Message IDs this proxy subscribes to; HandleMSG only branches on these IDs.
    /// </summary>
    private List<int> mListMSGInitersts = new List<int>()
    {
        NotifyTypes.AckCampGrainInfo,
        NotifyTypes.AckCampGrainStart,
        NotifyTypes.AckCampGrainSelfCar,
        NotifyTypes.AckCampGrainRob,
        NotifyTypes.AckCampActCampRank,
        NotifyTypes.AckCampActRoleRank,
        NotifyTypes.AckRolesShowInfo,
    };

    public override IList<int> ListMSGInterests()
    {
        return mListMSGInitersts;
    }

    /// <summary>
    /// Each reply ID maps to one handler. The grain handlers decode the reply, store its fields and
    /// raise a notification for views.
    /// </summary>
    public override void HandleMSG(INotification notification)
    {
        if (notification.ID == NotifyTypes.AckCampGrainInfo)
        {
            this.handleAckCampGrainInfo(notification);
        }
        else if (notification.ID == NotifyTypes.AckCampGrainStart)
        {
            this.handleAckCampGrainStart(notification);
        }
        else if (notification.ID == NotifyTypes.AckCampGrainSelfCar)
        {
            this.handleAckCampGrainSelfCar(notification);
        }
        else if (notification.ID == NotifyTypes.AckCampGrainRob)
        {
            this.handleAckCampGrainRob(notification);
        }
        else if (notification.ID == NotifyTypes.AckCampActCampRank)
        {
            this.handleAckCampActCampRank(notification);
        }
        else if (notification.ID == NotifyTypes.AckCampActRoleRank)
        {
            this.handleAckCampActRoleRank(notification);
        }
        // A separate if rather than another else-if, but since the IDs differ, at most one branch
        // runs per notification.
        if (notification.ID == NotifyTypes.AckRolesShowInfo)
        {
            ReturnRolesShowInfo(notification);
        }
    }

    /// <summary>
    /// Second step of loading car data. It merges the returned RoleShowInfo entries into
    /// campGrainDic, adding new roleIds and overwriting known ones. It returns silently on a
    /// missing body or a nonzero error code.
    /// </summary>
    private  void ReturnRolesShowInfo(INotification notification)
    {
        NetEventData msg = notification.Body as NetEventData;
        if (msg == null || msg.head.uMsgErrno != 0)
        {
            return;
        }
        NGAckRolesShowInfo result = new NGAckRolesShowInfo();
        MemoryStream stream = new MemoryStream();
        stream.Write(msg.buf, 0, msg.len);
        stream.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer serializer = new ProtocolSerializer();
        result = serializer.Deserialize(stream, null, typeof(NGAckRolesShowInfo)) as NGAckRolesShowInfo;
        // Replies tagged with any other session ID belong to other requesters and are left alone
        // here; this value matches the one passed to SendRolesShowInfo in handleAckCampGrainInfo.
        if (result.sessionId == 50688)
        {
            for (int i = 0; i < result.roles.Count; i++)
            {
                if (!campGrainDic.ContainsKey(result.roles[i].roleId))
                {
                    campGrainDic.Add(result.roles[i].roleId, result.roles[i]);
                }
                else
                {
                    campGrainDic[result.roles[i].roleId] = result.roles[i];
                }
            }
            // The session ID travels as the notification body so listeners can tell this reply
            // apart from other show-info replies.
            this.SendNotification(NotifyTypes.AckRolesShowInfo, result.sessionId);
        }
    }
    /// <summary>
    /// While true, SendReqCampGrainInfo sends nothing, so only one info request is outstanding at a
    /// time.
    /// </summary>
    private bool isWaitMainDataReach = false;
    void handleAckCampGrainInfo(INotification notification)
    {
        // Released before the error check, so a failed reply still lets the next info request go
        // out.
        isWaitMainDataReach = false;
        NetEventData msg = notification.Body as NetEventData;
        if (msg.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream stream = new MemoryStream();
        stream.Write(msg.buf, 0, msg.len);
        stream.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer serializer = new ProtocolSerializer();
        NGAckCampGrainInfo result = new NGAckCampGrainInfo();
        result = serializer.Deserialize(stream, null, typeof(NGAckCampGrainInfo)) as NGAckCampGrainInfo;

        // The stored version is sent with the next info request.
        m_sendReqCampGrainInfo_version = result.version;
        this.m_campGrainInfo.robCount = result.robCount;
        this.m_campGrainInfo.refleshCount = result.refleshCount;
        this.m_campGrainInfo.status = result.status;
        
        // With refresh equal to 1, the server's list replaces the local one. Otherwise incoming
        // cars are merged into what is already held.
        if (result.refresh == 1)
        {
            m_campGrainCars.Clear();
            campGrainDic.Clear();
        }
        // With cars present, the AckCampGrainInfo notification is not raised here; listeners
        // instead get AckRolesShowInfo once show info for these roleIds returns. With zero cars,
        // AckCampGrainInfo is raised at once.
        if (result.cars.Count > 0)
        {
            List<uint> roleIds = new List<uint>();
            for (int i = 0; i < result.cars.Count; ++i)
            {
                NGTCampGrainCar car = result.cars[i];
                //把运镖头像赋值到阵营跑商数据RoleShowInfo的模型数据dwFashionId中
                for (int j = 0; j < car.heros.Count; j++)
                {
                    // A hero with dwFashionId 0 takes its iconId instead; for example, iconId 12
                    // with dwFashionId 0 leaves dwFashionId as 12, while a nonzero dwFashionId is
                    // kept.
                    if (car.heros[j].dwFashionId == 0)
                    {
                        car.heros[j].dwFashionId = car.heros[j].iconId;
                    }
                }
                // The car object, with its adjusted heros, is stored as received and keyed by its
                // roleId.
                this.m_campGrainCars[car.roleId] = car;
                roleIds.Add(car.roleId);
            }
            // Requests display data for every role in this reply, tagged with the same session ID
            // that ReturnRolesShowInfo checks.
            CampProxy.SendRolesShowInfo(roleIds, 50688);
        }
        else
            this.SendNotification(NotifyTypes.AckCampGrainInfo);

    }

    void handleAckCampGrainStart(INotification notification)
    {
        NetEventData msg = notification.Body as NetEventData;
        if (msg.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream stream = new MemoryStream();
        stream.Write(msg.buf, 0, msg.len);
        stream.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer serializer = new ProtocolSerializer();
        NGAckCampGrainStart result = new NGAckCampGrainStart();
        result = serializer.Deserialize(stream, null, typeof(NGAckCampGrainStart)) as NGAckCampGrainStart;

       // Only carId is copied, so references held to PropCampGrainStart stay valid across replies.
       this.m_campGrainStart.carId = result.carId;
        this.SendNotification(NotifyTypes.AckCampGrainStart);
    }

    void handleAckCampGrainSelfCar(INotification notification)
    {
        NetEventData msg = notification.Body as NetEventData;
        if (msg.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream stream = new MemoryStream();
        stream.Write(msg.buf, 0, msg.len);
        stream.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer serializer = new ProtocolSerializer();
        NGAckCampGrainSelfCar result = new NGAckCampGrainSelfCar();
        result = serializer.Deserialize(stream, null, typeof(NGAckCampGrainSelfCar)) as NGAckCampGrainSelfCar;

       this.m_sendReqCampGrainSelfCar_version = result.version;
       // These two counters come from this reply, separate from the counters that the info reply
       // sets.
       this.m_campGrainInfo.robbedCount = result.robbedCount;
       this.m_campGrainInfo.remainCount = result.remainCount;
        // Events are appended, not replaced, so repeated replies add to the existing history.
        if (result.robEvents.Count > 0)
        {
            for (int i = 0; i < result.robEvents.Count; ++i)
            {
                NGTCampRobbedEvent robbedEvent = result.robEvents[i];
                this.m_campRobbedEvents.Add(robbedEvent);
            }

        }
        this.SendNotification(NotifyTypes.AckCampGrainSelfCar);
    }
    /// <summary>
    /// While true, SendReqCampGrainRob sends nothing, which keeps one rob request in flight at a
    /// time.
    /// </summary>
    bool isInFightReq = false;
    void handleAckCampGrainRob(INotification notification)
    {
        NetEventData msg = notification.Body as NetEventData;
        // Cleared before the error check, so any rob reply, failed or not, allows the next rob
        // request.
        isInFightReq = false;
        if (msg.head.uMsgErrno != 0)
        {
            // This one error code opens the grain-map instruction panel; other errors return
            // without any notification.
            if (msg.head.uMsgErrno == ProtoErrorCode.ACK_CAMP_RESULT_ERR_NOTIN_GRAINCAR)
            {
                this.SendNotification(NotifyTypes.AckCampPopUpInstructionPanel, PopUpInstructionType.GrainMap);
            }
            return;
        }

        MemoryStream stream = new MemoryStream();
        stream.Write(msg.buf, 0, msg.len);
        stream.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer serializer = new ProtocolSerializer();
        NGAckCampGrainRob result = new NGAckCampGrainRob();
        result = serializer.Deserialize(stream, null, typeof(NGAckCampGrainRob)) as NGAckCampGrainRob;


        // Fields are copied into the existing m_campGrainRob, so readers of PropCampGrainRob see
        // the latest result, roleId and report.
        this.m_campGrainRob.result = result.result;
        this.m_campGrainRob.roleId = result.roleId;
        this.m_campGrainRob.report = result.report;
        
        this.SendNotification(NotifyTypes.AckCampGrainRob);
    }

    void handleAckCampActCampRank(INotification notification)
    {
        NetEventData msg = notification.Body as NetEventData;
        if (msg.head.uMsgErrno != 0)
        {
            return;
        }

        MemoryStream stream = new MemoryStream();
        stream.Write(msg.buf, 0, msg.len);
        stream.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer serializer = new ProtocolSerializer();
        NGAckCampActCampRank result = new NGAckCampActCampRank();
        result = serializer.Deserialize(stream, null, typeof(NGAckCampActCampRank)) as NGAckCampActCampRank;

        // Replies for other activity IDs are ignored, and for them neither the flag nor the
        // notification is touched.
        if (result.actId == c_grainActId)
        {
            IsCampDataReached = true;
            // The list is cleared before it is refilled, so a reply with zero ranks leaves it
            // empty.
            this.m_campRankings.Clear();
            if (result.ranks.Count > 0)
            {
                for (int i = 0; i < result.ranks.Count; ++i)
                {
                    NGCampScore rank = result.ranks[i];
                    this.m_campRankings.Add(rank);
                }
            }
            this.SendNotification(NotifyTypes.AckCampActCampRank);
        }
    }

    void handleAckCampActRoleRank(INotification notification)
    {
        NetEventData msg = notification.Body as NetEventData;
        if (msg.head.uMsgErrno != 0)
        {
            return;
        }
        MemoryStream stream = new MemoryStream();
        stream.Write(msg.buf, 0, msg.len);
        stream.Seek(0, SeekOrigin.Begin);
        ProtocolSerializer serializer = new ProtocolSerializer();
        NGAckCampActRoleRank result = new NGAckCampActRoleRank();
        result = serializer.Deserialize(stream, null, typeof(NGAckCampActRoleRank)) as NGAckCampActRoleRank;

        if (result.actId == c_grainActId)
        {
            IsPlayerDataReached = true;
            // The list changes only when the version differs from the stored one and ranks are
            // non-empty. For example, stored 3 with a reply of version 4 and zero ranks sets the
            // version to 4 but keeps the old list.
            if (m_sendReqCampActRoleRank_version != result.version)
            {
                m_sendReqCampActRoleRank_version = result.version;
                if (result.ranks.Count > 0)
                {
                    this.m_roleRankings.Clear();
                    for (int i = 0; i < result.ranks.Count; ++i)
                    {
                        NGRoleScore rank = result.ranks[i];
                        this.m_roleRankings.Add(rank);
                    }
                }
            }
            // Raised even when the version was unchanged, so views refresh from the existing list.
            this.SendNotification(NotifyTypes.AckCampActRoleRank);
        }
    }

    //static
    public static void SendReqCampGrainInfo()
    {
        // Static entry that fetches the registered instance and asks without forcing a refresh; if
        // no proxy is registered, nothing is sent.
        CampGrainProxy proxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
        if (null != proxy)
            proxy.SendReqCampGrainInfo(0);
    }

    /// <summary>
    /// isReflesh is sent as the request's refresh field; the reply handler clears local cars when
    /// the server echoes refresh as 1.
    /// </summary>
    public void SendReqCampGrainInfo(byte isReflesh)
    {
        if (isWaitMainDataReach == false)
        {
            isWaitMainDataReach = true;
            NGReqCampGrainInfo req = new NGReqCampGrainInfo();
            // Sends the last reply's version, or 0 after Reset or before any reply.
            req.version = m_sendReqCampGrainInfo_version;
            req.refresh = isReflesh;

            MemoryStream stream = new MemoryStream();
            ProtocolSerializer serializer = new ProtocolSerializer();
            serializer.Serialize(stream, req);
            Game.GetNetManager().SendProtocolToGS(stream, ProtoIdDefine.ReqCampGrainInfo, 4);
        }

    }

    public void SendReqCampGrainStart(ushort carId)
    {
        NGReqCampGrainStart req = new NGReqCampGrainStart();
        req.carId = carId;
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, ProtoIdDefine.ReqCampGrainStart, 4);

    }

    public void SendReqCampGrainSelfCar()
    {
        NGReqCampGrainSelfCar req = new NGReqCampGrainSelfCar();
        // Echoes the last self-car reply's version.
        req.version = m_sendReqCampGrainSelfCar_version;
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, ProtoIdDefine.ReqCampGrainSelfCar, 4);
    }

    //======================= 阵营活动排名相关

    public void SendReqCampActCampRank()
    {
        NGReqCampActCampRank req = new NGReqCampActCampRank();
        req.actId = c_grainActId;
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, ProtoIdDefine.ReqCampActCampRank, 4);
    }

    public void SendReqCampActRoleRank()
    {
        NGReqCampActRoleRank req = new NGReqCampActRoleRank();
        req.actId = c_grainActId;
        // Echoes the last role-rank version; the handler compares the reply's version against this
        // same field.
        req.version = m_sendReqCampActRoleRank_version;
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, ProtoIdDefine.ReqCampActRoleRank, 4);
    }

    public void SendReqCampGrainRob(uint roleId,byte costType)
    {
        // Dropped silently while a previous rob request has no reply yet.
        if(isInFightReq == false)
        {
            isInFightReq = true;
            NGReqCampGrainRob req = new NGReqCampGrainRob();
            req.roleId = roleId;
            req.costType = costType;
            MemoryStream stream = new MemoryStream();
            ProtocolSerializer serializer = new ProtocolSerializer();
            serializer.Serialize(stream, req);
            Game.GetNetManager().SendProtocolToGS(stream, ProtoIdDefine.ReqCampGrainRob, 4);
        }
    }

    public void SendReqCampActSelfRank()
    {
        // Delegates to CampProxy with this activity's ID; nothing is sent if that proxy is not
        // registered.
        CampProxy camp_proxy = base.Facade.RetrieveProxy(CampProxy.NAME) as CampProxy;
        
        if (null != camp_proxy)
            camp_proxy.SendReqCampActSelfRank(CampGrainProxy.c_grainActId);
    }




}
