/*
 * Protobuf-net contract for a row with a required ID and Turn, a repeated int Level list and a
 * repeated IDCount LoginReward list. Field numbers 1 to 4 bind the wire data. The lists have no
 * setters, so deserialization fills them by appending.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BackLogin")]
  public partial class BackLogin : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _Level = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Not packed: every Level entry repeats its tag, so a list of n ints each below 128 costs 2n
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Level {
      get { return _Level; }
    }
    private int _Turn;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Turn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Turn {
      get { return _Turn; }
      set { _Turn = value; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _LoginReward = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    /// <summary>
    /// Each reward is written as its own length-delimited sub-message; an empty list emits nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"LoginReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> LoginReward {
      get { return _LoginReward; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
