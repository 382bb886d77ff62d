/*
 * Keeps the client's copy of the player's mount state, sends mount requests to the game server and
 * applies the server's replies. The static SendReq methods each serialize one request message into
 * a stream and hand it to the net manager. Replies come back through HandleMSG, which is
 * registered for the command ids in mListMSGInterests. Each successful reply deserializes its
 * payload and updates mMountBaseInfo, directly or through FeedMount, AddMountEquip or
 * mountUpgrade. Most branches then push the mount total into the hero's data so hero totals and
 * top fighting value are recomputed. Every branch recounts the action hints in SetMountOperation
 * and re-sends the same command id as a notification.
 */
using System;
using System.IO;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using SanGuo.DB;
using Object=System.Object;
using UnityEngine;
///////////////////////////////////////////////////////////////////////////////////
// 马匹proxy
////////////////////////////////////////////////////////////////////////////
public class MountProxy : NetProxy
{
    /// <summary>
    /// The proxy registers under this name, which hides the NetProxy constant of the same name and
    /// is passed to the base constructor.
    /// </summary>
    public static new string NAME = "MountProxy";

    public MountProxy()
        : base(NAME)
    {
    }

    /// <summary>
    /// Starts as an empty MountBaseInfo so getters and SetMountOperation have an object before the
    /// first NGAckGetMountInfo reply. That reply replaces it with a new instance, so a caller still
    /// holding the old reference from mountBaseInfo keeps the old object.
    /// </summary>
    private MountBaseInfo mMountBaseInfo = new MountBaseInfo();

    //可培养提示
    private int operationSum;
    //兴趣通知
    private List<int> mListMSGInterests = new List<int>()
    {
        GameCommand.NGAckGetMountInfo,
        GameCommand.NGAckUpMountEquip,
        GameCommand.NGAckFeedMount,
        GameCommand.NGAckUnMount,
        GameCommand.NGAckUpMount,
        GameCommand.NGAckChangeSkin,
        GameCommand.NGAckUpgradeStar,
        GameCommand.NGAckUpgradeGrade,
    };

    //返回请求消息
    public MountBaseInfo mountBaseInfo
    {
        get { return mMountBaseInfo; }
    }

    //行动提示
    public int MountOperation
    {
        get { return operationSum; }
    }

    //行动提示
    public void SetMountOperation()
    {
        // The count and both upgrade flags are reset before recounting, so each call gives a fresh
        // total for the current state rather than adding to the previous one.
        operationSum = 0;

        int openCount = 0;

        mMountBaseInfo.UpgradeGrade = false;
        mMountBaseInfo.UpgradeStar = false;
        
        // A slot adds one hint only when it is not yet open and both compoundBl and lvBl are set;
        // open slots only raise openCount. Example: three slots, one open, one closed with both
        // flags true, one closed with lvBl false, give operationSum 1 and openCount 1.
        foreach (KeyValuePair<int, MountBaseInfo.MountEquipData> ele in mMountBaseInfo.mountEquip)
        {
            if (!ele.Value.openBl)
            {
                if (ele.Value.compoundBl)
                {
                    if (ele.Value.lvBl)
                    {
                        operationSum++;
                    }
                }
            }

            if (ele.Value.openBl)
            {
                openCount++;
            }
        }

        // A grade hint needs every slot open and DWGrade below the number of rows in the train
        // table. With an empty mountEquip, 0 >= 0 holds, so only the grade check decides.
        if (openCount >= mMountBaseInfo.mountEquip.Count && mMountBaseInfo.DWGrade < DBStore.instance.MountsTrainDic().Count)
        {
            operationSum++;

            mMountBaseInfo.UpgradeGrade = true;
        }

        // The star row is looked up by the current DWStar, and each of its required items is
        // compared with what the bag holds.
        MountsStar star = DBStore.instance.getMountsStar((int)mMountBaseInfo.DWStar);
        PlayerBagProxy bagProxy = Facade.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;

        // A star row with no required items adds no star hint and leaves UpgradeStar false.
        if(star.RequiredItem.Count != 0)
        {
            for (int indexStar = 0; indexStar < star.RequiredItem.Count; indexStar++)
            {
                if (star.RequiredItem[indexStar].count > bagProxy.GetItemCountByID(star.RequiredItem[indexStar].id))
                {
                    // Returning on the first item the bag lacks leaves UpgradeStar false, while
                    // counts already added for slots and grade stay in operationSum.
                    return;
                }
            }

            // Example: DWStar 3 with a star table of 10 rows and all items in the bag adds one
            // hint and sets UpgradeStar; at DWStar 10 nothing is added.
            if (mMountBaseInfo.DWStar < DBStore.instance.MountsStarDic().Count)
            {
                operationSum++;

                mMountBaseInfo.UpgradeStar = true;
            }
        }
    }

    //关注通知
    public override IList<int> ListMSGInterests() { return mListMSGInterests; }

    //返回消息
    public override void HandleMSG(INotification notification)
    {
        // The base handler has an empty body, so all work is in the id checks below; each is a
        // separate if, and a given id matches only one of them.
        base.HandleMSG(notification);

        //请求坐骑信息返回

        if (notification.ID == GameCommand.NGAckGetMountInfo)
        {
            // Body is read as NetEventData; a nonzero uMsgErrno means the server refused, and the
            // reply is dropped with no state change and no notification to views.
            NetEventData net = notification.Body as NetEventData;

            if (net.head.uMsgErrno == 0)
            {
                // Only the first net.len bytes of net.buf are copied; the stream is then rewound
                // so the deserializer starts at byte 0 and not at the end of the written data.
                MemoryStream dataStream = new MemoryStream();
                dataStream.Write(net.buf, 0, net.len);
                dataStream.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer protocolSerializer = new ProtocolSerializer();
                NGAckGetMountInfo msg = new NGAckGetMountInfo();
                msg = protocolSerializer.Deserialize(dataStream, null, typeof(NGAckGetMountInfo)) as NGAckGetMountInfo;

                // The whole mount state is rebuilt from the reply, and the hero's mount model is
                // created for the current skin id.
                mMountBaseInfo = new MountBaseInfo(msg);
                MajorDynamicModelMgr.MajorCreateMount((int)mMountBaseInfo.NSkin);
                HeroProxy heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
                // The hero's mount property and all-property total are refreshed from the new
                // AllMountProperty, combined with hero, equipment, guild flag and artifact
                // properties. DealHeroMaxfighting runs after, so the fighting value uses the new
                // total. This block repeats in most branches below.
                heroProxy.getPlayerHeroBaseInfo().mountProperty = mMountBaseInfo.AllMountProperty;
                heroProxy.getPlayerHeroBaseInfo().allProperty=heroProxy.getPlayerHeroBaseInfo().CalculateHeroAllProperty(heroProxy.getPlayerHeroBaseInfo().heroProperty, heroProxy.getPlayerHeroBaseInfo().equipmentProperty, mMountBaseInfo.AllMountProperty, heroProxy.getPlayerHeroBaseInfo().guildFlagProperty, heroProxy.getPlayerHeroBaseInfo().artifactProperty);
                heroProxy.getPlayerHeroBaseInfo().DealHeroMaxfighting();
                // SetMountOperation runs after the state update so the hint count matches the new
                // data, and the notification goes out last so listeners read the updated state.
                SetMountOperation();
                SendNotification(GameCommand.NGAckGetMountInfo);
            }
        }

        //请求培养坐骑装备返回

        if (notification.ID == GameCommand.NGAckUpMountEquip)
        {
            NetEventData net = notification.Body as NetEventData;

            if (net.head.uMsgErrno == 0)
            {
                MemoryStream dataStream = new MemoryStream();
                dataStream.Write(net.buf, 0, net.len);
                dataStream.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer protocolSerializer = new ProtocolSerializer();
                NGAckUpMountEquip msg = new NGAckUpMountEquip();
                msg = protocolSerializer.Deserialize(dataStream, null, typeof(NGAckUpMountEquip)) as NGAckUpMountEquip;

                HeroProxy heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
                heroProxy.getPlayerHeroBaseInfo().mountProperty = mMountBaseInfo.AllMountProperty;
                heroProxy.getPlayerHeroBaseInfo().allProperty = heroProxy.getPlayerHeroBaseInfo().CalculateHeroAllProperty(heroProxy.getPlayerHeroBaseInfo().heroProperty, heroProxy.getPlayerHeroBaseInfo().equipmentProperty, mMountBaseInfo.AllMountProperty, heroProxy.getPlayerHeroBaseInfo().guildFlagProperty, heroProxy.getPlayerHeroBaseInfo().artifactProperty);
                heroProxy.getPlayerHeroBaseInfo().DealHeroMaxfighting();
                SetMountOperation();
                SendNotification(GameCommand.NGAckUpMountEquip);
            }
        }

        //请求培养坐骑 返回

        if (notification.ID == GameCommand.NGAckFeedMount)
        {
            NetEventData net = notification.Body as NetEventData;

            if (net.head.uMsgErrno == 0)
            {
                MemoryStream dataStream = new MemoryStream();
                dataStream.Write(net.buf, 0, net.len);
                dataStream.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer protocolSerializer = new ProtocolSerializer();
                NGAckFeedMount msg = new NGAckFeedMount();
                msg = protocolSerializer.Deserialize(dataStream, null, typeof(NGAckFeedMount)) as NGAckFeedMount;
                // upData is taken before FeedMount overwrites tid, so it is true when the reply
                // names a different mount tid than the one held; it is sent as the notification
                // body.
                bool upData = mMountBaseInfo.tid != msg.tid;

                FeedMount((int)msg.tid, (int)msg.grow);
                HeroProxy heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
                heroProxy.getPlayerHeroBaseInfo().mountProperty = mMountBaseInfo.AllMountProperty;
                heroProxy.getPlayerHeroBaseInfo().allProperty = heroProxy.getPlayerHeroBaseInfo().CalculateHeroAllProperty(heroProxy.getPlayerHeroBaseInfo().heroProperty, heroProxy.getPlayerHeroBaseInfo().equipmentProperty, mMountBaseInfo.AllMountProperty, heroProxy.getPlayerHeroBaseInfo().guildFlagProperty, heroProxy.getPlayerHeroBaseInfo().artifactProperty);
                heroProxy.getPlayerHeroBaseInfo().DealHeroMaxfighting();
                SetMountOperation();
                SendNotification(GameCommand.NGAckFeedMount, upData);
            }
        }
        //请求卸下坐骑装备返回

        if (notification.ID == GameCommand.NGAckUnMount)
        {
            NetEventData net = notification.Body as NetEventData;

            // These later branches return from HandleMSG on an error instead of nesting in an if;
            // since only one branch can match an id, the effect is the same.
            if (net.head.uMsgErrno != 0)return;

            MemoryStream dataStream = new MemoryStream();
            dataStream.Write(net.buf, 0, net.len);
            dataStream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer protocolSerializer = new ProtocolSerializer();
            NGAckUnMount msg = new NGAckUnMount();
            msg = protocolSerializer.Deserialize(dataStream, null, typeof(NGAckUnMount)) as NGAckUnMount;

            DeleMountEquip((int)msg.tid);
            HeroProxy heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            heroProxy.getPlayerHeroBaseInfo().mountProperty = mMountBaseInfo.AllMountProperty;
            heroProxy.getPlayerHeroBaseInfo().allProperty = heroProxy.getPlayerHeroBaseInfo().CalculateHeroAllProperty(heroProxy.getPlayerHeroBaseInfo().heroProperty, heroProxy.getPlayerHeroBaseInfo().equipmentProperty, mMountBaseInfo.AllMountProperty, heroProxy.getPlayerHeroBaseInfo().guildFlagProperty, heroProxy.getPlayerHeroBaseInfo().artifactProperty);
            heroProxy.getPlayerHeroBaseInfo().DealHeroMaxfighting();
            SetMountOperation();
            SendNotification(GameCommand.NGAckUnMount);
        }

        //请求穿戴坐骑装备返回

        if (notification.ID == GameCommand.NGAckUpMount)
        {
            NetEventData net = notification.Body as NetEventData;

            if (net.head.uMsgErrno != 0)return;

            MemoryStream dataStream = new MemoryStream();
            dataStream.Write(net.buf, 0, net.len);
            dataStream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer protocolSerializer = new ProtocolSerializer();
            NGAckUpMount msg = new NGAckUpMount();
            msg = protocolSerializer.Deserialize(dataStream, null, typeof(NGAckUpMount)) as NGAckUpMount;

            // Slot position and item id go to AddMountEquip, which marks the slot open and
            // recomputes the mount totals before the hero refresh reads AllMountProperty.
            AddMountEquip(msg.byPostion, (int)msg.dwItemId);
            HeroProxy heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            heroProxy.getPlayerHeroBaseInfo().mountProperty = mMountBaseInfo.AllMountProperty;
            heroProxy.getPlayerHeroBaseInfo().allProperty = heroProxy.getPlayerHeroBaseInfo().CalculateHeroAllProperty(heroProxy.getPlayerHeroBaseInfo().heroProperty, heroProxy.getPlayerHeroBaseInfo().equipmentProperty, mMountBaseInfo.AllMountProperty, heroProxy.getPlayerHeroBaseInfo().guildFlagProperty, heroProxy.getPlayerHeroBaseInfo().artifactProperty);
            heroProxy.getPlayerHeroBaseInfo().DealHeroMaxfighting();
            SetMountOperation();
            SendNotification(GameCommand.NGAckUpMount);
        }

        //请求更换外观返回

        if (notification.ID == GameCommand.NGAckChangeSkin)
        {
            NetEventData net = notification.Body as NetEventData;

            if (net.head.uMsgErrno != 0)return;

            MemoryStream dataStream = new MemoryStream();
            dataStream.Write(net.buf, 0, net.len);
            dataStream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer protocolSerializer = new ProtocolSerializer();
            NGAckChangeSkin msg = new NGAckChangeSkin();
            msg = protocolSerializer.Deserialize(dataStream, null, typeof(NGAckChangeSkin)) as NGAckChangeSkin;

            // A skin change clears feedBl and rebuilds the hero's mount model; hero properties are
            // not recomputed in this branch.
            mMountBaseInfo.NSkin = msg.nskin;
            mMountBaseInfo.feedBl = false;
            MajorDynamicModelMgr.MajorCreateMount((int)mMountBaseInfo.NSkin);
            SetMountOperation();
            SendNotification(GameCommand.NGAckChangeSkin);
        }

        //请求升级星级返回

        if (notification.ID == GameCommand.NGAckUpgradeStar)
        {
            NetEventData net = notification.Body as NetEventData;

            if (net.head.uMsgErrno != 0)return;

            MemoryStream dataStream = new MemoryStream();
            dataStream.Write(net.buf, 0, net.len);
            dataStream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer protocolSerializer = new ProtocolSerializer();
            NGAckUpgradeStar msg = new NGAckUpgradeStar();
            msg = protocolSerializer.Deserialize(dataStream, null, typeof(NGAckUpgradeStar)) as NGAckUpgradeStar;

            // The new star is stored first, so SetMountOperation checks the star row for the new
            // value. mountUpgrade then recomputes mount and hero properties from DWGrade and
            // DWStar.
            mMountBaseInfo.DWStar=msg.byStar;
            SetMountOperation();
            mountUpgrade();
            SendNotification(GameCommand.NGAckUpgradeStar);
        }

        //请求升级培养台阶返回

        if (notification.ID == GameCommand.NGAckUpgradeGrade)
        {
            NetEventData net = notification.Body as NetEventData;

            if (net.head.uMsgErrno != 0)return;

            MemoryStream dataStream = new MemoryStream();
            dataStream.Write(net.buf, 0, net.len);
            dataStream.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer protocolSerializer = new ProtocolSerializer();
            NGAckUpgradeGrade msg = new NGAckUpgradeGrade();
            msg = protocolSerializer.Deserialize(dataStream, null, typeof(NGAckUpgradeGrade)) as NGAckUpgradeGrade;

            // The grade is stored before RefreshMountData, SetMountOperation and mountUpgrade, all
            // of which read the new DWGrade.
            mMountBaseInfo.DWGrade=msg.byGrade;

            //重置属性
            byte[] data = new byte[6];
            mMountBaseInfo.RefreshMountData(data);
            SetMountOperation();
            mountUpgrade();
            SendNotification(GameCommand.NGAckUpgradeGrade);
        }
    }

    //发送请求坐骑信息
    public void SendReqGetMount()
    {
        // hasInit is cleared before the request goes out. The request has no body (null stream),
        // and its reply arrives as NGAckGetMountInfo in HandleMSG.
        mMountBaseInfo.hasInit = false;
        Game.GetNetManager().SendProtocolToGS(null, GameCommand.NGReqGetMountInfo, PROTOCOL_TYPE.PROTOCOL_ONEBUF);
    }

    //请求穿戴坐骑装备
    public static void SendReqUpMount(byte pos, int tid)
    {
        // Each static sender builds one request, serializes it into a fresh MemoryStream and
        // passes that stream with its command id to the net manager. The outcome arrives later
        // through HandleMSG, not as a return value.
        NGReqUpMount msg = new NGReqUpMount();
        msg.byPostion = pos;
        // tid is cast to uint, so a negative id wraps to a large unsigned value.
        msg.dwItemId = (uint)tid;

        MemoryStream dataStream = new MemoryStream();
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        protocolSerializer.Serialize(dataStream, msg);
        Game.GetNetManager().SendProtocolToGS(dataStream, GameCommand.NGReqUpMount, PROTOCOL_TYPE.PROTOCOL_ONEBUF);
        msg = null;
        dataStream = null;
        protocolSerializer = null;
    }

    //请求卸下坐骑装备
    public static void SendReqUnMount(int tid)
    {
        NGReqUnMount msg = new NGReqUnMount();
        msg.tid = (uint)tid;

        MemoryStream dataStream = new MemoryStream();
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        protocolSerializer.Serialize(dataStream, msg);
        Game.GetNetManager().SendProtocolToGS(dataStream, GameCommand.NGReqUnMount, PROTOCOL_TYPE.PROTOCOL_ONEBUF);
        msg = null;
        dataStream = null;
        protocolSerializer = null;
    }

    //请求马匹培养
    public static void SendReqFeedMount(int i)
    {
        NGReqFeedMount msg = new NGReqFeedMount();
        // i is cast to byte, so only its low eight bits are sent; for example 256 becomes 0.
        msg.auto_Max = (byte)i;

        MemoryStream dataStream = new MemoryStream();
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        protocolSerializer.Serialize(dataStream, msg);
        Game.GetNetManager().SendProtocolToGS(dataStream, GameCommand.NGReqFeedMount, PROTOCOL_TYPE.PROTOCOL_ONEBUF);
        msg = null;
        dataStream = null;
        protocolSerializer = null;
    }

    //请求升级坐骑装备
    public static void SendReqUpMountEquip(int tid)
    {
        NGReqUpMountEquip msg = new NGReqUpMountEquip();
        msg.tid = (uint)tid;

        MemoryStream dataStream = new MemoryStream();
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        protocolSerializer.Serialize(dataStream, msg);
        Game.GetNetManager().SendProtocolToGS(dataStream, GameCommand.NGReqUpMountEquip, PROTOCOL_TYPE.PROTOCOL_ONEBUF);
        msg = null;
        dataStream = null;
        protocolSerializer = null;
    }

    //请求更换坐骑外观
    public static void SendReqChangeSkin(int tid)
    {
        NGReqChangeSkin msg = new NGReqChangeSkin();
        msg.nskin = (uint)tid;

        MemoryStream dataStream = new MemoryStream();
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        protocolSerializer.Serialize(dataStream, msg);
        Game.GetNetManager().SendProtocolToGS(dataStream, GameCommand.NGReqChangeSkin, PROTOCOL_TYPE.PROTOCOL_ONEBUF);
        msg = null;
        dataStream = null;
        protocolSerializer = null;
    }

    //请求升级坐骑星级
    public static void SendReqUpgradeStar(byte star)
    {
        NGAckUpgradeStar msg = new NGAckUpgradeStar();
        msg.byStar= star;

        MemoryStream dataStream = new MemoryStream();
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        protocolSerializer.Serialize(dataStream, msg);
        // The body is sent under the request command NGReqUpgradeStar; the server's answer comes
        // back as NGAckUpgradeStar in HandleMSG.
        Game.GetNetManager().SendProtocolToGS(dataStream, GameCommand.NGReqUpgradeStar, PROTOCOL_TYPE.PROTOCOL_ONEBUF);
        msg = null;
        dataStream = null;
        protocolSerializer = null;
    }

    //请求升级培养台阶
    public static void SendReqUpgradeGrade(byte grade)
    {
        NGAckUpgradeGrade msg = new NGAckUpgradeGrade();
        msg.byGrade = grade;

        MemoryStream dataStream = new MemoryStream();
        ProtocolSerializer protocolSerializer = new ProtocolSerializer();
        protocolSerializer.Serialize(dataStream, msg);
        Game.GetNetManager().SendProtocolToGS(dataStream, GameCommand.NGReqUpgradeGrade, PROTOCOL_TYPE.PROTOCOL_ONEBUF);
        msg = null;
        dataStream = null;
        protocolSerializer = null;
    }

    //卸下装备
    void DeleMountEquip(int tid)
    {
    }

    //穿戴装备
    void AddMountEquip(byte pos, int tid)
    {
        MountBaseInfo.MountEquipData equipData = new MountBaseInfo.MountEquipData();
        // The slot key is pos + 1, so position 0 maps to key 1; the indexer throws
        // KeyNotFoundException if that key is absent. Writing the entry back keeps the change
        // whether MountEquipData is a value type or a reference type.
        equipData = mMountBaseInfo.mountEquip[(pos + 1)];
        equipData.openBl = true;
        mMountBaseInfo.mountEquip[(pos + 1)] = equipData;
        // Equip property is rebuilt from all slots, then combined with the base mount property
        // into AllMountProperty, and the fight value is computed from that total. Each step reads
        // the one before, so the order must stay.
        mMountBaseInfo.MountEquipPeoperty = mMountBaseInfo.CalculateMountEquipProperty(new List<MountBaseInfo.MountEquipData>(mMountBaseInfo.mountEquip.Values));
        mMountBaseInfo.AllMountProperty = mMountBaseInfo.CalculateMountAllProperty(mMountBaseInfo.MountProperty, mMountBaseInfo.MountEquipPeoperty);
        mMountBaseInfo.mountAllFight = CommonDefine.ComputeFight(mMountBaseInfo.AllMountProperty);
    }

    //坐骑培养
    void FeedMount(int tid, int grow)
    {
        // upData is true when the feed reply carries a tid different from the stored one; it also
        // sets upgradeBl.
        bool upData = (mMountBaseInfo.tid != tid);

        mMountBaseInfo.upgradeBl = upData;

        if (upData)
        {
            // This reads the old tid, so it must run before tid is overwritten below. On a change,
            // the gain is what was left to the old mount's Growing plus the new grow. Example:
            // Growing 100, stored grow 80, reply grow 15 gives addGrow 20 + 15 = 35. Without a
            // change, stored 80 and reply 95 give 15.
            Mounts mounts_ = DBStore.instance.getMounts(mMountBaseInfo.tid);

            int nowUpdata = mounts_.Growing - mMountBaseInfo.grow;

            mMountBaseInfo.addGrow = grow + nowUpdata;
        }
        else
        {
            mMountBaseInfo.addGrow = grow - mMountBaseInfo.grow;
        }
        mMountBaseInfo.tid = tid;
        mMountBaseInfo.grow = grow;


        Debug.Log("addGrow>>>>>>>" + mMountBaseInfo.addGrow + "server>>>>>" + DBStore.instance.getRoleBase(98).Value);
        // feedBl is set when addGrow reaches the value parsed from role-base entry 98; int.Parse
        // throws if that value is not an integer.
        if (mMountBaseInfo.addGrow >= int.Parse(DBStore.instance.getRoleBase(98).Value))
        {
            mMountBaseInfo.feedBl = true;
        }
        else
        {
            mMountBaseInfo.feedBl = false;
        }

        // The slot dictionary is rebuilt; equipped slots are kept as they are, other entries keep
        // only a null equip, so their openBl, compoundBl and lvBl fall back to their defaults.
        Dictionary<int, MountBaseInfo.MountEquipData> mountEquip_ = new Dictionary<int, MountBaseInfo.MountEquipData>();

        foreach (KeyValuePair<int, MountBaseInfo.MountEquipData> ele in mMountBaseInfo.mountEquip)
        {
            if (ele.Value.equip!= null)
            {
                MountBaseInfo.MountEquipData equipData = ele.Value;
                equipData.equip = ele.Value.equip;
                mountEquip_.Add(ele.Key, equipData);
            }
            else if (ele.Key > DBStore.instance.getMounts(tid).EquipCount)
            {
                MountBaseInfo.MountEquipData equipData = new MountBaseInfo.MountEquipData();
                equipData.equip = null;
                mountEquip_.Add(ele.Key, equipData);
            }
            else
            {
                MountBaseInfo.MountEquipData equipData = new MountBaseInfo.MountEquipData();
                equipData.equip = null;
                mountEquip_.Add(ele.Key, equipData);
            }
        }
        // The new dictionary replaces mountEquip only after the loop, because adding to or
        // changing the dictionary being enumerated would break the foreach.
        mMountBaseInfo.mountEquip = mountEquip_;
    }

    //坐骑等级升级 评级变化
    void mountUpgrade()
    {
        // Base mount property is recomputed from grade and star and then combined with the current
        // equip property. mountAllFight is read from the total's Fight entry rather than computed.
        // The hero refresh follows, so hero totals use the new mount total.
        mMountBaseInfo.MountProperty = mMountBaseInfo.CalculateMountProperty((int)mMountBaseInfo.DWGrade, (int)mMountBaseInfo.DWStar);
        mMountBaseInfo.AllMountProperty = mMountBaseInfo.CalculateMountAllProperty(mMountBaseInfo.MountProperty, mMountBaseInfo.MountEquipPeoperty);
        mMountBaseInfo.mountAllFight = mMountBaseInfo.AllMountProperty[CommonDefine.HeroProperty.Fight];
        HeroProxy heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        heroProxy.getPlayerHeroBaseInfo().mountProperty = mMountBaseInfo.AllMountProperty;
        heroProxy.getPlayerHeroBaseInfo().allProperty =heroProxy.getPlayerHeroBaseInfo().CalculateHeroAllProperty(heroProxy.getPlayerHeroBaseInfo().heroProperty, heroProxy.getPlayerHeroBaseInfo().equipmentProperty, mMountBaseInfo.AllMountProperty, heroProxy.getPlayerHeroBaseInfo().guildFlagProperty, heroProxy.getPlayerHeroBaseInfo().artifactProperty);
        heroProxy.getPlayerHeroBaseInfo().DealHeroMaxfighting();
    }

    //根据官衔获取马匹模型
    public string GetRoleModelByTitleID(int heroID, int title)
    {
        // Model is split on ':'; entry 0 is returned when the hero's Male value is 1 and entry 1
        // for any other value. Example: "A:B" gives A for Male 1 and B otherwise. A missing office
        // row gives the fallback Model1000.
        if (DBStore.instance.getCampOfficeRight(title) != null)
        {
            string[] mCampOfficeRight = DBStore.instance.getCampOfficeRight(title).Model.Split(':');
            int mFreeHeroSex = DBStore.instance.getHero(heroID).Male;

            if (mCampOfficeRight.Length > 0)
            {
                if (mFreeHeroSex == 1)
                {
                    return mCampOfficeRight[0];
                }
                else
                {
                    return mCampOfficeRight[1];
                }
            }
            else
            {
                return "Model1000";
            }
        }
        else
        {
            return "Model1000";
        }
    }

    //根据官衔获取头像
    public static string GetRoleIconByTitleID(int heroID, int title)
    {
        // Same selection as GetRoleModelByTitleID but on OfficeIcon, with HeroIcon1000 as the
        // fallback for a missing office row.
        if (DBStore.instance.getCampOfficeRight(title) != null)
        {
            string[] mCampOfficeRight = DBStore.instance.getCampOfficeRight(title).OfficeIcon.Split(':');
            int mFreeHeroSex = DBStore.instance.getHero(heroID).Male;

            if (mCampOfficeRight.Length > 0)
            {
                if (mFreeHeroSex == 1)
                {
                    return mCampOfficeRight[0];
                }
                else
                {
                    return mCampOfficeRight[1];
                }
            }
            else
            {
                return "HeroIcon1000";
            }
        }
        else
        {
            return "HeroIcon1000";
        }
    }

    //根据ID获取马匹模型
    public string GetMountModelByID(int mountID)
    {
        // A missing skin row returns the fallback Model4002; otherwise the row's Model is
        // returned.
        if (DBStore.instance.getSkin(mountID) != null)
        {
            return DBStore.instance.getSkin(mountID).Model;
        }
        else
        {
            return "Model4002";
        }
    }

    //获取当前显示马匹ID
    public int GetCurMountID()
    {
        // NSkin is the same value given to MajorCreateMount, so this returns the skin id of the
        // mount being shown.
        return (int)mMountBaseInfo.NSkin;
    }

}
