/*
 * Holds a required ID, an OpenLevel int and two strings, serialized by protobuf-net. It also
 * declares a nested EnumKeys contract with fifty named values numbered 1 through 50 without gaps.
 * The record stores Key as a string rather than as an EnumKeys value. Unknown tags read from the
 * wire are kept in the extension store.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FunctionOpen")]
  public partial class FunctionOpen : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _OpenLevel;
    /// <summary>
    /// OpenLevel is a plain int with no range check. IsRequired makes it appear on the wire even
    /// when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"OpenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OpenLevel {
      get { return _OpenLevel; }
      set { _OpenLevel = value; }
    }
    private string _Key;
    /// <summary>
    /// Key is free text, and the class does not validate it against the EnumKeys names.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Key {
      get { return _Key; }
      set { _Key = value; }
    }
    private string _Name;
    /// <summary>
    /// Name, tag 4, is a separate string from Key. Both are length-prefixed UTF-8 on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name {
      get { return _Name; }
      set { _Name = value; }
    }
    [global::ProtoBuf.ProtoContract(Name=@"EnumKeys")]
    public enum EnumKeys {
      [global::ProtoBuf.ProtoEnum(Name=@"None", Value=1)]
      None = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"Bag", Value=2)]
      Bag = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"Hero", Value=3)]
      Hero = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"RoleEquipment", Value=4)]
      RoleEquipment = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"Formation", Value=5)]
      Formation = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"HeroSoul", Value=6)]
      HeroSoul = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"Share", Value=7)]
      Share = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"TrainingCamp", Value=8)]
      TrainingCamp = 8,
      [global::ProtoBuf.ProtoEnum(Name=@"Store", Value=9)]
      Store = 9,
      [global::ProtoBuf.ProtoEnum(Name=@"Arena", Value=10)]
      Arena = 10,
      [global::ProtoBuf.ProtoEnum(Name=@"Map", Value=11)]
      Map = 11,
      [global::ProtoBuf.ProtoEnum(Name=@"Task", Value=12)]
      Task = 12,
      [global::ProtoBuf.ProtoEnum(Name=@"FactionWar", Value=13)]
      FactionWar = 13,
      [global::ProtoBuf.ProtoEnum(Name=@"Friend", Value=14)]
      Friend = 14,
      [global::ProtoBuf.ProtoEnum(Name=@"First", Value=15)]
      First = 15,
      [global::ProtoBuf.ProtoEnum(Name=@"WarNotice", Value=16)]
      WarNotice = 16,
      [global::ProtoBuf.ProtoEnum(Name=@"IntegralWar", Value=17)]
      IntegralWar = 17,
      [global::ProtoBuf.ProtoEnum(Name=@"AcceptTask", Value=18)]
      AcceptTask = 18,
      /// <summary>
      /// These members keep their upper-case identifiers as written. Each ProtoEnum Name matches
      /// its identifier, so a .proto export uses the same spelling.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SHENMISHANGDIAN", Value=19)]
      SHENMISHANGDIAN = 19,
      [global::ProtoBuf.ProtoEnum(Name=@"YUANBAOSHANGDIAN", Value=20)]
      YUANBAOSHANGDIAN = 20,
      [global::ProtoBuf.ProtoEnum(Name=@"SHENGWANGSHANGDIAN", Value=21)]
      SHENGWANGSHANGDIAN = 21,
      [global::ProtoBuf.ProtoEnum(Name=@"HANTIE", Value=22)]
      HANTIE = 22,
      [global::ProtoBuf.ProtoEnum(Name=@"YUELISHANGDIAN", Value=23)]
      YUELISHANGDIAN = 23,
      [global::ProtoBuf.ProtoEnum(Name=@"NATIONCONTRIBUTESHANGDIAN", Value=24)]
      NATIONCONTRIBUTESHANGDIAN = 24,
      /// <summary>
      /// DEFAULT is an ordinary member with value 25. It is distinct from None (1) and from the C#
      /// default value 0.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"DEFAULT", Value=25)]
      DEFAULT = 25,
      /// <summary>
      /// Values 26 to 32 continue the sequence. Each ProtoEnum Value equals the C# value, so the
      /// number written on the wire is the same one code compares against.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SHOP_DIAMOND", Value=26)]
      SHOP_DIAMOND = 26,
      [global::ProtoBuf.ProtoEnum(Name=@"SHOP_JADE", Value=27)]
      SHOP_JADE = 27,
      [global::ProtoBuf.ProtoEnum(Name=@"SHOP_HONOUR", Value=28)]
      SHOP_HONOUR = 28,
      [global::ProtoBuf.ProtoEnum(Name=@"SHOP_GONG", Value=29)]
      SHOP_GONG = 29,
      [global::ProtoBuf.ProtoEnum(Name=@"SHOP_EXPLOIT", Value=30)]
      SHOP_EXPLOIT = 30,
      [global::ProtoBuf.ProtoEnum(Name=@"SHOP_NATION_GONG", Value=31)]
      SHOP_NATION_GONG = 31,
      [global::ProtoBuf.ProtoEnum(Name=@"SHOP_GUO", Value=32)]
      SHOP_GUO = 32,
      // The main-city buildings: each name is the building's object name upper-cased (MajorCityClick).
      [global::ProtoBuf.ProtoEnum(Name=@"PROCEDURE_NEED_FIGHT", Value=33)]
      PROCEDURE_NEED_FIGHT = 33,
      /// <summary>
      /// The values run without gaps from 33 to 50, so a member added at the end would take 51 to
      /// avoid colliding with an existing number.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"PROCEDURE_NEED_TEAM", Value=34)]
      PROCEDURE_NEED_TEAM = 34,
      [global::ProtoBuf.ProtoEnum(Name=@"PROCEDURE_NEED_TRIAL", Value=35)]
      PROCEDURE_NEED_TRIAL = 35,
      [global::ProtoBuf.ProtoEnum(Name=@"PROCEDURE_NEED_RECRUIT", Value=36)]
      PROCEDURE_NEED_RECRUIT = 36,
      [global::ProtoBuf.ProtoEnum(Name=@"PROCEDURE_NEED_ARENA", Value=37)]
      PROCEDURE_NEED_ARENA = 37,
      [global::ProtoBuf.ProtoEnum(Name=@"PROCEDURE_NEED_ARMYGROUP", Value=38)]
      PROCEDURE_NEED_ARMYGROUP = 38,
      [global::ProtoBuf.ProtoEnum(Name=@"PROCEDURE_NEED_REFININGANDCHEMICALS", Value=39)]
      PROCEDURE_NEED_REFININGANDCHEMICALS = 39,
      [global::ProtoBuf.ProtoEnum(Name=@"PROCEDURE_NEED_SHOP", Value=40)]
      PROCEDURE_NEED_SHOP = 40,
      [global::ProtoBuf.ProtoEnum(Name=@"PROCEDURE_NEED_MOUNT", Value=41)]
      PROCEDURE_NEED_MOUNT = 41,
      [global::ProtoBuf.ProtoEnum(Name=@"PROCEDURE_NEED_POSTMAN", Value=42)]
      PROCEDURE_NEED_POSTMAN = 42,
      [global::ProtoBuf.ProtoEnum(Name=@"PROCEDURE_NEED_RANK", Value=43)]
      PROCEDURE_NEED_RANK = 43,
      [global::ProtoBuf.ProtoEnum(Name=@"PROCEDURE_NEED_BATTLE", Value=44)]
      PROCEDURE_NEED_BATTLE = 44,
      [global::ProtoBuf.ProtoEnum(Name=@"PROCEDURE_NEED_CRUSADE", Value=45)]
      PROCEDURE_NEED_CRUSADE = 45,
      [global::ProtoBuf.ProtoEnum(Name=@"PROCEDURE_NEED_PEAKARENA", Value=46)]
      PROCEDURE_NEED_PEAKARENA = 46,
      [global::ProtoBuf.ProtoEnum(Name=@"PROCEDURE_NEED_SPECIALSHOP", Value=47)]
      PROCEDURE_NEED_SPECIALSHOP = 47,
      [global::ProtoBuf.ProtoEnum(Name=@"PROCEDURE_NEED_TOWER", Value=48)]
      PROCEDURE_NEED_TOWER = 48,
      [global::ProtoBuf.ProtoEnum(Name=@"PROCEDURE_NEED_ARTIFACT", Value=49)]
      PROCEDURE_NEED_ARTIFACT = 49,
      /// <summary>
      /// PROCEDURE_NEED_SNOWMAN has the highest value, 50. Casting a larger int to EnumKeys still
      /// compiles and gives an unnamed value rather than an error.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"PROCEDURE_NEED_SNOWMAN", Value=50)]
      PROCEDURE_NEED_SNOWMAN = 50,
    }
    /// <summary>
    /// Per-instance store for unrecognised tags. It stays null until the serializer first asks for
    /// it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
