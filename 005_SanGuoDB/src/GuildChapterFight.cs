/*
 * Defines a protobuf-net message with seven required int fields and one repeated int list, mapped
 * to wire tags 1 to 8. The serializer reads and writes it purely from the attributes. The class
 * holds no logic beyond storing fields and providing the extension hook that keeps unknown tags.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildChapterFight")]
  public partial class GuildChapterFight : global::ProtoBuf.IExtensible {
    private int _ID;
    /// <summary>
    /// IsRequired makes protobuf-net write this tag even when the value is 0. TwosComplement is a
    /// plain varint, so 300 encodes as 0xAC 0x02 while any negative value costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _FightID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FightID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FightID {
      get { return _FightID; }
      set { _FightID = value; }
    }
    private int _FightSequence;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"FightSequence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FightSequence {
      get { return _FightSequence; }
      set { _FightSequence = value; }
    }
    private int _FightSetID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"FightSetID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FightSetID {
      get { return _FightSetID; }
      set { _FightSetID = value; }
    }
    private int _DropBoxID;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"DropBoxID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DropBoxID {
      get { return _DropBoxID; }
      set { _DropBoxID = value; }
    }
    private int _MonsterID;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"MonsterID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MonsterID {
      get { return _MonsterID; }
      set { _MonsterID = value; }
    }
    /// <summary>
    /// The list is created once and exposed without a setter, so deserialization adds to it;
    /// reading into an object that already holds items appends rather than replaces. Without
    /// IsPacked each element gets its own key: [3, 5] is written as 0x38 0x03 0x38 0x05.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _ItemID = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(7, Name=@"ItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> ItemID {
      get { return _ItemID; }
    }
    private int _SuggestFighting;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"SuggestFighting", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SuggestFighting {
      get { return _SuggestFighting; }
      set { _SuggestFighting = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
