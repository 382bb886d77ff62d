/*
 * Declares the role skill message types as OneBuf contracts. NGTRoleSkill is a small
 * position/level record that the other classes embed as a repeated element. Most of the remaining
 * messages key their content by a byte giftType at number 1. Each class only stores values; the
 * attributes supply the numbers, formats and defaults, and nothing is shared between instances.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::OneBuf;
using global::System;
using global::System.Collections.Generic;
namespace SanGuo.Protocol {
  
  /// <summary>
  /// Element type for the skills lists below. Both fields are bytes, so pos and level each span 0
  /// to 255, and a new element starts at pos 0, level 0.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGTRoleSkill")]
  public class NGTRoleSkill : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGTRoleSkill() {}
    
    private byte _pos = default(byte);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"pos", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte pos {
      get { return _pos; }
      set { _pos = value; }
    }
    
    private byte _level = default(byte);
    [pb::ProtoMemberAttribute(2, IsRequired = false, Name=@"level", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte level {
      get { return _level; }
      set { _level = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Holds only giftType. Despite the Req and Ack in its name, the code gives it one byte field at
  /// number 1 and nothing else.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGReqAckSkillShare")]
  public class NGReqAckSkillShare : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGReqAckSkillShare() {}
    
    private byte _giftType = default(byte);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"giftType", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte giftType {
      get { return _giftType; }
      set { _giftType = value; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Mixes scalar and repeated fields: giftType and skillPoint at 1 and 2, then two lists at 3 and
  /// 4. NGReqUpdateRoleSkill uses exactly the same four names, types and numbers.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGAckGetRoleSkill")]
  public class NGAckGetRoleSkill : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGAckGetRoleSkill() {}
    
    private byte _giftType = default(byte);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"giftType", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte giftType {
      get { return _giftType; }
      set { _giftType = value; }
    }
    
    private uint _skillPoint = default(uint);
    [pb::ProtoMemberAttribute(2, IsRequired = false, Name=@"skillPoint", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint skillPoint {
      get { return _skillPoint; }
      set { _skillPoint = value; }
    }
    
    /// <summary>
    /// Readonly, created at construction and exposed without a setter, so skills is never null and
    /// always the same List instance. Callers fill it with Add or Clear rather than assigning a new
    /// list. Unlike the scalars, it carries no IsRequired or DefaultValue.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.Protocol.NGTRoleSkill> _skills = new global::System.Collections.Generic.List<global::SanGuo.Protocol.NGTRoleSkill>();
    [pb::ProtoMemberAttribute(3, Name=@"skills", DataFormat = pb::DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.Protocol.NGTRoleSkill> skills {
      get { return _skills; }
    }
    
    /// <summary>
    /// A list of bytes, so every entry is 0 to 255. An empty list is the starting state: a fresh
    /// instance reports eqSkills.Count == 0, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<byte> _eqSkills = new global::System.Collections.Generic.List<byte>();
    [pb::ProtoMemberAttribute(4, Name=@"eqSkills", DataFormat = pb::DataFormat.Default)]
    public global::System.Collections.Generic.List<byte> eqSkills {
      get { return _eqSkills; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Same four fields as NGAckGetRoleSkill, numbered 1 to 4 in the same order, so the contents of
  /// one can be copied field by field into the other.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGReqUpdateRoleSkill")]
  public class NGReqUpdateRoleSkill : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGReqUpdateRoleSkill() {}
    
    private byte _giftType = default(byte);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"giftType", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte giftType {
      get { return _giftType; }
      set { _giftType = value; }
    }
    
    private uint _skillPoint = default(uint);
    [pb::ProtoMemberAttribute(2, IsRequired = false, Name=@"skillPoint", DataFormat = pb::DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint skillPoint {
      get { return _skillPoint; }
      set { _skillPoint = value; }
    }
    
    /// <summary>
    /// As in NGAckGetRoleSkill, this list is fixed for the life of the instance. Reusing a message
    /// means clearing it first, or old NGTRoleSkill entries remain alongside the new ones.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.Protocol.NGTRoleSkill> _skills = new global::System.Collections.Generic.List<global::SanGuo.Protocol.NGTRoleSkill>();
    [pb::ProtoMemberAttribute(3, Name=@"skills", DataFormat = pb::DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.Protocol.NGTRoleSkill> skills {
      get { return _skills; }
    }
    
    private readonly global::System.Collections.Generic.List<byte> _eqSkills = new global::System.Collections.Generic.List<byte>();
    [pb::ProtoMemberAttribute(4, Name=@"eqSkills", DataFormat = pb::DataFormat.Default)]
    public global::System.Collections.Generic.List<byte> eqSkills {
      get { return _eqSkills; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Drops skillPoint and skills, keeping only giftType at 1 and the byte list eqSkills. Here
  /// eqSkills sits at number 2, where the other two skill messages put it at 4.
  /// </summary>
  [global::System.Serializable, pb::ProtoContractAttribute(Name=@"NGReqUpdateEquipRoleSkill")]
  public class NGReqUpdateEquipRoleSkill : pb::IExtensible {
    private pb::IExtension extensionObject;
    
    public NGReqUpdateEquipRoleSkill() {}
    
    private byte _giftType = default(byte);
    [pb::ProtoMemberAttribute(1, IsRequired = false, Name=@"giftType", DataFormat = pb::DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(byte))]
    public byte giftType {
      get { return _giftType; }
      set { _giftType = value; }
    }
    
    private readonly global::System.Collections.Generic.List<byte> _eqSkills = new global::System.Collections.Generic.List<byte>();
    [pb::ProtoMemberAttribute(2, Name=@"eqSkills", DataFormat = pb::DataFormat.Default)]
    public global::System.Collections.Generic.List<byte> eqSkills {
      get { return _eqSkills; }
    }
    
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) {
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}

#endregion
#pragma warning restore 1591, 0612, 3021
