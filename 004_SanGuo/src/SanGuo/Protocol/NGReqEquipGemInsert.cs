/*
 * Carries hero, part, index and gemID as a OneBuf contract. NGAckEquipGemInsert has the same four
 * fields with the same numbers and types, so the reply can repeat every value of this request.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="NGReqEquipGemInsert")]
  [Serializable]
  public class NGReqEquipGemInsert : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    /// <summary>
    /// A ulong, so the full 64-bit range is accepted. All four fields start at 0 and keep that
    /// value until set, matching their DefaultValue attributes.
    /// </summary>
    private ulong _hero = default(ulong);
    private uint _part = default(uint);
    private uint _index = default(uint);
    private uint _gemID = default(uint);
    public NGReqEquipGemInsert() {}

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

    /// <summary>
    /// Field number 4, the only one of these four that NGReqEquipGemUpgrade lacks. It reads 0 when
    /// never assigned.
    /// </summary>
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
