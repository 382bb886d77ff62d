/*
 * Defines the request and acknowledgement message types for mines and camp resources, exchanged
 * through the OneBuf serializer. Each class is a plain data holder: every property wraps a private
 * field and is bound by its ProtoMember tag to a numbered field on the wire. Most requests carry a
 * mine id, mid, and their acknowledgement partner echoes it back with results. The result types
 * reuse shared nested messages: STMineDetail, TRobItemCount, IDCCampRes, AccGift,
 * STDefendRecordCampRes and TTrialsAttr. Every class keeps its own lazily created extension
 * object, so fields with tags the class does not declare are still stored rather than lost.
 */
namespace SanGuo.Protocol
{
	using OneBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
	
	/// <summary>
	/// Request for unlocking a mine: which mine (mid, tag 1) and a type value (tag 2), both
	/// optional unsigned integers that default to 0. No range or validity check happens here;
	/// whatever the caller sets is serialized as is.
	/// </summary>
	[Serializable, ProtoContract(Name="GSTReqUnlockMine")]
	public class GSTReqUnlockMine : IExtensible
	{
		/// <summary>
		/// Starts null and is only allocated when the serializer or a caller asks for it with
		/// createIfMissing true, so messages with no unknown fields pay nothing for it.
		/// </summary>
		private IExtension extensionObject;
		private uint _mid = 0;
		
		/// <summary>
		/// The tag number, not the C# property name, identifies the field on the wire, so changing
		/// 1 or the DataFormat breaks compatibility with any peer encoding this message. When tag 1
		/// is missing on read, the field keeps its initializer 0, so "absent" and "sent as 0" read
		/// back the same.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="mid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint mid
		{
			get
			{
				return this._mid;
			}
			set
			{
				this._mid = value;
			}
		}
		
		private uint _type = 0;
		
		[ProtoMember(2, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}
		/// <summary>
		/// Implemented explicitly, so it is reachable only through an IExtensible reference; the
		/// field is passed by ref so the helper can store a newly created extension on first use
		/// and return the same one afterwards.
		/// </summary>
		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
	/// <summary>
	/// Reply to the unlock request, carrying the resulting mine state as a nested STMineDetail
	/// message.
	/// </summary>
	[Serializable, ProtoContract(Name="GSTAckUnlockMine")]
	public class GSTAckUnlockMine : IExtensible
	{
		private IExtension extensionObject;
		/// <summary>
		/// Stays null when the reply has no tag 1, so readers must null-check detail before using
		/// it.
		/// </summary>
		private STMineDetail _detail = null;
		
		[ProtoMember(1, IsRequired = false, Name="detail", DataFormat = DataFormat.Default), DefaultValue(null)]
		public STMineDetail detail
		{
			get
			{
				return this._detail;
			}
			set
			{
				this._detail = value;
			}
		}
		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
	/// <summary>
	/// One row of rob counts keyed by id, with separate coin and item totals;
	/// GSTAckMatchMineCampRes carries a list of these in robcount. Nothing here merges rows that
	/// share an id; duplicates stay as received.
	/// </summary>
	[Serializable, ProtoContract(Name="TRobItemCount")]
	public class TRobItemCount : IExtensible
	{
		private IExtension extensionObject;
		private uint _id = 0;
		
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}
		
		private uint _coin = 0;
		
		[ProtoMember(2, IsRequired = false, Name="coin", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint coin
		{
			get
			{
				return this._coin;
			}
			set
			{
				this._coin = value;
			}
		}
		
		private uint _item = 0;
		
		[ProtoMember(3, IsRequired = false, Name="item", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint item
		{
			get
			{
				return this._item;
			}
			set
			{
				this._item = value;
			}
		}
		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
	/// <summary>
	/// Asks for the reward of one mine, identified only by mid.
	/// </summary>
	[Serializable, ProtoContract(Name="GSTReqMineReward")]
	public class GSTReqMineReward : IExtensible
	{
		private IExtension extensionObject;
		private uint _mid = 0;
		
		[ProtoMember(1, IsRequired = false, Name="mid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint mid
		{
			get
			{
				return this._mid;
			}
			set
			{
				this._mid = value;
			}
		}
		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
	/// <summary>
	/// Reward reply: echoes mid, gives two timestamps and the list of granted rewards.
	/// </summary>
	[Serializable, ProtoContract(Name="GSTAckMineReward")]
	public class GSTAckMineReward : IExtensible
	{
		private IExtension extensionObject;
		private uint _mid = 0;
		
		[ProtoMember(1, IsRequired = false, Name="mid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint mid
		{
			get
			{
				return this._mid;
			}
			set
			{
				this._mid = value;
			}
		}
		
		/// <summary>
		/// Unsigned 32-bit value that reads as 0 when the sender leaves it out; last_item_time
		/// below behaves the same way.
		/// </summary>
		private uint _last_reward_time = 0;
		
		[ProtoMember(2, IsRequired = false, Name="last_reward_time", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint last_reward_time
		{
			get
			{
				return this._last_reward_time;
			}
			set
			{
				this._last_reward_time = value;
			}
		}
		
		private uint _last_item_time = 0;
		
		[ProtoMember(3, IsRequired = false, Name="last_item_time", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint last_item_time
		{
			get
			{
				return this._last_item_time;
			}
			set
			{
				this._last_item_time = value;
			}
		}
		
		/// <summary>
		/// The list has no setter and is created once with the message, so it is never null:
		/// deserialized entries must be appended to this instance, and callers fill it with Add
		/// rather than by assignment. An empty list is a valid reward set.
		/// </summary>
		private readonly List<AccGift> _Rewards = new List<AccGift>();
		
		[ProtoMember(4, Name="Rewards", DataFormat = DataFormat.Default)]
		public List<AccGift> Rewards
		{
			get
			{
				return this._Rewards;
			}
		}

		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
	/// <summary>
	/// Request to switch a mine, mid, to a new type value; it has the same two fields and tags as
	/// the unlock request.
	/// </summary>
	[Serializable, ProtoContract(Name="GSTReqChangeType")]
	public class GSTReqChangeType : IExtensible
	{
		private IExtension extensionObject;
		private uint _mid = 0;
		
		[ProtoMember(1, IsRequired = false, Name="mid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint mid
		{
			get
			{
				return this._mid;
			}
			set
			{
				this._mid = value;
			}
		}
		
		private uint _type = 0;
		
		[ProtoMember(2, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}
		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
	/// <summary>
	/// Confirms the type change by returning mid and type in the same tags as the request.
	/// </summary>
	[Serializable, ProtoContract(Name="GSTAckChangeType")]
	public class GSTAckChangeType : IExtensible
	{
		private IExtension extensionObject;
		private uint _mid = 0;
		
		[ProtoMember(1, IsRequired = false, Name="mid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint mid
		{
			get
			{
				return this._mid;
			}
			set
			{
				this._mid = value;
			}
		}
		
		private uint _type = 0;
		
		[ProtoMember(2, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}
		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
	/// <summary>
	/// Request to speed up a mine; id (tag 2) names what is used for it, next to the mine's mid.
	/// </summary>
	[Serializable, ProtoContract(Name="GSTReqSpeedMine")]
	public class GSTReqSpeedMine : IExtensible
	{
		private IExtension extensionObject;
		private uint _mid = 0;
		
		[ProtoMember(1, IsRequired = false, Name="mid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint mid
		{
			get
			{
				return this._mid;
			}
			set
			{
				this._mid = value;
			}
		}
		
		private uint _id = 0;
		
		[ProtoMember(2, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}
		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
	/// <summary>
	/// Reply to the speed request, echoing mid and id in the same tag order.
	/// </summary>
	[Serializable, ProtoContract(Name="GSTAckSpeedMine")]
	public class GSTAckSpeedMine : IExtensible
	{
		private IExtension extensionObject;
		private uint _mid = 0;
		
		[ProtoMember(1, IsRequired = false, Name="mid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint mid
		{
			get
			{
				return this._mid;
			}
			set
			{
				this._mid = value;
			}
		}
		
		private uint _id = 0;
		
		[ProtoMember(2, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}
		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
	/// <summary>
	/// An id with a count, used as the six optional resource slots of STDefendRecordCampRes.
	/// </summary>
	[Serializable, ProtoContract(Name="IDCCampRes")]
	public class IDCCampRes : IExtensible
	{
		private IExtension extensionObject;
		private uint _id = 0;
		
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}
		
		private uint _count = 0;
		
		[ProtoMember(2, IsRequired = false, Name="count", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint count
		{
			get
			{
				return this._count;
			}
			set
			{
				this._count = value;
			}
		}
		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
	/// <summary>
	/// One defence record: who and where (nid, uid, mid, campid, names), the result, a record time,
	/// and up to six resource slots. All integers read as 0 and both strings as "" when their tags
	/// are absent.
	/// </summary>
	[Serializable, ProtoContract(Name="STDefendRecordCampRes")]
	public class STDefendRecordCampRes : IExtensible
	{
		private IExtension extensionObject;
		private uint _nid = 0;
		
		[ProtoMember(1, IsRequired = false, Name="nid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint nid
		{
			get
			{
				return this._nid;
			}
			set
			{
				this._nid = value;
			}
		}
		
		private uint _uid = 0;
		
		[ProtoMember(2, IsRequired = false, Name="uid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint uid
		{
			get
			{
				return this._uid;
			}
			set
			{
				this._uid = value;
			}
		}
		
		private uint _mid = 0;
		
		[ProtoMember(3, IsRequired = false, Name="mid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint mid
		{
			get
			{
				return this._mid;
			}
			set
			{
				this._mid = value;
			}
		}
		
		private uint _result = 0;
		
		[ProtoMember(4, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint result
		{
			get
			{
				return this._result;
			}
			set
			{
				this._result = value;
			}
		}
		
		private uint _campid = 0;
		
		[ProtoMember(5, IsRequired = false, Name="campid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint campid
		{
			get
			{
				return this._campid;
			}
			set
			{
				this._campid = value;
			}
		}
		
		private uint _recordtime = 0;
		
		[ProtoMember(6, IsRequired = false, Name="recordtime", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint recordtime
		{
			get
			{
				return this._recordtime;
			}
			set
			{
				this._recordtime = value;
			}
		}
		
		/// <summary>
		/// Initialized to "" rather than null, so an unread name is empty; a caller can still
		/// assign null through the setter.
		/// </summary>
		private string _legionname = "";
		
		[ProtoMember(7, IsRequired = false, Name="legionname", DataFormat = DataFormat.Default), DefaultValue("")]
		public string legionname
		{
			get
			{
				return this._legionname;
			}
			set
			{
				this._legionname = value;
			}
		}
		
		private string _name = "";
		
		[ProtoMember(8, IsRequired = false, Name="name", DataFormat = DataFormat.Default), DefaultValue("")]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}
		
		/// <summary>
		/// Tags 9 to 14 (currency1 to currency3, item1 to item3) are independent optional nested
		/// messages; any slot the sender omits stays null, so each one has to be checked before
		/// reading its id or count.
		/// </summary>
		private IDCCampRes _currency1 = null;
		
		[ProtoMember(9, IsRequired = false, Name="currency1", DataFormat = DataFormat.Default), DefaultValueAttribute(null)]
		public IDCCampRes currency1
		{
			get
			{
				return this._currency1;
			}
			set
			{
				this._currency1 = value;
			}
		}
		
		private IDCCampRes _currency2 = null;
		
		[ProtoMember(10, IsRequired = false, Name="currency2", DataFormat = DataFormat.Default), DefaultValue(null)]
		public IDCCampRes currency2
		{
			get
			{
				return this._currency2;
			}
			set
			{
				this._currency2 = value;
			}
		}
		
		private IDCCampRes _currency3 = null;
		
		[ProtoMember(11, IsRequired = false, Name="currency3", DataFormat = DataFormat.Default), DefaultValue(null)]
		public IDCCampRes currency3
		{
			get
			{
				return this._currency3;
			}
			set
			{
				this._currency3 = value;
			}
		}
		
		private IDCCampRes _item1 = null;
		
		[ProtoMember(12, IsRequired = false, Name="item1", DataFormat = DataFormat.Default), DefaultValue(null)]
		public IDCCampRes item1
		{
			get
			{
				return this._item1;
			}
			set
			{
				this._item1 = value;
			}
		}
		
		private IDCCampRes _item2 = null;
		
		[ProtoMember(13, IsRequired = false, Name="item2", DataFormat = DataFormat.Default), DefaultValue(null)]
		public IDCCampRes item2
		{
			get
			{
				return this._item2;
			}
			set
			{
				this._item2 = value;
			}
		}
		
		private IDCCampRes _item3 = null;
		
		[ProtoMember(14, IsRequired = false, Name="item3", DataFormat = DataFormat.Default), DefaultValue(null)]
		public IDCCampRes item3
		{
			get
			{
				return this._item3;
			}
			set
			{
				this._item3 = value;
			}
		}
		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
	/// <summary>
	/// Request with no fields: the message type alone asks for the defence records. It still keeps
	/// an extension object so unknown tags sent with it are kept.
	/// </summary>
	[Serializable, ProtoContract(Name="GSTReqMineDefRecordCampRes")]
	public class GSTReqMineDefRecordCampRes : IExtensible
	{
		private IExtension extensionObject;
		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
	[Serializable, ProtoContract(Name="GSTAckMineDefRecordCampRes")]
	public class GSTAckMineDefRecordCampRes : IExtensible
	{
		private IExtension extensionObject;
		/// <summary>
		/// Answer list of defence records, created once and filled in place; an empty list means
		/// there are no records to show.
		/// </summary>
		private readonly List<STDefendRecordCampRes> _records = new List<STDefendRecordCampRes>();
		
		[ProtoMember(1, Name="records", DataFormat = DataFormat.Default)]
		public List<STDefendRecordCampRes> records
		{
			get
			{
				return this._records;
			}
		}

		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
	/// <summary>
	/// Match request carrying a role id and an nid, both optional and 0 by default.
	/// </summary>
	[Serializable, ProtoContract(Name="GSTReqMatchMineCampRes")]
	public class GSTReqMatchMineCampRes : IExtensible
	{
		private IExtension extensionObject;
		private uint _Roleid = 0;
		
		[ProtoMember(1, IsRequired = false, Name="Roleid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint Roleid
		{
			get
			{
				return this._Roleid;
			}
			set
			{
				this._Roleid = value;
			}
		}
		
		private uint _nid = 0;
		
		[ProtoMember(2, IsRequired = false, Name="nid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint nid
		{
			get
			{
				return this._nid;
			}
			set
			{
				this._nid = value;
			}
		}
		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
	/// <summary>
	/// Match result: the matched name and campid, two remaining counters (lesstime, lessnum), the
	/// candidate mines and the rob counts.
	/// </summary>
	[Serializable, ProtoContract(Name="GSTAckMatchMineCampRes")]
	public class GSTAckMatchMineCampRes : IExtensible
	{
		private IExtension extensionObject;
		private string _name = "";
		
		[ProtoMember(1, IsRequired = false, Name="name", DataFormat = DataFormat.Default), DefaultValue("")]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}
		
		private uint _campid = 0;
		
		[ProtoMember(2, IsRequired = false, Name="campid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint campid
		{
			get
			{
				return this._campid;
			}
			set
			{
				this._campid = value;
			}
		}
		
		private uint _lesstime = 0;
		
		[ProtoMember(3, IsRequired = false, Name="lesstime", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint lesstime
		{
			get
			{
				return this._lesstime;
			}
			set
			{
				this._lesstime = value;
			}
		}
		
		private uint _lessnum = 0;
		
		[ProtoMember(4, IsRequired = false, Name="lessnum", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint lessnum
		{
			get
			{
				return this._lessnum;
			}
			set
			{
				this._lessnum = value;
			}
		}
		
		/// <summary>
		/// Uses the same STMineDetail type as GSTAckUnlockMine.detail, so one parser handles mine
		/// entries from both replies.
		/// </summary>
		private readonly List<STMineDetail> _mines = new List<STMineDetail>();
		
		[ProtoMember(5, Name="mines", DataFormat = DataFormat.Default)]
		public List<STMineDetail> mines
		{
			get
			{
				return this._mines;
			}
		}
		
		/// <summary>
		/// Repeated tag 6; its rows keep the order they had on the wire, and nothing here sorts
		/// them or folds duplicates.
		/// </summary>
		private readonly List<TRobItemCount> _robcount = new List<TRobItemCount>();
		
		[ProtoMember(6, Name="robcount", DataFormat = DataFormat.Default)]
		public List<TRobItemCount> robcount
		{
			get
			{
				return this._robcount;
			}
		}
		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
	/// <summary>
	/// Battle request for one mine with the list of heroes sent into it.
	/// </summary>
	[Serializable, ProtoContract(Name="GSTReqBattleCampRes")]
	public class GSTReqBattleCampRes : IExtensible
	{
		private IExtension extensionObject;
		private uint _mid = 0;
		
		[ProtoMember(1, IsRequired = false, Name="mid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint mid
		{
			get
			{
				return this._mid;
			}
			set
			{
				this._mid = value;
			}
		}
		
		/// <summary>
		/// Hero ids are 64-bit, unlike the 32-bit ids in the other messages; each entry of the list
		/// is written under tag 2.
		/// </summary>
		private readonly List<ulong> _heros = new List<ulong>();
		
		[ProtoMember(2, Name="heros", DataFormat = DataFormat.TwosComplement)]
		public List<ulong> heros
		{
			get
			{
				return this._heros;
			}
		}

		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
	[Serializable, ProtoContract(Name="GSTAckBattleCampRes")]
	public class GSTAckBattleCampRes : IExtensible
	{
		private IExtension extensionObject;
		private uint _mid = 0;
		
		[ProtoMember(1, IsRequired = false, Name="mid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint mid
		{
			get
			{
				return this._mid;
			}
			set
			{
				this._mid = value;
			}
		}
		
		/// <summary>
		/// The battle travels as an opaque byte array; the getter returns the stored array itself,
		/// so changes made through it also change the message.
		/// </summary>
		private byte[] _battle = null;
		
		[ProtoMember(2, IsRequired = false, Name="battle", DataFormat = DataFormat.Default), DefaultValue(null)]
		public byte[] battle
		{
			get
			{
				return this._battle;
			}
			set
			{
				this._battle = value;
			}
		}
		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
	[Serializable, ProtoContract(Name="GSTReqCommitCampRes")]
	public class GSTReqCommitCampRes : IExtensible
	{
		private IExtension extensionObject;
		private uint _mid = 0;
		
		[ProtoMember(1, IsRequired = false, Name="mid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint mid
		{
			get
			{
				return this._mid;
			}
			set
			{
				this._mid = value;
			}
		}
		
		/// <summary>
		/// A ushort, so it holds only 0 to 65535. It is a separate field, and nothing here sets it
		/// from buff.Length, so the sender fills both. Its DefaultValue is an int 0, not 0L as on
		/// the uint fields.
		/// </summary>
		private ushort _buffLen = 0;
		
		[ProtoMember(2, IsRequired = false, Name="buffLen", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public ushort buffLen
		{
			get
			{
				return this._buffLen;
			}
			set
			{
				this._buffLen = value;
			}
		}
		
		/// <summary>
		/// Payload bytes for the commit; null until set, and stays null when tag 3 is absent.
		/// </summary>
		private byte[] _buff = null;
		
		[ProtoMember(3, IsRequired = false, Name="buff", DataFormat = DataFormat.Default), DefaultValue(null)]
		public byte[] buff
		{
			get
			{
				return this._buff;
			}
			set
			{
				this._buff = value;
			}
		}
		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
	[Serializable, ProtoContract(Name="GSTAckCommitCampRes")]
	public class GSTAckCommitCampRes : IExtensible
	{
		private IExtension extensionObject;
		/// <summary>
		/// The reply has two separate attribute lists, selfState1 under tag 1 and selfState2 under
		/// tag 2. Entries never move between them when the message is read.
		/// </summary>
		private readonly List<TTrialsAttr> _selfState1 = new List<TTrialsAttr>();
		
		[ProtoMember(1, Name="selfState1", DataFormat = DataFormat.Default)]
		public List<TTrialsAttr> selfState1
		{
			get
			{
				return this._selfState1;
			}
		}
		
		private readonly List<TTrialsAttr> _selfState2 = new List<TTrialsAttr>();
		
		[ProtoMember(2, Name="selfState2", DataFormat = DataFormat.Default)]
		public List<TTrialsAttr> selfState2
		{
			get
			{
				return this._selfState2;
			}
		}

		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
	/// <summary>
	/// Request carrying only a mine id; its fields and tag layout match GSTReqMineReward.
	/// </summary>
	[Serializable, ProtoContract(Name="GSTReqGroundCampRes")]
	public class GSTReqGroundCampRes : IExtensible
	{
		private IExtension extensionObject;
		private uint _mid = 0;
		
		[ProtoMember(1, IsRequired = false, Name="mid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
		public uint mid
		{
			get
			{
				return this._mid;
			}
			set
			{
				this._mid = value;
			}
		}

		IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		
	}
	
}
