/*
 * Holds one key/value setting row for the snowman feature, with ID as varint field 1 and Key,
 * Value and Des as required string fields 2 to 4, plus a nested enum of named setting numbers.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SnowmanBase")]
  public partial class SnowmanBase : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private string _Key;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Key {
      get { return _Key; }
      set { _Key = value; }
    }
    /// <summary>
    /// Stored as text, so a number such as 10 is written as the two bytes of "10".
    /// </summary>
    private string _Value;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Value {
      get { return _Value; }
      set { _Value = value; }
    }
    private string _Des;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Des {
      get { return _Des; }
      set { _Des = value; }
    }
    /// <summary>
    /// Each member carries an explicit wire number, 1 and 2, so renaming a member keeps the
    /// encoding while changing a number alters it; no field in this class is typed with the enum.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ENumValue")]
    public enum ENumValue {
      [global::ProtoBuf.ProtoEnum(Name=@"SnowmanModuleLimitLevel", Value=1)]
      SnowmanModuleLimitLevel = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"MyAnswerQuestionNum", Value=2)]
      MyAnswerQuestionNum = 2,
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
