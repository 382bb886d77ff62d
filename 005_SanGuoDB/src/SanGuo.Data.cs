/*
 * Declares the protobuf-net message contracts that carry skill-related records: skill definitions,
 * buff bases, effect resource entries, skill elements, gifts, point values, sound entries and
 * skill-tree nodes. Each class only holds data, with a private field behind each property, and the
 * serializer reads and writes the members by their tag numbers. Every scalar member is marked
 * IsRequired, so it is written even when it holds 0 or its default. Every list member is created
 * once, is read-only and gets appended to while reading. Each class keeps an extension object so
 * that fields with tags it does not declare survive a read and write.
 */
namespace SanGuo.DB
{
  /// <summary>
  /// Record with 32 tagged members, tags 1 to 32. Tags 1 to 15 fit a one-byte key, so ID (tag 1,
  /// varint) is keyed 0x08, while tag 16 and up need two key bytes: AttackAction at 16 with
  /// length-delimited wire type gives (16&lt;&lt;3)|2 = 130, written 0x82 0x01. Changing any tag
  /// number makes data already written by this contract land on a different property or be kept as
  /// an unknown field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Skill")]
  public class Skill : global::ProtoBuf.IExtensible
  {
    private int _ID;
    /// <summary>
    /// TwosComplement writes the int as a plain varint: 300 becomes 0xAC 0x02, but any negative
    /// value such as -1 always takes ten bytes because it is sign-extended to 64 bits. IsRequired
    /// makes the value get written even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _SkillColor;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"SkillColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SkillColor
    {
      get { return _SkillColor; }
      set { _SkillColor = value; }
    }
    private int _TouchValue;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TouchValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TouchValue
    {
      get { return _TouchValue; }
      set { _TouchValue = value; }
    }
    private int _TriggerPara;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"TriggerPara", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TriggerPara
    {
      get { return _TriggerPara; }
      set { _TriggerPara = value; }
    }
    private int _AttackType;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"AttackType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AttackType
    {
      get { return _AttackType; }
      set { _AttackType = value; }
    }
    private int _SkillEffectType;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"SkillEffectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SkillEffectType
    {
      get { return _SkillEffectType; }
      set { _SkillEffectType = value; }
    }
    /// <summary>
    /// No setter: the list is built with the object and the serializer adds decoded items to it, so
    /// reading a stream into an existing instance appends to what is already there rather than
    /// replacing it. Entries are not packed, so each one repeats the key: Element [3, 5] is written
    /// as 0x38 0x03 0x38 0x05.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _Element = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(7, Name=@"Element", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Element
    {
      get { return _Element; }
    }

    /// <summary>
    /// Same append-on-read behavior as Element, under tag 8. An empty list writes nothing and reads
    /// back as empty, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _Segments = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(8, Name=@"Segments", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Segments
    {
      get { return _Segments; }
    }

    private int _NestedSkillType;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"NestedSkillType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int NestedSkillType
    {
      get { return _NestedSkillType; }
      set { _NestedSkillType = value; }
    }
    private int _MoveType;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"MoveType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MoveType
    {
      get { return _MoveType; }
      set { _MoveType = value; }
    }
    /// <summary>
    /// Strings are written length-prefixed in UTF-8 with wire type 2. A fresh instance holds null
    /// here until it is set or read from a stream that carries tag 11.
    /// </summary>
    private string _MoveAction;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"MoveAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string MoveAction
    {
      get { return _MoveAction; }
      set { _MoveAction = value; }
    }
    private string _StartAction;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"StartAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string StartAction
    {
      get { return _StartAction; }
      set { _StartAction = value; }
    }
    private string _StartEffect;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"StartEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string StartEffect
    {
      get { return _StartEffect; }
      set { _StartEffect = value; }
    }
    private int _MovePlace;
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"MovePlace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MovePlace
    {
      get { return _MovePlace; }
      set { _MovePlace = value; }
    }
    private string _MoveEffect;
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"MoveEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string MoveEffect
    {
      get { return _MoveEffect; }
      set { _MoveEffect = value; }
    }
    private string _AttackAction;
    [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"AttackAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AttackAction
    {
      get { return _AttackAction; }
      set { _AttackAction = value; }
    }
    private int _AttackEffectType;
    [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"AttackEffectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AttackEffectType
    {
      get { return _AttackEffectType; }
      set { _AttackEffectType = value; }
    }
    private string _AttackEffect;
    [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"AttackEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AttackEffect
    {
      get { return _AttackEffect; }
      set { _AttackEffect = value; }
    }
    private string _HittingEffect;
    [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"HittingEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HittingEffect
    {
      get { return _HittingEffect; }
      set { _HittingEffect = value; }
    }
    private string _DescType;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"DescType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string DescType
    {
      get { return _DescType; }
      set { _DescType = value; }
    }
    private string _NameID;
    [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"NameID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string NameID
    {
      get { return _NameID; }
      set { _NameID = value; }
    }
    private string _Icon;
    [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Icon
    {
      get { return _Icon; }
      set { _Icon = value; }
    }
    private string _DescID;
    [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"DescID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string DescID
    {
      get { return _DescID; }
      set { _DescID = value; }
    }
    private int _SkillLevel;
    [global::ProtoBuf.ProtoMember(24, IsRequired = true, Name=@"SkillLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SkillLevel
    {
      get { return _SkillLevel; }
      set { _SkillLevel = value; }
    }
    /// <summary>
    /// CameraId and CameraRate are separate repeated fields. Nothing in this class keeps their
    /// lengths equal or pairs their entries, so any code that indexes one by the other must check
    /// both counts itself.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _CameraId = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(25, Name=@"CameraId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> CameraId
    {
      get { return _CameraId; }
    }

    private readonly global::System.Collections.Generic.List<int> _CameraRate = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(26, Name=@"CameraRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> CameraRate
    {
      get { return _CameraRate; }
    }

    private string _BriefDescID;
    [global::ProtoBuf.ProtoMember(27, IsRequired = true, Name=@"BriefDescID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string BriefDescID
    {
      get { return _BriefDescID; }
      set { _BriefDescID = value; }
    }
    /// <summary>
    /// Type sits at tag 28 even though its name is generic. The key is (28&lt;&lt;3)|0 = 224,
    /// written as 0xE0 0x01.
    /// </summary>
    private int _Type;
    [global::ProtoBuf.ProtoMember(28, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    private string _EndAction;
    [global::ProtoBuf.ProtoMember(29, IsRequired = true, Name=@"EndAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string EndAction
    {
      get { return _EndAction; }
      set { _EndAction = value; }
    }
    private string _ActionEffect;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"ActionEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ActionEffect
    {
      get { return _ActionEffect; }
      set { _ActionEffect = value; }
    }
    private int _AttackEffectParam;
    [global::ProtoBuf.ProtoMember(31, IsRequired = true, Name=@"AttackEffectParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AttackEffectParam
    {
      get { return _AttackEffectParam; }
      set { _AttackEffectParam = value; }
    }
    /// <summary>
    /// Highest tag in Skill. The key (32&lt;&lt;3)|0 = 256 encodes as 0x80 0x02, so a new member
    /// added to this record needs tag 33 or higher to avoid clashing with existing data.
    /// </summary>
    private int _SkillGroup;
    [global::ProtoBuf.ProtoMember(32, IsRequired = true, Name=@"SkillGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SkillGroup
    {
      get { return _SkillGroup; }
      set { _SkillGroup = value; }
    }
    /// <summary>
    /// Holds stream fields whose tags this class does not declare. It stays null until the
    /// serializer or a caller asks for it to be created, and it lets such fields be written back
    /// out unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference.
    /// With createIfMissing false it hands back the stored object or null; with true it creates the
    /// object in the field on first use.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Smaller record keyed by an int ID with a target, a FlySyle value and three effect or
  /// description strings, all scalars and all marked IsRequired. It has no list members, so a read
  /// into an existing instance overwrites each field that appears instead of appending.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillBase")]
  public class SkillBase : global::ProtoBuf.IExtensible
  {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private string _BuffName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"BuffName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string BuffName
    {
      get { return _BuffName; }
      set { _BuffName = value; }
    }
    private int _Target;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Target
    {
      get { return _Target; }
      set { _Target = value; }
    }
    /// <summary>
    /// The name is kept as FlySyle on both the property and the wire Name. The wire Name only
    /// matters to name-based tooling, since the binary encoding uses tag 4.
    /// </summary>
    private int _FlySyle;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"FlySyle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FlySyle
    {
      get { return _FlySyle; }
      set { _FlySyle = value; }
    }
    private string _AttackEffect;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"AttackEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AttackEffect
    {
      get { return _AttackEffect; }
      set { _AttackEffect = value; }
    }
    private string _HittingEffect;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"HittingEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HittingEffect
    {
      get { return _HittingEffect; }
      set { _HittingEffect = value; }
    }
    private string _Des;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Des
    {
      get { return _Des; }
      set { _Des = value; }
    }
    /// <summary>
    /// Same extension storage as in Skill: unknown tags read into a SkillBase are kept here so that
    /// they can be written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Keyed by a string rather than an int. The record pairs Key with a Path, an int Type, an int
  /// Version and a description, all required scalars under tags 1 to 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillEffecSourceList")]
  public class SkillEffecSourceList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The string Key is tag 1. Because it is length-delimited, its wire key is (1&lt;&lt;3)|2 =
    /// 0x0A, unlike the 0x08 used by the int IDs in the other records.
    /// </summary>
    private string _Key;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Key
    {
      get { return _Key; }
      set { _Key = value; }
    }
    private string _Path;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Path", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Path
    {
      get { return _Path; }
      set { _Path = value; }
    }
    private int _Type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    /// <summary>
    /// Plain required int with varint encoding. This class does not compare or check the value; any
    /// meaning given to it lies with whoever reads the record.
    /// </summary>
    private int _Version;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Version
    {
      get { return _Version; }
      set { _Version = value; }
    }
    private string _Des;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Des
    {
      get { return _Des; }
      set { _Des = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Record indexed by ElementID with two int type levels, display and effect strings, and two
  /// ordering ints. Every member is a required scalar, so all twelve tags are written for each
  /// instance, even fields that are 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillElement")]
  public class SkillElement : global::ProtoBuf.IExtensible
  {
    private int _ElementID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ElementID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ElementID
    {
      get { return _ElementID; }
      set { _ElementID = value; }
    }
    private int _BigType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"BigType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BigType
    {
      get { return _BigType; }
      set { _BigType = value; }
    }
    private int _SmallType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SmallType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SmallType
    {
      get { return _SmallType; }
      set { _SmallType = value; }
    }
    private string _SilkBagShow;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SilkBagShow", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SilkBagShow
    {
      get { return _SilkBagShow; }
      set { _SilkBagShow = value; }
    }
    /// <summary>
    /// Same name and varint encoding as SkillBase.FlySyle, but here it sits at tag 5, so the two
    /// classes do not share a tag layout and a SkillBase stream cannot be read as a SkillElement.
    /// </summary>
    private int _FlySyle;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"FlySyle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FlySyle
    {
      get { return _FlySyle; }
      set { _FlySyle = value; }
    }
    /// <summary>
    /// FlyOrder is only stored. No comparison or sorting on it happens in this class.
    /// </summary>
    private int _FlyOrder;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"FlyOrder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FlyOrder
    {
      get { return _FlyOrder; }
      set { _FlyOrder = value; }
    }
    private string _BuffName;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"BuffName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string BuffName
    {
      get { return _BuffName; }
      set { _BuffName = value; }
    }
    private string _ActionEffect;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"ActionEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ActionEffect
    {
      get { return _ActionEffect; }
      set { _ActionEffect = value; }
    }
    private string _BuffEffect;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"BuffEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string BuffEffect
    {
      get { return _BuffEffect; }
      set { _BuffEffect = value; }
    }
    private string _HittingEffect;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"HittingEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HittingEffect
    {
      get { return _HittingEffect; }
      set { _HittingEffect = value; }
    }
    private string _BuffIcon;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"BuffIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string BuffIcon
    {
      get { return _BuffIcon; }
      set { _BuffIcon = value; }
    }
    private int _BuffLocation;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"BuffLocation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BuffLocation
    {
      get { return _BuffLocation; }
      set { _BuffLocation = value; }
    }
    /// <summary>
    /// Unknown-tag storage for SkillElement, created lazily in the same way as in the other
    /// records.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Gift record with an ID, an opening level, two repeated int lists and display strings. The
  /// scalars are required; the lists can be empty and then write no bytes at all.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillGift")]
  public class SkillGift : global::ProtoBuf.IExtensible
  {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _GiftOpenLv;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"GiftOpenLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GiftOpenLv
    {
      get { return _GiftOpenLv; }
      set { _GiftOpenLv = value; }
    }
    /// <summary>
    /// Unpacked repeated ints under tag 3 with the read-only, append-on-read behavior. Duplicate
    /// values are kept as given, since the list does nothing to remove them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _SkillOpen = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"SkillOpen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> SkillOpen
    {
      get { return _SkillOpen; }
    }

    /// <summary>
    /// Holds its own entries under tag 4. Neither this class nor SkillOpen keeps the two lists the
    /// same length or in any shared order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _SkillReset = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"SkillReset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> SkillReset
    {
      get { return _SkillReset; }
    }

    private string _Icon;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Icon
    {
      get { return _Icon; }
      set { _Icon = value; }
    }
    private string _Name;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Smallest record: two required ints, so an instance with ID 1 and Point 0 still writes both
  /// fields as 0x08 0x01 0x10 0x00.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillPoint")]
  public class SkillPoint : global::ProtoBuf.IExtensible
  {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _Point;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Point
    {
      get { return _Point; }
      set { _Point = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sound record keyed by a string ID, with two repeated lists and a description. The lists are
  /// kept apart, so matching a SoundID entry to a Delay entry by index depends on the data that was
  /// written, not on this class.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillSound")]
  public class SkillSound : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Unlike most records here, ID is a string. A new instance has null until it is set or read.
    /// </summary>
    private string _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// Unpacked varint list under tag 2. Each entry is written with its own 0x10 key.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _SoundID = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"SoundID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> SoundID
    {
      get { return _SoundID; }
    }

    /// <summary>
    /// FixedSize writes each float as four little-endian bytes with wire type 5 under key
    /// (3&lt;&lt;3)|5 = 0x1D. A list of two delays therefore takes ten bytes whatever the values
    /// are.
    /// </summary>
    private readonly global::System.Collections.Generic.List<float> _Delay = new global::System.Collections.Generic.List<float>();
    [global::ProtoBuf.ProtoMember(3, Name=@"Delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<float> Delay
    {
      get { return _Delay; }
    }

    private string _Des;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Des
    {
      get { return _Des; }
      set { _Des = value; }
    }
    /// <summary>
    /// Unknown-tag storage for SkillSound, behaving the same way as in the other records.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Tree-node record: required ints for identity, sex, gift, position, skill type and a single
  /// preceding position, followed by four repeated lists. The lists may be empty, and reading into
  /// an existing node appends to them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillTree")]
  public class SkillTree : global::ProtoBuf.IExtensible
  {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _Sex;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Sex
    {
      get { return _Sex; }
      set { _Sex = value; }
    }
    private int _Gift;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Gift", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gift
    {
      get { return _Gift; }
      set { _Gift = value; }
    }
    private int _PositionID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"PositionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PositionID
    {
      get { return _PositionID; }
      set { _PositionID = value; }
    }
    private int _SkillType;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"SkillType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SkillType
    {
      get { return _SkillType; }
      set { _SkillType = value; }
    }
    /// <summary>
    /// Single required int, so each node names one PrePositionID value while PostPositionID below
    /// can hold any number. This class does not check that the two sides refer to each other.
    /// </summary>
    private int _PrePositionID;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"PrePositionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PrePositionID
    {
      get { return _PrePositionID; }
      set { _PrePositionID = value; }
    }
    /// <summary>
    /// Unpacked repeated ints under tag 7. An empty list writes nothing and reads back as empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _PostPositionID = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(7, Name=@"PostPositionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> PostPositionID
    {
      get { return _PostPositionID; }
    }

    /// <summary>
    /// List of IDCount items under tag 8, written in list order, and read by appending decoded
    /// items to this existing list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _SkillId = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(8, Name=@"SkillId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> SkillId
    {
      get { return _SkillId; }
    }

    /// <summary>
    /// Second IDCount list under tag 9. This class does not tie its entries to SkillId by index or
    /// count.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _SkillLvLimit = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(9, Name=@"SkillLvLimit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> SkillLvLimit
    {
      get { return _SkillLvLimit; }
    }

    /// <summary>
    /// Repeated int costs under tag 10, unpacked. Negative entries would each take ten bytes on the
    /// wire under TwosComplement.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _CostPoint = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(10, Name=@"CostPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> CostPoint
    {
      get { return _CostPoint; }
    }

    /// <summary>
    /// Unknown-tag storage for SkillTree, created only on demand through GetExtensionObject.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
