/*
 * Declares data classes for a set of message contracts, with a contract name on each class and, on
 * each property, a member number, name and data format given through the OneBuf attributes. The
 * types nest. NGAckGMTActiveList, NGAckGetDailyLogin, NGAckGetCostSum, NGAckActAccCharge,
 * NGAckLimitChargeList and NGAckGetRecruit hold lists of row types, and most of those rows hold
 * lists of IdCount id and count pairs. Several NGReq classes carry, next to an optional type byte,
 * one value typed like a key field of a row type, such as days in NGReqGetDailyLoginGift and
 * DailyData. No class has logic beyond storing values. Every class keeps a private extension slot
 * that is reached only through its explicit IExtensible method.
 */
namespace SanGuo.Protocol
{
  
  /// <summary>
  /// One row of NGAckGMTActiveList.Opactlist, with eleven optional scalar members numbered 1 to 11
  /// without gaps. The setters check nothing, so pairs such as startTime and endTime, or openhour
  /// and closehour, are stored in whatever order they are given. Only code that reads them can
  /// decide what such pairs mean.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"TopActive")]
  public class TopActive : global::OneBuf.IExtensible
  {
    /// <summary>
    /// The field initializer and the DefaultValue attribute below both give 0, so a new instance
    /// already holds the declared default. The two must be changed together to stay equal, and
    /// every scalar member in these classes uses the same pairing.
    /// </summary>
    private uint _activeID = default(uint);
    /// <summary>
    /// IsRequired = false marks the member optional. This uint, like every uint and ushort member
    /// in these classes, uses TwosComplement, while byte and string members use Default. A new
    /// member of one of these types fits the file by following the same split.
    /// </summary>
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"activeID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint activeID
    {
      get { return _activeID; }
      set { _activeID = value; }
    }
    private uint _state = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint state
    {
      get { return _state; }
      set { _state = value; }
    }
    private uint _startTime = default(uint);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"startTime", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint startTime
    {
      get { return _startTime; }
      set { _startTime = value; }
    }
    private uint _endTime = default(uint);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"endTime", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint endTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }
    /// <summary>
    /// Starts as the empty string rather than null, matching DefaultValue(""). The setter does not
    /// reject null, so a caller that assigns null leaves a value that differs from the declared
    /// default, and readers must allow for that.
    /// </summary>
    private string _strenName = "";
    [global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"strenName", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strenName
    {
      get { return _strenName; }
      set { _strenName = value; }
    }
    private string _strdes = "";
    [global::OneBuf.ProtoMember(6, IsRequired = false, Name=@"strdes", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strdes
    {
      get { return _strdes; }
      set { _strdes = value; }
    }
    /// <summary>
    /// A byte holds only 0 to 255. Assigning a wider value needs a cast, and in an unchecked
    /// context (byte)300 stores 44, since 300 - 256 = 44. Wider values must be range-checked before
    /// they reach this setter.
    /// </summary>
    private byte _passday = default(byte);
    [global::OneBuf.ProtoMember(7, IsRequired = false, Name=@"passday", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte passday
    {
      get { return _passday; }
      set { _passday = value; }
    }
    private byte _timetag = default(byte);
    [global::OneBuf.ProtoMember(8, IsRequired = false, Name=@"timetag", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte timetag
    {
      get { return _timetag; }
      set { _timetag = value; }
    }
    private uint _timesec = default(uint);
    [global::OneBuf.ProtoMember(9, IsRequired = false, Name=@"timesec", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint timesec
    {
      get { return _timesec; }
      set { _timesec = value; }
    }
    private uint _openhour = default(uint);
    [global::OneBuf.ProtoMember(10, IsRequired = false, Name=@"openhour", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint openhour
    {
      get { return _openhour; }
      set { _openhour = value; }
    }
    private uint _closehour = default(uint);
    [global::OneBuf.ProtoMember(11, IsRequired = false, Name=@"closehour", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint closehour
    {
      get { return _closehour; }
      set { _closehour = value; }
    }
    /// <summary>
    /// Backing slot for extension data, not a declared member; it starts null.
    /// </summary>
    private global::OneBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so the method is reachable only through an IExtensible
    /// reference. Passing the field by ref lets the shared Extensible helper write an extension
    /// object back into this instance, and createIfMissing is forwarded unchanged. Every class in
    /// the file repeats this field and method pair.
    /// </summary>
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps a single list of TopActive rows and has no scalar fields, so a new instance's whole
  /// content is an empty list.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGMTActiveList")]
  public class NGAckGMTActiveList : global::OneBuf.IExtensible
  {
    /// <summary>
    /// The list is readonly and created at construction, so Opactlist is never null and starts
    /// empty. With no setter, contents change through Add, Clear and similar calls on this same
    /// list, never by assigning a new one. Every list member in this file follows the same rule.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SanGuo.Protocol.TopActive> _Opactlist = new global::System.Collections.Generic.List<SanGuo.Protocol.TopActive>();
    /// <summary>
    /// List members give no IsRequired or DefaultValue; the member number and the Name string are
    /// all the attribute declares for them.
    /// </summary>
    [global::OneBuf.ProtoMember(1, Name=@"Opactlist", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SanGuo.Protocol.TopActive> Opactlist
    {
      get { return _Opactlist; }
    }
  
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds only a type byte at member 1. Its contract Name keeps the lowercase spelling
  /// "NGreqGetDailyLogin", unlike the NGReq names elsewhere, so anything that matches contracts by
  /// name must use it exactly as written.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGreqGetDailyLogin")]
  public class NGreqGetDailyLogin : global::OneBuf.IExtensible
  {
    /// <summary>
    /// type defaults to 0, so an instance whose type was never set and one explicitly set to 0 look
    /// identical through this property.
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

  /// <summary>
  /// Pairs the same type byte at member 1 with a ushort logindays at member 2 and a list of
  /// DailyData rows at member 3.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGetDailyLogin")]
  public class NGAckGetDailyLogin : global::OneBuf.IExtensible
  {
    private byte _type = default(byte);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// ushort limits logindays to 0 through 65535. In an unchecked context, (ushort)65536 wraps to
    /// 0, so values from a wider source must be bounded first.
    /// </summary>
    private ushort _logindays = default(ushort);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"logindays", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort logindays
    {
      get { return _logindays; }
      set { _logindays = value; }
    }
    /// <summary>
    /// Each DailyData row carries its own days value. Nothing here ties the number of rows to
    /// logindays or orders the rows by days.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SanGuo.Protocol.DailyData> _dailyData = new global::System.Collections.Generic.List<SanGuo.Protocol.DailyData>();
    [global::OneBuf.ProtoMember(3, Name=@"dailyData", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SanGuo.Protocol.DailyData> dailyData
    {
      get { return _dailyData; }
    }
  
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Shares its three-member shape with NGTCostSumData and RecruitData: a key value at 1, a status
  /// byte at 2 and an IdCount list at 3. Only the key's name and type differ: ushort days here,
  /// uint in the other two.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"DailyData")]
  public class DailyData : global::OneBuf.IExtensible
  {
    private ushort _days = default(ushort);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"days", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort days
    {
      get { return _days; }
      set { _days = value; }
    }
    /// <summary>
    /// status is a byte with no named constants in this file, so its meaning rests with the code
    /// that reads and writes it.
    /// </summary>
    private byte _status = default(byte);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// The list does not merge or deduplicate ids. Two IdCount entries with id 5 and counts 2 and 3
    /// stay separate rather than becoming one entry with count 5.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SanGuo.Protocol.IdCount> _itemarray = new global::System.Collections.Generic.List<SanGuo.Protocol.IdCount>();
    [global::OneBuf.ProtoMember(3, Name=@"itemarray", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SanGuo.Protocol.IdCount> itemarray
    {
      get { return _itemarray; }
    }
  
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds only a type byte, the same shape as NGreqGetDailyLogin, but it is a separate contract
  /// with its own Name.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqGetCostSum")]
  public class NGReqGetCostSum : global::OneBuf.IExtensible
  {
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

  /// <summary>
  /// Row type of NGAckGetCostSum.costSumInfo, keyed by a uint costsum, with the same status and
  /// itemarray layout as DailyData.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTCostSumData")]
  public class NGTCostSumData : global::OneBuf.IExtensible
  {
    private uint _costsum = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"costsum", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint costsum
    {
      get { return _costsum; }
      set { _costsum = value; }
    }
    private byte _status = default(byte);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte status
    {
      get { return _status; }
      set { _status = value; }
    }
    private readonly global::System.Collections.Generic.List<SanGuo.Protocol.IdCount> _itemarray = new global::System.Collections.Generic.List<SanGuo.Protocol.IdCount>();
    [global::OneBuf.ProtoMember(3, Name=@"itemarray", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SanGuo.Protocol.IdCount> itemarray
    {
      get { return _itemarray; }
    }
  
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has a costsum of its own at member 2 alongside the per-row costsum values in costSumInfo. The
  /// class computes neither from the other, so both hold whatever the sender set.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGetCostSum")]
  public class NGAckGetCostSum : global::OneBuf.IExtensible
  {
    private byte _type = default(byte);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte type
    {
      get { return _type; }
      set { _type = value; }
    }
    private uint _costsum = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"costsum", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint costsum
    {
      get { return _costsum; }
      set { _costsum = value; }
    }
    /// <summary>
    /// Rows stay in insertion order; the list does not sort them by costsum.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SanGuo.Protocol.NGTCostSumData> _costSumInfo = new global::System.Collections.Generic.List<SanGuo.Protocol.NGTCostSumData>();
    [global::OneBuf.ProtoMember(3, Name=@"costSumInfo", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SanGuo.Protocol.NGTCostSumData> costSumInfo
    {
      get { return _costSumInfo; }
    }
  
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a type byte and a uint costnum. costnum has the same type as NGTCostSumData.costsum
  /// but a different name, so code that pairs the two must map them by hand.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqGetCostSumGift")]
  public class NGReqGetCostSumGift : global::OneBuf.IExtensible
  {
    private byte _type = default(byte);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte type
    {
      get { return _type; }
      set { _type = value; }
    }
    private uint _costnum = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"costnum", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint costnum
    {
      get { return _costnum; }
      set { _costnum = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Shared pair of a uint id and a uint count, used in the item lists of DailyData,
  /// NGTCostSumData, PaySum, PkgLimitCharge, RecruitData and STExchange. A count of 0 is the
  /// default and is not rejected.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"IdCount")]
  public class IdCount : global::OneBuf.IExtensible
  {
    private uint _id = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// count is unsigned and cannot hold a negative amount. In an unchecked context, 2u - 3u wraps
    /// to 4294967295, so a difference must be checked before it is assigned here.
    /// </summary>
    private uint _count = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a type byte and a ushort days with the same name and type as DailyData.days.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqGetDailyLoginGift")]
  public class NGReqGetDailyLoginGift : global::OneBuf.IExtensible
  {
    private byte _type = default(byte);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte type
    {
      get { return _type; }
      set { _type = value; }
    }
    private ushort _days = default(ushort);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"days", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort days
    {
      get { return _days; }
      set { _days = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no members at all. A new instance has nothing to set, and reading one yields no field
  /// values beyond what sits in its extension slot.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGetDailyLoginGift")]
  public class NGAckGetDailyLoginGift : global::OneBuf.IExtensible
  {
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Row of NGAckActAccCharge.gifts, holding a uint id and a status. Unlike the byte status fields
  /// of DailyData, NGTCostSumData and RecruitData, this status is a uint and so uses
  /// TwosComplement.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"AccGift")]
  public class AccGift : global::OneBuf.IExtensible
  {
    private uint _id = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _status = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint status
    {
      get { return _status; }
      set { _status = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Row of NGAckActAccCharge.rewards, holding a uint id, a uint sum and an IdCount list named
  /// ItemReward rather than itemarray.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"PaySum")]
  public class PaySum : global::OneBuf.IExtensible
  {
    private uint _id = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _sum = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"sum", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sum
    {
      get { return _sum; }
      set { _sum = value; }
    }
    private readonly global::System.Collections.Generic.List<SanGuo.Protocol.IdCount> _ItemReward = new global::System.Collections.Generic.List<SanGuo.Protocol.IdCount>();
    [global::OneBuf.ProtoMember(3, Name=@"ItemReward", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SanGuo.Protocol.IdCount> ItemReward
    {
      get { return _ItemReward; }
    }
  
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds a uint amount plus two independent lists: gifts of AccGift and rewards of PaySum. Both
  /// row types have a uint id, but nothing here links a gift to a reward with the same id or keeps
  /// the two lists the same length.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckActAccCharge")]
  public class NGAckActAccCharge : global::OneBuf.IExtensible
  {
    private uint _amount = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"amount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint amount
    {
      get { return _amount; }
      set { _amount = value; }
    }
    private readonly global::System.Collections.Generic.List<SanGuo.Protocol.AccGift> _gifts = new global::System.Collections.Generic.List<SanGuo.Protocol.AccGift>();
    [global::OneBuf.ProtoMember(2, Name=@"gifts", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SanGuo.Protocol.AccGift> gifts
    {
      get { return _gifts; }
    }
  
    private readonly global::System.Collections.Generic.List<SanGuo.Protocol.PaySum> _rewards = new global::System.Collections.Generic.List<SanGuo.Protocol.PaySum>();
    [global::OneBuf.ProtoMember(3, Name=@"rewards", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SanGuo.Protocol.PaySum> rewards
    {
      get { return _rewards; }
    }
  
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a single uint id, typed like AccGift.id and PaySum.id.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqActAccGift")]
  public class NGReqActAccGift : global::OneBuf.IExtensible
  {
    private uint _id = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps one list of PkgLimitCharge rows, just as NGAckGMTActiveList does for TopActive.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckLimitChargeList")]
  public class NGAckLimitChargeList : global::OneBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<SanGuo.Protocol.PkgLimitCharge> _vecList = new global::System.Collections.Generic.List<SanGuo.Protocol.PkgLimitCharge>();
    [global::OneBuf.ProtoMember(1, Name=@"vecList", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SanGuo.Protocol.PkgLimitCharge> vecList
    {
      get { return _vecList; }
    }
  
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Row with a dwID key, three uint counters, a string title and an IdCount list. The setters
  /// accept any values, so no relation among dwCount, dwGotCount and dwMaxCount is kept. For
  /// example, dwGotCount 7 with dwMaxCount 5 is stored as given, and code that needs a bound must
  /// check it.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"PkgLimitCharge")]
  public class PkgLimitCharge : global::OneBuf.IExtensible
  {
    private uint _dwID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwID
    {
      get { return _dwID; }
      set { _dwID = value; }
    }
    private uint _dwCount = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"dwCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwCount
    {
      get { return _dwCount; }
      set { _dwCount = value; }
    }
    private uint _dwGotCount = default(uint);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"dwGotCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwGotCount
    {
      get { return _dwGotCount; }
      set { _dwGotCount = value; }
    }
    private uint _dwMaxCount = default(uint);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"dwMaxCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwMaxCount
    {
      get { return _dwMaxCount; }
      set { _dwMaxCount = value; }
    }
    /// <summary>
    /// wTitle starts as the empty string, like the TopActive strings, and its setter likewise
    /// accepts null.
    /// </summary>
    private string _wTitle = "";
    [global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"wTitle", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string wTitle
    {
      get { return _wTitle; }
      set { _wTitle = value; }
    }
    private readonly global::System.Collections.Generic.List<SanGuo.Protocol.IdCount> _PkgIdCount = new global::System.Collections.Generic.List<SanGuo.Protocol.IdCount>();
    [global::OneBuf.ProtoMember(6, Name=@"PkgIdCount", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SanGuo.Protocol.IdCount> PkgIdCount
    {
      get { return _PkgIdCount; }
    }
  
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries one uint dwID with the same name and type as PkgLimitCharge.dwID.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqLimitChargeAward")]
  public class NGReqLimitChargeAward : global::OneBuf.IExtensible
  {
    private uint _dwID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwID
    {
      get { return _dwID; }
      set { _dwID = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds a uint unRecruitCount at member 1 and a list of RecruitData rows, each with its own
  /// unRecruitCount. The top-level value is not derived from the rows.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckGetRecruit")]
  public class NGAckGetRecruit : global::OneBuf.IExtensible
  {
    private uint _unRecruitCount = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unRecruitCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unRecruitCount
    {
      get { return _unRecruitCount; }
      set { _unRecruitCount = value; }
    }
    private readonly global::System.Collections.Generic.List<SanGuo.Protocol.RecruitData> _recruitData = new global::System.Collections.Generic.List<SanGuo.Protocol.RecruitData>();
    [global::OneBuf.ProtoMember(2, Name=@"recruitData", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SanGuo.Protocol.RecruitData> recruitData
    {
      get { return _recruitData; }
    }
  
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries one uint unRecruitCount with the same name and type as RecruitData.unRecruitCount.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqGetRecruitGift")]
  public class NGReqGetRecruitGift : global::OneBuf.IExtensible
  {
    private uint _unRecruitCount = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unRecruitCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unRecruitCount
    {
      get { return _unRecruitCount; }
      set { _unRecruitCount = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same key, status and itemarray shape as DailyData, but with a uint key.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"RecruitData")]
  public class RecruitData : global::OneBuf.IExtensible
  {
    private uint _unRecruitCount = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unRecruitCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unRecruitCount
    {
      get { return _unRecruitCount; }
      set { _unRecruitCount = value; }
    }
    private byte _status = default(byte);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte status
    {
      get { return _status; }
      set { _status = value; }
    }
    private readonly global::System.Collections.Generic.List<SanGuo.Protocol.IdCount> _itemarray = new global::System.Collections.Generic.List<SanGuo.Protocol.IdCount>();
    [global::OneBuf.ProtoMember(3, Name=@"itemarray", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SanGuo.Protocol.IdCount> itemarray
    {
      get { return _itemarray; }
    }
  
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds a uint ID, two IdCount lists (CostItem at 2 and GetItem at 3) and two uint values, Gets
  /// at 4 and Got at 5. Member numbers follow declaration order, so list and scalar members
  /// interleave, and a new member would take the next unused number, 6.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"STExchange")]
  public class STExchange : global::OneBuf.IExtensible
  {
    private uint _ID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// CostItem and GetItem share the IdCount type. An entry moved between them keeps its id and
    /// count, and only the list that holds it tells the two roles apart.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SanGuo.Protocol.IdCount> _CostItem = new global::System.Collections.Generic.List<SanGuo.Protocol.IdCount>();
    [global::OneBuf.ProtoMember(2, Name=@"CostItem", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SanGuo.Protocol.IdCount> CostItem
    {
      get { return _CostItem; }
    }
  
    private readonly global::System.Collections.Generic.List<SanGuo.Protocol.IdCount> _GetItem = new global::System.Collections.Generic.List<SanGuo.Protocol.IdCount>();
    [global::OneBuf.ProtoMember(3, Name=@"GetItem", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SanGuo.Protocol.IdCount> GetItem
    {
      get { return _GetItem; }
    }
  
    /// <summary>
    /// Gets and Got are independent uints. Nothing here keeps Got at or below Gets, so Got 4 with
    /// Gets 3 is stored unchanged.
    /// </summary>
    private uint _Gets = default(uint);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"Gets", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Gets
    {
      get { return _Gets; }
      set { _Gets = value; }
    }
    private uint _Got = default(uint);
    [global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"Got", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Got
    {
      get { return _Got; }
      set { _Got = value; }
    }
    private global::OneBuf.IExtension extensionObject;
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
