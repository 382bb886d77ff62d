/*
 * Defines protobuf-net contracts for config table rows: coins, coin purchases, costs, daily pay
 * rewards, depreciation factors, mails, drop boxes and equipment. Each class maps its properties
 * to fixed field numbers, so the numbers, not the property names, decide how stored data is read
 * back. Scalar members are marked required, so protobuf-net writes them even when they hold 0.
 * Collections are readonly lists that deserialization fills in place. Every class also keeps a
 * private extension buffer, so fields the contract does not know survive being read and then
 * written again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using SanGuo.DB;
namespace SanGuo.DB {
        #region Tables
        /// <summary>
		/// Coin数据表类
		/// </summary>
        [Serializable][ProtoContract]public class Coin : ProtoBuf.IExtensible {

			/// <summary>
		    ///id
			/// </summary>
    		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int ID {get;set;}

			/// <summary>
		    ///货币名称
			/// </summary>
    		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]			public string CoinName {get;set;}

			/// <summary>
		    ///货币物品颜色
			/// </summary>
    		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int ItemColor {get;set;}

			/// <summary>
		    ///货币物品描述
			/// </summary>
    		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.Default)]			public string ItemDes {get;set;}

			/// <summary>
		    ///货币物品icon
			/// </summary>
    		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.Default)]			public string ItemIcon {get;set;}

			/// <summary>
		    ///不足后额外操作
			/// </summary>
    		[ProtoMember(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int ErrorType {get;set;}

			/// <summary>
		    ///货币产出
			/// </summary>
             [ProtoMember(7, Name = "ItemProduce", DataFormat = DataFormat.Default)] private readonly List<IDCount> _ItemProduce = new List<IDCount>();
		    /// <summary>
		    /// The getter exposes the one list instance created with the object, so callers add to
		    /// or clear it rather than replace it. Field 7 has no IsRequired, so an empty list
		    /// writes nothing.
		    /// </summary>
		    public List<IDCount> ItemProduce { get { return _ItemProduce; } }

			/// <summary>
		    ///错误描述
			/// </summary>
    		[ProtoMember(8, IsRequired = true, DataFormat = DataFormat.Default)]			public string ErrorDes {get;set;}

			/// <summary>
		    ///存储价值物品id
			/// </summary>
             [ProtoMember(9, Name = "ItemID", DataFormat = DataFormat.TwosComplement)] private readonly List<int> _ItemID = new List<int>();
		    /// <summary>
		    /// Ints here use TwosComplement and no IsPacked, so each element is written as its own
		    /// key plus varint; an id of 300 costs one key byte and two value bytes.
		    /// </summary>
		    public List<int> ItemID { get { return _ItemID; } }

			/// <summary>
		    ///1点货币价值物品Id
			/// </summary>
    		[ProtoMember(10, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int OneCoinItemID {get;set;}

			/// <summary>
		    ///货币图标
			/// </summary>
    		[ProtoMember(11, IsRequired = true, DataFormat = DataFormat.Default)]			public string CoinIcon {get;set;}

            #region Extensible
            /// <summary>
            /// Stays null until protobuf-net asks for it with createIfMissing true, which happens
            /// when an unrecognised field number turns up while reading a Coin.
            /// </summary>
            private ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface implementation, so it is reachable only through an IExtensible
            /// reference. It hands the field by ref so the library can create the buffer lazily and
            /// store it back into this instance.
            /// </summary>
            IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #endregion
         }
		/// <summary>
		/// CoinPurchase数据表类
		/// </summary>
        [Serializable][ProtoContract]public class CoinPurchase : ProtoBuf.IExtensible {

			/// <summary>
		    ///购买次数
			/// </summary>
    		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int BuyTime {get;set;}

			/// <summary>
		    ///花费
			/// </summary>
    		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int Cost {get;set;}

			/// <summary>
		    ///获得
			/// </summary>
    		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int Add {get;set;}

            #region Extensible
            /// <summary>
            /// Per-instance store for unknown CoinPurchase fields; it is not shared between rows.
            /// </summary>
            private ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Delegates to Extensible.GetExtensionObject, which returns the existing buffer or,
            /// when createIfMissing is false and none exists, leaves the field null.
            /// </summary>
            IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #endregion
         }
		/// <summary>
		/// CostBase数据表类
		/// </summary>
        [Serializable][ProtoContract]public class CostBase : ProtoBuf.IExtensible {

			/// <summary>
		    ///配置ID
			/// </summary>
    		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int ID {get;set;}

			/// <summary>
		    ///键
			/// </summary>
    		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]			public string Key {get;set;}

			/// <summary>
		    ///名称
			/// </summary>
    		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.Default)]			public string Name {get;set;}

			/// <summary>
		    ///描述
			/// </summary>
    		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.Default)]			public string Des {get;set;}

			/// <summary>
		    ///值
			/// </summary>
    		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int Value {get;set;}

            #region Extensible
            /// <summary>
            /// Holds any CostBase fields whose numbers fall outside 1 to 5 so that writing the row
            /// again keeps them.
            /// </summary>
            private ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Called by protobuf-net during serialization and deserialization; application code is
            /// not expected to need it.
            /// </summary>
            IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #endregion
         }
		/// <summary>
		/// DailySumPayReward数据表类
		/// </summary>
        [Serializable][ProtoContract]public class DailySumPayReward : ProtoBuf.IExtensible {

    		/// <summary>
    		/// Without IsRequired an Id of 0 would be left out because protobuf-net treats zero as
    		/// the default; marked required, it still costs one key byte and one value byte.
    		/// </summary>
    		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int Id {get;set;}

    		/// <summary>
    		/// Day is a plain varint int; a negative value under TwosComplement always takes ten
    		/// bytes on the wire.
    		/// </summary>
    		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int Day {get;set;}

    		/// <summary>
    		/// Field 3; renumbering it would make older data land in a different property or in the
    		/// extension buffer.
    		/// </summary>
    		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int Index {get;set;}

    		/// <summary>
    		/// PaySum is an int, so any total must fit within int range; nothing here checks the
    		/// value.
    		/// </summary>
    		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int PaySum {get;set;}

             /// <summary>
             /// Filled by deserialization through Add on this existing list, so reading into an
             /// instance that already has rewards appends rather than replaces.
             /// </summary>
             [ProtoMember(5, Name = "ItemReward", DataFormat = DataFormat.Default)] private readonly List<IDCount> _ItemReward = new List<IDCount>();
		    /// <summary>
		    /// Read-only reference: reassigning is impossible, so clearing or rebuilding the reward
		    /// set has to go through List methods.
		    /// </summary>
		    public List<IDCount> ItemReward { get { return _ItemReward; } }

            #region Extensible
            /// <summary>
            /// Keeps unknown DailySumPayReward fields so that writing the row again carries them
            /// through.
            /// </summary>
            private ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Same lazy create-on-demand pattern as the other tables, bound to this row's own
            /// buffer.
            /// </summary>
            IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #endregion
         }
		/// <summary>
		/// DepreFactor数据表类
		/// </summary>
        [Serializable][ProtoContract]public class DepreFactor : ProtoBuf.IExtensible {

			/// <summary>
		    ///id
			/// </summary>
    		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int ID {get;set;}

			/// <summary>
		    ///折旧系数
			/// </summary>
    		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.FixedSize)]			public float Factor {get;set;}

            #region Extensible
            /// <summary>
            /// Unknown DepreFactor fields are parked here; with only two known fields, any other
            /// number ends up in this buffer.
            /// </summary>
            private ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// The ref argument lets the library assign a newly created buffer straight into this
            /// row's field.
            /// </summary>
            IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #endregion
         }
		/// <summary>
		/// Mail数据表类
		/// </summary>
        [Serializable][ProtoContract]public class Email : ProtoBuf.IExtensible {

			/// <summary>
		    ///邮件ID
			/// </summary>
    		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int ID {get;set;}

			/// <summary>
		    ///邮件索引
			/// </summary>
    		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]			public string Key {get;set;}

			/// <summary>
		    ///邮件标题
			/// </summary>
    		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.Default)]			public string Titile {get;set;}

			/// <summary>
		    ///邮件内容
			/// </summary>
    		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.Default)]			public string Content {get;set;}

			/// <summary>
		    ///客户端邮件内容处理规则
			/// </summary>
    		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.Default)]			public string ClientRule {get;set;}

			/// <summary>
		    ///发件人姓名
			/// </summary>
    		[ProtoMember(6, IsRequired = true, DataFormat = DataFormat.Default)]			public string SenderName {get;set;}

            #region Extensible
            /// <summary>
            /// Buffer for fields of Email that this contract does not name, kept across a read
            /// followed by a write.
            /// </summary>
            private ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Returns the extension store for this Email, creating it only when the caller passes
            /// true.
            /// </summary>
            IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #endregion
         }
		/// <summary>
		/// EmailGM数据表类
		/// </summary>
        [Serializable][ProtoContract]public class EmailGM : ProtoBuf.IExtensible {

			/// <summary>
		    ///邮件ID
			/// </summary>
    		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int ID {get;set;}

			/// <summary>
		    ///邮件标题
			/// </summary>
    		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]			public string Titile {get;set;}

			/// <summary>
		    ///邮件内容
			/// </summary>
    		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.Default)]			public string Content {get;set;}

			/// <summary>
		    ///关联邮件ID
			/// </summary>
    		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int EMailID {get;set;}

            #region Extensible
            /// <summary>
            /// Holds EmailGM fields outside 1 to 4 so they are not dropped when the row is written
            /// back out.
            /// </summary>
            private ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit IExtensible member; a cast to the interface is needed to call it directly.
            /// </summary>
            IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #endregion
         }
		/// <summary>
		/// Dropbox数据表类
		/// </summary>
        [Serializable][ProtoContract]public class Dropbox : ProtoBuf.IExtensible {

			/// <summary>
		    ///项目ID
			/// </summary>
    		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int DropboxID {get;set;}

             /// <summary>
             /// Each IDCount element is written with DataFormat.Default in field 2. A Dropbox with
             /// no items writes only its DropboxID.
             /// </summary>
             [ProtoMember(2, Name = "Items", DataFormat = DataFormat.Default)] private readonly List<IDCount> _Items = new List<IDCount>();
		    /// <summary>
		    /// Returns the live list, so callers that change it also change what this row
		    /// serialises next.
		    /// </summary>
		    public List<IDCount> Items { get { return _Items; } }

            #region Extensible
            /// <summary>
            /// Unknown Dropbox fields are kept here between deserialization and a later
            /// serialization.
            /// </summary>
            private ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Lazy accessor used by protobuf-net; it creates nothing when asked with false.
            /// </summary>
            IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #endregion
         }
		/// <summary>
		/// EquipBase数据表类
		/// </summary>
        [Serializable][ProtoContract]public class EquipBase : ProtoBuf.IExtensible {

		    /// <summary>
		    /// A nested enum with its own contract name; no field in EquipBase uses this type, and
		    /// Key stays a string. Each member's ProtoEnum Value equals its C# value, from 1 to 23,
		    /// so the numbers must stay as they are for stored data to match.
		    /// </summary>
		    [ProtoContract(Name = "EnumKeys")]
		    public enum EnumKeys{

                /// <summary>
                ///洗练开启公式
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_QUENCHOPENCOST", Value = 1)]			EQUIPBASE_QUENCHOPENCOST = 1,

                /// <summary>
                ///洗练锁定公式
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_QUENCHLOCKCOST", Value = 2)]			EQUIPBASE_QUENCHLOCKCOST = 2,

                /// <summary>
                ///洗练费用道具
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_QUENCHCOSTITEM", Value = 3)]			EQUIPBASE_QUENCHCOSTITEM = 3,

                /// <summary>
                ///装备1开启等级
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_EQUIP1OPENLEVEL", Value = 4)]			EQUIPBASE_EQUIP1OPENLEVEL = 4,

                /// <summary>
                ///装备2开启等级
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_EQUIP2OPENLEVEL", Value = 5)]			EQUIPBASE_EQUIP2OPENLEVEL = 5,

                /// <summary>
                ///装备3开启等级
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_EQUIP3OPENLEVEL", Value = 6)]			EQUIPBASE_EQUIP3OPENLEVEL = 6,

                /// <summary>
                ///装备4开启等级
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_EQUIP4OPENLEVEL", Value = 7)]			EQUIPBASE_EQUIP4OPENLEVEL = 7,

                /// <summary>
                ///装备5开启等级
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_EQUIP5OPENLEVEL", Value = 8)]			EQUIPBASE_EQUIP5OPENLEVEL = 8,

                /// <summary>
                ///装备6开启等级
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_EQUIP6OPENLEVEL", Value = 9)]			EQUIPBASE_EQUIP6OPENLEVEL = 9,

                /// <summary>
                ///强化开启等级
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_INTENSIFYOPENLEVEL", Value = 10)]			EQUIPBASE_INTENSIFYOPENLEVEL = 10,

                /// <summary>
                ///铠甲开启等级
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_PLATEOPENLEVEL", Value = 11)]			EQUIPBASE_PLATEOPENLEVEL = 11,

                /// <summary>
                ///洗练开启等级
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_QUENCHOPENLEVEL", Value = 12)]			EQUIPBASE_QUENCHOPENLEVEL = 12,

                /// <summary>
                ///宝石开启等级
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_GEMOPENLEVEL", Value = 13)]			EQUIPBASE_GEMOPENLEVEL = 13,

                /// <summary>
                ///洗练暴击属性
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_QUENCHCRITKEY", Value = 14)]			EQUIPBASE_QUENCHCRITKEY = 14,

                /// <summary>
                ///洗练第一次解锁批次
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_QUENCH1UNLOCK", Value = 15)]			EQUIPBASE_QUENCH1UNLOCK = 15,

                /// <summary>
                ///洗练第二次解锁批次
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_QUENCH2UNLOCK", Value = 16)]			EQUIPBASE_QUENCH2UNLOCK = 16,

                /// <summary>
                ///洗练第三次解锁批次
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_QUENCH3UNLOCK", Value = 17)]			EQUIPBASE_QUENCH3UNLOCK = 17,

                /// <summary>
                ///开启5号装备宝石1所需等级
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_EQUIP5GEM1UNLOCK", Value = 18)]			EQUIPBASE_EQUIP5GEM1UNLOCK = 18,

                /// <summary>
                ///开启5号装备宝石2所需等级
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_EQUIP5GEM2UNLOCK", Value = 19)]			EQUIPBASE_EQUIP5GEM2UNLOCK = 19,

                /// <summary>
                ///开启5号装备宝石3所需等级
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_EQUIP5GEM3UNLOCK", Value = 20)]			EQUIPBASE_EQUIP5GEM3UNLOCK = 20,

                /// <summary>
                ///开启6号装备宝石1所需等级
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_EQUIP6GEM1UNLOCK", Value = 21)]			EQUIPBASE_EQUIP6GEM1UNLOCK = 21,

                /// <summary>
                ///开启6号装备宝石2所需等级
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_EQUIP6GEM2UNLOCK", Value = 22)]			EQUIPBASE_EQUIP6GEM2UNLOCK = 22,

                /// <summary>
                ///开启6号装备宝石3所需等级
                /// </summary>
			    [ProtoEnum(Name = "EQUIPBASE_EQUIP6GEM3UNLOCK", Value = 23)]			EQUIPBASE_EQUIP6GEM3UNLOCK = 23,

                }


			/// <summary>
		    ///id
			/// </summary>
    		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int ID {get;set;}

			/// <summary>
		    ///键
			/// </summary>
    		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]			public string Key {get;set;}

			/// <summary>
		    ///值
			/// </summary>
    		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int Value {get;set;}

			/// <summary>
		    ///描述
			/// </summary>
    		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.Default)]			public string Des {get;set;}

            #region Extensible
            /// <summary>
            /// Extra EquipBase fields beyond Key, Value and Des numbering end up here instead of
            /// being lost.
            /// </summary>
            private ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Hands back this row's extension store; with createIfMissing true the first call
            /// allocates it.
            /// </summary>
            IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #endregion
         }
		/// <summary>
		/// EquipCoinCost数据表类
		/// </summary>
        [Serializable][ProtoContract]public class EquipCoinCost : ProtoBuf.IExtensible {

			/// <summary>
		    ///id
			/// </summary>
    		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int ID {get;set;}

			/// <summary>
		    ///公式变量
			/// </summary>
    		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]			public string Parameters {get;set;}

            #region Extensible
            /// <summary>
            /// Keeps unrecognised EquipCoinCost fields; Parameters itself is a single string, so
            /// any parsing of it happens elsewhere.
            /// </summary>
            private ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Same explicit IExtensible plumbing as the other tables, tied to this row's buffer.
            /// </summary>
            IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #endregion
         }
		/// <summary>
		/// Equip数据表类
		/// </summary>
        [Serializable][ProtoContract]public class Equip : ProtoBuf.IExtensible {

			/// <summary>
		    ///装备Id
			/// </summary>
    		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int ID {get;set;}

			/// <summary>
		    ///寄售装备已废置
			/// </summary>
    		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int Valid {get;set;}

			/// <summary>
		    ///名字
			/// </summary>
    		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.Default)]			public string NameID {get;set;}

			/// <summary>
		    ///图标
			/// </summary>
    		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.Default)]			public string Icon {get;set;}

			/// <summary>
		    ///适用职业
			/// </summary>
    		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int Job {get;set;}

			/// <summary>
		    ///装备部位
			/// </summary>
    		[ProtoMember(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int Part {get;set;}

			/// <summary>
		    ///需求星级
			/// </summary>
    		[ProtoMember(7, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int Star {get;set;}

			/// <summary>
		    ///颜色
			/// </summary>
    		[ProtoMember(8, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int Colour {get;set;}

             /// <summary>
             /// Unpacked repeated int in field 9: a list of three ids produces three separate key
             /// and value pairs.
             /// </summary>
             [ProtoMember(9, Name = "PropID", DataFormat = DataFormat.TwosComplement)] private readonly List<int> _PropID = new List<int>();
		    /// <summary>
		    /// Nothing in this class ties the lengths of PropID, PropValue or LevelValue together;
		    /// each list serialises independently.
		    /// </summary>
		    public List<int> PropID { get { return _PropID; } }

             /// <summary>
             /// Values are varints, so small positive numbers cost one byte and negative ones cost
             /// ten.
             /// </summary>
             [ProtoMember(10, Name = "PropValue", DataFormat = DataFormat.TwosComplement)] private readonly List<int> _PropValue = new List<int>();
		    /// <summary>
		    /// Getter-only; deserialization adds to this instance, so merging into a populated
		    /// Equip doubles up entries.
		    /// </summary>
		    public List<int> PropValue { get { return _PropValue; } }

             /// <summary>
             /// Field 11 list; an empty list writes nothing, and reading data without this field
             /// leaves it empty, not null.
             /// </summary>
             [ProtoMember(11, Name = "LevelValue", DataFormat = DataFormat.TwosComplement)] private readonly List<int> _LevelValue = new List<int>();
		    /// <summary>
		    /// Always non-null because the backing field is initialised at construction.
		    /// </summary>
		    public List<int> LevelValue { get { return _LevelValue; } }

			/// <summary>
		    ///装备培养等级上限
			/// </summary>
    		[ProtoMember(12, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int LevelLimit {get;set;}

             /// <summary>
             /// Field 13 ints, each written with its own key since IsPacked is not set.
             /// </summary>
             [ProtoMember(13, Name = "LevelCostParameters", DataFormat = DataFormat.TwosComplement)] private readonly List<int> _LevelCostParameters = new List<int>();
		    /// <summary>
		    /// Exposes the list in place; callers must not expect a defensive copy.
		    /// </summary>
		    public List<int> LevelCostParameters { get { return _LevelCostParameters; } }

			/// <summary>
		    ///游戏币消耗公式索引
			/// </summary>
    		[ProtoMember(14, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int CoinCostIndex {get;set;}

             /// <summary>
             /// Field 15; field numbers 16 and up need a two-byte key, so this is the last list
             /// here with one-byte keys.
             /// </summary>
             [ProtoMember(15, Name = "ActivePropID", DataFormat = DataFormat.TwosComplement)] private readonly List<int> _ActivePropID = new List<int>();
		    /// <summary>
		    /// Live list reference for active property ids, filled element by element on read.
		    /// </summary>
		    public List<int> ActivePropID { get { return _ActivePropID; } }

             /// <summary>
             /// IDCount entries in field 16, each preceded by a two-byte key because the number
             /// exceeds 15.
             /// </summary>
             [ProtoMember(16, Name = "ActivePropLevels", DataFormat = DataFormat.Default)] private readonly List<IDCount> _ActivePropLevels = new List<IDCount>();
		    /// <summary>
		    /// Shares the single backing list; clearing it before reuse avoids appended duplicates
		    /// on a second deserialization.
		    /// </summary>
		    public List<IDCount> ActivePropLevels { get { return _ActivePropLevels; } }

			/// <summary>
		    ///开启铠甲所需玩家等级
			/// </summary>
    		[ProtoMember(17, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int PlateOpenLevel {get;set;}

			/// <summary>
		    ///初始强化等级
			/// </summary>
    		[ProtoMember(18, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int InitialLevel {get;set;}

             /// <summary>
             /// Field 19 list of IDCount items; zero entries means nothing is written for this
             /// field.
             /// </summary>
             [ProtoMember(19, Name = "PlateCostItems", DataFormat = DataFormat.Default)] private readonly List<IDCount> _PlateCostItems = new List<IDCount>();
		    /// <summary>
		    /// Getter-only access to the armour cost items, mutable through List methods only.
		    /// </summary>
		    public List<IDCount> PlateCostItems { get { return _PlateCostItems; } }

			/// <summary>
		    ///铠甲转化技能新代号
			/// </summary>
    		[ProtoMember(20, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int PlateNewID {get;set;}

			/// <summary>
		    ///单次淬炼属性总和
			/// </summary>
    		[ProtoMember(21, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int QuenchPropCount {get;set;}

			/// <summary>
		    ///装备洗练消耗索引
			/// </summary>
    		[ProtoMember(22, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int QuenchPropIndex {get;set;}

			/// <summary>
		    ///装备宝石总数
			/// </summary>
    		[ProtoMember(23, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int GemCount {get;set;}

             /// <summary>
             /// Field 24 is the highest number in Equip; adding a new member means choosing an
             /// unused number, such as 25.
             /// </summary>
             [ProtoMember(24, Name = "Cost", DataFormat = DataFormat.Default)] private readonly List<IDCount> _Cost = new List<IDCount>();
		    /// <summary>
		    /// Returns the same list instance across calls, so references handed out earlier stay
		    /// current.
		    /// </summary>
		    public List<IDCount> Cost { get { return _Cost; } }

            #region Extensible
            /// <summary>
            /// Unknown Equip fields, for example anything numbered above 24, are kept here across a
            /// round trip.
            /// </summary>
            private ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Lets protobuf-net get or lazily create this Equip's extension store through the
            /// interface.
            /// </summary>
            IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #endregion
         }
		/// <summary>
		/// EquipMaterialGroup数据表类
		/// </summary>
        [Serializable][ProtoContract]public class EquipMaterialGroup : ProtoBuf.IExtensible {

			/// <summary>
		    ///id
			/// </summary>
    		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]			public int Id {get;set;}

             /// <summary>
             /// Field 2 of EquipMaterialGroup; entries are appended in wire order, so their order
             /// matches the stored order.
             /// </summary>
             [ProtoMember(2, Name = "Items", DataFormat = DataFormat.Default)] private readonly List<IDCount> _Items = new List<IDCount>();
		    /// <summary>
		    /// Non-null live list; a group with no items yields an empty list, not null.
		    /// </summary>
		    public List<IDCount> Items { get { return _Items; } }

            #region Extensible
            /// <summary>
            /// Holds unrecognised EquipMaterialGroup fields so they are written back unchanged.
            /// </summary>
            private ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Final IExtensible hook; passing false never allocates, so callers must expect null
            /// back when nothing unknown was read.
            /// </summary>
            IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #endregion
         }
 

        #endregion

}
