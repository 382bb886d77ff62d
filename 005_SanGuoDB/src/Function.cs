/*
 * Holds a record of required ints and strings that protobuf-net reads and writes under the
 * contract name Function. Tags 1 to 5 fix the wire layout, and unknown tags are kept for round
 * trips.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Function")]
  public partial class Function : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _OpenLevel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"OpenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OpenLevel {
      get { return _OpenLevel; }
      set { _OpenLevel = value; }
    }
    private string _Key;
    /// <summary>
    /// Key is a plain string, and nothing in this class ties it to an enum or checks its contents,
    /// so any text is accepted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Key {
      get { return _Key; }
      set { _Key = value; }
    }
    private string _Name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name {
      get { return _Name; }
      set { _Name = value; }
    }
    private int _JumpID;
    /// <summary>
    /// Tag 5 is the last declared field. A new field must take tag 6 or higher so that existing
    /// data still reads correctly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"JumpID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int JumpID {
      get { return _JumpID; }
      set { _JumpID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
