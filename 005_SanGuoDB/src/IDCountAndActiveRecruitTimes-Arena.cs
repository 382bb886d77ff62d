#pragma warning disable CS1591, CS0612, CS3021, IDE1006, IDE0079, IDE0003
namespace SanGuo.DB
{

    /// <summary>
    /// System.Serializable only opts the class into .NET field-based serializers and is independent
    /// of the ProtoContract attributes. On the protobuf wire, IDCount is two varints, and both are
    /// required, so zeros are still written. For example, {id=5, count=3} encodes as 08 05 10 03,
    /// and {id=0, count=0} encodes as 08 00 10 00, four bytes either way.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "IDCount")]
    public class IDCount : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The backing field starts at 0, and a message lacking tag 1 leaves it there.
        /// </summary>
        private int _id;
        /// <summary>
        /// The Name values in these attributes feed schema generation only; the wire carries just
        /// the tag number. TwosComplement writes the int as a plain varint, so 300 takes two bytes
        /// (AC 02), but any negative value is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _count;
        /// <summary>
        /// Tag 2 with varint wire type gives key byte 10. Because IsRequired forces the field out
        /// even at 0, a reader always sees an explicit count rather than relying on the default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// Holds unrecognised fields met during deserialization and stays null until the serializer
        /// requests storage with createIfMissing set. Each class in the file keeps its own field of
        /// this kind.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The explicit interface implementation is reachable only through an IExtensible
        /// reference. Extensible.GetExtensionObject fills the field through the ref when
        /// createIfMissing is true and asked for, so no storage is allocated for messages that
        /// carry no unknown tags.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Combines three required counters (tags 1, 2 and 8) with ten repeated IDCount lists. Each
    /// list element is written as its own length-delimited entry. A Job1 element {5, 3} costs the
    /// key 1A, the length 04 and the four IDCount bytes, six bytes in total, so list size grows
    /// linearly with the element count.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ActiveRecruitTimes")]
    public class ActiveRecruitTimes : global::ProtoBuf.IExtensible
    {
        private int _RecruitTimes;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "RecruitTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RecruitTimes
        {
            get { return _RecruitTimes; }
            set { _RecruitTimes = value; }
        }
        private int _RecruitSchedule;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "RecruitSchedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RecruitSchedule
        {
            get { return _RecruitSchedule; }
            set { _RecruitSchedule = value; }
        }
        /// <summary>
        /// List fields are readonly and have no setter, so callers fill or empty them with Add or
        /// Clear instead of assigning a new list. protobuf-net adds decoded items to the existing
        /// list, so deserializing into an instance that already holds entries merges the two sets
        /// rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IDCount> _Job1 = new global::System.Collections.Generic.List<IDCount>();
        /// <summary>
        /// There is no IsRequired on the repeated field, so an empty list writes nothing at all. As
        /// a result, an empty Job1 and an absent one read back identically, as an empty list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = "Job1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> Job1
        {
            get { return _Job1; }
        }

        private readonly global::System.Collections.Generic.List<IDCount> _Job2 = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMember(4, Name = "Job2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> Job2
        {
            get { return _Job2; }
        }

        private readonly global::System.Collections.Generic.List<IDCount> _Job3 = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMember(5, Name = "Job3", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> Job3
        {
            get { return _Job3; }
        }

        private readonly global::System.Collections.Generic.List<IDCount> _Job4 = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMember(6, Name = "Job4", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> Job4
        {
            get { return _Job4; }
        }

        private readonly global::System.Collections.Generic.List<IDCount> _Job5 = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMember(7, Name = "Job5", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> Job5
        {
            get { return _Job5; }
        }

        /// <summary>
        /// Tag numbers, not member order, identify fields on the wire. Renumbering FragTimes or any
        /// of tags 1 to 13 would misread data already encoded, and a new member needs a tag not yet
        /// used in this class.
        /// </summary>
        private int _FragTimes;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = "FragTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int FragTimes
        {
            get { return _FragTimes; }
            set { _FragTimes = value; }
        }
        private readonly global::System.Collections.Generic.List<IDCount> _Job1Normal = new global::System.Collections.Generic.List<IDCount>();
        /// <summary>
        /// The Normal lists use tags 9 to 13, and the Job lists use tags 3 to 7. Lists with similar
        /// names are still distinct fields, and an entry written under one tag is never decoded
        /// into the other list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name = "Job1Normal", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> Job1Normal
        {
            get { return _Job1Normal; }
        }

        private readonly global::System.Collections.Generic.List<IDCount> _Job2Normal = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMember(10, Name = "Job2Normal", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> Job2Normal
        {
            get { return _Job2Normal; }
        }

        private readonly global::System.Collections.Generic.List<IDCount> _Job3Normal = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMember(11, Name = "Job3Normal", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> Job3Normal
        {
            get { return _Job3Normal; }
        }

        private readonly global::System.Collections.Generic.List<IDCount> _Job4Normal = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMember(12, Name = "Job4Normal", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> Job4Normal
        {
            get { return _Job4Normal; }
        }

        private readonly global::System.Collections.Generic.List<IDCount> _Job5Normal = new global::System.Collections.Generic.List<IDCount>();
        /// <summary>
        /// Tag 13 with wire type 2 gives key byte 6A. Every tag up to 15 keeps a one-byte key, so
        /// this class stays within the cheapest key size.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, Name = "Job5Normal", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> Job5Normal
        {
            get { return _Job5Normal; }
        }

        /// <summary>
        /// Works as in IDCount. An element with a tag this class lacks, say 14, is parked here and
        /// written back out on the next serialization rather than being dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A row of one int and three required strings. Strings are written as UTF-8 preceded by a
    /// varint byte length, so an empty Value still costs two bytes (key 1A, length 00), and a
    /// longer text pays one length byte per 127 bytes of payload up to 16383.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ActiveRecruitbase")]
    public class ActiveRecruitbase : global::ProtoBuf.IExtensible
    {
        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Key;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        /// <summary>
        /// Value is a string at tag 3, while ActivityBase declares an int Value at the same tag.
        /// The two layouts therefore disagree in wire type, and bytes written for one message
        /// cannot be decoded as the other even though their tags line up.
        /// </summary>
        private string _Value;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        private string _Des;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The largest contract in the file, with sixteen tags. It holds one repeated IDCount list
    /// (FightID), two repeated int lists (Limit, Recommend), five required ints and seven required
    /// strings.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "Activity")]
    public class Activity : global::ProtoBuf.IExtensible
    {
        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Each FightID entry is a nested IDCount written under key 12 with its own length prefix,
        /// so entries keep their order but are not merged by id when read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IDCount> _FightID = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMember(2, Name = "FightID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> FightID
        {
            get { return _FightID; }
        }

        /// <summary>
        /// Tags 3 to 6 are required ints, so a reader always receives them even when they are zero.
        /// </summary>
        private int _SpiritExpend;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "SpiritExpend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SpiritExpend
        {
            get { return _SpiritExpend; }
            set { _SpiritExpend = value; }
        }
        private int _FightNum;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "FightNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int FightNum
        {
            get { return _FightNum; }
            set { _FightNum = value; }
        }
        private int _OpenTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "OpenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OpenTime
        {
            get { return _OpenTime; }
            set { _OpenTime = value; }
        }
        private int _ContinueTime;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "ContinueTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ContinueTime
        {
            get { return _ContinueTime; }
            set { _ContinueTime = value; }
        }
        /// <summary>
        /// Repeated ints here are not packed, because no IsPacked is set, so each element carries
        /// its own key. Limit [1, 2] is written as 38 01 38 02. A packed form would be 3A 02 01 02,
        /// which this contract does not produce.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _Limit = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(7, Name = "Limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> Limit
        {
            get { return _Limit; }
        }

        private readonly global::System.Collections.Generic.List<int> _Recommend = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Same unpacked encoding as Limit but under tag 8, key 40. An empty Recommend writes
        /// nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = "Recommend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> Recommend
        {
            get { return _Recommend; }
        }

        private string _Name;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = "Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Icon;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = "Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        private string _Desc1ID;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = "Desc1ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Desc1ID
        {
            get { return _Desc1ID; }
            set { _Desc1ID = value; }
        }
        private string _Desc2ID;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = "Desc2ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Desc2ID
        {
            get { return _Desc2ID; }
            set { _Desc2ID = value; }
        }
        private string _Desc3ID;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = "Desc3ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Desc3ID
        {
            get { return _Desc3ID; }
            set { _Desc3ID = value; }
        }
        private string _Desc4ID;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name = "Desc4ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Desc4ID
        {
            get { return _Desc4ID; }
            set { _Desc4ID = value; }
        }
        private int _Sequence;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name = "Sequence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Sequence
        {
            get { return _Sequence; }
            set { _Sequence = value; }
        }
        private string _ActicityType;
        /// <summary>
        /// Tag 16 is the first tag needing a two-byte key: (16 &lt;&lt; 3) | 2 = 130, written as
        /// the varint 82 01. Any tag added after it in this class pays the same extra byte per
        /// occurrence.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name = "ActicityType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ActicityType
        {
            get { return _ActicityType; }
            set { _ActicityType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A row of ID, Key, an int Value and Des, with the EnumKeys enum nested inside. Nesting only
    /// scopes the enum name to this class, and no member of ActivityBase is typed with it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ActivityBase")]
    public class ActivityBase : global::ProtoBuf.IExtensible
    {
        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Key;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        private int _Value;
        /// <summary>
        /// An int encoded as a varint. For this message, Value 9 writes 18 09 on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        private string _Des;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Each ProtoEnum pairs a wire name with the same number as the C# value, 1 to 9, and an
        /// enum is written as that integer. Renaming a member leaves encoded data readable, but
        /// changing a number does not. There is no member for 0, so default(EnumKeys) matches none
        /// of the names.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = "EnumKeys")]
        public enum EnumKeys
        {
            [global::ProtoBuf.ProtoEnum(Name = "ACTIVITYBASE_ACTIVITY1OPENLIMIT", Value = 1)]
            ACTIVITYBASE_ACTIVITY1OPENLIMIT = 1,

            [global::ProtoBuf.ProtoEnum(Name = "ACTIVITYBASE_ACTIVITY2OPENLIMIT", Value = 2)]
            ACTIVITYBASE_ACTIVITY2OPENLIMIT = 2,

            [global::ProtoBuf.ProtoEnum(Name = "ACTIVITYBASE_ACTIVITYBATTLE", Value = 3)]
            ACTIVITYBASE_ACTIVITYBATTLE = 3,

            [global::ProtoBuf.ProtoEnum(Name = "ACTIVITYBASE_ACTIVITYCRUSADE", Value = 4)]
            ACTIVITYBASE_ACTIVITYCRUSADE = 4,

            [global::ProtoBuf.ProtoEnum(Name = "ACTIVITYBASE_LEVELREWARDVALID", Value = 5)]
            ACTIVITYBASE_LEVELREWARDVALID = 5,

            [global::ProtoBuf.ProtoEnum(Name = "ACTIVITYBASE_DAILYSUMPAYREWARDVALID", Value = 6)]
            ACTIVITYBASE_DAILYSUMPAYREWARDVALID = 6,

            [global::ProtoBuf.ProtoEnum(Name = "ACTIVITYBASE_ACTIVITY1REFRESHTIME", Value = 7)]
            ACTIVITYBASE_ACTIVITY1REFRESHTIME = 7,

            [global::ProtoBuf.ProtoEnum(Name = "ACTIVITYBASE_ACTIVITY2REFRESHTIME", Value = 8)]
            ACTIVITYBASE_ACTIVITY2REFRESHTIME = 8,

            [global::ProtoBuf.ProtoEnum(Name = "ACTIVITYBASE_RESETTIME", Value = 9)]
            ACTIVITYBASE_RESETTIME = 9
        }
    }

    /// <summary>
    /// Mixes scalar ids, two repeated int lists (FightSetID, Award), one repeated IDCount list
    /// (RewardNum) and three required strings.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ActivityFight")]
    public class ActivityFight : global::ProtoBuf.IExtensible
    {
        private int _FightID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "FightID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int FightID
        {
            get { return _FightID; }
            set { _FightID = value; }
        }
        private readonly global::System.Collections.Generic.List<int> _FightSetID = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Unpacked repeated int under tag 2, key 10. FightSetID [7, 8] becomes 10 07 10 08, one
        /// key per element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = "FightSetID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> FightSetID
        {
            get { return _FightSetID; }
        }

        private int _DropBoxID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "DropBoxID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DropBoxID
        {
            get { return _DropBoxID; }
            set { _DropBoxID = value; }
        }
        /// <summary>
        /// Reuses IDCount as the element type, under key 22 with a length prefix per element. Two
        /// entries {1, 10} and {2, 20} cost six bytes each, twelve in all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IDCount> _RewardNum = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMember(4, Name = "RewardNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> RewardNum
        {
            get { return _RewardNum; }
        }

        private string _MonsterIcon;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "MonsterIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MonsterIcon
        {
            get { return _MonsterIcon; }
            set { _MonsterIcon = value; }
        }
        private string _Icon;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        private string _Name;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = "Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private readonly global::System.Collections.Generic.List<int> _Award = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Award uses tag 8, key 40, and is unpacked like FightSetID. Because IsRequired is absent,
        /// an empty Award is simply omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = "Award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> Award
        {
            get { return _Award; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A required OpenTime plus two IDCount lists. An instance with OpenTime 0 and both lists empty
    /// still serializes to the two bytes 08 00, since only the required field is forced out.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ActivityOpen")]
    public class ActivityOpen : global::ProtoBuf.IExtensible
    {
        private int _OpenTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "OpenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OpenTime
        {
            get { return _OpenTime; }
            set { _OpenTime = value; }
        }
        /// <summary>
        /// Activity1ID (tag 2, key 12) and Activity2ID (tag 3, key 1A) are separate lists, and an
        /// entry's tag decides which list it lands in on read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IDCount> _Activity1ID = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMember(2, Name = "Activity1ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> Activity1ID
        {
            get { return _Activity1ID; }
        }

        private readonly global::System.Collections.Generic.List<IDCount> _Activity2ID = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMember(3, Name = "Activity2ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> Activity2ID
        {
            get { return _Activity2ID; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// All eleven members are required scalars or strings, and the class has no lists. Each int
    /// member is written even when it is 0, so an all-default instance still emits keys for those
    /// tags.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "AllRank")]
    public class AllRank : global::ProtoBuf.IExtensible
    {
        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Key;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        private string _ListLanguage;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "ListLanguage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ListLanguage
        {
            get { return _ListLanguage; }
            set { _ListLanguage = value; }
        }
        private string _Content;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }
        private int _Title;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "Title", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        private int _OpenLv;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "OpenLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OpenLv
        {
            get { return _OpenLv; }
            set { _OpenLv = value; }
        }
        private string _Des;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = "Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }
        private int _ClentValue;
        /// <summary>
        /// The member is used under the name ClentValue. The name given in the attribute must match
        /// it for schema output, but the wire uses tag 8 only.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = "ClentValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ClentValue
        {
            get { return _ClentValue; }
            set { _ClentValue = value; }
        }
        private string _Icon;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = "Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        private string _Sign;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = "Sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Sign
        {
            get { return _Sign; }
            set { _Sign = value; }
        }
        private int _Show;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = "Show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Show
        {
            get { return _Show; }
            set { _Show = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Ten required int and string fields followed by two IDCount lists, WinRewardValue and
    /// LoseRewardValue.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "Arena")]
    public class Arena : global::ProtoBuf.IExtensible
    {
        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// An int like the other scalars here. Its meaning as a reference to other data is outside
        /// what this contract enforces; any int, including 0 or a negative value, encodes without
        /// complaint.
        /// </summary>
        private int _RobotGroupID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "RobotGroupID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RobotGroupID
        {
            get { return _RobotGroupID; }
            set { _RobotGroupID = value; }
        }
        private int _Level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private string _Name;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private int _Capacity;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "Capacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Capacity
        {
            get { return _Capacity; }
            set { _Capacity = value; }
        }
        private int _UpgradeArenaID;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "UpgradeArenaID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UpgradeArenaID
        {
            get { return _UpgradeArenaID; }
            set { _UpgradeArenaID = value; }
        }
        private int _UpgradeNum;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = "UpgradeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UpgradeNum
        {
            get { return _UpgradeNum; }
            set { _UpgradeNum = value; }
        }
        private int _OutNum;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = "OutNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OutNum
        {
            get { return _OutNum; }
            set { _OutNum = value; }
        }
        private int _RankNum;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = "RankNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RankNum
        {
            get { return _RankNum; }
            set { _RankNum = value; }
        }
        private int _RankRewardID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = "RankRewardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RankRewardID
        {
            get { return _RankRewardID; }
            set { _RankRewardID = value; }
        }
        private readonly global::System.Collections.Generic.List<IDCount> _WinRewardValue = new global::System.Collections.Generic.List<IDCount>();
        /// <summary>
        /// WinRewardValue uses key 5A and LoseRewardValue uses key 62 (tags 11 and 12 with wire
        /// type 2). Both lists are readonly, so entries are appended in place and read back in the
        /// order written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name = "WinRewardValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> WinRewardValue
        {
            get { return _WinRewardValue; }
        }

        private readonly global::System.Collections.Generic.List<IDCount> _LoseRewardValue = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMember(12, Name = "LoseRewardValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> LoseRewardValue
        {
            get { return _LoseRewardValue; }
        }

        /// <summary>
        /// Unknown tags above 12 from other writers are preserved here, so this Arena layout can
        /// read data with extra fields without discarding them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006, IDE0079, IDE0003
