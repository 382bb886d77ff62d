/*
 * Declares the shop message types as OneBuf contracts for buying, resetting buy counts, and
 * fetching and refreshing shop contents. Most messages select a shop by a ushort nShopType, but
 * the reset and special-list ones use a uint unShopType or unType. NGAckShopItems serves as the
 * repeated element inside NGAckShopData, so one data message carries a whole item list. Classes
 * share no state and impose no call order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::OneBuf;
using global::System;
using global::System.Collections.Generic;
namespace SanGuo.Protocol {
  
  /// <summary>
  /// Three optional fields, numbered 1 to 3: shop type, item id and count, all with TwosComplement
  /// format. NGAckShoping repeats them exactly, so an acknowledgement can echo the request's
  /// values.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGReqShoping")]
  public class NGReqShoping : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGReqShoping() {}
    
    /// <summary>
    /// A ushort, so shop types run 0 to 65535. Assigning a larger int needs a cast, and an
    /// unchecked (ushort)65537 becomes 1.
    /// </summary>
    private ushort _nShopType = default(ushort);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"nShopType", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort nShopType {
      get { return _nShopType; }
      set { _nShopType = value; }
    }
    
    private uint _unItemID = default(uint);
    [pb::ProtoMemberAttribute(2, IsRequired = false, Name=@"unItemID", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unItemID {
      get { return _unItemID; }
      set { _unItemID = value; }
    }
    
    /// <summary>
    /// The count is a ushort here, so buying 70000 would need a cast. An unchecked (ushort)70000 is
    /// 70000 - 65536 = 4464, so callers must keep counts within 65535.
    /// </summary>
    private ushort _nBuyCount = default(ushort);
    [pb::ProtoMemberAttribute(3, IsRequired = false, Name=@"nBuyCount", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort nBuyCount {
      get { return _nBuyCount; }
      set { _nBuyCount = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Same three fields, types and numbers as NGReqShoping.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGAckShoping")]
  public class NGAckShoping : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGAckShoping() {}
    
    private ushort _nShopType = default(ushort);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"nShopType", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort nShopType {
      get { return _nShopType; }
      set { _nShopType = value; }
    }
    
    private uint _unItemID = default(uint);
    [pb::ProtoMemberAttribute(2, IsRequired = false, Name=@"unItemID", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unItemID {
      get { return _unItemID; }
      set { _unItemID = value; }
    }
    
    private ushort _nBuyCount = default(ushort);
    [pb::ProtoMemberAttribute(3, IsRequired = false, Name=@"nBuyCount", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort nBuyCount {
      get { return _nBuyCount; }
      set { _nBuyCount = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Element type of NGAckShopData.unItemList: an item id at number 1 and a count at number 2. It
  /// has no shop type, since the enclosing NGAckShopData holds nShopType once.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGAckShopItems")]
  public class NGAckShopItems : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGAckShopItems() {}
    
    private uint _unItemID = default(uint);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"unItemID", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unItemID {
      get { return _unItemID; }
      set { _unItemID = value; }
    }
    
    /// <summary>
    /// Unlike nBuyCount in NGReqShoping and NGAckShoping, this one is a uint at number 2 rather
    /// than a ushort at number 3. A count above 65535 therefore fits here but not in the buy
    /// messages.
    /// </summary>
    private uint _nBuyCount = default(uint);
    [pb::ProtoMemberAttribute(2, IsRequired = false, Name=@"nBuyCount", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint nBuyCount {
      get { return _nBuyCount; }
      set { _nBuyCount = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Names the shop by a uint unShopType, not the ushort nShopType used elsewhere. A value of 70000
  /// fits here but could not be passed on to NGReqShopData without narrowing.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGReqResetShopBuyCount")]
  public class NGReqResetShopBuyCount : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGReqResetShopBuyCount() {}
    
    private uint _unShopType = default(uint);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"unShopType", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unShopType {
      get { return _unShopType; }
      set { _unShopType = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Mirrors NGReqResetShopBuyCount: one uint unShopType at number 1.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGAckResetShopBuyCount")]
  public class NGAckResetShopBuyCount : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGAckResetShopBuyCount() {}
    
    private uint _unShopType = default(uint);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"unShopType", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unShopType {
      get { return _unShopType; }
      set { _unShopType = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Selects by shop type alone, a ushort nShopType at number 1. NGAckShopData starts with the same
  /// field at the same number.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGReqShopData")]
  public class NGReqShopData : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGReqShopData() {}
    
    private ushort _nShopType = default(ushort);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"nShopType", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort nShopType {
      get { return _nShopType; }
      set { _nShopType = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Combines three scalars (the type, nTimeOut and a free refresh counter) at numbers 1 to 3, with
  /// the item list at number 4.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGAckShopData")]
  public class NGAckShopData : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGAckShopData() {}
    
    private ushort _nShopType = default(ushort);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"nShopType", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort nShopType {
      get { return _nShopType; }
      set { _nShopType = value; }
    }
    
    /// <summary>
    /// nTimeOut is a ushort, so it tops out at 65535 in whatever unit the sender uses. 0 is both
    /// its start value and its declared default.
    /// </summary>
    private ushort _nTimeOut = default(ushort);
    [pb::ProtoMemberAttribute(2, IsRequired = false, Name=@"nTimeOut", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort nTimeOut {
      get { return _nTimeOut; }
      set { _nTimeOut = value; }
    }
    
    /// <summary>
    /// Stored as a byte with Default format, unlike the TwosComplement ushort fields beside it, so
    /// it spans 0 to 255.
    /// </summary>
    private byte _nMysteryFreeRefreshUsedCount = default(byte);
    [pb::ProtoMemberAttribute(3, IsRequired = false, Name=@"nMysteryFreeRefreshUsedCount", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte nMysteryFreeRefreshUsedCount {
      get { return _nMysteryFreeRefreshUsedCount; }
      set { _nMysteryFreeRefreshUsedCount = value; }
    }
    
    /// <summary>
    /// Readonly, created with the instance and exposed without a setter, so unItemList is never
    /// null. Add NGAckShopItems entries to it; an empty shop shows as Count 0.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.Protocol.NGAckShopItems> _unItemList = new global::System.Collections.Generic.List<global::SanGuo.Protocol.NGAckShopItems>();
    [pb::ProtoMemberAttribute(4, Name=@"unItemList", DataFormat = pb::DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.Protocol.NGAckShopItems> unItemList {
      get { return _unItemList; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Same single field and number as NGReqShopData. The two share one layout and differ only in
  /// class and contract name.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGReqRefreshShopList")]
  public class NGReqRefreshShopList : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGReqRefreshShopList() {}
    
    private ushort _nShopType = default(ushort);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"nShopType", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort nShopType {
      get { return _nShopType; }
      set { _nShopType = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Selects by a uint unType at number 1 rather than nShopType. Like NGReqResetShopBuyCount, its
  /// selector can exceed 65535.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGReqSpecialShopList")]
  public class NGReqSpecialShopList : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGReqSpecialShopList() {}
    
    private uint _unType = default(uint);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"unType", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unType {
      get { return _unType; }
      set { _unType = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}

#endregion
#pragma warning restore 1591, 0612, 3021
