/*
 * Encodes and decodes a group of acknowledgement messages as static Write/Read pairs on the shared
 * ProtocolSerializer partial class. Each Write method first checks the exact runtime type, then
 * emits fields one after another with no field numbers or tags, and the matching Read method
 * consumes them in the identical sequence and widths, so the two halves of a pair must always be
 * edited together. Repeated fields are written as an unsigned 16-bit element count followed by the
 * elements, and nested element types are handed to their own Write/Read helpers on the same class.
 * Read methods accept an existing instance to fill, or create one and register it with the reader
 * through ProtoReader.NoteObject when given null.
 */
using OneBuf;
using OneBuf.Meta;
using System.Collections.Generic;

namespace SanGuo.Protocol
{
	public sealed partial class ProtocolSerializer : TypeModel
	{
		/// <summary>
		/// Decodes three consecutive unsigned 32-bit values into questionid, anwsstatus and score,
		/// in that sequence; with no tags on the wire, that sequence is the whole contract with the
		/// writer. When value is null, a fresh instance is created and passed to
		/// ProtoReader.NoteObject before any field is read, so the result is either the caller's
		/// object with these fields overwritten or a new one.
		/// </summary>
		static NGAckSnowAwsQuestion ReadNGAckSnowAwsQuestion(NGAckSnowAwsQuestion value, ProtoReader reader)
		{
			if ((object)value == null) { NGAckSnowAwsQuestion created = new NGAckSnowAwsQuestion(); ProtoReader.NoteObject(created, reader); value = created; }
			if ((object)value == null) { NGAckSnowAwsQuestion created = new NGAckSnowAwsQuestion(); ProtoReader.NoteObject(created, reader); value = created; }
			// Scalar fields are assigned outright, so on a reused instance any earlier questionid,
			// anwsstatus or score is replaced, not merged.
			uint  uintValue = reader.ReadUInt32();
			value.questionid = uintValue;
			if ((object)value == null) { NGAckSnowAwsQuestion created = new NGAckSnowAwsQuestion(); ProtoReader.NoteObject(created, reader); value = created; }
			uintValue = reader.ReadUInt32();
			value.anwsstatus = uintValue;
			if ((object)value == null) { NGAckSnowAwsQuestion created = new NGAckSnowAwsQuestion(); ProtoReader.NoteObject(created, reader); value = created; }
			uintValue = reader.ReadUInt32();
			value.score = uintValue;
			if ((object)value == null) { NGAckSnowAwsQuestion created = new NGAckSnowAwsQuestion(); ProtoReader.NoteObject(created, reader); value = created; }
			return value;
		}
		/// <summary>
		/// Emits status, curquestid, curscore, curremaintime and curquesstatus as five unsigned
		/// 32-bit values, then the ques list; ReadNGAckSnowBaseInfo expects exactly this order, and
		/// moving any line here shifts every later value on the reading side.
		/// </summary>
		static void WriteNGAckSnowBaseInfo(NGAckSnowBaseInfo value, ProtoWriter writer)
		{
			// Compares the exact runtime type instead of using is/as, so an instance of a class
			// derived from NGAckSnowBaseInfo is refused through ThrowUnexpectedSubtype rather than
			// silently written with only the fields listed here.
			if (value.GetType() != typeof(NGAckSnowBaseInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(NGAckSnowBaseInfo), value.GetType());
			ProtoWriter.WriteUInt32(value.status, writer);
			ProtoWriter.WriteUInt32(value.curquestid, writer);
			ProtoWriter.WriteUInt32(value.curscore, writer);
			ProtoWriter.WriteUInt32(value.curremaintime, writer);
			ProtoWriter.WriteUInt32(value.curquesstatus, writer);
			// The list goes out as a count followed by each element in list order; for example
			// ques = [7, 9] produces a count of 2, then 7, then 9.
			List<uint> ques = value.ques;
			if (ques != null)
			{
				List<uint> list = ques;
				int count = list.Count;
				ProtoWriter.WriteUInt16((ushort)count, writer);
				foreach (uint item in list)
				{
					ProtoWriter.WriteUInt32(item, writer);
				}
			}
		}
		/// <summary>
		/// Reads the five scalar fields in the same order and widths WriteNGAckSnowBaseInfo writes
		/// them, then the counted ques list.
		/// </summary>
		static NGAckSnowBaseInfo ReadNGAckSnowBaseInfo(NGAckSnowBaseInfo value, ProtoReader reader)
		{
			if ((object)value == null) { NGAckSnowBaseInfo created = new NGAckSnowBaseInfo(); ProtoReader.NoteObject(created, reader); value = created; }
			if ((object)value == null) { NGAckSnowBaseInfo created = new NGAckSnowBaseInfo(); ProtoReader.NoteObject(created, reader); value = created; }
			uint  uintValue = reader.ReadUInt32();
			value.status = uintValue;
			if ((object)value == null) { NGAckSnowBaseInfo created = new NGAckSnowBaseInfo(); ProtoReader.NoteObject(created, reader); value = created; }
			uintValue = reader.ReadUInt32();
			value.curquestid = uintValue;
			if ((object)value == null) { NGAckSnowBaseInfo created = new NGAckSnowBaseInfo(); ProtoReader.NoteObject(created, reader); value = created; }
			uintValue = reader.ReadUInt32();
			value.curscore = uintValue;
			if ((object)value == null) { NGAckSnowBaseInfo created = new NGAckSnowBaseInfo(); ProtoReader.NoteObject(created, reader); value = created; }
			uintValue = reader.ReadUInt32();
			value.curremaintime = uintValue;
			if ((object)value == null) { NGAckSnowBaseInfo created = new NGAckSnowBaseInfo(); ProtoReader.NoteObject(created, reader); value = created; }
			uintValue = reader.ReadUInt32();
			value.curquesstatus = uintValue;
			if ((object)value == null) { NGAckSnowBaseInfo created = new NGAckSnowBaseInfo(); ProtoReader.NoteObject(created, reader); value = created; }
			// When the caller supplies an instance whose ques already holds items, decoded entries
			// are appended after them rather than replacing them; for example existing [1] plus a
			// wire count of 2 carrying 4 and 5 leaves [1, 4, 5].
			List<uint> ques = value.ques;
			if (ques == null) ques = new List<uint>();
			// A zero count skips the loop entirely and consumes no element data.
			ushort remaining = reader.ReadUInt16();
			// Counts down to zero, consuming one 32-bit element per pass, so a count of 3 performs
			// exactly three ReadUInt32 calls.
			while (remaining != 0)
			{
				ques.Add(reader.ReadUInt32());
				remaining -= 1;
			}
			if ((object)value == null) { NGAckSnowBaseInfo created = new NGAckSnowBaseInfo(); ProtoReader.NoteObject(created, reader); value = created; }
			return value;
		}
		/// <summary>
		/// Writes unType, unRemainRereshCount and unRemianTimestamp as 32-bit values, then
		/// ShopItemList as a count followed by every entry.
		/// </summary>
		static void WriteNGAckSpecialShopList(NGAckSpecialShopList value, ProtoWriter writer)
		{
			// Exact-type guard: a subclass of NGAckSpecialShopList is rejected instead of being
			// written with only these fields.
			if (value.GetType() != typeof(NGAckSpecialShopList)) TypeModel.ThrowUnexpectedSubtype(typeof(NGAckSpecialShopList), value.GetType());
			ProtoWriter.WriteUInt32(value.unType, writer);
			ProtoWriter.WriteUInt32(value.unRemainRereshCount, writer);
			ProtoWriter.WriteUInt32(value.unRemianTimestamp, writer);
			List<TSpecialShopping> shopItems = value.ShopItemList;
			if (shopItems != null)
			{
				List<TSpecialShopping> list = shopItems;
				int count = list.Count;
				ProtoWriter.WriteUInt16((ushort)count, writer);
				foreach (TSpecialShopping item in list)
				{
					// Each shop entry's layout is defined by WriteTSpecialShopping, which must
					// stay in step with ReadTSpecialShopping for this list to decode.
					WriteTSpecialShopping(item, writer);
				}
			}
		}
		/// <summary>
		/// Mirrors WriteNGAckSpecialShopList: three 32-bit scalars, then a 16-bit count and that
		/// many TSpecialShopping entries.
		/// </summary>
		static NGAckSpecialShopList ReadNGAckSpecialShopList(NGAckSpecialShopList value, ProtoReader reader)
		{
			if ((object)value == null) { NGAckSpecialShopList created = new NGAckSpecialShopList(); ProtoReader.NoteObject(created, reader); value = created; }
			if ((object)value == null) { NGAckSpecialShopList created = new NGAckSpecialShopList(); ProtoReader.NoteObject(created, reader); value = created; }
			uint  uintValue = reader.ReadUInt32();
			value.unType = uintValue;
			if ((object)value == null) { NGAckSpecialShopList created = new NGAckSpecialShopList(); ProtoReader.NoteObject(created, reader); value = created; }
			uintValue = reader.ReadUInt32();
			value.unRemainRereshCount = uintValue;
			if ((object)value == null) { NGAckSpecialShopList created = new NGAckSpecialShopList(); ProtoReader.NoteObject(created, reader); value = created; }
			uintValue = reader.ReadUInt32();
			value.unRemianTimestamp = uintValue;
			if ((object)value == null) { NGAckSpecialShopList created = new NGAckSpecialShopList(); ProtoReader.NoteObject(created, reader); value = created; }
			List<TSpecialShopping> shopItems = value.ShopItemList;
			if (shopItems == null) shopItems = new List<TSpecialShopping>();
			ushort remaining = reader.ReadUInt16();
			while (remaining != 0)
			{
				// null is passed as the target, so no existing entry is handed to
				// ReadTSpecialShopping for reuse; whatever it returns is appended to the list.
				shopItems.Add(ReadTSpecialShopping(null, reader));
				remaining -= 1;
			}
			if ((object)value == null) { NGAckSpecialShopList created = new NGAckSpecialShopList(); ProtoReader.NoteObject(created, reader); value = created; }
			return value;
		}
		/// <summary>
		/// Writes unType, unShopItemID and unBuyCount as three unsigned 32-bit values with no list
		/// or nested type.
		/// </summary>
		static void WriteNGAckSpecialShopping(NGAckSpecialShopping value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckSpecialShopping)) TypeModel.ThrowUnexpectedSubtype(typeof(NGAckSpecialShopping), value.GetType());
			ProtoWriter.WriteUInt32(value.unType, writer);
			ProtoWriter.WriteUInt32(value.unShopItemID, writer);
			ProtoWriter.WriteUInt32(value.unBuyCount, writer);
		}
		/// <summary>
		/// Reads back unType, unShopItemID and unBuyCount in the order WriteNGAckSpecialShopping
		/// emits them.
		/// </summary>
		static NGAckSpecialShopping ReadNGAckSpecialShopping(NGAckSpecialShopping value, ProtoReader reader)
		{
			if ((object)value == null) { NGAckSpecialShopping created = new NGAckSpecialShopping(); ProtoReader.NoteObject(created, reader); value = created; }
			if ((object)value == null) { NGAckSpecialShopping created = new NGAckSpecialShopping(); ProtoReader.NoteObject(created, reader); value = created; }
			uint  uintValue = reader.ReadUInt32();
			value.unType = uintValue;
			if ((object)value == null) { NGAckSpecialShopping created = new NGAckSpecialShopping(); ProtoReader.NoteObject(created, reader); value = created; }
			uintValue = reader.ReadUInt32();
			value.unShopItemID = uintValue;
			if ((object)value == null) { NGAckSpecialShopping created = new NGAckSpecialShopping(); ProtoReader.NoteObject(created, reader); value = created; }
			uintValue = reader.ReadUInt32();
			value.unBuyCount = uintValue;
			if ((object)value == null) { NGAckSpecialShopping created = new NGAckSpecialShopping(); ProtoReader.NoteObject(created, reader); value = created; }
			return value;
		}
		/// <summary>
		/// The whole message is the single 32-bit unType field.
		/// </summary>
		static void WriteNGAckSpecialShopReset(NGAckSpecialShopReset value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckSpecialShopReset)) TypeModel.ThrowUnexpectedSubtype(typeof(NGAckSpecialShopReset), value.GetType());
			ProtoWriter.WriteUInt32(value.unType, writer);
		}
		/// <summary>
		/// Consumes exactly one 32-bit value, matching the single field WriteNGAckSpecialShopReset
		/// emits.
		/// </summary>
		static NGAckSpecialShopReset ReadNGAckSpecialShopReset(NGAckSpecialShopReset value, ProtoReader reader)
		{
			if ((object)value == null) { NGAckSpecialShopReset created = new NGAckSpecialShopReset(); ProtoReader.NoteObject(created, reader); value = created; }
			if ((object)value == null) { NGAckSpecialShopReset created = new NGAckSpecialShopReset(); ProtoReader.NoteObject(created, reader); value = created; }
			uint  uintValue = reader.ReadUInt32();
			value.unType = uintValue;
			if ((object)value == null) { NGAckSpecialShopReset created = new NGAckSpecialShopReset(); ProtoReader.NoteObject(created, reader); value = created; }
			return value;
		}
		/// <summary>
		/// Mixes widths: type and isClearance go out as single bytes, tollgateID and
		/// extraCoinReward as 32-bit values, with two counted lists placed between them, records
		/// after isClearance and itemArray last. The reader must use the same width per field,
		/// since reading a byte field as 32 bits would misalign everything after it.
		/// </summary>
		static void WriteNGAckStartCampThrough(NGAckStartCampThrough value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckStartCampThrough)) TypeModel.ThrowUnexpectedSubtype(typeof(NGAckStartCampThrough), value.GetType());
			ProtoWriter.WriteByte(value.type, writer);
			ProtoWriter.WriteUInt32(value.tollgateID, writer);
			ProtoWriter.WriteByte(value.isClearance, writer);
			List<NGTRunalotteryRecord> records = value.records;
			if (records != null)
			{
				List<NGTRunalotteryRecord> recordList = records;
				int recordCount = recordList.Count;
				ProtoWriter.WriteUInt16((ushort)recordCount, writer);
				foreach (NGTRunalotteryRecord record in recordList)
				{
					// Each lottery record is serialized by WriteNGTRunalotteryRecord, so its
					// layout must match ReadNGTRunalotteryRecord.
					WriteNGTRunalotteryRecord(record, writer);
				}
			}
			// extraCoinReward sits between the two lists, so the reader has to finish the records
			// loop before it can read this value.
			ProtoWriter.WriteUInt32(value.extraCoinReward, writer);
			List<NGTDrop> itemArray = value.itemArray;
			if (itemArray != null)
			{
				List<NGTDrop> dropList = itemArray;
				int dropCount = dropList.Count;
				ProtoWriter.WriteUInt16((ushort)dropCount, writer);
				foreach (NGTDrop drop in dropList)
				{
					WriteNGTDrop(drop, writer);
				}
			}
		}
		/// <summary>
		/// Mirrors WriteNGAckStartCampThrough field by field: byte, 32-bit, byte, counted records,
		/// 32-bit, counted itemArray.
		/// </summary>
		static NGAckStartCampThrough ReadNGAckStartCampThrough(NGAckStartCampThrough value, ProtoReader reader)
		{
			if ((object)value == null) { NGAckStartCampThrough created = new NGAckStartCampThrough(); ProtoReader.NoteObject(created, reader); value = created; }
			if ((object)value == null) { NGAckStartCampThrough created = new NGAckStartCampThrough(); ProtoReader.NoteObject(created, reader); value = created; }
			// type and isClearance both use this byte temporary because their writer emits them
			// with WriteByte.
			byte  byteValue = reader.ReadByte();
			value.type = byteValue;
			if ((object)value == null) { NGAckStartCampThrough created = new NGAckStartCampThrough(); ProtoReader.NoteObject(created, reader); value = created; }
			uint  uintValue = reader.ReadUInt32();
			value.tollgateID = uintValue;
			if ((object)value == null) { NGAckStartCampThrough created = new NGAckStartCampThrough(); ProtoReader.NoteObject(created, reader); value = created; }
			byteValue = reader.ReadByte();
			value.isClearance = byteValue;
			if ((object)value == null) { NGAckStartCampThrough created = new NGAckStartCampThrough(); ProtoReader.NoteObject(created, reader); value = created; }
			List<NGTRunalotteryRecord> records = value.records;
			if (records == null) records = new List<NGTRunalotteryRecord>();
			ushort remaining = reader.ReadUInt16();
			while (remaining != 0)
			{
				// Each record is built from a null target by ReadNGTRunalotteryRecord and
				// appended; existing records on a reused instance stay in front.
				records.Add(ReadNGTRunalotteryRecord(null, reader));
				remaining -= 1;
			}
			if ((object)value == null) { NGAckStartCampThrough created = new NGAckStartCampThrough(); ProtoReader.NoteObject(created, reader); value = created; }
			uintValue = reader.ReadUInt32();
			value.extraCoinReward = uintValue;
			if ((object)value == null) { NGAckStartCampThrough created = new NGAckStartCampThrough(); ProtoReader.NoteObject(created, reader); value = created; }
			List<NGTDrop> itemArray = value.itemArray;
			if (itemArray == null) itemArray = new List<NGTDrop>();
			// remaining is reloaded from the second count prefix; the first loop always exits with
			// it at zero, so reusing the variable carries no leftover state.
			remaining = reader.ReadUInt16();
			while (remaining != 0)
			{
				itemArray.Add(ReadNGTDrop(null, reader));
				remaining -= 1;
			}
			if ((object)value == null) { NGAckStartCampThrough created = new NGAckStartCampThrough(); ProtoReader.NoteObject(created, reader); value = created; }
			return value;
		}
		/// <summary>
		/// Writes heroID, talentLv and talentExp as three unsigned 32-bit values.
		/// </summary>
		static void WriteNGAckTalentLevelUp(NGAckTalentLevelUp value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckTalentLevelUp)) TypeModel.ThrowUnexpectedSubtype(typeof(NGAckTalentLevelUp), value.GetType());
			ProtoWriter.WriteUInt32(value.heroID, writer);
			ProtoWriter.WriteUInt32(value.talentLv, writer);
			ProtoWriter.WriteUInt32(value.talentExp, writer);
		}
		/// <summary>
		/// Reads heroID, talentLv and talentExp back in the writer's order; a reused instance has
		/// all three overwritten.
		/// </summary>
		static NGAckTalentLevelUp ReadNGAckTalentLevelUp(NGAckTalentLevelUp value, ProtoReader reader)
		{
			if ((object)value == null) { NGAckTalentLevelUp created = new NGAckTalentLevelUp(); ProtoReader.NoteObject(created, reader); value = created; }
			if ((object)value == null) { NGAckTalentLevelUp created = new NGAckTalentLevelUp(); ProtoReader.NoteObject(created, reader); value = created; }
			uint  uintValue = reader.ReadUInt32();
			value.heroID = uintValue;
			if ((object)value == null) { NGAckTalentLevelUp created = new NGAckTalentLevelUp(); ProtoReader.NoteObject(created, reader); value = created; }
			uintValue = reader.ReadUInt32();
			value.talentLv = uintValue;
			if ((object)value == null) { NGAckTalentLevelUp created = new NGAckTalentLevelUp(); ProtoReader.NoteObject(created, reader); value = created; }
			uintValue = reader.ReadUInt32();
			value.talentExp = uintValue;
			if ((object)value == null) { NGAckTalentLevelUp created = new NGAckTalentLevelUp(); ProtoReader.NoteObject(created, reader); value = created; }
			return value;
		}
		/// <summary>
		/// Carries only two counted lists and no scalar fields: taskCardList first, then taskList,
		/// with each element written by its own helper.
		/// </summary>
		static void WriteNGAckTaskList(NGAckTaskList value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckTaskList)) TypeModel.ThrowUnexpectedSubtype(typeof(NGAckTaskList), value.GetType());
			List<NGTVIPCardInfo> taskCardList = value.taskCardList;
			if (taskCardList != null)
			{
				List<NGTVIPCardInfo> cardList = taskCardList;
				int cardCount = cardList.Count;
				ProtoWriter.WriteUInt16((ushort)cardCount, writer);
				foreach (NGTVIPCardInfo card in cardList)
				{
					// VIP card entries are laid out by WriteNGTVIPCardInfo, which must agree with
					// ReadNGTVIPCardInfo.
					WriteNGTVIPCardInfo(card, writer);
				}
			}
			List<NGTTaskItem> taskList = value.taskList;
			if (taskList != null)
			{
				List<NGTTaskItem> taskItems = taskList;
				int taskCount = taskItems.Count;
				ProtoWriter.WriteUInt16((ushort)taskCount, writer);
				foreach (NGTTaskItem task in taskItems)
				{
					// Task entries are laid out by WriteNGTTaskItem, which must agree with
					// ReadNGTTaskItem.
					WriteNGTTaskItem(task, writer);
				}
			}
		}
		/// <summary>
		/// Reads the taskCardList count and entries, then the taskList count and entries; the
		/// second count prefix is only reached after every card entry has been consumed.
		/// </summary>
		static NGAckTaskList ReadNGAckTaskList(NGAckTaskList value, ProtoReader reader)
		{
			if ((object)value == null) { NGAckTaskList created = new NGAckTaskList(); ProtoReader.NoteObject(created, reader); value = created; }
			if ((object)value == null) { NGAckTaskList created = new NGAckTaskList(); ProtoReader.NoteObject(created, reader); value = created; }
			List<NGTVIPCardInfo> taskCardList = value.taskCardList;
			if (taskCardList == null) taskCardList = new List<NGTVIPCardInfo>();
			ushort remaining = reader.ReadUInt16();
			while (remaining != 0)
			{
				taskCardList.Add(ReadNGTVIPCardInfo(null, reader));
				remaining -= 1;
			}
			if ((object)value == null) { NGAckTaskList created = new NGAckTaskList(); ProtoReader.NoteObject(created, reader); value = created; }
			List<NGTTaskItem> taskList = value.taskList;
			if (taskList == null) taskList = new List<NGTTaskItem>();
			// Second count prefix, read into the same counter the first loop left at zero.
			remaining = reader.ReadUInt16();
			while (remaining != 0)
			{
				taskList.Add(ReadNGTTaskItem(null, reader));
				remaining -= 1;
			}
			if ((object)value == null) { NGAckTaskList created = new NGAckTaskList(); ProtoReader.NoteObject(created, reader); value = created; }
			return value;
		}
		/// <summary>
		/// Writes type as a single byte followed by taskID as a 32-bit value.
		/// </summary>
		static void WriteNGAckTaskReward(NGAckTaskReward value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckTaskReward)) TypeModel.ThrowUnexpectedSubtype(typeof(NGAckTaskReward), value.GetType());
			ProtoWriter.WriteByte(value.type, writer);
			ProtoWriter.WriteUInt32(value.taskID, writer);
		}
		/// <summary>
		/// Reads a byte then a 32-bit value, matching the mixed widths WriteNGAckTaskReward uses.
		/// </summary>
		static NGAckTaskReward ReadNGAckTaskReward(NGAckTaskReward value, ProtoReader reader)
		{
			if ((object)value == null) { NGAckTaskReward created = new NGAckTaskReward(); ProtoReader.NoteObject(created, reader); value = created; }
			if ((object)value == null) { NGAckTaskReward created = new NGAckTaskReward(); ProtoReader.NoteObject(created, reader); value = created; }
			byte  byteValue = reader.ReadByte();
			value.type = byteValue;
			if ((object)value == null) { NGAckTaskReward created = new NGAckTaskReward(); ProtoReader.NoteObject(created, reader); value = created; }
			uint  uintValue = reader.ReadUInt32();
			value.taskID = uintValue;
			if ((object)value == null) { NGAckTaskReward created = new NGAckTaskReward(); ProtoReader.NoteObject(created, reader); value = created; }
			return value;
		}
		/// <summary>
		/// Emits six scalars with three different widths: nHistoryCount, nBoxState and
		/// nFreeReliveUsedCount as bytes, nZone as 16 bits, unDropBoxID and unZoneRank as 32 bits,
		/// then TrialsRecordList as a counted list of TTrialsRecod entries.
		/// </summary>
		static void WriteNGAckTrials(NGAckTrials value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckTrials)) TypeModel.ThrowUnexpectedSubtype(typeof(NGAckTrials), value.GetType());
			ProtoWriter.WriteByte(value.nHistoryCount, writer);
			ProtoWriter.WriteUInt32(value.unDropBoxID, writer);
			ProtoWriter.WriteByte(value.nBoxState, writer);
			ProtoWriter.WriteUInt16(value.nZone, writer);
			ProtoWriter.WriteUInt32(value.unZoneRank, writer);
			ProtoWriter.WriteByte(value.nFreeReliveUsedCount, writer);
			List<TTrialsRecod> trialsRecords = value.TrialsRecordList;
			if (trialsRecords != null)
			{
				List<TTrialsRecod> list = trialsRecords;
				int count = list.Count;
				ProtoWriter.WriteUInt16((ushort)count, writer);
				foreach (TTrialsRecod item in list)
				{
					// Record layout is owned by WriteTTrialsRecod and must stay matched with
					// ReadTTrialsRecod.
					WriteTTrialsRecod(item, writer);
				}
			}
		}
		/// <summary>
		/// Decodes the six scalars in the writer's order and widths, then the counted
		/// TrialsRecordList.
		/// </summary>
		static NGAckTrials ReadNGAckTrials(NGAckTrials value, ProtoReader reader)
		{
			if ((object)value == null) { NGAckTrials created = new NGAckTrials(); ProtoReader.NoteObject(created, reader); value = created; }
			if ((object)value == null) { NGAckTrials created = new NGAckTrials(); ProtoReader.NoteObject(created, reader); value = created; }
			byte  byteValue = reader.ReadByte();
			value.nHistoryCount = byteValue;
			if ((object)value == null) { NGAckTrials created = new NGAckTrials(); ProtoReader.NoteObject(created, reader); value = created; }
			uint  uintValue = reader.ReadUInt32();
			value.unDropBoxID = uintValue;
			if ((object)value == null) { NGAckTrials created = new NGAckTrials(); ProtoReader.NoteObject(created, reader); value = created; }
			byteValue = reader.ReadByte();
			value.nBoxState = byteValue;
			if ((object)value == null) { NGAckTrials created = new NGAckTrials(); ProtoReader.NoteObject(created, reader); value = created; }
			// nZone is the only 16-bit scalar in this message, so it gets its own ushort temporary
			// next to the byte and uint ones.
			ushort  ushortValue = reader.ReadUInt16();
			value.nZone = ushortValue;
			if ((object)value == null) { NGAckTrials created = new NGAckTrials(); ProtoReader.NoteObject(created, reader); value = created; }
			uintValue = reader.ReadUInt32();
			value.unZoneRank = uintValue;
			if ((object)value == null) { NGAckTrials created = new NGAckTrials(); ProtoReader.NoteObject(created, reader); value = created; }
			byteValue = reader.ReadByte();
			value.nFreeReliveUsedCount = byteValue;
			if ((object)value == null) { NGAckTrials created = new NGAckTrials(); ProtoReader.NoteObject(created, reader); value = created; }
			List<TTrialsRecod> trialsRecords = value.TrialsRecordList;
			if (trialsRecords == null) trialsRecords = new List<TTrialsRecod>();
			ushort remaining = reader.ReadUInt16();
			while (remaining != 0)
			{
				// Entries are appended after any already present on a reused instance, one
				// ReadTTrialsRecod call per counted element.
				trialsRecords.Add(ReadTTrialsRecod(null, reader));
				remaining -= 1;
			}
			if ((object)value == null) { NGAckTrials created = new NGAckTrials(); ProtoReader.NoteObject(created, reader); value = created; }
			return value;
		}
		/// <summary>
		/// Writes unEnemyUserID as a 64-bit value, then the raw buff bytes.
		/// </summary>
		static void WriteNGAckTrialsBattleGround(NGAckTrialsBattleGround value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckTrialsBattleGround)) TypeModel.ThrowUnexpectedSubtype(typeof(NGAckTrialsBattleGround), value.GetType());
			// unEnemyUserID uses WriteUInt64, so the reader must consume it with ReadUInt64 to
			// stay aligned.
			ProtoWriter.WriteUInt64(value.unEnemyUserID, writer);
			byte[] buff = value.buff;
			if (buff != null)
			{
				ProtoWriter.WriteBytes(buff, writer);
			}
		}
		/// <summary>
		/// Reads the 64-bit enemy id and then the byte buffer, in the writer's order.
		/// </summary>
		static NGAckTrialsBattleGround ReadNGAckTrialsBattleGround(NGAckTrialsBattleGround value, ProtoReader reader)
		{
			if ((object)value == null) { NGAckTrialsBattleGround created = new NGAckTrialsBattleGround(); ProtoReader.NoteObject(created, reader); value = created; }
			if ((object)value == null) { NGAckTrialsBattleGround created = new NGAckTrialsBattleGround(); ProtoReader.NoteObject(created, reader); value = created; }
			ulong  ulongValue = reader.ReadUInt64();
			value.unEnemyUserID = ulongValue;
			if ((object)value == null) { NGAckTrialsBattleGround created = new NGAckTrialsBattleGround(); ProtoReader.NoteObject(created, reader); value = created; }
			// The current buff is handed to ProtoReader.AppendBytes together with the reader, and
			// the field is replaced only when the call returns a non-null array, so a null result
			// leaves whatever buffer the instance already held.
			byte[] bytes = ProtoReader.AppendBytes(value.buff, reader);
			if (bytes != null)
			{
				value.buff = bytes;
			}
			if ((object)value == null) { NGAckTrialsBattleGround created = new NGAckTrialsBattleGround(); ProtoReader.NoteObject(created, reader); value = created; }
			return value;
		}
		/// <summary>
		/// The message consists of the single 64-bit unEnemyUserID.
		/// </summary>
		static void WriteNGAckTrialsBattleSubmit(NGAckTrialsBattleSubmit value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckTrialsBattleSubmit)) TypeModel.ThrowUnexpectedSubtype(typeof(NGAckTrialsBattleSubmit), value.GetType());
			ProtoWriter.WriteUInt64(value.unEnemyUserID, writer);
		}
		/// <summary>
		/// Consumes one 64-bit value into unEnemyUserID.
		/// </summary>
		static NGAckTrialsBattleSubmit ReadNGAckTrialsBattleSubmit(NGAckTrialsBattleSubmit value, ProtoReader reader)
		{
			if ((object)value == null) { NGAckTrialsBattleSubmit created = new NGAckTrialsBattleSubmit(); ProtoReader.NoteObject(created, reader); value = created; }
			if ((object)value == null) { NGAckTrialsBattleSubmit created = new NGAckTrialsBattleSubmit(); ProtoReader.NoteObject(created, reader); value = created; }
			ulong  ulongValue = reader.ReadUInt64();
			value.unEnemyUserID = ulongValue;
			if ((object)value == null) { NGAckTrialsBattleSubmit created = new NGAckTrialsBattleSubmit(); ProtoReader.NoteObject(created, reader); value = created; }
			return value;
		}
		/// <summary>
		/// Writes unEnemyUserID (64 bits), nBattleResult (byte) and nAddExploit (16 bits), then the
		/// raw cBattleReportBuf bytes.
		/// </summary>
		static void WriteNGAckTrialsFight(NGAckTrialsFight value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckTrialsFight)) TypeModel.ThrowUnexpectedSubtype(typeof(NGAckTrialsFight), value.GetType());
			ProtoWriter.WriteUInt64(value.unEnemyUserID, writer);
			ProtoWriter.WriteByte(value.nBattleResult, writer);
			ProtoWriter.WriteUInt16(value.nAddExploit, writer);
			byte[] reportBuffer = value.cBattleReportBuf;
			if (reportBuffer != null)
			{
				ProtoWriter.WriteBytes(reportBuffer, writer);
			}
		}
		/// <summary>
		/// Reads the three scalars in the widths WriteNGAckTrialsFight uses, then the report
		/// buffer.
		/// </summary>
		static NGAckTrialsFight ReadNGAckTrialsFight(NGAckTrialsFight value, ProtoReader reader)
		{
			if ((object)value == null) { NGAckTrialsFight created = new NGAckTrialsFight(); ProtoReader.NoteObject(created, reader); value = created; }
			if ((object)value == null) { NGAckTrialsFight created = new NGAckTrialsFight(); ProtoReader.NoteObject(created, reader); value = created; }
			ulong  ulongValue = reader.ReadUInt64();
			value.unEnemyUserID = ulongValue;
			if ((object)value == null) { NGAckTrialsFight created = new NGAckTrialsFight(); ProtoReader.NoteObject(created, reader); value = created; }
			byte  byteValue = reader.ReadByte();
			value.nBattleResult = byteValue;
			if ((object)value == null) { NGAckTrialsFight created = new NGAckTrialsFight(); ProtoReader.NoteObject(created, reader); value = created; }
			ushort  ushortValue = reader.ReadUInt16();
			value.nAddExploit = ushortValue;
			if ((object)value == null) { NGAckTrialsFight created = new NGAckTrialsFight(); ProtoReader.NoteObject(created, reader); value = created; }
			// As with the battle-ground buffer, the existing cBattleReportBuf is passed to
			// AppendBytes and replaced only by a non-null result.
			byte[] bytes = ProtoReader.AppendBytes(value.cBattleReportBuf, reader);
			if (bytes != null)
			{
				value.cBattleReportBuf = bytes;
			}
			if ((object)value == null) { NGAckTrialsFight created = new NGAckTrialsFight(); ProtoReader.NoteObject(created, reader); value = created; }
			return value;
		}
		/// <summary>
		/// Writes nine scalars in a fixed mixed-width sequence (64-bit unUserID; 16-bit nLevel and
		/// nZone; 32-bit unZoneRank; 8-bit nVipLevel; 32-bit unBattlePower, unPicID, umMount and
		/// unCampTitle), then szName, then CampHeroTIDList as a counted list.
		/// </summary>
		static void WriteNGAckTrialsItemDetail(NGAckTrialsItemDetail value, ProtoWriter writer)
		{
			// Exact-type guard: a subclass of NGAckTrialsItemDetail is rejected through
			// ThrowUnexpectedSubtype rather than written with only the base fields.
			if (value.GetType() != typeof(NGAckTrialsItemDetail)) TypeModel.ThrowUnexpectedSubtype(typeof(NGAckTrialsItemDetail), value.GetType());
			ProtoWriter.WriteUInt64(value.unUserID, writer);
			ProtoWriter.WriteUInt16(value.nLevel, writer);
			ProtoWriter.WriteUInt16(value.nZone, writer);
			ProtoWriter.WriteUInt32(value.unZoneRank, writer);
			ProtoWriter.WriteByte(value.nVipLevel, writer);
			ProtoWriter.WriteUInt32(value.unBattlePower, writer);
			ProtoWriter.WriteUInt32(value.unPicID, writer);
			ProtoWriter.WriteUInt32(value.umMount, writer);
			ProtoWriter.WriteUInt32(value.unCampTitle, writer);
			// szName goes through ProtoWriter.WriteString after all nine scalars and before the
			// hero list, so a reader has to consume the string before it can reach the list count.
			string name = value.szName;
			if (name != null)
			{
				ProtoWriter.WriteString(name, writer);
			}
			List<TTrialsAttr> campHeroes = value.CampHeroTIDList;
			if (campHeroes != null)
			{
				List<TTrialsAttr> list = campHeroes;
				int count = list.Count;
				// The hero list count precedes the entries; for example three heroes produce a
				// count of 3 followed by three WriteTTrialsAttr outputs.
				ProtoWriter.WriteUInt16((ushort)count, writer);
				foreach (TTrialsAttr item in list)
				{
					// Each TTrialsAttr entry is serialized by WriteTTrialsAttr in list order, so
					// its layout must match the matching reader helper.
					WriteTTrialsAttr(item, writer);
				}
			}
		}
	}
}
