/*
 * Defines a protobuf-net serializable record of four fields (an integer ID and three strings: Key,
 * Value and Des) plus a nested enum of named integer constants. Protobuf-net serializes each
 * property under the field number in its ProtoMember attribute, so the numbers, not the property
 * names, fix the binary layout. The extension object keeps fields that arrive during
 * deserialization but match none of the four members. The class itself holds no logic: the
 * properties only read and write their backing fields, and nothing here links a record's Key
 * string to EnumKeys.
 */
namespace SanGuo.DB
{
  using ProtoBuf;
  using System;

  /// <summary>
  /// Serializable enables .NET runtime serialization, while ProtoContract makes the type a protobuf
  /// message whose schema name is CampBase. Renaming the C# class leaves the binary format
  /// unchanged; renumbering any ProtoMember would make existing data decode into the wrong
  /// properties.
  /// </summary>
  [Serializable, ProtoContract(Name=@"CampBase")]
  public class CampBase : IExtensible
  {

    /// <summary>
    /// Backing store for ID; starts at 0 until set or deserialized.
    /// </summary>
    private int _ID;
    /// <summary>
    /// Field 1 uses varint encoding (TwosComplement), so its tag byte is (1 &lt;&lt; 3) | 0 = 0x08,
    /// and ID = 5 is written as 0x08 0x05. Because IsRequired is true, an ID of 0 is still emitted
    /// as 0x08 0x00 rather than skipped. A negative ID costs ten varint bytes, since TwosComplement
    /// does not zigzag-encode.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
    public int ID
    {
      // Plain pass-through with no range check, so any int, including negatives and zero, is
      // accepted.
      get { return _ID; }
      set { _ID = value; }
    }

    /// <summary>
    /// Backing store for Key; null until assigned or read from a message.
    /// </summary>
    private string _Key;
    /// <summary>
    /// Field 2 is length-delimited UTF-8 text, giving tag byte (2 &lt;&lt; 3) | 2 = 0x12. Key =
    /// "ab" serializes as 0x12 0x02 0x61 0x62: the tag, the byte length, then the bytes. Multi-byte
    /// characters make the length prefix exceed the character count.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"Key", DataFormat = DataFormat.Default)]
    public string Key
    {
      // The getter hands back the stored reference as is; no trimming, case folding or null
      // substitution happens here.
      get { return _Key; }
      set { _Key = value; }
    }

    /// <summary>
    /// Backing store for Value, held as text; any number, list or time it encodes must be parsed by
    /// whoever reads it, since this class does no conversion.
    /// </summary>
    private string _Value;
    /// <summary>
    /// Field 3, length-delimited like Key, so its tag byte is (3 &lt;&lt; 3) | 2 = 0x1A.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"Value", DataFormat = DataFormat.Default)]
    public string Value
    {
      // No parsing or validation on read or write, so an empty or malformed string round-trips
      // unchanged.
      get { return _Value; }
      set { _Value = value; }
    }

    /// <summary>
    /// Backing store for Des, another free-form string carried alongside Key and Value.
    /// </summary>
    private string _Des;
    /// <summary>
    /// Field 4, length-delimited, with tag byte (4 &lt;&lt; 3) | 2 = 0x22. It is the last declared
    /// member, so new fields must take numbers above 4 to avoid clashing with existing data.
    /// </summary>
    [ProtoMember(4, IsRequired = true, Name=@"Des", DataFormat = DataFormat.Default)]
    public string Des
    {
      get { return _Des; }
      set { _Des = value; }
    }

  /// <summary>
  /// Holds the raw bytes of fields with numbers other than 1–4 that appear when a message is
  /// deserialized, so they can be written back out on re-serialization instead of being lost. It
  /// stays null until protobuf-net asks for it with createIfMissing set.
  /// </summary>
  private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// An explicit interface implementation keeps this hook off the class's public surface.
    /// Extensible.GetExtensionObject takes the field by ref so it can lazily create the store and
    /// assign it back on first use.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// The nested enum is itself a protobuf contract, so a member written to the wire is encoded as
    /// the integer in its ProtoEnum Value. Every Value attribute here equals the member's C#
    /// constant, and changing either one changes what stored numbers mean. Numbering runs 1–86,
    /// 90–113, 150–151 and 201–238, with 87–89, 114–149 and 152–200 unassigned.
    /// </summary>
    [ProtoContract(Name=@"EnumKeys")]
    public enum EnumKeys
    {
      
      /// <summary>
      /// The first member is 1, so the enum defines no member for 0. default(EnumKeys) is 0 and
      /// matches no named constant.
      /// </summary>
      [ProtoEnum(Name=@"CAMPBASE_RANDOMCAMP", Value=1)]
      CAMPBASE_RANDOMCAMP = 1,
            
      [ProtoEnum(Name=@"CAMPBASE_CHANGECAMP", Value=2)]
      CAMPBASE_CHANGECAMP = 2,
            
      [ProtoEnum(Name=@"CAMPBASE_CUSTOMSCLEARANCE", Value=3)]
      CAMPBASE_CUSTOMSCLEARANCE = 3,
            
      [ProtoEnum(Name=@"CAMPBASE_ONCEMORE", Value=4)]
      CAMPBASE_ONCEMORE = 4,
            
      [ProtoEnum(Name=@"CAMPBASE_TURNTABLEONCE", Value=5)]
      CAMPBASE_TURNTABLEONCE = 5,
            
      [ProtoEnum(Name=@"CAMPBASE_TURNTABLERANKING", Value=6)]
      CAMPBASE_TURNTABLERANKING = 6,
            
      [ProtoEnum(Name=@"CAMPBASE_MINEREFRESH", Value=7)]
      CAMPBASE_MINEREFRESH = 7,
            
      [ProtoEnum(Name=@"CAMPBASE_MINECAMPRANKING", Value=8)]
      CAMPBASE_MINECAMPRANKING = 8,
            
      [ProtoEnum(Name=@"CAMPBASE_MINETOTALREWARD", Value=9)]
      CAMPBASE_MINETOTALREWARD = 9,
            
      /// <summary>
      /// CAMPBASE_CHANGECOLOR1 (10) and CAMPBASE_CHANGECOLOR2 (11) are separate constants; adding a
      /// third would need an unused value, since 12 is already taken.
      /// </summary>
      [ProtoEnum(Name=@"CAMPBASE_CHANGECOLOR1", Value=10)]
      CAMPBASE_CHANGECOLOR1 = 10,
            
      [ProtoEnum(Name=@"CAMPBASE_CHANGECOLOR2", Value=11)]
      CAMPBASE_CHANGECOLOR2 = 11,
            
      [ProtoEnum(Name=@"CAMPBASE_DIRECTGOLD", Value=12)]
      CAMPBASE_DIRECTGOLD = 12,
            
      [ProtoEnum(Name=@"CAMPBASE_DIRECTGOLDID", Value=13)]
      CAMPBASE_DIRECTGOLDID = 13,
            
      [ProtoEnum(Name=@"CAMPBASE_GRAINREFRESH", Value=14)]
      CAMPBASE_GRAINREFRESH = 14,
            
      [ProtoEnum(Name=@"CAMPBASE_GRAINCAMP", Value=15)]
      CAMPBASE_GRAINCAMP = 15,
            
      [ProtoEnum(Name=@"CAMPBASE_GRAINTOTALREWARD", Value=16)]
      CAMPBASE_GRAINTOTALREWARD = 16,
            
      [ProtoEnum(Name=@"CAMPBASE_WARMATCHING", Value=17)]
      CAMPBASE_WARMATCHING = 17,
            
      [ProtoEnum(Name=@"CAMPBASE_INITIALSCORE", Value=18)]
      CAMPBASE_INITIALSCORE = 18,
            
      [ProtoEnum(Name=@"CAMPBASE_WARWIN", Value=19)]
      CAMPBASE_WARWIN = 19,
            
      [ProtoEnum(Name=@"CAMPBASE_WARLOSE", Value=20)]
      CAMPBASE_WARLOSE = 20,
            
      [ProtoEnum(Name=@"CAMPBASE_WARREWARD", Value=21)]
      CAMPBASE_WARREWARD = 21,
            
      [ProtoEnum(Name=@"CAMPBASE_WARCAMPRANKING", Value=22)]
      CAMPBASE_WARCAMPRANKING = 22,
            
      [ProtoEnum(Name=@"CAMPBASE_PLAYERRANKINGNUM", Value=23)]
      CAMPBASE_PLAYERRANKINGNUM = 23,
            
      [ProtoEnum(Name=@"CAMPBASE_CAMPOUTOFFICE", Value=24)]
      CAMPBASE_CAMPOUTOFFICE = 24,
            
      [ProtoEnum(Name=@"CAMPBASE_GETGRAINONCETIME", Value=25)]
      CAMPBASE_GETGRAINONCETIME = 25,
            
      [ProtoEnum(Name=@"CAMPBASE_GRAINOPENTIME", Value=26)]
      CAMPBASE_GRAINOPENTIME = 26,
            
      [ProtoEnum(Name=@"CAMPBASE_STARTCUSTOMS", Value=27)]
      CAMPBASE_STARTCUSTOMS = 27,
            
      [ProtoEnum(Name=@"CAMPBASE_ENDINGCUSTOMS", Value=28)]
      CAMPBASE_ENDINGCUSTOMS = 28,
            
      [ProtoEnum(Name=@"CAMPBASE_MINEREFRESHTIME", Value=29)]
      CAMPBASE_MINEREFRESHTIME = 29,
            
      [ProtoEnum(Name=@"CAMPBASE_CAMPWARSCENE", Value=30)]
      CAMPBASE_CAMPWARSCENE = 30,
            
      [ProtoEnum(Name=@"CAMPBASE_GUOGONGITEMID", Value=31)]
      CAMPBASE_GUOGONGITEMID = 31,
            
      [ProtoEnum(Name=@"CAMPBASE_MINENUM", Value=32)]
      CAMPBASE_MINENUM = 32,
            
      [ProtoEnum(Name=@"CAMPBASE_TURNRANKOPENDAYS", Value=33)]
      CAMPBASE_TURNRANKOPENDAYS = 33,
            
      [ProtoEnum(Name=@"CAMPBASE_CAMPWARSCENEID", Value=34)]
      CAMPBASE_CAMPWARSCENEID = 34,
            
      [ProtoEnum(Name=@"CAMPBASE_THROUGHRESETNUM", Value=35)]
      CAMPBASE_THROUGHRESETNUM = 35,
            
      [ProtoEnum(Name=@"CAMPBASE_THROUGHRESETDIAMOND", Value=36)]
      CAMPBASE_THROUGHRESETDIAMOND = 36,
            
      [ProtoEnum(Name=@"CAMPBASE_GRAINROBBEDMAX", Value=37)]
      CAMPBASE_GRAINROBBEDMAX = 37,
            
      [ProtoEnum(Name=@"CAMPBASE_GRAINTRANSDIAMOND", Value=38)]
      CAMPBASE_GRAINTRANSDIAMOND = 38,
            
      [ProtoEnum(Name=@"CAMPBASE_GRAINROBDIAMOND", Value=39)]
      CAMPBASE_GRAINROBDIAMOND = 39,
            
      [ProtoEnum(Name=@"CAMPBASE_GRAININITIALCARID", Value=40)]
      CAMPBASE_GRAININITIALCARID = 40,
            
      [ProtoEnum(Name=@"CAMPBASE_WARCHALLENGEDIAMOND", Value=41)]
      CAMPBASE_WARCHALLENGEDIAMOND = 41,
            
      [ProtoEnum(Name=@"CAMPBASE_MINETOTALREWARDPAR", Value=42)]
      CAMPBASE_MINETOTALREWARDPAR = 42,
            
      [ProtoEnum(Name=@"CAMPBASE_GRAINTOTALREWARDPAR", Value=43)]
      CAMPBASE_GRAINTOTALREWARDPAR = 43,
            
      [ProtoEnum(Name=@"CAMPBASE_WARTOTALREWARDPAR", Value=44)]
      CAMPBASE_WARTOTALREWARDPAR = 44,
            
      [ProtoEnum(Name=@"CAMPBASE_MINEOCCUPATIONLIMIT", Value=45)]
      CAMPBASE_MINEOCCUPATIONLIMIT = 45,
            
      /// <summary>
      /// Values in this run stay consecutive, so inserting a member between two existing ones means
      /// renumbering every later constant, which would change the meaning of any stored number.
      /// </summary>
      [ProtoEnum(Name=@"CAMPBASE_MINESETTLEMENTTIME", Value=46)]
      CAMPBASE_MINESETTLEMENTTIME = 46,
            
      [ProtoEnum(Name=@"CAMPBASE_COINID", Value=47)]
      CAMPBASE_COINID = 47,
            
      [ProtoEnum(Name=@"CAMPBASE_CAMPMINESCENEID", Value=48)]
      CAMPBASE_CAMPMINESCENEID = 48,
            
      [ProtoEnum(Name=@"CAMPBASE_CAMPGRAINSCENEID", Value=49)]
      CAMPBASE_CAMPGRAINSCENEID = 49,
            
      [ProtoEnum(Name=@"CAMPBASE_THROUGHMAP", Value=50)]
      CAMPBASE_THROUGHMAP = 50,
            
      [ProtoEnum(Name=@"CAMPBASE_GRAINNUM", Value=51)]
      CAMPBASE_GRAINNUM = 51,
            
      [ProtoEnum(Name=@"CAMPBASE_FIGHTSTAMINA", Value=52)]
      CAMPBASE_FIGHTSTAMINA = 52,
            
      [ProtoEnum(Name=@"CAMPBASE_FIGHTWINGUOGONG", Value=53)]
      CAMPBASE_FIGHTWINGUOGONG = 53,
            
      [ProtoEnum(Name=@"CAMPBASE_FIGHTLOSEGUOGONG", Value=54)]
      CAMPBASE_FIGHTLOSEGUOGONG = 54,
            
      [ProtoEnum(Name=@"CAMPBASE_WARMATCHDIAMOND", Value=55)]
      CAMPBASE_WARMATCHDIAMOND = 55,
            
      [ProtoEnum(Name=@"CAMPBASE_CAMPMINEROBGOLDFACTOR", Value=56)]
      CAMPBASE_CAMPMINEROBGOLDFACTOR = 56,
            
      [ProtoEnum(Name=@"CAMPBASE_CAMPMINEROBGOLDLEVELFACTOR", Value=57)]
      CAMPBASE_CAMPMINEROBGOLDLEVELFACTOR = 57,
            
      [ProtoEnum(Name=@"CAMPBASE_CAMPTURNTABLESURPRISETIMES", Value=58)]
      CAMPBASE_CAMPTURNTABLESURPRISETIMES = 58,
            
      [ProtoEnum(Name=@"CAMPBASE_CAMPTURNTABLESURPRISEITEMS", Value=59)]
      CAMPBASE_CAMPTURNTABLESURPRISEITEMS = 59,
            
      [ProtoEnum(Name=@"CAMPBASE_GRAINREFRESHCDTIME", Value=60)]
      CAMPBASE_GRAINREFRESHCDTIME = 60,
            
      [ProtoEnum(Name=@"CAMPBASE_GRAINFREETIMES", Value=61)]
      CAMPBASE_GRAINFREETIMES = 61,
            
      [ProtoEnum(Name=@"CAMPBASE_HEROPROPERTYADDPERCENT", Value=62)]
      CAMPBASE_HEROPROPERTYADDPERCENT = 62,
            
      [ProtoEnum(Name=@"CAMPBASE_CAMPFIGHTWINDROPBOXID", Value=63)]
      CAMPBASE_CAMPFIGHTWINDROPBOXID = 63,
            
      [ProtoEnum(Name=@"CAMPBASE_CAMPFIGHTLOSEDROPBOXID", Value=64)]
      CAMPBASE_CAMPFIGHTLOSEDROPBOXID = 64,
            
      [ProtoEnum(Name=@"CAMPBASE_TURNTABLEOPENTIME", Value=65)]
      CAMPBASE_TURNTABLEOPENTIME = 65,
            
      [ProtoEnum(Name=@"CAMPBASE_MINESWITCHTIMEOUT", Value=66)]
      CAMPBASE_MINESWITCHTIMEOUT = 66,
            
      [ProtoEnum(Name=@"CAMPBASE_MINERANKINGNUM", Value=67)]
      CAMPBASE_MINERANKINGNUM = 67,
            
      [ProtoEnum(Name=@"CAMPBASE_GRAINRANKINGNUM", Value=68)]
      CAMPBASE_GRAINRANKINGNUM = 68,
            
      [ProtoEnum(Name=@"CAMPBASE_WARRANKINGNUM", Value=69)]
      CAMPBASE_WARRANKINGNUM = 69,
            
      [ProtoEnum(Name=@"CAMPBASE_THROUGHREFRESHTIME", Value=70)]
      CAMPBASE_THROUGHREFRESHTIME = 70,
            
      [ProtoEnum(Name=@"CAMPBASE_TURNTABLEFREEREFRESHTIME", Value=71)]
      CAMPBASE_TURNTABLEFREEREFRESHTIME = 71,
            
      [ProtoEnum(Name=@"CAMPBASE_THROUGHOPENLV", Value=72)]
      CAMPBASE_THROUGHOPENLV = 72,
            
      [ProtoEnum(Name=@"CAMPBASE_TURNTABLEOPENLV", Value=73)]
      CAMPBASE_TURNTABLEOPENLV = 73,
            
      [ProtoEnum(Name=@"CAMPBASE_CAMPFIGHTOPENLV", Value=74)]
      CAMPBASE_CAMPFIGHTOPENLV = 74,
            
      [ProtoEnum(Name=@"CAMPBASE_MINEOPENLV", Value=75)]
      CAMPBASE_MINEOPENLV = 75,
            
      [ProtoEnum(Name=@"CAMPBASE_GRAINOPENLV", Value=76)]
      CAMPBASE_GRAINOPENLV = 76,
            
      [ProtoEnum(Name=@"CAMPBASE_MINEOPENTIME", Value=77)]
      CAMPBASE_MINEOPENTIME = 77,
            
      [ProtoEnum(Name=@"CAMPBASE_WAROPENTIME", Value=78)]
      CAMPBASE_WAROPENTIME = 78,
            
      [ProtoEnum(Name=@"CAMPBASE_MINETOTALREWARDPARTIME", Value=79)]
      CAMPBASE_MINETOTALREWARDPARTIME = 79,
            
      [ProtoEnum(Name=@"CAMPBASE_GRAINTOTALREWARDPARTIME", Value=80)]
      CAMPBASE_GRAINTOTALREWARDPARTIME = 80,
            
      [ProtoEnum(Name=@"CAMPBASE_WARTOTALREWARDPARTIME", Value=81)]
      CAMPBASE_WARTOTALREWARDPARTIME = 81,
            
      [ProtoEnum(Name=@"CAMPBASE_MINECAMPRANKINGTIME", Value=82)]
      CAMPBASE_MINECAMPRANKINGTIME = 82,
            
      [ProtoEnum(Name=@"CAMPBASE_GRAINCAMPRANKINGTIME", Value=83)]
      CAMPBASE_GRAINCAMPRANKINGTIME = 83,
            
      [ProtoEnum(Name=@"CAMPBASE_WARCAMPRANKINGTIME", Value=84)]
      CAMPBASE_WARCAMPRANKINGTIME = 84,
            
      [ProtoEnum(Name=@"CAMPBASE_GRAINGIVE", Value=85)]
      CAMPBASE_GRAINGIVE = 85,
            
      [ProtoEnum(Name=@"CAMPBASE_TURNTABLEGIVEREFRESHTIME", Value=86)]
      CAMPBASE_TURNTABLEGIVEREFRESHTIME = 86,
            
      /// <summary>
      /// Numbering jumps from 86 to 90 here, leaving 87, 88 and 89 unassigned; a new member can use
      /// one of them without renumbering anything.
      /// </summary>
      [ProtoEnum(Name=@"CAMPBASE_MINEROBMONEYCONVERTRATE", Value=90)]
      CAMPBASE_MINEROBMONEYCONVERTRATE = 90,
            
      [ProtoEnum(Name=@"CAMPBASE_MINEROBSOULCONVERTRATE", Value=91)]
      CAMPBASE_MINEROBSOULCONVERTRATE = 91,
            
      [ProtoEnum(Name=@"CAMPBASE_MINEROBGEMCONVERTRATE", Value=92)]
      CAMPBASE_MINEROBGEMCONVERTRATE = 92,
            
      [ProtoEnum(Name=@"CAMPBASE_GETRATIO", Value=93)]
      CAMPBASE_GETRATIO = 93,
            
      [ProtoEnum(Name=@"CAMPBASE_MINE2UNLOCKCONDITION", Value=94)]
      CAMPBASE_MINE2UNLOCKCONDITION = 94,
            
      [ProtoEnum(Name=@"CAMPBASE_MINE3UNLOCK", Value=95)]
      CAMPBASE_MINE3UNLOCK = 95,
            
      [ProtoEnum(Name=@"CAMPBASE_ONCEROBTIMES", Value=96)]
      CAMPBASE_ONCEROBTIMES = 96,
            
      /// <summary>
      /// CAMPBASE_MINEREFRESHPRICE is 97; the similarly named CAMPBASE_MINEREFRESHPRICEC further
      /// down is a separate constant, 110, and the two encode as different wire values.
      /// </summary>
      [ProtoEnum(Name=@"CAMPBASE_MINEREFRESHPRICE", Value=97)]
      CAMPBASE_MINEREFRESHPRICE = 97,
            
      [ProtoEnum(Name=@"CAMPBASE_MINECHALLENGETIME", Value=98)]
      CAMPBASE_MINECHALLENGETIME = 98,
            
      [ProtoEnum(Name=@"CAMPBASE_MINEUPGRADERATE", Value=99)]
      CAMPBASE_MINEUPGRADERATE = 99,
            
      [ProtoEnum(Name=@"CAMPBASE_MINEROBPROTECTCD", Value=100)]
      CAMPBASE_MINEROBPROTECTCD = 100,
            
      [ProtoEnum(Name=@"CAMPBASE_MINESEARCHSECTIONUP", Value=101)]
      CAMPBASE_MINESEARCHSECTIONUP = 101,
            
      [ProtoEnum(Name=@"CAMPBASE_MINESEARCHSECTIONDOWN", Value=102)]
      CAMPBASE_MINESEARCHSECTIONDOWN = 102,
            
      [ProtoEnum(Name=@"CAMPBASE_MINEUPGRADEFREETIMES", Value=103)]
      CAMPBASE_MINEUPGRADEFREETIMES = 103,
            
      [ProtoEnum(Name=@"CAMPBASE_MINEUPGRADEFREETIMESRESTTIME", Value=104)]
      CAMPBASE_MINEUPGRADEFREETIMESRESTTIME = 104,
            
      [ProtoEnum(Name=@"CAMPBASE_MINEOPENLEVEL", Value=105)]
      CAMPBASE_MINEOPENLEVEL = 105,
            
      [ProtoEnum(Name=@"CAMPBASE_MINECHALLENGECOSTSTAMINA", Value=106)]
      CAMPBASE_MINECHALLENGECOSTSTAMINA = 106,
            
      [ProtoEnum(Name=@"CAMPBASE_MINECHALLENGEWINDROPBOXID", Value=107)]
      CAMPBASE_MINECHALLENGEWINDROPBOXID = 107,
            
      [ProtoEnum(Name=@"CAMPBASE_MINECHALLENGEFAILDROPBOXID", Value=108)]
      CAMPBASE_MINECHALLENGEFAILDROPBOXID = 108,
            
      [ProtoEnum(Name=@"CAMPBASE_MINESEARCHMINTIME", Value=109)]
      CAMPBASE_MINESEARCHMINTIME = 109,
            
      /// <summary>
      /// Value 110, distinct from CAMPBASE_MINEREFRESHPRICE at 97; code that switches on one does
      /// not match the other.
      /// </summary>
      [ProtoEnum(Name=@"CAMPBASE_MINEREFRESHPRICEC", Value=110)]
      CAMPBASE_MINEREFRESHPRICEC = 110,
            
      [ProtoEnum(Name=@"CAMPBASE_MINEROBWINSCORE", Value=111)]
      CAMPBASE_MINEROBWINSCORE = 111,
            
      [ProtoEnum(Name=@"CAMPBASE_MINEROBPREPARETIME", Value=112)]
      CAMPBASE_MINEROBPREPARETIME = 112,
            
      [ProtoEnum(Name=@"CAMPBASE_MINEROBREVENGEPRICE", Value=113)]
      CAMPBASE_MINEROBREVENGEPRICE = 113,
            
      /// <summary>
      /// Numbering jumps from 113 to 150, leaving 114–149 free; 150 and 151 form a two-member group
      /// on their own.
      /// </summary>
      [ProtoEnum(Name=@"CAMPBASE_RELICSSTART", Value=150)]
      CAMPBASE_RELICSSTART = 150,
            
      [ProtoEnum(Name=@"CAMPBASE_RELICSSTRMAX", Value=151)]
      CAMPBASE_RELICSSTRMAX = 151,
            
      /// <summary>
      /// Another jump, from 151 to 201; everything from here to the end runs without gaps up to
      /// 238.
      /// </summary>
      [ProtoEnum(Name=@"CAMPBASE_BATTLEWALKSPEED", Value=201)]
      CAMPBASE_BATTLEWALKSPEED = 201,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEKEYSPODE", Value=202)]
      CAMPBASE_BATTLEKEYSPODE = 202,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEOPENLEVEL", Value=203)]
      CAMPBASE_BATTLEOPENLEVEL = 203,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEOPENTIME", Value=204)]
      CAMPBASE_BATTLEOPENTIME = 204,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEENDTIME", Value=205)]
      CAMPBASE_BATTLEENDTIME = 205,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLETASK", Value=206)]
      CAMPBASE_BATTLETASK = 206,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEREGAINPACE", Value=207)]
      CAMPBASE_BATTLEREGAINPACE = 207,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEREGAINPER", Value=208)]
      CAMPBASE_BATTLEREGAINPER = 208,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLELEAVINGHEALTH", Value=209)]
      CAMPBASE_BATTLELEAVINGHEALTH = 209,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEBIRTHCITY", Value=210)]
      CAMPBASE_BATTLEBIRTHCITY = 210,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLECITYPROTECTTIME", Value=211)]
      CAMPBASE_BATTLECITYPROTECTTIME = 211,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEFIGHTCD", Value=212)]
      CAMPBASE_BATTLEFIGHTCD = 212,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLESCENEID", Value=213)]
      CAMPBASE_BATTLESCENEID = 213,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEKILLAWARD", Value=214)]
      CAMPBASE_BATTLEKILLAWARD = 214,
            
      /// <summary>
      /// The seven day-named members run Sunday through Saturday as 215–221, the same order as
      /// System.DayOfWeek with Sunday = 0. For example, Wednesday has DayOfWeek value 3, and 215 +
      /// 3 = 218, which is CAMPBASE_BATTLEWEDNESDAYTYPE. Reordering these members would break that
      /// correspondence.
      /// </summary>
      [ProtoEnum(Name=@"CAMPBASE_BATTLESUNDAYTYPE", Value=215)]
      CAMPBASE_BATTLESUNDAYTYPE = 215,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEMONDAYTYPE", Value=216)]
      CAMPBASE_BATTLEMONDAYTYPE = 216,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLETUESDAYTYPE", Value=217)]
      CAMPBASE_BATTLETUESDAYTYPE = 217,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEWEDNESDAYTYPE", Value=218)]
      CAMPBASE_BATTLEWEDNESDAYTYPE = 218,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLETHURSDAYTYPE", Value=219)]
      CAMPBASE_BATTLETHURSDAYTYPE = 219,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEFRIDAYTYPE", Value=220)]
      CAMPBASE_BATTLEFRIDAYTYPE = 220,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLESATURDAYTYPE", Value=221)]
      CAMPBASE_BATTLESATURDAYTYPE = 221,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLETASKGETTIME", Value=222)]
      CAMPBASE_BATTLETASKGETTIME = 222,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLETASKSOLVETIME", Value=223)]
      CAMPBASE_BATTLETASKSOLVETIME = 223,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLECITYLISTLIMIT", Value=224)]
      CAMPBASE_BATTLECITYLISTLIMIT = 224,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEPERSONALTASKTIME", Value=225)]
      CAMPBASE_BATTLEPERSONALTASKTIME = 225,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLESHADOWMAXNUM", Value=226)]
      CAMPBASE_BATTLESHADOWMAXNUM = 226,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEDEFENDERICON", Value=227)]
      CAMPBASE_BATTLEDEFENDERICON = 227,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLESHADOWPRICE", Value=228)]
      CAMPBASE_BATTLESHADOWPRICE = 228,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLETURBOPRICE", Value=229)]
      CAMPBASE_BATTLETURBOPRICE = 229,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEPKPRICE", Value=230)]
      CAMPBASE_BATTLEPKPRICE = 230,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEWINDEBUFF", Value=231)]
      CAMPBASE_BATTLEWINDEBUFF = 231,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEWINDEBUFFPROPERTY", Value=232)]
      CAMPBASE_BATTLEWINDEBUFFPROPERTY = 232,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLELEASTHERONUM", Value=233)]
      CAMPBASE_BATTLELEASTHERONUM = 233,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEFASTHP", Value=234)]
      CAMPBASE_BATTLEFASTHP = 234,
            
      /// <summary>
      /// CAMPBASE_CAMPCHANGELIMIT sits at 235 among the BATTLE-prefixed members; numbering here
      /// follows position in the list, not the prefix.
      /// </summary>
      [ProtoEnum(Name=@"CAMPBASE_CAMPCHANGELIMIT", Value=235)]
      CAMPBASE_CAMPCHANGELIMIT = 235,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEPERSONALTASKDAILYTIMES", Value=236)]
      CAMPBASE_BATTLEPERSONALTASKDAILYTIMES = 236,
            
      [ProtoEnum(Name=@"CAMPBASE_BATTLEPERSONALTASKRESETPRICE", Value=237)]
      CAMPBASE_BATTLEPERSONALTASKRESETPRICE = 237,
            
      /// <summary>
      /// The last and highest member, 238, has no trailing comma, so a new member appended after it
      /// needs one added here and should take 239 or an unused value from the gaps.
      /// </summary>
      [ProtoEnum(Name=@"CAMPBASE_BATTLEOPENWEEKDAY", Value=238)]
      CAMPBASE_BATTLEOPENWEEKDAY = 238
    }
  
  }

}
