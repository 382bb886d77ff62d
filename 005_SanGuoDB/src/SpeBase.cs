/*
 * Maps one record of an int ID, a string Key, an int Value and a string Des onto protobuf fields 1
 * to 4 through protobuf-net attributes. All four members are marked required, so protobuf-net
 * writes each one even when it holds its default value, such as an ID of 0. Fields in the data
 * with other numbers are kept in the extension object and written back out on serialization.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpeBase")]
  public partial class SpeBase : global::ProtoBuf.IExtensible {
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
    private int _Value;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Value {
      get { return _Value; }
      set { _Value = value; }
    }
    private string _Des;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Des {
      get { return _Des; }
      set { _Des = value; }
    }
    [global::ProtoBuf.ProtoContract(Name=@"EnumKeys")]
    public enum EnumKeys {
      /// <summary>
      /// Each member's number is given twice, once in C# and once in ProtoEnum, and the two must
      /// stay equal so that 3 and 5 mean the same member in code and in data.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"vipShopNPC", Value=3)]
      vipShopNPC = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"clientFakeData", Value=5)]
      clientFakeData = 5,
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
