/*
 * Protobuf-net contract of five required integers, ID, ShopID, ShopItemID, CostValue and Count, as
 * fields 1 to 5. Each is written even when zero, as a varint whose one-byte tag is its field
 * number times eight.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Exchange")]
  public partial class Exchange : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _ShopID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ShopID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ShopID {
      get { return _ShopID; }
      set { _ShopID = value; }
    }
    private int _ShopItemID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ShopItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ShopItemID {
      get { return _ShopItemID; }
      set { _ShopItemID = value; }
    }
    private int _CostValue;
    /// <summary>
    /// A CostValue of 1000 is encoded as 0x20 0xE8 0x07: tag 32, then a two-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"CostValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CostValue {
      get { return _CostValue; }
      set { _CostValue = value; }
    }
    private int _Count;
    /// <summary>
    /// The code sets no lower bound on Count; zero and negatives pass through the setter unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count {
      get { return _Count; }
      set { _Count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
