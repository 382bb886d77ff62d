/*
 * Converts a group of camp-related acknowledgement messages to and from a binary stream, as one
 * part of the partial ProtocolSerializer. Each message has a Write method that emits its fields in
 * a fixed order with no field tags, and a Read method that consumes them in the same order, so
 * each pair must match field for field. Lists are sent as a 16-bit count followed by the elements,
 * and each element goes through its own Write or Read helper in the class. Read methods accept an
 * existing instance to fill, or null, in which case they create a new one and register it with the
 * reader.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using OneBuf;
using OneBuf.Meta;
namespace SanGuo.Protocol {
	public sealed partial class ProtocolSerializer : TypeModel {
		/// <summary>
		/// Fills only the report byte array. The repeated null checks create a new instance at most
		/// once, and that happens only when the caller passes null.
		/// </summary>
		private static NGAckCampNewBattleProvocation ReadNGAckCampNewBattleProvocation(NGAckCampNewBattleProvocation value, OneBuf.ProtoReader source) {
			// A null argument means the caller wants a new message. The instance is passed to
			// NoteObject before any bytes are read, so the reader knows about it from the start of
			// decoding.
			if ((object)value == null) {
				value = new NGAckCampNewBattleProvocation();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			if ((object)value == null) {
				value = new NGAckCampNewBattleProvocation();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			byte[] tmp;
			// The current report is handed to AppendBytes, and its result replaces report only
			// when it is not null. A null result leaves the existing array on the instance
			// unchanged.
			if((tmp = OneBuf.ProtoReader.AppendBytes(value.report, source)) != null) value.report = tmp;
			if ((object)value == null) {
				value = new NGAckCampNewBattleProvocation();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// Writes only the list of rank entries: a 16-bit count followed by each
		/// CampNewBattleRankData in list order.
		/// </summary>
		private static void WriteNGAckCampNewBattleRank(NGAckCampNewBattleRank value, OneBuf.ProtoWriter dest) {
			// The check compares exact runtime types, so an instance of a class derived from
			// NGAckCampNewBattleRank throws through ThrowUnexpectedSubtype instead of being
			// written with the base layout.
			if((object)value.GetType() != typeof(SanGuo.Protocol.NGAckCampNewBattleRank)) TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGAckCampNewBattleRank), value.GetType());
			List<SanGuo.Protocol.CampNewBattleRankData> var_list;
			// When list is null nothing is written for it, not even a zero count. An empty list
			// writes a count of 0.
			if ((var_list = value.list) != null)
			{
				List<SanGuo.Protocol.CampNewBattleRankData> list0 = var_list;
				int num0 = list0.Count;
				// The count is narrowed to 16 bits. A list with 70000 entries writes 4464, which
				// is 70000 minus 65536, and the foreach still writes all 70000 elements after it.
				OneBuf.ProtoWriter.WriteUInt16((ushort)num0, dest);
				foreach (SanGuo.Protocol.CampNewBattleRankData current in list0)
				{
					WriteCampNewBattleRankData(current, dest);
				}
			}
		}
		/// <summary>
		/// Reads a 16-bit count, then that many CampNewBattleRankData elements, mirroring
		/// WriteNGAckCampNewBattleRank.
		/// </summary>
		private static NGAckCampNewBattleRank ReadNGAckCampNewBattleRank(NGAckCampNewBattleRank value, OneBuf.ProtoReader source) {
			if ((object)value == null) {
				value = new NGAckCampNewBattleRank();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			if ((object)value == null) {
				value = new NGAckCampNewBattleRank();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			List<SanGuo.Protocol.CampNewBattleRankData> list = value.list;
			// When value.list already holds entries, the decoded elements are appended after them
			// instead of replacing them.
			if(list == null) list = new List<SanGuo.Protocol.CampNewBattleRankData>();
			ushort num0 = source.ReadUInt16();
			// The post-decrement makes the loop run exactly count times. With a count of 3 the
			// tests see 3, 2 and 1 as nonzero and stop at 0, so three elements are read.
			while (num0-- != 0)
			{
				// Passing null makes the element reader build a new CampNewBattleRankData for
				// every entry, so no element object is reused.
				list.Add(ReadCampNewBattleRankData(null, source));
			}
			if ((object)value == null) {
				value = new NGAckCampNewBattleRank();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// Writes five scalar fields in a fixed order: taskid, value1, value2, the one-byte status,
		/// then index. ReadNGAckCampNewBattleSelfTaskData must consume them in exactly this
		/// sequence.
		/// </summary>
		private static void WriteNGAckCampNewBattleSelfTaskData(NGAckCampNewBattleSelfTaskData value, OneBuf.ProtoWriter dest) {
			if((object)value.GetType() != typeof(SanGuo.Protocol.NGAckCampNewBattleSelfTaskData)) TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGAckCampNewBattleSelfTaskData), value.GetType());
			OneBuf.ProtoWriter.WriteUInt32(value.taskid, dest);
			OneBuf.ProtoWriter.WriteUInt32(value.value1, dest);
			OneBuf.ProtoWriter.WriteUInt32(value.value2, dest);
			OneBuf.ProtoWriter.WriteByte(value.status, dest);
			OneBuf.ProtoWriter.WriteUInt32(value.index, dest);
		}
		/// <summary>
		/// Reads the five fields in the same order they are written. Each field is assigned
		/// directly, so values already on a supplied instance are overwritten.
		/// </summary>
		private static NGAckCampNewBattleSelfTaskData ReadNGAckCampNewBattleSelfTaskData(NGAckCampNewBattleSelfTaskData value, OneBuf.ProtoReader source) {
			if ((object)value == null) {
				value = new NGAckCampNewBattleSelfTaskData();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			if ((object)value == null) {
				value = new NGAckCampNewBattleSelfTaskData();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.taskid = source.ReadUInt32();
			if ((object)value == null) {
				value = new NGAckCampNewBattleSelfTaskData();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.value1 = source.ReadUInt32();
			if ((object)value == null) {
				value = new NGAckCampNewBattleSelfTaskData();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.value2 = source.ReadUInt32();
			if ((object)value == null) {
				value = new NGAckCampNewBattleSelfTaskData();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			// status is a single byte between two 32-bit fields. Reading it with a wider call
			// would shift index and every field after it.
			value.status = source.ReadByte();
			if ((object)value == null) {
				value = new NGAckCampNewBattleSelfTaskData();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.index = source.ReadUInt32();
			if ((object)value == null) {
				value = new NGAckCampNewBattleSelfTaskData();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// Writes the two 32-bit fields taskid and index, in that order.
		/// </summary>
		private static void WriteNGAckCampNewBattleSelfTaskGet(NGAckCampNewBattleSelfTaskGet value, OneBuf.ProtoWriter dest) {
			if((object)value.GetType() != typeof(SanGuo.Protocol.NGAckCampNewBattleSelfTaskGet)) TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGAckCampNewBattleSelfTaskGet), value.GetType());
			OneBuf.ProtoWriter.WriteUInt32(value.taskid, dest);
			OneBuf.ProtoWriter.WriteUInt32(value.index, dest);
		}
		/// <summary>
		/// Reads taskid and then index, mirroring WriteNGAckCampNewBattleSelfTaskGet. Both fields
		/// are overwritten on a supplied instance.
		/// </summary>
		private static NGAckCampNewBattleSelfTaskGet ReadNGAckCampNewBattleSelfTaskGet(NGAckCampNewBattleSelfTaskGet value, OneBuf.ProtoReader source) {
			if ((object)value == null) {
				value = new NGAckCampNewBattleSelfTaskGet();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			if ((object)value == null) {
				value = new NGAckCampNewBattleSelfTaskGet();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.taskid = source.ReadUInt32();
			if ((object)value == null) {
				value = new NGAckCampNewBattleSelfTaskGet();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.index = source.ReadUInt32();
			if ((object)value == null) {
				value = new NGAckCampNewBattleSelfTaskGet();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// Writes a one-byte type, a 32-bit formid, then path as a 16-bit count of 32-bit values.
		/// </summary>
		private static void WriteNGAckCampNewBattleStartFind(NGAckCampNewBattleStartFind value, OneBuf.ProtoWriter dest) {
			if((object)value.GetType() != typeof(SanGuo.Protocol.NGAckCampNewBattleStartFind)) TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGAckCampNewBattleStartFind), value.GetType());
			OneBuf.ProtoWriter.WriteByte(value.type, dest);
			OneBuf.ProtoWriter.WriteUInt32(value.formid, dest);
			List<uint> var_list;
			if ((var_list = value.path) != null)
			{
				List<uint> list0 = var_list;
				int num0 = list0.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)num0, dest);
				foreach (uint current in list0)
				{
          // Path entries are plain 32-bit values with no prefix of their own. The reader finds
          // their end only from the count written before them.
          OneBuf.ProtoWriter.WriteUInt32(current, dest);
				}
			}
		}
		/// <summary>
		/// Reads type, formid and then the path list, in the same order as
		/// WriteNGAckCampNewBattleStartFind.
		/// </summary>
		private static NGAckCampNewBattleStartFind ReadNGAckCampNewBattleStartFind(NGAckCampNewBattleStartFind value, OneBuf.ProtoReader source) {
			if ((object)value == null) {
				value = new NGAckCampNewBattleStartFind();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			if ((object)value == null) {
				value = new NGAckCampNewBattleStartFind();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.type = source.ReadByte();
			if ((object)value == null) {
				value = new NGAckCampNewBattleStartFind();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.formid = source.ReadUInt32();
			if ((object)value == null) {
				value = new NGAckCampNewBattleStartFind();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			List<uint> list = value.path;
			if(list == null) list = new List<uint>();
			// For a count of 0 the loop body never runs and no path values are consumed.
			ushort num0 = source.ReadUInt16();
			while (num0-- != 0)
			{
				list.Add(source.ReadUInt32());
			}
			if ((object)value == null) {
				value = new NGAckCampNewBattleStartFind();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// Writes week and version as 32-bit values and selfRank as a 16-bit value, then the ranks
		/// list of NGRoleScore entries.
		/// </summary>
		private static void WriteNGAckCampRoleRank(NGAckCampRoleRank value, OneBuf.ProtoWriter dest) {
			if((object)value.GetType() != typeof(SanGuo.Protocol.NGAckCampRoleRank)) TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGAckCampRoleRank), value.GetType());
			OneBuf.ProtoWriter.WriteUInt32(value.week, dest);
			OneBuf.ProtoWriter.WriteUInt32(value.version, dest);
			// selfRank uses 16 bits, unlike the 32-bit fields before it, and the reader must use
			// the matching ReadUInt16.
			OneBuf.ProtoWriter.WriteUInt16(value.selfRank, dest);
			List<SanGuo.Protocol.NGRoleScore> var_list;
			if ((var_list = value.ranks) != null)
			{
				List<SanGuo.Protocol.NGRoleScore> list0 = var_list;
				int num0 = list0.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)num0, dest);
				foreach (SanGuo.Protocol.NGRoleScore current in list0)
				{
					WriteNGRoleScore(current, dest);
				}
			}
		}
		/// <summary>
		/// Reads week, version and selfRank, then a counted run of NGRoleScore entries, mirroring
		/// WriteNGAckCampRoleRank.
		/// </summary>
		private static NGAckCampRoleRank ReadNGAckCampRoleRank(NGAckCampRoleRank value, OneBuf.ProtoReader source) {
			if ((object)value == null) {
				value = new NGAckCampRoleRank();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			if ((object)value == null) {
				value = new NGAckCampRoleRank();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.week = source.ReadUInt32();
			if ((object)value == null) {
				value = new NGAckCampRoleRank();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.version = source.ReadUInt32();
			if ((object)value == null) {
				value = new NGAckCampRoleRank();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			// Reading selfRank as 16 bits keeps the stream aligned, so the ranks count that
			// follows is taken from the correct position.
			value.selfRank = source.ReadUInt16();
			if ((object)value == null) {
				value = new NGAckCampRoleRank();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			List<SanGuo.Protocol.NGRoleScore> list = value.ranks;
			if(list == null) list = new List<SanGuo.Protocol.NGRoleScore>();
			ushort num0 = source.ReadUInt16();
			while (num0-- != 0)
			{
				list.Add(ReadNGRoleScore(null, source));
			}
			if ((object)value == null) {
				value = new NGAckCampRoleRank();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// Writes only the data list of CampScore entries, as a 16-bit count followed by each
		/// element.
		/// </summary>
		private static void WriteNGAckCampRolesNum(NGAckCampRolesNum value, OneBuf.ProtoWriter dest) {
			if((object)value.GetType() != typeof(SanGuo.Protocol.NGAckCampRolesNum)) TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGAckCampRolesNum), value.GetType());
			List<SanGuo.Protocol.CampScore> var_list;
			if ((var_list = value.data) != null)
			{
				List<SanGuo.Protocol.CampScore> list0 = var_list;
				int num0 = list0.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)num0, dest);
				foreach (SanGuo.Protocol.CampScore current in list0)
				{
					WriteCampScore(current, dest);
				}
			}
		}
		/// <summary>
		/// Reads a 16-bit count and that many CampScore elements. Entries already in value.data
		/// stay in front of the new ones.
		/// </summary>
		private static NGAckCampRolesNum ReadNGAckCampRolesNum(NGAckCampRolesNum value, OneBuf.ProtoReader source) {
			if ((object)value == null) {
				value = new NGAckCampRolesNum();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			if ((object)value == null) {
				value = new NGAckCampRolesNum();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			List<SanGuo.Protocol.CampScore> list = value.data;
			if(list == null) list = new List<SanGuo.Protocol.CampScore>();
			ushort num0 = source.ReadUInt16();
			while (num0-- != 0)
			{
				list.Add(ReadCampScore(null, source));
			}
			if ((object)value == null) {
				value = new NGAckCampRolesNum();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// Writes a 16-bit campId, a 32-bit version, then the scores list of RoleAndScore entries.
		/// </summary>
		private static void WriteNGAckCampScores(NGAckCampScores value, OneBuf.ProtoWriter dest) {
			if((object)value.GetType() != typeof(SanGuo.Protocol.NGAckCampScores)) TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGAckCampScores), value.GetType());
			OneBuf.ProtoWriter.WriteUInt16(value.campId, dest);
			OneBuf.ProtoWriter.WriteUInt32(value.version, dest);
			List<SanGuo.Protocol.RoleAndScore> var_list;
			if ((var_list = value.scores) != null)
			{
				List<SanGuo.Protocol.RoleAndScore> list0 = var_list;
				int num0 = list0.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)num0, dest);
				foreach (SanGuo.Protocol.RoleAndScore current in list0)
				{
					WriteRoleAndScore(current, dest);
				}
			}
		}
		/// <summary>
		/// Reads campId, version and the scores list in the order WriteNGAckCampScores writes them.
		/// </summary>
		private static NGAckCampScores ReadNGAckCampScores(NGAckCampScores value, OneBuf.ProtoReader source) {
			if ((object)value == null) {
				value = new NGAckCampScores();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			if ((object)value == null) {
				value = new NGAckCampScores();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.campId = source.ReadUInt16();
			if ((object)value == null) {
				value = new NGAckCampScores();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.version = source.ReadUInt32();
			if ((object)value == null) {
				value = new NGAckCampScores();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			// Starting from value.scores means a reused instance collects new entries after its
			// earlier ones.
			List<SanGuo.Protocol.RoleAndScore> list = value.scores;
			if(list == null) list = new List<SanGuo.Protocol.RoleAndScore>();
			ushort num0 = source.ReadUInt16();
			while (num0-- != 0)
			{
				list.Add(ReadRoleAndScore(null, source));
			}
			if ((object)value == null) {
				value = new NGAckCampScores();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// Writes a 32-bit curTollgateID, a 16-bit remainTimeofNums, four single-byte fields, and
		/// then the records list. Mixed widths make the order essential: swapping any two fields of
		/// different sizes misaligns everything after them.
		/// </summary>
		private static void WriteNGAckCampThroughInfo(NGAckCampThroughInfo value, OneBuf.ProtoWriter dest) {
			if((object)value.GetType() != typeof(SanGuo.Protocol.NGAckCampThroughInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGAckCampThroughInfo), value.GetType());
			OneBuf.ProtoWriter.WriteUInt32(value.curTollgateID, dest);
			OneBuf.ProtoWriter.WriteUInt16(value.remainTimeofNums, dest);
			// isClearance, isGetReward, onceMoreCount and resetNums each take one byte. Values
			// above 255 cannot be carried in these fields.
			OneBuf.ProtoWriter.WriteByte(value.isClearance, dest);
			OneBuf.ProtoWriter.WriteByte(value.isGetReward, dest);
			OneBuf.ProtoWriter.WriteByte(value.onceMoreCount, dest);
			OneBuf.ProtoWriter.WriteByte(value.resetNums, dest);
			List<SanGuo.Protocol.NGTRunalotteryRecord> var_list;
			if ((var_list = value.records) != null)
			{
				List<SanGuo.Protocol.NGTRunalotteryRecord> list0 = var_list;
				int num0 = list0.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)num0, dest);
				foreach (SanGuo.Protocol.NGTRunalotteryRecord current in list0)
				{
					WriteNGTRunalotteryRecord(current, dest);
				}
			}
		}
		/// <summary>
		/// Reads the seven fields in the same sequence and widths as WriteNGAckCampThroughInfo: 32,
		/// 16, four single bytes, and then the counted record list.
		/// </summary>
		private static NGAckCampThroughInfo ReadNGAckCampThroughInfo(NGAckCampThroughInfo value, OneBuf.ProtoReader source) {
			if ((object)value == null) {
				value = new NGAckCampThroughInfo();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			if ((object)value == null) {
				value = new NGAckCampThroughInfo();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.curTollgateID = source.ReadUInt32();
			if ((object)value == null) {
				value = new NGAckCampThroughInfo();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.remainTimeofNums = source.ReadUInt16();
			if ((object)value == null) {
				value = new NGAckCampThroughInfo();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.isClearance = source.ReadByte();
			if ((object)value == null) {
				value = new NGAckCampThroughInfo();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.isGetReward = source.ReadByte();
			if ((object)value == null) {
				value = new NGAckCampThroughInfo();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.onceMoreCount = source.ReadByte();
			if ((object)value == null) {
				value = new NGAckCampThroughInfo();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.resetNums = source.ReadByte();
			if ((object)value == null) {
				value = new NGAckCampThroughInfo();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			// The records count comes only after all scalar fields, so a scalar read with the
			// wrong width would be mistaken for part of this count.
			List<SanGuo.Protocol.NGTRunalotteryRecord> list = value.records;
			if(list == null) list = new List<SanGuo.Protocol.NGTRunalotteryRecord>();
			ushort num0 = source.ReadUInt16();
			while (num0-- != 0)
			{
				list.Add(ReadNGTRunalotteryRecord(null, source));
			}
			if ((object)value == null) {
				value = new NGAckCampThroughInfo();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// Writes a 16-bit campId, a 32-bit version, then the titles list of RoleTitle entries.
		/// This layout matches NGAckCampScores apart from the element type.
		/// </summary>
		private static void WriteNGAckCampTitles(NGAckCampTitles value, OneBuf.ProtoWriter dest) {
			if((object)value.GetType() != typeof(SanGuo.Protocol.NGAckCampTitles)) TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGAckCampTitles), value.GetType());
			OneBuf.ProtoWriter.WriteUInt16(value.campId, dest);
			OneBuf.ProtoWriter.WriteUInt32(value.version, dest);
			List<SanGuo.Protocol.RoleTitle> var_list;
			if ((var_list = value.titles) != null)
			{
				List<SanGuo.Protocol.RoleTitle> list0 = var_list;
				int num0 = list0.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)num0, dest);
				foreach (SanGuo.Protocol.RoleTitle current in list0)
				{
					WriteRoleTitle(current, dest);
				}
			}
		}
		/// <summary>
		/// Reads campId, version and the titles list, mirroring WriteNGAckCampTitles.
		/// </summary>
		private static NGAckCampTitles ReadNGAckCampTitles(NGAckCampTitles value, OneBuf.ProtoReader source) {
			if ((object)value == null) {
				value = new NGAckCampTitles();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			if ((object)value == null) {
				value = new NGAckCampTitles();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.campId = source.ReadUInt16();
			if ((object)value == null) {
				value = new NGAckCampTitles();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.version = source.ReadUInt32();
			if ((object)value == null) {
				value = new NGAckCampTitles();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			List<SanGuo.Protocol.RoleTitle> list = value.titles;
			if(list == null) list = new List<SanGuo.Protocol.RoleTitle>();
			ushort num0 = source.ReadUInt16();
			while (num0-- != 0)
			{
				list.Add(ReadRoleTitle(null, source));
			}
			if ((object)value == null) {
				value = new NGAckCampTitles();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// Writes a 32-bit version and then the events list of CampTurnEvent entries.
		/// </summary>
		private static void WriteNGAckCampTurnEvent(NGAckCampTurnEvent value, OneBuf.ProtoWriter dest) {
			if((object)value.GetType() != typeof(SanGuo.Protocol.NGAckCampTurnEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGAckCampTurnEvent), value.GetType());
			OneBuf.ProtoWriter.WriteUInt32(value.version, dest);
			List<SanGuo.Protocol.CampTurnEvent> var_list;
			if ((var_list = value.events) != null)
			{
				List<SanGuo.Protocol.CampTurnEvent> list0 = var_list;
				int num0 = list0.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)num0, dest);
				foreach (SanGuo.Protocol.CampTurnEvent current in list0)
				{
					WriteCampTurnEvent(current, dest);
				}
			}
		}
		/// <summary>
		/// Reads version, then a 16-bit count followed by that many CampTurnEvent elements.
		/// </summary>
		private static NGAckCampTurnEvent ReadNGAckCampTurnEvent(NGAckCampTurnEvent value, OneBuf.ProtoReader source) {
			if ((object)value == null) {
				value = new NGAckCampTurnEvent();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			if ((object)value == null) {
				value = new NGAckCampTurnEvent();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.version = source.ReadUInt32();
			if ((object)value == null) {
				value = new NGAckCampTurnEvent();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			List<SanGuo.Protocol.CampTurnEvent> list = value.events;
			if(list == null) list = new List<SanGuo.Protocol.CampTurnEvent>();
			ushort num0 = source.ReadUInt16();
			while (num0-- != 0)
			{
				list.Add(ReadCampTurnEvent(null, source));
			}
			if ((object)value == null) {
				value = new NGAckCampTurnEvent();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// Writes version, then the showItems list, then the two 32-bit fields turnCount and
		/// closeTimeout. The list sits in the middle, so its elements must be fully written before
		/// the trailing fields.
		/// </summary>
		private static void WriteNGAckCampTurnItems(NGAckCampTurnItems value, OneBuf.ProtoWriter dest) {
			if((object)value.GetType() != typeof(SanGuo.Protocol.NGAckCampTurnItems)) TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGAckCampTurnItems), value.GetType());
			OneBuf.ProtoWriter.WriteUInt32(value.version, dest);
			List<SanGuo.Protocol.CampTurnItem> var_list;
			if ((var_list = value.showItems) != null)
			{
				List<SanGuo.Protocol.CampTurnItem> list0 = var_list;
				int num0 = list0.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)num0, dest);
				foreach (SanGuo.Protocol.CampTurnItem current in list0)
				{
					WriteCampTurnItem(current, dest);
				}
			}
			// If showItems is null no count is written, and turnCount follows version directly in
			// the output.
			OneBuf.ProtoWriter.WriteUInt32(value.turnCount, dest);
			OneBuf.ProtoWriter.WriteUInt32(value.closeTimeout, dest);
		}
		/// <summary>
		/// Reads version, the counted showItems list, and then turnCount and closeTimeout. The
		/// reader must consume every list element before reaching the two trailing fields.
		/// </summary>
		private static NGAckCampTurnItems ReadNGAckCampTurnItems(NGAckCampTurnItems value, OneBuf.ProtoReader source) {
			if ((object)value == null) {
				value = new NGAckCampTurnItems();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			if ((object)value == null) {
				value = new NGAckCampTurnItems();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.version = source.ReadUInt32();
			if ((object)value == null) {
				value = new NGAckCampTurnItems();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			List<SanGuo.Protocol.CampTurnItem> list = value.showItems;
			if(list == null) list = new List<SanGuo.Protocol.CampTurnItem>();
			ushort num0 = source.ReadUInt16();
			while (num0-- != 0)
			{
				list.Add(ReadCampTurnItem(null, source));
			}
			if ((object)value == null) {
				value = new NGAckCampTurnItems();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			// These two fields come only after the last list element. With a count of 2, both
			// CampTurnItem records are read before turnCount.
			value.turnCount = source.ReadUInt32();
			if ((object)value == null) {
				value = new NGAckCampTurnItems();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.closeTimeout = source.ReadUInt32();
			if ((object)value == null) {
				value = new NGAckCampTurnItems();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// Writes a 32-bit position followed by two lists that share the element type
		/// NGReqActGetGiftBonus: items first and then bonus. Each list carries its own 16-bit
		/// count.
		/// </summary>
		private static void WriteNGAckCampTurnRoll(NGAckCampTurnRoll value, OneBuf.ProtoWriter dest) {
			if((object)value.GetType() != typeof(SanGuo.Protocol.NGAckCampTurnRoll)) TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.Protocol.NGAckCampTurnRoll), value.GetType());
			OneBuf.ProtoWriter.WriteUInt32(value.position, dest);
			List<SanGuo.Protocol.NGReqActGetGiftBonus> var_list;
			if ((var_list = value.items) != null)
			{
				List<SanGuo.Protocol.NGReqActGetGiftBonus> list0 = var_list;
				int num0 = list0.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)num0, dest);
				foreach (SanGuo.Protocol.NGReqActGetGiftBonus current in list0)
				{
					WriteNGReqActGetGiftBonus(current, dest);
				}
			}
			// The second list gets a separate count, so the reader can tell where items ends and
			// bonus begins, even though both use the same element encoding.
			List<SanGuo.Protocol.NGReqActGetGiftBonus> var_list2;
			if ((var_list2 = value.bonus) != null)
			{
				List<SanGuo.Protocol.NGReqActGetGiftBonus> list1 = var_list2;
				int num1 = list1.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)num1, dest);
				foreach (SanGuo.Protocol.NGReqActGetGiftBonus current2 in list1)
				{
					WriteNGReqActGetGiftBonus(current2, dest);
				}
			}
		}
		/// <summary>
		/// Reads position, then the items list, then the bonus list, each list preceded by its own
		/// 16-bit count.
		/// </summary>
		private static NGAckCampTurnRoll ReadNGAckCampTurnRoll(NGAckCampTurnRoll value, OneBuf.ProtoReader source) {
			if ((object)value == null) {
				value = new NGAckCampTurnRoll();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			if ((object)value == null) {
				value = new NGAckCampTurnRoll();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			value.position = source.ReadUInt32();
			if ((object)value == null) {
				value = new NGAckCampTurnRoll();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			List<SanGuo.Protocol.NGReqActGetGiftBonus> list = value.items;
			if(list == null) list = new List<SanGuo.Protocol.NGReqActGetGiftBonus>();
			ushort num0 = source.ReadUInt16();
			while (num0-- != 0)
			{
				list.Add(ReadNGReqActGetGiftBonus(null, source));
			}
			if ((object)value == null) {
				value = new NGAckCampTurnRoll();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			// The same list variable is pointed at value.bonus so the second run of elements goes
			// to that field. The elements read for items stay in value.items.
			list = value.bonus;
			if(list == null) list = new List<SanGuo.Protocol.NGReqActGetGiftBonus>();
			// num0 is reused for the second count. The first loop has already finished with it, so
			// overwriting it here is safe.
			num0 = source.ReadUInt16();
			while (num0-- != 0)
			{
				list.Add(ReadNGReqActGetGiftBonus(null, source));
			}
			if ((object)value == null) {
				value = new NGAckCampTurnRoll();
				OneBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
	}
}
