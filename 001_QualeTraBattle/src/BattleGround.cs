/*
 * Defines the protobuf-net contracts a battle exchanges: a GroundInfo that sets up the scene,
 * every Unit and the Forms that place unit ids in grid slots, a FightEnd that names the winning
 * side, and a Stats list of per-unit heal and damage totals. Forms hold bare uint ids rather than
 * Unit objects, so matching a slot to a Unit is left to whoever reads the message. Every class
 * keeps an extension object, so fields with numbers it does not declare survive a read and a
 * rewrite. The integer in each ProtoMember is the wire identity: a property may be renamed freely,
 * but changing a number breaks every peer that still uses the old one.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace SanGuo.Battle
{
    /// <summary>
    /// Who won a fight: Left is the attacking side, Right the defending side.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Result")]
    public enum Result
    {

        /// <summary>
        /// The number sent on the wire comes from the ProtoEnum Value, not from the declaration
        /// order, so reordering members is harmless but changing a Value is not. There is no member
        /// for 0, so a FightEnd whose result was never assigned holds 0, which names neither side.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Left", Value=1)]
        Left = 1,

        [global::ProtoBuf.ProtoEnum(Name=@"Right", Value=2)]
        Right = 2,
    }

    /// <summary>
    /// One fighter as the battle starts: ids, looks, level, skills and starting properties.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Unit")]
    [global::System.Serializable]
    public class Unit : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// 1 to 3 match UnitEX.UnitType, which the client casts this to; Boss is a Monster shown
        /// as a boss.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"eType")]
        public enum eType
        {

            /// <summary>
            /// Each wire number is fixed by its ProtoEnum Value, so members can be reordered but
            /// their Values must not change. As with Result, there is no 0 member, so a Unit
            /// created with new and never given a type holds the value 0.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"Actor", Value=1)]
            Actor = 1,

            [global::ProtoBuf.ProtoEnum(Name=@"Hero", Value=2)]
            Hero = 2,

            [global::ProtoBuf.ProtoEnum(Name=@"Monster", Value=3)]
            Monster = 3,

            [global::ProtoBuf.ProtoEnum(Name=@"Npc", Value=4)]
            Npc = 4,

            [global::ProtoBuf.ProtoEnum(Name=@"Boss", Value=5)]
            Boss = 5,
        }

        /// <summary>
        /// uid, tid and type are marked IsRequired, so protobuf-net writes them even when they hold
        /// 0. The optional members below are different: each is left off the wire when it equals
        /// its DefaultValue.
        /// </summary>
        private uint _uid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private uint _tid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint tid
        {
            get { return _tid; }
            set { _tid = value; }
        }
        private Unit.eType _type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Unit.eType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// For each optional member, the field initializer and the DefaultValue attribute hold the
        /// same value. protobuf-net omits a member equal to its DefaultValue, and on reading an
        /// absent field it leaves the initializer in place. The two must therefore stay equal, or a
        /// round trip would change the value.
        /// </summary>
        private uint _level = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// name starts as the empty string rather than null. A Unit read without field 5 therefore
        /// still has a usable name, and an empty name is never written.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private uint _campTitle = default(uint);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"campTitle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint campTitle
        {
            get { return _campTitle; }
            set { _campTitle = value; }
        }
        private uint _mountId = default(uint);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mountId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint mountId
        {
            get { return _mountId; }
            set { _mountId = value; }
        }
        /// <summary>
        /// The hero skin worn; 0 means none, and the client then shows the hero by tid.
        /// </summary>
        private uint _fashionid = default(uint);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"fashionid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint fashionid
        {
            get { return _fashionid; }
            set { _fashionid = value; }
        }
        /// <summary>
        /// max_hp and max_anger are signed and encoded as TwosComplement varints. A negative value
        /// takes ten bytes on the wire: -1 costs ten bytes, while 100 fits in one.
        /// </summary>
        private int _max_hp = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"max_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int max_hp
        {
            get { return _max_hp; }
            set { _max_hp = value; }
        }
        private int _max_anger = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"max_anger", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int max_anger
        {
            get { return _max_anger; }
            set { _max_anger = value; }
        }
        private uint _normal_skill = default(uint);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"normal_skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint normal_skill
        {
            get { return _normal_skill; }
            set { _normal_skill = value; }
        }
        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net fills the existing list in
        /// place. Reading into an instance that already holds skill ids appends to them instead of
        /// replacing them, and the list is never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _anger_skills = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(12, Name=@"anger_skills", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> anger_skills
        {
            get { return _anger_skills; }
        }

        /// <summary>
        /// Starting values; the client reads PROP_HP and PROP_ANGER from here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Property> _props = new global::System.Collections.Generic.List<Property>();
        /// <summary>
        /// Each Property goes out as its own length-delimited field 13 entry in list order. Reading
        /// appends entries in the order they arrive, so a value listed twice stays twice.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Property> props
        {
            get { return _props; }
        }

        /// <summary>
        /// This starts null. It is created only when GetExtensionObject is called with
        /// createIfMissing true, which protobuf-net does when it meets a field number this class
        /// does not declare; those raw bytes are written back on the next serialize.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A formation: unit ids by grid slot, 0 for an empty slot.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Form")]
    [global::System.Serializable]
    public class Form : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Not packed, and empty slots are written as 0 so that the slot order survives.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _units = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// Because this readonly list is filled in place, reading two Form messages into the same
        /// instance joins their slots into one longer list. Slot positions then no longer match a
        /// single formation.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"units", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> units
        {
            get { return _units; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// What a battle starts from: the scene, every unit, the own formation of the first fight,
    /// one enemy formation per fight, and the skills and skill elements whose effects to load.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GroundInfo")]
    [global::System.Serializable]
    public class GroundInfo : global::ProtoBuf.IExtensible
    {
        private uint _scene_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"scene_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scene_id
        {
            get { return _scene_id; }
            set { _scene_id = value; }
        }
        private readonly global::System.Collections.Generic.List<Unit> _units = new global::System.Collections.Generic.List<Unit>();
        [global::ProtoBuf.ProtoMember(2, Name=@"units", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Unit> units
        {
            get { return _units; }
        }

        /// <summary>
        /// Null is the DefaultValue, so the form is written only when set, and a reader sees null
        /// when field 3 was absent. Callers must check it before touching its units.
        /// </summary>
        private Form _firstReportSelfForm = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"firstReportSelfForm", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Form firstReportSelfForm
        {
            get { return _firstReportSelfForm; }
            set { _firstReportSelfForm = value; }
        }
        /// <summary>
        /// Each Form is written as a separate field 4 entry in list order and read back in that
        /// same order. The position of a form in this list is the only thing tying it to a fight.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Form> _enemyForms = new global::System.Collections.Generic.List<Form>();
        [global::ProtoBuf.ProtoMember(4, Name=@"enemyForms", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Form> enemyForms
        {
            get { return _enemyForms; }
        }

        /// <summary>
        /// skills and skill_elements are plain id lists. Duplicates are written and read exactly as
        /// they stand, because nothing here removes them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _skills = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(5, Name=@"skills", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> skills
        {
            get { return _skills; }
        }

        private readonly global::System.Collections.Generic.List<uint> _skill_elements = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(6, Name=@"skill_elements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> skill_elements
        {
            get { return _skill_elements; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The end of one fight (one wave) or of the whole battle.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FightEnd")]
    [global::System.Serializable]
    public class FightEnd : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// result is required, so it is always written, even when unset. An unset FightEnd carries
        /// 0, which is neither Left nor Right.
        /// </summary>
        private Result _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Result result
        {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One unit's totals over a battle: hp healed and hp dealt as damage.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"UnitStats")]
    [global::System.Serializable]
    public class UnitStats : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// unit is the only required member. heal_hp and hurt_hp are unsigned, so a total can never
        /// go negative, and a total of 0 is left off the wire and reads back as 0.
        /// </summary>
        private uint _unit;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        private uint _heal_hp = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"heal_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint heal_hp
        {
            get { return _heal_hp; }
            set { _heal_hp = value; }
        }
        private uint _hurt_hp = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hurt_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hurt_hp
        {
            get { return _hurt_hp; }
            set { _hurt_hp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A keyless list of UnitStats, written as one field 1 entry per element. Nothing stops two
    /// entries for the same unit, so a consumer that totals by unit has to merge them itself.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Stats")]
    [global::System.Serializable]
    public class Stats : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<UnitStats> _stats = new global::System.Collections.Generic.List<UnitStats>();
        [global::ProtoBuf.ProtoMember(1, Name=@"stats", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UnitStats> stats
        {
            get { return _stats; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
