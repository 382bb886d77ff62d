/*
 * Models a protobuf-net message of one required int, five required strings and a repeated IDCount
 * list at tags 1 to 7. Instances are plain holders: the serializer fills the fields from the
 * attributes, and unknown tags go to the extension object.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildDungeonBoss")]
  public partial class GuildDungeonBoss : global::ProtoBuf.IExtensible {
    private int _BossId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BossId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BossId {
      get { return _BossId; }
      set { _BossId = value; }
    }
    private string _Name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name {
      get { return _Name; }
      set { _Name = value; }
    }
    private string _Model;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Model", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Model {
      get { return _Model; }
      set { _Model = value; }
    }
    /// <summary>
    /// CameraDepth is stored and sent as text rather than a number, so any code that needs it
    /// numerically has to parse it itself, and a malformed value only surfaces there.
    /// </summary>
    private string _CameraDepth;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"CameraDepth", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CameraDepth {
      get { return _CameraDepth; }
      set { _CameraDepth = value; }
    }
    private string _FightDes;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"FightDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FightDes {
      get { return _FightDes; }
      set { _FightDes = value; }
    }
    private string _Icon;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Icon {
      get { return _Icon; }
      set { _Icon = value; }
    }
    /// <summary>
    /// Tag 7 entries are nested IDCount messages. Because the list is getter-only and created at
    /// construction it is never null, and an empty list simply omits the tag from the output.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _ChallengeAwardShow = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(7, Name=@"ChallengeAwardShow", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> ChallengeAwardShow {
      get { return _ChallengeAwardShow; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
