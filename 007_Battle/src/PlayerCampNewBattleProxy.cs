/*
 * Client-side proxy for the camp battle mode. Static Send methods serialize a request with
 * ProtocolSerializer and pass it to Game.GetNetManager().SendProtocolToGS, and HandleMSG routes
 * each server reply listed in mListMSGInterests to a RetrunAck handler. Each handler checks
 * uMsgErrno, copies the payload into a MemoryStream, deserializes the matching message, updates
 * cached state and usually raises a notification; most error codes are only logged. The cache
 * holds team status by formid, city status by city id, ghost data by team id, and rank data with
 * role show info, and several replies send a follow-up request to refresh it. Sending a route
 * takes two phases: SendReqCampNewBattleStartFind first holds the route and fetches fresh team
 * data, and the team-data reply calls it again to clean and send the path.
 */
using SanGuo.DB;
using SanGuo.Protocol;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class PlayerCampNewBattleProxy : NetProxy
{
    /// <summary>
    /// Registry name handed to the base NetProxy constructor.
    /// </summary>
    public static string NAME = "PlayerCampNewBattleProxy";

    public PlayerCampNewBattleProxy()
        : base(NAME)
    {
    }

    public bool isRecvData;
    /// <summary>
    /// Last full init reply. It is set only by RetrunAckCampNewBattleInitData, and it is null until
    /// the first successful init reply arrives.
    /// </summary>
    public NGAckCampNewBattleInitData mNGAckCampNewBattleInitData;
    /// <summary>
    /// Team status keyed by formid. Init data fills it, each group-data reply replaces one entry
    /// whole, and start-find replies rewrite the path of an existing entry.
    /// </summary>
    public Dictionary<uint, Teamstatus> mTeamstatusDic = new Dictionary<uint, Teamstatus>();
    /// <summary>
    /// City status keyed by CityStatus.id. It is filled only from init data, and entries are
    /// overwritten but never removed.
    /// </summary>
    public Dictionary<uint, CityStatus> mMapPoinDic = new Dictionary<uint, CityStatus>();
    /// <summary>
    /// True between the two phases of SendReqCampNewBattleStartFind, from holding a route until the
    /// matching team-data reply comes back.
    /// </summary>
    private bool hassend = false;
    /// <summary>
    /// Route held during the first phase. RetrunAckCampNewBattleOneGroupData may append a point to
    /// its path before it is sent.
    /// </summary>
    private NGReqCampNewBattleStartFind hassenddat = null;
    /// <summary>
    /// Replaced whole by each successful rank reply, not merged.
    /// </summary>
    public List<CampNewBattleRankData> mCampNewBattleRankData = new List<CampNewBattleRankData>();
    /// <summary>
    /// Role show info keyed by roleId. It is merged across rank refreshes and never cleared in this
    /// class.
    /// </summary>
    public Dictionary<uint, RoleShowInfo> mRankRoleShowInfo = new Dictionary<uint, RoleShowInfo>();
    /// <summary>
    /// Ghost data keyed by teamid. Ghost-info replies merge into it and delete replies remove from
    /// it, and callers read it through mCampNewBattleGhostDataList.
    /// </summary>
    protected Dictionary<uint, CampNewBattleGhostData> mCampNewBattleGhostDataDic = new Dictionary<uint, CampNewBattleGhostData>();

    /// <summary>
    /// SetPos latches: sign1 and sign2 record which of the two transforms has been supplied since
    /// the last completed pair.
    /// </summary>
    private bool sign1 = false;
    private bool sign2 = false;
    /// <summary>
    /// Current-point and next-point transforms for SetPos. Their names must parse as integer spot
    /// ids.
    /// </summary>
    private Transform mnow;
    private Transform mnext;

    /// <summary>
    /// Reply IDs this proxy subscribes to. Each one has a matching case in HandleMSG.
    /// </summary>
    private List<int> mListMSGInterests = new List<int>() {
        //初始化数据
        ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_INITDATA,
        //寻寻找路径 总
        ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_START_FIND,
        //一支队伍信息 动
        ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_ONEGROUPDATA,
        //请求攻击 总 
        ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_HIT,
        //请求单点信息 总
        ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_ONEPOINTDATA,
        //国家任务信息 总
        ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_NATIONALTASK,
        //领取国家任务奖励 总
        ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_NATIONALTASKGETGIFT,
        //放置幻影 总
        ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_PUTPHANTOM,
        //请求挑战 总
        ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_PROVOATION,
        //请求排行榜 总
        ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_RANK,
        //请求个人任务关卡 总
        ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_SELFTASK_GET,
        //请求个人任务数据 总
        ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_SELFTASK_DATA,
        //个人任务领取奖励 总
        ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_SELFTASK_GIFT,
        //加血队伍 动
        ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_FULLHP,
        //查看怪物信息 总
        ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_GHOST_INFO,
        //请求删除怪物 总
        ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_GHOST_DELETE,
        //请求队伍信息
        ProtocolID.NID_ACK_ROLE_FORMSINFO,
        //部队、大地图存储队伍
        ProtocolID.NID_GAME_ACK_Matrix1
    };

    /// <summary>
    /// Returns the same list instance on every call, not a copy.
    /// </summary>
    public override IList<int> ListMSGInterests()
    {
        return mListMSGInterests;
    }

    public override void HandleMSG(CALNEREN.Interfaces.INotification notification)
    {
        // The body may be null for some IDs. Each RetrunAck handler checks for null before use.
        NetEventData data = notification.Body as NetEventData;

        switch (notification.ID)
        {
            case ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_INITDATA:   //初始化数据 回调1
                RetrunAckCampNewBattleInitData(data);
                break;
            case ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_START_FIND:  //寻寻找路径 总
                RetrunAckCampNewBattleStartFind(data);
                break;
            case ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_ONEGROUPDATA:   //一支队伍信息 动
                RetrunAckCampNewBattleOneGroupData(data);
                break;
            case ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_HIT:   //请求攻击 总 
                RetrunAckCampNewBattleHit(data);
                break;
            case ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_ONEPOINTDATA:   //请求单点信息 总
                RetrunAckCampNewBattleOnePointData(data);
                break;
            case ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_NATIONALTASK:    //国家任务信息 总
                RetrunAckCampNewBattleNationalTask(data);
                break;
            case ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_NATIONALTASKGETGIFT:    //领取国家任务奖励 总
                RetrunAckCampNewBattleNationalTaskGetGift(data);
                break;
            case ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_PUTPHANTOM:     //放置幻影 总
                RetrunAckCampNewBattlePutPhantom(data);
                break;
            case ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_PROVOATION:     //请求挑战 总
                RetrunAckCampNewBattleProvocation(data);
                break;
            case ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_RANK:       //请求排行榜 总
                RetrunAckCampNewBattleRank(data);
                break;
            case ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_SELFTASK_GET:   //请求个人任务关卡 总
                RetrunAckCampNewBattleSelfTaskGet(data);
                break;
            case ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_SELFTASK_DATA:  //请求个人任务数据 总
                RetrunAckCampNewBattleSelfTaskData(data);
                break;
            case ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_SELFTASK_GIFT:  //个人任务领取奖励 总
                RetrunAckCampNewBattleSelfTaskGetGift(data);
                break;
            case ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_FULLHP:     //加血队伍 动
                RetrunAckCampNewBattleFullHp(data);
                break;
            case ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_GHOST_INFO: //查看怪物信息 总
                RetrunAckCampNewBattleGhostInfo(data);
                break;
            case ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_GHOST_DELETE:       //请求删除怪物 总
                RetrunAckCampNewBattleDeleteGhost(data);
                break;
            case ProtocolID.NID_ACK_ROLE_FORMSINFO:        //请求队伍信息
                RetrunAckGetStarRankInfo(data);
                break;
            case ProtocolID.NID_GAME_ACK_Matrix1:          //部队、大地图存储队伍
                // The Matrix1 case is handled inline rather than in a RetrunAck method.
                NetEventData netData = notification.Body as NetEventData;
                if (netData.head.uMsgErrno == 0)
                {
                    MemoryStream ms1 = new MemoryStream();
                    ms1.Write(netData.buf, 0, netData.len);
                    ms1.Seek(0, SeekOrigin.Begin);

                    ProtocolSerializer serializer = new ProtocolSerializer();

                    NGAckSaveForm mNGAckHeroSaveCamp = new NGAckSaveForm();
                    mNGAckHeroSaveCamp = serializer.Deserialize(ms1, null, typeof(NGAckSaveForm)) as NGAckSaveForm;

                    // The same raw buffer is parsed again in HandMatrixFrom, this time as
                    // NGAckMatrixFrom.
                    HandMatrixFrom(netData);
                }
                else
                {
                    Debug.LogWarning("AckHeroSaveCamp 异常");
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Reacts to a save-form reply only when it reports dwType 60, 61 or 62. In that case it
    /// requests fresh data for that team, which ends in a ONEGROUPDATA notification.
    /// </summary>
    private void HandMatrixFrom(NetEventData data)
    {
        if (data.head.uMsgErrno == 0)
        {
            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer serializer = new ProtocolSerializer();

            NGAckMatrixFrom mNGAckBattleMatrix = new NGAckMatrixFrom();
            mNGAckBattleMatrix = serializer.Deserialize(ms, null, typeof(NGAckMatrixFrom)) as NGAckMatrixFrom;
            //部队
            if (mNGAckBattleMatrix.dwType == 60 || mNGAckBattleMatrix.dwType == 61 || mNGAckBattleMatrix.dwType == 62)
            {
                // The dwType value itself is passed on as the formid of the team to refresh.
                SendReqCampNewBattleOneGroupData(mNGAckBattleMatrix.dwType);
            }
        }
    }

    #region 初始化数据

    /// <summary>
    /// If dat is null, a default-constructed request is sent instead.
    /// </summary>
    public static void SendReqCampNewBattleInitData(NGReqCampNewBattleInitData dat)
    {
        NGReqCampNewBattleInitData NGReqCampNewBattleInitData = new NGReqCampNewBattleInitData();
        if (dat != null) { NGReqCampNewBattleInitData = dat; }
        MemoryStream ms = new MemoryStream();

        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, NGReqCampNewBattleInitData);

        // The serialized stream, the request ID and the constant 4 go to the net manager. The same
        // call shape is used by every Send method here.
        Game.GetNetManager().SendProtocolToGS(ms, ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_INITDATA, 4);

        ms = null;
        serializer = null;
        NGReqCampNewBattleInitData = null;
    }

    /// <summary>
    /// Caches the whole init reply and indexes its teams and cities. Listeners of INITDATA get no
    /// body and read the cached fields.
    /// </summary>
    private void RetrunAckCampNewBattleInitData(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                NGAckCampNewBattleInitData mNGAckCampNewBattleInitData = new NGAckCampNewBattleInitData();

                MemoryStream ms1 = new MemoryStream();
                ms1.Write(data.buf, 0, data.len);
                ms1.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();
                mNGAckCampNewBattleInitData = serializer.Deserialize(ms1, null, typeof(NGAckCampNewBattleInitData)) as NGAckCampNewBattleInitData;

                this.mNGAckCampNewBattleInitData = mNGAckCampNewBattleInitData;
                // Duplicate formids in the reply keep the last entry. Teams cached earlier but
                // missing from this reply stay in the dictionary.
                mNGAckCampNewBattleInitData.team.ForEach(x => {
                    mTeamstatusDic[x.formid] = x;
                });
                // Cities are keyed by id, with the same overwrite-and-keep rule as teams.
                mNGAckCampNewBattleInitData.city.ForEach(x => { mMapPoinDic[x.id] = x; });
                this.SendNotification(ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_INITDATA);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }
    #endregion

    #region 开始执行走路动作

    /// <summary>
    /// Two-phase sender. The first call stores dat and asks for that team's current data.
    /// RetrunAckCampNewBattleOneGroupData then calls back in with the same object, and that second
    /// call trims the route and sends it.
    /// </summary>
    public void SendReqCampNewBattleStartFind(NGReqCampNewBattleStartFind dat)
    {
        if (!hassend)
        {
            // dat is held by reference, so later changes to its path list are what get sent.
            hassend = true;
            hassenddat = dat;
            SendReqCampNewBattleOneGroupData(dat.formid);
            return;
        }
        else
        {
            // Any call made while a route is held takes this branch. It clears the flag and sends
            // its own dat at once, without a team-data refresh.
            hassend = false;
        }

        // The duplicate-tail trim runs twice, so up to two repeated end points are removed: for
        // example, [4,9,9,9] becomes [4,9]. Routes of one point or fewer only log a warning.
        if (dat.path.Count <= 1)
        {
            Debug.LogWarning("路线异常");
        }
        //最后一项如果重复砍掉
        else if (dat.path[dat.path.Count - 1] == dat.path[dat.path.Count - 2])
        {
            dat.path.RemoveAt(dat.path.Count - 1);
        }

        //去重
        if (dat.path.Count <= 1)
        {
            Debug.LogWarning("路线异常");
        }
        //最后一项如果重复砍掉
        else if (dat.path[dat.path.Count - 1] == dat.path[dat.path.Count - 2])
        {
            dat.path.RemoveAt(dat.path.Count - 1);
        }

        //如果有重复的点，去除重复中间的点
        if (dat.path.Count >= 3 && dat.path[dat.path.Count - 1] == dat.path[dat.path.Count - 3])
        {
            string st = "发现重复点";
            for (int i = 0; i < dat.path.Count; i++)
            {
                st += "→" + dat.path[i];
            }
            // A route that ends by doubling back loses its last two points: [5,7,5] becomes [5].
            dat.path.RemoveAt(dat.path.Count - 1);
            dat.path.RemoveAt(dat.path.Count - 1);
        }


        //如果只出现了一个点，那么就把原点加回来
        if (dat.path.Count == 1)
        {
            // A one-point route is padded to two identical points, so [5] becomes [5,5]. From here
            // on the route must hold at least one point, because path[0] is read below.
            dat.path.Add(dat.path[0]);
        }

        //如果所选路线是两点之前的角连起来的线路，且是一条直线，只选一端
        bool sbol = false;
        int sstart = 0;
        int send = 0;
        // Looks up the line table for the first point. If any line from it reaches the route's
        // last point, the route is reduced to those two ends: [3,4,6] becomes [3,6] when 3 links
        // directly to 6.
        DBStore.instance.CampBattleSpotLineDic()[(int)dat.path[0]].LineSpot.ForEach(x =>
        {
            if (x.id == dat.path[dat.path.Count - 1])
            {
                sstart = (int)dat.path[dat.path.Count - 1];
                send = (int)dat.path[0];
                sbol = true;
            }
        });

        if (sbol)
        {
            // The list is cleared and refilled in place. This changes dat and hassenddat as well,
            // since they are the same object.
            dat.path.Clear();
            dat.path.Add((uint)send);
            dat.path.Add((uint)sstart);
        }

        // Logs the final point sequence before sending.
        string str = "向服务器发送点";
        for (int i = 0; i < dat.path.Count; i++)
        {
            str += "→" + dat.path[i];
        }
        Debug.Log(str);

        NGReqCampNewBattleStartFind NGReqCampNewBattleStartFind = new NGReqCampNewBattleStartFind();
        // The fresh instance is discarded, and dat itself is serialized.
        NGReqCampNewBattleStartFind = dat;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, NGReqCampNewBattleStartFind);

        Game.GetNetManager().SendProtocolToGS(ms, ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_START_FIND, 4);

        ms = null;
        serializer = null;
        NGReqCampNewBattleStartFind = null;
    }

    //请求寻路返回
    private void RetrunAckCampNewBattleStartFind(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                NGAckCampNewBattleStartFind msg = new NGAckCampNewBattleStartFind();

                MemoryStream ms1 = new MemoryStream();
                ms1.Write(data.buf, 0, data.len);
                ms1.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();
                msg = serializer.Deserialize(ms1, null, typeof(NGAckCampNewBattleStartFind)) as NGAckCampNewBattleStartFind;

                // The reply's formid must already be a key in mTeamstatusDic, since the indexer
                // throws otherwise. The cached path list is cleared and refilled rather than
                // replaced.
                mTeamstatusDic[msg.formid].path.Clear();
                msg.path.ForEach(x => { mTeamstatusDic[msg.formid].path.Add(x); });
                // The refresh reply normally raises ONEGROUPDATA. If a route for this formid is
                // being held at that moment, the reply completes the held route instead.
                SendReqCampNewBattleOneGroupData(msg.formid);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }
    #endregion

    #region 请求一个队伍的信息 动态替换队伍信息

    /// <summary>
    /// Static and shared by several handlers that need one team refreshed after a change.
    /// </summary>
    public static void SendReqCampNewBattleOneGroupData(uint id)
    {
        NGReqCampNewBattleOneGroupData msg = new NGReqCampNewBattleOneGroupData();
        msg.formid = id;
        MemoryStream ms = new MemoryStream();

        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, msg);

        Game.GetNetManager().SendProtocolToGS(ms, ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_ONEGROUPDATA, 4);

        ms = null;
        serializer = null;
        msg = null;
    }

    //动态替换队伍信息
    private void RetrunAckCampNewBattleOneGroupData(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                NGAckCampNewBattleOneGroupData mNGReqCampNewBattleOneGroupData = new NGAckCampNewBattleOneGroupData();

                MemoryStream ms1 = new MemoryStream();
                ms1.Write(data.buf, 0, data.len);
                ms1.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();
                mNGReqCampNewBattleOneGroupData = serializer.Deserialize(ms1, null, typeof(NGAckCampNewBattleOneGroupData)) as NGAckCampNewBattleOneGroupData;

                // The whole Teamstatus object is replaced, so references taken from the dictionary
                // earlier keep the old data.
                mTeamstatusDic[mNGReqCampNewBattleOneGroupData.team.formid] = mNGReqCampNewBattleOneGroupData.team;
                // While a path request is held, the reply for that team finishes it instead of
                // notifying. If the
                // server's last path point differs from the held route's end, it is appended
                // before the route is sent. Both paths must be non-empty here.
                if (hassend && hassenddat.formid == mNGReqCampNewBattleOneGroupData.team.formid)
                {
                    if (hassenddat.path[hassenddat.path.Count - 1] != mNGReqCampNewBattleOneGroupData.team.path[mNGReqCampNewBattleOneGroupData.team.path.Count - 1])
                    {
                        hassenddat.path.Add(mNGReqCampNewBattleOneGroupData.team.path[mNGReqCampNewBattleOneGroupData.team.path.Count - 1]);
                    }
                    // hassend is still true here, so this call takes the second branch of
                    // SendReqCampNewBattleStartFind. That branch clears the flag and sends the
                    // cleaned route, and no ONEGROUPDATA notification is raised for this reply.
                    SendReqCampNewBattleStartFind(hassenddat);
                }
                else
                {
                    // The notification body is only the formid. Listeners read the updated entry
                    // from mTeamstatusDic.
                    this.SendNotification(ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_ONEGROUPDATA, mNGReqCampNewBattleOneGroupData.team.formid);
                }
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }
    #endregion

    #region 计划改变时上报服务器

    //计划改变时上报服务器
    public static void SendReqCampNewBattleChangeSign()
    {
        NGReqCampNewBattleChangeSign mNGReqCampNewBattleChangeSign = new NGReqCampNewBattleChangeSign();
        // The request always carries on = 0, and no parameter changes it.
        mNGReqCampNewBattleChangeSign.on = 0;

        MemoryStream ms = new MemoryStream();

        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, mNGReqCampNewBattleChangeSign);

        Game.GetNetManager().SendProtocolToGS(ms, ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_CHANGESIGN, 4);

        ms = null;
        serializer = null;
        mNGReqCampNewBattleChangeSign = null;
    }

    #endregion

    #region 请求攻击点 点击城池开关时用

    public static void SendReqCampNewBattleHit(uint cityid)
    {
        NGReqCampNewBattleHit NGReqCampNewBattleHit = new NGReqCampNewBattleHit();
        NGReqCampNewBattleHit.cityid = cityid;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, NGReqCampNewBattleHit);

        Game.GetNetManager().SendProtocolToGS(ms, ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_HIT, 4);

        ms = null;
        serializer = null;
        NGReqCampNewBattleHit = null;
    }

    /// <summary>
    /// Forwards the decoded hit reply as the notification body. Nothing is cached.
    /// </summary>
    private void RetrunAckCampNewBattleHit(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                NGAckCampNewBattleHit mNGAckCampNewBattleHit = new NGAckCampNewBattleHit();

                MemoryStream ms1 = new MemoryStream();
                ms1.Write(data.buf, 0, data.len);
                ms1.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();
                mNGAckCampNewBattleHit = serializer.Deserialize(ms1, null, typeof(NGAckCampNewBattleHit)) as NGAckCampNewBattleHit;

                this.SendNotification(ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_HIT, mNGAckCampNewBattleHit);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }

    #endregion

    #region 请求点的信息 点击详细信息时使用

    public static void SendReqCampNewBattleOnePointData(uint cityid)
    {
        // For these four city ids nothing is sent, so callers (including the phantom reply
        // handler) get no ONEPOINTDATA reply for them.
        if (cityid == 32 || cityid == 2 || cityid == 11 || cityid == 21) { return; }
        NGReqCampNewBattleOnePointData NGReqCampNewBattleOnePointData = new NGReqCampNewBattleOnePointData();
        NGReqCampNewBattleOnePointData.cityid = cityid;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, NGReqCampNewBattleOnePointData);

        Game.GetNetManager().SendProtocolToGS(ms, ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_ONEPOINTDATA, 4);

        ms = null;
        serializer = null;
        NGReqCampNewBattleOnePointData = null;
    }

    /// <summary>
    /// Forwards the decoded point data as the notification body without caching it.
    /// </summary>
    private void RetrunAckCampNewBattleOnePointData(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                NGAckCampNewBattleOnePointData mNGReqCampNewBattleOnePointData = new NGAckCampNewBattleOnePointData();

                MemoryStream ms1 = new MemoryStream();
                ms1.Write(data.buf, 0, data.len);
                ms1.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();
                mNGReqCampNewBattleOnePointData = serializer.Deserialize(ms1, null, typeof(NGAckCampNewBattleOnePointData)) as NGAckCampNewBattleOnePointData;

                this.SendNotification(ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_ONEPOINTDATA, mNGReqCampNewBattleOnePointData);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }
    #endregion

    #region 请求国家任务信息

    public static void SendReqCampNewBattleNationalTask()
    {
        // This request has no body, so a null stream is passed.
        Game.GetNetManager().SendProtocolToGS(null, ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_NATIONALTASK, 4);
    }

    /// <summary>
    /// Forwards the decoded national-task data without caching it.
    /// </summary>
    private void RetrunAckCampNewBattleNationalTask(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                NGAckCampNewBattleNationalTask mNGAckCampNewBattleNationalTask = new NGAckCampNewBattleNationalTask();

                MemoryStream ms1 = new MemoryStream();
                ms1.Write(data.buf, 0, data.len);
                ms1.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();
                mNGAckCampNewBattleNationalTask = serializer.Deserialize(ms1, null, typeof(NGAckCampNewBattleNationalTask)) as NGAckCampNewBattleNationalTask;

                this.SendNotification(ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_NATIONALTASK, mNGAckCampNewBattleNationalTask);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }

    #endregion

    #region 领取国家任务奖励

    public static void SendReqCampNewBattleNationalTaskGetGift()
    {
        Game.GetNetManager().SendProtocolToGS(null, ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_NATIONALTASKGETGIFT, 4);
    }

    private void RetrunAckCampNewBattleNationalTaskGetGift(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                // The task refresh is requested before the gift notification, but its reply
                // arrives later as a separate NATIONALTASK notification.
                SendReqCampNewBattleNationalTask();
                this.SendNotification(ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_NATIONALTASKGETGIFT);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }
    #endregion

    #region 放置队伍幻影# 点击开启按钮

    public static void SendReqCampNewBattlePutPhantom(uint formid, uint cityid)
    {
        NGReqCampNewBattlePutPhantom msg = new NGReqCampNewBattlePutPhantom();

        msg.cityid = cityid;
        msg.formid = formid;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, msg);

        Game.GetNetManager().SendProtocolToGS(ms, ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_PUTPHANTOM, 4);

        ms = null;
        serializer = null;
        msg = null;
    }

    /// <summary>
    /// On success, reads the city id from the reply, asks for that city's point data, then notifies
    /// with no body.
    /// </summary>
    private void RetrunAckCampNewBattlePutPhantom(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                NGReqCampNewBattlePutPhantom mNGAckCampNewBattlePutPhantom = new NGReqCampNewBattlePutPhantom();

                MemoryStream ms1 = new MemoryStream();
                ms1.Write(data.buf, 0, data.len);
                ms1.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();
                // The reply is decoded with the request's message type, and only its cityid field
                // is used.
                mNGAckCampNewBattlePutPhantom = serializer.Deserialize(ms1, null, typeof(NGReqCampNewBattlePutPhantom)) as NGReqCampNewBattlePutPhantom;


                // Cities filtered out in SendReqCampNewBattleOnePointData get no refreshed point
                // data here.
                SendReqCampNewBattleOnePointData(mNGAckCampNewBattlePutPhantom.cityid);
                this.SendNotification(ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_PUTPHANTOM);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }
    #endregion

    #region 请求挑战

    public static void SendReqCampNewBattleProvocation(byte acktype, uint ackformid, uint targetuid, uint targetformid)
    {
        NGReqCampNewBattleProvocation msg = new NGReqCampNewBattleProvocation();
        msg.acktype = acktype;
        msg.ackformid = ackformid;
        msg.targetuid = targetuid;
        msg.targetteamid = targetformid;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, msg);

        Game.GetNetManager().SendProtocolToGS(ms, ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_PROVOATION, 4);

        ms = null;
        serializer = null;
        msg = null;
    }

    private void RetrunAckCampNewBattleProvocation(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                NGAckCampNewBattleProvocation mNGReqCampNewBattleProvocation = new NGAckCampNewBattleProvocation();

                MemoryStream ms1 = new MemoryStream();
                ms1.Write(data.buf, 0, data.len);
                ms1.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();
                mNGReqCampNewBattleProvocation = serializer.Deserialize(ms1, null, typeof(NGAckCampNewBattleProvocation)) as NGAckCampNewBattleProvocation;

                // Only the report part of the reply is forwarded. The rest of the message is
                // dropped.
                this.SendNotification(ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_PROVOATION, mNGReqCampNewBattleProvocation.report);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }
    #endregion

    #region 排行榜信息

    public static void SendReqCampNewBattleRank()
    {
        Game.GetNetManager().SendProtocolToGS(null, ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_RANK, 4);
    }

    /// <summary>
    /// Stores the rank list, then asks for show info of every ranked user plus the local player.
    /// The RANK notification is raised only when that show info comes back in
    /// RetrunAckGetStarRankInfo.
    /// </summary>
    private void RetrunAckCampNewBattleRank(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                NGAckCampNewBattleRank mNGAckCampNewBattleRank = new NGAckCampNewBattleRank();

                MemoryStream ms1 = new MemoryStream();
                ms1.Write(data.buf, 0, data.len);
                ms1.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();
                mNGAckCampNewBattleRank = serializer.Deserialize(ms1, null, typeof(NGAckCampNewBattleRank)) as NGAckCampNewBattleRank;

                this.mCampNewBattleRankData = mNGAckCampNewBattleRank.list;

                List<RoleFormReqForms> forms = new List<RoleFormReqForms>();
                for (int i = 0; i < mNGAckCampNewBattleRank.list.Count; i++)
                {
                    RoleFormReqForms form = new RoleFormReqForms();
                    form.dwUserId = mNGAckCampNewBattleRank.list[i].id;
                    // Entries with user id 0 are left out of the show-info request.
                    if (form.dwUserId != 0) { forms.Add(form); }
                }
                PlayerProxy mPlayerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                RoleFormReqForms forms1 = new RoleFormReqForms();
                // The local player is always appended, even if already in the list. Duplicate role
                // ids just overwrite the same key in mRankRoleShowInfo.
                forms1.dwUserId = mPlayerProxy.playerBaseInfo.userID;
                forms.Add(forms1);
                // 51456 tags this request so the reply handler can tell it apart from other
                // form-info replies. byShowInfoOnly is set to 1.
                SendReqFormsInfoList(51456, forms, 1);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }

    //部队重构（伙伴，队伍、信物）
    private static void SendReqFormsInfoList(uint dwSessionId, List<RoleFormReqForms> forms, byte byShowInfoOnly = 0)
    {
        NGReqRoleFormsInfo q = new NGReqRoleFormsInfo();
        q.dwSessionId = dwSessionId;
        q.byShowInfoOnly = byShowInfoOnly;
        for (int i = 0; i < forms.Count; i++)
        {
            q.vecUserId.Add(forms[i]);
        }
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, q);
        Game.GetNetManager().SendProtocolToGS(ms, ProtocolID.NID_REQ_STARRANK_FORMSINFO, 4);
        q = null;
        ms = null;
        serializer = null;
    }

    /// <summary>
    /// Errors and replies with any other session id are ignored silently, with no warning logged.
    /// </summary>
    private void RetrunAckGetStarRankInfo(NetEventData data)
    {
        if (data != null && data.head.uMsgErrno == 0)
        {
            NGAckRoleFormsInfo msg = new NGAckRoleFormsInfo();

            MemoryStream ms1 = new MemoryStream();
            ms1.Write(data.buf, 0, data.len);
            ms1.Seek(0, SeekOrigin.Begin);

            ProtocolSerializer serializer = new ProtocolSerializer();
            msg = serializer.Deserialize(ms1, null, typeof(NGAckRoleFormsInfo)) as NGAckRoleFormsInfo;

            // Only replies carrying the session id sent by the rank handler are taken.
            if (msg.dwSessionId == 51456)
            {
                foreach (var item in msg.vecShowInfoWithForms)
                {
                    // Show info is merged by roleId. Roles from earlier rankings are kept.
                    mRankRoleShowInfo[item.showInfo.roleId] = item.showInfo;
                }
                this.SendNotification(ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_RANK);
            }
        }
    }

    #endregion

    #region 请求个人任务关卡

    public static void SendReqCampNewBattleSelfTaskGet()
    {
        Game.GetNetManager().SendProtocolToGS(null, ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_SELFTASK_GET, 4);
    }

    /// <summary>
    /// On success, chains straight into the self-task data request and raises no notification of
    /// its own.
    /// </summary>
    private void RetrunAckCampNewBattleSelfTaskGet(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                SendReqCampNewBattleSelfTaskData();
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }
    #endregion

    #region 请求个人任务数据

    public static void SendReqCampNewBattleSelfTaskData()
    {
        Game.GetNetManager().SendProtocolToGS(null, ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_SELFTASK_DATA, 4);
    }

    private void RetrunAckCampNewBattleSelfTaskData(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                NGAckCampNewBattleSelfTaskData mNGAckCampNewBattleSelfTaskData = new NGAckCampNewBattleSelfTaskData();
                MemoryStream ms1 = new MemoryStream();
                ms1.Write(data.buf, 0, data.len);
                ms1.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();
                mNGAckCampNewBattleSelfTaskData = serializer.Deserialize(ms1, null, typeof(NGAckCampNewBattleSelfTaskData)) as NGAckCampNewBattleSelfTaskData;
                // A task id of 0 only logs a warning, and the data is still forwarded to
                // listeners.
                if (mNGAckCampNewBattleSelfTaskData.taskid == 0)
                {
                    Debug.LogWarning("服务器返回任务id = 0");
                }
                this.SendNotification(ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_SELFTASK_DATA, mNGAckCampNewBattleSelfTaskData);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }
    #endregion

    #region 领取个人任务奖励
    public static void SendReqCampNewBattleSelfTaskGetGift()
    {
        Game.GetNetManager().SendProtocolToGS(null, ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_SELFTASK_GIFT, 4);
    }

    private void RetrunAckCampNewBattleSelfTaskGetGift(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                // As with the national task, the data refresh is requested and the gift
                // notification is raised before that refresh returns.
                SendReqCampNewBattleSelfTaskData();
                this.SendNotification(ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_SELFTASK_GIFT);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }
    #endregion

    #region 队伍加血功能
    public static void SendReqCampNewBattleFullHp(uint formid)
    {
        // The request body is built from the ack message type, with only formid set.
        NGAckCampNewBattleFullHp msg = new NGAckCampNewBattleFullHp();
        msg.formid = formid;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, msg);

        //网络事件在这里发送
        Game.GetNetManager().SendProtocolToGS(ms, ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_FULLHP, 4);
        msg = null;
        ms = null;
        serializer = null;
    }

    /// <summary>
    /// On success, refreshes the healed team through the group-data request. Listeners learn of the
    /// change from the later ONEGROUPDATA notification, not from a FULLHP notification.
    /// </summary>
    private void RetrunAckCampNewBattleFullHp(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                NGAckCampNewBattleFullHp mNGAckCampNewBattleFullHp = new NGAckCampNewBattleFullHp();
                MemoryStream ms1 = new MemoryStream();
                ms1.Write(data.buf, 0, data.len);
                ms1.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();
                mNGAckCampNewBattleFullHp = serializer.Deserialize(ms1, null, typeof(NGAckCampNewBattleFullHp)) as NGAckCampNewBattleFullHp;
                SendReqCampNewBattleOneGroupData(mNGAckCampNewBattleFullHp.formid);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }
    #endregion

    #region 怪物功能
    public List<CampNewBattleGhostData> mCampNewBattleGhostDataList()
    {
        // Returns a new list of the cached ghosts, so callers may change it freely. The order
        // follows dictionary enumeration.
        return new List<CampNewBattleGhostData>(mCampNewBattleGhostDataDic.Values);
    }

    public static void SendReqCampNewBattleGhostInfo()
    {
        Game.GetNetManager().SendProtocolToGS(null, ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_GHOST_INFO, 4);
    }

    private void RetrunAckCampNewBattleGhostInfo(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                NGAckCampNewBattleGhostInfo mNGAckCampNewBattleGhostInfo = new NGAckCampNewBattleGhostInfo();

                MemoryStream ms1 = new MemoryStream();
                ms1.Write(data.buf, 0, data.len);
                ms1.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();
                mNGAckCampNewBattleGhostInfo = serializer.Deserialize(ms1, null, typeof(NGAckCampNewBattleGhostInfo)) as NGAckCampNewBattleGhostInfo;

                // Ghosts are merged by teamid. Ghosts missing from this reply are not removed.
                mNGAckCampNewBattleGhostInfo.GhostList.ForEach(x => { mCampNewBattleGhostDataDic[x.teamid] = x; });
                this.SendNotification(ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_GHOST_INFO);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }
    #endregion

    #region 删除怪物
    public static void SendReqCampNewBattleDeleteGhost(uint teamid)
    {
        NGReqCampNewBattleDeleteGhost msg = new NGReqCampNewBattleDeleteGhost();
        msg.teamid = teamid;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();

        serializer.Serialize(ms, msg);
        Game.GetNetManager().SendProtocolToGS(ms, ProtocolID.NID_GAME_REQ_CAMPNEWBATTLE_GHOST_DELETE, 4);
        msg = null;
        ms = null;
        serializer = null;
    }

    private void RetrunAckCampNewBattleDeleteGhost(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                NGAckCampNewBattleDeleteGhost mNGAckCampNewBattleGhostDelete = new NGAckCampNewBattleDeleteGhost();

                MemoryStream ms1 = new MemoryStream();
                ms1.Write(data.buf, 0, data.len);
                ms1.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer serializer = new ProtocolSerializer();
                mNGAckCampNewBattleGhostDelete = serializer.Deserialize(ms1, null, typeof(NGAckCampNewBattleDeleteGhost)) as NGAckCampNewBattleDeleteGhost;

                // Removing a teamid that is not cached does nothing, and the notification is still
                // sent.
                mCampNewBattleGhostDataDic.Remove(mNGAckCampNewBattleGhostDelete.teamid);
                this.SendNotification(ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_GHOST_DELETE);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }
    #endregion

    #region 移动模型调试

    /// <summary>
    /// Needs two calls: sign 1 supplies the current transform and sign 2 the next one, in either
    /// order. On the call that completes the pair, it moves mnow along the table line toward mnext
    /// and returns its new position. Otherwise it returns (999,999,999).
    /// </summary>
    public Vector3 SetPos(Transform tran, int hasgo, int sign)
    {
        Vector3 vec = new Vector3(999, 999, 999);
        if (sign == 1)
        {
            sign1 = true;
            mnow = tran;
        }
        if (sign == 2)
        {
            sign2 = true;
            mnext = tran;
        }
        if (sign1 && sign2)
        {
            // Both latches reset, so every move needs a fresh pair of calls.
            sign1 = false;
            sign2 = false;
            Dictionary<int, CampBattleSpotLine> kk  = DBStore.instance.CampBattleSpotLineDic();
            // Both transform names go through int.Parse, so a non-numeric name throws
            // FormatException. If no line in the table links the two names, nothing moves and the
            // sentinel is returned.
            kk[int.Parse(mnow.name)].LineSpot.ForEach(x =>
            {
                if (x.id == int.Parse(mnext.name))
                {
                    if (hasgo < 0)
                    {
                        // A negative hasgo counts back from the end of the line: with count 10,
                        // hasgo -3 becomes 7.
                        hasgo = x.count + hasgo;
                    }
                    // Fraction of the line already covered: hasgo 7 of count 10 gives 0.7.
                    float mm = hasgo / (float)x.count;
                    // addpos adds the same offset to both coordinates, so it cancels in each
                    // difference apart from float rounding. The step is mm times the vector from
                    // mnow to mnext, added to mnow's current position.
                    mnow.transform.position += new Vector3(mm * (addpos(mnext.position.x) - addpos(mnow.position.x)), mm * (addpos(mnext.position.y) - addpos(mnow.position.y)), mm * (addpos(mnext.position.z) - addpos(mnow.position.z)));
                    vec = mnow.position;
                    if (hasgo == 0) { vec = mnow.position; }

                }
            });
        }
        return vec;
    }

    private float addpos(float flo)
    {
        // Shifts a coordinate by a fixed 10000.
        return flo + 10000;
    }

    /// <summary>
    /// Total table length of a multi-point route minus hasgo. Each consecutive pair must be linked
    /// in the CampBattleSpotLine table. Every point except the last must be a key there, or the
    /// lookup throws.
    /// </summary>
    public int Alllong(List<uint> list, int hasgo)
    {
        // Routes of zero or one point have no length.
        if (list.Count <= 1) { return 0; }
        uint long1 = 0;
        Dictionary<int, CampBattleSpotLine> kk = DBStore.instance.CampBattleSpotLineDic();
        int boo = 0;
        for (int i = 0; i < list.Count - 1; i++)
        {
            for (int ii = 0; ii < kk[(int)list[i]].LineSpot.Count; ii++)
            {
                if (list[i + 1] == kk[(int)list[i]].LineSpot[ii].id)
                {
                    boo += 1;
                    // Only the first matching link per pair is counted, so boo rises by at most
                    // one per pair.
                    long1 += (uint)kk[(int)list[i]].LineSpot[ii].count; break;
                }
            }
        }
        // Every pair linked: for [1,2,3] with lengths 4 and 6 and hasgo 3, this returns 10 - 3 =
        // 7. Any missing link logs a warning and returns 0.
        if (boo == list.Count - 1)
        {
            return (int)long1 - hasgo;
        }
        Debug.LogWarning("此路线不同，请检查CampBattleSpotLine表");
        return 0;
    }

    /// <summary>
    /// Remaining length of the direct line from Now to to. Returns 0 with a warning if the two are
    /// not linked.
    /// </summary>
    public int Alllong(uint Now, uint to, int hasgo)
    {
        Dictionary<int, CampBattleSpotLine> kk = DBStore.instance.CampBattleSpotLineDic();

        for (int i = 0; i < kk[(int)Now].LineSpot.Count; i++)
        {
            if (to == kk[(int)Now].LineSpot[i].id)
            {
                // A result below zero is logged but still returned: count 5 with hasgo 7 yields
                // -2.
                if (kk[(int)Now].LineSpot[i].count - hasgo < 0) { Debug.LogWarning("count = " + kk[(int)Now].LineSpot[i].count + "//hasgo = " + hasgo); }
                return kk[(int)Now].LineSpot[i].count - hasgo;
            }
        }


        Debug.LogWarning("Now and to 不通，请检查配表");
        return 0;
    }
    #endregion
}
