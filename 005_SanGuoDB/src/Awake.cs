/*
 * Protobuf-net contract for a row that mixes required integers, required strings and repeated
 * lists of strings and IDCount entries, numbered 1 to 18. On deserialization the scalars are
 * overwritten, but the readonly lists only grow. An object reused for several reads therefore
 * accumulates entries in DesEff, Material, Coin, Absolute and Return. Field numbers, not property
 * names, bind the wire data.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Awake")]
  public partial class Awake : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _AwakeID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AwakeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AwakeID {
      get { return _AwakeID; }
      set { _AwakeID = value; }
    }
    private int _AwakeLv;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"AwakeLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AwakeLv {
      get { return _AwakeLv; }
      set { _AwakeLv = value; }
    }
    private string _AwakeName;
    /// <summary>
    /// The Default format writes strings as length-delimited UTF-8. Field 4 therefore has tag byte
    /// 0x22 (4 × 8 + 2), followed by the byte length and then the bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"AwakeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AwakeName {
      get { return _AwakeName; }
      set { _AwakeName = value; }
    }
    private string _SkillLv;
    /// <summary>
    /// SkillLv is held as text, so the serializer neither checks nor converts its contents.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"SkillLv", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SkillLv {
      get { return _SkillLv; }
      set { _SkillLv = value; }
    }
    private string _AwakeIcon;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"AwakeIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AwakeIcon {
      get { return _AwakeIcon; }
      set { _AwakeIcon = value; }
    }
    private string _Des;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Des {
      get { return _Des; }
      set { _Des = value; }
    }
    private readonly global::System.Collections.Generic.List<string> _DesEff = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Repeated string field: each entry is written with its own tag 0x42 and length, so an empty
    /// list writes nothing at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, Name=@"DesEff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> DesEff {
      get { return _DesEff; }
    }
    private int _TalentLv;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"TalentLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TalentLv {
      get { return _TalentLv; }
      set { _TalentLv = value; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _Material = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    /// <summary>
    /// Each IDCount is written as its own length-delimited sub-message under tag 0x52 (field 10),
    /// in list order, so the order survives a round trip.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"Material", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> Material {
      get { return _Material; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _Coin = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(11, Name=@"Coin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> Coin {
      get { return _Coin; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _Absolute = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(12, Name=@"Absolute", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> Absolute {
      get { return _Absolute; }
    }
    private int _HpGrowth;
    /// <summary>
    /// For field 13 the tag still fits in one byte (13 × 8 = 104), but fields 16 and above need
    /// two-byte tags.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"HpGrowth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HpGrowth {
      get { return _HpGrowth; }
      set { _HpGrowth = value; }
    }
    private int _PatkGrowth;
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"PatkGrowth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PatkGrowth {
      get { return _PatkGrowth; }
      set { _PatkGrowth = value; }
    }
    private int _PdefGrowth;
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"PdefGrowth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PdefGrowth {
      get { return _PdefGrowth; }
      set { _PdefGrowth = value; }
    }
    private int _MatkGrowth;
    /// <summary>
    /// Field 16 is the first whose tag takes two bytes: 16 × 8 gives 128, which the varint writes
    /// as 0x80 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"MatkGrowth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MatkGrowth {
      get { return _MatkGrowth; }
      set { _MatkGrowth = value; }
    }
    private int _MdefGrowth;
    [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"MdefGrowth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MdefGrowth {
      get { return _MdefGrowth; }
      set { _MdefGrowth = value; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _Return = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    /// <summary>
    /// Return is field 18, so its tag is 146 (18 × 8 + 2), encoded as 0x92 0x01. Like the other
    /// lists, it has no setter and is filled by appending.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, Name=@"Return", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> Return {
      get { return _Return; }
    }
    /// <summary>
    /// Holds fields the contract does not declare. The GetExtensionObject call below creates it on
    /// demand when the serializer passes createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Explicit interface implementation, so it is reached only through IExtensible.
    /// Extensible.GetExtensionObject fills the ref field lazily and returns null while it is empty
    /// and createIfMissing is false.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
