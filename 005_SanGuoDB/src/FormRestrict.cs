/*
 * Defines a record for protobuf-net made of required scalar fields, a repeated IDCount list and a
 * nested EnumKeys contract with fixed wire values. The deserializer fills the list in place, and
 * the record stores Key as a string rather than as an EnumKeys value. Unknown tags go to the
 * extension store.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FormRestrict")]
  public partial class FormRestrict : global::ProtoBuf.IExtensible {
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
    /// Each IDCount in the list is serialized as its own length-delimited nested message under tag
    /// 3, in list order, and read back in that order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _Restrict = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(3, Name=@"Restrict", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> Restrict {
      get { return _Restrict; }
    }
    private string _Langrage;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Langrage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Langrage {
      get { return _Langrage; }
      set { _Langrage = value; }
    }
    [global::ProtoBuf.ProtoContract(Name=@"EnumKeys")]
    public enum EnumKeys {
      [global::ProtoBuf.ProtoEnum(Name=@"UnLock", Value=1)]
      UnLock = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"Level", Value=2)]
      Level = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"Weather", Value=11)]
      Weather = 11,
      [global::ProtoBuf.ProtoEnum(Name=@"HasItem", Value=21)]
      HasItem = 21,
      [global::ProtoBuf.ProtoEnum(Name=@"HasEquip", Value=22)]
      HasEquip = 22,
      [global::ProtoBuf.ProtoEnum(Name=@"HasEquipSuit", Value=23)]
      HasEquipSuit = 23,
      [global::ProtoBuf.ProtoEnum(Name=@"HasFate", Value=24)]
      HasFate = 24,
      [global::ProtoBuf.ProtoEnum(Name=@"HasSkill", Value=25)]
      HasSkill = 25,
      [global::ProtoBuf.ProtoEnum(Name=@"Belief", Value=31)]
      Belief = 31,
      [global::ProtoBuf.ProtoEnum(Name=@"Profession", Value=41)]
      Profession = 41,
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
