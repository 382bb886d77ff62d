/*
 * Converts a run of request messages to and from a binary stream, writing and reading fields in a
 * fixed order with no field numbers or lengths on the wire. Each Write method first checks that
 * the object is exactly the declared type and then writes its fields in order. The matching Read
 * method fills the instance it is given, or creates one and registers it with the reader through
 * NoteObject, and then reads the same fields in the same order and widths. Lists are sent as a
 * 16-bit count followed by the elements, and nested messages are handled by their own Write and
 * Read pair. A Write method and its Read method must change together, because a single changed
 * width or order shifts every field read after it.
 */
namespace SanGuo.Protocol
{
	using OneBuf;
	using OneBuf.Meta;
	using System.Collections.Generic;

	public sealed partial class ProtocolSerializer : TypeModel {
		/// <summary>
		/// Reads a 32-bit operation code, then a 16-bit count, then that many 64-bit mail ids.
		/// </summary>
		static NGReqOperateMail ReadNGReqOperateMail(NGReqOperateMail value, ProtoReader reader)
		{
			// The same pattern runs through every Read method here: a null value gets a new
			// instance registered with the reader, and otherwise the caller's instance is
			// overwritten field by field and returned.
			if (value == null)
			{
				value = new NGReqOperateMail();
				ProtoReader.NoteObject(value, reader);
			}
			value.operation = reader.ReadUInt32();
			List<ulong> mails = value.mails;
			if (mails == null)
			{
				mails = new List<ulong>();
			}
			// The loop counts down from the prefix, so a count of 3 reads three ids and a count of
			// 0 reads none.
			ushort count = reader.ReadUInt16();
			while (count != 0)
			{
				mails.Add(reader.ReadUInt64());
				count--;
			}
			return value;
		}
		/// <summary>
		/// NGReqPayOpen has no fields, so after the type check nothing is written, and its reader
		/// consumes nothing from the stream.
		/// </summary>
		static void WriteNGReqPayOpen(NGReqPayOpen value, ProtoWriter writer)
		{
			// The exact type comparison rejects a derived instance through ThrowUnexpectedSubtype
			// rather than writing only its base fields, which the reader could not tell apart.
			if (value.GetType() != typeof(NGReqPayOpen))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqPayOpen), value.GetType());
			}
		}
		static NGReqPayOpen ReadNGReqPayOpen(NGReqPayOpen value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGReqPayOpen();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// This is another message with no fields: only the exact type check runs.
		/// </summary>
		static void WriteNGReqPayStatus(NGReqPayStatus value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGReqPayStatus))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqPayStatus), value.GetType());
			}
		}
		static NGReqPayStatus ReadNGReqPayStatus(NGReqPayStatus value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGReqPayStatus();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// The only field is a 64-bit version, read back by ReadNGReqProLeagueList with the same
		/// width.
		/// </summary>
		static void WriteNGReqProLeagueList(NGReqProLeagueList value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGReqProLeagueList))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqProLeagueList), value.GetType());
			}
			ProtoWriter.WriteUInt64(value.version, writer);
		}
		static NGReqProLeagueList ReadNGReqProLeagueList(NGReqProLeagueList value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGReqProLeagueList();
				ProtoReader.NoteObject(value, reader);
			}
			value.version = reader.ReadUInt64();
			return value;
		}
		/// <summary>
		/// No fields are written after the type check.
		/// </summary>
		static void WriteNGReqPvebossBaseInfo(NGReqPvebossBaseInfo value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGReqPvebossBaseInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqPvebossBaseInfo), value.GetType());
			}
		}
		static NGReqPvebossBaseInfo ReadNGReqPvebossBaseInfo(NGReqPvebossBaseInfo value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGReqPvebossBaseInfo();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes chapterID and sceneID as 32-bit values and count as a 16-bit value.
		/// ReadNGReqPVESweep must use the same widths, or sceneID and count would be read from the
		/// wrong bytes.
		/// </summary>
		static void WriteNGReqPVESweep(NGReqPVESweep value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGReqPVESweep))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqPVESweep), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.chapterID, writer);
			ProtoWriter.WriteUInt32(value.sceneID, writer);
			ProtoWriter.WriteUInt16(value.count, writer);
		}
		static NGReqPVESweep ReadNGReqPVESweep(NGReqPVESweep value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGReqPVESweep();
				ProtoReader.NoteObject(value, reader);
			}
			value.chapterID = reader.ReadUInt32();
			value.sceneID = reader.ReadUInt32();
			value.count = reader.ReadUInt16();
			return value;
		}
		/// <summary>
		/// Writes type as a single byte, followed by the from and to bounds as 32-bit values, in
		/// that order.
		/// </summary>
		static void WriteNGReqRankList(NGReqRankList value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGReqRankList))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqRankList), value.GetType());
			}
			ProtoWriter.WriteByte(value.type, writer);
			ProtoWriter.WriteUInt32(value.from, writer);
			ProtoWriter.WriteUInt32(value.to, writer);
		}
		static NGReqRankList ReadNGReqRankList(NGReqRankList value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGReqRankList();
				ProtoReader.NoteObject(value, reader);
			}
			// The order matches WriteNGReqRankList: first the byte, then from, then to.
			value.type = reader.ReadByte();
			value.from = reader.ReadUInt32();
			value.to = reader.ReadUInt32();
			return value;
		}
		/// <summary>
		/// nShopType goes out as 16 bits, while unShopType in NGReqResetShopBuyCount goes out as 32
		/// bits. Each reader has to use its own message's width.
		/// </summary>
		static void WriteNGReqRefreshShopList(NGReqRefreshShopList value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGReqRefreshShopList))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqRefreshShopList), value.GetType());
			}
			ProtoWriter.WriteUInt16(value.nShopType, writer);
		}
		static NGReqRefreshShopList ReadNGReqRefreshShopList(NGReqRefreshShopList value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGReqRefreshShopList();
				ProtoReader.NoteObject(value, reader);
			}
			value.nShopType = reader.ReadUInt16();
			return value;
		}
		/// <summary>
		/// The only field is a 32-bit relicsid, and the same layout is used by NGReqRelicsUnlock.
		/// </summary>
		static void WriteNGReqRelicsGrade(NGReqRelicsGrade value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGReqRelicsGrade))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqRelicsGrade), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.relicsid, writer);
		}
		static NGReqRelicsGrade ReadNGReqRelicsGrade(NGReqRelicsGrade value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGReqRelicsGrade();
				ProtoReader.NoteObject(value, reader);
			}
			value.relicsid = reader.ReadUInt32();
			return value;
		}
		/// <summary>
		/// Writes relicsid and then count, both as 32-bit values.
		/// </summary>
		static void WriteNGReqRelicsStrond(NGReqRelicsStrond value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGReqRelicsStrond))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqRelicsStrond), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.relicsid, writer);
			ProtoWriter.WriteUInt32(value.count, writer);
		}
		static NGReqRelicsStrond ReadNGReqRelicsStrond(NGReqRelicsStrond value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGReqRelicsStrond();
				ProtoReader.NoteObject(value, reader);
			}
			value.relicsid = reader.ReadUInt32();
			value.count = reader.ReadUInt32();
			return value;
		}
		static void WriteNGReqRelicsUnlock(NGReqRelicsUnlock value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGReqRelicsUnlock))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqRelicsUnlock), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.relicsid, writer);
		}
		static NGReqRelicsUnlock ReadNGReqRelicsUnlock(NGReqRelicsUnlock value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGReqRelicsUnlock();
				ProtoReader.NoteObject(value, reader);
			}
			value.relicsid = reader.ReadUInt32();
			return value;
		}
		/// <summary>
		/// A null allInfo writes nothing at all. A non-null one is written through WriteString.
		/// </summary>
		static void WriteNGReqReportDeviceInfo(NGReqReportDeviceInfo value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGReqReportDeviceInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqReportDeviceInfo), value.GetType());
			}
			string allInfo = value.allInfo;
			if (allInfo != null)
			{
				ProtoWriter.WriteString(allInfo, writer);
			}
		}
		static NGReqReportDeviceInfo ReadNGReqReportDeviceInfo(NGReqReportDeviceInfo value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGReqReportDeviceInfo();
				ProtoReader.NoteObject(value, reader);
			}
			// If the string that comes back is null, any allInfo already on the instance is left
			// as it was.
			string allInfo = reader.ReadString();
			if (allInfo != null)
			{
				value.allInfo = allInfo;
			}
			return value;
		}
		/// <summary>
		/// pointid takes a single byte on the wire.
		/// </summary>
		static void WriteNGReqReportGuildPoint(NGReqReportGuildPoint value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGReqReportGuildPoint))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqReportGuildPoint), value.GetType());
			}
			ProtoWriter.WriteByte(value.pointid, writer);
		}
		static NGReqReportGuildPoint ReadNGReqReportGuildPoint(NGReqReportGuildPoint value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGReqReportGuildPoint();
				ProtoReader.NoteObject(value, reader);
			}
			value.pointid = reader.ReadByte();
			return value;
		}
		/// <summary>
		/// The only field is the 32-bit unCurLottery.
		/// </summary>
		static void WriteNGReqRequestLottery(NGReqRequestLottery value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGReqRequestLottery))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqRequestLottery), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.unCurLottery, writer);
		}
		static NGReqRequestLottery ReadNGReqRequestLottery(NGReqRequestLottery value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGReqRequestLottery();
				ProtoReader.NoteObject(value, reader);
			}
			value.unCurLottery = reader.ReadUInt32();
			return value;
		}
		/// <summary>
		/// The only field is the 32-bit unShopType.
		/// </summary>
		static void WriteNGReqResetShopBuyCount(NGReqResetShopBuyCount value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGReqResetShopBuyCount))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqResetShopBuyCount), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.unShopType, writer);
		}
		static NGReqResetShopBuyCount ReadNGReqResetShopBuyCount(NGReqResetShopBuyCount value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGReqResetShopBuyCount();
				ProtoReader.NoteObject(value, reader);
			}
			value.unShopType = reader.ReadUInt32();
			return value;
		}
		/// <summary>
		/// Writes the session id, the one-byte byShowInfoOnly, and then the vecUserId list. If the
		/// list is null, neither the count nor any element is written.
		/// </summary>
		static void WriteNGReqRoleFormsInfo(NGReqRoleFormsInfo value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGReqRoleFormsInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqRoleFormsInfo), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.dwSessionId, writer);
			ProtoWriter.WriteByte(value.byShowInfoOnly, writer);
			List<RoleFormReqForms> users = value.vecUserId;
			if (users != null)
			{
				// Count is cast to ushort, so the prefix holds only the low 16 bits of the list
				// size, and the loop still writes every element.
				ProtoWriter.WriteUInt16((ushort)users.Count, writer);
				foreach (RoleFormReqForms user in users)
				{
					// Each element is written inline through WriteRoleFormReqForms, with no
					// per-element length, so the reader must walk the elements one after another.
					WriteRoleFormReqForms(user, writer);
				}
			}
		}
		/// <summary>
		/// Reads the session id, the flag byte, a 16-bit count, and then that many RoleFormReqForms
		/// in turn.
		/// </summary>
		static NGReqRoleFormsInfo ReadNGReqRoleFormsInfo(NGReqRoleFormsInfo value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGReqRoleFormsInfo();
				ProtoReader.NoteObject(value, reader);
			}
			value.dwSessionId = reader.ReadUInt32();
			value.byShowInfoOnly = reader.ReadByte();
			List<RoleFormReqForms> users = value.vecUserId;
			if (users == null)
			{
				users = new List<RoleFormReqForms>();
			}
			ushort count = reader.ReadUInt16();
			while (count != 0)
			{
				// Passing null to ReadRoleFormReqForms reads each element into a new object
				// instead of reusing an existing one.
				users.Add(ReadRoleFormReqForms(null, reader));
				count--;
			}
			return value;
		}
		/// <summary>
		/// Writes sessionId and dwModuleId, and then the roleIds list as a 16-bit count followed by
		/// 32-bit ids. A null list writes neither.
		/// </summary>
		static void WriteNGReqRolesFormInfo(NGReqRolesFormInfo value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGReqRolesFormInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqRolesFormInfo), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.sessionId, writer);
			ProtoWriter.WriteUInt32(value.dwModuleId, writer);
			List<uint> roleIds = value.roleIds;
			if (roleIds != null)
			{
				ProtoWriter.WriteUInt16((ushort)roleIds.Count, writer);
				foreach (uint roleId in roleIds)
				{
					ProtoWriter.WriteUInt32(roleId, writer);
				}
			}
		}
		/// <summary>
		/// The read order mirrors WriteNGReqRolesFormInfo: two 32-bit values, then the count, then
		/// the ids.
		/// </summary>
		static NGReqRolesFormInfo ReadNGReqRolesFormInfo(NGReqRolesFormInfo value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGReqRolesFormInfo();
				ProtoReader.NoteObject(value, reader);
			}
			value.sessionId = reader.ReadUInt32();
			value.dwModuleId = reader.ReadUInt32();
			List<uint> roleIds = value.roleIds;
			if (roleIds == null)
			{
				roleIds = new List<uint>();
			}
			// For example, a count of 2 reads two more 32-bit ids before the method returns.
			ushort count = reader.ReadUInt16();
			while (count != 0)
			{
				roleIds.Add(reader.ReadUInt32());
				count--;
			}
			return value;
		}
		/// <summary>
		/// This is the same layout as NGReqRolesFormInfo without dwModuleId: the session id, then
		/// the counted list of 32-bit role ids.
		/// </summary>
		static void WriteNGReqRolesShowInfo(NGReqRolesShowInfo value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGReqRolesShowInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqRolesShowInfo), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.sessionId, writer);
			List<uint> roleIds = value.roleIds;
			if (roleIds != null)
			{
				ProtoWriter.WriteUInt16((ushort)roleIds.Count, writer);
				foreach (uint roleId in roleIds)
				{
					ProtoWriter.WriteUInt32(roleId, writer);
				}
			}
		}
		/// <summary>
		/// Reads sessionId, then a 16-bit count, then that many 32-bit role ids.
		/// </summary>
		static NGReqRolesShowInfo ReadNGReqRolesShowInfo(NGReqRolesShowInfo value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGReqRolesShowInfo();
				ProtoReader.NoteObject(value, reader);
			}
			value.sessionId = reader.ReadUInt32();
			List<uint> roleIds = value.roleIds;
			if (roleIds == null)
			{
				roleIds = new List<uint>();
			}
			ushort count = reader.ReadUInt16();
			while (count != 0)
			{
				roleIds.Add(reader.ReadUInt32());
				count--;
			}
			return value;
		}
		/// <summary>
		/// Writes exactly six 64-bit ids, id1 through id6, with no count, so the message always has
		/// the same size. WriteNGReqSaveFromFormat relies on this to embed it inline.
		/// </summary>
		static void WriteNGReqSaveCamp(NGReqSaveCamp value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGReqSaveCamp))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqSaveCamp), value.GetType());
			}
			ProtoWriter.WriteUInt64(value.id1, writer);
			ProtoWriter.WriteUInt64(value.id2, writer);
			ProtoWriter.WriteUInt64(value.id3, writer);
			ProtoWriter.WriteUInt64(value.id4, writer);
			ProtoWriter.WriteUInt64(value.id5, writer);
			ProtoWriter.WriteUInt64(value.id6, writer);
		}
		/// <summary>
		/// Reads the six ids in the order they are written. Because there is no count or marker,
		/// all six are always consumed.
		/// </summary>
		static NGReqSaveCamp ReadNGReqSaveCamp(NGReqSaveCamp value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGReqSaveCamp();
				ProtoReader.NoteObject(value, reader);
			}
			value.id1 = reader.ReadUInt64();
			value.id2 = reader.ReadUInt64();
			value.id3 = reader.ReadUInt64();
			value.id4 = reader.ReadUInt64();
			value.id5 = reader.ReadUInt64();
			value.id6 = reader.ReadUInt64();
			return value;
		}
		/// <summary>
		/// Writes the type and gift id. The nested camp form is written inline with no length or
		/// presence marker, and a null form as an empty one, as the reader always reads one.
		/// </summary>
		static void WriteNGReqSaveFromFormat(NGReqSaveFromFormat value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGReqSaveFromFormat))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqSaveFromFormat), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.dwType, writer);
			ProtoWriter.WriteUInt32(value.dwGiftId, writer);
			WriteNGReqSaveCamp(value.form ?? new NGReqSaveCamp(), writer);
		}
		static NGReqSaveFromFormat ReadNGReqSaveFromFormat(NGReqSaveFromFormat value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGReqSaveFromFormat();
				ProtoReader.NoteObject(value, reader);
			}
			value.dwType = reader.ReadUInt32();
			value.dwGiftId = reader.ReadUInt32();
			// The camp is always read here, as one is always written. Any existing form instance
			// is passed in to be filled in place.
			NGReqSaveCamp form = ReadNGReqSaveCamp(value.form, reader);
			if (form != null)
			{
				value.form = form;
			}
			return value;
		}
		/// <summary>
		/// Writes spotid and then stars, both as 32-bit values, after the exact type check.
		/// </summary>
		static void WriteNGReqSaveSpotStars(NGReqSaveSpotStars value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGReqSaveSpotStars))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGReqSaveSpotStars), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.spotid, writer);
			ProtoWriter.WriteUInt32(value.stars, writer);
		}
	}
}
