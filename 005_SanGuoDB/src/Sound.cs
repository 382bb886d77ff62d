/*
 * Describes one sound entry: an int ID, a string Key, ints LoadType and SoundType, a float Volume
 * and a string description. protobuf-net maps them to required tags 1 to 6.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Sound")]
  public partial class Sound : global::ProtoBuf.IExtensible {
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
    /// LoadType and SoundType are raw ints, so any value round-trips unchanged; no set of allowed
    /// values is enforced here.
    /// </summary>
    private int _LoadType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"LoadType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LoadType {
      get { return _LoadType; }
      set { _LoadType = value; }
    }
    private int _SoundType;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SoundType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SoundType {
      get { return _SoundType; }
      set { _SoundType = value; }
    }
    /// <summary>
    /// Stored as a four-byte fixed float; the class puts no range on it, so 1.5 or -1 is kept
    /// exactly as set.
    /// </summary>
    private float _Volume;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Volume", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float Volume {
      get { return _Volume; }
      set { _Volume = value; }
    }
    private string _Des;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Des {
      get { return _Des; }
      set { _Des = value; }
    }
    /// <summary>
    /// Stays null until protobuf-net needs somewhere to keep a tag outside 1 to 6.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
