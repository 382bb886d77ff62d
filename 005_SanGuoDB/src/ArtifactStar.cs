/*
 * Holds one artifact star level for protobuf-net under tags 1 to 16. There are ten scalar ints,
 * including Type, Star, skill ids and powers, two success rates, GrowthRate and
 * RequiredStrengthenLevel. There is one repeated int list, SkillId, and five IDCount lists for
 * properties, costs and UpgradeReward. The class stores these values and does not relate one to
 * another; costs, rates and requirements are interpreted elsewhere. Lists are getter-only and
 * filled in place, and unknown tags survive in extensionObject.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArtifactStar")]
  public partial class ArtifactStar : global::ProtoBuf.IExtensible {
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
    private int _Star;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Star {
      get { return _Star; }
      set { _Star = value; }
    }
    /// <summary>
    /// SpeSkillId and SpeSkillPower are single ints, unlike SkillId below, which is a list.
    /// </summary>
    private int _SpeSkillId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SpeSkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SpeSkillId {
      get { return _SpeSkillId; }
      set { _SpeSkillId = value; }
    }
    private int _SpeSkillPower;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"SpeSkillPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SpeSkillPower {
      get { return _SpeSkillPower; }
      set { _SpeSkillPower = value; }
    }
    /// <summary>
    /// SkillId is a list, but SkillPower at tag 7 is one int, so the data holds a single power
    /// value however many ids the list has. Ids are unpacked, each with its own tag-6 header.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _SkillId = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(6, Name=@"SkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> SkillId {
      get { return _SkillId; }
    }
  
    private int _SkillPower;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"SkillPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SkillPower {
      get { return _SkillPower; }
      set { _SkillPower = value; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _PropID = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(8, Name=@"PropID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> PropID {
      get { return _PropID; }
    }
  
    /// <summary>
    /// Binary data is matched by tag 9, not by name, so this spelling has no effect on reading
    /// stored bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _CostResourse = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(9, Name=@"CostResourse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> CostResourse {
      get { return _CostResourse; }
    }
  
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _CostItem = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(10, Name=@"CostItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> CostItem {
      get { return _CostItem; }
    }
  
    /// <summary>
    /// SuccessRate and SuccessRate2 are plain ints with no range or scale enforced here; whatever
    /// the data holds is returned as is.
    /// </summary>
    private int _SuccessRate;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"SuccessRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SuccessRate {
      get { return _SuccessRate; }
      set { _SuccessRate = value; }
    }
    /// <summary>
    /// CostItem2 at tag 12 sits between SuccessRate (11) and SuccessRate2 (13); it is a separate
    /// list from CostItem at tag 10.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _CostItem2 = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(12, Name=@"CostItem2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> CostItem2 {
      get { return _CostItem2; }
    }
  
    private int _SuccessRate2;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"SuccessRate2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SuccessRate2 {
      get { return _SuccessRate2; }
      set { _SuccessRate2 = value; }
    }
    /// <summary>
    /// GrowthRate is a required int with no bounds applied in this class.
    /// </summary>
    private int _GrowthRate;
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"GrowthRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GrowthRate {
      get { return _GrowthRate; }
      set { _GrowthRate = value; }
    }
    /// <summary>
    /// RequiredStrengthenLevel is stored as read; nothing here compares it with any strengthen row.
    /// </summary>
    private int _RequiredStrengthenLevel;
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"RequiredStrengthenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RequiredStrengthenLevel {
      get { return _RequiredStrengthenLevel; }
      set { _RequiredStrengthenLevel = value; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _UpgradeReward = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(16, Name=@"UpgradeReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> UpgradeReward {
      get { return _UpgradeReward; }
    }
  
    /// <summary>
    /// Holds fields whose tags are outside 1 to 16, for the IExtensible method below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
