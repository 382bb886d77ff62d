/*
 * Defines a protobuf-net message pairing one required int with two required strings under tags 1
 * to 3. It stores values only and keeps unknown fields in the extension object.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KickOutReason")]
  public partial class KickOutReason : global::ProtoBuf.IExtensible {
    private int _ReasonID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ReasonID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ReasonID {
      get { return _ReasonID; }
      set { _ReasonID = value; }
    }
    private string _Key;
    /// <summary>
    /// Key and Language are both written as length-prefixed UTF-8, under key bytes 0x12 and 0x1A
    /// respectively.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Key {
      get { return _Key; }
      set { _Key = value; }
    }
    private string _Language;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Language {
      get { return _Language; }
      set { _Language = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
