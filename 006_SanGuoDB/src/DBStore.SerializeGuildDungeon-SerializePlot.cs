/*
 * Saves in-memory tables from the shared instance's dbStoreList to files, one table per file and
 * one public method per table. Each method gets a directory from CheckDBTempDir and creates or
 * overwrites a file there named after its table with a .pro extension. It then passes the open
 * file stream and the matching list to a new DBSerializer and closes the file. The methods share
 * only instance.dbStoreList and the directory lookup, and none calls another, so they can be run
 * alone or in any order. Running one again rewrites its file from the list's current contents.
 */
namespace SanGuo.DB
{
	using System.IO;

	/// <summary>
	/// Store DB in the more flex place
	/// </summary>
	public partial class DBStore
	{
		/// <summary>
		/// Writes listGuildDungeon to GuildDungeon.pro; every method below repeats these exact
		/// steps, differing only in the file name literal and the list field.
		/// </summary>
		public void SerializeGuildDungeon()
		{
			MemoryStream memStream = new MemoryStream();
			// The file name is appended to whatever CheckDBTempDir returns, after a literal '/'
			// separator.
			string savePath = CheckDBTempDir();
			// FileMode.Create makes the file or truncates an existing one, so each run replaces
			// the earlier output instead of appending; File.Open with only a mode opens it for
			// read and write without sharing.
			FileStream file = File.Open( savePath + "/GuildDungeon.pro", FileMode.Create );
			file.Position = 0;
	        // A new DBSerializer is built for each call; these methods never share a serializer
	        // instance.
	        var ProtobufDB_Serialize = new DBSerializer();
	        // The list is read from instance.dbStoreList at call time, so the file holds exactly
	        // the rows present at that moment.
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listGuildDungeon );
			// Closing flushes the written bytes and releases the unshared handle, so later opens
			// of the same path, including another call to this method, can succeed.
			file.Close();
		}
		/// <summary>
		/// Overwrites GuildDungeonAward.pro with listGuildDungeonAward, using the same open,
		/// serialize and close sequence as SerializeGuildDungeon.
		/// </summary>
		public void SerializeGuildDungeonAward()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/GuildDungeonAward.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listGuildDungeonAward );
			file.Close();
		}
		/// <summary>
		/// Same sequence for the boss table: listGuildDungeonBoss goes to GuildDungeonBoss.pro,
		/// replacing any earlier copy.
		/// </summary>
		public void SerializeGuildDungeonBoss()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/GuildDungeonBoss.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listGuildDungeonBoss );
			file.Close();
		}
		/// <summary>
		/// Replaces GuildDungeonSpot.pro with listGuildDungeonSpot; only the name literal and list
		/// field differ from the methods around it.
		/// </summary>
		public void SerializeGuildDungeonSpot()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/GuildDungeonSpot.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listGuildDungeonSpot );
			file.Close();
		}
		/// <summary>
		/// Writes listGuildFlag to GuildFlag.pro in the directory CheckDBTempDir returns at the
		/// time of the call.
		/// </summary>
		public void SerializeGuildFlag()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/GuildFlag.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listGuildFlag );
			file.Close();
		}
		/// <summary>
		/// Writes listGuildFlagLv to its own GuildFlagLv.pro, separate from GuildFlag.pro, so
		/// either table can be rewritten without touching the other.
		/// </summary>
		public void SerializeGuildFlagLv()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/GuildFlagLv.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listGuildFlagLv );
			file.Close();
		}
		/// <summary>
		/// Replaces GuildLog.pro with the current listGuildLog; rows added to the list after this
		/// call reach the file only when it runs again.
		/// </summary>
		public void SerializeGuildLog()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/GuildLog.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listGuildLog );
			file.Close();
		}
		/// <summary>
		/// Writes listGuildLv to GuildLv.pro, truncating any existing file of that name first.
		/// </summary>
		public void SerializeGuildLv()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/GuildLv.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listGuildLv );
			file.Close();
		}
		/// <summary>
		/// Serializes listGuildMember into GuildMember.pro with a fresh DBSerializer, then closes
		/// the file.
		/// </summary>
		public void SerializeGuildMember()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/GuildMember.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listGuildMember );
			file.Close();
		}
		/// <summary>
		/// Writes listGuildQualifiction to GuildQualifiction.pro; the file name uses the same
		/// spelling as the list field.
		/// </summary>
		public void SerializeGuildQualifiction()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/GuildQualifiction.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listGuildQualifiction );
			file.Close();
		}
		/// <summary>
		/// Writes listHero to Hero.pro; HeroBase and the other Hero tables below each get a file of
		/// their own.
		/// </summary>
		public void SerializeHero()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/Hero.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listHero );
			file.Close();
		}
		/// <summary>
		/// Replaces HeroBase.pro with the contents of listHeroBase, in the directory from
		/// CheckDBTempDir.
		/// </summary>
		public void SerializeHeroBase()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/HeroBase.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listHeroBase );
			file.Close();
		}
		/// <summary>
		/// Writes listHeroExp to HeroExp.pro, overwriting the file rather than appending to it.
		/// </summary>
		public void SerializeHeroExp()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/HeroExp.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listHeroExp );
			file.Close();
		}
		/// <summary>
		/// Writes listHeroGift to HeroGift.pro; HeroGiftProp is saved separately by the next
		/// method.
		/// </summary>
		public void SerializeHeroGift()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/HeroGift.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listHeroGift );
			file.Close();
		}
		/// <summary>
		/// Replaces HeroGiftProp.pro with listHeroGiftProp through a new DBSerializer.
		/// </summary>
		public void SerializeHeroGiftProp()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/HeroGiftProp.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listHeroGiftProp );
			file.Close();
		}
		/// <summary>
		/// Writes listHeroLabel to HeroLabel.pro, replacing any file already there.
		/// </summary>
		public void SerializeHeroLabel()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/HeroLabel.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listHeroLabel );
			file.Close();
		}
		/// <summary>
		/// Writes listHeroRecycle to HeroRecycle.pro; the star recycle table goes to a different
		/// file further down.
		/// </summary>
		public void SerializeHeroRecycle()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/HeroRecycle.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listHeroRecycle );
			file.Close();
		}
		/// <summary>
		/// Replaces HeroSkin.pro with the rows currently in listHeroSkin.
		/// </summary>
		public void SerializeHeroSkin()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/HeroSkin.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listHeroSkin );
			file.Close();
		}
		/// <summary>
		/// Writes listHeroSoul to HeroSoul.pro, truncating an existing file first.
		/// </summary>
		public void SerializeHeroSoul()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/HeroSoul.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listHeroSoul );
			file.Close();
		}
		/// <summary>
		/// Writes listHeroStar to HeroStar.pro, separate from HeroStarRecycle.pro.
		/// </summary>
		public void SerializeHeroStar()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/HeroStar.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listHeroStar );
			file.Close();
		}
		/// <summary>
		/// Replaces HeroStarRecycle.pro with listHeroStarRecycle, following the same open,
		/// serialize and close steps.
		/// </summary>
		public void SerializeHeroStarRecycle()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/HeroStarRecycle.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listHeroStarRecycle );
			file.Close();
		}
		/// <summary>
		/// Writes listIntroduce to Introduce.pro in the temp DB directory.
		/// </summary>
		public void SerializeIntroduce()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/Introduce.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listIntroduce );
			file.Close();
		}
		/// <summary>
		/// Replaces Item.pro with the current contents of listItem.
		/// </summary>
		public void SerializeItem()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/Item.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listItem );
			file.Close();
		}
		/// <summary>
		/// Writes listKickOutReason to KickOutReason.pro, overwriting any earlier output.
		/// </summary>
		public void SerializeKickOutReason()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/KickOutReason.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listKickOutReason );
			file.Close();
		}
		/// <summary>
		/// Writes listLanguage to Language.pro; the CN, EN, TA and VT variants that follow each go
		/// to a file of their own.
		/// </summary>
		public void SerializeLanguage()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/Language.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listLanguage );
			file.Close();
		}
		/// <summary>
		/// Writes listLanguageCN to LanguageCN.pro; at runtime DBStoreEx loads the Chinese rows
		/// through LoadLanguageCN and LanguageCNDic, not through this method.
		/// </summary>
		public void SerializeLanguageCN()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/LanguageCN.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listLanguageCN );
			file.Close();
		}
		/// <summary>
		/// Writes listLanguageEN to LanguageEN.pro; DBStoreEx maps SystemLanguage.English to
		/// LoadLanguageEN.
		/// </summary>
		public void SerializeLanguageEN()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/LanguageEN.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listLanguageEN );
			file.Close();
		}
		/// <summary>
		/// Writes listLanguageTA to LanguageTA.pro; DBStoreEx maps SystemLanguage.Thai to
		/// LoadLanguageTA.
		/// </summary>
		public void SerializeLanguageTA()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/LanguageTA.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listLanguageTA );
			file.Close();
		}
		/// <summary>
		/// Writes listLanguageVT to LanguageVT.pro; DBStoreEx maps SystemLanguage.Vietnamese to
		/// LoadLanguageVT.
		/// </summary>
		public void SerializeLanguageVT()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/LanguageVT.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listLanguageVT );
			file.Close();
		}
		/// <summary>
		/// Replaces LastName.pro with listLastName; MaleFirstName is written by a separate method
		/// below.
		/// </summary>
		public void SerializeLastName()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/LastName.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listLastName );
			file.Close();
		}
		/// <summary>
		/// Writes listLevelUpReward to LevelUpReward.pro, truncating any existing file.
		/// </summary>
		public void SerializeLevelUpReward()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/LevelUpReward.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listLevelUpReward );
			file.Close();
		}
		/// <summary>
		/// Writes listLoadingTips to LoadingTips.pro in the directory from CheckDBTempDir.
		/// </summary>
		public void SerializeLoadingTips()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/LoadingTips.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listLoadingTips );
			file.Close();
		}
		/// <summary>
		/// Replaces LoginActReward.pro with the rows currently in listLoginActReward.
		/// </summary>
		public void SerializeLoginActReward()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/LoginActReward.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listLoginActReward );
			file.Close();
		}
		/// <summary>
		/// Writes listLottery to Lottery.pro; LotteryBase is kept in its own file.
		/// </summary>
		public void SerializeLottery()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/Lottery.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listLottery );
			file.Close();
		}
		/// <summary>
		/// Writes listLotteryBase to LotteryBase.pro, overwriting rather than appending.
		/// </summary>
		public void SerializeLotteryBase()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/LotteryBase.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listLotteryBase );
			file.Close();
		}
		/// <summary>
		/// Replaces LuckyCircleBase.pro with listLuckyCircleBase through a new DBSerializer.
		/// </summary>
		public void SerializeLuckyCircleBase()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/LuckyCircleBase.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listLuckyCircleBase );
			file.Close();
		}
		/// <summary>
		/// Writes listLuckyTurntable to LuckyTurntable.pro; the Base, Items and Value tables below
		/// each have their own file.
		/// </summary>
		public void SerializeLuckyTurntable()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/LuckyTurntable.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listLuckyTurntable );
			file.Close();
		}
		/// <summary>
		/// Writes listLuckyTurntableBase to LuckyTurntableBase.pro, replacing any earlier copy.
		/// </summary>
		public void SerializeLuckyTurntableBase()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/LuckyTurntableBase.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listLuckyTurntableBase );
			file.Close();
		}
		/// <summary>
		/// Replaces LuckyTurntableItems.pro with the current listLuckyTurntableItems.
		/// </summary>
		public void SerializeLuckyTurntableItems()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/LuckyTurntableItems.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listLuckyTurntableItems );
			file.Close();
		}
		/// <summary>
		/// Writes listLuckyTurntableValue to LuckyTurntableValue.pro, truncating an existing file
		/// first.
		/// </summary>
		public void SerializeLuckyTurntableValue()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/LuckyTurntableValue.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listLuckyTurntableValue );
			file.Close();
		}
		/// <summary>
		/// Writes listMaleFirstName to MaleFirstName.pro in the temp DB directory.
		/// </summary>
		public void SerializeMaleFirstName()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/MaleFirstName.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listMaleFirstName );
			file.Close();
		}
		/// <summary>
		/// Replaces ModelSound.pro with the rows held in listModelSound at call time.
		/// </summary>
		public void SerializeModelSound()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/ModelSound.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listModelSound );
			file.Close();
		}
		/// <summary>
		/// Writes listMonsterBase to MonsterBase.pro; property and strength tables follow as
		/// separate files.
		/// </summary>
		public void SerializeMonsterBase()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/MonsterBase.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listMonsterBase );
			file.Close();
		}
		/// <summary>
		/// Writes listMonsterProperty to MonsterProperty.pro, overwriting any earlier output.
		/// </summary>
		public void SerializeMonsterProperty()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/MonsterProperty.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listMonsterProperty );
			file.Close();
		}
		/// <summary>
		/// Replaces MonsterStrength.pro with listMonsterStrength.
		/// </summary>
		public void SerializeMonsterStrength()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/MonsterStrength.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listMonsterStrength );
			file.Close();
		}
		/// <summary>
		/// Writes listMounts to Mounts.pro; each Mounts sub-table below gets its own file.
		/// </summary>
		public void SerializeMounts()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/Mounts.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listMounts );
			file.Close();
		}
		/// <summary>
		/// Writes listMountsEquip to MountsEquip.pro, a different file and list from
		/// MountsEquipment.
		/// </summary>
		public void SerializeMountsEquip()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/MountsEquip.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listMountsEquip );
			file.Close();
		}
		/// <summary>
		/// Writes listMountsEquipment to MountsEquipment.pro; the near-identical name to
		/// MountsEquip is intentional in the code, as both files are written.
		/// </summary>
		public void SerializeMountsEquipment()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/MountsEquipment.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listMountsEquipment );
			file.Close();
		}
		/// <summary>
		/// Replaces MountsStar.pro with the current listMountsStar.
		/// </summary>
		public void SerializeMountsStar()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/MountsStar.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listMountsStar );
			file.Close();
		}
		/// <summary>
		/// Writes listMountsTrain to MountsTrain.pro, truncating any existing file.
		/// </summary>
		public void SerializeMountsTrain()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/MountsTrain.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listMountsTrain );
			file.Close();
		}
		/// <summary>
		/// Writes listMysticshop to Mysticshop.pro; refresh costs are written separately by the
		/// next method.
		/// </summary>
		public void SerializeMysticshop()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/Mysticshop.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listMysticshop );
			file.Close();
		}
		/// <summary>
		/// Replaces MysticshopRefreshCost.pro with listMysticshopRefreshCost.
		/// </summary>
		public void SerializeMysticshopRefreshCost()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/MysticshopRefreshCost.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listMysticshopRefreshCost );
			file.Close();
		}
		/// <summary>
		/// Writes listNewYearActivity to NewYearActivity.pro in the directory from CheckDBTempDir.
		/// </summary>
		public void SerializeNewYearActivity()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/NewYearActivity.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listNewYearActivity );
			file.Close();
		}
		/// <summary>
		/// Replaces Pay.pro with the rows currently held in listPay.
		/// </summary>
		public void SerializePay()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/Pay.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listPay );
			file.Close();
		}
		/// <summary>
		/// Writes listPeakArena to PeakArena.pro; the Base, Format, Match and Reward tables below
		/// each have their own file.
		/// </summary>
		public void SerializePeakArena()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/PeakArena.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listPeakArena );
			file.Close();
		}
		/// <summary>
		/// Writes listPeakArenaBase to PeakArenaBase.pro, overwriting rather than appending.
		/// </summary>
		public void SerializePeakArenaBase()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/PeakArenaBase.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listPeakArenaBase );
			file.Close();
		}
		/// <summary>
		/// Replaces PeakArenaFormat.pro with listPeakArenaFormat through a new DBSerializer.
		/// </summary>
		public void SerializePeakArenaFormat()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/PeakArenaFormat.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listPeakArenaFormat );
			file.Close();
		}
		/// <summary>
		/// Writes listPeakArenaMatch to PeakArenaMatch.pro, replacing any earlier copy.
		/// </summary>
		public void SerializePeakArenaMatch()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/PeakArenaMatch.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listPeakArenaMatch );
			file.Close();
		}
		/// <summary>
		/// Writes listPeakArenaReward to PeakArenaReward.pro, truncating an existing file first.
		/// </summary>
		public void SerializePeakArenaReward()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/PeakArenaReward.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listPeakArenaReward );
			file.Close();
		}
		/// <summary>
		/// Writes listPlot to Plot.pro, the last of the tables saved by this group of methods.
		/// </summary>
		public void SerializePlot()
		{
			MemoryStream memStream = new MemoryStream();
			string savePath = CheckDBTempDir();
			FileStream file = File.Open( savePath + "/Plot.pro", FileMode.Create );
			file.Position = 0;
	        var ProtobufDB_Serialize = new DBSerializer();
	        ProtobufDB_Serialize.Serialize( file, instance.dbStoreList.listPlot );
			file.Close();
		}
	}
}
