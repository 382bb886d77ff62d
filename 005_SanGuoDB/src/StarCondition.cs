/*
 * Describes a condition with a required int Id and Type and two repeated int lists, Value1 and
 * Value2, as protobuf fields 1 to 4. The lists are read-only references created with the object,
 * and protobuf-net adds decoded elements to them. Nothing in the class ties the lengths of the two
 * lists together.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StarCondition")]
  public partial class StarCondition : global::ProtoBuf.IExtensible {
    private int _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id {
      get { return _Id; }
      set { _Id = value; }
    }
    private int _Type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Type {
      get { return _Type; }
      set { _Type = value; }
    }
    /// <summary>
    /// Without IsPacked, each element goes on the wire with its own tag. An empty list writes
    /// nothing and reads back empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _Value1 = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"Value1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Value1 {
      get { return _Value1; }
    }
    private readonly global::System.Collections.Generic.List<int> _Value2 = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"Value2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Value2 {
      get { return _Value2; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
