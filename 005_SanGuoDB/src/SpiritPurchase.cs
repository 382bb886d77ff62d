/*
 * Describes a row of BuyTime, Cost and Add as required int protobuf fields 1 to 3. Each is encoded
 * as a two's-complement varint and written even when zero. Extra field numbers found in incoming
 * data survive a read and rewrite through the extension object.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpiritPurchase")]
  public partial class SpiritPurchase : global::ProtoBuf.IExtensible {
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
    /// <summary>
    /// Field numbers fix the wire layout, so changing 3 here stops existing data from filling Add.
    /// </summary>
    private int _Add;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Add {
      get { return _Add; }
      set { _Add = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
