/*
 * Groups six independent int lists under one FightSetID for protobuf-net. Each list is its own
 * repeated field, numbered 2 through 7 in slot order, so the deserializer routes every incoming
 * value by tag to the matching list. An empty list writes nothing and reads back empty.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FightSet")]
  public partial class FightSet : global::ProtoBuf.IExtensible {
    private int _FightSetID;
    /// <summary>
    /// Tag 1 has IsRequired, so the ID is written even when it is 0 and a record with ID 0 still
    /// carries the field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FightSetID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FightSetID {
      get { return _FightSetID; }
      set { _FightSetID = value; }
    }
    /// <summary>
    /// The property has no setter, so callers change the existing list. Merging data into an
    /// instance that already has entries adds to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _Monster1 = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Monster1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Monster1 {
      get { return _Monster1; }
    }
    private readonly global::System.Collections.Generic.List<int> _Monster2 = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"Monster2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Monster2 {
      get { return _Monster2; }
    }
    private readonly global::System.Collections.Generic.List<int> _Monster3 = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"Monster3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Monster3 {
      get { return _Monster3; }
    }
    private readonly global::System.Collections.Generic.List<int> _Monster4 = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"Monster4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Monster4 {
      get { return _Monster4; }
    }
    private readonly global::System.Collections.Generic.List<int> _Monster5 = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(6, Name=@"Monster5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Monster5 {
      get { return _Monster5; }
    }
    private readonly global::System.Collections.Generic.List<int> _Monster6 = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(7, Name=@"Monster6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Monster6 {
      get { return _Monster6; }
    }
    /// <summary>
    /// Holds fields whose tag numbers this contract does not declare, such as tag 8.
    /// GetExtensionObject creates it the first time the serializer asks with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
