/*
 * Maps one arena top-reward row onto protobuf tags 1 to 3: an ID, a Rank and a DiamondReward
 * amount. Each is an int sent as a plain varint and written even when 0.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaTopReward")]
  public partial class ArenaTopReward : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _Rank;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank {
      get { return _Rank; }
      set { _Rank = value; }
    }
    private int _DiamondReward;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"DiamondReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DiamondReward {
      get { return _DiamondReward; }
      set { _DiamondReward = value; }
    }
    /// <summary>
    /// Stores any fields in the data beyond tags 1 to 3; it is filled and read only through the
    /// explicit IExtensible method below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
