/*
 * Defines two OneBuf message contracts for system chat notices: GSTNotifySystem wraps a list of
 * TChatNotice entries, and each TChatNotice holds a time, a one-byte type, a name and a list of
 * unsigned parameters. A sender builds TChatNotice objects, adds them to the wrapper's list and
 * serializes the wrapper. Both lists exist from construction and are filled in place.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
	[Serializable, OneBuf.ProtoContract(Name="TChatNotice")]
	public class TChatNotice : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public TChatNotice() {}
		
		/// <summary>
		/// Stored as a uint that starts at 0, and the DefaultValue attribute records that same 0,
		/// matching the field initializer.
		/// </summary>
		private uint _time = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::OneBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint time
		{
			get { return _time; }
			set { _time = value; }
		}
		private byte _type = default(byte);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(byte))]
		public byte type
		{
			get { return _type; }
			set { _type = value; }
		}
		private string _name = "";
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private readonly System.Collections.Generic.List<uint> _params = new System.Collections.Generic.List<uint>();
		[global::OneBuf.ProtoMember(4, Name=@"params", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> @params
		{
			get { return _params; }
		}
  
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	[Serializable, OneBuf.ProtoContract(Name="GSTNotifySystem")]
	public class GSTNotifySystem : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public GSTNotifySystem() {}
		
		/// <summary>
		/// Notices are kept in the order they are added; the wrapper sets no limit on them and does
		/// not remove duplicates.
		/// </summary>
		private readonly System.Collections.Generic.List<TChatNotice> _mTChatNotice = new System.Collections.Generic.List<TChatNotice>();
		[global::OneBuf.ProtoMember(1, Name=@"mTChatNotice", DataFormat = global::OneBuf.DataFormat.Default)]
		public System.Collections.Generic.List<TChatNotice> mTChatNotice
		{
			get { return _mTChatNotice; }
		}
  
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
