/*
 * Serializes and deserializes a set of acknowledgement messages for the partial ProtocolSerializer
 * as fixed-order sequences of fields. Each Write method checks the exact runtime type and then
 * emits scalars, counted lists and byte blocks in a fixed order. Each Read method creates a
 * message when null is passed, reads the same fields in the same order and returns the message.
 * Nested element types go through other ProtocolSerializer Read/Write helpers, with one call per
 * element. These methods write no field tags, so the writer and reader must agree exactly on field
 * order and widths. A list travels as a 16-bit element count followed by that many elements.
 */
using System.Collections.Generic;
using OneBuf;
using OneBuf.Meta;

namespace SanGuo.Protocol
{
	public sealed partial class ProtocolSerializer : TypeModel
	{
		/// <summary>
		/// Reads a one-byte type, a 32-bit costsum and a counted list of NGTCostSumData elements,
		/// in that order, filling the supplied message or a fresh one when null is passed.
		/// </summary>
		private static NGAckGetCostSum ReadNGAckGetCostSum(NGAckGetCostSum message, ProtoReader reader)
		{
			// A null message is replaced by a new instance, which is handed to
			// ProtoReader.NoteObject before any bytes are consumed. A message supplied by the
			// caller is filled in place.
			if (message == null)
			{
				NGAckGetCostSum nGAckGetCostSum = new NGAckGetCostSum();
				ProtoReader.NoteObject(nGAckGetCostSum, reader);
				message = nGAckGetCostSum;
			}
			if (message == null)
			{
				NGAckGetCostSum nGAckGetCostSum = new NGAckGetCostSum();
				ProtoReader.NoteObject(nGAckGetCostSum, reader);
				message = nGAckGetCostSum;
			}
			// The width of each read must match the write on the sending side: reading two bytes
			// here instead of one would shift costsum and every later field.
			byte type = reader.ReadByte();
			message.type = type;
			if (message == null)
			{
				NGAckGetCostSum nGAckGetCostSum = new NGAckGetCostSum();
				ProtoReader.NoteObject(nGAckGetCostSum, reader);
				message = nGAckGetCostSum;
			}
			uint value = reader.ReadUInt32();
			message.costsum = value;
			if (message == null)
			{
				NGAckGetCostSum nGAckGetCostSum = new NGAckGetCostSum();
				ProtoReader.NoteObject(nGAckGetCostSum, reader);
				message = nGAckGetCostSum;
			}
			// Elements are appended to the existing list rather than replacing it, so a reused
			// message keeps its earlier entries ahead of the new ones.
			List<NGTCostSumData> items = message.costSumInfo;
			if (items == null)
			{
				items = new List<NGTCostSumData>();
			}
			// The 16-bit count drives a countdown. A count of 3 runs the body with remaining at 3,
			// 2 and 1 and stops at 0, so it reads three elements. A count of 0 reads none.
			for (ushort remaining = reader.ReadUInt16(); remaining != 0; remaining = (ushort)(remaining - 1))
			{
				// Null is passed for each element, so every entry is a fresh object built by one
				// nested ReadNGTCostSumData call.
				items.Add(ProtocolSerializer.ReadNGTCostSumData(null, reader));
			}
			if (message == null)
			{
				NGAckGetCostSum nGAckGetCostSum = new NGAckGetCostSum();
				ProtoReader.NoteObject(nGAckGetCostSum, reader);
				message = nGAckGetCostSum;
			}
			return message;
		}

		/// <summary>
		/// Writes type as one byte, logindays as 16 bits, and then the dailyData count followed by
		/// each DailyData element. This is the order ReadNGAckGetDailyLogin consumes them in.
		/// </summary>
		private static void WriteNGAckGetDailyLogin(NGAckGetDailyLogin message, ProtoWriter writer)
		{
			// This is an exact type comparison. An instance of any class derived from
			// NGAckGetDailyLogin goes to TypeModel.ThrowUnexpectedSubtype, because only this
			// type's fields would be written for it.
			if (message.GetType() != typeof(NGAckGetDailyLogin))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetDailyLogin), message.GetType());
			}
			ProtoWriter.WriteByte(message.type, writer);
			ProtoWriter.WriteUInt16(message.logindays, writer);
			List<DailyData> list = message.dailyData;
			if (list == null)
			{
				return;
			}
			List<DailyData> items = list;
			// The count is written before the elements so the reader knows how many nested records
			// follow. Its value equals the number of WriteDailyData calls made below.
			int count = items.Count;
			ProtoWriter.WriteUInt16((ushort)count, writer);
			using (List<DailyData>.Enumerator enumerator = items.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					// Each element is written by the nested WriteDailyData helper in list order,
					// and ReadDailyData reads them back in that order.
					ProtocolSerializer.WriteDailyData(enumerator.Current, writer);
				}
			}
		}

		/// <summary>
		/// Mirrors WriteNGAckGetDailyLogin: reads a byte type, a 16-bit logindays and then a
		/// counted DailyData list, in the order they were written.
		/// </summary>
		private static NGAckGetDailyLogin ReadNGAckGetDailyLogin(NGAckGetDailyLogin message, ProtoReader reader)
		{
			if (message == null)
			{
				NGAckGetDailyLogin nGAckGetDailyLogin = new NGAckGetDailyLogin();
				ProtoReader.NoteObject(nGAckGetDailyLogin, reader);
				message = nGAckGetDailyLogin;
			}
			if (message == null)
			{
				NGAckGetDailyLogin nGAckGetDailyLogin = new NGAckGetDailyLogin();
				ProtoReader.NoteObject(nGAckGetDailyLogin, reader);
				message = nGAckGetDailyLogin;
			}
			byte type = reader.ReadByte();
			message.type = type;
			if (message == null)
			{
				NGAckGetDailyLogin nGAckGetDailyLogin = new NGAckGetDailyLogin();
				ProtoReader.NoteObject(nGAckGetDailyLogin, reader);
				message = nGAckGetDailyLogin;
			}
			// logindays is 16 bits wide on the wire, unlike the 32-bit scalars in the other
			// messages here, so the read width must stay ReadUInt16.
			ushort value = reader.ReadUInt16();
			message.logindays = value;
			if (message == null)
			{
				NGAckGetDailyLogin nGAckGetDailyLogin = new NGAckGetDailyLogin();
				ProtoReader.NoteObject(nGAckGetDailyLogin, reader);
				message = nGAckGetDailyLogin;
			}
			List<DailyData> items = message.dailyData;
			if (items == null)
			{
				items = new List<DailyData>();
			}
			// The value local is reused as the loop counter only after logindays has been stored,
			// so overwriting it here leaves the field untouched.
			for (value = reader.ReadUInt16(); value != 0; value = (ushort)(value - 1))
			{
				// Each DailyData is read into a fresh object and appended. The count read just
				// above decides how many calls happen.
				items.Add(ProtocolSerializer.ReadDailyData(null, reader));
			}
			if (message == null)
			{
				NGAckGetDailyLogin nGAckGetDailyLogin = new NGAckGetDailyLogin();
				ProtoReader.NoteObject(nGAckGetDailyLogin, reader);
				message = nGAckGetDailyLogin;
			}
			return message;
		}

		/// <summary>
		/// NGAckGetDailyLoginGift has no payload: after the type check nothing is written.
		/// </summary>
		private static void WriteNGAckGetDailyLoginGift(NGAckGetDailyLoginGift message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGAckGetDailyLoginGift))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetDailyLoginGift), message.GetType());
			}
		}

		/// <summary>
		/// Consumes no bytes. It only creates an instance when null is passed, which matches the
		/// empty body produced by WriteNGAckGetDailyLoginGift.
		/// </summary>
		private static NGAckGetDailyLoginGift ReadNGAckGetDailyLoginGift(NGAckGetDailyLoginGift message, ProtoReader reader)
		{
			if (message == null)
			{
				NGAckGetDailyLoginGift nGAckGetDailyLoginGift = new NGAckGetDailyLoginGift();
				ProtoReader.NoteObject(nGAckGetDailyLoginGift, reader);
				message = nGAckGetDailyLoginGift;
			}
			if (message == null)
			{
				NGAckGetDailyLoginGift nGAckGetDailyLoginGift = new NGAckGetDailyLoginGift();
				ProtoReader.NoteObject(nGAckGetDailyLoginGift, reader);
				message = nGAckGetDailyLoginGift;
			}
			return message;
		}

		/// <summary>
		/// The whole message body is the count of STExchange records followed by each record,
		/// written through WriteSTExchange.
		/// </summary>
		private static void WriteNGAckGetExChangeRecord(NGAckGetExChangeRecord message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGAckGetExChangeRecord))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetExChangeRecord), message.GetType());
			}
			List<STExchange> list = message.items;
			if (list == null)
			{
				return;
			}
			List<STExchange> items = list;
			int count = items.Count;
			// A record count of 2, for example, writes the 16-bit value 2 and then two nested
			// STExchange encodings back to back.
			ProtoWriter.WriteUInt16((ushort)count, writer);
			using (List<STExchange>.Enumerator enumerator = items.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ProtocolSerializer.WriteSTExchange(enumerator.Current, writer);
				}
			}
		}

		/// <summary>
		/// Reads the 16-bit count and then that many STExchange records, appending them to items.
		/// No other field precedes the list.
		/// </summary>
		private static NGAckGetExChangeRecord ReadNGAckGetExChangeRecord(NGAckGetExChangeRecord message, ProtoReader reader)
		{
			if (message == null)
			{
				NGAckGetExChangeRecord nGAckGetExChangeRecord = new NGAckGetExChangeRecord();
				ProtoReader.NoteObject(nGAckGetExChangeRecord, reader);
				message = nGAckGetExChangeRecord;
			}
			if (message == null)
			{
				NGAckGetExChangeRecord nGAckGetExChangeRecord = new NGAckGetExChangeRecord();
				ProtoReader.NoteObject(nGAckGetExChangeRecord, reader);
				message = nGAckGetExChangeRecord;
			}
			List<STExchange> items = message.items;
			if (items == null)
			{
				items = new List<STExchange>();
			}
			// With a count of 2 the loop runs twice (remaining 2, then 1) and exits at 0, having
			// read exactly the two records the writer emitted.
			for (ushort remaining = reader.ReadUInt16(); remaining != 0; remaining = (ushort)(remaining - 1))
			{
				items.Add(ProtocolSerializer.ReadSTExchange(null, reader));
			}
			if (message == null)
			{
				NGAckGetExChangeRecord nGAckGetExChangeRecord = new NGAckGetExChangeRecord();
				ProtoReader.NoteObject(nGAckGetExChangeRecord, reader);
				message = nGAckGetExChangeRecord;
			}
			return message;
		}

		/// <summary>
		/// NGAckGetFundReward has no payload either; only the exact-type check runs.
		/// </summary>
		private static void WriteNGAckGetFundReward(NGAckGetFundReward message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGAckGetFundReward))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetFundReward), message.GetType());
			}
		}

		/// <summary>
		/// Reads nothing from the stream and returns the supplied or newly created instance.
		/// </summary>
		private static NGAckGetFundReward ReadNGAckGetFundReward(NGAckGetFundReward message, ProtoReader reader)
		{
			if (message == null)
			{
				NGAckGetFundReward nGAckGetFundReward = new NGAckGetFundReward();
				ProtoReader.NoteObject(nGAckGetFundReward, reader);
				message = nGAckGetFundReward;
			}
			if (message == null)
			{
				NGAckGetFundReward nGAckGetFundReward = new NGAckGetFundReward();
				ProtoReader.NoteObject(nGAckGetFundReward, reader);
				message = nGAckGetFundReward;
			}
			return message;
		}

		/// <summary>
		/// Writes dwGrade, dwStar and nskin as 32-bit values, then vecEquips as a single byte
		/// block.
		/// </summary>
		private static void WriteNGAckGetMountInfo(NGAckGetMountInfo message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGAckGetMountInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetMountInfo), message.GetType());
			}
			ProtoWriter.WriteUInt32(message.dwGrade, writer);
			ProtoWriter.WriteUInt32(message.dwStar, writer);
			ProtoWriter.WriteUInt32(message.nskin, writer);
			byte[] bytes = message.vecEquips;
			if (bytes == null)
			{
				return;
			}
			// The array goes out through ProtoWriter.WriteBytes as one block.
			// ReadNGAckGetMountInfo reads it back with ProtoReader.AppendBytes.
			ProtoWriter.WriteBytes(bytes, writer);
		}

		/// <summary>
		/// Reads the three 32-bit fields in write order and then the vecEquips byte block.
		/// </summary>
		private static NGAckGetMountInfo ReadNGAckGetMountInfo(NGAckGetMountInfo message, ProtoReader reader)
		{
			if (message == null)
			{
				NGAckGetMountInfo nGAckGetMountInfo = new NGAckGetMountInfo();
				ProtoReader.NoteObject(nGAckGetMountInfo, reader);
				message = nGAckGetMountInfo;
			}
			if (message == null)
			{
				NGAckGetMountInfo nGAckGetMountInfo = new NGAckGetMountInfo();
				ProtoReader.NoteObject(nGAckGetMountInfo, reader);
				message = nGAckGetMountInfo;
			}
			// One value local is reused for each 32-bit field. Each assignment happens before the
			// next read, so the wire order maps one to one onto dwGrade, dwStar and nskin.
			uint value = reader.ReadUInt32();
			message.dwGrade = value;
			if (message == null)
			{
				NGAckGetMountInfo nGAckGetMountInfo = new NGAckGetMountInfo();
				ProtoReader.NoteObject(nGAckGetMountInfo, reader);
				message = nGAckGetMountInfo;
			}
			value = reader.ReadUInt32();
			message.dwStar = value;
			if (message == null)
			{
				NGAckGetMountInfo nGAckGetMountInfo = new NGAckGetMountInfo();
				ProtoReader.NoteObject(nGAckGetMountInfo, reader);
				message = nGAckGetMountInfo;
			}
			value = reader.ReadUInt32();
			message.nskin = value;
			if (message == null)
			{
				NGAckGetMountInfo nGAckGetMountInfo = new NGAckGetMountInfo();
				ProtoReader.NoteObject(nGAckGetMountInfo, reader);
				message = nGAckGetMountInfo;
			}
			// AppendBytes is given the existing vecEquips array. Its result replaces the field
			// only when it is non-null, so a null result leaves the previous array in place.
			byte[] bytes = ProtoReader.AppendBytes(message.vecEquips, reader);
			if (bytes != null)
			{
				message.vecEquips = bytes;
			}
			if (message == null)
			{
				NGAckGetMountInfo nGAckGetMountInfo = new NGAckGetMountInfo();
				ProtoReader.NoteObject(nGAckGetMountInfo, reader);
				message = nGAckGetMountInfo;
			}
			return message;
		}

		/// <summary>
		/// Writes unRecruitCount as 32 bits, then a 16-bit count followed by each RecruitData
		/// record.
		/// </summary>
		private static void WriteNGAckGetRecruit(NGAckGetRecruit message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGAckGetRecruit))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetRecruit), message.GetType());
			}
			ProtoWriter.WriteUInt32(message.unRecruitCount, writer);
			List<RecruitData> list = message.recruitData;
			if (list == null)
			{
				return;
			}
			List<RecruitData> items = list;
			int count = items.Count;
			ProtoWriter.WriteUInt16((ushort)count, writer);
			using (List<RecruitData>.Enumerator enumerator = items.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ProtocolSerializer.WriteRecruitData(enumerator.Current, writer);
				}
			}
		}

		/// <summary>
		/// Mirrors WriteNGAckGetRecruit: reads the 32-bit unRecruitCount and then the counted
		/// RecruitData list.
		/// </summary>
		private static NGAckGetRecruit ReadNGAckGetRecruit(NGAckGetRecruit message, ProtoReader reader)
		{
			if (message == null)
			{
				NGAckGetRecruit nGAckGetRecruit = new NGAckGetRecruit();
				ProtoReader.NoteObject(nGAckGetRecruit, reader);
				message = nGAckGetRecruit;
			}
			if (message == null)
			{
				NGAckGetRecruit nGAckGetRecruit = new NGAckGetRecruit();
				ProtoReader.NoteObject(nGAckGetRecruit, reader);
				message = nGAckGetRecruit;
			}
			uint value = reader.ReadUInt32();
			message.unRecruitCount = value;
			if (message == null)
			{
				NGAckGetRecruit nGAckGetRecruit = new NGAckGetRecruit();
				ProtoReader.NoteObject(nGAckGetRecruit, reader);
				message = nGAckGetRecruit;
			}
			List<RecruitData> items = message.recruitData;
			if (items == null)
			{
				items = new List<RecruitData>();
			}
			// The loop exits when remaining reaches 0, so the decrement never wraps. A count of
			// 65535 reads 65535 records, and a count of 1 reads one.
			for (ushort remaining = reader.ReadUInt16(); remaining != 0; remaining = (ushort)(remaining - 1))
			{
				items.Add(ProtocolSerializer.ReadRecruitData(null, reader));
			}
			if (message == null)
			{
				NGAckGetRecruit nGAckGetRecruit = new NGAckGetRecruit();
				ProtoReader.NoteObject(nGAckGetRecruit, reader);
				message = nGAckGetRecruit;
			}
			return message;
		}

		/// <summary>
		/// Writes giftType as a byte and skillPoint as 32 bits, then two counted lists:
		/// NGTRoleSkill records and single-byte eqSkills entries.
		/// </summary>
		private static void WriteNGAckGetRoleSkill(NGAckGetRoleSkill message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGAckGetRoleSkill))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetRoleSkill), message.GetType());
			}
			ProtoWriter.WriteByte(message.giftType, writer);
			ProtoWriter.WriteUInt32(message.skillPoint, writer);
			List<NGTRoleSkill> skillList = message.skills;
			if (skillList != null)
			{
				List<NGTRoleSkill> skills = skillList;
				int skillCount = skills.Count;
				// This count covers only the skills list. A separate count for eqSkills is written
				// after the last NGTRoleSkill record.
				ProtoWriter.WriteUInt16((ushort)skillCount, writer);
				using (List<NGTRoleSkill>.Enumerator skillEnumerator = skills.GetEnumerator())
				{
					while (skillEnumerator.MoveNext())
					{
						ProtocolSerializer.WriteNGTRoleSkill(skillEnumerator.Current, writer);
					}
				}
			}
			List<byte> eqSkillList = message.eqSkills;
			if (eqSkillList == null)
			{
				return;
			}
			List<byte> eqSkills = eqSkillList;
			int eqSkillCount = eqSkills.Count;
			ProtoWriter.WriteUInt16((ushort)eqSkillCount, writer);
			// Each eqSkills entry is written as a bare byte rather than a nested record, so the
			// reader must call ReadByte once per entry.
			using (List<byte>.Enumerator eqSkillEnumerator = eqSkills.GetEnumerator())
			{
				while (eqSkillEnumerator.MoveNext())
				{
					byte eqSkill = eqSkillEnumerator.Current;
					ProtoWriter.WriteByte(eqSkill, writer);
				}
			}
		}

		/// <summary>
		/// Reads giftType, skillPoint, the NGTRoleSkill list and then the byte list, in the order
		/// WriteNGAckGetRoleSkill produced them.
		/// </summary>
		private static NGAckGetRoleSkill ReadNGAckGetRoleSkill(NGAckGetRoleSkill message, ProtoReader reader)
		{
			if (message == null)
			{
				NGAckGetRoleSkill nGAckGetRoleSkill = new NGAckGetRoleSkill();
				ProtoReader.NoteObject(nGAckGetRoleSkill, reader);
				message = nGAckGetRoleSkill;
			}
			if (message == null)
			{
				NGAckGetRoleSkill nGAckGetRoleSkill = new NGAckGetRoleSkill();
				ProtoReader.NoteObject(nGAckGetRoleSkill, reader);
				message = nGAckGetRoleSkill;
			}
			byte giftType = reader.ReadByte();
			message.giftType = giftType;
			if (message == null)
			{
				NGAckGetRoleSkill nGAckGetRoleSkill = new NGAckGetRoleSkill();
				ProtoReader.NoteObject(nGAckGetRoleSkill, reader);
				message = nGAckGetRoleSkill;
			}
			uint value = reader.ReadUInt32();
			message.skillPoint = value;
			if (message == null)
			{
				NGAckGetRoleSkill nGAckGetRoleSkill = new NGAckGetRoleSkill();
				ProtoReader.NoteObject(nGAckGetRoleSkill, reader);
				message = nGAckGetRoleSkill;
			}
			List<NGTRoleSkill> skills = message.skills;
			if (skills == null)
			{
				skills = new List<NGTRoleSkill>();
			}
			// The skills list is consumed completely before the second count is read. Both counts
			// are identified only by position, so swapping these loops would misread both lists.
			for (ushort remaining = reader.ReadUInt16(); remaining != 0; remaining = (ushort)(remaining - 1))
			{
				skills.Add(ProtocolSerializer.ReadNGTRoleSkill(null, reader));
			}
			if (message == null)
			{
				NGAckGetRoleSkill nGAckGetRoleSkill = new NGAckGetRoleSkill();
				ProtoReader.NoteObject(nGAckGetRoleSkill, reader);
				message = nGAckGetRoleSkill;
			}
			List<byte> eqSkills = message.eqSkills;
			if (eqSkills == null)
			{
				eqSkills = new List<byte>();
			}
			// Example: counts of 2 and then 3 on the wire read two NGTRoleSkill records followed
			// by three raw bytes for eqSkills.
			for (ushort remaining = reader.ReadUInt16(); remaining != 0; remaining = (ushort)(remaining - 1))
			{
				eqSkills.Add(reader.ReadByte());
			}
			if (message == null)
			{
				NGAckGetRoleSkill nGAckGetRoleSkill = new NGAckGetRoleSkill();
				ProtoReader.NoteObject(nGAckGetRoleSkill, reader);
				message = nGAckGetRoleSkill;
			}
			return message;
		}

		/// <summary>
		/// Writes left_time and today as 32-bit values, then the TaskList and haveBuyDay lists,
		/// each as a 16-bit count followed by its records.
		/// </summary>
		private static void WriteNGAckGetSevenTaskList(NGAckGetSevenTaskList message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGAckGetSevenTaskList))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetSevenTaskList), message.GetType());
			}
			ProtoWriter.WriteUInt32(message.left_time, writer);
			ProtoWriter.WriteUInt32(message.today, writer);
			List<NGTTaskItem> taskList = message.TaskList;
			if (taskList != null)
			{
				List<NGTTaskItem> tasks = taskList;
				int taskCount = tasks.Count;
				// The TaskList count precedes its NGTTaskItem records. The haveBuyDay count comes
				// after the last of them.
				ProtoWriter.WriteUInt16((ushort)taskCount, writer);
				using (List<NGTTaskItem>.Enumerator taskEnumerator = tasks.GetEnumerator())
				{
					while (taskEnumerator.MoveNext())
					{
						ProtocolSerializer.WriteNGTTaskItem(taskEnumerator.Current, writer);
					}
				}
			}
			List<NGTBuyDay> buyDayList = message.haveBuyDay;
			if (buyDayList == null)
			{
				return;
			}
			List<NGTBuyDay> buyDays = buyDayList;
			int buyDayCount = buyDays.Count;
			ProtoWriter.WriteUInt16((ushort)buyDayCount, writer);
			using (List<NGTBuyDay>.Enumerator buyDayEnumerator = buyDays.GetEnumerator())
			{
				while (buyDayEnumerator.MoveNext())
				{
					ProtocolSerializer.WriteNGTBuyDay(buyDayEnumerator.Current, writer);
				}
			}
		}

		/// <summary>
		/// Reads left_time and today, then the NGTTaskItem list and the NGTBuyDay list, in writer
		/// order.
		/// </summary>
		private static NGAckGetSevenTaskList ReadNGAckGetSevenTaskList(NGAckGetSevenTaskList message, ProtoReader reader)
		{
			if (message == null)
			{
				NGAckGetSevenTaskList nGAckGetSevenTaskList = new NGAckGetSevenTaskList();
				ProtoReader.NoteObject(nGAckGetSevenTaskList, reader);
				message = nGAckGetSevenTaskList;
			}
			if (message == null)
			{
				NGAckGetSevenTaskList nGAckGetSevenTaskList = new NGAckGetSevenTaskList();
				ProtoReader.NoteObject(nGAckGetSevenTaskList, reader);
				message = nGAckGetSevenTaskList;
			}
			uint value = reader.ReadUInt32();
			message.left_time = value;
			if (message == null)
			{
				NGAckGetSevenTaskList nGAckGetSevenTaskList = new NGAckGetSevenTaskList();
				ProtoReader.NoteObject(nGAckGetSevenTaskList, reader);
				message = nGAckGetSevenTaskList;
			}
			// The value local is overwritten only after left_time has been assigned, so each field
			// gets its own wire value.
			value = reader.ReadUInt32();
			message.today = value;
			if (message == null)
			{
				NGAckGetSevenTaskList nGAckGetSevenTaskList = new NGAckGetSevenTaskList();
				ProtoReader.NoteObject(nGAckGetSevenTaskList, reader);
				message = nGAckGetSevenTaskList;
			}
			List<NGTTaskItem> tasks = message.TaskList;
			if (tasks == null)
			{
				tasks = new List<NGTTaskItem>();
			}
			// The first 16-bit count belongs to TaskList. The NGTTaskItem records must all be read
			// before the haveBuyDay count, which follows them.
			for (ushort remaining = reader.ReadUInt16(); remaining != 0; remaining = (ushort)(remaining - 1))
			{
				tasks.Add(ProtocolSerializer.ReadNGTTaskItem(null, reader));
			}
			if (message == null)
			{
				NGAckGetSevenTaskList nGAckGetSevenTaskList = new NGAckGetSevenTaskList();
				ProtoReader.NoteObject(nGAckGetSevenTaskList, reader);
				message = nGAckGetSevenTaskList;
			}
			List<NGTBuyDay> buyDays = message.haveBuyDay;
			if (buyDays == null)
			{
				buyDays = new List<NGTBuyDay>();
			}
			// The second count governs the NGTBuyDay records. With counts of 7 and 0, seven task
			// items are read and no buy-day records.
			for (ushort remaining = reader.ReadUInt16(); remaining != 0; remaining = (ushort)(remaining - 1))
			{
				buyDays.Add(ProtocolSerializer.ReadNGTBuyDay(null, reader));
			}
			if (message == null)
			{
				NGAckGetSevenTaskList nGAckGetSevenTaskList = new NGAckGetSevenTaskList();
				ProtoReader.NoteObject(nGAckGetSevenTaskList, reader);
				message = nGAckGetSevenTaskList;
			}
			return message;
		}

		/// <summary>
		/// Writes unCurLayer and unRemainSweetCount as 32-bit values, followed by three counted
		/// lists in the fixed order vecMonster, vecGift, vecHeros.
		/// </summary>
		private static void WriteNGAckGetStarBaseInfo(NGAckGetStarBaseInfo message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGAckGetStarBaseInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetStarBaseInfo), message.GetType());
			}
			ProtoWriter.WriteUInt32(message.unCurLayer, writer);
			ProtoWriter.WriteUInt32(message.unRemainSweetCount, writer);
			List<TCurMonsterList> monsterList = message.vecMonster;
			if (monsterList != null)
			{
				List<TCurMonsterList> monsters = monsterList;
				int monsterCount = monsters.Count;
				// Each of the three lists carries its own 16-bit count right before its records.
				// The reader relies on these counts to find where the next list starts.
				ProtoWriter.WriteUInt16((ushort)monsterCount, writer);
				using (List<TCurMonsterList>.Enumerator monsterEnumerator = monsters.GetEnumerator())
				{
					while (monsterEnumerator.MoveNext())
					{
						ProtocolSerializer.WriteTCurMonsterList(monsterEnumerator.Current, writer);
					}
				}
			}
			List<TGiftList> giftList = message.vecGift;
			if (giftList != null)
			{
				List<TGiftList> gifts = giftList;
				int giftCount = gifts.Count;
				ProtoWriter.WriteUInt16((ushort)giftCount, writer);
				using (List<TGiftList>.Enumerator giftEnumerator = gifts.GetEnumerator())
				{
					while (giftEnumerator.MoveNext())
					{
						ProtocolSerializer.WriteTGiftList(giftEnumerator.Current, writer);
					}
				}
			}
			List<TGetStarHeroList> heroList = message.vecHeros;
			if (heroList == null)
			{
				return;
			}
			List<TGetStarHeroList> heroes = heroList;
			int heroCount = heroes.Count;
			ProtoWriter.WriteUInt16((ushort)heroCount, writer);
			using (List<TGetStarHeroList>.Enumerator heroEnumerator = heroes.GetEnumerator())
			{
				while (heroEnumerator.MoveNext())
				{
					ProtocolSerializer.WriteTGetStarHeroList(heroEnumerator.Current, writer);
				}
			}
		}

		/// <summary>
		/// Reads the two 32-bit fields and then the three counted lists in the same order the
		/// writer used.
		/// </summary>
		private static NGAckGetStarBaseInfo ReadNGAckGetStarBaseInfo(NGAckGetStarBaseInfo message, ProtoReader reader)
		{
			if (message == null)
			{
				NGAckGetStarBaseInfo nGAckGetStarBaseInfo = new NGAckGetStarBaseInfo();
				ProtoReader.NoteObject(nGAckGetStarBaseInfo, reader);
				message = nGAckGetStarBaseInfo;
			}
			if (message == null)
			{
				NGAckGetStarBaseInfo nGAckGetStarBaseInfo = new NGAckGetStarBaseInfo();
				ProtoReader.NoteObject(nGAckGetStarBaseInfo, reader);
				message = nGAckGetStarBaseInfo;
			}
			uint value = reader.ReadUInt32();
			message.unCurLayer = value;
			if (message == null)
			{
				NGAckGetStarBaseInfo nGAckGetStarBaseInfo = new NGAckGetStarBaseInfo();
				ProtoReader.NoteObject(nGAckGetStarBaseInfo, reader);
				message = nGAckGetStarBaseInfo;
			}
			value = reader.ReadUInt32();
			message.unRemainSweetCount = value;
			if (message == null)
			{
				NGAckGetStarBaseInfo nGAckGetStarBaseInfo = new NGAckGetStarBaseInfo();
				ProtoReader.NoteObject(nGAckGetStarBaseInfo, reader);
				message = nGAckGetStarBaseInfo;
			}
			List<TCurMonsterList> monsters = message.vecMonster;
			if (monsters == null)
			{
				monsters = new List<TCurMonsterList>();
			}
			// The first list is TCurMonsterList. Its count and records must be fully consumed
			// before the gift count can be read.
			for (ushort remaining = reader.ReadUInt16(); remaining != 0; remaining = (ushort)(remaining - 1))
			{
				monsters.Add(ProtocolSerializer.ReadTCurMonsterList(null, reader));
			}
			if (message == null)
			{
				NGAckGetStarBaseInfo nGAckGetStarBaseInfo = new NGAckGetStarBaseInfo();
				ProtoReader.NoteObject(nGAckGetStarBaseInfo, reader);
				message = nGAckGetStarBaseInfo;
			}
			List<TGiftList> gifts = message.vecGift;
			if (gifts == null)
			{
				gifts = new List<TGiftList>();
			}
			// The second count belongs to the TGiftList records.
			for (ushort remaining = reader.ReadUInt16(); remaining != 0; remaining = (ushort)(remaining - 1))
			{
				gifts.Add(ProtocolSerializer.ReadTGiftList(null, reader));
			}
			if (message == null)
			{
				NGAckGetStarBaseInfo nGAckGetStarBaseInfo = new NGAckGetStarBaseInfo();
				ProtoReader.NoteObject(nGAckGetStarBaseInfo, reader);
				message = nGAckGetStarBaseInfo;
			}
			List<TGetStarHeroList> heroes = message.vecHeros;
			if (heroes == null)
			{
				heroes = new List<TGetStarHeroList>();
			}
			// The third count belongs to the TGetStarHeroList records. Counts of 2, 1 and 4 read
			// two monsters, one gift and four heroes, in that order.
			for (ushort remaining = reader.ReadUInt16(); remaining != 0; remaining = (ushort)(remaining - 1))
			{
				heroes.Add(ProtocolSerializer.ReadTGetStarHeroList(null, reader));
			}
			if (message == null)
			{
				NGAckGetStarBaseInfo nGAckGetStarBaseInfo = new NGAckGetStarBaseInfo();
				ProtoReader.NoteObject(nGAckGetStarBaseInfo, reader);
				message = nGAckGetStarBaseInfo;
			}
			return message;
		}

		/// <summary>
		/// Writes four 32-bit fields (unLayer, unMonsterID, unType, uid) and then buf as a byte
		/// block.
		/// </summary>
		private static void WriteNGAckGetStarBattleReport(NGAckGetStarBattleReport message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGAckGetStarBattleReport))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetStarBattleReport), message.GetType());
			}
			ProtoWriter.WriteUInt32(message.unLayer, writer);
			ProtoWriter.WriteUInt32(message.unMonsterID, writer);
			ProtoWriter.WriteUInt32(message.unType, writer);
			ProtoWriter.WriteUInt32(message.uid, writer);
			byte[] bytes = message.buf;
			if (bytes == null)
			{
				return;
			}
			ProtoWriter.WriteBytes(bytes, writer);
		}

		/// <summary>
		/// Reads the four 32-bit fields in write order and then the buf byte block.
		/// </summary>
		private static NGAckGetStarBattleReport ReadNGAckGetStarBattleReport(NGAckGetStarBattleReport message, ProtoReader reader)
		{
			if (message == null)
			{
				NGAckGetStarBattleReport nGAckGetStarBattleReport = new NGAckGetStarBattleReport();
				ProtoReader.NoteObject(nGAckGetStarBattleReport, reader);
				message = nGAckGetStarBattleReport;
			}
			if (message == null)
			{
				NGAckGetStarBattleReport nGAckGetStarBattleReport = new NGAckGetStarBattleReport();
				ProtoReader.NoteObject(nGAckGetStarBattleReport, reader);
				message = nGAckGetStarBattleReport;
			}
			uint value = reader.ReadUInt32();
			message.unLayer = value;
			if (message == null)
			{
				NGAckGetStarBattleReport nGAckGetStarBattleReport = new NGAckGetStarBattleReport();
				ProtoReader.NoteObject(nGAckGetStarBattleReport, reader);
				message = nGAckGetStarBattleReport;
			}
			value = reader.ReadUInt32();
			message.unMonsterID = value;
			if (message == null)
			{
				NGAckGetStarBattleReport nGAckGetStarBattleReport = new NGAckGetStarBattleReport();
				ProtoReader.NoteObject(nGAckGetStarBattleReport, reader);
				message = nGAckGetStarBattleReport;
			}
			// unType and uid follow unLayer and unMonsterID on the wire. Each one is read into the
			// shared value local and stored before the next read.
			value = reader.ReadUInt32();
			message.unType = value;
			if (message == null)
			{
				NGAckGetStarBattleReport nGAckGetStarBattleReport = new NGAckGetStarBattleReport();
				ProtoReader.NoteObject(nGAckGetStarBattleReport, reader);
				message = nGAckGetStarBattleReport;
			}
			value = reader.ReadUInt32();
			message.uid = value;
			if (message == null)
			{
				NGAckGetStarBattleReport nGAckGetStarBattleReport = new NGAckGetStarBattleReport();
				ProtoReader.NoteObject(nGAckGetStarBattleReport, reader);
				message = nGAckGetStarBattleReport;
			}
			// As with vecEquips, the existing buf is passed to AppendBytes, and the field is
			// reassigned only when a non-null array is returned.
			byte[] bytes = ProtoReader.AppendBytes(message.buf, reader);
			if (bytes != null)
			{
				message.buf = bytes;
			}
			if (message == null)
			{
				NGAckGetStarBattleReport nGAckGetStarBattleReport = new NGAckGetStarBattleReport();
				ProtoReader.NoteObject(nGAckGetStarBattleReport, reader);
				message = nGAckGetStarBattleReport;
			}
			return message;
		}

		/// <summary>
		/// The body is just two 32-bit fields: unLayer, then unMonsterID.
		/// </summary>
		private static void WriteNGAckGetStarCommitFight(NGAckGetStarCommitFight message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGAckGetStarCommitFight))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetStarCommitFight), message.GetType());
			}
			ProtoWriter.WriteUInt32(message.unLayer, writer);
			ProtoWriter.WriteUInt32(message.unMonsterID, writer);
		}

		/// <summary>
		/// Reads unLayer and unMonsterID back in the order they were written. No list or byte block
		/// follows.
		/// </summary>
		private static NGAckGetStarCommitFight ReadNGAckGetStarCommitFight(NGAckGetStarCommitFight message, ProtoReader reader)
		{
			if (message == null)
			{
				NGAckGetStarCommitFight nGAckGetStarCommitFight = new NGAckGetStarCommitFight();
				ProtoReader.NoteObject(nGAckGetStarCommitFight, reader);
				message = nGAckGetStarCommitFight;
			}
			if (message == null)
			{
				NGAckGetStarCommitFight nGAckGetStarCommitFight = new NGAckGetStarCommitFight();
				ProtoReader.NoteObject(nGAckGetStarCommitFight, reader);
				message = nGAckGetStarCommitFight;
			}
			uint value = reader.ReadUInt32();
			message.unLayer = value;
			if (message == null)
			{
				NGAckGetStarCommitFight nGAckGetStarCommitFight = new NGAckGetStarCommitFight();
				ProtoReader.NoteObject(nGAckGetStarCommitFight, reader);
				message = nGAckGetStarCommitFight;
			}
			value = reader.ReadUInt32();
			message.unMonsterID = value;
			if (message == null)
			{
				NGAckGetStarCommitFight nGAckGetStarCommitFight = new NGAckGetStarCommitFight();
				ProtoReader.NoteObject(nGAckGetStarCommitFight, reader);
				message = nGAckGetStarCommitFight;
			}
			return message;
		}

		/// <summary>
		/// Writes unLayer and unMonsterID, then the fightbuf byte block.
		/// </summary>
		private static void WriteNGAckGetStarFight(NGAckGetStarFight message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGAckGetStarFight))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetStarFight), message.GetType());
			}
			ProtoWriter.WriteUInt32(message.unLayer, writer);
			ProtoWriter.WriteUInt32(message.unMonsterID, writer);
			byte[] bytes = message.fightbuf;
			if (bytes == null)
			{
				return;
			}
			ProtoWriter.WriteBytes(bytes, writer);
		}

		/// <summary>
		/// Reads the two 32-bit fields and then the fightbuf block through AppendBytes.
		/// </summary>
		private static NGAckGetStarFight ReadNGAckGetStarFight(NGAckGetStarFight message, ProtoReader reader)
		{
			if (message == null)
			{
				NGAckGetStarFight nGAckGetStarFight = new NGAckGetStarFight();
				ProtoReader.NoteObject(nGAckGetStarFight, reader);
				message = nGAckGetStarFight;
			}
			if (message == null)
			{
				NGAckGetStarFight nGAckGetStarFight = new NGAckGetStarFight();
				ProtoReader.NoteObject(nGAckGetStarFight, reader);
				message = nGAckGetStarFight;
			}
			uint value = reader.ReadUInt32();
			message.unLayer = value;
			if (message == null)
			{
				NGAckGetStarFight nGAckGetStarFight = new NGAckGetStarFight();
				ProtoReader.NoteObject(nGAckGetStarFight, reader);
				message = nGAckGetStarFight;
			}
			value = reader.ReadUInt32();
			message.unMonsterID = value;
			if (message == null)
			{
				NGAckGetStarFight nGAckGetStarFight = new NGAckGetStarFight();
				ProtoReader.NoteObject(nGAckGetStarFight, reader);
				message = nGAckGetStarFight;
			}
			// The current fightbuf is passed in, and the field is replaced only by a non-null
			// result.
			byte[] bytes = ProtoReader.AppendBytes(message.fightbuf, reader);
			if (bytes != null)
			{
				message.fightbuf = bytes;
			}
			if (message == null)
			{
				NGAckGetStarFight nGAckGetStarFight = new NGAckGetStarFight();
				ProtoReader.NoteObject(nGAckGetStarFight, reader);
				message = nGAckGetStarFight;
			}
			return message;
		}

		/// <summary>
		/// Writes unLayer as 32 bits, then the count and each TFightLog record of vecFihtLogList.
		/// </summary>
		private static void WriteNGAckGetStarFightLog(NGAckGetStarFightLog message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGAckGetStarFightLog))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetStarFightLog), message.GetType());
			}
			ProtoWriter.WriteUInt32(message.unLayer, writer);
			List<TFightLog> list = message.vecFihtLogList;
			if (list == null)
			{
				return;
			}
			List<TFightLog> items = list;
			int count = items.Count;
			// The count gives the number of nested WriteTFightLog records that follow. A list of
			// four logs writes the value 4 and then four records.
			ProtoWriter.WriteUInt16((ushort)count, writer);
			using (List<TFightLog>.Enumerator enumerator = items.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ProtocolSerializer.WriteTFightLog(enumerator.Current, writer);
				}
			}
		}
	}
}
