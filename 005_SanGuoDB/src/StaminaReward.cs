/*
 * Pairs a required int ID with three repeated members: two int lists, Level and LuckyValue, and a
 * list of IDCount entries under field 4. The lists are created with the object and exposed without
 * setters, so protobuf-net fills them in place while reading. Repeated fields are optional on the
 * wire, and an absent one leaves its list empty.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StaminaReward")]
  public partial class StaminaReward : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// Reading data into an object that already holds items appends to this list rather than
    /// replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _Level = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Level {
      get { return _Level; }
    }
    private readonly global::System.Collections.Generic.List<int> _LuckyValue = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"LuckyValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> LuckyValue {
      get { return _LuckyValue; }
    }
    /// <summary>
    /// Each IDCount element is written as a length-delimited nested message, using IDCount's own
    /// contract.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _ShowItemBoxID = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(4, Name=@"ShowItemBoxID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> ShowItemBoxID {
      get { return _ShowItemBoxID; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
