/*
 * Describes a protobuf-net message mixing required ints, one required string and three repeated
 * lists, one of which holds nested IDCount messages. Serialization is driven entirely by tag
 * numbers 1 to 8 in the attributes. The only state beyond the fields is the extension object.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildDungeon")]
  public partial class GuildDungeon : global::ProtoBuf.IExtensible {
    private int _DungeonId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"DungeonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DungeonId {
      get { return _DungeonId; }
      set { _DungeonId = value; }
    }
    private string _Difficulty;
    /// <summary>
    /// Strings use DataFormat.Default, which protobuf writes as a length-prefixed UTF-8 field; with
    /// tag 2 the key byte is (2 &lt;&lt; 3) | 2 = 0x12.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Difficulty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Difficulty {
      get { return _Difficulty; }
      set { _Difficulty = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _BossGroup = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"BossGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> BossGroup {
      get { return _BossGroup; }
    }
    private int _SpotDes;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SpotDes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SpotDes {
      get { return _SpotDes; }
      set { _SpotDes = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _Spot = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"Spot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Spot {
      get { return _Spot; }
    }
    /// <summary>
    /// Each IDCount is serialized as a nested length-delimited message under tag 6 (key 0x32), one
    /// entry per list element; an empty list writes nothing for this tag.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _ChallengeAward = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(6, Name=@"ChallengeAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> ChallengeAward {
      get { return _ChallengeAward; }
    }
    private int _PreDungeonId;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"PreDungeonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PreDungeonId {
      get { return _PreDungeonId; }
      set { _PreDungeonId = value; }
    }
    private int _LevelRequired;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"LevelRequired", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LevelRequired {
      get { return _LevelRequired; }
      set { _LevelRequired = value; }
    }
    /// <summary>
    /// Holds fields read from the stream whose tags this class does not declare, so they survive a
    /// read-then-write round trip. It stays null until protobuf-net asks for it with
    /// createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
