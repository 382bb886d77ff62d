/*
 * Pairs a GiftItem int with a Convert int as a protobuf-net message. Both are required, so both
 * are written even when zero, and unknown tags are kept in the extension store.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FragConvert")]
  public partial class FragConvert : global::ProtoBuf.IExtensible {
    private int _GiftItem;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GiftItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GiftItem {
      get { return _GiftItem; }
      set { _GiftItem = value; }
    }
    private int _Convert;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Convert", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Convert {
      get { return _Convert; }
      set { _Convert = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Serializer hook that returns this instance's extension store. It creates the store only when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
