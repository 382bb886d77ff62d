/*
 * Converts a set of client request messages to and from a positional byte layout, mostly as
 * Write/Read pairs of static methods on the partial ProtocolSerializer. Each Write method first
 * checks that the runtime type matches exactly, then emits the fields one after another through
 * ProtoWriter with no field tags, so the order of the calls is the only thing tying bytes to
 * fields. Each Read method takes an optional existing instance, creates one and passes it to
 * NoteObject when given null, then reads the same fields in the same order from ProtoReader. Lists
 * are carried as a 16-bit count followed by that many elements, and nested NGTRoleSkill records go
 * through the WriteNGTRoleSkill/ReadNGTRoleSkill pair.
 */
using System.Collections.Generic;
using OneBuf;
using OneBuf.Meta;


namespace SanGuo.Protocol {
    public sealed partial class ProtocolSerializer : TypeModel
    {
		/// <summary>
		/// Reads an enemy id, a buffer length and a byte buffer, in that order, into the given
		/// message or a new one, and returns that message so the caller gets the new instance when
		/// it passed null.
		/// </summary>
		private static NGReqTrialsBattleSubmit ReadNGReqTrialsBattleSubmit(NGReqTrialsBattleSubmit message, ProtoReader reader)
		{
			// A null message means the caller wants a new object, so one is created and handed to
			// NoteObject before any bytes are consumed, and the reader knows about it before its
			// fields are filled.
			if ((object)message == null)
			{
				NGReqTrialsBattleSubmit created = new NGReqTrialsBattleSubmit();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqTrialsBattleSubmit created = new NGReqTrialsBattleSubmit();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			// The order here (enemy id, then buffer length, then buffer bytes) has to match the
			// writer's order exactly; moving any read would shift every later field onto the wrong
			// bytes.
			ulong enemyUserId = reader.ReadUInt64();
			message.unEnemyUserID = enemyUserId;
			if ((object)message == null)
			{
				NGReqTrialsBattleSubmit created = new NGReqTrialsBattleSubmit();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			// buffLen is stored as it was read. It is not passed to AppendBytes below, so
			// AppendBytes decides for itself how many bytes it consumes.
			ushort buffLen = reader.ReadUInt16();
			message.buffLen = buffLen;
			if ((object)message == null)
			{
				NGReqTrialsBattleSubmit created = new NGReqTrialsBattleSubmit();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			// The current buff is passed in so AppendBytes can extend it; when the call returns
			// null, the existing array stays on the message and is not cleared.
			byte[] bytes = ProtoReader.AppendBytes(message.buff, reader);
			if (bytes != null)
			{
				message.buff = bytes;
			}
			if ((object)message == null)
			{
				NGReqTrialsBattleSubmit created = new NGReqTrialsBattleSubmit();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// Writes the single enemy id as the whole body. Because the check compares exact types, an
		/// instance of a derived class goes to ThrowUnexpectedSubtype and is not written with only
		/// this class's layout.
		/// </summary>
		private static void WriteNGReqTrialsFight(NGReqTrialsFight message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGReqTrialsFight))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqTrialsFight), message.GetType());
			}
			ProtoWriter.WriteUInt64(message.unEnemyUserID, writer);
		}
		/// <summary>
		/// Reads back what WriteNGReqTrialsFight produced: one unsigned 64-bit value into
		/// unEnemyUserID on the given or newly created message, with no other state touched.
		/// </summary>
		private static NGReqTrialsFight ReadNGReqTrialsFight(NGReqTrialsFight message, ProtoReader reader)
		{
			if ((object)message == null)
			{
				NGReqTrialsFight created = new NGReqTrialsFight();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqTrialsFight created = new NGReqTrialsFight();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			ulong value = reader.ReadUInt64();
			message.unEnemyUserID = value;
			if ((object)message == null)
			{
				NGReqTrialsFight created = new NGReqTrialsFight();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// Has the same byte layout as NGReqTrialsFight, one unsigned 64-bit enemy id and nothing
		/// else, so the bytes of the two messages look the same.
		/// </summary>
		private static void WriteNGReqTrialsItemDetail(NGReqTrialsItemDetail message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGReqTrialsItemDetail))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqTrialsItemDetail), message.GetType());
			}
			ProtoWriter.WriteUInt64(message.unEnemyUserID, writer);
		}
		/// <summary>
		/// Reads the one 64-bit enemy id that WriteNGReqTrialsItemDetail writes, into the given
		/// message or into a new instance when message is null.
		/// </summary>
		private static NGReqTrialsItemDetail ReadNGReqTrialsItemDetail(NGReqTrialsItemDetail message, ProtoReader reader)
		{
			if ((object)message == null)
			{
				NGReqTrialsItemDetail created = new NGReqTrialsItemDetail();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqTrialsItemDetail created = new NGReqTrialsItemDetail();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			ulong value = reader.ReadUInt64();
			message.unEnemyUserID = value;
			if ((object)message == null)
			{
				NGReqTrialsItemDetail created = new NGReqTrialsItemDetail();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// The message has no fields, so after the exact-type check nothing is written and the
		/// encoded body is empty.
		/// </summary>
		private static void WriteNGReqTrialsRest(NGReqTrialsRest message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGReqTrialsRest))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqTrialsRest), message.GetType());
			}
		}
		/// <summary>
		/// Reads no bytes at all. It only supplies the instance, creating and noting one when
		/// message is null, so it stays in step with the empty body that WriteNGReqTrialsRest
		/// produces.
		/// </summary>
		private static NGReqTrialsRest ReadNGReqTrialsRest(NGReqTrialsRest message, ProtoReader reader)
		{
			if ((object)message == null)
			{
				NGReqTrialsRest created = new NGReqTrialsRest();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqTrialsRest created = new NGReqTrialsRest();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		private static void WriteNGReqTrialsSetCamp(NGReqTrialsSetCamp message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGReqTrialsSetCamp))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqTrialsSetCamp), message.GetType());
			}
			// A null userCamp writes nothing, not even a count. An empty list writes a count of 0
			// and no elements.
			List<uint> userCamp = message.userCamp;
			if (userCamp == null)
			{
				return;
			}
			List<uint> list = userCamp;
			int count = list.Count;
			// The count is cast to 16 bits, so the list has to hold at most 65535 entries; a list
			// of 65537 entries, for example, would be announced as 1.
			ProtoWriter.WriteUInt16((ushort)count, writer);
			foreach (uint item in list)
			{
				ProtoWriter.WriteUInt32(item, writer);
			}
		}
		/// <summary>
		/// Reads a 16-bit count and then that many unsigned 32-bit camp entries, in the layout that
		/// WriteNGReqTrialsSetCamp produces.
		/// </summary>
		private static NGReqTrialsSetCamp ReadNGReqTrialsSetCamp(NGReqTrialsSetCamp message, ProtoReader reader)
		{
			if ((object)message == null)
			{
				NGReqTrialsSetCamp created = new NGReqTrialsSetCamp();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqTrialsSetCamp created = new NGReqTrialsSetCamp();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			// Elements are appended to the list already on the message when there is one, so an
			// existing [3] followed by a count of 2 and values 7 and 9 gives [3, 7, 9].
			List<uint> list = message.userCamp;
			if (list == null)
			{
				list = new List<uint>();
			}
			// The 16-bit count drives a countdown: a count of 0 reads no elements, and a count of
			// 3 reads exactly three UInt32 values and stops when remaining reaches 0.
			ushort remaining = reader.ReadUInt16();
			while (remaining != 0)
			{
				list.Add(reader.ReadUInt32());
				remaining = (ushort)(remaining - 1);
			}
			if ((object)message == null)
			{
				NGReqTrialsSetCamp created = new NGReqTrialsSetCamp();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// The whole body is the 64-bit unUserID.
		/// </summary>
		private static void WriteNGReqTrialsStoreData(NGReqTrialsStoreData message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGReqTrialsStoreData))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqTrialsStoreData), message.GetType());
			}
			ProtoWriter.WriteUInt64(message.unUserID, writer);
		}
		/// <summary>
		/// Reads the single 64-bit unUserID into the given message or into a newly created one.
		/// </summary>
		private static NGReqTrialsStoreData ReadNGReqTrialsStoreData(NGReqTrialsStoreData message, ProtoReader reader)
		{
			if ((object)message == null)
			{
				NGReqTrialsStoreData created = new NGReqTrialsStoreData();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqTrialsStoreData created = new NGReqTrialsStoreData();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			ulong value = reader.ReadUInt64();
			message.unUserID = value;
			if ((object)message == null)
			{
				NGReqTrialsStoreData created = new NGReqTrialsStoreData();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// The body is a single unsigned 32-bit tid.
		/// </summary>
		private static void WriteNGReqUnMount(NGReqUnMount message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGReqUnMount))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqUnMount), message.GetType());
			}
			ProtoWriter.WriteUInt32(message.tid, writer);
		}
		/// <summary>
		/// Reads the one 32-bit tid that WriteNGReqUnMount writes.
		/// </summary>
		private static NGReqUnMount ReadNGReqUnMount(NGReqUnMount message, ProtoReader reader)
		{
			if ((object)message == null)
			{
				NGReqUnMount created = new NGReqUnMount();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqUnMount created = new NGReqUnMount();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			uint value = reader.ReadUInt32();
			message.tid = value;
			if ((object)message == null)
			{
				NGReqUnMount created = new NGReqUnMount();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// Writes giftType first and then the eqSkills list as a 16-bit count plus one byte per
		/// skill. giftType is still written when eqSkills is null, and in that case the method
		/// stops right after it.
		/// </summary>
		private static void WriteNGReqUpdateEquipRoleSkill(NGReqUpdateEquipRoleSkill message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGReqUpdateEquipRoleSkill))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqUpdateEquipRoleSkill), message.GetType());
			}
			ProtoWriter.WriteByte(message.giftType, writer);
			List<byte> eqSkills = message.eqSkills;
			if (eqSkills == null)
			{
				return;
			}
			List<byte> list = eqSkills;
			int count = list.Count;
			ProtoWriter.WriteUInt16((ushort)count, writer);
			foreach (byte item in list)
			{
				ProtoWriter.WriteByte(item, writer);
			}
		}
		/// <summary>
		/// Reads the giftType byte and then the 16-bit count and that many skill bytes, in the same
		/// order as WriteNGReqUpdateEquipRoleSkill.
		/// </summary>
		private static NGReqUpdateEquipRoleSkill ReadNGReqUpdateEquipRoleSkill(NGReqUpdateEquipRoleSkill message, ProtoReader reader)
		{
			if ((object)message == null)
			{
				NGReqUpdateEquipRoleSkill created = new NGReqUpdateEquipRoleSkill();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqUpdateEquipRoleSkill created = new NGReqUpdateEquipRoleSkill();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			// giftType has to come off the stream before the list count, because that is the order
			// the writer uses.
			byte value = reader.ReadByte();
			message.giftType = value;
			if ((object)message == null)
			{
				NGReqUpdateEquipRoleSkill created = new NGReqUpdateEquipRoleSkill();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			// As in the other list readers, entries are added after any already on an existing
			// eqSkills list; a count of 2 followed by bytes 4 and 6 adds exactly those two.
			List<byte> list = message.eqSkills;
			if (list == null)
			{
				list = new List<byte>();
			}
			ushort remaining = reader.ReadUInt16();
			while (remaining != 0)
			{
				list.Add(reader.ReadByte());
				remaining = (ushort)(remaining - 1);
			}
			if ((object)message == null)
			{
				NGReqUpdateEquipRoleSkill created = new NGReqUpdateEquipRoleSkill();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// The layout is the giftType byte, the skillPoint UInt32, the skills list and then the
		/// eqSkills list. Each list is written only when it is non-null, and a null skills list
		/// does not stop eqSkills from being written.
		/// </summary>
		private static void WriteNGReqUpdateRoleSkill(NGReqUpdateRoleSkill message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGReqUpdateRoleSkill))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqUpdateRoleSkill), message.GetType());
			}
			ProtoWriter.WriteByte(message.giftType, writer);
			ProtoWriter.WriteUInt32(message.skillPoint, writer);
			List<NGTRoleSkill> skills = message.skills;
			// count is shared by both lists and is set again for each one before it is used.
			int count;
			if (skills != null)
			{
				List<NGTRoleSkill> list = skills;
				count = list.Count;
				ProtoWriter.WriteUInt16((ushort)count, writer);
				foreach (NGTRoleSkill item in list)
				{
					// Each NGTRoleSkill is encoded by WriteNGTRoleSkill, so the bytes of this
					// message depend on that method's field order as well.
					WriteNGTRoleSkill(item, writer);
				}
			}
			List<byte> eqSkills = message.eqSkills;
			if (eqSkills != null)
			{
				List<byte> list2 = eqSkills;
				count = list2.Count;
				ProtoWriter.WriteUInt16((ushort)count, writer);
				foreach (byte skill in list2)
				{
					ProtoWriter.WriteByte(skill, writer);
				}
			}
		}
		/// <summary>
		/// Reads giftType, skillPoint, the skills list and the eqSkills list in the writer's order,
		/// building each list from its own 16-bit count.
		/// </summary>
		private static NGReqUpdateRoleSkill ReadNGReqUpdateRoleSkill(NGReqUpdateRoleSkill message, ProtoReader reader)
		{
			if ((object)message == null)
			{
				NGReqUpdateRoleSkill created = new NGReqUpdateRoleSkill();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqUpdateRoleSkill created = new NGReqUpdateRoleSkill();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			byte giftType = reader.ReadByte();
			message.giftType = giftType;
			if ((object)message == null)
			{
				NGReqUpdateRoleSkill created = new NGReqUpdateRoleSkill();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			uint skillPoint = reader.ReadUInt32();
			message.skillPoint = skillPoint;
			if ((object)message == null)
			{
				NGReqUpdateRoleSkill created = new NGReqUpdateRoleSkill();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			// skills entries are appended to an existing list on the message when one is present,
			// in the same way as the byte lists.
			List<NGTRoleSkill> list = message.skills;
			if (list == null)
			{
				list = new List<NGTRoleSkill>();
			}
			// remaining is reused for the second list below. Each loop runs it down to 0 before it
			// is reassigned, so nothing carries over from one list to the next.
			ushort remaining = reader.ReadUInt16();
			while (remaining != 0)
			{
				// Passing null means no existing NGTRoleSkill is offered for reuse; each entry is
				// whatever ReadNGTRoleSkill returns for a fresh read.
				list.Add(ReadNGTRoleSkill(null, reader));
				remaining = (ushort)(remaining - 1);
			}
			if ((object)message == null)
			{
				NGReqUpdateRoleSkill created = new NGReqUpdateRoleSkill();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			List<byte> list2 = message.eqSkills;
			if (list2 == null)
			{
				list2 = new List<byte>();
			}
			// The eqSkills count is read only after every skills element has been consumed, so a
			// wrong first count would misalign this count and every byte after it.
			remaining = reader.ReadUInt16();
			while (remaining != 0)
			{
				list2.Add(reader.ReadByte());
				remaining = (ushort)(remaining - 1);
			}
			if ((object)message == null)
			{
				NGReqUpdateRoleSkill created = new NGReqUpdateRoleSkill();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// The body is one byte, byGrade.
		/// </summary>
		private static void WriteNGReqUpgradeGrade(NGReqUpgradeGrade message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGReqUpgradeGrade))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqUpgradeGrade), message.GetType());
			}
			ProtoWriter.WriteByte(message.byGrade, writer);
		}
		/// <summary>
		/// Reads the single byGrade byte into the given message or a new one.
		/// </summary>
		private static NGReqUpgradeGrade ReadNGReqUpgradeGrade(NGReqUpgradeGrade message, ProtoReader reader)
		{
			if ((object)message == null)
			{
				NGReqUpgradeGrade created = new NGReqUpgradeGrade();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqUpgradeGrade created = new NGReqUpgradeGrade();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			byte value = reader.ReadByte();
			message.byGrade = value;
			if ((object)message == null)
			{
				NGReqUpgradeGrade created = new NGReqUpgradeGrade();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// The body is one byte, byStar.
		/// </summary>
		private static void WriteNGReqUpgradeStar(NGReqUpgradeStar message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGReqUpgradeStar))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqUpgradeStar), message.GetType());
			}
			ProtoWriter.WriteByte(message.byStar, writer);
		}
		/// <summary>
		/// Reads the single byStar byte into the given message or a new one.
		/// </summary>
		private static NGReqUpgradeStar ReadNGReqUpgradeStar(NGReqUpgradeStar message, ProtoReader reader)
		{
			if ((object)message == null)
			{
				NGReqUpgradeStar created = new NGReqUpgradeStar();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqUpgradeStar created = new NGReqUpgradeStar();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			byte value = reader.ReadByte();
			message.byStar = value;
			if ((object)message == null)
			{
				NGReqUpgradeStar created = new NGReqUpgradeStar();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// The body is one byte, nOpType.
		/// </summary>
		private static void WriteNGReqUpLeagueFlag(NGReqUpLeagueFlag message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGReqUpLeagueFlag))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqUpLeagueFlag), message.GetType());
			}
			ProtoWriter.WriteByte(message.nOpType, writer);
		}
		/// <summary>
		/// Reads the single nOpType byte into the given message or a new one.
		/// </summary>
		private static NGReqUpLeagueFlag ReadNGReqUpLeagueFlag(NGReqUpLeagueFlag message, ProtoReader reader)
		{
			if ((object)message == null)
			{
				NGReqUpLeagueFlag created = new NGReqUpLeagueFlag();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqUpLeagueFlag created = new NGReqUpLeagueFlag();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			byte value = reader.ReadByte();
			message.nOpType = value;
			if ((object)message == null)
			{
				NGReqUpLeagueFlag created = new NGReqUpLeagueFlag();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// Writes the position byte and then the item id as a UInt32; the reader has to take them
		/// in the same byte-then-uint order.
		/// </summary>
		private static void WriteNGReqUpMount(NGReqUpMount message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGReqUpMount))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqUpMount), message.GetType());
			}
			ProtoWriter.WriteByte(message.byPostion, writer);
			ProtoWriter.WriteUInt32(message.dwItemId, writer);
		}
		/// <summary>
		/// Reads byPostion as one byte and then dwItemId as a 32-bit value; changing the order
		/// would read the first byte of the item id as the position.
		/// </summary>
		private static NGReqUpMount ReadNGReqUpMount(NGReqUpMount message, ProtoReader reader)
		{
			if ((object)message == null)
			{
				NGReqUpMount created = new NGReqUpMount();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqUpMount created = new NGReqUpMount();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			byte position = reader.ReadByte();
			message.byPostion = position;
			if ((object)message == null)
			{
				NGReqUpMount created = new NGReqUpMount();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			uint itemId = reader.ReadUInt32();
			message.dwItemId = itemId;
			if ((object)message == null)
			{
				NGReqUpMount created = new NGReqUpMount();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// The layout is the same as NGReqUnMount: one unsigned 32-bit tid.
		/// </summary>
		private static void WriteNGReqUpMountEquip(NGReqUpMountEquip message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGReqUpMountEquip))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqUpMountEquip), message.GetType());
			}
			ProtoWriter.WriteUInt32(message.tid, writer);
		}
		/// <summary>
		/// Reads the one 32-bit tid that WriteNGReqUpMountEquip writes.
		/// </summary>
		private static NGReqUpMountEquip ReadNGReqUpMountEquip(NGReqUpMountEquip message, ProtoReader reader)
		{
			if ((object)message == null)
			{
				NGReqUpMountEquip created = new NGReqUpMountEquip();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqUpMountEquip created = new NGReqUpMountEquip();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			uint value = reader.ReadUInt32();
			message.tid = value;
			if ((object)message == null)
			{
				NGReqUpMountEquip created = new NGReqUpMountEquip();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// Writes tid and then count, both as unsigned 32-bit values.
		/// </summary>
		private static void WriteNGReqUseItem(NGReqUseItem message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGReqUseItem))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqUseItem), message.GetType());
			}
			ProtoWriter.WriteUInt32(message.tid, writer);
			ProtoWriter.WriteUInt32(message.count, writer);
		}
		/// <summary>
		/// Reads tid and then count. Since both are UInt32, swapping the two reads would not change
		/// the byte count; it would only swap the values without any error.
		/// </summary>
		private static NGReqUseItem ReadNGReqUseItem(NGReqUseItem message, ProtoReader reader)
		{
			if ((object)message == null)
			{
				NGReqUseItem created = new NGReqUseItem();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqUseItem created = new NGReqUseItem();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			uint value = reader.ReadUInt32();
			message.tid = value;
			if ((object)message == null)
			{
				NGReqUseItem created = new NGReqUseItem();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			// The local value is reused for count. tid has already been copied into the message,
			// so reusing the local loses nothing.
			value = reader.ReadUInt32();
			message.count = value;
			if ((object)message == null)
			{
				NGReqUseItem created = new NGReqUseItem();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// Writes three bytes in a fixed order: city id, strong point and page.
		/// </summary>
		private static void WriteNGReqUserList(NGReqUserList message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGReqUserList))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqUserList), message.GetType());
			}
			ProtoWriter.WriteByte(message.byCityId, writer);
			ProtoWriter.WriteByte(message.byStrongPoint, writer);
			ProtoWriter.WriteByte(message.byPage, writer);
		}
		/// <summary>
		/// Reads the three bytes back through one reused local, storing each into its field before
		/// the next read replaces the local.
		/// </summary>
		private static NGReqUserList ReadNGReqUserList(NGReqUserList message, ProtoReader reader)
		{
			if ((object)message == null)
			{
				NGReqUserList created = new NGReqUserList();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqUserList created = new NGReqUserList();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			byte value = reader.ReadByte();
			message.byCityId = value;
			if ((object)message == null)
			{
				NGReqUserList created = new NGReqUserList();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			value = reader.ReadByte();
			message.byStrongPoint = value;
			if ((object)message == null)
			{
				NGReqUserList created = new NGReqUserList();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			value = reader.ReadByte();
			message.byPage = value;
			if ((object)message == null)
			{
				NGReqUserList created = new NGReqUserList();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// Writes four bytes in order: city id, strong point id, type and use-item flag.
		/// </summary>
		private static void WriteNGReqUserStatueInfo(NGReqUserStatueInfo message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGReqUserStatueInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqUserStatueInfo), message.GetType());
			}
			ProtoWriter.WriteByte(message.byCityId, writer);
			ProtoWriter.WriteByte(message.byStrongPointId, writer);
			ProtoWriter.WriteByte(message.byType, writer);
			ProtoWriter.WriteByte(message.byUseItem, writer);
		}
		/// <summary>
		/// Reads the four bytes in the writer's order; all share one type, so a misordered read
		/// would put values into the wrong fields without any error.
		/// </summary>
		private static NGReqUserStatueInfo ReadNGReqUserStatueInfo(NGReqUserStatueInfo message, ProtoReader reader)
		{
			if ((object)message == null)
			{
				NGReqUserStatueInfo created = new NGReqUserStatueInfo();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqUserStatueInfo created = new NGReqUserStatueInfo();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			byte value = reader.ReadByte();
			message.byCityId = value;
			if ((object)message == null)
			{
				NGReqUserStatueInfo created = new NGReqUserStatueInfo();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			value = reader.ReadByte();
			message.byStrongPointId = value;
			if ((object)message == null)
			{
				NGReqUserStatueInfo created = new NGReqUserStatueInfo();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			value = reader.ReadByte();
			message.byType = value;
			if ((object)message == null)
			{
				NGReqUserStatueInfo created = new NGReqUserStatueInfo();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			value = reader.ReadByte();
			message.byUseItem = value;
			if ((object)message == null)
			{
				NGReqUserStatueInfo created = new NGReqUserStatueInfo();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// The body is one byte, state.
		/// </summary>
		private static void WriteNGReqWatchOnlinStatus(NGReqWatchOnlinStatus message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGReqWatchOnlinStatus))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqWatchOnlinStatus), message.GetType());
			}
			ProtoWriter.WriteByte(message.state, writer);
		}
		/// <summary>
		/// Reads the single state byte into the given message or a new one.
		/// </summary>
		private static NGReqWatchOnlinStatus ReadNGReqWatchOnlinStatus(NGReqWatchOnlinStatus message, ProtoReader reader)
		{
			if ((object)message == null)
			{
				NGReqWatchOnlinStatus created = new NGReqWatchOnlinStatus();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqWatchOnlinStatus created = new NGReqWatchOnlinStatus();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			byte value = reader.ReadByte();
			message.state = value;
			if ((object)message == null)
			{
				NGReqWatchOnlinStatus created = new NGReqWatchOnlinStatus();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// The fields have mixed widths (a 64-bit equip id, two 32-bit values and a one-byte flag),
		/// and a reader must take them with the same widths in the same order.
		/// </summary>
		private static void WriteNGReqWearEquip(NGReqWearEquip message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGReqWearEquip))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqWearEquip), message.GetType());
			}
			ProtoWriter.WriteUInt64(message.qwEquipId, writer);
			ProtoWriter.WriteUInt32(message.dwHeroId, writer);
			ProtoWriter.WriteUInt32(message.dwPostion, writer);
			ProtoWriter.WriteByte(message.byWearFlag, writer);
		}
		/// <summary>
		/// Reads the equip id, hero id, position and wear flag in the writer's order; the two
		/// 32-bit fields share the local value, which is copied out before each reuse.
		/// </summary>
		private static NGReqWearEquip ReadNGReqWearEquip(NGReqWearEquip message, ProtoReader reader)
		{
			if ((object)message == null)
			{
				NGReqWearEquip created = new NGReqWearEquip();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqWearEquip created = new NGReqWearEquip();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			ulong equipId = reader.ReadUInt64();
			message.qwEquipId = equipId;
			if ((object)message == null)
			{
				NGReqWearEquip created = new NGReqWearEquip();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			uint value = reader.ReadUInt32();
			message.dwHeroId = value;
			if ((object)message == null)
			{
				NGReqWearEquip created = new NGReqWearEquip();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			value = reader.ReadUInt32();
			message.dwPostion = value;
			if ((object)message == null)
			{
				NGReqWearEquip created = new NGReqWearEquip();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			byte wearFlag = reader.ReadByte();
			message.byWearFlag = wearFlag;
			if ((object)message == null)
			{
				NGReqWearEquip created = new NGReqWearEquip();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}
		/// <summary>
		/// Writes the hero id and then the fashion id, both as UInt32.
		/// </summary>
		private static void WriteNGReqWearHeroFashion(NGReqWearHeroFashion message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(NGReqWearHeroFashion))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqWearHeroFashion), message.GetType());
			}
			ProtoWriter.WriteUInt32(message.dwHeroID, writer);
			ProtoWriter.WriteUInt32(message.dwFashionID, writer);
		}
		/// <summary>
		/// Reads the hero id and then the fashion id. Both are 32-bit, so reversing the reads would
		/// swap the two ids without any error.
		/// </summary>
		private static NGReqWearHeroFashion ReadNGReqWearHeroFashion(NGReqWearHeroFashion message, ProtoReader reader)
		{
			if ((object)message == null)
			{
				NGReqWearHeroFashion created = new NGReqWearHeroFashion();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			if ((object)message == null)
			{
				NGReqWearHeroFashion created = new NGReqWearHeroFashion();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			uint value = reader.ReadUInt32();
			message.dwHeroID = value;
			if ((object)message == null)
			{
				NGReqWearHeroFashion created = new NGReqWearHeroFashion();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			value = reader.ReadUInt32();
			message.dwFashionID = value;
			if ((object)message == null)
			{
				NGReqWearHeroFashion created = new NGReqWearHeroFashion();
				ProtoReader.NoteObject(created, reader);
				message = created;
			}
			return message;
		}

    }
}
