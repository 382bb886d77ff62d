/*
 * Defines three protobuf-net message contracts that carry rows of hero data: Hero, HeroBase and
 * HeroExp. None has behaviour beyond plain get/set properties. The ProtoContract and ProtoMember
 * attributes alone decide how protobuf-net's serializer maps each property to a numbered field on
 * the wire, so the tag numbers, not the property names or declaration order, identify a value when
 * bytes are read back. Each class implements IExtensible with a private buffer, so fields whose
 * tags match no member survive a read-then-write round trip.
 */
namespace SanGuo.DB
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
    #region Messages
    /// <summary>
    /// Hero is the widest contract here, with tags 1 through 49 with no gaps. Forty-two of them are
    /// single values marked IsRequired, and seven are repeated lists exposed through getter-only
    /// properties. Tag numbers must stay fixed once data exists. Renumbering a member makes old
    /// bytes land in the wrong property, or in the extension buffer if no member claims that tag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Hero")]
    public class Hero : global::ProtoBuf.IExtensible
    {
        #region Fields

        private int _HeroID;
        /// <summary>
        /// Tag 1 with TwosComplement is a plain varint with key byte 0x08, so HeroID 300 is written
        /// as 08 AC 02. A negative value is sign-extended to 64 bits and always takes ten bytes.
        /// IsRequired makes protobuf-net write the field even when it is 0, instead of skipping it
        /// as an implicit default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HeroID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HeroID
        {
            get { return _HeroID; }
            set { _HeroID = value; }
        }

        private int _Display;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Display", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Display
        {
            get { return _Display; }
            set { _Display = value; }
        }

        private string _Model;
        /// <summary>
        /// Strings use wire type 2, so the key for tag 3 is (3 &lt;&lt; 3) | 2 = 26, or 0x1A. It is
        /// followed by a varint byte length and the UTF-8 bytes. Every string member of Hero
        /// follows this same pattern.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Model", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Model
        {
            get { return _Model; }
            set { _Model = value; }
        }

        private string _NameID;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"NameID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string NameID
        {
            get { return _NameID; }
            set { _NameID = value; }
        }

        private string _Icon;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }

        private string _DesID;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"DesID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string DesID
        {
            get { return _DesID; }
            set { _DesID = value; }
        }

        private string _BriefDesID;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"BriefDesID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string BriefDesID
        {
            get { return _BriefDesID; }
            set { _BriefDesID = value; }
        }

        private int _HeroType;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"HeroType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HeroType
        {
            get { return _HeroType; }
            set { _HeroType = value; }
        }

        private int _ItemColor;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"ItemColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemColor
        {
            get { return _ItemColor; }
            set { _ItemColor = value; }
        }

        private int _Country;
        /// <summary>
        /// Tag numbers from 16 up need a two-byte key, while tags 1 to 15 fit in one byte. Tag 10
        /// here gives key 0x50, and tag 16 (Frag) gives (16 &lt;&lt; 3) = 128, which is written as
        /// 0x80 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Country", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Country
        {
            get { return _Country; }
            set { _Country = value; }
        }

        private int _Job;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"Job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Job
        {
            get { return _Job; }
            set { _Job = value; }
        }

        private int _StartStar;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"StartStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int StartStar
        {
            get { return _StartStar; }
            set { _StartStar = value; }
        }

        private int _MaxStar;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"MaxStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxStar
        {
            get { return _MaxStar; }
            set { _MaxStar = value; }
        }

        private int _Quality;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"Quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Quality
        {
            get { return _Quality; }
            set { _Quality = value; }
        }

        private int _Limit;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"Limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Limit
        {
            get { return _Limit; }
            set { _Limit = value; }
        }

        private int _Frag;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"Frag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Frag
        {
            get { return _Frag; }
            set { _Frag = value; }
        }

        /// <summary>
        /// This field is readonly and Equips has no setter, so protobuf-net fills the existing list
        /// in place instead of assigning a new one. Deserializing into a fresh Hero therefore
        /// starts from an empty list. Merging bytes into an instance that already holds items
        /// appends to them rather than replacing them.
        /// </summary>
        private readonly List<int> _Equips = new List<int>();
        /// <summary>
        /// IsPacked is not set, so each element is written with its own key. An Equips list of [5,
        /// 7] becomes 88 01 05 88 01 07. An empty list writes nothing at all, because repeated
        /// members carry no IsRequired flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, Name=@"Equips", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> Equips
        {
            get { return _Equips; }
        }

        private int _Anger;
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"Anger", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Anger
        {
            get { return _Anger; }
            set { _Anger = value; }
        }

        private int _MaxAnger;
        [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"MaxAnger", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxAnger
        {
            get { return _MaxAnger; }
            set { _MaxAnger = value; }
        }

        private int _HP;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"HP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HP
        {
            get { return _HP; }
            set { _HP = value; }
        }

        private int _Atk;
        [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"Atk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Atk
        {
            get { return _Atk; }
            set { _Atk = value; }
        }

        private int _Matk;
        [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"Matk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Matk
        {
            get { return _Matk; }
            set { _Matk = value; }
        }

        private int _DEF;
        [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"DEF", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DEF
        {
            get { return _DEF; }
            set { _DEF = value; }
        }

        private int _MDEF;
        [global::ProtoBuf.ProtoMember(24, IsRequired = true, Name=@"MDEF", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MDEF
        {
            get { return _MDEF; }
            set { _MDEF = value; }
        }

        private int _Hit;
        [global::ProtoBuf.ProtoMember(25, IsRequired = true, Name=@"Hit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Hit
        {
            get { return _Hit; }
            set { _Hit = value; }
        }

        private int _Duck;
        [global::ProtoBuf.ProtoMember(26, IsRequired = true, Name=@"Duck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Duck
        {
            get { return _Duck; }
            set { _Duck = value; }
        }

        private int _Crit;
        [global::ProtoBuf.ProtoMember(27, IsRequired = true, Name=@"Crit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Crit
        {
            get { return _Crit; }
            set { _Crit = value; }
        }

        private int _CounterCrit;
        [global::ProtoBuf.ProtoMember(28, IsRequired = true, Name=@"CounterCrit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CounterCrit
        {
            get { return _CounterCrit; }
            set { _CounterCrit = value; }
        }

        private int _CounterATK;
        [global::ProtoBuf.ProtoMember(29, IsRequired = true, Name=@"CounterATK", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CounterATK
        {
            get { return _CounterATK; }
            set { _CounterATK = value; }
        }

        private int _DCounterATK;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"DCounterATK", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DCounterATK
        {
            get { return _DCounterATK; }
            set { _DCounterATK = value; }
        }

        private int _Parry;
        [global::ProtoBuf.ProtoMember(31, IsRequired = true, Name=@"Parry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Parry
        {
            get { return _Parry; }
            set { _Parry = value; }
        }

        private int _GiftID;
        [global::ProtoBuf.ProtoMember(32, IsRequired = true, Name=@"GiftID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GiftID
        {
            get { return _GiftID; }
            set { _GiftID = value; }
        }

        private int _CounterATKSkillID;
        [global::ProtoBuf.ProtoMember(33, IsRequired = true, Name=@"CounterATKSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CounterATKSkillID
        {
            get { return _CounterATKSkillID; }
            set { _CounterATKSkillID = value; }
        }

        private int _Scale;
        [global::ProtoBuf.ProtoMember(34, IsRequired = true, Name=@"Scale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Scale
        {
            get { return _Scale; }
            set { _Scale = value; }
        }

        private int _UIScale;
        [global::ProtoBuf.ProtoMember(35, IsRequired = true, Name=@"UIScale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UIScale
        {
            get { return _UIScale; }
            set { _UIScale = value; }
        }

        private int _UIRotate;
        [global::ProtoBuf.ProtoMember(36, IsRequired = true, Name=@"UIRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UIRotate
        {
            get { return _UIRotate; }
            set { _UIRotate = value; }
        }

        private int _ExpIndex;
        [global::ProtoBuf.ProtoMember(37, IsRequired = true, Name=@"ExpIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ExpIndex
        {
            get { return _ExpIndex; }
            set { _ExpIndex = value; }
        }

        private int _LevelBase;
        [global::ProtoBuf.ProtoMember(38, IsRequired = true, Name=@"LevelBase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LevelBase
        {
            get { return _LevelBase; }
            set { _LevelBase = value; }
        }

        private int _MaxLV;
        [global::ProtoBuf.ProtoMember(39, IsRequired = true, Name=@"MaxLV", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxLV
        {
            get { return _MaxLV; }
            set { _MaxLV = value; }
        }

        private int _Valid;
        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"Valid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Valid
        {
            get { return _Valid; }
            set { _Valid = value; }
        }

        private int _Male;
        [global::ProtoBuf.ProtoMember(41, IsRequired = true, Name=@"Male", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Male
        {
            get { return _Male; }
            set { _Male = value; }
        }

        /// <summary>
        /// NewScale, ModelSoundID, Label and SoulSkill follow the same repeated, unpacked varint
        /// pattern as Equips at tags 42, 43, 45 and 46. Element order in each list is kept exactly
        /// as written.
        /// </summary>
        private readonly List<int> _NewScale = new List<int>();
        [global::ProtoBuf.ProtoMember(42, Name=@"NewScale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> NewScale
        {
            get { return _NewScale; }
        }

        private readonly List<int> _ModelSoundID = new List<int>();
        [global::ProtoBuf.ProtoMember(43, Name=@"ModelSoundID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> ModelSoundID
        {
            get { return _ModelSoundID; }
        }

        private readonly List<float> _Delay = new List<float>();
        /// <summary>
        /// FixedSize on float gives wire type 5, with a key of (44 &lt;&lt; 3) | 5 = 357, written
        /// as E5 02. Each element therefore costs six bytes: two of key plus four little-endian
        /// IEEE 754 bytes. Ten delays take 60 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(44, Name=@"Delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public List<float> Delay
        {
            get { return _Delay; }
        }

        private readonly List<int> _Label = new List<int>();
        [global::ProtoBuf.ProtoMember(45, Name=@"Label", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> Label
        {
            get { return _Label; }
        }

        private readonly List<int> _SoulSkill = new List<int>();
        [global::ProtoBuf.ProtoMember(46, Name=@"SoulSkill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> SoulSkill
        {
            get { return _SoulSkill; }
        }

        private int _Talent;
        /// <summary>
        /// Talent sits at tag 47, between the list at tag 46 and the IDCount list at tag 48. Each
        /// is looked up by its number alone, so this placement carries no meaning on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(47, IsRequired = true, Name=@"Talent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Talent
        {
            get { return _Talent; }
            set { _Talent = value; }
        }
        private readonly List<IDCount> _TalentSkill = new List<IDCount>();
        /// <summary>
        /// Each IDCount element is written under tag 48 with the Default format, one
        /// length-delimited entry per element, using key (48 &lt;&lt; 3) | 2 = 386, written as 82
        /// 03. The list is getter-only like the others, so a merge appends to it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(48, Name=@"TalentSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IDCount> TalentSkill
        {
            get { return _TalentSkill; }
        }

        private int _AwakeID;
        /// <summary>
        /// AwakeID holds the highest tag in Hero. Its key (49 &lt;&lt; 3) = 392 is written as 88
        /// 03. A new member has to take an unused number, such as 50, to stay apart from every
        /// existing field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(49, IsRequired = true, Name=@"AwakeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AwakeID
        {
            get { return _AwakeID; }
            set { _AwakeID = value; }
        }
        #endregion

        #region Implementation of ProtoBuf.IExtensible

        /// <summary>
        /// The field starts out null and is created only on request. protobuf-net uses it to buffer
        /// fields whose tags match no member and writes them back out on serialization, so bytes
        /// from a wider schema are not lost when passed through this class.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The interface is implemented explicitly, so the method can be reached only through an
        /// IExtensible reference. Passing createIfMissing as false leaves extensionObject null when
        /// nothing has been stored yet. Passing true allocates the buffer and keeps it in the field
        /// for later calls.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    /// <summary>
    /// HeroBase is a four-field row holding an id, a string Key, a float Value and a string Des,
    /// all marked IsRequired. It carries a nested enum listing 38 named keys.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroBase")]
    public class HeroBase : global::ProtoBuf.IExtensible
    {
        #region Fields

        private int _HeroBaseID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HeroBaseID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HeroBaseID
        {
            get { return _HeroBaseID; }
            set { _HeroBaseID = value; }
        }

        private string _Key;
        /// <summary>
        /// Key is declared as a string, not as EnumKeys. The shown code never converts between the
        /// two, so any match between a Key string and an enum member name is not checked here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        private float _Value;
        /// <summary>
        /// A single float with FixedSize gets key (3 &lt;&lt; 3) | 5 = 29, or 0x1D, followed by
        /// four bytes. A Value of 0 is still written because of IsRequired.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        private string _Des;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }
        #endregion

        #region Nested Types
        /// <summary>
        /// On the wire, each member travels as its numeric Value through ProtoEnum, not as its
        /// name. Renaming a member keeps old data readable, but changing a number does not. The
        /// values run 1 to 38 with no gaps, and default(EnumKeys) is 0, which matches no named
        /// member.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EnumKeys")]
        public enum EnumKeys
        {
            
            /// <summary>
            /// The numbers begin at 1, so a freshly created EnumKeys variable, whose value is 0,
            /// never equals this first member.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_COMMANDHP", Value=1)]
            HEROBASE_COMMANDHP = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_POWERATK", Value=2)]
            HEROBASE_POWERATK = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_POWERDEF", Value=3)]
            HEROBASE_POWERDEF = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_IQMATK", Value=4)]
            HEROBASE_IQMATK = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_IQMDEF", Value=5)]
            HEROBASE_IQMDEF = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_HPFTG", Value=6)]
            HEROBASE_HPFTG = 6,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_ATKFTG", Value=7)]
            HEROBASE_ATKFTG = 7,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_DEFFTG", Value=8)]
            HEROBASE_DEFFTG = 8,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_MATKFTG", Value=9)]
            HEROBASE_MATKFTG = 9,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_MDEFFTG", Value=10)]
            HEROBASE_MDEFFTG = 10,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_HITFTG", Value=11)]
            HEROBASE_HITFTG = 11,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_DUCKFTG", Value=12)]
            HEROBASE_DUCKFTG = 12,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_CRITFTG", Value=13)]
            HEROBASE_CRITFTG = 13,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_COUNTERCRITFTG", Value=14)]
            HEROBASE_COUNTERCRITFTG = 14,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_COUNTERATKFTG", Value=15)]
            HEROBASE_COUNTERATKFTG = 15,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_DCOUNTERATKFTG", Value=16)]
            HEROBASE_DCOUNTERATKFTG = 16,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_PARRYFTG", Value=17)]
            HEROBASE_PARRYFTG = 17,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_EQUIPLVLIMIT", Value=18)]
            HEROBASE_EQUIPLVLIMIT = 18,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_TREASURELVLIMIT", Value=19)]
            HEROBASE_TREASURELVLIMIT = 19,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_UPGRADEOPENLEVEL", Value=20)]
            HEROBASE_UPGRADEOPENLEVEL = 20,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_BREAKUPOPENLEVEL", Value=21)]
            HEROBASE_BREAKUPOPENLEVEL = 21,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_HITREAL", Value=22)]
            HEROBASE_HITREAL = 22,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_DUCKREAL", Value=23)]
            HEROBASE_DUCKREAL = 23,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_CRITREAL", Value=24)]
            HEROBASE_CRITREAL = 24,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_COUNTERCRITREAL", Value=25)]
            HEROBASE_COUNTERCRITREAL = 25,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_COUNTERATKREAL", Value=26)]
            HEROBASE_COUNTERATKREAL = 26,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_DCOUNTERATKREAL", Value=27)]
            HEROBASE_DCOUNTERATKREAL = 27,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_PARRYREAL", Value=28)]
            HEROBASE_PARRYREAL = 28,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_HITLIMIT", Value=29)]
            HEROBASE_HITLIMIT = 29,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_DUCKLIMIT", Value=30)]
            HEROBASE_DUCKLIMIT = 30,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_CRITLIMIT", Value=31)]
            HEROBASE_CRITLIMIT = 31,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_COUNTERCRITLIMIT", Value=32)]
            HEROBASE_COUNTERCRITLIMIT = 32,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_COUNTERATKLIMIT", Value=33)]
            HEROBASE_COUNTERATKLIMIT = 33,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_DCOUNTERATKLIMIT", Value=34)]
            HEROBASE_DCOUNTERATKLIMIT = 34,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_PARRYLIMIT", Value=35)]
            HEROBASE_PARRYLIMIT = 35,
            
            /// <summary>
            /// The last three members continue the numbering at 36, 37 and 38. A new key would take
            /// 39, so that stored numbers keep their meaning.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_PROMPTOPEN", Value=36)]
            HEROBASE_PROMPTOPEN = 36,

            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_HEROSTAROPEN", Value=37)]
            HEROBASE_HEROSTAROPEN = 37,

            [global::ProtoBuf.ProtoEnum(Name=@"HEROBASE_FRAGITEM", Value=38)]
            HEROBASE_FRAGITEM = 38

        }

        #endregion

        #region Implementation of ProtoBuf.IExtensible

        /// <summary>
        /// The buffer works the same way as in Hero, per instance. Unknown fields read into one
        /// HeroBase are written back out only when that same object is serialized.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
    
    /// <summary>
    /// HeroExp is a flat row of six required integers with tags 1 to 6. Every tag fits in a
    /// one-byte key, so a row with all six values below 128 encodes in exactly 12 bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroExp")]
    public class HeroExp : global::ProtoBuf.IExtensible
    {
        #region Fields

        private int _ExpID;
        /// <summary>
        /// Like every int member in these classes, this uses TwosComplement varints. Values from 0
        /// to 127 take one byte, 128 to 16383 take two, and any negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ExpID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ExpID
        {
            get { return _ExpID; }
            set { _ExpID = value; }
        }

        private int _ExpIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ExpIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ExpIndex
        {
            get { return _ExpIndex; }
            set { _ExpIndex = value; }
        }

        private int _Level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        private int _BaseRoleLv;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"BaseRoleLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BaseRoleLv
        {
            get { return _BaseRoleLv; }
            set { _BaseRoleLv = value; }
        }

        private int _Exp;
        /// <summary>
        /// Exp is a 32-bit int, so the largest value it can carry is 2147483647. That value encodes
        /// in five varint bytes after the one-byte key 0x28, which is (5 &lt;&lt; 3) | 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; }
        }

        private int _RecycleExp;
        /// <summary>
        /// RecycleExp at tag 6 has key 0x30. It is a separate field from Exp, and nothing in this
        /// class derives one from the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"RecycleExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RecycleExp
        {
            get { return _RecycleExp; }
            set { _RecycleExp = value; }
        }
        #endregion

        #region Implementation of ProtoBuf.IExtensible

        /// <summary>
        /// The same lazy extension buffer as in Hero and HeroBase. It keeps unknown fields from
        /// HeroExp data so they are written back out unchanged.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
    #endregion
}
