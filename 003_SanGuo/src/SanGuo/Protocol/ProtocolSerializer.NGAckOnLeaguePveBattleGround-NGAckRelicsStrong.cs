/*
 * Converts acknowledgement messages for league PvE, mail, payment, rankings, PvE boss and relics
 * to and from a positional binary stream, using paired static Write and Read methods on the
 * partial ProtocolSerializer. Each writer first checks that the object is exactly the declared
 * type. It then emits fields through ProtoWriter in a fixed order, without field numbers. The
 * matching reader takes the same fields from ProtoReader in the same order, so both sides must
 * change together. Readers build a new instance when given null and register it with NoteObject
 * before filling it. Lists travel as a 16-bit count followed by their elements, and nested element
 * types go through their own Write and Read methods.
 */
using System.Collections.Generic;
using OneBuf;
using OneBuf.Meta;
namespace SanGuo.Protocol {
	#pragma warning disable CS0612

	public sealed partial class ProtocolSerializer : TypeModel {
		/// <summary>
		/// Reads the PvE id and then the battle buffer. A caller passing null gets a new object; a
		/// caller passing an existing one has its fields overwritten in place and gets the same
		/// instance back.
		/// </summary>
		static NGAckOnLeaguePveBattleGround ReadNGAckOnLeaguePveBattleGround(NGAckOnLeaguePveBattleGround obj, ProtoReader reader) {
			if (obj == default(NGAckOnLeaguePveBattleGround)) {
				obj = new NGAckOnLeaguePveBattleGround();
				ProtoReader.NoteObject(obj, reader);
			}
			obj.unPveID = reader.ReadUInt32();
			{
				// AppendBytes is given the current cBattleBuf, and the field is replaced only when
				// the call returns non-null, so a null result leaves any buffer already there in
				// place.
				byte[] _val = ProtoReader.AppendBytes(obj.cBattleBuf, reader);
				if (_val != null) obj.cBattleBuf = _val;
			}
			return obj;
		}

		/// <summary>
		/// Only the PvE id is emitted, as one unsigned 32-bit value, which is exactly what
		/// ReadNGAckOnLeaguePveBattleSubmit consumes.
		/// </summary>
		static void WriteNGAckOnLeaguePveBattleSubmit(NGAckOnLeaguePveBattleSubmit obj, ProtoWriter writer) {
			// Rejects subclasses: an object whose runtime type derives from the message type goes
			// to ThrowUnexpectedSubtype instead of being written with only the base fields.
			if (obj.GetType() != typeof(NGAckOnLeaguePveBattleSubmit)) ThrowUnexpectedSubtype(typeof(NGAckOnLeaguePveBattleSubmit), obj.GetType());
			ProtoWriter.WriteUInt32(obj.unPveID, writer);
		}

		static NGAckOnLeaguePveBattleSubmit ReadNGAckOnLeaguePveBattleSubmit(NGAckOnLeaguePveBattleSubmit obj, ProtoReader reader) {
			if (obj == default(NGAckOnLeaguePveBattleSubmit)) {
				obj = new NGAckOnLeaguePveBattleSubmit();
				// The new instance is registered with the reader before any field is read, so the
				// reader already knows the object while its fields are still being filled.
				ProtoReader.NoteObject(obj, reader);
			}
			obj.unPveID = reader.ReadUInt32();
			return obj;
		}

		static void WriteNGAckOPBackAll(NGAckOPBackAll obj, ProtoWriter writer) {
			if (obj.GetType() != typeof(NGAckOPBackAll)) ThrowUnexpectedSubtype(typeof(NGAckOPBackAll), obj.GetType());
			// type is written before npram, and ReadNGAckOPBackAll reads them in that same order.
			// Because the stream carries no field identifiers, swapping the order on either side
			// would put each value into the other field.
			ProtoWriter.WriteUInt32(obj.type, writer);
			ProtoWriter.WriteUInt32(obj.npram, writer);
		}

		static NGAckOPBackAll ReadNGAckOPBackAll(NGAckOPBackAll obj, ProtoReader reader) {
			if (obj == default(NGAckOPBackAll)) {
				obj = new NGAckOPBackAll();
				ProtoReader.NoteObject(obj, reader);
			}
			obj.type = reader.ReadUInt32();
			obj.npram = reader.ReadUInt32();
			return obj;
		}

		static void WriteNGAckOpenBox(NGAckOpenBox obj, ProtoWriter writer) {
			if (obj.GetType() != typeof(NGAckOpenBox)) ThrowUnexpectedSubtype(typeof(NGAckOpenBox), obj.GetType());
			ProtoWriter.WriteUInt32(obj.unBoxID, writer);
		}

		static NGAckOpenBox ReadNGAckOpenBox(NGAckOpenBox obj, ProtoReader reader) {
			if (obj == default(NGAckOpenBox)) {
				obj = new NGAckOpenBox();
				ProtoReader.NoteObject(obj, reader);
			}
			obj.unBoxID = reader.ReadUInt32();
			return obj;
		}

		/// <summary>
		/// This message carries no fields, so the writer emits nothing beyond the subtype check and
		/// the reader only creates or returns the object; NGAckOpenPveboss below has the same
		/// shape.
		/// </summary>
		static void WriteNGAckOpenLeaguePve(NGAckOpenLeaguePve obj, ProtoWriter writer) {
			if (obj.GetType() != typeof(NGAckOpenLeaguePve)) ThrowUnexpectedSubtype(typeof(NGAckOpenLeaguePve), obj.GetType());
		}

		static NGAckOpenLeaguePve ReadNGAckOpenLeaguePve(NGAckOpenLeaguePve obj, ProtoReader reader) {
			if (obj == default(NGAckOpenLeaguePve)) {
				obj = new NGAckOpenLeaguePve();
				ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}

		static void WriteNGAckOpenPveboss(NGAckOpenPveboss obj, ProtoWriter writer) {
			if (obj.GetType() != typeof(NGAckOpenPveboss)) ThrowUnexpectedSubtype(typeof(NGAckOpenPveboss), obj.GetType());
		}

		static NGAckOpenPveboss ReadNGAckOpenPveboss(NGAckOpenPveboss obj, ProtoReader reader) {
			if (obj == default(NGAckOpenPveboss)) {
				obj = new NGAckOpenPveboss();
				ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}

		static void WriteNGAckOperateMail(NGAckOperateMail obj, ProtoWriter writer) {
			if (obj.GetType() != typeof(NGAckOperateMail)) ThrowUnexpectedSubtype(typeof(NGAckOperateMail), obj.GetType());
			ProtoWriter.WriteUInt32(obj.operation, writer);
			// When mails is null, neither a count nor any ids are written; otherwise a 16-bit
			// count comes before the ids. For example, operation 2 with mails [5, 9] writes 2 as a
			// 32-bit value, then the count 2, then 5 and 9 as 64-bit values.
			var arr = obj.mails;
			if (arr != null) {
				var arr_local = arr;
				int length = arr_local.Count;
				ProtoWriter.WriteUInt16((ushort)length, writer);
				for (int i=0; i < length; i++) {
					ProtoWriter.WriteUInt64(arr_local[i], writer);
				}
			}
		}

		static NGAckOperateMail ReadNGAckOperateMail(NGAckOperateMail obj, ProtoReader reader) {
			if (obj == default(NGAckOperateMail)) {
				obj = new NGAckOperateMail();
				ProtoReader.NoteObject(obj, reader);
			}
			obj.operation = reader.ReadUInt32();
			{
				var arr = obj.mails;
				if (arr == null) {
					arr = new List<ulong>();
				}
				// The count is a 16-bit value, so at most 65535 ids follow. The post-decrement
				// loop runs exactly len times and does nothing when the count is zero.
				int len = reader.ReadUInt16();
				while (len-- > 0) {
					arr.Add(reader.ReadUInt64());
				}
			}
			return obj;
		}

		static void WriteNGAckPayOpen(NGAckPayOpen obj, ProtoWriter writer) {
			if (obj.GetType() != typeof(NGAckPayOpen)) ThrowUnexpectedSubtype(typeof(NGAckPayOpen), obj.GetType());
			// Both status fields go out as single bytes, and ReadNGAckPayOpen reads them back with
			// ReadByte in the same order.
			ProtoWriter.WriteByte(obj.status, writer);
			ProtoWriter.WriteByte(obj.cdkystatus, writer);
		}

		static NGAckPayOpen ReadNGAckPayOpen(NGAckPayOpen obj, ProtoReader reader) {
			if (obj == default(NGAckPayOpen)) {
				obj = new NGAckPayOpen();
				ProtoReader.NoteObject(obj, reader);
			}
			obj.status = reader.ReadByte();
			obj.cdkystatus = reader.ReadByte();
			return obj;
		}

		static void WriteNGAckPayStatus(NGAckPayStatus obj, ProtoWriter writer) {
			if (obj.GetType() != typeof(NGAckPayStatus)) ThrowUnexpectedSubtype(typeof(NGAckPayStatus), obj.GetType());
			var arr = obj.data;
			if (arr != null) {
				var arr_local = arr;
				int length = arr_local.Count;
				ProtoWriter.WriteUInt16((ushort)length, writer);
				for (int i=0; i < length; i++) {
					// Each entry is encoded by WriteTChargeStatus, whose layout must stay in step
					// with ReadTChargeStatus for the list to decode.
					WriteTChargeStatus(arr_local[i], writer);
				}
			}
		}

		static NGAckPayStatus ReadNGAckPayStatus(NGAckPayStatus obj, ProtoReader reader) {
			if (obj == default(NGAckPayStatus)) {
				obj = new NGAckPayStatus();
				ProtoReader.NoteObject(obj, reader);
			}
			{
				var arr = obj.data;
				if (arr == null) {
					arr = new List<TChargeStatus>();
				}
				int len = reader.ReadUInt16();
				while (len-- > 0) {
					// Elements are appended in stream order, so the entry at position i in the
					// written list is the i-th one read here.
					arr.Add(ReadTChargeStatus(null, reader));
				}
			}
			return obj;
		}

		static void WriteNGAckProLeagueList(NGAckProLeagueList obj, ProtoWriter writer) {
			if (obj.GetType() != typeof(NGAckProLeagueList)) ThrowUnexpectedSubtype(typeof(NGAckProLeagueList), obj.GetType());
			// version leads the message, followed by two separately counted lists: activeList
			// first, then newList, each with its own 16-bit count.
			ProtoWriter.WriteUInt64(obj.version, writer);
			var arr = obj.activeList;
			if (arr != null) {
				var arr_local = arr;
				int length = arr_local.Count;
				ProtoWriter.WriteUInt16((ushort)length, writer);
				for (int i=0; i < length; i++) {
					WriteNGTLeagueSummary(arr_local[i], writer);
				}
			}
			var arr2 = obj.newList;
			if (arr2 != null) {
				var arr_local = arr2;
				int length = arr_local.Count;
				ProtoWriter.WriteUInt16((ushort)length, writer);
				for (int i=0; i < length; i++) {
					WriteNGTLeagueSummary(arr_local[i], writer);
				}
			}
		}

		static NGAckProLeagueList ReadNGAckProLeagueList(NGAckProLeagueList obj, ProtoReader reader) {
			if (obj == default(NGAckProLeagueList)) {
				obj = new NGAckProLeagueList();
				ProtoReader.NoteObject(obj, reader);
			}
			obj.version = reader.ReadUInt64();
			{
				var arr = obj.activeList;
				if (arr == null) {
					arr = new List<NGTLeagueSummary>();
				}
				int len = reader.ReadUInt16();
				while (len-- > 0) {
					arr.Add(ReadNGTLeagueSummary(null, reader));
				}
			}
			{
				var arr = obj.newList;
				if (arr == null) {
					arr = new List<NGTLeagueSummary>();
				}
				// This second count is read only after every activeList entry has been consumed,
				// so any mismatch in the first list's element layout shifts where newList begins.
				int len = reader.ReadUInt16();
				while (len-- > 0) {
					arr.Add(ReadNGTLeagueSummary(null, reader));
				}
			}
			return obj;
		}

		static void WriteNGAckPvebossBaseInfo(NGAckPvebossBaseInfo obj, ProtoWriter writer) {
			if (obj.GetType() != typeof(NGAckPvebossBaseInfo)) ThrowUnexpectedSubtype(typeof(NGAckPvebossBaseInfo), obj.GetType());
			// The nine 32-bit scalars are written in this fixed order ahead of SpotList, and
			// ReadNGAckPvebossBaseInfo mirrors that order field by field.
			ProtoWriter.WriteUInt32(obj.pvebosslv, writer);
			ProtoWriter.WriteUInt32(obj.savecount, writer);
			ProtoWriter.WriteUInt32(obj.bosscount, writer);
			ProtoWriter.WriteUInt32(obj.bossid, writer);
			ProtoWriter.WriteUInt32(obj.oribosshp, writer);
			ProtoWriter.WriteUInt32(obj.bosshp, writer);
			ProtoWriter.WriteUInt32(obj.damagerank, writer);
			ProtoWriter.WriteUInt32(obj.damage, writer);
			ProtoWriter.WriteUInt32(obj.resetusedcount, writer);
			var arr = obj.SpotList;
			if (arr != null) {
				var arr_local = arr;
				int length = arr_local.Count;
				ProtoWriter.WriteUInt16((ushort)length, writer);
				for (int i=0; i < length; i++) {
					WriteTPVEBossSpot(arr_local[i], writer);
				}
			}
		}

		static NGAckPvebossBaseInfo ReadNGAckPvebossBaseInfo(NGAckPvebossBaseInfo obj, ProtoReader reader) {
			if (obj == default(NGAckPvebossBaseInfo)) {
				obj = new NGAckPvebossBaseInfo();
				ProtoReader.NoteObject(obj, reader);
			}
			obj.pvebosslv = reader.ReadUInt32();
			obj.savecount = reader.ReadUInt32();
			obj.bosscount = reader.ReadUInt32();
			obj.bossid = reader.ReadUInt32();
			obj.oribosshp = reader.ReadUInt32();
			obj.bosshp = reader.ReadUInt32();
			obj.damagerank = reader.ReadUInt32();
			obj.damage = reader.ReadUInt32();
			obj.resetusedcount = reader.ReadUInt32();
			{
				var arr = obj.SpotList;
				if (arr == null) {
					arr = new List<TPVEBossSpot>();
				}
				// SpotList entries follow the scalars directly in the stream, each decoded by
				// ReadTPVEBossSpot.
				int len = reader.ReadUInt16();
				while (len-- > 0) {
					arr.Add(ReadTPVEBossSpot(null, reader));
				}
			}
			return obj;
		}

		static void WriteNGAckPVESweepDrop(NGAckPVESweepDrop obj, ProtoWriter writer) {
			if (obj.GetType() != typeof(NGAckPVESweepDrop)) ThrowUnexpectedSubtype(typeof(NGAckPVESweepDrop), obj.GetType());
			// dropList is written before herosInfo; each is a count plus elements encoded by its
			// own element writer, and the reader takes them in that order.
			var arr = obj.dropList;
			if (arr != null) {
				var arr_local = arr;
				int length = arr_local.Count;
				ProtoWriter.WriteUInt16((ushort)length, writer);
				for (int i=0; i < length; i++) {
					WriteNGPVEDropItem(arr_local[i], writer);
				}
			}
			var arr2 = obj.herosInfo;
			if (arr2 != null) {
				var arr_local = arr2;
				int length = arr_local.Count;
				ProtoWriter.WriteUInt16((ushort)length, writer);
				for (int i=0; i < length; i++) {
					WriteNGBattleHero(arr_local[i], writer);
				}
			}
		}

		static NGAckPVESweepDrop ReadNGAckPVESweepDrop(NGAckPVESweepDrop obj, ProtoReader reader) {
			if (obj == default(NGAckPVESweepDrop)) {
				obj = new NGAckPVESweepDrop();
				ProtoReader.NoteObject(obj, reader);
			}
			{
				var arr = obj.dropList;
				if (arr == null) {
					arr = new List<NGPVEDropItem>();
				}
				int len = reader.ReadUInt16();
				while (len-- > 0) {
					arr.Add(ReadNGPVEDropItem(null, reader));
				}
			}
			{
				var arr = obj.herosInfo;
				if (arr == null) {
					arr = new List<NGBattleHero>();
				}
				int len = reader.ReadUInt16();
				while (len-- > 0) {
					arr.Add(ReadNGBattleHero(null, reader));
				}
			}
			return obj;
		}

		static void WriteNGAckRankList(NGAckRankList obj, ProtoWriter writer) {
			if (obj.GetType() != typeof(NGAckRankList)) ThrowUnexpectedSubtype(typeof(NGAckRankList), obj.GetType());
			// type is a single byte while total and selfscore are 32-bit, so changing the width of
			// one shifts where every later field is read.
			ProtoWriter.WriteByte(obj.type, writer);
			ProtoWriter.WriteUInt32(obj.total, writer);
			ProtoWriter.WriteUInt32(obj.selfscore, writer);
			var arr = obj.listdata;
			if (arr != null) {
				var arr_local = arr;
				int length = arr_local.Count;
				ProtoWriter.WriteUInt16((ushort)length, writer);
				for (int i=0; i < length; i++) {
					WriteTRankItem(arr_local[i], writer);
				}
			}
		}

		static NGAckRankList ReadNGAckRankList(NGAckRankList obj, ProtoReader reader) {
			if (obj == default(NGAckRankList)) {
				obj = new NGAckRankList();
				ProtoReader.NoteObject(obj, reader);
			}
			obj.type = reader.ReadByte();
			obj.total = reader.ReadUInt32();
			obj.selfscore = reader.ReadUInt32();
			{
				var arr = obj.listdata;
				if (arr == null) {
					arr = new List<TRankItem>();
				}
				int len = reader.ReadUInt16();
				while (len-- > 0) {
					arr.Add(ReadTRankItem(null, reader));
				}
			}
			return obj;
		}

		static void WriteNGAckRelicsBaseInfo(NGAckRelicsBaseInfo obj, ProtoWriter writer) {
			if (obj.GetType() != typeof(NGAckRelicsBaseInfo)) ThrowUnexpectedSubtype(typeof(NGAckRelicsBaseInfo), obj.GetType());
			var arr = obj.relicsBaseList;
			if (arr != null) {
				var arr_local = arr;
				int length = arr_local.Count;
				ProtoWriter.WriteUInt16((ushort)length, writer);
				for (int i=0; i < length; i++) {
					WriteTRelicsBase(arr_local[i], writer);
				}
			}
		}

		static NGAckRelicsBaseInfo ReadNGAckRelicsBaseInfo(NGAckRelicsBaseInfo obj, ProtoReader reader) {
			if (obj == default(NGAckRelicsBaseInfo)) {
				obj = new NGAckRelicsBaseInfo();
				ProtoReader.NoteObject(obj, reader);
			}
			{
				var arr = obj.relicsBaseList;
				if (arr == null) {
					arr = new List<TRelicsBase>();
				}
				int len = reader.ReadUInt16();
				while (len-- > 0) {
					arr.Add(ReadTRelicsBase(null, reader));
				}
			}
			return obj;
		}

		static void WriteNGAckRelicsGrade(NGAckRelicsGrade obj, ProtoWriter writer) {
			if (obj.GetType() != typeof(NGAckRelicsGrade)) ThrowUnexpectedSubtype(typeof(NGAckRelicsGrade), obj.GetType());
			// relicsid comes before curgrade; both are plain 32-bit values, and no list follows
			// them.
			ProtoWriter.WriteUInt32(obj.relicsid, writer);
			ProtoWriter.WriteUInt32(obj.curgrade, writer);
		}

		static NGAckRelicsGrade ReadNGAckRelicsGrade(NGAckRelicsGrade obj, ProtoReader reader) {
			if (obj == default(NGAckRelicsGrade)) {
				obj = new NGAckRelicsGrade();
				ProtoReader.NoteObject(obj, reader);
			}
			obj.relicsid = reader.ReadUInt32();
			obj.curgrade = reader.ReadUInt32();
			return obj;
		}

		static void WriteNGAckRelicsStrong(NGAckRelicsStrong obj, ProtoWriter writer) {
			if (obj.GetType() != typeof(NGAckRelicsStrong)) ThrowUnexpectedSubtype(typeof(NGAckRelicsStrong), obj.GetType());
			// relicsid is written ahead of relicsSubList, and the reader takes it before the list
			// count, so the id always comes first in the stream.
			ProtoWriter.WriteUInt32(obj.relicsid, writer);
			var arr = obj.relicsSubList;
			if (arr != null) {
				var arr_local = arr;
				int length = arr_local.Count;
				ProtoWriter.WriteUInt16((ushort)length, writer);
				for (int i=0; i < length; i++) {
					WriteTRelicsSub(arr_local[i], writer);
				}
			}
		}

		static NGAckRelicsStrong ReadNGAckRelicsStrong(NGAckRelicsStrong obj, ProtoReader reader) {
			if (obj == default(NGAckRelicsStrong)) {
				obj = new NGAckRelicsStrong();
				ProtoReader.NoteObject(obj, reader);
			}
			obj.relicsid = reader.ReadUInt32();
			{
				var arr = obj.relicsSubList;
				if (arr == null) {
					arr = new List<TRelicsSub>();
				}
				// Each TRelicsSub entry is read by ReadTRelicsSub in the order written, with the
				// 16-bit count limiting the list to 65535 entries.
				int len = reader.ReadUInt16();
				while (len-- > 0) {
					arr.Add(ReadTRelicsSub(null, reader));
				}
			}
			return obj;
		}

	}
}
