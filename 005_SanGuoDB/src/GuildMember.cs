/*
 * Defines a protobuf-net message with the settings for one guild position: its number, display
 * name, required exp, and per-position counts and costs for fighting, boss challenges, kicking and
 * donating. All ten fields are required with tags 1 to 10, and only one is a string; the
 * properties copy values in and out with no checks.
 */
namespace SanGuo.DB
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildMember")]
	public class GuildMember : global::ProtoBuf.IExtensible
	{
		public GuildMember() {}
		
		private int _GuildPosition;
		/// <summary>
		/// Written as a varint: values 0 to 127 take one byte, and because IsRequired is set, a 0
		/// is still written rather than dropped.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GuildPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GuildPosition
		{
			get { return _GuildPosition; }
			set { _GuildPosition = value; }
		}
		private string _PositionName;
		/// <summary>
		/// The only string field; it is written length-prefixed as UTF-8 and, like every member
		/// here, is matched by its tag number rather than its name.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PositionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string PositionName
		{
			get { return _PositionName; }
			set { _PositionName = value; }
		}
		private int _PositionExp;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PositionExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PositionExp
		{
			get { return _PositionExp; }
			set { _PositionExp = value; }
		}
		private int _ISGuildFight;
		/// <summary>
		/// Stored as an int rather than a bool, so whatever int is set is written and read back
		/// unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ISGuildFight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ISGuildFight
		{
			get { return _ISGuildFight; }
			set { _ISGuildFight = value; }
		}
		private int _GuildBossCoinNum;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"GuildBossCoinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GuildBossCoinNum
		{
			get { return _GuildBossCoinNum; }
			set { _GuildBossCoinNum = value; }
		}
		private int _GuildBossGoldNum;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"GuildBossGoldNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GuildBossGoldNum
		{
			get { return _GuildBossGoldNum; }
			set { _GuildBossGoldNum = value; }
		}
		private int _GuildBossFightNum;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"GuildBossFightNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GuildBossFightNum
		{
			get { return _GuildBossFightNum; }
			set { _GuildBossFightNum = value; }
		}
		private int _KickCost;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"KickCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int KickCost
		{
			get { return _KickCost; }
			set { _KickCost = value; }
		}
		private int _GuildDonateCoinNum;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"GuildDonateCoinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GuildDonateCoinNum
		{
			get { return _GuildDonateCoinNum; }
			set { _GuildDonateCoinNum = value; }
		}
		private int _GuildDonateGoldNum;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"GuildDonateGoldNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GuildDonateGoldNum
		{
			get { return _GuildDonateGoldNum; }
			set { _GuildDonateGoldNum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Keeps fields with tags this class does not declare, so saving the object again writes
		/// them back.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
