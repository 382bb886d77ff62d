/*
 * Protobuf-net contract for a row with a required ID and Turn, three repeated int lists and a
 * repeated IDCount list. Nothing in the class ties the lengths of Level, ShowPrice and Price
 * together; each is serialized on its own. The lists have no setters and are filled by appending
 * during reads.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BackGift")]
  public partial class BackGift : global::ProtoBuf.IExtensible {
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _Level = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Repeated int without IsPacked, so each element carries its own tag: Level [3, 5] becomes
    /// 0x10 0x03 0x10 0x05, four bytes in all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Level {
      get { return _Level; }
    }
    private int _Turn;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Turn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Turn {
      get { return _Turn; }
      set { _Turn = value; }
    }
    /// <summary>
    /// Readonly list: a missing field 4 leaves it empty rather than null, and repeated reads into
    /// one object append.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _ShowPrice = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"ShowPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> ShowPrice {
      get { return _ShowPrice; }
    }
    private readonly global::System.Collections.Generic.List<int> _Price = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Price {
      get { return _Price; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _Item = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(6, Name=@"Item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> Item {
      get { return _Item; }
    }
    /// <summary>
    /// Keeps fields this contract does not name, so they are written back out unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
