/*
 * Keeps the client's copy of the server's time-limited activities and their reward data, and
 * exchanges the related requests and replies with the game server. A refresh starts with
 * SendReqGMTActiveList. HandleMSG routes each reply: the activity-list handler sorts the
 * activities, uses PromotionClose to decide which stay listed and to schedule the next list
 * refresh on the time manager, then ClientTopActive gives each kept activity a PromotionsType and
 * sends that activity's detail request. Detail replies are deserialized, usually stripped of tiers
 * without a real item, sorted, counted and announced through notifications. Most claim requests
 * park a reward-animation object in one static field, which the success reply hands to
 * RecyclingProxy before the affected data, or the whole activity list, is requested again.
 */
using CALNEREN.Interfaces;
using SanGuo.DB;
using SanGuo.Protocol;
using System.Collections.Generic;
using System.Collections;
using System;
using System.IO;
using UnityEngine;
// 活动
public class PromotionsProxy : NetProxy
{
    /// <summary>
    /// Registration key passed to the base constructor and used with Facade.RetrieveProxy. This
    /// class finds PlayerBagProxy, RecyclingProxy and PlayerProxy through their own NAME fields in
    /// the same way.
    /// </summary>
    public static string NAME = "PromotionsProxy";

    public PromotionsProxy()
        : base(NAME)
    {
    }
    private int dailyLoginID;
    /// <summary>
    /// Raw server list. Every successful activity-list reply replaces it and sorts it by
    /// ToolResult.Turn. It still holds the activities that PromotionClose drops from the visible
    /// list.
    /// </summary>
    private List<TopActive> topActive;   //  服务器端活动数据列表
    /// <summary>
    /// Every successful activity-list reply assigns a new list here, so a reference taken from
    /// TopAcTiveData before a refresh keeps pointing at the old contents.
    /// </summary>
    private List<TopActiveData> topActieData = new List<TopActiveData>(); // 客户端  筛选后的活动列表

    /// <summary>
    /// Raw daily-login reply as deserialized. The filtered and day-sorted copy that callers read
    /// through DailyLogin is kept separately in mDailyLogin.
    /// </summary>
    private NGAckGetDailyLogin dailyLogin;  //每日登录
    /// <summary>
    /// Assigned by HandleGetCostSum. Its costSumInfo is filtered and sorted in place, so this
    /// object no longer matches the raw reply.
    /// </summary>
    public NGAckGetCostSum accDiamondUse;  //累计钻石花费

    /// <summary>
    /// Rebuilt as a new list by HandleGetAccLogin on each successful reply, and null until the
    /// first one arrives.
    /// </summary>
    private List<AckGetAccLogin> accLogin;   // 累计充值
    /// <summary>
    /// Same shape as accLogin, rebuilt by HandleGetDailyPay from the daily-recharge reply.
    /// </summary>
    private List<AckGetAccLogin> dailyPay;   //每日充值
    /// <summary>
    /// Starts as an empty instance, so DailyLogin and CalculatePromotion have a list to read before
    /// any reply. HandleGetDailyLogin copies type and logindays into it and swaps in a new
    /// dailyData list, but keeps the same object.
    /// </summary>
    private AckGetDailyLogin mDailyLogin = new AckGetDailyLogin(); // 每日签到
    private NGAckGetCostSum singleDay;  //单日钻石花费
    private NGAckGetExChangeRecord exchangeRecord;//物品兑换
    private NGAckLimitChargeList mChargeList;  //充值返利
    private NGAckGetRecruit mRecruit;  // 累计招募
    private NGAckEquipBuyBaseInfo mEquipBuyBaseInfo; //铸造神火
    private NGAckEquipBuyRankInfo mEquipBuyRankInfo;//铸造排行
    /// <summary>
    /// Static because the claim request methods are static. It holds the animation object from the
    /// most recent claim and is given to RecyclingProxy.SetFlyGift when a success reply arrives. A
    /// newer claim overwrites it before an older reply returns, and it is never cleared, so later
    /// success replies reuse whatever was stored last.
    /// </summary>
    private static ErrorCodeWnd.ItemCoinCollect itemCoinCollect1;

    public NGAckGetExChangeRecord ExchangeRecord { get { return exchangeRecord; } }

    public NGAckGetCostSum SingleDay { get { return singleDay; } }

    public NGAckLimitChargeList ChargeList { get { return mChargeList; } }

    public List<AckGetAccLogin> AccLogin { get { return accLogin; } }

    public List<AckGetAccLogin> DailyPay { get { return dailyPay; } }

    public NGAckGetRecruit RecruitList { get { return mRecruit; } }

    public NGAckEquipBuyBaseInfo EquipBuyBaseInfo { get { return mEquipBuyBaseInfo; } }

    public NGAckEquipBuyRankInfo EquipBuyRankInfo { get { return mEquipBuyRankInfo; } }

    /// <summary>
    /// Keyed by roleId. Refilled from the role-forms reply that answers the ranking flow's
    /// user-info request.
    /// </summary>
    private Dictionary<uint, RoleShowInfo> mEquipBuyRankRoleInfo;  // 这个是简要信息
    public Dictionary<uint, RoleShowInfo> EquipBuyRankRoleInfo { get { return mEquipBuyRankRoleInfo; } }

    public List<TopActive> TopActive
    {
        get { return topActive; }
        set
        {
            topActive = value;
        }
    }

    public List<TopActiveData> TopAcTiveData
    {
        get { return topActieData; }
        set
        {
            topActieData = value;
        }
    }

    /// <summary>
    /// Client-side category for an activity. ClientTopActive maps each ToolResult key to one of
    /// these values. Keys it does not list keep the default value 0, which is common.
    /// </summary>
    public enum PromotionsType
    {
        common = 0,
        Daily = 1,
        Prepaid = 2,
        PayRebate = 3,
        CostSum = 4,
        Recruit = 5,
        SingleDayCostSum = 6,
        DailyPaySum = 7,
        Exchange = 8,
        AddArtifact = 9,
        ArtifactRank = 10,
    }

    /// <summary>
    /// Pairs one server activity record with its client category. The empty TopActive created here
    /// is replaced with the server record by ClientTopActive.
    /// </summary>
    public class TopActiveData
    {
        private PromotionsType type;
        private TopActive topActive = new TopActive();

        public TopActive m_TopActive
        {
            get { return topActive; }
            set
            {
                topActive = value;
            }
        }
        public PromotionsType Type
        {
            get { return type; }
            set { type = value; }
        }
    }
    /// <summary>
    /// Client copy of the daily sign-in reply. dailyData keeps only days that carry at least one
    /// non-zero item id, sorted by day.
    /// </summary>
    public class AckGetDailyLogin
    {
        public ushort logindays;
        public byte type;
        public List<DailyData> dailyData = new List<DailyData>();
    }

    public AckGetDailyLogin DailyLogin
    {
        get { return mDailyLogin; }
        set
        {
            mDailyLogin = value;
        }
    }
    private int num;
    /// <summary>
    /// Number of sign-in days with status 1, as last computed by CalculatePromotion.
    /// </summary>
    public int DailyLoginNum
    {
        get { return num; }
    }
    /// <summary>
    /// Recounts num from mDailyLogin.dailyData on every daily-login reply, even one whose error
    /// number made the handler skip it; in that case it recounts the previous data. An empty list
    /// gives 0.
    /// </summary>
    private void CalculatePromotion()
    {
        num = 0;
        for (int i = 0; i < mDailyLogin.dailyData.Count;i++)
        {
            if (mDailyLogin.dailyData[i].status == 1)
            {
                num++;
            }
        }
    }

    /// <summary>
    /// One tier row for cumulative or daily recharge. id and sum come from the reward tier, amout
    /// comes from the reply's single top-level amount and so is identical on every row of one
    /// reply, and status comes from the gift record with the same id, or 0 when there is none.
    /// </summary>
    public class AckGetAccLogin
    {
        public uint id;
        public uint status;
        public List<IdCount> itemReward;
        public uint amout;
        public uint sum;
    }

    private int accNum;
    public int AccNum
    {
        get { return accNum; }
    }
    /// <summary>
    /// Counts accLogin rows whose status is 1. The result is exposed through AccNum.
    /// </summary>
    private void CalculateAcc()
    {
        accNum = 0;
        for (int i = 0; i < accLogin.Count; i++)
        {
            if (accLogin[i].status == 1)
            {
                accNum++;
            }
        }
    }

    private int limitNum;
    public int LimitNum
    {
        get { return limitNum; }
    }
    /// <summary>
    /// Counts limited-charge entries by dwCount being above 0, not by a status field. Example:
    /// three entries with dwCount 0, 2 and 1 give limitNum 2.
    /// </summary>
    private void CalculateLimit()
    {
        limitNum = 0;
        for (int i = 0; i < mChargeList.vecList.Count;i++)
        {
            if (mChargeList.vecList[i].dwCount > 0)
            {
                limitNum++;
            }
        }
    }

    private int mCostSumNum;
    public int CostSumNum
    {
        get { return mCostSumNum; }
    }
    /// <summary>
    /// Counts cumulative diamond-cost tiers with status 1. It runs after HandleGetCostSum, so
    /// dropped tiers without items are not counted.
    /// </summary>
    private void CalculateCostSum()
    {
        mCostSumNum = 0;
        for (int i = 0; i < accDiamondUse.costSumInfo.Count; i++)
        {
            if (accDiamondUse.costSumInfo[i].status == 1)
            {
                mCostSumNum++;
            }
        }
    }

    private int mRecruitSumNum;
    public int RecruitSumNum
    {
        get { return mRecruitSumNum; }
    }
    /// <summary>
    /// Counts recruit tiers with status 1 over the list left after HandleGetRecruit's filtering.
    /// </summary>
    private void CalculateRecruit()
    {
        mRecruitSumNum = 0;
        for (int i = 0; i < mRecruit.recruitData.Count; i++)
        {
            if (mRecruit.recruitData[i].status == 1)
            {
                mRecruitSumNum++;
            }
        }
    }

    private int mExchange;
    public int ExchangeNum
    {
        get { return mExchange; }
    }
    /// <summary>
    /// Counts exchange entries the bag can fully pay for. An entry counts only when every cost
    /// item's held count reaches its required count. Example: costs of 2 of item A and 1 of item B,
    /// with 3 A and 0 B held, are not counted. An entry with an empty cost list is counted, because
    /// isAdd stays true.
    /// </summary>
    private void CalculateExchange()
    {
        PlayerBagProxy playerBagProxy = (PlayerBagProxy)Facade.RetrieveProxy(PlayerBagProxy.NAME);
        mExchange = 0;
        for (int i = 0; i < ExchangeRecord.items.Count; i++)
        {
            bool isAdd = true;
            for (int j = 0; j < ExchangeRecord.items[i].CostItem.Count; j++)
            {
                if (playerBagProxy.GetItemCountByID((int)ExchangeRecord.items[i].CostItem[j].id) < ExchangeRecord.items[i].CostItem[j].count)
                {
                    isAdd = false;
                }
            }
            if (isAdd)
            {
                mExchange++;
            }
        }
    }
    /// <summary>
    /// Returns true as soon as any single cost item of any entry is covered by the bag, so it can
    /// report true for an entry CalculateExchange would not count. It returns false when there are
    /// no entries.
    /// </summary>
    private bool ExchangeHint()
    {
        PlayerBagProxy playerBagProxy = (PlayerBagProxy)Facade.RetrieveProxy(PlayerBagProxy.NAME);
        for (int i = 0; i < ExchangeRecord.items.Count; i++)
        {
            for (int j = 0; j < ExchangeRecord.items[i].CostItem.Count; j++)
            {
                if (playerBagProxy.GetItemCountByID((int)ExchangeRecord.items[i].CostItem[j].id) >= ExchangeRecord.items[i].CostItem[j].count)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// True when any activity in mPromotionISOpenDic is marked open. The values are copied into a
    /// list first; an empty map gives false.
    /// </summary>
    private bool PromotionBool()
    {
        List<bool> list = new List<bool>(mPromotionISOpenDic.Values);
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i])
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Read-only despite its name. Each read evaluates PromotionBool again against the current map.
    /// </summary>
    public bool SetPromotionBool
    {
        get { return PromotionBool(); }
    }

    private bool SetPromotionHint()
    {
        return false;
    }

    private bool mLotteryISOpen;

    public bool LotteryISOpen
    {
        get { return mLotteryISOpen; }
        set { mLotteryISOpen = value; }
    }

    /// <summary>
    /// Keyed by activity ID. It is cleared at the start of each activity-list reply and then filled
    /// by PromotionClose for every activity in that reply. Dropped activities end up marked false.
    /// </summary>
    private Dictionary<int, bool> mPromotionISOpenDic = new Dictionary<int, bool>();
    public Dictionary<int, bool> PromotionISOpenDic
    {
        get { return mPromotionISOpenDic; }
        set { mPromotionISOpenDic = value; }
    }

    private int mSingleDayCostNum;
    /// <summary>
    /// Counts single-day cost tiers with status 1. The result is exposed through SingleDayCostNum.
    /// </summary>
    private void CalculateSingleDayCost()
    {
        mSingleDayCostNum = 0;
        for (int i = 0; i < singleDay.costSumInfo.Count; i++)
        {
            if (singleDay.costSumInfo[i].status == 1)
            {
                mSingleDayCostNum++;
            }
        }
    }

    /// <summary>
    /// True when any single-day cost tier has status 1, false for an empty list. It reads the
    /// filtered list kept in singleDay.
    /// </summary>
    private bool SingleDayHint()
    {
        if (singleDay.costSumInfo.Count > 0)
        {
            for (int i = 0; i < singleDay.costSumInfo.Count; i++)
            {
                if (singleDay.costSumInfo[i].status == 1)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public int SingleDayCostNum { get { return mSingleDayCostNum; } }

    private int mdailyPayNum;
    /// <summary>
    /// Counts daily-recharge rows with status 1. The result is exposed through DailyPayNum.
    /// </summary>
    private void CalculateDailyPayCost()
    {
        mdailyPayNum = 0;
        for (int i = 0; i < dailyPay.Count; i++)
        {
            if (dailyPay[i].status == 1)
            {
                mdailyPayNum++;
            }
        }
    }
    /// <summary>
    /// True when any daily-recharge row has status 1, false when the list is empty.
    /// </summary>
    private bool DailyPayHint()
    {
        if (dailyPay.Count > 0)
        {
            for (int i = 0; i < dailyPay.Count; i++)
            {
                if (dailyPay[i].status == 1)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public int DailyPayNum
    {
        get { return mdailyPayNum; }
    }

    /// <summary>
    /// ListMSGInterests returns this list, and HandleMSG has a case for each entry. The last entry
    /// is the role-forms reply used by the artifact-ranking flow.
    /// </summary>
    private List<int> mListMSGInitersts = new List<int>()
    {
        (int)ClientMsgs.C_MsgGMTActiveList_Ret,
        (int)ClientMsgs.C_MsgGetDailyLogin_Ret,
        (int)ClientMsgs.C_MsgGetDailyLoginGift_Ret,
        (int)ClientMsgs.C_MsgGetActAccCharge_Ret,
        (int)ClientMsgs.C_MsgGetActDailyCharge_Ret,
        (int)ClientMsgs.C_MsgRecvActDailyChargeGift_Ret,
        (int)ClientMsgs.C_MsgAccGift_Ret,
        (int)ClientMsgs.C_MsgGetLimitChargeList_Ret,
        (int)ClientMsgs.C_MsgLimitChargeAward_Ret,
        (int)ClientMsgs.C_MsgGetCostSum_Ret,
        (int)ClientMsgs.C_MsgGetCostSumGift_Ret,
        (int)ClientMsgs.C_MsgGetRecruit_Ret,
        (int)ClientMsgs.C_MsgGetRecruitGift_Ret,
        (int)ClientMsgs.C_MsgGetTimesCostSum_Ret,
        (int)ClientMsgs.C_MsgGetTimesCostSumGift_Ret,
        (int)ClientMsgs.C_MsgExChangeItem_Ret,
        (int)ClientMsgs.C_MsgExChangeItemGift_Ret,
        (int)ClientMsgs.C_MsgEquipBuyBaseInfo_Ret,
        (int)ClientMsgs.C_MsgEquipAward_Ret,
        (int)ClientMsgs.C_MsgEquipBuyRankInfo_Ret,
        (int)ClientMsgs.C_MsgEquipBuyRankAward_Ret,
        (int)ClientMsgs.C_MsgNgAckRoleFormsInfo_S_Error,
    };
    public override IList<int> ListMSGInterests()
    {
        return mListMSGInitersts;
    }

    private List<int> MianPromotion = new List<int>();

    /// <summary>
    /// The base handler runs first. Info replies go to a Handle method, usually followed by a
    /// Calculate method. Claim replies act only on error number 0: they request fresh data, play
    /// the stored reward animation, and re-send the same ID as a notification for windows.
    /// notification.Body is read as NetEventData, and every case except the activity list
    /// dereferences it.
    /// </summary>
    public override void HandleMSG(INotification notification)
    {
        base.HandleMSG(notification);

        NetEventData data = notification.Body as NetEventData;
        switch (notification.ID)
        {
            case (int)ClientMsgs.C_MsgGMTActiveList_Ret:
                // Error checking for the list reply happens inside HandleGetGMTActiveList.
                HandleGetGMTActiveList(data);
                break;
            case (int)ClientMsgs.C_MsgGetDailyLogin_Ret:
                HandleGetDailyLogin(data);
                CalculatePromotion();
                break;
            case (int)ClientMsgs.C_MsgGetDailyLoginGift_Ret:
                if (data.head.uMsgErrno == 0)
                {
                    // A successful sign-in claim requests the whole activity list again through
                    // HandleGetDailyLoginGift, not just the sign-in data. The list handler then
                    // asks for sign-in data once more, through ClientTopActive, if that activity
                    // is still kept.
                    HandleGetDailyLoginGift(data);
                    RecyclingProxy recyclingProxy = (RecyclingProxy)Facade.RetrieveProxy(RecyclingProxy.NAME);
                    // The animation runs only when RecyclingProxy is registered and some claim has
                    // stored an animation object.
                    if (recyclingProxy != null && itemCoinCollect1 != null)
                    {
                        recyclingProxy.SetFlyGift(itemCoinCollect1);
                    }
                    SendNotification((int)ClientMsgs.C_MsgGetDailyLoginGift_Ret);
                }
                break;
            case (int)ClientMsgs.C_MsgGetActAccCharge_Ret:
                HandleGetAccLogin(data);
                CalculateAcc();
                break;
            case (int)ClientMsgs.C_MsgGetActDailyCharge_Ret:
                HandleGetDailyPay(data);
                CalculateDailyPayCost();
                break;
            case (int)ClientMsgs.C_MsgRecvActDailyChargeGift_Ret:
                if (data.head.uMsgErrno == 0)
                {
                    // Re-requests the daily-recharge tiers so their statuses refresh. The reply
                    // then passes through HandleGetDailyPay and CalculateDailyPayCost.
                    SendReqGetDailyPay();
                    RecyclingProxy recyclingProxy = (RecyclingProxy)Facade.RetrieveProxy(RecyclingProxy.NAME);
                    if (recyclingProxy != null && itemCoinCollect1 != null)
                    {
                        recyclingProxy.SetFlyGift(itemCoinCollect1);
                    }
                    SendNotification((int)ClientMsgs.C_MsgRecvActDailyChargeGift_Ret);
                }
                break;
            case (int)ClientMsgs.C_MsgAccGift_Ret:
                if (data.head.uMsgErrno == 0)
                {
                    // Cumulative recharge claims also go through HandleGetDailyLoginGift, which
                    // requests the whole activity list. The cumulative rows are refreshed only
                    // because ClientTopActive sends SendReqGetAccLogin again for that activity, if
                    // it is still kept.
                    HandleGetDailyLoginGift(data);
                    RecyclingProxy recyclingProxy = (RecyclingProxy)Facade.RetrieveProxy(RecyclingProxy.NAME);
                    if (recyclingProxy != null && itemCoinCollect1 != null)
                    {
                        recyclingProxy.SetFlyGift(itemCoinCollect1);
                    }
                    SendNotification((int)ClientMsgs.C_MsgAccGift_Ret);
                }
                break;
            case (int)ClientMsgs.C_MsgGetLimitChargeList_Ret:
                HandleGetLimitCharge(data);
                CalculateLimit();
                break;
            case (int)ClientMsgs.C_MsgLimitChargeAward_Ret:
                if (data.head.uMsgErrno == 0)
                {
                    // Re-requests the limited-charge list, which HandleGetLimitCharge filters and
                    // CalculateLimit recounts.
                    SendReqGetLimitCharge();
                    RecyclingProxy recyclingProxy = (RecyclingProxy)Facade.RetrieveProxy(RecyclingProxy.NAME);
                    if (recyclingProxy != null && itemCoinCollect1 != null)
                    {
                        recyclingProxy.SetFlyGift(itemCoinCollect1);
                    }
                    SendNotification((int)ClientMsgs.C_MsgLimitChargeAward_Ret);
                }
                break;
            case (int)ClientMsgs.C_MsgGetCostSum_Ret:
                HandleGetCostSum(data);
                CalculateCostSum();
                break;
            case (int)ClientMsgs.C_MsgGetCostSumGift_Ret:
                if (data.head.uMsgErrno == 0)
                {
                    // Re-requests cumulative cost tiers so the claimed tier's status and
                    // CostSumNum update.
                    SendReqGetCostSum();
                    RecyclingProxy recyclingProxy = (RecyclingProxy)Facade.RetrieveProxy(RecyclingProxy.NAME);
                    if (recyclingProxy != null && itemCoinCollect1 != null)
                    {
                        recyclingProxy.SetFlyGift(itemCoinCollect1);
                    }
                    SendNotification((int)ClientMsgs.C_MsgGetCostSumGift_Ret);
                }
                break;
            case (int)ClientMsgs.C_MsgGetRecruit_Ret:
                HandleGetRecruit(data);
                CalculateRecruit();
                break;
            case (int)ClientMsgs.C_MsgGetRecruitGift_Ret:
                if (data.head.uMsgErrno == 0)
                {
                    // Re-requests recruit tiers so the claimed tier's status and RecruitSumNum
                    // update.
                    SendReqGetRecruit();
                    RecyclingProxy recyclingProxy = (RecyclingProxy)Facade.RetrieveProxy(RecyclingProxy.NAME);
                    if (recyclingProxy != null && itemCoinCollect1 != null)
                    {
                        recyclingProxy.SetFlyGift(itemCoinCollect1);
                    }
                    SendNotification((int)ClientMsgs.C_MsgGetRecruitGift_Ret);
                }
                break;
            case (int)ClientMsgs.C_MsgGetTimesCostSum_Ret:
                HandleSingleDayCostSum(data);
                CalculateSingleDayCost();
                break;
            case (int)ClientMsgs.C_MsgGetTimesCostSumGift_Ret:
                if (data.head.uMsgErrno == 0)
                {
                    // Re-requests single-day cost tiers. That request uses the same payload as the
                    // cumulative one but a different message ID.
                    SendReqSingleDayCostSum();
                    RecyclingProxy recyclingProxy = (RecyclingProxy)Facade.RetrieveProxy(RecyclingProxy.NAME);
                    if (recyclingProxy != null && itemCoinCollect1 != null)
                    {
                        recyclingProxy.SetFlyGift(itemCoinCollect1);
                    }
                    SendNotification((int)ClientMsgs.C_MsgGetTimesCostSumGift_Ret);
                }
                break;
            case (int)ClientMsgs.C_MsgExChangeItem_Ret:
                if (data.head.uMsgErrno == 0)
                {
                    // Exchange records are stored and counted only on error number 0, because
                    // HandleExchangeRecord does not check the error number itself.
                    HandleExchangeRecord(data);
                    CalculateExchange();
                }
                break;
            case (int)ClientMsgs.C_MsgExChangeItemGift_Ret:
                if (data.head.uMsgErrno == 0)
                {
                    // A successful exchange re-requests the records, and CalculateExchange then
                    // recounts them against the bag's current counts.
                    SendReqGetExchangeRecord();
                    RecyclingProxy recyclingProxy = (RecyclingProxy)Facade.RetrieveProxy(RecyclingProxy.NAME);
                    if (recyclingProxy != null && itemCoinCollect1 != null)
                    {
                        recyclingProxy.SetFlyGift(itemCoinCollect1);
                    }
                    SendNotification((int)ClientMsgs.C_MsgExChangeItemGift_Ret);
                }
                break;
            case (int)ClientMsgs.C_MsgEquipBuyBaseInfo_Ret:
                if (data.head.uMsgErrno == 0)
                {
                    HandleEquipBuyBaseInfo(data);
                }
                break;
            case (int)ClientMsgs.C_MsgEquipAward_Ret:
                if (data.head.uMsgErrno == 0)
                {
                    // Artifact claims store no animation object, so this case and the ranking
                    // award case skip the fly-gift step.
                    SendReqEquipBuyBaseInfo();
                    SendNotification((int)ClientMsgs.C_MsgEquipAward_Ret);
                }
                break;
            case (int)ClientMsgs.C_MsgEquipBuyRankInfo_Ret:
                if (data.head.uMsgErrno == 0)
                {
                    HandleEquipBuyRankInfo(data);
                }
                break;
            case (int)ClientMsgs.C_MsgEquipBuyRankAward_Ret:
                if (data.head.uMsgErrno == 0)
                {
                    // Re-requests the ranking, which starts the user-info round trip again unless
                    // the ranking lists no users.
                    SendReqEquipBuyRankInfo();
                    SendNotification((int)ClientMsgs.C_MsgEquipBuyRankAward_Ret);
                }
                break;
            case (int)ClientMsgs.C_MsgNgAckRoleFormsInfo_S_Error:
                if (data.head.uMsgErrno == 0)
                {
                    // HandleEquipBuyRankUserInfo acts only when the reply's session ID equals the
                    // value the ranking flow sent.
                    HandleEquipBuyRankUserInfo(data);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Number of activities kept by the last list reply. It is 0 before any reply, because
    /// topActieData starts as an empty list.
    /// </summary>
    public int PromotionsNum { get { return TopAcTiveData.Count; } }

    // 服务器端的GM 活动 活动列表
    private void HandleGetGMTActiveList(NetEventData data)
    {
        // Failed list replies leave the previous lists and open map untouched.
        if (data.head.uMsgErrno == 0)
        {
            // 模拟二进制包的完整
            MemoryStream stream = new MemoryStream();
            // Copies the received bytes into a fresh stream and rewinds it, so deserialization
            // reads from the first byte.
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);

            // 序列化
            ProtocolSerializer serialize = new ProtocolSerializer();
            NGAckGMTActiveList ackList = new NGAckGMTActiveList();

            // 解析序列化的协议 
            ackList = serialize.Deserialize(stream, null, typeof(NGAckGMTActiveList)) as NGAckGMTActiveList;
            // Both lists are replaced before filtering, and the open map is cleared, so IDs from
            // the previous reply do not linger.
            TopAcTiveData = new List<TopActiveData>();
            TopActive = new List<TopActive>(ackList.Opactlist);

            mPromotionISOpenDic.Clear();

            // 根据ID 排序
            TopActive.Sort(SortActive);
            // The sort uses ToolResult.Turn from the local table, so kept activities appear in
            // Turn order. PromotionClose runs for every entry, both to mark it and to schedule the
            // next refresh, and ClientTopActive runs only for the kept ones.
            for (int i = 0; i < TopActive.Count; i++)
            {
                if (PromotionClose(TopActive[i]))
                {
                    continue;
                }
                // Each kept activity sends its own detail request from ClientTopActive, so one
                // list reply can set off many requests. Each detail reply later sends the
                // list-reply notification again.
                TopAcTiveData.Add(ClientTopActive(TopActive[i]));
            }
            // Runs once the open map has been rebuilt for every activity in the reply, so the main
            // window reads a complete map.
            MessageMainPromotionState();
        }
    }
    // 根据活动ID 确定活动类型
    private TopActiveData ClientTopActive(TopActive data)
    {
        // The returned object wraps the same server record; it is not a copy.
        TopActiveData topActiveData = new TopActiveData();
        topActiveData.m_TopActive = data;
        // The server's activeID is cast to the local ToolResult key enum. A key with no case here
        // gets no request and no window message, and keeps the common type.
        switch ((ToolResult.EnumKeys)data.activeID)
        {
            // The three special-sale keys, ACTIVERECRUIT, LOTTERY and NEWLUCKYTURNTABLE, send a
            // window-open message instead of requesting data.
            case ToolResult.EnumKeys.TOOLRESULT_ACTIVERECRUIT:
                topActiveData.Type = PromotionsType.common; //  特价服饰
                SendNotification((int)WndMsgID.WndMsg_SpecialSignFour_OpenWnd); //  特价服饰
                break;
            case ToolResult.EnumKeys.TOOLRESULT_ADDARTIFACT:  // 铸造神火
                topActiveData.Type = PromotionsType.AddArtifact;    
                // Each data-backed category requests its detail data right away. The reply's
                // handler fills the matching field and count used by that category's page.
                SendReqEquipBuyBaseInfo();  
                break;
            case ToolResult.EnumKeys.TOOLRESULT_ADDCOST:  // 累计消费
                topActiveData.Type = PromotionsType.CostSum;
                SendReqGetCostSum();  
                break;
            case ToolResult.EnumKeys.TOOLRESULT_ADDRECRUIT:  // 累计招募
                topActiveData.Type = PromotionsType.Recruit;
                SendReqGetRecruit();
                break;
            case ToolResult.EnumKeys.TOOLRESULT_ADDPAY:  // 累计充值
                topActiveData.Type = PromotionsType.Prepaid;
                SendReqGetAccLogin();
                break;
            case ToolResult.EnumKeys.TOOLRESULT_ARTIFACTRANK: // 铸造排行   
                topActiveData.Type = PromotionsType.ArtifactRank;
                SendReqEquipBuyRankInfo();  
                break;
            case ToolResult.EnumKeys.TOOLRESULT_DAILYADDCOST: // 单日累计消费
                topActiveData.Type = PromotionsType.SingleDayCostSum;
                SendReqSingleDayCostSum();  
                break;
            case ToolResult.EnumKeys.TOOLRESULT_DAILYADDPAY: // 每日充值
                topActiveData.Type = PromotionsType.DailyPaySum;
                SendReqGetDailyPay(); 
                break;
            case ToolResult.EnumKeys.TOOLRESULT_DAILYLOGIN: // 每日签到
                topActiveData.Type = PromotionsType.Daily;
                // Sign-in data is always requested with type 1 from here.
                SendReqGetDailyLogin((byte)1);
                break;
            case ToolResult.EnumKeys.TOOLRESULT_LOTTERY:  
                topActiveData.Type = PromotionsType.common;   //  特价坐骑
                SendNotification((int)WndMsgID.WndMsg_MountSpecial_OpenWnd);
                break;
            case ToolResult.EnumKeys.TOOLRESULT_NEWLUCKYTURNTABLE: 
                topActiveData.Type = PromotionsType.common;   //  暴击折扣
                SendNotification((int)WndMsgID.WndMsg_FiveFold_OpenWnd);
                break;
            case ToolResult.EnumKeys.TOOLRESULT_NEWYEARACTIVITY: // 道具兑换 
                topActiveData.Type = PromotionsType.Exchange;
                SendReqGetExchangeRecord();
                break;
            case ToolResult.EnumKeys.TOOLRESULT_PAYREBATE: // 限时充值
                topActiveData.Type = PromotionsType.PayRebate;
                SendReqGetLimitCharge();
                break;
           // These keys only receive the common type: no request, no window message.
           case ToolResult.EnumKeys.TOOLRESULT_DUALPVE:
           case ToolResult.EnumKeys.TOOLRESULT_DUALARENA:
           case ToolResult.EnumKeys.TOOLRESULT_DUALTRIALS:
           case ToolResult.EnumKeys.TOOLRESULT_DUALLEAGUEBOSS:
           case ToolResult.EnumKeys.TOOLRESULT_DUALLEAGUECARBON:
           case ToolResult.EnumKeys.TOOLRESULT_DUALCAMPWAR:
           case ToolResult.EnumKeys.TOOLRESULT_DUALCAMPGRAIN:
           case ToolResult.EnumKeys.TOOLRESULT_DUALCAMPMINE:
           case ToolResult.EnumKeys.TOOLRESULT_DUALACTIVITY:
           case ToolResult.EnumKeys.TOOLRESULT_DUALACTIVITYBATTLE:
           case ToolResult.EnumKeys.TOOLRESULT_DUALELITEPVE:
           case ToolResult.EnumKeys.TOOLRESULT_DUALTRIALSREWARD:
           case ToolResult.EnumKeys.TOOLRESULT_DUALCAMPGRAINREWARD:
           case ToolResult.EnumKeys.TOOLRESULT_DUALCAMPMINEREWARD:
           case ToolResult.EnumKeys.TOOLRESULT_EDITEVENT:
           case ToolResult.EnumKeys.TOOLRESULT_LUCKYTURNTABLE:
           case ToolResult.EnumKeys.TOOLRESULT_ACTIVITYSHOP:
                topActiveData.Type = PromotionsType.common;
                break;
        }
        return topActiveData;
    }

    /// <summary>
    /// Returns true when the activity should be dropped from the visible list. It also records
    /// whether the activity is open and, for most states, schedules SendReqGMTActiveList on the
    /// time manager so the list is fetched again when the state changes. passday selects the phase.
    /// timetag and timesec refine it, and startTime and endTime are converted to delays by
    /// CommonDefine.TimeIntTypeTo.
    /// </summary>
    private bool PromotionClose(TopActive topActive)
    {
        // Every activity starts as closed. If one reply lists the same ID twice, the entry
        // processed last decides the stored value.
        if (mPromotionISOpenDic.ContainsKey((int)topActive.activeID))
        {
            mPromotionISOpenDic[(int)topActive.activeID] = false;
        }
        else
        {
            mPromotionISOpenDic.Add((int)topActive.activeID, false);
        }
        // passday 0: with state 1 the activity stays listed but closed, and a refresh is scheduled
        // for its start time. Any other state drops it.
        if (topActive.passday == 0)
        {
            if (topActive.state == 1)
            {
                // A new delegate instance works as the lookup key because delegates bound to the
                // same static method compare equal. The stored value is compared with delay plus
                // serverTime, so an existing timer is replaced only when the new moment is
                // earlier. Example: stored 1000 and serverTime 900; a delay of 50 gives 950, which
                // is earlier, so the timer is rescheduled; a delay of 200 gives 1100, so the
                // existing timer is kept.
                if (Game.GetTimeManager().Dicinterval.ContainsKey(new TimeManager.Callback(SendReqGMTActiveList)))
                {
                    if (Game.GetTimeManager().Dicinterval[new TimeManager.Callback(SendReqGMTActiveList)] > CommonDefine.TimeIntTypeTo((int)topActive.startTime) + Game.GetTimeManager().serverTime)
                    {
                        Game.GetTimeManager().AddCallback(new TimeManager.Callback(SendReqGMTActiveList), CommonDefine.TimeIntTypeTo((int)topActive.startTime));
                    }
                }
                else
                {
                    Game.GetTimeManager().AddCallback(new TimeManager.Callback(SendReqGMTActiveList), CommonDefine.TimeIntTypeTo((int)topActive.startTime));
                }
                mPromotionISOpenDic[(int)topActive.activeID] = false;
            }
            else
            {
                return true;
            }
        }
        else
        {
            if (topActive.passday == 1)
            {
                // passday 1 with timetag 1: a positive timesec keeps the activity closed and
                // schedules a refresh after timesec seconds. Otherwise it is marked open with a
                // refresh at its end time. The activity stays listed in both branches.
                if (topActive.timetag == 1)
                {
                    if (topActive.timesec > 0)
                    {
                        mPromotionISOpenDic[(int)topActive.activeID] = false;
                        if (Game.GetTimeManager().Dicinterval.ContainsKey(new TimeManager.Callback(SendReqGMTActiveList)))
                        {
                            if (Game.GetTimeManager().Dicinterval[new TimeManager.Callback(SendReqGMTActiveList)] > topActive.timesec + Game.GetTimeManager().serverTime)
                            {
                                Game.GetTimeManager().AddCallback(new TimeManager.Callback(SendReqGMTActiveList), (float)topActive.timesec);
                            }
                        }
                        else
                        {
                            Game.GetTimeManager().AddCallback(new TimeManager.Callback(SendReqGMTActiveList), (float)topActive.timesec);
                        }
                    }
                    else
                    {
                        if (Game.GetTimeManager().Dicinterval.ContainsKey(new TimeManager.Callback(SendReqGMTActiveList)))
                        {
                            if (Game.GetTimeManager().Dicinterval[new TimeManager.Callback(SendReqGMTActiveList)] > CommonDefine.TimeIntTypeTo((int)topActive.endTime) + Game.GetTimeManager().serverTime)
                            {
                                Game.GetTimeManager().AddCallback(new TimeManager.Callback(SendReqGMTActiveList), CommonDefine.TimeIntTypeTo((int)topActive.endTime));    
                            }
                        }
                        else
                        {
                            Game.GetTimeManager().AddCallback(new TimeManager.Callback(SendReqGMTActiveList), CommonDefine.TimeIntTypeTo((int)topActive.endTime));
                        }
                        mPromotionISOpenDic[(int)topActive.activeID] = true;
                    }
                }
                // passday 1 with timetag 2: a positive timesec marks it open with a refresh after
                // timesec seconds. A timesec of zero or less closes it and drops it.
                if (topActive.timetag == 2)
                {
                    if (topActive.timesec > 0)
                    {
                        mPromotionISOpenDic[(int)topActive.activeID] = true;
                        if (Game.GetTimeManager().Dicinterval.ContainsKey(new TimeManager.Callback(SendReqGMTActiveList)))
                        {
                            if (Game.GetTimeManager().Dicinterval[new TimeManager.Callback(SendReqGMTActiveList)] > topActive.timesec + Game.GetTimeManager().serverTime)
                            {
                                Game.GetTimeManager().AddCallback(new TimeManager.Callback(SendReqGMTActiveList), (float)topActive.timesec);
                            }
                        }
                        else
                        {
                            Game.GetTimeManager().AddCallback(new TimeManager.Callback(SendReqGMTActiveList), (float)topActive.timesec);
                        }
                    }
                    else
                    {
                        mPromotionISOpenDic[(int)topActive.activeID] = false;
                        return true;
                    }
                }
            }
            // passday 2: timetag 0 is open with a refresh at the end time. timetag 2 follows the
            // same rules as passday 1 with timetag 2.
            if (topActive.passday == 2)
            {
                if (topActive.timetag == 0)
                {
                    mPromotionISOpenDic[(int)topActive.activeID] = true;
                    if (Game.GetTimeManager().Dicinterval.ContainsKey(new TimeManager.Callback(SendReqGMTActiveList)))
                    {
                        if (Game.GetTimeManager().Dicinterval[new TimeManager.Callback(SendReqGMTActiveList)] > CommonDefine.TimeIntTypeTo((int)topActive.endTime) + Game.GetTimeManager().serverTime)
                        {
                            Game.GetTimeManager().AddCallback(new TimeManager.Callback(SendReqGMTActiveList), CommonDefine.TimeIntTypeTo((int)topActive.endTime));
                        }
                    }
                    else
                    {
                        Game.GetTimeManager().AddCallback(new TimeManager.Callback(SendReqGMTActiveList), CommonDefine.TimeIntTypeTo((int)topActive.endTime));
                    }
                }
                if (topActive.timetag == 2)
                {
                    if (topActive.timesec > 0)
                    {
                        mPromotionISOpenDic[(int)topActive.activeID] = true;
                        if (Game.GetTimeManager().Dicinterval.ContainsKey(new TimeManager.Callback(SendReqGMTActiveList)))
                        {
                            if (Game.GetTimeManager().Dicinterval[new TimeManager.Callback(SendReqGMTActiveList)] > topActive.timesec + Game.GetTimeManager().serverTime)
                            {
                                Game.GetTimeManager().AddCallback(new TimeManager.Callback(SendReqGMTActiveList), (float)topActive.timesec);
                            }
                        }
                        else
                        {
                            Game.GetTimeManager().AddCallback(new TimeManager.Callback(SendReqGMTActiveList), (float)topActive.timesec);
                        }
                    }
                    else
                    {
                        mPromotionISOpenDic[(int)topActive.activeID] = false;
                        return true;
                    }
                }
            }
        }
        // Every combination not handled above leaves the activity closed but listed. Example:
        // passday 1 with timetag 0, or passday 3.
        return false;
    }

    
    private void MessageMainPromotionState()
    {
        for (int i = 0; i < MianPromotion.Count; i++)
        {
            bool flag = false;
            if (mPromotionISOpenDic.ContainsKey(MianPromotion[i]))
                flag = true;
            if (!flag)
                if (mPromotionISOpenDic.ContainsKey(MianPromotion[i]))  //  该轮询活动中是否含有这游戏活动
                    mPromotionISOpenDic[MianPromotion[i]] = false;
        }
        // The main scene is refreshed only when its mediator, root object and component all exist.
        // Otherwise the new open state is picked up whenever that window next reads it.
        PlayerProxy playerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
        MainSceneWnd mainSceneWnd = (MainSceneWnd)Facade.RetrieveMediator(MainSceneWnd.NAME);
        if (mainSceneWnd != null && mainSceneWnd.WndRootGameobject != null)
        {
            MainSceneWndComponent mainSceneWndComponent = mainSceneWnd.WndRootGameobject.GetComponent<MainSceneWndComponent>();
            if (mainSceneWndComponent != null)
            {
                mainSceneWndComponent.ReFresh(playerProxy.playerBaseInfo);
            }
        }
    }

    private void HandleGetCostSum(NetEventData data)
    {
        // Failed replies leave accDiamondUse as it was.
        if (data.head.uMsgErrno == 0)
        {
            // 模拟二进制包的完整
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);

            // 序列化
            ProtocolSerializer serialize = new ProtocolSerializer();
            NGAckGetCostSum info = new NGAckGetCostSum();

            // 解析序列化的协议 
            info = serialize.Deserialize(stream, null, typeof(NGAckGetCostSum)) as NGAckGetCostSum;
            // accDiamondUse and info are the same object, so the kept tiers are collected into
            // items before costSumInfo is cleared; clearing first would lose them.
            accDiamondUse = info;
            List<NGTCostSumData> items = new List<NGTCostSumData>();
            for (int i = 0; i < info.costSumInfo.Count; i++)
            {
                for (int j = 0; j < info.costSumInfo[i].itemarray.Count; j++)
                {
                    // A tier is kept when at least one of its items has a non-zero id. A tier with
                    // an empty item list, or only zero ids, is dropped.
                    if (info.costSumInfo[i].itemarray[j].id != 0)
                    {
                        items.Add(info.costSumInfo[i]);
                        break;
                    }
                }
            }
            accDiamondUse.costSumInfo.Clear();
            accDiamondUse.costSumInfo.AddRange(items);
            // Ascending by costsum, so the smallest threshold comes first.
            accDiamondUse.costSumInfo.Sort(SortByCostSum);
            // The same pair of notifications ends most detail handlers. The second one reuses the
            // list-reply ID.
            SendNotification((int)WndMsgID.WND_MSG_PROMOTIONS_TOP_SEND_ACTIVE_DATA_SUCCESSED);
            SendNotification((int)ClientMsgs.C_MsgGMTActiveList_Ret);
        }
    }

    private void HandleSingleDayCostSum(NetEventData data)
    {
        if (data.head.uMsgErrno == 0)
        {
            // 模拟二进制包的完整
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);

            // 序列化
            ProtocolSerializer serialize = new ProtocolSerializer();
            NGAckGetCostSum info = new NGAckGetCostSum();

            // 解析序列化的协议 
            info = serialize.Deserialize(stream, null, typeof(NGAckGetCostSum)) as NGAckGetCostSum;
            singleDay = info;
            // Walks backwards so that removing an entry does not shift the entries not yet
            // visited.
            for (int i = singleDay.costSumInfo.Count - 1; i >= 0; i--)
            {
                bool show = false;
                for (int j = 0; j < singleDay.costSumInfo[i].itemarray.Count; j++)
                {
                    if (singleDay.costSumInfo[i].itemarray[j].id != 0)
                    {
                        show = true;
                    }
                }
                if (!show)
                {
                    singleDay.costSumInfo.Remove(singleDay.costSumInfo[i]);
                }
            }
            // Ascending by costsum, the same order as the cumulative cost list.
            singleDay.costSumInfo.Sort(SortByCostSum);
            SendNotification((int)WndMsgID.WND_MSG_PROMOTIONS_TOP_SEND_ACTIVE_DATA_SUCCESSED);
            SendNotification((int)ClientMsgs.C_MsgGMTActiveList_Ret);
        }
    }

    /// <summary>
    /// Static and parameterless, so it can be wrapped in a TimeManager.Callback for the timers set
    /// by PromotionClose. It sends no body.
    /// </summary>
    public static void SendReqGMTActiveList()
    {
        NetManager nm = Game.GetNetManager();
        nm.SendProtocolToGS(null, (int)ClientMsgs.C_MsgGMTActiveList_Req, (int)HNetType.HET_GAMESVR);
    }
    /// <summary>
    /// type is fixed at 1. SendReqSingleDayCostSum sends the same payload under a different message
    /// ID.
    /// </summary>
    public static void SendReqGetCostSum()
    {
        NGReqGetCostSum info = new NGReqGetCostSum();
        info.type = 1;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, info);
        NetManager nm = Game.GetNetManager();
        nm.SendProtocolToGS(ms, (int)ClientMsgs.C_MsgGetCostSum_Req, (int)HNetType.HET_GAMESVR);
        ms = null;
        serializer = null;
        info = null;
    }

    /// <summary>
    /// Stores the animation object before sending, so the success reply in HandleMSG can play it.
    /// costNum is sent as costnum to name the tier.
    /// </summary>
    public static void SendReqGetCostSumReward(uint costNum, ErrorCodeWnd.ItemCoinCollect itemCoinCollect)
    {
        itemCoinCollect1 = itemCoinCollect;
        NGReqGetCostSumGift info = new NGReqGetCostSumGift();
        info.type = 1;
        info.costnum = costNum;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, info);
        NetManager nm = Game.GetNetManager();
        nm.SendProtocolToGS(ms, (int)ClientMsgs.C_MsgGetCostSumGift_Req, (int)HNetType.HET_GAMESVR);
    }

    /// <summary>
    /// ClientTopActive calls this with type 1. The reply lands in HandleGetDailyLogin.
    /// </summary>
    public static void SendReqGetDailyLogin(byte type)
    {
        NGreqGetDailyLogin info = new NGreqGetDailyLogin();
        info.type = type;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, info);
        NetManager nm = Game.GetNetManager();
        nm.SendProtocolToGS(ms, (int)ClientMsgs.C_MsgGetDailyLogin_Req, (int)HNetType.HET_GAMESVR);
        ms = null;
        serializer = null;
        info = null;
    }

    /// <summary>
    /// Body-less request. The reply is handled by HandleGetAccLogin and counted by CalculateAcc.
    /// </summary>
    public static void SendReqGetAccLogin()
    {
        NetManager nm = Game.GetNetManager();
        nm.SendProtocolToGS(null, (int)ClientMsgs.C_MsgGetActAccCharge_Req, (int)HNetType.HET_GAMESVR);
    }

    /// <summary>
    /// Body-less request. It is also sent after a successful daily-recharge claim to refresh
    /// statuses.
    /// </summary>
    public static void SendReqGetDailyPay()
    {
        NetManager nm = Game.GetNetManager();
        nm.SendProtocolToGS(null, (int)ClientMsgs.C_MsgGetActDailyCharge_Req, (int)HNetType.HET_GAMESVR);
    }

    public static void SendReqGetLimitCharge()
    {
        NetManager nm = Game.GetNetManager();
        nm.SendProtocolToGS(null, (int)ClientMsgs.C_MsgGetLimitChargeList_Req, (int)HNetType.HET_GAMESVR);
    }

    /// <summary>
    /// Body-less request. Its reply is filtered and sorted by HandleGetRecruit.
    /// </summary>
    public static void SendReqGetRecruit()
    {
        NetManager nm = Game.GetNetManager();
        nm.SendProtocolToGS(null, (int)ClientMsgs.C_MsgGetRecruit_Req, (int)HNetType.HET_GAMESVR);
    }

    /// <summary>
    /// Body-less request. Its reply is stored only when the error number is 0.
    /// </summary>
    public static void SendReqGetExchangeRecord()
    {
        NetManager nm = Game.GetNetManager();
        nm.SendProtocolToGS(null, (int)ClientMsgs.C_MsgExChangeItem_Req, (int)HNetType.HET_GAMESVR);
    }

    /// <summary>
    /// Same type 1 payload as SendReqGetCostSum, sent under the single-day message ID.
    /// </summary>
    public static void SendReqSingleDayCostSum()
    {
        NGReqGetCostSum info = new NGReqGetCostSum();
        info.type = 1;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, info);
        NetManager nm = Game.GetNetManager();
        nm.SendProtocolToGS(ms, (int)ClientMsgs.C_MsgGetTimesCostSum_Req, (int)HNetType.HET_GAMESVR);
        ms = null;
        serializer = null;
        info = null;
    }

    // 限时充值奖励。dwId  限时充值奖励表Id
    public static void SendReqLimitChargeAward(uint dwId, ErrorCodeWnd.ItemCoinCollect itemCoinCollect)
    {
        // Overwrites any animation object left by an earlier claim.
        itemCoinCollect1 = itemCoinCollect;
        NGReqLimitChargeAward info = new NGReqLimitChargeAward();
        info.dwID = dwId;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, info);
        NetManager nm = Game.GetNetManager();
        nm.SendProtocolToGS(ms, (int)ClientMsgs.C_MsgLimitChargeAward_Req, (int)HNetType.HET_GAMESVR);
    }
    // 领取累计。id  活动表中的id
    public static void SendReqAccGift(uint id, ErrorCodeWnd.ItemCoinCollect itemCoinCollect)
    {
        // The reply is handled by the cumulative-gift case, which re-requests the whole activity
        // list.
        itemCoinCollect1 = itemCoinCollect;
        NGReqActAccGift info = new NGReqActAccGift();
        info.id = id;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, info);
        NetManager nm = Game.GetNetManager();
        nm.SendProtocolToGS(ms, (int)ClientMsgs.C_MsgAccGift_Req, (int)HNetType.HET_GAMESVR);
    }

    /// <summary>
    /// Reuses the cumulative gift payload under the daily-recharge claim message ID. id is the row
    /// id from DailyPay.
    /// </summary>
    public static void SendReqDailyPayGift(uint id, ErrorCodeWnd.ItemCoinCollect itemCoinCollect)
    {
        itemCoinCollect1 = itemCoinCollect;
        NGReqActAccGift info = new NGReqActAccGift();
        info.id = id;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, info);
        NetManager nm = Game.GetNetManager();
        nm.SendProtocolToGS(ms, (int)ClientMsgs.C_MsgRecvActDailyChargeGift_Req, (int)HNetType.HET_GAMESVR);
    }


    // type: 签到类型  days: 哪一天
    public static void SendReqGetDailyLoginGift(byte type, ushort days, ErrorCodeWnd.ItemCoinCollect itemCoinCollect)
    {
        // days names which sign-in day to claim. The success reply re-requests the activity list.
        itemCoinCollect1 = itemCoinCollect;
        NGReqGetDailyLoginGift info = new NGReqGetDailyLoginGift();
        info.type = type;
        info.days = days;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, info);
        NetManager nm = Game.GetNetManager();
        nm.SendProtocolToGS(ms, (int)ClientMsgs.C_MsgGetDailyLoginGift_Req, (int)HNetType.HET_GAMESVR);
        ms = null;
        serializer = null;
        info = null;
    }

    //领取单日消费钻石数量奖励  type1:单日累计  costNum需要的消费钻石数
    public static void SendReqSingleDayCostSumGift(uint costNum, ErrorCodeWnd.ItemCoinCollect itemCoinCollect)
    {
        // type is fixed at 1, and costNum names the single-day tier by its cost threshold.
        itemCoinCollect1 = itemCoinCollect;
        NGReqGetCostSumGift info = new NGReqGetCostSumGift();
        info.type = 1;
        info.costnum = costNum;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, info);
        NetManager nm = Game.GetNetManager();
        nm.SendProtocolToGS(ms, (int)ClientMsgs.C_MsgGetTimesCostSumGift_Req, (int)HNetType.HET_GAMESVR);
        ms = null;
        serializer = null;
        info = null;
    }


    // 领取累计招募次数奖励
    public static void SendReqRecruitGift(uint unRecruitCount, ErrorCodeWnd.ItemCoinCollect itemCoinCollect)
    {
        // unRecruitCount names the recruit tier by its count threshold.
        itemCoinCollect1 = itemCoinCollect;
        NGReqGetRecruitGift info = new NGReqGetRecruitGift();
        info.unRecruitCount = unRecruitCount;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, info);
        NetManager nm = Game.GetNetManager();
        nm.SendProtocolToGS(ms, (int)ClientMsgs.C_MsgGetRecruitGift_Req, (int)HNetType.HET_GAMESVR);
        ms = null;
        serializer = null;
        info = null;
    }

    /// <summary>
    /// id names the exchange entry. The success reply re-requests the exchange records.
    /// </summary>
    public static void SendReqExchangeItem(uint id, ErrorCodeWnd.ItemCoinCollect itemCoinCollect)
    {
        itemCoinCollect1 = itemCoinCollect;
        NGReqExchangeItem info = new NGReqExchangeItem();
        info.id = id;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, info);
        NetManager nm = Game.GetNetManager();
        nm.SendProtocolToGS(ms, (int)ClientMsgs.C_MsgExChangeItemGift_Req, (int)HNetType.HET_GAMESVR);
        ms = null;
        serializer = null;
        info = null;
    }

    // 铸造神火
    private void HandleEquipBuyBaseInfo(NetEventData data)
    {
        // Failed replies leave the previous artifact data and equipBuyBaseNum untouched.
        if (data.head.uMsgErrno == 0)
        {
            // 模拟二进制包的完整
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);

            // 序列化
            ProtocolSerializer serialize = new ProtocolSerializer();
            NGAckEquipBuyBaseInfo info = new NGAckEquipBuyBaseInfo();
            // 解析序列化的协议 
            info = serialize.Deserialize(stream, null, typeof(NGAckEquipBuyBaseInfo)) as NGAckEquipBuyBaseInfo;
            mEquipBuyBaseInfo = info;
            // Ascending by needCounts. The comparer returns 1 for equal counts.
            mEquipBuyBaseInfo.awards.Sort(delegate (NGTEquipBuyAwardInfo a, NGTEquipBuyAwardInfo b)
            {
                if (a.needCounts >= b.needCounts)
                {
                    return 1;
                }
                return -1;
            });
            // Counts awards reached but not yet taken: needCounts at most buyTimes and awardFlag
            // 0. Example: buyTimes 5 with awards needing 3 (flag 0), 5 (flag 1) and 8 (flag 0)
            // gives 1.
            equipBuyBaseNum = 0;
            for (int i = 0; i < mEquipBuyBaseInfo.awards.Count; i++)
            {
                if (mEquipBuyBaseInfo.awards[i].needCounts <= mEquipBuyBaseInfo.buyTimes && mEquipBuyBaseInfo.awards[i].awardFlag == 0)
                {
                    equipBuyBaseNum++;
                }
            }
            SendNotification((int)WndMsgID.WND_MSG_PROMOTIONS_TOP_SEND_ACTIVE_DATA_SUCCESSED);
            SendNotification((int)ClientMsgs.C_MsgGMTActiveList_Ret);
        }
    }

    /// <summary>
    /// Set to 1 or 0 by HandleEquipBuyRankInfo.
    /// </summary>
    public int equipBuyRankNum;
    /// <summary>
    /// Recounted by HandleEquipBuyBaseInfo on every successful artifact-info reply.
    /// </summary>
    public int equipBuyBaseNum;

    private void HandleEquipBuyRankInfo(NetEventData data)
    {
        if (data.head.uMsgErrno == 0)
        {
            // 模拟二进制包的完整
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);

            // 序列化
            ProtocolSerializer serialize = new ProtocolSerializer();
            NGAckEquipBuyRankInfo info = new NGAckEquipBuyRankInfo();
            // 解析序列化的协议 
            info = serialize.Deserialize(stream, null, typeof(NGAckEquipBuyRankInfo)) as NGAckEquipBuyRankInfo;
            mEquipBuyRankInfo = info;
            // Ascending by rank, so rank 1 comes first.
            mEquipBuyRankInfo.rankInfos.Sort(delegate (NGTEquipBuyRankInfo a, NGTEquipBuyRankInfo b)
            {
                if (a.rank >= b.rank)
                {
                    return 1;
                }
                return -1;
            });

            bool isRunk = false;
            PlayerProxy playerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);

            List<RoleFormReqForms> userID = new List<RoleFormReqForms>();
            for (int i = 0; i < mEquipBuyRankInfo.rankInfos.Count; i++)
            {
                // Rows with userID 0 stay in the ranking but are left out of the user-info
                // request.
                if (mEquipBuyRankInfo.rankInfos[i].userID > 0)
                {
                    RoleFormReqForms userIDs = new RoleFormReqForms();
                    userIDs.dwUserId = mEquipBuyRankInfo.rankInfos[i].userID;
                    userIDs.vecForms.Clear();  //  不能求全身数据
                    userID.Add(userIDs);
                }
                if (mEquipBuyRankInfo.rankInfos[i].userID == playerProxy.playerBaseInfo.userID)
                {
                    isRunk = true;
                }
            }

            equipBuyRankNum = 0;
            // The badge count becomes 1 only when the player appears in the ranking, has not taken
            // the award, and the ranking has ended (endRankSeconds at or below 0). Example:
            // listed, awardFlag 0, endRankSeconds 30 gives 0.
            if (isRunk && mEquipBuyRankInfo.awardFlag == 0 && mEquipBuyRankInfo.endRankSeconds <= 0)
            {
                equipBuyRankNum = 1;
            }
            if (userID.Count > 0)
            {
                // The session ID is the ranking reply's message ID, which
                // HandleEquipBuyRankUserInfo checks, and 1 asks for show info only. The
                // notifications are held back until that reply arrives.
                SendReqFormsInfoList((int)ClientMsgs.C_MsgEquipBuyRankInfo_Ret, userID, 1);
            }
            else
            {
                // With no user IDs to look up, the notifications go out right away.
                SendNotification((int)WndMsgID.WND_MSG_PROMOTIONS_TOP_SEND_ACTIVE_DATA_SUCCESSED);
                SendNotification((int)ClientMsgs.C_MsgGMTActiveList_Ret);

            }
        }
    }


    public static void SendReqEquipBuyBaseInfo()
    {
        NetManager nm = Game.GetNetManager();
        // Body-less request. Its reply goes through HandleEquipBuyRankInfo only when its error
        // number is 0.
        nm.SendProtocolToGS(null, (int)ClientMsgs.C_MsgEquipBuyBaseInfo_Req, (int)HNetType.HET_GAMESVR);
    }

    // 领取神炉基本奖励
    public static void SendReqEquipAward(uint indexID)
    {
        // indexID names which base award to claim. Success re-requests the base info.
        NGReqEquipAward info = new NGReqEquipAward();
        info.indexID = indexID;

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, info);
        NetManager nm = Game.GetNetManager();
        nm.SendProtocolToGS(ms, (int)ClientMsgs.C_MsgEquipAward_Req, (int)HNetType.HET_GAMESVR);
        ms = null;
        serializer = null;
        info = null;
    }

    public static void SendReqEquipBuyRankInfo()
    {
        NetManager nm = Game.GetNetManager();
        nm.SendProtocolToGS(null, (int)ClientMsgs.C_MsgEquipBuyRankInfo_Req, (int)HNetType.HET_GAMESVR);


    }
    public static void SendReqEquipBuyRankAward()
    {
        NetManager nm = Game.GetNetManager();
        // Body-less request. Success re-requests the ranking.
        nm.SendProtocolToGS(null, (int)ClientMsgs.C_MsgEquipBuyRankAward_Req, (int)HNetType.HET_GAMESVR);
    }


    // 神炉排行数据体现
    private void HandleEquipBuyRankUserInfo(NetEventData data)
    {
        if (data.head.uMsgErrno == 0)
        {
            NGAckRoleFormsInfo vecRoleFormsInfo = new NGAckRoleFormsInfo();
            // 模拟二进制包的完整
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);

            // 序列化
            ProtocolSerializer serialize = new ProtocolSerializer();

            // 解析序列化的协议 
            vecRoleFormsInfo = serialize.Deserialize(stream, null, typeof(NGAckRoleFormsInfo)) as NGAckRoleFormsInfo;
            // Replies carrying any other session ID are ignored here.
            if (vecRoleFormsInfo.dwSessionId ==  (int)ClientMsgs.C_MsgEquipBuyRankInfo_Ret)
            {
                // The map is rebuilt from scratch, so roles no longer in the ranking disappear.
                // With duplicate roleIds, the first entry is kept.
                mEquipBuyRankRoleInfo.Clear();
                foreach (ShowInfoWithFormsList formslist in vecRoleFormsInfo.vecShowInfoWithForms)
                {
                    if (!mEquipBuyRankRoleInfo.ContainsKey(formslist.showInfo.roleId))
                    {
                        mEquipBuyRankRoleInfo.Add(formslist.showInfo.roleId, formslist.showInfo);
                    }
                }
                SendNotification((int)WndMsgID.WND_MSG_PROMOTIONS_TOP_SEND_ACTIVE_DATA_SUCCESSED);
                SendNotification((int)ClientMsgs.C_MsgGMTActiveList_Ret);
            }
        }
    }

    // 发送的userID 请求数组
    public static void SendReqFormsInfoList(uint dwSessionId, List<RoleFormReqForms> forms, byte byShowInfoOnly = 0)
    {
        // dwSessionId travels with the request and is compared against the reply's dwSessionId in
        // HandleEquipBuyRankUserInfo. byShowInfoOnly defaults to 0.
        NGReqRoleFormsInfo info = new NGReqRoleFormsInfo();
        info.dwSessionId = dwSessionId;
        info.byShowInfoOnly = byShowInfoOnly;
        for (int i = 0; i < forms.Count; i++)
        {
            info.vecUserId.Add(forms[i]);
        }
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer serializer = new ProtocolSerializer();
        serializer.Serialize(ms, info);
        NetManager nm = Game.GetNetManager();

        nm.SendProtocolToGS(ms, (int)ClientMsgs.C_MsgNgReqRoleFormsInfo_C, (int)HNetType.HET_GAMESVR);
        info = null;
        ms = null;
        serializer = null;
    }

    /// <summary>
    /// Orders activities by their Turn value in the local ToolResult table. Example: Turn 3 and
    /// Turn 7 give -4, so the first one sorts earlier. If either row is missing, the pair counts as
    /// equal.
    /// </summary>
    private int SortActive(TopActive a, TopActive b)
    {
        ToolResult A=  DBStore.instance.getToolResult((int)a.activeID);
        ToolResult B =  DBStore.instance.getToolResult((int)b.activeID);
        if (A != null && B != null)
        {
            return A.Turn - B.Turn;
        }
        return 0;
    }

    private void HandleGetDailyLogin(NetEventData data)
    {
        // Failed replies leave mDailyLogin as it was.
        if (data.head.uMsgErrno == 0)
        {
            // 模拟二进制包的完整
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);

            // 序列化
            ProtocolSerializer serialize = new ProtocolSerializer();
            NGAckGetDailyLogin info = new NGAckGetDailyLogin();

            // 解析序列化的协议 
            info = serialize.Deserialize(stream, null, typeof(NGAckGetDailyLogin)) as NGAckGetDailyLogin;
            dailyLogin = info;
            mDailyLogin.type = info.type;
            mDailyLogin.logindays = info.logindays;
            List<DailyData> items = new List<DailyData>();
            for (int i = 0; i < info.dailyData.Count; i++)
            {
                for (int j = 0; j < info.dailyData[i].itemarray.Count; j++)
                {
                    if (info.dailyData[i].itemarray[j].id != 0)
                    {
                        items.Add(info.dailyData[i]);
                        break;
                    }
                }
            }
            // A new list replaces dailyData, so lists taken from DailyLogin earlier keep the old
            // entries.
            mDailyLogin.dailyData = new List<DailyData>(items);
            // Ascending by day number.
            mDailyLogin.dailyData.Sort(SortDaily);
            SendNotification((int)WndMsgID.WND_MSG_PROMOTIONS_TOP_SEND_ACTIVE_DATA_SUCCESSED);
            SendNotification((int)ClientMsgs.C_MsgGMTActiveList_Ret);
        }

    }

    private void HandleGetAccLogin(NetEventData data)
    {
        // Failed replies leave accLogin as it was.
        if (data.head.uMsgErrno == 0)
        {
            // 模拟二进制包的完整
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);

            // 序列化
            ProtocolSerializer serialize = new ProtocolSerializer();
            NGAckActAccCharge info = new NGAckActAccCharge();

            // 解析序列化的协议 
            info = serialize.Deserialize(stream, null, typeof(NGAckActAccCharge)) as NGAckActAccCharge;
            accLogin = new List<AckGetAccLogin>();

            for (int i = 0; i < info.rewards.Count; i++)
            {
                bool isFalse = false;
                for (int j = 0; j < info.rewards[i].ItemReward.Count; j++)
                {
                    // A tier becomes a row only if one of its reward items has a non-zero id.
                    if (info.rewards[i].ItemReward[j].id != 0)
                    {
                        isFalse = true;
                        break;
                    }
                }
                if (isFalse)
                {
                    AckGetAccLogin acc = new AckGetAccLogin();
                    acc.id = info.rewards[i].id;
                    acc.amout = info.amount;
                    acc.itemReward = new List<IdCount>(info.rewards[i].ItemReward);
                    bool mFlg = false;
                    // The loop does not stop at the first match, so when several gift records
                    // share the id, the last one's status wins.
                    for (int j = 0; j < info.gifts.Count; j++)
                    {
                        if (info.gifts[j].id == info.rewards[i].id)
                        {
                            mFlg = true;
                            acc.status = info.gifts[j].status;
                        }
                    }
                    if (!mFlg)
                    {
                        acc.status = 0;
                    }
                    acc.sum = info.rewards[i].sum;
                    accLogin.Add(acc);
                }
            }
            // Ascending by sum, the tier threshold.
            accLogin.Sort(SortAcc);
            SendNotification((int)WndMsgID.WND_MSG_PROMOTIONS_TOP_SEND_ACTIVE_DATA_SUCCESSED);
            SendNotification((int)ClientMsgs.C_MsgGMTActiveList_Ret);
        }
    }

    private void HandleGetDailyPay(NetEventData data)
    {
        // Failed replies leave dailyPay as it was.
        if (data.head.uMsgErrno == 0)
        {
            // 模拟二进制包的完整
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);

            // 序列化
            ProtocolSerializer serialize = new ProtocolSerializer();
            NGAckActAccCharge info = new NGAckActAccCharge();

            // 解析序列化的协议 
            info = serialize.Deserialize(stream, null, typeof(NGAckActAccCharge)) as NGAckActAccCharge;
            dailyPay = new List<AckGetAccLogin>();
            for (int i = 0; i < info.rewards.Count; i++)
            {
                bool isFalse = false;
                for (int j = 0; j < info.rewards[i].ItemReward.Count; j++)
                {
                    if (info.rewards[i].ItemReward[j].id != 0)
                    {
                        isFalse = true;
                        break;
                    }
                }
                if (isFalse)
                {
                    AckGetAccLogin acc = new AckGetAccLogin();
                    acc.id = info.rewards[i].id;
                    acc.amout = info.amount;
                    acc.itemReward = new List<IdCount>(info.rewards[i].ItemReward);
                    bool mFlg = false;
                    // 同一个累计id ， 会有几档充值记录
                    for (int j = 0; j < info.gifts.Count; j++)
                    {
                        if (info.gifts[j].id == info.rewards[i].id)
                        {
                            mFlg = true;
                            acc.status = info.gifts[j].status;
                        }
                    }
                    if (!mFlg)
                    {
                        acc.status = 0;
                    }
                    acc.sum = info.rewards[i].sum;
                    dailyPay.Add(acc);
                }
            }
            // Ascending by sum, the same order as the cumulative rows.
            dailyPay.Sort(SortAcc);
            SendNotification((int)WndMsgID.WND_MSG_PROMOTIONS_TOP_SEND_ACTIVE_DATA_SUCCESSED);
            SendNotification((int)ClientMsgs.C_MsgGMTActiveList_Ret);

        }
    }

    private void HandleGetLimitCharge(NetEventData data)
    {
        // Failed replies leave mChargeList as it was.
        if (data.head.uMsgErrno == 0)
        {
            // 模拟二进制包的完整
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);

            // 序列化
            ProtocolSerializer serialize = new ProtocolSerializer();
            NGAckLimitChargeList info = new NGAckLimitChargeList();

            // 解析序列化的协议 
            info = serialize.Deserialize(stream, null, typeof(NGAckLimitChargeList)) as NGAckLimitChargeList;
            mChargeList = info;
            for (int i = mChargeList.vecList.Count - 1; i >= 0; i--)
            {
                bool show = false;
                // An entry is kept only when its dwID is a key in the table that
                // Address.HRXmlVip.GetAllProvinceName returns and it has an item with a non-zero
                // id. The unbraced if covers only the inner loop, so an entry whose dwID is not a
                // key stays unshown and is removed.
                if (Address.HRXmlVip.GetAllProvinceName().ContainsKey((int)mChargeList.vecList[i].dwID))  //  表vip等级那个表的数据
                    for (int j = 0; j < mChargeList.vecList[i].PkgIdCount.Count; j++)
                    {
                        if (mChargeList.vecList[i].PkgIdCount[j].id != 0)
                        {
                            show = true;
                        }
                    }
                if (!show)
                {
                    mChargeList.vecList.Remove(mChargeList.vecList[i]);
                }
            }
            // Ascending by dwID.
            mChargeList.vecList.Sort(SortCharge);
            SendNotification((int)WndMsgID.WND_MSG_PROMOTIONS_TOP_SEND_ACTIVE_DATA_SUCCESSED);
            SendNotification((int)ClientMsgs.C_MsgGMTActiveList_Ret);
        }
    }

    private void HandleGetRecruit(NetEventData data)
    {
        // Failed replies leave mRecruit as it was.
        if (data.head.uMsgErrno == 0)
        {
            // 模拟二进制包的完整
            MemoryStream stream = new MemoryStream();
            stream.Write(data.buf, 0, data.len);
            stream.Seek(0, SeekOrigin.Begin);

            // 序列化
            ProtocolSerializer serialize = new ProtocolSerializer();
            NGAckGetRecruit info = new NGAckGetRecruit();

            // 解析序列化的协议 
            info = serialize.Deserialize(stream, null, typeof(NGAckGetRecruit)) as NGAckGetRecruit;
            mRecruit = info;
            // Walks backwards so removals do not shift the entries not yet checked. Tiers whose
            // items all have id 0 are removed.
            for (int i = mRecruit.recruitData.Count - 1; i >= 0; i--)
            {
                bool show = false;
                for (int j = 0; j < mRecruit.recruitData[i].itemarray.Count; j++)
                {
                    if (mRecruit.recruitData[i].itemarray[j].id != 0)
                    {
                        show = true;
                    }
                }
                if (!show)
                {
                    mRecruit.recruitData.Remove(mRecruit.recruitData[i]);
                }
            }
            // Ascending by unRecruitCount.
            mRecruit.recruitData.Sort(SortRecruit);

            SendNotification((int)WndMsgID.WND_MSG_PROMOTIONS_TOP_SEND_ACTIVE_DATA_SUCCESSED);
            SendNotification((int)ClientMsgs.C_MsgGMTActiveList_Ret);
        }
    }

    /// <summary>
    /// Does not check the error number itself; HandleMSG calls it only on error number 0.
    /// </summary>
    private void HandleExchangeRecord(NetEventData data)
    {
        // 模拟二进制包的完整
        MemoryStream stream = new MemoryStream();
        stream.Write(data.buf, 0, data.len);
        stream.Seek(0, SeekOrigin.Begin);

        // 序列化
        ProtocolSerializer serialize = new ProtocolSerializer();
        NGAckGetExChangeRecord info = new NGAckGetExChangeRecord();

        // 解析序列化的协议 
        info = serialize.Deserialize(stream, null, typeof(NGAckGetExChangeRecord)) as NGAckGetExChangeRecord;
        exchangeRecord = info;
        // Ascending by entry ID. CalculateExchange then counts over this list.
        exchangeRecord.items.Sort(SortExchange);

        SendNotification((int)WndMsgID.WND_MSG_PROMOTIONS_TOP_SEND_ACTIVE_DATA_SUCCESSED);
        SendNotification((int)ClientMsgs.C_MsgGMTActiveList_Ret);
    }

    private int SortCharge(PkgLimitCharge a, PkgLimitCharge b)
    {
        // The unsigned difference wraps, and the unchecked cast back to int restores the sign.
        // Example: dwID 3 and 5 give 4294967294, which casts to -2, so 3 sorts first.
        int offset = (int)(a.dwID - b.dwID);
        return offset;
    }

    private int SortAcc(AckGetAccLogin a, AckGetAccLogin b)
    {
        // Each sum is cast to int before subtracting. Example: 100 and 300 give -200, so the 100
        // tier comes first.
        int offset = (int)a.sum - (int)b.sum;
        return offset;
    }

    private int SortDaily(DailyData a, DailyData b)
    {
        // Ascending by day. Example: days 2 and 5 give -3.
        int offset = a.days - b.days;
        return offset;
    }

    private int SortByCostSum(NGTCostSumData a, NGTCostSumData b)
    {
        // Ascending by cost threshold. Both cost lists use it.
        int offset = (int)a.costsum - (int)b.costsum;
        return offset;
    }

    private int SortRecruit(RecruitData a, RecruitData b)
    {
        // Ascending by recruit count threshold.
        int offset = (int)a.unRecruitCount - (int)b.unRecruitCount;
        return offset;
    }

    private int SortExchange(STExchange a, STExchange b)
    {
        // Ascending by exchange entry ID.
        int offset = (int)a.ID - (int)b.ID;
        return offset;
    }

    // 获取每日登录奖励
    private void HandleGetDailyLoginGift(NetEventData data)
    {
        // Shared by the sign-in and cumulative gift replies. On success it requests the whole
        // activity list again, and the list handler then re-requests each kept activity's detail
        // data.
        if (data.head.uMsgErrno == 0)
        {
            SendReqGMTActiveList();
        }
    }
}
