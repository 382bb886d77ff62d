/*
 * Maps a required GateLevel int to a required FightSetId int as the protobuf-net message
 * GuildBattleFight. Both are written even when zero, and unknown tags are kept in the extension
 * store.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildBattleFight")]
  public partial class GuildBattleFight : global::ProtoBuf.IExtensible {
    private int _GateLevel;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GateLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GateLevel {
      get { return _GateLevel; }
      set { _GateLevel = value; }
    }
    private int _FightSetId;
    /// <summary>
    /// FightSetId is a plain int, and nothing in this class checks that it matches any FightSet
    /// record.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FightSetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FightSetId {
      get { return _FightSetId; }
      set { _FightSetId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
