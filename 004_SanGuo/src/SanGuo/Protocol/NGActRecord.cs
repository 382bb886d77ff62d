/*
 * Defines the request and reply contracts for two activity gift exchanges. NGReqActGiftRecord asks
 * by a one-byte type, and NGAckActGiftRecord answers with that type, five unsigned counters and a
 * list of TRewardRecord day/status pairs. NGReqActGetGift names a type and a day, and
 * NGAckActGetGift is a reply with no members of its own. Each class keeps a private extension slot
 * that OneBuf reaches through the explicit IExtensible implementation.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
	/// <summary>
	/// One day/status pair inside NGAckActGiftRecord.sign; both members are bytes, so each holds 0
	/// to 255 and reads as 0 when never set.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"TRewardRecord")]
	public class TRewardRecord : global::OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public TRewardRecord() {}
		
		private byte _day = default(byte);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"day", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte day
		{
			get { return _day; }
			set { _day = value; }
		}
		private byte _status = default(byte);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte status
		{
			get { return _status; }
			set { _status = value; }
		}
  
		/// <summary>
		/// Explicit interface member, reachable only through an IExtensible reference. It passes
		/// extensionObject by ref so OneBuf.Extensible can store a new extension in the field, and
		/// it forwards createIfMissing unchanged.
		/// </summary>
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// Request that carries only a one-byte type; a new instance has type 0, the same value its
	/// DefaultValue attribute declares.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqActGiftRecord")]
	public class NGReqActGiftRecord : global::OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public NGReqActGiftRecord() {}
		
		private byte _type = default(byte);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte type
		{
			get { return _type; }
			set { _type = value; }
		}
  
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// Reply whose members carry tags 1 through 7 in declaration order; the scalar members start at
	/// 0 and the sign list starts empty.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckActGiftRecord")]
	public class NGAckActGiftRecord : global::OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public NGAckActGiftRecord() {}
		
		private byte _type = default(byte);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// sign_times, Mon, Day, Days and qian are all uint with TwosComplement format and a
		/// default of 0. As a result, an unset counter cannot be told apart from a counter of 0 by
		/// its value alone.
		/// </summary>
		private uint _sign_times = default(uint);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"sign_times", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint sign_times
		{
			get { return _sign_times; }
			set { _sign_times = value; }
		}
		private uint _Mon = default(uint);
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"Mon", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint Mon
		{
			get { return _Mon; }
			set { _Mon = value; }
		}
		/// <summary>
		/// Day (tag 4) and Days (tag 5) are separate members that differ only by the trailing s.
		/// Both are also distinct from the byte day member of TRewardRecord and NGReqActGetGift.
		/// </summary>
		private uint _Day = default(uint);
		[global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"Day", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint Day
		{
			get { return _Day; }
			set { _Day = value; }
		}
		private uint _Days = default(uint);
		[global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"Days", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint Days
		{
			get { return _Days; }
			set { _Days = value; }
		}
		private uint _qian = default(uint);
		[global::OneBuf.ProtoMember(6, IsRequired = false, Name=@"qian", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint qian
		{
			get { return _qian; }
			set { _qian = value; }
		}
		/// <summary>
		/// Getter-only list of TRewardRecord entries; it is empty after construction, and callers
		/// add to it rather than replace it.
		/// </summary>
		private readonly System.Collections.Generic.List<TRewardRecord> _sign = new System.Collections.Generic.List<TRewardRecord>();
		[global::OneBuf.ProtoMember(7, Name=@"sign", DataFormat = global::OneBuf.DataFormat.Default)]
		public System.Collections.Generic.List<TRewardRecord> sign
		{
			get { return _sign; }
		}
  
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// Request naming a type and a day, both bytes; the day value has the same 0 to 255 range as
	/// TRewardRecord.day.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGReqActGetGift")]
	public class NGReqActGetGift : global::OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public NGReqActGetGift() {}
		
		private byte _type = default(byte);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte type
		{
			get { return _type; }
			set { _type = value; }
		}
		private byte _day = default(byte);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"day", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte day
		{
			get { return _day; }
			set { _day = value; }
		}
  
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// Reply with no members beyond the extension slot, so an instance carries nothing but its
	/// presence.
	/// </summary>
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGAckActGetGift")]
	public class NGAckActGetGift : global::OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public NGAckActGetGift() {}
  
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
