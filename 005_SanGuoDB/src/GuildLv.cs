/*
 * Defines a protobuf-net message holding one guild level's settings: the level number, experience,
 * member cap, boss energy cap, a list of boss drops, and the costs and rewards of boss and
 * donation actions paid in coin or gold. Every scalar is a required int with a fixed tag from 1 to
 * 24; the list at tag 5 is the one field that is neither required nor settable. The properties
 * only pass values through to their backing fields, so nothing here ties one field to another.
 * Unrecognised tags are kept in the extension object for round trips.
 */
namespace SanGuo.DB
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildLv")]
	public class GuildLv : global::ProtoBuf.IExtensible
	{
		public GuildLv() {}
		
		private int _Lv;
		/// <summary>
		/// IsRequired makes the serializer write Lv even when it is 0, where an optional int would
		/// be left out; TwosComplement encodes 1 as a single byte and -1 as ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Lv
		{
			get { return _Lv; }
			set { _Lv = value; }
		}
		private int _GuildExp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"GuildExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GuildExp
		{
			get { return _GuildExp; }
			set { _GuildExp = value; }
		}
		private int _MaxMember;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MaxMember", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MaxMember
		{
			get { return _MaxMember; }
			set { _MaxMember = value; }
		}
		private int _BossEnergyMax;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"BossEnergyMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BossEnergyMax
		{
			get { return _BossEnergyMax; }
			set { _BossEnergyMax = value; }
		}
		/// <summary>
		/// The list is created with the object and never replaced; while reading, protobuf-net adds
		/// each decoded IDCount to this same instance, so reading into an object that already holds
		/// drops appends to them, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<IDCount> _BossDrop = new global::System.Collections.Generic.List<IDCount>();
		/// <summary>
		/// Not required, unlike the scalars: each element is written as its own tag 5 entry, so the
		/// number of entries on the wire equals the list's Count.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"BossDrop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<IDCount> BossDrop
		{
			get { return _BossDrop; }
		}
		
		private int _BossFightSet;
		/// <summary>
		/// Tags 6 to 16 group the boss settings; like every setter here, these accept any int,
		/// negative values included.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"BossFightSet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BossFightSet
		{
			get { return _BossFightSet; }
			set { _BossFightSet = value; }
		}
		private int _BossPosition;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"BossPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BossPosition
		{
			get { return _BossPosition; }
			set { _BossPosition = value; }
		}
		private int _KillGuildExp;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"KillGuildExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int KillGuildExp
		{
			get { return _KillGuildExp; }
			set { _KillGuildExp = value; }
		}
		private int _KillBossAddFund;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"KillBossAddFund", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int KillBossAddFund
		{
			get { return _KillBossAddFund; }
			set { _KillBossAddFund = value; }
		}
		private int _BossCoinCost;
		/// <summary>
		/// Boss coin and gold settings form matching triples at tags 10 to 12 and 13 to 15, each
		/// ordered cost, exploit, energy; a new field needs a tag not yet used, 25 or above, so
		/// existing tags keep their meaning.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"BossCoinCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BossCoinCost
		{
			get { return _BossCoinCost; }
			set { _BossCoinCost = value; }
		}
		private int _BossCoinExploit;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"BossCoinExploit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BossCoinExploit
		{
			get { return _BossCoinExploit; }
			set { _BossCoinExploit = value; }
		}
		private int _BossCoinEnergy;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"BossCoinEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BossCoinEnergy
		{
			get { return _BossCoinEnergy; }
			set { _BossCoinEnergy = value; }
		}
		private int _BossGoldCost;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"BossGoldCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BossGoldCost
		{
			get { return _BossGoldCost; }
			set { _BossGoldCost = value; }
		}
		private int _BossGoldExploit;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"BossGoldExploit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BossGoldExploit
		{
			get { return _BossGoldExploit; }
			set { _BossGoldExploit = value; }
		}
		private int _BossGoldEnergy;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"BossGoldEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BossGoldEnergy
		{
			get { return _BossGoldEnergy; }
			set { _BossGoldEnergy = value; }
		}
		private int _BossBattleCostGold;
		[global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"BossBattleCostGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BossBattleCostGold
		{
			get { return _BossBattleCostGold; }
			set { _BossBattleCostGold = value; }
		}
		private int _DonateCoinCost;
		/// <summary>
		/// Donation settings likewise form a coin group at tags 17 to 20 and a gold group at tags
		/// 21 to 24, each ordered cost, exploit, fund, guild exp.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"DonateCoinCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DonateCoinCost
		{
			get { return _DonateCoinCost; }
			set { _DonateCoinCost = value; }
		}
		private int _DonateCoinExploit;
		[global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"DonateCoinExploit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DonateCoinExploit
		{
			get { return _DonateCoinExploit; }
			set { _DonateCoinExploit = value; }
		}
		private int _DonateCoinFund;
		[global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"DonateCoinFund", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DonateCoinFund
		{
			get { return _DonateCoinFund; }
			set { _DonateCoinFund = value; }
		}
		private int _DonateCoinGuildExp;
		[global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"DonateCoinGuildExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DonateCoinGuildExp
		{
			get { return _DonateCoinGuildExp; }
			set { _DonateCoinGuildExp = value; }
		}
		private int _DonateGoldCost;
		[global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"DonateGoldCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DonateGoldCost
		{
			get { return _DonateGoldCost; }
			set { _DonateGoldCost = value; }
		}
		private int _DonateGoldExploit;
		[global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"DonateGoldExploit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DonateGoldExploit
		{
			get { return _DonateGoldExploit; }
			set { _DonateGoldExploit = value; }
		}
		private int _DonateGoldFund;
		[global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"DonateGoldFund", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DonateGoldFund
		{
			get { return _DonateGoldFund; }
			set { _DonateGoldFund = value; }
		}
		private int _DonateGoldGuildExp;
		[global::ProtoBuf.ProtoMember(24, IsRequired = true, Name=@"DonateGoldGuildExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DonateGoldGuildExp
		{
			get { return _DonateGoldGuildExp; }
			set { _DonateGoldGuildExp = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Returns the store for unknown tags, creating it only when createIfMissing is true; a
		/// field from a newer writer, say tag 25, is kept here and written back on the next save.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
