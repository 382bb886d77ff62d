/*
 * Describes an entry for protobuf-net with required scalar fields in tags 1 to 6 and 8, and three
 * repeated IDCount lists in tags 7, 9 and 10. The scalar fields are always written. Each list is
 * written entry by entry and, having no setter, takes decoded entries by appending. protobuf-net
 * writes members in tag order, so ConquerAward sits between ShopName and GateScore on the wire.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildBattleCity")]
  public partial class GuildBattleCity : global::ProtoBuf.IExtensible {
    private int _CityID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CityID {
      get { return _CityID; }
      set { _CityID = value; }
    }
    private string _CityName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CityName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CityName {
      get { return _CityName; }
      set { _CityName = value; }
    }
    /// <summary>
    /// CityNameLangId is a separate string kept alongside CityName. The class does not derive one
    /// from the other.
    /// </summary>
    private string _CityNameLangId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"CityNameLangId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CityNameLangId {
      get { return _CityNameLangId; }
      set { _CityNameLangId = value; }
    }
    private int _CityType;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"CityType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CityType {
      get { return _CityType; }
      set { _CityType = value; }
    }
    private int _Shop;
    /// <summary>
    /// Shop and ShopName are independent fields, and changing one does not update the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Shop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Shop {
      get { return _Shop; }
      set { _Shop = value; }
    }
    private string _ShopName;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ShopName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ShopName {
      get { return _ShopName; }
      set { _ShopName = value; }
    }
    /// <summary>
    /// This list sits among the scalars at tag 7. Because tags 1 through 10 are all taken, a new
    /// member needs tag 11 or above.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _ConquerAward = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(7, Name=@"ConquerAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> ConquerAward {
      get { return _ConquerAward; }
    }
    private int _GateScore;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"GateScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GateScore {
      get { return _GateScore; }
      set { _GateScore = value; }
    }
    /// <summary>
    /// SpotScore and SpotHonor are parallel lists with separate tags. Nothing here keeps their
    /// lengths or order in step.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _SpotScore = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(9, Name=@"SpotScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> SpotScore {
      get { return _SpotScore; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _SpotHonor = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(10, Name=@"SpotHonor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> SpotHonor {
      get { return _SpotHonor; }
    }
    /// <summary>
    /// Extension store for any undeclared tag number read from the wire, such as tags above 10.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
