/*
 * Describes the reward granted at a given level. Level and RewardType are required varint fields 1
 * and 2, and ItemReward is repeated field 3 of IDCount messages, all read and written by
 * protobuf-net.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LevelUpReward")]
  public partial class LevelUpReward : global::ProtoBuf.IExtensible {
    private int _Level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level {
      get { return _Level; }
      set { _Level = value; }
    }
    private int _RewardType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RewardType {
      get { return _RewardType; }
      set { _RewardType = value; }
    }
    /// <summary>
    /// The list is created once and exposed without a setter, so protobuf-net fills the existing
    /// list by adding to it; merging data into an instance that already has entries appends them
    /// instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _ItemReward = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(3, Name=@"ItemReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> ItemReward {
      get { return _ItemReward; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
