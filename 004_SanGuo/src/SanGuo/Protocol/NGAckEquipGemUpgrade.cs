/*
 * Carries hero, part, index and gemID as a OneBuf contract, with the same numbers and types as
 * NGAckEquipGemInsert. The matching request NGReqEquipGemUpgrade stops at index and has no gemID,
 * so gemID appears only on this reply side.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="NGAckEquipGemUpgrade")]
  [Serializable]
  public class NGAckEquipGemUpgrade : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    private ulong _hero = default(ulong);
    private uint _part = default(uint);
    private uint _index = default(uint);
    /// <summary>
    /// Starts at 0 and stays 0 unless set. The request has no matching field, so nothing in
    /// NGReqEquipGemUpgrade supplies it.
    /// </summary>
    private uint _gemID = default(uint);
    public NGAckEquipGemUpgrade() {}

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

    /// <summary>
    /// Declared as an explicit interface member, so it is reachable only through an IExtensible
    /// reference, not through an NGAckEquipGemUpgrade variable.
    /// </summary>
    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
