/*
 * Pairs a required PersonalRank with a required PersonalRankRate, both ints, for protobuf-net.
 * Values are varint-encoded, so a rank of 1 takes one byte while a negative value takes ten.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildBattlePersonRank")]
  public partial class GuildBattlePersonRank : global::ProtoBuf.IExtensible {
    private int _PersonalRank;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PersonalRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PersonalRank {
      get { return _PersonalRank; }
      set { _PersonalRank = value; }
    }
    private int _PersonalRankRate;
    /// <summary>
    /// Stored as an integer, with no unit or range check in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PersonalRankRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PersonalRankRate {
      get { return _PersonalRankRate; }
      set { _PersonalRankRate = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
