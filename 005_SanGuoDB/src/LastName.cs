/*
 * Carries one surname entry, an int ID and a string, as a protobuf-net contract: ID goes on the
 * wire as varint field 1 and Surname as length-delimited field 2. Fields not declared here are
 * parked in the extension object, so they survive a read and rewrite.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LastName")]
  public partial class LastName : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private string _Surname;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Surname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Surname {
      get { return _Surname; }
      set { _Surname = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
