/*
 * Keeps the activity shop state: the two static senders issue requests, and HandleMSG takes
 * replies 55072 and 55074. A successful 55072 reply is deserialized and filtered to items the
 * local item table knows. The kept items are stored in reverse order in mShopInfo, then
 * notification 55072 is sent so listeners can read mShopInfo. A successful 55074 only sends
 * notification 55074. A reply with a failed errno, or a body that is not a NetEventData, is
 * dropped without any notification.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using OneBuf;
using System.IO;
using SanGuo.Protocol;
using SanGuo.DB;

public class ActiveShopProxy : NetProxy
{
    public static string NAME = "ActiveShopProxy";

    public ActiveShopProxy()
        : base(NAME)
    {
    }
    public NGAckActiveShopInfo mShopInfo;
    /// <summary>
    /// The two reply IDs HandleMSG handles, returned as-is by ListMSGInterests.
    /// </summary>
    List<int> mListMSGInterests = new List<int>()
    {
        55072,
        55074,
    };

    public override IList<int> ListMSGInterests()
    {
        return mListMSGInterests;
    }

    public override void HandleMSG(INotification notification)
    {
        NetEventData eventData = new NetEventData();
        // The body becomes null when it is not a NetEventData, which is why each case checks for
        // null before reading the header.
        eventData = notification.Body as NetEventData;

        switch (notification.ID)
        {
            case 55072:
                if(null != eventData && eventData.head.uMsgErrno == ((uint)ERROR_CODE.SUCCESS))
                {
                    MemoryStream stream = new MemoryStream();
                    stream.Write(eventData.buf, 0, eventData.len);  //把buffer里的字节内容，写到流里面。
                    stream.Seek(0, System.IO.SeekOrigin.Begin);		//流设置为第0个字节。
                    ProtocolSerializer ser = new ProtocolSerializer();
                    NGAckActiveShopInfo ack = new NGAckActiveShopInfo();
                    ack = ser.Deserialize(stream, null, typeof(NGAckActiveShopInfo)) as NGAckActiveShopInfo;

                    List<NGTActiveShop> listShopItem = new List<NGTActiveShop>();
                    // Entries whose itemID has no row in DBStore are dropped, so the stored shop
                    // only holds items that can be looked up locally.
                    foreach (NGTActiveShop i in ack.itemList) 
                    {
                        Item itemData = DBStore.instance.getItem((int)i.itemID);
                        if (null != itemData)
                        {
                            listShopItem.Add(i);
                        }
                    }


                    // A fresh object replaces the previous shop info, so items from an earlier
                    // reply never carry over.
                    mShopInfo = new NGAckActiveShopInfo();
                    mShopInfo.timeOutSeconds = ack.timeOutSeconds;

                    // Copies the filtered list back to front: filtered items A, B, C end up in
                    // itemList as C, B, A.
                    for (int i = 0; i < listShopItem.Count; i++)
                    {
                        mShopInfo.itemList.Add(listShopItem[listShopItem.Count - 1 - i]);
                    }
                    SendNotification(55072);
                }
                break;
            case 55074:
                if(null != eventData && eventData.head.uMsgErrno == ((uint)ERROR_CODE.SUCCESS))
                {
                    SendNotification(55074);
                }
                break;
            default:
                break;

        }
    }


    // 请求活动商店信息
    public static void SendReqShopInfo()
    {
        // Message 55071 is sent with a null stream, so it carries no body.
        Game.GetNetManager().SendProtocolToGS(null, 55071, 4);
    }


    // 购买活动商店物品
    public static void SendReqShoping(uint id, uint count)
    {
        // Message 55073 carries only the item id and the count to buy.
        NGReqActiveShopping req = new NGReqActiveShopping();
        req.itemID = id;
        req.itemCount = count;
        MemoryStream stream = new MemoryStream();
        ProtocolSerializer p = new ProtocolSerializer();
        p.Serialize(stream, req);
        Game.GetNetManager().SendProtocolToGS(stream, 55073, 4);
        stream = null;
        p = null;
        req = null;
    }



}
