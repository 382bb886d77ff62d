/*
 * Declares the PVE boss and return-gift messages as OneBuf contracts. Each class holds fields with
 * no logic and keeps its own extension object, reached through IExtensible. NGReqPvebossBaseInfo
 * carries no fields, and its ack returns counters and boss figures together with a list of
 * TPVEBossSpot entries. NGReqOPBackAll and NGAckOPBackAll share the same two tags, and
 * NGAckBackGift groups TBackGift id and status pairs into three lists. NGNtyStaminaReward pairs a
 * single counter with a list of NGTPVEDrop entries.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
/// <summary>
/// Has no data fields, so the message type itself is the whole request. It still implements
/// IExtensible like every other class here.
/// </summary>
[Serializable, ProtoContract(Name = @"NGReqPvebossBaseInfo")]
public class NGReqPvebossBaseInfo : IExtensible
{
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Pairs a spot id with a star count under tags 1 and 2. It is the element type of
/// NGAckPvebossBaseInfo.SpotList.
/// </summary>
[Serializable, ProtoContract(Name = @"TPVEBossSpot")]
public class TPVEBossSpot : IExtensible
{
  private IExtension extensionObject;
  private uint _spotid = default(uint);
  [ProtoMember(1, IsRequired = false, Name = @"spotid", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint spotid
  {
    get { return _spotid; }
    set { _spotid = value; }
  }
  private uint _stars = default(uint);
  [ProtoMember(2, IsRequired = false, Name = @"stars", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint stars
  {
    get { return _stars; }
    set { _stars = value; }
  }
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Holds nine 32-bit scalars under tags 1 to 9 and one list under tag 10. All the scalars are
/// unsigned, so none can carry a negative value.
/// </summary>
[Serializable, ProtoContract(Name = @"NGAckPvebossBaseInfo")]
public class NGAckPvebossBaseInfo : IExtensible
{
  private IExtension extensionObject;
  private uint _pvebosslv = default(uint);
  [ProtoMember(1, IsRequired = false, Name = @"pvebosslv", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint pvebosslv
  {
    get { return _pvebosslv; }
    set { _pvebosslv = value; }
  }
  private uint _savecount = default(uint);
  [ProtoMember(2, IsRequired = false, Name = @"savecount", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint savecount
  {
    get { return _savecount; }
    set { _savecount = value; }
  }
  private uint _bosscount = default(uint);
  [ProtoMember(3, IsRequired = false, Name = @"bosscount", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint bosscount
  {
    get { return _bosscount; }
    set { _bosscount = value; }
  }
  private uint _bossid = default(uint);
  [ProtoMember(4, IsRequired = false, Name = @"bossid", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint bossid
  {
    get { return _bossid; }
    set { _bossid = value; }
  }
  /// <summary>
  /// oribosshp and bosshp are separate fields under tags 5 and 6. The class keeps no link between
  /// them and does not check that bosshp stays at or below oribosshp.
  /// </summary>
  private uint _oribosshp = default(uint);
  [ProtoMember(5, IsRequired = false, Name = @"oribosshp", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint oribosshp
  {
    get { return _oribosshp; }
    set { _oribosshp = value; }
  }
  private uint _bosshp = default(uint);
  [ProtoMember(6, IsRequired = false, Name = @"bosshp", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint bosshp
  {
    get { return _bosshp; }
    set { _bosshp = value; }
  }
  private uint _damagerank = default(uint);
  [ProtoMember(7, IsRequired = false, Name = @"damagerank", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint damagerank
  {
    get { return _damagerank; }
    set { _damagerank = value; }
  }
  private uint _damage = default(uint);
  [ProtoMember(8, IsRequired = false, Name = @"damage", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint damage
  {
    get { return _damage; }
    set { _damage = value; }
  }
  private uint _resetusedcount = default(uint);
  [ProtoMember(9, IsRequired = false, Name = @"resetusedcount", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint resetusedcount
  {
    get { return _resetusedcount; }
    set { _resetusedcount = value; }
  }
  /// <summary>
  /// The list is getter-only and created with the object, so it is never null. An ack with no spots
  /// yields an empty list.
  /// </summary>
  private readonly List<TPVEBossSpot> _SpotList = new List<TPVEBossSpot>();
  [ProtoMember(10, Name = @"SpotList", DataFormat = DataFormat.Default)]
  public List<TPVEBossSpot> SpotList
  {
    get { return _SpotList; }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[Serializable, ProtoContract(Name = @"NGNtyStaminaReward")]
public class NGNtyStaminaReward : IExtensible
{
  private IExtension extensionObject;
  /// <summary>
  /// lucky is a plain uint under tag 1, kept separate from the drops list under tag 2.
  /// </summary>
  private uint _lucky = default(uint);
  [ProtoMember(1, IsRequired = false, Name = @"lucky", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint lucky
  {
    get { return _lucky; }
    set { _lucky = value; }
  }
  /// <summary>
  /// A list of NGTPVEDrop messages under tag 2. Like the other lists here it is readonly, starts
  /// empty and is filled with Add.
  /// </summary>
  private readonly List<NGTPVEDrop> _drops = new List<NGTPVEDrop>();
  [ProtoMember(2, Name = @"drops", DataFormat = DataFormat.Default)]
  public List<NGTPVEDrop> drops
  {
    get { return _drops; }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// type and npram have the same names, tags and types as in NGAckOPBackAll, so the ack can echo the
/// request field by field.
/// </summary>
[Serializable, ProtoContract(Name = @"NGReqOPBackAll")]
public class NGReqOPBackAll : IExtensible
{
  private IExtension extensionObject;
  private uint _type = default(uint);
  [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint type
  {
    get { return _type; }
    set { _type = value; }
  }
  private uint _npram = default(uint);
  [ProtoMember(2, IsRequired = false, Name = @"npram", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint npram
  {
    get { return _npram; }
    set { _npram = value; }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Has the same layout as NGReqOPBackAll; only the contract name and class differ.
/// </summary>
[Serializable, ProtoContract(Name = @"NGAckOPBackAll")]
public class NGAckOPBackAll : IExtensible
{
  private IExtension extensionObject;
  private uint _type = default(uint);
  [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint type
  {
    get { return _type; }
    set { _type = value; }
  }
  private uint _npram = default(uint);
  [ProtoMember(2, IsRequired = false, Name = @"npram", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint npram
  {
    get { return _npram; }
    set { _npram = value; }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// An id and status pair that serves as the entry type for all three lists in NGAckBackGift.
/// </summary>
[Serializable, ProtoContract(Name = @"TBackGift")]
public class TBackGift : IExtensible
{
  private IExtension extensionObject;
  private uint _ID = default(uint);
  [ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint ID
  {
    get { return _ID; }
    set { _ID = value; }
  }
  private uint _status = default(uint);
  [ProtoMember(2, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint status
  {
    get { return _status; }
    set { _status = value; }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[Serializable, ProtoContract(Name = @"NGAckBackGift")]
public class NGAckBackGift : IExtensible
{
  private IExtension extensionObject;
  /// <summary>
  /// Three scalars under tags 1 to 3 come before the three TBackGift lists under tags 4 to 6.
  /// </summary>
  private uint _actlevel = default(uint);
  [ProtoMember(1, IsRequired = false, Name = @"actlevel", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint actlevel
  {
    get { return _actlevel; }
    set { _actlevel = value; }
  }
  private uint _totalcharge = default(uint);
  [ProtoMember(2, IsRequired = false, Name = @"totalcharge", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint totalcharge
  {
    get { return _totalcharge; }
    set { _totalcharge = value; }
  }
  /// <summary>
  /// endingtime is a 32-bit unsigned value like the other scalars, and this class states no unit
  /// for it.
  /// </summary>
  private uint _endingtime = default(uint);
  [ProtoMember(3, IsRequired = false, Name = @"endingtime", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint endingtime
  {
    get { return _endingtime; }
    set { _endingtime = value; }
  }
  /// <summary>
  /// All three lists use TBackGift as their element type and differ only by tag 4, 5 or 6. An
  /// entry's group is known only from the list that holds it, not from the entry itself.
  /// </summary>
  private readonly List<TBackGift> _bglistlogin = new List<TBackGift>();
  [ProtoMember(4, Name = @"bglistlogin", DataFormat = DataFormat.Default)]
  public List<TBackGift> bglistlogin
  {
    get { return _bglistlogin; }
  }

  private readonly List<TBackGift> _bglistgift = new List<TBackGift>();
  [ProtoMember(5, Name = @"bglistgift", DataFormat = DataFormat.Default)]
  public List<TBackGift> bglistgift
  {
    get { return _bglistgift; }
  }

  private readonly List<TBackGift> _bglistchrge = new List<TBackGift>();
  [ProtoMember(6, Name = @"bglistchrge", DataFormat = DataFormat.Default)]
  public List<TBackGift> bglistchrge
  {
    get { return _bglistchrge; }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
