/*
 * Defines a login-activity reward row. ID, Days and RewardType are required varint fields 1 to 3,
 * and ItemReward is repeated field 4 of IDCount messages, mapped by protobuf-net in that tag
 * order.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginActReward")]
  public partial class LoginActReward : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _Days;
    /// <summary>
    /// TwosComplement means plain varint encoding: small non-negative values such as 7 take one
    /// byte, but any negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Days {
      get { return _Days; }
      set { _Days = value; }
    }
    private int _RewardType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RewardType {
      get { return _RewardType; }
      set { _RewardType = value; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _ItemReward = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    /// <summary>
    /// Without IsRequired an empty list writes nothing; read back, it is still this same empty,
    /// non-null list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"ItemReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> ItemReward {
      get { return _ItemReward; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
