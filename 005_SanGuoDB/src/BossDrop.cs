/*
 * Protobuf-net contract for a row of four required integers (ID, GuildLv, Energy, DropShow) and a
 * repeated int list, FightShow. The required scalars are always emitted. FightShow has no setter
 * and is filled by appending during reads.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BossDrop")]
  public partial class BossDrop : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _GuildLv;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"GuildLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GuildLv {
      get { return _GuildLv; }
      set { _GuildLv = value; }
    }
    private int _Energy;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Energy {
      get { return _Energy; }
      set { _Energy = value; }
    }
    private int _DropShow;
    /// <summary>
    /// DropShow is a single int while FightShow is a list, so the two have different shapes on the
    /// wire despite their similar names.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"DropShow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DropShow {
      get { return _DropShow; }
      set { _DropShow = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _FightShow = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Unpacked repeated field 5: each entry is tag 0x28 followed by its varint, so [1, 2] becomes
    /// 0x28 0x01 0x28 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"FightShow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> FightShow {
      get { return _FightShow; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
