/*
 * Carries one record of three required ints and one required string for protobuf-net. Every member
 * is written on serialize even at its default, and unknown tags are kept in the extension store so
 * they round-trip.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Form")]
  public partial class Form : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _FormNum;
    /// <summary>
    /// TwosComplement means a plain varint: small non-negative values take one or two bytes, while
    /// any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FormNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FormNum {
      get { return _FormNum; }
      set { _FormNum = value; }
    }
    private int _RoleLevel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RoleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoleLevel {
      get { return _RoleLevel; }
      set { _RoleLevel = value; }
    }
    private string _FormLockDescID;
    /// <summary>
    /// Stored as a string and written length-prefixed as UTF-8, with no link to any other member
    /// enforced here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"FormLockDescID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FormLockDescID {
      get { return _FormLockDescID; }
      set { _FormLockDescID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
