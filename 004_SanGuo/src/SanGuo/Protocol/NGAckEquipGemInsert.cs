/*
 * Carries the four values hero, part, index and gemID as a OneBuf contract. Its field numbers and
 * types match NGReqEquipGemInsert one for one, so the same four values can be copied across field
 * by field.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="NGAckEquipGemInsert")]
  [Serializable]
  public class NGAckEquipGemInsert : OneBuf.IExtensible {
    /// <summary>
    /// Filled only through the explicit IExtensible.GetExtensionObject below, which passes it by
    /// ref so the helper can store an object it creates; createIfMissing is passed through
    /// unchanged.
    /// </summary>
    private OneBuf.IExtension extensionObject;
    private ulong _hero = default(ulong);
    private uint _part = default(uint);
    private uint _index = default(uint);
    private uint _gemID = default(uint);
    public NGAckEquipGemInsert() {}

    /// <summary>
    /// Each property's number in ProtoMember (1 to 4 here) identifies it in the contract. Its
    /// DefaultValue matches the field initializer, so an unset property reads 0.
    /// </summary>
    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="hero", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong hero {
      get {
        return _hero;
      }
      set {
        _hero = value;
      }
    }

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name="part", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint part {
      get {
        return _part;
      }
      set {
        _part = value;
      }
    }

    [global::OneBuf.ProtoMember(3, IsRequired = false, Name="index", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint index {
      get {
        return _index;
      }
      set {
        _index = value;
      }
    }

    [global::OneBuf.ProtoMember(4, IsRequired = false, Name="gemID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gemID {
      get {
        return _gemID;
      }
      set {
        _gemID = value;
      }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
