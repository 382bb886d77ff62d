/*
 * Defines one contract holding a byte flag, a uint id and four uint lists under tags 1 to 6. The
 * lists are read-only fields created with the object, so a reader always finds them non-null, and
 * they are empty when nothing was added.
 */
using System;
using System.Collections.Generic;
using OneBuf;

namespace SanGuo.Protocol
{
	[global::System.Serializable, global::OneBuf.ProtoContract(Name=@"NGTGuideData")]
	public class NGTGuideData : global::OneBuf.IExtensible
	{
		private OneBuf.IExtension extensionObject;
		
		public NGTGuideData() {}
		
		/// <summary>
		/// A byte, so it holds 0 to 255; the DefaultValue attribute marks 0, which is also the
		/// value of a new instance.
		/// </summary>
		private byte _forceEnd = default(byte);
		[global::OneBuf.ProtoMember(1, IsRequired = false, Name=@"forceEnd", DataFormat = global::OneBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte))]
		public byte forceEnd
		{
			get { return _forceEnd; }
			set { _forceEnd = value; }
		}
		private uint _forceID = default(uint);
		[global::OneBuf.ProtoMember(2, IsRequired = false, Name=@"forceID", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint forceID
		{
			get { return _forceID; }
			set { _forceID = value; }
		}
		/// <summary>
		/// nf_tips, nf_hands and nf_funcs are three separate lists with their own tags 3, 4 and 5;
		/// a value added to one does not appear in the others.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _nf_tips = new System.Collections.Generic.List<uint>();
		[global::OneBuf.ProtoMember(3, Name=@"nf_tips", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> nf_tips
		{
			get { return _nf_tips; }
		}
		private readonly System.Collections.Generic.List<uint> _nf_hands = new System.Collections.Generic.List<uint>();
		[global::OneBuf.ProtoMember(4, Name=@"nf_hands", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> nf_hands
		{
			get { return _nf_hands; }
		}
		private readonly System.Collections.Generic.List<uint> _nf_funcs = new System.Collections.Generic.List<uint>();
		[global::OneBuf.ProtoMember(5, Name=@"nf_funcs", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> nf_funcs
		{
			get { return _nf_funcs; }
		}
		/// <summary>
		/// Last member, under tag 6; like the other lists, it keeps insertion order and allows
		/// repeated values.
		/// </summary>
		private readonly System.Collections.Generic.List<uint> _fightSkills = new System.Collections.Generic.List<uint>();
		[global::OneBuf.ProtoMember(6, Name=@"fightSkills", DataFormat = global::OneBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> fightSkills
		{
			get { return _fightSkills; }
		}
  
		OneBuf.IExtension OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
