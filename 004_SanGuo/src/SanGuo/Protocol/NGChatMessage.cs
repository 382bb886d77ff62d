/*
 * Defines chat message classes that OneBuf serializes, where each class is a ProtoContract and
 * each data member has a ProtoMember number, name and data format. TChatUser is the shared
 * building block, held as a single reference by TChatMsg, TChatPrivateMsg, GSTAckChatInfo and
 * GSTAckAddBlack. List members gather TChatPrivateMsg, TChatMsg and THeroInfo entries into
 * GSTAckGetChatPrivate, GSTNotifyChat and GSTAckChatInfo. Every class implements
 * OneBuf.IExtensible by passing a private extensionObject field by ref to
 * OneBuf.Extensible.GetExtensionObject. Apart from plain accessors and that hook the classes hold
 * no logic, so correctness rests on keeping member numbers, types and defaults stable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OneBuf;

namespace SanGuo.Protocol
{
	/// <summary>
	/// Six scalar members numbered 1 to 6, with the integers using TwosComplement and name using
	/// Default. The other chat types embed this class instead of repeating its fields, so a number
	/// or type change here changes every message that holds a user.
	/// </summary>
	[Serializable, ProtoContract(Name=@"TChatUser")]
	public class TChatUser : OneBuf.IExtensible
	{
		/// <summary>
		/// Starts null and is touched only by GetExtensionObject below, which passes it by ref so
		/// OneBuf.Extensible can store an object into it.
		/// </summary>
		private OneBuf.IExtension extensionObject;
		
		/// <summary>
		/// Each scalar pairs a backing-field initializer with a matching DefaultValue attribute,
		/// here both 0. If one is changed the other must follow so the declared default and the
		/// real starting value agree.
		/// </summary>
		private uint _id = default(uint);
		/// <summary>
		/// The first ProtoMember argument numbers the member. In this class the numbers run 1 to 6
		/// with no gaps or repeats, so a new member should take an unused number rather than reuse
		/// one.
		/// </summary>
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		private uint _tid = default(uint);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"tid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint tid
		{
			get { return _tid; }
			set { _tid = value; }
		}
		
		private uint _tetile = default(uint);
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"tetile", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint tetile
		{
			get { return _tetile; }
			set { _tetile = value; }
		}
		
		/// <summary>
		/// level and vipLevel are ushort, so they hold 0 to 65535. A wider value must be
		/// range-checked before assignment, since an unchecked cast wraps: 65536 becomes 0.
		/// </summary>
		private ushort _level = default(ushort);
		[global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(ushort))]
		public ushort level
		{
			get { return _level; }
			set { _level = value; }
		}
		
		private ushort _vipLevel = default(ushort);
		[global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"vipLevel", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(ushort))]
		public ushort vipLevel
		{
			get { return _vipLevel; }
			set { _vipLevel = value; }
		}
		
		/// <summary>
		/// name starts as the empty string, matching DefaultValue(""), so a fresh instance does not
		/// return null here. The setter has no check, though, so a caller can still assign null.
		/// </summary>
		private string _name = "";
		[global::OneBuf.ProtoMember(6, IsRequired = false, Name=@"name", DataFormat = global::OneBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		#region Implementation of OneBuf.IExtensible
		/// <summary>
		/// Explicit interface implementation, so it is callable only through an IExtensible
		/// reference. It delegates entirely to OneBuf.Extensible and passes createIfMissing through
		/// unchanged.
		/// </summary>
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	/// <summary>
	/// Pairs a user with stime and text as members 1 to 3, and GSTNotifyChat carries a list of
	/// these.
	/// </summary>
	[Serializable, ProtoContract(Name=@"TChatMsg")]
	public class TChatMsg : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		/// <summary>
		/// user starts null and its declared default is null, so code that reads user must handle
		/// null until something assigns it.
		/// </summary>
		private SanGuo.Protocol.TChatUser _user = null;
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"user", DataFormat = global::OneBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public SanGuo.Protocol.TChatUser user
		{
			get { return _user; }
			set{ _user = value; }
		}
		
		/// <summary>
		/// stime is a uint defaulting to 0, so a fresh message reads 0 until it is assigned.
		/// </summary>
		private uint _stime = default(uint);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"stime", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint stime
		{
			get { return _stime; }
			set { _stime = value; }
		}
		
		/// <summary>
		/// Like name in TChatUser, text starts empty rather than null.
		/// </summary>
		private string _text = "";
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"text", DataFormat = global::OneBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string text
		{
			get { return _text; }
			set { _text = value; }
		}
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	/// <summary>
	/// Has the same members as TChatMsg plus a byte type inserted as member 2, which shifts stime
	/// to 3 and text to 4. Copying between the two types must therefore match members by name, not
	/// by number.
	/// </summary>
	[Serializable, ProtoContract(Name=@"TChatPrivateMsg")]
	public class TChatPrivateMsg : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		private SanGuo.Protocol.TChatUser _user = null;
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"user", DataFormat = global::OneBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public SanGuo.Protocol.TChatUser user
		{
			get { return _user; }
			set{ _user = value; }
		}
		
		/// <summary>
		/// type is a byte holding 0 to 255, and it uses DataFormat.Default where the wider integers
		/// in this class use TwosComplement.
		/// </summary>
		private byte _type = default(byte);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::OneBuf.DataFormat.Default)]
		[DefaultValue(default(byte))]
		public byte type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		private uint _stime = default(uint);
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"stime", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint stime
		{
			get { return _stime; }
			set { _stime = value; }
		}
		
		private string _text = "";
		[global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"text", DataFormat = global::OneBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string text
		{
			get { return _text; }
			set { _text = value; }
		}
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	/// <summary>
	/// Declares no data members, so an instance carries nothing of its own beyond the extension
	/// holder.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GSTReqGetChatPrivate")]
	public class GSTReqGetChatPrivate : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	/// <summary>
	/// Four uint members numbered 1 to 4, followed by a list of TChatPrivateMsg as member 5.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GSTAckGetChatPrivate")]
	public class GSTAckGetChatPrivate : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		/// <summary>
		/// chat_times with last_time and cchat_times with clast_time form two parallel pairs of
		/// uint members, all defaulting to 0.
		/// </summary>
		private uint _chat_times = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"chat_times", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint chat_times
		{
			get { return _chat_times; }
			set { _chat_times = value; }
		}
		
		private uint _last_time = default(uint);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"last_time", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint last_time
		{
			get { return _last_time; }
			set { _last_time = value; }
		}
		
		private uint _cchat_times = default(uint);
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"cchat_times", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint cchat_times
		{
			get { return _cchat_times; }
			set { _cchat_times = value; }
		}
		
		private uint _clast_time = default(uint);
		[global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"clast_time", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint clast_time
		{
			get { return _clast_time; }
			set { _clast_time = value; }
		}
		
		/// <summary>
		/// The list is created with the instance and the property has no setter, so msg is never
		/// null and starts empty. Callers fill it with Add rather than replacing it. Unlike the
		/// scalar members it has no IsRequired or DefaultValue setting.
		/// </summary>
		private readonly List<SanGuo.Protocol.TChatPrivateMsg> _msg = new List<SanGuo.Protocol.TChatPrivateMsg>();
		[global::OneBuf.ProtoMember(5, Name=@"msg", DataFormat = global::OneBuf.DataFormat.Default)]
		public List<SanGuo.Protocol.TChatPrivateMsg> msg
		{
			get { return _msg; }
		}
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	/// <summary>
	/// channel is a ushort (0 to 65535), followed by uid and text as members 2 and 3.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GSTReqChat")]
	public class GSTReqChat : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		private ushort _channel = default(ushort);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"channel", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(ushort))]
		public ushort channel
		{
			get { return _channel; }
			set { _channel = value; }
		}
		
		private uint _uid = default(uint);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		
		private string _text = "";
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"text", DataFormat = global::OneBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string text
		{
			get { return _text; }
			set { _text = value; }
		}
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	/// <summary>
	/// Carries a single uid as member 1.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GSTReqChatInfo")]
	public class GSTReqChatInfo : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		private uint _uid = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	/// <summary>
	/// tid, level and grade as members 1 to 3, and GSTAckChatInfo holds a list of these.
	/// </summary>
	[Serializable, ProtoContract(Name=@"THeroInfo")]
	public class THeroInfo : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		private uint _tid = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint tid
		{
			get { return _tid; }
			set { _tid = value; }
		}
		
		private ushort _level = default(ushort);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(ushort))]
		public ushort level
		{
			get { return _level; }
			set { _level = value; }
		}
		
		private ushort _grade = default(ushort);
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"grade", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(ushort))]
		public ushort grade
		{
			get { return _grade; }
			set { _grade = value; }
		}
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	/// <summary>
	/// Combines a nested TChatUser with its own power, campId and name. Here name is member 4 while
	/// TChatUser.name is member 6, so they are separate values that can differ.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GSTAckChatInfo")]
	public class GSTAckChatInfo : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		private SanGuo.Protocol.TChatUser _user = null;
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"user", DataFormat = global::OneBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public SanGuo.Protocol.TChatUser user
		{
			get { return _user; }
			set{ _user = value; }
		}
		
		/// <summary>
		/// power and campId are uint, covering 0 to 4294967295, and both default to 0.
		/// </summary>
		private uint _power = default(uint);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"power", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint power
		{
			get { return _power; }
			set { _power = value; }
		}
		
		private uint _campId = default(uint);
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"campId", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint campId
		{
			get { return _campId; }
			set { _campId = value; }
		}
		
		private string _name = "";
		[global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::OneBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		
		/// <summary>
		/// Follows the same pattern as msg above: created up front, exposed as a read-only
		/// reference, and empty until entries are added.
		/// </summary>
		private readonly List<SanGuo.Protocol.THeroInfo> _heros = new List<SanGuo.Protocol.THeroInfo>();
		[global::OneBuf.ProtoMember(5, Name=@"heros", DataFormat = global::OneBuf.DataFormat.Default)]
		public List<SanGuo.Protocol.THeroInfo> heros
		{
			get { return _heros; }
		}
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	/// <summary>
	/// A channel number plus a list of TChatMsg, so one instance can hold several messages under a
	/// single channel value.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GSTNotifyChat")]
	public class GSTNotifyChat : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		private ushort _channel = default(ushort);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"channel", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(ushort))]
		public ushort channel
		{
			get { return _channel; }
			set { _channel = value; }
		}
		
		/// <summary>
		/// Starts empty and cannot be replaced, so a notify with no messages is one whose list was
		/// never added to.
		/// </summary>
		private readonly List<SanGuo.Protocol.TChatMsg> _msg = new List<SanGuo.Protocol.TChatMsg>();
		[global::OneBuf.ProtoMember(2, Name=@"msg", DataFormat = global::OneBuf.DataFormat.Default)]
		public List<SanGuo.Protocol.TChatMsg> msg
		{
			get { return _msg; }
		}
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	/// <summary>
	/// Holds only uid as member 1. GSTReqDelBlack and GSTAckDelBlack share this exact layout, while
	/// GSTAckAddBlack carries a full TChatUser instead.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GSTReqAddBlack")]
	public class GSTReqAddBlack : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		private uint _uid = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	[Serializable, ProtoContract(Name=@"GSTAckAddBlack")]
	public class GSTAckAddBlack : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		private SanGuo.Protocol.TChatUser _user = null;
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"user", DataFormat = global::OneBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public SanGuo.Protocol.TChatUser user
		{
			get { return _user; }
			set{ _user = value; }
		}
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	[Serializable, ProtoContract(Name=@"GSTReqDelBlack")]
	public class GSTReqDelBlack : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		private uint _uid = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	[Serializable, ProtoContract(Name=@"GSTAckDelBlack")]
	public class GSTAckDelBlack : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		private uint _uid = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	/// <summary>
	/// Like GSTReqGetChatPrivate, it declares no data members.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GSTReqBlackList")]
	public class GSTReqBlackList : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
}
