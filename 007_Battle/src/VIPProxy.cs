/*
 * Acts as the network proxy for VIP gifts, sign-in and monthly rewards, level gifts, funds, the
 * pay switches and pay order verification, and keeps the client-side copy of their state. Each
 * Send method serializes a request with ProtocolSerializer into a MemoryStream and sends it to the
 * game server with a message id. HandleMSG routes each reply to a matching Retrun handler. On
 * error code 0 that handler deserializes data.buf, updates the fields and re-sends the same
 * notification id so the UI can refresh. Several request methods change local state before the
 * reply arrives, and they store an ItemCoinCollect that the reply handler later passes to
 * RecyclingProxy. Successful pay orders are written to a JSON file under persistentDataPath.
 * SendReqPayOpen resubmits them over HTTP, and the verification reply removes or blanks each
 * order.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using SanGuo;
using SanGuo.Protocol;
using SanGuo.DB;
using CALNEREN.Interfaces;
using UnityEngine;

/// <summary>
/// Registered with the facade under NAME. Most settings are static, so they are shared by every
/// instance and by the static helpers.
/// </summary>
public class VIPProxy : NetProxy
{
    public bool isRecvData = false;

    public int mQian = 0;   //签到的次数

    /// <summary>
    /// Per-day claim records for the current record type. The gift record reply replaces the list
    /// as a whole, and SendReqActGetGift adds or changes entries as soon as a claim is sent, before
    /// the server answers.
    /// </summary>
    public List<TRewardRecord> mListRewardRecord = new List<TRewardRecord>();
    /// <summary>
    /// Filled from sign_times in the gift record reply. For record type 1 it is compared with the
    /// number of login reward table rows to decide act1.
    /// </summary>
    public uint mRewardRecordNum  = 0;  //累计领取
    /// <summary>
    /// The record type that SendReqActGiftRecord and SendReqActGetGift put into their requests. The
    /// static SendReqActGiftRecord sets it, and each gift record reply overwrites it. When it
    /// equals 1, the record request also asks for level gift records and, in the instance overload,
    /// for fund status.
    /// </summary>
    public static byte mRewardRecordType = 0;
    public static int mMon = 0; //月卡剩余天数
    public static int mDay = 0; //份数
    public static int mMonDays = 0; //月卡购买天数

    /// <summary>
    /// Holds at most one pending icon source. A second claim sent before the first reply replaces
    /// it. The single-argument SendReqActGetGift sets it to null, so that claim's reply shows no
    /// flying icon.
    /// </summary>
    ErrorCodeWnd.ItemCoinCollect itemCoinCollect = null;                    //点击从那个坐标拿到飞的图片和坐标
    /// <summary>
    /// Computed only by SetActShow as the OR of act1 to act4.
    /// </summary>
    public bool mHaveOpenAct = false;

    public static bool mPanelRechargeSign = false;

    /// <summary>
    /// 控制提示
    /// </summary>
    public bool act1 = false;
    /// <summary>
    /// act1 is set from the sign-in records, act2 and act3 from the level gift record's nowday, and
    /// act4 from the fund rewards. The level gift and fund handlers only ever set their flags to
    /// true.
    /// </summary>
    public bool act2 = false;
    public bool act3 = false;
    public bool act4 = false;

    //帮助
    public int mMainShowId = 0;
    /// <summary>
    /// Both are written by OpenTipById just before PlayerTIPWnd opens. The one-argument overload
    /// leaves mMainShowIdNum at whatever value an earlier call left.
    /// </summary>
    public int mMainShowIdNum = 0;

    //二次确认
    public static string mConfirmationtip = null;
    /// <summary>
    /// Only OpenSecondaryConfirmation sets these two texts. The consumption confirmations leave
    /// them unchanged.
    /// </summary>
    public static string mConfirmationtext = null;

    /// <summary>
    /// Static and shared by all confirmation windows, so opening a new confirmation replaces the
    /// callbacks of the previous one. OpenOneConsumConfirmation sets only the first callback, so
    /// the second keeps whatever an earlier confirmation stored.
    /// </summary>
    public static ErrorCodeWnd.Callback updateItemCallback1 = null;
    public static ErrorCodeWnd.Callback updateItemCallback2 = null;

    public static bool BolCallBackClose = true;

    //VIP
    public static string NAME = "VIPProxy";

    /// <summary>
    /// Passes NAME to the base proxy, which is the key other code uses with Facade.RetrieveProxy.
    /// </summary>
    public VIPProxy()
        : base(NAME)
    {
    }

    /// <summary>
    /// The VIP level of the last shop purchase sent by SendShopingFrag. RetrunAckVIPShopBuyGet uses
    /// it to find which entries to update.
    /// </summary>
    int mSendGetVIPShopDatas = 0;
    /// <summary>
    /// Set from daygift in the gift list reply, and reset to 0 once the daily gift reply succeeds.
    /// </summary>
    public byte mDayGift = 0;
    /// <summary>
    /// Replaced by the gift list reply. After that, statuses change locally: a claim turns 0 into 1
    /// and anything else into 2, and a purchase turns 0 into 3 and anything else into 2.
    /// </summary>
    public List<NGTGift> mVIPDataList = new List<NGTGift>();
    /// <summary>
    /// The VIP level of the last claim or purchase request. The claim reply uses it to find the
    /// entry and formats it into the success message.
    /// </summary>
    public int mSendGetVIPDatas = 0;
    public GameObject mSendGetVIPObj = null;

    /// <summary>
    /// Recomputed after the list reply and after each claim reply. It is true when any entry at or
    /// below PlayerVIPWnd.mVIPType has status 0 or 3.
    /// </summary>
    public static bool VipGiftHaveSign = false;

    //充值开启
    public static bool IsOpenPay = false;
    /// <summary>
    /// Both flags are set by RetrunAckPayOpen. They are true only when the reply field equals 1.
    /// </summary>
    public static bool IsOpenCDKey = false;
    /// <summary>
    /// Keyed by tid. Each status reply inserts or overwrites entries and never removes them, so
    /// entries missing from a later reply keep their older values.
    /// </summary>
    public Dictionary<uint, TChargeStatus> PayStatusDic = new Dictionary<uint, TChargeStatus>();

    //VIP活动
    public static int mOpenAct = 1;
    /// <summary>
    /// Statuses of the level gift entries 1025 and 1026, which RetrunAckLevelGiftRecord takes out
    /// of mlevelgift. A status of 2 is stored as -1.
    /// </summary>
    public int mIsFirst1 = 0;
    public int mIsFirst2 = 0;

    /// <summary>
    /// Falls back to the second entry when the first is marked -1. For example, if mIsFirst1 is -1
    /// and mIsFirst2 is 1, the result is 1; if mIsFirst1 is 0, the result is 0 whatever mIsFirst2
    /// holds.
    /// </summary>
    public int mIsFirst
    {
        get
        {
            int mIsFirst = mIsFirst1;
            if (mIsFirst1 == -1)
            {
                mIsFirst = mIsFirst2;
            }
            return mIsFirst;
        }
    }
    /// <summary>
    /// mNGAckActLevelGiftRecord and mNGAckActLevelGiftRecord1 refer to the same reply object.
    /// mlevelgift is that reply's lgrecord list with the 1025 and 1026 entries removed.
    /// </summary>
    public NGAckActLevelGiftRecord mNGAckActLevelGiftRecord = null;
    public List<levelgift> mlevelgift = new List<levelgift>();
    public NGAckActLevelGiftRecord mNGAckActLevelGiftRecord1 = null;
    /// <summary>
    /// Taken from the reply's lgrecord1. SendReqGetLevelGift with type 4 updates it before the
    /// server answers.
    /// </summary>
    public List<levelgift> mlevelgift1 = new List<levelgift>();
    int gif = 0;
    int gif1 = 0;

    /// <summary>
    /// Set only from the fund status reply, where status 1 means true.
    /// </summary>
    public bool isBuyFund = false;
    /// <summary>
    /// The reply's rewards list, sorted in place by level in ascending order.
    /// </summary>
    public List<STFundReward> mListFundStatus = new List<STFundReward>();

    /// <summary>
    /// JSON object file that maps each pending pay order id to the data saved with it. An order
    /// whose verification failed stays in the file with an empty value.
    /// </summary>
    public static string mGuideFilePath = Application.persistentDataPath + "/PayListData";

    /// <summary>
    /// RetrunPayBillIdSuccess reads both fields, the name as the product name and the id as the
    /// value saved for the order. They must be set before the bill id result arrives.
    /// </summary>
    public string PayBillIdSuccessName;
    public string PayBillIdSuccessId;

    /// <summary>
    /// 兼容要多协议的情况
    /// 不会很复杂
    /// </summary>
    public override IList<int> ListMSGInterests()
    {
        // Returns the list itself, not a copy. An id must be in this list to reach HandleMSG, and
        // it must also have a branch there or it is received and ignored.
        return mListMSGInitersts;
    }
    List<int> mListMSGInitersts = new List<int>()
    {
        49666,
        49668,
        49670,
        48386,
        53766,
        53764,
        53768,
        49671,
        //充值开关验证
        55377,
        55379,
        //充值开关验证

        2097159,
        2097160,
        2097161,
        2097168,

        53770,
        53772,

        53782,
        53784,
        53786,
    };

    /// <summary>
    /// Any id outside the branches below does nothing. The 49671 check is a separate if statement
    /// and runs after the else-if chain.
    /// </summary>
    public override void HandleMSG(INotification notification)
    {
        // The as cast gives null when Body is a string, as it is for the pay order and HTTP
        // results. Those branches pass notification.Body as a string instead of data.
        NetEventData data = notification.Body as NetEventData;

        if (notification.ID == NotificationDefine.MSG_GETVIPGIFTBACK_49666)
        {
            RetrunAckGetVipGift(data);

        }
        else if (notification.ID == NotificationDefine.MSG_GETDAYVIPGIFTBACK_49668)
        {
            RetrunAckGetVipDayGift(data);
        }
        else if (notification.ID == NotificationDefine.MSG_GETVIPGIFT_49670)
        {

            RetrunAckVipGiftList(data);
        }
        else if (notification.ID == NotificationDefine.MSG_SHOPBUYBACK_48386)
        {
            RetrunAckVIPShopBuyGet(data);

        }
        else if (notification.ID == 53766)//RESGETACTGIFT  
        {
            RetrunAckActGetGift(data); 
          
        }
        else if (notification.ID == 53764)//GETACTGIFTRESULT  
        {
            RetrunAckActGiftRecord(data);
        }
        //充值开关验证

        else if (notification.ID == 55377)//充值开关
        {
            RetrunAckPayOpen(data);
        }
        else if (notification.ID == 55379)//充值状态 
        {
            RetrunAckPayStatus(data);
        }
        else if (notification.ID == 53768)//免费提前签到 
        {
            RetrunAckActPreSign(data);
        }


        else if (notification.ID == MessageTypes.MSGTYPE_PAYBILLIDSUCCESS)//下单成功 
        {
            RetrunPayBillIdSuccess(notification.Body as string);
        }
        else if (notification.ID == MessageTypes.MSGTYPE_PAYBILLIDFAIL)//下单失败 
        {
            RetrunPayBillIdFail(notification.Body as string);
        }
        else if (notification.ID == MessageTypes.MSGTYPE_VERIFICATIONBILLIDSUCCESS)//验证订单 
        {
            RetrunVerificationBillIdSuccess(notification.Body as string);
        }
        else if (notification.ID == MessageTypes.MSGTYPE_VERIFICATIONBILLIDFAIL)//验证订单   
        {
            RetrunVerificationBillIdFail(notification.Body as string);
        }

        else if (notification.ID == 53770)//领取新活动记录
        {
            RetrunAckLevelGiftRecord(data);
        }
        else if (notification.ID == 53772)//领取新活动返回
        {
            RetrunAckGetLevelGift(data);
        }

        else if (notification.ID == 53782)//基金状态
        {
            RetrunAckFundStatus(data);
        }
        else if (notification.ID == 53784)//购买基金返回
        {
            RetrunAckBuyFund(data);
        }
        else if (notification.ID == 53786)//领取基金奖励返回
        {
            RetrunAckFundReward(data);
        }


        // On success, the header's uMsgParams1 is looked up in Address.HRXmlVip.allProvinceName.
        // The payment is reported with sendPayment only when that key exists.
        if ((notification.ID == 49671))    //充值成功调用统计
        {
            if (data.head.uMsgErrno == 0)
            {
                uint aa = data.head.uMsgParams1;
                if (Address.HRXmlVip.allProvinceName.ContainsKey((int)aa))
                {
                    Pay pay = Address.HRXmlVip.allProvinceName[(int)aa];
                    //交易编号 orderId
                    //订单总金额 amount
                    ////支付币种 currency
                    Partytrack.sendPayment(aa.ToString(), 1, "USD", pay.Paynull);
                }
            }
        }
    }

    /// <summary>
    /// 领取 day:第几天
    /// </summary>
    public void SendReqActGetGift(byte day)
    {
        // Always adds a new record for day with default fields, even when that day already has
        // one, and does not check the record type.
        NGReqActGetGift _NGReqGetGift = new NGReqActGetGift();
        _NGReqGetGift.type = mRewardRecordType;
        _NGReqGetGift.day = day;
        MemoryStream upData = new MemoryStream();
        ProtocolSerializer ps = new ProtocolSerializer();
        ps.Serialize(upData, _NGReqGetGift);

        // Setting this to null makes RetrunAckActGetGift skip the flying icon for this claim.
        itemCoinCollect = null;
        TRewardRecord record = new TRewardRecord();
        record.day = day;
        mListRewardRecord.Add(record);

        //发送协议给gs
        Game.GetNetManager().SendProtocolToGS(upData, 53765, 4);

        upData = null;
        ps = null;
        _NGReqGetGift = null;
    }

    /// <summary>
    /// 领取 day:第几天，带飞行图标
    /// </summary>
    public void SendReqActGetGift(byte day, ErrorCodeWnd.ItemCoinCollect itemCoinCollect1)
    {
        // Only one claim's icon is kept, and the reply handler hands it to RecyclingProxy.
        itemCoinCollect = itemCoinCollect1;
        NGReqActGetGift _NGReqGetGift = new NGReqActGetGift();
        _NGReqGetGift.type = mRewardRecordType;
        _NGReqGetGift.day = day;
        MemoryStream upData = new MemoryStream();
        ProtocolSerializer ps = new ProtocolSerializer();
        ps.Serialize(upData, _NGReqGetGift);

        TRewardRecord record = new TRewardRecord();
        record.day = day;
        record.status = 1;

        bool found = false;
        for (int i = 0; i < mListRewardRecord.Count; i++)
        {
            // The match also requires mRewardRecordType == 0. For any other type no record
            // matches, so a new record with status 1 is added. For example, with type 0 and an
            // existing day-3 record at status 1, claiming day 3 raises it to 2.
            if (mListRewardRecord[i].day == record.day && mRewardRecordType == 0)
            {
                mListRewardRecord[i].status++;
                found = true;
                break;
            }
        }
        if (!found)
        {
            mListRewardRecord.Add(record);
        }

        //发送协议给gs
        Game.GetNetManager().SendProtocolToGS(upData, 53765, 4);

        upData = null;
        ps = null;
        _NGReqGetGift = null;
    }

    //领取成长资助返回

    /// <summary>
    /// 领取返回
    /// </summary>
    void RetrunAckActGetGift(NetEventData data)
    {
        // Errors are only logged. No notification is sent, and the local records already changed
        // by SendReqActGetGift stay as they are.
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                // Re-sends 53766 for listeners before starting the icon effect.
                SendNotification(53766);

                RecyclingProxy rp = Facade.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
                if (rp != null && itemCoinCollect != null)
                {
                    rp.SetFlyGift(itemCoinCollect);
                }
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }

    /// <summary>
    /// type 0经验  1铜钱
    /// </summary>
    public static void SendReqActGiftRecord(byte sign)
    {
        // Stored statically, so the reply handler and later claims use this type. With sign 1 the
        // two level gift record requests go out before this request is sent.
        mRewardRecordType = sign;
        NGReqActGiftRecord _NGReqGetGift = new NGReqActGiftRecord();
        _NGReqGetGift.type = mRewardRecordType;
        MemoryStream upData = new MemoryStream();
        ProtocolSerializer ps = new ProtocolSerializer();
        ps.Serialize(upData, _NGReqGetGift);

        //新增加功能 发送 成长基金，平台基金
        if (sign == 1)
        {

            SendReqLevelGiftRecord(2);
            SendReqLevelGiftRecord(3);
        }

        //发送协议给gs
        Game.GetNetManager().SendProtocolToGS(upData, 53763, 4);

        upData = null;
        ps = null;
        _NGReqGetGift = null;
    }


    /// <summary>
    /// 月领取
    /// </summary>
    public void SendReqActGiftRecord()
    {
        // Uses whatever mRewardRecordType last held. Unlike the static overload, type 1 also
        // requests the fund status.
        NGReqActGiftRecord _NGReqGetGift = new NGReqActGiftRecord();
        _NGReqGetGift.type = mRewardRecordType;
        MemoryStream upData = new MemoryStream();
        ProtocolSerializer ps = new ProtocolSerializer();
        ps.Serialize(upData, _NGReqGetGift);


        //新增加功能 发送 成长基金，平台基金
        if (mRewardRecordType == 1)
        {
            SendReqLevelGiftRecord(2);
            SendReqLevelGiftRecord(3);
            SendReqFundStatus();
        }

        //发送协议给gs
        Game.GetNetManager().SendProtocolToGS(upData, 53763, 4);

        upData = null;
        ps = null;
        _NGReqGetGift = null;
    }

    /// <summary>
    /// Handles the reply to both record request overloads.
    /// </summary>
    void RetrunAckActGiftRecord(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                NGAckActGiftRecord _NGAckActGiftRecord = new NGAckActGiftRecord();
                MemoryStream ms = new MemoryStream();
                //把返回协议 的数据部分 写到 内存流
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);
                //传递到专门生成类的方法
                ProtocolSerializer ps = new ProtocolSerializer();
                _NGAckActGiftRecord = (NGAckActGiftRecord)ps.Deserialize(ms, null, typeof(NGAckActGiftRecord));

                // The reply's type overwrites the static type and decides which branch below runs.
                mRewardRecordType = _NGAckActGiftRecord.type;
                mRewardRecordNum = _NGAckActGiftRecord.sign_times;
                // Clear empties the old list object before the reference is replaced, so any other
                // code still holding the old list sees it empty.
                mListRewardRecord.Clear();

                mListRewardRecord = _NGAckActGiftRecord.sign;

                mDay = (int)_NGAckActGiftRecord.Day;

                if (mRewardRecordType == 1)
                {
                    // Copies the login reward table values only to count its rows.
                    List<LoginActReward> actList = new List<LoginActReward>();
                    foreach (LoginActReward item in DBStore.instance.LoginActRewardDic().Values)
                    {
                        actList.Add(item);
                    }

                    // Example with 7 table rows: 5 records gives act1 true; 7 records with
                    // sign_times 8 gives false, because 7 < 7 and 8 <= 7 are both false.
                    if (mListRewardRecord.Count < actList.Count || mRewardRecordNum <= actList.Count)
                    {
                        act1 = true;
                    }
                    else
                    {
                        act1 = false;
                    }
                    SetActShow();
                }
                else
                {
                    // Any type other than 1 updates the monthly card fields and the sign count.
                    // This is where mQian is brought back in line with the server.
                    mMon = (int)_NGAckActGiftRecord.Mon;
                    mMonDays = (int)_NGAckActGiftRecord.Days;
                    mQian = (int)_NGAckActGiftRecord.qian;

                }

                // The fund status reply also sends 53764, so its listeners refresh after either
                // reply.
                SendNotification(53764);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }

    /// <summary>
    /// act1 to act4 are set by different replies, so each of those handlers calls this after
    /// changing its flag.
    /// </summary>
    void SetActShow()
    {
        if (!act1 && !act2 && !act3 && !act4)
        {
            mHaveOpenAct = false;
        }
        else
        {
            mHaveOpenAct = true;
        }
    }

    //帮助
    public void OpenTipById(int id)
    {
        // PlayerTIPWnd opens at MaxLayer with null data, so the id is passed only through
        // mMainShowId.
        mMainShowId = id;
        Game.GetUIManager().OpenWnd(PlayerTIPWnd.NAME, true, true, null, EUILayer.MaxLayer);
    }

    /// <summary>
    /// 带提示数字的
    /// </summary>
    /// <param name="id">提示 id</param>
    public void OpenTipById(int id, int num)
    {
        mMainShowId = id;
        mMainShowIdNum = num;
        Game.GetUIManager().OpenWnd(PlayerTIPWnd.NAME, true, true, null, EUILayer.MaxLayer);
    }

    /// <summary>
    /// 二次确认
    /// </summary>
    public static void OpenSecondaryConfirmation(string tip, string text, ErrorCodeWnd.Callback yesClick, ErrorCodeWnd.Callback NoClick, bool bol)
    {
        // The texts, callbacks and close flag are stored in statics before the window opens with
        // null data. Only the most recent confirmation's values are kept.
        mConfirmationtip = tip;
        mConfirmationtext = text;
        updateItemCallback1 = yesClick;
        updateItemCallback2 = NoClick;
        BolCallBackClose = bol;
        Game.GetUIManager().OpenWnd(PlayerTIPConfirmationWnd.NAME, true, true, null, EUILayer.MaxLayer);
    }

    /// <summary>
    /// 消耗确认
    /// </summary>
    public static void OpenConsumConfirmation(TipsConsumWnd.TipsConsumData data, ErrorCodeWnd.Callback yesClick, ErrorCodeWnd.Callback NoClick)
    {
        // Passes data straight to TipsConsumWnd and stores both callbacks for WhenClickYes and
        // WhenClickNo.
        updateItemCallback1 = yesClick;
        updateItemCallback2 = NoClick;
        Game.GetUIManager().OpenWnd(TipsConsumWnd.NAME, true, true, data, EUILayer.MaxLayer);
    }

    public static void OpenOneConsumConfirmation(TipsConsumWnd.TipsConsumData data, ErrorCodeWnd.Callback yesClick)
    {
        updateItemCallback1 = yesClick;
        Game.GetUIManager().OpenWnd(TipsConsumWnd.NAME, true, true, data, EUILayer.MaxLayer);
    }

    /// <summary>
    /// Calls the stored callback if there is one. It does not clear it, so the callback stays until
    /// another confirmation replaces it.
    /// </summary>
    public void WhenClickYes()
    {
        if (updateItemCallback1 != null)
        {
            updateItemCallback1();
        }
    }

    public void WhenClickNo()
    {
        if (updateItemCallback2 != null)
        {
            updateItemCallback2();
        }

    }

    /// <summary>
    /// Updates only the first entry whose level equals mSendGetVIPDatas: status 0 becomes 1, and
    /// any other status becomes 2. For example, a level-3 entry at status 3 after a purchase
    /// becomes 2 when claimed.
    /// </summary>
    public void RetrunAckGetVipGift(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                for (int i = 0; i < mVIPDataList.Count; i++)
                {
                    if (mVIPDataList[i].level == mSendGetVIPDatas)
                    {
                        if (mVIPDataList[i].status == 0)
                        {
                            mVIPDataList[i].status = 1;
                        }
                        else
                        {
                            mVIPDataList[i].status = 2;
                        }
                        break;
                    }
                }

                // Recomputed using PlayerVIPWnd.mVIPType, which SendVIPDatas sets before the list
                // is requested.
                VipGiftHaveSign = false;
                for (int i = 0; i < mVIPDataList.Count; i++)
                {
                    if (PlayerVIPWnd.mVIPType >= mVIPDataList[i].level)
                    {
                        if (mVIPDataList[i].status == 3 || mVIPDataList[i].status == 0)
                        {
                            VipGiftHaveSign = true;
                        }
                    }
                }

                // Sends notification 1114117 with the VipError10000001 text formatted with the
                // claimed level, then re-sends 49666.
                Facade.SendNotification(1114117, string.Format(Game.GetLanguageByKey("VipError10000001"), mSendGetVIPDatas));
                SendNotification(49666);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }

    public void RetrunAckGetVipDayGift(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                // The message uses the player's VIP level, not the level passed to
                // SendGetDayVIPDatas.
                Facade.SendNotification(1114117, string.Format(Game.GetLanguageByKey("VipError10000003"), PlayerVIPWnd.mVIPType));

                // Clearing mDayGift marks the daily gift as taken for the UI that handles 49668.
                mDayGift = 0;
                SendNotification(49668);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }

    //领取VIP礼包信息返回
    void RetrunAckVipGiftList(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                // The gift list comes from the reply field named len, and the whole list is
                // replaced.
                NGAckGetVitGiftListAck _NGAckGetVitGiftListAck = new NGAckGetVitGiftListAck();
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer ps = new ProtocolSerializer();
                _NGAckGetVitGiftListAck = (NGAckGetVitGiftListAck)ps.Deserialize(ms, null, typeof(NGAckGetVitGiftListAck));

                mVIPDataList.Clear();
                mVIPDataList = _NGAckGetVitGiftListAck.len;

                mDayGift = _NGAckGetVitGiftListAck.daygift;

                InitMsgData();

                VipGiftHaveSign = false;
                for (int i = 0; i < mVIPDataList.Count; i++)
                {
                    if (PlayerVIPWnd.mVIPType >= mVIPDataList[i].level)
                    {
                        if (mVIPDataList[i].status == 3 || mVIPDataList[i].status == 0)
                        {
                            VipGiftHaveSign = true;
                        }
                    }
                }

                SendNotification(49670);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }

    /// <summary>
    /// Unlike the claim reply, this updates every entry at the purchased level, and failures are
    /// neither logged nor sent as notifications.
    /// </summary>
    public void RetrunAckVIPShopBuyGet(NetEventData data)
    {

        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {

                for (int i = 0; i < mVIPDataList.Count; i++)
                {
                    if (mVIPDataList[i].level == mSendGetVIPShopDatas)
                    {
                        if (mVIPDataList[i].status == 0)
                        {
                            mVIPDataList[i].status = 3;
                        }
                        else
                        {
                            mVIPDataList[i].status = 2;
                        }
                    }
                }
                SendNotification(48386);
            }
        }
    }

    /// <summary>
    /// lvl:VIP等级,RewardLvl:立即领取
    /// </summary>
    public void SendShopingFrag(int lv, GameObject obj)
    {
        // Both level fields are set, so the purchase reply and any later claim reply use lv.
        mSendGetVIPDatas = lv;
        mSendGetVIPObj = obj;

        NGReqShoping _NGReqShoping = new NGReqShoping();
        //发送服务器
        //VIP等级
        mSendGetVIPShopDatas = lv;

        _NGReqShoping.nShopType = 1;

        // Collects the items in shop 1 whose ID is some VipGift row's ShopID. The nested loop runs
        // over the shop table times the VIP gift table.
        Dictionary<int, Shopitem> allshop = DBStore.instance.ShopitemDic();
        List<Shopitem> shoplist = new List<Shopitem>();
        shoplist.Clear();
        List<VipGift> viplist = new List<VipGift>();
        foreach (VipGift item in DBStore.instance.VipGiftDic().Values)
        {
            viplist.Add(item);
        }

        //把 商城表中vip的卖出规格 找出来
        foreach (Shopitem item in allshop.Values)
        {
            for (int i = 0; i < viplist.Count; i++)
            {
                if (item.ShopID == 1 && viplist[i].ShopID == item.ID)
                {
                    shoplist.Add(item);
                    break;
                }
            }
        }

        for (int i = 0; i < shoplist.Count; i++)
        {
            // Limit must have at least two entries, and its second one is compared with lv. If no
            // item matches, the request still goes out with the default item id and buy count.
            if (shoplist[i].Limit[1] == lv)
            {
                _NGReqShoping.unItemID = (uint)shoplist[i].ShopItemID;

                _NGReqShoping.nBuyCount = 1;
                break;
            }
        }

        MemoryStream upData = new MemoryStream();
        ProtocolSerializer ps = new ProtocolSerializer();
        ps.Serialize(upData, _NGReqShoping);
        //发送状态

        Game.GetNetManager().SendProtocolToGS(upData, 48385, 4);

        upData = null;
        ps = null;
        _NGReqShoping = null;
    }

    void InitMsgData()
    {
    }

    /// <summary>
    /// Forwards the icon data as notification 1114119. The reply handlers call this method on
    /// RecyclingProxy through rp.SetFlyGift.
    /// </summary>
    public void SetFlyGift(ErrorCodeWnd.ItemCoinCollect dat)
    {
        SendNotification(1114119, dat);
    }

    /// <summary>
    /// The level is kept so RetrunAckGetVipGift can find the entry and format the message.
    /// </summary>
    public void SendGetVIPDatas(int lv, GameObject obj)
    {
        mSendGetVIPDatas = lv;
        mSendGetVIPObj = obj;

        NGReqGetVipGift _NGReqGetVipGift = new NGReqGetVipGift();
        _NGReqGetVipGift.level = (uint)lv;
        MemoryStream upData = new MemoryStream();
        ProtocolSerializer ps = new ProtocolSerializer();
        ps.Serialize(upData, _NGReqGetVipGift);

        Game.GetNetManager().SendProtocolToGS(upData, 49665, 4);

        upData = null;
        ps = null;
        _NGReqGetVipGift = null;
    }

    /// <summary>
    /// The request body is an empty serialized NGAckGetVipDayGiftAck sent as 49667. lv and obj are
    /// still stored in the shared fields.
    /// </summary>
    public void SendGetDayVIPDatas(int lv, GameObject obj)
    {
        mSendGetVIPDatas = lv;
        mSendGetVIPObj = obj;

        NGAckGetVipDayGiftAck _NGAckGetVipDayGiftAck = new NGAckGetVipDayGiftAck();
        MemoryStream upData = new MemoryStream();
        ProtocolSerializer ps = new ProtocolSerializer();
        ps.Serialize(upData, _NGAckGetVipDayGiftAck);

        Game.GetNetManager().SendProtocolToGS(upData, 49667, 4);

        upData = null;
        ps = null;
        _NGAckGetVipDayGiftAck = null;
    }

    /// <summary>
    /// Copies the player's current VIP level into PlayerVIPWnd.mVIPType before the request, so the
    /// list reply computes VipGiftHaveSign against the current level. The request has no body.
    /// </summary>
    public void SendVIPDatas()
    {
        PlayerProxy mPlayerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo playerBaseInfo = mPlayerProxy.playerBaseInfo;
        PlayerVIPWnd.mVIPType = playerBaseInfo.vipLevel;

        Game.GetNetManager().SendProtocolToGS(null, 49669, 4);
    }

    /// <summary>
    /// 发送充值开关
    /// </summary>
    public static void SendReqPayOpen()
    {
        // Pending local orders are submitted for verification first, and then the pay switch
        // status is requested.
        VerificationPayBill();
        Game.GetNetManager().SendProtocolToGS(null, 55376, 4);
    }
    void RetrunAckPayOpen(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                NGAckPayOpen _NGAckPayOpen = new NGAckPayOpen();
                MemoryStream ms = new MemoryStream();
                //把返回协议 的数据部分 写到 内存流
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);
                //传递到专门生成类的方法
                ProtocolSerializer ps = new ProtocolSerializer();
                _NGAckPayOpen = (NGAckPayOpen)ps.Deserialize(ms, null, typeof(NGAckPayOpen));
                if (_NGAckPayOpen.status == 1)
                {
                    IsOpenPay = true;
                }
                else
                {
                    IsOpenPay = false;
                }
                if (_NGAckPayOpen.cdkystatus == 1)
                {
                    IsOpenCDKey = true;
                }
                else
                {
                    IsOpenCDKey = false;
                }

                SendNotification(55377);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }

    /// <summary>
    /// 请求充值状态
    /// </summary>
    public void SendReqPayStatus()
    {
        Game.GetNetManager().SendProtocolToGS(null, 55378, 4);
    }
    void RetrunAckPayStatus(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                NGAckPayStatus _NGAckPayStatus = new NGAckPayStatus();
                MemoryStream ms = new MemoryStream();
                //把返回协议 的数据部分 写到 内存流
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);
                //传递到专门生成类的方法
                ProtocolSerializer ps = new ProtocolSerializer();
                _NGAckPayStatus = (NGAckPayStatus)ps.Deserialize(ms, null, typeof(NGAckPayStatus));
                for (int i = 0; i < _NGAckPayStatus.data.Count; i++)
                {
                    // Inserts or overwrites by tid. Duplicate tids in one reply keep the last one.
                    PayStatusDic[_NGAckPayStatus.data[i].tid] = _NGAckPayStatus.data[i];
                }

                SendNotification(55379);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }

    /// <summary>
    /// Returns the count of the first VIPBASE_BUYSIGNREWARDNUM privilege for the player's current
    /// VIP level.
    /// </summary>
    public int mGetActPreSign()
    {   
        PlayerProxy _PlayerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
        PlayerBaseInfo _PlayerBaseInfo = _PlayerProxy.playerBaseInfo;
        int vipLv = _PlayerBaseInfo.vipLevel;
        // This throws if the table has no row for the player's VIP level. If the row exists but
        // lacks VIPBASE_BUYSIGNREWARDNUM, it warns and returns 0.
        List<IDCount> id = DBStore.instance.VipCountDic()[vipLv].Privilege;
        for (int i = 0; i < id.Count; i++)
        {
            if (id[i].id == (int)VipBase.EnumKeys.VIPBASE_BUYSIGNREWARDNUM)
            {
                return id[i].count;
            }
        }
        Debug.LogWarning("配表异常！");
        return 0;

    }

    /// <summary>
    /// 请求免费提前签到
    /// </summary>
    public void SendReqActPreSign()
    {
        // mQian is raised before the request is sent. It is later replaced by the server's qian
        // value when a gift record reply of a type other than 1 arrives.
        mQian++;
        Game.GetNetManager().SendProtocolToGS(null, 53767, 4);
    }


    /// <summary>
    /// A successful reply changes no state here.
    /// </summary>
    void RetrunAckActPreSign(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                //免费提前签到成功
            }
        }
    }

    /// <summary>
    /// 成长基金UI
    /// 签到、头像框、VIP礼包共
    /// </summary>
    public static void SendReqLevelGiftRecord(int type)
    {
        // Static, so the static SendReqActGiftRecord can call it. It is called with types 2 and 3
        // from the record requests, and with type 2 after order verification succeeds.
        NGReqActLevelGiftRecord _NGReqGetGift = new NGReqActLevelGiftRecord();
        _NGReqGetGift.type = (byte)type;
        MemoryStream upData = new MemoryStream();
        ProtocolSerializer ps = new ProtocolSerializer();
        ps.Serialize(upData, _NGReqGetGift);
        //发送协议给gs
        Game.GetNetManager().SendProtocolToGS(upData, 53769, 4);

        upData = null;
        ps = null;
        _NGReqGetGift = null;
    }
    /// <summary>
    /// Each 53770 reply overwrites mlevelgift, mlevelgift1 and both record fields, so the reply
    /// that arrives last decides their values.
    /// </summary>
    void RetrunAckLevelGiftRecord(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {

                NGAckActLevelGiftRecord _NGAckActGiftRecord = new NGAckActLevelGiftRecord();
                MemoryStream ms = new MemoryStream();
                //把返回协议 的数据部分 写到 内存流
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);
                //传递到专门生成类的方法
                ProtocolSerializer ps = new ProtocolSerializer();
                _NGAckActGiftRecord = (NGAckActLevelGiftRecord)ps.Deserialize(ms, null, typeof(NGAckActLevelGiftRecord));
                mNGAckActLevelGiftRecord = _NGAckActGiftRecord;
                mlevelgift = _NGAckActGiftRecord.lgrecord;


                // Only mIsFirst1 is reset to 0 first. If entry 1026 is missing from the reply,
                // mIsFirst2 keeps its previous value.
                mIsFirst1 = 0;
                for (int i = 0; i < mlevelgift.Count; i++)
                {
                    if (mlevelgift[i].level == 1025)
                    {
                        mIsFirst1 = mlevelgift[i].status;
                        if (mIsFirst1 == 2)
                        {
                            mIsFirst1 = -1;
                        }
                        // mlevelgift is the reply's own lgrecord list, so removing the entry also
                        // removes it from mNGAckActLevelGiftRecord.lgrecord.
                        mlevelgift.Remove(mlevelgift[i]);
                        break;
                    }
                }

                for (int i = 0; i < mlevelgift.Count; i++)
                {
                    if (mlevelgift[i].level == 1026)
                    {
                        mIsFirst2 = mlevelgift[i].status;
                        if (mIsFirst2 == 2)
                        {
                            mIsFirst2 = -1;
                        }
                        mlevelgift.Remove(mlevelgift[i]);
                        break;
                    }
                }

                mNGAckActLevelGiftRecord1 = _NGAckActGiftRecord;
                mlevelgift1 = _NGAckActGiftRecord.lgrecord1;

                // act2 and act3 turn true while nowday has not passed the Value of ActivityBaseDic
                // rows 5 and 6. This handler never sets them back to false.
                if (_NGAckActGiftRecord.nowday <= DBStore.instance.ActivityBaseDic()[5].Value)
                {
                    act2 = true;
                }
                if (_NGAckActGiftRecord.nowday <= DBStore.instance.ActivityBaseDic()[6].Value)
                {
                    act3 = true;
                }


                SetActShow();

                // Sends 53770 for the level gift view and then 1179650.
                SendNotification(53770);
                SendNotification(1179650);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }


    /// <summary>
    /// Updates local state before the request is sent. Type 3 raises the status of every mlevelgift
    /// entry at level lv. Type 4 does the same in mlevelgift1. Type 2 marks entries 1025 and 1026
    /// as 2 and sets the matching mIsFirst field to -1. Any other type changes nothing locally.
    /// </summary>
    public void SendReqGetLevelGift(int type,int lv, ErrorCodeWnd.ItemCoinCollect itemCoinCollect1)
    {
        itemCoinCollect = itemCoinCollect1;
        NGReqActGetLevelGift _NGReqGetGift = new NGReqActGetLevelGift();
        _NGReqGetGift.type = (ushort)type;

        // type and lv are cast to ushort, so they must fit in 16 bits.
        _NGReqGetGift.Index = (ushort)lv;
        MemoryStream upData = new MemoryStream();
        ProtocolSerializer ps = new ProtocolSerializer();
        ps.Serialize(upData, _NGReqGetGift);

        if (type == 3)
        {
            for (int i = 0; i < mlevelgift.Count; i++)
            {
                if (mlevelgift[i].level == lv)
                {
                    mlevelgift[i].status++;
                }
            }
        }
        else if (type == 4)
        {
            for (int i = 0; i < mlevelgift1.Count; i++)
            {
                if (mlevelgift1[i].level == lv)
                {
                    mlevelgift1[i].status++;
                }
            }
        }
        else if (type == 2)
        {
            for (int i = 0; i < mlevelgift.Count; i++)
            {
                if (mlevelgift[i].level == 1025)
                {
                    mlevelgift[i].status = 2;
                }
                if (mlevelgift[i].level == 1026)
                {
                    mlevelgift[i].status = 2;
                }
            }

            if (lv == 1025)
            {
                mIsFirst1 = -1;
            }
            else if (lv == 1026)
            {
                mIsFirst2 = -1;
            }
        }

        Game.GetNetManager().SendProtocolToGS(upData, 53771, 4);

        upData = null;
        ps = null;
        _NGReqGetGift = null;
    }

    /// <summary>
    /// 领取返回
    /// </summary>
    void RetrunAckGetLevelGift(NetEventData data)
    {
        // Same pattern as RetrunAckActGetGift: on success it re-sends the id and then plays the
        // stored icon. It also logs when data is null.
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                SendNotification(53772);
                RecyclingProxy rp = Facade.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
                if (rp != null && itemCoinCollect != null)
                {
                    rp.SetFlyGift(itemCoinCollect);
                }
            }
            else
            {
                Debug.LogWarning(data.head.uMsgErrno);//失败：
            }
        }
        else
        {
            Debug.LogWarning("Error");
        }
    }
    /// <summary>
    /// Returns b compared with a, which sorts in ascending level order when used with List.Sort.
    /// </summary>
    int CompareList(STFundReward b, STFundReward a)
    {
        return b.level.CompareTo(a.level);
    }
    public static void SendReqFundStatus()
    {
        Game.GetNetManager().SendProtocolToGS(null, 53781, 4);
    }

    void RetrunAckFundStatus(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                NGAckFundStatus _NGAckFundStatus = new NGAckFundStatus();
                MemoryStream ms = new MemoryStream();
                //把返回协议 的数据部分 写到 内存流
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);
                //传递到专门生成类的方法
                ProtocolSerializer ps = new ProtocolSerializer();
                _NGAckFundStatus = (NGAckFundStatus)ps.Deserialize(ms, null, typeof(NGAckFundStatus));
                // Only status 1 marks the fund as bought.
                if (_NGAckFundStatus.status == 1)
                {
                    isBuyFund = true;
                }
                else
                {
                    isBuyFund = false;
                }

                mListFundStatus = _NGAckFundStatus.rewards;
                // Any reward with status 0 or 1 sets act4. This never sets act4 back to false.
                for (int i = 0; i < _NGAckFundStatus.rewards.Count; i++)
                {
                    if (_NGAckFundStatus.rewards[i].status == 0 || _NGAckFundStatus.rewards[i].status == 1)//未领取||可领取
                    {
                        act4 = true;
                    }
                }

                // Sorting changes the reply's own rewards list, because mListFundStatus refers to
                // it.
                mListFundStatus.Sort(CompareList);
                SetActShow();
                SendNotification(53764);
            }
            else
            {
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }

    public static void SendReqBuyFund()
    {
        Game.GetNetManager().SendProtocolToGS(null, 53783, 4);
    }

    void RetrunAckBuyFund(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                // After a purchase the fund status is requested again instead of being updated
                // locally, and then notification 1114117 shows the Code1000004 text.
                SendReqFundStatus();
                Facade.SendNotification(1114117, Game.GetLanguageByKey("Code1000004"));
            }
        }
    }
    public void SendReqFundReward(int level, ErrorCodeWnd.ItemCoinCollect itemCoinCollect1)
    //NGReqGetFundReward
    {
        itemCoinCollect = itemCoinCollect1;
        NGReqGetFundReward _NGReqGetGift = new NGReqGetFundReward();
        // level must fit in a byte, because the cast keeps only the low 8 bits (300 becomes 44).
        _NGReqGetGift.level = (byte)level;
        MemoryStream upData = new MemoryStream();
        ProtocolSerializer ps = new ProtocolSerializer();
        ps.Serialize(upData, _NGReqGetGift);
        Game.GetNetManager().SendProtocolToGS(upData, 53785, 4);

        upData = null;
        ps = null;
        _NGReqGetGift = null;
    }

    /// <summary>
    /// 领取返回
    /// </summary>
    void RetrunAckFundReward(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                // The status is requested again, so act4 and the reward list come from the next
                // fund status reply.
                SendReqFundStatus();

                RecyclingProxy rp = Facade.RetrieveProxy(RecyclingProxy.NAME) as RecyclingProxy;
                if (rp != null && itemCoinCollect != null)
                {
                    rp.SetFlyGift(itemCoinCollect);
                }
            }
        }
    }

    void RetrunPayBillIdSuccess(string str)
    {
        // Text that does not parse as JSON makes the method return without a message. ret is read
        // with int.Parse on its string form, and orderid and amount must be strings because of the
        // casts.
        Hashtable ht = (Hashtable)MiniJSON.jsonDecode(str);
        Debug.Log("LKTest Success = " + str + "//购买的商品名称" + PayBillIdSuccessName);
        int ret = 0;
        string orderid = null;
        string amount = null;
        if (null == ht)
        {
            return;
        }
        if (ht.ContainsKey("ret"))
        {
            ret = int.Parse(ht["ret"].ToString());
        }
        if (ht.ContainsKey("orderid"))
        {
            orderid = (string)ht["orderid"];
        }
        if (ht.ContainsKey("amount"))
        {
            amount = (string)ht["amount"];
        }

        // A missing or empty order id or amount shows the generic failure text, with ret in
        // brackets when it is non-zero. For example, {"ret":5} shows the text followed by [5].
        if (string.IsNullOrEmpty(orderid) || string.IsNullOrEmpty(amount))
        {
            if (ret != 0)
            {
                Facade.SendNotification(1114117, Game.GetLanguageByKey("TelmeLio1015034") + "[" + ret + "]");
            }
            else
            {
                Facade.SendNotification(1114117, Game.GetLanguageByKey("TelmeLio1015034"));
            }
            return;
        }

        PlayerProxy pp = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo playerBaseInfo = pp.playerBaseInfo;

        if (ret == 0)
        {
            // The order is written to disk before the SDK payment starts, so VerificationPayBill
            // can resubmit it later. For example, {"ret":0,"orderid":"A1","amount":"6"} saves A1
            // with PayBillIdSuccessId and pays "6".
            SavePayBillToLocal(orderid, PayBillIdSuccessId);
            // The arguments are amount, order id, product name, the player's userID, the selected
            // server, PayBillIdSuccessId and an empty string.
            Game.GetSDKProxy().PayWithAmount(amount, orderid, PayBillIdSuccessName, playerBaseInfo.userID.ToString(), LoginWnd.selectedServer.ToString(), PayBillIdSuccessId, string.Empty);
        }
        else
        {
            Facade.SendNotification(1114117, Game.GetLanguageByKey("TelmeLio1015034") + "[" + ret + "]");
        }
    }

    void RetrunPayBillIdFail(string str)
    {
        Debug.Log("LKTest Fail = " + str);
        // Any failure of the bill id request shows the same generic failure text.
        Facade.SendNotification(1114117, Game.GetLanguageByKey("TelmeLio1015034"));
    }

    void RetrunVerificationBillIdSuccess(string str)
    {
        Hashtable ht = (Hashtable)MiniJSON.jsonDecode(str);
        Debug.Log("LKTest Success = " + str);

        int ret = 0;
        if (null == ht)
        {
            return;
        }
        if (ht.ContainsKey("ret"))
        {
            ret = int.Parse(ht["ret"].ToString());
        }

        // Only when ret is 0 is each order's result applied. For example, orders {"A1":0,"B2":3}
        // removes A1 from the file and keeps B2 with an empty value.
        if (ret == 0)
        {
            if (ht.ContainsKey("orders"))
            {
                Hashtable orders = (Hashtable)ht["orders"];
                foreach (string key in orders.Keys)
                {
                    int orderret = int.Parse(orders[key].ToString());
                    //订单验证成功
                    if (orderret == 0)
                    {
                        DeleteLocalPayBillKey(key);
                    }
                    else
                    {
                        DeleteLocalPayBillKeyData(key);
                    }
                }
            }

            // After verification the type 2 level gift record is requested again.
            SendReqLevelGiftRecord(2);

            Debug.Log("充值成功");
        }
        else
        {
            Debug.Log("正在验证订单");
        }
    }
    void RetrunVerificationBillIdFail(string str)
    {
        Hashtable ht = (Hashtable)MiniJSON.jsonDecode(str);
        Debug.Log("LKTest Fail = " + str);

        int ret = 0;
        if (null != ht && ht.ContainsKey("ret"))
        {
            ret = int.Parse(ht["ret"].ToString());
        }
    }


    /// <summary>
    /// 对漏掉的订单重新发送验收
    /// 构造http请求
    /// </summary>
    public static void VerificationPayBill()
    {
        // Sends the whole stored table, including blanked entries, as JSON in the orderid field
        // together with the SDK channel. The result comes back through the
        // MSGTYPE_VERIFICATIONBILLID success and fail notifications that HandleMSG handles.
        Hashtable ht = GetLocalPayBill();

        if (ht != null && ht.Count > 0)
        {
            Debug.Log("发现未完成订单 开始验证 ");
            WWWForm form = new WWWForm();
            form.AddField("channel", SDKProxy.GetSDKChannel());
            form.AddField("orderid", MiniJSON.jsonEncode(ht));
            Game.GetNetManager().ReqPostHttpURL(ClientConfig.instance.checkNoIDAddress, form.data,
                MessageTypes.MSGTYPE_VERIFICATIONBILLIDSUCCESS, MessageTypes.MSGTYPE_VERIFICATIONBILLIDFAIL);
        }
        else
        {
            Debug.Log("验证完成，无订单");
        }
    }


    /// <summary>
    /// 保存订单信息到本地
    /// </summary>
    public static void SavePayBillToLocal(string orderID, string orderData)
    {
        // Reads the file, changes it and writes it back. Saving an existing order id overwrites
        // its data.
        Hashtable ht = new Hashtable();
        if (File.Exists(mGuideFilePath))
        {
            ht = MiniJsonExtensions.hashtableFromJson(File.ReadAllText(mGuideFilePath));
        }
        ht[orderID] = orderData;

        string path = MiniJsonExtensions.toJson(ht);
        File.WriteAllText(mGuideFilePath, path);
    }

    /// <summary>
    /// 获取订单信息到本地
    /// </summary>
    public static Hashtable GetLocalPayBill()
    {
        // Returns null when the file does not exist.
        Hashtable ht = null;
        if (File.Exists(mGuideFilePath))
        {
            string str = File.ReadAllText(mGuideFilePath);

            ht = MiniJsonExtensions.hashtableFromJson(str);
        }
        return ht;
    }

    /// <summary>
    /// 清空订单信息到本地
    /// </summary>
    public static void ClearLocalPayBill()
    {

        // Writes an empty JSON object, so the file stays and GetLocalPayBill returns an empty
        // table.
        Hashtable ht = new Hashtable();

        string path = MiniJsonExtensions.toJson(ht);

        File.WriteAllText(mGuideFilePath, path);
        Debug.LogWarning("订单清空");
    }

    /// <summary>
    /// 删除订单信息
    /// </summary>
    public static void DeleteLocalPayBillKey()
    {

    }

    /// <summary>
    /// 删除订单信息
    /// </summary>
    public static void DeleteLocalPayBillKey(string id)
    {
        // Reads the file without checking that it exists. An id not in the file leaves the file
        // unchanged.
        Hashtable ht = MiniJsonExtensions.hashtableFromJson(File.ReadAllText(mGuideFilePath));
        if (ht != null && ht.ContainsKey(id))
        {
            ht.Remove(id);
            string path = MiniJsonExtensions.toJson(ht);
            File.WriteAllText(mGuideFilePath, path);
            Debug.Log("订单 " + id + "Path" + mGuideFilePath + " 验证完成");
        }
    }

    /// <summary>
    /// 请然丢失成功，但验证失败的数据
    /// </summary>
    /// <param name="id"></param>
    public static void DeleteLocalPayBillKeyData(string id)
    {
        // Keeps the key with an empty value instead of removing it, so the order is still included
        // in the next VerificationPayBill submission.
        Hashtable ht = MiniJsonExtensions.hashtableFromJson(File.ReadAllText(mGuideFilePath));
        if (ht != null && ht.ContainsKey(id))
        {
            ht[id] = string.Empty;
            string path = MiniJsonExtensions.toJson(ht);
            File.WriteAllText(mGuideFilePath, path);
            Debug.Log("订单 " + id + "Path" + mGuideFilePath + " 验证完成");
        }
    }

    /// <summary>
    /// VIP等级对应功能的数值
    /// </summary>
    public int GetFunctionNumByVIPLv(VipBase.EnumKeys id)
    {
        // Uses the player's current VIP level.
        PlayerProxy _PlayerProxy = (PlayerProxy)Facade.RetrieveProxy(PlayerProxy.NAME);
        PlayerBaseInfo _PlayerBaseInfo = _PlayerProxy.playerBaseInfo;
        return GetFunctionNumByVIPLv(_PlayerBaseInfo.vipLevel, id);

    }

    /// <summary>
    /// VIP等级对应功能的数值
    /// </summary>
    public int GetFunctionNumByVIPLv(int vip, VipBase.EnumKeys id1)
    {
        // Returns the count of the first privilege whose id matches. If there is none, it logs a
        // warning and returns 0. Find runs twice over the privilege list.
        int id = (int)id1;
        VipCount vipCount = DBStore.instance.VipCountDic()[vip];
        if (vipCount.Privilege.Find(x => x.id == id) == null)
        {
            Debug.LogWarning(string.Format("未找到该特权,id = {0}", id));
            return 0;
        }
        return vipCount.Privilege.Find(x => x.id == id).count;
    }
}
