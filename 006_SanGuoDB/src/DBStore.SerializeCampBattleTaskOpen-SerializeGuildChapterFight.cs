/*
 * Writes in-memory tables to disk, one file per table. Each method takes one list from
 * instance.dbStoreList and opens a .pro file named after that table inside the directory returned
 * by CheckDBTempDir. It empties that file, hands the stream and the list to a new DBSerializer,
 * then closes the file. Every method runs the same open, truncate, serialize, close sequence and
 * shares nothing with the others beyond the instance lists and the cache directory, so they can be
 * called in any order and in any subset. Calling a method again replaces its file's earlier
 * contents rather than appending to them.
 */
using System.IO;
using ProtoBuf;

namespace SanGuo.DB
{
	public partial class DBStore
	{
		//-------Serialize--------------
		public void SerializeCampBattleTaskOpen()
		{
			MemoryStream ms = new MemoryStream();
			// CheckDBTempDir is called inside each method rather than once for the class, so no
			// method here depends on another having run first.
			string dbCachePath = CheckDBTempDir();
			// The path is plain string concatenation: a directory of "cache" yields
			// "cache/CampBattleTaskOpen.pro". File.Open with only a mode opens for read and write
			// with no sharing, so a second open of the same file while this handle is held throws
			// IOException.
			FileStream wfile = File.Open(dbCachePath + "/CampBattleTaskOpen.pro", FileMode.OpenOrCreate);
			// Writing begins at offset 0, the start of the file.
			wfile.Position = 0;
			// FileMode.OpenOrCreate keeps an existing file's bytes, so they are cut away here. If
			// the old file was 500 bytes and the new data is 300, skipping this step would leave
			// the last 200 old bytes after the new data.
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			// The list is read at call time, so the file holds the table as it stands at that
			// moment. A new DBSerializer is made per call, so no serializer object carries over
			// between tables.
			dbSerializer.Serialize(wfile, instance.dbStoreList.listCampBattleTaskOpen);
			// Closing flushes the FileStream buffer to disk and releases the unshared handle, so
			// the file can be opened again by a later call or by a reader.
			wfile.Close();
		}
		/// <summary>
		/// Writes listCampBattleTaskType to CampBattleTaskType.pro. When this pattern is copied,
		/// the file name and the list field must be changed together, or one table's data lands in
		/// another table's file.
		/// </summary>
		public void SerializeCampBattleTaskType()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			// On a first run OpenOrCreate creates CampBattleTaskType.pro empty, so the truncation
			// below has nothing to remove in that case.
			FileStream wfile = File.Open(dbCachePath + "/CampBattleTaskType.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			// An empty listCampBattleTaskType still rewrites the file. It then holds only what
			// DBSerializer emits for an empty list, not the previous rows.
			dbSerializer.Serialize(wfile, instance.dbStoreList.listCampBattleTaskType);
			wfile.Close();
		}
		/// <summary>
		/// Writes listCampGrain to CampGrain.pro in the cache directory, replacing any earlier
		/// copy.
		/// </summary>
		public void SerializeCampGrain()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/CampGrain.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			// Truncation has to come before serializing. A SetLength(0) after the write would
			// throw away the data just written.
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listCampGrain);
			wfile.Close();
		}
		/// <summary>
		/// Writes listCampMine to CampMine.pro. Two calls in a row leave only the second snapshot.
		/// </summary>
		public void SerializeCampMine()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/CampMine.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			// The stream arrives open and positioned at 0. DBSerializer writes into it, and this
			// method closes it on the next line.
			dbSerializer.Serialize(wfile, instance.dbStoreList.listCampMine);
			wfile.Close();
		}
		/// <summary>
		/// Writes listCampMineProduction to CampMineProduction.pro. The file name and the list
		/// field share the method name's suffix, which is how each table's output file is chosen.
		/// </summary>
		public void SerializeCampMineProduction()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/CampMineProduction.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listCampMineProduction);
			wfile.Close();
		}
		/// <summary>
		/// Writes listCampMineScore to CampMineScore.pro. Because every method asks CheckDBTempDir
		/// for the directory, changing what it returns moves all these table files together.
		/// </summary>
		public void SerializeCampMineScore()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/CampMineScore.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listCampMineScore);
			wfile.Close();
		}
		/// <summary>
		/// Writes listCampMineUnlock to CampMineUnlock.pro, rebuilt from scratch on each call.
		/// </summary>
		public void SerializeCampMineUnlock()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/CampMineUnlock.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			// Without this truncation, a shrinking listCampMineUnlock would leave stale trailing
			// bytes from the longer earlier file.
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listCampMineUnlock);
			wfile.Close();
		}
		/// <summary>
		/// Writes listCampMineUpgrade to CampMineUpgrade.pro.
		/// </summary>
		public void SerializeCampMineUpgrade()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/CampMineUpgrade.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listCampMineUpgrade);
			// Until this Close runs, other opens of CampMineUpgrade.pro fail, because the handle
			// was opened without sharing.
			wfile.Close();
		}
		/// <summary>
		/// Writes listCampOfficeRank to CampOfficeRank.pro. No other table's file is touched.
		/// </summary>
		public void SerializeCampOfficeRank()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/CampOfficeRank.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			// Rows are written as the list holds them now; later edits to listCampOfficeRank need
			// another call to reach the file.
			dbSerializer.Serialize(wfile, instance.dbStoreList.listCampOfficeRank);
			wfile.Close();
		}
		/// <summary>
		/// Writes listCampOfficeRight to CampOfficeRight.pro.
		/// </summary>
		public void SerializeCampOfficeRight()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			// If the cache directory does not exist when File.Open runs, the open throws and
			// nothing is written.
			FileStream wfile = File.Open(dbCachePath + "/CampOfficeRight.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listCampOfficeRight);
			wfile.Close();
		}
		/// <summary>
		/// Writes listCampPost to CampPost.pro.
		/// </summary>
		public void SerializeCampPost()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/CampPost.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listCampPost);
			wfile.Close();
		}
		/// <summary>
		/// Writes listCampReward to CampReward.pro.
		/// </summary>
		public void SerializeCampReward()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/CampReward.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			// The serializer gets the open file stream directly, so the output goes straight to
			// disk rather than through an in-memory copy.
			dbSerializer.Serialize(wfile, instance.dbStoreList.listCampReward);
			wfile.Close();
		}
		/// <summary>
		/// Writes listCampRoleReward to CampRoleReward.pro.
		/// </summary>
		public void SerializeCampRoleReward()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/CampRoleReward.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listCampRoleReward);
			wfile.Close();
		}
		/// <summary>
		/// Writes listCampThrough to CampThrough.pro.
		/// </summary>
		public void SerializeCampThrough()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/CampThrough.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listCampThrough);
			wfile.Close();
		}
		/// <summary>
		/// Writes listCampThroughItem to CampThroughItem.pro. This file is separate from
		/// CampThrough.pro, so the two tables can be rewritten independently.
		/// </summary>
		public void SerializeCampThroughItem()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/CampThroughItem.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listCampThroughItem);
			wfile.Close();
		}
		/// <summary>
		/// Writes listCampTurntable to CampTurntable.pro.
		/// </summary>
		public void SerializeCampTurntable()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/CampTurntable.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listCampTurntable);
			wfile.Close();
		}
		/// <summary>
		/// Writes listChannelBase to ChannelBase.pro.
		/// </summary>
		public void SerializeChannelBase()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/ChannelBase.pro", FileMode.OpenOrCreate);
			// Resetting the position and then the length leaves an empty file with the cursor at
			// 0, whatever state the file was opened in.
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listChannelBase);
			wfile.Close();
		}
		/// <summary>
		/// Writes listChapter to Chapter.pro. Its name differs from GuildChapter.pro, so the two
		/// never overwrite each other.
		/// </summary>
		public void SerializeChapter()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/Chapter.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listChapter);
			wfile.Close();
		}
		/// <summary>
		/// Writes listChatBase to ChatBase.pro.
		/// </summary>
		public void SerializeChatBase()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/ChatBase.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listChatBase);
			wfile.Close();
		}
		/// <summary>
		/// Writes listChatNotice to ChatNotice.pro.
		/// </summary>
		public void SerializeChatNotice()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/ChatNotice.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listChatNotice);
			wfile.Close();
		}
		/// <summary>
		/// Writes listCoin to Coin.pro. With a directory of "cache", the full path is
		/// "cache/Coin.pro".
		/// </summary>
		public void SerializeCoin()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/Coin.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listCoin);
			wfile.Close();
		}
		/// <summary>
		/// Writes listCoinPurchase to CoinPurchase.pro.
		/// </summary>
		public void SerializeCoinPurchase()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/CoinPurchase.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listCoinPurchase);
			wfile.Close();
		}
		/// <summary>
		/// Writes listCostBase to CostBase.pro.
		/// </summary>
		public void SerializeCostBase()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/CostBase.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listCostBase);
			wfile.Close();
		}
		/// <summary>
		/// Writes listDailySumPayReward to DailySumPayReward.pro.
		/// </summary>
		public void SerializeDailySumPayReward()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/DailySumPayReward.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listDailySumPayReward);
			wfile.Close();
		}
		/// <summary>
		/// Writes listDepreFactor to DepreFactor.pro.
		/// </summary>
		public void SerializeDepreFactor()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/DepreFactor.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listDepreFactor);
			wfile.Close();
		}
		/// <summary>
		/// Writes listDropbox to Dropbox.pro.
		/// </summary>
		public void SerializeDropbox()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/Dropbox.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listDropbox);
			wfile.Close();
		}
		/// <summary>
		/// Writes listEmail to Email.pro. EmailGM below has its own file, so each of these two
		/// lists is saved only by its own method.
		/// </summary>
		public void SerializeEmail()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/Email.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listEmail);
			wfile.Close();
		}
		/// <summary>
		/// Writes listEmailGM to EmailGM.pro.
		/// </summary>
		public void SerializeEmailGM()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/EmailGM.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listEmailGM);
			wfile.Close();
		}
		/// <summary>
		/// Writes listEquip to Equip.pro.
		/// </summary>
		public void SerializeEquip()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/Equip.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listEquip);
			wfile.Close();
		}
		/// <summary>
		/// Writes listEquipBase to EquipBase.pro.
		/// </summary>
		public void SerializeEquipBase()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/EquipBase.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listEquipBase);
			wfile.Close();
		}
		/// <summary>
		/// Writes listEquipCoinCost to EquipCoinCost.pro.
		/// </summary>
		public void SerializeEquipCoinCost()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/EquipCoinCost.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listEquipCoinCost);
			wfile.Close();
		}
		/// <summary>
		/// Writes listEquipMaterialGroup to EquipMaterialGroup.pro.
		/// </summary>
		public void SerializeEquipMaterialGroup()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/EquipMaterialGroup.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listEquipMaterialGroup);
			wfile.Close();
		}
		/// <summary>
		/// Writes listEquipRecycle to EquipRecycle.pro.
		/// </summary>
		public void SerializeEquipRecycle()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/EquipRecycle.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listEquipRecycle);
			wfile.Close();
		}
		/// <summary>
		/// Writes listErrorcode to Errorcode.pro. The file name keeps the same casing as the list
		/// field.
		/// </summary>
		public void SerializeErrorcode()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/Errorcode.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listErrorcode);
			wfile.Close();
		}
		/// <summary>
		/// Writes listEventRecruit to EventRecruit.pro.
		/// </summary>
		public void SerializeEventRecruit()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/EventRecruit.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listEventRecruit);
			wfile.Close();
		}
		/// <summary>
		/// Writes listExchange to Exchange.pro, kept apart from ExchangeBase.pro below.
		/// </summary>
		public void SerializeExchange()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/Exchange.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listExchange);
			wfile.Close();
		}
		/// <summary>
		/// Writes listExchangeBase to ExchangeBase.pro.
		/// </summary>
		public void SerializeExchangeBase()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/ExchangeBase.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listExchangeBase);
			wfile.Close();
		}
		/// <summary>
		/// Writes listFemaleFirstName to FemaleFirstName.pro.
		/// </summary>
		public void SerializeFemaleFirstName()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/FemaleFirstName.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listFemaleFirstName);
			wfile.Close();
		}
		/// <summary>
		/// Writes listFightBorn to FightBorn.pro.
		/// </summary>
		public void SerializeFightBorn()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/FightBorn.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listFightBorn);
			wfile.Close();
		}
		/// <summary>
		/// Writes listFightSet to FightSet.pro.
		/// </summary>
		public void SerializeFightSet()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/FightSet.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listFightSet);
			wfile.Close();
		}
		/// <summary>
		/// Writes listForm to Form.pro.
		/// </summary>
		public void SerializeForm()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/Form.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listForm);
			wfile.Close();
		}
		/// <summary>
		/// Writes listFormRestrict to FormRestrict.pro.
		/// </summary>
		public void SerializeFormRestrict()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/FormRestrict.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listFormRestrict);
			wfile.Close();
		}
		/// <summary>
		/// Writes listFragConvert to FragConvert.pro.
		/// </summary>
		public void SerializeFragConvert()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/FragConvert.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listFragConvert);
			wfile.Close();
		}
		/// <summary>
		/// Writes listFunction to Function.pro.
		/// </summary>
		public void SerializeFunction()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/Function.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listFunction);
			wfile.Close();
		}
		/// <summary>
		/// Writes listFunctionOpen to FunctionOpen.pro.
		/// </summary>
		public void SerializeFunctionOpen()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/FunctionOpen.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listFunctionOpen);
			wfile.Close();
		}
		/// <summary>
		/// Writes listFund to Fund.pro.
		/// </summary>
		public void SerializeFund()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/Fund.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listFund);
			wfile.Close();
		}
		/// <summary>
		/// Writes listFundBase to FundBase.pro.
		/// </summary>
		public void SerializeFundBase()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/FundBase.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listFundBase);
			wfile.Close();
		}
		/// <summary>
		/// Writes listGem to Gem.pro.
		/// </summary>
		public void SerializeGem()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/Gem.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listGem);
			wfile.Close();
		}
		/// <summary>
		/// Writes listGrowing to Growing.pro.
		/// </summary>
		public void SerializeGrowing()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/Growing.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listGrowing);
			wfile.Close();
		}
		/// <summary>
		/// Writes listGuideStep to GuideStep.pro. GuideSubStep is written separately, so saving one
		/// leaves the other's file as it was.
		/// </summary>
		public void SerializeGuideStep()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/GuideStep.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listGuideStep);
			wfile.Close();
		}
		/// <summary>
		/// Writes listGuideSubStep to GuideSubStep.pro.
		/// </summary>
		public void SerializeGuideSubStep()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/GuideSubStep.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listGuideSubStep);
			wfile.Close();
		}
		/// <summary>
		/// Writes listGuildBase to GuildBase.pro.
		/// </summary>
		public void SerializeGuildBase()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/GuildBase.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listGuildBase);
			wfile.Close();
		}
		/// <summary>
		/// Writes listGuildBattleChat to GuildBattleChat.pro.
		/// </summary>
		public void SerializeGuildBattleChat()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/GuildBattleChat.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listGuildBattleChat);
			wfile.Close();
		}
		/// <summary>
		/// Writes listGuildBattleCity to GuildBattleCity.pro.
		/// </summary>
		public void SerializeGuildBattleCity()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/GuildBattleCity.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listGuildBattleCity);
			wfile.Close();
		}
		/// <summary>
		/// Writes listGuildBattleFight to GuildBattleFight.pro.
		/// </summary>
		public void SerializeGuildBattleFight()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/GuildBattleFight.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listGuildBattleFight);
			wfile.Close();
		}
		/// <summary>
		/// Writes listGuildBattlePersonRank to GuildBattlePersonRank.pro.
		/// </summary>
		public void SerializeGuildBattlePersonRank()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/GuildBattlePersonRank.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listGuildBattlePersonRank);
			wfile.Close();
		}
		/// <summary>
		/// Writes listGuildBattleRank to GuildBattleRank.pro.
		/// </summary>
		public void SerializeGuildBattleRank()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/GuildBattleRank.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listGuildBattleRank);
			wfile.Close();
		}
		/// <summary>
		/// Writes listGuildBattleSeverPersonRank to GuildBattleSeverPersonRank.pro. The file name
		/// and the list field use the same spelling, so the two must stay in step if either is
		/// renamed.
		/// </summary>
		public void SerializeGuildBattleSeverPersonRank()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			// A file name that differs here from what is read back elsewhere would leave that
			// table unloaded, while this method still succeeds.
			FileStream wfile = File.Open(dbCachePath + "/GuildBattleSeverPersonRank.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listGuildBattleSeverPersonRank);
			wfile.Close();
		}
		/// <summary>
		/// Writes listGuildChapter to GuildChapter.pro.
		/// </summary>
		public void SerializeGuildChapter()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/GuildChapter.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(wfile, instance.dbStoreList.listGuildChapter);
			wfile.Close();
		}
		/// <summary>
		/// Writes listGuildChapterFight to GuildChapterFight.pro, the last table in this group.
		/// </summary>
		public void SerializeGuildChapterFight()
		{
			MemoryStream ms = new MemoryStream();
			string dbCachePath = CheckDBTempDir();
			FileStream wfile = File.Open(dbCachePath + "/GuildChapterFight.pro", FileMode.OpenOrCreate);
			wfile.Position = 0;
			// Emptying the file before the write means the result is exactly the new
			// serialization, even when it is shorter than the old one.
			wfile.SetLength(0);

			DBSerializer dbSerializer = new DBSerializer();
			// Whatever listGuildChapterFight holds at this moment becomes the whole content of the
			// file.
			dbSerializer.Serialize(wfile, instance.dbStoreList.listGuildChapterFight);
			// Without this Close, buffered bytes might not reach disk and the unshared handle
			// would block any later open of GuildChapterFight.pro.
			wfile.Close();
		}
	}
}
