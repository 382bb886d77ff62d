/*
 * Plain data contracts for mail, chapter progress, scene sweeps, battle results and mounts, each
 * class tagged with OneBuf attributes that give every property a name and a field number unique
 * within its class. No class holds logic; each is filled or read through its properties and
 * converted to or from a message elsewhere. Some messages nest others: NGAckChapterList carries
 * NGTChapRecord, NGTSceneStar and NGTSceneReset; NGAckPVESweepDrop carries NGPVEDropItem (itself
 * holding NGTPVEDrop) and NGBattleHero; NGBattleNotify carries NGBattleHero, NGBattleCurrency and
 * NGBattleItem. Every instance owns its own lists, created with the object, plus a lazily obtained
 * extension object reached only through IExtensible.
 */
using OneBuf;
using System;
using System.ComponentModel;
using System.Collections.Generic;
namespace SanGuo.Protocol
{
    /// <summary>
    /// The contract Name repeats the class name, so renaming the class without changing this string
    /// keeps the message name the same.
    /// </summary>
    [global::OneBuf.ProtoContractAttribute(Name = "NGAckMailList")]
    [global::System.Serializable]
    public class NGAckMailList : IExtensible
    {
      /// <summary>
      /// Starts as null and is not a numbered member, so it takes no field number; it is filled
      /// only when GetExtensionObject is called with createIfMissing set.
      /// </summary>
      private IExtension extensionObject;
      
		/// <summary>
		/// Readonly and created at construction, so the property never returns null; callers add
		/// IDs to it and cannot swap in another list.
		/// </summary>
		private readonly List<ulong> _mailsID = new List<ulong>();
		/// <summary>
		/// Field 1 holds unsigned 64-bit IDs; an empty list is a valid value and means no IDs.
		/// </summary>
		[OneBuf.ProtoMemberAttribute(1, Name = "mailsID", DataFormat = DataFormat.TwosComplement)]
		public List<ulong> mailsID
		{
			get { return _mailsID; }
		}
      /// <summary>
      /// Explicit interface implementation, so it is reachable only through an IExtensible
      /// reference; the field is passed by ref so the Extensible helper can store an extension it
      /// creates into this instance.
      /// </summary>
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGAckMailInfo")]
    [global::System.Serializable]
    public class NGAckMailInfo : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// Elements are nested NGTMailEntity contracts, which is why the format is Default rather
		/// than TwosComplement.
		/// </summary>
		private readonly List<NGTMailEntity> _mails = new List<NGTMailEntity>();
		[OneBuf.ProtoMemberAttribute(1, Name = "mails", DataFormat = DataFormat.Default)]
		public List<NGTMailEntity> mails
		{
			get { return _mails; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGReqMailInfo")]
    [global::System.Serializable]
    public class NGReqMailInfo : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// Same shape and field number as NGAckMailList, so a list of IDs can be copied from one to
		/// the other with AddRange.
		/// </summary>
		private readonly List<ulong> _mailsID = new List<ulong>();
		[OneBuf.ProtoMemberAttribute(1, Name = "mailsID", DataFormat = DataFormat.TwosComplement)]
		public List<ulong> mailsID
		{
			get { return _mailsID; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGReqOperateMail")]
    [global::System.Serializable]
    public class NGReqOperateMail : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// Defaults to 0 and the DefaultValue attribute marks 0 as the default, so reading the
		/// property cannot tell an explicit 0 from a value that was never set.
		/// </summary>
		private uint _operation = default(uint);
		[OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "operation", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint operation
		{
			get { return _operation; }
			set { _operation = value; }
		}
		/// <summary>
		/// Field 2 lists the mail IDs for the operation in field 1; every ID in one message shares
		/// that single operation value.
		/// </summary>
		private readonly List<ulong> _mails = new List<ulong>();
		[OneBuf.ProtoMemberAttribute(2, Name = "mails", DataFormat = DataFormat.TwosComplement)]
		public List<ulong> mails
		{
			get { return _mails; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGAckOperateMail")]
    [global::System.Serializable]
    public class NGAckOperateMail : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// Same field numbers and types as NGReqOperateMail, so a handler can copy operation and
		/// mails straight across when it builds the reply.
		/// </summary>
		private uint _operation = default(uint);
		[OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "operation", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint operation
		{
			get { return _operation; }
			set { _operation = value; }
		}
		private readonly List<ulong> _mails = new List<ulong>();
		[OneBuf.ProtoMemberAttribute(2, Name = "mails", DataFormat = DataFormat.TwosComplement)]
		public List<ulong> mails
		{
			get { return _mails; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGReqSendMail")]
    [global::System.Serializable]
    public class NGReqSendMail : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// An unsigned value with 0 as its default; the meaning of each value is not defined in
		/// this class.
		/// </summary>
		private uint _tag = default(uint);
		[OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "tag", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint tag
		{
			get { return _tag; }
			set { _tag = value; }
		}
		/// <summary>
		/// Receivers by ID in field 2 and by name in field 3 are separate lists; nothing here ties
		/// their lengths or order together, so either list may be empty while the other is not.
		/// </summary>
		private readonly List<ulong> _recversID = new List<ulong>();
		[OneBuf.ProtoMemberAttribute(2, Name = "recversID", DataFormat = DataFormat.TwosComplement)]
		public List<ulong> recversID
		{
			get { return _recversID; }
		}
		/// <summary>
		/// String elements use the Default format; the list itself is never null, though an element
		/// added as null is not rejected here.
		/// </summary>
		private readonly List<string> _recversName = new List<string>();
		[OneBuf.ProtoMemberAttribute(3, Name = "recversName", DataFormat = DataFormat.Default)]
		public List<string> recversName
		{
			get { return _recversName; }
		}
		
		/// <summary>
		/// Starts as the empty string, matching its DefaultValue, so an unset title reads as ""
		/// rather than null; the setter still accepts null.
		/// </summary>
		private string _title = "";
		[OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "title", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}
		/// <summary>
		/// Same handling as title: empty by default, and the setter does not check its input.
		/// </summary>
		private string _detail = "";
		[OneBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "detail", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGAckSendMail")]
    [global::System.Serializable]
    public class NGAckSendMail : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// IDs in field 1 and names in field 2 are independent lists; nothing in the class pairs
		/// them by index.
		/// </summary>
		private readonly List<ulong> _failsID = new List<ulong>();
		[OneBuf.ProtoMemberAttribute(1, Name = "failsID", DataFormat = DataFormat.TwosComplement)]
		public List<ulong> failsID
		{
			get { return _failsID; }
		}
		private readonly List<string> _failsName = new List<string>();
		[OneBuf.ProtoMemberAttribute(2, Name = "failsName", DataFormat = DataFormat.Default)]
		public List<string> failsName
		{
			get { return _failsName; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGNtyUpdateMail")]
    [global::System.Serializable]
    public class NGNtyUpdateMail : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// IDs here are signed 64-bit, unlike the ulong ID lists in the other mail messages, so
		/// code that matches them against those lists needs a conversion, and a ulong above
		/// long.MaxValue cannot be stored here.
		/// </summary>
		private readonly List<long> _mailsID = new List<long>();
		[OneBuf.ProtoMemberAttribute(1, Name = "mailsID", DataFormat = DataFormat.TwosComplement)]
		public List<long> mailsID
		{
			get { return _mailsID; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGReqOpenChapterBox")]
    [global::System.Serializable]
    public class NGReqOpenChapterBox : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// A single unsigned ID with 0 as its default; an unset box ID reads as 0.
		/// </summary>
		private uint _boxID = default(uint);
		[OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "boxID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint boxID
		{
			get { return _boxID; }
			set { _boxID = value; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGTChapRecord")]
    [global::System.Serializable]
    public class NGTChapRecord : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// chapterID in field 1 and sceneID in field 2 together place a record; both default to 0.
		/// </summary>
		private uint _chapterID = default(uint);
		[OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "chapterID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint chapterID
		{
			get { return _chapterID; }
			set { _chapterID = value; }
		}
		private uint _sceneID = default(uint);
		[OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "sceneID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint sceneID
		{
			get { return _sceneID; }
			set { _sceneID = value; }
		}
		/// <summary>
		/// A byte holds only 0 to 255; assigning a larger int needs a cast, which keeps the low 8
		/// bits, so 300 becomes 44.
		/// </summary>
		private byte _plot = default(byte);
		[OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "plot", DataFormat = DataFormat.Default)]
		[DefaultValue(default(byte))]
		public byte plot
		{
			get { return _plot; }
			set { _plot = value; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGTSceneStar")]
    [global::System.Serializable]
    public class NGTSceneStar : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// id pairs with count in field 2; both read as 0 when unset.
		/// </summary>
		private uint _id = default(uint);
		[OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// Byte range 0 to 255, with the Default format as on the other byte members here.
		/// </summary>
		private byte _count = default(byte);
		[OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "count", DataFormat = DataFormat.Default)]
		[DefaultValue(default(byte))]
		public byte count
		{
			get { return _count; }
			set { _count = value; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGAckChapterList")]
    [global::System.Serializable]
    public class NGAckChapterList : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// Chapter IDs in field 1 as plain unsigned values, while field 2 holds full NGTChapRecord
		/// entries, so a chapter can be listed as an ID alone or as a record with scene and plot.
		/// </summary>
		private readonly List<uint> _passChapters = new List<uint>();
		[OneBuf.ProtoMemberAttribute(1, Name = "passChapters", DataFormat = DataFormat.TwosComplement)]
		public List<uint> passChapters
		{
			get { return _passChapters; }
		}
		private readonly List<NGTChapRecord> _curChapters = new List<NGTChapRecord>();
		[OneBuf.ProtoMemberAttribute(2, Name = "curChapters", DataFormat = DataFormat.Default)]
		public List<NGTChapRecord> curChapters
		{
			get { return _curChapters; }
		}
		/// <summary>
		/// Box IDs in field 3 with the same element type as NGNtyChpaterBox.boxes, so they can be
		/// copied across with AddRange.
		/// </summary>
		private readonly List<uint> _boxes = new List<uint>();
		[OneBuf.ProtoMemberAttribute(3, Name = "boxes", DataFormat = DataFormat.TwosComplement)]
		public List<uint> boxes
		{
			get { return _boxes; }
		}
		/// <summary>
		/// Per-scene star counts in field 4; nothing here prevents two entries with the same id.
		/// </summary>
		private readonly List<NGTSceneStar> _sceneStars = new List<NGTSceneStar>();
		[OneBuf.ProtoMemberAttribute(4, Name = "sceneStars", DataFormat = DataFormat.Default)]
		public List<NGTSceneStar> sceneStars
		{
			get { return _sceneStars; }
		}
		/// <summary>
		/// NGTSceneReset is declared below this class; C# allows the forward reference, and the
		/// element contracts are written with the Default format.
		/// </summary>
		private readonly List<NGTSceneReset> _sceneResetInfo = new List<NGTSceneReset>();
		[OneBuf.ProtoMemberAttribute(5, Name = "sceneResetInfo", DataFormat = DataFormat.Default)]
		public List<NGTSceneReset> sceneResetInfo
		{
			get { return _sceneResetInfo; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGTSceneReset")]
    [global::System.Serializable]
    public class NGTSceneReset : IExtensible
    {
      private IExtension extensionObject;
      
		private uint _sceneID = default(uint);
		[OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "sceneID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint sceneID
		{
			get { return _sceneID; }
			set { _sceneID = value; }
		}
		/// <summary>
		/// Unsigned 16-bit, so the value stays within 0 to 65535; arithmetic done in int needs a
		/// cast when stored back, and the cast wraps, so 65536 is stored as 0.
		/// </summary>
		private ushort _curFightCount = default(ushort);
		[OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "curFightCount", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(ushort))]
		public ushort curFightCount
		{
			get { return _curFightCount; }
			set { _curFightCount = value; }
		}
		/// <summary>
		/// Same range and default as curFightCount; the two counters are set independently.
		/// </summary>
		private ushort _curResetCount = default(ushort);
		[OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "curResetCount", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(ushort))]
		public ushort curResetCount
		{
			get { return _curResetCount; }
			set { _curResetCount = value; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGReqAckResetFight")]
    [global::System.Serializable]
    public class NGReqAckResetFight : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// The only member is a scene ID, so an unset message reads as scene 0.
		/// </summary>
		private uint _sceneID = default(uint);
		[OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "sceneID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint sceneID
		{
			get { return _sceneID; }
			set { _sceneID = value; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGNtyChpaterBox")]
    [global::System.Serializable]
    public class NGNtyChpaterBox : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// Field 1 of this message uses the same unsigned ID type as NGAckChapterList.boxes in
		/// field 3.
		/// </summary>
		private readonly List<uint> _boxes = new List<uint>();
		[OneBuf.ProtoMemberAttribute(1, Name = "boxes", DataFormat = DataFormat.TwosComplement)]
		public List<uint> boxes
		{
			get { return _boxes; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGTPVEDrop")]
    [global::System.Serializable]
    public class NGTPVEDrop : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// tid and count are both unsigned 32-bit and default to 0; an entry with count 0 can still
		/// be added to a list.
		/// </summary>
		private uint _tid = default(uint);
		[OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "tid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint tid
		{
			get { return _tid; }
			set { _tid = value; }
		}
		private uint _count = default(uint);
		[OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "count", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint count
		{
			get { return _count; }
			set { _count = value; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGPVEDropItem")]
    [global::System.Serializable]
    public class NGPVEDropItem : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// role_exp and hero_exp are separate unsigned totals with 0 as their default.
		/// </summary>
		private uint _role_exp = default(uint);
		[OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "role_exp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint role_exp
		{
			get { return _role_exp; }
			set { _role_exp = value; }
		}
		private uint _hero_exp = default(uint);
		[OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "hero_exp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint hero_exp
		{
			get { return _hero_exp; }
			set { _hero_exp = value; }
		}
		/// <summary>
		/// drops and coinDrops share the NGTPVEDrop element type but are different fields, 3 and 4,
		/// so which list an entry is added to decides where it is written.
		/// </summary>
		private readonly List<NGTPVEDrop> _drops = new List<NGTPVEDrop>();
		[OneBuf.ProtoMemberAttribute(3, Name = "drops", DataFormat = DataFormat.Default)]
		public List<NGTPVEDrop> drops
		{
			get { return _drops; }
		}
		private readonly List<NGTPVEDrop> _coinDrops = new List<NGTPVEDrop>();
		[OneBuf.ProtoMemberAttribute(4, Name = "coinDrops", DataFormat = DataFormat.Default)]
		public List<NGTPVEDrop> coinDrops
		{
			get { return _coinDrops; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGReqPVESweep")]
    [global::System.Serializable]
    public class NGReqPVESweep : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// chapterID and sceneID select the target, as in NGTChapRecord, with the same field
		/// numbers 1 and 2.
		/// </summary>
		private uint _chapterID = default(uint);
		[OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "chapterID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint chapterID
		{
			get { return _chapterID; }
			set { _chapterID = value; }
		}
		private uint _sceneID = default(uint);
		[OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "sceneID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint sceneID
		{
			get { return _sceneID; }
			set { _sceneID = value; }
		}
		/// <summary>
		/// Unsigned 16-bit, 0 to 65535; a count of 0 is indistinguishable from an unset field.
		/// </summary>
		private ushort _count = default(ushort);
		[OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "count", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(ushort))]
		public ushort count
		{
			get { return _count; }
			set { _count = value; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGBattleHero")]
    [global::System.Serializable]
    public class NGBattleHero : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// tid, level and exp are unsigned 32-bit; leader in field 4 is a byte.
		/// </summary>
		private uint _tid = default(uint);
		[OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "tid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint tid
		{
			get { return _tid; }
			set { _tid = value; }
		}
		private uint _level = default(uint);
		[OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}
		private uint _exp = default(uint);
		[OneBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "exp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		/// <summary>
		/// Byte range 0 to 255, using the Default format like the other byte members.
		/// </summary>
		private byte _leader = default(byte);
		[OneBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "leader", DataFormat = DataFormat.Default)]
		[DefaultValue(default(byte))]
		public byte leader
		{
			get { return _leader; }
			set { _leader = value; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGAckPVESweepDrop")]
    [global::System.Serializable]
    public class NGAckPVESweepDrop : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// Each element is a full NGPVEDropItem with its own experience totals and drop lists; the
		/// class does not tie dropList entries to herosInfo entries.
		/// </summary>
		private readonly List<NGPVEDropItem> _dropList = new List<NGPVEDropItem>();
		[OneBuf.ProtoMemberAttribute(1, Name = "dropList", DataFormat = DataFormat.Default)]
		public List<NGPVEDropItem> dropList
		{
			get { return _dropList; }
		}
		private readonly List<NGBattleHero> _herosInfo = new List<NGBattleHero>();
		[OneBuf.ProtoMemberAttribute(2, Name = "herosInfo", DataFormat = DataFormat.Default)]
		public List<NGBattleHero> herosInfo
		{
			get { return _herosInfo; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGBattleCurrency")]
    [global::System.Serializable]
    public class NGBattleCurrency : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// type in field 1 and value in field 2 both default to 0.
		/// </summary>
		private uint _type = default(uint);
		[OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		private uint _value = default(uint);
		[OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "value", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint value
		{
			get { return _value; }
			// Inside the setter, value is the setter's implicit parameter rather than the property
			// of the same name, so this line stores the incoming value in the field.
			set { _value = value; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGBattleItem")]
    [global::System.Serializable]
    public class NGBattleItem : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// id and count are both unsigned 32-bit with 0 as the default.
		/// </summary>
		private uint _id = default(uint);
		[OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private uint _count = default(uint);
		[OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "count", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint count
		{
			get { return _count; }
			set { _count = value; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGBattleNotify")]
    [global::System.Serializable]
    public class NGBattleNotify : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// battleType in field 1 is a plain unsigned value; its meaning is not defined in this
		/// class.
		/// </summary>
		private uint _battleType = default(uint);
		[OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "battleType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint battleType
		{
			get { return _battleType; }
			set { _battleType = value; }
		}
		/// <summary>
		/// A byte, so values are limited to 0 to 255.
		/// </summary>
		private byte _star = default(byte);
		[OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "star", DataFormat = DataFormat.Default)]
		[DefaultValue(default(byte))]
		public byte star
		{
			get { return _star; }
			set { _star = value; }
		}
		/// <summary>
		/// Uses the same NGBattleHero element type as NGAckPVESweepDrop.herosInfo, so a list of
		/// heroes can be added to either message.
		/// </summary>
		private readonly List<NGBattleHero> _herosInfo = new List<NGBattleHero>();
		[OneBuf.ProtoMemberAttribute(3, Name = "herosInfo", DataFormat = DataFormat.Default)]
		public List<NGBattleHero> herosInfo
		{
			get { return _herosInfo; }
		}
		/// <summary>
		/// Currencies in field 4 and items in field 5 are separate lists; either may be empty.
		/// </summary>
		private readonly List<NGBattleCurrency> _currencysInfo = new List<NGBattleCurrency>();
		[OneBuf.ProtoMemberAttribute(4, Name = "currencysInfo", DataFormat = DataFormat.Default)]
		public List<NGBattleCurrency> currencysInfo
		{
			get { return _currencysInfo; }
		}
		private readonly List<NGBattleItem> _itemsInfo = new List<NGBattleItem>();
		[OneBuf.ProtoMemberAttribute(5, Name = "itemsInfo", DataFormat = DataFormat.Default)]
		public List<NGBattleItem> itemsInfo
		{
			get { return _itemsInfo; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::OneBuf.ProtoContractAttribute(Name = "NGReqUpMount")]
    [global::System.Serializable]
    public class NGReqUpMount : IExtensible
    {
      private IExtension extensionObject;
      
		/// <summary>
		/// byPostion is a byte (0 to 255) in field 1, while dwItemId in field 2 is an unsigned
		/// 32-bit value; both default to 0.
		/// </summary>
		private byte _byPostion = default(byte);
		[OneBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "byPostion", DataFormat = DataFormat.Default)]
		[DefaultValue(default(byte))]
		public byte byPostion
		{
			get { return _byPostion; }
			set { _byPostion = value; }
		}
		private uint _dwItemId = default(uint);
		[OneBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "dwItemId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint dwItemId
		{
			get { return _dwItemId; }
			set { _dwItemId = value; }
		}
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
