/*
 * Holds one artifact definition as a protobuf-net contract with fifteen tagged members. There are
 * six scalar ints (Id, Type, StrengthenId, StarId, TeamUnique, Show), a Name string, two repeated
 * int lists and six repeated IDCount lists. The scalars are required and always written. The lists
 * are getter-only, and the serializer fills them in place. Nothing here checks any id against
 * another row; values are stored as read.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Artifact")]
  public partial class Artifact : global::ProtoBuf.IExtensible {
    private int _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id {
      get { return _Id; }
      set { _Id = value; }
    }
    /// <summary>
    /// Name has no initializer, so it is null until set or read from data.
    /// </summary>
    private string _Name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name {
      get { return _Name; }
      set { _Name = value; }
    }
    private int _Type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Type {
      get { return _Type; }
      set { _Type = value; }
    }
    private int _StrengthenId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"StrengthenId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int StrengthenId {
      get { return _StrengthenId; }
      set { _StrengthenId = value; }
    }
    private int _StarId;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"StarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int StarId {
      get { return _StarId; }
      set { _StarId = value; }
    }
    /// <summary>
    /// SpeHero is a repeated int field without IsPacked, so each entry gets its own tag-6 header; a
    /// list of three ids is written as three tag/value pairs.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _SpeHero = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(6, Name=@"SpeHero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> SpeHero {
      get { return _SpeHero; }
    }
  
    /// <summary>
    /// WashId1, WashId2 and WashId3 are independent repeated fields under tags 7, 8 and 9. Protobuf
    /// has no nested lists, so the grouping exists only through these separate tags.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _WashId1 = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(7, Name=@"WashId1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> WashId1 {
      get { return _WashId1; }
    }
  
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _WashId2 = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(8, Name=@"WashId2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> WashId2 {
      get { return _WashId2; }
    }
  
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _WashId3 = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(9, Name=@"WashId3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> WashId3 {
      get { return _WashId3; }
    }
  
    /// <summary>
    /// As with the other getter-only lists, deserializing into an object that already holds entries
    /// appends to WashMax rather than clearing it first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _WashMax = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(10, Name=@"WashMax", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> WashMax {
      get { return _WashMax; }
    }
  
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _BornProperty = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(11, Name=@"BornProperty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> BornProperty {
      get { return _BornProperty; }
    }
  
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _UpgradeReward = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(12, Name=@"UpgradeReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> UpgradeReward {
      get { return _UpgradeReward; }
    }
  
    /// <summary>
    /// TeamUnique at tag 13 and Show at tag 15 are required ints written even when 0; the int list
    /// BanHero sits between them at tag 14.
    /// </summary>
    private int _TeamUnique;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"TeamUnique", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TeamUnique {
      get { return _TeamUnique; }
      set { _TeamUnique = value; }
    }
    /// <summary>
    /// BanHero is also unpacked, so each id carries its own tag-14 header.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _BanHero = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(14, Name=@"BanHero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> BanHero {
      get { return _BanHero; }
    }
  
    private int _Show;
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"Show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Show {
      get { return _Show; }
      set { _Show = value; }
    }
    /// <summary>
    /// Keeps fields whose tags are outside 1 to 15, so writing the object again preserves them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
