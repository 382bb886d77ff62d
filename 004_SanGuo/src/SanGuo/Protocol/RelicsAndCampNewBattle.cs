#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::OneBuf;
using scg = global::System.Collections.Generic;

namespace SanGuo.Protocol {

  #region Messages
  /// <summary>
  /// One shop entry, sent to the client inside NGAckActiveShopInfo.itemList. All nine values are
  /// unsigned integers that start at 0. The class has no setter checks, so a price of 0 or an item
  /// id of 0 is stored exactly as received.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGTActiveShop")]
  public class NGTActiveShop : pb::IExtensible {
    /// <summary>
    /// Extension slot for contract fields this class does not declare. It starts null and is read
    /// or filled only through the explicit GetExtensionObject method at the end of the class. The
    /// same pattern repeats in every class in this file.
    /// </summary>
    private pb::IExtension extensionObject;
    /// <summary>
    /// Each backing field is set to default(uint), which is 0, matching the DefaultValue attribute
    /// on its property. A field that was never assigned therefore reads the same as one explicitly
    /// set to 0.
    /// </summary>
    private uint _itemID = default(uint);
    private uint _priceformal = default(uint);
    private uint _pricenow = default(uint);
    private uint _viplimit = default(uint);
    private uint _serverstore = default(uint);
    private uint _servernum = default(uint);
    private uint _perlimitnum = default(uint);
    private uint _hot = default(uint);
    private uint _personhadbuy = default(uint);
    /// <summary>
    /// The first argument of ProtoMemberAttribute is the field's number within this contract,
    /// counting 1 through 9 here. These numbers, not the property names, must stay stable for both
    /// ends to agree, so renumbering or reusing one changes the contract. IsRequired = false marks
    /// every scalar as optional.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"itemID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint itemID {
      get { return _itemID; }
      set { _itemID = value; }
    }

    /// <summary>
    /// The order of the two attributes here is reversed from the neighbouring properties, but C#
    /// attribute order has no effect, so the property behaves the same way as the others.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"priceformal", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public uint priceformal {
      get { return _priceformal; }
      set { _priceformal = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"pricenow", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pricenow {
      get { return _pricenow; }
      set { _pricenow = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"viplimit", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public uint viplimit {
      get { return _viplimit; }
      set { _viplimit = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"serverstore", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint serverstore {
      get { return _serverstore; }
      set { _serverstore = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"servernum", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint servernum {
      get { return _servernum; }
      set { _servernum = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"perlimitnum", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint perlimitnum {
      get { return _perlimitnum; }
      set { _perlimitnum = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"hot", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hot {
      get { return _hot; }
      set { _hot = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"personhadbuy", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint personhadbuy {
      get { return _personhadbuy; }
      set { _personhadbuy = value; }
    }
    /// <summary>
    /// This is an explicit interface implementation, so it can be called only through an
    /// IExtensible reference and not on the class directly. The backing field is passed by ref so
    /// that Extensible.GetExtensionObject can assign it in place. createIfMissing is forwarded
    /// unchanged to that helper.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply that lists the shop entries together with a single timeOutSeconds value. A reply with no
  /// entries leaves itemList empty; it never leaves it null.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGAckActiveShopInfo")]
  public class NGAckActiveShopInfo : pb::IExtensible {
    private pb::IExtension extensionObject;
    private uint _timeOutSeconds = default(uint);
    /// <summary>
    /// The list is created once with the object and the field is readonly, so the instance can
    /// never be replaced. Callers and the deserializer add to this same list rather than assigning
    /// a new one.
    /// </summary>
    private readonly scg::List<NGTActiveShop> _itemList = new scg::List<NGTActiveShop>();
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"timeOutSeconds", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint timeOutSeconds {
      get { return _timeOutSeconds; }
      set { _timeOutSeconds = value; }
    }

    /// <summary>
    /// This list property has a getter only and carries no IsRequired or DefaultValue attribute,
    /// unlike the scalar properties. Its only default is the empty list created with the object.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(2, Name=@"itemList", DataFormat = global::OneBuf.DataFormat.Default)]
    public scg::List<NGTActiveShop> itemList {
      get { return _itemList; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply with two unsigned values, shareOpen and shareStatus, both defaulting to 0. The code
  /// attaches no meaning to particular numbers, so any interpretation of them lives with whatever
  /// reads the message.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGAckShareInfo")]
  public class NGAckShareInfo : pb::IExtensible {
    private pb::IExtension extensionObject;
    private uint _shareOpen = default(uint);
    private uint _shareStatus = default(uint);
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"shareOpen", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint shareOpen {
      get { return _shareOpen; }
      set { _shareOpen = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"shareStatus", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint shareStatus {
      get { return _shareStatus; }
      set { _shareStatus = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Per-slot record made of relicsSlotID, level and curexp. It is nested in two places:
  /// NGAckRelicsStrong.relicsSubList and TRelicsBase.relicsSubList. A change to this class
  /// therefore affects both messages.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"TRelicsSub")]
  public class TRelicsSub : pb::IExtensible {
    private pb::IExtension extensionObject;
    private uint _relicsSlotID = default(uint);
    private uint _level = default(uint);
    private uint _curexp = default(uint);
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"relicsSlotID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint relicsSlotID {
      get { return _relicsSlotID; }
      set { _relicsSlotID = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"level", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level {
      get { return _level; }
      set { _level = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"curexp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint curexp {
      get { return _curexp; }
      set { _curexp = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request carrying a relicsid and a count, both 0 when unset. Its reply shape is
  /// NGAckRelicsStrong, which echoes relicsid and adds the slot list. The contract name string is
  /// spelled exactly as the class name.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGReqRelicsStrond")]
  public class NGReqRelicsStrond : pb::IExtensible {
    private pb::IExtension extensionObject;
    private uint _relicsid = default(uint);
    private uint _count = default(uint);
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"relicsid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public uint relicsid {
      get { return _relicsid; }
      set { _relicsid = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"count", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count {
      get { return _count; }
      set { _count = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply pairing one relicsid with its TRelicsSub records. The list starts empty and is filled in
  /// place.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGAckRelicsStrong")]
  public class NGAckRelicsStrong : pb::IExtensible {
    private pb::IExtension extensionObject;
    private uint _relicsid = default(uint);
    private readonly scg::List<TRelicsSub> _relicsSubList = new scg::List<TRelicsSub>();
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"relicsid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint relicsid {
      get { return _relicsid; }
      set { _relicsid = value; }
    }

    /// <summary>
    /// Field 2 holds a list of nested TRelicsSub records, which is why it uses DataFormat.Default
    /// rather than TwosComplement. The list is exposed by getter only, so it cannot be replaced
    /// with another instance.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(2, Name=@"relicsSubList", DataFormat = global::OneBuf.DataFormat.Default)]
    public scg::List<TRelicsSub> relicsSubList {
      get { return _relicsSubList; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request with a single field, relicsid. NGAckRelicsGrade below answers it, returning the same
  /// relicsid alongside curgrade.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGReqRelicsGrade")]
  public class NGReqRelicsGrade : pb::IExtensible {
    private pb::IExtension extensionObject;
    private uint _relicsid = default(uint);
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"relicsid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint relicsid {
      get { return _relicsid; }
      set { _relicsid = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply carrying relicsid and curgrade. Both default to 0, so an unset curgrade cannot be told
  /// apart from a stored grade of 0.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGAckRelicsGrade")]
  public class NGAckRelicsGrade : pb::IExtensible {
    private pb::IExtension extensionObject;
    private uint _relicsid = default(uint);
    private uint _curgrade = default(uint);
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"relicsid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public uint relicsid {
      get { return _relicsid; }
      set { _relicsid = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"curgrade", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint curgrade {
      get { return _curgrade; }
      set { _curgrade = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Full relics record made of id, state, grade and the per-slot TRelicsSub list in field 4. It is
  /// collected by NGAckRelicsBaseInfo. state and grade are plain unsigned integers with no range
  /// checks.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"TRelicsBase")]
  public class TRelicsBase : pb::IExtensible {
    private pb::IExtension extensionObject;
    private uint _relicsid = default(uint);
    private uint _state = default(uint);
    private uint _grade = default(uint);
    private readonly scg::List<TRelicsSub> _relicsSubList = new scg::List<TRelicsSub>();
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"relicsid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public uint relicsid {
      get { return _relicsid; }
      set { _relicsid = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"state", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public uint state {
      get { return _state; }
      set { _state = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"grade", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint grade {
      get { return _grade; }
      set { _grade = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(4, Name=@"relicsSubList", DataFormat = global::OneBuf.DataFormat.Default)]
    public scg::List<TRelicsSub> relicsSubList {
      get { return _relicsSubList; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply whose only content is a list of TRelicsBase records. A reply with no relics arrives as
  /// an empty list, not as null.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGAckRelicsBaseInfo")]
  public class NGAckRelicsBaseInfo : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly scg::List<TRelicsBase> _relicsBaseList = new scg::List<TRelicsBase>();
    [global::OneBuf.ProtoMemberAttribute(1, Name=@"relicsBaseList", DataFormat = global::OneBuf.DataFormat.Default)]
    public scg::List<TRelicsBase> relicsBaseList {
      get { return _relicsBaseList; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request carrying the relicsid to act on. It has the same single-field shape as
  /// NGReqRelicsGrade.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGReqRelicsUnlock")]
  public class NGReqRelicsUnlock : pb::IExtensible {
    private pb::IExtension extensionObject;
    private uint _relicsid = default(uint);
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"relicsid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint relicsid {
      get { return _relicsid; }
      set { _relicsid = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply echoing a relicsid. It has the same shape as NGReqRelicsUnlock but is a separate
  /// contract name, so the two cannot be swapped for each other.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGAckRelicsUnlock")]
  public class NGAckRelicsUnlock : pb::IExtensible {
    private pb::IExtension extensionObject;
    private uint _relicsid = default(uint);
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"relicsid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public uint relicsid {
      get { return _relicsid; }
      set { _relicsid = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// State of one city, used as an element of NGAckCampNewBattleInitData.city. It holds an unsigned
  /// id and two byte-sized values, status and camp.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"CityStatus")]
  public class CityStatus : pb::IExtensible {
    private pb::IExtension extensionObject;
    private uint _id = default(uint);
    /// <summary>
    /// status and camp are bytes, so each accepts only 0 to 255. Assigning a wider integer requires
    /// an explicit cast by the caller.
    /// </summary>
    private byte _status = default(byte);
    /// <summary>
    /// The initializer (byte)0 gives the same value as default(byte) used for status, and it agrees
    /// with the DefaultValue attribute on camp.
    /// </summary>
    private byte _camp = (byte)0;
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Byte properties use DataFormat.Default, whereas the unsigned integer properties use
    /// TwosComplement. Any new field should follow whichever pattern matches its type.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"status", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte status {
      get { return _status; }
      set { _status = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"camp", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte camp {
      get { return _camp; }
      set { _camp = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// State of one team keyed by formid. It appears as an element of NGAckCampNewBattleInitData.team
  /// and as the single team in NGAckCampNewBattleOneGroupData. It mixes one byte field, status,
  /// with unsigned integers and the path list.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"Teamstatus")]
  public class Teamstatus : pb::IExtensible {
    private pb::IExtension extensionObject;
    private uint _formid = default(uint);
    private byte _status = (byte)0;
    private uint _totalhp = default(uint);
    /// <summary>
    /// path is an ordered list of unsigned values, filled in place and empty by default. Element
    /// order is kept by List, so readers see the values in the order they were added.
    /// </summary>
    private readonly scg::List<uint> _path = new scg::List<uint>();
    private uint _distance = default(uint);
    private uint _lastnext = default(uint);
    private uint _power = default(uint);
    private uint _heroId = default(uint);
    private uint _debuff = default(uint);
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"formid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public uint formid {
      get { return _formid; }
      set { _formid = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(byte))]
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"status", DataFormat = global::OneBuf.DataFormat.Default)]
    public byte status {
      get { return _status; }
      set { _status = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"totalhp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint totalhp {
      get { return _totalhp; }
      set { _totalhp = value; }
    }

    /// <summary>
    /// A repeated field of plain uint values uses TwosComplement, the same format as the single
    /// uint fields, rather than Default, which is kept for nested records and bytes.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(4, Name=@"path", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public scg::List<uint> path {
      get { return _path; }
    }

    [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"distance", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint distance {
      get { return _distance; }
      set { _distance = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::OneBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"lastnext", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public uint lastnext {
      get { return _lastnext; }
      set { _lastnext = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::OneBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"power", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public uint power {
      get { return _power; }
      set { _power = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::OneBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"heroId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public uint heroId {
      get { return _heroId; }
      set { _heroId = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"debuff", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint debuff {
      get { return _debuff; }
      set { _debuff = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request holding a list of formid values instead of a single one. This lets a single request
  /// name several teams, or none if the list is left empty.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGReqCampNewBattleInitData")]
  public class NGReqCampNewBattleInitData : pb::IExtensible {
    private pb::IExtension extensionObject;
    private readonly scg::List<uint> _formid = new scg::List<uint>();
    [global::OneBuf.ProtoMemberAttribute(1, Name=@"formid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public scg::List<uint> formid {
      get { return _formid; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply combining friendcamp, the CityStatus and Teamstatus lists, killrank and killscore. Both
  /// lists start empty and are filled in place, so a reply with no cities or teams still exposes
  /// non-null lists.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGAckCampNewBattleInitData")]
  public class NGAckCampNewBattleInitData : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// A byte, so friendcamp is held in the same 0 to 255 range as CityStatus.camp.
    /// </summary>
    private byte _friendcamp = (byte)0;
    private readonly scg::List<CityStatus> _city = new scg::List<CityStatus>();
    private readonly scg::List<Teamstatus> _team = new scg::List<Teamstatus>();
    private uint _killrank = default(uint);
    private uint _killscore = default(uint);
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"friendcamp", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte friendcamp {
      get { return _friendcamp; }
      set { _friendcamp = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(2, Name=@"city", DataFormat = global::OneBuf.DataFormat.Default)]
    public scg::List<CityStatus> city {
      get { return _city; }
    }

    [global::OneBuf.ProtoMemberAttribute(3, Name=@"team", DataFormat = global::OneBuf.DataFormat.Default)]
    public scg::List<Teamstatus> team {
      get { return _team; }
    }

    [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"killrank", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint killrank {
      get { return _killrank; }
      set { _killrank = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"killscore", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint killscore {
      get { return _killscore; }
      set { _killscore = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request carrying a byte type, a single formid and an ordered path list.
  /// NGAckCampNewBattleStartFind below has the identical three fields under the same numbers.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGReqCampNewBattleStartFind")]
  public class NGReqCampNewBattleStartFind : pb::IExtensible {
    private pb::IExtension extensionObject;
    private byte _type = default(byte);
    private uint _formid = default(uint);
    /// <summary>
    /// Starts empty; the caller fills this list in place before sending.
    /// </summary>
    private readonly scg::List<uint> _path = new scg::List<uint>();
    [global::System.ComponentModel.DefaultValue(default(byte))]
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.Default)]
    public byte type {
      get { return _type; }
      set { _type = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"formid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint formid {
      get { return _formid; }
      set { _formid = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(3, Name=@"path", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public scg::List<uint> path {
      get { return _path; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply with the same fields and numbers as the request (type, formid, path). Because the
  /// contract names differ, the two classes are still separate contracts despite the matching
  /// layout.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGAckCampNewBattleStartFind")]
  public class NGAckCampNewBattleStartFind : pb::IExtensible {
    private pb::IExtension extensionObject;
    private byte _type = default(byte);
    private uint _formid = default(uint);
    private readonly scg::List<uint> _path = new scg::List<uint>();
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte type {
      get { return _type; }
      set { _type = value; }
    }

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"formid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public uint formid {
      get { return _formid; }
      set { _formid = value; }
    }

    [global::OneBuf.ProtoMemberAttribute(3, Name=@"path", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public scg::List<uint> path {
      get { return _path; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request naming one team by formid. The matching reply is NGAckCampNewBattleOneGroupData.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGReqCampNewBattleOneGroupData")]
  public class NGReqCampNewBattleOneGroupData : pb::IExtensible {
    private pb::IExtension extensionObject;
    private uint _formid = default(uint);
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"formid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public uint formid {
      get { return _formid; }
      set { _formid = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply wrapping a single Teamstatus rather than a list of them.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGAckCampNewBattleOneGroupData")]
  public class NGAckCampNewBattleOneGroupData : pb::IExtensible {
    private pb::IExtension extensionObject;
    /// <summary>
    /// Unlike the list fields, this nested record starts as null and is settable. Code reading team
    /// must handle null, which is the value it holds whenever no team was assigned.
    /// </summary>
    private Teamstatus _team = null;
    /// <summary>
    /// DefaultValue(null) matches the null initializer. Because team is a nested record rather than
    /// a byte or uint, it uses DataFormat.Default.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"team", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Teamstatus team {
      get { return _team; }
      set { _team = value; }
    }
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  #endregion
  
}

#endregion Designer generated code
