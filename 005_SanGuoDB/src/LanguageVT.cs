/*
 * Declares a protobuf-net contract named LanguageVT holding one Key/Value string pair at tags 1
 * and 2. It has the same wire layout as the other language types and stores values only.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LanguageVT")]
  public partial class LanguageVT : global::ProtoBuf.IExtensible {
    private string _Key;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Key {
      get { return _Key; }
      set { _Key = value; }
    }
    private string _Value;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Value {
      get { return _Value; }
      set { _Value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Implemented explicitly, so GetExtensionObject is reachable only through an IExtensible
    /// reference, not on LanguageVT itself. It defers to Extensible.GetExtensionObject, which
    /// creates the slot lazily.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
