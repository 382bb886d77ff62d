/*
 * Defines a protobuf-net message contract that reads and writes one table row as protobuf bytes: a
 * required integer Id and four repeated lists of IDCount entries. The serializer matches each
 * member by its ProtoMember field number, not its name, so renumbering a member breaks existing
 * data. The lists have no setters, so deserialization appends into the instances created here.
 * Fields the contract does not declare are kept in the extension object.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArtifactWash")]
  public partial class ArtifactWash : global::ProtoBuf.IExtensible {
    private int _Id;
    /// <summary>
    /// IsRequired makes Id always written, even when it is zero. As field 1 with varint wire type
    /// its tag byte is 0x08, and under TwosComplement a negative Id costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id {
      get { return _Id; }
      set { _Id = value; }
    }
    /// <summary>
    /// Readonly, so the list is never null. Reading a second payload into the same object appends
    /// to this list rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _CostResourse = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(2, Name=@"CostResourse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> CostResourse {
      get { return _CostResourse; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _CostItem = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(3, Name=@"CostItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> CostItem {
      get { return _CostItem; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _PropertyAddition = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(4, Name=@"PropertyAddition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> PropertyAddition {
      get { return _PropertyAddition; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _PropertyMin = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(5, Name=@"PropertyMin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> PropertyMin {
      get { return _PropertyMin; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
