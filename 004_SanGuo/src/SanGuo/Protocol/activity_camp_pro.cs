/*
 * Declares serializable message contracts for several game activity exchanges, each class a plain
 * data holder whose properties carry a ProtoMemberAttribute tag number and a data format that the
 * OneBuf serializer reads and writes. No class holds logic: every getter returns its backing
 * field, every setter stores the value unchanged, and list properties expose one list created at
 * construction. Larger messages nest the small item classes declared alongside them
 * (TExtractGiftItem, TExtGiftRwd, StreakRecord, NGTRunalotteryRecord, NGTCampResHeroInfo), and
 * some also hold IdCount, TRouletteBase or NGTDrop values. Each class implements IExtensible the
 * same way, handing its own private extensionObject field to Extensible.GetExtensionObject.
 * Instances share no state, and no call order is needed beyond constructing an instance before
 * setting its fields.
 */
using System.Collections.Generic;
using System.ComponentModel;
using OneBuf;

namespace SanGuo.Protocol
{
  /// <summary>
  /// An acknowledgement with seven uint scalars at tags 1 through 7 and a repeated TRouletteBase
  /// list at tag 8; a newly constructed instance holds zero in every scalar and an empty list.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "GSTAckRouletteBaseInfo")]
  public class GSTAckRouletteBaseInfo : IExtensible
  {

    /// <summary>
    /// Holds fields with tag numbers this class does not declare, so a message decoded and
    /// re-encoded keeps data from a newer peer instead of dropping it.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Each backing field starts at the same zero that the DefaultValue attribute declares on its
    /// property, so a new instance and the declared default agree without any constructor code.
    /// </summary>
    private uint _unPrizePool = 0;
    private uint _unPrizeTickets = 0;
    private uint _unEachAdd = 0;
    private uint _unRecCount = 0;
    private uint _unOncePrice = 0;
    private uint _unTenPrice = 0;
    private uint _unTopPrizeRate = 0;
    /// <summary>
    /// The list is created here and exposed without a setter, so the serializer appends decoded
    /// items into this instance; callers must add to it rather than replace it, and it is never
    /// null.
    /// </summary>
    private readonly List<TRouletteBase> _prizelist = new List<TRouletteBase>();
    /// <summary>
    /// The constructor body is empty because field initialisers set all starting state; creating an
    /// instance needs no arguments and does nothing else.
    /// </summary>
    public GSTAckRouletteBaseInfo()
    {
    }

    /// <summary>
    /// Tag numbers are the wire identity of each field: renaming a property is harmless, but
    /// changing or reusing a number breaks compatibility with every peer already built against it.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "unPrizePool", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unPrizePool
    {
      get { return _unPrizePool; }
      // The setter stores any uint with no range check, so every value from 0 to 4294967295 is
      // accepted here.
      set { _unPrizePool = value; }
    }

    /// <summary>
    /// Tags in this class run 1 to 8 in declaration order, but only the number in each attribute
    /// fixes the field's place on the wire.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "unPrizeTickets", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unPrizeTickets
    {
      get { return _unPrizeTickets; }
      set { _unPrizeTickets = value; }
    }

    /// <summary>
    /// Like the other scalars here, unEachAdd keeps the TWOS format; changing the format of one
    /// field changes how that field alone is encoded.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "unEachAdd", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unEachAdd
    {
      get { return _unEachAdd; }
      set { _unEachAdd = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "unRecCount", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unRecCount
    {
      get { return _unRecCount; }
      set { _unRecCount = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "unOncePrice", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unOncePrice
    {
      get { return _unOncePrice; }
      set { _unOncePrice = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "unTenPrice", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unTenPrice
    {
      get { return _unTenPrice; }
      set { _unTenPrice = value; }
    }

    /// <summary>
    /// Tag 7 is the last scalar and the list uses tag 8, so a new field in this class needs a
    /// number not yet used here, such as 9.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "unTopPrizeRate", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unTopPrizeRate
    {
      get { return _unTopPrizeRate; }
      set { _unTopPrizeRate = value; }
    }

    /// <summary>
    /// Repeated fields carry no IsRequired or DefaultValue; an empty list is simply written as no
    /// entries and decodes back to an empty list.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(8, Name = "prizelist", DataFormat = global::OneBuf.DataFormat.Default)]
    public List<TRouletteBase> prizelist
    {
      // Returns the same list object on every call; with no setter, emptying it means calling
      // Clear on this list rather than assigning a new one.
      get { return _prizelist; }
    }

    /// <summary>
    /// Explicit implementation keeps the extension hook off the public surface; the helper creates
    /// the store lazily only when createIfMissing is true, otherwise it may return null for a
    /// message with no unknown fields.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // The field is passed by reference so the helper can store a newly created extension back
      // into this instance; each class in this file repeats this one-line body with its own field.
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// An item entry of the kind held in GSTAckExtractGiftBaseInfo.extractlist: uint id at tag 1,
  /// uint status at tag 2 and a nested IdCount at tag 3.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "TExtractGiftItem")]
  public class TExtractGiftItem : IExtensible
  {

    private IExtension extensionObject;
    /// <summary>
    /// id and status start at zero, matching the DefaultValue attributes on their properties.
    /// </summary>
    private uint _id = 0;
    private uint _status = 0;
    /// <summary>
    /// Null by default, so a gift item without an ic field on the wire leaves this null; readers
    /// must check it before use.
    /// </summary>
    private IdCount _ic = null;
    public TExtractGiftItem()
    {
    }

    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "id", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// status is stored as given; no value has a meaning or check inside this class.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "status", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint status
    {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// DefaultValue(null) means an unset ic is omitted when encoding rather than written as an
    /// empty message.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "ic", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public IdCount ic
    {
      // Returns the stored reference unchanged, which is null when nothing was assigned or
      // decoded.
      get { return _ic; }
      // IdCount is a reference type here, since the field is initialised to null, so the setter
      // keeps the caller's object and later changes to it show through this property; assigning
      // null clears it.
      set { _ic = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // Same delegation as every other class here; the field stays null until the helper is asked
      // to create it.
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A reward entry of the kind held in GSTAckExtractGift.rewardlist: uint slotid at tag 1 and an
  /// optional IdCount at tag 2.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "TExtGiftRwd")]
  public class TExtGiftRwd : IExtensible
  {

    private IExtension extensionObject;
    private uint _slotid = 0;
    /// <summary>
    /// Same rule as TExtractGiftItem.ic: null unless the sender included a value, so check before
    /// reading.
    /// </summary>
    private IdCount _ic = null;
    public TExtGiftRwd()
    {
    }

    /// <summary>
    /// slotid defaults to zero, so a reward for slot 0 and a reward with no slotid set carry the
    /// same value here.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "slotid", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint slotid
    {
      get { return _slotid; }
      set { _slotid = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "ic", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public IdCount ic
    {
      get { return _ic; }
      // Stores the reference itself, as in TExtractGiftItem.ic; sharing one IdCount between two
      // rewards means a change to it shows in both.
      set { _ic = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Carries no fields; the message type itself is the request, and only the extension store can
  /// hold data.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "GSTReqExtractGiftBaseInfo")]
  public class GSTReqExtractGiftBaseInfo : IExtensible
  {

    /// <summary>
    /// The class's only field; with no initialiser it starts null.
    /// </summary>
    private IExtension extensionObject;
    public GSTReqExtractGiftBaseInfo()
    {
    }

    /// <summary>
    /// Even a message with no declared fields keeps this hook, so data under unknown tags still has
    /// a place to go.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// An acknowledgement with three uint counters at tags 1 to 3 and a repeated TExtractGiftItem
  /// list at tag 4.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "GSTAckExtractGiftBaseInfo")]
  public class GSTAckExtractGiftBaseInfo : IExtensible
  {

    private IExtension extensionObject;
    /// <summary>
    /// The three counters start at zero and the setters store any uint, so no relation between
    /// rstcount and usedcount is checked here.
    /// </summary>
    private uint _exgiftscore = 0;
    private uint _rstcount = 0;
    private uint _usedcount = 0;
    /// <summary>
    /// Created once and never replaced; items arrive appended in the order they are added or
    /// decoded.
    /// </summary>
    private readonly List<TExtractGiftItem> _extractlist = new List<TExtractGiftItem>();
    public GSTAckExtractGiftBaseInfo()
    {
    }

    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "exgiftscore", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint exgiftscore
    {
      get { return _exgiftscore; }
      set { _exgiftscore = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "rstcount", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rstcount
    {
      get { return _rstcount; }
      set { _rstcount = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "usedcount", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint usedcount
    {
      get { return _usedcount; }
      set { _usedcount = value; }
    }

    /// <summary>
    /// The list property has no IsRequired or DefaultValue, unlike the scalar properties above it
    /// in this class.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(4, Name = "extractlist", DataFormat = global::OneBuf.DataFormat.Default)]
    public List<TExtractGiftItem> extractlist
    {
      // Callers that keep this reference see later changes to the message's list, because it is
      // the same object.
      get { return _extractlist; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A request with one uint field, type, at tag 1; GSTAckExtractGift declares type with the same
  /// tag and integer type, so a value can be copied from one to the other without conversion.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "GSTReqExtractGift")]
  public class GSTReqExtractGift : IExtensible
  {

    private IExtension extensionObject;
    private uint _type = 0;
    public GSTReqExtractGift()
    {
    }

    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "type", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      // Returns zero until a value is set or decoded.
      get { return _type; }
      set { _type = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// An acknowledgement holding a uint type at tag 1 and a repeated TExtGiftRwd list at tag 2.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "GSTAckExtractGift")]
  public class GSTAckExtractGift : IExtensible
  {

    private IExtension extensionObject;
    private uint _type = 0;
    /// <summary>
    /// Empty, never null, when no rewards are added; each entry is a TExtGiftRwd whose own ic may
    /// still be null.
    /// </summary>
    private readonly List<TExtGiftRwd> _rewardlist = new List<TExtGiftRwd>();
    public GSTAckExtractGift()
    {
    }

    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "type", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Tag 2 is taken by the list, so any new scalar in this class needs tag 3 or higher.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(2, Name = "rewardlist", DataFormat = global::OneBuf.DataFormat.Default)]
    public List<TExtGiftRwd> rewardlist
    {
      get { return _rewardlist; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Empty request with no fields; any data arrives only through the extension store.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "GSTReqExtractGiftRst")]
  public class GSTReqExtractGiftRst : IExtensible
  {

    /// <summary>
    /// Starts null, like every extensionObject here, because it has no initialiser.
    /// </summary>
    private IExtension extensionObject;
    public GSTReqExtractGiftRst()
    {
    }

    /// <summary>
    /// The body matches the other classes; only the field passed in differs.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Empty acknowledgement; its arrival is the whole signal.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "GSTAckExtractGiftRst")]
  public class GSTAckExtractGiftRst : IExtensible
  {

    /// <summary>
    /// This message carries no declared fields, so this extension field is the only state an
    /// instance holds.
    /// </summary>
    private IExtension extensionObject;
    public GSTAckExtractGiftRst()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A request with only actId at tag 1; NGAckCampActSelfRank declares actId with the same tag and
  /// ushort type, so a value read from one fits the other without narrowing.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "NGReqCampActSelfRank")]
  public class NGReqCampActSelfRank : IExtensible
  {

    private IExtension extensionObject;
    /// <summary>
    /// Narrower integer type than most ids here; values above 65535 cannot be represented, and a
    /// wire value outside that range cannot fit this property.
    /// </summary>
    private ushort _actId = default(ushort);
    public NGReqCampActSelfRank()
    {
    }

    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "actId", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort actId
    {
      get { return _actId; }
      // Stores any ushort from 0 to 65535; assigning a larger int needs an explicit cast, which in
      // an unchecked context wraps, so (ushort)65536 stores 0.
      set { _actId = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// An acknowledgement with a ushort actId at tag 1 and uint rank and score at tags 2 and 3.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "NGAckCampActSelfRank")]
  public class NGAckCampActSelfRank : IExtensible
  {

    private IExtension extensionObject;
    private ushort _actId = default(ushort);
    /// <summary>
    /// rank and score both start at zero, so zero cannot tell an unset rank apart from a rank of
    /// zero.
    /// </summary>
    private uint _rank = 0;
    private uint _score = 0;
    public NGAckCampActSelfRank()
    {
    }

    /// <summary>
    /// Same tag and type as NGReqCampActSelfRank.actId, which keeps the two messages consistent for
    /// this value.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "actId", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort actId
    {
      get { return _actId; }
      set { _actId = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "rank", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rank
    {
      get { return _rank; }
      set { _rank = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "score", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A message with a uint targetRoleId at tag 1, a string targetRoleName at tag 2 and a repeated
  /// StreakRecord list at tag 3.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "NGCampFightStreakReward")]
  public class NGCampFightStreakReward : IExtensible
  {

    private IExtension extensionObject;
    /// <summary>
    /// Starts at zero, matching the DefaultValue on its property.
    /// </summary>
    private uint _targetRoleId = 0;
    /// <summary>
    /// Starts as an empty string rather than null, matching DefaultValue(""), so an unset name is
    /// omitted on the wire and reads back as empty.
    /// </summary>
    private string _targetRoleName = "";
    /// <summary>
    /// Read-only list filled in place on decode, in the order received; it is empty, never null,
    /// when no records were sent.
    /// </summary>
    private readonly List<StreakRecord> _records = new List<StreakRecord>();
    public NGCampFightStreakReward()
    {
    }

    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "targetRoleId", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint targetRoleId
    {
      get { return _targetRoleId; }
      set { _targetRoleId = value; }
    }

    /// <summary>
    /// Unlike the integer fields, this string uses DataFormat.Default, and its DefaultValue is the
    /// empty string rather than zero.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "targetRoleName", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string targetRoleName
    {
      get { return _targetRoleName; }
      // The setter also accepts null; a null name then differs from the declared default of an
      // empty string, so code reading it should handle both null and empty.
      set { _targetRoleName = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(3, Name = "records", DataFormat = global::OneBuf.DataFormat.Default)]
    public List<StreakRecord> records
    {
      // Returns the one list created with the instance, so items added through this getter stay
      // with the message.
      get { return _records; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A record with three uint fields at tags 1 to 3, used as the element type of
  /// NGCampFightStreakReward.records.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "StreakRecord")]
  public class StreakRecord : IExtensible
  {

    private IExtension extensionObject;
    private uint _type = 0;
    /// <summary>
    /// count is a uint here, while NGTRunalotteryRecord.count is a ushort, so copying a count above
    /// 65535 from this class to that one cannot keep its value.
    /// </summary>
    private uint _count = 0;
    private uint _reward = 0;
    public StreakRecord()
    {
    }

    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "type", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      // Stores any uint; no set of allowed types is checked in this class.
      set { _type = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "count", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "reward", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward
    {
      get { return _reward; }
      // reward is a plain uint, starting at zero like the other two fields.
      set { _reward = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A record with a byte pos at tag 1, a uint type at tag 2 and a ushort count at tag 3, used in
  /// the records lists of NGAckCampThroughInfo and NGAckStartCampThrough.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "NGTRunalotteryRecord")]
  public class NGTRunalotteryRecord : IExtensible
  {

    private IExtension extensionObject;
    /// <summary>
    /// Stored as a byte, so positions are limited to 0 through 255.
    /// </summary>
    private byte _pos = default(byte);
    private uint _type = 0;
    /// <summary>
    /// Stored as a ushort, so counts are limited to 0 through 65535 even though the matching
    /// StreakRecord.count is a uint.
    /// </summary>
    private ushort _count = default(ushort);
    public NGTRunalotteryRecord()
    {
    }

    /// <summary>
    /// pos uses DataFormat.Default, as do the other byte fields in this file, while count below, a
    /// ushort, uses TWOS; the format is set per field, not by the C# type.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "pos", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte pos
    {
      get { return _pos; }
      // Any byte is accepted; an int such as 256 must be cast first and wraps to 0 in an unchecked
      // context.
      set { _pos = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "type", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      // type is a uint here although pos and count are narrower, so it accepts any value from 0 to
      // 4294967295.
      set { _type = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "count", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort count
    {
      get { return _count; }
      // Values above 65535 must be cast to ushort before assignment, and in an unchecked context
      // they wrap, so (ushort)70000 stores 4464.
      set { _count = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// An acknowledgement with a uint curTollgateID at tag 1, a ushort remainTimeofNums at tag 2,
  /// four byte fields at tags 3 to 6 and a repeated NGTRunalotteryRecord list at tag 7.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "NGAckCampThroughInfo")]
  public class NGAckCampThroughInfo : IExtensible
  {

    private IExtension extensionObject;
    /// <summary>
    /// Starts at zero, matching its DefaultValue, the same as tollgateID in NGReqStartCampThrough
    /// and NGAckStartCampThrough, which are also uints at tag 2 there.
    /// </summary>
    private uint _curTollgateID = 0;
    /// <summary>
    /// Held as a ushort, so it ranges from 0 to 65535.
    /// </summary>
    private ushort _remainTimeofNums = default(ushort);
    /// <summary>
    /// The byte fields in this class use DataFormat.Default rather than TWOS, unlike the wider
    /// integer fields; keep each format as declared, since changing it alters the encoding peers
    /// expect.
    /// </summary>
    private byte _isClearance = default(byte);
    /// <summary>
    /// Like isClearance, each of these byte fields holds 0 to 255; a count kept in one of them,
    /// such as 255 plus 1 cast back to byte, wraps to 0 in an unchecked context.
    /// </summary>
    private byte _isGetReward = default(byte);
    private byte _onceMoreCount = default(byte);
    private byte _resetNums = default(byte);
    /// <summary>
    /// Empty, never null, when the sender includes no records; decoded entries are appended here.
    /// </summary>
    private readonly List<NGTRunalotteryRecord> _records = new List<NGTRunalotteryRecord>();
    public NGAckCampThroughInfo()
    {
    }

    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "curTollgateID", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint curTollgateID
    {
      get { return _curTollgateID; }
      // Stores any uint; this class does not check that the value matches a record in the list.
      set { _curTollgateID = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "remainTimeofNums", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort remainTimeofNums
    {
      get { return _remainTimeofNums; }
      set { _remainTimeofNums = value; }
    }

    /// <summary>
    /// Zero is the default and may be omitted on the wire, so an absent value and an explicit zero
    /// read the same.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "isClearance", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte isClearance
    {
      get { return _isClearance; }
      set { _isClearance = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "isGetReward", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte isGetReward
    {
      get { return _isGetReward; }
      set { _isGetReward = value; }
    }

    /// <summary>
    /// onceMoreCount and resetNums are bytes, so each can hold at most 255.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "onceMoreCount", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte onceMoreCount
    {
      get { return _onceMoreCount; }
      set { _onceMoreCount = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "resetNums", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte resetNums
    {
      get { return _resetNums; }
      set { _resetNums = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(7, Name = "records", DataFormat = global::OneBuf.DataFormat.Default)]
    public List<NGTRunalotteryRecord> records
    {
      // Returns the list created with the instance; records decoded for this message are found
      // here, in order.
      get { return _records; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A request with a byte type at tag 1, a uint tollgateID at tag 2 and a byte pos at tag 3; pos
  /// has the same byte type as NGTRunalotteryRecord.pos.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "NGReqStartCampThrough")]
  public class NGReqStartCampThrough : IExtensible
  {

    private IExtension extensionObject;
    /// <summary>
    /// All three fields start at zero, matching the DefaultValue on each property.
    /// </summary>
    private byte _type = default(byte);
    private uint _tollgateID = 0;
    private byte _pos = default(byte);
    public NGReqStartCampThrough()
    {
    }

    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "type", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte type
    {
      get { return _type; }
      // Stores any byte; no meaning for particular type values is defined in this class.
      set { _type = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "tollgateID", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tollgateID
    {
      get { return _tollgateID; }
      set { _tollgateID = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "pos", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte pos
    {
      get { return _pos; }
      // pos is a byte, so positions above 255 cannot be sent in this request.
      set { _pos = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// An acknowledgement whose tags 1 and 2, type and tollgateID, match NGReqStartCampThrough in tag
  /// and integer type, followed by isClearance at tag 3, records at tag 4, extraCoinReward at tag 5
  /// and itemArray at tag 6.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "NGAckStartCampThrough")]
  public class NGAckStartCampThrough : IExtensible
  {

    private IExtension extensionObject;
    /// <summary>
    /// type and isClearance are bytes and tollgateID is a uint, the same types the matching fields
    /// have in the request and in NGAckCampThroughInfo.
    /// </summary>
    private byte _type = default(byte);
    private uint _tollgateID = 0;
    private byte _isClearance = default(byte);
    /// <summary>
    /// Both lists in this acknowledgement are read-only and filled in place on decode; each is
    /// empty, never null, when nothing was sent.
    /// </summary>
    private readonly List<NGTRunalotteryRecord> _records = new List<NGTRunalotteryRecord>();
    /// <summary>
    /// Starts at zero and accepts any uint; it sits between the two lists in tag order.
    /// </summary>
    private uint _extraCoinReward = 0;
    /// <summary>
    /// Tag 6 follows extraCoinReward at tag 5; tag order here need not match field declaration
    /// order, only the numbers matter on the wire.
    /// </summary>
    private readonly List<NGTDrop> _itemArray = new List<NGTDrop>();
    public NGAckStartCampThrough()
    {
    }

    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "type", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "tollgateID", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tollgateID
    {
      get { return _tollgateID; }
      set { _tollgateID = value; }
    }

    /// <summary>
    /// isClearance is tag 3 here and also tag 3 in NGAckCampThroughInfo, each a byte with
    /// DataFormat.Default.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "isClearance", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte isClearance
    {
      get { return _isClearance; }
      set { _isClearance = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(4, Name = "records", DataFormat = global::OneBuf.DataFormat.Default)]
    public List<NGTRunalotteryRecord> records
    {
      get { return _records; }
    }

    [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "extraCoinReward", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint extraCoinReward
    {
      get { return _extraCoinReward; }
      set { _extraCoinReward = value; }
    }

    /// <summary>
    /// The second list in this class holds NGTDrop entries; like records, it has no setter and
    /// stays empty when nothing is added.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(6, Name = "itemArray", DataFormat = global::OneBuf.DataFormat.Default)]
    public List<NGTDrop> itemArray
    {
      get { return _itemArray; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // The helper may create the extension store and write it back through the ref argument into
      // this instance's field.
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A request with a single byte field, costType, at tag 1; it starts at zero like every byte
  /// field here.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "NGReqOnceMoreNum")]
  public class NGReqOnceMoreNum : IExtensible
  {

    private IExtension extensionObject;
    private byte _costType = default(byte);
    public NGReqOnceMoreNum()
    {
    }

    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "costType", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte costType
    {
      get { return _costType; }
      // Stores any byte from 0 to 255.
      set { _costType = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A hero summary with a uint iconId at tag 1 and ushort grade and level at tags 2 and 3, used as
  /// the element type of NGTCampResRoleInfo.heros.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "NGTCampResHeroInfo")]
  public class NGTCampResHeroInfo : IExtensible
  {

    private IExtension extensionObject;
    private uint _iconId = 0;
    /// <summary>
    /// grade and level are ushorts, so each ranges from 0 to 65535.
    /// </summary>
    private ushort _grade = default(ushort);
    private ushort _level = default(ushort);
    public NGTCampResHeroInfo()
    {
    }

    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "iconId", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint iconId
    {
      get { return _iconId; }
      // Stores any uint, the same integer type as NGTCampResRoleInfo.iconId.
      set { _iconId = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "grade", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort grade
    {
      get { return _grade; }
      set { _grade = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "level", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort level
    {
      get { return _level; }
      set { _level = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A role summary with ten fields at tags 1 to 10: scalars for id, name, camp, power, icon and
  /// levels, two repeated lists for heroes and form, and a ulong duTime.
  /// </summary>
  [global::System.Serializable]
  [global::OneBuf.ProtoContractAttribute(Name = "NGTCampResRoleInfo")]
  public class NGTCampResRoleInfo : IExtensible
  {

    private IExtension extensionObject;
    private uint _roleId = 0;
    /// <summary>
    /// Starts as an empty string, matching DefaultValue(""); the setter also accepts null.
    /// </summary>
    private string _roleName = "";
    /// <summary>
    /// Held as a ushort, so camp ids above 65535 cannot be represented here.
    /// </summary>
    private ushort _campId = default(ushort);
    private uint _battlePower = 0;
    private uint _iconId = 0;
    /// <summary>
    /// level and vipLevel are ushorts, matching the level field of NGTCampResHeroInfo.
    /// </summary>
    private ushort _level = default(ushort);
    private ushort _vipLevel = default(ushort);
    /// <summary>
    /// Hero summaries are appended here on decode; the list is empty, never null, when none were
    /// sent.
    /// </summary>
    private readonly List<NGTCampResHeroInfo> _heros = new List<NGTCampResHeroInfo>();
    /// <summary>
    /// A repeated uint list encoded with TWOS; empty rather than null when no entries arrive, and
    /// entries keep their wire order.
    /// </summary>
    private readonly List<uint> _form = new List<uint>();
    /// <summary>
    /// A 64-bit field, the only ulong in these messages; zero is the default and may be omitted on
    /// the wire.
    /// </summary>
    private ulong _duTime = default(ulong);
    public NGTCampResRoleInfo()
    {
    }

    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "roleId", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "roleName", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string roleName
    {
      get { return _roleName; }
      // Stores the reference given, including null.
      set { _roleName = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "campId", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort campId
    {
      get { return _campId; }
      set { _campId = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "battlePower", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint battlePower
    {
      get { return _battlePower; }
      // battlePower is a uint, so it holds values up to 4294967295.
      set { _battlePower = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "iconId", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint iconId
    {
      get { return _iconId; }
      set { _iconId = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "level", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort level
    {
      get { return _level; }
      set { _level = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "vipLevel", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(8, Name = "heros", DataFormat = global::OneBuf.DataFormat.Default)]
    public List<NGTCampResHeroInfo> heros
    {
      // Returns the one list created with the instance; hero entries added here stay with the
      // message.
      get { return _heros; }
    }

    [global::OneBuf.ProtoMemberAttribute(9, Name = "form", DataFormat = global::OneBuf.DataFormat.TWOS)]
    public List<uint> form
    {
      // Values in this list are uints kept in the order added; duplicates are kept as separate
      // entries.
      get { return _form; }
    }

    /// <summary>
    /// Tag 10 is the highest number in this class, so a new field here needs tag 11 or above.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(10, IsRequired = false, Name = "duTime", DataFormat = global::OneBuf.DataFormat.TWOS)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong duTime
    {
      get { return _duTime; }
      // Accepts any ulong from 0 to 18446744073709551615; zero is both the default and the
      // starting value.
      set { _duTime = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // Same delegation as every class in this file, using this instance's own extensionObject
      // field.
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
