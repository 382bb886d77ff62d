/*
 * Protobuf-net contract with four required integers (Id, Star, Job, Part) and a repeated int
 * MaterialGroup list. All four scalars are written even when zero. The list has no setter and
 * grows by appending on each read.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipRecycle")]
  public partial class EquipRecycle : global::ProtoBuf.IExtensible {
    private int _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id {
      get { return _Id; }
      set { _Id = value; }
    }
    private int _Star;
    /// <summary>
    /// The setter accepts any int, including negatives, which TwosComplement encodes in ten bytes
    /// each.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Star {
      get { return _Star; }
      set { _Star = value; }
    }
    private int _Job;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Job {
      get { return _Job; }
      set { _Job = value; }
    }
    private int _Part;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Part {
      get { return _Part; }
      set { _Part = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _MaterialGroup = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Field 5, unpacked: MaterialGroup [7] serializes as 0x28 0x07, and an empty list writes
    /// nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"MaterialGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> MaterialGroup {
      get { return _MaterialGroup; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
