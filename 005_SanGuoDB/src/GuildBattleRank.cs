/*
 * Associates a required GuildRank and GuildRate with two repeated IDCount lists for protobuf-net.
 * The lists use tags 2 and 4 around the int at tag 3. They have no setters and are filled in place
 * by appending during deserialization.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildBattleRank")]
  public partial class GuildBattleRank : global::ProtoBuf.IExtensible {
    private int _GuildRank;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GuildRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GuildRank {
      get { return _GuildRank; }
      set { _GuildRank = value; }
    }
    /// <summary>
    /// Each Award entry is serialized as its own nested message, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _Award = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> Award {
      get { return _Award; }
    }
    /// <summary>
    /// An int with no range check, written even when it is 0.
    /// </summary>
    private int _GuildRate;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"GuildRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GuildRate {
      get { return _GuildRate; }
      set { _GuildRate = value; }
    }
    /// <summary>
    /// DropBox is separate from Award, and entries in one are never copied to the other here.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _DropBox = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(4, Name=@"DropBox", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> DropBox {
      get { return _DropBox; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
