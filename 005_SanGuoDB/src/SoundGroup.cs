/*
 * Groups sounds under one ID. SoundList and Probablity are two repeated int lists at tags 2 and 3,
 * and ActionList is a single required float at tag 4, all handled by protobuf-net.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SoundGroup")]
  public partial class SoundGroup : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// Repeated and unpacked, so each int carries its own tag; the list is readonly and filled by
    /// adding to it during deserialization.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _SoundList = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"SoundList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> SoundList {
      get { return _SoundList; }
    }
    /// <summary>
    /// A separate list from SoundList; nothing in the class keeps the two the same length or pairs
    /// their entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _Probablity = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"Probablity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Probablity {
      get { return _Probablity; }
    }
    /// <summary>
    /// A single float, not a list, written as four fixed bytes under tag 4.
    /// </summary>
    private float _ActionList;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ActionList", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float ActionList {
      get { return _ActionList; }
      set { _ActionList = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
