/*
 * Defines a single notice contract with a time, a one-byte channel, a uint type and a name under
 * tags 1 to 4, all starting at 0 or an empty string.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
	[Serializable, OneBuf.ProtoContract(Name="STMsgNotice")]
	public class STMsgNotice : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public STMsgNotice() {}
		
		private uint _dwTime = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"dwTime", DataFormat = global::OneBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwTime
		{
			get { return _dwTime; }
			set { _dwTime = value; }
		}
		/// <summary>
		/// The channel is a byte, so it holds 0 to 255, while dwType under tag 3 is a full uint.
		/// </summary>
		private byte _byChannel = default(byte);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"byChannel", DataFormat = global::OneBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(byte))]
		public byte byChannel
		{
			get { return _byChannel; }
			set { _byChannel = value; }
		}
		private uint _dwType = default(uint);
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"dwType", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwType
		{
			get { return _dwType; }
			set { _dwType = value; }
		}
		/// <summary>
		/// Starts as an empty string rather than null, matching the declared DefaultValue.
		/// </summary>
		private string _name = "";
		[global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
  
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
