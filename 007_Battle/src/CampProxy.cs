/*
 * Client-side proxy for the camp feature: it sends serialized requests through SendProtocolToGS
 * and turns each reply into cached lists, dictionaries and counters that other code reads.
 * HandleMSG routes each incoming notification ID to a Retrun* handler. Each handler copies the raw
 * buffer into a stream, deserializes the matching message type, updates fields and then raises a
 * notification so listeners can refresh. Several flows take two round trips: rank and weekly lists
 * first get role IDs, then ask for role display info through SendRolesShowInfo, and the sessionId
 * echoed back decides which cache RetrunRolesShowInfo fills. Some values are stored when a request
 * is sent and read when its reply arrives, such as version counters and the camp ID of the last
 * rank request, so each reply is matched to the latest request of its kind.
 */
using System;
using System.IO;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using ProtoBuf;
using SanGuo;
using SanGuo.Protocol;
using SanGuo.DB;
public class CampProxy : NetProxy
{
    /// <summary>Camp ranks; 0 is a player with no rank yet.</summary>
    public enum CampRank { ROOKIE_RANK = 0 }

    /// <summary>
    /// Name passed to the base constructor; other code looks this proxy up by it, the same way this
    /// class reaches PlayerProxy.NAME, HeroProxy.NAME and ChatProxy.NAME through
    /// Facade.RetrieveProxy.
    /// </summary>
    public static string NAME = "CampProxy";

    public CampProxy()
        : base(NAME)
    {
    }

    private const int CAMP_ACT_RANK_FAILED = 2097172; // heard by no code in the project
    /// <summary>
    /// Session tag for the show-info request made after a fight target arrives; RetrunRolesShowInfo
    /// uses it to route that reply into mTille and Cardid and then raise NGAckCampFightSelect.
    /// </summary>
    private const uint CAMP_FIGHT_ROLE_SESSION = 51456;
    /// <summary>
    /// Local notification ID that sits in the interest list, so raising it from
    /// RetrunAckFightLeaguePve comes back into HandleMSG and triggers SendLeaguePveList.
    /// </summary>
    private const int LEAGUE_PVE_REFRESH = 51999;

    /// <summary>
    /// Static flag set to true when an NGReqReadGangSignAllInfo notification arrives; nothing in
    /// this class clears it.
    /// </summary>
    public static bool mShowGangSignRedDot = false;
    public bool isRecvData = false;

    /// <summary>
    /// Last streak broadcast received; each NtyCampStreakRecord replaces it.
    /// </summary>
    public NGCampFightStreakReward mStreakRecord;

    /// <summary>
    /// Sent as the version of every NGReqCampScores request; RetrunCampScores rebuilds the second
    /// week list only when the reply's version differs from this value.
    /// </summary>
    uint CampScores_version001 = 0;
    public List<RoleAndScore> CampScoresData;

    /// <summary>
    /// Sent with NGReqCampTitles; RetrunAckCampTitles rebuilds the first week list only when the
    /// reply's version differs from it.
    /// </summary>
    uint CampTitles_version001 = 0;
    public List<RoleTitle> CampTitlesData;

    /// <summary>
    /// Per-camp role counts from the last NGAckCampRolesNum reply, replaced whole on each reply.
    /// </summary>
    public List<CampScore> CampRolesNumData;

    /// <summary>
    /// Role ID to display info for roles in per-camp role ranks. A null value marks a role whose
    /// info has not arrived yet and will be asked for. Entries are only added or filled here, never
    /// removed.
    /// </summary>
    public Dictionary<int, RoleShowInfo> mNewRoleShowInfoDic = new Dictionary<int, RoleShowInfo>();

    /// <summary>
    /// Sent with each role-rank request and raised by one on each successful role-rank reply, so
    /// the next request carries the new count.
    /// </summary>
    uint RoleRank_version001 = 0;
    /// <summary>
    /// Camp ID of the latest role-rank request; the reply is filed under this value in
    /// mRoleRankDic.
    /// </summary>
    uint RoleRankCampId = 0;

    /// <summary>
    /// Own score from the last NtySelfScore message.
    /// </summary>
    public int mNtySelfScore = 0;

    /// <summary>
    /// Camp ID of the latest camp-rank request. The request does not carry it; it only decides
    /// where the reply is filed in mActRankDic.
    /// </summary>
    uint CampRankCampId = 0;
    uint RoleRank_version0 = 0;
    uint RoleRank_version1 = 0;

    int weedpan = -1;

    /// <summary>
    /// Version of the turn-item list held in mTurnListInfo; replaced only when a reply reports a
    /// different version.
    /// </summary>
    uint TurnItems_version0 = 0;
    /// <summary>
    /// Static close timeout, copied from every turn-item reply.
    /// </summary>
    public static uint mCloseTimeout =0;
    /// <summary>
    /// Server turn count from the last turn-item reply, raised by one locally after each successful
    /// roll.
    /// </summary>
    public uint mTurnCount = 0;
    /// <summary>
    /// Sum of itemCount over mTurnListInfo, recomputed after each turn-item reply and each roll.
    /// </summary>
    public uint mAllItemNum = 0;
    uint TurnEvent_version0 = 0;
    /// <summary>
    /// Item ID of the slot the last roll took an item from; it keeps its old value when no slot at
    /// the rolled position had items left.
    /// </summary>
    public uint RetrunAckTurnRollid = 0;
    /// <summary>
    /// Items and bonus entries from the last roll reply; both lists are cleared and refilled on
    /// every roll.
    /// </summary>
    public List<NGReqActGetGiftBonus> mNGReqActGetGiftitems = new List<NGReqActGetGiftBonus>();
    public List<NGReqActGetGiftBonus> mNGReqActGetGiftBonus = new List<NGReqActGetGiftBonus>();
    /// <summary>
    /// Title and avatar of the current fight target, copied from its show info. If that reply holds
    /// several roles, the last one wins.
    /// </summary>
    public int mTille =-1;
    public uint Cardid = 31;

    /// <summary>
    /// Fight page numbers from RetrunAckFightSelf: fights left, fights used (WarNum minus fights
    /// left), score and win count.
    /// </summary>
    public int mCampBattleLessTime = 0;
    public int mCampBattleHaveTime = 0;
    public int mCampBattlePoints = 0;
    public int mCampBattleWinNum = 0;

    /// <summary>
    /// Current fight opponent. Heroes whose fashion ID was 0 have already had it set to their tid.
    /// </summary>
    public UserBattleInfo mDCampData;
    public int mDCampBattleScore = 0;
    public int mDCampBattleWinNum = 0;
    /// <summary>
    /// Static battle report bytes. Both the camp fight reply and the league PvE fight reply
    /// overwrite it, so it holds whichever arrived last.
    /// </summary>
    public static  byte[] rep;

    /// <summary>
    /// After a list reply it always holds six entries, pve IDs 1 to 6, overlaid with server data;
    /// UpdateTimeDown counts their timers down.
    /// </summary>
    public List<TLeaguePve> mLeaguePveList = new List<TLeaguePve>();
    float timedd = 0;

    /// <summary>
    /// Title ID from the last self-title reply. It is the key into CampOfficeRightDic for the war
    /// count and the activity limits.
    /// </summary>
    public static int mLastSelfRank = 0;
    public static int mSelfRank = 0;
    /// <summary>
    /// Set when the turn feature opens, and cleared when activity 2 appears in a close-activities
    /// list.
    /// </summary>
    public static bool mTurnBol = false;

    /// <summary>
    /// First open activity that is neither 1 nor 2; it keeps its previous value when the list has
    /// no such activity.
    /// </summary>
    public int mActId = 1;
    /// <summary>
    /// After an activity-list reply it holds five entries for activities 1 to 5. Score is nonzero
    /// only while that activity is open, and IsOpenCampAct relies on this.
    /// </summary>
    public List<NGCampInfo> mActIdList = new List<NGCampInfo>();
    public int mMyRank = 0;

    /// <summary>
    /// mWeekListInfo1 is built from titles (role IDs only, score left at its default) and
    /// mWeekListInfo2 from scores. The dictionaries below hold each listed role's display info by
    /// role ID.
    /// </summary>
    public List<NGRoleScore> mWeekListInfo1 = new List<NGRoleScore>();
    public List<NGRoleScore> mWeekListInfo2 = new List<NGRoleScore>();
    public Dictionary<uint, RoleShowInfo> mWeekDicInfo1 = new Dictionary<uint, RoleShowInfo>();
    public Dictionary<uint, RoleShowInfo> mWeekDicInfo2 = new Dictionary<uint, RoleShowInfo>();

    /// <summary>
    /// The inner key is the camp ID stored when the request was sent, not a value read from the
    /// reply.
    /// </summary>
    public Dictionary<int, Dictionary<int,NGAckCampActCampRank>> mActRankDic = new Dictionary<int, Dictionary<int, NGAckCampActCampRank>>();//actId,国家
    public Dictionary<int, Dictionary<int, NGAckCampActRoleRank>> mRoleRankDic = new Dictionary<int, Dictionary<int, NGAckCampActRoleRank>>();//actId,国家
    public NGAckCampActSelfRank mCampActSelfRank = null;

    public List<CampTurnItem> mTurnListInfo;                            //活动奖励列表 设置玩家位置后可免翻牌
    public List<CampTurnEvent> mTurnEventListInfo = new List<CampTurnEvent>();                      //玩家路过玩家记录列表
    /// <summary>
    /// Zero-based: set to the rolled position minus one, so position 3 gives 2.
    /// </summary>
    public int mTurnRoll;                                               //玩家当前位置
    public bool mBianType=false;

    /// <summary>
    /// Formatted fight-record lines, trimmed to the newest eight after each update. Sending a
    /// record request or a fight request clears it.
    /// </summary>
    public List<string> mFightRecordListInfo = new List<string>();

    
    /// <summary>
    /// Tip and body text read by the explanation window; OpenSceneExplanation sets both just before
    /// opening it.
    /// </summary>
    public string mShowTips;
    public string mShowTexts;
    public  class BattleReady
    {
        public uint unPveID=0;
        public SERVER_MODULE_ID Sign;
        
        public string Tips;
        public string Texts;
        public string GuardName;
        public uint GuardId;
        public uint Cost;
        public uint CostSign;
        public uint RecommendedCombat;
        public uint NowNum;
        public uint MaxNum;
        public List<int> giftList = new List<int>();
    }
    public BattleReady mBattleReady;

    #region 重写
    /// <summary>
    /// 添加消息监听
    /// </summary>
    private List<int> mListMSGInitersts = new List<int>()
    {
        GameCommand.NGAckCampJoin,
        GameCommand.GSTRolesShowInfo,
        GameCommand.NGAckCampActCampRank,
        GameCommand.NGAckCampActRoleRank,
        GameCommand.NGAckCampSelfTitle,
        GameCommand.NGAckCampActs,
        GameCommand.NGAckCampCloseActs,
        GameCommand.NGAckCampTurnItems,
        GameCommand.NGAckCampTurnEvent,
        GameCommand.NGAckCampTurnRoll,
        GameCommand.NGAckCampFightSelf,
        GameCommand.NGAckCampFightSelect,
        GameCommand.NGAckCampFightTarget,
        GameCommand.NGAckCampFightRecord,
        GameCommand.NtyCampFightRecord,
        GameCommand.NGAckLeaguePveList,
        LEAGUE_PVE_REFRESH,
        GameCommand.NGReqReadGangSignAllInfo,
        GameCommand.NGAckFightLeaguePve,
        GameCommand.NGAckCampTrunOpen,
        GameCommand.NGAckCampActSelfRank,
        GameCommand.NtyCampStreakRecord,
        GameCommand.NtySelfScore,
        GameCommand.NGAckCampRolesNum,
        GameCommand.NGAckCampTitles,
        GameCommand.NGAckCampScores,
    };

    /// <summary>
    /// HandleMSG only receives the IDs in this list, so a new handler also needs its ID added to
    /// mListMSGInitersts.
    /// </summary>
    public override IList<int> ListMSGInterests()
    {
        return mListMSGInitersts;
    }

    /// <summary>
    /// Every ID is tested with its own if, not else-if. The body is cast to NetEventData and may be
    /// null; each handler checks for null first.
    /// </summary>
    public override void HandleMSG(INotification notification)
    {
        NetEventData nets = notification.Body as NetEventData;
        if (notification.ID == GameCommand.NGAckCampJoin)
        {
            RetrunAckCampJoin(nets);
        }

        if (notification.ID == GameCommand.GSTRolesShowInfo)
        {
           RetrunRolesShowInfo(nets);
        }

        if (notification.ID == GameCommand.NGAckCampActCampRank)
        {
           RetrunAckCampRank(nets);
        }

        if (notification.ID == GameCommand.NGAckCampActRoleRank)
        {
            RetrunAckRoleRank(nets);
        }

        if (notification.ID == GameCommand.NGAckCampSelfTitle)
        {
            RetrunAckSelfTitle(nets);
        }

        if (notification.ID == GameCommand.NGAckCampActs)
        {
            RetrunAckCampActs(nets);
        }

        if (notification.ID == GameCommand.NGAckCampCloseActs)
        {
            RetrunAckCampCloseActs(nets);
        }

        if (notification.ID == GameCommand.NGAckCampTurnItems)
        {
            RetrunAckTurnItems(nets);
        }

        if (notification.ID == GameCommand.NGAckCampTurnEvent)
        {
           RetrunAckTurnEvent(nets);
        }

        if (notification.ID == GameCommand.NGAckCampTurnRoll)
        {
            RetrunAckTurnRoll(nets);
        }

        if (notification.ID == GameCommand.NGAckCampFightSelf)
        {
            RetrunAckFightSelf(nets);
        }

        if (notification.ID == GameCommand.NGAckCampFightSelect)
        {
            RetrunAckFightSelect(nets);
        }

        if (notification.ID == GameCommand.NGAckCampFightTarget)
        {
            RetrunAckFightTarget(nets);
        }

        if (notification.ID == GameCommand.NGAckCampFightRecord)
        {
            RetrunAckFightRecord(nets);
        }

        if (notification.ID == GameCommand.NtyCampFightRecord)
        {
            RetrunNtyCampFightRecord(nets);
        }
        if (notification.ID == GameCommand.NGAckLeaguePveList)
        {
            RetrunAckLeaguePveList(nets);
        }
        if (notification.ID == LEAGUE_PVE_REFRESH)
        {
            //刷新 联盟英雄
            SendLeaguePveList();
        }
        // Only the red-dot flag changes here; no request is sent.
        if (notification.ID == GameCommand.NGReqReadGangSignAllInfo)
        {
            //新公告红点
            mShowGangSignRedDot = true;
        }
        if (notification.ID == GameCommand.NGAckFightLeaguePve)
        {
            //刷新 联盟英雄
            RetrunAckFightLeaguePve(nets);
        }

        if (notification.ID == GameCommand.NGAckCampTrunOpen)
        {
            //开启翻牌功能
            RetrunAckCampTrunOpen(nets);
        }
        if (notification.ID == GameCommand.NGAckCampActSelfRank)
        {
            //获取个人活动排名
            RetrunAckCampActSelfRank(nets);
        }
        if (notification.ID == GameCommand.NtyCampStreakRecord)
        {
            RetrunNtyCampStreakRecord(nets);
        }
        if (notification.ID == GameCommand.NtySelfScore)
        {
            //获取个人积分
            RetrunNtySelfScore(nets);
        }
        if (notification.ID == GameCommand.NGAckCampRolesNum)
        {
            //获取阵营人数
            RetrunAckCampRolesNum(nets);
        }


        if (notification.ID == GameCommand.NGAckCampTitles)
        {
            //获取本周排行数据
            RetrunAckCampTitles(nets);
        }


        if (notification.ID == GameCommand.NGAckCampScores)
        {
            //获取本周排行数据
            RetrunCampScores(nets);
        }
    }
    #endregion

    //客户端收取 胜利广播
    void RetrunNtyCampStreakRecord(NetEventData data)
    {
        // Null bodies are ignored. A nonzero error code only logs a warning, and no notification
        // is raised.
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGCampFightStreakReward ack = new NGCampFightStreakReward();

            // The first len bytes of the reply go into a new stream, which is rewound before
            // deserializing; without the Seek the read would start at the end of the stream. Every
            // handler below repeats this pattern.
            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGCampFightStreakReward)) as NGCampFightStreakReward;

            mStreakRecord = ack;

            //播放广播动画
           
            SendNotification(GameCommand.NGAckCampActRoleRank);
        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }

    //阵营排名活动第三个界面
    public void SendAckCampScores()
    {
        PlayerProxy player = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo playerInfo = player.playerBaseInfo;
        NGReqCampScores ack = new NGReqCampScores();

        // The player's camp ID is cut to ushort for the message.
        ack.campId = (ushort)playerInfo.campID;

        ack.version= CampScores_version001;

        MemoryStream ms = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

        serializer.Serialize(ms, ack);
        // Goes to the camp module with the command ID as an unsigned value; the reply returns
        // through HandleMSG as NGAckCampScores.
        Game.GetNetManager().SendProtocolToGS(ms, (uint)GameCommand.NGReqCampScores, (uint)SERVER_MODULE_ID.MODULE_NG_CAMP);
        ms = null;
        serializer = null;
        ack = null;
    }

    void RetrunCampScores(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGAckCampScores ack = new NGAckCampScores();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGAckCampScores)) as NGAckCampScores;
          

            // Rebuilds only on a new version. On an unchanged version nothing is raised, so
            // listeners get no refresh.
            if (CampScores_version001 != ack.version)
            {
                CampScoresData = ack.scores;
                mWeekListInfo2.Clear();
                List<uint> rinfo = new List<uint>();

                // Each entry's role ID and score are copied into a new NGRoleScore and the ID is
                // collected; for example, scores for roles 7 and 9 give two list entries and a
                // show-info request for [7, 9].
                for (int i = 0; i < CampScoresData.Count; i++)
                {
                    NGRoleScore a = new NGRoleScore();

                    a.roleId = CampScoresData[i].roleId;
                    a.score = CampScoresData[i].score;

                    mWeekListInfo2.Add(a);
                    rinfo.Add(CampScoresData[i].roleId);
                }

                // NGAckCampActs serves as a session tag here; RetrunRolesShowInfo routes that
                // session into mWeekDicInfo2 and raises the weekly-rank update.
                SendRolesShowInfo(rinfo, (uint)GameCommand.NGAckCampActs);
            }
        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }


    //阵营排名活动第二个界面
    public void SendAckCampTitles()
    {

        PlayerProxy player = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo playerInfo = player.playerBaseInfo;
        NGReqCampTitles ack = new NGReqCampTitles();

        ack.campId = (ushort)playerInfo.campID;

        ack.version = CampTitles_version001;

        MemoryStream ms = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

        serializer.Serialize(ms, ack);
        Game.GetNetManager().SendProtocolToGS(ms, (uint)GameCommand.NGReqCampTitles, (uint)SERVER_MODULE_ID.MODULE_NG_CAMP);
        ms = null;
        serializer = null;
        ack = null;
    }

    void RetrunAckCampTitles(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGAckCampTitles ack = new NGAckCampTitles();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGAckCampTitles)) as NGAckCampTitles;
            // Same flow as the scores reply, but it feeds the first week list and dictionary.
            if (CampTitles_version001 != ack.version)
            {
                CampTitlesData = ack.titles;
                mWeekListInfo1.Clear();
                List<uint> rinfo = new List<uint>();

                for (int i = 0; i < CampTitlesData.Count; i++)
                {
                    // Title entries carry no score, so each NGRoleScore keeps its default score.
                    NGRoleScore a = new NGRoleScore();

                    a.roleId = CampTitlesData[i].roleId;

                    mWeekListInfo1.Add(a);
                    rinfo.Add(CampTitlesData[i].roleId);
                }

                // Tagged with NGAckCampSelfTitle so that the show-info reply fills mWeekDicInfo1.
                SendRolesShowInfo(rinfo, (uint)GameCommand.NGAckCampSelfTitle);
            }
        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }


    //阵营排名活动第一个界面
    public void SendAckCampRolesNum()
    {
        // The request has no fields set; the reply holds counts for all camps.
        NGReqCampRolesNum ack = new NGReqCampRolesNum();
      
        MemoryStream ms = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

        serializer.Serialize(ms, ack);
        Game.GetNetManager().SendProtocolToGS(ms, (uint)GameCommand.NGReqCampRolesNum, (uint)SERVER_MODULE_ID.MODULE_NG_CAMP);
        ms = null;
        serializer = null;
        ack = null;
    }

    void RetrunAckCampRolesNum(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGAckCampRolesNum ack = new NGAckCampRolesNum();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGAckCampRolesNum)) as NGAckCampRolesNum;
            CampRolesNumData = ack.data;

            // Raised after CampRolesNumData is replaced, so listeners read the new counts.
            SendNotification(GameCommand.NGAckCampRolesNum);
        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }

    public void SendActRoleRank(int actId)
    {
        // Uses the player's own camp from PlayerProxy.
        SendActRoleRank(actId, (uint)(Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy).playerBaseInfo.campID);
    }

    /// <summary>
    /// The reply is filed under RoleRankCampId, which this method sets. If two requests for
    /// different camps are in flight together, both replies land under the later camp.
    /// </summary>
    public void SendActRoleRank(int actId, uint campId)
    {

        NGReqCampActRoleRank ack = new NGReqCampActRoleRank();

        ack.actId = (ushort)actId;

        ack.campId = (ushort)campId;

        RoleRankCampId = campId;

        ack.version = RoleRank_version001;

        MemoryStream ms = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

        serializer.Serialize(ms, ack);
        Game.GetNetManager().SendProtocolToGS(ms, (uint)GameCommand.NGReqCampActRoleRank, (uint)SERVER_MODULE_ID.MODULE_NG_CAMP);
        ms = null;
        serializer = null;
        ack = null;
       
    }

    void RetrunAckRoleRank(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGAckCampActRoleRank ack = new NGAckCampActRoleRank();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGAckCampActRoleRank)) as NGAckCampActRoleRank;
                // Counts successful replies; this count, not ack.version, is what the next request
                // sends.
                RoleRank_version001++;

                // Creates the per-activity dictionary on first use, then stores the reply for the
                // stored camp, replacing any earlier reply.
                if (!mRoleRankDic.ContainsKey(ack.actId))
                {
                    mRoleRankDic[ack.actId] = new Dictionary<int, NGAckCampActRoleRank>();
                }
                mRoleRankDic[ack.actId][(int)RoleRankCampId] = ack;

                // Adds a null placeholder for each ranked role not yet known; roles that already
                // have info keep it.
                for (int i = 0; i < ack.ranks.Count; i++)
                {
                    if (!mNewRoleShowInfoDic.ContainsKey((int)ack.ranks[i].roleId))
                    {
                        mNewRoleShowInfoDic.Add((int)ack.ranks[i].roleId, null);
                    }
                }


                // Asks for every role still missing info, not just this reply's roles, plus the
                // player's own ID, which is always added. Example: the dictionary holds {5: info}
                // and the ranks list roles 5 and 8, so the request is [8, own ID].
                List<uint> recvList = new List<uint>();
                foreach (int roleid in mNewRoleShowInfoDic.Keys)
                {
                    if (mNewRoleShowInfoDic[roleid] == null)
                    {
                        recvList.Add((uint)roleid);
                    }
                }
                PlayerProxy player = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                PlayerBaseInfo playerInfo = player.playerBaseInfo;

                recvList.Add(playerInfo.userID);
                
            // With this session, RetrunRolesShowInfo fills mNewRoleShowInfoDic and then raises
            // NGAckCampActRoleRank, so listeners refresh only once the show info is in.
            SendRolesShowInfo(recvList,(uint)GameCommand.NGAckCampActRank);
        }
        else
        {
            // Besides the log, failure is signalled on CAMP_ACT_RANK_FAILED.
            SendNotification(CAMP_ACT_RANK_FAILED);
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }

    //客户端收取自己的积分
    void RetrunNtySelfScore(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            GSTNtySelfScore ack = new GSTNtySelfScore();
      
            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(GSTNtySelfScore)) as GSTNtySelfScore;

            mNtySelfScore = ack.score;
            // Raised after mNtySelfScore is updated.
            SendNotification(GameCommand.NtySelfScore);
        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }
    //客户端发送 阵营活动排行榜
    public void SendActCampRank(int actId)
    {
        // Uses the player's own camp from PlayerProxy.
        SendActCampRank(actId, (uint)(Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy).playerBaseInfo.campID);
    }

    /// <summary>
    /// Only actId goes into the request; campId is kept in CampRankCampId to file the reply.
    /// </summary>
    public void SendActCampRank(int actId, uint campId)
    {
        NGReqCampActCampRank ack = new NGReqCampActCampRank();

        ack.actId = (ushort)actId;

         CampRankCampId = campId;

        MemoryStream ms = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

        serializer.Serialize(ms, ack);
        Game.GetNetManager().SendProtocolToGS(ms, (uint)GameCommand.NGReqCampActCampRank, (uint)SERVER_MODULE_ID.MODULE_NG_CAMP);
        ms = null;
        serializer = null;
        ack = null;
       
    }

    void RetrunAckCampRank(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGAckCampActCampRank ack = new NGAckCampActCampRank();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGAckCampActCampRank)) as NGAckCampActCampRank;



            if (!mActRankDic.ContainsKey(ack.actId))
            {
                mActRankDic[ack.actId] = new Dictionary<int, NGAckCampActCampRank>();
            }
            // Filed under activity and stored camp, replacing any earlier reply for that pair.
            mActRankDic[ack.actId][(int)CampRankCampId] = ack;
            SendNotification(GameCommand.NGAckCampActCampRank);
        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }

    }

    //客户端收取活动列表并显示
    void RetrunAckCampActs(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGNtyCampActs ack = new NGNtyCampActs();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGNtyCampActs)) as NGNtyCampActs;

            // Rebuilt from scratch each time: five closed entries whose campId field holds
            // activity IDs 1 to 5, each with score 0.
            mActIdList.Clear();

            for (int i = 1; i < 6; i++)
            {
                NGCampInfo a = new NGCampInfo();
                a.campId = (ushort)i;
                a.score = 0;
                mActIdList.Add(a);
            }

            //主页图片
            for (int i = 0; i < ack.acts.Count; i++)
            {
                // An open activity gets score 11 plus its ID. IDs outside 1 to 5 match no entry
                // and are dropped.
                for (int j = 0; j < mActIdList.Count; j++)
                {
                    if (ack.acts[i] == mActIdList[j].campId)
                    {
                        mActIdList[j].score = (uint)(11 + mActIdList[j].campId);//运营强求 图片加11张 +11 ~~ +15
                    }
                }          
            }

            // Picks the first listed activity other than 1 and 2; for example, acts [1, 4, 3] set
            // mActId to 4.
            for (int i = 0; i < ack.acts.Count; i++)
            {
                if (ack.acts[i] != 1 && ack.acts[i] != 2)
                {
                    mActId = ack.acts[i];
                    break;
                }
            }

            // Sorted by score descending, then by campId descending. Acts [2, 4] give scores 13
            // and 15, so the order is 4, 2, 5, 3, 1.
            mActIdList.Sort(CompareListAct);
            SendNotification(GameCommand.NGAckCampActs);
        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }
    /// <summary>
    /// Marks each listed activity closed by setting its score to 0, so IsOpenCampAct then reports
    /// it closed. The list is not sorted again.
    /// </summary>
    void RetrunAckCampCloseActs(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGNtyCampActs ack = new NGNtyCampActs();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGNtyCampActs)) as NGNtyCampActs;

            for (int j = 0; j < ack.acts.Count; j++)
            {
                // When activity 2 closes, the turn flag is also turned off.
                if (ack.acts[j] == 2)
                {
                    mTurnBol = false;
                }
                for (int i = 0; i < mActIdList.Count; i++)
                {
                    if (ack.acts[j] == mActIdList[i].campId)
                    {
                        mActIdList[i].score = 0;
                    }
                }
            }

            // The closed IDs go out as the notification body.
            SendNotification(GameCommand.NGAckCampCloseActs, ack.acts);
        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }
    //战功翻牌活动开启
    void RetrunAckCampTrunOpen(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            // Only sets the flag; no notification is raised.
            mTurnBol = true;
        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }
    //显示官职，显示达成的条件，即时自己的活动排名列表需要隐藏
    void RetrunAckSelfTitle(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGNtySelfTitle ack = new NGNtySelfTitle();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGNtySelfTitle)) as NGNtySelfTitle;

            // The title ID drives the CampOfficeRightDic lookups in RetrunAckFightSelf and
            // GetCampActNum.
            mLastSelfRank = ack.titleId;


            PlayerProxy player = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            PlayerBaseInfo playerInfo = player.playerBaseInfo;

            if (playerInfo.campID != 0)
            {
            }

            // Every hero's stats are recomputed after the title changes, before listeners are
            // notified.
            CalculateHeroProperty();

            SendNotification(GameCommand.NGAckCampSelfTitle);
        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }

    //计算阵营属性
    void CalculateHeroProperty()
    {
        // For each hero held by HeroProxy this computes, in order, the camp property, then the
        // all-property total, then the max fighting value.
        HeroProxy hp = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        foreach (KeyValuePair<ulong, HeroBaseInfo> hero in hp.heroBaseInfo)
        {
            hero.Value.campProperty = hero.Value.CalculateCamp();
            hero.Value.allProperty = hero.Value.CalculateHeroAllProperty();
            hero.Value.DealHeroMaxfighting();
        }

    }

    //客户端发送阵营加入请求
    public void SendCampJoin(int Camp,byte flag)
    {
        PlayerProxy player = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // The diamond use is recorded with PlayerProxy before the join request goes out; the
        // values are passed on as given.
        player.SetDiamondUse(PlayerProxy.DiamondUse.CAMP_CHANGE, 1, 500);

        NGReqCampJoin ack = new NGReqCampJoin();

        ack.campId = (ushort)Camp;
        ack.flag = flag;
        MemoryStream ms = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

        serializer.Serialize(ms, ack);
        Game.GetNetManager().SendProtocolToGS(ms, (uint)GameCommand.NGReqCampJoin, (uint)SERVER_MODULE_ID.MODULE_NG_CAMP);
        ms = null;
        serializer = null;
        ack = null;
    }

    //客户端收取阵营加入结果
    void RetrunAckCampJoin(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGAckCampJoin ack = new NGAckCampJoin();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGAckCampJoin)) as NGAckCampJoin;

            PlayerProxy player = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            PlayerBaseInfo playerInfo = player.playerBaseInfo;
            // The player's camp is taken from the reply, not from the value that was requested.
            playerInfo.campID = ack.campId;

            // Turn events collected so far are dropped on joining.
            mTurnEventListInfo.Clear();

            SendNotification(GameCommand.NGAckCampJoin);
            ChatProxy chat = Facade.RetrieveProxy(ChatProxy.NAME) as ChatProxy;
            // Calls ChatProxy to remove chat entries, passing 7.
            chat.RemovemGSTNotifyChatListAll(7);

        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }

    //客户端请求阵营数据
    public void SendGetCampDatas()
    {
        // Only asks for the per-camp role counts.
        SendAckCampRolesNum();
    }

    void RetrunAckGetCampDatas(NetEventData data)
    {

    }

    //发送query ids
    public static void SendRolesShowInfo(List<uint> list, uint sessionId)
    {
        // Each ID is copied into the request. The sessionId comes back in the reply and is the
        // only thing RetrunRolesShowInfo uses to choose which cache to fill. The method is static,
        // so it needs no instance.
        NGReqRolesShowInfo ack = new NGReqRolesShowInfo();

        for (int i = 0; i < list.Count; i++)
        {
            ack.roleIds.Add(list[i]);
        }
     
        ack.sessionId = sessionId;

        MemoryStream ms = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

        serializer.Serialize(ms, ack);
        // Goes to the player module, not the camp module.
        Game.GetNetManager().SendProtocolToGS(ms, (uint)GameCommand.GSTReqRolesShowInfo, (uint)SERVER_MODULE_ID.MODULE_GST_PLAYER);
        ms = null;
        serializer = null;
        ack = null;
    }
    //收到query ids
    void RetrunRolesShowInfo(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGAckRolesShowInfo ack = new NGAckRolesShowInfo();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGAckRolesShowInfo)) as NGAckRolesShowInfo;
            // The weekly sessions clear and refill their dictionary by role ID. The fight session
            // copies title and avatar. The rank session merges into mNewRoleShowInfoDic without
            // clearing it. Any other session is ignored.
            if (ack.sessionId == (uint)GameCommand.NGAckCampSelfTitle)
            {
                //周排名列表和个人详细数据
                mWeekDicInfo1.Clear();
                 ack.roles.ForEach(delegate(RoleShowInfo x)
                 {
                     mWeekDicInfo1[x.roleId] = x;
                 });

                SendNotification(GameCommand.GSTRolesShowInfo);
                SendNotification(GameCommand.WeeklyRankWnd_EVENT_UPDATEFORM);
            }else	if (ack.sessionId == (uint)GameCommand.NGAckCampActs)
            {
                //周排名列表和个人详细数据
                mWeekDicInfo2.Clear();
                 ack.roles.ForEach(delegate(RoleShowInfo x)
                 {
                     mWeekDicInfo2[x.roleId] = x;
                 });
                 SendNotification(GameCommand.GSTRolesShowInfo);
                 SendNotification(GameCommand.WeeklyRankWnd_EVENT_UPDATEFORM);
            }else	if (ack.sessionId == CAMP_FIGHT_ROLE_SESSION)
            {
                for (int i = 0; i < ack.roles.Count; i++)
                {
                    // Overwritten on each pass, so the last role in the reply wins.
                    mTille = ack.roles[i].campTitle;
                    Cardid = ack.roles[i].avatarId;
                }
                
                SendNotification(GameCommand.GSTRolesShowInfo);
                // NGAckCampFightSelect is raised only here, after the target's show info arrives;
                // RetrunAckFightSelect does not raise it itself.
                SendNotification(GameCommand.NGAckCampFightSelect);
            }else	if (ack.sessionId == (uint)GameCommand.NGAckCampActRank)
            {
                ack.roles.ForEach(delegate(RoleShowInfo x) 
                {
                    // Fills the null placeholders added by RetrunAckRoleRank and overwrites any
                    // existing info.
                    mNewRoleShowInfoDic[(int)x.roleId] = x;
               });

                SendNotification(GameCommand.NGAckCampActRoleRank);
            }
        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }

    /// <summary>
    /// Week 0 asks for titles and week 1 for scores; any other value sends nothing.
    /// </summary>
    public void SendRoleRank(int week)
    {
        if (week == 0)
        {
            SendAckCampTitles();
        }
        if (week == 1)
        {
            SendAckCampScores();
        }
       
    }

    //客户端发送 领取翻牌信息
    public void SendTurnItems()
    {
        NGReqCampTurnItems ack = new NGReqCampTurnItems();

        // Sends the stored version; RetrunAckTurnItems replaces the list only when the reply's
        // version differs.
        ack.version = TurnItems_version0;
        MemoryStream ms = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

        serializer.Serialize(ms, ack);
        Game.GetNetManager().SendProtocolToGS(ms, (uint)GameCommand.NGReqCampTurnItems, (uint)SERVER_MODULE_ID.MODULE_NG_CAMP);
        ms = null;
        serializer = null;
        ack = null;
    }
    //客户端收取 玩家对应活动队列的奖励数据
    void RetrunAckTurnItems(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGAckCampTurnItems ack = new NGAckCampTurnItems();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGAckCampTurnItems)) as NGAckCampTurnItems;

            // On a new version the list and close timeout are replaced. On the same version the
            // list from an earlier reply is kept, so an earlier reply must have filled it.
            if (TurnItems_version0 != ack.version)
            {
                TurnItems_version0 = ack.version;
                mTurnListInfo = ack.showItems;
                mCloseTimeout = ack.closeTimeout;
            }

            // Totals item counts over the current list; items with counts 2, 0 and 3 give 5.
            mAllItemNum = 0;
            mTurnListInfo.ForEach(delegate(CampTurnItem x)
            {
                mAllItemNum += x.itemCount;
            });//这个需在更新列表后

            // turnCount and closeTimeout are taken from every reply, whatever its version.
            mTurnCount = ack.turnCount;

            mCloseTimeout = ack.closeTimeout;

            // Sorted by position ascending, so list order follows position.
            mTurnListInfo.Sort(CompareList);

            SendNotification(GameCommand.NGAckCampTurnItems);

        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }
    /// <summary>
    /// Compares the first argument's position with the second's, which gives ascending order.
    /// </summary>
    private int CompareList(CampTurnItem b, CampTurnItem a)
    {
        return b.position.CompareTo(a.position);
    }

    //客户端发送 领取翻牌路过请求
    public void SendTurnEvent()
    {
        NGReqCampTurnEvent ack = new NGReqCampTurnEvent();

        // Sends the stored event version; RetrunAckTurnEvent appends events only when the reply's
        // version differs.
        ack.version = TurnEvent_version0;

        MemoryStream ms = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

        serializer.Serialize(ms, ack);
        Game.GetNetManager().SendProtocolToGS(ms, (uint)GameCommand.NGReqCampTurnEvent, (uint)SERVER_MODULE_ID.MODULE_NG_CAMP);
        ms = null;
        serializer = null;
        ack = null;
    }
    //客户端收取 玩家对应活动队列路过玩家事件
    void RetrunAckTurnEvent(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGAckCampTurnEvent ack = new NGAckCampTurnEvent();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGAckCampTurnEvent)) as NGAckCampTurnEvent;
            // New events are appended only when the version changes; an unchanged version leaves
            // the list as it was.
            if (TurnEvent_version0 != ack.version)
            {
                TurnEvent_version0 = ack.version;
                for (int i = 0; i < ack.events.Count; i++)
                {
                    mTurnEventListInfo.Add(ack.events[i]);
                }

            }
            // Keeps only the newest ten by removing from the front: 13 events lose the first 3,
            // and at exactly 10 nothing is removed.
            if (mTurnEventListInfo.Count >= 10)
            {
                int l = mTurnEventListInfo.Count;
                for(int m =0;m< l - 10;m++)
                {
                    mTurnEventListInfo.Remove(mTurnEventListInfo[0]);
                }
            }
            SendNotification(GameCommand.NGAckCampTurnEvent);
        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }
    public void SetFlyGift(ErrorCodeWnd.ItemCoinCollect dat)
    {
        
        // Forwards the collected item data as an NGReqInstanceDrop notification body.
        SendNotification(GameCommand.NGReqInstanceDrop, dat);
    }
    //客户端发送 翻牌请求
    public void SendTurnRoll()
    {

        // The request has no body; a null stream is passed.
        Game.GetNetManager().SendProtocolToGS(null, (uint)GameCommand.NGReqCampTurnRoll, (uint)SERVER_MODULE_ID.MODULE_NG_CAMP);
    }
    //客户端收取 翻牌请求结果
    void RetrunAckTurnRoll(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGAckCampTurnRoll ack = new NGAckCampTurnRoll();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGAckCampTurnRoll)) as NGAckCampTurnRoll;

            // Finds the first slot at the rolled position that still has items, takes one and
            // records its item ID. A position with no items left changes nothing in the list.
            for (int i = 0; i < mTurnListInfo.Count; i++)
            {
                if (ack.position == mTurnListInfo[i].position)
                {
                    if (mTurnListInfo[i].itemCount > 0)
                    {
                        mTurnListInfo[i].itemCount--;
                        RetrunAckTurnRollid = mTurnListInfo[i].itemId;
                        break;
                    }
                }
            }


            mAllItemNum = 0;
            mTurnListInfo.ForEach(delegate(CampTurnItem x)
            {
                mAllItemNum += x.itemCount;
            });//这个需在更新列表后

            // Counted locally; the next turn-item reply overwrites it with the server's count.
            mTurnCount++;//翻了一次后

            // The roll's items and bonus are copied into the two public lists, replacing the
            // previous roll's entries.
            mNGReqActGetGiftitems.Clear();

            for (int i = 0; i < ack.items.Count; i++)
            {
                mNGReqActGetGiftitems.Add(ack.items[i]);
            }
            mNGReqActGetGiftBonus.Clear();

            for (int i = 0; i < ack.bonus.Count; i++)
            {
                mNGReqActGetGiftBonus.Add(ack.bonus[i]);
            }

            mTurnRoll = (int)(ack.position-1);

            SendNotification(GameCommand.NGAckCampTurnRoll);
        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }



    //客户端发送 取自己队伍页面信息
    public void SendFightSelf()
    {
        // The request has no body; a null stream is passed.
        Game.GetNetManager().SendProtocolToGS(null, (uint)GameCommand.NGReqCampFightSelf, (uint)SERVER_MODULE_ID.MODULE_NG_CAMP);
    }
    //客户端收取 队伍信息
    void RetrunAckFightSelf(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGAckCampFightSelf ack = new NGAckCampFightSelf();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGAckCampFightSelf)) as NGAckCampFightSelf;

            mCampBattleHaveTime = ack.remainFightCount;

            // Fights used = WarNum for the current title minus fights left; WarNum 10 with 3 left
            // gives 7. The lookup uses mLastSelfRank, so it relies on a self-title reply having
            // set it.
            mCampBattleLessTime = DBStore.instance.CampOfficeRightDic()[mLastSelfRank].WarNum - mCampBattleHaveTime;

            mCampBattlePoints = (int)ack.score;

            mCampBattleWinNum = (int)ack.winNum;
            SendNotification(GameCommand.NGAckCampFightSelf);
        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }

    //客户端发送 取刷新请求
    public void SendFightSelect(bool bol)
    {
        // true sends refresh 1 and false sends 0.
        byte refresh;
        if (bol)
        {
            refresh = 1;
        }
        else
        {
            refresh = 0;
        }
         
        NGReqCampFightSelect ack = new NGReqCampFightSelect();

        ack.refresh = refresh;

        MemoryStream ms = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

        serializer.Serialize(ms, ack);
        Game.GetNetManager().SendProtocolToGS(ms, (uint)GameCommand.NGReqCampFightSelect, (uint)SERVER_MODULE_ID.MODULE_NG_CAMP);
        ms = null;
        serializer = null;
        ack = null;
    }
    //客户端收取  刷新对象 选择对象的结果
    void RetrunAckFightSelect(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGAckCampFightSelect ack = new NGAckCampFightSelect();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGAckCampFightSelect)) as NGAckCampFightSelect;

            // A hero with fashion ID 0 gets its tid as fashion ID.
            for (int i = 0; i < ack.target.heros.Count; i++)
            {
                if (ack.target.heros[i].dwFashionId == 0)
                {
                    ack.target.heros[i].dwFashionId = ack.target.heros[i].tid;
                }
            }

            mDCampData = ack.target;
            mDCampBattleScore = (int)ack.score;
            mDCampBattleWinNum = (int)ack.winNum;
            // Asks for the target's show info; the rest of the select flow continues in
            // RetrunRolesShowInfo. An error reply here changes nothing and is not logged.
            List<uint> rinfo = new List<uint>();
            rinfo.Add(mDCampData.roleId);
            SendRolesShowInfo(rinfo, CAMP_FIGHT_ROLE_SESSION);
        }
    }

    //客户端发送 个人消息
    public void SendFightRecord()
    {
        NGReqCampFightRecord ack = new NGReqCampFightRecord();

        MemoryStream ms = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

        serializer.Serialize(ms, ack);

        // Cleared before sending so the reply's records replace the list instead of adding to it.
        mFightRecordListInfo.Clear();

        Game.GetNetManager().SendProtocolToGS(ms, (uint)GameCommand.NGReqCampFightRecord, (uint)SERVER_MODULE_ID.MODULE_NG_CAMP);
        ms = null;
        serializer = null;
        ack = null;
    }
    //客户端收取 个人消息结果
    void RetrunAckFightRecord(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGAckCampFightRecord ack = new NGAckCampFightRecord();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGAckCampFightRecord)) as NGAckCampFightRecord;

            PlayerProxy player = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            PlayerBaseInfo playerInfo = player.playerBaseInfo;
            for (int i = 0; i < ack.records.Count; i++)
            {
                var tempText = string.Empty;

                // As attacker, a win uses key CampWar00000005 and a loss CampWar00000006. As
                // defender the keys are swapped: the attacker's win uses CampWar00000006.
                if (playerInfo.userID == ack.records[i].attackerId)
                {
                    if (ack.records[i].win == 1)
                    {
                        //您赢了TA
                        tempText = string.Format(Game.GetLanguageByKey("CampWar00000003"), string.Empty, ack.records[i].defenderName, Game.GetLanguageByKey("CampWar00000005"));
                    }
                    else
                    {
                        //您输了TA
                        tempText = string.Format(Game.GetLanguageByKey("CampWar00000003"), string.Empty, ack.records[i].defenderName, Game.GetLanguageByKey("CampWar00000006"));
                    }
                }
                else if (playerInfo.userID == ack.records[i].defenderId)
                {
                    if (ack.records[i].win == 1)
                    {
                        //TA赢了你
                        tempText = string.Format(Game.GetLanguageByKey("CampWar00000004"), ack.records[i].attackerName, string.Empty, Game.GetLanguageByKey("CampWar00000006"));
                    }
                    else
                    {
                        //TA输了你
                        tempText = string.Format(Game.GetLanguageByKey("CampWar00000004"), ack.records[i].attackerName, string.Empty, Game.GetLanguageByKey("CampWar00000005"));
                    }
                }
                // Added even when the player is neither attacker nor defender; the line is then
                // empty.
                mFightRecordListInfo.Add(tempText);
            }
            // Keeps the newest eight: 11 records drop the first 3.
            if (mFightRecordListInfo.Count >= 8)
            {
                int l = mFightRecordListInfo.Count;
                for (int m = 0; m < l - 8; m++)
                {
                    mFightRecordListInfo.Remove(mFightRecordListInfo[0]);
                }
            }
            SendNotification(GameCommand.NGAckCampFightRecord);
        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }
    //客户端收取 实时消息系统广播结果
    void RetrunNtyCampFightRecord(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NtyCampFightRecord ack = new NtyCampFightRecord();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NtyCampFightRecord)) as NtyCampFightRecord;

            PlayerProxy player = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            PlayerBaseInfo playerInfo = player.playerBaseInfo;

                // The broadcast holds one record, formatted with the same rules as the record
                // list.
                var tempText = string.Empty;

                if (playerInfo.userID == ack.records.attackerId)
                {
                    if (ack.records.win == 1)
                    {
                        //您赢了TA
                        tempText = string.Format(Game.GetLanguageByKey("CampWar00000003"), string.Empty, ack.records.defenderName, Game.GetLanguageByKey("CampWar00000005"));
                    }
                    else
                    {
                        //您输了TA
                        tempText = string.Format(Game.GetLanguageByKey("CampWar00000003"), string.Empty, ack.records.defenderName, Game.GetLanguageByKey("CampWar00000006"));
                    }
                }
                else if (playerInfo.userID == ack.records.defenderId)
                {
                    if (ack.records.win == 1)
                    {
                        //TA赢了你
                        tempText = string.Format(Game.GetLanguageByKey("CampWar00000004"), ack.records.attackerName, string.Empty, Game.GetLanguageByKey("CampWar00000006"));
                    }
                    else
                    {
                        //TA输了你
                        tempText = string.Format(Game.GetLanguageByKey("CampWar00000004"), ack.records.attackerName, string.Empty, Game.GetLanguageByKey("CampWar00000005"));
                    }
                }
                mFightRecordListInfo.Add(tempText);
            // After a broadcast the fight page counts are requested again, before the list is
            // trimmed and listeners are told.
            SendFightSelf();

            if (mFightRecordListInfo.Count >= 8)
            {
                int l = mFightRecordListInfo.Count;
                for (int m = 0; m < l - 8; m++)
                {
                    mFightRecordListInfo.Remove(mFightRecordListInfo[0]);
                }
            }

            SendNotification(GameCommand.NGAckCampFightRecord);
        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }



    //客户端发送 结算战斗
    public void SendFightTarget(int free)
    {
        NGReqCampFightTarget ack = new NGReqCampFightTarget();
        // The caller's int is cut to a byte for costType.
        ack.costType = (byte)free;
        MemoryStream ms = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

        serializer.Serialize(ms, ack);
        // Record lines are cleared when a fight is sent.
        mFightRecordListInfo.Clear();
        Game.GetNetManager().SendProtocolToGS(ms, (uint)GameCommand.NGReqCampFightTarget, (uint)SERVER_MODULE_ID.MODULE_NG_CAMP);
        ms = null;
        serializer = null;
        ack = null;
    }
    
    //客户端收取 结算战斗返回结果
    void RetrunAckFightTarget(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
           NGAckCampFightTarget ack = new NGAckCampFightTarget();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGAckCampFightTarget)) as NGAckCampFightTarget;

            // Report bytes go into the static rep before listeners are notified.
            rep = ack.report;
            SendNotification(GameCommand.NGAckCampFightTarget);
        }
        else if (data.head.uMsgErrno == 51461)
        {
            SendFightSelf();
            SendFightSelect(false);
        }
    }

    public void SendReqCampActSelfRank(ushort actId)
    {
        NGReqCampActSelfRank ack = new NGReqCampActSelfRank();

        ack.actId = actId;

        MemoryStream ms = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

        serializer.Serialize(ms, ack);
        Game.GetNetManager().SendProtocolToGS(ms, (uint)GameCommand.NGReqCampActSelfRank, (uint)SERVER_MODULE_ID.MODULE_NG_CAMP);

        serializer = null;
        ack = null;
        ms = null;
    }

    //客户端收取 阵营活动排名
    void RetrunAckCampActSelfRank(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGAckCampActSelfRank ack = new NGAckCampActSelfRank();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGAckCampActSelfRank)) as NGAckCampActSelfRank;
            // The whole reply is kept for listeners to read.
            mCampActSelfRank = ack;

            SendNotification(GameCommand.NGAckCampActSelfRank);
        }
        else
        {
            // Failure raises the same CAMP_ACT_RANK_FAILED signal as the role-rank reply.
            SendNotification(CAMP_ACT_RANK_FAILED);
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }



    //客户端发送 联盟Pve英雄

    public void SendLeaguePveList()
    {
        // The request has no body; a null stream is passed.
        Game.GetNetManager().SendProtocolToGS(null, (uint)GameCommand.NGReqLeaguePveList, (uint)SERVER_MODULE_ID.MODULE_NG_CAMP);
    }
    //客户端收取 联盟Pve英雄信息
    void RetrunAckLeaguePveList(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGAckLeaguePveList ack = new NGAckLeaguePveList();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGAckLeaguePveList)) as NGAckLeaguePveList;

            mLeaguePveList.Clear();

            // Starts from six defaults: pve IDs 1 to 6, 10 fights left, state 0, progress 0 and
            // timer 0. Server entries overwrite the matching IDs, and entries with other IDs are
            // dropped.
            int count = 6;
            for (int i = 0; i < count; i++)
            {
                TLeaguePve attr = new TLeaguePve();
                 attr.unPveID = (uint)(1 + i);
                 attr.unTimeSeconds = 0;
                 attr.remainfightnum = 10;
                 attr.nState = 0;
                 attr.progress = 0;
                 mLeaguePveList.Add(attr);
            }

            for (int i = 0; i < ack.LeaguePveList.Count; i++)
            {
                for (int j = 0; j < mLeaguePveList.Count; j++)
                {
                    if (ack.LeaguePveList[i].unPveID == mLeaguePveList[j].unPveID)
                    {
                        mLeaguePveList[j].nState = ack.LeaguePveList[i].nState;
                        mLeaguePveList[j].progress = ack.LeaguePveList[i].progress;
                        mLeaguePveList[j].unTimeSeconds = ack.LeaguePveList[i].unTimeSeconds;
                        mLeaguePveList[j].remainfightnum = ack.LeaguePveList[i].remainfightnum;
                    }
                }
            }

            SendNotification(GameCommand.NGAckLeaguePveList);
        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }
    }

    //客户端发送 打开 领取
    public void SendOpenLeaguePve(int id)
    {
        NGReqOpenLeaguePve ack = new NGReqOpenLeaguePve();

        ack.unPveID = (uint)id;

        MemoryStream ms = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

        serializer.Serialize(ms, ack);
        Game.GetNetManager().SendProtocolToGS(ms, (uint)GameCommand.NGReqOpenLeaguePve, (uint)SERVER_MODULE_ID.MODULE_NG_CAMP);
        ms = null;
        serializer = null;
        ack = null;
    }

    //客户端发送 战斗请求
    public void SendFightLeaguePve(int id)
    {
        NGReqFightLeaguePve ack = new NGReqFightLeaguePve();

        ack.unPveID = (uint)id;

        MemoryStream ms = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

        serializer.Serialize(ms, ack);
        Game.GetNetManager().SendProtocolToGS(ms, (uint)GameCommand.NGReqFightLeaguePve, (uint)SERVER_MODULE_ID.MODULE_NG_CAMP);
        ms = null;
        serializer = null;
        ack = null;
    }

    //客户端收取 战斗返回结果
    void RetrunAckFightLeaguePve(NetEventData data)
    {
        if (data == null)
            return;
        if (data.head.uMsgErrno == 0)
        {
            NGAckFightLeaguePve ack = new NGAckFightLeaguePve();

            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer serializer = new SanGuo.Protocol.ProtocolSerializer();

            ack = serializer.Deserialize(ms, null, typeof(NGAckFightLeaguePve)) as NGAckFightLeaguePve;
            // The fight buffer goes into the same static rep used for camp fights.
            rep = ack.buff;
            SendNotification(GameCommand.NGAckFightLeaguePve);
        }
        else
        {
            Debug.LogWarning("失败：" + data.head.uMsgErrno);
        }

        // Raised on success and failure alike, so HandleMSG reloads the list after every fight
        // reply.
        SendNotification(LEAGUE_PVE_REFRESH);
    }

    /// <summary>
    /// Each call lowers the timer of every state-1 entry by one and sets state 2 once it reaches 0.
    /// A timer of 2 takes two calls, and a state-1 entry already at 0 switches on the next call.
    /// Entries in other states are untouched.
    /// </summary>
    public void UpdateTimeDown()
    {
        for (int i = 0; i < mLeaguePveList.Count; i++)
        {
            if (mLeaguePveList[i].unTimeSeconds >= 0 && mLeaguePveList[i].nState == 1)
            {
                if (mLeaguePveList[i].unTimeSeconds > 0)
                    mLeaguePveList[i].unTimeSeconds--;
                if (mLeaguePveList[i].unTimeSeconds <= 0)
                {
                    mLeaguePveList[i].nState = 2;
                }
            }
        }
    }
    //获取阵营橙色名字
    public string GetRoleCampName(int id)
    {
        // IDs 1 to 4 map to their country-name keys; any other ID, including 0, gets the
        // CampUI00000016 text.
        switch (id)
        {
            case 1:
                return Game.GetLanguageByKey("CountryName1");
            case 2:
                return Game.GetLanguageByKey("CountryName2");
            case 3:
                return Game.GetLanguageByKey("CountryName3");
            case 4:
                return Game.GetLanguageByKey("CountryName4");
            default:
                return Game.GetLanguageByKey("CampUI00000016");
            
        }
    }
    //获取阵营橙色名字
    public static string GetRoleCampNameall(int id)
    {
        // Same mapping as GetRoleCampName, but static.
        switch (id)
        {
            case 1:
                return Game.GetLanguageByKey("CountryName1");
            case 2:
                            return Game.GetLanguageByKey("CountryName2");
            case 3:
                            return Game.GetLanguageByKey("CountryName3");
            case 4:
                            return Game.GetLanguageByKey("CountryName4");
            default:
                    return Game.GetLanguageByKey("CampUI00000016");
        }
    }

    //是否开启某个活动
    public bool IsOpenCampAct(int actid)
    {
        // True if an entry for actid has a nonzero score, meaning the activity is open. A false
        // result also raises a warning notification, so callers get the warning without showing
        // one.
        bool isOpen=false;

        for (int i = 0; i < mActIdList.Count; i++)
        {
            if(actid == mActIdList[i].campId )
            {
                if (mActIdList[i].score != 0)
                {
                    isOpen = true;
                }
            }
        }
        if (!isOpen)
        {
            Facade.SendNotification(GameCommand.WARNING_MSG, Game.GetLanguageByKey("Code1000006"));
        }
        return isOpen;
    }

    public class CampDatas
    {
        public uint id;
        public uint num;
    }

    public List<NGCampScore> mActRankDataList(int ActId)
    {
        // Uses the player's own camp from PlayerProxy.
        return mActRankDataList(ActId, (Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy).playerBaseInfo.campID);
    }
    public List<NGCampScore> mActRankDataList(int ActId,int campId)
    {
        // Returns the cached ranks list itself when both keys are present, so changes to it alter
        // the cache. Otherwise a new empty list is returned.
        List<NGCampScore> ncs = new List<NGCampScore>();
        if (mActRankDic.ContainsKey(ActId) && mActRankDic[ActId].ContainsKey(campId))
        {
            ncs = mActRankDic[ActId][campId].ranks;
        }
       
        return ncs;
    }

    public List<NGRoleScore> mRoleRankDataList(int ActId)
    {
        return mRoleRankDataList(ActId, (Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy).playerBaseInfo.campID);
    }
    /// <summary>
    /// Same lookup as mActRankDataList, over the role-rank cache filled by RetrunAckRoleRank.
    /// </summary>
    public List<NGRoleScore> mRoleRankDataList(int ActId,int campId)
    {
        List<NGRoleScore> ncs = new List<NGRoleScore>();
        if (mRoleRankDic.ContainsKey(ActId) && mRoleRankDic[ActId].ContainsKey(campId))
        {
            ncs = mRoleRankDic[ActId][campId].ranks;
        }
        return ncs;
    }
    
    /// <summary>
    /// Ascending by role count.
    /// </summary>
    private int CompareList(NGCampInfo b, NGCampInfo a)
    {
            return (b.roleCount.CompareTo(a.roleCount));
    }
    /// <summary>
    /// Descending by score; equal scores fall back to descending campId.
    /// </summary>
    private int CompareListAct(NGCampInfo b, NGCampInfo a)
    {
            if(a.score.CompareTo(b.score) == 0){
                return (a.campId.CompareTo(b.campId));
            }
            return (a.score.CompareTo(b.score));
    }


    public int GetCampActNum(int id)
    {
        // Uses the current title ID from the last self-title reply.
        return GetCampActNum(mLastSelfRank,id);
    }



    public int GetCampActNum(int CampOffice, int id)
    {
        // IDs 1 to 7 choose one field of the office-right row for the given title, so id 7 gives
        // the same WarNum that RetrunAckFightSelf uses. Other IDs, or a null row, return 0; only
        // the null row is logged.
        if (DBStore.instance.CampOfficeRightDic()[CampOffice] != null)
        {
            switch (id)
            {
                case 1:
                    return DBStore.instance.CampOfficeRightDic()[CampOffice].ThroughNum;
                case 2:
                    return DBStore.instance.CampOfficeRightDic()[CampOffice].ThroughOnceMoreNum;
                case 3:
                    return DBStore.instance.CampOfficeRightDic()[CampOffice].RobMineNum;
                case 4:
                    return DBStore.instance.CampOfficeRightDic()[CampOffice].GrainTransNum;
                case 5:
                    return DBStore.instance.CampOfficeRightDic()[CampOffice].GrainCarColorNum;
                case 6:
                    return DBStore.instance.CampOfficeRightDic()[CampOffice].RobGrainNum;
                case 7:
                    return DBStore.instance.CampOfficeRightDic()[CampOffice].WarNum;
                    
            }
        }
        else
        {
            Debug.LogWarning("官职id异常 = " + CampOffice);
        }

        return 0;
    }


    public void OpenSceneExplanation(string text)
    {
        // The tip text comes from a fixed language key; the body text comes from the caller.
        mShowTips = Game.GetLanguageByKey("TrialUI00000011");
        mShowTexts = text;
        Game.GetUIManager().OpenWnd(PlayerExplanationWnd.NAME, true, true);
    }

    public void OpenSceneExplanation(string tips,string text)
    {
        // Both texts are stored before the window opens, because the window reads them from this
        // proxy.
        mShowTips = tips;
        mShowTexts = text;
        Game.GetUIManager().OpenWnd(PlayerExplanationWnd.NAME, true, true);
    }

    /// <summary>
    /// Adds one item's count to the running total in mAllItemNum, the same step the list-total
    /// loops perform.
    /// </summary>
    void js(CampTurnItem x)
    {
        mAllItemNum += x.itemCount;
    }
}
