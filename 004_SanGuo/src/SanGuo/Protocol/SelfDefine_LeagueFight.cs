/*
 * Defines the league-fight message contracts for users and strong points inside a city, written
 * for OneBuf through the tag numbers on ProtoMemberAttribute. NGReqUserList asks for one page of
 * users at a city and strong point, and NGAckUserList answers with paging bounds and STLFUserInfo
 * rows. NGReqInnerCityInfo asks for a city's inner fight state, and NGAckInnerCityInfo returns it
 * with STLeagueRank rows from the city-siege contracts and STStrongPointInfo rows. None of the
 * classes holds logic: scalars start at zero or an empty string to match DefaultValue, and lists
 * are created once and never reassigned.
 */
using OneBuf;
using System;
using System.Collections.Generic;

namespace SanGuo.Protocol
{
    //角色数据
    [OneBuf.ProtoContractAttribute(Name = @"STLFUserInfo")]
    [global::System.Serializable]
    public class STLFUserInfo : OneBuf.IExtensible
    {
        /// <summary>
        /// One user row in NGAckUserList.wUserList. A new instance holds 0 in every field until it
        /// is set or read from a message.
        /// </summary>
        public STLFUserInfo() { }

        /// <summary>
        /// A uint, with 0 as its default, so a row that never had an id set reads as id 0.
        /// </summary>
        private uint _dwUserId = default(uint);

        [OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"dwUserId", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwUserId
        {
            get { return _dwUserId; }
            set { _dwUserId = value; }
        }

        private uint _dwCopyId = default(uint);

        [OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"dwCopyId", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwCopyId
        {
            get { return _dwCopyId; }
            set { _dwCopyId = value; }
        }

        /// <summary>
        /// Current HP and dwMaxHp are independent fields. Nothing here keeps the current value at
        /// or below the maximum.
        /// </summary>
        private uint _dwCurrentHp = default(uint);

        [OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"dwCurrentHp", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwCurrentHp
        {
            get { return _dwCurrentHp; }
            set { _dwCurrentHp = value; }
        }

        private uint _dwMaxHp = default(uint);

        [OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"dwMaxHp", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwMaxHp
        {
            get { return _dwMaxHp; }
            set { _dwMaxHp = value; }
        }

        /// <summary>
        /// Stored as a uint, so it cannot hold a negative value.
        /// </summary>
        private uint _dwPower = default(uint);

        [OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"dwPower", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwPower
        {
            get { return _dwPower; }
            set { _dwPower = value; }
        }

        /// <summary>
        /// The Name argument repeats the property's spelling. Keep the two spellings identical when
        /// editing.
        /// </summary>
        private uint _dwVoctoryNum = default(uint);

        [OneBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"dwVoctoryNum", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwVoctoryNum
        {
            get { return _dwVoctoryNum; }
            set { _dwVoctoryNum = value; }
        }

        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //请求角色列表
    [OneBuf.ProtoContractAttribute(Name = @"NGReqUserList")]
    [global::System.Serializable]
    public class NGReqUserList : OneBuf.IExtensible
    {
        /// <summary>
        /// Request for one page of users. Both ids are bytes, so the city and the strong point each
        /// range from 0 to 255.
        /// </summary>
        public NGReqUserList() { }

        private byte _byCityId = default(byte);

        [OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"byCityId", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byCityId
        {
            get { return _byCityId; }
            set { _byCityId = value; }
        }

        /// <summary>
        /// The strong point is called byStrongPoint here but byPointID in STStrongPointInfo. Both
        /// are bytes at tag 1 or 2 of their own class.
        /// </summary>
        private byte _byStrongPoint = default(byte);

        [OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"byStrongPoint", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byStrongPoint
        {
            get { return _byStrongPoint; }
            set { _byStrongPoint = value; }
        }

        /// <summary>
        /// A byte, so at most 256 page numbers can be asked for. Whether the first page is 0 or 1
        /// is not set here.
        /// </summary>
        private byte _byPage = default(byte);

        [OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"byPage", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byPage
        {
            get { return _byPage; }
            set { _byPage = value; }
        }

        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //请求响应角色列表
    [OneBuf.ProtoContractAttribute(Name = @"NGAckUserList")]
    [global::System.Serializable]
    public class NGAckUserList : OneBuf.IExtensible
    {
        /// <summary>
        /// Reply for one page. It echoes city and strong point at tags 1 and 2 as the request did,
        /// but puts byPage at tag 6 where the request used tag 3. Tags are numbered per class, so
        /// this mismatch is allowed.
        /// </summary>
        public NGAckUserList() { }

        private byte _byCityId = default(byte);

        [OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"byCityId", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byCityId
        {
            get { return _byCityId; }
            set { _byCityId = value; }
        }

        private byte _byStrongPoint = default(byte);

        [OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"byStrongPoint", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byStrongPoint
        {
            get { return _byStrongPoint; }
            set { _byStrongPoint = value; }
        }

        /// <summary>
        /// Another raw byte, like byCityStep in the city-siege replies.
        /// </summary>
        private byte _byStep = default(byte);

        [OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"byStep", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byStep
        {
            get { return _byStep; }
            set { _byStep = value; }
        }

        private byte _byAttackOrDefend = default(byte);

        [OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"byAttackOrDefend", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byAttackOrDefend
        {
            get { return _byAttackOrDefend; }
            set { _byAttackOrDefend = value; }
        }

        /// <summary>
        /// The upper bound for byPage, so a client can page from the current byPage up to this
        /// value. As a byte it also caps at 255.
        /// </summary>
        private byte _byMaxPage = default(byte);

        [OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"byMaxPage", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byMaxPage
        {
            get { return _byMaxPage; }
            set { _byMaxPage = value; }
        }

        private byte _byPage = default(byte);

        [OneBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"byPage", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byPage
        {
            get { return _byPage; }
            set { _byPage = value; }
        }

        /// <summary>
        /// A byte flag with a 0 default. Nothing here limits it to 0 and 1.
        /// </summary>
        private byte _byCanStand = default(byte);

        [OneBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"byCanStand", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byCanStand
        {
            get { return _byCanStand; }
            set { _byCanStand = value; }
        }

        /// <summary>
        /// A uint amount. Keep the spelling as it is, because the Name argument repeats it.
        /// </summary>
        private uint _dwCopyNeedMoeny = default(uint);

        [OneBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"dwCopyNeedMoeny", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwCopyNeedMoeny
        {
            get { return _dwCopyNeedMoeny; }
            set { _dwCopyNeedMoeny = value; }
        }

        /// <summary>
        /// Readonly and created with the instance, so an empty reply still yields a non-null list.
        /// Rows are added to it, because the property has no setter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<STLFUserInfo> _wUserList = new global::System.Collections.Generic.List<STLFUserInfo>();

        [OneBuf.ProtoMemberAttribute(9, Name = @"wUserList", DataFormat = OneBuf.DataFormat.Default)]
        public List<STLFUserInfo> wUserList
        {
            get { return _wUserList; }
        }

        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //据点信息
    [OneBuf.ProtoContractAttribute(Name = @"STStrongPointInfo")]
    [global::System.Serializable]
    public class STStrongPointInfo : OneBuf.IExtensible
    {
        /// <summary>
        /// One strong point in NGAckInnerCityInfo.wStrongPoint, giving its id, defender count,
        /// defending league id and league name.
        /// </summary>
        public STStrongPointInfo() { }

        private byte _byPointID = default(byte);

        [OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"byPointID", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byPointID
        {
            get { return _byPointID; }
            set { _byPointID = value; }
        }

        private uint _dwDefendNum = default(uint);

        [OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"dwDefendNum", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwDefendNum
        {
            get { return _dwDefendNum; }
            set { _dwDefendNum = value; }
        }

        /// <summary>
        /// Has the same name and type as STCityInfo.dwDefendLegueId, but this class shares no code
        /// with that one, so each field is filled on its own.
        /// </summary>
        private uint _dwDefendLegueId = default(uint);

        [OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"dwDefendLegueId", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwDefendLegueId
        {
            get { return _dwDefendLegueId; }
            set { _dwDefendLegueId = value; }
        }

        /// <summary>
        /// Starts as an empty string, not null, matching its DefaultValue attribute.
        /// </summary>
        private string _wLeague = "";

        [OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"wLeague", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string wLeague
        {
            get { return _wLeague; }
            set { _wLeague = value; }
        }

        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //请求内城战信息
    [OneBuf.ProtoContractAttribute(Name = @"NGReqInnerCityInfo")]
    [global::System.Serializable]
    public class NGReqInnerCityInfo : OneBuf.IExtensible
    {
        /// <summary>
        /// Has the same single byCityId field and tag as NGReqCityInfo. The separate contract Name
        /// keeps the two as distinct message types even though their fields match.
        /// </summary>
        public NGReqInnerCityInfo() { } 

        private byte _byCityId = default(byte);

        [OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"byCityId", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byCityId
        {
            get { return _byCityId; }
            set { _byCityId = value; }
        }

        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //请求响应内城战信息
    [OneBuf.ProtoContractAttribute(Name = @"NGAckInnerCityInfo")]
    [global::System.Serializable]
    public class NGAckInnerCityInfo : OneBuf.IExtensible
    {
        /// <summary>
        /// Reply for the inner city. It holds scalar state at tags 1 to 9, then two lists: league
        /// ranks at tag 10 and strong points at tag 11.
        /// </summary>
        public NGAckInnerCityInfo() { }

        private byte _byCityId = default(byte);

        [OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"byCityId", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byCityId
        {
            get { return _byCityId; }
            set { _byCityId = value; }
        }

        /// <summary>
        /// A raw byte state with a 0 default, and no enum behind it.
        /// </summary>
        private byte _bySelfState = default(byte);

        [OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"bySelfState", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte bySelfState
        {
            get { return _bySelfState; }
            set { _bySelfState = value; }
        }

        private byte _byCityStep = default(byte);

        [OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"byCityStep", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byCityStep
        {
            get { return _byCityStep; }
            set { _byCityStep = value; }
        }

        private uint _dwLeagueRank = default(uint);

        [OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"dwLeagueRank", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwLeagueRank
        {
            get { return _dwLeagueRank; }
            set { _dwLeagueRank = value; }
        }

        private uint _dwUserRank = default(uint);

        [OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"dwUserRank", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwUserRank
        {
            get { return _dwUserRank; }
            set { _dwUserRank = value; }
        }

        /// <summary>
        /// There are two countdowns here: dwCountDown at tag 6 and dwInnerStartCountDown at tag 7.
        /// Both are uint with a 0 default.
        /// </summary>
        private uint _dwCountDown = default(uint);

        [OneBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"dwCountDown", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwCountDown
        {
            get { return _dwCountDown; }
            set { _dwCountDown = value; }
        }

        private uint _dwInnerStartCountDown = default(uint);

        [OneBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"dwInnerStartCountDown", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwInnerStartCountDown
        {
            get { return _dwInnerStartCountDown; }
            set { _dwInnerStartCountDown = value; }
        }

        /// <summary>
        /// The HP fields take tags 8 and 9 here, not the 13 and 14 that NGAckCityInfo uses. Copying
        /// values between the two classes must go by name, not by tag.
        /// </summary>
        private uint _dwCurrentHp = default(uint);

[OneBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"dwCurrentHp", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwCurrentHp
        {
            get { return _dwCurrentHp; }
            set { _dwCurrentHp = value; }
        }

        private uint _dwHpMax = default(uint);

[OneBuf.ProtoMemberAttribute(9, IsRequired = false, Name = @"dwHpMax", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwHpMax
        {
            get { return _dwHpMax; }
            set { _dwHpMax = value; }
        }

        /// <summary>
        /// Holds the same STLeagueRank rows as NGAckCityInfo.wRank, so each rank stays within a
        /// ushort even though dwLeagueRank above is a uint.
        /// </summary>
        private readonly global::System.Collections.Generic.List<STLeagueRank> _wRank = new global::System.Collections.Generic.List<STLeagueRank>();

        [OneBuf.ProtoMemberAttribute(10, Name = @"wRank", DataFormat = OneBuf.DataFormat.Default)]
        public List<STLeagueRank> wRank
        {
            get { return _wRank; }
        }

        /// <summary>
        /// Readonly and never null, like the rank list above it. Strong points are added to it
        /// rather than assigned.
        /// </summary>
        private readonly global::System.Collections.Generic.List<STStrongPointInfo> _wStrongPoint = new global::System.Collections.Generic.List<STStrongPointInfo>();

[OneBuf.ProtoMemberAttribute(11, Name = @"wStrongPoint", DataFormat = OneBuf.DataFormat.Default)]
        public List<STStrongPointInfo> wStrongPoint
        {
            get { return _wStrongPoint; }
        }

        /// <summary>
        /// Null until GetExtensionObject is called with createIfMissing set to true, after which
        /// the helper keeps the created object here.
        /// </summary>
        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
