/*
 * Declares plain data classes, each of which defines one message contract for the OneBuf
 * serializer. ProtoContractAttribute names the message, and each ProtoMemberAttribute gives a
 * property its tag number and encoding. The classes hold no logic and share no state, and their
 * constructors are empty, so properties can be set in any order through the public accessors.
 * Messages nest only through get-only lists: NGAckCampGrainInfo holds NGTCampGrainCar entries,
 * NGAckCampGrainSelfCar holds NGTCampRobbedEvent entries, and NGAckCampRolesNum, NGAckCampTitles
 * and NGAckCampScores hold CampScore, RoleTitle and RoleAndScore entries. Every class also keeps a
 * private extension slot, which is reached only through IExtensible.
 */
namespace SanGuo.Protocol
{
  /// <summary>
  /// Six optional scalars plus a repeated list of NGTCampGrainCar. Tags run 1 to 7 in declaration
  /// order, so a new field would take tag 8 to keep every number in this contract distinct.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckCampGrainInfo")]
  public class NGAckCampGrainInfo : global::OneBuf.IExtensible
  {
    /// <summary>
    /// Starts null, and only the Extensible helper writes to it, through the ref passed in
    /// GetExtensionObject below.
    /// </summary>
    private OneBuf.IExtension extensionObject;
    /// <summary>
    /// transCount and robCount are two-byte counters that hold 0 to 65535. The uint fields below
    /// reach 4294967295.
    /// </summary>
    private ushort _transCount = default(ushort);
    private ushort _robCount = default(ushort);
    private uint _refleshCount = default(uint);
    private uint _status = default(uint);
    private uint _version = default(uint);
    /// <summary>
    /// One byte, so 0 to 255. Unlike the integer members above, its member uses DataFormat.Default
    /// rather than TwosComplement.
    /// </summary>
    private byte _refresh = default(byte);
    /// <summary>
    /// Readonly and created with the object, so cars is never null. Any entries, whether added by a
    /// caller or filled in later, go into this same list instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NGTCampGrainCar> _cars = new global::System.Collections.Generic.List<NGTCampGrainCar>();
    public NGAckCampGrainInfo()
    {
    }
    
    /// <summary>
    /// IsRequired = false with a DefaultValue of 0 declares the field optional. The field
    /// initialiser already holds that same 0, so an instance that is never assigned reports the
    /// declared default.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"transCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort transCount
    {
      get { return _transCount; }
      set { _transCount = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"robCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort robCount
    {
      get { return _robCount; }
      set { _robCount = value; }
    }
    /// <summary>
    /// refleshCount (tag 3, uint, TwosComplement) and refresh (tag 6, byte, Default) are separate
    /// members with different widths and encodings. Setting one leaves the other untouched.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"refleshCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint refleshCount
    {
      get { return _refleshCount; }
      set { _refleshCount = value; }
    }
    /// <summary>
    /// A raw uint. The class enumerates no values for status and limits it only to the uint range.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"status", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Carried as a plain uint. Nothing in this class compares, increments or checks it.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"version", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint version
    {
      get { return _version; }
      set { _version = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"refresh", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte refresh
    {
      get { return _refresh; }
      set { _refresh = value; }
    }
    /// <summary>
    /// There is no IsRequired or DefaultValue here because a list has no scalar default. With only
    /// a getter, the contents can change only through calls on the existing list, such as Add or
    /// Clear, and never by assigning a new list.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(7, Name=@"cars", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NGTCampGrainCar> cars
    {
      get { return _cars; }
    }
    /// <summary>
    /// Explicit interface implementation, so this method is reachable only through an IExtensible
    /// reference and not on NGAckCampGrainInfo directly. It passes createIfMissing through
    /// unchanged and hands over the field by ref, so the shared helper can assign extensionObject
    /// itself; later calls then see whatever the helper stored there.
    /// </summary>
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Two optional scalars: a uint type at tag 1 and a one-byte costType at tag 2.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqCampGrainGet")]
  public class NGReqCampGrainGet : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    /// <summary>
    /// No values of type are enumerated here, and the property accepts any uint.
    /// </summary>
    private uint _type = default(uint);
    private byte _costType = default(byte);
    public NGReqCampGrainGet()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Uses DataFormat.Default, like every other byte member in this file. NGReqCampGrainRob
    /// carries a costType of the same width and format.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"costType", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte costType
    {
      get { return _costType; }
      set { _costType = value; }
    }
    /// <summary>
    /// Delegates to Extensible.GetExtensionObject in the same way as every other contract here,
    /// each over its own extensionObject field.
    /// </summary>
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A single carId. NGReqCampGrainStart and NGAckCampGrainStart have the identical one-field shape
  /// under different contract names, so copying between any of the three moves only this value.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckCampGrainGet")]
  public class NGAckCampGrainGet : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private ushort _carId = default(ushort);
    public NGAckCampGrainGet()
    {
    }
    
    /// <summary>
    /// A ushort with TwosComplement, as is every carId in this file, so ids above 65535 cannot be
    /// stored.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"carId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort carId
    {
      get { return _carId; }
      set { _carId = value; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// One carId at tag 1 and nothing else. Only the contract name sets it apart from
  /// NGAckCampGrainGet and NGAckCampGrainStart.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqCampGrainStart")]
  public class NGReqCampGrainStart : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private ushort _carId = default(ushort);
    public NGReqCampGrainStart()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"carId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort carId
    {
      get { return _carId; }
      set { _carId = value; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// The same single ushort carId at tag 1 as the two classes above.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckCampGrainStart")]
  public class NGAckCampGrainStart : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private ushort _carId = default(ushort);
    public NGAckCampGrainStart()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"carId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort carId
    {
      get { return _carId; }
      set { _carId = value; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// The element type of NGAckCampGrainSelfCar.robEvents: a roleId, a roleName and a robCount.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGTCampRobbedEvent")]
  public class NGTCampRobbedEvent : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private uint _roleId = default(uint);
    /// <summary>
    /// Initialised to "" to match DefaultValue(""). Assigning null through the setter replaces that
    /// empty string with null, and readers of roleName then see null.
    /// </summary>
    private string _roleName = "";
    /// <summary>
    /// A uint here, while NGAckCampGrainInfo.robCount is a ushort. A value copied from this event
    /// into that field fits only when it is at most 65535.
    /// </summary>
    private uint _robCount = default(uint);
    public NGTCampRobbedEvent()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"roleId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"roleName", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string roleName
    {
      get { return _roleName; }
      set { _roleName = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"robCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint robCount
    {
      get { return _robCount; }
      set { _robCount = value; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A single version number at tag 1. NGAckCampGrainSelfCar also places its version at tag 1, with
  /// the same uint type and encoding.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqCampGrainSelfCar")]
  public class NGReqCampGrainSelfCar : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private uint _version = default(uint);
    public NGReqCampGrainSelfCar()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"version", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint version
    {
      get { return _version; }
      set { _version = value; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // The same pass-through to the shared helper, operating on this instance's own slot.
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A version, a two-byte robbedCount, a four-byte remainCount and a repeated list of
  /// NGTCampRobbedEvent entries, at tags 1 to 4.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckCampGrainSelfCar")]
  public class NGAckCampGrainSelfCar : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private uint _version = default(uint);
    /// <summary>
    /// robbedCount is a ushort (at most 65535), while remainCount beside it is a uint. Nothing in
    /// the class ties robbedCount to the number of entries in robEvents.
    /// </summary>
    private ushort _robbedCount = default(ushort);
    private uint _remainCount = default(uint);
    /// <summary>
    /// Created once and readonly. Because the getter always returns this instance, an empty list
    /// and a list that was never filled look the same to a reader.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NGTCampRobbedEvent> _robEvents = new global::System.Collections.Generic.List<NGTCampRobbedEvent>();
    public NGAckCampGrainSelfCar()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"version", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint version
    {
      get { return _version; }
      set { _version = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"robbedCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort robbedCount
    {
      get { return _robbedCount; }
      set { _robbedCount = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"remainCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint remainCount
    {
      get { return _remainCount; }
      set { _remainCount = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(4, Name=@"robEvents", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NGTCampRobbedEvent> robEvents
    {
      get { return _robEvents; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Identifies a role by roleId (uint) and adds the same one-byte costType that NGReqCampGrainGet
  /// carries.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqCampGrainRob")]
  public class NGReqCampGrainRob : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private uint _roleId = default(uint);
    private byte _costType = default(byte);
    public NGReqCampGrainRob()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"roleId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"costType", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte costType
    {
      get { return _costType; }
      set { _costType = value; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A roleId with a one-byte result and an optional report byte array, at tags 1 to 3.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckCampGrainRob")]
  public class NGAckCampGrainRob : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private uint _roleId = default(uint);
    /// <summary>
    /// result holds 0 to 255, and the class defines no meaning for particular values.
    /// </summary>
    private byte _result = default(byte);
    /// <summary>
    /// Unlike the string fields in this file, report starts as null, matching the
    /// DefaultValue(null) below. Readers must handle null as well as an empty array.
    /// </summary>
    private byte[] _report = null;
    public NGAckCampGrainRob()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"roleId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"result", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// The setter stores the array reference as given, so the caller and this object share the same
    /// array after assignment, and later writes to it show through report.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"report", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] report
    {
      get { return _report; }
      set { _report = value; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A campId and score pair, used as the element type of NGAckCampRolesNum.data. NGCampScore has
  /// the same fields, types and tags under a different contract name.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"CampScore")]
  public class CampScore : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private ushort _campId = default(ushort);
    private uint _score = default(uint);
    public CampScore()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"campId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort campId
    {
      get { return _campId; }
      set { _campId = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"score", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Carries no fields at all. Its only state is the extension slot, so an instance is told apart
  /// from others only by its contract name.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqCampRolesNum")]
  public class NGReqCampRolesNum : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    public NGReqCampRolesNum()
    {
    }
    
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // Even a field-less contract keeps its own slot and hands it to the helper by ref.
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Wraps a single repeated list of CampScore at tag 1.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckCampRolesNum")]
  public class NGAckCampRolesNum : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    /// <summary>
    /// The element type is CampScore, not NGCampScore, even though the two share a layout, so
    /// instances of NGCampScore cannot be added here.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CampScore> _data = new global::System.Collections.Generic.List<CampScore>();
    public NGAckCampRolesNum()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, Name=@"data", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CampScore> data
    {
      get { return _data; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Pairs a uint roleId with a ushort titleId. This is the element type of NGAckCampTitles.titles.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"RoleTitle")]
  public class RoleTitle : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private uint _roleId = default(uint);
    private ushort _titleId = default(ushort);
    public RoleTitle()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"roleId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"titleId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort titleId
    {
      get { return _titleId; }
      set { _titleId = value; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A campId and a version at tags 1 and 2. NGReqCampScores has exactly the same shape.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqCampTitles")]
  public class NGReqCampTitles : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private ushort _campId = default(ushort);
    private uint _version = default(uint);
    public NGReqCampTitles()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"campId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort campId
    {
      get { return _campId; }
      set { _campId = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"version", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint version
    {
      get { return _version; }
      set { _version = value; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Repeats the campId and version of NGReqCampTitles at tags 1 and 2 and adds a RoleTitle list at
  /// tag 3.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckCampTitles")]
  public class NGAckCampTitles : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private ushort _campId = default(ushort);
    private uint _version = default(uint);
    /// <summary>
    /// Never null. Entries keep the order in which they were appended, and duplicate roleId values
    /// are not prevented.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RoleTitle> _titles = new global::System.Collections.Generic.List<RoleTitle>();
    public NGAckCampTitles()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"campId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort campId
    {
      get { return _campId; }
      set { _campId = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"version", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint version
    {
      get { return _version; }
      set { _version = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(3, Name=@"titles", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RoleTitle> titles
    {
      get { return _titles; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// The same two fields and tags as NGReqCampTitles; only the contract name separates them.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqCampScores")]
  public class NGReqCampScores : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private ushort _campId = default(ushort);
    private uint _version = default(uint);
    public NGReqCampScores()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"campId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort campId
    {
      get { return _campId; }
      set { _campId = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"version", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint version
    {
      get { return _version; }
      set { _version = value; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A uint roleId and a uint score. This is the element type of NGAckCampScores.scores.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"RoleAndScore")]
  public class RoleAndScore : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private uint _roleId = default(uint);
    private uint _score = default(uint);
    public RoleAndScore()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"roleId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"score", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// The same campId and version header as NGAckCampTitles, with a RoleAndScore list at tag 3
  /// instead of a RoleTitle list.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckCampScores")]
  public class NGAckCampScores : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private ushort _campId = default(ushort);
    private uint _version = default(uint);
    /// <summary>
    /// Order is kept as filled. The class neither sorts by score nor rejects repeated roleId
    /// values.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RoleAndScore> _scores = new global::System.Collections.Generic.List<RoleAndScore>();
    public NGAckCampScores()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"campId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort campId
    {
      get { return _campId; }
      set { _campId = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"version", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint version
    {
      get { return _version; }
      set { _version = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(3, Name=@"scores", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RoleAndScore> scores
    {
      get { return _scores; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Five scalars for one camp: campId, score, kingRoleId, kingRoleName and roleCount, at tags 1 to
  /// 5.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGCampInfo")]
  public class NGCampInfo : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private ushort _campId = default(ushort);
    private uint _score = default(uint);
    private uint _kingRoleId = default(uint);
    /// <summary>
    /// The empty-string default matches DefaultValue(""), so a fresh instance reports "" rather
    /// than null, even while kingRoleId is still 0.
    /// </summary>
    private string _kingRoleName = "";
    /// <summary>
    /// A uint, like score. The class does not check roleCount against any other field.
    /// </summary>
    private uint _roleCount = default(uint);
    public NGCampInfo()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"campId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort campId
    {
      get { return _campId; }
      set { _campId = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"score", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"kingRoleId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint kingRoleId
    {
      get { return _kingRoleId; }
      set { _kingRoleId = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"kingRoleName", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string kingRoleName
    {
      get { return _kingRoleName; }
      set { _kingRoleName = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"roleCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint roleCount
    {
      get { return _roleCount; }
      set { _roleCount = value; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// The same campId and score layout as CampScore, at tags 1 and 2. The two are separate types, so
  /// a list of one cannot hold the other.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGCampScore")]
  public class NGCampScore : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private ushort _campId = default(ushort);
    private uint _score = default(uint);
    public NGCampScore()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"campId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort campId
    {
      get { return _campId; }
      set { _campId = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"score", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A roleId, a roleName, a score and an extraInfo string, at tags 1 to 4.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGRoleScore")]
  public class NGRoleScore : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private uint _roleId = default(uint);
    private string _roleName = "";
    private uint _score = default(uint);
    /// <summary>
    /// Both string fields start as "" to match their DefaultValue(""), and both setters accept null
    /// without complaint.
    /// </summary>
    private string _extraInfo = "";
    public NGRoleScore()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"roleId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"roleName", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string roleName
    {
      get { return _roleName; }
      set { _roleName = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"score", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"extraInfo", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string extraInfo
    {
      get { return _extraInfo; }
      set { _extraInfo = value; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A single ushort titleId, the same width and encoding as RoleTitle.titleId, so values move
  /// between the two without narrowing.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGNtySelfTitle")]
  public class NGNtySelfTitle : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private ushort _titleId = default(ushort);
    public NGNtySelfTitle()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"titleId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort titleId
    {
      get { return _titleId; }
      set { _titleId = value; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Holds only a repeated list of ushort values at tag 1.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGNtyCampActs")]
  public class NGNtyCampActs : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    /// <summary>
    /// The element type is ushort, so each value is 0 to 65535. Duplicates are kept, and entries
    /// stay in the order they were added.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ushort> _acts = new global::System.Collections.Generic.List<ushort>();
    public NGNtyCampActs()
    {
    }
    
    /// <summary>
    /// A scalar list that uses TwosComplement, the same format as the single ushort members
    /// elsewhere in this file.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(1, Name=@"acts", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ushort> acts
    {
      get { return _acts; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A campId plus a one-byte flag. NGAckCampJoin carries the campId alone.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqCampJoin")]
  public class NGReqCampJoin : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private ushort _campId = default(ushort);
    /// <summary>
    /// A byte (0 to 255) with DataFormat.Default. The class assigns no meaning to particular flag
    /// values.
    /// </summary>
    private byte _flag = default(byte);
    public NGReqCampJoin()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"campId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort campId
    {
      get { return _campId; }
      set { _campId = value; }
    }
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"flag", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte flag
    {
      get { return _flag; }
      set { _flag = value; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// One ushort campId at tag 1, with the same width and format as NGReqCampJoin.campId.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckCampJoin")]
  public class NGAckCampJoin : global::OneBuf.IExtensible
  {
    private OneBuf.IExtension extensionObject;
    private ushort _campId = default(ushort);
    public NGAckCampJoin()
    {
    }
    
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"campId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort campId
    {
      get { return _campId; }
      set { _campId = value; }
    }
    global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
