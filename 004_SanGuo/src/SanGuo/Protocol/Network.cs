/*
 * Declares plain data contracts for the OneBuf serializer. Each class pairs private backing fields
 * with public properties marked ProtoMember, where the number is the member's tag and DataFormat
 * picks its encoding. Some classes nest others through lists: TSpecialShopping sits inside
 * NGAckSpecialShopList, TTrialsRecod inside NGAckTrials, and TTrialsAttr inside both
 * NGAckTrialsItemDetail and NGAckTrialsStoreData. No class holds logic or validation. Every scalar
 * starts at its type's default and every list starts empty and can't be replaced. Each class keeps
 * one extension slot that it hands by reference to the OneBuf helper.
 */
namespace SanGuo.Protocol
{
  /// <summary>
  /// Carries a type code, two uint counters and a list of TSpecialShopping entries under tags 1 to
  /// 4. ProtoMember binds a member to its tag, not to its property name or its position in the
  /// file, so a new member here needs tag 5 or higher.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckSpecialShopList")]
  public class NGAckSpecialShopList : global::OneBuf.IExtensible
  {
    /// <summary>
    /// Empty constructor: all initial values come from the field initializers, including the empty
    /// ShopItemList.
    /// </summary>
    public NGAckSpecialShopList() {}
    
    /// <summary>
    /// Tag 1 is unType in this class and in every other special-shop class below, and 0 is both the
    /// initial value and the declared default, so an unset type reads as 0.
    /// </summary>
    private uint _unType = default(uint);
    /// <summary>
    /// IsRequired = false together with DefaultValue marks this member as optional with default 0.
    /// The same pairing is repeated for every scalar in the file, so keep the field initializer and
    /// the DefaultValue argument equal when changing either.
    /// </summary>
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unType", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unType
    {
      get { return _unType; }
      set { _unType = value; }
    }
    /// <summary>
    /// Held as uint, so it can't be negative; in unchecked arithmetic 0 minus 1 wraps to 4294967295
    /// instead of stopping at zero.
    /// </summary>
    private uint _unRemainRereshCount = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"unRemainRereshCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unRemainRereshCount
    {
      get { return _unRemainRereshCount; }
      set { _unRemainRereshCount = value; }
    }
    /// <summary>
    /// A 32-bit unsigned value stored as given; the class does no conversion, so whatever unit the
    /// sender uses passes through unchanged.
    /// </summary>
    private uint _unRemianTimestamp = default(uint);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"unRemianTimestamp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unRemianTimestamp
    {
      get { return _unRemianTimestamp; }
      set { _unRemianTimestamp = value; }
    }
    /// <summary>
    /// Readonly and exposed without a setter, so the list is never null and callers fill it with
    /// Add or AddRange instead of assigning a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TSpecialShopping> _ShopItemList = new global::System.Collections.Generic.List<TSpecialShopping>();
    [global::OneBuf.ProtoMember(4, Name=@"ShopItemList", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TSpecialShopping> ShopItemList
    {
      get { return _ShopItemList; }
    }
    /// <summary>
    /// Extension storage for OneBuf; it starts null and is only reached through the explicit
    /// IExtensible method below.
    /// </summary>
    private global::OneBuf.IExtension extensionObject = null;
    /// <summary>
    /// Explicit interface implementation, so it is callable only through an IExtensible reference,
    /// not on the class itself. The field goes by ref so Extensible.GetExtensionObject can store an
    /// object it creates back into this instance; every class in the file repeats this pattern.
    /// </summary>
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One entry of NGAckSpecialShopList.ShopItemList: five uint members under tags 1 to 5 and no
  /// nested list, so these scalars fully describe an entry.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"TSpecialShopping")]
  public class TSpecialShopping : global::OneBuf.IExtensible
  {
    public TSpecialShopping() {}
    
    private uint _unItemID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unItemID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unItemID
    {
      get { return _unItemID; }
      set { _unItemID = value; }
    }
    /// <summary>
    /// Typed uint like nCostType and nCostNum, so none of these three can carry a negative value.
    /// </summary>
    private uint _nBuyCount = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"nBuyCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint nBuyCount
    {
      get { return _nBuyCount; }
      set { _nBuyCount = value; }
    }
    private uint _unBuyTime = default(uint);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"unBuyTime", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unBuyTime
    {
      get { return _unBuyTime; }
      set { _unBuyTime = value; }
    }
    /// <summary>
    /// nCostType and nCostNum are independent members; nothing here checks that a cost number has a
    /// matching cost type, so a reader gets whatever pair the sender set.
    /// </summary>
    private uint _nCostType = default(uint);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"nCostType", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint nCostType
    {
      get { return _nCostType; }
      set { _nCostType = value; }
    }
    private uint _nCostNum = default(uint);
    [global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"nCostNum", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint nCostNum
    {
      get { return _nCostNum; }
      set { _nCostNum = value; }
    }
    private global::OneBuf.IExtension extensionObject = null;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three uint members under tags 1 to 3: unType, unShopItemID and unBuyCount.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqSpecialShopping")]
  public class NGReqSpecialShopping : global::OneBuf.IExtensible
  {
    public NGReqSpecialShopping() {}
    
    private uint _unType = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unType", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unType
    {
      get { return _unType; }
      set { _unType = value; }
    }
    private uint _unShopItemID = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"unShopItemID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unShopItemID
    {
      get { return _unShopItemID; }
      set { _unShopItemID = value; }
    }
    private uint _unBuyCount = default(uint);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"unBuyCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unBuyCount
    {
      get { return _unBuyCount; }
      set { _unBuyCount = value; }
    }
    private global::OneBuf.IExtension extensionObject = null;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has exactly the members, types and tags of NGReqSpecialShopping, so a populated instance can
  /// be mirrored field by field into this class. They stay separate contract names, so editing one
  /// layout leaves the other as it is.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckSpecialShopping")]
  public class NGAckSpecialShopping : global::OneBuf.IExtensible
  {
    public NGAckSpecialShopping() {}
    
    private uint _unType = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unType", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unType
    {
      get { return _unType; }
      set { _unType = value; }
    }
    private uint _unShopItemID = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"unShopItemID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unShopItemID
    {
      get { return _unShopItemID; }
      set { _unShopItemID = value; }
    }
    private uint _unBuyCount = default(uint);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"unBuyCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unBuyCount
    {
      get { return _unBuyCount; }
      set { _unBuyCount = value; }
    }
    private global::OneBuf.IExtension extensionObject = null;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A single member: unType at tag 1. NGAckSpecialShopReset and GSNtySpecialShop repeat this exact
  /// layout, so their serialized members are identical and the type to read them into has to be
  /// known from outside the payload.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqSpecialShopReset")]
  public class NGReqSpecialShopReset : global::OneBuf.IExtensible
  {
    public NGReqSpecialShopReset() {}
    
    private uint _unType = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unType", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unType
    {
      get { return _unType; }
      set { _unType = value; }
    }
    private global::OneBuf.IExtension extensionObject = null;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same lone unType at tag 1 as NGReqSpecialShopReset.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckSpecialShopReset")]
  public class NGAckSpecialShopReset : global::OneBuf.IExtensible
  {
    public NGAckSpecialShopReset() {}
    
    private uint _unType = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unType", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unType
    {
      get { return _unType; }
      set { _unType = value; }
    }
    private global::OneBuf.IExtension extensionObject = null;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Again only unType at tag 1; an instance with unType 0 has every member at its default.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"GSNtySpecialShop")]
  public class GSNtySpecialShop : global::OneBuf.IExtensible
  {
    public GSNtySpecialShop() {}
    
    private uint _unType = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unType", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unType
    {
      get { return _unType; }
      set { _unType = value; }
    }
    private global::OneBuf.IExtension extensionObject = null;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One entry of NGAckTrials.TrialsRecordList. It holds a ulong unUserID, the uint members
  /// unPicID, umMount and unCampTitle, a byte nState and the string szName, under tags 1 to 6.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"TTrialsRecod")]
  public class TTrialsRecod : global::OneBuf.IExtensible
  {
    public TTrialsRecod() {}
    
    /// <summary>
    /// User ids are ulong here and in every other class that carries one, including unEnemyUserID;
    /// narrowing to uint anywhere would drop the upper 32 bits.
    /// </summary>
    private ulong _unUserID = default(ulong);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unUserID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong unUserID
    {
      get { return _unUserID; }
      set { _unUserID = value; }
    }
    private uint _unPicID = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"unPicID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unPicID
    {
      get { return _unPicID; }
      set { _unPicID = value; }
    }
    /// <summary>
    /// A byte, so it ranges from 0 to 255. It uses DataFormat.Default where the wider integers use
    /// TwosComplement, and every byte member in the file follows the same split.
    /// </summary>
    private byte _nState = default(byte);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"nState", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte nState
    {
      get { return _nState; }
      set { _nState = value; }
    }
    private uint _umMount = default(uint);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"umMount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint umMount
    {
      get { return _umMount; }
      set { _umMount = value; }
    }
    private uint _unCampTitle = default(uint);
    [global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"unCampTitle", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unCampTitle
    {
      get { return _unCampTitle; }
      set { _unCampTitle = value; }
    }
    /// <summary>
    /// Starts as the empty string, and DefaultValue says the same, so a fresh instance never
    /// exposes null here; the setter still stores null if given null.
    /// </summary>
    private string _szName = "";
    [global::OneBuf.ProtoMember(6, IsRequired = false, Name=@"szName", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szName
    {
      get { return _szName; }
      set { _szName = value; }
    }
    private global::OneBuf.IExtension extensionObject = null;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Members are declared out of tag order: TrialsRecordList is second in the source but uses tag
  /// 7, after nFreeReliveUsedCount at tag 6. Tags 1 to 7 are each used once, so the next free tag
  /// is 8.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckTrials")]
  public class NGAckTrials : global::OneBuf.IExtensible
  {
    public NGAckTrials() {}
    
    /// <summary>
    /// A separate byte member; nothing in the class sets it from TrialsRecordList.Count, so the two
    /// can differ, and counts above 255 don't fit.
    /// </summary>
    private byte _nHistoryCount = default(byte);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"nHistoryCount", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte nHistoryCount
    {
      get { return _nHistoryCount; }
      set { _nHistoryCount = value; }
    }
    /// <summary>
    /// A list of TTrialsRecod entries. Like every list here it is readonly, so the getter always
    /// returns the same instance, which starts empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TTrialsRecod> _TrialsRecordList = new global::System.Collections.Generic.List<TTrialsRecod>();
    [global::OneBuf.ProtoMember(7, Name=@"TrialsRecordList", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TTrialsRecod> TrialsRecordList
    {
      get { return _TrialsRecordList; }
    }
    
    /// <summary>
    /// unDropBoxID (uint, tag 2) and nBoxState (byte, tag 3) are independent values; the class does
    /// not tie a state to a box id.
    /// </summary>
    private uint _unDropBoxID = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"unDropBoxID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unDropBoxID
    {
      get { return _unDropBoxID; }
      set { _unDropBoxID = value; }
    }
    private byte _nBoxState = default(byte);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"nBoxState", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte nBoxState
    {
      get { return _nBoxState; }
      set { _nBoxState = value; }
    }
    /// <summary>
    /// A ushort, so values above 65535 can't be stored; NGAckTrialsItemDetail uses the same ushort
    /// nZone next to a uint unZoneRank.
    /// </summary>
    private ushort _nZone = default(ushort);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"nZone", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort nZone
    {
      get { return _nZone; }
      set { _nZone = value; }
    }
    private uint _unZoneRank = default(uint);
    [global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"unZoneRank", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unZoneRank
    {
      get { return _unZoneRank; }
      set { _unZoneRank = value; }
    }
    
    /// <summary>
    /// A byte counter at tag 6; incrementing it past 255 in unchecked code wraps it to 0.
    /// </summary>
    private byte _nFreeReliveUsedCount = default(byte);
    [global::OneBuf.ProtoMember(6, IsRequired = false, Name=@"nFreeReliveUsedCount", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte nFreeReliveUsedCount
    {
      get { return _nFreeReliveUsedCount; }
      set { _nFreeReliveUsedCount = value; }
    }
    private global::OneBuf.IExtension extensionObject = null;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A single byte nType at tag 1, so only 256 distinct values can be sent.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqTrials")]
  public class NGReqTrials : global::OneBuf.IExtensible
  {
    public NGReqTrials() {}
    
    private byte _nType = default(byte);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"nType", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte nType
    {
      get { return _nType; }
      set { _nType = value; }
    }
    private global::OneBuf.IExtension extensionObject = null;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries one ulong unEnemyUserID at tag 1. NGReqTrialsFight has the identical layout, so the
  /// two payloads differ only by the type chosen to read them.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqTrialsItemDetail")]
  public class NGReqTrialsItemDetail : global::OneBuf.IExtensible
  {
    public NGReqTrialsItemDetail() {}
    
    private ulong _unEnemyUserID = default(ulong);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unEnemyUserID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong unEnemyUserID
    {
      get { return _unEnemyUserID; }
      set { _unEnemyUserID = value; }
    }
    private global::OneBuf.IExtension extensionObject = null;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The widest class in the file: ten scalar members under tags 1 to 10 plus the TTrialsAttr list
  /// at tag 11, so the next free tag is 12. unPicID, umMount, unCampTitle and szName repeat members
  /// of TTrialsRecod, but at tags 7 to 10 instead of 2 and 4 to 6. Values therefore can't be moved
  /// between the two classes by tag number.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckTrialsItemDetail")]
  public class NGAckTrialsItemDetail : global::OneBuf.IExtensible
  {
    public NGAckTrialsItemDetail() {}
    
    private ulong _unUserID = default(ulong);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unUserID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong unUserID
    {
      get { return _unUserID; }
      set { _unUserID = value; }
    }
    /// <summary>
    /// A ushort, like TTrialsAttr.nLevel, so a level from either place fits the other without
    /// narrowing.
    /// </summary>
    private ushort _nLevel = default(ushort);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"nLevel", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort nLevel
    {
      get { return _nLevel; }
      set { _nLevel = value; }
    }
    private ushort _nZone = default(ushort);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"nZone", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort nZone
    {
      get { return _nZone; }
      set { _nZone = value; }
    }
    private uint _unZoneRank = default(uint);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"unZoneRank", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unZoneRank
    {
      get { return _unZoneRank; }
      set { _unZoneRank = value; }
    }
    /// <summary>
    /// A byte at tag 5, encoded with DataFormat.Default like the other byte members.
    /// </summary>
    private byte _nVipLevel = default(byte);
    [global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"nVipLevel", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte nVipLevel
    {
      get { return _nVipLevel; }
      set { _nVipLevel = value; }
    }
    private uint _unBattlePower = default(uint);
    [global::OneBuf.ProtoMember(6, IsRequired = false, Name=@"unBattlePower", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unBattlePower
    {
      get { return _unBattlePower; }
      set { _unBattlePower = value; }
    }
    private uint _unPicID = default(uint);
    [global::OneBuf.ProtoMember(7, IsRequired = false, Name=@"unPicID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unPicID
    {
      get { return _unPicID; }
      set { _unPicID = value; }
    }
    
    private uint _umMount = default(uint);
    [global::OneBuf.ProtoMember(8, IsRequired = false, Name=@"umMount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint umMount
    {
      get { return _umMount; }
      set { _umMount = value; }
    }
    private uint _unCampTitle = default(uint);
    [global::OneBuf.ProtoMember(9, IsRequired = false, Name=@"unCampTitle", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unCampTitle
    {
      get { return _unCampTitle; }
      set { _unCampTitle = value; }
    }
    /// <summary>
    /// Same empty-string start as TTrialsRecod.szName, here at tag 10.
    /// </summary>
    private string _szName = "";
    [global::OneBuf.ProtoMember(10, IsRequired = false, Name=@"szName", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string szName
    {
      get { return _szName; }
      set { _szName = value; }
    }
    /// <summary>
    /// Holds the same element type as NGAckTrialsStoreData.vecAttr, so an entry built for one list
    /// can be added to the other; the same instance would then be shared by both lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TTrialsAttr> _CampHeroTIDList = new global::System.Collections.Generic.List<TTrialsAttr>();
    [global::OneBuf.ProtoMember(11, Name=@"CampHeroTIDList", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TTrialsAttr> CampHeroTIDList
    {
      get { return _CampHeroTIDList; }
    }
    private global::OneBuf.IExtension extensionObject = null;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A per-entry record with seven members under tags 1 to 7, mixing uint, ushort and byte widths;
  /// each member's type caps its range, so a byte npos, nAnger or grade stays within 0 to 255.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"TTrialsAttr")]
  public class TTrialsAttr : global::OneBuf.IExtensible
  {
    public TTrialsAttr() {}
    
    private uint _unHeroTid = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unHeroTid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unHeroTid
    {
      get { return _unHeroTid; }
      set { _unHeroTid = value; }
    }
    private byte _npos = default(byte);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"npos", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte npos
    {
      get { return _npos; }
      set { _npos = value; }
    }
    /// <summary>
    /// nOriHp and nCurHp are separate uint members; the class does not keep nCurHp at or below
    /// nOriHp, so any pair the sender sets is carried as is.
    /// </summary>
    private uint _nOriHp = default(uint);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"nOriHp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint nOriHp
    {
      get { return _nOriHp; }
      set { _nOriHp = value; }
    }
    private uint _nCurHp = default(uint);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"nCurHp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint nCurHp
    {
      get { return _nCurHp; }
      set { _nCurHp = value; }
    }
    /// <summary>
    /// A byte, so 0 to 255, encoded with DataFormat.Default like npos and grade.
    /// </summary>
    private byte _nAnger = default(byte);
    [global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"nAnger", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte nAnger
    {
      get { return _nAnger; }
      set { _nAnger = value; }
    }
    private ushort _nLevel = default(ushort);
    [global::OneBuf.ProtoMember(6, IsRequired = false, Name=@"nLevel", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort nLevel
    {
      get { return _nLevel; }
      set { _nLevel = value; }
    }
    private byte _grade = default(byte);
    [global::OneBuf.ProtoMember(7, IsRequired = false, Name=@"grade", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte grade
    {
      get { return _grade; }
      set { _grade = value; }
    }
    private global::OneBuf.IExtension extensionObject = null;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only unEnemyUserID at tag 1, the same as NGReqTrialsItemDetail and the first member of
  /// NGAckTrialsFight.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqTrialsFight")]
  public class NGReqTrialsFight : global::OneBuf.IExtensible
  {
    public NGReqTrialsFight() {}
    
    private ulong _unEnemyUserID = default(ulong);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unEnemyUserID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong unEnemyUserID
    {
      get { return _unEnemyUserID; }
      set { _unEnemyUserID = value; }
    }
    private global::OneBuf.IExtension extensionObject = null;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Tag 1 matches NGReqTrialsFight.unEnemyUserID, so that value can be copied straight across. The
  /// class adds a byte nBattleResult, a ushort nAddExploit capped at 65535 and a raw byte buffer.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckTrialsFight")]
  public class NGAckTrialsFight : global::OneBuf.IExtensible
  {
    public NGAckTrialsFight() {}
    
    private ulong _unEnemyUserID = default(ulong);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unEnemyUserID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong unEnemyUserID
    {
      get { return _unEnemyUserID; }
      set { _unEnemyUserID = value; }
    }
    private byte _nBattleResult = default(byte);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"nBattleResult", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte nBattleResult
    {
      get { return _nBattleResult; }
      set { _nBattleResult = value; }
    }
    private ushort _nAddExploit = default(ushort);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"nAddExploit", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort nAddExploit
    {
      get { return _nAddExploit; }
      set { _nAddExploit = value; }
    }
    /// <summary>
    /// Unlike every other member here it starts null, and DefaultValue(null) matches, so readers
    /// must check for null before taking Length. The setter stores the array reference it is given,
    /// with no copy or parsing.
    /// </summary>
    private byte[] _cBattleReportBuf = null;
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"cBattleReportBuf", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] cBattleReportBuf
    {
      get { return _cBattleReportBuf; }
      set { _cBattleReportBuf = value; }
    }
    private global::OneBuf.IExtension extensionObject = null;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs a ulong unUserID at tag 1 with a list of TTrialsAttr at tag 2; NGReqTrialsStoreData
  /// carries the same unUserID at tag 1 alone.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckTrialsStoreData")]
  public class NGAckTrialsStoreData : global::OneBuf.IExtensible
  {
    public NGAckTrialsStoreData() {}
    
    private ulong _unUserID = default(ulong);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unUserID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong unUserID
    {
      get { return _unUserID; }
      set { _unUserID = value; }
    }
    /// <summary>
    /// Getter-only and readonly, so callers add entries to this instance; it starts empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TTrialsAttr> _vecAttr = new global::System.Collections.Generic.List<TTrialsAttr>();
    [global::OneBuf.ProtoMember(2, Name=@"vecAttr", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TTrialsAttr> vecAttr
    {
      get { return _vecAttr; }
    }
    private global::OneBuf.IExtension extensionObject = null;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same tag-1 ulong unUserID as NGAckTrialsStoreData, without the list.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqTrialsStoreData")]
  public class NGReqTrialsStoreData : global::OneBuf.IExtensible
  {
    public NGReqTrialsStoreData() {}
    
    private ulong _unUserID = default(ulong);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unUserID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong unUserID
    {
      get { return _unUserID; }
      set { _unUserID = value; }
    }
    private global::OneBuf.IExtension extensionObject = null;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Sends only a list of uint values under tag 1; an empty list is the initial state.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqTrialsSetCamp")]
  public class NGReqTrialsSetCamp : global::OneBuf.IExtensible
  {
    public NGReqTrialsSetCamp() {}
    
    /// <summary>
    /// Elements use DataFormat.TwosComplement, the same format as the scalar uint members;
    /// getter-only, so callers fill it in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _userCamp = new global::System.Collections.Generic.List<uint>();
    [global::OneBuf.ProtoMember(1, Name=@"userCamp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> userCamp
    {
      get { return _userCamp; }
    }
      private global::OneBuf.IExtension extensionObject = null;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has no data members, only the extension slot, so apart from any extension data every instance
  /// serializes the same.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckTrialsSetCamp")]
  public class NGAckTrialsSetCamp : global::OneBuf.IExtensible
  {
    public NGAckTrialsSetCamp() {}
    private global::OneBuf.IExtension extensionObject = null;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same memberless shape as NGAckTrialsSetCamp; only the contract name and the type itself tell
  /// them apart.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqTrialsRest")]
  public class NGReqTrialsRest : global::OneBuf.IExtensible
  {
    public NGReqTrialsRest() {}
    private global::OneBuf.IExtension extensionObject = null;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
