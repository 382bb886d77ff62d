/*
 * Tracks the player's share state with the game server. Three send methods post requests with an
 * empty body, and HandleMSG processes three reply IDs. The first reply is deserialized into
 * ackShareInfo; the other two only move its shareStatus to 1 and then 2, so they expect that first
 * reply to have filled the field. A reply counts only when its error number is zero, and it is
 * then re-announced under the same ID; replies with any other error number are dropped without a
 * notification.
 */
using System.Collections.Generic;
using System.IO;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using CALNEREN.Utilities;
using CALNEREN.Core;
using OneBuf.Meta;
using SanGuo.Protocol;
namespace SanGuo.DataCenter.Proxy
{
    public class FBShareProxy : NetProxy  
    {
        public static new string NAME = "FBShareProxy";

        public FBShareProxy()
            : base(NAME)
        {
        }

        /// <summary>
        /// Null until the first successful share-info reply. Each such reply replaces it with a new
        /// object, and the share and reward replies change it in place.
        /// </summary>
        public NGAckShareInfo ackShareInfo = null;

        /// <summary>
        /// Returned by ListMSGInterests; these are the reply IDs that HandleMSG compares against.
        /// </summary>
        List<int> mListMSGInterests = new List<int>()
        {
            55076,
            55078,
            55080,
        };
        public override IList<int> ListMSGInterests() 
        {
            return mListMSGInterests;
        }

        public override void HandleMSG(INotification notification)
        {
            // --分享请求应答 
            if (notification.ID == 55076)
            {
                NetEventData backData = notification.Body as NetEventData;
                if (backData.head.uMsgErrno == 0)
                {
                    ackShareInfo = new NGAckShareInfo();
                    // The payload is copied into a fresh stream and rewound to the start so the
                    // deserializer reads from byte zero; only the first len bytes of buf are
                    // message data.
                    MemoryStream stream1 = new MemoryStream();
                    stream1.Write(backData.buf, 0, backData.len);
                    stream1.Seek(0, SeekOrigin.Begin);
                    ProtocolSerializer serializer1 = new ProtocolSerializer();
                    ackShareInfo = serializer1.Deserialize(stream1, null, typeof(NGAckShareInfo)) as NGAckShareInfo;
                    stream1 = null;
                    serializer1 = null;
                    // Listeners receive the ID with no body and read the result from ackShareInfo.
                    SendNotification(55076);
                }
            }
            // --应答分享    
            if (notification.ID == 55078)
            {
                NetEventData backData = notification.Body as NetEventData;
                if (backData.head.uMsgErrno == 0)
                {
                    // Status 1 marks the share as reported; the reward reply later sets 2.
                    ackShareInfo.shareStatus = 1;
                    SendNotification(55078);
                }
            }
            // --应答领取分享奖励 
            if (notification.ID == 55080)
            {
                NetEventData backData = notification.Body as NetEventData;
                if (backData.head.uMsgErrno == 0)
                {
                    ackShareInfo.shareStatus = 2;
                    SendNotification(55080);
                }
            }
        }

        /// <summary>
        /// 请求分享信息
        /// </summary>
        public void SendReqShareInfo()
        {
            // The request carries no body: a null stream is passed where other requests pass
            // serialized data.
            Game.GetNetManager().SendProtocolToGS(null, 55075, (int)eEncrypt.Enc_NoCompress);
        }

        /// <summary>
        /// 分享
        /// </summary>
        public void SendReqShareReport()
        {
            Game.GetNetManager().SendProtocolToGS(null, 55077, (int)eEncrypt.Enc_NoCompress);
        }

        /// <summary>
        /// 领取奖励
        /// </summary>
        public void SendShareReward()
        {
            Game.GetNetManager().SendProtocolToGS(null, 55079, (int)eEncrypt.Enc_NoCompress);
        }
    }
}
