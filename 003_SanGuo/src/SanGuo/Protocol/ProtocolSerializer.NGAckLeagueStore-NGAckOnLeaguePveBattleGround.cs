/*
 * Converts game acknowledgement messages to and from a fixed-order binary stream through the
 * OneBuf ProtoWriter and ProtoReader, as part of the shared ProtocolSerializer type model. Each
 * writer first rejects any subclass of its exact type, then emits the fields in declaration order
 * with no tags, so the matching reader must consume them in the same order and with the same
 * widths. Lists are sent as a 16-bit count followed by that many elements, and each element is
 * handled by its own Write or Read helper in ProtocolSerializer. Readers accept an existing
 * instance to fill, or null to create and register a fresh one with the reader.
 */
using OneBuf;
using OneBuf.Meta;
using System.Collections.Generic;
namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : TypeModel
	{
        /// <summary>
        /// Reads byCanDistribute as one byte, then a 16-bit count and that many STLFIdCount entries
        /// into wGoods. The order must match the sender exactly, since nothing on the wire marks
        /// where a field begins.
        /// </summary>
        private static NGAckLeagueStore ReadNGAckLeagueStore(NGAckLeagueStore value, ProtoReader reader)
		{
			// A null value means the caller wants a new object. NoteObject hands it to the reader
			// so it is tracked as the object under construction before any fields are read into
			// it.
			if (value == null)
			{
				value = new NGAckLeagueStore();
				ProtoReader.NoteObject(value, reader);
			}
			if (value == null)
			{
				value = new NGAckLeagueStore();
				ProtoReader.NoteObject(value, reader);
			}
			byte byteValue = reader.ReadByte();
			value.byCanDistribute = byteValue;
			if (value == null)
			{
				value = new NGAckLeagueStore();
				ProtoReader.NoteObject(value, reader);
			}
			// When wGoods already holds a list, decoded goods are appended after its current
			// entries rather than replacing them.
			List<STLFIdCount> list = value.wGoods;
			if (list == null)
			{
				list = new List<STLFIdCount>();
			}
			// The count is an unsigned 16-bit value, so at most 65,535 goods can follow; a count
			// of zero means no elements are read.
			ushort count = reader.ReadUInt16();
			// Counts down to zero: a count of 3 reads an entry at 3, 2 and 1 and stops at 0, so
			// exactly count entries are consumed.
			while (true)
			{
				if (count == 0)
				{
					break;
				}
				// Passing null makes ReadSTLFIdCount build a fresh entry each time, so no two list
				// items share an instance.
				list.Add(ReadSTLFIdCount(null, reader));
				count = (ushort)(count - 1);
			}
			if (value == null)
			{
				value = new NGAckLeagueStore();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes three 32-bit unsigned fields in the order dwUserId, dwGoodsId, dwGoodsCount,
		/// which ReadNGAckLeagueStoreDistribute reads back in the same order.
		/// </summary>
		private static void WriteNGAckLeagueStoreDistribute(NGAckLeagueStoreDistribute value, ProtoWriter writer)
		{
			// The exact-type test means a derived class is refused through ThrowUnexpectedSubtype
			// instead of being written as its base type. The value must not be null, because
			// calling GetType on null throws NullReferenceException.
			if (value.GetType() != typeof(NGAckLeagueStoreDistribute))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckLeagueStoreDistribute), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.dwUserId, writer);
			ProtoWriter.WriteUInt32(value.dwGoodsId, writer);
			ProtoWriter.WriteUInt32(value.dwGoodsCount, writer);
		}
        /// <summary>
        /// Mirrors WriteNGAckLeagueStoreDistribute: three ReadUInt32 calls fill dwUserId, dwGoodsId
        /// and dwGoodsCount. All three fields have the same width, so swapping any two reads would
        /// exchange their values without raising an error.
        /// </summary>
        private static NGAckLeagueStoreDistribute ReadNGAckLeagueStoreDistribute(NGAckLeagueStoreDistribute value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGAckLeagueStoreDistribute();
				ProtoReader.NoteObject(value, reader);
			}
			if (value == null)
			{
				value = new NGAckLeagueStoreDistribute();
				ProtoReader.NoteObject(value, reader);
			}
			// uintValue is reused for each of the three fields. Every read advances the reader, so
			// each assignment must follow its own read.
			uint uintValue = reader.ReadUInt32();
			value.dwUserId = uintValue;
			if (value == null)
			{
				value = new NGAckLeagueStoreDistribute();
				ProtoReader.NoteObject(value, reader);
			}
			uintValue = reader.ReadUInt32();
			value.dwGoodsId = uintValue;
			if (value == null)
			{
				value = new NGAckLeagueStoreDistribute();
				ProtoReader.NoteObject(value, reader);
			}
			uintValue = reader.ReadUInt32();
			value.dwGoodsCount = uintValue;
			if (value == null)
			{
				value = new NGAckLeagueStoreDistribute();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes fid as a 64-bit value and fpos as a 16-bit value; the reader must use the same
		/// widths, or every later field shifts.
		/// </summary>
		private static void WriteNGAckLeveCamp(NGAckLeveCamp value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckLeveCamp))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckLeveCamp), value.GetType());
			}
			ProtoWriter.WriteUInt64(value.fid, writer);
			ProtoWriter.WriteUInt16(value.fpos, writer);
		}
		/// <summary>
		/// Reads fid and then fpos with ReadUInt64 and ReadUInt16, matching the widths that
		/// WriteNGAckLeveCamp uses.
		/// </summary>
		private static NGAckLeveCamp ReadNGAckLeveCamp(NGAckLeveCamp value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGAckLeveCamp();
				ProtoReader.NoteObject(value, reader);
			}
			if (value == null)
			{
				value = new NGAckLeveCamp();
				ProtoReader.NoteObject(value, reader);
			}
			ulong ulongValue = reader.ReadUInt64();
			value.fid = ulongValue;
			if (value == null)
			{
				value = new NGAckLeveCamp();
				ProtoReader.NoteObject(value, reader);
			}
			ushort ushortValue = reader.ReadUInt16();
			value.fpos = ushortValue;
			if (value == null)
			{
				value = new NGAckLeveCamp();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes vecList as a 16-bit count followed by each PkgLimitCharge in list order, through
		/// WritePkgLimitCharge.
		/// </summary>
		private static void WriteNGAckLimitChargeList(NGAckLimitChargeList value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckLimitChargeList))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckLimitChargeList), value.GetType());
			}
			if (value.vecList != null)
			{
				List<PkgLimitCharge> list = value.vecList;
				int count = list.Count;
				// Count is sent as a 16-bit prefix, so lists must stay within 65,535 entries for
				// the prefix to equal the number of items the loop writes.
				ProtoWriter.WriteUInt16((ushort)count, writer);
				foreach (PkgLimitCharge pkgLimitCharge in list)
				{
					WritePkgLimitCharge(pkgLimitCharge, writer);
				}
			}
		}
		/// <summary>
		/// Reads the 16-bit count and then that many PkgLimitCharge records, each built fresh by
		/// ReadPkgLimitCharge.
		/// </summary>
		private static NGAckLimitChargeList ReadNGAckLimitChargeList(NGAckLimitChargeList value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGAckLimitChargeList();
				ProtoReader.NoteObject(value, reader);
			}
			if (value == null)
			{
				value = new NGAckLimitChargeList();
				ProtoReader.NoteObject(value, reader);
			}
			// An existing vecList keeps its entries, and the decoded charges are added after them.
			List<PkgLimitCharge> list = value.vecList;
			if (list == null)
			{
				list = new List<PkgLimitCharge>();
			}
			// A count of zero skips the loop, so no PkgLimitCharge record is read.
			ushort count = reader.ReadUInt16();
			while (true)
			{
				if (count == 0)
				{
					break;
				}
				list.Add(ReadPkgLimitCharge(null, reader));
				count = (ushort)(count - 1);
			}
			if (value == null)
			{
				value = new NGAckLimitChargeList();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes userID as a 32-bit value, then cardIDList as a 16-bit count followed by one
		/// 32-bit value per card id.
		/// </summary>
		private static void WriteNGAckLoginGame(NGAckLoginGame value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckLoginGame))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckLoginGame), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.userID, writer);
			if (value.cardIDList != null)
			{
				List<uint> list = value.cardIDList;
				int count = list.Count;
				ProtoWriter.WriteUInt16((ushort)count, writer);
				foreach (uint cardId in list)
				{
					ProtoWriter.WriteUInt32(cardId, writer);
				}
			}
		}
		/// <summary>
		/// Reads userID, then the card id count, then that many 32-bit ids. Unlike the object
		/// lists, each element is a plain ReadUInt32 call with no nested reader.
		/// </summary>
		private static NGAckLoginGame ReadNGAckLoginGame(NGAckLoginGame value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGAckLoginGame();
				ProtoReader.NoteObject(value, reader);
			}
			if (value == null)
			{
				value = new NGAckLoginGame();
				ProtoReader.NoteObject(value, reader);
			}
			uint uintValue = reader.ReadUInt32();
			value.userID = uintValue;
			if (value == null)
			{
				value = new NGAckLoginGame();
				ProtoReader.NoteObject(value, reader);
			}
			List<uint> list = value.cardIDList;
			if (list == null)
			{
				list = new List<uint>();
			}
			ushort count = reader.ReadUInt16();
			while (true)
			{
				if (count == 0)
				{
					break;
				}
				// Each iteration consumes exactly one 32-bit value, so a count of 2 reads two ids
				// and leaves the reader at whatever follows this message.
				list.Add(reader.ReadUInt32());
				count = (ushort)(count - 1);
			}
			if (value == null)
			{
				value = new NGAckLoginGame();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes unCurLottery and unRemainTimeSeconds as 32-bit values, then unUserListSize, which
		/// is a List, as a 16-bit count followed by each NGTUserLottery entry.
		/// </summary>
		private static void WriteNGAckLotteryInfo(NGAckLotteryInfo value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckLotteryInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckLotteryInfo), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.unCurLottery, writer);
			ProtoWriter.WriteUInt32(value.unRemainTimeSeconds, writer);
			if (value.unUserListSize != null)
			{
				List<NGTUserLottery> list = value.unUserListSize;
				int count = list.Count;
				ProtoWriter.WriteUInt16((ushort)count, writer);
				foreach (NGTUserLottery nGTUserLottery in list)
				{
					WriteNGTUserLottery(nGTUserLottery, writer);
				}
			}
		}
        /// <summary>
        /// Reads the two 32-bit fields and then the counted NGTUserLottery list, in the order
        /// WriteNGAckLotteryInfo emits them.
        /// </summary>
        private static NGAckLotteryInfo ReadNGAckLotteryInfo(NGAckLotteryInfo value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGAckLotteryInfo();
				ProtoReader.NoteObject(value, reader);
			}
			if (value == null)
			{
				value = new NGAckLotteryInfo();
				ProtoReader.NoteObject(value, reader);
			}
			uint uintValue = reader.ReadUInt32();
			value.unCurLottery = uintValue;
			if (value == null)
			{
				value = new NGAckLotteryInfo();
				ProtoReader.NoteObject(value, reader);
			}
			uintValue = reader.ReadUInt32();
			value.unRemainTimeSeconds = uintValue;
			if (value == null)
			{
				value = new NGAckLotteryInfo();
				ProtoReader.NoteObject(value, reader);
			}
			// Decoded lottery entries are appended after any entries unUserListSize already holds.
			List<NGTUserLottery> list = value.unUserListSize;
			if (list == null)
			{
				list = new List<NGTUserLottery>();
			}
			ushort count = reader.ReadUInt16();
			while (true)
			{
				if (count == 0)
				{
					break;
				}
				list.Add(ReadNGTUserLottery(null, reader));
				count = (ushort)(count - 1);
			}
			if (value == null)
			{
				value = new NGAckLotteryInfo();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes type and useItem as single bytes, then vecItemInfo as a counted list of
		/// NGTMagicalBoxIdCount entries.
		/// </summary>
		private static void WriteNGAckMagicalBox(NGAckMagicalBox value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckMagicalBox))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckMagicalBox), value.GetType());
			}
			ProtoWriter.WriteByte(value.type, writer);
			ProtoWriter.WriteByte(value.useItem, writer);
			if (value.vecItemInfo != null)
			{
				List<NGTMagicalBoxIdCount> list = value.vecItemInfo;
				int count = list.Count;
				ProtoWriter.WriteUInt16((ushort)count, writer);
				foreach (NGTMagicalBoxIdCount nGTMagicalBoxIdCount in list)
				{
					WriteNGTMagicalBoxIdCount(nGTMagicalBoxIdCount, writer);
				}
			}
		}
		/// <summary>
		/// Reads type and useItem, one byte each, then the entry count and that many
		/// NGTMagicalBoxIdCount entries.
		/// </summary>
		private static NGAckMagicalBox ReadNGAckMagicalBox(NGAckMagicalBox value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGAckMagicalBox();
				ProtoReader.NoteObject(value, reader);
			}
			if (value == null)
			{
				value = new NGAckMagicalBox();
				ProtoReader.NoteObject(value, reader);
			}
			byte byteValue = reader.ReadByte();
			value.type = byteValue;
			if (value == null)
			{
				value = new NGAckMagicalBox();
				ProtoReader.NoteObject(value, reader);
			}
			// The two bytes are distinguished only by their position, so type must be read first
			// and useItem second to match the writer.
			byteValue = reader.ReadByte();
			value.useItem = byteValue;
			if (value == null)
			{
				value = new NGAckMagicalBox();
				ProtoReader.NoteObject(value, reader);
			}
			List<NGTMagicalBoxIdCount> list = value.vecItemInfo;
			if (list == null)
			{
				list = new List<NGTMagicalBoxIdCount>();
			}
			ushort count = reader.ReadUInt16();
			while (true)
			{
				if (count == 0)
				{
					break;
				}
				list.Add(ReadNGTMagicalBoxIdCount(null, reader));
				count = (ushort)(count - 1);
			}
			if (value == null)
			{
				value = new NGAckMagicalBox();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes six 32-bit values in a fixed order, then the single byte diaFirstFree. The
		/// message has no lists, so the record always contains the same seven fields.
		/// </summary>
		private static void WriteNGAckMagicalBoxInfo(NGAckMagicalBoxInfo value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckMagicalBoxInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckMagicalBoxInfo), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.silverRemainTimes, writer);
			ProtoWriter.WriteUInt32(value.diamRemainTimes, writer);
			ProtoWriter.WriteUInt32(value.silverOneToal, writer);
			ProtoWriter.WriteUInt32(value.silverTenToal, writer);
			ProtoWriter.WriteUInt32(value.freeSilverSeconds, writer);
			ProtoWriter.WriteUInt32(value.freeDiamSeconds, writer);
			ProtoWriter.WriteByte(value.diaFirstFree, writer);
		}
		/// <summary>
		/// Reads the seven fields in the writer's order: six ReadUInt32 calls, then one ReadByte.
		/// Because the six values share one width, reading them out of order would move values
		/// between fields without any error.
		/// </summary>
		private static NGAckMagicalBoxInfo ReadNGAckMagicalBoxInfo(NGAckMagicalBoxInfo value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGAckMagicalBoxInfo();
				ProtoReader.NoteObject(value, reader);
			}
			if (value == null)
			{
				value = new NGAckMagicalBoxInfo();
				ProtoReader.NoteObject(value, reader);
			}
			uint uintValue = reader.ReadUInt32();
			value.silverRemainTimes = uintValue;
			if (value == null)
			{
				value = new NGAckMagicalBoxInfo();
				ProtoReader.NoteObject(value, reader);
			}
			uintValue = reader.ReadUInt32();
			value.diamRemainTimes = uintValue;
			if (value == null)
			{
				value = new NGAckMagicalBoxInfo();
				ProtoReader.NoteObject(value, reader);
			}
			uintValue = reader.ReadUInt32();
			value.silverOneToal = uintValue;
			if (value == null)
			{
				value = new NGAckMagicalBoxInfo();
				ProtoReader.NoteObject(value, reader);
			}
			uintValue = reader.ReadUInt32();
			value.silverTenToal = uintValue;
			if (value == null)
			{
				value = new NGAckMagicalBoxInfo();
				ProtoReader.NoteObject(value, reader);
			}
			uintValue = reader.ReadUInt32();
			value.freeSilverSeconds = uintValue;
			if (value == null)
			{
				value = new NGAckMagicalBoxInfo();
				ProtoReader.NoteObject(value, reader);
			}
			uintValue = reader.ReadUInt32();
			value.freeDiamSeconds = uintValue;
			if (value == null)
			{
				value = new NGAckMagicalBoxInfo();
				ProtoReader.NoteObject(value, reader);
			}
			// diaFirstFree is the only byte-wide field and comes last; reading it before the
			// 32-bit values would misalign every following field.
			byte byteValue = reader.ReadByte();
			value.diaFirstFree = byteValue;
			if (value == null)
			{
				value = new NGAckMagicalBoxInfo();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes mails as a counted list, passing each NGTMailEntity to WriteNGTMailEntity.
		/// </summary>
		private static void WriteNGAckMailInfo(NGAckMailInfo value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckMailInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckMailInfo), value.GetType());
			}
			if (value.mails != null)
			{
				List<NGTMailEntity> list = value.mails;
				int count = list.Count;
				ProtoWriter.WriteUInt16((ushort)count, writer);
				foreach (NGTMailEntity nGTMailEntity in list)
				{
					WriteNGTMailEntity(nGTMailEntity, writer);
				}
			}
		}
        /// <summary>
        /// Reads only the mail count and the entities that follow it; the message has no other
        /// fields.
        /// </summary>
        private static NGAckMailInfo ReadNGAckMailInfo(NGAckMailInfo value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGAckMailInfo();
				ProtoReader.NoteObject(value, reader);
			}
			if (value == null)
			{
				value = new NGAckMailInfo();
				ProtoReader.NoteObject(value, reader);
			}
			// Mail entities are appended after any that mails already contains.
			List<NGTMailEntity> list = value.mails;
			if (list == null)
			{
				list = new List<NGTMailEntity>();
			}
			ushort count = reader.ReadUInt16();
			while (true)
			{
				if (count == 0)
				{
					break;
				}
				list.Add(ReadNGTMailEntity(null, reader));
				count = (ushort)(count - 1);
			}
			if (value == null)
			{
				value = new NGAckMailInfo();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes mailsID as a 16-bit count followed by one 64-bit id per mail.
		/// </summary>
		private static void WriteNGAckMailList(NGAckMailList value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckMailList))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckMailList), value.GetType());
			}
			if (value.mailsID != null)
			{
				List<ulong> list = value.mailsID;
				int count = list.Count;
				ProtoWriter.WriteUInt16((ushort)count, writer);
				foreach (ulong mailId in list)
				{
					ProtoWriter.WriteUInt64(mailId, writer);
				}
			}
		}
		/// <summary>
		/// Reads the count and then that many 64-bit mail ids, each with a plain ReadUInt64.
		/// </summary>
		private static NGAckMailList ReadNGAckMailList(NGAckMailList value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGAckMailList();
				ProtoReader.NoteObject(value, reader);
			}
			if (value == null)
			{
				value = new NGAckMailList();
				ProtoReader.NoteObject(value, reader);
			}
			List<ulong> list = value.mailsID;
			if (list == null)
			{
				list = new List<ulong>();
			}
			ushort count = reader.ReadUInt16();
			while (true)
			{
				if (count == 0)
				{
					break;
				}
				// Each id consumes 64 bits, so a count of 3 reads three ReadUInt64 values.
				list.Add(reader.ReadUInt64());
				count = (ushort)(count - 1);
			}
			if (value == null)
			{
				value = new NGAckMailList();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes dwType and dwGiftId, then the nested NGReqSaveCamp. A null heros is written as an
		/// empty one, as the reader always reads one.
		/// </summary>
		private static void WriteNGAckMatrixFrom(NGAckMatrixFrom value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckMatrixFrom))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckMatrixFrom), value.GetType());
			}
			// dwType and dwGiftId are written first as 32-bit values, so the nested camp record
			// starts only after both.
			ProtoWriter.WriteUInt32(value.dwType, writer);
			ProtoWriter.WriteUInt32(value.dwGiftId, writer);
			WriteNGReqSaveCamp(value.heros ?? new NGReqSaveCamp(), writer);
		}
		/// <summary>
		/// Reads dwType and dwGiftId, then passes the current heros to ReadNGReqSaveCamp so that an
		/// existing camp object can be filled rather than replaced.
		/// </summary>
		private static NGAckMatrixFrom ReadNGAckMatrixFrom(NGAckMatrixFrom value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGAckMatrixFrom();
				ProtoReader.NoteObject(value, reader);
			}
			if (value == null)
			{
				value = new NGAckMatrixFrom();
				ProtoReader.NoteObject(value, reader);
			}
			uint uintValue = reader.ReadUInt32();
			value.dwType = uintValue;
			if (value == null)
			{
				value = new NGAckMatrixFrom();
				ProtoReader.NoteObject(value, reader);
			}
			uintValue = reader.ReadUInt32();
			value.dwGiftId = uintValue;
			if (value == null)
			{
				value = new NGAckMatrixFrom();
				ProtoReader.NoteObject(value, reader);
			}
			// When value.heros is null, ReadNGReqSaveCamp receives null, and its result is what
			// gets stored.
			NGReqSaveCamp heros = ReadNGReqSaveCamp(value.heros, reader);
			// The field is overwritten only with a non-null result, so a null return leaves any
			// earlier heros in place.
			if (heros != null)
			{
				value.heros = heros;
			}
			if (value == null)
			{
				value = new NGAckMatrixFrom();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes only userID, as a 32-bit value.
		/// </summary>
		private static void WriteNGAckMsgLogoutGame(NGAckMsgLogoutGame value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckMsgLogoutGame))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckMsgLogoutGame), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.userID, writer);
		}
		/// <summary>
		/// Reads the single 32-bit userID that WriteNGAckMsgLogoutGame writes.
		/// </summary>
		private static NGAckMsgLogoutGame ReadNGAckMsgLogoutGame(NGAckMsgLogoutGame value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGAckMsgLogoutGame();
				ProtoReader.NoteObject(value, reader);
			}
			if (value == null)
			{
				value = new NGAckMsgLogoutGame();
				ProtoReader.NoteObject(value, reader);
			}
			uint uintValue = reader.ReadUInt32();
			value.userID = uintValue;
			if (value == null)
			{
				value = new NGAckMsgLogoutGame();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes six scalar fields of 32, 16, 16, 32 and 32 bits and then one byte, followed by
		/// the counted targets list, in the order ReadNGAckNewArenaMatchList reads them.
		/// </summary>
		private static void WriteNGAckNewArenaMatchList(NGAckNewArenaMatchList value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckNewArenaMatchList))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckNewArenaMatchList), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.version, writer);
			ProtoWriter.WriteUInt16(value.zone, writer);
			ProtoWriter.WriteUInt16(value.times, writer);
			ProtoWriter.WriteUInt32(value.rank, writer);
			ProtoWriter.WriteUInt32(value.dwRemainderCount, writer);
			ProtoWriter.WriteByte(value.byRankDown, writer);
			if (value.targets != null)
			{
				List<NGTArenaRankUid> list = value.targets;
				int count = list.Count;
				ProtoWriter.WriteUInt16((ushort)count, writer);
				foreach (NGTArenaRankUid nGTArenaRankUid in list)
				{
					WriteNGTArenaRankUid(nGTArenaRankUid, writer);
				}
			}
		}
        /// <summary>
        /// Reads the same six scalar fields with the same widths, then the NGTArenaRankUid list.
        /// </summary>
        private static NGAckNewArenaMatchList ReadNGAckNewArenaMatchList(NGAckNewArenaMatchList value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGAckNewArenaMatchList();
				ProtoReader.NoteObject(value, reader);
			}
			if (value == null)
			{
				value = new NGAckNewArenaMatchList();
				ProtoReader.NoteObject(value, reader);
			}
			uint uintValue = reader.ReadUInt32();
			value.version = uintValue;
			if (value == null)
			{
				value = new NGAckNewArenaMatchList();
				ProtoReader.NoteObject(value, reader);
			}
			ushort ushortValue = reader.ReadUInt16();
			value.zone = ushortValue;
			if (value == null)
			{
				value = new NGAckNewArenaMatchList();
				ProtoReader.NoteObject(value, reader);
			}
			ushortValue = reader.ReadUInt16();
			value.times = ushortValue;
			if (value == null)
			{
				value = new NGAckNewArenaMatchList();
				ProtoReader.NoteObject(value, reader);
			}
			uintValue = reader.ReadUInt32();
			value.rank = uintValue;
			if (value == null)
			{
				value = new NGAckNewArenaMatchList();
				ProtoReader.NoteObject(value, reader);
			}
			uintValue = reader.ReadUInt32();
			value.dwRemainderCount = uintValue;
			if (value == null)
			{
				value = new NGAckNewArenaMatchList();
				ProtoReader.NoteObject(value, reader);
			}
			byte byteValue = reader.ReadByte();
			value.byRankDown = byteValue;
			if (value == null)
			{
				value = new NGAckNewArenaMatchList();
				ProtoReader.NoteObject(value, reader);
			}
			List<NGTArenaRankUid> list = value.targets;
			if (list == null)
			{
				list = new List<NGTArenaRankUid>();
			}
			// ushortValue, which held times, is reused as the list count. times has already been
			// stored, so overwriting the local here loses nothing.
			ushortValue = reader.ReadUInt16();
			while (true)
			{
				if (ushortValue == 0)
				{
					break;
				}
				list.Add(ReadNGTArenaRankUid(null, reader));
				ushortValue = (ushort)(ushortValue - 1);
			}
			if (value == null)
			{
				value = new NGAckNewArenaMatchList();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes zoneId and version as 32-bit values, then roles as a 16-bit count followed by
		/// 32-bit ids.
		/// </summary>
		private static void WriteNGAckNewZoneRanks(NGAckNewZoneRanks value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckNewZoneRanks))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckNewZoneRanks), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.zoneId, writer);
			ProtoWriter.WriteUInt32(value.version, writer);
			if (value.roles != null)
			{
				List<uint> list = value.roles;
				int count = list.Count;
				ProtoWriter.WriteUInt16((ushort)count, writer);
				foreach (uint role in list)
				{
					ProtoWriter.WriteUInt32(role, writer);
				}
			}
		}
		/// <summary>
		/// Reads zoneId and version, then the role count and that many 32-bit role ids.
		/// </summary>
		private static NGAckNewZoneRanks ReadNGAckNewZoneRanks(NGAckNewZoneRanks value, ProtoReader reader)
		{
			if (value == null)
			{
				value = new NGAckNewZoneRanks();
				ProtoReader.NoteObject(value, reader);
			}
			if (value == null)
			{
				value = new NGAckNewZoneRanks();
				ProtoReader.NoteObject(value, reader);
			}
			uint uintValue = reader.ReadUInt32();
			value.zoneId = uintValue;
			if (value == null)
			{
				value = new NGAckNewZoneRanks();
				ProtoReader.NoteObject(value, reader);
			}
			uintValue = reader.ReadUInt32();
			value.version = uintValue;
			if (value == null)
			{
				value = new NGAckNewZoneRanks();
				ProtoReader.NoteObject(value, reader);
			}
			// Role ids are appended after any that roles already holds.
			List<uint> list = value.roles;
			if (list == null)
			{
				list = new List<uint>();
			}
			ushort count = reader.ReadUInt16();
			while (true)
			{
				if (count == 0)
				{
					break;
				}
				list.Add(reader.ReadUInt32());
				count = (ushort)(count - 1);
			}
			if (value == null)
			{
				value = new NGAckNewZoneRanks();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes unPveID as a 32-bit value, then the bytes of cBattleBuf through
		/// ProtoWriter.WriteBytes.
		/// </summary>
		private static void WriteNGAckOnLeaguePveBattleGround(NGAckOnLeaguePveBattleGround value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(NGAckOnLeaguePveBattleGround))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(NGAckOnLeaguePveBattleGround), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.unPveID, writer);
			byte[] buffer = value.cBattleBuf;
			// When cBattleBuf is null, only unPveID is written. How the buffer's length is marked
			// is left to ProtoWriter.WriteBytes.
			if (buffer != null)
			{
				ProtoWriter.WriteBytes(buffer, writer);
			}
		}
    }
}
