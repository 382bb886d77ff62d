/*
 * Defines plain data messages for league lobby info, member and apply lists, league logs, online
 * counts and member operations, each marked with OneBuf contract and member attributes. Every
 * class follows one pattern. Scalar fields start at zero or an empty string. Repeated fields are
 * get-only lists created with the object. Nested messages start as null. An extension slot sits
 * behind an explicit IExtensible implementation. The classes hold no logic beyond get and set, so
 * their behaviour rests on the attribute data: each member's field number, data format and
 * declared default. Several messages nest others: NGAckLeagueLobbyInfoOther holds
 * NGAckBattleLeagueLobbyInfo items, NGAckLeagueLobbyInfo holds TTempRights items, and
 * NGNtyOnlinStatus holds MemberCount items.
 */
using System;
using System.Collections.Generic;
using OneBuf;


namespace SanGuo.Protocol 
{
   
	#region Requests

    /// <summary>
    /// Carries only a list of league ids under field number 1, so a freshly built instance with
    /// nothing added is a message with an empty list.
    /// </summary>
    [global::OneBuf.ProtoContractAttribute(Name="NGReqLeagueLobbyInfoOther")]
	[Serializable]
    public class NGReqLeagueLobbyInfoOther : global::OneBuf.IExtensible
    {
		
		/// <summary>
		/// The list is readonly and built with the object, so dwLeagueId is never null; because the
		/// property has no setter, callers fill it with Add or AddRange instead of assigning a new
		/// list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<uint> _dwLeagueId = new global::System.Collections.Generic.List<uint>();
		[global::OneBuf.ProtoMemberAttribute(1, Name="dwLeagueId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<uint> dwLeagueId
		{
			get { return _dwLeagueId; }
		}

        /// <summary>
        /// Holds this instance's extension object; it starts null and is only touched through the
        /// explicit GetExtensionObject below.
        /// </summary>
        private global::OneBuf.IExtension extensionObject;
		
		/// <summary>
		/// Being an explicit interface implementation, this is reachable only through an
		/// IExtensible reference; the field is passed by ref so the shared helper can store an
		/// object it creates into this instance, with createIfMissing deciding whether it may
		/// create one.
		/// </summary>
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	/// <summary>
	/// Its list element type is NGAckBattleLeagueLobbyInfo, not NGAckLeagueLobbyInfo, and the two
	/// disagree from field number 10 on, so items here must be filled and read with the battle
	/// layout.
	/// </summary>
	[global::OneBuf.ProtoContractAttribute(Name="NGAckLeagueLobbyInfoOther")]
	[Serializable]
    public class NGAckLeagueLobbyInfoOther : global::OneBuf.IExtensible
    {
		
		/// <summary>
		/// Readonly and created with the object, so LeagueInfoList is never null and stays the same
		/// list instance for the object's whole life; items are added, not assigned.
		/// </summary>
		private readonly global::System.Collections.Generic.List<NGAckBattleLeagueLobbyInfo> _LeagueInfoList = new global::System.Collections.Generic.List<NGAckBattleLeagueLobbyInfo>();
		[global::OneBuf.ProtoMemberAttribute(1, Name="LeagueInfoList", DataFormat = global::OneBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<NGAckBattleLeagueLobbyInfo> LeagueInfoList
		{
			get { return _LeagueInfoList; }
		}

        private global::OneBuf.IExtension extensionObject;
		
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has 20 members numbered 1 to 20 without gaps. Numbers 1 to 9 line up with
    /// NGAckBattleLeagueLobbyInfo, but from 10 they diverge: here leaderName is 10 and ctime 11,
    /// while the battle form puts tleader_id at 10 and ctime at 13. Code that copies between the
    /// two must therefore go property by property, not by field number.
    /// </summary>
    [global::OneBuf.ProtoContractAttribute(Name="NGAckLeagueLobbyInfo")]
	[Serializable]
    public class NGAckLeagueLobbyInfo : global::OneBuf.IExtensible
    {
		
		/// <summary>
		/// Each unsigned field starts at MinValue, which is 0, matching the
		/// DefaultValue(default(uint)) on its property; if either side changes, change the other to
		/// keep the declared default true for a new object.
		/// </summary>
		private uint _id = uint.MinValue;
		private uint _rank = uint.MinValue;
		private uint _level = uint.MinValue;
		private uint _exp = uint.MinValue;
		private uint _autoAgree = uint.MinValue;
		/// <summary>
		/// memberCount and maxCount are ushort, so they top out at 65535; assigning a uint needs an
		/// explicit cast, which in an unchecked context silently drops the high bits, e.g. 65536
		/// becomes 0.
		/// </summary>
		private ushort _memberCount = ushort.MinValue;
		private ushort _maxCount = ushort.MinValue;
		private uint _money = uint.MinValue;
		private uint _leaderID = uint.MinValue;
        /// <summary>
        /// Strings start as "" to match DefaultValue(""), so a new object never returns null from
        /// leaderName; the setter assigns without checking, though, so null can still be stored.
        /// </summary>
        private string _leaderName = "";
		private uint _ctime = uint.MinValue;
		private uint _gongExp = uint.MinValue;
		private uint _oposition = uint.MinValue;
        private string _name = "";
		private string _broad = "";
		/// <summary>
		/// Nested messages start as null, and condition stays null when it is absent on the wire, so
		/// check it before dereferencing it. A null leagueFlag is sent as an empty one.
		/// </summary>
		private NGTCondition _condition = null;
		private NGTLeagueFlagInfo _leagueFlag = null;
		private uint _leaderoffline_time = uint.MinValue;
		private uint _rights = uint.MinValue;
		/// <summary>
		/// Each TTempRights pairs a tuid with a rights value; the list is readonly and never null,
		/// and an empty list is the starting state.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TTempRights> _tleaders = new global::System.Collections.Generic.List<TTempRights>();


		/// <summary>
		/// The first ProtoMemberAttribute argument is the field number. Numbers must stay unique
		/// within a class, and changing one changes which incoming value lands in this property,
		/// whatever the C# name is.
		/// </summary>
		[global::OneBuf.ProtoMemberAttribute(1, IsRequired = false ,Name="id", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(2, IsRequired = false ,Name="rank", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(3, IsRequired = false ,Name="level", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(4, IsRequired = false ,Name="exp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(5, IsRequired = false ,Name="autoAgree", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint autoAgree
		{
			get { return _autoAgree; }
			set { _autoAgree = value; }
		}

		/// <summary>
		/// memberCount is ushort but still uses the TwosComplement format that the uint fields use,
		/// so only its range differs from them.
		/// </summary>
		[global::OneBuf.ProtoMemberAttribute(6, IsRequired = false ,Name="memberCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ushort))]
		public ushort memberCount
		{
			get { return _memberCount; }
			set { _memberCount = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(7, IsRequired = false ,Name="maxCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ushort))]
		public ushort maxCount
		{
			get { return _maxCount; }
			set { _maxCount = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(8, IsRequired = false ,Name="money", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint money
		{
			get { return _money; }
			set { _money = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(9, IsRequired = false ,Name="leaderID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint leaderID
		{
			get { return _leaderID; }
			set { _leaderID = value; }
		}

        /// <summary>
        /// leaderName is field 10 here but field 11 in NGAckBattleLeagueLobbyInfo; a value written
        /// under one layout and read under the other would land in a different property.
        /// </summary>
        [global::OneBuf.ProtoMemberAttribute(10, IsRequired = false, Name = "leaderName", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string leaderName
		{
			get { return _leaderName; }
			set { _leaderName = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(11, IsRequired = false ,Name="ctime", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ctime
		{
			get { return _ctime; }
			set { _ctime = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(12, IsRequired = false ,Name="gongExp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gongExp
		{
			get { return _gongExp; }
			set { _gongExp = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(13, IsRequired = false ,Name="oposition", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint oposition
		{
			get { return _oposition; }
			set { _oposition = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(14, IsRequired = false ,Name="name", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
        public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(15, IsRequired = false ,Name="broad", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string broad
		{
			get { return _broad; }
			set { _broad = value; }
		}

		/// <summary>
		/// DefaultValue(null) matches the null initializer, so a new object reports no condition
		/// until one is assigned.
		/// </summary>
		[global::OneBuf.ProtoMemberAttribute(16, IsRequired = false ,Name="condition", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public NGTCondition condition
		{
			get { return _condition; }
			set { _condition = value; }
		}

		/// <summary>
		/// Shares number 17 with nothing else in this class. Like condition, it starts null and is
		/// a nested message type.
		/// </summary>
		[global::OneBuf.ProtoMemberAttribute(17, IsRequired = false ,Name="leagueFlag", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public NGTLeagueFlagInfo leagueFlag
		{
			get { return _leagueFlag; }
			set { _leagueFlag = value; }
		}

		/// <summary>
		/// Field 18 has no counterpart in NGAckBattleLeagueLobbyInfo, as is also true of rights and
		/// tleaders.
		/// </summary>
		[global::OneBuf.ProtoMemberAttribute(18, IsRequired = false ,Name="leaderoffline_time", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint leaderoffline_time
		{
			get { return _leaderoffline_time; }
			set { _leaderoffline_time = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(19, IsRequired = false ,Name="rights", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint rights
		{
			get { return _rights; }
			set { _rights = value; }
		}

		/// <summary>
		/// Unlike the scalar members, this has no IsRequired or DefaultValue argument and no
		/// setter. As a list it carries any number of entries under number 20, including none.
		/// </summary>
		[global::OneBuf.ProtoMemberAttribute(20, Name="tleaders", DataFormat = global::OneBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TTempRights> tleaders
		{
			get { return _tleaders; }
		}

        private global::OneBuf.IExtension extensionObject;
		
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has 19 members numbered 1 to 19. Compared with NGAckLeagueLobbyInfo it drops
    /// leaderoffline_time, rights and tleaders, and inserts tleader_id at 10 and tleaderName at 12.
    /// That shifts ctime through leagueFlag up by two: for example name is 14 there and 16 here.
    /// </summary>
    [global::OneBuf.ProtoContractAttribute(Name="NGAckBattleLeagueLobbyInfo")]
	[Serializable]
    public class NGAckBattleLeagueLobbyInfo : global::OneBuf.IExtensible
    {
		
		private uint _id = uint.MinValue;
		private uint _rank = uint.MinValue;
		private uint _level = uint.MinValue;
		private uint _exp = uint.MinValue;
		private uint _autoAgree = uint.MinValue;
		private ushort _memberCount = ushort.MinValue;
		private ushort _maxCount = ushort.MinValue;
		private uint _money = uint.MinValue;
		private uint _leaderID = uint.MinValue;
		/// <summary>
		/// Inserted at number 10, which pushes leaderName to 11; its default of 0 matches the
		/// uint.MinValue initializer.
		/// </summary>
		private uint _tleader_id = uint.MinValue;
		private string _leaderName = "";
		/// <summary>
		/// Starts as "" like the other strings, so tleaderName is empty rather than null until set.
		/// </summary>
		private string _tleaderName = "";
		private uint _ctime = uint.MinValue;
		private uint _gongExp = uint.MinValue;
		private uint _oposition = uint.MinValue;
		private string _name = "";
		private string _broad = "";
		/// <summary>
		/// condition and leagueFlag start null here too, so a new instance, or one never given
		/// them, needs a null check before either is dereferenced.
		/// </summary>
		private NGTCondition _condition = null;
		private NGTLeagueFlagInfo _leagueFlag = null;

		[global::OneBuf.ProtoMemberAttribute(1, IsRequired = false ,Name="id", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(2, IsRequired = false ,Name="rank", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(3, IsRequired = false ,Name="level", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(4, IsRequired = false ,Name="exp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(5, IsRequired = false ,Name="autoAgree", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint autoAgree
		{
			get { return _autoAgree; }
			set { _autoAgree = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(6, IsRequired = false ,Name="memberCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ushort))]
		public ushort memberCount
		{
			get { return _memberCount; }
			set { _memberCount = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(7, IsRequired = false ,Name="maxCount", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ushort))]
		public ushort maxCount
		{
			get { return _maxCount; }
			set { _maxCount = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(8, IsRequired = false ,Name="money", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint money
		{
			get { return _money; }
			set { _money = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(9, IsRequired = false ,Name="leaderID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint leaderID
		{
			get { return _leaderID; }
			set { _leaderID = value; }
		}

		/// <summary>
		/// tleader_id takes number 10, the slot leaderName uses in NGAckLeagueLobbyInfo.
		/// </summary>
		[global::OneBuf.ProtoMemberAttribute(10, IsRequired = false ,Name="tleader_id", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint tleader_id
		{
			get { return _tleader_id; }
			set { _tleader_id = value; }
		}

        [global::OneBuf.ProtoMemberAttribute(11, IsRequired = false, Name = "leaderName", DataFormat = global::OneBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string leaderName
		{
			get { return _leaderName; }
			set { _leaderName = value; }
		}

		/// <summary>
		/// tleaderName is a string at 12, where NGAckLeagueLobbyInfo has the uint gongExp; the two
		/// layouts also disagree on the wire type at this number.
		/// </summary>
		[global::OneBuf.ProtoMemberAttribute(12, IsRequired = false ,Name="tleaderName", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tleaderName
		{
			get { return _tleaderName; }
			set { _tleaderName = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(13, IsRequired = false ,Name="ctime", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ctime
		{
			get { return _ctime; }
			set { _ctime = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(14, IsRequired = false ,Name="gongExp", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gongExp
		{
			get { return _gongExp; }
			set { _gongExp = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(15, IsRequired = false ,Name="oposition", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint oposition
		{
			get { return _oposition; }
			set { _oposition = value; }
		}

		/// <summary>
		/// name is field 16 here against 14 in NGAckLeagueLobbyInfo, showing the shift of two that
		/// runs from ctime to the end.
		/// </summary>
		[global::OneBuf.ProtoMemberAttribute(16, IsRequired = false ,Name="name", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
        public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(17, IsRequired = false ,Name="broad", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string broad
		{
			get { return _broad; }
			set { _broad = value; }
		}

		/// <summary>
		/// condition is 18 here and 16 in NGAckLeagueLobbyInfo; both start null with
		/// DefaultValue(null).
		/// </summary>
		[global::OneBuf.ProtoMemberAttribute(18, IsRequired = false ,Name="condition", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public NGTCondition condition
		{
			get { return _condition; }
			set { _condition = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(19, IsRequired = false ,Name="leagueFlag", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public NGTLeagueFlagInfo leagueFlag
		{
			get { return _leagueFlag; }
			set { _leagueFlag = value; }
		}

        private global::OneBuf.IExtension extensionObject;
		
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	/// <summary>
	/// A two-value element type used by NGAckLeagueLobbyInfo.tleaders: tuid at 1 and rights at 2,
	/// both uint starting at 0.
	/// </summary>
	[global::OneBuf.ProtoContractAttribute(Name="TTempRights")]
	[Serializable]
    public class TTempRights : global::OneBuf.IExtensible
    {
		
		private uint _tuid = uint.MinValue;
		private uint _rights = uint.MinValue;

		[global::OneBuf.ProtoMemberAttribute(1, IsRequired = false ,Name="tuid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint tuid
		{
			get { return _tuid; }
			set { _tuid = value; }
		}

		/// <summary>
		/// This rights is a separate field from NGAckLeagueLobbyInfo.rights; each TTempRights entry
		/// carries its own value for its own tuid.
		/// </summary>
		[global::OneBuf.ProtoMemberAttribute(2, IsRequired = false ,Name="rights", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint rights
		{
			get { return _rights; }
			set { _rights = value; }
		}

        private global::OneBuf.IExtension extensionObject;
		
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A request with a 64-bit version and a 32-bit page. Both start at 0, so a new instance sends
    /// version 0 and page 0 unless the caller sets them.
    /// </summary>
    [global::OneBuf.ProtoContractAttribute(Name="NGReqLeagueMemberList")]
	[Serializable]
    public class NGReqLeagueMemberList : global::OneBuf.IExtensible
    {
		
		/// <summary>
		/// version is ulong, so it spans the full 64-bit unsigned range, unlike page, which is
		/// uint.
		/// </summary>
		private ulong _version = ulong.MinValue;
		private uint _page = uint.MinValue;

		[global::OneBuf.ProtoMemberAttribute(1, IsRequired = false ,Name="version", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong version
		{
			get { return _version; }
			set { _version = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(2, IsRequired = false ,Name="page", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint page
		{
			get { return _page; }
			set { _page = value; }
		}

        private global::OneBuf.IExtension extensionObject;
		
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Repeats version at 1 and page at 2 with the same types as NGReqLeagueMemberList, so values
    /// can pass between the two without conversion. It adds totalPage at 3 and the members list at
    /// 4.
    /// </summary>
    [global::OneBuf.ProtoContractAttribute(Name="NGAckLeagueMemberList")]
	[Serializable]
    public class NGAckLeagueMemberList : global::OneBuf.IExtensible
    {
		
		private ulong _version = ulong.MinValue;
		private uint _page = uint.MinValue;
		private uint _totalPage = uint.MinValue;
		/// <summary>
		/// Readonly and never null; an empty members list is the starting state, and entries are
		/// added, not assigned.
		/// </summary>
		private readonly global::System.Collections.Generic.List<NGTLeagueMember> _members = new global::System.Collections.Generic.List<NGTLeagueMember>();

		[global::OneBuf.ProtoMemberAttribute(1, IsRequired = false ,Name="version", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong version
		{
			get { return _version; }
			set { _version = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(2, IsRequired = false ,Name="page", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint page
		{
			get { return _page; }
			set { _page = value; }
		}

		/// <summary>
		/// totalPage is an independent uint; nothing in this class ties it to page or to the size
		/// of members, so any such check must be done by the caller.
		/// </summary>
		[global::OneBuf.ProtoMemberAttribute(3, IsRequired = false ,Name="totalPage", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint totalPage
		{
			get { return _totalPage; }
			set { _totalPage = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(4, Name="members", DataFormat = global::OneBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<NGTLeagueMember> members
		{
			get { return _members; }
		}

        private global::OneBuf.IExtension extensionObject;
		
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds only a list of NGTApplySummary entries at number 1; with no scalar fields, a new
    /// instance is just an empty list.
    /// </summary>
    [global::OneBuf.ProtoContractAttribute(Name="NGAckLeagueApplyList")]
	[Serializable]
    public class NGAckLeagueApplyList : global::OneBuf.IExtensible
    {
		
		/// <summary>
		/// Shares the name members with NGAckLeagueMemberList but holds a different element type,
		/// NGTApplySummary, so the two lists are not interchangeable.
		/// </summary>
		private readonly global::System.Collections.Generic.List<NGTApplySummary> _members = new global::System.Collections.Generic.List<NGTApplySummary>();
		[global::OneBuf.ProtoMemberAttribute(1, Name="members", DataFormat = global::OneBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<NGTApplySummary> members
		{
			get { return _members; }
		}

        private global::OneBuf.IExtension extensionObject;
		
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a single ulong version at number 1, which starts at 0.
    /// </summary>
    [global::OneBuf.ProtoContractAttribute(Name="NGReqLeagueLogList")]
	[Serializable]
    public class NGReqLeagueLogList : global::OneBuf.IExtensible
    {
		
		private ulong _version = ulong.MinValue;

		[global::OneBuf.ProtoMemberAttribute(1, IsRequired = false ,Name="version", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong version
		{
			get { return _version; }
			set { _version = value; }
		}

        private global::OneBuf.IExtension extensionObject;
		
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Echoes the ulong version at number 1 with the same type as NGReqLeagueLogList and adds the
    /// logs list at 2.
    /// </summary>
    [global::OneBuf.ProtoContractAttribute(Name="NGAckLeagueLogList")]
	[Serializable]
    public class NGAckLeagueLogList : global::OneBuf.IExtensible
    {
		
		private ulong _version = ulong.MinValue;
		/// <summary>
		/// Readonly and never null; NGTLeagueLog entries are appended to this same instance.
		/// </summary>
		private readonly global::System.Collections.Generic.List<NGTLeagueLog> _logs = new global::System.Collections.Generic.List<NGTLeagueLog>();

		[global::OneBuf.ProtoMemberAttribute(1, IsRequired = false ,Name="version", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong version
		{
			get { return _version; }
			set { _version = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(2, Name="logs", DataFormat = global::OneBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<NGTLeagueLog> logs
		{
			get { return _logs; }
		}

        private global::OneBuf.IExtension extensionObject;
		
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a flat list of uint values at number 1 with the TwosComplement format, the same
    /// format the single uint fields in this namespace use.
    /// </summary>
    [global::OneBuf.ProtoContractAttribute(Name="NGAckApplyList")]
	[Serializable]
    public class NGAckApplyList : global::OneBuf.IExtensible
    {
		
		/// <summary>
		/// Readonly and never null, so callers add ids to applyList rather than replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<uint> _applyList = new global::System.Collections.Generic.List<uint>();
		[global::OneBuf.ProtoMemberAttribute(1, Name="applyList", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<uint> applyList
		{
			get { return _applyList; }
		}

        private global::OneBuf.IExtension extensionObject;
		
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries one byte state at number 1; unlike the uint fields, it uses DataFormat.Default.
    /// </summary>
    [global::OneBuf.ProtoContractAttribute(Name="NGReqWatchOnlinStatus")]
	[Serializable]
    public class NGReqWatchOnlinStatus : global::OneBuf.IExtensible
    {
		
		/// <summary>
		/// A byte holds 0 to 255; state starts at byte.MinValue, which is 0, matching its
		/// DefaultValue.
		/// </summary>
		private byte _state = byte.MinValue;
		
		[global::OneBuf.ProtoMemberAttribute(1, IsRequired = false ,Name="state", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte state
		{
			get { return _state; }
			set { _state = value; }
		}
        private global::OneBuf.IExtension extensionObject;
		
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	/// <summary>
	/// An id and count pair, both uint and starting at 0, used as the element type of
	/// NGNtyOnlinStatus.users.
	/// </summary>
	[global::OneBuf.ProtoContractAttribute(Name="MemberCount")]
	[Serializable]
    public class MemberCount : global::OneBuf.IExtensible
    {
		
		private uint _id = uint.MinValue;
		private uint _count = uint.MinValue;

		[global::OneBuf.ProtoMemberAttribute(1, IsRequired = false ,Name="id", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(2, IsRequired = false ,Name="count", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint count
		{
			get { return _count; }
			set { _count = value; }
		}

        private global::OneBuf.IExtension extensionObject;
		
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds only the users list of MemberCount pairs at number 1, so each entry carries its own id
    /// and count.
    /// </summary>
    [global::OneBuf.ProtoContractAttribute(Name="NGNtyOnlinStatus")]
	[Serializable]
    public class NGNtyOnlinStatus : global::OneBuf.IExtensible
    {
		
		/// <summary>
		/// Readonly and never null; the same id may appear in more than one entry, since a List
		/// does not enforce uniqueness.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MemberCount> _users = new global::System.Collections.Generic.List<MemberCount>();
		[global::OneBuf.ProtoMemberAttribute(1, Name="users", DataFormat = global::OneBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MemberCount> users
		{
			get { return _users; }
		}

        private global::OneBuf.IExtension extensionObject;
		
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Pairs a uint leagueID at 1 with a byte operation at 2; the byte uses DataFormat.Default like
    /// NGReqWatchOnlinStatus.state.
    /// </summary>
    [global::OneBuf.ProtoContractAttribute(Name="NGReqLeagueMemberOP")]
	[Serializable]
    public class NGReqLeagueMemberOP : global::OneBuf.IExtensible
    {
		
		private uint _leagueID = uint.MinValue;
		/// <summary>
		/// operation is a byte, so only 0 to 255 fit; a wider value must be cast explicitly, which
		/// drops its high bits in an unchecked context.
		/// </summary>
		private byte _operation = byte.MinValue;

		[global::OneBuf.ProtoMemberAttribute(1, IsRequired = false ,Name="leagueID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint leagueID
		{
			get { return _leagueID; }
			set { _leagueID = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(2, IsRequired = false ,Name="operation", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte operation
		{
			get { return _operation; }
			set { _operation = value; }
		}

        private global::OneBuf.IExtension extensionObject;
		
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Keeps leagueID at 1 and operation at 2 with the same types as NGReqLeagueMemberOP and adds a
    /// uint state at 3, so the request's two values can be copied straight across.
    /// </summary>
    [global::OneBuf.ProtoContractAttribute(Name="NGAckLeagueMemberOP")]
	[Serializable]
    public class NGAckLeagueMemberOP : global::OneBuf.IExtensible
    {
		
		private uint _leagueID = uint.MinValue;
		private byte _operation = byte.MinValue;
		private uint _state = uint.MinValue;

		[global::OneBuf.ProtoMemberAttribute(1, IsRequired = false ,Name="leagueID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint leagueID
		{
			get { return _leagueID; }
			set { _leagueID = value; }
		}

		[global::OneBuf.ProtoMemberAttribute(2, IsRequired = false ,Name="operation", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte operation
		{
			get { return _operation; }
			set { _operation = value; }
		}

		/// <summary>
		/// state is a uint at number 3, wider than the byte state used by NGReqWatchOnlinStatus;
		/// the two share a name but not a type.
		/// </summary>
		[global::OneBuf.ProtoMemberAttribute(3, IsRequired = false ,Name="state", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint state
		{
			get { return _state; }
			set { _state = value; }
		}

        private global::OneBuf.IExtension extensionObject;
		
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
}
