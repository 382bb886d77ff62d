/*
 * Defines one soul skill level. ID, SkillID and SkillLv are required ints; Absolute and Percent
 * are two repeated lists of IDCount messages; effect is a required string; and fight, HeroLv and
 * GiftLv are further required ints. protobuf-net maps them to tags 1 to 9 in declaration order.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SoulSkill")]
  public partial class SoulSkill : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _SkillID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"SkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SkillID {
      get { return _SkillID; }
      set { _SkillID = value; }
    }
    private int _SkillLv;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SkillLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SkillLv {
      get { return _SkillLv; }
      set { _SkillLv = value; }
    }
    /// <summary>
    /// Absolute and Percent share the IDCount element type but have separate tags 4 and 5, so the
    /// two lists never mix on the wire; either may be empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _Absolute = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(4, Name=@"Absolute", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> Absolute {
      get { return _Absolute; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _Percent = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(5, Name=@"Percent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> Percent {
      get { return _Percent; }
    }
    /// <summary>
    /// The lower-case name appears in the contract Name too, but binary encoding uses only tag 6,
    /// so the name matters only where the contract name is used, such as a generated schema.
    /// </summary>
    private string _effect;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"effect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string effect {
      get { return _effect; }
      set { _effect = value; }
    }
    /// <summary>
    /// Lower-case like effect and stored as a varint; large values up to int.MaxValue take five
    /// bytes.
    /// </summary>
    private int _fight;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"fight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fight {
      get { return _fight; }
      set { _fight = value; }
    }
    /// <summary>
    /// HeroLv and GiftLv are independent required ints; nothing here relates them to SkillLv.
    /// </summary>
    private int _HeroLv;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"HeroLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HeroLv {
      get { return _HeroLv; }
      set { _HeroLv = value; }
    }
    private int _GiftLv;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"GiftLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GiftLv {
      get { return _GiftLv; }
      set { _GiftLv = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
