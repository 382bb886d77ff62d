/*
 * Declares protobuf-net message contracts for game data tables. The tables cover names, model
 * sounds, monster stats and scaling, mounts, mount equipment and mount stars. Each class pairs a
 * private backing field with a public property whose ProtoMember number fixes its tag on the wire,
 * so the numbers, not the names or member order, decide compatibility with stored bytes. Scalar
 * members are marked required, so protobuf-net writes them even when they hold 0. List members are
 * get-only repeated fields whose list objects exist from construction and are filled during
 * decoding. Each class keeps an extension slot so fields with numbers it does not declare survive
 * a decode and re-encode.
 */
namespace SanGuo.DB{
	using System;
	using System.Collections.Generic;
	
	/// <summary>
	/// Smallest contract here: an int key and a string. Worked encoding for ID = 3, Name = "Li":
	/// 0x08 0x03 for field 1 as a varint, then 0x12 0x02 'L' 'i' for field 2 as a length-delimited
	/// string.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MaleFirstName")]
	[global::System.Serializable]
	public class MaleFirstName : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Starts at 0. Because the member is required, a 0 is still written as 0x08 0x00 rather
		/// than skipped.
		/// </summary>
		private int _ID;
		/// <summary>
		/// TwosComplement selects plain varint encoding with no ZigZag. Small non-negative values
		/// take one or two bytes, but any negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		/// <summary>
		/// String members hold text that is encoded as UTF-8 behind a byte-length prefix. The
		/// prefix counts bytes, not characters, so non-ASCII names use more bytes than they have
		/// characters.
		/// </summary>
		private string _Name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
		/// <summary>
		/// Extension store for unknown fields. It stays null until protobuf-net meets a field
		/// number this class does not declare, or asks for the store with createIfMissing set.
		/// Bytes kept here are written back on the next serialize.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so it is not part of the public surface of the class.
		/// The field goes by ref so the helper can create and assign the store on first use. With
		/// createIfMissing false and nothing stored, it returns null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Unlike the other contracts, this one uses a string key. It is followed by two independent
	/// repeated fields, and nothing in the class ties their lengths together.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ModelSound")]
	[global::System.Serializable]
	public class ModelSound : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field 1 is a string here, not an int as in the other tables, so bytes written by an
		/// int-keyed contract cannot be read into it.
		/// </summary>
		private string _ID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		/// <summary>
		/// This list is readonly and has no setter, so protobuf-net adds decoded items into this
		/// same instance. The property is never null. Decoding into an object that already holds
		/// items appends to them rather than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _ActionList = new global::System.Collections.Generic.List<string>();
		/// <summary>
		/// Repeated fields carry no IsRequired flag. An empty list writes nothing at all, and each
		/// string is written with its own 0x12 tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"ActionList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> ActionList
		{
			get { return _ActionList; }
		}
	  
		/// <summary>
		/// Holds ints where the list above holds strings. Nothing here checks that the two lists
		/// have matching counts.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _SoundList = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// This repeated field is not packed, so every element repeats the tag. For example, [5, 7]
		/// encodes as 0x18 0x05 0x18 0x07, since the tag is (3 &lt;&lt; 3) | 0 = 24.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"SoundList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> SoundList
		{
			get { return _SoundList; }
		}
	  
		/// <summary>
		/// Same unknown-field store as in the other contracts, kept separately for each instance.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// The widest contract, with 31 members numbered 1 to 31 without gaps. Thirty are required
	/// scalars or strings, written for every row, and Label is the only repeated one.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MonsterBase")]
	[global::System.Serializable]
	public class MonsterBase : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Key of the row. Required, so a row with MonsterID 0 still carries the field on the wire.
		/// </summary>
		private int _MonsterID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MonsterID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MonsterID
		{
			get { return _MonsterID; }
			set { _MonsterID = value; }
		}
		private int _Country;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Country", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Country
		{
			get { return _Country; }
			set { _Country = value; }
		}
		private string _Model;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Model", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Model
		{
			get { return _Model; }
			set { _Model = value; }
		}
		private string _Name;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
		private int _Star;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Star
		{
			get { return _Star; }
			set { _Star = value; }
		}
		private int _Job;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Job
		{
			get { return _Job; }
			set { _Job = value; }
		}
		/// <summary>
		/// Stored as an int, not a bool. Any int value encodes and decodes unchanged, and nothing
		/// in this class limits it to 0 or 1.
		/// </summary>
		private int _IsBoss;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"IsBoss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int IsBoss
		{
			get { return _IsBoss; }
			set { _IsBoss = value; }
		}
		/// <summary>
		/// Plain int with no scaling applied here. Any unit or divisor is up to the code that reads
		/// it.
		/// </summary>
		private int _Scale;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"Scale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Scale
		{
			get { return _Scale; }
			set { _Scale = value; }
		}
		/// <summary>
		/// Skill references from field 9 to field 14 are bare ints. This class does not check them
		/// against any other table.
		/// </summary>
		private int _SkillID;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"SkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SkillID
		{
			get { return _SkillID; }
			set { _SkillID = value; }
		}
		private int _AngerSkillID;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"AngerSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int AngerSkillID
		{
			get { return _AngerSkillID; }
			set { _AngerSkillID = value; }
		}
		private int _GiftSkillID;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"GiftSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GiftSkillID
		{
			get { return _GiftSkillID; }
			set { _GiftSkillID = value; }
		}
		private int _CounterATKSkillID;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"CounterATKSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CounterATKSkillID
		{
			get { return _CounterATKSkillID; }
			set { _CounterATKSkillID = value; }
		}
		private int _StartSkillID;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"StartSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int StartSkillID
		{
			get { return _StartSkillID; }
			set { _StartSkillID = value; }
		}
		private int _DieSkillID;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"DieSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DieSkillID
		{
			get { return _DieSkillID; }
			set { _DieSkillID = value; }
		}
		/// <summary>
		/// Anger and MaxAnger are independent fields. Nothing here keeps Anger at or below
		/// MaxAnger.
		/// </summary>
		private int _Anger;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"Anger", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Anger
		{
			get { return _Anger; }
			set { _Anger = value; }
		}
		private int _MaxAnger;
		/// <summary>
		/// From field 16 on, the tag needs two bytes: (16 &lt;&lt; 3) | 0 = 128 encodes as 0x80
		/// 0x01. Fields 16 to 31 therefore cost one extra byte each compared with fields 1 to 15.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"MaxAnger", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MaxAnger
		{
			get { return _MaxAnger; }
			set { _MaxAnger = value; }
		}
		/// <summary>
		/// The stat block from HP to Parry appears in three contracts under different numbers. HP
		/// is 17 here, 5 in MonsterProperty and 2 in MonsterStrength, so bytes of one contract
		/// cannot be decoded as another.
		/// </summary>
		private int _HP;
		[global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"HP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int HP
		{
			get { return _HP; }
			set { _HP = value; }
		}
		private int _Atk;
		[global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"Atk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Atk
		{
			get { return _Atk; }
			set { _Atk = value; }
		}
		private int _Matk;
		[global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"Matk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Matk
		{
			get { return _Matk; }
			set { _Matk = value; }
		}
		private int _DEF;
		[global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"DEF", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DEF
		{
			get { return _DEF; }
			set { _DEF = value; }
		}
		private int _MDEF;
		[global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"MDEF", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MDEF
		{
			get { return _MDEF; }
			set { _MDEF = value; }
		}
		private int _Hit;
		[global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"Hit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Hit
		{
			get { return _Hit; }
			set { _Hit = value; }
		}
		private int _Duck;
		[global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"Duck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Duck
		{
			get { return _Duck; }
			set { _Duck = value; }
		}
		private int _Crit;
		[global::ProtoBuf.ProtoMember(24, IsRequired = true, Name=@"Crit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Crit
		{
			get { return _Crit; }
			set { _Crit = value; }
		}
		private int _CounterCrit;
		[global::ProtoBuf.ProtoMember(25, IsRequired = true, Name=@"CounterCrit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CounterCrit
		{
			get { return _CounterCrit; }
			set { _CounterCrit = value; }
		}
		private int _CounterATK;
		[global::ProtoBuf.ProtoMember(26, IsRequired = true, Name=@"CounterATK", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CounterATK
		{
			get { return _CounterATK; }
			set { _CounterATK = value; }
		}
		private int _DCounterATK;
		[global::ProtoBuf.ProtoMember(27, IsRequired = true, Name=@"DCounterATK", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DCounterATK
		{
			get { return _DCounterATK; }
			set { _DCounterATK = value; }
		}
		private int _Parry;
		[global::ProtoBuf.ProtoMember(28, IsRequired = true, Name=@"Parry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Parry
		{
			get { return _Parry; }
			set { _Parry = value; }
		}
		private string _HeroIcon;
		/// <summary>
		/// Tag for this string is (29 &lt;&lt; 3) | 2 = 234, written as the two bytes 0xEA 0x01
		/// before the length prefix.
		/// </summary>
		[global::ProtoBuf.ProtoMember(29, IsRequired = true, Name=@"HeroIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string HeroIcon
		{
			get { return _HeroIcon; }
			set { _HeroIcon = value; }
		}
		private string _MonsterSpeaking;
		/// <summary>
		/// Field 30 is required and is a reference type. If left null it cannot be written as a
		/// string value, so callers set it before serializing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"MonsterSpeaking", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string MonsterSpeaking
		{
			get { return _MonsterSpeaking; }
			set { _MonsterSpeaking = value; }
		}
		/// <summary>
		/// A readonly, never-null list, like the other repeated members. Decoded values are
		/// appended in the order they appear on the wire.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _Label = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Each element costs a two-byte tag, (31 &lt;&lt; 3) | 0 = 248, written as 0xF8 0x01, plus
		/// its varint. Three labels therefore take at least nine bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(31, Name=@"Label", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> Label
		{
			get { return _Label; }
		}
	  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Sixteen required int members numbered 1 to 16. The stat block starts at field 5 here, after
	/// ID, Job, MonsterLv and Job1.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MonsterProperty")]
	[global::System.Serializable]
	public class MonsterProperty : global::ProtoBuf.IExtensible
	{
		private int _ID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		/// <summary>
		/// Job (field 2) and Job1 (field 4) are separate values. Setting one does not change the
		/// other.
		/// </summary>
		private int _Job;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Job
		{
			get { return _Job; }
			set { _Job = value; }
		}
		/// <summary>
		/// Level of the row, stored as a plain varint like the other members.
		/// </summary>
		private int _MonsterLv;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MonsterLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MonsterLv
		{
			get { return _MonsterLv; }
			set { _MonsterLv = value; }
		}
		private int _Job1;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Job1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Job1
		{
			get { return _Job1; }
			set { _Job1 = value; }
		}
		private int _HP;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"HP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int HP
		{
			get { return _HP; }
			set { _HP = value; }
		}
		private int _Atk;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Atk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Atk
		{
			get { return _Atk; }
			set { _Atk = value; }
		}
		private int _Matk;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Matk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Matk
		{
			get { return _Matk; }
			set { _Matk = value; }
		}
		private int _DEF;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"DEF", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DEF
		{
			get { return _DEF; }
			set { _DEF = value; }
		}
		private int _MDEF;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"MDEF", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MDEF
		{
			get { return _MDEF; }
			set { _MDEF = value; }
		}
		private int _Hit;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Hit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Hit
		{
			get { return _Hit; }
			set { _Hit = value; }
		}
		private int _Duck;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"Duck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Duck
		{
			get { return _Duck; }
			set { _Duck = value; }
		}
		private int _Crit;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"Crit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Crit
		{
			get { return _Crit; }
			set { _Crit = value; }
		}
		private int _CounterCrit;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"CounterCrit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CounterCrit
		{
			get { return _CounterCrit; }
			set { _CounterCrit = value; }
		}
		private int _CounterATK;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"CounterATK", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CounterATK
		{
			get { return _CounterATK; }
			set { _CounterATK = value; }
		}
		private int _DCounterATK;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"DCounterATK", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DCounterATK
		{
			get { return _DCounterATK; }
			set { _DCounterATK = value; }
		}
		/// <summary>
		/// Parry is field 16, the only member of this contract whose tag needs two bytes, 0x80
		/// 0x01.
		/// </summary>
		private int _Parry;
		[global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"Parry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Parry
		{
			get { return _Parry; }
			set { _Parry = value; }
		}
		/// <summary>
		/// Unknown-field store, so rows written with extra fields keep them on re-serialize.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Fifteen required int members numbered 1 to 15. Every tag fits in one byte: the largest is
	/// (15 &lt;&lt; 3) | 0 = 120, which is below 128.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MonsterStrength")]
	[global::System.Serializable]
	public class MonsterStrength : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field 1 key. The stat block follows at fields 2 to 13.
		/// </summary>
		private int _ID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		private int _HP;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"HP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int HP
		{
			get { return _HP; }
			set { _HP = value; }
		}
		private int _Atk;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Atk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Atk
		{
			get { return _Atk; }
			set { _Atk = value; }
		}
		private int _Matk;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Matk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Matk
		{
			get { return _Matk; }
			set { _Matk = value; }
		}
		private int _DEF;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"DEF", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DEF
		{
			get { return _DEF; }
			set { _DEF = value; }
		}
		private int _MDEF;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"MDEF", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MDEF
		{
			get { return _MDEF; }
			set { _MDEF = value; }
		}
		private int _Hit;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Hit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Hit
		{
			get { return _Hit; }
			set { _Hit = value; }
		}
		private int _Duck;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"Duck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Duck
		{
			get { return _Duck; }
			set { _Duck = value; }
		}
		private int _Crit;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"Crit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Crit
		{
			get { return _Crit; }
			set { _Crit = value; }
		}
		private int _CounterCrit;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"CounterCrit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CounterCrit
		{
			get { return _CounterCrit; }
			set { _CounterCrit = value; }
		}
		private int _CounterATK;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"CounterATK", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CounterATK
		{
			get { return _CounterATK; }
			set { _CounterATK = value; }
		}
		private int _DCounterATK;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"DCounterATK", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DCounterATK
		{
			get { return _DCounterATK; }
			set { _DCounterATK = value; }
		}
		private int _Parry;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"Parry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Parry
		{
			get { return _Parry; }
			set { _Parry = value; }
		}
		/// <summary>
		/// Difficulty (field 14) and Strength (field 15) follow the stat block. They are
		/// independent ints with no range enforced here.
		/// </summary>
		private int _Difficulty;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"Difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Difficulty
		{
			get { return _Difficulty; }
			set { _Difficulty = value; }
		}
		private int _Strength;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"Strength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Strength
		{
			get { return _Strength; }
			set { _Strength = value; }
		}
		/// <summary>
		/// Same extension pattern as the other contracts.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Mixes required scalars with two repeated fields: ints at field 8 and nested IDCount messages
	/// at field 10. protobuf-net writes members in field-number order, so the lists fall between
	/// Prob and its neighbours on the wire.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"Mounts")]
	[global::System.Serializable]
	public class Mounts : global::ProtoBuf.IExtensible
	{
		private int _ID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		private int _Index;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Index
		{
			get { return _Index; }
			set { _Index = value; }
		}
		private int _Star;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Star
		{
			get { return _Star; }
			set { _Star = value; }
		}
		private int _EquipCount;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"EquipCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int EquipCount
		{
			get { return _EquipCount; }
			set { _EquipCount = value; }
		}
		private int _MaxLevel;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"MaxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MaxLevel
		{
			get { return _MaxLevel; }
			set { _MaxLevel = value; }
		}
		private int _Growing;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Growing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Growing
		{
			get { return _Growing; }
			set { _Growing = value; }
		}
		private int _FeedCost;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"FeedCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int FeedCost
		{
			get { return _FeedCost; }
			set { _FeedCost = value; }
		}
		/// <summary>
		/// Repeated int list with the same append-on-decode behaviour as the other readonly lists.
		/// It is empty, not null, when the data has no entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _PropsCost = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Not packed: each cost value is written with its own 0x40 tag, since (8 &lt;&lt; 3) | 0 =
		/// 64.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, Name=@"PropsCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> PropsCost
		{
			get { return _PropsCost; }
		}
	  
		/// <summary>
		/// Required int written as a varint. Any range check belongs to the code that uses it.
		/// </summary>
		private int _Prob;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"Prob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Prob
		{
			get { return _Prob; }
			set { _Prob = value; }
		}
		/// <summary>
		/// Each IDCount element is encoded as a nested message: tag (10 &lt;&lt; 3) | 2 = 82
		/// (0x52), then its byte length, then its own fields. A list of n entries produces n such
		/// records.
		/// </summary>
		private readonly global::System.Collections.Generic.List<IDCount> _Power = new global::System.Collections.Generic.List<IDCount>();
		[global::ProtoBuf.ProtoMember(10, Name=@"Power", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<IDCount> Power
		{
			get { return _Power; }
		}
	  
		private int _UpgradeID;
		/// <summary>
		/// Bare int reference. This class does not check that it matches another row's ID.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"UpgradeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UpgradeID
		{
			get { return _UpgradeID; }
			set { _UpgradeID = value; }
		}
		/// <summary>
		/// Unknown-field store, kept for each instance.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Four members: three required ints and one repeated IDCount list at field 4.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MountsEquip")]
	[global::System.Serializable]
	public class MountsEquip : global::ProtoBuf.IExtensible
	{
		private int _ID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		/// <summary>
		/// The member is named slot in lower case, and the contract name matches. Renaming it
		/// changes generated schemas but not the bytes, which use field number 2.
		/// </summary>
		private int _slot;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int slot
		{
			get { return _slot; }
			set { _slot = value; }
		}
		private int _Level;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Level
		{
			get { return _Level; }
			set { _Level = value; }
		}
		/// <summary>
		/// Readonly list of nested IDCount messages. Each element is written with tag (4 &lt;&lt;
		/// 3) | 2 = 34 (0x22) and a length prefix.
		/// </summary>
		private readonly global::System.Collections.Generic.List<IDCount> _Prop = new global::System.Collections.Generic.List<IDCount>();
		[global::ProtoBuf.ProtoMember(4, Name=@"Prop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<IDCount> Prop
		{
			get { return _Prop; }
		}
	  
		/// <summary>
		/// Same extension pattern as the other contracts.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// A separate contract from MountsEquip. Its Prop list sits at field 3, not 4, so the two
	/// message types are not byte-compatible.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MountsEquipment")]
	[global::System.Serializable]
	public class MountsEquipment : global::ProtoBuf.IExtensible
	{
		private int _MountsEquipmentId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MountsEquipmentId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MountsEquipmentId
		{
			get { return _MountsEquipmentId; }
			set { _MountsEquipmentId = value; }
		}
		private int _ItemID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ItemID
		{
			get { return _ItemID; }
			set { _ItemID = value; }
		}
		/// <summary>
		/// Each IDCount entry is a nested message with tag (3 &lt;&lt; 3) | 2 = 26 (0x1A). Decoding
		/// appends entries to this instance.
		/// </summary>
		private readonly global::System.Collections.Generic.List<IDCount> _Prop = new global::System.Collections.Generic.List<IDCount>();
		[global::ProtoBuf.ProtoMember(3, Name=@"Prop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<IDCount> Prop
		{
			get { return _Prop; }
		}
	  
		/// <summary>
		/// Unknown-field store for this contract.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One required int key and two independent IDCount lists. The lists may differ in length, and
	/// nothing here pairs their entries.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MountsStar")]
	[global::System.Serializable]
	public class MountsStar : global::ProtoBuf.IExtensible
	{
		private int _MountStar;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MountStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MountStar
		{
			get { return _MountStar; }
			set { _MountStar = value; }
		}
		/// <summary>
		/// Field 2, written as repeated 0x12-tagged sub-messages, one per entry.
		/// </summary>
		private readonly global::System.Collections.Generic.List<IDCount> _GrowthRate = new global::System.Collections.Generic.List<IDCount>();
		[global::ProtoBuf.ProtoMember(2, Name=@"GrowthRate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<IDCount> GrowthRate
		{
			get { return _GrowthRate; }
		}
	  
		/// <summary>
		/// Field 3, tag 0x1A for each entry. It is empty, not null, when the data has none.
		/// </summary>
		private readonly global::System.Collections.Generic.List<IDCount> _RequiredItem = new global::System.Collections.Generic.List<IDCount>();
		[global::ProtoBuf.ProtoMember(3, Name=@"RequiredItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<IDCount> RequiredItem
		{
			get { return _RequiredItem; }
		}
	  
		/// <summary>
		/// Same extension pattern. Unknown fields in star rows are kept across a round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
