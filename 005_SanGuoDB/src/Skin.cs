/*
 * Describes one skin. Name, Language, Icon and Model are text fields, and they, the int
 * ModelSoundID and the float Delay are required single values; Sample, NewScale, UpgradeScale and
 * Open are repeated fields. protobuf-net maps them to tags 1 to 11 in order, floats use fixed
 * four-byte encoding, and Open holds IDCount messages.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Skin")]
  public partial class Skin : global::ProtoBuf.IExtensible {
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
    private string _Language;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Language {
      get { return _Language; }
      set { _Language = value; }
    }
    private string _Icon;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Icon {
      get { return _Icon; }
      set { _Icon = value; }
    }
    private string _Model;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Model", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Model {
      get { return _Model; }
      set { _Model = value; }
    }
    private int _ModelSoundID;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ModelSoundID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ModelSoundID {
      get { return _ModelSoundID; }
      set { _ModelSoundID = value; }
    }
    /// <summary>
    /// FixedSize writes the float as four raw bytes after a one-byte tag, so Delay always costs
    /// five bytes whatever its value.
    /// </summary>
    private float _Delay;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float Delay {
      get { return _Delay; }
      set { _Delay = value; }
    }
    /// <summary>
    /// Not marked packed, so every float gets its own tag: three samples cost 3 × (1 tag byte + 4
    /// data bytes) = 15 bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<float> _Sample = new global::System.Collections.Generic.List<float>();
    [global::ProtoBuf.ProtoMember(8, Name=@"Sample", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<float> Sample {
      get { return _Sample; }
    }
    /// <summary>
    /// NewScale and UpgradeScale are separate lists with separate tags 9 and 10; nothing here ties
    /// their lengths to each other or to Sample.
    /// </summary>
    private readonly global::System.Collections.Generic.List<float> _NewScale = new global::System.Collections.Generic.List<float>();
    [global::ProtoBuf.ProtoMember(9, Name=@"NewScale", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<float> NewScale {
      get { return _NewScale; }
    }
    private readonly global::System.Collections.Generic.List<float> _UpgradeScale = new global::System.Collections.Generic.List<float>();
    [global::ProtoBuf.ProtoMember(10, Name=@"UpgradeScale", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<float> UpgradeScale {
      get { return _UpgradeScale; }
    }
    /// <summary>
    /// Repeated IDCount messages under tag 11, each length-delimited; like the float lists it is
    /// never null, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _Open = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(11, Name=@"Open", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> Open {
      get { return _Open; }
    }
    /// <summary>
    /// Null until protobuf-net calls GetExtensionObject with createIfMissing true while reading a
    /// tag outside 1 to 11.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
