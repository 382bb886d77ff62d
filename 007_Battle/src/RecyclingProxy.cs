/*
 * Builds the candidate lists for recycling heroes, hero fragments and bag items, and sends the
 * server requests that sell items, sell heroes or break down equipment. It passes each reply on to
 * observers through notifications. GetRecyclingListData reads the caches of the hero and bag
 * proxies and packs each candidate into a Shopitem whose fields mean different things for each
 * type. It then sorts the list with the comparer for that type. Equipment breakdown results are
 * stored in equipRecycle for whoever handles the notification.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using System.IO;
using CALNEREN.Interfaces;
using UnityEngine;
using SanGuo.DB;
using SanGuo.Protocol;

public class RecyclingProxy : NetProxy {
	#region Constant &fields
	public bool isRecvData = false;
    public static string NAME = "RecyclingProxy";

    public RecyclingProxy()
        : base(NAME)
    {
    }

    public static bool JumpBagSign = false;

    public NGAckEquipRecycle equipRecycle;
    #endregion

    #region Getter & Setter

    public int RecyclingHunSignNum;
    public List<HeroBaseInfo.RecycleItem> mRecyclingGoodsList = new List<HeroBaseInfo.RecycleItem>();
    public string mRecyclingGoodsTips;
    public string mRecyclingGoodsLabelText;


    /// <summary>
    /// Returns a new sorted list for type 1, 2 or 3. Other types log a warning and return an empty
    /// list. For type 1, ID is the hero uid, ShopID its fighting value, ShopItemID its skin and
    /// Count its level. For type 2 and 3, ShopID is the recycle value, ShopItemID the item id,
    /// Count the owned count and Limit[0] the item colour.
    /// </summary>
    public List<Shopitem> GetRecyclingListData(int type)
    {

        List<Shopitem> Arraylists = new List<Shopitem>();

        switch (type)
        {
            case 1:
                HeroProxy mHeroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
                foreach (HeroBaseInfo iws in mHeroProxy.heroBaseInfo.Values)
                {
                    Shopitem s = new Shopitem();
                    // Leader heroes are never offered. The Shopitem built for them is simply
                    // dropped.
                    if (!iws.is_leader)
                    {

                        s.ID = (int)iws.heroUid;
                        s.ShopID = (int)iws.heroFighting;
                        s.ShopItemID = (int)iws.skinID;
                        s.Count = iws.heroLevel;
                        s.PayValue.Clear();
                        s.Limit.Clear();
                        // A single PayValue entry marks a hero whose mainState is set. CompareList
                        // reads only whether PayValue is empty.
                        if (iws.mainState)
                        {
                            s.PayValue.Add(0);
                        }
                        Arraylists.Add(s);
                    }
                }
                Arraylists.Sort(CompareList);
                break;
            case 2:
                PlayerBagProxy mPlayerBagProxy1 = Facade.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
                foreach (PlayerBagProxy.HeroPackItem info in mPlayerBagProxy1.heroFragmentItems.Values)
                {
                    Shopitem s = new Shopitem();
                    if (info.isFragment)
                    {

                        s.ID = (int)info.serverInfo.tid;
                        // Only fragments with at least one Recycle value are listed, and the last
                        // value in that list is used. The ItemDic lookup assumes the fragment id
                        // exists in the table.
                        if (DBStore.instance.ItemDic()[info.clientInfo.Frag].Recycle.Count >=1)
                        {
                            s.ShopID = DBStore.instance.ItemDic()[info.clientInfo.Frag].Recycle[DBStore.instance.ItemDic()[info.clientInfo.Frag].Recycle.Count - 1];
                            s.ShopItemID = info.clientInfo.Frag;
                            s.Count = (int)info.serverInfo.count;
                            s.Limit.Clear();
                            s.PayValue.Clear();
                            s.Limit.Add(info.clientInfo.ItemColor);
                            Arraylists.Add(s);
                        }
                        else
                        {
                            s.ShopID = 0;
                        }
                    }
                }
                Arraylists.Sort(CompareList1);
                break;
            case 3:
                PlayerBagProxy mPlayerBagProxy2 = Facade.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
                foreach (PlayerBagProxy.PackItem info in mPlayerBagProxy2.packItems.Values)
                {
                    Shopitem s = new Shopitem();
                    // Only items whose first recycle entry has a non-zero count are listed.
                    if (info.clientInfo.RecycleItem.Count >= 1 && info.clientInfo.RecycleItem[0].count != 0)
                    {
                        s.ID = (int)info.serverInfo.tid;
                        s.ShopID = info.clientInfo.RecycleItem[0].count;
                        s.ShopItemID = info.clientInfo.ItemID;
                        s.Count = (int)info.serverInfo.count;
                        s.Limit.Clear();
                        s.PayValue.Clear();
                        s.Limit.Add(info.clientInfo.ItemColor);
                        Arraylists.Add(s);
                    }
                }
                Arraylists.Sort(CompareList2);
                break;
            default:
                Debug.LogWarning("type Error! " + type);
                break;
        }

        // Returns a shallow copy, so the caller cannot change the local list, though it shares the
        // same Shopitem objects.
        return new List<Shopitem>(Arraylists);
    }
    /// <summary>
    /// The first argument is named b, so b.CompareTo(a) sorts ascending. Colour sorts ascending,
    /// then count descending, then item id ascending. For example, colours 2 and 3 put colour 2
    /// first. Within one colour, counts 10 and 5 put 10 first. Limit[0] always exists here, because
    /// each item added in cases 2 and 3 gets one Limit entry.
    /// </summary>
    int CompareList1(Shopitem b, Shopitem a)
    {
        if (b.Limit[0].CompareTo(a.Limit[0]) == 0)
        {
            if (a.Count.CompareTo(b.Count) == 0)
            {
                return b.ShopItemID.CompareTo(a.ShopItemID);
            }
            else
            {
                return a.Count.CompareTo(b.Count);
            }
        }
        else
        {
            return b.Limit[0].CompareTo(a.Limit[0]);
        }


    }
    /// <summary>
    /// Gives the same order as CompareList1 and is used for bag items (type 3).
    /// </summary>
    int CompareList2(Shopitem b, Shopitem a)
    {
        if (b.Limit[0].CompareTo(a.Limit[0]) == 0)
        {
            if (a.Count.CompareTo(b.Count) == 0)
            {
                return b.ShopItemID.CompareTo(a.ShopItemID);
            }
            else
            {
                return a.Count.CompareTo(b.Count);
            }
        }
        else
        {
            return b.Limit[0].CompareTo(a.Limit[0]);
        }
    }
    /// <summary>
    /// Heroes with an empty PayValue (key 0) sort before those marked with an entry (key 2). Within
    /// each group, fighting value sorts ascending, then skin id ascending. For example, an unmarked
    /// hero with fighting 900 comes before a marked hero with fighting 100.
    /// </summary>
    int CompareList(Shopitem b, Shopitem a)
    {
        int checkInt1 = 0;
        int checkInt2 = 0;
        HeroProxy mHeroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        HeroBaseInfo heroBase = mHeroProxy.getHeroBaseInfo((ulong)a.ID);
        if (b.PayValue.Count > 0)
        {
            checkInt2 = 2;

        }
        if (a.PayValue.Count > 0)
        {
            checkInt1 = 2;

        }
        if (checkInt2.CompareTo(checkInt1) == 0)
        {
            if (b.ShopID.CompareTo(a.ShopID) == 0)
            {
                return b.ShopItemID.CompareTo(a.ShopItemID);
            }
            else
            {

                return b.ShopID.CompareTo(a.ShopID);

            }
        }
        else
        {
            return checkInt2.CompareTo(checkInt1);
        }
       
    }
    #endregion

    #region Public
    /// <summary>
    /// Raw opcodes with no EVENT_PROTOCOL offset; HandleMSG compares against the same raw values.
    /// </summary>
    List<int> mListMSGInitersts = new List<int> {
        OPERATION.OP_ACK_SELL_ITEM,
        OPERATION.OP_ACK_SELL_HERO,
		OPERATION.NG_ACK_EQUIP_RECYCLE,
	};

    public override IList<int> ListMSGInterests()
    {
        return mListMSGInitersts;
    }

    public override void HandleMSG(INotification notification)
    {
        Debug.Log("Return.ID = " + notification.ID);
        NetEventData data = notification.Body as NetEventData;
        if (notification.ID == OPERATION.OP_ACK_SELL_ITEM)
        {
            RetrunAckSellItem(data);
        }
        else if (notification.ID == OPERATION.OP_ACK_SELL_HERO)
        {
            RetrunAckSellHero(data);
        }
        else if (notification.ID == OPERATION.NG_ACK_EQUIP_RECYCLE)
        {
            RetrunAckEquipRecycle(data);
        }
    }

    /// <summary>
    /// Sends every entry in lists, copied into one sell-item request. The result arrives through
    /// RetrunAckSellItem.
    /// </summary>
    public void SendGetDayRecyclingDatas(List<NGAckShopItems> lists)
    {
        NGReqSellItem msg = new NGReqSellItem();
        msg.len.AddRange(new List<NGAckShopItems>(lists));

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer ser = new ProtocolSerializer();

        ser.Serialize(ms, msg);
        Game.GetNetManager().SendProtocolToGS(ms, (ushort)OPERATION.OP_REQ_SELL_ITEM, 4);

        ms = null; ser = null; msg = null;

    }
    /// <summary>
    /// 发送回收消息
    /// </summary>
    /// <param name="lists"></param>
    public void SendRecyclingDatas(List<NGAckShopItems> lists)
    {
        // Only unItemID is taken from each entry and sent as a hero id. The order of lists is
        // kept.
        List<uint> items = new List<uint>();
        for (int i = 0; i < lists.Count; i++)
        {
            items.Add(lists[i].unItemID);
        }

        NGReqSellHero msg = new NGReqSellHero();
        msg.heroid.AddRange(new List<uint>(items));

        MemoryStream ms = new MemoryStream();
        ProtocolSerializer ser = new ProtocolSerializer();

        ser.Serialize(ms, msg);
        Game.GetNetManager().SendProtocolToGS(ms, (ushort)OPERATION.OP_REQ_SELL_HERO, 4);

        ms = null; ser = null; msg = null;
    }
    /// <summary>
    /// Plays the UI sound first, then passes dat to whoever handles EVENT_FLYUNIT.
    /// </summary>
    public void SetFlyGift(ErrorCodeWnd.ItemCoinCollect dat)
    {
        Game.GetAudioManager().PlayUIAudio(700009);
        SendNotification(MessageTypeDefine.EVENT_FLYUNIT, dat);
    }
    /// <summary>
    /// 物品回收返回
    /// </summary>
    /// <param name="data"></param>
    public void RetrunAckSellItem(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                // On success the ack id itself is re-sent as the notification. On failure
                // observers get OP_NOTIFY_NPC instead, and the error code is logged.
                SendNotification(OPERATION.OP_ACK_SELL_ITEM);
            }

            else
            {
                this.SendNotification(OPERATION.OP_NOTIFY_NPC);//NPC通知
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }
    /// <summary>
    /// 武将回收返回  
    /// </summary>
    /// <param name="data"></param>
    public void RetrunAckSellHero(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno == 0)
            {
                SendNotification(OPERATION.OP_ACK_SELL_HERO);
            }

            else
            {
                this.SendNotification(OPERATION.OP_NOTIFY_NPC);//NPC通知
                Debug.LogWarning("失败：" + data.head.uMsgErrno);
            }
        }
    }
    #endregion

    #region 装备分解
    /// <summary>
    /// The new request object is replaced by info straight away, so info itself is serialized and
    /// sent. The reply is handled by RetrunAckEquipRecycle.
    /// </summary>
    public static void SendReqEquipRecycle(NGReqEquipRecycle info)
    {
        NGReqEquipRecycle msg = new NGReqEquipRecycle();
        msg = info;
        MemoryStream ms = new MemoryStream();
        ProtocolSerializer ser = new ProtocolSerializer();

        ser.Serialize(ms, msg);
        Game.GetNetManager().SendProtocolToGS(ms, (ushort)OPERATION.NG_REQ_EQUIP_RECYCLE, 4);

        msg = null; ms = null; ser = null;
    }

    /// <summary>
    /// On a non-zero error code it returns without notifying, and equipRecycle keeps the previous
    /// result.
    /// </summary>
    void RetrunAckEquipRecycle(NetEventData data)
    {
        if (data != null)
        {
            if (data.head.uMsgErrno != 0)
            {
                return;
            }
            else
            {
                NGAckEquipRecycle msg = new NGAckEquipRecycle();
                MemoryStream ms = new MemoryStream();
                ms.Write(data.buf, 0, data.len);
                ms.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer ser = new ProtocolSerializer();

                msg = ser.Deserialize(ms, null, typeof(NGAckEquipRecycle)) as NGAckEquipRecycle;

                // Stored before the notification, so handlers of it can read the new result from
                // equipRecycle.
                equipRecycle = msg;

                SendNotification(MessageTypeDefine.EVENT_PROTOCOL + OPERATION.NG_ACK_EQUIP_RECYCLE);

            }
        }
    }
    #endregion

    /// <summary>
    /// bol enables or disables the collider and sets the alpha of every child UISprite and UILabel
    /// to 1 or 0.5, keeping their RGB. GetComponentsInChildren also returns components on obj
    /// itself.
    /// </summary>
    public static void SetAddAndAppBtn(GameObject obj, bool bol)
    {
        obj.GetComponent<BoxCollider>().enabled = bol;
        if (bol)
        {
            UISprite[] pic = obj.gameObject.GetComponentsInChildren<UISprite>();
            for (int i = 0; i < pic.Length; i++)
            {
                pic[i].color = new Color(pic[i].color.r, pic[i].color.g, pic[i].color.b, 1);
            }
            UILabel[] label = obj.gameObject.GetComponentsInChildren<UILabel>();
            for (int i = 0; i < label.Length; i++)
            {
                label[i].color = new Color(label[i].color.r, label[i].color.g, label[i].color.b, 1);
            }
        }
        else
        {
            UISprite[] pic1 = obj.gameObject.GetComponentsInChildren<UISprite>();
            for (int i = 0; i < pic1.Length; i++)
            {
                pic1[i].color = new Color(pic1[i].color.r, pic1[i].color.g, pic1[i].color.b, 0.5f);
            }
            UILabel[] label1 = obj.gameObject.GetComponentsInChildren<UILabel>();
            for (int i = 0; i < label1.Length; i++)
            {
                label1[i].color = new Color(label1[i].color.r, label1[i].color.g, label1[i].color.b, 0.5f);
            }
        }
    }
}
