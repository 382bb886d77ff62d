/*
 * Keeps a client-side mail cache in step with the game server. SendReqMailIDs asks for the ID
 * list. HandleMailIDList compares that list with mails and requests the bodies of unknown IDs
 * through SendReqMailInfos, and HandleMailsInfo stores those bodies and clears them from
 * newMailIDs. Update notifications add pending IDs to newMailIDs, and operate replies change or
 * remove cached entries according to their tag flags. Paths that change these counts open or close
 * the post through MajorPostManHandle and its static isOpen flag, then notify listeners.
 */
using static Protocol;
using OneBuf.Meta;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using SanGuo.Protocol;

public class MailProxy : NetProxy
{
    public bool isRecvData = false;
    /// <summary>
    /// IDs announced by update notifications whose bodies have not been cached yet. An ID is added
    /// at most once and is removed when HandleMailsInfo stores its body.
    /// </summary>
    public List<UInt64> newMailIDs = new List<UInt64>();
    /// <summary>
    /// The mail cache, keyed by mail id. HandleMailsInfo inserts or replaces entries, and
    /// HandleOperateMail updates or removes them.
    /// </summary>
    public Dictionary<UInt64, NGTMailEntity> mails = new Dictionary<UInt64, NGTMailEntity>();

    public enum MailType
    {
        eSystem = 0,
        eUser = 1,
    }

    /// <summary>
    /// Bit flags tested against NGTMailEntity.tag with a bitwise AND. The 0x10 and 0x20 bits decide
    /// whether a read or a receive removes the entry instead of changing its status.
    /// </summary>
    public enum MailTag
    {
        eTemplate = 0x08,
        eDeleteOnRead = 0x10,//阅读后删除
        eDeleteOnRecv = 0x20,//领取后删除
    }

    /// <summary>
    /// Cast to uint and sent as the operation value, then compared with the operation field of the
    /// reply in HandleOperateMail, so sender and handler rely on the same numbers.
    /// </summary>
    public enum MailOperateType
    {
        kRead = 0x01,
        kRecv = 0x02,
        kDelete = 0x04,
    }

    public static string NAME = "MailProxy";

    public MailProxy()
        : base(NAME)
    {
    }


    //发请求id_list
    public void SendReqMailIDs()
    {
        // Sends no body; the reply is the mail ID list handled by HandleMailIDList.
        NetManager p = Game.GetNetManager();
        p.SendProtocolToGS(null, ((int)eProtocolEventID.kProtocol_NGReqMailList), ((int)eGameType.GAME_TYPE_BASE));
    }

    public void SendReqMailInfos(List<UInt64> mailIDs)
    {
        SanGuo.Protocol.NGReqMailInfo info = new SanGuo.Protocol.NGReqMailInfo();
        // The IDs are copied into the message. An empty list still sends a request, just one that
        // carries no IDs.
        info.mailsID.AddRange(mailIDs);

        MemoryStream tempStream = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer s = new SanGuo.Protocol.ProtocolSerializer();
        s.Serialize(tempStream, info);
        Game.GetNetManager().SendProtocolToGS(tempStream, ((int)eProtocolEventID.kProtocol_NGReqMailInfo), ((int)eGameType.GAME_TYPE_BASE));
        tempStream = null;
        s = null;
        info = null;
    }

    public void SendReqSendMail(NGReqSendMail msg)
    {
        MemoryStream tempStream = new MemoryStream();
        ProtocolSerializer ser = new ProtocolSerializer();
        // The caller's message is serialized as given. Its reply only triggers a notification and
        // does not change the cache.
        ser.Serialize(tempStream, msg);
        Game.GetNetManager().SendProtocolToGS(tempStream, ((int)eProtocolEventID.kProtocol_NGReqSendMail), ((int)eGameType.GAME_TYPE_BASE));
        tempStream = null;
        ser = null;
    }

    public void SendReqOperateMail(MailOperateType type, UInt64 mailID)
    {
        SanGuo.Protocol.NGReqOperateMail info = new SanGuo.Protocol.NGReqOperateMail();
        // Each request names exactly one mail, while the reply handler loops over a list of IDs.
        info.mails.Add(mailID);
        info.operation = (uint)type;

        MemoryStream tempStream = new MemoryStream();
        SanGuo.Protocol.ProtocolSerializer s = new SanGuo.Protocol.ProtocolSerializer();
        s.Serialize(tempStream, info);
        Game.GetNetManager().SendProtocolToGS(tempStream, ((int)eProtocolEventID.kProtocol_NGReqOperateMail), ((int)eGameType.GAME_TYPE_BASE));
        tempStream = null;
        s = null;
        info = null;
    }

    /// <summary>
    /// Keep this list in step with the branches in HandleMSG; each ID listed here has one branch
    /// there.
    /// </summary>
    List<int> mListMSGInterests = new List<int>()
    {
        ((int)eProtocolEventID.kProtocol_NGAckMailList),
        ((int)eProtocolEventID.kProtocol_NGAckMailInfo),
        ((int)eProtocolEventID.kProtocol_NGAckSendMail),
        ((int)eProtocolEventID.kProtocol_NGNtyUpdateMail),
        ((int)eProtocolEventID.kProtocol_NGAckOperateMail),
    };
    public override IList<int> ListMSGInterests()
    {
        return mListMSGInterests;
    }

    public override void HandleMSG(CALNEREN.Interfaces.INotification notification)
    {
        // Each ID is tested independently. Every branch except the send-mail reply hands off to a
        // helper that does its own null and error checks.
        if (notification.ID == ((int)eProtocolEventID.kProtocol_NGAckMailList))
        {
            SanGuo.Protocol.NetEventData data = (notification.Body as SanGuo.Protocol.NetEventData);
            HandleMailIDList(data);
        }

        if (notification.ID == ((int)eProtocolEventID.kProtocol_NGAckMailInfo))
        {
            SanGuo.Protocol.NetEventData data = (notification.Body as SanGuo.Protocol.NetEventData);
            HandleMailsInfo(data);
        }

        if (notification.ID == ((int)eProtocolEventID.kProtocol_NGAckSendMail))
        {
            SanGuo.Protocol.NetEventData data = (notification.Body as SanGuo.Protocol.NetEventData);

            if (data != null && data.head.uMsgErrno == 0)
            {
                NGAckSendMail info = new NGAckSendMail();
                MemoryStream tempStream = new MemoryStream();
                tempStream.Write(data.buf, 0, data.len);
                tempStream.Seek(0, SeekOrigin.Begin);
                SanGuo.Protocol.ProtocolSerializer ser = new SanGuo.Protocol.ProtocolSerializer();
                info =  ser.Deserialize(tempStream, null, typeof(NGAckSendMail)) as NGAckSendMail;
                // Listeners get only the event ID; the decoded reply is not attached.
                this.SendNotification((int)eProtocolEventID.kProtocol_NGAckSendMail);
            }
        }

        if (notification.ID == ((int)eProtocolEventID.kProtocol_NGNtyUpdateMail))
        {
            SanGuo.Protocol.NetEventData data = (notification.Body as SanGuo.Protocol.NetEventData);
            HandleNtyUpdateMail(data);
        }

        if (notification.ID == ((int)eProtocolEventID.kProtocol_NGAckOperateMail))
        {
            SanGuo.Protocol.NetEventData data = (notification.Body as SanGuo.Protocol.NetEventData);
            HandleOperateMail(data);
        }
    }

    /// <summary>
    /// Applies the operation in the reply to each listed mail. Example: with kRead and tag 0x18,
    /// 0x18 &amp; 0x10 is nonzero, so the mail is removed. With tag 0x08 the mail stays and its
    /// status becomes 1. kRecv sets status 2 unless the tag has 0x20. IDs of 0, IDs not in the
    /// cache, and unknown operations change nothing.
    /// </summary>
    void HandleOperateMail(NetEventData data)
    {
        if (data != null && data.head.uMsgErrno == 0)
        {
            SanGuo.Protocol.NGAckOperateMail info = new SanGuo.Protocol.NGAckOperateMail();
            MemoryStream tempStream = new MemoryStream();
            tempStream.Write(data.buf, 0, data.len);
            tempStream.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer ser = new SanGuo.Protocol.ProtocolSerializer();
            info = ser.Deserialize(tempStream, null, typeof(SanGuo.Protocol.NGAckOperateMail)) as SanGuo.Protocol.NGAckOperateMail;

            foreach (var item in info.mails)
            {
                if (item > 0 && mails.ContainsKey(item))
                {
                    switch (info.operation)
                    {
                        case ((int)MailOperateType.kDelete):
                            mails.Remove(item);
                            break;
                        case ((int)MailOperateType.kRead):
                            if ((mails[item].tag & ((int)MailTag.eDeleteOnRead)) != 0)
                            {
                                mails.Remove(item);
                            }
                            else
                            {
                                mails[item].status = 1;   
                            }
                            break;
                        case ((int)MailOperateType.kRecv):
                            if ((mails[item].tag & ((int)MailTag.eDeleteOnRecv)) != 0)
                            {
                                mails.Remove(item);
                            }
                            else
                            {
                                mails[item].status = 2;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            //主干道
            if (mails.Count == 0)
            {
                // Only the cache size is checked here, not newMailIDs. isOpen is cleared even when
                // no handle exists, while the close and the house update happen only when a handle
                // is found.
                MajorPostManHandle majorPost = MajorPostManHandle.GetMajorPostManHandle();
                if (majorPost != null)
                {
                    majorPost.ClosePost();
                    this.Facade.SendNotification(DATA_NOTIFAICATION_TYPE.SCENE_HOUSE_UPDATE_REQ);
                }
                MajorPostManHandle.isOpen = false;   
            }

            // Sent after the cache is updated, even when no listed ID matched a cached mail.
            this.SendNotification((int)eProtocolEventID.kProtocol_NGAckOperateMail);
        }
    }

    /// <summary>
    /// Each nonzero ID triggers its own house update request, including IDs that were already
    /// pending. The post is opened even if the list held no nonzero IDs.
    /// </summary>
    void HandleNtyUpdateMail(NetEventData data)
    {
        if (data != null && data.head.uMsgErrno == 0)
        {
            SanGuo.Protocol.NGNtyUpdateMail info = new SanGuo.Protocol.NGNtyUpdateMail();
            MemoryStream tempStream = new MemoryStream();
            tempStream.Write(data.buf, 0, data.len);
            tempStream.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer ser = new SanGuo.Protocol.ProtocolSerializer();
            info = ser.Deserialize(tempStream, null, typeof(SanGuo.Protocol.NGNtyUpdateMail)) as SanGuo.Protocol.NGNtyUpdateMail;

            foreach (var item in info.mailsID)
            {
                if (item > 0)
                {
                    if (!newMailIDs.Contains((UInt64)item))
                    {
                        newMailIDs.Add((UInt64)item);   
                    }
                    this.Facade.SendNotification(DATA_NOTIFAICATION_TYPE.SCENE_HOUSE_UPDATE_REQ);
                }
            }

            //主干道
            MajorPostManHandle majorPost = MajorPostManHandle.GetMajorPostManHandle();
            if (majorPost != null)
            {
                majorPost.OpenPost();
            }
            MajorPostManHandle.isOpen = true;
        }
    }

    /// <summary>
    /// Entries replace any cached mail with the same id. Entries with status bit 0x04 set are
    /// skipped, so their IDs remain in newMailIDs.
    /// </summary>
    void HandleMailsInfo(NetEventData data)
    {
        if (data != null && data.head.uMsgErrno == 0)
        {
            SanGuo.Protocol.NGAckMailInfo info = new SanGuo.Protocol.NGAckMailInfo();
            MemoryStream tempStream = new MemoryStream();
            tempStream.Write(data.buf, 0, data.len);
            tempStream.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer ser = new SanGuo.Protocol.ProtocolSerializer();
            info = ser.Deserialize(tempStream, null, typeof(SanGuo.Protocol.NGAckMailInfo)) as SanGuo.Protocol.NGAckMailInfo;

            foreach (var item in info.mails)
            {
                if ((item.status & 0x04) == 0)//客户端 先作为非模板邮件 特殊情况再处理
                {
                    if (mails.ContainsKey(item.id))
                    {
                        mails[item.id] = item;
                    }
                    else
                    {
                        mails.Add(item.id, item);
                    }

                    if (newMailIDs.Contains(item.id))
                    {
                        newMailIDs.Remove(item.id);
                    }
                }
            }

            // Example: with an empty cache and one pending ID, the count is 1, so the post is
            // opened. Only when both collections are empty is the post closed.
            if (CheckMailUpdate() > 0)
            {
                MajorPostManHandle majorPost = MajorPostManHandle.GetMajorPostManHandle();
                if (majorPost != null)
                {
                    majorPost.OpenPost();
                }
                MajorPostManHandle.isOpen = true;
            }
            else
            {
                MajorPostManHandle majorPost = MajorPostManHandle.GetMajorPostManHandle();
                if (majorPost != null)
                {
                    majorPost.ClosePost();
                }
                MajorPostManHandle.isOpen = false;
            }
            // Listeners for mail info are notified before the house update request is sent.
            this.SendNotification((int)eProtocolEventID.kProtocol_NGAckMailInfo);

            this.Facade.SendNotification(DATA_NOTIFAICATION_TYPE.SCENE_HOUSE_UPDATE_REQ);
        }
    }

    /// <summary>
    /// Requests bodies only for IDs not yet cached, and cached mails missing from the list are
    /// kept. Example: for the list {5,6,7} with 5 cached, the request covers {6,7}, and the post
    /// opens at once, before those bodies arrive.
    /// </summary>
    void HandleMailIDList(NetEventData data)
    {
        if (data != null)
        {
            SanGuo.Protocol.NGAckMailList info = new SanGuo.Protocol.NGAckMailList();
            MemoryStream tempStream = new MemoryStream();
            tempStream.Write(data.buf, 0, data.len);
            tempStream.Seek(0, SeekOrigin.Begin);
            SanGuo.Protocol.ProtocolSerializer ser = new SanGuo.Protocol.ProtocolSerializer();
            info = ser.Deserialize(tempStream, null, typeof(SanGuo.Protocol.NGAckMailList)) as SanGuo.Protocol.NGAckMailList;

            List<UInt64> unownMailIDs = new List<UInt64>();
            foreach (var item in info.mailsID)
            {
                if (!mails.ContainsKey(item))
                {
                    unownMailIDs.Add(item);
                }
            }

            if (unownMailIDs.Count > 0)
            {
                this.SendReqMailInfos(unownMailIDs);

                MajorPostManHandle majorPost = MajorPostManHandle.GetMajorPostManHandle();
                if (majorPost != null)
                {
                    majorPost.OpenPost();
                }
                MajorPostManHandle.isOpen = true;
            }
            else//已经有所有邮件
            {
                // When every listed mail is already cached, listeners get the same notification
                // that a decoded info reply would send, but the post state is left unchanged.
                this.SendNotification((int)eProtocolEventID.kProtocol_NGAckMailInfo);
            }
        }
    }

    /// <summary>
    /// Adds the two counts without removing overlap. An ID announced after its body was cached is
    /// counted once in each collection.
    /// </summary>
    public int CheckMailUpdate()
    {
        int ret = 0;
        ret = newMailIDs.Count + mails.Count ;
        return ret;
    }

    public bool IsHaveMail()
    {
        // Uses the same sum as CheckMailUpdate and returns true when that sum is positive.
        int num = newMailIDs.Count + mails.Count;
        if (num > 0)
        {
            return true;
        }
        return false;
    }
}
