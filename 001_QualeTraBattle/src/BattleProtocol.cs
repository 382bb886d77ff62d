#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace SanGuo.Battle
{

    /// <summary>
    /// A unit's state after a hit or an effect: Normal (alive, the default) or dead.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status
    {

        /// <summary>
        /// Value 0 is the initial value of every Status field here and also their DefaultValue, so
        /// protobuf-net leaves a Normal status off the wire and a reader gets Normal back from the
        /// field initializer.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Normal", Value=0)]
        Normal = 0,

        /// <summary>
        /// Wire value 1; renumbering it would make data already written decode as a different
        /// status.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Status_Dead", Value=1)]
        Status_Dead = 1,
    }

    /// <summary>
    /// A single stat entry: prop picks the stat, value is a signed amount and hurt is an optional
    /// flag. Damage keeps a list of these, while BuffAttach, BuffEffect and PassiveEffect each hold
    /// at most one in their change field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Property")]
    [global::System.Serializable]
    public class Property : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// These numbers are the wire values and are not contiguous: 0, then 4 through 22, 28
        /// through 30 and 32 through 37. A new member needs a number no existing member uses, and
        /// changing an existing number alters the meaning of data already written.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"eType")]
        public enum eType
        {

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_HPMAX", Value=0)]
            PROP_HPMAX = 0,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_HP", Value=4)]
            PROP_HP = 4,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_ANGER", Value=5)]
            PROP_ANGER = 5,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_ATK", Value=6)]
            PROP_ATK = 6,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_DEF", Value=7)]
            PROP_DEF = 7,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_MATK", Value=8)]
            PROP_MATK = 8,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_MDEF", Value=9)]
            PROP_MDEF = 9,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_HIT", Value=10)]
            PROP_HIT = 10,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_DODGE", Value=11)]
            PROP_DODGE = 11,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_CRIT", Value=12)]
            PROP_CRIT = 12,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_CRIT_COUNTER", Value=13)]
            PROP_CRIT_COUNTER = 13,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_COUNTER", Value=14)]
            PROP_COUNTER = 14,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_DCOUNTER", Value=15)]
            PROP_DCOUNTER = 15,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_RTREAT", Value=16)]
            PROP_RTREAT = 16,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_VAMPIRE", Value=17)]
            PROP_VAMPIRE = 17,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_DAMAGE_BONUS", Value=18)]
            PROP_DAMAGE_BONUS = 18,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_CRIT_BONUS", Value=19)]
            PROP_CRIT_BONUS = 19,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_BOUNCE_HURT", Value=20)]
            PROP_BOUNCE_HURT = 20,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_DAMAGE_REDUCE", Value=21)]
            PROP_DAMAGE_REDUCE = 21,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_CRIT_REDUCE", Value=22)]
            PROP_CRIT_REDUCE = 22,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_PARRY", Value=28)]
            PROP_PARRY = 28,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_ABSORB_ANGER", Value=29)]
            PROP_ABSORB_ANGER = 29,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_HPABSORB", Value=30)]
            PROP_HPABSORB = 30,

            [global::ProtoBuf.ProtoEnum(Name=@"PROP_ATTACKERHPABSORB", Value=32)]
            PROP_ATTACKERHPABSORB = 32,

            [global::ProtoBuf.ProtoEnum(Name=@"RageAdd", Value=33)]
            RageAdd = 33,

            [global::ProtoBuf.ProtoEnum(Name=@"RageLost", Value=34)]
            RageLost = 34,

            [global::ProtoBuf.ProtoEnum(Name=@"_normalAtkCrazyValueAdd", Value=35)]
            _normalAtkCrazyValueAdd = 35,

            [global::ProtoBuf.ProtoEnum(Name=@"_normalAtkCrazyValueResume", Value=36)]
            _normalAtkCrazyValueResume = 36,

            [global::ProtoBuf.ProtoEnum(Name=@"_baoji_value_adder", Value=37)]
            _baoji_value_adder = 37,
        }

        /// <summary>
        /// Stored as a plain uint rather than as eType, so any number decodes without error,
        /// including ones no eType member names.
        /// </summary>
        private uint _prop;
        /// <summary>
        /// Required, so it is always written, even when it is 0 (the PROP_HPMAX value).
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"prop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint prop
        {
            get { return _prop; }
            set { _prop = value; }
        }
        /// <summary>
        /// Tags decide the wire layout, not declaration order: value is tag 4 and hurt is tag 3
        /// although hurt is declared after value.
        /// </summary>
        private int _value;
        /// <summary>
        /// ZigZag keeps small negative amounts short: -1 encodes as 1 and +1 as 2, each one byte,
        /// whereas a negative int written as TwosComplement takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// The initializer and the DefaultValue are both false, so false is never written and an
        /// absent field reads back as false; the two must stay equal or an omitted value would come
        /// back changed.
        /// </summary>
        private bool _hurt = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hurt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool hurt
        {
            get { return _hurt; }
            set { _hurt = value; }
        }
        /// <summary>
        /// Store for fields whose tags this class does not declare, so protobuf-net can keep them
        /// through a read and a later write instead of dropping them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Hands protobuf-net the extension store through the library helper; with createIfMissing
        /// false it can return null when no unknown fields were read.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs a required buff id with an optional single Property change; a BuffChange of type
    /// kAttach points to one of these through its attach field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"BuffAttach")]
    [global::System.Serializable]
    public class BuffAttach : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required, so it is written even when 0.
        /// </summary>
        private uint _buff;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint buff
        {
            get { return _buff; }
            set { _buff = value; }
        }
        /// <summary>
        /// Stays null when tag 2 is absent, so readers have to check for null before using it.
        /// </summary>
        private Property _change = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Property change
        {
            get { return _change; }
            set { _change = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds an optional elem and a list of buff ids; a BuffChange of type kDetach points to one of
    /// these through its detach field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"BuffDetach")]
    [global::System.Serializable]
    public class BuffDetach : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Optional with a default of 0, so an elem of 0 is not written and cannot be told apart
        /// from an absent one.
        /// </summary>
        private uint _elem = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"elem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint elem
        {
            get { return _elem; }
            set { _elem = value; }
        }
        /// <summary>
        /// Getter-only and readonly: callers change the contents but never replace the list, and
        /// protobuf-net appends decoded ids to this same instance. It is never null, and it is
        /// empty when tag 2 is absent. Without the Packed option each id goes out as its own tagged
        /// varint.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _buffs = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(2, Name=@"buffs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> buffs
        {
            get { return _buffs; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A tagged union: type says which of attach, detach or effects carries the change. Nothing in
    /// the contract checks that the matching field is set or that the others are empty, so readers
    /// should check type and then null or empty.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"BuffChange")]
    [global::System.Serializable]
    public class BuffChange : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Wire values 0 to 2; kAttach at 0 is the value an unset or omitted type reads back as.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"eType")]
        public enum eType
        {

            [global::ProtoBuf.ProtoEnum(Name=@"kAttach", Value=0)]
            kAttach = 0,

            [global::ProtoBuf.ProtoEnum(Name=@"kDetach", Value=1)]
            kDetach = 1,

            [global::ProtoBuf.ProtoEnum(Name=@"kEffects", Value=2)]
            kEffects = 2,
        }

        /// <summary>
        /// The initializer and the DefaultValue are both kAttach, so a kAttach type is not written
        /// and a message without tag 1 reads back as kAttach.
        /// </summary>
        private BuffChange.eType _type = BuffChange.eType.kAttach;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(BuffChange.eType.kAttach)]
        public BuffChange.eType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Null unless tag 2 was present on the wire.
        /// </summary>
        private BuffAttach _attach = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attach", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BuffAttach attach
        {
            get { return _attach; }
            set { _attach = value; }
        }
        /// <summary>
        /// Null unless tag 3 was present on the wire.
        /// </summary>
        private BuffDetach _detach = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"detach", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BuffDetach detach
        {
            get { return _detach; }
            set { _detach = value; }
        }
        /// <summary>
        /// Holds the same BuffEffect type that Action.effects lists; it is empty, never null, when
        /// tag 4 is absent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BuffEffect> _effects = new global::System.Collections.Generic.List<BuffEffect>();
        [global::ProtoBuf.ProtoMember(4, Name=@"effects", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BuffEffect> effects
        {
            get { return _effects; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries an elem and an hp, both optional unsigned values; BuffEffect and Damage each
    /// reference at most one through their rebirth fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Rebirth")]
    [global::System.Serializable]
    public class Rebirth : global::ProtoBuf.IExtensible
    {
        private uint _elem = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"elem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint elem
        {
            get { return _elem; }
            set { _elem = value; }
        }
        /// <summary>
        /// Unsigned here, so it cannot carry a negative value, unlike the signed ZigZag Attack.hp;
        /// a value of 0 is omitted and reads back as 0.
        /// </summary>
        private uint _hp = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hp
        {
            get { return _hp; }
            set { _hp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Links a unit to a guarder, both required, with an optional elem; an Attack lists these in
    /// guards.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Guard")]
    [global::System.Serializable]
    public class Guard : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required, so it is always written, even when 0.
        /// </summary>
        private uint _unit;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        /// <summary>
        /// Optional and omitted when 0, unlike the two required fields around it.
        /// </summary>
        private uint _elem = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"elem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint elem
        {
            get { return _elem; }
            set { _elem = value; }
        }
        /// <summary>
        /// Required like unit; tag 3 follows the optional elem at tag 2.
        /// </summary>
        private uint _guarder;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"guarder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint guarder
        {
            get { return _guarder; }
            set { _guarder = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Records one buff acting on one unit: unit and buff are required, and change, status, detach
    /// and rebirth are optional. Action.effects and BuffChange.effects both hold lists of these.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"BuffEffect")]
    [global::System.Serializable]
    public class BuffEffect : global::ProtoBuf.IExtensible
    {
        private uint _unit;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        private uint _buff;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint buff
        {
            get { return _buff; }
            set { _buff = value; }
        }
        /// <summary>
        /// Tag 4; null when absent, so a BuffEffect may carry no Property change.
        /// </summary>
        private Property _change = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Property change
        {
            get { return _change; }
            set { _change = value; }
        }
        /// <summary>
        /// Normal is the default and is left off the wire, so only Status_Dead is ever written
        /// here.
        /// </summary>
        private Status _status = Status.Normal;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Status.Normal)]
        public Status status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// False by default and omitted when false.
        /// </summary>
        private bool _detach = false;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"detach", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool detach
        {
            get { return _detach; }
            set { _detach = value; }
        }
        /// <summary>
        /// Null unless tag 7 was present.
        /// </summary>
        private Rebirth _rebirth = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rebirth", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Rebirth rebirth
        {
            get { return _rebirth; }
            set { _rebirth = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One unit's result within an Attack: required unit, a list of Property changes, status, hit
    /// type, crit and parry flags, buff changes, an optional Rebirth, state buff ids, and further
    /// Damage entries in damageother.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Damage")]
    [global::System.Serializable]
    public class Damage : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Wire values are 0, 2 and 1000; Normal at 0 is the default that is omitted on the wire,
        /// and a new member must avoid all three numbers.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"eType")]
        public enum eType
        {

            [global::ProtoBuf.ProtoEnum(Name=@"Normal", Value=0)]
            Normal = 0,

            [global::ProtoBuf.ProtoEnum(Name=@"Dodge", Value=2)]
            Dodge = 2,

            [global::ProtoBuf.ProtoEnum(Name=@"DodgeBuff", Value=1000)]
            DodgeBuff = 1000,
        }

        /// <summary>
        /// Required, so it is written even when 0.
        /// </summary>
        private uint _unit;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        /// <summary>
        /// Readonly list that protobuf-net appends to; each Property is written as its own
        /// length-delimited nested message under tag 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Property> _props = new global::System.Collections.Generic.List<Property>();
        [global::ProtoBuf.ProtoMember(2, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Property> props
        {
            get { return _props; }
        }

        /// <summary>
        /// Omitted while Normal, as in BuffEffect.status.
        /// </summary>
        private Status _status = Status.Normal;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Status.Normal)]
        public Status status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Tag 5; omitted while Normal, so only Dodge or DodgeBuff show up on the wire.
        /// </summary>
        private Damage.eType _type = Damage.eType.Normal;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Damage.eType.Normal)]
        public Damage.eType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Omitted when false.
        /// </summary>
        private bool _crit = false;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"crit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool crit
        {
            get { return _crit; }
            set { _crit = value; }
        }
        /// <summary>
        /// Tag 10 although declared between tags 6 and 7; the tag, not the position, decides where
        /// it goes on the wire.
        /// </summary>
        private bool _parry = false;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"parry", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool parry
        {
            get { return _parry; }
            set { _parry = value; }
        }
        /// <summary>
        /// Each entry is a full BuffChange, so one Damage can carry several attach, detach and
        /// effect changes in order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BuffChange> _buffs = new global::System.Collections.Generic.List<BuffChange>();
        [global::ProtoBuf.ProtoMember(7, Name=@"buffs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BuffChange> buffs
        {
            get { return _buffs; }
        }

        /// <summary>
        /// Null unless tag 8 was present.
        /// </summary>
        private Rebirth _rebirth = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rebirth", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Rebirth rebirth
        {
            get { return _rebirth; }
            set { _rebirth = value; }
        }
        /// <summary>
        /// Written unpacked, one tagged varint per id, while Attack.stateBuffs uses the Packed
        /// option; a standard protobuf reader accepts either form for a repeated varint field.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _stateBuffs = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(9, Name=@"stateBuffs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> stateBuffs
        {
            get { return _stateBuffs; }
        }

        /// <summary>
        /// Holds Damage entries inside a Damage, so the tree can nest to any depth the writer
        /// chose; code that walks it must follow damageother recursively to reach every entry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Damage> _damageother = new global::System.Collections.Generic.List<Damage>();
        [global::ProtoBuf.ProtoMember(11, Name=@"damageother", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Damage> damageother
        {
            get { return _damageother; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Every field here is optional and omitted when 0 or null, so an entirely default
    /// PassiveEffect writes no fields at all.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PassiveEffect")]
    [global::System.Serializable]
    public class PassiveEffect : global::ProtoBuf.IExtensible
    {
        private uint _unit = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        private uint _elem = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"elem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint elem
        {
            get { return _elem; }
            set { _elem = value; }
        }
        /// <summary>
        /// Null unless tag 3 was present.
        /// </summary>
        private Property _change = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Property change
        {
            get { return _change; }
            set { _change = value; }
        }
        /// <summary>
        /// A plain uint rather than an enum, so it decodes any number; 0 names no
        /// ePassiveEffectResType member and is also the omitted default.
        /// </summary>
        private uint _type = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Also a plain uint; with the DefaultValue of 0 it is written only when nonzero.
        /// </summary>
        private uint _isAttacker = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isAttacker", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint isAttacker
        {
            get { return _isAttacker; }
            set { _isAttacker = value; }
        }
        /// <summary>
        /// A nested BuffChange, null unless tag 6 was present; its own type field then says which
        /// of its parts is set.
        /// </summary>
        private BuffChange _buffChange = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"buffChange", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BuffChange buffChange
        {
            get { return _buffChange; }
            set { _buffChange = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One attack: type and attacker are required, and the rest lists cooperators, skill, per-unit
    /// damages, signed anger and hp amounts, targets, state buffs, guards and passive effects.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Attack")]
    [global::System.Serializable]
    public class Attack : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Numbered from 1, so 0 names no member.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"eType")]
        public enum eType
        {

            [global::ProtoBuf.ProtoEnum(Name=@"Normal", Value=1)]
            Normal = 1,

            [global::ProtoBuf.ProtoEnum(Name=@"Anger", Value=2)]
            Anger = 2,

            [global::ProtoBuf.ProtoEnum(Name=@"Group", Value=3)]
            Group = 3,

            [global::ProtoBuf.ProtoEnum(Name=@"Nested", Value=4)]
            Nested = 4,

            [global::ProtoBuf.ProtoEnum(Name=@"Counter", Value=5)]
            Counter = 5,

            [global::ProtoBuf.ProtoEnum(Name=@"Chase", Value=6)]
            Chase = 6,

            /// <summary>
            /// Wire values 1 to 13 with no gaps; a new member should take a number above 13.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"Open", Value=7)]
            Open = 7,

            [global::ProtoBuf.ProtoEnum(Name=@"Dead", Value=8)]
            Dead = 8,

            [global::ProtoBuf.ProtoEnum(Name=@"FightSoul", Value=9)]
            FightSoul = 9,

            [global::ProtoBuf.ProtoEnum(Name=@"Artifact", Value=10)]
            Artifact = 10,

            /// <summary>
            /// The client's playback groups an attack with the run of eCounterPrepare entries that
            /// follows a Chase, eIncRage, Normal or eForward attack.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"eCounterPrepare", Value=11)]
            eCounterPrepare = 11,

            [global::ProtoBuf.ProtoEnum(Name=@"eIncRage", Value=12)]
            eIncRage = 12,

            [global::ProtoBuf.ProtoEnum(Name=@"eForward", Value=13)]
            eForward = 13,
        }

        /// <summary>
        /// Values of PassiveEffect.type and PassiveEffect.isAttacker, which travel as plain numbers.
        /// </summary>
        public enum ePassiveEffectResType
        {
            Damage = 1,
            Status = 2,
        }

        /// <summary>
        /// Neither this enum nor ePassiveEffectResType has a ProtoContract attribute; they are
        /// never serialized as enums, and their numbers reach the wire only as plain uint values.
        /// </summary>
        public enum ePassiveEffectOpName
        {
            Attacker = 1,
        }

        /// <summary>
        /// No initializer, so a newly built Attack holds 0, which no eType member names; being
        /// required, that 0 is written as is.
        /// </summary>
        private Attack.eType _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Attack.eType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Required, so it is always written, even when 0.
        /// </summary>
        private uint _attacker;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"attacker", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint attacker
        {
            get { return _attacker; }
            set { _attacker = value; }
        }
        /// <summary>
        /// Unpacked list of unit ids; empty, never null, when absent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _cooperators = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(3, Name=@"cooperators", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> cooperators
        {
            get { return _cooperators; }
        }

        /// <summary>
        /// Optional and omitted when 0.
        /// </summary>
        private uint _skill = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint skill
        {
            get { return _skill; }
            set { _skill = value; }
        }
        /// <summary>
        /// Each Damage may itself carry further Damage entries in damageother.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Damage> _damages = new global::System.Collections.Generic.List<Damage>();
        [global::ProtoBuf.ProtoMember(5, Name=@"damages", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Damage> damages
        {
            get { return _damages; }
        }

        /// <summary>
        /// Tag 12 although declared before hp at tag 9 and targets at tag 8; signed with ZigZag, so
        /// small negative amounts stay short on the wire.
        /// </summary>
        private int _anger = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"anger", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int anger
        {
            get { return _anger; }
            set { _anger = value; }
        }
        /// <summary>
        /// Signed with ZigZag like anger; omitted when 0.
        /// </summary>
        private int _hp = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hp
        {
            get { return _hp; }
            set { _hp = value; }
        }
        /// <summary>
        /// Packed writes all ids in one length-delimited block. For three ids such as 5, 6 and 7
        /// that is one tag byte, one length byte (3) and three value bytes, five bytes in all,
        /// against six bytes unpacked, where each id takes its own tag byte.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _targets = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(8, Name=@"targets", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<uint> targets
        {
            get { return _targets; }
        }

        /// <summary>
        /// Packed like targets, unlike Damage.stateBuffs.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _stateBuffs = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(10, Name=@"stateBuffs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<uint> stateBuffs
        {
            get { return _stateBuffs; }
        }

        /// <summary>
        /// Readonly list of Guard records that protobuf-net appends to; empty when absent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Guard> _guards = new global::System.Collections.Generic.List<Guard>();
        [global::ProtoBuf.ProtoMember(11, Name=@"guards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Guard> guards
        {
            get { return _guards; }
        }

        /// <summary>
        /// Readonly list of PassiveEffect records; empty when absent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PassiveEffect> _passiveEffects = new global::System.Collections.Generic.List<PassiveEffect>();
        [global::ProtoBuf.ProtoMember(13, Name=@"passiveEffects", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PassiveEffect> passiveEffects
        {
            get { return _passiveEffects; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A snapshot of one unit's hp and anger; all three fields are required and unsigned, so each
    /// is always written, even when 0, and a negative value cannot be carried.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Check")]
    [global::System.Serializable]
    public class Check : global::ProtoBuf.IExtensible
    {
        private uint _unit;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        private uint _hp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint hp
        {
            get { return _hp; }
            set { _hp = value; }
        }
        private uint _anger;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"anger", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint anger
        {
            get { return _anger; }
            set { _anger = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds the same hp and anger pair as Check, without a unit and with both fields optional, so
    /// a value of 0 is not written and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Health")]
    [global::System.Serializable]
    public class Health : global::ProtoBuf.IExtensible
    {
        private uint _hp = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hp
        {
            get { return _hp; }
            set { _hp = value; }
        }
        private uint _anger = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"anger", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint anger
        {
            get { return _anger; }
            set { _anger = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The top of the tree: a required type plus three lists of Attack, BuffEffect and Check
    /// records.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Action")]
    [global::System.Serializable]
    public class Action : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Wire values 0 to 3; Round at 0 is also the value of a newly built Action.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"eType")]
        public enum eType
        {

            [global::ProtoBuf.ProtoEnum(Name=@"Round", Value=0)]
            Round = 0,

            [global::ProtoBuf.ProtoEnum(Name=@"Attack", Value=1)]
            Attack = 1,

            [global::ProtoBuf.ProtoEnum(Name=@"Effect", Value=2)]
            Effect = 2,

            [global::ProtoBuf.ProtoEnum(Name=@"Check", Value=3)]
            Check = 3,
        }

        /// <summary>
        /// Required and with no initializer, so a new Action starts as Round, and Round is still
        /// written because the field is required.
        /// </summary>
        private Action.eType _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Action.eType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// The type is sent next to all three lists, and nothing in the contract ties a given type
        /// to one list, so any of them may be filled or empty whatever type says.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Attack> _attacks = new global::System.Collections.Generic.List<Attack>();
        [global::ProtoBuf.ProtoMember(4, Name=@"attacks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Attack> attacks
        {
            get { return _attacks; }
        }

        /// <summary>
        /// Holds the same BuffEffect type that BuffChange.effects uses.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BuffEffect> _effects = new global::System.Collections.Generic.List<BuffEffect>();
        [global::ProtoBuf.ProtoMember(5, Name=@"effects", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BuffEffect> effects
        {
            get { return _effects; }
        }

        /// <summary>
        /// Each Check lists one unit's hp and anger; empty, never null, when tag 6 is absent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Check> _checks = new global::System.Collections.Generic.List<Check>();
        [global::ProtoBuf.ProtoMember(6, Name=@"checks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Check> checks
        {
            get { return _checks; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
