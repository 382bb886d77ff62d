/*
 * Ties a required ID and Rewardlevel to a repeated IDCount list for protobuf-net. The list is
 * serialized entry by entry under tag 3, and because it has no setter it is filled in place on
 * deserialization.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Fund")]
  public partial class Fund : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _Rewardlevel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Rewardlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rewardlevel {
      get { return _Rewardlevel; }
      set { _Rewardlevel = value; }
    }
    /// <summary>
    /// An empty AwardItem list writes no bytes, so an instance with no entries and one whose field
    /// was never sent deserialize identically.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _AwardItem = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(3, Name=@"AwardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> AwardItem {
      get { return _AwardItem; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
