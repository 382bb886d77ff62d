/*
 * Defines RoleShowInfo, a flat record of thirteen members from roleId to leagueName, together with
 * a request and a reply for fetching many records at once. NGReqRolesShowInfo sends a session id
 * and a list of role ids, and NGAckRolesShowInfo returns a session id and a list of RoleShowInfo.
 * RoleShowInfo is also nested as showInfo in NGTRoleFormInfo and RoleFormInfo, so changes to its
 * members affect those messages too.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
	/// <summary>
	/// Members carry tags 1 through 13 in declaration order; numeric members start at 0 and both
	/// strings start as empty strings.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"RoleShowInfo")]
	public class RoleShowInfo : global::OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public RoleShowInfo() {}
		
		/// <summary>
		/// Unsigned id with a default of 0, the same uint type used for the entries of
		/// NGReqRolesShowInfo.roleIds.
		/// </summary>
		private uint _roleId = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// Initialized to an empty string, not null, and the DefaultValue attribute declares the
		/// same empty string.
		/// </summary>
		private string _roleName = "";
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}
		/// <summary>
		/// level, vipLevel, campId and campTitle are ushort, so each holds 0 to 65535, a narrower
		/// range than the uint members that follow.
		/// </summary>
		private ushort _level = default(ushort);
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ushort))]
		public ushort level
		{
			get { return _level; }
			set { _level = value; }
		}
		private ushort _vipLevel = default(ushort);
		[global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"vipLevel", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ushort))]
		public ushort vipLevel
		{
			get { return _vipLevel; }
			set { _vipLevel = value; }
		}
		private ushort _campId = default(ushort);
		[global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"campId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ushort))]
		public ushort campId
		{
			get { return _campId; }
			set { _campId = value; }
		}
		private ushort _campTitle = default(ushort);
		[global::OneBuf.ProtoMember(6, IsRequired = false, Name=@"campTitle", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ushort))]
		public ushort campTitle
		{
			get { return _campTitle; }
			set { _campTitle = value; }
		}
		/// <summary>
		/// arenaZoneId and arenaZoneRank are separate uint members under tags 7 and 8, and both are
		/// 0 until set.
		/// </summary>
		private uint _arenaZoneId = default(uint);
		[global::OneBuf.ProtoMember(7, IsRequired = false, Name=@"arenaZoneId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint arenaZoneId
		{
			get { return _arenaZoneId; }
			set { _arenaZoneId = value; }
		}
		private uint _arenaZoneRank = default(uint);
		[global::OneBuf.ProtoMember(8, IsRequired = false, Name=@"arenaZoneRank", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint arenaZoneRank
		{
			get { return _arenaZoneRank; }
			set { _arenaZoneRank = value; }
		}
		private uint _avatarId = default(uint);
		[global::OneBuf.ProtoMember(9, IsRequired = false, Name=@"avatarId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint avatarId
		{
			get { return _avatarId; }
			set { _avatarId = value; }
		}
		private uint _mainHeroId = default(uint);
		[global::OneBuf.ProtoMember(10, IsRequired = false, Name=@"mainHeroId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint mainHeroId
		{
			get { return _mainHeroId; }
			set { _mainHeroId = value; }
		}
		/// <summary>
		/// A uint, so it holds 0 to 4294967295; adding past that in unchecked code wraps, so
		/// 4294967295 plus 1 gives 0.
		/// </summary>
		private uint _mainFormPower = default(uint);
		[global::OneBuf.ProtoMember(11, IsRequired = false, Name=@"mainFormPower", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint mainFormPower
		{
			get { return _mainFormPower; }
			set { _mainFormPower = value; }
		}
		private uint _leagueId = default(uint);
		[global::OneBuf.ProtoMember(12, IsRequired = false, Name=@"leagueId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint leagueId
		{
			get { return _leagueId; }
			set { _leagueId = value; }
		}
		/// <summary>
		/// Like roleName, it starts as an empty string; this class keeps no link between it and
		/// leagueId.
		/// </summary>
		private string _leagueName = "";
		[global::OneBuf.ProtoMember(13, IsRequired = false, Name=@"leagueName", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string leagueName
		{
			get { return _leagueName; }
			set { _leagueName = value; }
		}
  
		/// <summary>
		/// Same explicit IExtensible member as the other contracts: the field is passed by ref so
		/// OneBuf.Extensible can assign it, and createIfMissing is passed through unchanged.
		/// </summary>
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// Request that lists role ids after a session id; the id list is empty after construction and
	/// is filled in place.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqRolesShowInfo")]
	public class NGReqRolesShowInfo : global::OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public NGReqRolesShowInfo() {}
		
		private uint _sessionId = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"sessionId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint sessionId
		{
			get { return _sessionId; }
			set { _sessionId = value; }
		}
		private readonly System.Collections.Generic.List<uint> _roleIds = new System.Collections.Generic.List<uint>();
		[global::OneBuf.ProtoMember(2, Name=@"roleIds", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> roleIds
		{
			get { return _roleIds; }
		}
  
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// Reply with the session id and one RoleShowInfo per returned role; the contract sets no rule
	/// on how many entries come back.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckRolesShowInfo")]
	public class NGAckRolesShowInfo : global::OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public NGAckRolesShowInfo() {}
		
		private uint _sessionId = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"sessionId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint sessionId
		{
			get { return _sessionId; }
			set { _sessionId = value; }
		}
		private readonly System.Collections.Generic.List<RoleShowInfo> _roles = new System.Collections.Generic.List<RoleShowInfo>();
		[global::OneBuf.ProtoMember(2, Name=@"roles", DataFormat = global::OneBuf.DataFormat.Default)]
		public System.Collections.Generic.List<RoleShowInfo> roles
		{
			get { return _roles; }
		}
  
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
