/*
 * Describes the largest protobuf-net record here: 29 tagged members covering required ints,
 * required strings, repeated int lists and repeated IDCount lists. The serializer fills scalars
 * through setters and appends to the getter-only lists, so every list starts empty and grows only
 * by Add. No member reads or checks another, so consistency across fields is left to the code that
 * consumes the record. Unknown tags read from the stream are parked in the extension object and
 * written back on the next serialization.
 */
namespace SanGuo.DB {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Item")]
  public partial class Item : global::ProtoBuf.IExtensible {
    private int _ItemID;
    /// <summary>
    /// Tags 1 to 15 need only a one-byte key, so ItemID at tag 1 is written as 0x08 followed by its
    /// varint value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemID {
      get { return _ItemID; }
      set { _ItemID = value; }
    }
    private int _ItemType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemType {
      get { return _ItemType; }
      set { _ItemType = value; }
    }
    private int _ItemColor;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ItemColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemColor {
      get { return _ItemColor; }
      set { _ItemColor = value; }
    }
    private int _ItemSequence;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ItemSequence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemSequence {
      get { return _ItemSequence; }
      set { _ItemSequence = value; }
    }
    /// <summary>
    /// ItemPropLimit is a repeated int with no IsPacked, so each element is written with its own
    /// 0x28 key; [10, 20] becomes 0x28 0x0A 0x28 0x14.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _ItemPropLimit = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"ItemPropLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> ItemPropLimit {
      get { return _ItemPropLimit; }
    }
    private int _ItemPropType;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ItemPropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemPropType {
      get { return _ItemPropType; }
      set { _ItemPropType = value; }
    }
    /// <summary>
    /// Nested IDCount entries at tag 7 use wire type 2, giving key 0x3A, followed by a length and
    /// the encoded message; an empty list writes none.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _ItemPropCost = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(7, Name=@"ItemPropCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> ItemPropCost {
      get { return _ItemPropCost; }
    }
    private int _ItemPropValue;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"ItemPropValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemPropValue {
      get { return _ItemPropValue; }
      set { _ItemPropValue = value; }
    }
    private int _ItemEffectValue;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"ItemEffectValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemEffectValue {
      get { return _ItemEffectValue; }
      set { _ItemEffectValue = value; }
    }
    private int _Prop;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Prop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Prop {
      get { return _Prop; }
      set { _Prop = value; }
    }
    private int _CombineType;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"CombineType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CombineType {
      get { return _CombineType; }
      set { _CombineType = value; }
    }
    private int _CombineResult;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"CombineResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CombineResult {
      get { return _CombineResult; }
      set { _CombineResult = value; }
    }
    /// <summary>
    /// CombineCount, like every required int, is written even at 0, so a serialized Item always
    /// carries tags 11 to 13 even when all three are 0.
    /// </summary>
    private int _CombineCount;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"CombineCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CombineCount {
      get { return _CombineCount; }
      set { _CombineCount = value; }
    }
    /// <summary>
    /// CombineRequire and CombineCost are separate lists with no shared index rule in this class.
    /// Each deserializes independently and may hold any number of entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _CombineRequire = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(14, Name=@"CombineRequire", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> CombineRequire {
      get { return _CombineRequire; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _CombineCost = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(15, Name=@"CombineCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> CombineCost {
      get { return _CombineCost; }
    }
    /// <summary>
    /// From tag 16 on, the field key no longer fits in one byte. ItemName's key is (16 &lt;&lt; 3)
    /// | 2 = 130, encoded as 0x82 0x01, and every later tag also costs two key bytes.
    /// </summary>
    private string _ItemName;
    [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"ItemName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ItemName {
      get { return _ItemName; }
      set { _ItemName = value; }
    }
    private string _ItemDes;
    [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"ItemDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ItemDes {
      get { return _ItemDes; }
      set { _ItemDes = value; }
    }
    /// <summary>
    /// ItemDes and ItemDes1 are distinct required strings under tags 17 and 18, and both are
    /// written on every serialization, even when empty.
    /// </summary>
    private string _ItemDes1;
    [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"ItemDes1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ItemDes1 {
      get { return _ItemDes1; }
      set { _ItemDes1 = value; }
    }
    private string _ItemIcon;
    [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"ItemIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ItemIcon {
      get { return _ItemIcon; }
      set { _ItemIcon = value; }
    }
    private int _ItemSave;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"ItemSave", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemSave {
      get { return _ItemSave; }
      set { _ItemSave = value; }
    }
    private int _ItemTips;
    [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"ItemTips", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemTips {
      get { return _ItemTips; }
      set { _ItemTips = value; }
    }
    private int _ErrorType;
    [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"ErrorType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorType {
      get { return _ErrorType; }
      set { _ErrorType = value; }
    }
    /// <summary>
    /// ItemProduce, Recycle and RecycleItem are three independent repeated members. Recycle holds
    /// plain ints, while ItemProduce and RecycleItem hold nested IDCount messages.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _ItemProduce = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(23, Name=@"ItemProduce", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> ItemProduce {
      get { return _ItemProduce; }
    }
    /// <summary>
    /// Reading the same bytes twice into one Item appends to Recycle instead of replacing it,
    /// because the list is reused. Create a fresh Item per read to avoid doubled entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _Recycle = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(24, Name=@"Recycle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Recycle {
      get { return _Recycle; }
    }
    private readonly global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> _RecycleItem = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
    [global::ProtoBuf.ProtoMember(25, Name=@"RecycleItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> RecycleItem {
      get { return _RecycleItem; }
    }
    /// <summary>
    /// MaxUse is a signed int with TwosComplement encoding, so a value such as -1 is written as ten
    /// bytes, whereas ZigZag would use one.
    /// </summary>
    private int _MaxUse;
    [global::ProtoBuf.ProtoMember(26, IsRequired = true, Name=@"MaxUse", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MaxUse {
      get { return _MaxUse; }
      set { _MaxUse = value; }
    }
    private int _Frame;
    [global::ProtoBuf.ProtoMember(27, IsRequired = true, Name=@"Frame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Frame {
      get { return _Frame; }
      set { _Frame = value; }
    }
    private int _Artifact;
    [global::ProtoBuf.ProtoMember(28, IsRequired = true, Name=@"Artifact", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Artifact {
      get { return _Artifact; }
      set { _Artifact = value; }
    }
    /// <summary>
    /// TalentExp at tag 29 has key (29 &lt;&lt; 3) | 0 = 232, written as 0xE8 0x01.
    /// </summary>
    private int _TalentExp;
    [global::ProtoBuf.ProtoMember(29, IsRequired = true, Name=@"TalentExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TalentExp {
      get { return _TalentExp; }
      set { _TalentExp = value; }
    }
    /// <summary>
    /// Retains any tags read from the stream that none of the 29 members declare, so they are
    /// written back unchanged when the Item is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
