/*
 * Converts a set of game messages to and from a positional binary stream, with one Write method
 * and usually a matching Read method per type. Fields carry no tags: each writer emits them in a
 * fixed order and each reader consumes them in that same order, so the order on both sides must
 * change together. Lists are sent as a UInt16 element count followed by the elements. Nested types
 * go through their own pair: drop items use the NGTPVEDrop pair, and diff records read each line
 * through ReadNGPVELineNewRecord. Readers take an existing instance to fill, or null to get a new
 * one, and return it.
 */
using System;
using System.Collections.Generic;
using OneBuf;
using OneBuf.Meta;

namespace SanGuo.Protocol {
	public sealed partial class ProtocolSerializer : TypeModel {
		/// <summary>
		/// Reads a UInt16 count and then that many line records. Each line is read by
		/// ReadNGPVELineNewRecord with a null target, so every element is a fresh instance rather
		/// than a reused one.
		/// </summary>
		private static NGPVEDiffNewRecord ReadNGPVEDiffNewRecord(NGPVEDiffNewRecord value, ProtoReader source) {
			List<NGPVELineNewRecord> list = default(List<NGPVELineNewRecord>);
			// A null target gets a new instance, which is passed to ProtoReader.NoteObject before
			// any data is read. A non-null target is filled in place and returned as the same
			// object.
			if (value == null) {
				NGPVEDiffNewRecord created = default(NGPVEDiffNewRecord);
				created = new NGPVEDiffNewRecord();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			if (value == null) {
				NGPVEDiffNewRecord created = default(NGPVEDiffNewRecord);
				created = new NGPVEDiffNewRecord();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			// When the target already has a records list, new lines are appended after its
			// existing entries instead of replacing them. Reading twice into the same instance
			// therefore accumulates elements.
			list = value.records;
			if (list == null) {
				list = new List<NGPVELineNewRecord>();
			}
			uint count = default(uint);
			// The count is at most 65535 because it comes from a UInt16. It is widened to uint so
			// the loop can decrement it down to zero.
			count = source.ReadUInt16();
			// The loop runs exactly count times. A count of 3 makes three calls and leaves count
			// at 0. A count of 0 reads nothing further from the stream.
			while (count != 0) {
				list.Add(ReadNGPVELineNewRecord(null, source));
				count--;
			}
			if (value == null) {
				NGPVEDiffNewRecord created = default(NGPVEDiffNewRecord);
				created = new NGPVEDiffNewRecord();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes role_exp and hero_exp as UInt32, then drops and coinDrops as count-prefixed lists
		/// of NGTPVEDrop. ReadNGPVEDropItem consumes the same four parts in the same order.
		/// </summary>
		private static void WriteNGPVEDropItem(NGPVEDropItem value, ProtoWriter source) {
			// Only an exact NGPVEDropItem passes this check. Any subclass is handed to
			// ThrowUnexpectedSubtype before a single byte is written, because the positional
			// layout only describes this type's own fields.
			if ((value.GetType() != typeof(NGPVEDropItem))) {
				ThrowUnexpectedSubtype(typeof(NGPVEDropItem), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.role_exp, source);
			ProtoWriter.WriteUInt32(value.hero_exp, source);
			List<NGTPVEDrop> list = default(List<NGTPVEDrop>);
			List<NGTPVEDrop> items = default(List<NGTPVEDrop>);
			int count = default(int);
			// A null list writes nothing, not even a zero count, yet the reader always reads a
			// count at this point. Callers should supply an empty list, which writes a count of 0,
			// so that the streams stay aligned.
			list = value.drops;
			if ((list != null)) {
				items = list;
				count = items.Count;
				// The count is cast to ushort, so a list must hold at most 65535 items for the
				// prefix to match what follows. With 65536 items the prefix would read 0, but all
				// 65536 items would still be written after it.
				ProtoWriter.WriteUInt16(((ushort)(count)), source);
				foreach (NGTPVEDrop item in items) {
					WriteNGTPVEDrop(item, source);
				}
			}
			// The same list locals are reused for the second list. drops is fully written before
			// coinDrops starts, which matches the read order.
			list = value.coinDrops;
			if ((list != null)) {
				items = list;
				count = items.Count;
				ProtoWriter.WriteUInt16(((ushort)(count)), source);
				foreach (NGTPVEDrop item in items) {
					WriteNGTPVEDrop(item, source);
				}
			}
		}
		/// <summary>
		/// Fills role_exp and hero_exp from two UInt32 values, then reads two count-prefixed lists
		/// of NGTPVEDrop: drops first and coinDrops second. The result is the target that was
		/// passed in, or a new instance if none was.
		/// </summary>
		private static NGPVEDropItem ReadNGPVEDropItem(NGPVEDropItem value, ProtoReader source) {
			List<NGTPVEDrop> list = default(List<NGTPVEDrop>);
			// The instance is created and noted before the first field is read, so it exists even
			// if a later read fails partway through.
			if (value == null) {
				NGPVEDropItem created = default(NGPVEDropItem);
				created = new NGPVEDropItem();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			if (value == null) {
				NGPVEDropItem created = default(NGPVEDropItem);
				created = new NGPVEDropItem();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				// Each scalar is read into a local and then assigned, which keeps the stream order
				// explicit. role_exp must come before hero_exp, exactly as WriteNGPVEDropItem
				// emits them.
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.role_exp = fieldValue;
			}
			if (value == null) {
				NGPVEDropItem created = default(NGPVEDropItem);
				created = new NGPVEDropItem();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.hero_exp = fieldValue;
			}
			if (value == null) {
				NGPVEDropItem created = default(NGPVEDropItem);
				created = new NGPVEDropItem();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			// When drops already exists on the target, the decoded items are appended to it, so a
			// pre-filled instance keeps its earlier entries ahead of the new ones.
			list = value.drops;
			if (list == null) {
				list = new List<NGTPVEDrop>();
			}
			// Each element is built by ReadNGTPVEDrop from a null target. A prefix of 2 therefore
			// yields two new NGTPVEDrop objects.
			uint dropCount = default(uint);
			dropCount = source.ReadUInt16();
			while (dropCount != 0) {
				list.Add(ReadNGTPVEDrop(null, source));
				dropCount--;
			}
			if (value == null) {
				NGPVEDropItem created = default(NGPVEDropItem);
				created = new NGPVEDropItem();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			// coinDrops is read only after every drops element has been consumed. Its UInt16
			// prefix immediately follows the last drops element in the stream.
			list = value.coinDrops;
			if (list == null) {
				list = new List<NGTPVEDrop>();
			}
			// This count is separate from dropCount. A stream carrying 2 drops and 0 coin drops
			// reads one prefix of 2, two elements, and then a prefix of 0.
			uint coinDropCount = default(uint);
			coinDropCount = source.ReadUInt16();
			while (coinDropCount != 0) {
				list.Add(ReadNGTPVEDrop(null, source));
				coinDropCount--;
			}
			if (value == null) {
				NGPVEDropItem created = default(NGPVEDropItem);
				created = new NGPVEDropItem();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Emits lineType, lineID, chapterID and sceneID as four consecutive UInt32 values with no
		/// count or tag. The fields follow an exact-type check.
		/// </summary>
		private static void WriteNGPVELineNewRecord(NGPVELineNewRecord value, ProtoWriter source) {
			if ((value.GetType() != typeof(NGPVELineNewRecord))) {
				ThrowUnexpectedSubtype(typeof(NGPVELineNewRecord), value.GetType());
			}
			// The order lineType, lineID, chapterID, sceneID is the whole contract with
			// ReadNGPVELineNewRecord. Swapping two of these writes would silently exchange the
			// values on the reading side.
			ProtoWriter.WriteUInt32(value.lineType, source);
			ProtoWriter.WriteUInt32(value.lineID, source);
			ProtoWriter.WriteUInt32(value.chapterID, source);
			ProtoWriter.WriteUInt32(value.sceneID, source);
		}
		/// <summary>
		/// Reads four UInt32 values into lineType, lineID, chapterID and sceneID, in that order.
		/// ReadNGPVEDiffNewRecord calls it once per element with a null target, so each element
		/// gets its own instance.
		/// </summary>
		private static NGPVELineNewRecord ReadNGPVELineNewRecord(NGPVELineNewRecord value, ProtoReader source) {
			if (value == null) {
				NGPVELineNewRecord created = default(NGPVELineNewRecord);
				created = new NGPVELineNewRecord();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			if (value == null) {
				NGPVELineNewRecord created = default(NGPVELineNewRecord);
				created = new NGPVELineNewRecord();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				// The first UInt32 in a line record is always lineType, which mirrors the first
				// write in WriteNGPVELineNewRecord.
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.lineType = fieldValue;
			}
			if (value == null) {
				NGPVELineNewRecord created = default(NGPVELineNewRecord);
				created = new NGPVELineNewRecord();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.lineID = fieldValue;
			}
			if (value == null) {
				NGPVELineNewRecord created = default(NGPVELineNewRecord);
				created = new NGPVELineNewRecord();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.chapterID = fieldValue;
			}
			if (value == null) {
				NGPVELineNewRecord created = default(NGPVELineNewRecord);
				created = new NGPVELineNewRecord();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.sceneID = fieldValue;
			}
			if (value == null) {
				NGPVELineNewRecord created = default(NGPVELineNewRecord);
				created = new NGPVELineNewRecord();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes unActID and unFightID as UInt32 values, then form as a UInt16 count followed by
		/// that many UInt32 entries.
		/// </summary>
		private static void WriteNGReqAcitivityBattleGround(NGReqAcitivityBattleGround value, ProtoWriter source) {
			if ((value.GetType() != typeof(NGReqAcitivityBattleGround))) {
				ThrowUnexpectedSubtype(typeof(NGReqAcitivityBattleGround), value.GetType());
			}
			// The two identifiers come before the list. The reader expects two fixed-width values
			// ahead of the count.
			ProtoWriter.WriteUInt32(value.unActID, source);
			ProtoWriter.WriteUInt32(value.unFightID, source);
			List<uint> list = default(List<uint>);
			list = value.form;
			// A null form writes no count at all, while ReadNGReqAcitivityBattleGround always
			// reads one. An empty list is the way to send no entries.
			if ((list != null)) {
				List<uint> items = default(List<uint>);
				items = list;
				int count = default(int);
				count = items.Count;
				// For a form of 5 entries, this writes a UInt16 of 5 followed by five UInt32
				// values. Lists longer than 65535 do not fit in the prefix.
				ProtoWriter.WriteUInt16(((ushort)(count)), source);
				foreach (uint item in items) {
					ProtoWriter.WriteUInt32(item, source);
				}
			}
		}
		/// <summary>
		/// Reads unActID and unFightID, then a UInt16 count and that many UInt32 form entries.
		/// </summary>
		private static NGReqAcitivityBattleGround ReadNGReqAcitivityBattleGround(NGReqAcitivityBattleGround value, ProtoReader source) {
			List<uint> list = default(List<uint>);
			if (value == null) {
				NGReqAcitivityBattleGround created = default(NGReqAcitivityBattleGround);
				created = new NGReqAcitivityBattleGround();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			if (value == null) {
				NGReqAcitivityBattleGround created = default(NGReqAcitivityBattleGround);
				created = new NGReqAcitivityBattleGround();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.unActID = fieldValue;
			}
			if (value == null) {
				NGReqAcitivityBattleGround created = default(NGReqAcitivityBattleGround);
				created = new NGReqAcitivityBattleGround();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.unFightID = fieldValue;
			}
			if (value == null) {
				NGReqAcitivityBattleGround created = default(NGReqAcitivityBattleGround);
				created = new NGReqAcitivityBattleGround();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			// Entries are appended to an existing form list on the target, so values already
			// present stay in front of the decoded ones.
			list = value.form;
			if (list == null) {
				list = new List<uint>();
			}
			uint count = default(uint);
			// Each iteration consumes one UInt32 directly, with no nested reader call. A count of
			// 4 advances the stream by four UInt32 values after the prefix.
			count = source.ReadUInt16();
			while (count != 0) {
				list.Add(source.ReadUInt32());
				count--;
			}
			if (value == null) {
				NGReqAcitivityBattleGround created = default(NGReqAcitivityBattleGround);
				created = new NGReqAcitivityBattleGround();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes unActID and unFightID, then nBattleBufLen as a UInt16, then the bytes of
		/// cBattleBuf. The length field is taken from the object as given and is not computed from
		/// the buffer here.
		/// </summary>
		private static void WriteNGReqAcitivityBattleSubmit(NGReqAcitivityBattleSubmit value, ProtoWriter source) {
			if ((value.GetType() != typeof(NGReqAcitivityBattleSubmit))) {
				ThrowUnexpectedSubtype(typeof(NGReqAcitivityBattleSubmit), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.unActID, source);
			ProtoWriter.WriteUInt32(value.unFightID, source);
			// nBattleBufLen is written from its own field, not from cBattleBuf.Length. The caller
			// is responsible for keeping the two consistent.
			ProtoWriter.WriteUInt16(value.nBattleBufLen, source);
			byte[] buffer = default(byte[]);
			buffer = value.cBattleBuf;
			// A null buffer writes no bytes, while ReadNGReqAcitivityBattleSubmit always calls
			// AppendBytes at this position. A non-null buffer, even an empty one, keeps the two
			// sides in step.
			if ((buffer != null)) {
				ProtoWriter.WriteBytes(buffer, source);
			}
		}
		/// <summary>
		/// Reads unActID, unFightID and nBattleBufLen, then obtains the buffer through
		/// ProtoReader.AppendBytes, passing in the target's current cBattleBuf.
		/// </summary>
		private static NGReqAcitivityBattleSubmit ReadNGReqAcitivityBattleSubmit(NGReqAcitivityBattleSubmit value, ProtoReader source) {
			byte[] buffer = default(byte[]);
			if (value == null) {
				NGReqAcitivityBattleSubmit created = default(NGReqAcitivityBattleSubmit);
				created = new NGReqAcitivityBattleSubmit();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			if (value == null) {
				NGReqAcitivityBattleSubmit created = default(NGReqAcitivityBattleSubmit);
				created = new NGReqAcitivityBattleSubmit();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.unActID = fieldValue;
			}
			if (value == null) {
				NGReqAcitivityBattleSubmit created = default(NGReqAcitivityBattleSubmit);
				created = new NGReqAcitivityBattleSubmit();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.unFightID = fieldValue;
			}
			if (value == null) {
				NGReqAcitivityBattleSubmit created = default(NGReqAcitivityBattleSubmit);
				created = new NGReqAcitivityBattleSubmit();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				// The UInt16 length is read into nBattleBufLen before the buffer. The reader
				// trusts this order and does not compare the value with the buffer it receives.
				ushort fieldValue = default(ushort);
				fieldValue = source.ReadUInt16();
				value.nBattleBufLen = fieldValue;
			}
			if (value == null) {
				NGReqAcitivityBattleSubmit created = default(NGReqAcitivityBattleSubmit);
				created = new NGReqAcitivityBattleSubmit();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			// The existing cBattleBuf is handed to AppendBytes. If the call returns null, the
			// previous buffer on the target is left untouched.
			buffer = ProtoReader.AppendBytes(value.cBattleBuf, source);
			if ((buffer != null)) {
				value.cBattleBuf = buffer;
			}
			if (value == null) {
				NGReqAcitivityBattleSubmit created = default(NGReqAcitivityBattleSubmit);
				created = new NGReqAcitivityBattleSubmit();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes the single day field as one UInt32. Like every writer here, it first checks the
		/// exact runtime type.
		/// </summary>
		private static void WriteNGReqAckBuyShopDay(NGReqAckBuyShopDay value, ProtoWriter source) {
			if ((value.GetType() != typeof(NGReqAckBuyShopDay))) {
				ThrowUnexpectedSubtype(typeof(NGReqAckBuyShopDay), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.day, source);
		}
		/// <summary>
		/// Reads one UInt32 into day. The message's whole encoding is those four bytes' worth of
		/// value.
		/// </summary>
		private static NGReqAckBuyShopDay ReadNGReqAckBuyShopDay(NGReqAckBuyShopDay value, ProtoReader source) {
			if (value == null) {
				NGReqAckBuyShopDay created = default(NGReqAckBuyShopDay);
				created = new NGReqAckBuyShopDay();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			if (value == null) {
				NGReqAckBuyShopDay created = default(NGReqAckBuyShopDay);
				created = new NGReqAckBuyShopDay();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.day = fieldValue;
			}
			if (value == null) {
				NGReqAckBuyShopDay created = default(NGReqAckBuyShopDay);
				created = new NGReqAckBuyShopDay();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes key as one UInt32 after the exact-type check.
		/// </summary>
		private static void WriteNGReqAckKey(NGReqAckKey value, ProtoWriter source) {
			if ((value.GetType() != typeof(NGReqAckKey))) {
				ThrowUnexpectedSubtype(typeof(NGReqAckKey), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.key, source);
		}
		/// <summary>
		/// Reads one UInt32 into key. A null target gets a new noted instance first.
		/// </summary>
		private static NGReqAckKey ReadNGReqAckKey(NGReqAckKey value, ProtoReader source) {
			if (value == null) {
				NGReqAckKey created = default(NGReqAckKey);
				created = new NGReqAckKey();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			if (value == null) {
				NGReqAckKey created = default(NGReqAckKey);
				created = new NGReqAckKey();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.key = fieldValue;
			}
			if (value == null) {
				NGReqAckKey created = default(NGReqAckKey);
				created = new NGReqAckKey();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes sceneID as one UInt32. This is the only field that ReadNGReqAckResetFight
		/// expects.
		/// </summary>
		private static void WriteNGReqAckResetFight(NGReqAckResetFight value, ProtoWriter source) {
			if ((value.GetType() != typeof(NGReqAckResetFight))) {
				ThrowUnexpectedSubtype(typeof(NGReqAckResetFight), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.sceneID, source);
		}
		/// <summary>
		/// Reads one UInt32 into sceneID and returns the filled instance.
		/// </summary>
		private static NGReqAckResetFight ReadNGReqAckResetFight(NGReqAckResetFight value, ProtoReader source) {
			if (value == null) {
				NGReqAckResetFight created = default(NGReqAckResetFight);
				created = new NGReqAckResetFight();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			if (value == null) {
				NGReqAckResetFight created = default(NGReqAckResetFight);
				created = new NGReqAckResetFight();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.sceneID = fieldValue;
			}
			if (value == null) {
				NGReqAckResetFight created = default(NGReqAckResetFight);
				created = new NGReqAckResetFight();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes giftType as a single byte rather than a UInt32.
		/// </summary>
		private static void WriteNGReqAckSkillShare(NGReqAckSkillShare value, ProtoWriter source) {
			if ((value.GetType() != typeof(NGReqAckSkillShare))) {
				ThrowUnexpectedSubtype(typeof(NGReqAckSkillShare), value.GetType());
			}
			// giftType uses WriteByte, so the reader must use ReadByte. Widening either side alone
			// would shift the stream.
			ProtoWriter.WriteByte(value.giftType, source);
		}
		/// <summary>
		/// Reads one byte into giftType, matching the WriteByte in WriteNGReqAckSkillShare.
		/// </summary>
		private static NGReqAckSkillShare ReadNGReqAckSkillShare(NGReqAckSkillShare value, ProtoReader source) {
			if (value == null) {
				NGReqAckSkillShare created = default(NGReqAckSkillShare);
				created = new NGReqAckSkillShare();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			if (value == null) {
				NGReqAckSkillShare created = default(NGReqAckSkillShare);
				created = new NGReqAckSkillShare();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				byte fieldValue = default(byte);
				fieldValue = source.ReadByte();
				value.giftType = fieldValue;
			}
			if (value == null) {
				NGReqAckSkillShare created = default(NGReqAckSkillShare);
				created = new NGReqAckSkillShare();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes id as one UInt32 after the exact-type check.
		/// </summary>
		private static void WriteNGReqActAccGift(NGReqActAccGift value, ProtoWriter source) {
			if ((value.GetType() != typeof(NGReqActAccGift))) {
				ThrowUnexpectedSubtype(typeof(NGReqActAccGift), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.id, source);
		}
		/// <summary>
		/// Reads one UInt32 into id and returns the target, which is created and noted when the
		/// caller passes null.
		/// </summary>
		private static NGReqActAccGift ReadNGReqActAccGift(NGReqActAccGift value, ProtoReader source) {
			if (value == null) {
				NGReqActAccGift created = default(NGReqActAccGift);
				created = new NGReqActAccGift();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			if (value == null) {
				NGReqActAccGift created = default(NGReqActAccGift);
				created = new NGReqActAccGift();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.id = fieldValue;
			}
			if (value == null) {
				NGReqActAccGift created = default(NGReqActAccGift);
				created = new NGReqActAccGift();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes redeemCode as a string when it is set. No other field is sent.
		/// </summary>
		private static void WriteNGReqActCode(NGReqActCode value, ProtoWriter source) {
			if ((value.GetType() != typeof(NGReqActCode))) {
				ThrowUnexpectedSubtype(typeof(NGReqActCode), value.GetType());
			}
			string code = default(string);
			code = value.redeemCode;
			// A null redeemCode writes nothing, while ReadNGReqActCode always calls ReadString.
			// Sending an empty string instead of null keeps the reader aligned.
			if ((code != null)) {
				ProtoWriter.WriteString(code, source);
			}
		}
		/// <summary>
		/// Reads a string into redeemCode. If ReadString yields null, any code already on the
		/// target is kept.
		/// </summary>
		private static NGReqActCode ReadNGReqActCode(NGReqActCode value, ProtoReader source) {
			string code = default(string);
			if (value == null) {
				NGReqActCode created = default(NGReqActCode);
				created = new NGReqActCode();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			if (value == null) {
				NGReqActCode created = default(NGReqActCode);
				created = new NGReqActCode();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			// The string is read into a local first, so a null result never overwrites an existing
			// redeemCode.
			code = source.ReadString();
			if ((code != null)) {
				value.redeemCode = code;
			}
			if (value == null) {
				NGReqActCode created = default(NGReqActCode);
				created = new NGReqActCode();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes type and day as one byte each, type first.
		/// </summary>
		private static void WriteNGReqActGetGift(NGReqActGetGift value, ProtoWriter source) {
			if ((value.GetType() != typeof(NGReqActGetGift))) {
				ThrowUnexpectedSubtype(typeof(NGReqActGetGift), value.GetType());
			}
			// Both fields are bytes. The reader consumes exactly two bytes for this message, type
			// and then day.
			ProtoWriter.WriteByte(value.type, source);
			ProtoWriter.WriteByte(value.day, source);
		}
		/// <summary>
		/// Reads two bytes, into type and then day, in the order that WriteNGReqActGetGift emits
		/// them.
		/// </summary>
		private static NGReqActGetGift ReadNGReqActGetGift(NGReqActGetGift value, ProtoReader source) {
			if (value == null) {
				NGReqActGetGift created = default(NGReqActGetGift);
				created = new NGReqActGetGift();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			if (value == null) {
				NGReqActGetGift created = default(NGReqActGetGift);
				created = new NGReqActGetGift();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				byte fieldValue = default(byte);
				fieldValue = source.ReadByte();
				value.type = fieldValue;
			}
			if (value == null) {
				NGReqActGetGift created = default(NGReqActGetGift);
				created = new NGReqActGetGift();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				byte fieldValue = default(byte);
				fieldValue = source.ReadByte();
				value.day = fieldValue;
			}
			if (value == null) {
				NGReqActGetGift created = default(NGReqActGetGift);
				created = new NGReqActGetGift();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes id and count as two UInt32 values, id first.
		/// </summary>
		private static void WriteNGReqActGetGiftBonus(NGReqActGetGiftBonus value, ProtoWriter source) {
			if ((value.GetType() != typeof(NGReqActGetGiftBonus))) {
				ThrowUnexpectedSubtype(typeof(NGReqActGetGiftBonus), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.id, source);
			ProtoWriter.WriteUInt32(value.count, source);
		}
		/// <summary>
		/// Reads id and then count as UInt32 values. Swapping the order on either side would
		/// exchange the two numbers.
		/// </summary>
		private static NGReqActGetGiftBonus ReadNGReqActGetGiftBonus(NGReqActGetGiftBonus value, ProtoReader source) {
			if (value == null) {
				NGReqActGetGiftBonus created = default(NGReqActGetGiftBonus);
				created = new NGReqActGetGiftBonus();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			if (value == null) {
				NGReqActGetGiftBonus created = default(NGReqActGetGiftBonus);
				created = new NGReqActGetGiftBonus();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.id = fieldValue;
			}
			if (value == null) {
				NGReqActGetGiftBonus created = default(NGReqActGetGiftBonus);
				created = new NGReqActGetGiftBonus();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.count = fieldValue;
			}
			if (value == null) {
				NGReqActGetGiftBonus created = default(NGReqActGetGiftBonus);
				created = new NGReqActGetGiftBonus();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes type and Index as UInt16 values. These are two bytes each here, unlike the
		/// byte-wide type fields in the gift messages.
		/// </summary>
		private static void WriteNGReqActGetLevelGift(NGReqActGetLevelGift value, ProtoWriter source) {
			if ((value.GetType() != typeof(NGReqActGetLevelGift))) {
				ThrowUnexpectedSubtype(typeof(NGReqActGetLevelGift), value.GetType());
			}
			// type is written with WriteUInt16, so the reader must use ReadUInt16 for it. Matching
			// the byte width used by other type fields would break this message.
			ProtoWriter.WriteUInt16(value.type, source);
			ProtoWriter.WriteUInt16(value.Index, source);
		}
		/// <summary>
		/// Reads two UInt16 values, into type and then Index.
		/// </summary>
		private static NGReqActGetLevelGift ReadNGReqActGetLevelGift(NGReqActGetLevelGift value, ProtoReader source) {
			if (value == null) {
				NGReqActGetLevelGift created = default(NGReqActGetLevelGift);
				created = new NGReqActGetLevelGift();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			if (value == null) {
				NGReqActGetLevelGift created = default(NGReqActGetLevelGift);
				created = new NGReqActGetLevelGift();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				ushort fieldValue = default(ushort);
				fieldValue = source.ReadUInt16();
				value.type = fieldValue;
			}
			if (value == null) {
				NGReqActGetLevelGift created = default(NGReqActGetLevelGift);
				created = new NGReqActGetLevelGift();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				ushort fieldValue = default(ushort);
				fieldValue = source.ReadUInt16();
				value.Index = fieldValue;
			}
			if (value == null) {
				NGReqActGetLevelGift created = default(NGReqActGetLevelGift);
				created = new NGReqActGetLevelGift();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes type as a single byte after the exact-type check.
		/// </summary>
		private static void WriteNGReqActGiftRecord(NGReqActGiftRecord value, ProtoWriter source) {
			if ((value.GetType() != typeof(NGReqActGiftRecord))) {
				ThrowUnexpectedSubtype(typeof(NGReqActGiftRecord), value.GetType());
			}
			ProtoWriter.WriteByte(value.type, source);
		}
		/// <summary>
		/// Reads one byte into type and returns the target instance.
		/// </summary>
		private static NGReqActGiftRecord ReadNGReqActGiftRecord(NGReqActGiftRecord value, ProtoReader source) {
			if (value == null) {
				NGReqActGiftRecord created = default(NGReqActGiftRecord);
				created = new NGReqActGiftRecord();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			if (value == null) {
				NGReqActGiftRecord created = default(NGReqActGiftRecord);
				created = new NGReqActGiftRecord();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				byte fieldValue = default(byte);
				fieldValue = source.ReadByte();
				value.type = fieldValue;
			}
			if (value == null) {
				NGReqActGiftRecord created = default(NGReqActGiftRecord);
				created = new NGReqActGiftRecord();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes heroType and count as two UInt32 values, in that order.
		/// </summary>
		private static void WriteNGReqActiveRecruitReward(NGReqActiveRecruitReward value, ProtoWriter source) {
			if ((value.GetType() != typeof(NGReqActiveRecruitReward))) {
				ThrowUnexpectedSubtype(typeof(NGReqActiveRecruitReward), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.heroType, source);
			ProtoWriter.WriteUInt32(value.count, source);
		}
		/// <summary>
		/// Reads heroType and then count as UInt32 values, mirroring WriteNGReqActiveRecruitReward.
		/// </summary>
		private static NGReqActiveRecruitReward ReadNGReqActiveRecruitReward(NGReqActiveRecruitReward value, ProtoReader source) {
			if (value == null) {
				NGReqActiveRecruitReward created = default(NGReqActiveRecruitReward);
				created = new NGReqActiveRecruitReward();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			if (value == null) {
				NGReqActiveRecruitReward created = default(NGReqActiveRecruitReward);
				created = new NGReqActiveRecruitReward();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.heroType = fieldValue;
			}
			if (value == null) {
				NGReqActiveRecruitReward created = default(NGReqActiveRecruitReward);
				created = new NGReqActiveRecruitReward();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.count = fieldValue;
			}
			if (value == null) {
				NGReqActiveRecruitReward created = default(NGReqActiveRecruitReward);
				created = new NGReqActiveRecruitReward();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes itemID and then itemCount, each as a UInt32.
		/// </summary>
		private static void WriteNGReqActiveShopping(NGReqActiveShopping value, ProtoWriter source) {
			if ((value.GetType() != typeof(NGReqActiveShopping))) {
				ThrowUnexpectedSubtype(typeof(NGReqActiveShopping), value.GetType());
			}
			ProtoWriter.WriteUInt32(value.itemID, source);
			ProtoWriter.WriteUInt32(value.itemCount, source);
		}
		/// <summary>
		/// Reads itemID and then itemCount as UInt32 values. A new instance is created and noted
		/// when the target is null.
		/// </summary>
		private static NGReqActiveShopping ReadNGReqActiveShopping(NGReqActiveShopping value, ProtoReader source) {
			if (value == null) {
				NGReqActiveShopping created = default(NGReqActiveShopping);
				created = new NGReqActiveShopping();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			if (value == null) {
				NGReqActiveShopping created = default(NGReqActiveShopping);
				created = new NGReqActiveShopping();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.itemID = fieldValue;
			}
			if (value == null) {
				NGReqActiveShopping created = default(NGReqActiveShopping);
				created = new NGReqActiveShopping();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.itemCount = fieldValue;
			}
			if (value == null) {
				NGReqActiveShopping created = default(NGReqActiveShopping);
				created = new NGReqActiveShopping();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes type as one byte. The layout is identical to WriteNGReqActGiftRecord, but it is
		/// checked against its own type.
		/// </summary>
		private static void WriteNGReqActLevelGiftRecord(NGReqActLevelGiftRecord value, ProtoWriter source) {
			if ((value.GetType() != typeof(NGReqActLevelGiftRecord))) {
				ThrowUnexpectedSubtype(typeof(NGReqActLevelGiftRecord), value.GetType());
			}
			ProtoWriter.WriteByte(value.type, source);
		}
		/// <summary>
		/// Reads one byte into type, matching WriteNGReqActLevelGiftRecord.
		/// </summary>
		private static NGReqActLevelGiftRecord ReadNGReqActLevelGiftRecord(NGReqActLevelGiftRecord value, ProtoReader source) {
			if (value == null) {
				NGReqActLevelGiftRecord created = default(NGReqActLevelGiftRecord);
				created = new NGReqActLevelGiftRecord();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			if (value == null) {
				NGReqActLevelGiftRecord created = default(NGReqActLevelGiftRecord);
				created = new NGReqActLevelGiftRecord();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				byte fieldValue = default(byte);
				fieldValue = source.ReadByte();
				value.type = fieldValue;
			}
			if (value == null) {
				NGReqActLevelGiftRecord created = default(NGReqActLevelGiftRecord);
				created = new NGReqActLevelGiftRecord();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes rank and userID as UInt32 values, then costType as a single byte, for nine bytes
		/// of field data in total.
		/// </summary>
		private static void WriteNGReqArenaBattle(NGReqArenaBattle value, ProtoWriter source) {
			if ((value.GetType() != typeof(NGReqArenaBattle))) {
				ThrowUnexpectedSubtype(typeof(NGReqArenaBattle), value.GetType());
			}
			// The two UInt32 fields come first and the byte comes last. ReadNGReqArenaBattle
			// relies on that exact mix of widths and order.
			ProtoWriter.WriteUInt32(value.rank, source);
			ProtoWriter.WriteUInt32(value.userID, source);
			ProtoWriter.WriteByte(value.costType, source);
		}
		/// <summary>
		/// Reads rank and userID as UInt32 values, then costType as one byte.
		/// </summary>
		private static NGReqArenaBattle ReadNGReqArenaBattle(NGReqArenaBattle value, ProtoReader source) {
			if (value == null) {
				NGReqArenaBattle created = default(NGReqArenaBattle);
				created = new NGReqArenaBattle();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			if (value == null) {
				NGReqArenaBattle created = default(NGReqArenaBattle);
				created = new NGReqArenaBattle();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.rank = fieldValue;
			}
			if (value == null) {
				NGReqArenaBattle created = default(NGReqArenaBattle);
				created = new NGReqArenaBattle();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				uint fieldValue = default(uint);
				fieldValue = source.ReadUInt32();
				value.userID = fieldValue;
			}
			if (value == null) {
				NGReqArenaBattle created = default(NGReqArenaBattle);
				created = new NGReqArenaBattle();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			{
				byte fieldValue = default(byte);
				fieldValue = source.ReadByte();
				value.costType = fieldValue;
			}
			if (value == null) {
				NGReqArenaBattle created = default(NGReqArenaBattle);
				created = new NGReqArenaBattle();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes version as one UInt32 after checking that the value is exactly an
		/// NGReqArenaResult.
		/// </summary>
		private static void WriteNGReqArenaResult(NGReqArenaResult value, ProtoWriter source) {
			if ((value.GetType() != typeof(NGReqArenaResult))) {
				ThrowUnexpectedSubtype(typeof(NGReqArenaResult), value.GetType());
			}
			// version is the only field written for this message, so its encoding is a single
			// UInt32.
			ProtoWriter.WriteUInt32(value.version, source);
		}
	}
}
