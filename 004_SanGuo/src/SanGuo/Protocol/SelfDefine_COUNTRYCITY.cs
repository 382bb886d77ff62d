/*
 * Defines the city-siege message contracts, each a plain class whose ProtoMemberAttribute tag
 * numbers decide how OneBuf writes and reads it. STCityInfo describes one city and travels as the
 * repeated wCity list inside NGAckSelfInfo. NGReqCityInfo carries only a city id, and
 * NGAckCityInfo answers for that city, with a ranking list made of STLeagueRank rows. None of the
 * classes holds logic or shared state. Every scalar starts at its type default or an empty string,
 * matching its DefaultValue attribute, and every list is created once and exposed only through a
 * getter.
 */
using OneBuf;
using System;
using System.Collections.Generic;
///<summary>
///攻城掠地数据
///</summary>
namespace SanGuo.Protocol
{
    //某一个城池的战斗力信息
    [OneBuf.ProtoContractAttribute(Name = @"STCityInfo")]
    [global::System.Serializable]
    public class STCityInfo : OneBuf.IExtensible
    {
        /// <summary>
        /// One city's entry in NGAckSelfInfo.wCity. The parameterless constructor does nothing, so
        /// a new instance holds exactly the declared defaults: every number 0 and wLeagueName an
        /// empty string.
        /// </summary>
        public STCityInfo() { }

        /// <summary>
        /// A byte, so city ids can only run from 0 to 255. Every other message in this namespace
        /// also types the city id as a byte, so widening it here alone would leave them out of
        /// step.
        /// </summary>
        private byte _byCityId = default(byte);

        /// <summary>
        /// 城池的id
        /// </summary>
        [OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"byCityId", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byCityId
        {
            get { return _byCityId; }
            set { _byCityId = value; }
        }

        /// <summary>
        /// Kept as a raw byte with no enum behind it. Any value from 0 to 255 passes through
        /// unchanged, so the meaning of each side value lives in the code that reads it.
        /// </summary>
        private byte _byCityStep = default(byte);

        /// <summary>
        /// 他应该属于的阵营（进攻方或者防守方）
        /// </summary>
        [OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"byCityStep", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byCityStep
        {
            get { return _byCityStep; }
            set { _byCityStep = value; }
        }

        /// <summary>
        /// A uint, unlike the byte fields above it, and it uses the TwosComplement data format that
        /// this class gives every uint field.
        /// </summary>
        private uint _dwUserNum = default(uint);

        /// <summary>
        /// 占领城池的人数
        /// </summary>
        [OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"dwUserNum", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwUserNum
        {
            get { return _dwUserNum; }
            set { _dwUserNum = value; }
        }

        /// <summary>
        /// Holds 0 when unset, which is also its DefaultValue. A city with no defending league
        /// cannot be told apart from a league whose id is 0.
        /// </summary>
        private uint _dwDefendLegueId = default(uint);

        /// <summary>
        /// 防守军团的id
        /// </summary>
        [OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"dwDefendLegueId", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwDefendLegueId
        {
            get { return _dwDefendLegueId; }
            set { _dwDefendLegueId = value; }
        }

        /// <summary>
        /// A flag stored as a byte rather than a bool. Nothing here limits it to 0 and 1.
        /// </summary>
        private byte _byHasDefendAward = default(byte);

        /// <summary>
        /// 是否领取了防御奖励
        /// </summary>
        [OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"byHasDefendAward", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byHasDefendAward
        {
            get { return _byHasDefendAward; }
            set { _byHasDefendAward = value; }
        }

        /// <summary>
        /// Another byte flag, with the same 0 default as the other flags.
        /// </summary>
        private byte _byInnerCity = default(byte);

        /// <summary>
        /// 城池是否是内城池子
        /// </summary>
        [OneBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"byInnerCity", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byInnerCity
        {
            get { return _byInnerCity; }
            set { _byInnerCity = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so readers of a fresh instance can use it
        /// without a null check. The setter still accepts null.
        /// </summary>
        private string _wLeagueName = "";
        /// <summary>
        /// 军团名字
        /// </summary>
        [OneBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"wLeagueName", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string wLeagueName
        {
            get { return _wLeagueName; }
            set { _wLeagueName = value; }
        }

        /// <summary>
        /// Nothing ties this value to dwGateCurrenHp. A current value above the maximum is stored
        /// as given.
        /// </summary>
        private uint _dwGateMaxHp = default(uint);

        /// <summary>
        /// 大门的最大生命
        /// </summary>
        [OneBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"dwGateMaxHp", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwGateMaxHp
        {
            get { return _dwGateMaxHp; }
            set { _dwGateMaxHp = value; }
        }

        /// <summary>
        /// The summary's -1 cannot be held by a uint. If a -1 is cast into this field it reads as
        /// 4294967295, which is uint.MaxValue, so that value is the one to compare against.
        /// </summary>
        private uint _dwGateCurrenHp = default(uint);

        /// <summary>
        /// 大门的当前生命(=-1表示没有大门据点)
        /// </summary>
        [OneBuf.ProtoMemberAttribute(9, IsRequired = false, Name = @"dwGateCurrenHp", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwGateCurrenHp
        {
            get { return _dwGateCurrenHp; }
            set { _dwGateCurrenHp = value; }
        }

        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing set to true.
        /// </summary>
        private OneBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface member, so it is reachable only through an IExtensible reference. It
        /// passes the field by ref, which lets the OneBuf helper store a newly created extension
        /// back into this instance.
        /// </summary>
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //打开神壕战界面
    [OneBuf.ProtoContractAttribute(Name = @"NGAckSelfInfo")]
    [global::System.Serializable]
    public class NGAckSelfInfo : OneBuf.IExtensible
    {
        /// <summary>
        /// Reply for the self-info screen. The tags do not follow declaration order: byStrongPoint
        /// is tag 2 and dwCountDown is tag 3. Moving declarations around is harmless, but changing
        /// a tag number breaks agreement with the other side.
        /// </summary>
        public NGAckSelfInfo() { }

        private byte _byCityId = default(byte);

        [OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"byCityId", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byCityId
        {
            get { return _byCityId; }
            set { _byCityId = value; }
        }

        private uint _dwCountDown = default(uint);

        [OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"dwCountDown", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwCountDown
        {
            get { return _dwCountDown; }
            set { _dwCountDown = value; }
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
        /// A second countdown that sits beside dwCountDown at its own tag 4. No units are declared
        /// for either one.
        /// </summary>
        private uint _dwUserCountDown = default(uint);

        [OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"dwUserCountDown", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwUserCountDown
        {
            get { return _dwUserCountDown; }
            set { _dwUserCountDown = value; }
        }

        /// <summary>
        /// Readonly and created with the instance, so the list is never null. Because the property
        /// has no setter, entries are added to this list rather than replaced by assigning a new
        /// one.
        /// </summary>
        private readonly global::System.Collections.Generic.List<STCityInfo> _wCity = new global::System.Collections.Generic.List<STCityInfo>();

        /// <summary>
        /// Unlike the scalars, this member has no IsRequired or DefaultValue. An empty list is its
        /// starting state.
        /// </summary>
        [OneBuf.ProtoMemberAttribute(5, Name = @"wCity", DataFormat = OneBuf.DataFormat.Default)]
        public List<STCityInfo> wCity
        {
            get { return _wCity; }
        }

        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One row of a league ranking. It is the element type of NGAckCityInfo.wRank and is reused by
    /// NGAckInnerCityInfo.wRank, so changing a tag here changes both messages.
    /// </summary>
    [OneBuf.ProtoContractAttribute(Name = @"STLeagueRank")]
    [global::System.Serializable]
    public class STLeagueRank : OneBuf.IExtensible
    {
        public STLeagueRank() { }

        /// <summary>
        /// A ushort, holding 0 to 65535. NGAckCityInfo.dwLeagueRank is a uint, so a rank above
        /// 65535 fits there but cannot be stored in this row.
        /// </summary>
        private ushort _wRank = default(ushort);

        [OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"wRank", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ushort))]
        public ushort wRank
        {
            get { return _wRank; }
            set { _wRank = value; }
        }

        /// <summary>
        /// Starts as an empty string, not null, matching its DefaultValue attribute.
        /// </summary>
        private string _wLeagueName = "";
        [OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"wLeagueName", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string wLeagueName
        {
            get { return _wLeagueName; }
            set { _wLeagueName = value; }
        }

        /// <summary>
        /// A uint score, so it cannot go negative. Subtracting past 0 in unchecked code wraps
        /// around to a value near 4294967295.
        /// </summary>
        private uint _dwScore = default(uint);

        [OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"dwScore", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwScore
        {
            get { return _dwScore; }
            set { _dwScore = value; }
        }

        private uint _dwLeagueId = default(uint);

        [OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"dwLeagueId", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwLeagueId
        {
            get { return _dwLeagueId; }
            set { _dwLeagueId = value; }
        }

        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //请求城战信息
    [OneBuf.ProtoContractAttribute(Name = @"NGReqCityInfo")]
    [global::System.Serializable]
    public class NGReqCityInfo : OneBuf.IExtensible
    {
        /// <summary>
        /// Request with a single field. A request for city 0 and one that never set an id both
        /// leave byCityId at 0, so the receiver cannot tell them apart.
        /// </summary>
        public NGReqCityInfo() { }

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

    //请求响应城战信息
    [OneBuf.ProtoContractAttribute(Name = @"NGAckCityInfo")]
    [global::System.Serializable]
    public class NGAckCityInfo : OneBuf.IExtensible
    {
        /// <summary>
        /// Reply for one city. It repeats byCityId at tag 1, as the request did, then carries
        /// ranks, countdowns, gate and own HP and side counts, and ends with the ranking rows at
        /// tag 15.
        /// </summary>
        public NGAckCityInfo() { }

        private byte _byCityId = default(byte);

        [OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"byCityId", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byCityId
        {
            get { return _byCityId; }
            set { _byCityId = value; }
        }

        private byte _byCityStep = default(byte);

        [OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"byCityStep", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byCityStep
        {
            get { return _byCityStep; }
            set { _byCityStep = value; }
        }

        /// <summary>
        /// A raw byte side marker, with the same 0 default and 0 to 255 range as byCityStep.
        /// </summary>
        private byte _byAttackOrDefend = default(byte);

        [OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"byAttackOrDefend", DataFormat = OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte))]
        public byte byAttackOrDefend
        {
            get { return _byAttackOrDefend; }
            set { _byAttackOrDefend = value; }
        }

        /// <summary>
        /// A uint here, while each row in wRank holds its rank as a ushort.
        /// </summary>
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

        private uint _dwCountDown = default(uint);

        [OneBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"dwCountDown", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwCountDown
        {
            get { return _dwCountDown; }
            set { _dwCountDown = value; }
        }

        /// <summary>
        /// An id stored at tag 7. Its 0 default is also what an unset value reads as.
        /// </summary>
        private uint _dwGateMonsterId = default(uint);

        [OneBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"dwGateMonsterId", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwGateMonsterId
        {
            get { return _dwGateMonsterId; }
            set { _dwGateMonsterId = value; }
        }

        /// <summary>
        /// Gate HP and its maximum sit at tags 8 and 9. dwCurrentHp and dwHpMax at tags 13 and 14
        /// are a separate pair.
        /// </summary>
        private uint _dwGateHp = default(uint);

        [OneBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"dwGateHp", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwGateHp
        {
            get { return _dwGateHp; }
            set { _dwGateHp = value; }
        }

        private uint _dwGateHpMax = default(uint);

        [OneBuf.ProtoMemberAttribute(9, IsRequired = false, Name = @"dwGateHpMax", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwGateHpMax
        {
            get { return _dwGateHpMax; }
            set { _dwGateHpMax = value; }
        }

        /// <summary>
        /// A separate countdown from dwCountDown at tag 6. Both are uint with a 0 default.
        /// </summary>
        private uint _dwNextAttackCountDown = default(uint);

        [OneBuf.ProtoMemberAttribute(10, IsRequired = false, Name = @"dwNextAttackCountDown", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwNextAttackCountDown
        {
            get { return _dwNextAttackCountDown; }
            set { _dwNextAttackCountDown = value; }
        }

        /// <summary>
        /// The attacker count and the defender count below are independent uint fields. Nothing
        /// here keeps them in relation to each other.
        /// </summary>
        private uint _dwAttackNum = default(uint);

        [OneBuf.ProtoMemberAttribute(11, IsRequired = false, Name = @"dwAttackNum", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwAttackNum
        {
            get { return _dwAttackNum; }
            set { _dwAttackNum = value; }
        }

        private uint _dwDefendNum = default(uint);

        [OneBuf.ProtoMemberAttribute(12, IsRequired = false, Name = @"dwDefendNum", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwDefendNum
        {
            get { return _dwDefendNum; }
            set { _dwDefendNum = value; }
        }

        /// <summary>
        /// This pair is separate from the gate HP pair above. Nothing checks that the current value
        /// stays at or below dwHpMax.
        /// </summary>
        private uint _dwCurrentHp = default(uint);

[OneBuf.ProtoMemberAttribute(13, IsRequired = false, Name = @"dwCurrentHp", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwCurrentHp
        {
            get { return _dwCurrentHp; }
            set { _dwCurrentHp = value; }
        }

        private uint _dwHpMax = default(uint);

        [OneBuf.ProtoMemberAttribute(14, IsRequired = false, Name = @"dwHpMax", DataFormat = OneBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwHpMax
        {
            get { return _dwHpMax; }
            set { _dwHpMax = value; }
        }

        /// <summary>
        /// Readonly and created with the instance, so it is never null. New STLeagueRank rows are
        /// added to it, because the property offers no setter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<STLeagueRank> _wRank = new global::System.Collections.Generic.List<STLeagueRank>();

        [OneBuf.ProtoMemberAttribute(15, Name = @"wRank", DataFormat = OneBuf.DataFormat.Default)]
        public List<STLeagueRank> wRank
        {
            get { return _wRank; }
        }

        /// <summary>
        /// Null until an extension is requested with createIfMissing set to true, as in the other
        /// contracts.
        /// </summary>
        private OneBuf.IExtension extensionObject;
        OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
} 
