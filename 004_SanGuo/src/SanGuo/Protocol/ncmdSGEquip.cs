/*
 * Declares the equipment messages as OneBuf contracts. Each class has no logic: it exposes one
 * property per tagged field and keeps a private extension object that is reached only through
 * IExtensible. StEquipInfo is the full record for one piece of equipment and is the element type
 * of both list acks. StEquipIdCount is a small id and count pair reused for steel entries,
 * currency and cost items. The 64-bit equipment id appears as qwEquipId in the record and in every
 * strength, star and wash message, and is also the element type of the id-list request.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
/// <summary>
/// Pairs a 32-bit id with a 32-bit count under tags 1 and 2. StEquipInfo uses it for both steel
/// lists, and NGAckEquipStar uses it for its currency and cost lists, so any change to it reaches
/// all four lists.
/// </summary>
[Serializable, ProtoContract(Name = @"StEquipIdCount")]
public class StEquipIdCount : IExtensible
{
  /// <summary>
  /// This field is passed by reference to Extensible.GetExtensionObject, the only code that can
  /// assign it. No property of the class reads or writes it, and each class below keeps its own
  /// field of the same kind.
  /// </summary>
  private IExtension extensionObject;
  private uint _dwId = default(uint);
  /// <summary>
  /// The contract is keyed on the tag number, not the property name, so tag 1 must stay the same on
  /// both ends. TwosComplement is the format chosen for every uint and ulong field in these files.
  /// </summary>
  [ProtoMember(1, IsRequired = false, Name = @"dwId", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwId
  {
    get { return _dwId; }
    set { _dwId = value; }
  }
  private uint _dwCount = default(uint);
  [ProtoMember(2, IsRequired = false, Name = @"dwCount", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwCount
  {
    get { return _dwCount; }
    set { _dwCount = value; }
  }

  /// <summary>
  /// This is an explicit interface implementation, so it can only be reached through an IExtensible
  /// reference. The private field is passed by ref, so whatever the helper assigns to it is kept
  /// for later calls.
  /// </summary>
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Holds one equipment record under tags 1 to 11. It is the element type of both NGAckEquipList and
/// NGAckEquipListOneOrMore, so the two acks describe items in exactly the same way.
/// </summary>
[Serializable, ProtoContract(Name = @"StEquipInfo")]
public class StEquipInfo : IExtensible
{
  private IExtension extensionObject;
  /// <summary>
  /// qwEquipId is 64-bit while dwItemId is 32-bit. The strength, star and wash requests address an
  /// item by this 64-bit value, not by dwItemId.
  /// </summary>
  private ulong _qwEquipId = default(ulong);
  [ProtoMember(1, IsRequired = false, Name = @"qwEquipId", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(ulong))]
  public ulong qwEquipId
  {
    get { return _qwEquipId; }
    set { _qwEquipId = value; }
  }
  private uint _dwItemId = default(uint);
  [ProtoMember(2, IsRequired = false, Name = @"dwItemId", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwItemId
  {
    get { return _dwItemId; }
    set { _dwItemId = value; }
  }
  /// <summary>
  /// A zero here cannot be told apart from an unset value, because the backing field starts at 0
  /// and 0 is also the declared default. The same holds for every scalar property in these files.
  /// </summary>
  private uint _dwBagIndex = default(uint);
  [ProtoMember(3, IsRequired = false, Name = @"dwBagIndex", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwBagIndex
  {
    get { return _dwBagIndex; }
    set { _dwBagIndex = value; }
  }
  private uint _dwHeroId = default(uint);
  [ProtoMember(4, IsRequired = false, Name = @"dwHeroId", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwHeroId
  {
    get { return _dwHeroId; }
    set { _dwHeroId = value; }
  }
  private uint _dwWearPosition = default(uint);
  [ProtoMember(5, IsRequired = false, Name = @"dwWearPosition", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwWearPosition
  {
    get { return _dwWearPosition; }
    set { _dwWearPosition = value; }
  }
  private uint _dwStrength = default(uint);
  [ProtoMember(6, IsRequired = false, Name = @"dwStrength", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwStrength
  {
    get { return _dwStrength; }
    set { _dwStrength = value; }
  }
  private uint _dwStar = default(uint);
  [ProtoMember(7, IsRequired = false, Name = @"dwStar", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwStar
  {
    get { return _dwStar; }
    set { _dwStar = value; }
  }
  /// <summary>
  /// Tag 8 matches the counter that NGAckEquipStrength sends as its tag 4, and tag 9 matches
  /// NGAckEquipStar's tag 4. Because the tag numbers differ between the record and the acks,
  /// copying between them must go by name, not by tag.
  /// </summary>
  private uint _dwStrengthBenediction = default(uint);
  [ProtoMember(8, IsRequired = false, Name = @"dwStrengthBenediction", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwStrengthBenediction
  {
    get { return _dwStrengthBenediction; }
    set { _dwStrengthBenediction = value; }
  }
  private uint _dwStarBenediction = default(uint);
  [ProtoMember(9, IsRequired = false, Name = @"dwStarBenediction", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwStarBenediction
  {
    get { return _dwStarBenediction; }
    set { _dwStarBenediction = value; }
  }
  /// <summary>
  /// The list is readonly and getter-only: it is created with the object and never replaced.
  /// Callers fill it with Add, and it is never null, even when no entries were sent. Tag 10 holds
  /// nested messages, hence DataFormat.Default.
  /// </summary>
  private readonly List<StEquipIdCount> _vecSteelInfo = new List<StEquipIdCount>();
  [ProtoMember(10, Name = @"vecSteelInfo", DataFormat = DataFormat.Default)]
  public List<StEquipIdCount> vecSteelInfo
  {
    get { return _vecSteelInfo; }
  }

  /// <summary>
  /// Uses the same element type as tag 10 but is a separate list under tag 11. Nothing in this
  /// class copies entries between the two lists.
  /// </summary>
  private readonly List<StEquipIdCount> _vecSteelInfoTemp = new List<StEquipIdCount>();
  [ProtoMember(11, Name = @"vecSteelInfoTemp", DataFormat = DataFormat.Default)]
  public List<StEquipIdCount> vecSteelInfoTemp
  {
    get { return _vecSteelInfoTemp; }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Wraps a single repeated StEquipInfo field under tag 1. An empty list still makes a well-formed
/// object.
/// </summary>
[Serializable, ProtoContract(Name = @"NGAckEquipList")]
public class NGAckEquipList : IExtensible
{
  private IExtension extensionObject;
  private readonly List<StEquipInfo> _vecEquipList = new List<StEquipInfo>();
  [ProtoMember(1, Name = @"vecEquipList", DataFormat = DataFormat.Default)]
  public List<StEquipInfo> vecEquipList
  {
    get { return _vecEquipList; }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Asks for items by their 64-bit equipment ids. The class only stores what it is given, so it does
/// not reject duplicate ids or an empty list.
/// </summary>
[Serializable, ProtoContract(Name = @"NGReqEquipListOneOrMore")]
public class NGReqEquipListOneOrMore : IExtensible
{
  private IExtension extensionObject;
  private readonly List<ulong> _vecEquipIdList = new List<ulong>();
  [ProtoMember(1, Name = @"vecEquipIdList", DataFormat = DataFormat.TwosComplement)]
  public List<ulong> vecEquipIdList
  {
    get { return _vecEquipIdList; }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Has the same shape as NGAckEquipList, with tag 1 as a list of StEquipInfo, but is a separate
/// type with its own contract name. A handler can therefore tell this answer apart from a full list
/// by type alone.
/// </summary>
[Serializable, ProtoContract(Name = @"NGAckEquipListOneOrMore")]
public class NGAckEquipListOneOrMore : IExtensible
{
  private IExtension extensionObject;
  private readonly List<StEquipInfo> _vecEquipList = new List<StEquipInfo>();
  [ProtoMember(1, Name = @"vecEquipList", DataFormat = DataFormat.Default)]
  public List<StEquipInfo> vecEquipList
  {
    get { return _vecEquipList; }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Names the item, the strength type and the level the sender holds. NGAckEquipStrength repeats
/// these three fields under the same tags and types.
/// </summary>
[Serializable, ProtoContract(Name = @"NGReqEquipStrength")]
public class NGReqEquipStrength : IExtensible
{
  private IExtension extensionObject;
  private ulong _qwEquipId = default(ulong);
  [ProtoMember(1, IsRequired = false, Name = @"qwEquipId", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(ulong))]
  public ulong qwEquipId
  {
    get { return _qwEquipId; }
    set { _qwEquipId = value; }
  }
  private uint _dwStrengthType = default(uint);
  [ProtoMember(2, IsRequired = false, Name = @"dwStrengthType", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwStrengthType
  {
    get { return _dwStrengthType; }
    set { _dwStrengthType = value; }
  }
  private uint _dwCurrentLevel = default(uint);
  [ProtoMember(3, IsRequired = false, Name = @"dwCurrentLevel", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwCurrentLevel
  {
    get { return _dwCurrentLevel; }
    set { _dwCurrentLevel = value; }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Tags 1 to 3 match NGReqEquipStrength field for field, so a reply can be compared with its
/// request directly. Tag 4 adds the strength benediction counter.
/// </summary>
[Serializable, ProtoContract(Name = @"NGAckEquipStrength")]
public class NGAckEquipStrength : IExtensible
{
  private IExtension extensionObject;
  private ulong _qwEquipId = default(ulong);
  [ProtoMember(1, IsRequired = false, Name = @"qwEquipId", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(ulong))]
  public ulong qwEquipId
  {
    get { return _qwEquipId; }
    set { _qwEquipId = value; }
  }
  private uint _dwStrengthType = default(uint);
  [ProtoMember(2, IsRequired = false, Name = @"dwStrengthType", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwStrengthType
  {
    get { return _dwStrengthType; }
    set { _dwStrengthType = value; }
  }
  private uint _dwCurrentLevel = default(uint);
  [ProtoMember(3, IsRequired = false, Name = @"dwCurrentLevel", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwCurrentLevel
  {
    get { return _dwCurrentLevel; }
    set { _dwCurrentLevel = value; }
  }
  private uint _dwStrengthBenediction = default(uint);
  [ProtoMember(4, IsRequired = false, Name = @"dwStrengthBenediction", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwStrengthBenediction
  {
    get { return _dwStrengthBenediction; }
    set { _dwStrengthBenediction = value; }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Laid out like NGReqEquipStrength, with the star type and current star in tags 2 and 3 instead of
/// the strength fields.
/// </summary>
[Serializable, ProtoContract(Name = @"NGReqEquipStar")]
public class NGReqEquipStar : IExtensible
{
  private IExtension extensionObject;
  private ulong _qwEquipId = default(ulong);
  [ProtoMember(1, IsRequired = false, Name = @"qwEquipId", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(ulong))]
  public ulong qwEquipId
  {
    get { return _qwEquipId; }
    set { _qwEquipId = value; }
  }
  private uint _dwStarType = default(uint);
  [ProtoMember(2, IsRequired = false, Name = @"dwStarType", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwStarType
  {
    get { return _dwStarType; }
    set { _dwStarType = value; }
  }
  private uint _dwCurrentStar = default(uint);
  [ProtoMember(3, IsRequired = false, Name = @"dwCurrentStar", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwCurrentStar
  {
    get { return _dwCurrentStar; }
    set { _dwCurrentStar = value; }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Repeats tags 1 to 3 of NGReqEquipStar and adds the star benediction counter, an auto-star flag
/// and two id and count lists under tags 4 to 7.
/// </summary>
[Serializable, ProtoContract(Name = @"NGAckEquipStar")]
public class NGAckEquipStar : IExtensible
{
  private IExtension extensionObject;
  private ulong _qwEquipId = default(ulong);
  [ProtoMember(1, IsRequired = false, Name = @"qwEquipId", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(ulong))]
  public ulong qwEquipId
  {
    get { return _qwEquipId; }
    set { _qwEquipId = value; }
  }
  private uint _dwStarType = default(uint);
  [ProtoMember(2, IsRequired = false, Name = @"dwStarType", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwStarType
  {
    get { return _dwStarType; }
    set { _dwStarType = value; }
  }
  private uint _dwCurrentStar = default(uint);
  [ProtoMember(3, IsRequired = false, Name = @"dwCurrentStar", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwCurrentStar
  {
    get { return _dwCurrentStar; }
    set { _dwCurrentStar = value; }
  }
  private uint _dwStarBenediction = default(uint);
  [ProtoMember(4, IsRequired = false, Name = @"dwStarBenediction", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwStarBenediction
  {
    get { return _dwStarBenediction; }
    set { _dwStarBenediction = value; }
  }
  /// <summary>
  /// This is the only byte field in the file and the only scalar that does not use TwosComplement.
  /// Being a byte, it cannot hold values above 255.
  /// </summary>
  private byte _byAutoStarFlag = default(byte);
  [ProtoMember(5, IsRequired = false, Name = @"byAutoStarFlag", DataFormat = DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(default(byte))]
  public byte byAutoStarFlag
  {
    get { return _byAutoStarFlag; }
    set { _byAutoStarFlag = value; }
  }
  /// <summary>
  /// The currency and cost lists share StEquipIdCount and differ only by tags 6 and 7. Swapping
  /// those tags would silently swap what the two lists mean.
  /// </summary>
  private readonly List<StEquipIdCount> _vecCurrency = new List<StEquipIdCount>();
  [ProtoMember(6, Name = @"vecCurrency", DataFormat = DataFormat.Default)]
  public List<StEquipIdCount> vecCurrency
  {
    get { return _vecCurrency; }
  }

  private readonly List<StEquipIdCount> _vecCostItem = new List<StEquipIdCount>();
  [ProtoMember(7, Name = @"vecCostItem", DataFormat = DataFormat.Default)]
  public List<StEquipIdCount> vecCostItem
  {
    get { return _vecCostItem; }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Names the item and a wash type under tags 1 and 2. Tag 1 has the same name and type as in every
/// other single-item request in this file.
/// </summary>
[Serializable, ProtoContract(Name = @"NGReqEquipWash")]
public class NGReqEquipWash : IExtensible
{
  private IExtension extensionObject;
  private ulong _qwEquipId = default(ulong);
  [ProtoMember(1, IsRequired = false, Name = @"qwEquipId", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(ulong))]
  public ulong qwEquipId
  {
    get { return _qwEquipId; }
    set { _qwEquipId = value; }
  }
  private uint _dwWashType = default(uint);
  [ProtoMember(2, IsRequired = false, Name = @"dwWashType", DataFormat = DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint dwWashType
  {
    get { return _dwWashType; }
    set { _dwWashType = value; }
  }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
