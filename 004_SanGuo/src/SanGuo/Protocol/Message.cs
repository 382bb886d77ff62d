/*
 * Declares the message contracts in SanGuo.Protocol that OneBuf reads through their ProtoContract
 * and ProtoMember attributes. They cover exchange records, equipment-purchase awards and rankings,
 * payment status, guild points, battle error reports, level gifts and mine details. Each class
 * only holds data: scalar fields with a get/set property, repeated fields as read-only lists
 * created with the object, and one extension slot that is reached through IExtensible. Several
 * acks nest other contracts from this namespace: NGTEquipBuyAwardInfo, NGTEquipBuyRankInfo,
 * TChargeStatus, levelgift and STMineDetail, plus IdCount and STExchange elements. No member runs
 * logic, so no call order applies beyond filling the fields before the object is handed to the
 * serializer.
 */
namespace SanGuo.Protocol
{
  using global::System;
  using global::System.ComponentModel;
  using global::System.Collections.Generic;
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGetExChangeRecord")]
  public partial class NGAckGetExChangeRecord : global::OneBuf.IExtensible
  {
    /// <summary>
    /// The list is created once in the field initializer and the field is readonly, so items is
    /// never null. An ack that carries no exchange records ends up with an empty list, not a
    /// missing one.
    /// </summary>
    private readonly global::System.Collections.Generic.List<STExchange> _items = new global::System.Collections.Generic.List<STExchange>();
    /// <summary>
    /// The number 1 is this member's key in the NGAckGetExChangeRecord contract, and both ends must
    /// use the same key. List members carry no IsRequired or DefaultValue, because an empty list
    /// already stands for "no entries".
    /// </summary>
    [global::OneBuf.ProtoMember(1, Name=@"items", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<STExchange> items
    {
      // There is no setter, so a caller or the deserializer can only fill this same list instance
      // with Add. Any code holding the reference sees every later change.
      get { return _items; }
    }

    /// <summary>
    /// Each message instance has its own extension slot. It starts null and is only ever assigned
    /// through the ref passed by the method below.
    /// </summary>
    private global::OneBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference
    /// and not through the class's public surface. The field is passed by ref so that
    /// Extensible.GetExtensionObject can store an object it creates into this instance; later calls
    /// then get that stored object back.
    /// </summary>
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqExchangeItem")]
  public partial class NGReqExchangeItem : global::OneBuf.IExtensible
  {
    /// <summary>
    /// The initializer default(uint) is 0, the same value as the DefaultValue attribute below. If
    /// one of them changes, the other should change with it, or a new instance and the declared
    /// default will disagree.
    /// </summary>
    private uint _id = default(uint);
    /// <summary>
    /// The uint and ushort scalars in this file are all tagged DataFormat.TwosComplement. The byte
    /// scalars all use DataFormat.Default, and new members of either kind should follow the same
    /// split.
    /// </summary>
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      // The setter accepts any uint from 0 to 4294967295 and does no range check.
      get { return _id; }
      set { _id = value; }
    }

    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTEquipBuyAwardInfo")]
  public partial class NGTEquipBuyAwardInfo : global::OneBuf.IExtensible
  {
    /// <summary>
    /// One award tier in the equipment-purchase flow. NGAckEquipBuyBaseInfo sends a list of these,
    /// and each tier carries its own list of IdCount items.
    /// </summary>
    private uint _indexID = default(uint);
    private uint _needCounts = default(uint);
    /// <summary>
    /// The byte holds 0 to 255 and starts at 0. The 0 matches its DefaultValue(default(byte)).
    /// </summary>
    private byte _awardFlag = default(byte);
    /// <summary>
    /// The list is readonly and created here, so awardItems on a freshly built tier is empty and
    /// never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IdCount> _awardItems = new global::System.Collections.Generic.List<IdCount>();
    /// <summary>
    /// Keys in this class run 1 to 4 in declaration order. The key numbers, not the property names,
    /// are what must stay stable.
    /// </summary>
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"indexID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint indexID
    {
      get { return _indexID; }
      set { _indexID = value; }
    }
    /// <summary>
    /// Key 2. This needCounts value sits beside buyTimes in NGAckEquipBuyBaseInfo, but nothing in
    /// this class compares the two.
    /// </summary>
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"needCounts", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint needCounts
    {
      get { return _needCounts; }
      set { _needCounts = value; }
    }
    /// <summary>
    /// Key 3 uses DataFormat.Default, unlike the uint keys 1 and 2 around it, because the member is
    /// a byte.
    /// </summary>
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"awardFlag", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte awardFlag
    {
      get { return _awardFlag; }
      set { _awardFlag = value; }
    }
    /// <summary>
    /// Key 4, a repeated IdCount member. It has no DefaultValue because the empty list is its
    /// starting state.
    /// </summary>
    [global::OneBuf.ProtoMember(4, Name=@"awardItems", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IdCount> awardItems
    {
      get { return _awardItems; }
    }

    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckEquipBuyBaseInfo")]
  public partial class NGAckEquipBuyBaseInfo : global::OneBuf.IExtensible
  {
    /// <summary>
    /// The purchase counter starts at 0, like every uint field here that is not set.
    /// </summary>
    private uint _buyTimes = default(uint);
    /// <summary>
    /// Each NGTEquipBuyAwardInfo added here holds its own awardItems list, so this ack nests two
    /// levels of lists: tiers, then the items in each tier.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NGTEquipBuyAwardInfo> _awards = new global::System.Collections.Generic.List<NGTEquipBuyAwardInfo>();
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"buyTimes", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint buyTimes
    {
      get { return _buyTimes; }
      set { _buyTimes = value; }
    }
    /// <summary>
    /// Key 2 for the tier list. Because the property is getter-only, a caller builds the reply by
    /// adding tiers to awards, not by assigning a new list.
    /// </summary>
    [global::OneBuf.ProtoMember(2, Name=@"awards", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NGTEquipBuyAwardInfo> awards
    {
      get { return _awards; }
    }

    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqEquipAward")]
  public partial class NGReqEquipAward : global::OneBuf.IExtensible
  {
    /// <summary>
    /// The request carries only indexID under key 1. The name also appears in NGTEquipBuyAwardInfo
    /// and NGAckEquipAward, but these are separate fields and nothing in this file ties their
    /// values together.
    /// </summary>
    private uint _indexID = default(uint);
    /// <summary>
    /// An unset indexID stays 0, which is also its declared default.
    /// </summary>
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"indexID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint indexID
    {
      get { return _indexID; }
      set { _indexID = value; }
    }

    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckEquipAward")]
  public partial class NGAckEquipAward : global::OneBuf.IExtensible
  {
    /// <summary>
    /// The reply repeats indexID (key 1) next to the awardItems it lists (key 2).
    /// </summary>
    private uint _indexID = default(uint);
    /// <summary>
    /// The award list is readonly and starts empty. A reply with no items leaves it at zero
    /// entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IdCount> _awardItems = new global::System.Collections.Generic.List<IdCount>();
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"indexID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint indexID
    {
      get { return _indexID; }
      set { _indexID = value; }
    }
    [global::OneBuf.ProtoMember(2, Name=@"awardItems", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IdCount> awardItems
    {
      get { return _awardItems; }
    }

    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTEquipBuyRankInfo")]
  public partial class NGTEquipBuyRankInfo : global::OneBuf.IExtensible
  {
    /// <summary>
    /// One row of the equipment-purchase ranking. NGAckEquipBuyRankInfo carries a list of these in
    /// rankInfos.
    /// </summary>
    private uint _rank = default(uint);
    private uint _userID = default(uint);
    /// <summary>
    /// userCount is a separate uint from rank and userID. Nothing here derives one field from
    /// another or keeps them consistent.
    /// </summary>
    private uint _userCount = default(uint);
    /// <summary>
    /// Each ranking row owns its own IdCount list, created with the row and never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IdCount> _awardItems = new global::System.Collections.Generic.List<IdCount>();
    /// <summary>
    /// Keys 1 to 4 follow declaration order: rank, userID, userCount, awardItems.
    /// </summary>
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rank
    {
      // rank is a plain uint with no ordering enforced. The order of rows in rankInfos is whatever
      // order the code adds them in.
      get { return _rank; }
      set { _rank = value; }
    }
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"userID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint userID
    {
      get { return _userID; }
      set { _userID = value; }
    }
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"userCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint userCount
    {
      get { return _userCount; }
      set { _userCount = value; }
    }
    [global::OneBuf.ProtoMember(4, Name=@"awardItems", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IdCount> awardItems
    {
      get { return _awardItems; }
    }

    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckEquipBuyRankInfo")]
  public partial class NGAckEquipBuyRankInfo : global::OneBuf.IExtensible
  {
    /// <summary>
    /// The scalars use keys 1 to 4 and the row list uses key 5. All the scalars start at 0.
    /// </summary>
    private uint _buyTimes = default(uint);
    /// <summary>
    /// A byte like awardFlag in NGTEquipBuyAwardInfo, and like it serialized with
    /// DataFormat.Default.
    /// </summary>
    private byte _awardFlag = default(byte);
    /// <summary>
    /// A uint counter of seconds, limited to 0 to 4294967295. Nothing here converts it to another
    /// time unit.
    /// </summary>
    private uint _endRankSeconds = default(uint);
    private uint _rankNeedTimes = default(uint);
    /// <summary>
    /// The ranking rows are held in a readonly list, so rankInfos is never null, even when the
    /// ranking is empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NGTEquipBuyRankInfo> _rankInfos = new global::System.Collections.Generic.List<NGTEquipBuyRankInfo>();
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"buyTimes", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint buyTimes
    {
      get { return _buyTimes; }
      set { _buyTimes = value; }
    }
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"awardFlag", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte awardFlag
    {
      get { return _awardFlag; }
      set { _awardFlag = value; }
    }
    /// <summary>
    /// Key 3. The default 0 is also what an instance reports when the field was never set.
    /// </summary>
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"endRankSeconds", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint endRankSeconds
    {
      get { return _endRankSeconds; }
      set { _endRankSeconds = value; }
    }
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"rankNeedTimes", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rankNeedTimes
    {
      get { return _rankNeedTimes; }
      set { _rankNeedTimes = value; }
    }
    /// <summary>
    /// Key 5. Add rows to this list instead of replacing it, because the property has no setter.
    /// </summary>
    [global::OneBuf.ProtoMember(5, Name=@"rankInfos", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NGTEquipBuyRankInfo> rankInfos
    {
      get { return _rankInfos; }
    }

    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckEquipBuyRankAward")]
  public partial class NGAckEquipBuyRankAward : global::OneBuf.IExtensible
  {
    /// <summary>
    /// The only member of NGAckEquipBuyRankAward. The list starts empty and is filled in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IdCount> _awardItems = new global::System.Collections.Generic.List<IdCount>();
    /// <summary>
    /// Key 1 here, while awardItems uses key 2 in NGAckEquipAward and key 4 in the award and rank
    /// info types. Each contract numbers its own members.
    /// </summary>
    [global::OneBuf.ProtoMember(1, Name=@"awardItems", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IdCount> awardItems
    {
      get { return _awardItems; }
    }

    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqPayOpen")]
  public partial class NGReqPayOpen : global::OneBuf.IExtensible
  {
    /// <summary>
    /// NGReqPayOpen has no data members. An instance holds only its extension slot, so the message
    /// type alone carries the request.
    /// </summary>
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckPayOpen")]
  public partial class NGAckPayOpen : global::OneBuf.IExtensible
  {
    /// <summary>
    /// status and cdkystatus are separate bytes, each 0 to 255 and starting at 0. Nothing here
    /// reads them together.
    /// </summary>
    private byte _status = default(byte);
    private byte _cdkystatus = default(byte);
    /// <summary>
    /// Keys 1 and 2 both use DataFormat.Default, as byte members do throughout this file.
    /// </summary>
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte status
    {
      get { return _status; }
      set { _status = value; }
    }
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"cdkystatus", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte cdkystatus
    {
      get { return _cdkystatus; }
      set { _cdkystatus = value; }
    }

    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqPayStatus")]
  public partial class NGReqPayStatus : global::OneBuf.IExtensible
  {
    /// <summary>
    /// NGReqPayStatus, like NGReqPayOpen, declares no fields of its own.
    /// </summary>
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckPayStatus")]
  public partial class NGAckPayStatus : global::OneBuf.IExtensible
  {
    /// <summary>
    /// The reply to NGReqPayStatus is a list of TChargeStatus entries, created empty and filled
    /// with Add.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TChargeStatus> _data = new global::System.Collections.Generic.List<TChargeStatus>();
    [global::OneBuf.ProtoMember(1, Name=@"data", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TChargeStatus> data
    {
      get { return _data; }
    }

    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"TChargeStatus")]
  public partial class TChargeStatus : global::OneBuf.IExtensible
  {
    /// <summary>
    /// tid, status and left are all uint, so status here is wider than the byte status in
    /// NGAckPayOpen. Code moving values between the two must narrow it explicitly.
    /// </summary>
    private uint _tid = default(uint);
    private uint _status = default(uint);
    private uint _left = default(uint);
    /// <summary>
    /// Keys 1 to 3 in declaration order. All three are TwosComplement uints that default to 0.
    /// </summary>
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tid
    {
      get { return _tid; }
      set { _tid = value; }
    }
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// left is unsigned, so it can never hold a negative count. Arithmetic that goes below 0 before
    /// it is assigned would wrap in unchecked code.
    /// </summary>
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"left", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint left
    {
      get { return _left; }
      set { _left = value; }
    }

    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqReportGuildPoint")]
  public partial class NGReqReportGuildPoint : global::OneBuf.IExtensible
  {
    /// <summary>
    /// pointid is a single byte, so only values 0 to 255 can be sent.
    /// </summary>
    private byte _pointid = default(byte);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"pointid", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte pointid
    {
      get { return _pointid; }
      set { _pointid = value; }
    }

    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGBattleErrReport")]
  public partial class NGBattleErrReport : global::OneBuf.IExtensible
  {
    /// <summary>
    /// Three fields travel together: battleType under key 1, buffLen under key 2 and the raw
    /// battleBuf bytes under key 3.
    /// </summary>
    private uint _battleType = default(uint);
    /// <summary>
    /// buffLen is a ushort from 0 to 65535. Its value is not linked to battleBuf in this class:
    /// setting battleBuf leaves buffLen unchanged and the reverse.
    /// </summary>
    private ushort _buffLen = default(ushort);
    /// <summary>
    /// Unlike the lists, the byte array starts null. A report that never sets it carries no buffer,
    /// and DefaultValue(null) below declares null as its default.
    /// </summary>
    private byte[] _battleBuf = null;
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"battleType", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint battleType
    {
      get { return _battleType; }
      set { _battleType = value; }
    }
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"buffLen", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort buffLen
    {
      get { return _buffLen; }
      set { _buffLen = value; }
    }
    /// <summary>
    /// A byte[] member tagged DataFormat.Default. Readers of battleBuf must handle null, since that
    /// is both its initial value and its declared default.
    /// </summary>
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"battleBuf", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] battleBuf
    {
      // The getter returns the stored array reference and the setter stores the caller's
      // reference. Changing the array after assignment changes what this message holds.
      get { return _battleBuf; }
      set { _battleBuf = value; }
    }

    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"levelgift")]
  public partial class levelgift : global::OneBuf.IExtensible
  {
    /// <summary>
    /// One level-gift entry: a ushort level (0 to 65535) and a byte status. NGAckActLevelGiftRecord
    /// carries two lists of these.
    /// </summary>
    private ushort _level = default(ushort);
    private byte _status = default(byte);
    /// <summary>
    /// level is a ushort tagged TwosComplement, following the file's rule for non-byte integers.
    /// </summary>
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort level
    {
      get { return _level; }
      set { _level = value; }
    }
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte status
    {
      get { return _status; }
      set { _status = value; }
    }

    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqActLevelGiftRecord")]
  public partial class NGReqActLevelGiftRecord : global::OneBuf.IExtensible
  {
    /// <summary>
    /// type is a byte here, but NGReqActGetLevelGift declares its type as a ushort. The two
    /// requests do not share a field width.
    /// </summary>
    private byte _type = default(byte);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte type
    {
      get { return _type; }
      set { _type = value; }
    }

    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckActLevelGiftRecord")]
  public partial class NGAckActLevelGiftRecord : global::OneBuf.IExtensible
  {
    /// <summary>
    /// The four uint fields (keys 2 to 5) start at 0 like the byte type at key 1. Nothing in this
    /// class computes one from another.
    /// </summary>
    private byte _type = default(byte);
    private uint _endtoday = default(uint);
    private uint _endtoday1 = default(uint);
    private uint _nowday = default(uint);
    private uint _paynum = default(uint);
    /// <summary>
    /// The fully qualified global::SanGuo.Protocol.levelgift names the same levelgift class
    /// declared above in this namespace.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.Protocol.levelgift> _lgrecord = new global::System.Collections.Generic.List<global::SanGuo.Protocol.levelgift>();
    /// <summary>
    /// A second list of the same element type, kept apart from _lgrecord under its own key. Entries
    /// added to one never show up in the other.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.Protocol.levelgift> _lgrecord1 = new global::System.Collections.Generic.List<global::SanGuo.Protocol.levelgift>();
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"endtoday", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint endtoday
    {
      get { return _endtoday; }
      set { _endtoday = value; }
    }
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"endtoday1", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint endtoday1
    {
      get { return _endtoday1; }
      set { _endtoday1 = value; }
    }
    /// <summary>
    /// Key 4. It holds a plain uint and this class does no date handling.
    /// </summary>
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"nowday", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint nowday
    {
      get { return _nowday; }
      set { _nowday = value; }
    }
    [global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"paynum", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint paynum
    {
      get { return _paynum; }
      set { _paynum = value; }
    }
    /// <summary>
    /// Key 6. Like every list here, it is readonly and getter-only, so records are added to the
    /// existing instance.
    /// </summary>
    [global::OneBuf.ProtoMember(6, Name=@"lgrecord", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.Protocol.levelgift> lgrecord
    {
      get { return _lgrecord; }
    }

    /// <summary>
    /// Key 7, the key that separates lgrecord1 from lgrecord. Swapping the keys would move entries
    /// between the two lists on the other side.
    /// </summary>
    [global::OneBuf.ProtoMember(7, Name=@"lgrecord1", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.Protocol.levelgift> lgrecord1
    {
      get { return _lgrecord1; }
    }

    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqActGetLevelGift")]
  public partial class NGReqActGetLevelGift : global::OneBuf.IExtensible
  {
    /// <summary>
    /// Both fields are ushort, 0 to 65535, and start at 0. A request sent without setting Index
    /// therefore asks for index 0.
    /// </summary>
    private ushort _type = default(ushort);
    private ushort _Index = default(ushort);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Key 2. The property name Index is capitalized, unlike the other members in this file, and
    /// the Name string in the attribute keeps that same spelling.
    /// </summary>
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"Index", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort Index
    {
      get { return _Index; }
      set { _Index = value; }
    }

    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckActGetLevelGift")]
  public partial class NGAckActGetLevelGift : global::OneBuf.IExtensible
  {
    /// <summary>
    /// NGAckActGetLevelGift declares no data members. Only its extension slot is present.
    /// </summary>
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"STMineDetail")]
  public partial class STMineDetail : global::OneBuf.IExtensible
  {
    /// <summary>
    /// STMineDetail holds eleven uint fields that all start at 0. GSTAckMineInfo carries a list of
    /// them.
    /// </summary>
    private uint _mid = default(uint);
    /// <summary>
    /// id and mid are two distinct uint fields under keys 2 and 1. Nothing here relates them.
    /// </summary>
    private uint _id = default(uint);
    private uint _uid = default(uint);
    /// <summary>
    /// type is a uint in this class, while other classes in the file use byte or ushort for a
    /// member with the same name.
    /// </summary>
    private uint _type = default(uint);
    private uint _last_item_time = default(uint);
    private uint _speed_end_time = default(uint);
    private uint _defend_form_id = default(uint);
    private uint _defend_skill_id = default(uint);
    private uint _last_reward_time = default(uint);
    /// <summary>
    /// be_rob_count (key 10) and be_rob_amount (key 11) are independent counters. Neither is
    /// derived from the other here.
    /// </summary>
    private uint _be_rob_count = default(uint);
    private uint _be_rob_amount = default(uint);
    /// <summary>
    /// Keys 1 to 11 follow the declaration order from mid to be_rob_amount. A new field needs a key
    /// that is not already used in this class.
    /// </summary>
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"mid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mid
    {
      get { return _mid; }
      set { _mid = value; }
    }
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"last_item_time", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint last_item_time
    {
      get { return _last_item_time; }
      set { _last_item_time = value; }
    }
    [global::OneBuf.ProtoMember(6, IsRequired = false, Name=@"speed_end_time", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint speed_end_time
    {
      get { return _speed_end_time; }
      set { _speed_end_time = value; }
    }
    [global::OneBuf.ProtoMember(7, IsRequired = false, Name=@"defend_form_id", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint defend_form_id
    {
      get { return _defend_form_id; }
      set { _defend_form_id = value; }
    }
    [global::OneBuf.ProtoMember(8, IsRequired = false, Name=@"defend_skill_id", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint defend_skill_id
    {
      get { return _defend_skill_id; }
      set { _defend_skill_id = value; }
    }
    [global::OneBuf.ProtoMember(9, IsRequired = false, Name=@"last_reward_time", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint last_reward_time
    {
      get { return _last_reward_time; }
      set { _last_reward_time = value; }
    }
    [global::OneBuf.ProtoMember(10, IsRequired = false, Name=@"be_rob_count", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint be_rob_count
    {
      get { return _be_rob_count; }
      set { _be_rob_count = value; }
    }
    [global::OneBuf.ProtoMember(11, IsRequired = false, Name=@"be_rob_amount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint be_rob_amount
    {
      get { return _be_rob_amount; }
      set { _be_rob_amount = value; }
    }

    /// <summary>
    /// Every contract in this file has its own extension slot. STMineDetail entries inside
    /// GSTAckMineInfo.mines each keep a separate one.
    /// </summary>
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"GSTReqMineInfo")]
  public partial class GSTReqMineInfo : global::OneBuf.IExtensible
  {
    /// <summary>
    /// GSTReqMineInfo has no fields. The request is identified only by its type.
    /// </summary>
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"GSTAckMineInfo")]
  public partial class GSTAckMineInfo : global::OneBuf.IExtensible
  {
    /// <summary>
    /// be_rob_time and freeUpLvtime are uints that default to 0 and sit beside the mines list.
    /// </summary>
    private uint _be_rob_time = default(uint);
    private uint _freeUpLvtime = default(uint);
    /// <summary>
    /// Each STMineDetail added here is a separate object. The list is readonly and starts empty, so
    /// a reply with no mines has zero entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.Protocol.STMineDetail> _mines = new global::System.Collections.Generic.List<global::SanGuo.Protocol.STMineDetail>();
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"be_rob_time", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint be_rob_time
    {
      get { return _be_rob_time; }
      set { _be_rob_time = value; }
    }
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"freeUpLvtime", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint freeUpLvtime
    {
      get { return _freeUpLvtime; }
      set { _freeUpLvtime = value; }
    }
    /// <summary>
    /// Key 3 for the mine list. There is no setter, so replies are built by adding STMineDetail
    /// entries one at a time.
    /// </summary>
    [global::OneBuf.ProtoMember(3, Name=@"mines", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.Protocol.STMineDetail> mines
    {
      get { return _mines; }
    }

    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
