/*
 * Declares the message classes for the camp battle mode, each a plain data holder whose properties
 * carry ProtoMember tags from OneBuf. The classes cover city team snapshots, hit and provocation
 * requests with their report replies, the flag switch, national and personal tasks, rankings, full
 * HP, ghosts, and a level and power condition. CityInfoTeamData, CampNewBattleRankData and
 * CampNewBattleGhostData are not sent alone here but appear as list elements inside larger
 * messages. The classes do nothing beyond property access and the IExtensible hook, and instances
 * share no state. The tag number in each ProtoMember, not the property name or declaration order,
 * identifies a field, so changing a tag breaks compatibility with any peer built on the old
 * numbering.
 */
using OneBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace SanGuo.Protocol
{

    /// <summary>
    /// One team entry: owner uid and name, avatarid, campid, camptitle, power, formid, hp, index,
    /// Phantom, teamid and debuff under tags 1 to 11 plus 12. It is the element type of both the
    /// atk and def lists in NGAckCampNewBattleOnePointData, so a change to this class alters both
    /// lists at once.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CityInfoTeamData")]
    public class CityInfoTeamData : IExtensible
    {
        /// <summary>
        /// Backing store for IExtensible; it starts null and only changes through
        /// Extensible.GetExtensionObject, which receives it by ref. Every class in this file
        /// repeats the same field and hook.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Zero is both the declared DefaultValue and the initial value, so a receiver cannot tell
        /// a uid of 0 from a uid that was never set; the same holds for every scalar in this file.
        /// </summary>
        private uint _uid = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        /// <summary>
        /// Starts as a non-null string, so a fresh instance can be read without a null check, but
        /// the setter does not reject null.
        /// </summary>
        private string _name = "";
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private uint _avatarid = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"avatarid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint avatarid
        {
            get { return _avatarid; }
            set { _avatarid = value; }
        }
        /// <summary>
        /// A byte, so only 0 to 255 fit; byte fields here use DataFormat.Default, while the uint
        /// and ushort fields are tagged TWOS.
        /// </summary>
        private byte _campid = default(byte);
        [ProtoMember(4, IsRequired = false, Name = @"campid", DataFormat = DataFormat.Default), DefaultValue((byte)0)]
        public byte campid
        {
            get { return _campid; }
            set { _campid = value; }
        }
        /// <summary>
        /// A ushort, so assigning from an int needs a cast, and an unchecked cast wraps, for
        /// example (ushort)70000 gives 4464.
        /// </summary>
        private ushort _camptitle = default(ushort);
        [ProtoMember(5, IsRequired = false, Name = @"camptitle", DataFormat = DataFormat.TWOS), DefaultValue((ushort)0)]
        public ushort camptitle
        {
            get { return _camptitle; }
            set { _camptitle = value; }
        }
        private uint _power = default(uint);
        [ProtoMember(6, IsRequired = false, Name = @"power", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint power
        {
            get { return _power; }
            set { _power = value; }
        }
        private uint _formid = default(uint);
        [ProtoMember(7, IsRequired = false, Name = @"formid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint formid
        {
            get { return _formid; }
            set { _formid = value; }
        }
        private uint _hp = default(uint);
        [ProtoMember(8, IsRequired = false, Name = @"hp", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint hp
        {
            get { return _hp; }
            set { _hp = value; }
        }
        private uint _index = default(uint);
        [ProtoMember(9, IsRequired = false, Name = @"index", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// Identified on the wire only by tag 10; renaming the property leaves the encoding
        /// unchanged, but changing the tag or the byte type does not.
        /// </summary>
        private byte _Phantom = default(byte);
        [ProtoMember(10, IsRequired = false, Name = @"Phantom", DataFormat = DataFormat.Default), DefaultValue((byte)0)]
        public byte Phantom
        {
            get { return _Phantom; }
            set { _Phantom = value; }
        }
        private uint _teamid = default(uint);
        [ProtoMember(11, IsRequired = false, Name = @"teamid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint teamid
        {
            get { return _teamid; }
            set { _teamid = value; }
        }
        private uint _debuff = default(uint);
        [ProtoMember(12, IsRequired = false, Name = @"debuff", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint debuff
        {
            get { return _debuff; }
            set { _debuff = value; }
        }
        /// <summary>
        /// An explicit interface implementation, so it can only be called through an IExtensible
        /// reference; the private field goes by ref so that the helper can store an extension it
        /// creates back into this instance.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds just cityid under tag 1; sending 0 and omitting the city read the same on arrival.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGReqCampNewBattleOnePointData")]
    public class NGReqCampNewBattleOnePointData : IExtensible
    {
        private IExtension extensionObject;
        private uint _cityid = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"cityid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint cityid
        {
            get { return _cityid; }
            set { _cityid = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries cityid under the same tag 1 as the request with the same name stem, so a reply can
    /// be matched to the city asked about, along with fightcd, the two team lists and two counts.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGAckCampNewBattleOnePointData")]
    public class NGAckCampNewBattleOnePointData : IExtensible
    {
        private IExtension extensionObject;
        private uint _cityid = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"cityid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint cityid
        {
            get { return _cityid; }
            set { _cityid = value; }
        }
        private uint _fightcd = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"fightcd", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint fightcd
        {
            get { return _fightcd; }
            set { _fightcd = value; }
        }
        /// <summary>
        /// Readonly and created with the instance, so atk is never null; callers fill it with Add,
        /// cannot swap in another list, and anything that fills it on read must do so in place.
        /// </summary>
        private readonly List<CityInfoTeamData> _atk = new List<CityInfoTeamData>();
        [ProtoMember(3, Name = @"atk", DataFormat = DataFormat.Default)]
        public List<CityInfoTeamData> atk
        {
            get { return _atk; }
        }

        /// <summary>
        /// Same pattern as atk with the same element type; an empty def list is a valid state.
        /// </summary>
        private readonly List<CityInfoTeamData> _def = new List<CityInfoTeamData>();
        [ProtoMember(4, Name = @"def", DataFormat = DataFormat.Default)]
        public List<CityInfoTeamData> def
        {
            get { return _def; }
        }

        /// <summary>
        /// atkcount and defcount are separate fields; nothing in this class ties them to atk.Count
        /// or def.Count, so for example atk can hold 3 entries while atkcount is 10, and both reach
        /// the receiver as sent.
        /// </summary>
        private uint _atkcount = default(uint);
        [ProtoMember(5, IsRequired = false, Name = @"atkcount", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint atkcount
        {
            get { return _atkcount; }
            set { _atkcount = value; }
        }
        private uint _defcount = default(uint);
        [ProtoMember(6, IsRequired = false, Name = @"defcount", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint defcount
        {
            get { return _defcount; }
            set { _defcount = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #region 点击攻击
    /// <summary>
    /// Names a city by cityid only; the matching reply below does not echo the city back.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGReqCampNewBattleHit")]
    public class NGReqCampNewBattleHit : IExtensible
    {
        private IExtension extensionObject;
        private uint _cityid = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"cityid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint cityid
        {
            get { return _cityid; }
            set { _cityid = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Returns an opaque byte payload plus defcampid; this layer does not interpret the payload.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGAckCampNewBattleHit")]
    public class NGAckCampNewBattleHit : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Null is both the initial and the DefaultValue, so readers must null-check report before
        /// using Length or indexing it.
        /// </summary>
        private byte[] _report = null;
        [ProtoMember(1, IsRequired = false, Name = @"report", DataFormat = DataFormat.Default), DefaultValue(null)]
        public byte[] report
        {
            get { return _report; }
            set { _report = value; }
        }

        /// <summary>
        /// A byte, like the campid fields elsewhere, so only 0 to 255 fit.
        /// </summary>
        private byte _defcampid = default(byte);
        [ProtoMember(2, IsRequired = false, Name = @"defcampid", DataFormat = DataFormat.Default), DefaultValue((byte)0)]
        public byte defcampid
        {
            get { return _defcampid; }
            set { _defcampid = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region 客户端告知服务器改变了旗帜状态
    /// <summary>
    /// A single uint under tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGReqCampNewBattleChangeSign")]
    public class NGReqCampNewBattleChangeSign : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// A uint rather than a bool, so any value can be sent; nothing here limits on to 0 or 1.
        /// </summary>
        private uint _on = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"on", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint on
        {
            get { return _on; }
            set { _on = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region 国家任务
    /// <summary>
    /// A message with no declared fields, so a serialized instance carries at most extension data.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGReqCampNewBattleNationalTask")]
    public class NGReqCampNewBattleNationalTask : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply with two byte status fields, status under tag 1 and rewardStatus under tag 5, plus the
    /// uint values opencd and id and the byte camp.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGAckCampNewBattleNationalTask")]
    public class NGAckCampNewBattleNationalTask : IExtensible
    {
        private IExtension extensionObject;
        private byte _status = default(byte);
        [ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = DataFormat.Default), DefaultValue((byte)0)]
        public byte status
        {
            get { return _status; }
            set { _status = value; }
        }

        private uint _opencd = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"opencd", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint opencd
        {
            get { return _opencd; }
            set { _opencd = value; }
        }
        private byte _camp = default(byte);
        [ProtoMember(3, IsRequired = false, Name = @"camp", DataFormat = DataFormat.Default), DefaultValue((byte)0)]
        public byte camp
        {
            get { return _camp; }
            set { _camp = value; }
        }
        private uint _id = default(uint);
        [ProtoMember(4, IsRequired = false, Name = @"id", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private byte _rewardStatus = default(byte);
        [ProtoMember(5, IsRequired = false, Name = @"rewardStatus", DataFormat = DataFormat.Default), DefaultValue((byte)0)]
        public byte rewardStatus
        {
            get { return _rewardStatus; }
            set { _rewardStatus = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region 放置幻灵
    /// <summary>
    /// Sends formid under tag 1 and cityid under tag 2; tags are numbered per message, so formid
    /// being tag 7 in CityInfoTeamData has no bearing here.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGReqCampNewBattlePutPhantom")]
    public class NGReqCampNewBattlePutPhantom : IExtensible
    {
        private IExtension extensionObject;
        private uint _formid = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"formid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint formid
        {
            get { return _formid; }
            set { _formid = value; }
        }
        private uint _cityid = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"cityid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint cityid
        {
            get { return _cityid; }
            set { _cityid = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region 发起挑衅战役
    /// <summary>
    /// Pairs targetuid with targetteamid, the same two values that CityInfoTeamData carries as uid
    /// and teamid, so a team taken from an atk or def list can be named directly.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGReqCampNewBattleProvocation")]
    public class NGReqCampNewBattleProvocation : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// A byte, so 0 to 255; the code here gives no set of allowed values.
        /// </summary>
        private byte _acktype = default(byte);
        [ProtoMember(1, IsRequired = false, Name = @"acktype", DataFormat = DataFormat.Default), DefaultValue((byte)0)]
        public byte acktype
        {
            get { return _acktype; }
            set { _acktype = value; }
        }
        private uint _ackformid = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"ackformid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint ackformid
        {
            get { return _ackformid; }
            set { _ackformid = value; }
        }
        private uint _targetuid = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"targetuid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint targetuid
        {
            get { return _targetuid; }
            set { _targetuid = value; }
        }
        private uint _targetteamid = default(uint);
        [ProtoMember(4, IsRequired = false, Name = @"targetteamid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint targetteamid
        {
            get { return _targetteamid; }
            set { _targetteamid = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same report shape as NGAckCampNewBattleHit without defcampid; report is null unless set, so
    /// the null check applies here too.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGAckCampNewBattleProvocation")]
    public class NGAckCampNewBattleProvocation : IExtensible
    {
        private IExtension extensionObject;
        private byte[] _report = null;
        [ProtoMember(1, IsRequired = false, Name = @"report", DataFormat = DataFormat.Default), DefaultValue(null)]
        public byte[] report
        {
            get { return _report; }
            set { _report = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region 阵营互动排行
    /// <summary>
    /// One ranking row with id, score and rank; rank is a stored value, not computed from score, so
    /// the list order and the rank numbers can disagree unless the sender keeps them in step.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CampNewBattleRankData")]
    public class CampNewBattleRankData : IExtensible
    {
        private IExtension extensionObject;
        private uint _id = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _score = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"score", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint score
        {
            get { return _score; }
            set { _score = value; }
        }
        private uint _rank = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"rank", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps the ranking rows in one repeated field; an empty list is a valid reply.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGAckCampNewBattleRank")]
    public class NGAckCampNewBattleRank : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Readonly and never null; rows are added in place, and nothing here sorts them or removes
        /// duplicate ids.
        /// </summary>
        private readonly List<CampNewBattleRankData> _list = new List<CampNewBattleRankData>();
        [ProtoMember(1, Name = @"list", DataFormat = DataFormat.Default)]
        public List<CampNewBattleRankData> list
        {
            get { return _list; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion

    #region 领取个人任务
    /// <summary>
    /// Carries taskid and index under tags 1 and 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGAckCampNewBattleSelfTaskGet")]
    public class NGAckCampNewBattleSelfTaskGet : IExtensible
    {
        private IExtension extensionObject;
        private uint _taskid = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"taskid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint taskid
        {
            get { return _taskid; }
            set { _taskid = value; }
        }

        private uint _index = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Per-task state under tags 1 to 5; value1 and value2 are plain uints whose meaning and ranges
    /// this class does not define.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGAckCampNewBattleSelfTaskData")]
    public class NGAckCampNewBattleSelfTaskData : IExtensible
    {
        private IExtension extensionObject;
        private uint _taskid = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"taskid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint taskid
        {
            get { return _taskid; }
            set { _taskid = value; }
        }
        private uint _value1 = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"value1", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint value1
        {
            get { return _value1; }
            set { _value1 = value; }
        }
        private uint _value2 = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"value2", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint value2
        {
            get { return _value2; }
            set { _value2 = value; }
        }

        /// <summary>
        /// A byte status, so 0 to 255, with no values listed in this code.
        /// </summary>
        private byte _status = default(byte);
        [ProtoMember(4, IsRequired = false, Name = @"status", DataFormat = DataFormat.Default), DefaultValue((byte)0)]
        public byte status
        {
            get { return _status; }
            set { _status = value; }
        }
        private uint _index = default(uint);
        [ProtoMember(5, IsRequired = false, Name = @"index", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region 一键回满血量成功
    /// <summary>
    /// Names the formation by formid only; there is no hp value, so a receiver gets nothing here
    /// beyond which formid the message refers to.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGAckCampNewBattleFullHp")]
    public class NGAckCampNewBattleFullHp : IExtensible
    {
        private IExtension extensionObject;
        private uint _formid = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"formid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint formid
        {
            get { return _formid; }
            set { _formid = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region 幻灵
    /// <summary>
    /// Shares teamid, avatarid, power, hp and debuff with CityInfoTeamData and adds cityid, but
    /// under different tags (hp is 4 here and 8 there), so bytes written for one class cannot be
    /// read as the other.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CampNewBattleGhostData")]
    public class CampNewBattleGhostData : IExtensible
    {
        private IExtension extensionObject;
        private uint _teamid = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"teamid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint teamid
        {
            get { return _teamid; }
            set { _teamid = value; }
        }
        private uint _avatarid = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"avatarid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint avatarid
        {
            get { return _avatarid; }
            set { _avatarid = value; }
        }
        private uint _power = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"power", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint power
        {
            get { return _power; }
            set { _power = value; }
        }
        private uint _hp = default(uint);
        [ProtoMember(4, IsRequired = false, Name = @"hp", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint hp
        {
            get { return _hp; }
            set { _hp = value; }
        }
        private uint _debuff = default(uint);
        [ProtoMember(5, IsRequired = false, Name = @"debuff", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint debuff
        {
            get { return _debuff; }
            set { _debuff = value; }
        }
        private uint _cityid = default(uint);
        [ProtoMember(6, IsRequired = false, Name = @"cityid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint cityid
        {
            get { return _cityid; }
            set { _cityid = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A list of ghost entries; each entry carries its own cityid, so one message can mix cities.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGAckCampNewBattleGhostInfo")]
    public class NGAckCampNewBattleGhostInfo : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Readonly and created with the instance, so GhostList is never null and is filled in
        /// place.
        /// </summary>
        private readonly List<CampNewBattleGhostData> _GhostList = new List<CampNewBattleGhostData>();
        [ProtoMember(1, Name = @"GhostList", DataFormat = DataFormat.Default)]
        public List<CampNewBattleGhostData> GhostList
        {
            get { return _GhostList; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Names the ghost to remove by teamid under tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGReqCampNewBattleDeleteGhost")]
    public class NGReqCampNewBattleDeleteGhost : IExtensible
    {
        private IExtension extensionObject;
        private uint _teamid = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"teamid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint teamid
        {
            get { return _teamid; }
            set { _teamid = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Echoes teamid under the same tag 1 as the request, so a reply can be matched to its request
    /// by that value.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGAckCampNewBattleDeleteGhost")]
    public class NGAckCampNewBattleDeleteGhost : IExtensible
    {
        private IExtension extensionObject;
        private uint _teamid = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"teamid", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint teamid
        {
            get { return _teamid; }
            set { _teamid = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    /// <summary>
    /// Holds lmin, lmax and battle_power, all defaulting to 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NGTCondition")]
    public class NGTCondition : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Nothing here enforces lmin &lt;= lmax; for example lmin 50 with lmax 10 serializes as
        /// sent, so whatever range check reads these values has to handle an inverted pair.
        /// </summary>
        private uint _lmin = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"lmin", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint lmin
        {
            get { return _lmin; }
            set { _lmin = value; }
        }
        private uint _lmax = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"lmax", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint lmax
        {
            get { return _lmax; }
            set { _lmax = value; }
        }

        private uint _battle_power = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"battle_power", DataFormat = DataFormat.TWOS), DefaultValue((uint)0)]
        public uint battle_power
        {
            get { return _battle_power; }
            set { _battle_power = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
