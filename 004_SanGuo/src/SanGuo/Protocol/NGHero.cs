/*
 * Defines plain data classes for hero cards and hero-related requests, acknowledgements and
 * notices, each marked for the OneBuf serializer with a contract name and numbered members. Each
 * class keeps private fields that start at their type's default value. It exposes them through
 * properties tagged with a member number and a data format, and implements
 * IExtensible.GetExtensionObject by handing its own extensionObject field to OneBuf.Extensible by
 * reference. THeroCard nests the others: its equips list holds EquipKV pairs, each EquipKV points
 * at an Equipment, and each Equipment holds Quenches entries and stone ids. NGAckHeroList and
 * NGNtyAddHero carry THeroCard lists, while the other classes hold only a few scalar ids,
 * positions or levels. No class has logic beyond storage, so no call order is required.
 */
namespace SanGuo.Protocol {
    using OneBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Holds one hero's state as seventeen numbered members. Members 1 to 15 are scalars that read
    /// 0 or false until set, and 16 and 17 are lists created empty with each instance. The contract
    /// name in the attribute is a separate string from the class name, so renaming the class leaves
    /// the contract name unchanged. The same holds for every class below.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"THeroCard")]
    public class THeroCard : global::OneBuf.IExtensible {
        /// <summary>
        /// Starts null, and only the explicit GetExtensionObject at the end of the class reads or
        /// writes it. Passing it by ref there lets OneBuf.Extensible assign a new object straight
        /// into this field instead of into a copy.
        /// </summary>
        private global::OneBuf.IExtension extensionObject;
        /// <summary>
        /// The only ulong id on the card; tid beside it is a uint. Narrowing uuid to uint needs an
        /// explicit cast that keeps only the low 32 bits, so 4294967297 would become 1 and could
        /// match a different card.
        /// </summary>
        private ulong _uuid = default(ulong);
        /// <summary>
        /// The DefaultValueAttribute value and the field initializer are both default(ulong), which
        /// is 0, so a fresh card already holds its declared default. Keep the two in step if either
        /// changes, because they are written separately on every scalar member in this file.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uuid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ulong uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }
        /// <summary>
        /// Member 2, a uint, so it has the same width as the ids in NGNtyDelHero.heroIdList and
        /// Equipment.tid. Member numbers run 1 to 17 on this class without gaps or repeats, and a
        /// new member needs a number not already taken here.
        /// </summary>
        private uint _tid = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"tid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint tid
        {
            get { return _tid; }
            set { _tid = value; }
        }
        /// <summary>
        /// A running uint value on the card. NGAckHeroLevelUp.exp has the same uint width, so
        /// copying from that message needs no cast.
        /// </summary>
        private uint _exp = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"exp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private uint _gift_id = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"gift_id", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint gift_id
        {
            get { return _gift_id; }
            set { _gift_id = value; }
        }
        /// <summary>
        /// A uint count held on the card itself. It is separate from the Quenches lists inside each
        /// Equipment, and nothing in this class keeps the two in step.
        /// </summary>
        private uint _quenchCount = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"quenchCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint quenchCount
        {
            get { return _quenchCount; }
            set { _quenchCount = value; }
        }
        /// <summary>
        /// A byte, so it can only hold 0 to 255, while NGAckHeroLevelUp.level and Equipment.level
        /// are uint. Copying a uint in needs an explicit cast that, in an unchecked context, keeps
        /// only the low 8 bits: 300 becomes 44.
        /// </summary>
        private byte _level = default(byte);
        /// <summary>
        /// Byte and bool members on this card use DataFormat.Default, while the uint and ulong
        /// members use TwosComplement. A type change on a member must update its format argument as
        /// well.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"level", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Also a byte with a range of 0 to 255. NGAckHeroBreakUp.grade is a uint, so a value of
        /// 256 from that message would become 0 after an unchecked cast into this field.
        /// </summary>
        private byte _grade = default(byte);
        [global::System.ComponentModel.DefaultValueAttribute(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"grade", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte grade
        {
            get { return _grade; }
            set { _grade = value; }
        }
        /// <summary>
        /// A byte like level and grade. NGAckHeroStarUp.star is a uint, so an explicit cast is
        /// needed when copying that value into the card.
        /// </summary>
        private byte _star = default(byte);
        [global::System.ComponentModel.DefaultValueAttribute(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"star", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte star
        {
            get { return _star; }
            set { _star = value; }
        }
        /// <summary>
        /// A byte position, while the camp messages carry positions as ushort and EquipKV.pos is a
        /// uint. An unchecked cast from ushort 256 to this field yields 0, which is also the
        /// default that an unset card reads as.
        /// </summary>
        private byte _pos = default(byte);
        [global::System.ComponentModel.DefaultValueAttribute(default(byte))]
        [global::OneBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"pos", DataFormat = global::OneBuf.DataFormat.Default)]
        public byte pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        /// <summary>
        /// Defaults to false. With only this field, the class cannot tell an unset flag from one
        /// set to false. It also does not stop more than one card in a list from having this flag
        /// set.
        /// </summary>
        private bool _is_leader = default(bool);
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        [global::OneBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"is_leader", DataFormat = global::OneBuf.DataFormat.Default)]
        public bool is_leader
        {
            get { return _is_leader; }
            set { _is_leader = value; }
        }
        /// <summary>
        /// Reads false until assigned, the same as is_leader. A card built without setting it
        /// cannot be told apart from one that was explicitly set to false.
        /// </summary>
        private bool _state = default(bool);
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        [global::OneBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"state", DataFormat = global::OneBuf.DataFormat.Default)]
        public bool state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// A uint id that reads 0 until assigned. Like every scalar here, a stored 0 and a value
        /// that was never set look the same to this class.
        /// </summary>
        private uint _dwFashionId = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"dwFashionId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwFashionId
        {
            get { return _dwFashionId; }
            set { _dwFashionId = value; }
        }
        /// <summary>
        /// Stored separately from talentExp, and nothing in this class derives one from the other
        /// or checks a range. Any level-up arithmetic has to happen in the code that fills these
        /// fields.
        /// </summary>
        private uint _talentLv = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"talentLv", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint talentLv
        {
            get { return _talentLv; }
            set { _talentLv = value; }
        }
        private uint _talentExp = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"talentExp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint talentExp
        {
            get { return _talentExp; }
            set { _talentExp = value; }
        }
        /// <summary>
        /// The last scalar member, number 15, a uint that reads 0 until assigned.
        /// </summary>
        private uint _awakeLv = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"awakeLv", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint awakeLv
        {
            get { return _awakeLv; }
            set { _awakeLv = value; }
        }
        /// <summary>
        /// A readonly field with a getter-only property, so the list reference is fixed for the
        /// card's lifetime and never null from this class's own code. Callers fill or empty it with
        /// Add, Clear and similar calls rather than by assigning a new list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IDCCampRes> _umapSkillLevel = new global::System.Collections.Generic.List<IDCCampRes>();
        /// <summary>
        /// Unlike the scalar members, the list members carry neither IsRequired nor a
        /// DefaultValueAttribute. Their empty state comes only from the field initializer above.
        /// </summary>
        [global::OneBuf.ProtoMemberAttribute(16, Name=@"umapSkillLevel", DataFormat = global::OneBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IDCCampRes> umapSkillLevel
        {
            get { return _umapSkillLevel; }
        }
        
        /// <summary>
        /// Each entry pairs a uint pos with an Equipment that may be null. The list does not reject
        /// two entries with the same pos, so code that looks entries up by pos must decide whether
        /// the first or the last match wins. Entries keep the order in which they were added.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EquipKV> _equips = new global::System.Collections.Generic.List<EquipKV>();
        [global::OneBuf.ProtoMemberAttribute(17, Name=@"equips", DataFormat = global::OneBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EquipKV> equips
        {
            get { return _equips; }
        }
        
        /// <summary>
        /// An explicit interface implementation, so it can only be called through an IExtensible
        /// reference, not on a THeroCard variable directly. It forwards createIfMissing unchanged
        /// and returns whatever OneBuf.Extensible.GetExtensionObject returns for this card's field.
        /// </summary>
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// A pair of uints kept in Equipment.quenches. percent is a plain uint with no range check
    /// here, so values above 100 are stored as given.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"Quenches")]
    public class Quenches : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        private uint _propID = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"propID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint propID
        {
            get { return _propID; }
            set { _propID = value; }
        }
        private uint _percent = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"percent", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint percent
        {
            get { return _percent; }
            set { _percent = value; }
        }
        /// <summary>
        /// Has the same shape as the other GetExtensionObject implementations in this file. Each
        /// one hands its own class's extensionObject field by ref, so extension data is never
        /// shared between instances.
        /// </summary>
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Reached from THeroCard only through EquipKV.equipment. It holds its own uint tid and level,
    /// which are independent of the card's tid and byte level, plus two lists that start empty and
    /// cannot be replaced.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"Equipment")]
    public class Equipment : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        private uint _tid = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"tid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint tid
        {
            get { return _tid; }
            set { _tid = value; }
        }
        /// <summary>
        /// A uint, unlike THeroCard.level, which is a byte. So an equipment level above 255 fits
        /// here even though it would not fit on the card.
        /// </summary>
        private uint _level = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"level", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Holds zero or more Quenches entries in insertion order. Nothing here prevents two
        /// entries with the same propID, so code that sums or looks up by propID must handle
        /// duplicates.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Quenches> _quenches = new global::System.Collections.Generic.List<Quenches>();
        [global::OneBuf.ProtoMemberAttribute(3, Name=@"quenches", DataFormat = global::OneBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Quenches> quenches
        {
            get { return _quenches; }
        }
        
        /// <summary>
        /// A list of uints tagged TwosComplement like the scalar uint members, unlike the message
        /// lists, which use Default. Changing the element type must keep the format argument
        /// matching.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _stones = new global::System.Collections.Generic.List<uint>();
        [global::OneBuf.ProtoMemberAttribute(4, Name=@"stones", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> stones
        {
            get { return _stones; }
        }
        
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Links a slot number to one Equipment inside THeroCard.equips. pos is a uint here, wider than
    /// THeroCard's own byte pos.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"EquipKV")]
    public class EquipKV : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        private uint _pos = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"pos", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        /// <summary>
        /// Starts null because default(Equipment) is null, and the DefaultValueAttribute declares
        /// that same null. Code reading an entry must check for null before it touches level,
        /// quenches or stones.
        /// </summary>
        private Equipment _equipment = default(Equipment);
        [global::System.ComponentModel.DefaultValueAttribute(default(Equipment))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"equipment", DataFormat = global::OneBuf.DataFormat.Default)]
        public Equipment equipment
        {
            get { return _equipment; }
            set { _equipment = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Carries a ulong uid with a uint level and exp. The uid has the same width as THeroCard.uuid,
    /// so the two can be compared directly, but level must be cast down to a byte to store on the
    /// card.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckHeroLevelUp")]
    public class NGAckHeroLevelUp : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        private ulong _uid = default(ulong);
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ulong uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private uint _level = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"level", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        private uint _exp = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"exp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Carries only a ulong uid and a ushort max_lv. max_lv ranges from 0 to 65535, wider than the
    /// byte level on THeroCard, and it reads 0 until set.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqHeroLevelUp")]
    public class NGReqHeroLevelUp : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        private ulong _uid = default(ulong);
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ulong uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private ushort _max_lv = default(ushort);
        [global::System.ComponentModel.DefaultValueAttribute(default(ushort))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"max_lv", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ushort max_lv
        {
            get { return _max_lv; }
            set { _max_lv = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Pairs a ulong uid with a uint grade. The grade is wider than THeroCard.grade, so values from
    /// 0 to 255 are the only ones that fit on the card unchanged.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckHeroBreakUp")]
    public class NGAckHeroBreakUp : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        private ulong _uid = default(ulong);
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ulong uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private uint _grade = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"grade", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint grade
        {
            get { return _grade; }
            set { _grade = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Holds only a uid, the same layout as NGReqHeroStarUp. Only the contract name tells the two
    /// classes apart once serialized, so the Name strings must stay distinct.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqHeroBreakUp")]
    public class NGReqHeroBreakUp : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        private ulong _uid = default(ulong);
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ulong uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Has one member like NGReqHeroBreakUp. Its uid defaults to 0 when not set.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqHeroStarUp")]
    public class NGReqHeroStarUp : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        private ulong _uid = default(ulong);
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ulong uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Returns a uid with a uint star. As with grade and level, the card's star field is a byte, so
    /// copying this value in needs an explicit cast.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckHeroStarUp")]
    public class NGAckHeroStarUp : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        private ulong _uid = default(ulong);
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ulong uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private uint _star = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"star", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint star
        {
            get { return _star; }
            set { _star = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Holds two id and position pairs: fid with fpos as members 1 and 2, and tid with tpos as
    /// members 3 and 4. This tid is a ulong, unlike THeroCard.tid, which is a uint, so the shared
    /// name does not mean a shared type.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckEnterCamp")]
    public class NGAckEnterCamp : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        private ulong _fid = default(ulong);
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"fid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ulong fid
        {
            get { return _fid; }
            set { _fid = value; }
        }
        /// <summary>
        /// A ushort position that reads 0 until set. It is wider than THeroCard.pos, so storing it
        /// on a card needs a narrowing cast: 256 becomes 0.
        /// </summary>
        private ushort _fpos = default(ushort);
        [global::System.ComponentModel.DefaultValueAttribute(default(ushort))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"fpos", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ushort fpos
        {
            get { return _fpos; }
            set { _fpos = value; }
        }
        private ulong _tid = default(ulong);
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"tid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ulong tid
        {
            get { return _tid; }
            set { _tid = value; }
        }
        private ushort _tpos = default(ushort);
        [global::System.ComponentModel.DefaultValueAttribute(default(ushort))]
        [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"tpos", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ushort tpos
        {
            get { return _tpos; }
            set { _tpos = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Carries only the first id and position pair of NGAckEnterCamp, with the same member numbers
    /// 1 and 2 and the same types.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckLeveCamp")]
    public class NGAckLeveCamp : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        private ulong _fid = default(ulong);
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"fid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ulong fid
        {
            get { return _fid; }
            set { _fid = value; }
        }
        private ushort _fpos = default(ushort);
        [global::System.ComponentModel.DefaultValueAttribute(default(ushort))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"fpos", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ushort fpos
        {
            get { return _fpos; }
            set { _fpos = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Six independent ulong slots numbered 1 to 6. Each slot reads 0 until assigned, and the class
    /// itself cannot tell an empty slot from an explicit 0. Adding a seventh slot needs a new
    /// field, a new property and member number 7.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqSaveCamp")]
    public class NGReqSaveCamp : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        private ulong _id1 = default(ulong);
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id1", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ulong id1
        {
            get { return _id1; }
            set { _id1 = value; }
        }
        private ulong _id2 = default(ulong);
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"id2", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ulong id2
        {
            get { return _id2; }
            set { _id2 = value; }
        }
        private ulong _id3 = default(ulong);
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"id3", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ulong id3
        {
            get { return _id3; }
            set { _id3 = value; }
        }
        private ulong _id4 = default(ulong);
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"id4", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ulong id4
        {
            get { return _id4; }
            set { _id4 = value; }
        }
        private ulong _id5 = default(ulong);
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"id5", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ulong id5
        {
            get { return _id5; }
            set { _id5 = value; }
        }
        private ulong _id6 = default(ulong);
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::OneBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"id6", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ulong id6
        {
            get { return _id6; }
            set { _id6 = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Wraps a single list of THeroCard entries that starts empty and has no setter. An empty list
    /// and a list that was never filled look the same to a reader.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckHeroList")]
    public class NGAckHeroList : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        
        private readonly global::System.Collections.Generic.List<THeroCard> _heroList = new global::System.Collections.Generic.List<THeroCard>();
        [global::OneBuf.ProtoMemberAttribute(1, Name=@"heroList", DataFormat = global::OneBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<THeroCard> heroList
        {
            get { return _heroList; }
        }
        
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Pairs a ulong hid with a ushort pos. hid has the same width as THeroCard.uuid, and pos has
    /// the same width as the camp acknowledgement positions.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqHeroEnterCamp")]
    public class NGReqHeroEnterCamp : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        private ulong _hid = default(ulong);
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"hid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ulong hid
        {
            get { return _hid; }
            set { _hid = value; }
        }
        private ushort _pos = default(ushort);
        [global::System.ComponentModel.DefaultValueAttribute(default(ushort))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"pos", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ushort pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Holds only a ushort position as member 1, with no hero id, unlike NGReqHeroEnterCamp.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqHeroLeveCamp")]
    public class NGReqHeroLeveCamp : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        private ushort _pos = default(ushort);
        [global::System.ComponentModel.DefaultValueAttribute(default(ushort))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"pos", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public ushort pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Has the same shape as NGAckHeroList, with one list of THeroCard entries at member 1. Only
    /// the contract name tells the two apart once serialized.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGNtyAddHero")]
    public class NGNtyAddHero : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        
        private readonly global::System.Collections.Generic.List<THeroCard> _heroList = new global::System.Collections.Generic.List<THeroCard>();
        [global::OneBuf.ProtoMemberAttribute(1, Name=@"heroList", DataFormat = global::OneBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<THeroCard> heroList
        {
            get { return _heroList; }
        }
        
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Carries uint ids rather than whole cards. Their width matches THeroCard.tid, not the ulong
    /// uuid, so a ulong id needs an explicit cast to go in, which keeps only its low 32 bits.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGNtyDelHero")]
    public class NGNtyDelHero : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        
        private readonly global::System.Collections.Generic.List<uint> _heroIdList = new global::System.Collections.Generic.List<uint>();
        [global::OneBuf.ProtoMemberAttribute(1, Name=@"heroIdList", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> heroIdList
        {
            get { return _heroIdList; }
        }
        
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Holds three uints at members 1 to 3 with the same names, types and numbers as
    /// NGAckFightSoulLevelUp. Any change to one class's layout should be mirrored in the other so
    /// copies between them stay direct.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqFightSoulLevelUp")]
    public class NGReqFightSoulLevelUp : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        /// <summary>
        /// dwHeroId is a uint, narrower than the ulong uid used by the level-up, break-up and
        /// star-up messages above.
        /// </summary>
        private uint _dwHeroId = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"dwHeroId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwHeroId
        {
            get { return _dwHeroId; }
            set { _dwHeroId = value; }
        }
        private uint _dwSkillId = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"dwSkillId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwSkillId
        {
            get { return _dwSkillId; }
            set { _dwSkillId = value; }
        }
        private uint _dwCurrentLevel = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"dwCurrentLevel", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwCurrentLevel
        {
            get { return _dwCurrentLevel; }
            set { _dwCurrentLevel = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Has the same three members as NGReqFightSoulLevelUp. dwCurrentLevel here is a plain uint
    /// with no link to any THeroCard field in this class.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGAckFightSoulLevelUp")]
    public class NGAckFightSoulLevelUp : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        private uint _dwHeroId = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"dwHeroId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwHeroId
        {
            get { return _dwHeroId; }
            set { _dwHeroId = value; }
        }
        private uint _dwSkillId = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"dwSkillId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwSkillId
        {
            get { return _dwSkillId; }
            set { _dwSkillId = value; }
        }
        private uint _dwCurrentLevel = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"dwCurrentLevel", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwCurrentLevel
        {
            get { return _dwCurrentLevel; }
            set { _dwCurrentLevel = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Pairs a uint hero id with a uint key, both 0 until set. The member name dwPaimaryKey is also
    /// the Name string in its attribute, so renaming the property alone leaves that serialized name
    /// as it is.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name=@"NGReqBuyHeroFashion")]
    public class NGReqBuyHeroFashion : global::OneBuf.IExtensible {
        private global::OneBuf.IExtension extensionObject;
        private uint _dwHeroId = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"dwHeroId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwHeroId
        {
            get { return _dwHeroId; }
            set { _dwHeroId = value; }
        }
        /// <summary>
        /// Member 2 of this class, stored and returned unchanged; nothing here checks it against
        /// THeroCard.dwFashionId.
        /// </summary>
        private uint _dwPaimaryKey = default(uint);
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"dwPaimaryKey", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
        public uint dwPaimaryKey
        {
            get { return _dwPaimaryKey; }
            set { _dwPaimaryKey = value; }
        }
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
