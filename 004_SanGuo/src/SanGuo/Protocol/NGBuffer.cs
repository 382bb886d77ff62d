/*
 * Defines three message contracts keyed by an unsigned key. NGReqAckKey carries only the key,
 * NGReqKeyBuff adds a byte buffer plus a separate ushort length, and NGAckKeyBuff returns a key
 * with a buffer. Nothing in these classes ties buffLen to the actual size of buff, so whoever
 * fills the message sets both.
 */
using System;
using OneBuf;

namespace SanGuo.Protocol
{
	/// <summary>
	/// Smallest of the three contracts, holding only the key under tag 1 with a default of 0.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqAckKey")]
	public class NGReqAckKey : global::OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public NGReqAckKey() {}
		
		private uint _key = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint key
		{
			get { return _key; }
			set { _key = value; }
		}
  
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqKeyBuff")]
	public class NGReqKeyBuff : global::OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public NGReqKeyBuff() {}
		
		private uint _key = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint key
		{
			get { return _key; }
			set { _key = value; }
		}
		/// <summary>
		/// Held as a ushort, so it covers 0 to 65535; an unchecked cast of a 70000-byte length
		/// would wrap to 4464.
		/// </summary>
		private ushort _buffLen = default(ushort);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"buffLen", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ushort))]
		public ushort buffLen
		{
			get { return _buffLen; }
			set { _buffLen = value; }
		}
		/// <summary>
		/// Starts as null rather than an empty array, and the DefaultValue attribute also declares
		/// null. Code that reads an unset buff therefore gets null, not a zero-length array.
		/// </summary>
		private byte[] _buff = null;
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"buff", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] buff
		{
			get { return _buff; }
			set { _buff = value; }
		}
  
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckKeyBuff")]
	public class NGAckKeyBuff : global::OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public NGAckKeyBuff() {}
		
		private uint _key = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint key
		{
			get { return _key; }
			set { _key = value; }
		}
		private byte[] _buff = null;
		/// <summary>
		/// Uses tag 3, like NGReqKeyBuff.buff, while this class declares no tag 2 member; the key
		/// stays on tag 1.
		/// </summary>
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"buff", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] buff
		{
			get { return _buff; }
			set { _buff = value; }
		}
  
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
