/*
 * Defines OneBuf message classes that follow one pattern: numbered ProtoMember properties over
 * backing fields with matching DefaultValue attributes, plus an extension holder passed by ref to
 * OneBuf.Extensible. TLeaguePve is the shared entry type, collected in NGAckLeaguePveList. unPveID
 * recurs as a plain uint in the open, fight and notify classes. NtyCampFightRecord nests a
 * FightRecord reference, NGAckFightLeaguePve carries a raw byte array, and none of the classes
 * holds logic beyond accessors and the extension hook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OneBuf;

namespace SanGuo.Protocol
{
	/// <summary>
	/// Holds a FightRecord reference plus score and streakNum. records starts null and its declared
	/// default is null, so readers must check it before use.
	/// </summary>
	[Serializable, ProtoContract(Name=@"NtyCampFightRecord")]
	public class NtyCampFightRecord : OneBuf.IExtensible
	{
		/// <summary>
		/// Starts null and is only handed by ref to OneBuf.Extensible below.
		/// </summary>
		private OneBuf.IExtension extensionObject;
		private SanGuo.Protocol.FightRecord _records = null;
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"records", DataFormat = global::OneBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public SanGuo.Protocol.FightRecord records
		{
			get { return _records; }
			set{ _records = value; }
		}

        /// <summary>
        /// score and streakNum are uint members numbered 2 and 3, after records, and both default
        /// to 0.
        /// </summary>
        private uint _score = default(uint);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint score
		{
			get { return _score; }
			set { _score = value; }
		}

        private uint _streakNum = default(uint);
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"streakNum", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint streakNum
		{
			get { return _streakNum; }
			set { _streakNum = value; }
		}
		
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	/// <summary>
	/// Five members numbered 1 to 5 that mix uint, byte and ushort. nState as a byte holds 0 to 255
	/// and remainfightnum as a ushort holds 0 to 65535, so a larger value assigned through an
	/// unchecked cast wraps; for example, 256 cast to byte becomes 0.
	/// </summary>
	[Serializable, ProtoContract(Name=@"TLeaguePve")]
	public class TLeaguePve : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		/// <summary>
		/// unPveID, unTimeSeconds and progress all default to 0, so a zero cannot be told apart
		/// from an unassigned member by value alone.
		/// </summary>
		private uint _unPveID = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unPveID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint unPveID
		{
			get { return _unPveID; }
			set { _unPveID = value; }
		}
		
		private byte _nState = default(byte);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"nState", DataFormat = global::OneBuf.DataFormat.Default)]
		[DefaultValue(default(byte))]
		public byte nState
		{
			get { return _nState; }
			set { _nState = value; }
		}
		
		private uint _unTimeSeconds = default(uint);
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"unTimeSeconds", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint unTimeSeconds
		{
			get { return _unTimeSeconds; }
			set { _unTimeSeconds = value; }
		}
		
		private uint _progress = default(uint);
		[global::OneBuf.ProtoMember(4, IsRequired = false, Name=@"progress", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint progress
		{
			get { return _progress; }
			set { _progress = value; }
		}
		
		private ushort _remainfightnum = default(ushort);
		[global::OneBuf.ProtoMember(5, IsRequired = false, Name=@"remainfightnum", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(ushort))]
		public ushort remainfightnum
		{
			get { return _remainfightnum; }
			set { _remainfightnum = value; }
		}
		
		#region Implementation of OneBuf.IExtensible
		/// <summary>
		/// Performs the same delegation as the other classes, written on one line, with identical
		/// behaviour.
		/// </summary>
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)				{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	/// <summary>
	/// Declares no data members, so an instance carries only the extension holder.
	/// </summary>
	[Serializable, ProtoContract(Name=@"NGReqLeaguePveList")]
	public class NGReqLeaguePveList : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	[Serializable, ProtoContract(Name=@"NGAckLeaguePveList")]
	public class NGAckLeaguePveList : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		/// <summary>
		/// Created with the instance and exposed without a setter, so LeaguePveList is never null.
		/// Callers add TLeaguePve entries, and an instance with none added holds an empty list.
		/// </summary>
		private readonly List<SanGuo.Protocol.TLeaguePve> _LeaguePveList = new List<SanGuo.Protocol.TLeaguePve>();
		[global::OneBuf.ProtoMember(1, Name=@"LeaguePveList", DataFormat = global::OneBuf.DataFormat.Default)]
		public List<SanGuo.Protocol.TLeaguePve> LeaguePveList
		{
			get { return _LeaguePveList; }
		}
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	/// <summary>
	/// Holds unPveID as member 1, the same number TLeaguePve gives it.
	/// </summary>
	[Serializable, ProtoContract(Name=@"NGReqOpenLeaguePve")]
	public class NGReqOpenLeaguePve : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		private uint _unPveID = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unPveID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint unPveID
		{
			get { return _unPveID; }
			set { _unPveID = value; }
		}
		
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	/// <summary>
	/// Declares no data members.
	/// </summary>
	[Serializable, ProtoContract(Name=@"NGAckOpenLeaguePve")]
	public class NGAckOpenLeaguePve : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	/// <summary>
	/// Here unPveID is member 3, after nNameLen (1) and sleadername (2), so its number differs from
	/// the other classes that carry unPveID.
	/// </summary>
	[Serializable, ProtoContract(Name=@"NGNtyOpenLeaguePve")]
	public class NGNtyOpenLeaguePve : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		private ushort _nNameLen = default(ushort);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"nNameLen", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(ushort))]
		public ushort nNameLen
		{
			get { return _nNameLen; }
			set { _nNameLen = value; }
		}
		
		/// <summary>
		/// sleadername is a single byte holding 0 to 255, serialized with DataFormat.Default.
		/// </summary>
		private byte _sleadername = default(byte);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"sleadername", DataFormat = global::OneBuf.DataFormat.Default)]
		[DefaultValue(default(byte))]
		public byte sleadername
		{
			get { return _sleadername; }
			set { _sleadername = value; }
		}
		
		private uint _unPveID = default(uint);
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"unPveID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint unPveID
		{
			get { return _unPveID; }
			set { _unPveID = value; }
		}
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	[Serializable, ProtoContract(Name=@"NGReqFightLeaguePve")]
	public class NGReqFightLeaguePve : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		private uint _unPveID = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unPveID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint unPveID
		{
			get { return _unPveID; }
			set { _unPveID = value; }
		}
		
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	/// <summary>
	/// Carries unPveID as member 1, a byte result as member 2 and a byte array buff as member 3.
	/// </summary>
	[Serializable, ProtoContract(Name=@"NGAckFightLeaguePve")]
	public class NGAckFightLeaguePve : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		private uint _unPveID = default(uint);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"unPveID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint unPveID
		{
			get { return _unPveID; }
			set { _unPveID = value; }
		}
		
		/// <summary>
		/// result is a byte holding 0 to 255 that defaults to 0.
		/// </summary>
		private byte _result = default(byte);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::OneBuf.DataFormat.Default)]
		[DefaultValue(default(byte))]
		public byte result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// buff starts null and its declared default is null, so a reader must check for null
		/// before taking Length or indexing. The setter stores the assigned array by reference
		/// without copying, so later changes to that array show through buff.
		/// </summary>
		private byte[] _buff = null;
		[global::OneBuf.ProtoMember(3, IsRequired = false, Name=@"buff", DataFormat = global::OneBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public byte[] buff
		{
			get { return _buff; }
			set { _buff = value; }
		}
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	/// <summary>
	/// consumableType and count are both bytes, so count holds at most 255 in one instance.
	/// </summary>
	[Serializable, ProtoContract(Name=@"NGReqBuyConsumable")]
	public class NGReqBuyConsumable : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		private byte _consumableType = default(byte);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"consumableType", DataFormat = global::OneBuf.DataFormat.Default)]
		[DefaultValue(default(byte))]
		public byte consumableType
		{
			get { return _consumableType; }
			set { _consumableType = value; }
		}
		
		private byte _count = default(byte);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::OneBuf.DataFormat.Default)]
		[DefaultValue(default(byte))]
		public byte count
		{
			get { return _count; }
			set { _count = value; }
		}
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
	
	/// <summary>
	/// Has exactly the layout of NGReqBuyConsumable, with the same numbers, names, types and
	/// defaults, so values can be copied member for member between the two.
	/// </summary>
	[Serializable, ProtoContract(Name=@"NGAckBuyConsumable")]
	public class NGAckBuyConsumable : OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		private byte _consumableType = default(byte);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"consumableType", DataFormat = global::OneBuf.DataFormat.Default)]
		[DefaultValue(default(byte))]
		public byte consumableType
		{
			get { return _consumableType; }
			set { _consumableType = value; }
		}
		
		private byte _count = default(byte);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::OneBuf.DataFormat.Default)]
		[DefaultValue(default(byte))]
		public byte count
		{
			get { return _count; }
			set { _count = value; }
		}
		#region Implementation of OneBuf.IExtensible
		IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	
	}
}
