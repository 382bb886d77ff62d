/*
 * Maps a protobuf-net message of three required ints and two repeated IDCount lists at tags 1 to
 * 5. It holds data only: the serializer drives reads and writes from the attributes, and
 * unrecognised tags are kept in the extension object.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildFlagLv")]
  public partial class GuildFlagLv : global::ProtoBuf.IExtensible {
    private int _OwnFlagLv;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"OwnFlagLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OwnFlagLv {
      get { return _OwnFlagLv; }
      set { _OwnFlagLv = value; }
    }
    private int _FlagLv;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FlagLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FlagLv {
      get { return _FlagLv; }
      set { _FlagLv = value; }
    }
    /// <summary>
    /// ProValue and SingleValueAdd are both lists of nested IDCount messages under different tags
    /// (3 and 5, keys 0x1A and 0x2A). Their contents are independent and may differ in length.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _ProValue = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(3, Name=@"ProValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> ProValue {
      get { return _ProValue; }
    }
    private int _UpCost;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"UpCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UpCost {
      get { return _UpCost; }
      set { _UpCost = value; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _SingleValueAdd = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(5, Name=@"SingleValueAdd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> SingleValueAdd {
      get { return _SingleValueAdd; }
    }
    /// <summary>
    /// Stays null until protobuf-net requests it, so a message with no unknown tags carries no
    /// extra allocation.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
