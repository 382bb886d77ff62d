/*
 * Defines the OneBuf message contracts for the camp ranking and roulette (turntable) features:
 * request types, acknowledgement types, and small element types that make up the lists in those
 * replies. Each class keeps its data in private fields behind properties tagged with a ProtoMember
 * number. Each class also keeps an extension object that OneBuf.Extensible manages through the
 * explicit IExtensible method. Scalar members start at zero or an empty string, matching their
 * DefaultValue attributes. List members are created once with the object and exposed without a
 * setter, so they are filled in place. Replies nest element types from this file, e.g.
 * NGAckCampTurnItems holds CampTurnItem entries and GSTAckRouletteLog holds TGlobalRouletteLog
 * entries, and no class holds logic beyond property access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OneBuf;


namespace SanGuo.Protocol
{
    #region kernel
    /// <summary>
    /// 征战群雄的排行
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGReqCampInfo")]
    public class NGReqCampInfo : OneBuf.IExtensible
    {
        /// <summary>
        /// Storage for extension data. It starts null and is passed by reference to
        /// OneBuf.Extensible, which can place an instance here, so the same object is seen on every
        /// later call for this message.
        /// </summary>
        private OneBuf.IExtension extensionObject;
      
        /// <summary>
        /// An explicit interface implementation, so it is reachable only through an IExtensible
        /// reference and not as a public member of the class. The createIfMissing flag is passed
        /// straight through, so whether an instance gets created is decided by OneBuf.Extensible,
        /// not here.
        /// </summary>
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 征战群雄的排行返回
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGAckCampInfo")]
    public class NGAckCampInfo : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        /// <summary>
        /// Starts at 0, the same value its DefaultValue attribute names. Keep the initializer and
        /// the attribute in step if either one changes, or a new instance will disagree with the
        /// declared default.
        /// </summary>
        private ushort _actId = default(ushort);
        /// <summary>
        /// A ushort, so ranks run from 0 to 65535 only. Because 0 is both the initial value and the
        /// declared default, this field alone cannot tell a rank of 0 from one that was never set.
        /// </summary>
        private ushort _selfRank = default(ushort);
        /// <summary>
        /// Created together with the object and readonly, so the property never returns null. A
        /// freshly constructed message has an empty list, and anyone filling it adds NGCampInfo
        /// entries to this same instance rather than replacing it.
        /// </summary>
        private readonly System.Collections.Generic.List<NGCampInfo> _campInfos = new System.Collections.Generic.List<NGCampInfo>();

        /// <summary>
        /// Declared as member 1 named actId with the TwosComplement data format. The order of this
        /// attribute and DefaultValue makes no difference in C#; the member number is what places
        /// the value in the contract.
        /// </summary>
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"actId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        public ushort actId
        {
            get { return _actId; }
            set { _actId = value; }
        }
        /// <summary>
        /// In this property DefaultValue comes before ProtoMember, the reverse of actId above;
        /// attribute order carries no meaning, so both properties are declared the same way.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"selfRank", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ushort selfRank
        {
            get { return _selfRank; }
            set { _selfRank = value; }
        }
        /// <summary>
        /// No IsRequired or DefaultValue here, since a list member has no single scalar default. An
        /// instance built by the constructor simply starts with an empty list.
        /// </summary>
        [global::OneBuf.ProtoMember(3, Name = @"campInfos", DataFormat = global::OneBuf.DataFormat.Default)]
        public List<NGCampInfo> campInfos
        {
            // Getter only: entries can be added or cleared through the returned list, but the
            // property itself cannot be pointed at another list.
            get { return _campInfos; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 请求个人积分排名
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGReqCampRoleRank")]
    public class NGReqCampRoleRank : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        /// <summary>
        /// A uint with no range check, so any value from 0 to 4294967295 is stored as given.
        /// </summary>
        private uint _week = default(uint);
        /// <summary>
        /// Starts at 0. The reply NGAckCampRoleRank declares week and version under the same member
        /// numbers 1 and 2 as this request.
        /// </summary>
        private uint _version = default(uint);

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"week", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint week
        {
            get { return _week; }
            set { _week = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint version
        {
            get { return _version; }
            set { _version = value; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    ///返回个人积分排名 
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGAckCampRoleRank")]
    public class NGAckCampRoleRank : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        private uint _week = default(uint);
        private uint _version = default(uint);
        /// <summary>
        /// selfRank is member 3 in this message, whereas in NGAckCampInfo it is member 2. Member
        /// numbers are counted per message, so each class has to be matched on its own and not by
        /// the member's name.
        /// </summary>
        private ushort _selfRank = default(ushort);
        /// <summary>
        /// Readonly and created with the object, so ranks is never null and starts empty. Its
        /// element type NGRoleScore is shared with NGAckCampActRoleRank.ranks.
        /// </summary>
        private readonly System.Collections.Generic.List<NGRoleScore> _ranks = new System.Collections.Generic.List<NGRoleScore>();

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"week", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint week
        {
            get { return _week; }
            set { _week = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint version
        {
            get { return _version; }
            set { _version = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        [global::OneBuf.ProtoMember(3, IsRequired = false, Name = @"selfRank", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ushort selfRank
        {
            get { return _selfRank; }
            set { _selfRank = value; }
        }
        /// <summary>
        /// Member 4 follows the three scalar members; the numbering here runs 1 to 4 in declaration
        /// order.
        /// </summary>
        [global::OneBuf.ProtoMember(4, Name = @"ranks", DataFormat = global::OneBuf.DataFormat.Default)]
        public List<NGRoleScore> ranks
        {
            get { return _ranks; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    ///请求国家排行
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGReqCampActCampRank")]
    public class NGReqCampActCampRank : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        /// <summary>
        /// The only member of this request. The reply NGAckCampActCampRank carries the same actId
        /// at member 1 together with its ranks list at member 2.
        /// </summary>
        private ushort _actId = default(ushort);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"actId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        public ushort actId
        {
            get { return _actId; }
            set { _actId = value; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    ///返回国家的排行信息
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGAckCampActCampRank")]
    public class NGAckCampActCampRank : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        private ushort _actId = default(ushort);
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"actId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ushort actId
        {
            get { return _actId; }
            set { _actId = value; }
        }
        /// <summary>
        /// Declared after the actId property rather than with the other fields at the top;
        /// placement in the class has no effect, since member 2 comes from the attribute, not from
        /// position.
        /// </summary>
        private readonly List<NGCampScore> _ranks = new List<NGCampScore>();
        [global::OneBuf.ProtoMember(2, Name = @"ranks", DataFormat = global::OneBuf.DataFormat.Default)]
        public List<NGCampScore> ranks
        {
            get { return _ranks; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    ///请求国家个人的积分排行
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGReqCampActRoleRank")]
    public class NGReqCampActRoleRank : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
       
        /// <summary>
        /// actId and campId are both ushort keys starting at 0, at members 1 and 2 of this request.
        /// </summary>
        private ushort _actId = default(ushort);
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"actId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ushort actId
        {
            get { return _actId; }
            set { _actId = value; }
        }

        /// <summary>
        /// A second ushort key beside actId. Like the others, 0 is both its start value and its
        /// declared default, so an unset campId and a campId of 0 look the same.
        /// </summary>
        private ushort _campId = default(ushort);
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"campId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ushort campId
        {
            get { return _campId; }
            set { _campId = value; }
        }
        /// <summary>
        /// A uint, wider than the two ushort keys before it. NGAckCampActRoleRank repeats actId,
        /// campId and version at members 1 to 3 and adds ranks at member 4.
        /// </summary>
        private uint _version = default(uint);
        [global::OneBuf.ProtoMember(3, IsRequired = false, Name = @"version", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint version
        {
            get { return _version; }
            set { _version = value; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    ///返回国家个人的积分排行 
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGAckCampActRoleRank")]
    public class NGAckCampActRoleRank : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        /// <summary>
        /// The reply's first three members mirror NGReqCampActRoleRank one for one, with identical
        /// names, types and member numbers.
        /// </summary>
        private ushort _actId = default(ushort);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"actId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        public ushort actId
        {
            get { return _actId; }
            set { _actId = value; }
        }

        private ushort _campId = default(ushort);
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"campId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        public ushort campId
        {
            get { return _campId; }
            set { _campId = value; }
        }
        private uint _version = default(uint);
        [global::OneBuf.ProtoMember(3, IsRequired = false, Name = @"version", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// Same NGRoleScore element type as NGAckCampRoleRank.ranks, so one entry type serves both
        /// personal rank replies.
        /// </summary>
        private readonly System.Collections.Generic.List<NGRoleScore> _ranks = new System.Collections.Generic.List<NGRoleScore>();
        [global::OneBuf.ProtoMember(4, Name = @"ranks", DataFormat = global::OneBuf.DataFormat.Default)]
        public List<NGRoleScore> ranks
        {
            get { return _ranks; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    ///提示分数 
    /// </summary>
    [Serializable, ProtoContract(Name = @"GSTNtySelfScore")]
    public class GSTNtySelfScore : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        /// <summary>
        /// A ushort, so the score this message can carry tops out at 65535. An explicit cast from a
        /// wider integer in an unchecked context wraps, e.g. (ushort)65536 gives 0 and
        /// (ushort)65537 gives 1, so values must be brought into range before assignment.
        /// </summary>
        private ushort _score = default(ushort);
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"score", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ushort score
        {
            get { return _score; }
            set { _score = value; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    ///请求转盘物品列表  并且请求转盘列表消息
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGReqCampTurnItems")]
    public class NGReqCampTurnItems : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        /// <summary>
        /// The only member of this request, a uint starting at 0. NGAckCampTurnItems also has
        /// version as member 1.
        /// </summary>
        private uint _version = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"version", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint version
        {
            get { return _version; }
            set { _version = value; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    ///转盘上的物品
    /// </summary>
    [Serializable, ProtoContract(Name = @"CampTurnItem")]
    public class CampTurnItem : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        /// <summary>
        /// position, itemId and itemCount are all uint members 1 to 3 with 0 defaults. An entry
        /// with itemCount 0 cannot be told apart from one whose count was never set.
        /// </summary>
        private uint _position = default(uint);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"position", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint position
        {
            get { return _position; }
            set { _position = value; }
        }

        /// <summary>
        /// Declared between two properties like the other fields in this class; the property that
        /// follows reads and writes only this field.
        /// </summary>
        private uint _itemId = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"itemId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private uint _itemCount = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMember(3, IsRequired = false, Name = @"itemCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint itemCount
        {
            get { return _itemCount; }
            set { _itemCount = value; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    ///返回转盘物品
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGAckCampTurnItems")]
    public class NGAckCampTurnItems : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        private uint _version = default(uint);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"version", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// Readonly list of CampTurnItem entries, never null and empty on a new instance; callers
        /// add to it instead of assigning a new list.
        /// </summary>
        private readonly System.Collections.Generic.List<CampTurnItem> _showItems = new System.Collections.Generic.List<CampTurnItem>();
        [global::OneBuf.ProtoMember(2, Name = @"showItems", DataFormat = global::OneBuf.DataFormat.Default)]
        public List<CampTurnItem> showItems
        {
            get { return _showItems; }
        }

        /// <summary>
        /// Member 3 follows the list at member 2, so scalar and list members share one numbering
        /// sequence within the message.
        /// </summary>
        private uint _turnCount = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMember(3, IsRequired = false, Name = @"turnCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint turnCount
        {
            get { return _turnCount; }
            set { _turnCount = value; }
        }
        /// <summary>
        /// A uint with no unit stated in this code. 0 is both its start value and its declared
        /// default.
        /// </summary>
        private uint _closeTimeout = default(uint);
        [global::OneBuf.ProtoMember(4, IsRequired = false, Name = @"closeTimeout", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint closeTimeout
        {
            get { return _closeTimeout; }
            set { _closeTimeout = value; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    ///轮盘活动事件
    /// </summary>
    [Serializable, ProtoContract(Name = @"CampTurnEvent")]
    public class CampTurnEvent : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;

        /// <summary>
        /// roleId, roleName and itemId make up one event entry at members 1 to 3.
        /// </summary>
        private uint _roleId = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"roleId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        /// <summary>
        /// Starts as an empty string rather than null, matching DefaultValue(""), so reading
        /// roleName on a new instance does not give null unless a caller assigns null.
        /// </summary>
        private string _roleName = "";
        /// <summary>
        /// A string member uses DataFormat.Default, unlike the TwosComplement format used for the
        /// integer members.
        /// </summary>
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"roleName", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string roleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }
        private uint _itemId = default(uint);
        [global::OneBuf.ProtoMember(3, IsRequired = false, Name = @"itemId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    ///请求事件
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGReqCampTurnEvent")]
    public class NGReqCampTurnEvent : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        /// <summary>
        /// A uint at member 1, the same position version takes in NGAckCampTurnEvent.
        /// </summary>
        private uint _version = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"version", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint version
        {
            get { return _version; }
            set { _version = value; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    ///返回事件
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGAckCampTurnEvent")]
    public class NGAckCampTurnEvent : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        private uint _version = default(uint);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"version", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// Readonly list of CampTurnEvent entries; it is never null and starts empty on a new
        /// instance.
        /// </summary>
        private readonly System.Collections.Generic.List<CampTurnEvent> _events = new System.Collections.Generic.List<CampTurnEvent>();
        [global::OneBuf.ProtoMember(2, Name = @"events", DataFormat = global::OneBuf.DataFormat.Default)]
        public List<CampTurnEvent> events
        {
            get { return _events; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    ///请求轮盘
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGReqCampTurnRoll")]
    public class NGReqCampTurnRoll : OneBuf.IExtensible
    {
        /// <summary>
        /// The class has no data members, so the message type alone is the whole request.
        /// </summary>
        private OneBuf.IExtension extensionObject;

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    ///返回轮盘
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGAckCampTurnRoll")]
    public class NGAckCampTurnRoll : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        /// <summary>
        /// A uint at member 1 and the only scalar in this reply; both lists that follow are members
        /// 2 and 3.
        /// </summary>
        private uint _position = default(uint);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"position", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint position
        {
            get { return _position; }
            set { _position = value; }
        }
        /// <summary>
        /// Reuses NGReqActGetGiftBonus, declared further down, as an id and count pair for each
        /// entry. The order of classes in the file does not matter to C#.
        /// </summary>
        private readonly List<NGReqActGetGiftBonus> _items = new List<NGReqActGetGiftBonus>();
        [global::OneBuf.ProtoMember(2, Name = @"items", DataFormat = global::OneBuf.DataFormat.Default)]
        public List<NGReqActGetGiftBonus> items
        {
            get { return _items; }
        }

        /// <summary>
        /// Has the same element type as items but is member 3, so the two lists are kept apart only
        /// by their member numbers and names.
        /// </summary>
        private readonly List<NGReqActGetGiftBonus> _bonus = new List<NGReqActGetGiftBonus>();
        [global::OneBuf.ProtoMember(3, Name = @"bonus", DataFormat = global::OneBuf.DataFormat.Default)]
        public List<NGReqActGetGiftBonus> bonus
        {
            get { return _bonus; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    ///领取物资活动奖励 
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGReqActGetGiftBonus")]
    public class NGReqActGetGiftBonus : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        /// <summary>
        /// id and count are both uint at members 1 and 2. Besides serving as a message of its own,
        /// this shape is the element type of NGAckCampTurnRoll.items and bonus, so changing it
        /// changes both.
        /// </summary>
        private uint _id = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _count = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"count", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    ///奖池数量
    /// </summary>
    [Serializable, ProtoContract(Name = @"GSTNtyRoulettePrizePool")]
    public class GSTNtyRoulettePrizePool : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        /// <summary>
        /// A single uint member starting at 0; this notification carries nothing else.
        /// </summary>
        private uint _unPrizePool = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"unPrizePool", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint unPrizePool
        {
            get { return _unPrizePool; }
            set { _unPrizePool = value; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    ///玩家请求轮盘
    /// </summary>
    [Serializable, ProtoContract(Name = @"GSTReqRoulette")]
    public class GSTReqRoulette : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;

        /// <summary>
        /// A bare uint with no enum or range check in this class, so any value is stored as given.
        /// </summary>
        private uint _type = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a slot number with an IdCount value and is the element type of
    /// GSTAckRoulette.rewardList.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PIDCOUNT")]
    public class PIDCOUNT : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;

        private uint _slot = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"slot", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint slot
        {
            get { return _slot; }
            set { _slot = value; }
        }

        /// <summary>
        /// A reference member starting at null, matching DefaultValue(null). Code reading
        /// rewardList entries must allow for ic being null.
        /// </summary>
        private IdCount _ic = null;
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"ic", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public IdCount ic
        {
            get { return _ic; }
            set { _ic = value; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only rewardList; the matching request GSTReqRoulette holds just its type member.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GSTAckRoulette")]
    public class GSTAckRoulette : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly and never null; a new reply starts with no PIDCOUNT entries and callers add to
        /// this instance.
        /// </summary>
        private readonly List<PIDCOUNT> _rewardList = new List<PIDCOUNT>();
        [global::OneBuf.ProtoMember(1, Name = @"rewardList", DataFormat = global::OneBuf.DataFormat.Default)]
        public List<PIDCOUNT> rewardList
        {
            get { return _rewardList; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One entry of the list returned in GSTAckRouletteLog.listinfo, bundling uid, times, itemid,
    /// count and szName as members 1 to 5.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TGlobalRouletteLog")]
    public class TGlobalRouletteLog : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;

        /// <summary>
        /// uid, times, itemid and count are uint members 1 to 4, each starting at 0 like its
        /// declared default.
        /// </summary>
        private uint _uid = default(uint);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        private uint _times = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"times", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint times
        {
            get { return _times; }
            set { _times = value; }
        }
        private uint _itemid = default(uint);
        [global::OneBuf.ProtoMember(3, IsRequired = false, Name = @"itemid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint itemid
        {
            get { return _itemid; }
            set { _itemid = value; }
        }
        private uint _count = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMember(4, IsRequired = false, Name = @"count", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null, matching its DefaultValue attribute.
        /// </summary>
        private string _szName = "";
        [global::OneBuf.ProtoMember(5, IsRequired = false, Name = @"szName", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string szName
        {
            get { return _szName; }
            set { _szName = value; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The class has no data members, so the message type alone is the request; the reply is
    /// GSTAckRouletteLog.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GSTReqRouletteLog")]
    public class GSTReqRouletteLog : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GSTAckRouletteLog")]
    public class GSTAckRouletteLog : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly list of TGlobalRouletteLog entries, never null and empty on a new instance.
        /// </summary>
        private readonly List<TGlobalRouletteLog> _listinfo = new List<TGlobalRouletteLog>();
        [global::OneBuf.ProtoMember(1, Name = @"listinfo", DataFormat = global::OneBuf.DataFormat.Default)]
        public List<TGlobalRouletteLog> listinfo
        {
            get { return _listinfo; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 轮盘基础信息
    /// </summary>
    [Serializable, ProtoContract(Name = @"TRouletteBase")]
    public class TRouletteBase : OneBuf.IExtensible
    {
        private OneBuf.IExtension extensionObject;
        /// <summary>
        /// slotid, itemid and count are uint members 1 to 3, the same types and numbers as
        /// position, itemId and itemCount in CampTurnItem, though the names differ and neither
        /// class refers to the other.
        /// </summary>
        private uint _slotid = default(uint);
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"slotid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint slotid
        {
            get { return _slotid; }
            set { _slotid = value; }
        }
        private uint _itemid = default(uint);
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"itemid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint itemid
        {
            get { return _itemid; }
            set { _itemid = value; }
        }
        private uint _count = default(uint);
        [global::OneBuf.ProtoMember(3, IsRequired = false, Name = @"count", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    ///请求轮盘基础信息
    /// </summary>
    [Serializable, ProtoContract(Name = @"GSTReqRouletteBaseInfo")]
    public class GSTReqRouletteBaseInfo : OneBuf.IExtensible
    {
        /// <summary>
        /// The class has no data members, so the message type alone is the request.
        /// </summary>
        private OneBuf.IExtension extensionObject;

        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
}
