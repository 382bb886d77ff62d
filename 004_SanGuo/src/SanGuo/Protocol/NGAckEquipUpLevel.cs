/*
 * Carries hero, part and times as a OneBuf contract, matching NGReqEquipUpLevel field for field
 * under numbers 1 to 3, so a reply can echo the request's values directly.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="NGAckEquipUpLevel")]
  [Serializable]
  public class NGAckEquipUpLevel : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    private ulong _hero = default(ulong);
    private uint _part = default(uint);
    /// <summary>
    /// A uint here, unlike the ushort times of the quench messages, so values above 65535 fit. It
    /// reads 0 until set, matching the DefaultValue on the property.
    /// </summary>
    private uint _times = default(uint);
    public NGAckEquipUpLevel() {}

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
    /// Explicit interface implementation; the ref argument lets the helper create the extension
    /// object and keep it in extensionObject.
    /// </summary>
    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
