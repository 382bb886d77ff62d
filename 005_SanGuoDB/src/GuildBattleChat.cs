/*
 * Stores a required ID, a Type int and three strings as the protobuf-net message GuildBattleChat.
 * Every field has IsRequired, so all five are emitted on each serialize. Tags not declared here
 * are kept in the extension store.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildBattleChat")]
  public partial class GuildBattleChat : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _Type;
    /// <summary>
    /// Type is a bare int with no enum behind it in this class. Any value serializes, and negative
    /// values take ten-byte varints.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Type {
      get { return _Type; }
      set { _Type = value; }
    }
    private string _Key;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Key {
      get { return _Key; }
      set { _Key = value; }
    }
    private string _Content;
    /// <summary>
    /// Content, tag 4, is stored and written as given, with no length limit or formatting applied
    /// here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Content {
      get { return _Content; }
      set { _Content = value; }
    }
    private string _Des;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Des {
      get { return _Des; }
      set { _Des = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
