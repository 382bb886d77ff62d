/*
 * Defines a protobuf-net message that holds one integer and three strings, plus a nested
 * enumeration of named integer constants. The four properties are plain wrappers over private
 * fields with no checks. Each property maps to a fixed protobuf field number from 1 to 4, so the
 * wire layout depends on those numbers and not on property names. Fields read from a stream that
 * the class does not declare are kept in an extension object created on demand, so they survive a
 * read-then-write round trip. No member of the class uses the nested enum; its values run from 1
 * to 156 and from 161 to 202.
 */
namespace SanGuo.DB
{
    /// <summary>
    /// Serializable opts the class into .NET runtime serialization, and ProtoContract makes
    /// protobuf-net treat it as a message. The Name given is the message name protobuf-net uses
    /// when it produces a schema. It has no effect on the bytes written, which carry only field
    /// numbers and values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleBase")]
  public class RoleBase : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The public parameterless constructor lets protobuf-net create an instance before filling it
    /// from the stream, and lets callers build one directly. It sets nothing, so a new instance has
    /// ID 0 and Key, Value and Des all null until they are assigned.
    /// </summary>
    public RoleBase() {}
    
    /// <summary>
    /// Backing store for ID. The property adds no range check, so any int, including a negative
    /// one, reaches the serializer unchanged.
    /// </summary>
    private int _ID;
    /// <summary>
    /// Field number 1 with TwosComplement means ID is written as a plain varint after the tag byte
    /// 0x08 (1 &lt;&lt; 3, wire type 0). ID 5 becomes 0x08 0x05, and ID 300 becomes 0x08 0xAC 0x02.
    /// A negative ID is sign-extended to 64 bits, so -1 costs ten value bytes where ZigZag would
    /// have used one. IsRequired makes protobuf-net write the field even when ID is 0 instead of
    /// omitting the default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      // The getter and setter pass the value straight through with no side effects, so the
      // serializer and callers both see exactly the stored value.
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// Backing store for Key; the setter accepts null or an empty string without complaint.
    /// </summary>
    private string _Key;
    /// <summary>
    /// Field 2 is a length-delimited string, so its tag byte is 0x12 (2 &lt;&lt; 3 | 2), followed
    /// by the UTF-8 byte count and then the bytes. Key "ab" becomes 0x12 0x02 0x61 0x62. The field
    /// number, not the property name, identifies the data on the wire, so renaming the property
    /// keeps old data readable but changing the 2 does not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Key
    {
      // Reads return the same reference that was last set; nothing trims or normalizes the text.
      get { return _Key; }
      set { _Key = value; }
    }
    /// <summary>
    /// Backing store for Value; like Key, it takes any string, with no length limit.
    /// </summary>
    private string _Value;
    /// <summary>
    /// Field 3 uses the same string encoding as Key, with tag byte 0x1A (3 &lt;&lt; 3 | 2). The
    /// length prefix counts UTF-8 bytes, not characters, so a non-ASCII character adds two to four
    /// bytes. A Value of 200 ASCII characters needs the two-byte length prefix 0xC8 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Value
    {
      get { return _Value; }
      set { _Value = value; }
    }
    /// <summary>
    /// Backing store for Des, the last of the three string fields.
    /// </summary>
    private string _Des;
    /// <summary>
    /// Field 4 has tag byte 0x22 (4 &lt;&lt; 3 | 2). An empty Des is still written, as the two
    /// bytes 0x22 0x00, because only the length is zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Des
    {
      get { return _Des; }
      set { _Des = value; }
    }
    /// <summary>
    /// Holds fields read from a stream whose numbers this class does not declare, meaning anything
    /// other than 1 to 4. It stays null until protobuf-net first asks for it with createIfMissing
    /// set, so instances that never meet unknown fields carry no extra object.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation keeps the extension hook off the public surface of
    /// RoleBase. Extensible.GetExtensionObject fills the field through the ref argument when
    /// createIfMissing is true; otherwise it returns whatever is there, which may be null.
    /// protobuf-net uses this store to write unknown fields back out, so a stream with an extra
    /// field 5 keeps it after deserialize-then-serialize through this type.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      

      /// <summary>
      /// The nested enum is marked as a protobuf contract so it can be written as a varint wherever
      /// a message uses it. No member has the value 0, so default(EnumKeys) is unnamed:
      /// Enum.IsDefined returns false for it and ToString gives "0".
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"EnumKeys")]
      public enum EnumKeys
      {
              
        /// <summary>
        /// Each member pairs a ProtoEnum Name equal to its identifier with a Value equal to its C#
        /// constant, so the number on the wire equals (int)member; 1 here is the single varint byte
        /// 0x01. The Name string matters only for schema output. Because every value is explicit,
        /// reordering declarations changes nothing, while editing a Value changes what stored
        /// numbers mean.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_INIGOLD", Value=1)]
        ROLEBASE_INIGOLD = 1,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_MAXGOLD", Value=2)]
        ROLEBASE_MAXGOLD = 2,
              
        /// <summary>
        /// The enum has no Flags attribute and its values are sequential, so bitwise combinations
        /// collide with other members. ROLEBASE_INIGOLD | ROLEBASE_MAXGOLD is 1 | 2 = 3, which is
        /// this member, not a set of two.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_INICOIN", Value=3)]
        ROLEBASE_INICOIN = 3,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_MAXCOIN", Value=4)]
        ROLEBASE_MAXCOIN = 4,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_INIGONG", Value=5)]
        ROLEBASE_INIGONG = 5,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_MAXGONG", Value=6)]
        ROLEBASE_MAXGONG = 6,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_INIHONOUR", Value=7)]
        ROLEBASE_INIHONOUR = 7,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_MAXHONOUR", Value=8)]
        ROLEBASE_MAXHONOUR = 8,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_INIROLEEXPERIENCE", Value=9)]
        ROLEBASE_INIROLEEXPERIENCE = 9,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_INIROLELEVEL", Value=10)]
        ROLEBASE_INIROLELEVEL = 10,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_MAXROLELEVEL", Value=11)]
        ROLEBASE_MAXROLELEVEL = 11,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_INIJADE", Value=12)]
        ROLEBASE_INIJADE = 12,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_MAXJADE", Value=13)]
        ROLEBASE_MAXJADE = 13,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_INISPIRIT", Value=14)]
        ROLEBASE_INISPIRIT = 14,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_MAXSPIRIT", Value=15)]
        ROLEBASE_MAXSPIRIT = 15,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_RECOVERSPIRITGAP", Value=16)]
        ROLEBASE_RECOVERSPIRITGAP = 16,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_RECOVERSPIRITVALUE", Value=17)]
        ROLEBASE_RECOVERSPIRITVALUE = 17,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_RECOVERSPIRITTIMING", Value=18)]
        ROLEBASE_RECOVERSPIRITTIMING = 18,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_RECOVERSPIRITTVALUE", Value=19)]
        ROLEBASE_RECOVERSPIRITTVALUE = 19,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_GETSPIRITMIDDAY", Value=20)]
        ROLEBASE_GETSPIRITMIDDAY = 20,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_GETSPIRITMIDDAYVALUE", Value=21)]
        ROLEBASE_GETSPIRITMIDDAYVALUE = 21,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_GETSPIRITNIGHT", Value=22)]
        ROLEBASE_GETSPIRITNIGHT = 22,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_GETSPIRITNIGHTVALUE", Value=23)]
        ROLEBASE_GETSPIRITNIGHTVALUE = 23,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_INISTAMINA", Value=24)]
        ROLEBASE_INISTAMINA = 24,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_MAXSTAMINA", Value=25)]
        ROLEBASE_MAXSTAMINA = 25,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_RECOVERSTAMINAGAP", Value=26)]
        ROLEBASE_RECOVERSTAMINAGAP = 26,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_RECOVERSTAMINAVALUE", Value=27)]
        ROLEBASE_RECOVERSTAMINAVALUE = 27,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_RECOVERSTAMINATIMING", Value=28)]
        ROLEBASE_RECOVERSTAMINATIMING = 28,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_RECOVERSTAMINATVALUE", Value=29)]
        ROLEBASE_RECOVERSTAMINATVALUE = 29,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_INIHEROLIST", Value=30)]
        ROLEBASE_INIHEROLIST = 30,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_INIITEMLIST", Value=31)]
        ROLEBASE_INIITEMLIST = 31,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_MAN", Value=32)]
        ROLEBASE_MAN = 32,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_WOMAN", Value=33)]
        ROLEBASE_WOMAN = 33,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_SKILLS", Value=34)]
        ROLEBASE_SKILLS = 34,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_SKILLRESETLEVEL", Value=35)]
        ROLEBASE_SKILLRESETLEVEL = 35,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_SKILLRESETCOST", Value=36)]
        ROLEBASE_SKILLRESETCOST = 36,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_SKILLRESETMAN", Value=37)]
        ROLEBASE_SKILLRESETMAN = 37,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_SKILLRESETWOMAN", Value=38)]
        ROLEBASE_SKILLRESETWOMAN = 38,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_CHANGEGIFTLV", Value=39)]
        ROLEBASE_CHANGEGIFTLV = 39,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_SWEEPRUNE", Value=40)]
        ROLEBASE_SWEEPRUNE = 40,
              
        /// <summary>
        /// Enum.Parse and Enum.TryParse match these identifiers exactly as spelled,
        /// case-sensitively unless ignoreCase is passed. A lookup by text must use the full name
        /// with its ROLEBASE_ prefix.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_MALEROLEID", Value=41)]
        ROLEBASE_MALEROLEID = 41,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_FAMALEROLEID", Value=42)]
        ROLEBASE_FAMALEROLEID = 42,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_SHOPREFRESHCD", Value=43)]
        ROLEBASE_SHOPREFRESHCD = 43,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_UNLOCKSKILL", Value=44)]
        ROLEBASE_UNLOCKSKILL = 44,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_UPDATESKILL", Value=45)]
        ROLEBASE_UPDATESKILL = 45,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_SHOPREFRESH", Value=46)]
        ROLEBASE_SHOPREFRESH = 46,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_REFRESHCOST", Value=47)]
        ROLEBASE_REFRESHCOST = 47,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_LINEOPENLEVEL", Value=48)]
        ROLEBASE_LINEOPENLEVEL = 48,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_FIGHTINGGRADE", Value=49)]
        ROLEBASE_FIGHTINGGRADE = 49,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_OPENLIMIT", Value=50)]
        ROLEBASE_OPENLIMIT = 50,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_RESURRECTIONNUM", Value=51)]
        ROLEBASE_RESURRECTIONNUM = 51,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_RESETTIME", Value=52)]
        ROLEBASE_RESETTIME = 52,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_RESETTIMES", Value=53)]
        ROLEBASE_RESETTIMES = 53,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_CHALLENGESTAMINA", Value=54)]
        ROLEBASE_CHALLENGESTAMINA = 54,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_CHALLENGEGOLD", Value=55)]
        ROLEBASE_CHALLENGEGOLD = 55,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_CHALLENGEFIGHTNUM", Value=56)]
        ROLEBASE_CHALLENGEFIGHTNUM = 56,
              
        /// <summary>
        /// ToString on a member returns its identifier, so this one yields "ROLEBASE_FIGHTSCENE"
        /// while casting it to int yields 57.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_FIGHTSCENE", Value=57)]
        ROLEBASE_FIGHTSCENE = 57,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_PVESPIRITEXPEND", Value=58)]
        ROLEBASE_PVESPIRITEXPEND = 58,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_RESURRECTIONGOLD", Value=59)]
        ROLEBASE_RESURRECTIONGOLD = 59,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_MOUNTSOPENLEVEL", Value=60)]
        ROLEBASE_MOUNTSOPENLEVEL = 60,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_DEFAULTMOUNTS", Value=61)]
        ROLEBASE_DEFAULTMOUNTS = 61,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_EXPRATE", Value=62)]
        ROLEBASE_EXPRATE = 62,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_GUOGONGITEMID", Value=63)]
        ROLEBASE_GUOGONGITEMID = 63,
              
        /// <summary>
        /// The value 64 is 0x40 on the wire, still a single varint byte because it is below 128.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_FEEDITEMID", Value=64)]
        ROLEBASE_FEEDITEMID = 64,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_TRAILMATCHINGNUM", Value=65)]
        ROLEBASE_TRAILMATCHINGNUM = 65,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_TRIALSCENE", Value=66)]
        ROLEBASE_TRIALSCENE = 66,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_TRIALSCENEID", Value=67)]
        ROLEBASE_TRIALSCENEID = 67,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_TRIALFIGHTSCENEID", Value=68)]
        ROLEBASE_TRIALFIGHTSCENEID = 68,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_FIRSTTASKID", Value=69)]
        ROLEBASE_FIRSTTASKID = 69,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_HEROOPENLV", Value=70)]
        ROLEBASE_HEROOPENLV = 70,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_BAGOPENLV", Value=71)]
        ROLEBASE_BAGOPENLV = 71,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_SKILLTREEOPENLV", Value=72)]
        ROLEBASE_SKILLTREEOPENLV = 72,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_EQUIPOPENLV", Value=73)]
        ROLEBASE_EQUIPOPENLV = 73,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_EMBATTLEOPENLV", Value=74)]
        ROLEBASE_EMBATTLEOPENLV = 74,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_APITEMID", Value=75)]
        ROLEBASE_APITEMID = 75,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_STAMINAITEMID", Value=76)]
        ROLEBASE_STAMINAITEMID = 76,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_APONCEBUYNUM", Value=77)]
        ROLEBASE_APONCEBUYNUM = 77,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_STAMINAONCEBUYNUM", Value=78)]
        ROLEBASE_STAMINAONCEBUYNUM = 78,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_MAXFIGHTROUND", Value=79)]
        ROLEBASE_MAXFIGHTROUND = 79,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ROLEPOSITION1", Value=80)]
        ROLEBASE_ROLEPOSITION1 = 80,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ROLEPOSITION2", Value=81)]
        ROLEBASE_ROLEPOSITION2 = 81,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ROLEINIPOSITION", Value=82)]
        ROLEBASE_ROLEINIPOSITION = 82,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_WINWORDS", Value=83)]
        ROLEBASE_WINWORDS = 83,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_HORSEOPENLV", Value=84)]
        ROLEBASE_HORSEOPENLV = 84,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_DAILYTASKINIOPEN", Value=85)]
        ROLEBASE_DAILYTASKINIOPEN = 85,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_FIRSTRECRUITHERO", Value=86)]
        ROLEBASE_FIRSTRECRUITHERO = 86,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_TRAILMATCHINGLEVEL", Value=87)]
        ROLEBASE_TRAILMATCHINGLEVEL = 87,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_TRAILMATCHINGDOWNLEVEL", Value=88)]
        ROLEBASE_TRAILMATCHINGDOWNLEVEL = 88,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_TRAILMATCHINGUPLEVEL", Value=89)]
        ROLEBASE_TRAILMATCHINGUPLEVEL = 89,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_TRAILMATCHINGEVERYLEVELNUM", Value=90)]
        ROLEBASE_TRAILMATCHINGEVERYLEVELNUM = 90,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_FIRSTTENTHRECRUITHERO", Value=91)]
        ROLEBASE_FIRSTTENTHRECRUITHERO = 91,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_LOSEREWARD", Value=92)]
        ROLEBASE_LOSEREWARD = 92,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_PLOTLIST", Value=93)]
        ROLEBASE_PLOTLIST = 93,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_PLOTMOUNTS", Value=94)]
        ROLEBASE_PLOTMOUNTS = 94,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_PLOTMOUNTSFE", Value=95)]
        ROLEBASE_PLOTMOUNTSFE = 95,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_PLOTCAMPMALE", Value=96)]
        ROLEBASE_PLOTCAMPMALE = 96,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_PLOTCAMPFEMALE", Value=97)]
        ROLEBASE_PLOTCAMPFEMALE = 97,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_MOUNTSCRITNUM", Value=98)]
        ROLEBASE_MOUNTSCRITNUM = 98,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_SWEEPOPENLV", Value=99)]
        ROLEBASE_SWEEPOPENLV = 99,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_NOFIGHTHINTLV", Value=100)]
        ROLEBASE_NOFIGHTHINTLV = 100,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_DEFAULTMOUNTSSKIN", Value=101)]
        ROLEBASE_DEFAULTMOUNTSSKIN = 101,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_SWEEPSTARSLIMIT", Value=102)]
        ROLEBASE_SWEEPSTARSLIMIT = 102,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_PLOTPASSSTARS", Value=103)]
        ROLEBASE_PLOTPASSSTARS = 103,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_SHOPRESETTIME", Value=104)]
        ROLEBASE_SHOPRESETTIME = 104,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_SHOPRESETDEGREE", Value=105)]
        ROLEBASE_SHOPRESETDEGREE = 105,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_INISOUL", Value=106)]
        ROLEBASE_INISOUL = 106,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_MAXSOUL", Value=107)]
        ROLEBASE_MAXSOUL = 107,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_EMAILPRESERVEMAXNUM", Value=108)]
        ROLEBASE_EMAILPRESERVEMAXNUM = 108,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_DIAMONDITEMID", Value=109)]
        ROLEBASE_DIAMONDITEMID = 109,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_EXPLOITITEMID", Value=110)]
        ROLEBASE_EXPLOITITEMID = 110,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ACTIVITYFIGHTSCENESOUND", Value=111)]
        ROLEBASE_ACTIVITYFIGHTSCENESOUND = 111,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_CAMPMINESCENESOUND", Value=112)]
        ROLEBASE_CAMPMINESCENESOUND = 112,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_CAMPGRAINSCENESOUND", Value=113)]
        ROLEBASE_CAMPGRAINSCENESOUND = 113,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_CAMPWARSCENESOUND", Value=114)]
        ROLEBASE_CAMPWARSCENESOUND = 114,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARENAWARSCENESOUND", Value=115)]
        ROLEBASE_ARENAWARSCENESOUND = 115,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_FIGHTSCENESOUND", Value=116)]
        ROLEBASE_FIGHTSCENESOUND = 116,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_BOSSSCENESOUND", Value=117)]
        ROLEBASE_BOSSSCENESOUND = 117,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_CHALLENGESCENESOUND", Value=118)]
        ROLEBASE_CHALLENGESCENESOUND = 118,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_TRIALFIGHTSCENESOUND", Value=119)]
        ROLEBASE_TRIALFIGHTSCENESOUND = 119,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_MAINSCENESOUND", Value=120)]
        ROLEBASE_MAINSCENESOUND = 120,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_TRIALSCENESOUNDSOUND", Value=121)]
        ROLEBASE_TRIALSCENESOUNDSOUND = 121,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_KUANGBGM", Value=122)]
        ROLEBASE_KUANGBGM = 122,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_LIANGBGM", Value=123)]
        ROLEBASE_LIANGBGM = 123,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_KUANGSOUND", Value=124)]
        ROLEBASE_KUANGSOUND = 124,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_LIANGSOUND", Value=125)]
        ROLEBASE_LIANGSOUND = 125,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_DAILYTASKUNLOCKLV", Value=126)]
        ROLEBASE_DAILYTASKUNLOCKLV = 126,
              
        /// <summary>
        /// The value 127, 0x7F, is the largest that fits in one varint byte.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_CHOOSEBGM", Value=127)]
        ROLEBASE_CHOOSEBGM = 127,
              
        /// <summary>
        /// The value 128 is the first member that needs two varint bytes, 0x80 0x01. Every later
        /// member also takes two bytes, up to 202 encoded as 0xCA 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_FIGHTSPEED", Value=128)]
        ROLEBASE_FIGHTSPEED = 128,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_REFRESHSIGNTIME", Value=129)]
        ROLEBASE_REFRESHSIGNTIME = 129,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_PAYRENEWDAY", Value=130)]
        ROLEBASE_PAYRENEWDAY = 130,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_MOUNTCARDID", Value=131)]
        ROLEBASE_MOUNTCARDID = 131,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_LIFTTIMECARDID", Value=132)]
        ROLEBASE_LIFTTIMECARDID = 132,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_FIRSTPAYAWARD", Value=133)]
        ROLEBASE_FIRSTPAYAWARD = 133,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_DAILYPAYPAYAWARD", Value=134)]
        ROLEBASE_DAILYPAYPAYAWARD = 134,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_APBUYREFRESHTIME", Value=135)]
        ROLEBASE_APBUYREFRESHTIME = 135,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_STAMINABUYREFRESHTIME", Value=136)]
        ROLEBASE_STAMINABUYREFRESHTIME = 136,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_PVEEXTERMINATORREFRESHTIME", Value=137)]
        ROLEBASE_PVEEXTERMINATORREFRESHTIME = 137,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_DAILYTASKREFRESH", Value=138)]
        ROLEBASE_DAILYTASKREFRESH = 138,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_GETSPIRITMIDDAYAS", Value=139)]
        ROLEBASE_GETSPIRITMIDDAYAS = 139,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_GETSPIRITNIGHTAS", Value=140)]
        ROLEBASE_GETSPIRITNIGHTAS = 140,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_BBQSHOWTIME", Value=141)]
        ROLEBASE_BBQSHOWTIME = 141,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_BBQSTOPTIME", Value=142)]
        ROLEBASE_BBQSTOPTIME = 142,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_MYSTICSHOPREFRESHTIME", Value=143)]
        ROLEBASE_MYSTICSHOPREFRESHTIME = 143,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_GUILDBATTLESOUND", Value=144)]
        ROLEBASE_GUILDBATTLESOUND = 144,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_FIGHTSPEEDLV", Value=145)]
        ROLEBASE_FIGHTSPEEDLV = 145,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_FIGHTSPEEDVIP", Value=146)]
        ROLEBASE_FIGHTSPEEDVIP = 146,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ELITESCENELINE", Value=147)]
        ROLEBASE_ELITESCENELINE = 147,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_NEWMAXSTAMINA", Value=148)]
        ROLEBASE_NEWMAXSTAMINA = 148,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_OPENCLASS", Value=149)]
        ROLEBASE_OPENCLASS = 149,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_PURCHASECOST", Value=150)]
        ROLEBASE_PURCHASECOST = 150,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ITEMRECYCLETABSUNLOCKLV", Value=151)]
        ROLEBASE_ITEMRECYCLETABSUNLOCKLV = 151,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_TOWERAUTOFIGHTRESETTIME", Value=152)]
        ROLEBASE_TOWERAUTOFIGHTRESETTIME = 152,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_TOWERUNLOCKLEVEL", Value=153)]
        ROLEBASE_TOWERUNLOCKLEVEL = 153,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_TOWERMOREGETVIPLEVEL", Value=154)]
        ROLEBASE_TOWERMOREGETVIPLEVEL = 154,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_TOWERTOPFLOOR", Value=155)]
        ROLEBASE_TOWERTOPFLOOR = 155,
              
        /// <summary>
        /// The value 156 ends the unbroken run that starts at 1. Casting 157 through 160 to
        /// EnumKeys compiles and runs, but it yields unnamed values for which Enum.IsDefined
        /// returns false.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_MYSTICSHOPREFRESHITEMID", Value=156)]
        ROLEBASE_MYSTICSHOPREFRESHITEMID = 156,
              
        /// <summary>
        /// Numbering resumes here at 161, encoded as 0xA1 0x01, leaving 157 to 160 without names.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTUNLOCKLEVEL", Value=161)]
        ROLEBASE_ARTIFACTUNLOCKLEVEL = 161,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTSTARUNLOCKLEVEL", Value=162)]
        ROLEBASE_ARTIFACTSTARUNLOCKLEVEL = 162,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTWASHUNLOCKLEVEL", Value=163)]
        ROLEBASE_ARTIFACTWASHUNLOCKLEVEL = 163,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTINHERITUNLOCKLEVEL", Value=164)]
        ROLEBASE_ARTIFACTINHERITUNLOCKLEVEL = 164,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTUPGRADEUNLOCKLEVEL", Value=165)]
        ROLEBASE_ARTIFACTUPGRADEUNLOCKLEVEL = 165,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTINHERITPRICE", Value=166)]
        ROLEBASE_ARTIFACTINHERITPRICE = 166,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTSTRENGTHENBLESSMAX", Value=167)]
        ROLEBASE_ARTIFACTSTRENGTHENBLESSMAX = 167,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTSTRENGTHENBLESS", Value=168)]
        ROLEBASE_ARTIFACTSTRENGTHENBLESS = 168,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTSTARBLESSMAX", Value=169)]
        ROLEBASE_ARTIFACTSTARBLESSMAX = 169,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTSTARBLESS", Value=170)]
        ROLEBASE_ARTIFACTSTARBLESS = 170,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTMAXPACK", Value=171)]
        ROLEBASE_ARTIFACTMAXPACK = 171,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTGOLDTREASURENORMALLOOT", Value=172)]
        ROLEBASE_ARTIFACTGOLDTREASURENORMALLOOT = 172,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTGOLDTREASURESPECIALLOOT", Value=173)]
        ROLEBASE_ARTIFACTGOLDTREASURESPECIALLOOT = 173,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTGOLDTREASURESUPERGETTIME", Value=174)]
        ROLEBASE_ARTIFACTGOLDTREASURESUPERGETTIME = 174,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTGOLDTREASUREONCECOST", Value=175)]
        ROLEBASE_ARTIFACTGOLDTREASUREONCECOST = 175,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTGOLDTREASURECD", Value=176)]
        ROLEBASE_ARTIFACTGOLDTREASURECD = 176,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTGOLDTREASURETENCOST", Value=177)]
        ROLEBASE_ARTIFACTGOLDTREASURETENCOST = 177,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTGOLDTREASURETENCOSTITEM", Value=178)]
        ROLEBASE_ARTIFACTGOLDTREASURETENCOSTITEM = 178,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTGOLDTREASURELUCK", Value=179)]
        ROLEBASE_ARTIFACTGOLDTREASURELUCK = 179,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTMONEYTREASURENORMALLOOT", Value=180)]
        ROLEBASE_ARTIFACTMONEYTREASURENORMALLOOT = 180,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTMONEYTREASURESPECIALLOOT", Value=181)]
        ROLEBASE_ARTIFACTMONEYTREASURESPECIALLOOT = 181,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTMONEYTREASURESUPERGETTIME", Value=182)]
        ROLEBASE_ARTIFACTMONEYTREASURESUPERGETTIME = 182,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTMONEYTREASUREONCECOST", Value=183)]
        ROLEBASE_ARTIFACTMONEYTREASUREONCECOST = 183,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTMONEYTREASURECD", Value=184)]
        ROLEBASE_ARTIFACTMONEYTREASURECD = 184,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTMONEYTREASURETENCOST", Value=185)]
        ROLEBASE_ARTIFACTMONEYTREASURETENCOST = 185,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTMONEYTREASURELUCK", Value=186)]
        ROLEBASE_ARTIFACTMONEYTREASURELUCK = 186,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTMONEYTREASUREONCETIMESMAX", Value=187)]
        ROLEBASE_ARTIFACTMONEYTREASUREONCETIMESMAX = 187,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTMONEYTREASURETENTIMESMAX", Value=188)]
        ROLEBASE_ARTIFACTMONEYTREASURETENTIMESMAX = 188,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTWASHTIMES", Value=189)]
        ROLEBASE_ARTIFACTWASHTIMES = 189,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_SEVENDAYOPENLV", Value=190)]
        ROLEBASE_SEVENDAYOPENLV = 190,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_SEVENDAYTIME", Value=191)]
        ROLEBASE_SEVENDAYTIME = 191,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_BACKREWARDOPENLV", Value=192)]
        ROLEBASE_BACKREWARDOPENLV = 192,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_STARCOST", Value=193)]
        ROLEBASE_STARCOST = 193,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTFIRSTDRAWITEM", Value=194)]
        ROLEBASE_ARTIFACTFIRSTDRAWITEM = 194,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTNORMALALARMSTAR", Value=195)]
        ROLEBASE_ARTIFACTNORMALALARMSTAR = 195,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_ARTIFACTPROPERTYSHOW", Value=196)]
        ROLEBASE_ARTIFACTPROPERTYSHOW = 196,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_SIGNREWARD", Value=197)]
        ROLEBASE_SIGNREWARD = 197,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_MYSTICSHOPREFRESHLIMITPRICE", Value=198)]
        ROLEBASE_MYSTICSHOPREFRESHLIMITPRICE = 198,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_CAMPBATTLESOUND", Value=199)]
        ROLEBASE_CAMPBATTLESOUND = 199,

        /// <summary>
        /// Every defined value is at most 202, so all would fit in a byte. The declared underlying
        /// type is still int, and on the wire the value is a varint either way.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_HANDANDTIPSLEVEL", Value=200)]
        ROLEBASE_HANDANDTIPSLEVEL = 200,

        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_GUILDBATTLEWAITSOUND", Value=201)]
        ROLEBASE_GUILDBATTLEWAITSOUND = 201,

        /// <summary>
        /// This is the highest defined value. With 156 values from 1 to 156 and 42 from 161 to 202,
        /// Enum.GetValues returns 198 entries.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEBASE_GETSTARSUCCESSSOUND", Value=202)]
        ROLEBASE_GETSTARSUCCESSSOUND = 202
      }
  
  }
}
