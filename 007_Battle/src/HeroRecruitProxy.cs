/*
 * Keeps the client-side state for hero recruitment and magical boxes, filled in from server
 * acknowledgements. Static SendReq methods serialize a request message and send it to the game
 * server under a command ID. The matching acknowledgement comes back through HandleMSG, which
 * deserializes the payload when the error code is 0, stores it in fields or counters, and
 * re-broadcasts it under the same command ID. The check methods read those stored replies to count
 * pending recruits or claimable chests. The open checks compare the player's level with thresholds
 * from the local config store.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using CALNEREN.Events;

using SanGuo.DB;
using SanGuo.Protocol;
using OneBuf;

/// <summary>
/// Proxy registered under NAME; the framework routes every command listed in ListMSGInterests to
/// HandleMSG.
/// </summary>
public class HeroRecruitProxy : NetProxy
{
    /// <summary>Status of a limited-recruit milestone chest (0 not reached, 2 claimed).</summary>
    public enum eRecruitReward
    {
        /// <summary>
        /// Only the claimable status is named; CheckActiveRecxruitBox counts rewards whose status
        /// equals this value.
        /// </summary>
        eRecruitReward_COULD_RECEIVE = 1,
    }
    /// <summary>
    /// Static, so the flag outlives any single proxy instance; it makes the GOOD_WILL update fire
    /// only for the first successful active-recruit info reply.
    /// </summary>
    public static bool haveActiveRecruitInfo = false;
    /// <summary>
    /// Set by the first NG_ACK_HERO_RECRUIT_INFO notification, even one with an error code;
    /// CheckRecruitUpdate reports nothing until then.
    /// </summary>
    private bool isRecData = false;
    public static string NAME = "HeroRecruitProxy";

    public HeroRecruitProxy()
        : base(NAME)
    {
    }
    /// <summary>
    /// Starts as an empty message rather than null, so readers see a non-null object before the
    /// first info reply arrives.
    /// </summary>
    public NGAckHeroRecruitInfo heroRecInfo = new NGAckHeroRecruitInfo();
    public List<NGTRecruitHero> heroRec;
    public int purpleTime;

    /// <summary>
    /// Stays null until the first NG_ACK_ACTIVE_MASSIVE_HERO_RECRUIT_INFO succeeds;
    /// CheckActiveRecxruitBox returns 0 while it is null.
    /// </summary>
    public NGAckActiveRecruitInfo activeRecInfo;
    public List<NGTRecruitHero> activeRec;
    public int activePurpleTime;

    public NGAckMagicalBoxInfo magicalBoxInfo;
    public NGAckMagicalBox magicalBox;
    public bool isMagicalBoxInfoBack;

    /// <summary>
    /// Seeded from each magical box info reply and then adjusted locally by every matching box
    /// reply until the next info reply overwrites them.
    /// </summary>
    private int mSliverTotal;
    private int mMagicalNomalRemainTime;
    private int mMagicalRareRemainTime;
    public int SilverTotal { get { return mSliverTotal; } }
    public int MagicalNomalRemainTime { get { return mMagicalNomalRemainTime; } }
    public int MagicalRareRemainTime { get { return mMagicalRareRemainTime; } }
    /// <summary>
    /// Type of the most recent SendReqMagicalBox call; box replies of any other type are dropped
    /// without updating state or notifying.
    /// </summary>
    private static byte magicalBoxType;

    /// <summary>
    /// Every acknowledgement HandleMSG handles must appear here, or the framework will not deliver
    /// it.
    /// </summary>
    private List<int> mListMSGInterests = new List<int>()
    {
        CommandList.NG_ACK_HERO_RECRUIT_INFO,
        CommandList.NG_ACK_HERO_RECRUIT,
        CommandList.NG_ACK_HERO_RECRUIT_YUANBAO,
        CommandList.NG_ACK_ACTIVE_MASSIVE_HERO_RECRUIT_HERO,
        CommandList.NG_ACK_ACTIVE_MASSIVE_HERO_RECRUIT_REWARD,
        CommandList.NG_ACK_ACTIVE_MASSIVE_HERO_RECRUIT_INFO,
        CommandList.NG_ACK_MAGICAL_BOX_INFO,
        CommandList.NG_ACK_MAGICAL_BOX,
    };

    public override IList<int> ListMSGInterests()
    {
        return mListMSGInterests;
    }

    /// <summary>
    /// Each command gets its own independent if block rather than an else-if chain, so exactly one
    /// block runs per notification. Replies with a null body or a non-zero uMsgErrno leave all
    /// state untouched and produce no re-broadcast.
    /// </summary>
    public override void HandleMSG(INotification notification)
    {
        NetEventData netData = new NetEventData();

        if (notification.ID == CommandList.NG_ACK_HERO_RECRUIT_INFO)
        {
            isRecData = true;
            netData = notification.Body as NetEventData;
            if (netData != null && netData.head.uMsgErrno == 0)
            {
                // The buffer is copied into a stream and rewound to position 0; without the Seek,
                // Deserialize would start reading at the end of the written data.
                MemoryStream memStream = new MemoryStream();
                memStream.Write(netData.buf, 0, netData.len);
                memStream.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer serializer = new ProtocolSerializer();
                NGAckHeroRecruitInfo msgProtocol = new NGAckHeroRecruitInfo();
                msgProtocol = serializer.Deserialize(memStream, null, typeof(NGAckHeroRecruitInfo)) as NGAckHeroRecruitInfo;
                heroRecInfo = msgProtocol;
                // Re-sent through this proxy under the same command ID so views get the typed
                // message instead of raw bytes. The GOOD_WILL update follows every successful info
                // reply.
                this.SendNotification(CommandList.NG_ACK_HERO_RECRUIT_INFO, msgProtocol);
                Facade.SendNotification(SysNotify.GOOD_WILL_HERO_RECRUIT_UPDATE);
            }
        }

        if (notification.ID == CommandList.NG_ACK_HERO_RECRUIT)
        {
            netData = notification.Body as NetEventData;
            if (netData != null)
            {
                if (netData.head.uMsgErrno == 0)
                {
                    MemoryStream memStream = new MemoryStream();
                    memStream.Write(netData.buf, 0, netData.len);
                    memStream.Seek(0, SeekOrigin.Begin);
                    ProtocolSerializer serializer = new ProtocolSerializer();
                    NGAckHeroRecruit msgProtocol = new NGAckHeroRecruit();
                    msgProtocol = serializer.Deserialize(memStream, null, typeof(NGAckHeroRecruit)) as NGAckHeroRecruit;
                    // A paid recruit reply overwrites the hero list and purple count from the
                    // previous recruit instead of adding to them.
                    heroRec = msgProtocol.len;
                    purpleTime = msgProtocol.purple_times;
                    this.SendNotification(CommandList.NG_ACK_HERO_RECRUIT, msgProtocol);
                }

            }
        }

        // Handled exactly like NG_ACK_HERO_RECRUIT, because both replies share the
        // NGAckHeroRecruit layout. Only the re-broadcast command ID differs.
        if (notification.ID == CommandList.NG_ACK_HERO_RECRUIT_YUANBAO)
        {
            netData = notification.Body as NetEventData;
            if (netData != null)
            {
                if (netData.head.uMsgErrno == 0)
                {
                    MemoryStream memStream = new MemoryStream();
                    memStream.Write(netData.buf, 0, netData.len);
                    memStream.Seek(0, SeekOrigin.Begin);
                    ProtocolSerializer serializer = new ProtocolSerializer();
                    NGAckHeroRecruit msgProtocol = new NGAckHeroRecruit();
                    msgProtocol = serializer.Deserialize(memStream, null, typeof(NGAckHeroRecruit)) as NGAckHeroRecruit;
                    heroRec = msgProtocol.len;
                    purpleTime = msgProtocol.purple_times;
                    this.SendNotification(CommandList.NG_ACK_HERO_RECRUIT_YUANBAO, msgProtocol);
                }
            }
        }

        if (notification.ID == CommandList.NG_ACK_ACTIVE_MASSIVE_HERO_RECRUIT_HERO)
        {
            netData = notification.Body as NetEventData;
            if (netData != null && netData.head.uMsgErrno == 0)
            {
                MemoryStream memStream = new MemoryStream();
                memStream.Write(netData.buf, 0, netData.len);
                memStream.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer serializer = new ProtocolSerializer();
                NGAckHeroRecruit msgProtocol = new NGAckHeroRecruit();
                msgProtocol = serializer.Deserialize(memStream, null, typeof(NGAckHeroRecruit)) as NGAckHeroRecruit;
                // Active-recruit results are stored apart from the normal recruit fields, so one
                // flow never overwrites the other.
                activeRec = msgProtocol.len;
                activePurpleTime = msgProtocol.purple_times;
                // Adds the number of heroes in this reply to the running event count. For example,
                // a ten-draw returning 10 entries raises count from 20 to 30 without another info
                // request.
                activeRecInfo.count += (uint)msgProtocol.len.Count;
                this.SendNotification(CommandList.NG_ACK_ACTIVE_MASSIVE_HERO_RECRUIT_HERO, msgProtocol);
            }
        }

        if (notification.ID == CommandList.NG_ACK_ACTIVE_MASSIVE_HERO_RECRUIT_REWARD)
        {
            netData = notification.Body as NetEventData;
            if (netData != null && netData.head.uMsgErrno == 0)
            {
                // The reward acknowledgement carries no payload that is read here; only the bare
                // command is relayed.
                this.SendNotification(CommandList.NG_ACK_ACTIVE_MASSIVE_HERO_RECRUIT_REWARD);
            }
        }

        if (notification.ID == CommandList.NG_ACK_ACTIVE_MASSIVE_HERO_RECRUIT_INFO)
        {
            netData = notification.Body as NetEventData;
            if (netData != null && netData.head.uMsgErrno == 0)
            {
                MemoryStream memStream = new MemoryStream();
                memStream.Write(netData.buf, 0, netData.len);
                memStream.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer serializer = new ProtocolSerializer();
                NGAckActiveRecruitInfo msgProtocol = new NGAckActiveRecruitInfo();
                msgProtocol = serializer.Deserialize(memStream, null, typeof(NGAckActiveRecruitInfo)) as NGAckActiveRecruitInfo;
                activeRecInfo = msgProtocol;
                // Replaces activePurpleTime, which the last hero reply may have set, with the
                // server's value.
                activePurpleTime = (int)msgProtocol.purple_times;
                this.SendNotification(CommandList.NG_ACK_ACTIVE_MASSIVE_HERO_RECRUIT_INFO, msgProtocol);

                // Listeners get the GOOD_WILL update only on the first successful info reply; the
                // flag is set after the check so that reply itself still triggers it.
                if (!haveActiveRecruitInfo)
                {
                    Facade.SendNotification(SysNotify.GOOD_WILL_HERO_RECRUIT_UPDATE);
                }
                haveActiveRecruitInfo = true;
            }
        }

        if (notification.ID == CommandList.NG_ACK_MAGICAL_BOX_INFO)
        {
            netData = notification.Body as NetEventData;
            if (netData != null && netData.head.uMsgErrno == 0)
            {
                MemoryStream memStream = new MemoryStream();
                memStream.Write(netData.buf, 0, netData.len);
                memStream.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer serializer = new ProtocolSerializer();
                NGAckMagicalBoxInfo msgProtocol = new NGAckMagicalBoxInfo();
                msgProtocol = serializer.Deserialize(memStream, null, typeof(NGAckMagicalBoxInfo)) as NGAckMagicalBoxInfo;
                magicalBoxInfo = msgProtocol;

                // Remaining silver draws equal the configured maximum minus the server's used
                // total. For example, a config value of 50 and silverOneToal 12 give 38. If the
                // config text does not parse, TryParse leaves 0 and the result goes negative.
                int sliverTotal = 0;
                RoleBase roleContribuet = DBStore.instance.getRoleBase((int)RoleBase.EnumKeys.ROLEBASE_ARTIFACTMONEYTREASUREONCETIMESMAX);
                int.TryParse(roleContribuet.Value, out sliverTotal);
                mSliverTotal = sliverTotal - (int)msgProtocol.silverOneToal;

                // Each counter is 10 minus the server's count; silverRemainTimes 3 gives 7. The
                // box reply handler wraps these counters back to 10 when they reach 0.
                mMagicalNomalRemainTime = 10 - (int)msgProtocol.silverRemainTimes;
                mMagicalRareRemainTime = 10 - (int)msgProtocol.diamRemainTimes;

                // Marks that at least one info reply has arrived, so the derived counters hold
                // server-based values.
                isMagicalBoxInfoBack = true;
                this.SendNotification(CommandList.NG_ACK_MAGICAL_BOX_INFO, msgProtocol);
            }
        }

        if (notification.ID == CommandList.NG_ACK_MAGICAL_BOX)
        {
            netData = notification.Body as NetEventData;
            if (netData != null && netData.head.uMsgErrno == 0)
            {
                MemoryStream memStream = new MemoryStream();
                memStream.Write(netData.buf, 0, netData.len);
                memStream.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer serializer = new ProtocolSerializer();
                NGAckMagicalBox msgProtocol = new NGAckMagicalBox();
                msgProtocol = serializer.Deserialize(memStream, null, typeof(NGAckMagicalBox)) as NGAckMagicalBox;

                // A reply only counts when its type matches the last requested type.
                if (msgProtocol.type == magicalBoxType)
                {
                    switch (msgProtocol.type)
                    {
                        case 1://普通
                            // Type 1 spends one silver draw while any remain and advances the
                            // normal cycle counter. Starting from 1, the counter drops to 0 and is
                            // reset to 10.
                            if (mSliverTotal > 0)
                                mSliverTotal -= 1;
                            mMagicalNomalRemainTime--;
                            if (mMagicalNomalRemainTime == 0)
                                mMagicalNomalRemainTime = 10;
                            break;
                        case 2://中級
                            // Type 2 takes 10 from the silver total while it is positive, so a
                            // total of 4 becomes -6. This type does not touch either cycle
                            // counter.
                            if (mSliverTotal > 0)
                                mSliverTotal -= 10;
                            break;
                        case 3://稀有
                            // Type 3 advances only the rare counter, which wraps from 0 back to 10
                            // like the normal one.
                            mMagicalRareRemainTime--;
                            if (mMagicalRareRemainTime == 0)
                                mMagicalRareRemainTime = 10;
                            break;
                    }
                    magicalBox = msgProtocol;
                    this.SendNotification(CommandList.NG_ACK_MAGICAL_BOX, msgProtocol);                    
                }
            }
        }
    }

    /// <summary>
    /// Returns false when the config row or PlayerProxy is missing. int.Parse throws if the stored
    /// value is not numeric.
    /// </summary>
    public bool IsOpen()
    {
        RecruitBase recruitbase = DBStore.instance.getRecruitBase((int)RecruitBase.EnumKeys.RECRUITBASE_OPENLEVEL);
        PlayerProxy _Proxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (recruitbase == null || _Proxy == null)
            return false;
        else
            return _Proxy.level >= int.Parse(recruitbase.Value);
    }

    /// <summary>
    /// Returns 1 only after an info notification has been received and the stored reply has
    /// last_time 0, otherwise 0.
    /// </summary>
    public int CheckRecruitUpdate()
    {
        int count = 0;
        if (heroRecInfo != null && isRecData && heroRecInfo.last_time == 0)
            count++;
        return count;
    }

    /// <summary>
    /// Nonzero ten values are cast to a byte, so only the low 8 bits reach the server. The reply
    /// arrives later as NG_ACK_HERO_RECRUIT.
    /// </summary>
    public static void SendReqRecruit(int ten)
    {
        NGReqHeroRecruit reqHeroRecruit = new NGReqHeroRecruit { ten = (byte)ten };

        MemoryStream protocolCmdStream = new MemoryStream();
        ProtocolSerializer Pserial = new ProtocolSerializer();
        Pserial.Serialize(protocolCmdStream, reqHeroRecruit);
        Game.GetNetManager().SendProtocolToGS(protocolCmdStream, CommandList.NG_REQ_HERO_RECRUIT, NetWork.NetManager.GSRecevTime);
        protocolCmdStream = null;
        Pserial = null;
        reqHeroRecruit = null;
    }

    /// <summary>
    /// Sends the event recruit request under the yuanbao command ID named in the call.
    /// </summary>
    public static void SendReqEventRecruit(int ten)
    {
        NGReqEventHeroRecruit reqEventHeroRecruit = new NGReqEventHeroRecruit { ten = (byte)ten };

        MemoryStream protocolCmdStream = new MemoryStream();
        ProtocolSerializer Pserial = new ProtocolSerializer();
        Pserial.Serialize(protocolCmdStream, reqEventHeroRecruit);
        Game.GetNetManager().SendProtocolToGS(protocolCmdStream, CommandList.NF_REQ_HERO_RECRUIT_YUANBAO, NetWork.NetManager.GSRecevTime);
        protocolCmdStream = null;
        Pserial = null;
        reqEventHeroRecruit = null;
    }

    /// <summary>
    /// Info requests have no body, so null is passed in place of a serialized stream.
    /// </summary>
    public static void SendReqGetRecruitInfo()
    {
        Game.GetNetManager().SendProtocolToGS(null, CommandList.NG_REQ_HERO_RECRUIT_INFO, NetWork.NetManager.GSRecevTime);
    }


    /// <summary>
    /// Counts reward entries currently in the claimable status. Three chests with statuses 1, 2, 1
    /// give 2.
    /// </summary>
    public int CheckActiveRecxruitBox()
    {
        int count = 0;
        if (activeRecInfo != null)
        {
            for (int i = 0; i < activeRecInfo.rewards.Count; i++)
            {
                if (activeRecInfo.rewards[i].status == (uint)eRecruitReward.eRecruitReward_COULD_RECEIVE)
                {
                    count++;
                }
            }
        }
        return count;
    }

    /// <summary>
    /// Reuses the normal NGReqHeroRecruit message; the command ID alone routes it to the active
    /// event, whose reply updates activeRec and activeRecInfo.count.
    /// </summary>
    public static void SendReqActiveRecruit(int ten)
    {
        NGReqHeroRecruit reqHeroRecruit = new NGReqHeroRecruit { ten = (byte)ten };

        MemoryStream protocolCmdStream = new MemoryStream();
        ProtocolSerializer Pserial = new ProtocolSerializer();
        Pserial.Serialize(protocolCmdStream, reqHeroRecruit);
        Game.GetNetManager().SendProtocolToGS(protocolCmdStream, CommandList.NG_REQ_ACTIVE_MASSIVE_HERO_RECRUIT_HERO, NetWork.NetManager.GSRecevTime);
        protocolCmdStream = null;
        Pserial = null;
        reqHeroRecruit = null;
    }

    /// <summary>
    /// Both arguments are cast to uint, so a negative int wraps to a large unsigned value.
    /// </summary>
    public static void SendReqActiveRecruitReward(int count, int type)
    {
        NGReqActiveRecruitReward reqHeroRecruit = new NGReqActiveRecruitReward { count = (uint)count, heroType = (uint)type};

        MemoryStream protocolCmdStream = new MemoryStream();
        ProtocolSerializer Pserial = new ProtocolSerializer();
        Pserial.Serialize(protocolCmdStream, reqHeroRecruit);
        Game.GetNetManager().SendProtocolToGS(protocolCmdStream, CommandList.NG_REQ_ACTIVE_MASSIVE_HERO_RECRUIT_REWARD, NetWork.NetManager.GSRecevTime);
        protocolCmdStream = null;
        Pserial = null;
        reqHeroRecruit = null;
    }

    public static void SendReqActiveRecruitInfo()
    {
        Game.GetNetManager().SendProtocolToGS(null, CommandList.NG_REQ_ACTIVE_MASSIVE_HERO_RECRUIT_INFO, NetWork.NetManager.GSRecevTime);
    }


    /// <summary>
    /// Same level gate as IsOpen, but reads its threshold from the role config under the artifact
    /// unlock key.
    /// </summary>
    public bool IsMagicalBoxOpen()
    {
        RoleBase _openBase = DBStore.instance.getRoleBase((int)RoleBase.EnumKeys.ROLEBASE_ARTIFACTUNLOCKLEVEL);
        PlayerProxy _Proxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (_openBase == null || _Proxy == null)
        {
            return false;
        }
        else
        {
            return _Proxy.level >= int.Parse(_openBase.Value);
        }
    }

    /// <summary>
    /// magicalBoxType is recorded before sending, so the reply handler can match the
    /// acknowledgement against this request.
    /// </summary>
    public static void SendReqMagicalBox(byte type, byte useItem)
    {
        NGReqMagicalBox reqMagicalBox = new NGReqMagicalBox();
        reqMagicalBox.type = type;
        magicalBoxType = type;
        reqMagicalBox.useItem = useItem;

        MemoryStream protocolCmdStream = new MemoryStream();
        ProtocolSerializer Pserial = new ProtocolSerializer();
        Pserial.Serialize(protocolCmdStream, reqMagicalBox);
        Game.GetNetManager().SendProtocolToGS(protocolCmdStream, CommandList.NG_REQ_MAGICAL_BOX, NetWork.NetManager.GSRecevTime);
        protocolCmdStream = null;
        Pserial = null;
        reqMagicalBox = null;
    }

    /// <summary>
    /// Its reply resets the silver total and both cycle counters from server data.
    /// </summary>
    public static void SendReqMagicalBoxInfo()
    {
        Game.GetNetManager().SendProtocolToGS(null, CommandList.NG_REQ_MAGICAL_BOX_INFO, NetWork.NetManager.GSRecevTime);
    }
}
