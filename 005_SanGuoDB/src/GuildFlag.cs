/*
 * Defines a small protobuf-net message of three required int fields at tags 1 to 3, with no logic
 * beyond storing them and retaining unknown fields.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildFlag")]
  public partial class GuildFlag : global::ProtoBuf.IExtensible {
    private int _GuildFlagLv;
    /// <summary>
    /// Because the field is required, a value of 0 is still written, as key 0x08 followed by byte
    /// 0x00, instead of being skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GuildFlagLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GuildFlagLv {
      get { return _GuildFlagLv; }
      set { _GuildFlagLv = value; }
    }
    private int _GuildLvLimit;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"GuildLvLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GuildLvLimit {
      get { return _GuildLvLimit; }
      set { _GuildLvLimit = value; }
    }
    private int _UpCost;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"UpCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UpCost {
      get { return _UpCost; }
      set { _UpCost = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
