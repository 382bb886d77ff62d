/*
 * Proxy that watches for the hero level-up network message. When a message arrives with no error
 * code, it deserializes the payload into NGNtyLevelUp and copies it into a PlayerLvUpData. It then
 * sets a static refresh flag and sends a notification with the same message ID, so listeners can
 * read playerLvUpData. A message with a nonzero error code is ignored, and the earlier data is
 * kept.
 */
using OneBuf.Meta;
using System.Collections.Generic;
using System.IO;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;

/// <summary>
/// 升级
/// </summary>
public class PlayerLvUpProxy : NetProxy
{
    public static string NAME = "PlayerLvUpProxy";

    public PlayerLvUpProxy()
        : base(NAME)
    {
    }
    /// <summary>
    /// Static, so one value is shared by every instance. Nothing in this class ever clears it.
    /// </summary>
    private static bool ifRefresh;
    public static bool IfRefresh { get { return PlayerLvUpProxy.ifRefresh; } set { PlayerLvUpProxy.ifRefresh = value; } }

    private PlayerLvUpData mplayerLvUpData;

    /// <summary>
    /// Null until the first error-free level-up message arrives, and replaced entirely by each
    /// later one.
    /// </summary>
    public PlayerLvUpData playerLvUpData { get { return mplayerLvUpData; } }

    private List<int> mListMSGInitersts = new List<int>()
    {
        MsgID.msgid_gn_hero_nty_levelup,
    };

    public class PlayerLvUpData
    {
        public uint oLevel;
        public uint nLevel;
        public uint oAp;
        public uint nAp;
        public uint oStamina;
        public uint nStamina;
        public PlayerLvUpData(NGNtyLevelUp info)
        {
            this.oLevel = info.oLevel;
            this.nLevel = info.nLevel;
            this.oAp = info.oAp;
            this.nAp = info.nAp;
            this.oStamina = info.oStamina;
            this.nStamina = info.nStamina;
        }
    }

    private bool pveLvUp;
    public bool PVELvUp { get { return this.pveLvUp; } set { this.pveLvUp = value; } }

    public override IList<int> ListMSGInterests()
    {
        return mListMSGInitersts;
    }
    public override void HandleMSG(INotification notification)
    {
        base.HandleMSG(notification);
        NetEventData eventData = notification.Body as NetEventData;
        if (notification.ID == MsgID.msgid_gn_hero_nty_levelup)
        {
            // Returning here skips the flag, the data and the notification, so listeners see
            // nothing for a failed message.
            if (eventData.head.uMsgErrno != 0) return;
            PlayerLvUpProxy.ifRefresh = true;
            MemoryStream ms = new MemoryStream();
            ms.Write(eventData.buf, 0, eventData.len);
            // Rewinding is needed because Write leaves the position at the end, so the
            // deserializer would otherwise read nothing.
            ms.Seek(0, SeekOrigin.Begin);
            ProtocolSerializer serializer = new ProtocolSerializer();
            NGNtyLevelUp rsp = new NGNtyLevelUp();
            rsp = serializer.Deserialize(ms, null, typeof(NGNtyLevelUp)) as NGNtyLevelUp;
            this.mplayerLvUpData = new PlayerLvUpData(rsp);
            // Sent only after the data is stored, so receivers read the new values.
            SendNotification((int)MsgID.msgid_gn_hero_nty_levelup);
        }
    }
}
