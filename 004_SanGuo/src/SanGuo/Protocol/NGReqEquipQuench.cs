/*
 * Carries hero, part, times and a list of state bytes as a OneBuf contract. Its reply
 * NGAckEquipQuench keeps fields 1 to 3 but uses field 4 for Quenches entries, and
 * EquipQuenchesData holds a states byte list of the same shape.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="NGReqEquipQuench")]
  [Serializable]
  public class NGReqEquipQuench : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    private ulong _hero = default(ulong);
    private uint _part = default(uint);
    /// <summary>
    /// A ushort, so times is limited to 0 through 65535, and a larger count cannot be assigned
    /// without a cast.
    /// </summary>
    private ushort _times = default(ushort);
    /// <summary>
    /// Readonly and created with the object, so states never returns null and can only be filled in
    /// place. Each byte holds 0 to 255.
    /// </summary>
    private readonly List<byte> _states = new List<byte>();
    public NGReqEquipQuench() {}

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

    [global::OneBuf.ProtoMember(3, IsRequired = false, Name="times", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ushort))]
    public ushort times {
      get {
        return _times;
      }
      set {
        _times = value;
      }
    }

    [global::OneBuf.ProtoMember(4, Name="states", DataFormat = global::OneBuf.DataFormat.Default)]
    public List<byte> states {
      get {
        return _states;
      }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
