/*
 * Defines one soul cost row. ID, CostType, SkillLv, Resource and RecycleResource are required
 * varint ints, and Currency is a repeated list of IDCount messages at tag 5. protobuf-net
 * serializes them in tag order 1 to 6, which is also declaration order.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SoulCost")]
  public partial class SoulCost : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _CostType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CostType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CostType {
      get { return _CostType; }
      set { _CostType = value; }
    }
    /// <summary>
    /// SkillLv is a plain int; nothing here enforces that the pair of CostType and SkillLv is
    /// unique across rows.
    /// </summary>
    private int _SkillLv;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SkillLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SkillLv {
      get { return _SkillLv; }
      set { _SkillLv = value; }
    }
    private int _Resource;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Resource", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Resource {
      get { return _Resource; }
      set { _Resource = value; }
    }
    /// <summary>
    /// Filled by adding to this same readonly list during deserialization; each entry is written as
    /// one IDCount message, so two entries emit tag 5 twice.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _Currency = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(5, Name=@"Currency", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> Currency {
      get { return _Currency; }
    }
    /// <summary>
    /// Tag 6 comes after the list in the stream, but protobuf-net reads fields in any order, so its
    /// position does not matter on input.
    /// </summary>
    private int _RecycleResource;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"RecycleResource", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RecycleResource {
      get { return _RecycleResource; }
      set { _RecycleResource = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
