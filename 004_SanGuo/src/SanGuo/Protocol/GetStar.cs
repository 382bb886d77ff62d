/*
 * Declares the data contracts for the GetStar, rank, battle report, league chat and snow question
 * messages. Each is a class whose public properties carry OneBuf attributes giving the member a
 * field number, a wire name and a data format. The classes hold no logic. Scalar properties are
 * get/set wrappers over private fields, each initialised to the value its DefaultValue attribute
 * declares. Repeated members are read-only lists created with the object. Some messages nest
 * others: NGAckGetStarFightLog holds TFightLog entries and NGAckGetStarRank holds TGetStarRank
 * entries. Every class implements IExtensible the same way, through one extension field that
 * starts null.
 */
namespace SanGuo.Protocol {
  /// <summary>
  /// Two unsigned counters plus three repeated sections. A new instance has both counters at 0 and
  /// all three lists empty, so an unset counter and one set to 0 hold the same value.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGetStarBaseInfo")]
  public class NGAckGetStarBaseInfo : global::OneBuf.IExtensible {
    /// <summary>
    /// The initial 0 must match the DefaultValue attribute two lines down. The initializer and the
    /// attribute each state the default on their own, so changing only one leaves the declared
    /// default and the real starting value out of step.
    /// </summary>
    private uint _unCurLayer = (uint)0;
    /// <summary>
    /// Field number 1 ties this property to its encoded field, not its position or property name.
    /// Renumbering changes which field it maps to. This line writes ProtoMember where later lines
    /// write ProtoMemberAttribute; C# resolves both to the same attribute class.
    /// </summary>
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unCurLayer", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unCurLayer {
      // Plain pass-through getter. No range check is made on reads or writes, so any uint value is
      // accepted.
      get { return _unCurLayer; }
      set { _unCurLayer = value; }
    }
    /// <summary>
    /// Backing field for field 2, another optional counter. As a uint it spans 0 to 4294967295, so
    /// a negative count cannot be stored; subtracting past zero in unchecked code wraps, for
    /// example 0u - 1 becomes 4294967295.
    /// </summary>
    private uint _unRemainSweetCount = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"unRemainSweetCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unRemainSweetCount {
      get { return _unRemainSweetCount; }
      set { _unRemainSweetCount = value; }
    }
    /// <summary>
    /// Readonly and built with the object, so vecMonster is never null. The property has no setter,
    /// so callers fill the existing list with Add or AddRange rather than assigning a new one.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TCurMonsterList> _vecMonster = new global::System.Collections.Generic.List<TCurMonsterList>();
    /// <summary>
    /// Repeated field 3 carries neither IsRequired nor a DefaultValue attribute, unlike the
    /// scalars. Its starting state is simply the empty list created on the field.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(3, Name=@"vecMonster", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TCurMonsterList> vecMonster {
      get { return _vecMonster; }
    }
    
    /// <summary>
    /// Same pattern as vecMonster: a readonly list at field 4 that starts empty, is never null and
    /// is changed only through its own methods.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TGiftList> _vecGift = new global::System.Collections.Generic.List<TGiftList>();
    [global::OneBuf.ProtoMemberAttribute(4, Name=@"vecGift", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TGiftList> vecGift {
      get { return _vecGift; }
    }
    
    /// <summary>
    /// Field 5, the third repeated section. Entries keep the order they were added in, since List
    /// preserves insertion order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TGetStarHeroList> _vecHeros = new global::System.Collections.Generic.List<TGetStarHeroList>();
    [global::OneBuf.ProtoMemberAttribute(5, Name=@"vecHeros", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TGetStarHeroList> vecHeros {
      get { return _vecHeros; }
    }
    
    /// <summary>
    /// Starts null and is passed by ref to Extensible.GetExtensionObject. Because the helper
    /// receives a ref, whatever it assigns is stored back in this field and seen on later calls for
    /// the same instance.
    /// </summary>
    private global::OneBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it can be called only through an IExtensible
    /// reference, not directly on the class. createIfMissing is forwarded unchanged to the shared
    /// helper.
    /// </summary>
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Declares no members beyond the extension slot, so two instances differ only in any extension
  /// data attached to them.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqGetStarSweet")]
  public class NGReqGetStarSweet : global::OneBuf.IExtensible {
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Keeps two IdCount lists apart at field numbers 1 and 2. Both start empty, and either may stay
  /// empty while the other has entries.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGetStarSweet")]
  public class NGAckGetStarSweet : global::OneBuf.IExtensible {
    /// <summary>
    /// Readonly list for field 1, never null. Callers add IdCount entries to it rather than
    /// replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IdCount> _vecCommonGiftList = new global::System.Collections.Generic.List<IdCount>();
    [global::OneBuf.ProtoMemberAttribute(1, Name=@"vecCommonGiftList", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IdCount> vecCommonGiftList {
      get { return _vecCommonGiftList; }
    }
    
    /// <summary>
    /// Field 2 uses the same element type as field 1. Only the field number and name separate the
    /// two lists, so adding to the wrong property silently moves entries between them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IdCount> _vecVipGiftList = new global::System.Collections.Generic.List<IdCount>();
    [global::OneBuf.ProtoMemberAttribute(2, Name=@"vecVipGiftList", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IdCount> vecVipGiftList {
      get { return _vecVipGiftList; }
    }
    
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries no fields, like NGReqGetStarSweet; the message is identified by its contract name
  /// alone.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqGetStarReset")]
  public class NGReqGetStarReset : global::OneBuf.IExtensible {
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Also empty apart from the extension slot, so a new instance and a received one hold nothing to
  /// compare beyond extensions.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGetStarReset")]
  public class NGAckGetStarReset : global::OneBuf.IExtensible {
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Single optional unLayer at field 1. It defaults to 0, which is indistinguishable here from an
  /// explicitly chosen layer 0.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqGetStarGift")]
  public class NGReqGetStarGift : global::OneBuf.IExtensible {
    /// <summary>
    /// Backing field initialised to 0, matching the DefaultValue attribute that follows.
    /// </summary>
    private uint _unLayer = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"unLayer", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unLayer {
      get { return _unLayer; }
      set { _unLayer = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Declares the same unLayer field at the same number 1 as NGReqGetStarGift, so the value can be
  /// copied straight across between the two.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGetStarGift")]
  public class NGAckGetStarGift : global::OneBuf.IExtensible {
    private uint _unLayer = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"unLayer", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unLayer {
      get { return _unLayer; }
      set { _unLayer = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three uint scalars at fields 1 to 3 plus a uint list at field 4. All four start at 0 or empty.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqGetStarFight")]
  public class NGReqGetStarFight : global::OneBuf.IExtensible {
    private uint _unLayer = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"unLayer", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unLayer {
      get { return _unLayer; }
      set { _unLayer = value; }
    }
    /// <summary>
    /// Field 2, initialised to 0 like every scalar in this class.
    /// </summary>
    private uint _unMonsterID = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"unMonsterID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unMonsterID {
      get { return _unMonsterID; }
      set { _unMonsterID = value; }
    }
    /// <summary>
    /// Field 3, again 0 by default. The class does not relate this value to unLayer or unMonsterID.
    /// </summary>
    private uint _unGiftID = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"unGiftID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unGiftID {
      get { return _unGiftID; }
      set { _unGiftID = value; }
    }
    /// <summary>
    /// Repeated uint field 4 using TwosComplement like the scalars. It is never null, keeps
    /// insertion order, accepts duplicate values and may be sent empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _Form = new global::System.Collections.Generic.List<uint>();
    [global::OneBuf.ProtoMemberAttribute(4, Name=@"Form", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> Form {
      get { return _Form; }
    }
    
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Repeats unLayer and unMonsterID at numbers 1 and 2, as in NGReqGetStarFight, and adds a raw
  /// byte payload at field 3.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGetStarFight")]
  public class NGAckGetStarFight : global::OneBuf.IExtensible {
    private uint _unLayer = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"unLayer", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unLayer {
      get { return _unLayer; }
      set { _unLayer = value; }
    }
    private uint _unMonsterID = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"unMonsterID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unMonsterID {
      get { return _unMonsterID; }
      set { _unMonsterID = value; }
    }
    /// <summary>
    /// fightbuf starts null rather than as an empty array, so readers must null-check before using
    /// Length. The setter stores the caller's array reference, so later changes to that array show
    /// through this property.
    /// </summary>
    private byte[] _fightbuf = null;
    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"fightbuf", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] fightbuf {
      get { return _fightbuf; }
      set { _fightbuf = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Single optional unLayer at field 1, default 0.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqGetStarFightLog")]
  public class NGReqGetStarFightLog : global::OneBuf.IExtensible {
    private uint _unLayer = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"unLayer", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unLayer {
      get { return _unLayer; }
      set { _unLayer = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One entry of NGAckGetStarFightLog.vecFihtLogList: five uint fields and one string at field
  /// numbers 1 to 6.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"TFightLog")]
  public class TFightLog : global::OneBuf.IExtensible {
    private uint _unLayer = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"unLayer", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unLayer {
      get { return _unLayer; }
      set { _unLayer = value; }
    }
    /// <summary>
    /// Field 2, default 0.
    /// </summary>
    private uint _unMonster = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"unMonster", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unMonster {
      get { return _unMonster; }
      set { _unMonster = value; }
    }
    /// <summary>
    /// Field 3, default 0. No check here limits it to any set of values.
    /// </summary>
    private uint _unType = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"unType", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unType {
      get { return _unType; }
      set { _unType = value; }
    }
    /// <summary>
    /// Field 4 stands beside unType. Nothing in the class links the two, so any pairing between
    /// them comes from the code that fills them.
    /// </summary>
    private uint _unTypeValue = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"unTypeValue", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unTypeValue {
      get { return _unTypeValue; }
      set { _unTypeValue = value; }
    }
    /// <summary>
    /// Field 5, default 0.
    /// </summary>
    private uint _unID = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"unID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unID {
      get { return _unID; }
      set { _unID = value; }
    }
    /// <summary>
    /// Starts as an empty string rather than null, matching DefaultValue(""). The setter assigns
    /// whatever it receives, null included, so the initializer does not rule out null later.
    /// </summary>
    private string _szName = "";
    /// <summary>
    /// The only string member in the file. It uses DataFormat.Default because TwosComplement
    /// applies to the numeric fields.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"szName", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szName {
      get { return _szName; }
      set { _szName = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs one unLayer at field 1 with a list of TFightLog entries at field 2.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGetStarFightLog")]
  public class NGAckGetStarFightLog : global::OneBuf.IExtensible {
    private uint _unLayer = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"unLayer", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unLayer {
      get { return _unLayer; }
      set { _unLayer = value; }
    }
    /// <summary>
    /// Never-null list of TFightLog. The property name is used exactly as spelled, and that
    /// spelling also appears in the attribute's Name.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TFightLog> _vecFihtLogList = new global::System.Collections.Generic.List<TFightLog>();
    [global::OneBuf.ProtoMemberAttribute(2, Name=@"vecFihtLogList", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TFightLog> vecFihtLogList {
      get { return _vecFihtLogList; }
    }
    
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries layer and monster ids plus a length at field 3 and a byte payload at field 4.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqGetStarCommitFight")]
  public class NGReqGetStarCommitFight : global::OneBuf.IExtensible {
    private uint _unLayer = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"unLayer", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unLayer {
      get { return _unLayer; }
      set { _unLayer = value; }
    }
    /// <summary>
    /// Field 2, default 0, declared at the same number as in NGReqGetStarFight.
    /// </summary>
    private uint _unMonsterID = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"unMonsterID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unMonsterID {
      get { return _unMonsterID; }
      set { _unMonsterID = value; }
    }
    /// <summary>
    /// ushort limits bufLen to 0 to 65535. Storing a larger int needs an explicit cast that wraps
    /// in unchecked code, for example (ushort)70000 gives 4464. Nothing in the class keeps bufLen
    /// equal to fightbuf.Length.
    /// </summary>
    private ushort _bufLen = (ushort)0;
    /// <summary>
    /// default(ushort) is 0, the same value as the initializer. It is written differently from the
    /// (uint)0 form used elsewhere.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"bufLen", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort bufLen {
      get { return _bufLen; }
      set { _bufLen = value; }
    }
    /// <summary>
    /// Null until set, so a sender that sets only bufLen leaves fightbuf null while bufLen may be
    /// non-zero.
    /// </summary>
    private byte[] _fightbuf = null;
    [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"fightbuf", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] fightbuf {
      get { return _fightbuf; }
      set { _fightbuf = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Repeats unLayer and unMonsterID at numbers 1 and 2, as in NGReqGetStarCommitFight, with no
  /// payload.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGetStarCommitFight")]
  public class NGAckGetStarCommitFight : global::OneBuf.IExtensible {
    private uint _unLayer = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"unLayer", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unLayer {
      get { return _unLayer; }
      set { _unLayer = value; }
    }
    /// <summary>
    /// Field 2, default 0.
    /// </summary>
    private uint _unMonsterID = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"unMonsterID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unMonsterID {
      get { return _unMonsterID; }
      set { _unMonsterID = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One element of NGAckGetStarRank.starrankList, holding three uint values at fields 1 to 3.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"TGetStarRank")]
  public class TGetStarRank : global::OneBuf.IExtensible {
    private uint _uid = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint uid {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Unsigned, so the score cannot go negative; subtracting below zero in unchecked code wraps to
    /// a large value.
    /// </summary>
    private uint _score = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"score", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint score {
      get { return _score; }
      set { _score = value; }
    }
    /// <summary>
    /// Stored as given. The class does not check that ranks in a list are unique or in order.
    /// </summary>
    private uint _rank = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"rank", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint rank {
      get { return _rank; }
      set { _rank = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Single optional pageindex at field 1. 0 is both the default and a valid value, so an unset
  /// index and page 0 look the same.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqGetStarRank")]
  public class NGReqGetStarRank : global::OneBuf.IExtensible {
    private uint _pageindex = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"pageindex", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint pageindex {
      get { return _pageindex; }
      set { _pageindex = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Returns a pageindex, a maxcount and a list of TGetStarRank entries at fields 1 to 3.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGetStarRank")]
  public class NGAckGetStarRank : global::OneBuf.IExtensible {
    private uint _pageindex = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"pageindex", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint pageindex {
      get { return _pageindex; }
      set { _pageindex = value; }
    }
    /// <summary>
    /// A separate stored number. The class never compares it with starrankList.Count, so the two
    /// can differ.
    /// </summary>
    private uint _maxcount = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"maxcount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint maxcount {
      get { return _maxcount; }
      set { _maxcount = value; }
    }
    /// <summary>
    /// Never-null list; an empty list is a valid state for this message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TGetStarRank> _starrankList = new global::System.Collections.Generic.List<TGetStarRank>();
    [global::OneBuf.ProtoMemberAttribute(3, Name=@"starrankList", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TGetStarRank> starrankList {
      get { return _starrankList; }
    }
    
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Four uint scalars at fields 1 to 4, all defaulting to 0.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqGetStarBattleReport")]
  public class NGReqGetStarBattleReport : global::OneBuf.IExtensible {
    private uint _unLayer = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"unLayer", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unLayer {
      get { return _unLayer; }
      set { _unLayer = value; }
    }
    private uint _unMonsterID = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"unMonsterID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unMonsterID {
      get { return _unMonsterID; }
      set { _unMonsterID = value; }
    }
    /// <summary>
    /// Field 3, default 0, with no restriction on its values here.
    /// </summary>
    private uint _unType = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"unType", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unType {
      get { return _unType; }
      set { _unType = value; }
    }
    /// <summary>
    /// Field 4, default 0. It shares its name and number with the same field in
    /// NGAckGetStarBattleReport.
    /// </summary>
    private uint _uid = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same four fields at the same numbers as NGReqGetStarBattleReport, plus a byte payload at field
  /// 5, so the first four can be copied across one by one.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGetStarBattleReport")]
  public class NGAckGetStarBattleReport : global::OneBuf.IExtensible {
    private uint _unLayer = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"unLayer", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unLayer {
      get { return _unLayer; }
      set { _unLayer = value; }
    }
    private uint _unMonsterID = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"unMonsterID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unMonsterID {
      get { return _unMonsterID; }
      set { _unMonsterID = value; }
    }
    private uint _unType = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"unType", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint unType {
      get { return _unType; }
      set { _unType = value; }
    }
    private uint _uid = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint uid {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Null until set, unlike the lists in this file. Consumers must handle a null buf as well as
    /// an empty array.
    /// </summary>
    private byte[] _buf = null;
    [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"buf", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] buf {
      get { return _buf; }
      set { _buf = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds a single repeated field of TChatPrivateMsg at number 1. It is never null and may be
  /// empty.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckLeagueChatLog")]
  public class NGAckLeagueChatLog : global::OneBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<TChatPrivateMsg> _msg = new global::System.Collections.Generic.List<TChatPrivateMsg>();
    [global::OneBuf.ProtoMemberAttribute(1, Name=@"msg", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TChatPrivateMsg> msg {
      get { return _msg; }
    }
    
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Five uint scalars at fields 1 to 5 plus a uint list at field 6.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckSnowBaseInfo")]
  public class NGAckSnowBaseInfo : global::OneBuf.IExtensible {
    private uint _status = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"status", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint status {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Field 2, default 0. Nothing in the class checks it against the ques list.
    /// </summary>
    private uint _curquestid = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"curquestid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint curquestid {
      get { return _curquestid; }
      set { _curquestid = value; }
    }
    private uint _curscore = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"curscore", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint curscore {
      get { return _curscore; }
      set { _curscore = value; }
    }
    /// <summary>
    /// Stored as a plain uint. The class neither decrements it nor interprets its unit.
    /// </summary>
    private uint _curremaintime = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"curremaintime", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint curremaintime {
      get { return _curremaintime; }
      set { _curremaintime = value; }
    }
    /// <summary>
    /// Field 5 with its name used as spelled, default 0.
    /// </summary>
    private uint _curquesstatus = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"curquesstatus", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint curquesstatus {
      get { return _curquesstatus; }
      set { _curquesstatus = value; }
    }
    /// <summary>
    /// Repeated uint field 6, never null. It may hold duplicates and keeps insertion order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _ques = new global::System.Collections.Generic.List<uint>();
    [global::OneBuf.ProtoMemberAttribute(6, Name=@"ques", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> ques {
      get { return _ques; }
    }
    
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Single optional questionid at field 1, default 0.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqSnowStartQuestion")]
  public class NGReqSnowStartQuestion : global::OneBuf.IExtensible {
    private uint _questionid = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"questionid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint questionid {
      get { return _questionid; }
      set { _questionid = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Declares the same questionid at number 1 as NGReqSnowStartQuestion, under its own contract
  /// name NGTAckSnowStartQuestion.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTAckSnowStartQuestion")]
  public class NGTAckSnowStartQuestion : global::OneBuf.IExtensible {
    private uint _questionid = (uint)0;
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"questionid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint questionid {
      get { return _questionid; }
      set { _questionid = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
