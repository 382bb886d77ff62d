/*
 * Describes one guide step as a protobuf-net message with five required fields and a repeated int
 * list. The nested EnumKeys declares 40 named keys with consecutive values from 101101 to 101140,
 * and each key carries a ProtoEnum name equal to its C# name. No property of the class is typed as
 * EnumKeys: Key is stored as plain text. Reading a message constructs the object first and then
 * sets only the tags that are present. Any tag that is absent leaves its field at the C# default
 * of 0, null or an empty list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SanGuo.DB
{
    /// <summary>
    /// GuideSteps.csv
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "GuideStep")]
    public class GuideStep : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// 步骤key
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = "EnumKeys")]
        public enum EnumKeys
        {
            /// <summary>
            /// 武将技能升级1
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_SKILL_1", Value = 101101)]
            GUIDESTEP_SKILL_1 = 101101, //GUIDESTEP_SKILL_1
            /// <summary>
            /// 武将技能升级2
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_SKILL_2", Value = 101102)]
            GUIDESTEP_SKILL_2 = 101102, //GUIDESTEP_SKILL_2
            /// <summary>
            /// PVE1
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_PVE_1", Value = 101103)]
            GUIDESTEP_PVE_1 = 101103, //GUIDESTEP_PVE_1
            /// <summary>
            /// PVE2
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_PVE_2", Value = 101104)]
            GUIDESTEP_PVE_2 = 101104, //GUIDESTEP_PVE_2
            /// <summary>
            /// 招募武将
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_RECRUIT", Value = 101105)]
            GUIDESTEP_RECRUIT = 101105, //GUIDESTEP_RECRUIT
            /// <summary>
            /// 武将上阵
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_EMBATTLE", Value = 101106)]
            GUIDESTEP_EMBATTLE = 101106, //GUIDESTEP_EMBATTLE
            /// <summary>
            /// 武将改名
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_RENAME", Value = 101107)]
            GUIDESTEP_RENAME = 101107, //GUIDESTEP_RENAME
            /// <summary>
            /// 重铸装备
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_EQUIP_LEVEL", Value = 101108)]
            GUIDESTEP_EQUIP_LEVEL = 101108, //GUIDESTEP_EQUIP_LEVEL
            /// <summary>
            /// 武将升级
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_HERO_LEVEL", Value = 101109)]
            GUIDESTEP_HERO_LEVEL = 101109, //GUIDESTEP_HERO_LEVEL
            /// <summary>
            /// 武将再次上阵
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_EMBATTLE_2", Value = 101110)]
            GUIDESTEP_EMBATTLE_2 = 101110, //GUIDESTEP_EMBATTLE_2

            /// <summary>
            /// 坐骑1
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_MOUNT1", Value = 101111)]
            GUIDESTEP_MOUNT1 = 101111, //GUIDESTEP_MOUNT1
            /// <summary>
            /// 武将技能升级01
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_SKILL_01", Value = 101112)]
            GUIDESTEP_SKILL_01 = 101112, //GUIDESTEP_SKILL_01
            /// <summary>
            /// 武将技能升级02
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_SKILL_02", Value = 101113)]
            GUIDESTEP_SKILL_02 = 101113, //GUIDESTEP_SKILL_02
            /// <summary>
            /// 武将技能升级03
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_SKILL_03", Value = 101114)]
            GUIDESTEP_SKILL_03 = 101114, //GUIDESTEP_SKILL_03

            /// <summary>
            /// 武将升星
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_HERO_LEVEL_STAR", Value = 101115)]
            GUIDESTEP_HERO_LEVEL_STAR = 101115, //GUIDESTEP_HERO_LEVEL_STAR

            /// <summary>
            /// 装备强化
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_EQUIP_AD", Value = 101116)]
            GUIDESTEP_EQUIP_AD = 101116, //GUIDESTEP_EQUIP_AD

            /// <summary>
            /// 坐骑2
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_MOUNT3", Value = 101117)]
            GUIDESTEP_MOUNT3 = 101117, //GUIDESTEP_MOUNT3

            /// <summary>
            /// 竞技场PVP
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_ARENA", Value = 101118)]
            GUIDESTEP_ARENA = 101118, //GUIDESTEP_ARENA

            /// <summary>
            /// 武将任务
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_HERO_GIFT", Value = 101119)]
            GUIDESTEP_HERO_GIFT = 101119, //GUIDESTEP_HERO_GIFT

            /// <summary>
            /// 突破武将上限
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_HERO_BREAK", Value = 101120)]
            GUIDESTEP_HERO_BREAK = 101120, //GUIDESTEP_HERO_BREAK

            /// <summary>
            /// 日常任务
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_DAY_TASK1", Value = 101121)]
            GUIDESTEP_DAY_TASK1 = 101121, //GUIDESTEP_DAY_TASK1

            /// <summary>
            /// 兑换
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_RECYCLING", Value = 101122)]
            GUIDESTEP_RECYCLING = 101122, //GUIDESTEP_RECYCLING

            /// <summary>
            /// 日常任务2
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_DAY_TASK2", Value = 101123)]
            GUIDESTEP_DAY_TASK2 = 101123, //GUIDESTEP_DAY_TASK2
            /// <summary>
            /// 行军
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_ARMY", Value = 101124)]
            GUIDESTEP_ARMY = 101124, //GUIDESTEP_ARMY
            /// <summary>
            /// 困难PVE
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_HARD_PVE", Value = 101125)]
            GUIDESTEP_HARD_PVE = 101125, //GUIDESTEP_HARD_PVE
            /// <summary>
            /// 征群盟
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_CAMP", Value = 101126)]
            GUIDESTEP_CAMP = 101126, //GUIDESTEP_CAMP
            /// <summary>
            /// 神器系统
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_SHENQI", Value = 101127)]
            GUIDESTEP_SHENQI = 101127, //GUIDESTEP_SHENQI
            /// <summary>
            /// 镶嵌装备
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_EQUIP_INLAY", Value = 101128)]
            GUIDESTEP_EQUIP_INLAY = 101128, //GUIDESTEP_EQUIP_INLAY

            /// <summary>
            /// 新手季入口、矿场和奖励领取
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_CAMP_MINE", Value = 101129)]
            GUIDESTEP_CAMP_MINE = 101129, //GUIDESTEP_CAMP_MINE
            /// <summary>
            /// 活动关
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_AM_PVE", Value = 101130)]
            GUIDESTEP_AM_PVE = 101130, //GUIDESTEP_AM_PVE
            /// <summary>
            /// 活动关重置
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_AC_PVE", Value = 101131)]
            GUIDESTEP_AC_PVE = 101131, //GUIDESTEP_AC_PVE
            /// <summary>
            /// 名将试炼
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_HERO_TRIAL", Value = 101132)]
            GUIDESTEP_HERO_TRIAL = 101132, //GUIDESTEP_HERO_TRIAL
            /// <summary>
            /// 主将争霸
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_STAR_FIGHT", Value = 101133)]
            GUIDESTEP_STAR_FIGHT = 101133, //GUIDESTEP_STAR_FIGHT

            /// <summary>
            /// 强化转移
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_EQUIP_QUENCH", Value = 101134)]
            GUIDESTEP_EQUIP_QUENCH = 101134, //GUIDESTEP_EQUIP_QUENCH
            /// <summary>
            /// 全名战
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_TOPBATTLE", Value = 101135)]
            GUIDESTEP_TOPBATTLE = 101135, //GUIDESTEP_TOPBATTLE
            /// <summary>
            /// 神器获取
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_ARTIFACT_GET", Value = 101136)]
            GUIDESTEP_ARTIFACT_GET = 101136, //GUIDESTEP_ARTIFACT_GET
            /// <summary>
            /// 神器装备
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_ARTIFACT_WEAR", Value = 101137)]
            GUIDESTEP_ARTIFACT_WEAR = 101137, //GUIDESTEP_ARTIFACT_WEAR
            /// <summary>
            /// 神器升级
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_ARTIFACT_LEVEL", Value = 101138)]
            GUIDESTEP_ARTIFACT_LEVEL = 101138, //GUIDESTEP_ARTIFACT_LEVEL
            /// <summary>
            /// 天赋获取
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_TALENT_GET", Value = 101139)]
            GUIDESTEP_TALENT_GET = 101139,  //GUIDESTEP_TALENT_GET
            /// <summary>
            /// 天赋升级
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "GUIDESTEP_TALENT", Value = 101140)]
            GUIDESTEP_TALENT = 101140,  //GUIDESTEP_TALENT
        }

        /// <summary>
        /// Stays 0 when a message lacks tag 1, because the constructor never assigns it and
        /// protobuf-net touches only the tags it reads.
        /// </summary>
        private int _ID;
        /// <summary>
        /// The varint key byte for tag 1 is 08. An ID of 101101 needs three varint bytes, so the
        /// field writes 08 ED 95 06. Because IsRequired is set, the field is written even when the
        /// ID is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// A freshly constructed GuideStep has Key null until it is assigned or filled during
        /// deserialization.
        /// </summary>
        private string _Key;
        /// <summary>
        /// Tag 2 is length-delimited UTF-8 text with key byte 0x12, so a Key of "AB" writes 12 02
        /// 41 42. The serializer neither converts this text to EnumKeys nor checks it against the
        /// enum's names.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        /// <summary>
        /// Readonly and created with the object, so the reference never changes. Callers who want
        /// to empty it must call Clear rather than reassign, and any reference they hold keeps
        /// seeing updates.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _SubStep = new System.Collections.Generic.List<int>();
        /// <summary>
        /// Not required and not packed, so each element becomes its own tag 3 record with key 0x18.
        /// SubStep {1, 2} writes 18 01 18 02, element order is preserved, and an empty list adds
        /// zero bytes. Merging into an instance that already has entries appends after them instead
        /// of replacing them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = "SubStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> SubStep
        {
            // Only a getter is exposed; protobuf-net reaches the list through it and adds items in
            // place.
            get { return _SubStep; }
        }
        private int _Force;
        /// <summary>
        /// Tag 4 is a varint with key byte 0x20. Because it is required, a Force of 0 still writes
        /// 20 00, so readers can tell a written zero from a missing field only by inspecting the
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "Force", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Force
        {
            get { return _Force; }
            set { _Force = value; }
        }
        private int _OpenLV;
        /// <summary>
        /// Tag 5 is a varint with key byte 0x28, so OpenLV = 10 writes 28 0A. Nothing in this class
        /// restricts the range; negatives are accepted and encode to ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "OpenLV", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OpenLV
        {
            get { return _OpenLV; }
            set { _OpenLV = value; }
        }
        private string _Des;
        /// <summary>
        /// Tag 6 is length-delimited text with key byte 0x32, laid out like Key: the key byte, then
        /// the UTF-8 byte length as a varint, then the bytes themselves.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }
        /// <summary>
        /// Null until protobuf-net first needs it. It then keeps the fields whose tags are not
        /// declared here, such as a tag 7 from another schema, so they are written back out when
        /// the object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through IExtensible.
        /// Extensible.GetExtensionObject creates the storage on demand when createIfMissing is true
        /// and can return null when it is false and nothing is stored.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
