/*
 * Carries a protobuf-net record of two required ints, a repeated int list and a repeated list of
 * nested IDCount messages under tags 1 to 4. It has no behaviour beyond storage and unknown-field
 * retention.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildDungeonAward")]
  public partial class GuildDungeonAward : global::ProtoBuf.IExtensible {
    private int _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id {
      get { return _Id; }
      set { _Id = value; }
    }
    private int _Dungeon;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Dungeon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Dungeon {
      get { return _Dungeon; }
      set { _Dungeon = value; }
    }
    /// <summary>
    /// Rank and Award are getter-only lists filled by Add during deserialization, so their counts
    /// come straight from the stream and nothing in this class keeps them equal in length or
    /// aligned by index.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _Rank = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Rank {
      get { return _Rank; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _Award = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(4, Name=@"Award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> Award {
      get { return _Award; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
