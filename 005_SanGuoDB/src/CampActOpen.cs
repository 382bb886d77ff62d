/*
 * Protobuf-net contract pairing a required OpenTime integer with a repeated list of ActivityID
 * integers.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampActOpen")]
  public partial class CampActOpen : global::ProtoBuf.IExtensible {
    private int _OpenTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"OpenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OpenTime {
      get { return _OpenTime; }
      set { _OpenTime = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _ActivityID = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Unpacked: each ID carries tag 0x10. Reading into a reused object appends to the earlier IDs
    /// rather than replacing them, and duplicates are kept as they are.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"ActivityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> ActivityID {
      get { return _ActivityID; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
