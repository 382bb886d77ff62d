/*
 * Defines the request and reply for fetching formation data for several roles. NGReqRolesFormInfo
 * sends a session id, a module id and a list of role ids. NGAckRolesFormInfo returns a session id
 * and NGTRoleFormInfo entries, each pairing a RoleShowInfo with a list of HeroShowInfo and a list
 * of uint form values. RoleFormInfo uses the same three tags but holds CampHeroShowInfo heroes, so
 * the two shapes are separate types.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTRoleFormInfo")]
	public class NGTRoleFormInfo : global::OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public NGTRoleFormInfo() {}
		
		/// <summary>
		/// Nested message that starts as null; code reading showInfo from a message that never set
		/// it gets null, not an empty RoleShowInfo.
		/// </summary>
		private RoleShowInfo _showInfo = null;
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"showInfo", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoleShowInfo showInfo
		{
			get { return _showInfo; }
			set { _showInfo = value; }
		}
		/// <summary>
		/// List of HeroShowInfo under tag 2; nothing here links its order or count to the form list
		/// under tag 3.
		/// </summary>
		private readonly System.Collections.Generic.List<HeroShowInfo> _heros = new System.Collections.Generic.List<HeroShowInfo>();
		[global::OneBuf.ProtoMember(2, Name=@"heros", DataFormat = global::OneBuf.DataFormat.Default)]
		public System.Collections.Generic.List<HeroShowInfo> heros
		{
			get { return _heros; }
		}
		/// <summary>
		/// Unsigned values in TwosComplement format; the list is empty after construction and is
		/// filled in place through the getter.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _form = new System.Collections.Generic.List<uint>();
		[global::OneBuf.ProtoMember(3, Name=@"form", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> form
		{
			get { return _form; }
		}
  
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// Has the same tags and showInfo as NGTRoleFormInfo, but tag 2 holds CampHeroShowInfo, so the
	/// two types differ only in the element type of heros.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"RoleFormInfo")]
	public class RoleFormInfo : global::OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public RoleFormInfo() {}
		
		private RoleShowInfo _showInfo = null;
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"showInfo", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoleShowInfo showInfo
		{
			get { return _showInfo; }
			set { _showInfo = value; }
		}
		private readonly System.Collections.Generic.List<CampHeroShowInfo> _heros = new System.Collections.Generic.List<CampHeroShowInfo>();
		[global::OneBuf.ProtoMember(2, Name=@"heros", DataFormat = global::OneBuf.DataFormat.Default)]
		public System.Collections.Generic.List<CampHeroShowInfo> heros
		{
			get { return _heros; }
		}
		private readonly System.Collections.Generic.List<uint> _form = new System.Collections.Generic.List<uint>();
		[global::OneBuf.ProtoMember(3, Name=@"form", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> form
		{
			get { return _form; }
		}
  
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// Request for a batch of roles. sessionId and dwModuleId both default to 0, and roleIds may
	/// hold any number of ids, including duplicates, since List&lt;uint&gt; does not reject them.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqRolesFormInfo")]
	public class NGReqRolesFormInfo : global::OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public NGReqRolesFormInfo() {}
		
		private uint _sessionId = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"sessionId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint sessionId
		{
			get { return _sessionId; }
			set { _sessionId = value; }
		}
		private uint _dwModuleId = default(uint);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"dwModuleId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwModuleId
		{
			get { return _dwModuleId; }
			set { _dwModuleId = value; }
		}
		private readonly System.Collections.Generic.List<uint> _roleIds = new System.Collections.Generic.List<uint>();
		[global::OneBuf.ProtoMember(3, Name=@"roleIds", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> roleIds
		{
			get { return _roleIds; }
		}
  
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// Reply pairing a session id with NGTRoleFormInfo entries; the contract itself keeps no link
	/// between these entries and the ids that were requested.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckRolesFormInfo")]
	public class NGAckRolesFormInfo : global::OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public NGAckRolesFormInfo() {}
		
		private uint _sessionId = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"sessionId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint sessionId
		{
			get { return _sessionId; }
			set { _sessionId = value; }
		}
		/// <summary>
		/// Elements are NGTRoleFormInfo, not RoleFormInfo, so the reply carries HeroShowInfo lists.
		/// </summary>
		private readonly System.Collections.Generic.List<NGTRoleFormInfo> _roles = new System.Collections.Generic.List<NGTRoleFormInfo>();
		[global::OneBuf.ProtoMember(2, Name=@"roles", DataFormat = global::OneBuf.DataFormat.Default)]
		public System.Collections.Generic.List<NGTRoleFormInfo> roles
		{
			get { return _roles; }
		}
  
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
