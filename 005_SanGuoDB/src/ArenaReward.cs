/*
 * Holds one arena reward row for protobuf-net. Four required int fields (ID, RewardID, Rank,
 * RewardNum) come first, then three repeated lists of IDCount under tags 5 to 7, then RankShow
 * under tag 8. Unknown tags read from data are kept in extensionObject, so a round trip does not
 * drop them.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaReward")]
  public partial class ArenaReward : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Every scalar int here uses a plain varint and IsRequired, so it is written even when 0.
    /// </summary>
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID {
      get { return _ID; }
      set { _ID = value; }
    }
    private int _RewardID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RewardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RewardID {
      get { return _RewardID; }
      set { _RewardID = value; }
    }
    private int _Rank;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank {
      get { return _Rank; }
      set { _Rank = value; }
    }
    private int _RewardNum;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"RewardNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RewardNum {
      get { return _RewardNum; }
      set { _RewardNum = value; }
    }
    /// <summary>
    /// NumGet, NumGet1 and RewardItem are readonly and have no setter, so the serializer fills them
    /// by calling Add on the list created here. Deserializing into an object that already has
    /// entries appends to them rather than replacing them. An empty list writes nothing for its
    /// tag.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _NumGet = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(5, Name=@"NumGet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> NumGet {
      get { return _NumGet; }
    }
  
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _NumGet1 = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(6, Name=@"NumGet1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> NumGet1 {
      get { return _NumGet1; }
    }
  
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _RewardItem = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(7, Name=@"RewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> RewardItem {
      get { return _RewardItem; }
    }
  
    /// <summary>
    /// Tag 8 follows the three repeated tags; order on the wire comes from tag numbers, not from
    /// where a property sits in the class.
    /// </summary>
    private int _RankShow;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"RankShow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RankShow {
      get { return _RankShow; }
      set { _RankShow = value; }
    }
    /// <summary>
    /// Stores data under tags this contract does not declare, for return through the explicit
    /// IExtensible method.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
