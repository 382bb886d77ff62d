/*
 * Maps one artifact slot row onto protobuf tags 1 to 3 as required ints: Id, Type and
 * RequiredLevel. Unknown tags from the data are kept in extensionObject for the next write.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArtifactSlot")]
  public partial class ArtifactSlot : global::ProtoBuf.IExtensible {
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
    /// RequiredLevel is stored as read; no range check happens here, so 0 or negative values pass
    /// through unchanged.
    /// </summary>
    private int _RequiredLevel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RequiredLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RequiredLevel {
      get { return _RequiredLevel; }
      set { _RequiredLevel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
