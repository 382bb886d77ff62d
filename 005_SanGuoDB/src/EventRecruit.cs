/*
 * Protobuf-net contract with two required integers, ID as field 1 and HeroID as field 2, plus an
 * extension slot for fields it does not declare.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventRecruit")]
  public partial class EventRecruit : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _HeroID;
    /// <summary>
    /// HeroID is stored as given; this class does not check that it matches any other row.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"HeroID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HeroID {
      get { return _HeroID; }
      set { _HeroID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
