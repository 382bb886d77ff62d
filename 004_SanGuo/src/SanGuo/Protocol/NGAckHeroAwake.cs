/*
 * Carries a heroID and an awakeLv, both uint, as a OneBuf contract; its field 1 matches the only
 * field of NGReqHeroAwake.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="NGAckHeroAwake")]
  [Serializable]
  public class NGAckHeroAwake : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    /// <summary>
    /// A uint heroID, unlike the ulong hero used by the equipment messages. It reads 0 until set,
    /// matching its DefaultValue attribute.
    /// </summary>
    private uint _heroID = default(uint);
    /// <summary>
    /// Field number 2, which the request lacks.
    /// </summary>
    private uint _awakeLv = default(uint);
    public NGAckHeroAwake() {}

    [global::OneBuf.ProtoMember(1, IsRequired = false, Name="heroID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint heroID {
      get {
        return _heroID;
      }
      set {
        _heroID = value;
      }
    }

    [global::OneBuf.ProtoMember(2, IsRequired = false, Name="awakeLv", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint awakeLv {
      get {
        return _awakeLv;
      }
      set {
        _awakeLv = value;
      }
    }

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
