/*
 * Carries a single uint heroID as a OneBuf contract; NGAckHeroAwake repeats it as field 1 and adds
 * awakeLv.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
  [OneBuf.ProtoContract(Name="NGReqHeroAwake")]
  [Serializable]
  public class NGReqHeroAwake : OneBuf.IExtensible {
    private OneBuf.IExtension extensionObject;
    /// <summary>
    /// Reads 0 until set, matching its DefaultValue, so an unfilled request holds heroID 0.
    /// </summary>
    private uint _heroID = default(uint);
    public NGReqHeroAwake() {}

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

    OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
