#pragma warning disable CS1591, CS0612, CS3021, IDE1006

namespace SanGuo.Protocol
{

    /// <summary>
    /// Request contract with four integer members and a raw byte buffer, all optional (IsRequired =
    /// false). A freshly constructed instance holds zeros and a null buffer, so an instance that is
    /// sent without any setter calls carries only default values.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContract(Name = @"NGReqCarbonBattleSubmit")]
    public class NGReqCarbonBattleSubmit : global::OneBuf.IExtensible
    {
        /// <summary>
        /// Starts null and is passed by ref to Extensible.GetExtensionObject, which can assign it
        /// when createIfMissing is true. Instances that never reach that call keep no extension
        /// object at all.
        /// </summary>
        private global::OneBuf.IExtension extensionObject;

        /// <summary>
        /// uint.MinValue is 0, the same value that DefaultValue(default(uint)) declares on the
        /// property. The field initializer and the attribute therefore agree on what an unset
        /// member looks like.
        /// </summary>
        private uint _type = uint.MinValue;

        private uint _chapterID = uint.MinValue;
        private uint _sceneID = uint.MinValue;
        /// <summary>
        /// buffLen is not derived from _buff. Nothing here sets it from buff.Length, so a sender
        /// fills both members itself. As a ushort it cannot go above 65535, even though the byte
        /// array itself can be longer.
        /// </summary>
        private ushort _buffLen = ushort.MinValue;
        /// <summary>
        /// Null by default, matching DefaultValue(null). An unset buff is null, not an empty array,
        /// so code that reads buff.Length needs a null check on messages where the member was never
        /// assigned.
        /// </summary>
        private byte[] _buff = null;
        public NGReqCarbonBattleSubmit() { }
        /// <summary>
        /// Tag 1. TwosComplement is the format for each integer member of this class (tags 1 to 4),
        /// while the byte array at tag 5 uses Default.
        /// </summary>
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            // The getter and setter are direct field access with no validation, so any uint,
            // including 0, is stored exactly as given.
            get { return _type; }
            set { _type = value; }
        }
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"chapterID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint chapterID
        {
            get { return _chapterID; }
            set { _chapterID = value; }
        }
        [global::OneBuf.ProtoMember(3, IsRequired = false, Name = @"sceneID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sceneID
        {
            get { return _sceneID; }
            set { _sceneID = value; }
        }
        /// <summary>
        /// A ushort member encoded with TwosComplement, the same DataFormat as the uint members
        /// before it. Only the C# range differs.
        /// </summary>
        [global::OneBuf.ProtoMember(4, IsRequired = false, Name = @"buffLen", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        public ushort buffLen
        {
            get { return _buffLen; }
            set { _buffLen = value; }
        }
        /// <summary>
        /// Default is the DataFormat used for each byte[] member in this file.
        /// </summary>
        [global::OneBuf.ProtoMember(5, IsRequired = false, Name = @"buff", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] buff
        {
            get { return _buff; }
            // The setter stores the array reference without copying it. Changes made to that array
            // after assignment therefore show up in this message's buff.
            set { _buff = value; }
        }
        /// <summary>
        /// This is an explicit interface implementation, reachable only through an IExtensible
        /// reference. It passes extensionObject by ref so that Extensible.GetExtensionObject can
        /// read or assign the field on this instance.
        /// </summary>
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply contract with two uint members. Tag numbers are per class: sceneID is tag 2 here but
    /// tag 3 in NGReqCarbonBattleSubmit, so the two contracts cannot be read interchangeably by
    /// tag.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContract(Name = @"NGAckCarbonBattleSubmit")]
    public class NGAckCarbonBattleSubmit : global::OneBuf.IExtensible
    {
        private global::OneBuf.IExtension extensionObject;

        private uint _type = uint.MinValue;

        private uint _sceneID = uint.MinValue;
        public NGAckCarbonBattleSubmit() { }
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Tag 2 in this class; the member with the same name in the request sits at tag 3.
        /// </summary>
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"sceneID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sceneID
        {
            get { return _sceneID; }
            set { _sceneID = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps a single byte array. The class does no parsing of reportBuff, so how its contents are
    /// laid out is left to whoever reads it.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContract(Name = @"NGAckBattleText")]
    public class NGAckBattleText : global::OneBuf.IExtensible
    {
        private global::OneBuf.IExtension extensionObject;

        /// <summary>
        /// Null until set. An unset member and an empty array are different states for a caller
        /// that inspects reportBuff.
        /// </summary>
        private byte[] _reportBuff = null;
        public NGAckBattleText() { }
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"reportBuff", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] reportBuff
        {
            // Returns the stored reference itself. A caller that modifies the returned array
            // modifies this message's payload.
            get { return _reportBuff; }
            set { _reportBuff = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Nested contract that NGNtyLoginInitInfo.stRecoverTime refers to. It holds one uint, two
    /// ushort and four byte members, all defaulting to 0.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContract(Name = @"TGameAPStaminaTime")]
    public class TGameAPStaminaTime : global::OneBuf.IExtensible
    {
        private global::OneBuf.IExtension extensionObject;

        /// <summary>
        /// The only uint member of this class. Like every numeric field here, it starts at 0.
        /// </summary>
        private uint _recoverStartTime = uint.MinValue;

        /// <summary>
        /// The two gap members are ushort, so each holds 0 to 65535; a value such as 70000 does not
        /// fit without a narrowing cast.
        /// </summary>
        private ushort _apRecoverGap = ushort.MinValue;
        private ushort _staminaRecoverGap = ushort.MinValue;
        /// <summary>
        /// The four point members are bytes (0 to 255). Unlike the integer members at tags 1 to 3,
        /// they are declared with DataFormat.Default.
        /// </summary>
        private byte _apRecoverAMPoint = byte.MinValue;
        private byte _apRecoverPMPoint = byte.MinValue;
        private byte _staminaRecoverAMPoint = byte.MinValue;
        private byte _staminaRecoverPMPoint = byte.MinValue;
        public TGameAPStaminaTime() { }
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"recoverStartTime", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint recoverStartTime
        {
            get { return _recoverStartTime; }
            set { _recoverStartTime = value; }
        }
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"apRecoverGap", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        public ushort apRecoverGap
        {
            get { return _apRecoverGap; }
            set { _apRecoverGap = value; }
        }
        [global::OneBuf.ProtoMember(3, IsRequired = false, Name = @"staminaRecoverGap", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        public ushort staminaRecoverGap
        {
            get { return _staminaRecoverGap; }
            set { _staminaRecoverGap = value; }
        }
        /// <summary>
        /// Each byte-typed member in this file uses DataFormat.Default, while the wider integer
        /// types use TwosComplement.
        /// </summary>
        [global::OneBuf.ProtoMember(4, IsRequired = false, Name = @"apRecoverAMPoint", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte apRecoverAMPoint
        {
            get { return _apRecoverAMPoint; }
            set { _apRecoverAMPoint = value; }
        }
        [global::OneBuf.ProtoMember(5, IsRequired = false, Name = @"apRecoverPMPoint", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte apRecoverPMPoint
        {
            get { return _apRecoverPMPoint; }
            set { _apRecoverPMPoint = value; }
        }
        [global::OneBuf.ProtoMember(6, IsRequired = false, Name = @"staminaRecoverAMPoint", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte staminaRecoverAMPoint
        {
            get { return _staminaRecoverAMPoint; }
            set { _staminaRecoverAMPoint = value; }
        }
        [global::OneBuf.ProtoMember(7, IsRequired = false, Name = @"staminaRecoverPMPoint", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte staminaRecoverPMPoint
        {
            get { return _staminaRecoverPMPoint; }
            set { _staminaRecoverPMPoint = value; }
        }
        /// <summary>
        /// Same extension hook as the other contracts in this file; the serializer reaches this
        /// nested object's extension slot separately from that of its parent.
        /// </summary>
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The largest contract in the file: 37 optional members tagged 1 through 37 without gaps. They
    /// mix uint, int, ushort, byte, string and one nested TGameAPStaminaTime.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContract(Name = @"NGNtyLoginInitInfo")]
    public class NGNtyLoginInitInfo : global::OneBuf.IExtensible
    {
        private global::OneBuf.IExtension extensionObject;

        private uint _userID = uint.MinValue;
        /// <summary>
        /// Empty string by default, matching DefaultValue(""), so name is not null on a new
        /// instance. The setter still accepts null.
        /// </summary>
        private string _name = "";
        private uint _mainRoleID = uint.MinValue;
        /// <summary>
        /// level is a byte, which limits it to 0 to 255, while exp next to it is a uint.
        /// </summary>
        private byte _level = byte.MinValue;
        private uint _exp = uint.MinValue;
        /// <summary>
        /// stamina and staminaMax are stored independently. No code here keeps stamina at or below
        /// staminaMax.
        /// </summary>
        private uint _stamina = uint.MinValue;
        private uint _staminaMax = uint.MinValue;
        /// <summary>
        /// The only signed member of this class, so silver can hold values down to int.MinValue,
        /// unlike the uint members around it. Its default is written as 0 rather than MinValue,
        /// which is the same as default(int).
        /// </summary>
        private int _silver = 0;
        private uint _diamond = uint.MinValue;
        private uint _power = uint.MinValue;
        /// <summary>
        /// As with stamina, power and powerMax are independent members with no ordering enforced
        /// between them.
        /// </summary>
        private uint _powerMax = uint.MinValue;
        private uint _battlePower = uint.MinValue;
        private uint _vipExp = uint.MinValue;
        /// <summary>
        /// vipLevel is a byte (0 to 255), whereas vipExp above it is a uint, so the two cover very
        /// different ranges.
        /// </summary>
        private byte _vipLevel = byte.MinValue;
        private uint _gong = uint.MinValue;
        private uint _honour = uint.MinValue;
        private uint _jade = uint.MinValue;
        /// <summary>
        /// campTotalCount and campCount are both bytes. Nothing here enforces that campCount stays
        /// at or below campTotalCount.
        /// </summary>
        private byte _campTotalCount = byte.MinValue;
        private byte _campCount = byte.MinValue;
        /// <summary>
        /// Reference to the nested contract, null by default. On a fresh instance, reading
        /// stRecoverTime.apRecoverGap throws NullReferenceException until a TGameAPStaminaTime has
        /// been assigned.
        /// </summary>
        private TGameAPStaminaTime _stRecoverTime = null;

        /// <summary>
        /// Members after the nested stRecoverTime continue the same numbering, from tag 21 through
        /// tag 37.
        /// </summary>
        private uint _soul = uint.MinValue;
        /// <summary>
        /// ushort (0 to 65535), narrower than the uint members on either side of it.
        /// </summary>
        private ushort _resurrection = ushort.MinValue;
        private uint _exploit = uint.MinValue;
        private uint _fodder = uint.MinValue;
        private uint _nationContribute = uint.MinValue;
        private uint _leagueID = uint.MinValue;
        private uint _campID = uint.MinValue;
        private uint _campScore = uint.MinValue;
        private uint _campGrainCar = uint.MinValue;
        private uint _guildFlagLevel = uint.MinValue;
        private byte _powerBuyCount = byte.MinValue;
        private byte _staminaBuyCount = byte.MinValue;
        /// <summary>
        /// heroCount is a ushort, so it tops out at 65535, while most of the counters near it are
        /// uint or byte.
        /// </summary>
        private ushort _heroCount = ushort.MinValue;
        private uint _playerPicID = uint.MinValue;
        private byte _goldBuyCount = byte.MinValue;
        /// <summary>
        /// The dw prefix appears both in the property names and in the wire Name strings at tags 36
        /// and 37.
        /// </summary>
        private uint _dwHeroCoin = uint.MinValue;
        private uint _dwEquipBenediction = uint.MinValue;
        public NGNtyLoginInitInfo() { }
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"userID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        /// <summary>
        /// Strings use DataFormat.Default, the only format applied to string members anywhere in
        /// this file.
        /// </summary>
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        [global::OneBuf.ProtoMember(3, IsRequired = false, Name = @"mainRoleID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint mainRoleID
        {
            get { return _mainRoleID; }
            set { _mainRoleID = value; }
        }
        [global::OneBuf.ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte level
        {
            get { return _level; }
            set { _level = value; }
        }
        [global::OneBuf.ProtoMember(5, IsRequired = false, Name = @"exp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        [global::OneBuf.ProtoMember(6, IsRequired = false, Name = @"stamina", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint stamina
        {
            get { return _stamina; }
            set { _stamina = value; }
        }
        [global::OneBuf.ProtoMember(7, IsRequired = false, Name = @"staminaMax", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint staminaMax
        {
            get { return _staminaMax; }
            set { _staminaMax = value; }
        }
        /// <summary>
        /// TwosComplement is applied to this signed int as well. The property type and its
        /// DefaultValue use int to match the field.
        /// </summary>
        [global::OneBuf.ProtoMember(8, IsRequired = false, Name = @"silver", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int silver
        {
            get { return _silver; }
            set { _silver = value; }
        }
        [global::OneBuf.ProtoMember(9, IsRequired = false, Name = @"diamond", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint diamond
        {
            get { return _diamond; }
            set { _diamond = value; }
        }
        [global::OneBuf.ProtoMember(10, IsRequired = false, Name = @"power", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint power
        {
            get { return _power; }
            set { _power = value; }
        }
        [global::OneBuf.ProtoMember(11, IsRequired = false, Name = @"powerMax", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint powerMax
        {
            get { return _powerMax; }
            set { _powerMax = value; }
        }
        [global::OneBuf.ProtoMember(12, IsRequired = false, Name = @"battlePower", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint battlePower
        {
            get { return _battlePower; }
            set { _battlePower = value; }
        }
        [global::OneBuf.ProtoMember(13, IsRequired = false, Name = @"vipExp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint vipExp
        {
            get { return _vipExp; }
            set { _vipExp = value; }
        }
        [global::OneBuf.ProtoMember(14, IsRequired = false, Name = @"vipLevel", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }
        [global::OneBuf.ProtoMember(15, IsRequired = false, Name = @"gong", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gong
        {
            get { return _gong; }
            set { _gong = value; }
        }
        [global::OneBuf.ProtoMember(16, IsRequired = false, Name = @"honour", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint honour
        {
            get { return _honour; }
            set { _honour = value; }
        }
        [global::OneBuf.ProtoMember(17, IsRequired = false, Name = @"jade", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint jade
        {
            get { return _jade; }
            set { _jade = value; }
        }
        [global::OneBuf.ProtoMember(18, IsRequired = false, Name = @"campTotalCount", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte campTotalCount
        {
            get { return _campTotalCount; }
            set { _campTotalCount = value; }
        }
        [global::OneBuf.ProtoMember(19, IsRequired = false, Name = @"campCount", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte campCount
        {
            get { return _campCount; }
            set { _campCount = value; }
        }
        /// <summary>
        /// Tag 20 uses DataFormat.Default because the member is a nested contract, not an integer.
        /// </summary>
        [global::OneBuf.ProtoMember(20, IsRequired = false, Name = @"stRecoverTime", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TGameAPStaminaTime stRecoverTime
        {
            get { return _stRecoverTime; }
            set { _stRecoverTime = value; }
        }
        [global::OneBuf.ProtoMember(21, IsRequired = false, Name = @"soul", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint soul
        {
            get { return _soul; }
            set { _soul = value; }
        }
        [global::OneBuf.ProtoMember(22, IsRequired = false, Name = @"resurrection", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        public ushort resurrection
        {
            get { return _resurrection; }
            set { _resurrection = value; }
        }
        [global::OneBuf.ProtoMember(23, IsRequired = false, Name = @"exploit", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint exploit
        {
            get { return _exploit; }
            set { _exploit = value; }
        }
        [global::OneBuf.ProtoMember(24, IsRequired = false, Name = @"fodder", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint fodder
        {
            get { return _fodder; }
            set { _fodder = value; }
        }
        [global::OneBuf.ProtoMember(25, IsRequired = false, Name = @"nationContribute", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint nationContribute
        {
            get { return _nationContribute; }
            set { _nationContribute = value; }
        }
        [global::OneBuf.ProtoMember(26, IsRequired = false, Name = @"leagueID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint leagueID
        {
            get { return _leagueID; }
            set { _leagueID = value; }
        }
        [global::OneBuf.ProtoMember(27, IsRequired = false, Name = @"campID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint campID
        {
            get { return _campID; }
            set { _campID = value; }
        }
        [global::OneBuf.ProtoMember(28, IsRequired = false, Name = @"campScore", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint campScore
        {
            get { return _campScore; }
            set { _campScore = value; }
        }
        [global::OneBuf.ProtoMember(29, IsRequired = false, Name = @"campGrainCar", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint campGrainCar
        {
            get { return _campGrainCar; }
            set { _campGrainCar = value; }
        }
        [global::OneBuf.ProtoMember(30, IsRequired = false, Name = @"guildFlagLevel", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint guildFlagLevel
        {
            get { return _guildFlagLevel; }
            set { _guildFlagLevel = value; }
        }
        [global::OneBuf.ProtoMember(31, IsRequired = false, Name = @"powerBuyCount", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte powerBuyCount
        {
            get { return _powerBuyCount; }
            set { _powerBuyCount = value; }
        }
        [global::OneBuf.ProtoMember(32, IsRequired = false, Name = @"staminaBuyCount", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte staminaBuyCount
        {
            get { return _staminaBuyCount; }
            set { _staminaBuyCount = value; }
        }
        [global::OneBuf.ProtoMember(33, IsRequired = false, Name = @"heroCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        public ushort heroCount
        {
            get { return _heroCount; }
            set { _heroCount = value; }
        }
        [global::OneBuf.ProtoMember(34, IsRequired = false, Name = @"playerPicID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerPicID
        {
            get { return _playerPicID; }
            set { _playerPicID = value; }
        }
        [global::OneBuf.ProtoMember(35, IsRequired = false, Name = @"goldBuyCount", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte goldBuyCount
        {
            get { return _goldBuyCount; }
            set { _goldBuyCount = value; }
        }
        [global::OneBuf.ProtoMember(36, IsRequired = false, Name = @"dwHeroCoin", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwHeroCoin
        {
            get { return _dwHeroCoin; }
            set { _dwHeroCoin = value; }
        }
        [global::OneBuf.ProtoMember(37, IsRequired = false, Name = @"dwEquipBenediction", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwEquipBenediction
        {
            get { return _dwEquipBenediction; }
            set { _dwEquipBenediction = value; }
        }
        /// <summary>
        /// Explicit IExtensible hook for this contract; the nested stRecoverTime object keeps its
        /// own separate extension field.
        /// </summary>
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs a ushort selector with a signed 64-bit payload for one user id. A long can carry any
    /// uint, int, ushort or byte value from NGNtyLoginInitInfo without truncation; for example,
    /// uint.MaxValue (4294967295) is far below long.MaxValue.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContract(Name = @"NGNtyUpdateRoleInfo")]
    public class NGNtyUpdateRoleInfo : global::OneBuf.IExtensible
    {
        private global::OneBuf.IExtension extensionObject;

        /// <summary>
        /// Named usrID here, while NGNtyLoginInitInfo names its tag 1 member userID. Each class
        /// defines its own wire names.
        /// </summary>
        private uint _usrID = uint.MinValue;

        /// <summary>
        /// This type member is a ushort, whereas the type members of the carbon battle contracts
        /// are uint.
        /// </summary>
        private ushort _type = ushort.MinValue;
        /// <summary>
        /// Defaults to 0L, matching DefaultValue(default(long)), so a reader cannot tell an
        /// explicit zero from an unset value.
        /// </summary>
        private long _value = 0L;
        public NGNtyUpdateRoleInfo() { }
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"usrID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usrID
        {
            get { return _usrID; }
            set { _usrID = value; }
        }
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        public ushort type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::OneBuf.ProtoMember(3, IsRequired = false, Name = @"value", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long value
        {
            // Inside the setter, value refers to the implicit parameter and not to this property
            // of the same name. _value = value therefore stores the incoming number.
            get { return _value; }
            set { _value = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Six uint members arranged as three o/n pairs for level, Ap and stamina, each pair at
    /// adjacent tags (1–2, 3–4, 5–6).
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContract(Name = @"NGNtyLevelUp")]
    public class NGNtyLevelUp : global::OneBuf.IExtensible
    {
        private global::OneBuf.IExtension extensionObject;

        /// <summary>
        /// No member is derived from another. A difference such as nLevel minus oLevel is left to
        /// the reader. With uint operands, nLevel 3 and oLevel 5 give 4294967294 in an unchecked
        /// context rather than -2.
        /// </summary>
        private uint _oLevel = uint.MinValue;

        private uint _nLevel = uint.MinValue;
        private uint _oAp = uint.MinValue;
        private uint _nAp = uint.MinValue;
        private uint _oStamina = uint.MinValue;
        private uint _nStamina = uint.MinValue;
        public NGNtyLevelUp() { }
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"oLevel", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint oLevel
        {
            get { return _oLevel; }
            set { _oLevel = value; }
        }
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"nLevel", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint nLevel
        {
            get { return _nLevel; }
            set { _nLevel = value; }
        }
        [global::OneBuf.ProtoMember(3, IsRequired = false, Name = @"oAp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint oAp
        {
            get { return _oAp; }
            set { _oAp = value; }
        }
        [global::OneBuf.ProtoMember(4, IsRequired = false, Name = @"nAp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint nAp
        {
            get { return _nAp; }
            set { _nAp = value; }
        }
        [global::OneBuf.ProtoMember(5, IsRequired = false, Name = @"oStamina", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint oStamina
        {
            get { return _oStamina; }
            set { _oStamina = value; }
        }
        [global::OneBuf.ProtoMember(6, IsRequired = false, Name = @"nStamina", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint nStamina
        {
            get { return _nStamina; }
            set { _nStamina = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Single-member request carrying a uint tid at tag 1, which defaults to 0.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContract(Name = @"NGReqModPic")]
    public class NGReqModPic : global::OneBuf.IExtensible
    {
        private global::OneBuf.IExtension extensionObject;

        private uint _tid = uint.MinValue;
        public NGReqModPic() { }
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"tid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint tid
        {
            get { return _tid; }
            set { _tid = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Single string member. newName starts as "" rather than null, and nothing here checks its
    /// length or contents.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContract(Name = @"NGReqModNick")]
    public class NGReqModNick : global::OneBuf.IExtensible
    {
        private global::OneBuf.IExtension extensionObject;

        private string _newName = "";
        public NGReqModNick() { }
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"newName", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string newName
        {
            get { return _newName; }
            set { _newName = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same single-string shape as NGReqModNick, with the member named redeemCode at tag 1.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContract(Name = @"NGReqActCode")]
    public class NGReqActCode : global::OneBuf.IExtensible
    {
        private global::OneBuf.IExtension extensionObject;

        private string _redeemCode = "";
        public NGReqActCode() { }
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"redeemCode", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string redeemCode
        {
            get { return _redeemCode; }
            set { _redeemCode = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply whose only member is a list of NGTCodeBackItem entries.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContract(Name = @"NGAckActCode")]
    public class NGAckActCode : global::OneBuf.IExtensible
    {
        private global::OneBuf.IExtension extensionObject;

        /// <summary>
        /// readonly and created in the field initializer, so itemList is never null and always
        /// refers to the same List instance for the life of the object.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SanGuo.Protocol.NGTCodeBackItem> _itemList = new global::System.Collections.Generic.List<SanGuo.Protocol.NGTCodeBackItem>();
        public NGAckActCode() { }
        /// <summary>
        /// Unlike the scalar members, this ProtoMember sets neither IsRequired nor a DefaultValue;
        /// the empty state is simply an empty list.
        /// </summary>
        [global::OneBuf.ProtoMember(1, Name = @"itemList", DataFormat = global::OneBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SanGuo.Protocol.NGTCodeBackItem> itemList
        {
            // Getter only, so callers fill or clear the existing list (Add, AddRange, Clear)
            // instead of assigning a new one.
            get { return _itemList; }
        }

        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Element type shared by NGAckActCode.itemList and NGTPushList.list. It holds two uint
    /// members, both defaulting to 0.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContract(Name = @"NGTCodeBackItem")]
    public class NGTCodeBackItem : global::OneBuf.IExtensible
    {
        private global::OneBuf.IExtension extensionObject;

        private uint _tid = uint.MinValue;

        /// <summary>
        /// count is unsigned, so it cannot express a negative quantity. Subtracting past zero in
        /// unchecked code wraps to a value near 4294967295.
        /// </summary>
        private uint _count = uint.MinValue;
        public NGTCodeBackItem() { }
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"tid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint tid
        {
            get { return _tid; }
            set { _tid = value; }
        }
        /// <summary>
        /// Tag 2, after tid at tag 1; both members use TwosComplement.
        /// </summary>
        [global::OneBuf.ProtoMember(2, IsRequired = false, Name = @"count", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same list shape as NGAckActCode, with the list named list at tag 1 and NGTCodeBackItem
    /// reused for its entries.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContract(Name = @"NGTPushList")]
    public class NGTPushList : global::OneBuf.IExtensible
    {
        private global::OneBuf.IExtension extensionObject;

        /// <summary>
        /// Never null and never replaced, as with NGAckActCode._itemList, so any change goes
        /// through the List methods on list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SanGuo.Protocol.NGTCodeBackItem> _list = new global::System.Collections.Generic.List<SanGuo.Protocol.NGTCodeBackItem>();
        public NGTPushList() { }
        [global::OneBuf.ProtoMember(1, Name = @"list", DataFormat = global::OneBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SanGuo.Protocol.NGTCodeBackItem> list
        {
            get { return _list; }
        }

        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Single string member. The class imposes no format on allInfo, so any structure inside the
    /// string is agreed between sender and receiver.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContract(Name = @"NGReqReportDeviceInfo")]
    public class NGReqReportDeviceInfo : global::OneBuf.IExtensible
    {
        private global::OneBuf.IExtension extensionObject;

        /// <summary>
        /// Defaults to "" like the other string members in the file, so allInfo is not null on a
        /// new instance.
        /// </summary>
        private string _allInfo = "";
        public NGReqReportDeviceInfo() { }
        [global::OneBuf.ProtoMember(1, IsRequired = false, Name = @"allInfo", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string allInfo
        {
            get { return _allInfo; }
            set { _allInfo = value; }
        }
        /// <summary>
        /// Explicit IExtensible implementation, the same in form as in every other contract in this
        /// file.
        /// </summary>
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
