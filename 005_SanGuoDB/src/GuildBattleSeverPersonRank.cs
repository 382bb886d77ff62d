/*
 * Links a required PersonalRank int to a repeated IDCount Award list under the protobuf-net
 * contract GuildBattleSeverPersonRank. Tags 1 and 2 have the same layout as in GuildBattleRank,
 * but the message name is distinct.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildBattleSeverPersonRank")]
  public partial class GuildBattleSeverPersonRank : global::ProtoBuf.IExtensible {
    private int _PersonalRank;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PersonalRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PersonalRank {
      get { return _PersonalRank; }
      set { _PersonalRank = value; }
    }
    /// <summary>
    /// The list is appended to in place when read, so merging into an existing instance adds to the
    /// entries already present.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _Award = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> Award {
      get { return _Award; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
