/*
 * Models one lottery setting as a protobuf-net contract. Count, VIP, Get and Largest are required
 * varint ints, LanguageBOX is a required string, and Cost is a repeated list of IDCount messages.
 * Tags 1 to 6 follow declaration order, and the tag numbers, not the property names, fix the
 * binary layout.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Lottery")]
  public partial class Lottery : global::ProtoBuf.IExtensible {
    private int _Count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count {
      get { return _Count; }
      set { _Count = value; }
    }
    private int _VIP;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"VIP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int VIP {
      get { return _VIP; }
      set { _VIP = value; }
    }
    /// <summary>
    /// Serialized unpacked, one tagged IDCount message per entry in list order; with three entries
    /// the tag for field 3 appears three times on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _Cost = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(3, Name=@"Cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> Cost {
      get { return _Cost; }
    }
    private int _Get;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Get {
      get { return _Get; }
      set { _Get = value; }
    }
    private string _LanguageBOX;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"LanguageBOX", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string LanguageBOX {
      get { return _LanguageBOX; }
      set { _LanguageBOX = value; }
    }
    private int _Largest;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Largest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Largest {
      get { return _Largest; }
      set { _Largest = value; }
    }
    /// <summary>
    /// Stays null until protobuf-net requests it with createIfMissing set, which happens when it
    /// meets a tag not listed above.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
