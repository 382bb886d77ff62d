/*
 * Serializes and deserializes a family of request messages with OneBuf's ProtoWriter and
 * ProtoReader, as part of the ProtocolSerializer type model. Each Write method first rejects any
 * runtime subtype and then writes the message's fields in a fixed order with no tags. Each Read
 * method reuses the instance it is given, or creates and registers one, and reads the same fields
 * back in the same order. Nested messages and list elements are passed to the matching Write or
 * Read method of this partial class, such as those for NGTLeagueFlag and StEquipIdCount. Lists are
 * written as a 16-bit count followed by their elements. Null strings, byte arrays, nested messages
 * and lists write nothing at all.
 */
namespace SanGuo.Protocol
{
	using OneBuf;
	using OneBuf.Meta;

	using System.Collections.Generic;

	public sealed partial class ProtocolSerializer : TypeModel
	{
		/// <summary>
		/// The caller must pass a non-null message, because calling GetType on null throws before
		/// the subtype check can run.
		/// </summary>
		private static void WriteNGReqChangeLeagueName(NGReqChangeLeagueName a, ProtoWriter b)
		{
			// The comparison is on the exact type, so a derived instance is rejected through
			// ThrowUnexpectedSubtype instead of being written with this layout.
			if (a.GetType() != typeof(NGReqChangeLeagueName))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqChangeLeagueName), a.GetType());
			string s = a.broad;
			// broad is the only field, so a null string leaves the encoded message empty.
			if (s == null)
				return;
			ProtoWriter.WriteString(s, b);
		}
		/// <summary>
		/// When no instance is passed, a new one is created and registered with NoteObject before
		/// any field is read, and each field is then read in the writer's order.
		/// </summary>
		private static NGReqChangeLeagueName ReadNGReqChangeLeagueName(NGReqChangeLeagueName a, ProtoReader b)
		{
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqChangeLeagueName(), b);
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqChangeLeagueName(), b);
			string s = b.ReadString();
			// A null result leaves the existing broad untouched instead of clearing it.
			if (s != null)
				a.broad = s;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqChangeLeagueName(), b);
			return a;
		}
		private static void WriteNGReqChangeSkin(NGReqChangeSkin a, ProtoWriter b)
		{
			if (a.GetType() != typeof(NGReqChangeSkin))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqChangeSkin), a.GetType());
			// nskin is a value type, so there is no null case and the 32-bit value is always
			// written.
			ProtoWriter.WriteUInt32(a.nskin, b);
		}
		private static NGReqChangeSkin ReadNGReqChangeSkin(NGReqChangeSkin a, ProtoReader b)
		{
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqChangeSkin(), b);
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqChangeSkin(), b);
			// This read must stay in step with WriteNGReqChangeSkin, because both sides depend on
			// position alone.
			uint num = b.ReadUInt32();
			a.nskin = num;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqChangeSkin(), b);
			return a;
		}
		private static void WriteNGReqCityInfo(NGReqCityInfo a, ProtoWriter b)
		{
			if (a.GetType() != typeof(NGReqCityInfo))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCityInfo), a.GetType());
			// byCityId takes a single byte on the wire, so the reader must use ReadByte to stay
			// aligned with later data.
			ProtoWriter.WriteByte(a.byCityId, b);
		}
		private static NGReqCityInfo ReadNGReqCityInfo(NGReqCityInfo a, ProtoReader b)
		{
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCityInfo(), b);
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCityInfo(), b);
			byte num = b.ReadByte();
			a.byCityId = num;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCityInfo(), b);
			return a;
		}
		private static void WriteNGReqCombineFrag(NGReqCombineFrag a, ProtoWriter b)
		{
			if (a.GetType() != typeof(NGReqCombineFrag))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCombineFrag), a.GetType());
			// The order tid then count is the wire layout. If only one side swapped them, a
			// message holding tid 7 and count 2 would decode with tid 2 and count 7.
			ProtoWriter.WriteUInt32(a.tid, b);
			ProtoWriter.WriteUInt32(a.count, b);
		}
		private static NGReqCombineFrag ReadNGReqCombineFrag(NGReqCombineFrag a, ProtoReader b)
		{
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCombineFrag(), b);
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCombineFrag(), b);
			uint num = b.ReadUInt32();
			a.tid = num;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCombineFrag(), b);
			// num is reused for the second 32-bit field.
			num = b.ReadUInt32();
			a.count = num;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCombineFrag(), b);
			return a;
		}
		private static void WriteNGReqCommitCommPveBattle(NGReqCommitCommPveBattle a, ProtoWriter b)
		{
			if (a.GetType() != typeof(NGReqCommitCommPveBattle))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCommitCommPveBattle), a.GetType());
			// spotid comes first, then bufLen as 16 bits, then buf. bufLen is taken from its own
			// field and not from buf's length, so keeping the two consistent is up to the caller.
			ProtoWriter.WriteUInt32(a.spotid, b);
			ProtoWriter.WriteUInt16(a.bufLen, b);
			byte[] array = a.buf;
			// A null buf ends the message right after bufLen.
			if (array == null)
				return;
			ProtoWriter.WriteBytes(array, b);
		}
		private static NGReqCommitCommPveBattle ReadNGReqCommitCommPveBattle(NGReqCommitCommPveBattle a, ProtoReader b)
		{
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCommitCommPveBattle(), b);
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCommitCommPveBattle(), b);
			uint num = b.ReadUInt32();
			a.spotid = num;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCommitCommPveBattle(), b);
			ushort num2 = b.ReadUInt16();
			a.bufLen = num2;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCommitCommPveBattle(), b);
			// The existing buf is passed to AppendBytes, and the returned array replaces it only
			// when it is non-null.
			byte[] array = ProtoReader.AppendBytes(a.buf, b);
			if (array != null)
				a.buf = array;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCommitCommPveBattle(), b);
			return a;
		}
		private static void WriteNGReqCreateLeague(NGReqCreateLeague a, ProtoWriter b)
		{
			if (a.GetType() != typeof(NGReqCreateLeague))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCreateLeague), a.GetType());
			// A null name is skipped, but unlike the trailing fields it does not end the method,
			// so autoAgree and flag are still written.
			byte[] array = a.name;
			if (array != null)
				ProtoWriter.WriteBytes(array, b);
			ProtoWriter.WriteByte(a.autoAgree, b);
			NGTLeagueFlag nGTLeagueFlag = a.flag;
			if (nGTLeagueFlag == null)
				return;
			// The nested flag is written inline through the NGTLeagueFlag writer, and a null flag
			// writes nothing because it is the last field.
			ProtocolSerializer.WriteNGTLeagueFlag(nGTLeagueFlag, b);
		}
		private static NGReqCreateLeague ReadNGReqCreateLeague(NGReqCreateLeague a, ProtoReader b)
		{
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCreateLeague(), b);
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCreateLeague(), b);
			byte[] array = ProtoReader.AppendBytes(a.name, b);
			if (array != null)
				a.name = array;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCreateLeague(), b);
			byte num = b.ReadByte();
			a.autoAgree = num;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCreateLeague(), b);
			// The current flag is handed to the nested reader, and its result is stored only when
			// it is non-null.
			NGTLeagueFlag nGTLeagueFlag = ProtocolSerializer.ReadNGTLeagueFlag(a.flag, b);
			if (nGTLeagueFlag != null)
				a.flag = nGTLeagueFlag;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCreateLeague(), b);
			return a;
		}
		private static void WriteNGReqCreateRole(NGReqCreateRole a, ProtoWriter b)
		{
			if (a.GetType() != typeof(NGReqCreateRole))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCreateRole), a.GetType());
			// selectID is written first. nickName is the last field, so returning early on null
			// drops nothing after it.
			ProtoWriter.WriteUInt32(a.selectID, b);
			byte[] array = a.nickName;
			if (array == null)
				return;
			ProtoWriter.WriteBytes(array, b);
		}
		private static NGReqCreateRole ReadNGReqCreateRole(NGReqCreateRole a, ProtoReader b)
		{
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCreateRole(), b);
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCreateRole(), b);
			uint num = b.ReadUInt32();
			a.selectID = num;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCreateRole(), b);
			// As with the other byte fields, the existing nickName is passed in and is replaced
			// only by a non-null result.
			byte[] array = ProtoReader.AppendBytes(a.nickName, b);
			if (array != null)
				a.nickName = array;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqCreateRole(), b);
			return a;
		}
		private static void WriteNGReqDamangeRank(NGReqDamangeRank a, ProtoWriter b)
		{
			if (a.GetType() != typeof(NGReqDamangeRank))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqDamangeRank), a.GetType());
			// The single 32-bit pageindex makes up the whole message body.
			ProtoWriter.WriteUInt32(a.pageindex, b);
		}
		private static NGReqDamangeRank ReadNGReqDamangeRank(NGReqDamangeRank a, ProtoReader b)
		{
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqDamangeRank(), b);
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqDamangeRank(), b);
			uint num = b.ReadUInt32();
			a.pageindex = num;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqDamangeRank(), b);
			return a;
		}
		private static void WriteNGReqEquipAutoWash(NGReqEquipAutoWash a, ProtoWriter b)
		{
			if (a.GetType() != typeof(NGReqEquipAutoWash))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqEquipAutoWash), a.GetType());
			// The layout is qwEquipId as 64 bits, then the vecSaveFlag list, then dwCount as 32
			// bits and byWashType as one byte.
			ProtoWriter.WriteUInt64(a.qwEquipId, b);
			List<StEquipIdCount> list = a.vecSaveFlag;
			// The count and elements are written only for a non-null list. A null list writes no
			// count, so dwCount follows qwEquipId directly, while an empty list writes a count of
			// 0.
			if (list != null)
			{
				List<StEquipIdCount> list2 = list;
				int count = list2.Count;
				// Two elements, for example, write the count 2 followed by two StEquipIdCount
				// bodies.
				ProtoWriter.WriteUInt16((ushort)count, b);
				using (List<StEquipIdCount>.Enumerator enumerator = list2.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						StEquipIdCount current = enumerator.Current;
						// Each element is written with no per-element length or null marker, so
						// the reader relies on the count alone.
						ProtocolSerializer.WriteStEquipIdCount(current, b);
					}
				}
			}
			ProtoWriter.WriteUInt32(a.dwCount, b);
			ProtoWriter.WriteByte(a.byWashType, b);
		}
		private static NGReqEquipAutoWash ReadNGReqEquipAutoWash(NGReqEquipAutoWash a, ProtoReader b)
		{
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipAutoWash(), b);
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipAutoWash(), b);
			ulong num = b.ReadUInt64();
			a.qwEquipId = num;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipAutoWash(), b);
			// When vecSaveFlag already holds a list, decoded elements are appended after its
			// current entries.
			List<StEquipIdCount> list = a.vecSaveFlag;
			if (list == null)
				list = new List<StEquipIdCount>();
			// The 16-bit count drives the loop. A count of 3 reads three elements as num2 goes 3,
			// 2, 1, 0, and a count of 0 reads none.
			ushort num2 = b.ReadUInt16();
			while (num2 != 0)
			{
				// Passing null makes each element a fresh instance rather than overwriting an
				// existing one.
				list.Add(ProtocolSerializer.ReadStEquipIdCount(null, b));
				num2--;
			}
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipAutoWash(), b);
			// dwCount and byWashType are read after the list, matching the writer's order.
			uint num3 = b.ReadUInt32();
			a.dwCount = num3;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipAutoWash(), b);
			byte num4 = b.ReadByte();
			a.byWashType = num4;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipAutoWash(), b);
			return a;
		}
		private static void WriteNGReqEquipAward(NGReqEquipAward a, ProtoWriter b)
		{
			if (a.GetType() != typeof(NGReqEquipAward))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqEquipAward), a.GetType());
			// The single 32-bit indexID makes up the whole message body.
			ProtoWriter.WriteUInt32(a.indexID, b);
		}
		private static NGReqEquipAward ReadNGReqEquipAward(NGReqEquipAward a, ProtoReader b)
		{
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipAward(), b);
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipAward(), b);
			uint num = b.ReadUInt32();
			a.indexID = num;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipAward(), b);
			return a;
		}
		private static void WriteNGReqEquipCompound(NGReqEquipCompound a, ProtoWriter b)
		{
			if (a.GetType() != typeof(NGReqEquipCompound))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqEquipCompound), a.GetType());
			// vecEquipId holds 64-bit ids. For example, ids 5 and 9 write the 16-bit count 2
			// followed by two 64-bit values, and a null list writes nothing.
			List<ulong> list = a.vecEquipId;
			if (list != null)
			{
				List<ulong> list2 = list;
				int count = list2.Count;
				ProtoWriter.WriteUInt16((ushort)count, b);
				using (List<ulong>.Enumerator enumerator = list2.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ulong current = enumerator.Current;
						ProtoWriter.WriteUInt64(current, b);
					}
				}
			}
		}
		private static NGReqEquipCompound ReadNGReqEquipCompound(NGReqEquipCompound a, ProtoReader b)
		{
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipCompound(), b);
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipCompound(), b);
			// When vecEquipId already holds a list, the ids that are read are appended after its
			// current entries.
			List<ulong> list = a.vecEquipId;
			if (list == null)
				list = new List<ulong>();
			// The count is read as 16 bits and the loop then reads exactly that many 64-bit ids.
			ushort num = b.ReadUInt16();
			while (num != 0)
			{
				list.Add(b.ReadUInt64());
				num--;
			}
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipCompound(), b);
			return a;
		}
		private static void WriteNGReqEquipGemInsert(NGReqEquipGemInsert a, ProtoWriter b)
		{
			if (a.GetType() != typeof(NGReqEquipGemInsert))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqEquipGemInsert), a.GetType());
			// The layout is hero as 64 bits, then part, index and gemID as 32 bits each, and
			// ReadNGReqEquipGemInsert reads them in this same order.
			ProtoWriter.WriteUInt64(a.hero, b);
			ProtoWriter.WriteUInt32(a.part, b);
			ProtoWriter.WriteUInt32(a.index, b);
			ProtoWriter.WriteUInt32(a.gemID, b);
		}
		private static NGReqEquipGemInsert ReadNGReqEquipGemInsert(NGReqEquipGemInsert a, ProtoReader b)
		{
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipGemInsert(), b);
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipGemInsert(), b);
			ulong num = b.ReadUInt64();
			a.hero = num;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipGemInsert(), b);
			uint num2 = b.ReadUInt32();
			a.part = num2;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipGemInsert(), b);
			// num2 is reused for each following 32-bit field.
			num2 = b.ReadUInt32();
			a.index = num2;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipGemInsert(), b);
			num2 = b.ReadUInt32();
			a.gemID = num2;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipGemInsert(), b);
			return a;
		}
		private static void WriteNGReqEquipGemUpgrade(NGReqEquipGemUpgrade a, ProtoWriter b)
		{
			if (a.GetType() != typeof(NGReqEquipGemUpgrade))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqEquipGemUpgrade), a.GetType());
			// This matches the gem-insert layout without its trailing gemID, so the two messages
			// cannot share a reader.
			ProtoWriter.WriteUInt64(a.hero, b);
			ProtoWriter.WriteUInt32(a.part, b);
			ProtoWriter.WriteUInt32(a.index, b);
		}
		private static NGReqEquipGemUpgrade ReadNGReqEquipGemUpgrade(NGReqEquipGemUpgrade a, ProtoReader b)
		{
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipGemUpgrade(), b);
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipGemUpgrade(), b);
			ulong num = b.ReadUInt64();
			a.hero = num;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipGemUpgrade(), b);
			uint num2 = b.ReadUInt32();
			a.part = num2;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipGemUpgrade(), b);
			num2 = b.ReadUInt32();
			a.index = num2;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipGemUpgrade(), b);
			return a;
		}
		private static void WriteNGReqEquipInherit(NGReqEquipInherit a, ProtoWriter b)
		{
			if (a.GetType() != typeof(NGReqEquipInherit))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqEquipInherit), a.GetType());
			// The two 64-bit equipment ids are written as the "before" id followed by the "after"
			// id.
			ProtoWriter.WriteUInt64(a.qwEquipIdInHeritBefore, b);
			ProtoWriter.WriteUInt64(a.qwEquipIdInheritAfter, b);
		}
		private static NGReqEquipInherit ReadNGReqEquipInherit(NGReqEquipInherit a, ProtoReader b)
		{
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipInherit(), b);
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipInherit(), b);
			ulong num = b.ReadUInt64();
			a.qwEquipIdInHeritBefore = num;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipInherit(), b);
			num = b.ReadUInt64();
			a.qwEquipIdInheritAfter = num;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipInherit(), b);
			return a;
		}
		private static void WriteNGReqEquipListOneOrMore(NGReqEquipListOneOrMore a, ProtoWriter b)
		{
			if (a.GetType() != typeof(NGReqEquipListOneOrMore))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqEquipListOneOrMore), a.GetType());
			// This uses the same count-prefixed list of 64-bit ids as NGReqEquipCompound.
			List<ulong> list = a.vecEquipIdList;
			if (list != null)
			{
				List<ulong> list2 = list;
				int count = list2.Count;
				ProtoWriter.WriteUInt16((ushort)count, b);
				using (List<ulong>.Enumerator enumerator = list2.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ulong current = enumerator.Current;
						ProtoWriter.WriteUInt64(current, b);
					}
				}
			}
		}
		private static NGReqEquipListOneOrMore ReadNGReqEquipListOneOrMore(NGReqEquipListOneOrMore a, ProtoReader b)
		{
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipListOneOrMore(), b);
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipListOneOrMore(), b);
			// When vecEquipIdList already holds a list, the ids that are read are added after its
			// current entries.
			List<ulong> list = a.vecEquipIdList;
			if (list == null)
				list = new List<ulong>();
			ushort num = b.ReadUInt16();
			while (num != 0)
			{
				list.Add(b.ReadUInt64());
				num--;
			}
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipListOneOrMore(), b);
			return a;
		}
		private static void WriteNGReqEquipQuench(NGReqEquipQuench a, ProtoWriter b)
		{
			if (a.GetType() != typeof(NGReqEquipQuench))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqEquipQuench), a.GetType());
			// The layout is hero as 64 bits, part as 32 bits and times as 16 bits, then the states
			// list, whose elements take one byte each.
			ProtoWriter.WriteUInt64(a.hero, b);
			ProtoWriter.WriteUInt32(a.part, b);
			ProtoWriter.WriteUInt16(a.times, b);
			List<byte> list = a.states;
			if (list != null)
			{
				List<byte> list2 = list;
				int count = list2.Count;
				// Three states, for example, take a 2-byte count of 3 followed by 3 bytes.
				ProtoWriter.WriteUInt16((ushort)count, b);
				using (List<byte>.Enumerator enumerator = list2.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						byte current = enumerator.Current;
						ProtoWriter.WriteByte(current, b);
					}
				}
			}
		}
		private static NGReqEquipQuench ReadNGReqEquipQuench(NGReqEquipQuench a, ProtoReader b)
		{
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipQuench(), b);
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipQuench(), b);
			ulong num = b.ReadUInt64();
			a.hero = num;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipQuench(), b);
			uint num2 = b.ReadUInt32();
			a.part = num2;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipQuench(), b);
			// times is read as 16 bits, and num3 is then reused for the list count.
			ushort num3 = b.ReadUInt16();
			a.times = num3;
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipQuench(), b);
			List<byte> list = a.states;
			if (list == null)
				list = new List<byte>();
			// The loop reads one byte per state until the count reaches zero.
			num3 = b.ReadUInt16();
			while (num3 != 0)
			{
				list.Add(b.ReadByte());
				num3--;
			}
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipQuench(), b);
			return a;
		}
		private static void WriteNGReqEquipRecycle(NGReqEquipRecycle a, ProtoWriter b)
		{
			if (a.GetType() != typeof(NGReqEquipRecycle))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqEquipRecycle), a.GetType());
			// This is the same count-prefixed list of 64-bit ids as NGReqEquipCompound, so the two
			// messages encode identically.
			List<ulong> list = a.vecEquipId;
			if (list != null)
			{
				List<ulong> list2 = list;
				int count = list2.Count;
				ProtoWriter.WriteUInt16((ushort)count, b);
				using (List<ulong>.Enumerator enumerator = list2.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ulong current = enumerator.Current;
						ProtoWriter.WriteUInt64(current, b);
					}
				}
			}
		}
		private static NGReqEquipRecycle ReadNGReqEquipRecycle(NGReqEquipRecycle a, ProtoReader b)
		{
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipRecycle(), b);
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipRecycle(), b);
			// When vecEquipId already holds a list, the ids that are read are appended after its
			// current entries.
			List<ulong> list = a.vecEquipId;
			if (list == null)
				list = new List<ulong>();
			ushort num = b.ReadUInt16();
			while (num != 0)
			{
				list.Add(b.ReadUInt64());
				num--;
			}
			if (a == null)
				ProtoReader.NoteObject(a = new NGReqEquipRecycle(), b);
			return a;
		}
		private static void WriteNGReqEquipSaveWashProperty(NGReqEquipSaveWashProperty a, ProtoWriter b)
		{
			if (a.GetType() != typeof(NGReqEquipSaveWashProperty))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqEquipSaveWashProperty), a.GetType());
			// The layout is qwEquipId as 64 bits, then the vecPropertyToSave list, then bySaveFlag
			// as one byte.
			ProtoWriter.WriteUInt64(a.qwEquipId, b);
			List<StEquipIdCount> list = a.vecPropertyToSave;
			// A null list writes no count, so bySaveFlag directly follows qwEquipId, while an
			// empty list writes a count of 0 before it.
			if (list != null)
			{
				List<StEquipIdCount> list2 = list;
				int count = list2.Count;
				ProtoWriter.WriteUInt16((ushort)count, b);
				using (List<StEquipIdCount>.Enumerator enumerator = list2.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						StEquipIdCount current = enumerator.Current;
						// Each element uses the same StEquipIdCount writer as the vecSaveFlag list
						// in the auto-wash request.
						ProtocolSerializer.WriteStEquipIdCount(current, b);
					}
				}
			}
			// bySaveFlag is written even when the list is null.
			ProtoWriter.WriteByte(a.bySaveFlag, b);
		}
	}
}
