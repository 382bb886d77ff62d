#pragma warning disable CS1591, CS0612

namespace SanGuo.DB
{
    /// <summary>
    /// The ProtoContract Name sets the message name protobuf-net uses for schemas. Tags 3 to 14
    /// hold six slots as pairs: slot n keeps its equip ID at tag 2n+1 and its required level at tag
    /// 2n+2. For example, slot 4 gives 2·4+1 = 9 and 2·4+2 = 10, which matches the attributes
    /// below. Renumbering a tag breaks reading of data written with the old number.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MountsTrain")]
    public class MountsTrain : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net builds an instance through this public parameterless constructor and then
        /// fills its fields from the stream, so it must stay parameterless.
        /// </summary>
        public MountsTrain() {}
        
        /// <summary>
        /// Holds 0 until set or read, because int fields start at their default.
        /// </summary>
        private int _MountTrainID;
        /// <summary>
        /// IsRequired = true makes protobuf-net write this field even when it holds 0, so a zero ID
        /// still appears in the output. TwosComplement is plain varint encoding: small positive
        /// values take one or two bytes, and any negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MountTrainID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MountTrainID
        {
            get { return _MountTrainID; }
            set { _MountTrainID = value; }
        }
        /// <summary>
        /// Readonly and created at construction, with no setter, so deserialization adds items to
        /// this same list. Reading into an instance that already has items appends to them and does
        /// not replace them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IDCount> _Power = new global::System.Collections.Generic.List<IDCount>();
        /// <summary>
        /// This list has no IsRequired and no IsPacked, so each element is written as its own tag-2
        /// entry and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"Power", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> Power
        {
            // Returns the same list instance on every call. Callers change its contents and cannot
            // swap it out.
            get { return _Power; }
        }
      
        /// <summary>
        /// Slot 1 takes tags 3 and 4, the first pair after the Power list at tag 2.
        /// </summary>
        private int _Slot1EquipId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Slot1EquipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot1EquipId
        {
            get { return _Slot1EquipId; }
            set { _Slot1EquipId = value; }
        }
        /// <summary>
        /// The required level is a plain int, and the setter stores any value, including negatives,
        /// with no range check.
        /// </summary>
        private int _Slot1RequiredLevel;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Slot1RequiredLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot1RequiredLevel
        {
            get { return _Slot1RequiredLevel; }
            set { _Slot1RequiredLevel = value; }
        }
        private int _Slot2EquipId;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Slot2EquipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot2EquipId
        {
            get { return _Slot2EquipId; }
            set { _Slot2EquipId = value; }
        }
        private int _Slot2RequiredLevel;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Slot2RequiredLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot2RequiredLevel
        {
            get { return _Slot2RequiredLevel; }
            set { _Slot2RequiredLevel = value; }
        }
        private int _Slot3EquipId;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Slot3EquipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot3EquipId
        {
            get { return _Slot3EquipId; }
            set { _Slot3EquipId = value; }
        }
        private int _Slot3RequiredLevel;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"Slot3RequiredLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot3RequiredLevel
        {
            get { return _Slot3RequiredLevel; }
            set { _Slot3RequiredLevel = value; }
        }
        private int _Slot4EquipId;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"Slot4EquipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot4EquipId
        {
            get { return _Slot4EquipId; }
            set { _Slot4EquipId = value; }
        }
        private int _Slot4RequiredLevel;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Slot4RequiredLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot4RequiredLevel
        {
            get { return _Slot4RequiredLevel; }
            set { _Slot4RequiredLevel = value; }
        }
        private int _Slot5EquipId;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"Slot5EquipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot5EquipId
        {
            get { return _Slot5EquipId; }
            set { _Slot5EquipId = value; }
        }
        private int _Slot5RequiredLevel;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"Slot5RequiredLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot5RequiredLevel
        {
            get { return _Slot5RequiredLevel; }
            set { _Slot5RequiredLevel = value; }
        }
        /// <summary>
        /// The last slot pair, tags 13 and 14. Adding a seventh slot would need the next free tags,
        /// 15 and 16.
        /// </summary>
        private int _Slot6EquipId;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"Slot6EquipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot6EquipId
        {
            get { return _Slot6EquipId; }
            set { _Slot6EquipId = value; }
        }
        private int _Slot6RequiredLevel;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"Slot6RequiredLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Slot6RequiredLevel
        {
            get { return _Slot6RequiredLevel; }
            set { _Slot6RequiredLevel = value; }
        }
        /// <summary>
        /// Starts null. Through the explicit interface method below, protobuf-net stores fields it
        /// cannot map to a declared member, and it writes them out again on serialization. The
        /// method is not part of the class's public surface and is reached only through
        /// IExtensible.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Passing createIfMissing = false leaves the field null when nothing was stored. Passing
        /// true creates the holder on first use, and the field is passed by ref so the new holder
        /// is kept.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    /// <summary>
    /// ProtoContractAttribute and ProtoMemberAttribute are the full names of the same attributes
    /// that MountsTrain uses in short form, so the encoding rules are the same.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Mysticshop")]
    public class Mysticshop : global::ProtoBuf.IExtensible
    {
        public Mysticshop() {}
        
        private int _ShopItemID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ShopItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ShopItemID
        {
            get { return _ShopItemID; }
            set { _ShopItemID = value; }
        }
        /// <summary>
        /// Each int in CostValue is written as its own tag-2 varint because the list is not packed.
        /// For example, [100, 5] becomes two separate tag-2 entries, and reading them back appends
        /// 100 and then 5.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _CostValue = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"CostValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> CostValue
        {
            get { return _CostValue; }
        }
      
        /// <summary>
        /// This Count is a tag-3 field of the shop item and is separate from CostValue.Count, which
        /// is the number of entries in the list.
        /// </summary>
        private int _Count;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Count
        {
            get { return _Count; }
            set { _Count = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    /// <summary>
    /// Two required ints, tags 1 and 2. Both are written even when zero, and the setters store any
    /// value unchecked.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"MysticshopRefreshCost")]
    public class MysticshopRefreshCost : global::ProtoBuf.IExtensible
    {
        public MysticshopRefreshCost() {}
        
        private int _BuyTime;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"BuyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BuyTime
        {
            get { return _BuyTime; }
            set { _BuyTime = value; }
        }
        private int _Cost;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Cost
        {
            get { return _Cost; }
            set { _Cost = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    /// <summary>
    /// Holds two required ints, a repeated item list, a required int probability and a required
    /// description string, at tags 1 to 5 in that order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"NewYearActivity")]
    public class NewYearActivity : global::ProtoBuf.IExtensible
    {
        public NewYearActivity() {}
        
        private int _ID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _StrengthValue;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"StrengthValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int StrengthValue
        {
            get { return _StrengthValue; }
            set { _StrengthValue = value; }
        }
        /// <summary>
        /// Follows the same read-only list rules as MountsTrain.Power: it is created up front,
        /// filled by appending, and written one tag-3 entry per element.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IDCount> _ItemDrop = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"ItemDrop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> ItemDrop
        {
            get { return _ItemDrop; }
        }
      
        /// <summary>
        /// Stored as a plain int. Nothing here limits its range or relates it to ItemDrop.
        /// </summary>
        private int _Probability;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"Probability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Probability
        {
            get { return _Probability; }
            set { _Probability = value; }
        }
        /// <summary>
        /// DataFormat.Default on a string writes it as length-prefixed UTF-8 bytes under tag 5.
        /// </summary>
        private string _Des;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    /// <summary>
    /// The widest record here, with sixteen required fields that mix ints and strings. The tags run
    /// 1 to 16 in the same order as the declarations, so the wire order follows the property order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Pay")]
    public class Pay : global::ProtoBuf.IExtensible
    {
        public Pay() {}
        
        private int _ID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Currency is text, not a number, so it is written length-prefixed under tag 2.
        /// </summary>
        private string _Currency;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Currency", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Currency
        {
            get { return _Currency; }
            set { _Currency = value; }
        }
        /// <summary>
        /// Paynull is a required int like the fields around it. Its name is kept exactly as it
        /// appears in the contract.
        /// </summary>
        private int _Paynull;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Paynull", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Paynull
        {
            get { return _Paynull; }
            set { _Paynull = value; }
        }
        private int _Type;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private int _Part;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"Part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Part
        {
            get { return _Part; }
            set { _Part = value; }
        }
        private int _Gain;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"Gain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Gain
        {
            get { return _Gain; }
            set { _Gain = value; }
        }
        /// <summary>
        /// FirstGain and GiveGain sit at tags 7 and 8, separate from Gain at tag 6. Each is written
        /// on its own, even when zero.
        /// </summary>
        private int _FirstGain;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"FirstGain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int FirstGain
        {
            get { return _FirstGain; }
            set { _FirstGain = value; }
        }
        private int _GiveGain;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name=@"GiveGain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GiveGain
        {
            get { return _GiveGain; }
            set { _GiveGain = value; }
        }
        private int _BuyDay;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, Name=@"BuyDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BuyDay
        {
            get { return _BuyDay; }
            set { _BuyDay = value; }
        }
        private int _Return;
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true, Name=@"Return", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Return
        {
            get { return _Return; }
            set { _Return = value; }
        }
        /// <summary>
        /// FirstMark, MarkIcon and ItemIcon (tags 11–13) are strings, so they appear on the wire as
        /// length-prefixed text, unlike the varint ints around them.
        /// </summary>
        private string _FirstMark;
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = true, Name=@"FirstMark", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string FirstMark
        {
            get { return _FirstMark; }
            set { _FirstMark = value; }
        }
        private string _MarkIcon;
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = true, Name=@"MarkIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MarkIcon
        {
            get { return _MarkIcon; }
            set { _MarkIcon = value; }
        }
        private string _ItemIcon;
        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = true, Name=@"ItemIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ItemIcon
        {
            get { return _ItemIcon; }
            set { _ItemIcon = value; }
        }
        private int _VipExp;
        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = true, Name=@"VipExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int VipExp
        {
            get { return _VipExp; }
            set { _VipExp = value; }
        }
        /// <summary>
        /// ItemID is a string here, unlike the int ID at tag 1, so its value is written as text and
        /// not as a varint.
        /// </summary>
        private string _ItemID;
        [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = true, Name=@"ItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ItemID
        {
            get { return _ItemID; }
            set { _ItemID = value; }
        }
        private string _NameID;
        [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = true, Name=@"NameID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string NameID
        {
            get { return _NameID; }
            set { _NameID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    /// <summary>
    /// Holds thirteen required scalars at tags 1–13 and then four repeated lists at tags 14–17. The
    /// lists are read-only and filled by appending, like the lists in the other classes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PeakArena")]
    public class PeakArena : global::ProtoBuf.IExtensible
    {
        public PeakArena() {}
        
        private int _ID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Formattype here is tag 2. PeakArenaFormat also has a Formattype, at tag 1, but the
        /// serializer does not link the two.
        /// </summary>
        private int _Formattype;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Formattype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Formattype
        {
            get { return _Formattype; }
            set { _Formattype = value; }
        }
        private string _Name;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private int _Divisiontype;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"Divisiontype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Divisiontype
        {
            get { return _Divisiontype; }
            set { _Divisiontype = value; }
        }
        /// <summary>
        /// Name1 is a separate string at tag 5 and is not tied to Name at tag 3.
        /// </summary>
        private string _Name1;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"Name1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name1
        {
            get { return _Name1; }
            set { _Name1 = value; }
        }
        private int _Awardnumber;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"Awardnumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Awardnumber
        {
            get { return _Awardnumber; }
            set { _Awardnumber = value; }
        }
        private int _CorrespondingDivision;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"CorrespondingDivision", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CorrespondingDivision
        {
            get { return _CorrespondingDivision; }
            set { _CorrespondingDivision = value; }
        }
        private int _MaximumSelection;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name=@"MaximumSelection", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaximumSelection
        {
            get { return _MaximumSelection; }
            set { _MaximumSelection = value; }
        }
        /// <summary>
        /// A plain int. The setter does not check that it matches the ID of another PeakArena
        /// entry.
        /// </summary>
        private int _UpgradeArenaID;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, Name=@"UpgradeArenaID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UpgradeArenaID
        {
            get { return _UpgradeArenaID; }
            set { _UpgradeArenaID = value; }
        }
        private int _Capacity;
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true, Name=@"Capacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Capacity
        {
            get { return _Capacity; }
            set { _Capacity = value; }
        }
        private int _UpgradeNum;
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = true, Name=@"UpgradeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UpgradeNum
        {
            get { return _UpgradeNum; }
            set { _UpgradeNum = value; }
        }
        private int _OutNum;
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = true, Name=@"OutNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OutNum
        {
            get { return _OutNum; }
            set { _OutNum = value; }
        }
        private int _Rewardmode;
        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = true, Name=@"Rewardmode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rewardmode
        {
            get { return _Rewardmode; }
            set { _Rewardmode = value; }
        }
        /// <summary>
        /// Each OpenTime element is written as its own tag-14 entry. The list keeps elements in the
        /// order they were read or added.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IDCount> _OpenTime = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMemberAttribute(14, Name=@"OpenTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> OpenTime
        {
            get { return _OpenTime; }
        }
      
        /// <summary>
        /// A repeated int list, not packed, so each date value is its own tag-15 varint.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _OpenDate = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMemberAttribute(15, Name=@"OpenDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> OpenDate
        {
            get { return _OpenDate; }
        }
        /// <summary>
        /// WinRewards (tag 16) and LoseRewards (tag 17) are separate lists with the same element
        /// type, and both are empty until filled.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IDCount> _WinRewards = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMemberAttribute(16, Name=@"WinRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> WinRewards
        {
            get { return _WinRewards; }
        }
      
        private readonly global::System.Collections.Generic.List<IDCount> _LoseRewards = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMemberAttribute(17, Name=@"LoseRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> LoseRewards
        {
            get { return _LoseRewards; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
    /// <summary>
    /// Holds key–value settings, each row being an int ID, a string Key, a string Value and a
    /// string Des at tags 1–4. All four are required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PeakArenaBase")]
    public class PeakArenaBase : global::ProtoBuf.IExtensible
    {
        public PeakArenaBase() {}
        
        private int _ID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Key is a string, not the EnumKeys type declared below, so the serializer does not relate
        /// the two.
        /// </summary>
        private string _Key;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        /// <summary>
        /// Value is stored as text whatever it represents. Any numeric meaning has to be parsed out
        /// of the string by whoever reads it.
        /// </summary>
        private string _Value;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        private string _Des;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            
        /// <summary>
        /// A nested enum. Each ProtoEnum Name gives the name used in schemas and Value gives the
        /// number written on the wire. The values run without gaps from 1 to 31, and no member has
        /// the value 0, so default(EnumKeys) has no name.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EnumKeys")]
            public enum EnumKeys
            {
                    
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_CHALLENGESTAMINA", Value=1)]
              PEAKARENABASE_CHALLENGESTAMINA = 1,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_UPLOCKLEVEL", Value=2)]
              PEAKARENABASE_UPLOCKLEVEL = 2,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_PEAKARENAREPORTNUM", Value=3)]
              PEAKARENABASE_PEAKARENAREPORTNUM = 3,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_PEAKARENAWARSCENE", Value=4)]
              PEAKARENABASE_PEAKARENAWARSCENE = 4,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_PEAKARENAWARSCENEID", Value=5)]
              PEAKARENABASE_PEAKARENAWARSCENEID = 5,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_DOWNMATCHINGNUM", Value=6)]
              PEAKARENABASE_DOWNMATCHINGNUM = 6,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_UPMATCHINGNUM", Value=7)]
              PEAKARENABASE_UPMATCHINGNUM = 7,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_SUBUPMATCHINGNUM", Value=8)]
              PEAKARENABASE_SUBUPMATCHINGNUM = 8,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_REPORTPRESERVETIME", Value=9)]
              PEAKARENABASE_REPORTPRESERVETIME = 9,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_MAXRANK", Value=10)]
              PEAKARENABASE_MAXRANK = 10,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_MATCHRANK", Value=11)]
              PEAKARENABASE_MATCHRANK = 11,
                      
              /// <summary>
              /// Members 12–14 (PEAKARENA1–3) and 15–17 (PEAKARENANAME11–13) come in runs of three
              /// with consecutive values.
              /// </summary>
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_PEAKARENA1", Value=12)]
              PEAKARENABASE_PEAKARENA1 = 12,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_PEAKARENA2", Value=13)]
              PEAKARENABASE_PEAKARENA2 = 13,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_PEAKARENA3", Value=14)]
              PEAKARENABASE_PEAKARENA3 = 14,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_PEAKARENANAME11", Value=15)]
              PEAKARENABASE_PEAKARENANAME11 = 15,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_PEAKARENANAME12", Value=16)]
              PEAKARENABASE_PEAKARENANAME12 = 16,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_PEAKARENANAME13", Value=17)]
              PEAKARENABASE_PEAKARENANAME13 = 17,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_MAXPECKICON", Value=18)]
              PEAKARENABASE_MAXPECKICON = 18,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_PROMOTION", Value=19)]
              PEAKARENABASE_PROMOTION = 19,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_ADDPEOPLE", Value=20)]
              PEAKARENABASE_ADDPEOPLE = 20,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_CLEARINGTIME", Value=21)]
              PEAKARENABASE_CLEARINGTIME = 21,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_NUMBER", Value=22)]
              PEAKARENABASE_NUMBER = 22,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_SUBNUMBER", Value=23)]
              PEAKARENABASE_SUBNUMBER = 23,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_RESETTIME", Value=24)]
              PEAKARENABASE_RESETTIME = 24,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_PEERLESS", Value=25)]
              PEAKARENABASE_PEERLESS = 25,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_MAXIMUM", Value=26)]
              PEAKARENABASE_MAXIMUM = 26,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_TRIGGERVALUE", Value=27)]
              PEAKARENABASE_TRIGGERVALUE = 27,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_CHARACTERLIMIT", Value=28)]
              PEAKARENABASE_CHARACTERLIMIT = 28,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_DEFAULTPOSITION", Value=29)]
              PEAKARENABASE_DEFAULTPOSITION = 29,
                      
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_BUTTONHIDE", Value=30)]
              PEAKARENABASE_BUTTONHIDE = 30,
                      
              /// <summary>
              /// The last member, value 31. Any new key needs a value that is not already used, and
              /// changing an existing value changes what existing data decodes to.
              /// </summary>
              [global::ProtoBuf.ProtoEnum(Name=@"PEAKARENABASE_PEERLESSITEM", Value=31)]
              PEAKARENABASE_PEERLESSITEM = 31
            }
          
    }
      
    /// <summary>
    /// Holds three required ints, two repeated lists and two more required ints at tags 1–7, with
    /// an extension object like the other classes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PeakArenaFormat")]
    public class PeakArenaFormat : global::ProtoBuf.IExtensible
    {
        public PeakArenaFormat() {}
        
        private int _Formattype;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"Formattype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Formattype
        {
            get { return _Formattype; }
            set { _Formattype = value; }
        }
        private int _MatchHeroNum;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"MatchHeroNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MatchHeroNum
        {
            get { return _MatchHeroNum; }
            set { _MatchHeroNum = value; }
        }
        /// <summary>
        /// MatchRole is a required int written even when 0. Nothing here checks it against
        /// MatchHeroNum.
        /// </summary>
        private int _MatchRole;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"MatchRole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MatchRole
        {
            get { return _MatchRole; }
            set { _MatchRole = value; }
        }
        /// <summary>
        /// Each int in CannotForm is its own tag-4 varint because the list is not packed. An empty
        /// list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _CannotForm = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"CannotForm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> CannotForm
        {
            get { return _CannotForm; }
        }
      
        /// <summary>
        /// Each JoinJob element is written under tag 5, and reading appends to the list created at
        /// construction.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IDCount> _JoinJob = new global::System.Collections.Generic.List<IDCount>();
        [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"JoinJob", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCount> JoinJob
        {
            get { return _JoinJob; }
        }
        private int _GameTimes;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"GameTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GameTimes
        {
            get { return _GameTimes; }
            set { _GameTimes = value; }
        }
        /// <summary>
        /// GameTimes and WinTimes are independent setters with no check, so nothing here keeps
        /// WinTimes at or below GameTimes.
        /// </summary>
        private int _WinTimes;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"WinTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int WinTimes
        {
            get { return _WinTimes; }
            set { _WinTimes = value; }
        }
        /// <summary>
        /// Works like the extension field in MountsTrain, keeping unknown fields of a
        /// PeakArenaFormat message so that a read and rewrite does not lose them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
      
}

#pragma warning restore CS1591, CS0612, CS3021
