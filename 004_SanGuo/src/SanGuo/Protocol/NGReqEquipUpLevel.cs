/*
 * Carries hero, part and times as a OneBuf contract, with the same three fields, numbers and types
 * as NGAckEquipUpLevel.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="NGReqEquipUpLevel")]
  [Serializable]
  public class NGReqEquipUpLevel : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    private ulong _hero = default(ulong);
    private uint _part = default(uint);
    /// <summary>
    /// A uint, wider than the ushort times of NGReqEquipQuench. It reads 0 until set, matching the
    /// DefaultValue attribute on the property.
    /// </summary>
    private uint _times = default(uint);
    public NGReqEquipUpLevel() {}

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
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint times {
      get {
        return _times;
      }
      set {
        _times = value;
      }
    }

    /// <summary>
    /// Explicit IExtensible member; the ref argument lets the helper create the extension object on
    /// first need and store it in extensionObject.
    /// </summary>
    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
