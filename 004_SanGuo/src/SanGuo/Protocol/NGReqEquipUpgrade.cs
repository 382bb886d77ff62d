/*
 * Carries only hero and part as a OneBuf contract. Its reply NGAckEquipUpgrade repeats both under
 * the same numbers and adds tid and Quenches entries.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="NGReqEquipUpgrade")]
  [Serializable]
  public class NGReqEquipUpgrade : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    /// <summary>
    /// A ulong hero and a uint part, each 0 until set, matching their DefaultValue attributes.
    /// </summary>
    private ulong _hero = default(ulong);
    private uint _part = default(uint);
    public NGReqEquipUpgrade() {}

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

    /// <summary>
    /// Reachable only through an IExtensible reference, because it is an explicit interface member.
    /// </summary>
    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
