/*
 * Defines the reply message that carries a list of TChatUser entries under member tag 1 of a
 * OneBuf contract. The list is created with the object and has only a getter, so it is never null
 * and callers fill it in place.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
	[Serializable, OneBuf.ProtoContract(Name="GSTAckBlackList")]
	public class GSTAckBlackList : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public GSTAckBlackList() {}
		
		private readonly System.Collections.Generic.List<TChatUser> _users = new System.Collections.Generic.List<TChatUser>();
		[global::OneBuf.ProtoMember(1, Name=@"users", DataFormat = global::OneBuf.DataFormat.Default)]
		public System.Collections.Generic.List<TChatUser> users
		{
			get { return _users; }
		}
  
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
