/*
 * Declares data-only message classes for the OneBuf serializer: each member is tagged with a
 * number and name in its contract attribute, and no class holds any logic beyond field access.
 * Requests and acknowledgements pair up by matching numbers and types. For example,
 * NGReqWearHeroFashion and NGAckWearHeroFashion both put a hero id at 1 and a fashion id at 2.
 * Nested classes such as sHeroFashionInfo, SFashionHas, NGTDrop and NGTCombineResult appear as
 * list elements inside the acknowledgements. Each class keeps its own private extension slot,
 * which the OneBuf helper reaches through a ref parameter. Instances share no state, and nothing
 * needs a call order beyond assigning nested reference members before reading through them.
 */
namespace SanGuo.Protocol
{
  using System;
  using System.Collections.Generic;
  using OneBuf = global::OneBuf;
  
  /// <summary>
  /// Two independent uint members at numbers 1 and 2. Both start at 0, so an acknowledgement built
  /// without setting them reports hero 0 and key 0.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckBuyHeroFashion")]
  public class NGAckBuyHeroFashion : global::OneBuf.IExtensible
  {
    
    /// <summary>
    /// The field initializer and the DefaultValue attribute below both give 0. Keeping them equal
    /// means the declared default matches what a new instance actually holds.
    /// </summary>
    private uint _dwHeroId = default(uint);
    /// <summary>
    /// The number 1 identifies this member within the contract. Its Name string is dwHeroId, with a
    /// lowercase d, unlike dwHeroID in the wear messages, so code matching by name must use each
    /// spelling as written.
    /// </summary>
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwHeroId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwHeroId
    {
      get { return _dwHeroId; }
      set { _dwHeroId = value; }
    }
    /// <summary>
    /// Spelled dwPaimaryKey both here and in its Name string, whereas sHeroFashionInfo uses
    /// dwPrimaryKey at its own number 1. Code that pairs the two must use each spelling as it
    /// stands.
    /// </summary>
    private uint _dwPaimaryKey = default(uint);
    /// <summary>
    /// ProtoMemberAttribute and ProtoMember name the same attribute class, because C# lets the
    /// Attribute suffix be dropped. This member is therefore declared exactly like its neighbour.
    /// </summary>
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"dwPaimaryKey", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwPaimaryKey
    {
      get { return _dwPaimaryKey; }
      set { _dwPaimaryKey = value; }
    }
    /// <summary>
    /// Starts null and is touched only through the explicit interface method below. That method
    /// passes it by ref, so the OneBuf helper can store a newly created extension straight into
    /// this field.
    /// </summary>
    private OneBuf.IExtension extensionObject;

    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IExtensible reference, not
    /// through the class's own public surface. Every class in this file repeats this same field and
    /// forwarding pair.
    /// </summary>
    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Same shape as NGAckWearHeroFashion: hero at number 1, fashion at number 2. An acknowledgement
  /// can therefore be filled by copying both values across from the request.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqWearHeroFashion")]
  public class NGReqWearHeroFashion : global::OneBuf.IExtensible
  {
    
    /// <summary>
    /// The setter has no range check, so any uint from 0 to 4294967295 is accepted. A value of 0
    /// cannot be told apart from a member that was never set.
    /// </summary>
    private uint _dwHeroID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwHeroID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwHeroID
    {
      get { return _dwHeroID; }
      set { _dwHeroID = value; }
    }
    /// <summary>
    /// Fashion id at number 2. The property only reads and writes the backing field, so callers own
    /// any validation of the id.
    /// </summary>
    private uint _dwFashionID = default(uint);
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"dwFashionID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwFashionID
    {
      get { return _dwFashionID; }
      set { _dwFashionID = value; }
    }
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Mirrors the request member for member, including the dwHeroID spelling, so values can move
  /// between the two types either by name or by number.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckWearHeroFashion")]
  public class NGAckWearHeroFashion : global::OneBuf.IExtensible
  {
    
    /// <summary>
    /// Number 1 holds the hero here and in the request. Echoing a request with dwHeroID 7 and
    /// dwFashionID 3 gives 7 at number 1 and 3 at number 2.
    /// </summary>
    private uint _dwHeroID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwHeroID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwHeroID
    {
      get { return _dwHeroID; }
      set { _dwHeroID = value; }
    }
    private uint _dwFashionID = default(uint);
    [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"dwFashionID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwFashionID
    {
      get { return _dwFashionID; }
      set { _dwFashionID = value; }
    }
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Answers NGReqFashionBuyInfo by repeating its dwHeroId at number 1 and adding two lists.
  /// Nothing links the lengths of the lists, so either may be empty while the other is not.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckFashionBuyInfo")]
  public class NGAckFashionBuyInfo : global::OneBuf.IExtensible
  {
    
    private uint _dwHeroId = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwHeroId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwHeroId
    {
      get { return _dwHeroId; }
      set { _dwHeroId = value; }
    }
    /// <summary>
    /// The list is readonly and created at construction, so the getter never returns null and
    /// always returns the same list object. Callers add entries to it; with no setter, a different
    /// list cannot be assigned.
    /// </summary>
    private readonly global::System.Collections.Generic.List<sHeroFashionInfo> _vecHeroFashionInfo = new global::System.Collections.Generic.List<sHeroFashionInfo>();
    /// <summary>
    /// Unlike the scalar members, list members carry no IsRequired or DefaultValue attribute. An
    /// empty list is their starting state.
    /// </summary>
    [global::OneBuf.ProtoMember(2, Name=@"vecHeroFashionInfo", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<sHeroFashionInfo> vecHeroFashionInfo
    {
      get { return _vecHeroFashionInfo; }
    }
  
    /// <summary>
    /// Second list, at number 3. Its SFashionHas entries carry a fashion id, a flag byte and a
    /// remaining time, but no primary key or cost lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SFashionHas> _vecFashionHas = new global::System.Collections.Generic.List<SFashionHas>();
    [global::OneBuf.ProtoMember(3, Name=@"vecFashionHas", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SFashionHas> vecFashionHas
    {
      get { return _vecFashionHas; }
    }
  
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Three independent members. byForeverFlag is a byte, so it ranges from 0 to 255, and this class
  /// gives no meaning to any value other than its default of 0.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"SFashionHas")]
  public class SFashionHas : global::OneBuf.IExtensible
  {
    
    private uint _dwFashionId = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwFashionId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwFashionId
    {
      get { return _dwFashionId; }
      set { _dwFashionId = value; }
    }
    /// <summary>
    /// Every byte member in this file declares DataFormat.Default, where the uint and ulong members
    /// declare TwosComplement.
    /// </summary>
    private byte _byForeverFlag = default(byte);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"byForeverFlag", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte byForeverFlag
    {
      get { return _byForeverFlag; }
      set { _byForeverFlag = value; }
    }
    /// <summary>
    /// Unsigned, so it cannot hold a negative remainder. The class attaches no unit to it and does
    /// not count it down.
    /// </summary>
    private uint _dwTimeRemain = default(uint);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"dwTimeRemain", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwTimeRemain
    {
      get { return _dwTimeRemain; }
      set { _dwTimeRemain = value; }
    }
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Extends the SFashionHas members with a primary key, a hero id and two cost lists. The flag and
  /// time sit at numbers 3 and 4 here but at 2 and 3 in SFashionHas, so the two classes are not
  /// interchangeable by number.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"sHeroFashionInfo")]
  public class sHeroFashionInfo : global::OneBuf.IExtensible
  {
    
    private uint _dwPrimaryKey = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwPrimaryKey", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwPrimaryKey
    {
      get { return _dwPrimaryKey; }
      set { _dwPrimaryKey = value; }
    }
    /// <summary>
    /// This hero id is separate from the dwHeroId on the enclosing NGAckFashionBuyInfo, and nothing
    /// in either class forces the two to agree.
    /// </summary>
    private uint _dwFashionHeroId = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"dwFashionHeroId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwFashionHeroId
    {
      get { return _dwFashionHeroId; }
      set { _dwFashionHeroId = value; }
    }
    private byte _byForeverFlag = default(byte);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"byForeverFlag", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte byForeverFlag
    {
      get { return _byForeverFlag; }
      set { _byForeverFlag = value; }
    }
    private uint _dwTimeRemain = default(uint);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"dwTimeRemain", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwTimeRemain
    {
      get { return _dwTimeRemain; }
      set { _dwTimeRemain = value; }
    }
    /// <summary>
    /// vecCost and vecItemCost share the element type IDCCampRes and differ only in name and
    /// number, 5 and 6. Callers must put each entry into the right list by hand.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IDCCampRes> _vecCost = new global::System.Collections.Generic.List<IDCCampRes>();
    [global::OneBuf.ProtoMember(5, Name=@"vecCost", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IDCCampRes> vecCost
    {
      get { return _vecCost; }
    }
  
    /// <summary>
    /// Like vecCost, it is created empty with the object and never replaced. A fashion with no item
    /// cost simply leaves this list empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IDCCampRes> _vecItemCost = new global::System.Collections.Generic.List<IDCCampRes>();
    [global::OneBuf.ProtoMember(6, Name=@"vecItemCost", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IDCCampRes> vecItemCost
    {
      get { return _vecItemCost; }
    }
  
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Carries only a hero id, at number 1. A request built without setting it asks about hero 0.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqFashionBuyInfo")]
  public class NGReqFashionBuyInfo : global::OneBuf.IExtensible
  {
    
    private uint _dwHeroId = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwHeroId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwHeroId
    {
      get { return _dwHeroId; }
      set { _dwHeroId = value; }
    }
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Holds only a list of uint values at number 1, with TwosComplement declared for its elements.
  /// The List keeps both the order and any duplicates exactly as they were added.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckFashionICon")]
  public class NGAckFashionICon : global::OneBuf.IExtensible
  {
    
    private readonly global::System.Collections.Generic.List<uint> _heroIcon = new global::System.Collections.Generic.List<uint>();
    [global::OneBuf.ProtoMember(1, Name=@"heroIcon", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> heroIcon
    {
      get { return _heroIcon; }
    }
  
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Carries a single dwType at number 1. NGAckMatrixFrom repeats dwType at the same number, so a
  /// reply can be matched to its request by that value.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqMatrixFrom")]
  public class NGReqMatrixFrom : global::OneBuf.IExtensible
  {
    
    private uint _dwType = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwType", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwType
    {
      get { return _dwType; }
      set { _dwType = value; }
    }
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Uses the same three numbers and member types as NGAckSaveForm: dwType, dwGiftId and an
  /// NGReqSaveCamp named heros. The two shapes differ only in class name.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckMatrixFrom")]
  public class NGAckMatrixFrom : global::OneBuf.IExtensible
  {
    
    private uint _dwType = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwType", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwType
    {
      get { return _dwType; }
      set { _dwType = value; }
    }
    /// <summary>
    /// dwGiftId at number 2 is independent of dwType; nothing in the class ties one to the other.
    /// </summary>
    private uint _dwGiftId = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"dwGiftId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwGiftId
    {
      get { return _dwGiftId; }
      set { _dwGiftId = value; }
    }
    /// <summary>
    /// This starts null. A null value is written as an empty camp, so a read message always has
    /// one.
    /// </summary>
    private NGReqSaveCamp _heros = null;
    
    /// <summary>
    /// The nested camp members are the only public members in this file whose default is null; list
    /// members start as empty objects. A caller can replace the whole camp through the setter.
    /// </summary>
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"heros", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NGReqSaveCamp heros
    {
      get { return _heros; }
      set { _heros = value; }
    }
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Same numbers and types as NGAckSaveForm, but the camp at number 3 is named form here and heros
  /// there. Copying by number therefore lines up, while copying by member name does not.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqSaveFromFormat")]
  public class NGReqSaveFromFormat : global::OneBuf.IExtensible
  {
    
    private uint _dwType = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwType", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwType
    {
      get { return _dwType; }
      set { _dwType = value; }
    }
    private uint _dwGiftId = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"dwGiftId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwGiftId
    {
      get { return _dwGiftId; }
      set { _dwGiftId = value; }
    }
    /// <summary>
    /// Null until assigned, so reading through form on a freshly constructed request throws a
    /// NullReferenceException. Assign an NGReqSaveCamp before touching its members.
    /// </summary>
    private NGReqSaveCamp _form = null;
    
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"form", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NGReqSaveCamp form
    {
      get { return _form; }
      set { _form = value; }
    }
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Six fixed slots, id1 to id6 at numbers 1 to 6, rather than a list. A slot never set reads 0,
  /// which cannot be told apart from an explicit id of 0.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"EmbattleHeros")]
  public class EmbattleHeros : global::OneBuf.IExtensible
  {
    
    /// <summary>
    /// Each slot has its own field and number. Another slot would need a new field with a number
    /// outside 1 to 6, since those are already taken.
    /// </summary>
    private uint _id1 = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"id1", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id1
    {
      get { return _id1; }
      set { _id1 = value; }
    }
    private uint _id2 = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"id2", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id2
    {
      get { return _id2; }
      set { _id2 = value; }
    }
    private uint _id3 = default(uint);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"id3", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id3
    {
      get { return _id3; }
      set { _id3 = value; }
    }
    private uint _id4 = default(uint);
    [global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"id4", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id4
    {
      get { return _id4; }
      set { _id4 = value; }
    }
    private uint _id5 = default(uint);
    [global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"id5", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id5
    {
      get { return _id5; }
      set { _id5 = value; }
    }
    private uint _id6 = default(uint);
    [global::OneBuf.ProtoMember(6, IsRequired = false, Name=@"id6", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id6
    {
      get { return _id6; }
      set { _id6 = value; }
    }
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Holds the same dwType and dwGiftId as NGReqSaveFromFormat at numbers 1 and 2. Its heros at
  /// number 3 starts null, just as form does in the request.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckSaveForm")]
  public class NGAckSaveForm : global::OneBuf.IExtensible
  {
    
    private uint _dwType = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwType", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwType
    {
      get { return _dwType; }
      set { _dwType = value; }
    }
    private uint _dwGiftId = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"dwGiftId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwGiftId
    {
      get { return _dwGiftId; }
      set { _dwGiftId = value; }
    }
    private NGReqSaveCamp _heros = null;
    
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"heros", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NGReqSaveCamp heros
    {
      get { return _heros; }
      set { _heros = value; }
    }
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// A tid and count pair. NGTDrop, NGReqCombineFrag and NGReqUseItem declare the same two members
  /// at the same numbers, and TFragment adds a type byte at number 3.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"TPackItem")]
  public class TPackItem : global::OneBuf.IExtensible
  {
    
    private uint _tid = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tid
    {
      get { return _tid; }
      set { _tid = value; }
    }
    /// <summary>
    /// Unsigned, so subtracting past 0 in caller code wraps around to 4294967295 unless it is done
    /// in a checked context.
    /// </summary>
    private uint _count = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"TFragment")]
  public class TFragment : global::OneBuf.IExtensible
  {
    
    private uint _tid = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tid
    {
      get { return _tid; }
      set { _tid = value; }
    }
    private uint _count = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// A byte at number 3. NGTCombineResult also has a byte type at 3, but there tid moves to
    /// number 2 and a ulong uid takes number 1.
    /// </summary>
    private byte _type = default(byte);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte type
    {
      get { return _type; }
      set { _type = value; }
    }
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// A single list of TPackItem at number 1. A bag with no entries is an empty list, never null.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckBagList")]
  public class NGAckBagList : global::OneBuf.IExtensible
  {
    
    private readonly global::System.Collections.Generic.List<TPackItem> _items = new global::System.Collections.Generic.List<TPackItem>();
    [global::OneBuf.ProtoMember(1, Name=@"items", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TPackItem> items
    {
      get { return _items; }
    }
  
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Same two members and numbers as TPackItem. NGAckUseItem uses this type for both its item list
  /// and its coin list.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTDrop")]
  public class NGTDrop : global::OneBuf.IExtensible
  {
    
    private uint _tid = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tid
    {
      get { return _tid; }
      set { _tid = value; }
    }
    private uint _count = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Holds the only ulong in this file, plus a tid and a type byte. NGAckCombineFrag carries these
  /// in a list.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTCombineResult")]
  public class NGTCombineResult : global::OneBuf.IExtensible
  {
    
    /// <summary>
    /// A ulong can reach 18446744073709551615, so copying uid into a uint would silently drop the
    /// upper 32 bits unless the conversion is checked.
    /// </summary>
    private ulong _uid = default(ulong);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private uint _tid = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"tid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tid
    {
      get { return _tid; }
      set { _tid = value; }
    }
    private byte _type = default(byte);
    [global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte type
    {
      get { return _type; }
      set { _type = value; }
    }
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Carries a tid and a count. Its acknowledgement NGAckCombineFrag returns a list, so one request
  /// can be answered with zero, one or several NGTCombineResult entries.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqCombineFrag")]
  public class NGReqCombineFrag : global::OneBuf.IExtensible
  {
    
    private uint _tid = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tid
    {
      get { return _tid; }
      set { _tid = value; }
    }
    private uint _count = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckCombineFrag")]
  public class NGAckCombineFrag : global::OneBuf.IExtensible
  {
    
    /// <summary>
    /// Readonly and created empty, so an acknowledgement with no results added still returns an
    /// empty list rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NGTCombineResult> _result = new global::System.Collections.Generic.List<NGTCombineResult>();
    [global::OneBuf.ProtoMember(1, Name=@"result", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NGTCombineResult> result
    {
      get { return _result; }
    }
  
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Same tid and count as NGReqCombineFrag. The class rejects nothing, so a count of 0 or an
  /// unknown tid can still be set and held.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqUseItem")]
  public class NGReqUseItem : global::OneBuf.IExtensible
  {
    
    private uint _tid = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tid
    {
      get { return _tid; }
      set { _tid = value; }
    }
    private uint _count = default(uint);
    [global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Splits drops into two lists of the same NGTDrop type, at numbers 1 and 2. An NGTDrop has no
  /// kind member of its own, so a drop is an item or a coin only by which list it was added to.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckUseItem")]
  public class NGAckUseItem : global::OneBuf.IExtensible
  {
    
    private readonly global::System.Collections.Generic.List<NGTDrop> _itemDrops = new global::System.Collections.Generic.List<NGTDrop>();
    [global::OneBuf.ProtoMember(1, Name=@"itemDrops", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NGTDrop> itemDrops
    {
      get { return _itemDrops; }
    }
  
    /// <summary>
    /// Filled independently of itemDrops. Either list, or both, may stay empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NGTDrop> _coinDrops = new global::System.Collections.Generic.List<NGTDrop>();
    [global::OneBuf.ProtoMember(2, Name=@"coinDrops", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NGTDrop> coinDrops
    {
      get { return _coinDrops; }
    }
  
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// A hero id at number 1 plus a list of IdCount entries at number 2. The list starts empty, so a
  /// request with no items added still holds the hero id on its own.
  /// </summary>
  [global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqTalentLevelUp")]
  public class NGReqTalentLevelUp : global::OneBuf.IExtensible
  {
    
    private uint _heroID = default(uint);
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"heroID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint heroID
    {
      get { return _heroID; }
      set { _heroID = value; }
    }
    /// <summary>
    /// Getter-only like every list here, so fill it with useItem.Add. A list built elsewhere must
    /// be copied in, for example with AddRange, because it cannot be assigned.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IdCount> _useItem = new global::System.Collections.Generic.List<IdCount>();
    [global::OneBuf.ProtoMember(2, Name=@"useItem", DataFormat = global::OneBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IdCount> useItem
    {
      get { return _useItem; }
    }
  
    private OneBuf.IExtension extensionObject;

    OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
