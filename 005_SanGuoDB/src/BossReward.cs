/*
 * Protobuf-net contract mapping a required ID and Rank to a repeated list of IDCount entries under
 * field 3.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BossReward")]
  public partial class BossReward : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _Rank;
    /// <summary>
    /// Rank is plain data: nothing in this class checks it against other rows or keeps ranks
    /// unique.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank {
      get { return _Rank; }
      set { _Rank = value; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _Reward = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    /// <summary>
    /// Entries keep their list order on the wire, each as a sub-message tagged 0x1A (3 × 8 + 2).
    /// The list is never null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"Reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> Reward {
      get { return _Reward; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
