/*
 * Handles the lottery exchange with the game server. Two static senders build outgoing requests,
 * and HandleMSG decodes the two kinds of reply it registers for. Each decoded reply is cached in
 * lotteryInfo or lotteryGet and passed on to listeners under the same protocol ID. Nothing pairs a
 * reply with the request that caused it, so the cache always holds whichever reply arrived last.
 */
using OneBuf.Meta;
using static Protocol;
using System.Collections.Generic;
using System.IO;
using SanGuo.Protocol;

public class LotteryProxy : NetProxy
{
    public int lotteryLevel = 0;
    public NGAckLotteryInfo lotteryInfo;
    public NGAckRequestLottery lotteryGet;
    public static string NAME = "LotteryProxy";

    public LotteryProxy()
        : base(NAME)
    {
    }

    /// <summary>
    /// The argument is copied unchanged into unCurLottery. The message is serialized into a new
    /// MemoryStream, which is passed to the net manager with the draw request ID and the base game
    /// type.
    /// </summary>
    public static void SendReqLottery(uint ten)
    {
        NGReqRequestLottery info = new NGReqRequestLottery();
        info.unCurLottery = ten;
        MemoryStream tempStream = new MemoryStream();
        ProtocolSerializer s = new ProtocolSerializer();
        s.Serialize(tempStream, info);
        Game.GetNetManager().SendProtocolToGS(tempStream, (int)eProtocolEventID.kProtocol_NGReqRequestLottery, (int)eGameType.GAME_TYPE_BASE);
        tempStream = null;
        s = null;
        info = null;
    }

    public static void SendReqGetRecruitInfo()
    {
        // The info request has no body, so a null stream is passed in place of serialized data.
        Game.GetNetManager().SendProtocolToGS(null, ((int)eProtocolEventID.kProtocol_NGReqLotteryInfo), ((int)eGameType.GAME_TYPE_BASE));
    }

    /// <summary>
    /// Keep this list in step with HandleMSG, which acts on these two IDs and no others.
    /// </summary>
    List<int> mListMSGInterests = new List<int>()
    {
        ((int)eProtocolEventID.kProtocol_NGAckLotteryInfo),
        ((int)eProtocolEventID.kProtocol_NGAckRequestLottery),
    };
    public override IList<int> ListMSGInterests()
    {
        return mListMSGInterests;
    }

    public override void HandleMSG(CALNEREN.Interfaces.INotification notification)
    {
        SanGuo.Protocol.NetEventData data = new SanGuo.Protocol.NetEventData();
        // Info replies with a nonzero error number, or a body that is not NetEventData, are dropped
        // silently, leaving the cached value and listeners untouched; a draw's are not (below).
        if (notification.ID == ((int)eProtocolEventID.kProtocol_NGAckLotteryInfo))
        {
            data = (notification.Body as SanGuo.Protocol.NetEventData);

            if (data != null && data.head.uMsgErrno == 0)
            {
                // The payload is copied into a stream and rewound before decoding. Write leaves
                // the position at the end of the data, and deserializing from there would read
                // nothing.
                MemoryStream tempStream = new MemoryStream();
                tempStream.Write(data.buf, 0, data.len);
                tempStream.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer ser = new ProtocolSerializer();
                NGAckLotteryInfo info = new NGAckLotteryInfo();
                info = ser.Deserialize(tempStream, null, typeof(NGAckLotteryInfo)) as NGAckLotteryInfo;
                lotteryInfo = info;
                // Listeners receive the same object that is cached, so a change made through
                // either reference is seen through the other.
                SendNotification((int)eProtocolEventID.kProtocol_NGAckLotteryInfo, info);
            }
        }

        if (notification.ID == ((int)eProtocolEventID.kProtocol_NGAckRequestLottery))
        {
            data = (notification.Body as SanGuo.Protocol.NetEventData);

            if (data != null && data.head.uMsgErrno == 0)
            {
                MemoryStream tempStream = new MemoryStream();
                tempStream.Write(data.buf, 0, data.len);
                tempStream.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer ser = new ProtocolSerializer();
                NGAckRequestLottery info = new NGAckRequestLottery();
                info = ser.Deserialize(tempStream, null, typeof(NGAckRequestLottery)) as NGAckRequestLottery;

                // The cached draw result is replaced each time, not accumulated; only the latest
                // successful draw is kept.
                lotteryGet = info;
                SendNotification((int)eProtocolEventID.kProtocol_NGAckRequestLottery, info);
            }
            else
            {
                // A refused draw clears the prize but still notifies, so the window unlocks its draw button.
                lotteryGet = null;
                SendNotification((int)eProtocolEventID.kProtocol_NGAckRequestLottery, null);
            }
        }
    }
}
