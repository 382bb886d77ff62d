/*
 * Declares the top-arena message contracts as plain data classes. Each one holds typed fields
 * behind properties marked with OneBuf ProtoContract and ProtoMember attributes, and has no
 * behaviour beyond storing values and implementing IExtensible. The types nest inside one another:
 * TopArenaOneTeam sits in the vecTeams lists of TopArenaType and NGTopArenaAckSelfInfo.
 * TopArenaType appears in the team-info lists and in the fight request, TopArenaTargetInfo fills
 * the target and rank lists, and TopArenaFightLog fills the fight-log list. No class validates,
 * clamps or links its values, so any rules on ranges or consistency are left to the code that
 * fills or reads them.
 */
namespace SanGuo.Protocol { 
	/// <summary>
	/// Carries one player's profile values along with two hero lists of TTrialsAttr. Its user ID is
	/// a ulong, while the other classes here use uint user IDs, so copying it into one of those
	/// needs an explicit cast, and that cast drops the high 32 bits.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"GSTAckGroundCampRes")]
	public  class GSTAckGroundCampRes : global::OneBuf.IExtensible
	{
		/// <summary>
		/// The empty constructor leaves every scalar at zero, both strings at "" and both lists
		/// empty, so a fresh message needs no further setup before it is filled.
		/// </summary>
		public GSTAckGroundCampRes() {}
		
		private ulong _unUserID = default(ulong);
		/// <summary>
		/// The number given to ProtoMember is the member's field number in the declared contract.
		/// Within each class in this file the numbers run from 1 upward without gaps, so
		/// renumbering or reusing one changes the contract, not just the C# shape.
		/// </summary>
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unUserID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong unUserID
		{
			get { return _unUserID; }
			set { _unUserID = value; }
		}
		private ushort _nLevel = default(ushort);
		/// <summary>
		/// nLevel is a ushort, so it holds 0 to 65535; an unchecked cast such as (ushort)70000
		/// wraps to 4464.
		/// </summary>
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"nLevel", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ushort))]
		public ushort nLevel
		{
			get { return _nLevel; }
			set { _nLevel = value; }
		}
		private byte _nVipLevel = default(byte);
		/// <summary>
		/// Every byte member in this file is declared with DataFormat.Default, while every wider
		/// integer uses TwosComplement; keep that pairing when adding a member of either kind.
		/// </summary>
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"nVipLevel", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte nVipLevel
		{
			get { return _nVipLevel; }
			set { _nVipLevel = value; }
		}
		private uint _unBattlePower = default(uint);
		/// <summary>
		/// ProtoMemberAttribute and ProtoMember name the same attribute class, because C# lets the
		/// Attribute suffix be dropped, so the mixed spellings in this file declare identical
		/// metadata.
		/// </summary>
		[global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"unBattlePower", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint unBattlePower
		{
			get { return _unBattlePower; }
			set { _unBattlePower = value; }
		}
		private uint _unPicID = default(uint);
		[global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"unPicID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint unPicID
		{
			get { return _unPicID; }
			set { _unPicID = value; }
		}
		private uint _unCampTitle = default(uint);
		[global::OneBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"unCampTitle", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint unCampTitle
		{
			get { return _unCampTitle; }
			set { _unCampTitle = value; }
		}
		/// <summary>
		/// Strings start as "" and DefaultValue("") matches that, so a fresh message holds null
		/// here only if a caller assigns null.
		/// </summary>
		private string _gangName = "";
		[global::OneBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"gangName", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gangName
		{
			get { return _gangName; }
			set { _gangName = value; }
		}
		private string _szName = "";
		[global::OneBuf.ProtoMember(8, IsRequired = false, Name=@"szName", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string szName
		{
			get { return _szName; }
			set { _szName = value; }
		}
		/// <summary>
		/// The list field is readonly and the property has no setter, so the instance created here
		/// is the one every caller sees: fill it with Add or AddRange and empty it with Clear.
		/// Unlike the scalars, list members carry neither IsRequired nor a DefaultValue.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TTrialsAttr> _selfheros = new global::System.Collections.Generic.List<TTrialsAttr>();
		[global::OneBuf.ProtoMember(9, Name=@"selfheros", DataFormat = global::OneBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TTrialsAttr> selfheros
		{
			get { return _selfheros; }
		}
		
		/// <summary>
		/// otherheros has the same element type and handling as selfheros; the two differ only in
		/// field number, 9 versus 10.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TTrialsAttr> _otherheros = new global::System.Collections.Generic.List<TTrialsAttr>();
		[global::OneBuf.ProtoMember(10, Name=@"otherheros", DataFormat = global::OneBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TTrialsAttr> otherheros
		{
			get { return _otherheros; }
		}
		/// <summary>
		/// Storage for this message's extension data; it starts null.
		/// </summary>
		private global::OneBuf.IExtension extensionObject;
		/// <summary>
		/// The explicit IExtensible implementation passes the field by ref to
		/// Extensible.GetExtensionObject along with createIfMissing, so the helper can read this
		/// instance's own field and store into it. Every class in this file repeats this same
		/// field-and-method pair.
		/// </summary>
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Describes one team: a form ID, a one-byte gift ID, a team power figure and the hero lineup
	/// as a nested NGReqSaveCamp.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"TopArenaOneTeam")]
	public  class TopArenaOneTeam : global::OneBuf.IExtensible
	{
		public TopArenaOneTeam() {}
		
		private uint _dwFormId = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwFormId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwFormId
		{
			get { return _dwFormId; }
			set { _dwFormId = value; }
		}
		private byte _byGiftId = default(byte);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"byGiftId", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte byGiftId
		{
			get { return _byGiftId; }
			set { _byGiftId = value; }
		}
		private uint _dwTeamPower = default(uint);
		/// <summary>
		/// dwTeamPower is stored exactly as assigned; nothing in this class derives it from
		/// vecTeamHero, so whoever builds a team sets both.
		/// </summary>
		[global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"dwTeamPower", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwTeamPower
		{
			get { return _dwTeamPower; }
			set { _dwTeamPower = value; }
		}
		/// <summary>
		/// The nested lineup defaults to null. A null one is written as an empty camp, so a read
		/// team always has one.
		/// </summary>
		private NGReqSaveCamp _vecTeamHero = null;
		/// <summary>
		/// On a freshly constructed team, reaching through vecTeamHero to a member throws
		/// NullReferenceException until an NGReqSaveCamp has been assigned.
		/// </summary>
		[global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"vecTeamHero", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public NGReqSaveCamp vecTeamHero
		{
			get { return _vecTeamHero; }
			set { _vecTeamHero = value; }
		}
		private global::OneBuf.IExtension extensionObject;
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Gathers one player's arena state: user ID, zone, rank, an upgrade-fight count, a point
	/// figure, a fight type, a notice string and a list of teams. Its byFightType and vecTeams
	/// repeat the shape of TopArenaType, but at field numbers 6 and 8 rather than 1 and 2, so one
	/// class cannot stand in for the other under these attributes.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTopArenaAckSelfInfo")]
	public  class NGTopArenaAckSelfInfo : global::OneBuf.IExtensible
	{
		public NGTopArenaAckSelfInfo() {}
		
		private uint _dwUserId = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwUserId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwUserId
		{
			get { return _dwUserId; }
			set { _dwUserId = value; }
		}
		private byte _byZoneId = default(byte);
		/// <summary>
		/// byZoneId is a byte, so zone values are limited to 0 to 255.
		/// </summary>
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"byZoneId", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte byZoneId
		{
			get { return _byZoneId; }
			set { _byZoneId = value; }
		}
		private uint _dwUserRank = default(uint);
		[global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"dwUserRank", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwUserRank
		{
			get { return _dwUserRank; }
			set { _dwUserRank = value; }
		}
		private byte _byUpgradeFightCount = default(byte);
		/// <summary>
		/// The count is a byte: incrementing it from 255 in an unchecked context wraps it to 0.
		/// </summary>
		[global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"byUpgradeFightCount", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte byUpgradeFightCount
		{
			get { return _byUpgradeFightCount; }
			set { _byUpgradeFightCount = value; }
		}
		private uint _dwPointCanAward = default(uint);
		/// <summary>
		/// dwPointCanAward is unsigned, so an unchecked subtraction past zero wraps; for example,
		/// 5u - 7u gives 4294967294.
		/// </summary>
		[global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"dwPointCanAward", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwPointCanAward
		{
			get { return _dwPointCanAward; }
			set { _dwPointCanAward = value; }
		}
		private byte _byFightType = default(byte);
		[global::OneBuf.ProtoMember(6, IsRequired = false, Name=@"byFightType", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte byFightType
		{
			get { return _byFightType; }
			set { _byFightType = value; }
		}
		private string _strSelfNotify = "";
		[global::OneBuf.ProtoMember(7, IsRequired = false, Name=@"strSelfNotify", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strSelfNotify
		{
			get { return _strSelfNotify; }
			set { _strSelfNotify = value; }
		}
		/// <summary>
		/// Teams are kept in the order they are added; nothing here limits the count or checks that
		/// their fight type matches byFightType.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TopArenaOneTeam> _vecTeams = new global::System.Collections.Generic.List<TopArenaOneTeam>();
		[global::OneBuf.ProtoMember(8, Name=@"vecTeams", DataFormat = global::OneBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TopArenaOneTeam> vecTeams
		{
			get { return _vecTeams; }
		}
		private global::OneBuf.IExtension extensionObject;
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Pairs a fight type with the teams for it. It is the element type of vecTeamInfo in both
	/// NGTopArenaAckTeamInfo and NGTopArenaReqSaveTeamInfo, and the type of stFightInfo in
	/// NGTopArenaReqFightTarget.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"TopArenaType")]
	public  class TopArenaType : global::OneBuf.IExtensible
	{
		public TopArenaType() {}
		
		/// <summary>
		/// A fresh instance holds fight type 0 and no teams.
		/// </summary>
		private byte _byFightType = default(byte);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"byFightType", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte byFightType
		{
			get { return _byFightType; }
			set { _byFightType = value; }
		}
		private readonly global::System.Collections.Generic.List<TopArenaOneTeam> _vecTeams = new global::System.Collections.Generic.List<TopArenaOneTeam>();
		[global::OneBuf.ProtoMember(2, Name=@"vecTeams", DataFormat = global::OneBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TopArenaOneTeam> vecTeams
		{
			get { return _vecTeams; }
		}
		private global::OneBuf.IExtension extensionObject;
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Lists fight types as raw bytes; this class accepts an empty list and duplicates alike, since
	/// it does no checking.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTopArenaReqTeamInfo")]
	public  class NGTopArenaReqTeamInfo : global::OneBuf.IExtensible
	{
		public NGTopArenaReqTeamInfo() {}
		
		/// <summary>
		/// The elements are bytes, so each fight type is limited to 0 to 255, matching the byte
		/// byFightType members elsewhere in this file.
		/// </summary>
		private readonly global::System.Collections.Generic.List<byte> _vecFightType = new global::System.Collections.Generic.List<byte>();
		[global::OneBuf.ProtoMember(1, Name=@"vecFightType", DataFormat = global::OneBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<byte> vecFightType
		{
			get { return _vecFightType; }
		}
		private global::OneBuf.IExtension extensionObject;
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds TopArenaType entries in the order they were added; nothing here ties their count or
	/// order to the fight types listed in an NGTopArenaReqTeamInfo.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTopArenaAckTeamInfo")]
	public  class NGTopArenaAckTeamInfo : global::OneBuf.IExtensible
	{
		public NGTopArenaAckTeamInfo() {}
		
		/// <summary>
		/// Read-only reference like the other lists: callers add TopArenaType objects to this
		/// instance and cannot replace it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TopArenaType> _vecTeamInfo = new global::System.Collections.Generic.List<TopArenaType>();
		[global::OneBuf.ProtoMember(1, Name=@"vecTeamInfo", DataFormat = global::OneBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TopArenaType> vecTeamInfo
		{
			get { return _vecTeamInfo; }
		}
		private global::OneBuf.IExtension extensionObject;
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Has the same single member as NGTopArenaAckTeamInfo, field 1 holding TopArenaType elements.
	/// An ack's entries can therefore be added straight to a save request's list, but the two lists
	/// then share the same objects rather than copies.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTopArenaReqSaveTeamInfo")]
	public  class NGTopArenaReqSaveTeamInfo : global::OneBuf.IExtensible
	{
		public NGTopArenaReqSaveTeamInfo() {}
		
		private readonly global::System.Collections.Generic.List<TopArenaType> _vecTeamInfo = new global::System.Collections.Generic.List<TopArenaType>();
		[global::OneBuf.ProtoMember(1, Name=@"vecTeamInfo", DataFormat = global::OneBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TopArenaType> vecTeamInfo
		{
			get { return _vecTeamInfo; }
		}
		private global::OneBuf.IExtension extensionObject;
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One opponent entry: user ID, notice text, power, rank and victory count. It is the element
	/// type of both NGTopArenaAckTarget.vecTargetList and NGTopArenaAckRank.vecRankInfo.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"TopArenaTargetInfo")]
	public  class TopArenaTargetInfo : global::OneBuf.IExtensible
	{
		public TopArenaTargetInfo() {}
		
		private uint _dwUserId = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwUserId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwUserId
		{
			get { return _dwUserId; }
			set { _dwUserId = value; }
		}
		private string _strSelfNotify = "";
		/// <summary>
		/// strSelfNotify is field 2 here but field 7 in NGTopArenaAckSelfInfo and field 3 in
		/// TopArenaRankInfo, so the same member name does not mean the same field number across
		/// classes.
		/// </summary>
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"strSelfNotify", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strSelfNotify
		{
			get { return _strSelfNotify; }
			set { _strSelfNotify = value; }
		}
		private uint _dwPower = default(uint);
		[global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"dwPower", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwPower
		{
			get { return _dwPower; }
			set { _dwPower = value; }
		}
		private uint _dwRank = default(uint);
		/// <summary>
		/// dwRank and dwPower are independent stored values; nothing here orders entries by either.
		/// </summary>
		[global::OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"dwRank", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwRank
		{
			get { return _dwRank; }
			set { _dwRank = value; }
		}
		private uint _dwVictoryNum = default(uint);
		/// <summary>
		/// dwVictoryNum is a uint, so it holds 0 to 4294967295 and never goes negative.
		/// </summary>
		[global::OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"dwVictoryNum", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwVictoryNum
		{
			get { return _dwVictoryNum; }
			set { _dwVictoryNum = value; }
		}
		private global::OneBuf.IExtension extensionObject;
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Returns a fight type, the byUpgradeFight byte and a list of TopArenaTargetInfo entries.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTopArenaAckTarget")]
	public  class NGTopArenaAckTarget : global::OneBuf.IExtensible
	{
		public NGTopArenaAckTarget() {}
		
		private byte _byFightType = default(byte);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"byFightType", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte byFightType
		{
			get { return _byFightType; }
			set { _byFightType = value; }
		}
		private byte _byUpgradeFight = default(byte);
		/// <summary>
		/// byUpgradeFight is field 2 here, field 1 in NGTopArenaReqTarget and field 3 in both
		/// fight-target messages; check the number in each class before mapping one to another.
		/// </summary>
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"byUpgradeFight", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte byUpgradeFight
		{
			get { return _byUpgradeFight; }
			set { _byUpgradeFight = value; }
		}
		/// <summary>
		/// Targets stay in insertion order; this class neither sorts them by rank nor removes
		/// duplicate user IDs.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TopArenaTargetInfo> _vecTargetList = new global::System.Collections.Generic.List<TopArenaTargetInfo>();
		[global::OneBuf.ProtoMember(3, Name=@"vecTargetList", DataFormat = global::OneBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TopArenaTargetInfo> vecTargetList
		{
			get { return _vecTargetList; }
		}
		private global::OneBuf.IExtension extensionObject;
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds only the byUpgradeFight byte; a fresh instance carries 0.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTopArenaReqTarget")]
	public  class NGTopArenaReqTarget : global::OneBuf.IExtensible
	{
		public NGTopArenaReqTarget() {}
		
		private byte _byUpgradeFight = default(byte);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"byUpgradeFight", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte byUpgradeFight
		{
			get { return _byUpgradeFight; }
			set { _byUpgradeFight = value; }
		}
		private global::OneBuf.IExtension extensionObject;
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Identifies a target by both rank and user ID, adds the byUpgradeFight byte, and carries a
	/// lineup as a nested TopArenaType. Its first three members match NGTopArenaAckFightTarget in
	/// name, type and field number, so they can be copied across one to one.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTopArenaReqFightTarget")]
	public  class NGTopArenaReqFightTarget : global::OneBuf.IExtensible
	{
		public NGTopArenaReqFightTarget() {}
		
		private uint _dwTargetRank = default(uint);
		/// <summary>
		/// Rank and user ID are stored separately; nothing here checks that they describe the same
		/// entry.
		/// </summary>
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwTargetRank", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwTargetRank
		{
			get { return _dwTargetRank; }
			set { _dwTargetRank = value; }
		}
		private uint _dwTargetUserId = default(uint);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"dwTargetUserId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwTargetUserId
		{
			get { return _dwTargetUserId; }
			set { _dwTargetUserId = value; }
		}
		private byte _byUpgradeFight = default(byte);
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"byUpgradeFight", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte byUpgradeFight
		{
			get { return _byUpgradeFight; }
			set { _byUpgradeFight = value; }
		}
		/// <summary>
		/// stFightInfo starts null, so build a TopArenaType before assigning it here. Because the
		/// property holds a reference, teams added to that object after the assignment still show
		/// through stFightInfo.
		/// </summary>
		private TopArenaType _stFightInfo = null;
		[global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"stFightInfo", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public TopArenaType stFightInfo
		{
			get { return _stFightInfo; }
			set { _stFightInfo = value; }
		}
		private global::OneBuf.IExtension extensionObject;
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Echoes the target's rank, user ID and byUpgradeFight, and adds a bool outcome and a raw byte
	/// report.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTopArenaAckFightTarget")]
	public  class NGTopArenaAckFightTarget : global::OneBuf.IExtensible
	{
		public NGTopArenaAckFightTarget() {}
		
		private uint _dwTargetRank = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwTargetRank", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwTargetRank
		{
			get { return _dwTargetRank; }
			set { _dwTargetRank = value; }
		}
		private uint _dwTargetUserId = default(uint);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"dwTargetUserId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwTargetUserId
		{
			get { return _dwTargetUserId; }
			set { _dwTargetUserId = value; }
		}
		private byte _byUpgradeFight = default(byte);
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"byUpgradeFight", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte byUpgradeFight
		{
			get { return _byUpgradeFight; }
			set { _byUpgradeFight = value; }
		}
		private bool _bWin = default(bool);
		/// <summary>
		/// bWin is a bool, while TopArenaFightLog.byWin is a byte, and C# has no implicit
		/// conversion between them, so moving the value across takes an explicit expression.
		/// </summary>
		[global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"bWin", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool bWin
		{
			get { return _bWin; }
			set { _bWin = value; }
		}
		private byte[] _strReport = null;
		/// <summary>
		/// strReport starts null, so check for null before using its length. The setter stores the
		/// array reference itself, so later writes to that array show through this property.
		/// </summary>
		[global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"strReport", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] strReport
		{
			get { return _strReport; }
			set { _strReport = value; }
		}
		private global::OneBuf.IExtension extensionObject;
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// A rank entry with a user ID, a rank and a notice string, numbered 1 to 3.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"TopArenaRankInfo")]
	public  class TopArenaRankInfo : global::OneBuf.IExtensible
	{
		public TopArenaRankInfo() {}
		
		private uint _dwUserId = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwUserId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwUserId
		{
			get { return _dwUserId; }
			set { _dwUserId = value; }
		}
		private uint _dwRank = default(uint);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"dwRank", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwRank
		{
			get { return _dwRank; }
			set { _dwRank = value; }
		}
		private string _strSelfNotify = "";
		[global::OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"strSelfNotify", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strSelfNotify
		{
			get { return _strSelfNotify; }
			set { _strSelfNotify = value; }
		}
		private global::OneBuf.IExtension extensionObject;
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Asks for a page, given by dwCurrentPage, and a zone byte; both default to 0.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTopArenaReqRank")]
	public  class NGTopArenaReqRank : global::OneBuf.IExtensible
	{
		public NGTopArenaReqRank() {}
		
		private uint _dwCurrentPage = default(uint);
		/// <summary>
		/// Nothing in this class fixes whether pages count from 0 or 1.
		/// </summary>
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwCurrentPage", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwCurrentPage
		{
			get { return _dwCurrentPage; }
			set { _dwCurrentPage = value; }
		}
		private byte _byZoneId = default(byte);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"byZoneId", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte byZoneId
		{
			get { return _byZoneId; }
			set { _byZoneId = value; }
		}
		private global::OneBuf.IExtension extensionObject;
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Returns a page number, a page count, a zone and that page's entries as TopArenaTargetInfo.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTopArenaAckRank")]
	public  class NGTopArenaAckRank : global::OneBuf.IExtensible
	{
		public NGTopArenaAckRank() {}
		
		private uint _dwCurrentPage = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwCurrentPage", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwCurrentPage
		{
			get { return _dwCurrentPage; }
			set { _dwCurrentPage = value; }
		}
		private uint _dwMaxPage = default(uint);
		/// <summary>
		/// Nothing here keeps dwCurrentPage at or below dwMaxPage, or bounds how many entries
		/// vecRankInfo holds; any paging rule lives in the code that fills or reads them.
		/// </summary>
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"dwMaxPage", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwMaxPage
		{
			get { return _dwMaxPage; }
			set { _dwMaxPage = value; }
		}
		private byte _byZoneId = default(byte);
		/// <summary>
		/// byZoneId is field 3 here but field 2 in NGTopArenaReqRank, because dwMaxPage takes field
		/// 2 in this class.
		/// </summary>
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"byZoneId", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte byZoneId
		{
			get { return _byZoneId; }
			set { _byZoneId = value; }
		}
		private readonly global::System.Collections.Generic.List<TopArenaTargetInfo> _vecRankInfo = new global::System.Collections.Generic.List<TopArenaTargetInfo>();
		[global::OneBuf.ProtoMember(4, Name=@"vecRankInfo", DataFormat = global::OneBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TopArenaTargetInfo> vecRankInfo
		{
			get { return _vecRankInfo; }
		}
		private global::OneBuf.IExtension extensionObject;
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One fight-log entry: a 64-bit index, a time value, a user ID, three one-byte flags and a
	/// rank.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"TopArenaFightLog")]
	public  class TopArenaFightLog : global::OneBuf.IExtensible
	{
		public TopArenaFightLog() {}
		
		private ulong _dwIndex = default(ulong);
		/// <summary>
		/// dwIndex is a ulong, so it holds values up to 18446744073709551615.
		/// </summary>
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwIndex", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong dwIndex
		{
			get { return _dwIndex; }
			set { _dwIndex = value; }
		}
		private uint _dwTime = default(uint);
		/// <summary>
		/// dwTime is a bare uint; this class fixes neither its unit nor its origin.
		/// </summary>
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"dwTime", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwTime
		{
			get { return _dwTime; }
			set { _dwTime = value; }
		}
		private uint _strUserId = default(uint);
		/// <summary>
		/// strUserId holds a uint, like the other uint user IDs in this file, not text.
		/// </summary>
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"strUserId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint strUserId
		{
			get { return _strUserId; }
			set { _strUserId = value; }
		}
		private byte _byBeAttack = default(byte);
		/// <summary>
		/// byBeAttack, byWin and byUpgradeFlag are bytes rather than bools, so any value from 0 to
		/// 255 can be stored and nothing restricts them to two states.
		/// </summary>
		[global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"byBeAttack", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte byBeAttack
		{
			get { return _byBeAttack; }
			set { _byBeAttack = value; }
		}
		private byte _byWin = default(byte);
		[global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"byWin", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte byWin
		{
			get { return _byWin; }
			set { _byWin = value; }
		}
		private byte _byUpgradeFlag = default(byte);
		[global::OneBuf.ProtoMember(6, IsRequired = false, Name=@"byUpgradeFlag", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte byUpgradeFlag
		{
			get { return _byUpgradeFlag; }
			set { _byUpgradeFlag = value; }
		}
		private uint _dwRank = default(uint);
		/// <summary>
		/// dwRank is a stored value, kept apart from the TopArenaTargetInfo ranks; the log does not
		/// look it up.
		/// </summary>
		[global::OneBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"dwRank", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwRank
		{
			get { return _dwRank; }
			set { _dwRank = value; }
		}
		private global::OneBuf.IExtension extensionObject;
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Wraps a list of TopArenaFightLog entries and nothing else.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTopArenaAckFightLog")]
	public  class NGTopArenaAckFightLog : global::OneBuf.IExtensible
	{
		public NGTopArenaAckFightLog() {}
		
		/// <summary>
		/// Entries keep the order in which they were added; nothing here sorts them by dwIndex or
		/// dwTime, or caps how many the list holds.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TopArenaFightLog> _vecFightLog = new global::System.Collections.Generic.List<TopArenaFightLog>();
		[global::OneBuf.ProtoMember(1, Name=@"vecFightLog", DataFormat = global::OneBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TopArenaFightLog> vecFightLog
		{
			get { return _vecFightLog; }
		}
		private global::OneBuf.IExtension extensionObject;
		global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
