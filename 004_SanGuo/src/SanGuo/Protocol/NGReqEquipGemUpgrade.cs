/*
 * Carries hero, part and index as a OneBuf contract under numbers 1 to 3. Its reply
 * NGAckEquipGemUpgrade repeats these and adds gemID as field 4.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="NGReqEquipGemUpgrade")]
  [Serializable]
  public class NGReqEquipGemUpgrade : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    private ulong _hero = default(ulong);
    private uint _part = default(uint);
    /// <summary>
    /// Field number 3. Together with hero and part it is the only input here, since this request
    /// has no gemID field.
    /// </summary>
    private uint _index = default(uint);
    public NGReqEquipGemUpgrade() {}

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
    /// Explicit IExtensible member; passing extensionObject by ref lets the helper create it when
    /// createIfMissing is set and keep it on this object.
    /// </summary>
    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
