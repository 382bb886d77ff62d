/*
 * Holds a protobuf-net message with three required ints, three required strings and a repeated
 * IDCount list under tags 1 to 8. The type is pure data: serialization follows the attributes, and
 * the only extra state is the extension slot for unrecognised fields.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildDungeonSpot")]
  public partial class GuildDungeonSpot : global::ProtoBuf.IExtensible {
    private int _SpotId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SpotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SpotId {
      get { return _SpotId; }
      set { _SpotId = value; }
    }
    private int _FightSetId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FightSetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FightSetId {
      get { return _FightSetId; }
      set { _FightSetId = value; }
    }
    private string _SpotName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SpotName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SpotName {
      get { return _SpotName; }
      set { _SpotName = value; }
    }
    /// <summary>
    /// SpotDes here is a string, while GuildDungeon declares a field with the same name as an int.
    /// The two belong to separate contracts, and values do not convert between them.
    /// </summary>
    private string _SpotDes;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SpotDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SpotDes {
      get { return _SpotDes; }
      set { _SpotDes = value; }
    }
    /// <summary>
    /// TwosComplement encodes Power as a raw varint: 1000 takes two bytes (0xE8 0x07), and any
    /// negative value takes ten because the int is sign-extended to 64 bits first.
    /// </summary>
    private int _Power;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Power {
      get { return _Power; }
      set { _Power = value; }
    }
    private int _StarCondition;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"StarCondition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int StarCondition {
      get { return _StarCondition; }
      set { _StarCondition = value; }
    }
    private string _SpotDes2;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"SpotDes2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SpotDes2 {
      get { return _SpotDes2; }
      set { _SpotDes2 = value; }
    }
    /// <summary>
    /// AwardReview keeps entries in the order they arrive on the wire, and duplicate IDs stay as
    /// separate elements since List does no merging.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _AwardReview = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(8, Name=@"AwardReview", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> AwardReview {
      get { return _AwardReview; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
