/*
 * Describes a fight setup as a protobuf-net message. The required scalar members are always
 * written. The two int lists are optional repeated fields that the deserializer fills in place.
 * Tags not declared here are kept in the extension store.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FightBorn")]
  public partial class FightBorn : global::ProtoBuf.IExtensible {
    private int _MonsterBornID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MonsterBornID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MonsterBornID {
      get { return _MonsterBornID; }
      set { _MonsterBornID = value; }
    }
    private string _FightScene;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FightScene", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FightScene {
      get { return _FightScene; }
      set { _FightScene = value; }
    }
    /// <summary>
    /// The list is created once and never replaced, and protobuf-net appends each decoded element
    /// to it. The field is not packed, so every int carries its own tag 3 on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _MonsterBorn = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"MonsterBorn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> MonsterBorn {
      get { return _MonsterBorn; }
    }
    private readonly global::System.Collections.Generic.List<int> _Boss = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"Boss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Boss {
      get { return _Boss; }
    }
    private int _Pvp;
    /// <summary>
    /// Pvp is a required int written even when it is 0, so readers always see an explicit value for
    /// tag 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Pvp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Pvp {
      get { return _Pvp; }
      set { _Pvp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
