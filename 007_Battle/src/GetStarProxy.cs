/*
 * Keeps the client-side state of the tower ("get star") mode and trades protocol messages about it
 * with the game server. Each Send method fills a request object, serializes it into a MemoryStream
 * with ProtocolSerializer and passes it to SendProtocolToGS. HandleMSG routes each reply to its
 * RetrunAck handler. A handler acts only when the reply's error number is zero, deserializes the
 * body, updates the cached fields and posts a notification with the same head code. Some flows
 * chain steps: a reset re-requests base info, and a rank reply triggers a role-forms request whose
 * matching reply completes the rank list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using CALNEREN.Views.Interfaces;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using SanGuo.DB;
using SanGuo.Protocol;
using UnityEngine;
using Object = UnityEngine.Object;

public class GetStarProxy : NetProxy
{

    /// <summary>
    /// Public flags the UI can read; nothing in this class sets or reads them.
    /// </summary>
    public bool isRecvData = false;
    public bool isShowFightReport;

    /// <summary>
    /// Last base-info reply. It is null until the first reply arrives, and RetrunAckGetStarBaseInfo
    /// uses that null to detect the first load.
    /// </summary>
    public NGAckGetStarBaseInfo mGetStarBaseInfo;
    /// <summary>
    /// One entry per tower award row in DBStore. unStatus is 0 unless a server reply overrides it,
    /// and it is set to 2 once a gift claim is acknowledged.
    /// </summary>
    public List<TGiftList> mTowerAwardList = new List<TGiftList>();
    public NGAckGetStarSweet mGetStarSweet;
    public NGAckGetStarFightLog mGetStarFightLog;
    /// <summary>
    /// IDs of monsters marked dead (status 2), used as both key and value so each ID appears once.
    /// It is filled only on the first base-info load and emptied on reset.
    /// </summary>
    public Dictionary<uint, uint> mNPCDieList = new Dictionary<uint, uint>();
    public int mNowWartoNPC;
    /// <summary>
    /// Current floor from the latest base-info reply.
    /// </summary>
    public int mGetStarNowFloor = 0;
    /// <summary>
    /// Floor to display. It is copied from mGetStarNowFloor only while it is still zero, so later
    /// refreshes leave it unchanged.
    /// </summary>
    public int mGetStarNowFloorShow = 0;

    public NGAckGetStarRank mTGetStarRank;
    public List<GetStarRankInfo> mTGetStarRankinfoList = new List<GetStarRankInfo>();

    /// <summary>
    /// Ranking entries keyed by player uid. The key is later matched against role IDs in the forms
    /// reply.
    /// </summary>
    private Dictionary<uint, GetStarRankInfo> mTGetStarRankinfoDic = new Dictionary<uint, GetStarRankInfo>();
    /// <summary>
    /// Scratch map that GetTGetStarRankList rebuilds on every call. It groups fight logs by monster
    /// ID.
    /// </summary>
    private Dictionary<uint, GetStarFightLog> mGetStarFightLogList = new Dictionary<uint, GetStarFightLog>();
    /// <summary>
    /// Pairs the two kinds of fight record kept per monster: unType 1 goes to lowpower and unType 2
    /// goes to lowround.
    /// </summary>
    public class GetStarFightLog
    {
        public TFightLog lowpower = new TFightLog();
        public TFightLog lowround = new TFightLog();
    }
    /// <summary>
    /// One ranking row plus the formation data fetched for that player. roleform stays a default
    /// empty object if no forms reply covers the player.
    /// </summary>
    public class GetStarRankInfo
    {
        public TGetStarRank roleRank = new TGetStarRank();
        public ShowInfoWithFormsList roleform = new ShowInfoWithFormsList();
    }

    public bool mOpenGetStarFightLog = false;

    /// <summary>
    /// Callback kept from SendAckGetStarGift until the gift reply arrives, then handed to
    /// RecyclingProxy.
    /// </summary>
    private ErrorCodeWnd.ItemCoinCollect itemCoinCollect;

    /// <summary>
    /// Context of the fight request in flight. RetrunAckGetStarFight reads these values to build
    /// its PlayerPrefs keys, so SendAckGetStarFight must run before that reply arrives.
    /// </summary>
    public bool inFight;
    public uint curFightLayer;
    public uint curMonsterID;
    uint monsterNum;
    List<uint> getStarHero;
    uint giftID;
    public static string NAME = "GetStarProxy";

    public GetStarProxy()
        : base(NAME)
    {
    }
    /// <summary>
    /// Message IDs this proxy answers; each one has a matching case in HandleMSG.
    /// </summary>
    private List<int> mListMSGInitersts = new List<int>()
    {
        GSHeadCode.NAC_ACK_GET_STAR_BASE_INFO,
        GSHeadCode.NAC_ACK_GET_STAR_SWEET,
        GSHeadCode.NAC_ACK_GET_STAR_RESET,
        GSHeadCode.NAC_ACK_GET_STAR_GIFT,
        GSHeadCode.NAC_ACK_GET_STAR_FIGHT,
        GSHeadCode.NAC_ACK_GET_STAR_COMMIT_FIGHT,
        GSHeadCode.NAC_ACK_GET_STAR_FIGHT_LOG,
        GSHeadCode.NAC_ACK_GET_STAR_RANK,
        GSHeadCode.NAC_ACK_GET_STAR_BATTLE_REPORT,
        (int)NET_ID_DEFINE.ID.AckRoleFormsInfo,
    };
    public override IList<int> ListMSGInterests()
    {
        return mListMSGInitersts;
    }

    /// <summary>
    /// In the beginning, we will receive GS'S msg here. 
    /// </summary>
    /// <param name="notification">通知信息结构、包涵通知码、和消息体</param>
    /// 
    public override void HandleMSG(INotification notification)
    {
        // Body may not be a NetEventData, which leaves netData null. Every handler checks for null
        // before using it.
        NetEventData netData = notification.Body as NetEventData;
        switch (notification.ID)
        {

            case GSHeadCode.NAC_ACK_GET_STAR_BASE_INFO:  //下发登塔基本信息
                RetrunAckGetStarBaseInfo(netData);
                break;
            case GSHeadCode.NAC_ACK_GET_STAR_SWEET: //下发购买闯塔boss的次数
                RetrunAckGetStarSweet(netData);
                break;
            case GSHeadCode.NAC_ACK_GET_STAR_RESET: //下发重置塔的返回
                RetrunAckGetStarReset(netData);
                break;
            case GSHeadCode.NAC_ACK_GET_STAR_GIFT: //领取闯塔宝箱的返回
                RetrunAckGetStarGift(netData);
                break;
            case GSHeadCode.NAC_ACK_GET_STAR_FIGHT: //获得进入战斗的英雄
                RetrunAckGetStarFight(netData);
                break;
            case GSHeadCode.NAC_ACK_GET_STAR_COMMIT_FIGHT: //获得进入战斗的返回
                RetrunAckGetStarCommitFight(netData);
                break;
            case GSHeadCode.NAC_ACK_GET_STAR_FIGHT_LOG: //获得闯塔战斗log
                RetrunAckGetStarFightLog(netData);
                break;
            case GSHeadCode.NAC_ACK_GET_STAR_RANK: //获得闯塔排行
                RetrunAckGetStarRank(netData);
                break;
            case GSHeadCode.NAC_ACK_GET_STAR_BATTLE_REPORT: //获得闯塔战斗战报
                RetrunAckGetStarBattleReport(netData);
                break;
            case (int)NET_ID_DEFINE.ID.AckRoleFormsInfo: //附加信息数据
                RetrunAckGetStarRankInfo(netData);
                break;
        }
    }
    public void SendAckGetStarBaseInfo(uint unLayer)
    {
       
    }

    /// <summary>
    /// Builds one GetStarFightLog per monster from the cached fight-log reply, so
    /// RetrunAckGetStarFightLog must have stored mGetStarFightLog first. Entries with unType other
    /// than 1 or 2 are ignored. A later entry of the same type and monster replaces an earlier one.
    /// Example: entries (monster 7, type 1), (monster 7, type 2), (monster 9, type 1) give two
    /// results, and the one for monster 9 has the default lowround.
    /// </summary>
    public List<GetStarFightLog> GetTGetStarRankList()
    {
        mGetStarFightLogList.Clear();
        for (int i = 0; i < mGetStarFightLog.vecFihtLogList.Count; i++)
        {
            if (mGetStarFightLog.vecFihtLogList[i].unType == 1)
            {
                if (!mGetStarFightLogList.ContainsKey(mGetStarFightLog.vecFihtLogList[i].unMonster))
                {
                    mGetStarFightLogList[mGetStarFightLog.vecFihtLogList[i].unMonster] = new GetStarFightLog();
                }
                mGetStarFightLogList[mGetStarFightLog.vecFihtLogList[i].unMonster].lowpower = mGetStarFightLog.vecFihtLogList[i];
            }
            else if (mGetStarFightLog.vecFihtLogList[i].unType == 2)
            {
                if (!mGetStarFightLogList.ContainsKey(mGetStarFightLog.vecFihtLogList[i].unMonster))
                {
                    mGetStarFightLogList[mGetStarFightLog.vecFihtLogList[i].unMonster] = new GetStarFightLog();
                }
                mGetStarFightLogList[mGetStarFightLog.vecFihtLogList[i].unMonster].lowround = mGetStarFightLog.vecFihtLogList[i];


            }
        }
        // Returns a new list so callers never hold the dictionary's live value collection.
        return new List<GetStarFightLog>(mGetStarFightLogList.Values);
    }
    //请求闯塔相关信息
    public void SendAckGetStarBaseInfo()
    {
        // The request has no body and asks for the full tower state.
        Game.GetNetManager().SendProtocolToGS(null, GSHeadCode.NAC_REQ_GET_STAR_BASE_INFO, 4);

    }
    /// <summary>
    /// Does nothing when data is null or the error number is nonzero, so all cached state keeps its
    /// previous values.
    /// </summary>
    private void RetrunAckGetStarBaseInfo(NetEventData data)
    {
        if (null == data)
        {
            return;
        }

            if (data.head.uMsgErrno == 0)
            {
                NGAckGetStarBaseInfo get = new NGAckGetStarBaseInfo();
                MemoryStream stream = new MemoryStream();
                stream.Write(data.buf, 0, data.len);
                stream.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer p = new ProtocolSerializer();
                get = p.Deserialize(stream, null, typeof(NGAckGetStarBaseInfo)) as NGAckGetStarBaseInfo;

                // Capture whether this is the first load before mGetStarBaseInfo is overwritten.
                bool isInit = false;
                if (null == mGetStarBaseInfo)
                {
                    isInit = true;
                }
                mGetStarBaseInfo = get;
                // Rebuild the award list from the static table every time, then apply server
                // statuses by layer. Example: table layers 5, 10, 15 with a server gift entry
                // (layer 10, status 1) give statuses 0, 1, 0. Layers the server sends that the
                // table lacks are dropped.
                mTowerAwardList.Clear();
                Dictionary<int, TowerAward>.ValueCollection vc = DBStore.instance.TowerAwardDic().Values;
                foreach(TowerAward tower in vc)
                {
                    TGiftList tlist = new TGiftList();
                    tlist.unLayer = (uint)tower.TowerId;
                    tlist.unStatus = 0;
                    mTowerAwardList.Add(tlist);
                }
                for (int i = 0; i < mGetStarBaseInfo.vecGift.Count; i++)
                {
                    for (int j = 0; j < mTowerAwardList.Count; j++)
                    {
                        if (mGetStarBaseInfo.vecGift[i].unLayer == mTowerAwardList[j].unLayer)
                        {
                            mTowerAwardList[j].unStatus = mGetStarBaseInfo.vecGift[i].unStatus;
                        }
                    }
                }
                mGetStarNowFloor = (int)mGetStarBaseInfo.unCurLayer;
                if (mGetStarNowFloorShow == 0)
                {
                    mGetStarNowFloorShow = mGetStarNowFloor;
                }
                // Sorts monsters in ascending order of unMosterID before any consumer reads them.
                mGetStarBaseInfo.vecMonster.Sort(CompareList);
                // Dead monsters are recorded only on the first load. After a reset,
                // mGetStarBaseInfo is already set, so the refreshed reply adds no entries.
                if (isInit)
                {
                    for (int i = 0; i < mGetStarBaseInfo.vecMonster.Count; i++)
                    {
                        if (mGetStarBaseInfo.vecMonster[i].unMosterStatus == 2)
                        {
                            mNPCDieList[mGetStarBaseInfo.vecMonster[i].unMosterID] = mGetStarBaseInfo.vecMonster[i].unMosterID;
                        }
                    }

                }
                // Posted only on success, after every field above has been refreshed.
                SendNotification(GSHeadCode.NAC_ACK_GET_STAR_BASE_INFO);
            }
    }

    /// <summary>
    /// Sort comparison by monster ID; it gives ascending order as written.
    /// </summary>
    int CompareList(TCurMonsterList b, TCurMonsterList a)
    {
        return b.unMosterID.CompareTo(a.unMosterID);
    }


    //请求购买闯塔boss的次数
    public void SendAckGetStarSweet()
    {
        Game.GetNetManager().SendProtocolToGS(null, GSHeadCode.NAC_REQ_GET_STAR_SWEET, 4);
    }
    /// <summary>
    /// On success, stores the reply and increments the cached remaining count by one.
    /// mGetStarBaseInfo must already be loaded here.
    /// </summary>
    private void RetrunAckGetStarSweet(NetEventData data)
    {

        if (data != null && data.head.uMsgErrno == 0)
        {
            NGAckGetStarSweet get = new NGAckGetStarSweet();

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);

            ProtocolSerializer p = new ProtocolSerializer();
            get = p.Deserialize(stream, null, typeof(NGAckGetStarSweet)) as NGAckGetStarSweet;

            mGetStarSweet = get;
            mGetStarBaseInfo.unRemainSweetCount++;

            SendNotification(GSHeadCode.NAC_ACK_GET_STAR_SWEET);

        }
    }


    //请求重置闯塔
    public void SendAckGetStarReset()
    {
        Game.GetNetManager().SendProtocolToGS(null, GSHeadCode.NAC_REQ_GET_STAR_RESET, 4);
    }
    /// <summary>
    /// A successful reset clears the dead list and re-requests base info. The refreshed state
    /// arrives later through RetrunAckGetStarBaseInfo, which posts the notification.
    /// </summary>
    private void RetrunAckGetStarReset(NetEventData data)
    {

        if (data != null && data.head.uMsgErrno == 0)
        {
            mNPCDieList.Clear();
            SendAckGetStarBaseInfo();
        }
    }

    //请求领取闯塔宝箱
    public void SendAckGetStarGift(uint unLayer,ErrorCodeWnd.ItemCoinCollect itemCoinCollect1)
    {
        // Stored so the reply handler can start the gift animation. A later call replaces it
        // before an earlier reply arrives.
        itemCoinCollect = itemCoinCollect1;
        NGReqGetStarGift req = new NGReqGetStarGift();

        req.unLayer = unLayer;
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer p = new ProtocolSerializer();
        p.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, GSHeadCode.NAC_REQ_GET_STAR_GIFT, 4);
        Debug.Log("Send.stream = " + stream);
        stream = null;
        p = null;
        req = null;
    }
    /// <summary>
    /// Marks the claimed layer's entry as status 2, then triggers the fly-gift effect only when
    /// both RecyclingProxy and the stored callback exist.
    /// </summary>
    private void RetrunAckGetStarGift(NetEventData data)
    {
        if (data != null && data.head.uMsgErrno == 0)
        {
            NGAckGetStarGift get = new NGAckGetStarGift();
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);

            ProtocolSerializer p = new ProtocolSerializer();
            get = p.Deserialize(stream, null, typeof(NGAckGetStarGift)) as NGAckGetStarGift;

            for (int i = 0; i < mTowerAwardList.Count; i++)
            {
                if (mTowerAwardList[i].unLayer == get.unLayer)
                {
                    mTowerAwardList[i].unStatus = 2;
                }
            }
            RecyclingProxy  recyclingProxy = Facade.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
            if (recyclingProxy != null && itemCoinCollect != null)
            {
                recyclingProxy.SetFlyGift(itemCoinCollect);
            }
            SendNotification(GSHeadCode.NAC_ACK_GET_STAR_GIFT);
        }
    }

    //请求闯塔进入战斗页面
    public void SendAckGetStarFight(uint unLayer,uint unMonsterID,uint unGiftID,List<uint> list,uint unMonsterNum)
    {
        // Copies the hero list so later changes by the caller do not affect what the reply handler
        // writes.
        getStarHero = new List<uint>(list);
        curFightLayer = unLayer;
        curMonsterID = unMonsterID;
        monsterNum = unMonsterNum;
        giftID = unGiftID;

        NGReqGetStarFight req = new NGReqGetStarFight();

        req.unLayer = unLayer;
        req.unMonsterID = unMonsterID;
        req.unGiftID = unGiftID;
        // Adds hero IDs to the formation in the caller's order.
        list.ForEach(x => req.Form.Add(x));
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer p = new ProtocolSerializer();
        p.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, GSHeadCode.NAC_REQ_GET_STAR_FIGHT, 4);
        Debug.Log("Send.stream = " + stream);
        stream = null;
        p = null;
        req = null;
    }
    /// <summary>
    /// Posts the reply to listeners, then saves the formation and gift used for this fight into
    /// PlayerPrefs and sets inFight.
    /// </summary>
    private void RetrunAckGetStarFight(NetEventData data)
    {



        if (data != null && data.head.uMsgErrno == 0)
        {

            this.SendNotification(GSHeadCode.NAC_ACK_GET_STAR_FIGHT, data);
            PlayerProxy info = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;



            // Reads exactly six heroes, so the list passed to SendAckGetStarFight needs at least
            // six entries or indexing throws.
            object[] arrData = {getStarHero[0], getStarHero[1], getStarHero[2],
                getStarHero[3], getStarHero[4], getStarHero[5]};
            // The key joins three numbers with no separator. Example: monsterNum 3,
            // AvailableHeroNum 6, userID 1001 give "361001". The heroes are saved under that key
            // as "a,b,c,d,e,f" and giftID under "361001Skill".
            string key = string.Format("{0}{1}{2}", 
                monsterNum, 
                DBStore.instance.getTower((int)curMonsterID).AvailableHeroNum, 
                info.playerBaseInfo.userID);
            string temp = string.Format("{0},{1},{2},{3},{4},{5}", arrData);

            PlayerPrefs.SetString(key, temp);
            PlayerPrefs.SetString(String.Format("{0}Skill", key), giftID.ToString());
            inFight = true;


        }
    }

    //请求闯塔战斗记录
    public void SendAckGetStarFightLog(uint unLayer)
    {
        NGReqGetStarFightLog req = new NGReqGetStarFightLog();

        req.unLayer = unLayer;
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer p = new ProtocolSerializer();
        p.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, GSHeadCode.NAC_REQ_GET_STAR_FIGHT_LOG, 4);
        Debug.Log("Send.stream = " + stream);
        stream = null;
        p = null;
        req = null;
    }
    /// <summary>
    /// Caches the reply for GetTGetStarRankList and posts a notification; it does no grouping
    /// itself.
    /// </summary>
    private void RetrunAckGetStarFightLog(NetEventData data)
    {
        if (data != null && data.head.uMsgErrno == 0)
        {
            NGAckGetStarFightLog get = new NGAckGetStarFightLog();

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);

            ProtocolSerializer p = new ProtocolSerializer();
            get = p.Deserialize(stream, null, typeof(NGAckGetStarFightLog)) as NGAckGetStarFightLog;

            mGetStarFightLog = get;
            SendNotification(GSHeadCode.NAC_ACK_GET_STAR_FIGHT_LOG);

        }
    }
    //提交战斗
    public void SendAckGetStarCommitFight(uint unLayer, uint unMonsterID, byte[] fightbuf)
    {
        NGReqGetStarCommitFight req = new NGReqGetStarCommitFight();

        req.unLayer = unLayer;
        req.unMonsterID = unMonsterID;
        req.fightbuf = fightbuf;
        // The length is cast to ushort, so a buffer over 65535 bytes wraps to its low 16 bits.
        req.bufLen = (ushort)fightbuf.Length;
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer p = new ProtocolSerializer();
        p.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, GSHeadCode.NAC_REQ_GET_STAR_COMMIT_FIGHT, 4);
        Debug.Log("Send.stream = " + stream);
        stream = null;
        p = null;
        req = null;
    }
    /// <summary>
    /// Posts the notification only when the error number is nonzero.
    /// </summary>
    private void RetrunAckGetStarCommitFight(NetEventData data)
    {
        if (data != null && data.head.uMsgErrno!=0)
        {
            SendNotification(GSHeadCode.NAC_ACK_GET_STAR_COMMIT_FIGHT);

        }
    }
    
    //战斗战报
    public void SendAckGetStarBattleReport(uint unLayer, uint unMonsterID,uint uid,uint unType)
    {
        NGReqGetStarBattleReport req = new NGReqGetStarBattleReport();

        req.unLayer = unLayer;
        req.unMonsterID = unMonsterID;
        req.uid = uid;
        req.unType = unType;
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer p = new ProtocolSerializer();
        p.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, GSHeadCode.NAC_REQ_GET_STAR_BATTLE_REPORT, 4);
        Debug.Log("Send.stream = " + stream);
        stream = null;
        p = null;
        req = null;
    }
    /// <summary>
    /// On success, hands the report bytes directly to the battle scene to replay. No notification
    /// is posted.
    /// </summary>
    private void RetrunAckGetStarBattleReport(NetEventData data)
    {  
        if (data != null && data.head.uMsgErrno == 0)
        {
            NGAckGetStarBattleReport get = new NGAckGetStarBattleReport();

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);

            ProtocolSerializer p = new ProtocolSerializer();
            get = p.Deserialize(stream, null, typeof(NGAckGetStarBattleReport)) as NGAckGetStarBattleReport;

            BattleScene battleScene = Game.GetScenesManager().GetBattleScene();
            battleScene.EnterStarFightReport(get.buf);

        }
    }

    //获得闯塔排行
    public void SendAckGetStarRank(uint curReqPage)
    {
        // The page index is passed through as given, with no range check here.
        NGReqGetStarRank req = new NGReqGetStarRank();

        req.pageindex = curReqPage; 
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer p = new ProtocolSerializer();
        p.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, GSHeadCode.NAC_REQ_GET_STAR_RANK, 4);
        stream = null;
        p = null;
        req = null;
    }

    /// 主角信息，做下临时
    private static void SendReqFormsInfoList(uint dwSessionId, List<RoleFormReqForms> forms, byte byShowInfoOnly = 0)
    {
        NGReqRoleFormsInfo req = new NGReqRoleFormsInfo();

        req.dwSessionId = dwSessionId;
        req.byShowInfoOnly = byShowInfoOnly;
        for (int i = 0; i < forms.Count; i++)
        { 
            req.vecUserId.Add(forms[i]);
        }
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer p = new ProtocolSerializer();
        p.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, (int)NET_ID_DEFINE.ID.ReqRoleFormsInfo, 4);
        req = null;
        stream = null;
        p = null;
    }

    /// <summary>
    /// Only the first half of the rank flow. It resets the uid map and requests formations, and the
    /// rank notification waits for RetrunAckGetStarRankInfo.
    /// </summary>
    private void RetrunAckGetStarRank(NetEventData data)
    {
        if (data != null && data.head.uMsgErrno == 0)
        {
            NGAckGetStarRank get = new NGAckGetStarRank();

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);

            ProtocolSerializer p = new ProtocolSerializer();
            get = p.Deserialize(stream, null, typeof(NGAckGetStarRank)) as NGAckGetStarRank;
            mTGetStarRank = get;
            mTGetStarRankinfoDic.Clear();
            foreach (var item in get.starrankList)
            {
                GetStarRankInfo roleInfo = new GetStarRankInfo();
                roleInfo.roleRank = item;
                // A duplicate uid in the list replaces the earlier entry.
                mTGetStarRankinfoDic[item.uid] = roleInfo;
            }
            //这里临时生成下 
            List<RoleFormReqForms> Forms = new List<RoleFormReqForms>();
            for (int i = 0; i < get.starrankList.Count; i++)
            {
                RoleFormReqForms  pFormRef= new RoleFormReqForms();
                pFormRef.dwUserId = get.starrankList[i].uid;
                // Entries with uid 0 stay in the map but are left out of the forms request.
                if (pFormRef.dwUserId != 0)
                {
                    Forms.Add(pFormRef);
                }
               

            }
            // The same session value is checked in RetrunAckGetStarRankInfo, so forms replies with
            // other sessions are ignored there.
            SendReqFormsInfoList(852229, Forms, 1);

        }
    }

    /// <summary>
    /// Handles every role-forms reply but acts only on the one tagged with the rank session. It
    /// attaches formations to known uids and then publishes the rank list.
    /// </summary>
    private void RetrunAckGetStarRankInfo(NetEventData data)
    {
        if (data != null && data.head.uMsgErrno == 0)
        {
            NGAckRoleFormsInfo get = new NGAckRoleFormsInfo();

            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);

            ProtocolSerializer p = new ProtocolSerializer();
            get = p.Deserialize(stream, null, typeof(NGAckRoleFormsInfo)) as NGAckRoleFormsInfo;
            if (get.dwSessionId == 852229)
            {
                foreach (var item in get.vecShowInfoWithForms)
                {

                    if (mTGetStarRankinfoDic.ContainsKey(item.showInfo.roleId))
                    {
                        //临时处理
                        for (int i = 0; i < item.vecFormDetial.Count; i++)
                        {
                            for (int j = 0; j < item.vecFormDetial[i].heros.Count; j++)
                            {
                                // A fashion ID of 0 is replaced with the hero's tid, so display
                                // code always gets a nonzero-looking ID when tid is set.
                                if (item.vecFormDetial[i].heros[j].dwFashionId == 0)
                                {
                                    item.vecFormDetial[i].heros[j].dwFashionId = item.vecFormDetial[i].heros[j].tid;
                                }
                            }
                        }
                        mTGetStarRankinfoDic[item.showInfo.roleId].roleform = item;
                    }
                }


                mTGetStarRankinfoList.Clear();
                // Rebuilt from the map's values, so every ranking row appears, including rows
                // without formations; order follows the dictionary.
                mTGetStarRankinfoList = new List<GetStarRankInfo>(mTGetStarRankinfoDic.Values);
                SendNotification(GSHeadCode.NAC_ACK_GET_STAR_RANK);
            }
        }
    }

    
}
