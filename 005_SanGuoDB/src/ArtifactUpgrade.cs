/*
 * Holds one artifact upgrade row for protobuf-net. Id, ArtifactLoot, SuccessRate and Num are
 * required ints, alongside a CostResource list of IDCount entries and a FailReward list of ints.
 * The serializer writes and fills these by tag; beyond the IExtensible hook that keeps unknown
 * tags, the class has no behavior.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArtifactUpgrade")]
  public partial class ArtifactUpgrade : global::ProtoBuf.IExtensible {
    private int _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id {
      get { return _Id; }
      set { _Id = value; }
    }
    private int _ArtifactLoot;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ArtifactLoot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ArtifactLoot {
      get { return _ArtifactLoot; }
      set { _ArtifactLoot = value; }
    }
    private int _SuccessRate;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SuccessRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SuccessRate {
      get { return _SuccessRate; }
      set { _SuccessRate = value; }
    }
    /// <summary>
    /// This class spells the member CostResource, while ArtifactStar and ArtifactStrengthen use
    /// CostResourse, so code that handles all three must use each class's own property name.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _CostResource = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(4, Name=@"CostResource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> CostResource {
      get { return _CostResource; }
    }
  
    /// <summary>
    /// FailReward holds plain ints rather than IDCount entries and is unpacked, so each value is
    /// written with its own tag-5 header.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _FailReward = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"FailReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> FailReward {
      get { return _FailReward; }
    }
  
    /// <summary>
    /// Num at tag 6 is a required int written even when 0.
    /// </summary>
    private int _Num;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Num {
      get { return _Num; }
      set { _Num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
