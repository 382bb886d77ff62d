/*
 * Defines the serializable record shapes for battle, task, spot, grain, mine and office-rank data,
 * each a protobuf-net contract made of int and string scalars plus lists of IDCount or int. Every
 * class follows the same pattern: a private backing field per member, a property whose ProtoMember
 * tag fixes its position on the wire, and an extension slot that keeps fields the contract does
 * not know. Scalars are settable, while list properties expose a single readonly list that callers
 * and the deserializer fill in place. Because each class is partial, other parts of the program
 * can add members, but they must not reuse any tag shown here.
 */
namespace SanGuo.DB {
  [System.Serializable]
  [ProtoBuf.ProtoContract(Name = @"CampBattleKillAward")]
  public partial class CampBattleKillAward : ProtoBuf.IExtensible {
    /// <summary>
    /// Backing field for Num; a fresh instance holds 0 until a setter or the deserializer writes
    /// it.
    /// </summary>
    private int _Num;
    
    /// <summary>
    /// Tag 1 with TwosComplement is a varint field, so its key byte is (1 &lt;&lt; 3) | 0 = 0x08.
    /// IsRequired makes protobuf-net write it even when the value is 0 (bytes 08 00), where an
    /// optional int would be skipped. A negative Num costs ten bytes in this format.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int Num {
      get { return _Num; }
      set { _Num = value; }
    }
    /// <summary>
    /// The list is created once and is never replaced, because there is no setter. Deserializing
    /// into an existing object appends to it, so reading twice into the same instance doubles its
    /// entries.
    /// </summary>
    private readonly System.Collections.Generic.List<IDCount> _Award = new System.Collections.Generic.List<IDCount>();
    
    /// <summary>
    /// Repeated field with no IsRequired, so an empty list writes nothing. Each item is written
    /// under key (2 &lt;&lt; 3) | 2 = 0x12 with a length prefix.
    /// </summary>
    [ProtoBuf.ProtoMember(2, Name = @"Award", DataFormat = ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<IDCount> Award {
      get { return _Award; }
    }
    /// <summary>
    /// Starts as null and is filled lazily by protobuf-net when the reader meets a tag this
    /// contract does not declare. Those bytes are written back out on the next serialize, so
    /// unknown data survives a round trip.
    /// </summary>
    ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Explicit IExtensible implementation that hands the field by ref to the library helper. With
    /// createIfMissing false it can return null when no unknown fields were read. With true it
    /// creates and stores the extension in extensionObject.
    /// </summary>
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [System.Serializable]
  [ProtoBuf.ProtoContract(Name = @"CampBattlePersonalTask")]
  public partial class CampBattlePersonalTask : ProtoBuf.IExtensible {
    /// <summary>
    /// Five scalar fields, tags 1 to 5, all marked required. The Reward list follows as tag 6.
    /// </summary>
    private int _ID;
    private string _TaskName;
    private int _TaskType;
    private int _Value1;
    private int _Value2;
    
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    
    /// <summary>
    /// DataFormat.Default for a string means a length-prefixed UTF-8 field (wire type 2). Its key
    /// is (2 &lt;&lt; 3) | 2 = 0x12.
    /// </summary>
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"TaskName", DataFormat = ProtoBuf.DataFormat.Default)]
    public string TaskName {
      get { return _TaskName; }
      set { _TaskName = value; }
    }
    
    [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"TaskType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int TaskType {
      get { return _TaskType; }
      set { _TaskType = value; }
    }
    
    /// <summary>
    /// Value1 and Value2 are plain ints with no range checks here; any meaning or limits come from
    /// whatever reads them.
    /// </summary>
    [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Value1", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int Value1 {
      get { return _Value1; }
      set { _Value1 = value; }
    }
    
    [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Value2", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int Value2 {
      get { return _Value2; }
      set { _Value2 = value; }
    }
    private readonly System.Collections.Generic.List<IDCount> _Reward = new System.Collections.Generic.List<IDCount>();
    
    /// <summary>
    /// Reward is tag 6 in this class but tag 7 in CampBattleTask, because that class inserts
    /// TaskDes at tag 2. Member lists that look alike must not be copied across with their tags.
    /// </summary>
    [ProtoBuf.ProtoMember(6, Name = @"Reward", DataFormat = ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<IDCount> Reward {
      get { return _Reward; }
    }
    ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [System.Serializable]
  [ProtoBuf.ProtoContract(Name = @"CampBattleSlot")]
  public partial class CampBattleSlot : ProtoBuf.IExtensible {
    /// <summary>
    /// Three required varint ints with tags 1 to 3; the class has no lists.
    /// </summary>
    private int _ID;
    private int _UnlockLevel;
    private int _UnlockVip;
    
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"UnlockLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int UnlockLevel {
      get { return _UnlockLevel; }
      set { _UnlockLevel = value; }
    }
    
    [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"UnlockVip", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int UnlockVip {
      get { return _UnlockVip; }
      set { _UnlockVip = value; }
    }
    ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [System.Serializable]
  [ProtoBuf.ProtoContract(Name = @"CampBattleSpot")]
  public partial class CampBattleSpot : ProtoBuf.IExtensible {
    /// <summary>
    /// Three of the five members are strings, which are written length-prefixed, while ID and
    /// InitialCountry are varints.
    /// </summary>
    private int _ID;
    private string _CityName;
    private string _CityNameLang;
    private int _InitialCountry;
    private string _CityIcon;
    
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    
    /// <summary>
    /// Since the wire identifies members only by tag number, renaming CityName or its Name
    /// attribute does not change the binary data. Changing the tag 2 would break data written
    /// earlier.
    /// </summary>
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"CityName", DataFormat = ProtoBuf.DataFormat.Default)]
    public string CityName {
      get { return _CityName; }
      set { _CityName = value; }
    }
    
    [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"CityNameLang", DataFormat = ProtoBuf.DataFormat.Default)]
    public string CityNameLang {
      get { return _CityNameLang; }
      set { _CityNameLang = value; }
    }
    
    [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"InitialCountry", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int InitialCountry {
      get { return _InitialCountry; }
      set { _InitialCountry = value; }
    }
    
    [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"CityIcon", DataFormat = ProtoBuf.DataFormat.Default)]
    public string CityIcon {
      get { return _CityIcon; }
      set { _CityIcon = value; }
    }
    ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [System.Serializable]
  [ProtoBuf.ProtoContract(Name = @"CampBattleSpotLine")]
  public partial class CampBattleSpotLine : ProtoBuf.IExtensible {
    private int _ID;
    /// <summary>
    /// Only the ID scalar plus this readonly list, which is tag 2 and empty until items are added
    /// or deserialized into it.
    /// </summary>
    private readonly System.Collections.Generic.List<IDCount> _LineSpot = new System.Collections.Generic.List<IDCount>();
    
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    
    [ProtoBuf.ProtoMember(2, Name = @"LineSpot", DataFormat = ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<IDCount> LineSpot {
      get { return _LineSpot; }
    }
    ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [System.Serializable]
  [ProtoBuf.ProtoContract(Name = @"CampBattleTask")]
  public partial class CampBattleTask : ProtoBuf.IExtensible {
    /// <summary>
    /// Same shape as CampBattlePersonalTask except for TaskDes. That extra member pushes TaskType,
    /// Value1, Value2 and Reward one tag later, to 4, 5, 6 and 7.
    /// </summary>
    private int _ID;
    private string _TaskName;
    private string _TaskDes;
    private int _TaskType;
    private int _Value1;
    private int _Value2;
    
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"TaskName", DataFormat = ProtoBuf.DataFormat.Default)]
    public string TaskName {
      get { return _TaskName; }
      set { _TaskName = value; }
    }
    
    /// <summary>
    /// Required string at tag 3; serialized data written for CampBattlePersonalTask cannot be read
    /// with this class, because tag 3 there is an int.
    /// </summary>
    [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"TaskDes", DataFormat = ProtoBuf.DataFormat.Default)]
    public string TaskDes {
      get { return _TaskDes; }
      set { _TaskDes = value; }
    }
    
    [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"TaskType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int TaskType {
      get { return _TaskType; }
      set { _TaskType = value; }
    }
    
    [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Value1", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int Value1 {
      get { return _Value1; }
      set { _Value1 = value; }
    }
    
    [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"Value2", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int Value2 {
      get { return _Value2; }
      set { _Value2 = value; }
    }
    /// <summary>
    /// Declared after the scalar properties, but what counts is its tag 7, which keeps it last on
    /// the wire.
    /// </summary>
    private readonly System.Collections.Generic.List<IDCount> _Reward = new System.Collections.Generic.List<IDCount>();
    
    [ProtoBuf.ProtoMember(7, Name = @"Reward", DataFormat = ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<IDCount> Reward {
      get { return _Reward; }
    }
    ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [System.Serializable]
  [ProtoBuf.ProtoContract(Name = @"CampBattleTaskOpen")]
  public partial class CampBattleTaskOpen : ProtoBuf.IExtensible {
    /// <summary>
    /// OpenTime is declared first among the fields but its property comes last in the class. Its
    /// tag 1 is what puts it first in serialized output.
    /// </summary>
    private int _OpenTime;
    /// <summary>
    /// The Type, Open and Close lists are separate, and nothing in this class keeps their lengths
    /// equal or ties their positions to one another.
    /// </summary>
    private readonly System.Collections.Generic.List<int> _Type = new System.Collections.Generic.List<int>();
    
    /// <summary>
    /// Repeated int with no IsPacked, so each element gets its own key and varint. For example, [3,
    /// 5] is written as 10 03 10 05 (key (2 &lt;&lt; 3) | 0 = 0x10).
    /// </summary>
    [ProtoBuf.ProtoMember(2, Name = @"Type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public System.Collections.Generic.List<int> Type {
      get { return _Type; }
    }
    private readonly System.Collections.Generic.List<int> _Open = new System.Collections.Generic.List<int>();
    
    /// <summary>
    /// Tag 3 list; an empty list writes no bytes at all, so a reader cannot tell an empty list from
    /// an absent one.
    /// </summary>
    [ProtoBuf.ProtoMember(3, Name = @"Open", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public System.Collections.Generic.List<int> Open {
      get { return _Open; }
    }
    private readonly System.Collections.Generic.List<int> _Close = new System.Collections.Generic.List<int>();
    
    /// <summary>
    /// Tag 4, same unpacked varint encoding as Type and Open, with key (4 &lt;&lt; 3) | 0 = 0x20
    /// per element.
    /// </summary>
    [ProtoBuf.ProtoMember(4, Name = @"Close", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public System.Collections.Generic.List<int> Close {
      get { return _Close; }
    }
    
    /// <summary>
    /// Required tag 1 even though it is declared after the three lists. Declaration order has no
    /// effect on the field numbers.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"OpenTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int OpenTime {
      get { return _OpenTime; }
      set { _OpenTime = value; }
    }
    ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [System.Serializable]
  [ProtoBuf.ProtoContract(Name = @"CampBattleTaskType")]
  public partial class CampBattleTaskType : ProtoBuf.IExtensible {
    /// <summary>
    /// Members are declared out of tag order: TaskId (3) sits between ID (1) and DropId (2), and
    /// Value (4) comes last. Use the tags, not the layout, when adding a member.
    /// </summary>
    private int _ID;
    private readonly System.Collections.Generic.List<IDCount> _TaskId = new System.Collections.Generic.List<IDCount>();
    
    /// <summary>
    /// List of IDCount at tag 3, written length-delimited per item with key (3 &lt;&lt; 3) | 2 =
    /// 0x1A.
    /// </summary>
    [ProtoBuf.ProtoMember(3, Name = @"TaskId", DataFormat = ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<IDCount> TaskId {
      get { return _TaskId; }
    }
    private int _DropId;
    
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    
    /// <summary>
    /// Required varint at tag 2, so it is written even when 0.
    /// </summary>
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"DropId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int DropId {
      get { return _DropId; }
      set { _DropId = value; }
    }
    private int _Value;
    
    /// <summary>
    /// Tag 4 comes after the TaskId list's tag 3, so a new member here would take tag 5 or higher.
    /// </summary>
    [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int Value {
      get { return _Value; }
      set { _Value = value; }
    }
    ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [System.Serializable]
  [ProtoBuf.ProtoContract(Name = @"CampGrain")]
  public partial class CampGrain : ProtoBuf.IExtensible {
    /// <summary>
    /// Eight required members, tags 1 to 8, declared in tag order. GrainName is the only string.
    /// </summary>
    private int _ID;
    private string _GrainName;
    private int _GrainType;
    private int _RewardNum;
    private int _RobRewardNum;
    private int _NextGrain;
    private int _PayType;
    private int _PayNum;
    
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"GrainName", DataFormat = ProtoBuf.DataFormat.Default)]
    public string GrainName {
      get { return _GrainName; }
      set { _GrainName = value; }
    }
    
    [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"GrainType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int GrainType {
      get { return _GrainType; }
      set { _GrainType = value; }
    }
    
    [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"RewardNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int RewardNum {
      get { return _RewardNum; }
      set { _RewardNum = value; }
    }
    
    [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"RobRewardNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int RobRewardNum {
      get { return _RobRewardNum; }
      set { _RobRewardNum = value; }
    }
    
    /// <summary>
    /// NextGrain is just an int at tag 6; nothing here checks that its value matches any other
    /// record's ID.
    /// </summary>
    [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"NextGrain", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int NextGrain {
      get { return _NextGrain; }
      set { _NextGrain = value; }
    }
    
    /// <summary>
    /// PayType and PayNum are separate required ints (tags 7 and 8) with no check linking them in
    /// this class.
    /// </summary>
    [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"PayType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int PayType {
      get { return _PayType; }
      set { _PayType = value; }
    }
    
    [ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"PayNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int PayNum {
      get { return _PayNum; }
      set { _PayNum = value; }
    }
    ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [System.Serializable]
  [ProtoBuf.ProtoContract(Name = @"CampMine")]
  public partial class CampMine : ProtoBuf.IExtensible {
    /// <summary>
    /// Eight required members with tags 1 to 8, the same layout pattern as CampGrain, but with
    /// MineNum and the rob fields in place of the grain ones.
    /// </summary>
    private int _ID;
    private string _MineName;
    private int _MineNum;
    private int _PayType;
    private int _PayNum;
    private int _Produce;
    private int _RobReward;
    private int _RobExtraDiamond;
    
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"MineName", DataFormat = ProtoBuf.DataFormat.Default)]
    public string MineName {
      get { return _MineName; }
      set { _MineName = value; }
    }
    
    [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"MineNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int MineNum {
      get { return _MineNum; }
      set { _MineNum = value; }
    }
    
    [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"PayType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int PayType {
      get { return _PayType; }
      set { _PayType = value; }
    }
    
    [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"PayNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int PayNum {
      get { return _PayNum; }
      set { _PayNum = value; }
    }
    
    [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"Produce", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int Produce {
      get { return _Produce; }
      set { _Produce = value; }
    }
    
    [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"RobReward", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int RobReward {
      get { return _RobReward; }
      set { _RobReward = value; }
    }
    
    /// <summary>
    /// Required tag 8, the highest tag in CampMine, so the next free number for a new member is 9.
    /// </summary>
    [ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"RobExtraDiamond", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int RobExtraDiamond {
      get { return _RobExtraDiamond; }
      set { _RobExtraDiamond = value; }
    }
    ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [System.Serializable]
  [ProtoBuf.ProtoContract(Name = @"CampMineProduction")]
  public partial class CampMineProduction : ProtoBuf.IExtensible {
    /// <summary>
    /// Eight scalars plus one list. The Award list is declared last among the fields but carries
    /// tag 4, between PlayerLevel (3) and ScoreRate (5).
    /// </summary>
    private int _Id;
    private int _MineType;
    private int _PlayerLevel;
    private int _ScoreRate;
    private int _MaxNum;
    private int _RobedRate;
    private int _DropBox;
    private int _DropRatio;
    private readonly System.Collections.Generic.List<IDCount> _Award = new System.Collections.Generic.List<IDCount>();
    
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int Id {
      get { return _Id; }
      set { _Id = value; }
    }
    
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"MineType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int MineType {
      get { return _MineType; }
      set { _MineType = value; }
    }
    
    [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"PlayerLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int PlayerLevel {
      get { return _PlayerLevel; }
      set { _PlayerLevel = value; }
    }
    
    /// <summary>
    /// Only this member lacks IsRequired. An empty Award list adds no bytes, while all eight
    /// scalars are always written.
    /// </summary>
    [ProtoBuf.ProtoMember(4, Name = @"Award", DataFormat = ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<IDCount> Award {
      get { return _Award; }
    }
    
    [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"ScoreRate", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int ScoreRate {
      get { return _ScoreRate; }
      set { _ScoreRate = value; }
    }
    
    [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"MaxNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int MaxNum {
      get { return _MaxNum; }
      set { _MaxNum = value; }
    }
    
    [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"RobedRate", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int RobedRate {
      get { return _RobedRate; }
      set { _RobedRate = value; }
    }
    
    [ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"DropBox", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int DropBox {
      get { return _DropBox; }
      set { _DropBox = value; }
    }
    
    /// <summary>
    /// DropRatio is a plain int at tag 9; any scale, such as percent or per-mille, is decided by
    /// the code that reads it.
    /// </summary>
    [ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"DropRatio", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int DropRatio {
      get { return _DropRatio; }
      set { _DropRatio = value; }
    }
    ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [System.Serializable]
  [ProtoBuf.ProtoContract(Name = @"CampMineScore")]
  public partial class CampMineScore : ProtoBuf.IExtensible {
    /// <summary>
    /// Three required ints, tags 1 to 3. ScoreRate has the same name as CampMineProduction's tag 5
    /// member, but here it is tag 2.
    /// </summary>
    private int _ID;
    private int _ScoreRate;
    private int _WinScore;
    
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ScoreRate", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int ScoreRate {
      get { return _ScoreRate; }
      set { _ScoreRate = value; }
    }
    
    [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"WinScore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int WinScore {
      get { return _WinScore; }
      set { _WinScore = value; }
    }
    ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [System.Serializable]
  [ProtoBuf.ProtoContract(Name = @"CampMineUnlock")]
  public partial class CampMineUnlock : ProtoBuf.IExtensible {
    /// <summary>
    /// Three required int fields at tags 1 to 3, each written as a varint even when 0.
    /// </summary>
    private int _ID;
    private int _RequiredLevel;
    private int _RequiredVipLevel;
    
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RequiredLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int RequiredLevel {
      get { return _RequiredLevel; }
      set { _RequiredLevel = value; }
    }
    
    /// <summary>
    /// Tag 3 varint, key (3 &lt;&lt; 3) | 0 = 0x18; written even when 0 because it is marked
    /// required.
    /// </summary>
    [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"RequiredVipLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int RequiredVipLevel {
      get { return _RequiredVipLevel; }
      set { _RequiredVipLevel = value; }
    }
    ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [System.Serializable]
  [ProtoBuf.ProtoContract(Name = @"CampMineUpgrade")]
  public partial class CampMineUpgrade : ProtoBuf.IExtensible {
    /// <summary>
    /// Uses the property name Id rather than ID, as CampMineProduction does; the tag, not the name,
    /// is what serialized data depends on.
    /// </summary>
    private int _Id;
    private string _MineName;
    private int _LastTime;
    private int _Price;
    private int _Score;
    private int _FreeTimes;
    
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int Id {
      get { return _Id; }
      set { _Id = value; }
    }
    
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"MineName", DataFormat = ProtoBuf.DataFormat.Default)]
    public string MineName {
      get { return _MineName; }
      set { _MineName = value; }
    }
    
    /// <summary>
    /// Required varint at tag 3. Like every int here it accepts negative values, which in this
    /// format cost ten bytes on the wire.
    /// </summary>
    [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"LastTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int LastTime {
      get { return _LastTime; }
      set { _LastTime = value; }
    }
    
    [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Price", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int Price {
      get { return _Price; }
      set { _Price = value; }
    }
    
    [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Score", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int Score {
      get { return _Score; }
      set { _Score = value; }
    }
    
    /// <summary>
    /// Tag 6 is the last member of CampMineUpgrade; there are no lists, so every field is written
    /// on each serialize.
    /// </summary>
    [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"FreeTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int FreeTimes {
      get { return _FreeTimes; }
      set { _FreeTimes = value; }
    }
    ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [System.Serializable]
  [ProtoBuf.ProtoContract(Name = @"CampOfficeRank")]
  public partial class CampOfficeRank : ProtoBuf.IExtensible {
    /// <summary>
    /// The smallest record here: two required ints at tags 1 and 2. With both at 0 it serializes to
    /// four bytes, 08 00 10 00.
    /// </summary>
    private int _PersonRanking;
    private int _Office;
    
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"PersonRanking", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int PersonRanking {
      get { return _PersonRanking; }
      set { _PersonRanking = value; }
    }
    
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Office", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int Office {
      get { return _Office; }
      set { _Office = value; }
    }
    /// <summary>
    /// Has the same lazy unknown-field slot as the other classes; it stays null when every tag read
    /// belongs to the contract.
    /// </summary>
    ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Same delegation as in the other classes. Each instance keeps its own extension data, which
    /// is not shared between objects.
    /// </summary>
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
