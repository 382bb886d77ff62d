/*
 * Protobuf-net contract holding two required integers, ItemID (field 1) and Price (field 2), both
 * always written as varints.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyDirect")]
  public partial class BuyDirect : global::ProtoBuf.IExtensible {
    private int _ItemID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemID {
      get { return _ItemID; }
      set { _ItemID = value; }
    }
    private int _Price;
    /// <summary>
    /// A Price of 0 still costs two bytes, 0x10 0x00, because IsRequired forces it out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Price {
      get { return _Price; }
      set { _Price = value; }
    }
    /// <summary>
    /// Keeps unknown fields so they are not dropped when the object is written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
