/*
 * Carries an int BuyTime and an int Cost as required protobuf fields 1 and 2, so both are written
 * even when zero. TwosComplement sends each one as a plain varint, in which a negative value takes
 * ten bytes. Unrecognised fields read from data are held in the extension object and written out
 * again.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpeRefCost")]
  public partial class SpeRefCost : global::ProtoBuf.IExtensible {
    private int _BuyTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BuyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BuyTime {
      get { return _BuyTime; }
      set { _BuyTime = value; }
    }
    private int _Cost;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Cost {
      get { return _Cost; }
      set { _Cost = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
