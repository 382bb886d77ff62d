/*
 * Holds one artifact strengthen level for protobuf-net. Id, Type, Level and RequiredLevel come
 * first as required ints. Tags 5 to 11 then hold IDCount lists, with the ints SuccessRate1 and
 * SuccessRate2 placed between them. The serializer fills the getter-only lists in place, and
 * fields with unknown tags survive a round trip through extensionObject.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArtifactStrengthen")]
  public partial class ArtifactStrengthen : global::ProtoBuf.IExtensible {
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
    /// Level and RequiredLevel are separate ints, and nothing in this class compares them.
    /// </summary>
    private int _Level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level {
      get { return _Level; }
      set { _Level = value; }
    }
    private int _RequiredLevel;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"RequiredLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RequiredLevel {
      get { return _RequiredLevel; }
      set { _RequiredLevel = value; }
    }
    /// <summary>
    /// Binary data matches this list by tag 5, so the CostResourse spelling only matters to code
    /// and name-based formats.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _CostResourse = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(5, Name=@"CostResourse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> CostResourse {
      get { return _CostResourse; }
    }
  
    /// <summary>
    /// CostItem1 at tag 6 and CostItem2 at tag 8 are separate lists, each followed by its own rate
    /// int at the next tag (7 and 9).
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _CostItem1 = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(6, Name=@"CostItem1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> CostItem1 {
      get { return _CostItem1; }
    }
  
    /// <summary>
    /// SuccessRate1 is sent as a plain varint and written even when 0; no range is enforced here.
    /// </summary>
    private int _SuccessRate1;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"SuccessRate1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SuccessRate1 {
      get { return _SuccessRate1; }
      set { _SuccessRate1 = value; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _CostItem2 = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(8, Name=@"CostItem2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> CostItem2 {
      get { return _CostItem2; }
    }
  
    private int _SuccessRate2;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"SuccessRate2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SuccessRate2 {
      get { return _SuccessRate2; }
      set { _SuccessRate2 = value; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _UpgradeReward = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(10, Name=@"UpgradeReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> UpgradeReward {
      get { return _UpgradeReward; }
    }
  
    /// <summary>
    /// Prop at tag 11 is the last declared tag; appending to it after deserialization adds to
    /// whatever entries were read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _Prop = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(11, Name=@"Prop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> Prop {
      get { return _Prop; }
    }
  
    /// <summary>
    /// Keeps fields under tags this contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
