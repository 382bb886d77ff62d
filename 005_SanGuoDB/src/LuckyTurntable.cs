/*
 * Describes one slot of a lucky turntable. ItemID, PositionID, Count, WhetherNotice and Strengthen
 * are five required ints, encoded by protobuf-net as varint fields 1 to 5 in declaration order.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LuckyTurntable")]
  public partial class LuckyTurntable : global::ProtoBuf.IExtensible {
    private int _ItemID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemID {
      get { return _ItemID; }
      set { _ItemID = value; }
    }
    /// <summary>
    /// PositionID and ItemID are independent fields; nothing in the class stops two rows from
    /// sharing a position.
    /// </summary>
    private int _PositionID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PositionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PositionID {
      get { return _PositionID; }
      set { _PositionID = value; }
    }
    private int _Count;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count {
      get { return _Count; }
      set { _Count = value; }
    }
    /// <summary>
    /// Held as an int rather than a bool, so any value, not only 0 or 1, survives a round trip
    /// unchanged.
    /// </summary>
    private int _WhetherNotice;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"WhetherNotice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int WhetherNotice {
      get { return _WhetherNotice; }
      set { _WhetherNotice = value; }
    }
    /// <summary>
    /// Like every field here it is required, so a Strengthen of 0 is still written.
    /// </summary>
    private int _Strengthen;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Strengthen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Strengthen {
      get { return _Strengthen; }
      set { _Strengthen = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
