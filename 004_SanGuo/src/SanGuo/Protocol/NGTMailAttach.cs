/*
 * Carries three uint values, type, tid and count, under numbers 1 to 3 as a OneBuf contract. It is
 * the element type of the attachs list in NGTMailEntity.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="NGTMailAttach")]
  [Serializable]
  public class NGTMailAttach : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    private uint _type = default(uint);
    private uint _tid = default(uint);
    /// <summary>
    /// A uint, so count cannot be negative. It reads 0 until set, which looks the same as a count
    /// explicitly set to 0.
    /// </summary>
    private uint _count = default(uint);
    public NGTMailAttach() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type {
      get {
        return _type;
      }
      set {
        _type = value;
      }
    }

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name="tid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tid {
      get {
        return _tid;
      }
      set {
        _tid = value;
      }
    }

    [global::OneBuf.ProtoMember(3, IsRequired = false, Name="count", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count {
      get {
        return _count;
      }
      set {
        _count = value;
      }
    }

    /// <summary>
    /// Explicit IExtensible member; the ref argument lets the helper create the extension object
    /// and keep it in extensionObject.
    /// </summary>
    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
