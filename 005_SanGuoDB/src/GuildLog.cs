/*
 * Defines a protobuf-net message for one guild log entry: a required int ID and three required
 * strings, Key, Language and Content, plus a nested enum of fifteen log kinds numbered 1 through
 * 15. Each property passes straight through to its backing field with no checks, so any value,
 * including a null string, can be set. Tags the class does not declare are kept in the extension
 * object, so a read-then-write round trip keeps them.
 */
namespace SanGuo.DB
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildLog")]
	public class GuildLog : global::ProtoBuf.IExtensible
	{
		public GuildLog() {}
		
		private int _ID;
		/// <summary>
		/// Tag 1 is ID's identity on the wire; TwosComplement writes it as a plain varint, so 5
		/// takes one byte but any negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		private string _Key;
		/// <summary>
		/// Tags 2 to 4 hold length-prefixed UTF-8 strings; renaming a property leaves stored data
		/// readable, but changing its tag number does not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Key
		{
			get { return _Key; }
			set { _Key = value; }
		}
		private string _Language;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Language
		{
			get { return _Language; }
			set { _Language = value; }
		}
		private string _Content;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Content
		{
			get { return _Content; }
			set { _Content = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Holds fields whose tags this class does not declare; with createIfMissing false it may
		/// return null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			/// <summary>
			/// Each member travels on the wire as its number, 1 to 15, so reordering members is
			/// harmless but renumbering one changes what existing data decodes to.
			/// </summary>
			[global::ProtoBuf.ProtoContract(Name=@"EnumKeys")]
			public enum EnumKeys
			{
				
				[global::ProtoBuf.ProtoEnum(Name=@"GUILDLOG_JOIN", Value=1)]
				GUILDLOG_JOIN = 1,
				
				[global::ProtoBuf.ProtoEnum(Name=@"GUILDLOG_EXIT", Value=2)]
				GUILDLOG_EXIT = 2,
				
				[global::ProtoBuf.ProtoEnum(Name=@"GUILDLOG_COINDONATE", Value=3)]
				GUILDLOG_COINDONATE = 3,
				
				[global::ProtoBuf.ProtoEnum(Name=@"GUILDLOG_GOLDDONATE", Value=4)]
				GUILDLOG_GOLDDONATE = 4,
				
				[global::ProtoBuf.ProtoEnum(Name=@"GUILDLOG_POSITIONUP", Value=5)]
				GUILDLOG_POSITIONUP = 5,
				
				[global::ProtoBuf.ProtoEnum(Name=@"GUILDLOG_GUILDLVUP", Value=6)]
				GUILDLOG_GUILDLVUP = 6,
				
				[global::ProtoBuf.ProtoEnum(Name=@"GUILDLOG_GUILDFLAGUP", Value=7)]
				GUILDLOG_GUILDFLAGUP = 7,
				
				[global::ProtoBuf.ProtoEnum(Name=@"GUILDLOG_EXPADD", Value=8)]
				GUILDLOG_EXPADD = 8,
				
				[global::ProtoBuf.ProtoEnum(Name=@"GUILDLOG_FUNDADD", Value=9)]
				GUILDLOG_FUNDADD = 9,
				
				[global::ProtoBuf.ProtoEnum(Name=@"GUILDLOG_HEADCHANGE", Value=10)]
				GUILDLOG_HEADCHANGE = 10,
				
				[global::ProtoBuf.ProtoEnum(Name=@"GUILDLOG_CHAPTERGETITEM", Value=11)]
				GUILDLOG_CHAPTERGETITEM = 11,
				
				[global::ProtoBuf.ProtoEnum(Name=@"GUILDLOG_BOSSGETITEM", Value=12)]
				GUILDLOG_BOSSGETITEM = 12,
				
				[global::ProtoBuf.ProtoEnum(Name=@"GUILDLOG_KILLBOSSPLAYER", Value=13)]
				GUILDLOG_KILLBOSSPLAYER = 13,
				
				[global::ProtoBuf.ProtoEnum(Name=@"GUILDLOG_KICKOUT", Value=14)]
				GUILDLOG_KICKOUT = 14,
				
				[global::ProtoBuf.ProtoEnum(Name=@"GUILDLOG_DEVIDEITEM", Value=15)]
				GUILDLOG_DEVIDEITEM = 15
			}
			
	}
	
}
