/*
 * Defines the protobuf-net data contracts for seven record types: recruit key/value/description
 * rows, relic strengthening levels, relic tasks, relic upgrade steps, drop-box reward previews, a
 * wide table of paired stat and rate columns, and a small ID/time/state record. Each class is a
 * property bag, and each member carries a fixed ProtoMember tag, so the serializer matches data by
 * tag number and not by property name or declaration order. Every class implements IExtensible
 * through a lazily created extension object, which holds fields whose tags are not declared here
 * so a read-then-write round trip keeps them. Repeated members are get-only lists that the
 * serializer fills in place.
 */
using System;
using System.Collections.Generic;

namespace SanGuo.DB
{
  /// <summary>
  /// One row with an integer ID and three text columns. All four members are marked IsRequired, so
  /// they are written on serialization even when they hold their default value. For ID, that
  /// default is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RecruitBase")]
  public class RecruitBase : global::ProtoBuf.IExtensible
  {
    private int _ID;
    /// <summary>
    /// TwosComplement is the plain varint encoding. A value of 300 takes two bytes (0xAC 0x02), but
    /// any negative int takes ten bytes because it is sign-extended to 64 bits. IsRequired makes
    /// tag 1 appear on the wire even when ID is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// A null reference until it is assigned or deserialized. Unlike ID, it has no zero-like
    /// default.
    /// </summary>
    private string _Key;
    /// <summary>
    /// DataFormat.Default for a string means a length-prefixed UTF-8 field under tag 2. The Name
    /// argument is only the schema-level label; tag 2 is what identifies the field in existing
    /// data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Key
    {
      get { return _Key; }
      set { _Key = value; }
    }
    /// <summary>
    /// Value is held as text, so any number stored in a row has to be parsed by whoever reads it.
    /// </summary>
    private string _Value;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Value
    {
      get { return _Value; }
      set { _Value = value; }
    }
    private string _Des;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Des
    {
      get { return _Des; }
      set { _Des = value; }
    }

    /// <summary>
    /// Starts null and is filled only when GetExtensionObject is called with createIfMissing set.
    /// From then on it buffers fields with unknown tags, so they can be written back out unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is not on the class's public surface and is reached
    /// through IExtensible by the serializer. Passing the field by ref lets Extensible create the
    /// storage once and keep it on this instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Nested in RecruitBase but not the type of any of its members. Key is stored as a plain
    /// string, so this enum and the Key column are not linked by the type system.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EnumKeys")]
    public enum EnumKeys
    {
            
      /// <summary>
      /// In ProtoEnum, Name is the identifier used in the schema and Value is the number written on
      /// the wire. Value must equal the C# constant, and renumbering a member changes how data that
      /// has already been written is read.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_FREETIME", Value = 1)]
      RECRUITBASE_FREETIME = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_NORMALPRICE", Value = 2)]
      RECRUITBASE_NORMALPRICE = 2,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_TENPRICE", Value = 3)]
      RECRUITBASE_TENPRICE = 3,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_OPENLEVEL", Value = 4)]
      RECRUITBASE_OPENLEVEL = 4,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_COSTPRICE", Value = 5)]
      RECRUITBASE_COSTPRICE = 5,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_NORMALDROP", Value = 6)]
      RECRUITBASE_NORMALDROP = 6,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_EVENTNORMALPRICE", Value = 7)]
      RECRUITBASE_EVENTNORMALPRICE = 7,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_EVENTTENPRICE", Value = 8)]
      RECRUITBASE_EVENTTENPRICE = 8,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_EVENTCOSTPRICE", Value = 9)]
      RECRUITBASE_EVENTCOSTPRICE = 9,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_OPENWEEK", Value = 10)]
      RECRUITBASE_OPENWEEK = 10,
            
      /// <summary>
      /// Members 1 through 21 run without gaps, each one larger than the last.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_CHIPDROPID", Value = 11)]
      RECRUITBASE_CHIPDROPID = 11,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_EXTRACTIONSNUM", Value = 12)]
      RECRUITBASE_EXTRACTIONSNUM = 12,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_EVENTHEROPROB", Value = 13)]
      RECRUITBASE_EVENTHEROPROB = 13,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_EVENTDROP", Value = 14)]
      RECRUITBASE_EVENTDROP = 14,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_RECRUITHERO", Value = 15)]
      RECRUITBASE_RECRUITHERO = 15,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_FIRSTRECRUIT", Value = 16)]
      RECRUITBASE_FIRSTRECRUIT = 16,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_FIRSTRECRUITTIME", Value = 17)]
      RECRUITBASE_FIRSTRECRUITTIME = 17,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_EVENTGAP", Value = 18)]
      RECRUITBASE_EVENTGAP = 18,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_EVENTOPENVIP", Value = 19)]
      RECRUITBASE_EVENTOPENVIP = 19,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_RECRUITITEMID", Value = 20)]
      RECRUITBASE_RECRUITITEMID = 20,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_EVENTRECRUITITEMID", Value = 21)]
      RECRUITBASE_EVENTRECRUITITEMID = 21,
            
      /// <summary>
      /// Numbering jumps from 21 to 31, leaving 22–30 undefined. There are 26 members, so a loop
      /// from 1 to 26 would reach undefined numbers 22–26 and miss 27… no, it would miss 31–35
      /// entirely. Enum.GetValues yields only the defined values.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_LIMITDROPID", Value = 31)]
      RECRUITBASE_LIMITDROPID = 31,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_TODAYHOTDROPID", Value = 32)]
      RECRUITBASE_TODAYHOTDROPID = 32,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_TODAYHOTCHOOSENUM", Value = 33)]
      RECRUITBASE_TODAYHOTCHOOSENUM = 33,
            
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_NORMALPREVIEW", Value = 34)]
      RECRUITBASE_NORMALPREVIEW = 34,
            
      /// <summary>
      /// Largest value is 35, which is the upper bound for any array indexed directly by these
      /// constants.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"RECRUITBASE_LIMITPREVIEW", Value = 35)]
      RECRUITBASE_LIMITPREVIEW = 35
    }
  }
  
  /// <summary>
  /// One level row made of four required integers plus a repeated list of IDCount entries under tag
  /// 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RelicsStrength")]
  public class RelicsStrength : global::ProtoBuf.IExtensible
  {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _Type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    /// <summary>
    /// Level and ExpNeed are plain 32-bit ints encoded as varints, with no range checks in this
    /// class.
    /// </summary>
    private int _Level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private int _ExpNeed;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"ExpNeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ExpNeed
    {
      get { return _ExpNeed; }
      set { _ExpNeed = value; }
    }
    /// <summary>
    /// The field is readonly and initialised here, so TotalValue is never null and a fresh instance
    /// starts with an empty list. The serializer appends decoded entries to this list; merging into
    /// an instance that already has entries adds to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IDCount> _TotalValue = new global::System.Collections.Generic.List<IDCount>();
    /// <summary>
    /// Not marked IsRequired because it is repeated. An empty list puts nothing on the wire, and
    /// each element is written as a separate length-prefixed sub-message tagged 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name = @"TotalValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IDCount> TotalValue
    {
      get { return _TotalValue; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Task definition with seven required columns under tags 1–7. Every one of them is written even
  /// when it is zero or, for TaskDes, empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RelicsTask")]
  public class RelicsTask : global::ProtoBuf.IExtensible
  {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _CompleteType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"CompleteType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CompleteType
    {
      get { return _CompleteType; }
      set { _CompleteType = value; }
    }
    /// <summary>
    /// Value1, Value2 and Value3 are untyped integer slots. This class gives them no meaning beyond
    /// their tags 3, 4 and 5.
    /// </summary>
    private int _Value1;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Value1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Value1
    {
      get { return _Value1; }
      set { _Value1 = value; }
    }
    private int _Value2;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Value2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Value2
    {
      get { return _Value2; }
      set { _Value2 = value; }
    }
    private int _Value3;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Value3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Value3
    {
      get { return _Value3; }
      set { _Value3 = value; }
    }
    /// <summary>
    /// The only text column in this type, under tag 6.
    /// </summary>
    private string _TaskDes;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"TaskDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string TaskDes
    {
      get { return _TaskDes; }
      set { _TaskDes = value; }
    }
    /// <summary>
    /// Plain varint int at tag 7. Nothing here prevents negative or zero weights.
    /// </summary>
    private int _Weightnum;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"Weightnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Weightnum
    {
      get { return _Weightnum; }
      set { _Weightnum = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Upgrade step holding three repeated IDCount lists (tags 4–6) between required integers. Tag
  /// numbers, not the order of declaration, decide where each field sits in the data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RelicsUpgrade")]
  public class RelicsUpgrade : global::ProtoBuf.IExtensible
  {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// RelicsId and RelicsLevel together with ID are required ints at tags 1–3.
    /// </summary>
    private int _RelicsId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RelicsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RelicsId
    {
      get { return _RelicsId; }
      set { _RelicsId = value; }
    }
    private int _RelicsLevel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"RelicsLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RelicsLevel
    {
      get { return _RelicsLevel; }
      set { _RelicsLevel = value; }
    }
    /// <summary>
    /// Like the other lists, readonly and created with the object, so readers can enumerate it
    /// without a null check.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IDCount> _BaseElements = new global::System.Collections.Generic.List<IDCount>();
    [global::ProtoBuf.ProtoMember(4, Name = @"BaseElements", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IDCount> BaseElements
    {
      get { return _BaseElements; }
    }

    /// <summary>
    /// Separate list under tag 5. Entries from BaseElements and LevelUpCost never mix because each
    /// is decoded by its own tag.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IDCount> _LevelUpCost = new global::System.Collections.Generic.List<IDCount>();
    [global::ProtoBuf.ProtoMember(5, Name = @"LevelUpCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IDCount> LevelUpCost
    {
      get { return _LevelUpCost; }
    }

    /// <summary>
    /// Third list, tag 6. A merge-style deserialization into an existing instance appends here too.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IDCount> _ItemCost = new global::System.Collections.Generic.List<IDCount>();
    [global::ProtoBuf.ProtoMember(6, Name = @"ItemCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IDCount> ItemCost
    {
      get { return _ItemCost; }
    }

    /// <summary>
    /// Required int at tag 7, declared after the lists. It is written even when 0.
    /// </summary>
    private int _UpgradeCondition;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"UpgradeCondition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UpgradeCondition
    {
      get { return _UpgradeCondition; }
      set { _UpgradeCondition = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Maps one drop-box ID to a list of IDCount entries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RewardPreview")]
  public class RewardPreview : global::ProtoBuf.IExtensible
  {
    private int _DropBoxID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"DropBoxID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DropBoxID
    {
      get { return _DropBoxID; }
      set { _DropBoxID = value; }
    }
    /// <summary>
    /// Despite its name, ItemID holds IDCount entries rather than bare integer IDs. It is a
    /// repeated field under tag 2 and starts empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IDCount> _ItemID = new global::System.Collections.Generic.List<IDCount>();
    [global::ProtoBuf.ProtoMember(2, Name = @"ItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IDCount> ItemID
    {
      get { return _ItemID; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wide row of 36 required members: mostly ints plus one string. From tag 9 through tag 34, each
  /// stat is followed by a Rate column, with the stat on the odd tag and the rate on the even tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RideProperty")]
  public class RideProperty : global::ProtoBuf.IExtensible
  {
    private int _RideID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RideID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RideID
    {
      get { return _RideID; }
      set { _RideID = value; }
    }
    /// <summary>
    /// Name is the row's only string and is written length-prefixed. NameID, a separate int at tag
    /// 3, is stored alongside it.
    /// </summary>
    private string _Name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private int _NameID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"NameID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int NameID
    {
      get { return _NameID; }
      set { _NameID = value; }
    }
    private int _Star;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Star
    {
      get { return _Star; }
      set { _Star = value; }
    }
    /// <summary>
    /// Valid is an int rather than a bool, so any integer value round-trips unchanged.
    /// </summary>
    private int _Valid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Valid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Valid
    {
      get { return _Valid; }
      set { _Valid = value; }
    }
    private int _Quality;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"Quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Quality
    {
      get { return _Quality; }
      set { _Quality = value; }
    }
    private int _AdvancedRate;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"AdvancedRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AdvancedRate
    {
      get { return _AdvancedRate; }
      set { _AdvancedRate = value; }
    }
    private int _Level;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    /// <summary>
    /// HP at tag 9 opens the stat/rate pairs. Each pair has the form (2k+9, 2k+10), ending with
    /// RTreatAddABS/RTreatAddABSRate at 33/34.
    /// </summary>
    private int _HP;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"HP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HP
    {
      get { return _HP; }
      set { _HP = value; }
    }
    private int _HPRate;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"HPRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HPRate
    {
      get { return _HPRate; }
      set { _HPRate = value; }
    }
    private int _ATK;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"ATK", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ATK
    {
      get { return _ATK; }
      set { _ATK = value; }
    }
    private int _ATKRate;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"ATKRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ATKRate
    {
      get { return _ATKRate; }
      set { _ATKRate = value; }
    }
    private int _DEF;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"DEF", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DEF
    {
      get { return _DEF; }
      set { _DEF = value; }
    }
    private int _DEFRate;
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name = @"DEFRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DEFRate
    {
      get { return _DEFRate; }
      set { _DEFRate = value; }
    }
    /// <summary>
    /// MDEF at tag 15 is the last field whose key fits in one byte: (15 &lt;&lt; 3) | 0 = 120.
    /// </summary>
    private int _MDEF;
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name = @"MDEF", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MDEF
    {
      get { return _MDEF; }
      set { _MDEF = value; }
    }
    /// <summary>
    /// From tag 16 on, the field key needs two bytes, because (16 &lt;&lt; 3) | 0 = 128 is at least
    /// 128. Since every member here is required, each row pays that extra byte for all 21 fields
    /// from tag 16 to tag 36.
    /// </summary>
    private int _MDEFRate;
    [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name = @"MDEFRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MDEFRate
    {
      get { return _MDEFRate; }
      set { _MDEFRate = value; }
    }
    private int _Hit;
    [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name = @"Hit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Hit
    {
      get { return _Hit; }
      set { _Hit = value; }
    }
    private int _HitRate;
    [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name = @"HitRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HitRate
    {
      get { return _HitRate; }
      set { _HitRate = value; }
    }
    private int _Duck;
    [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name = @"Duck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Duck
    {
      get { return _Duck; }
      set { _Duck = value; }
    }
    private int _DuckRate;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"DuckRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DuckRate
    {
      get { return _DuckRate; }
      set { _DuckRate = value; }
    }
    /// <summary>
    /// Crit, CritRate, CritHurt and CritHurtRate occupy tags 21–24 in that order.
    /// </summary>
    private int _Crit;
    [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name = @"Crit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Crit
    {
      get { return _Crit; }
      set { _Crit = value; }
    }
    private int _CritRate;
    [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name = @"CritRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CritRate
    {
      get { return _CritRate; }
      set { _CritRate = value; }
    }
    private int _CritHurt;
    [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name = @"CritHurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CritHurt
    {
      get { return _CritHurt; }
      set { _CritHurt = value; }
    }
    private int _CritHurtRate;
    [global::ProtoBuf.ProtoMember(24, IsRequired = true, Name = @"CritHurtRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CritHurtRate
    {
      get { return _CritHurtRate; }
      set { _CritHurtRate = value; }
    }
    private int _CounterATK;
    [global::ProtoBuf.ProtoMember(25, IsRequired = true, Name = @"CounterATK", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CounterATK
    {
      get { return _CounterATK; }
      set { _CounterATK = value; }
    }
    private int _CounterATKRate;
    [global::ProtoBuf.ProtoMember(26, IsRequired = true, Name = @"CounterATKRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CounterATKRate
    {
      get { return _CounterATKRate; }
      set { _CounterATKRate = value; }
    }
    /// <summary>
    /// DCounterATK and its rate use tags 27 and 28, directly after CounterATK's pair at 25 and 26.
    /// </summary>
    private int _DCounterATK;
    [global::ProtoBuf.ProtoMember(27, IsRequired = true, Name = @"DCounterATK", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DCounterATK
    {
      get { return _DCounterATK; }
      set { _DCounterATK = value; }
    }
    private int _DCounterATKRate;
    [global::ProtoBuf.ProtoMember(28, IsRequired = true, Name = @"DCounterATKRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DCounterATKRate
    {
      get { return _DCounterATKRate; }
      set { _DCounterATKRate = value; }
    }
    /// <summary>
    /// TreatPer through RTreatAddABSRate fill tags 29–34. No scale is defined here for the Per or
    /// Rate values; they are plain ints.
    /// </summary>
    private int _TreatPer;
    [global::ProtoBuf.ProtoMember(29, IsRequired = true, Name = @"TreatPer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TreatPer
    {
      get { return _TreatPer; }
      set { _TreatPer = value; }
    }
    private int _TreatPerRate;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name = @"TreatPerRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TreatPerRate
    {
      get { return _TreatPerRate; }
      set { _TreatPerRate = value; }
    }
    private int _TreatAddPer;
    [global::ProtoBuf.ProtoMember(31, IsRequired = true, Name = @"TreatAddPer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TreatAddPer
    {
      get { return _TreatAddPer; }
      set { _TreatAddPer = value; }
    }
    private int _TreatAddPerRate;
    [global::ProtoBuf.ProtoMember(32, IsRequired = true, Name = @"TreatAddPerRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TreatAddPerRate
    {
      get { return _TreatAddPerRate; }
      set { _TreatAddPerRate = value; }
    }
    private int _RTreatAddABS;
    [global::ProtoBuf.ProtoMember(33, IsRequired = true, Name = @"RTreatAddABS", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RTreatAddABS
    {
      get { return _RTreatAddABS; }
      set { _RTreatAddABS = value; }
    }
    private int _RTreatAddABSRate;
    [global::ProtoBuf.ProtoMember(34, IsRequired = true, Name = @"RTreatAddABSRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RTreatAddABSRate
    {
      get { return _RTreatAddABSRate; }
      set { _RTreatAddABSRate = value; }
    }
    /// <summary>
    /// Model and DescID close the row at tags 35 and 36, outside the stat/rate pairing.
    /// </summary>
    private int _Model;
    [global::ProtoBuf.ProtoMember(35, IsRequired = true, Name = @"Model", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Model
    {
      get { return _Model; }
      set { _Model = value; }
    }
    private int _DescID;
    [global::ProtoBuf.ProtoMember(36, IsRequired = true, Name = @"DescID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DescID
    {
      get { return _DescID; }
      set { _DescID = value; }
    }

    /// <summary>
    /// Same lazy extension storage as in the other classes. Unknown tags read into a RideProperty
    /// are kept here until it is written out again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Small record of three required ints. Because all three are written even when zero, a default
  /// instance still serializes to 6 bytes: a one-byte key plus a one-byte zero value for each of
  /// tags 1, 2 and 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Rising")]
  public class Rising : global::ProtoBuf.IExtensible
  {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// A 32-bit signed int. This class defines no unit or epoch for it.
    /// </summary>
    private int _Time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Time
    {
      get { return _Time; }
      set { _Time = value; }
    }
    /// <summary>
    /// State is a bare int with no enum attached, so any value is accepted and preserved.
    /// </summary>
    private int _State;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int State
    {
      get { return _State; }
      set { _State = value; }
    }

    /// <summary>
    /// Extension storage for Rising. It stays null unless the serializer or a caller asks for it to
    /// be created.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
