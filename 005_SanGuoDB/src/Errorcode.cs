/*
 * Protobuf-net contract for an error entry: a required CodeID and ErrorType, three required
 * strings and a repeated IDCount list, JumpUI. The strings are length-delimited UTF-8. Each read
 * overwrites the scalars, while JumpUI appends.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Errorcode")]
  public partial class Errorcode : global::ProtoBuf.IExtensible {
    private int _CodeID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CodeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CodeID {
      get { return _CodeID; }
      set { _CodeID = value; }
    }
    private string _Des;
    /// <summary>
    /// Des, ErrorDesc and ErrorDes are three separate fields (2, 4 and 5) with near-identical
    /// names; changing one never touches the others.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Des {
      get { return _Des; }
      set { _Des = value; }
    }
    private int _ErrorType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ErrorType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorType {
      get { return _ErrorType; }
      set { _ErrorType = value; }
    }
    private string _ErrorDesc;
    /// <summary>
    /// Field 4 string: tag 0x22, then its UTF-8 byte length, then the bytes, so a three-byte string
    /// takes five bytes in all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ErrorDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ErrorDesc {
      get { return _ErrorDesc; }
      set { _ErrorDesc = value; }
    }
    private string _ErrorDes;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"ErrorDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ErrorDes {
      get { return _ErrorDes; }
      set { _ErrorDes = value; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _JumpUI = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    /// <summary>
    /// Each JumpUI entry is its own sub-message under tag 0x32 (6 × 8 + 2), written in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"JumpUI", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> JumpUI {
      get { return _JumpUI; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
