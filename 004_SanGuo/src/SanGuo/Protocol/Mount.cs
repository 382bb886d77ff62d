/*
 * Declares the mount message types as OneBuf contracts: each class holds fields only. Every
 * property is tagged with a ProtoMember number, a format and a default, and no class contains
 * logic of its own. Several request/acknowledgement pairs (star, grade, unmount, skin) carry an
 * identical field under the same number. The feed and equip pairs carry different fields in each
 * direction. No state is shared between classes and no call order is required; every instance owns
 * its own values and its own extension slot, reached only through the explicit IExtensible method.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::OneBuf;
using global::System;
using global::System.Collections.Generic;
namespace SanGuo.Protocol {
  
  /// <summary>
  /// Two optional fields, numbered 1 and 2. A fresh instance holds 0 in both, which equals the
  /// declared DefaultValue, so the object starts out looking empty.
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name=@"NGAckUpMount")]
  public class NGAckUpMount : pb::IExtensible {
    /// <summary>
    /// Backing slot for IExtensible. It starts null, and the only code that can assign it is the
    /// by-reference call in GetExtensionObject.
    /// </summary>
    private pb::IExtension extensionObject;
    
    public NGAckUpMount() {}
    
    /// <summary>
    /// Spelled byPostion as it stands, and the Name in the attribute uses the same spelling, so
    /// renaming the property alone leaves the contract name unchanged. As a byte it holds 0 to 255.
    /// </summary>
    private byte _byPostion = default(byte);
    [pb::ProtoMember(1, IsRequired = false, Name=@"byPostion", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte byPostion {
      get { return _byPostion; }
      set { _byPostion = value; }
    }
    
    /// <summary>
    /// dwItemId is numbered 2 with TwosComplement format, while the byte field above uses Default.
    /// As a uint it spans 0 to 4294967295, and 0 is both its initial and its declared default
    /// value.
    /// </summary>
    private uint _dwItemId = default(uint);
    [pb::ProtoMember(2, IsRequired = false, Name=@"dwItemId", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwItemId {
      get { return _dwItemId; }
      set { _dwItemId = value; }
    }
    
    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IExtensible reference, not on
    /// NGAckUpMount itself. It hands extensionObject by reference to Extensible.GetExtensionObject,
    /// which lets that helper assign the field, and passes createIfMissing through unchanged.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Request carrying one byte, byStar, at number 1. NGAckUpgradeStar below has the same field,
  /// number and format, so a value of 5 set here can be copied across unchanged.
  /// </summary>
  [global::System.Serializable, pb::ProtoContract(Name=@"NGReqUpgradeStar")]
  public class NGReqUpgradeStar : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGReqUpgradeStar() {}
    
    private byte _byStar = default(byte);
    [pb::ProtoMember(1, IsRequired = false, Name=@"byStar", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte byStar {
      get { return _byStar; }
      set { _byStar = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Uses ProtoContractAttribute where the classes above use ProtoContract. C# lets the Attribute
  /// suffix be dropped, so both spellings name one attribute type and the contracts behave the
  /// same.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGAckUpgradeStar")]
  public class NGAckUpgradeStar : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGAckUpgradeStar() {}
    
    private byte _byStar = default(byte);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"byStar", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte byStar {
      get { return _byStar; }
      set { _byStar = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Single byte byGrade at number 1, so a grade above 255 cannot be carried. NGAckGetMountInfo
  /// reports grade as a uint, dwGrade, instead.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGReqUpgradeGrade")]
  public class NGReqUpgradeGrade : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGReqUpgradeGrade() {}
    
    private byte _byGrade = default(byte);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"byGrade", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte byGrade {
      get { return _byGrade; }
      set { _byGrade = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Same layout as NGReqUpgradeGrade: one byte field, byGrade, numbered 1 with Default format.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGAckUpgradeGrade")]
  public class NGAckUpgradeGrade : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGAckUpgradeGrade() {}
    
    private byte _byGrade = default(byte);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"byGrade", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte byGrade {
      get { return _byGrade; }
      set { _byGrade = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Carries one uint tid at number 1. NGAckUnMount repeats it with the same number and format, and
  /// an unset tid reads as 0.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGReqUnMount")]
  public class NGReqUnMount : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGReqUnMount() {}
    
    private uint _tid = default(uint);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"tid", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tid {
      get { return _tid; }
      set { _tid = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGAckUnMount")]
  public class NGAckUnMount : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGAckUnMount() {}
    
    private uint _tid = default(uint);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"tid", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tid {
      get { return _tid; }
      set { _tid = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// The only field is a byte, auto_Max, at number 1. Being a byte it spans 0 to 255, and 0 is both
  /// its initial value and its declared default.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGReqFeedMount")]
  public class NGReqFeedMount : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGReqFeedMount() {}
    
    private byte _auto_Max = default(byte);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"auto_Max", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte auto_Max {
      get { return _auto_Max; }
      set { _auto_Max = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Does not echo auto_Max from NGReqFeedMount. Instead it carries two uints, tid at number 1 and
  /// grow at number 2, both with TwosComplement format.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGAckFeedMount")]
  public class NGAckFeedMount : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGAckFeedMount() {}
    
    private uint _tid = default(uint);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"tid", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tid {
      get { return _tid; }
      set { _tid = value; }
    }
    
    private uint _grow = default(uint);
    [pb::ProtoMemberAttribute(2, IsRequired = false, Name=@"grow", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint grow {
      get { return _grow; }
      set { _grow = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Has no fields at all, so an instance carries nothing beyond its extension slot; the type
  /// itself is the whole content.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGReqGetMount")]
  public class NGReqGetMount : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGReqGetMount() {}
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Four optional fields numbered 1 to 4. Grade and star are uints here, although the upgrade
  /// messages use bytes; the other two are the skin id and a raw byte array.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGAckGetMountInfo")]
  public class NGAckGetMountInfo : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGAckGetMountInfo() {}
    
    private uint _dwGrade = default(uint);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"dwGrade", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwGrade {
      get { return _dwGrade; }
      set { _dwGrade = value; }
    }
    
    private uint _dwStar = default(uint);
    [pb::ProtoMemberAttribute(2, IsRequired = false, Name=@"dwStar", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwStar {
      get { return _dwStar; }
      set { _dwStar = value; }
    }
    
    private uint _nskin = default(uint);
    [pb::ProtoMemberAttribute(3, IsRequired = false, Name=@"nskin", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint nskin {
      get { return _nskin; }
      set { _nskin = value; }
    }
    
    /// <summary>
    /// Unlike every other field in this file, this is a reference type whose default is null. A new
    /// instance therefore holds null rather than an empty array, and readers should test for null
    /// before using Length.
    /// </summary>
    private byte[] _vecEquips = default(byte[]);
    [pb::ProtoMemberAttribute(4, IsRequired = false, Name=@"vecEquips", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte[]))]
    public byte[] vecEquips {
      get { return _vecEquips; }
      set { _vecEquips = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// NGAckChangeSkin and NGReqChangeSkin, declared after it, share one uint nskin at number 1.
  /// NGAckGetMountInfo uses the same name at number 3.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGAckChangeSkin")]
  public class NGAckChangeSkin : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGAckChangeSkin() {}
    
    private uint _nskin = default(uint);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"nskin", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint nskin {
      get { return _nskin; }
      set { _nskin = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGReqChangeSkin")]
  public class NGReqChangeSkin : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGReqChangeSkin() {}
    
    private uint _nskin = default(uint);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"nskin", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint nskin {
      get { return _nskin; }
      set { _nskin = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// The request sends a tid at number 1, while NGAckUpMountEquip answers with new_tid at the same
  /// number. Both are uint with TwosComplement format.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGReqUpMountEquip")]
  public class NGReqUpMountEquip : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGReqUpMountEquip() {}
    
    private uint _tid = default(uint);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"tid", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tid {
      get { return _tid; }
      set { _tid = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGAckUpMountEquip")]
  public class NGAckUpMountEquip : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGAckUpMountEquip() {}
    
    private uint _new_tid = default(uint);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"new_tid", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint new_tid {
      get { return _new_tid; }
      set { _new_tid = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}

#endregion
#pragma warning restore 1591, 0612, 3021
