/*
 * Holds a record of seven ints and three strings, all required, that protobuf-net serializes under
 * tags 1 to 10 in that order. Because every field has IsRequired, a freshly constructed instance
 * still writes zeros for its ints. Its strings stay null until they are set. Unknown tags are kept
 * in the extension store.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildChapter")]
  public partial class GuildChapter : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private string _Name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name {
      get { return _Name; }
      set { _Name = value; }
    }
    private int _OpenGuildLv;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"OpenGuildLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OpenGuildLv {
      get { return _OpenGuildLv; }
      set { _OpenGuildLv = value; }
    }
    private int _OpenCost;
    /// <summary>
    /// OpenCost and FightCostExploit are separate ints, and this class does not sum or compare
    /// them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"OpenCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OpenCost {
      get { return _OpenCost; }
      set { _OpenCost = value; }
    }
    private int _MaxFightNum;
    /// <summary>
    /// MaxFightNum has no lower bound enforced here, so 0 and negative values serialize like any
    /// other int.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"MaxFightNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MaxFightNum {
      get { return _MaxFightNum; }
      set { _MaxFightNum = value; }
    }
    private int _FightCostExploit;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"FightCostExploit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FightCostExploit {
      get { return _FightCostExploit; }
      set { _FightCostExploit = value; }
    }
    private int _FightID;
    /// <summary>
    /// FightID is held only as a number, and no lookup happens in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"FightID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FightID {
      get { return _FightID; }
      set { _FightID = value; }
    }
    private string _SuggestLv;
    /// <summary>
    /// SuggestLv is a string rather than an int, so it is not parsed or range-checked here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"SuggestLv", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SuggestLv {
      get { return _SuggestLv; }
      set { _SuggestLv = value; }
    }
    private string _DropDes;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"DropDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string DropDes {
      get { return _DropDes; }
      set { _DropDes = value; }
    }
    private int _LastTime;
    /// <summary>
    /// LastTime is an int with no unit stated in this class. Because it is varint-encoded, a value
    /// up to 127 takes one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"LastTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LastTime {
      get { return _LastTime; }
      set { _LastTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
