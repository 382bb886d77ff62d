#pragma warning disable 1591, 0612, 3021
using pb = global::OneBuf;
using scg = global::System.Collections.Generic;
namespace SanGuo.Protocol {
    #region Messages
    /// <summary>
    /// The contract Name is a string literal, separate from the class name, so renaming the class
    /// leaves the name in the attribute as it is; the two are kept equal by hand in every class
    /// below.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckUserDead")]
    public class NGAckUserDead : pb::IExtensible
    {
        /// <summary>
        /// Per-instance slot for extension data; it starts null and is touched only through
        /// GetExtensionObject, which passes it by reference so the OneBuf helper can store a new
        /// object in it.
        /// </summary>
        private pb::IExtension extensionObject;
        /// <summary>
        /// Backing field for member 1; default(uint) is 0, which agrees with the DefaultValue
        /// attribute on the property, so a new message reads 0 here until it is set.
        /// </summary>
        private uint _dwCountDown = default(uint);
        private uint _dwBuyAliveNum = default(uint);
        /// <summary>
        /// A byte, so only 0 to 255 fit; assigning an int such as 300 needs an explicit cast, which
        /// in an unchecked context wraps to 44.
        /// </summary>
        private byte _byBeAttack = default(byte);
        /// <summary>
        /// Starts as the empty string rather than null, in line with DefaultValue(""); the setter
        /// takes any string, null included, so the empty start value lasts only until the first
        /// assignment.
        /// </summary>
        private string _strAttackName = "";
        /// <summary>
        /// Leaves every field at its initializer; there is no other constructor, so callers fill
        /// the message through the property setters after construction.
        /// </summary>
        public NGAckUserDead() {}
		
        /// <summary>
        /// Members 1 and 2 are uint with the TwosComplement format, while the byte and string
        /// members 3 and 4 use Default; the numbers run 1 to 4 here with no gaps.
        /// </summary>
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"dwCountDown", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwCountDown
        {
            get { return _dwCountDown; }
            // Plain field store with no range check; any uint from 0 to 4294967295 is kept exactly
            // as given.
            set { _dwCountDown = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"dwBuyAliveNum", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwBuyAliveNum
        {
            get { return _dwBuyAliveNum; }
            set { _dwBuyAliveNum = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"byBeAttack", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte byBeAttack
        {
            get { return _byBeAttack; }
            set { _byBeAttack = value; }
        }

        /// <summary>
        /// The empty-string default declared here must stay equal to the initializer of
        /// _strAttackName, or the declared default and the real start value will disagree.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"strAttackName", DataFormat = global::OneBuf.DataFormat.Default)]
        public string strAttackName
        {
            get { return _strAttackName; }
            set { _strAttackName = value; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// An explicit interface implementation, so it is reachable only through a pb::IExtensible
        /// reference, not through an NGAckUserDead variable; createIfMissing is forwarded unchanged
        /// together with the extension field by reference.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
    /// <summary>
    /// Request whose first three members, byCityId, byStrongPointId and byType, come back with the
    /// same numbers in NGAckUserStatueInfo; member 4, byUseItem, has no counterpart in that reply.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqUserStatueInfo")]
    public class NGReqUserStatueInfo : pb::IExtensible
    {
        /// <summary>
        /// An instance field, so each NGReqUserStatueInfo object has its own extension slot and no
        /// two requests share one.
        /// </summary>
        private pb::IExtension extensionObject;
        /// <summary>
        /// All four fields are bytes that start at 0, so a freshly built request reads byCityId 0,
        /// byStrongPointId 0, byType 0 and byUseItem 0 until each is set.
        /// </summary>
        private byte _byCityId = default(byte);
        private byte _byStrongPointId = default(byte);
        private byte _byType = default(byte);
        /// <summary>
        /// Held as a byte rather than a bool, so values other than 0 and 1 fit; the same name
        /// appears in LFReqBuyAlive, also as a byte, but there it is member 2.
        /// </summary>
        private byte _byUseItem = default(byte);
        public NGReqUserStatueInfo() {}
		
        [global::System.ComponentModel.DefaultValue(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"byCityId", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte byCityId
        {
            get { return _byCityId; }
            set { _byCityId = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"byStrongPointId", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte byStrongPointId
        {
            get { return _byStrongPointId; }
            set { _byStrongPointId = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"byType", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte byType
        {
            get { return _byType; }
            set { _byType = value; }
        }

        /// <summary>
        /// Member 4 is the last in this request; the reply class stops at member 3.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"byUseItem", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte byUseItem
        {
            get { return _byUseItem; }
            set { _byUseItem = value; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// Same forwarding as in every class here; the reference passed is this request's own
        /// extension field.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
    /// <summary>
    /// Reply with three byte members numbered 1 to 3, named and numbered as in NGReqUserStatueInfo,
    /// so a value taken from the request's member 4 has no place in this class.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckUserStatueInfo")]
    public class NGAckUserStatueInfo : pb::IExtensible
    {
        private pb::IExtension extensionObject;
        /// <summary>
        /// With no check in the setter, byCityId here can hold any byte, even one that differs from
        /// the value sent in the matching request.
        /// </summary>
        private byte _byCityId = default(byte);
        private byte _byStrongPointId = default(byte);
        private byte _byType = default(byte);
        public NGAckUserStatueInfo() {}
		
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"byCityId", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byCityId
        {
            get { return _byCityId; }
            set { _byCityId = value; }
        }

        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"byStrongPointId", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byStrongPointId
        {
            get { return _byStrongPointId; }
            set { _byStrongPointId = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"byType", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte byType
        {
            get { return _byType; }
            // Stores the byte as given; 0 is both the start value and the declared default, so
            // reading 0 does not show whether the field was ever set.
            set { _byType = value; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// Implemented the same way as in the request, so extension data of an NGAckUserStatueInfo
        /// stays on that reply object.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
    /// <summary>
    /// Request of six members: three bytes numbered 1 to 3 and three uints numbered 4 to 6;
    /// NGAckFightTarget repeats all six with the same names and numbers and then adds members 7 and
    /// 8.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqFightTarget")]
    public class NGReqFightTarget : pb::IExtensible
    {
        private pb::IExtension extensionObject;
        private byte _byCityId = default(byte);
        /// <summary>
        /// byCityStep sits between byCityId and byStrongPointId as member 2; like them it is a byte
        /// that starts at 0.
        /// </summary>
        private byte _byCityStep = default(byte);
        private byte _byStrongPointId = default(byte);
        /// <summary>
        /// dwTargetUserId, dwTargetCopyId and dwMonsterId all start at 0, and since 0 is also their
        /// declared default, reading the property cannot tell a 0 that was set from one that never
        /// was.
        /// </summary>
        private uint _dwTargetUserId = default(uint);
        private uint _dwTargetCopyId = default(uint);
        private uint _dwMonsterId = default(uint);
        public NGReqFightTarget() {}
		
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"byCityId", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byCityId
        {
            get { return _byCityId; }
            set { _byCityId = value; }
        }

        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"byCityStep", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byCityStep
        {
            get { return _byCityStep; }
            set { _byCityStep = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"byStrongPointId", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte byStrongPointId
        {
            get { return _byStrongPointId; }
            set { _byStrongPointId = value; }
        }

        /// <summary>
        /// The three uint members of this request all use TwosComplement, while the three byte
        /// members before them use Default.
        /// </summary>
        [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"dwTargetUserId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwTargetUserId
        {
            get { return _dwTargetUserId; }
            set { _dwTargetUserId = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"dwTargetCopyId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwTargetCopyId
        {
            get { return _dwTargetCopyId; }
            set { _dwTargetCopyId = value; }
        }

        [global::OneBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"dwMonsterId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwMonsterId
        {
            get { return _dwMonsterId; }
            // Any uint is accepted; nothing here checks whether dwMonsterId, dwTargetUserId or
            // dwTargetCopyId are set together or alone.
            set { _dwMonsterId = value; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// Forwards to the shared OneBuf helper with this request's extension field; the method
        /// holds no logic of its own.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
    /// <summary>
    /// Reply that carries the six members of NGReqFightTarget under the same numbers, plus the bool
    /// win as member 7 and the byte array report as member 8.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckFightTarget")]
    public class NGAckFightTarget : pb::IExtensible
    {
        private pb::IExtension extensionObject;
        private byte _byCityId = default(byte);
        private byte _byCityStep = default(byte);
        private byte _byStrongPointId = default(byte);
        private uint _dwTargetUserId = default(uint);
        private uint _dwTargetCopyId = default(uint);
        private uint _dwMonsterId = default(uint);
        /// <summary>
        /// Starts false, the same as the default(bool) named in the DefaultValue attribute on win,
        /// so win reads false until a caller sets it to true.
        /// </summary>
        private bool _win = default(bool);
        /// <summary>
        /// The only field in this class that starts null; DefaultValue(null) on the property
        /// agrees, so readers must test report for null before taking its Length.
        /// </summary>
        private byte[] _report = null;
        public NGAckFightTarget() {}
		
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"byCityId", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byCityId
        {
            get { return _byCityId; }
            set { _byCityId = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"byCityStep", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte byCityStep
        {
            get { return _byCityStep; }
            set { _byCityStep = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"byStrongPointId", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte byStrongPointId
        {
            get { return _byStrongPointId; }
            set { _byStrongPointId = value; }
        }

        [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"dwTargetUserId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwTargetUserId
        {
            get { return _dwTargetUserId; }
            set { _dwTargetUserId = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"dwTargetCopyId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwTargetCopyId
        {
            get { return _dwTargetCopyId; }
            set { _dwTargetCopyId = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"dwMonsterId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwMonsterId
        {
            get { return _dwMonsterId; }
            set { _dwMonsterId = value; }
        }

        /// <summary>
        /// Member 7 uses the Default format, as do all byte, bool, string and array members here;
        /// only the uint members use TwosComplement.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::OneBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"win", DataFormat = global::OneBuf.DataFormat.Default)]
        public bool win
        {
            get { return _win; }
            set { _win = value; }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [global::OneBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"report", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte[] report
        {
            get { return _report; }
            // The setter keeps the caller's array object itself, not a copy, so later writes into
            // that array show through report.
            set { _report = value; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// Same forwarding as above; a reply's extension data is kept apart from the request it
        /// answers.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
    /// <summary>
    /// Reply with four byte members; byStepBefore and byStepAfter sit side by side as members 2 and
    /// 3, each limited to 0 through 255.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckCityChange")]
    public class NGAckCityChange : pb::IExtensible
    {
        private pb::IExtension extensionObject;
        private byte _byCityId = default(byte);
        /// <summary>
        /// No check links byStepAfter to byStepBefore; either can be set alone and in any order,
        /// for example before 5 and after 3 is stored as given.
        /// </summary>
        private byte _byStepBefore = default(byte);
        private byte _byStepAfter = default(byte);
        /// <summary>
        /// byType here is member 4, while byType in NGReqUserStatueInfo is member 3, so equal names
        /// do not mean equal numbers across classes.
        /// </summary>
        private byte _byType = default(byte);
        public NGAckCityChange() {}
		
        [global::System.ComponentModel.DefaultValue(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"byCityId", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte byCityId
        {
            get { return _byCityId; }
            set { _byCityId = value; }
        }

        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"byStepBefore", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byStepBefore
        {
            get { return _byStepBefore; }
            set { _byStepBefore = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"byStepAfter", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte byStepAfter
        {
            get { return _byStepAfter; }
            set { _byStepAfter = value; }
        }

        [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"byType", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byType
        {
            get { return _byType; }
            set { _byType = value; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// The extension slot is handed over by reference here as in every other class; the class
        /// stores nothing else about extensions.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
    /// <summary>
    /// Element type of the list NGAckFightHistory.wHistory; it has a byte, a string and a uint,
    /// numbered 1 to 3.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"STFightLog")]
    public class STFightLog : pb::IExtensible
    {
        private pb::IExtension extensionObject;
        private byte _byType = default(byte);
        /// <summary>
        /// strName starts as "" and DefaultValue("") on the property agrees; a null assigned later
        /// is stored as null.
        /// </summary>
        private string _strName = "";
        /// <summary>
        /// A uint, so it ranges 0 to 4294967295 and cannot hold a negative value; subtracting a
        /// larger ctime from a smaller one in unchecked code wraps, for example 5 minus 10 gives
        /// 4294967291.
        /// </summary>
        private uint _ctime = default(uint);
        public STFightLog() {}
		
        [global::System.ComponentModel.DefaultValue(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"byType", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte byType
        {
            get { return _byType; }
            set { _byType = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"strName", DataFormat = global::OneBuf.DataFormat.Default)]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }

        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"ctime", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ctime
        {
            get { return _ctime; }
            set { _ctime = value; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// Each STFightLog in a list has its own extension slot, since this field belongs to the
        /// element object, not to the list.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
    /// <summary>
    /// Reply whose only member is the list wHistory, member 1; it has no scalar fields.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckFightHistory")]
    public class NGAckFightHistory : pb::IExtensible
    {
        private pb::IExtension extensionObject;
        /// <summary>
        /// Created together with the object and declared readonly, so the property returns the same
        /// list for the object's whole life; it is empty, not null, until entries are added.
        /// </summary>
        private readonly scg::List<global::SanGuo.Protocol.STFightLog> _wHistory = new scg::List<global::SanGuo.Protocol.STFightLog>();
        public NGAckFightHistory() {}
		
        /// <summary>
        /// Unlike the scalar members, this attribute has no IsRequired and there is no
        /// DefaultValue, and the property has no setter, so the list is filled in place with Add
        /// rather than replaced.
        /// </summary>
        [global::OneBuf.ProtoMemberAttribute(1, Name=@"wHistory", DataFormat = global::OneBuf.DataFormat.Default)]
        public scg::List<global::SanGuo.Protocol.STFightLog> wHistory
        {
            // Returns the live list, not a copy, so a caller who adds or removes entries changes
            // this message directly.
            get { return _wHistory; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// Extension data of the history reply is kept separate from that of each STFightLog inside
        /// it.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
    /// <summary>
    /// Element type of NGAckLeagueStore.wGoods: two uint members, dwId as 1 and dwCount as 2, both
    /// starting at 0.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"STLFIdCount")]
    public class STLFIdCount : pb::IExtensible
    {
        private pb::IExtension extensionObject;
        private uint _dwId = default(uint);
        /// <summary>
        /// A count of 0 is the start value and also the declared default; nothing here rejects a 0
        /// count or limits how large one can be.
        /// </summary>
        private uint _dwCount = default(uint);
        public STLFIdCount() {}
		
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"dwId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwId
        {
            get { return _dwId; }
            set { _dwId = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"dwCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwCount
        {
            get { return _dwCount; }
            set { _dwCount = value; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// Forwards for this element object only; the list holding it does not take part.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
    /// <summary>
    /// Reply with one byte member, byCanDistribute, followed by the list wGoods as member 2.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckLeagueStore")]
    public class NGAckLeagueStore : pb::IExtensible
    {
        private pb::IExtension extensionObject;
        /// <summary>
        /// A byte, not a bool, so values above 1 fit; it starts at 0.
        /// </summary>
        private byte _byCanDistribute = default(byte);
        /// <summary>
        /// Same pattern as wHistory: readonly, created empty and never null, so callers fill it and
        /// do not assign a new list.
        /// </summary>
        private readonly scg::List<global::SanGuo.Protocol.STLFIdCount> _wGoods = new scg::List<global::SanGuo.Protocol.STLFIdCount>();
        public NGAckLeagueStore() {}
		
        [global::System.ComponentModel.DefaultValue(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"byCanDistribute", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte byCanDistribute
        {
            get { return _byCanDistribute; }
            set { _byCanDistribute = value; }
        }

        [global::OneBuf.ProtoMemberAttribute(2, Name=@"wGoods", DataFormat = global::OneBuf.DataFormat.Default)]
        public scg::List<global::SanGuo.Protocol.STLFIdCount> wGoods
        {
            // Entries may repeat the same dwId; the list keeps whatever is added, in the order
            // added.
            get { return _wGoods; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// The store reply's extension slot is its own and not shared with the STLFIdCount entries
        /// in wGoods.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
    /// <summary>
    /// Three uint members numbered 1 to 3; NGAckLeagueStoreDistribute has the same names, numbers,
    /// types and defaults, so the two classes differ only in their contract name.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqLeagueStoreDistribute")]
    public class NGReqLeagueStoreDistribute : pb::IExtensible
    {
        private pb::IExtension extensionObject;
        /// <summary>
        /// dwUserId, dwGoodsId and dwGoodsCount all start at 0 and take any uint with no check.
        /// </summary>
        private uint _dwUserId = default(uint);
        private uint _dwGoodsId = default(uint);
        private uint _dwGoodsCount = default(uint);
        public NGReqLeagueStoreDistribute() {}
		
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"dwUserId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwUserId
        {
            get { return _dwUserId; }
            set { _dwUserId = value; }
        }

        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"dwGoodsId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwGoodsId
        {
            get { return _dwGoodsId; }
            set { _dwGoodsId = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"dwGoodsCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwGoodsCount
        {
            get { return _dwGoodsCount; }
            set { _dwGoodsCount = value; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// Same pass-through to OneBuf.Extensible as in the other requests.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
    /// <summary>
    /// Matches NGReqLeagueStoreDistribute member for member, so the three values can be moved
    /// between the two by property name or by member number.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckLeagueStoreDistribute")]
    public class NGAckLeagueStoreDistribute : pb::IExtensible
    {
        private pb::IExtension extensionObject;
        /// <summary>
        /// Its own fields, not shared with any request object; the same names in two classes are
        /// two separate stores.
        /// </summary>
        private uint _dwUserId = default(uint);
        private uint _dwGoodsId = default(uint);
        private uint _dwGoodsCount = default(uint);
        public NGAckLeagueStoreDistribute() {}
		
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"dwUserId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwUserId
        {
            get { return _dwUserId; }
            set { _dwUserId = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"dwGoodsId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwGoodsId
        {
            get { return _dwGoodsId; }
            set { _dwGoodsId = value; }
        }

        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"dwGoodsCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwGoodsCount
        {
            get { return _dwGoodsCount; }
            set { _dwGoodsCount = value; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// Forwards this reply's extension slot unchanged.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
    /// <summary>
    /// Element type of NGAckLeagueFightRank.wRank, with four uint members numbered 1 to 4 and the
    /// string wName as member 5.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"STLFRankInfo")]
    public class STLFRankInfo : pb::IExtensible
    {
        private pb::IExtension extensionObject;
        private uint _dwId = default(uint);
        /// <summary>
        /// dwRank and dwScore are kept apart; nothing here derives one from the other, so a rank of
        /// 1 with a score of 0 is stored as given.
        /// </summary>
        private uint _dwRank = default(uint);
        private uint _dwScore = default(uint);
        /// <summary>
        /// The property name and the Name in its attribute are two separate literals with the same
        /// spelling; renaming only the property leaves the attribute Name as written.
        /// </summary>
        private uint _dwLeaugeId = default(uint);
        /// <summary>
        /// Starts as "", agreeing with DefaultValue("") on wName; any string the setter receives
        /// replaces it, null included.
        /// </summary>
        private string _wName = "";
        public STLFRankInfo() {}
		
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"dwId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwId
        {
            get { return _dwId; }
            set { _dwId = value; }
        }

        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"dwRank", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwRank
        {
            get { return _dwRank; }
            set { _dwRank = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"dwScore", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwScore
        {
            get { return _dwScore; }
            set { _dwScore = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"dwLeaugeId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwLeaugeId
        {
            get { return _dwLeaugeId; }
            set { _dwLeaugeId = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"wName", DataFormat = global::OneBuf.DataFormat.Default)]
        public string wName
        {
            get { return _wName; }
            set { _wName = value; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// Each rank entry carries its own extension slot.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
    /// <summary>
    /// Request with byType as member 1 and dwPage as member 2; NGAckLeagueFightRank repeats both
    /// under the same numbers and adds dwMaxPage and wRank.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqLeagueFightRank")]
    public class NGReqLeagueFightRank : pb::IExtensible
    {
        private pb::IExtension extensionObject;
        private byte _byType = default(byte);
        /// <summary>
        /// dwPage starts at 0, which is also its declared default.
        /// </summary>
        private uint _dwPage = default(uint);
        public NGReqLeagueFightRank() {}
		
        [global::System.ComponentModel.DefaultValue(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"byType", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte byType
        {
            get { return _byType; }
            set { _byType = value; }
        }

        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"dwPage", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwPage
        {
            get { return _dwPage; }
            set { _dwPage = value; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// Same forwarding as in the other requests.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
    /// <summary>
    /// Reply with byType, dwPage and dwMaxPage as members 1 to 3 and the wRank list as member 4.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckLeagueFightRank")]
    public class NGAckLeagueFightRank : pb::IExtensible
    {
        private pb::IExtension extensionObject;
        private byte _byType = default(byte);
        private uint _dwPage = default(uint);
        /// <summary>
        /// dwPage and dwMaxPage are separate fields; nothing here keeps dwPage at or below
        /// dwMaxPage, so page 7 with a max page of 3 is stored as given.
        /// </summary>
        private uint _dwMaxPage = default(uint);
        /// <summary>
        /// Created empty with the object; the number of entries is not tied to dwPage or dwMaxPage
        /// by any code here.
        /// </summary>
        private readonly scg::List<global::SanGuo.Protocol.STLFRankInfo> _wRank = new scg::List<global::SanGuo.Protocol.STLFRankInfo>();
        public NGAckLeagueFightRank() {}
		
        [global::System.ComponentModel.DefaultValue(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"byType", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte byType
        {
            get { return _byType; }
            set { _byType = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"dwPage", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwPage
        {
            get { return _dwPage; }
            set { _dwPage = value; }
        }

        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"dwMaxPage", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwMaxPage
        {
            get { return _dwMaxPage; }
            set { _dwMaxPage = value; }
        }

        /// <summary>
        /// Like the other list members it has no setter and no DefaultValue; only its contents
        /// change.
        /// </summary>
        [global::OneBuf.ProtoMemberAttribute(4, Name=@"wRank", DataFormat = global::OneBuf.DataFormat.Default)]
        public scg::List<global::SanGuo.Protocol.STLFRankInfo> wRank
        {
            get { return _wRank; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// The ranking reply's extension slot stays apart from those of its STLFRankInfo entries.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
    /// <summary>
    /// Request with two byte members, byCityId as 1 and byUseItem as 2; LFAckBuyAlive keeps only
    /// byCityId, also as member 1.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"LFReqBuyAlive")]
    public class LFReqBuyAlive : pb::IExtensible
    {
        private pb::IExtension extensionObject;
        private byte _byCityId = default(byte);
        /// <summary>
        /// byUseItem is member 2 here but member 4 in NGReqUserStatueInfo.
        /// </summary>
        private byte _byUseItem = default(byte);
        public LFReqBuyAlive() {}
		
        [global::System.ComponentModel.DefaultValue(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"byCityId", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte byCityId
        {
            get { return _byCityId; }
            set { _byCityId = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"byUseItem", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte byUseItem
        {
            get { return _byUseItem; }
            set { _byUseItem = value; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// Forwards the buy request's extension slot unchanged.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
    /// <summary>
    /// Reply with a single byte member, byCityId, numbered 1 as in LFReqBuyAlive.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"LFAckBuyAlive")]
    public class LFAckBuyAlive : pb::IExtensible
    {
        private pb::IExtension extensionObject;
        private byte _byCityId = default(byte);
        public LFAckBuyAlive() {}
		
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"byCityId", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byCityId
        {
            get { return _byCityId; }
            set { _byCityId = value; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// Same pass-through as in the request class.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
    /// <summary>
    /// Request with one byte member, byCityId as 1; NGLFAckAwardDefend has the same single member
    /// with the same number and default.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGLFReqAwardDefend")]
    public class NGLFReqAwardDefend : pb::IExtensible
    {
        private pb::IExtension extensionObject;
        /// <summary>
        /// Starts at 0 and takes any byte from 0 to 255 through the setter.
        /// </summary>
        private byte _byCityId = default(byte);
        public NGLFReqAwardDefend() {}
		
        [global::System.ComponentModel.DefaultValue(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"byCityId", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte byCityId
        {
            get { return _byCityId; }
            set { _byCityId = value; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// Forwards this request's extension slot to the OneBuf helper.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
    /// <summary>
    /// Same shape as NGLFReqAwardDefend; only the contract name tells the two apart.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGLFAckAwardDefend")]
    public class NGLFAckAwardDefend : pb::IExtensible
    {
        private pb::IExtension extensionObject;
        private byte _byCityId = default(byte);
        public NGLFAckAwardDefend() {}
		
        [global::System.ComponentModel.DefaultValue(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"byCityId", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte byCityId
        {
            get { return _byCityId; }
            set { _byCityId = value; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// Last class to forward its extension slot in the same way as every class before it.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    #endregion
    
}

#pragma warning restore 1591, 0612
