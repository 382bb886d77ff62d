/*
 * Converts a set of acknowledgement message types to and from a OneBuf stream through static Write
 * and Read methods on the partial ProtocolSerializer. Each writer first checks the object's exact
 * runtime type and then emits its fields in a fixed order with fixed widths. Each reader consumes
 * the same fields in the same order and widths. Lists travel as a 16-bit count followed by the
 * elements, and list elements and nested objects go through their own type's Write and Read
 * methods. Readers fill the object they are given, or create one and pass it to NoteObject when
 * given null.
 */
using System.Collections.Generic;
using OneBuf;
using OneBuf.Meta;
using SanGuo.Protocol;
namespace SanGuo.Protocol
{
	public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel
	{
		/// <summary>
		/// Emits relicsid as one unsigned 32-bit value; ReadNGAckRelicsUnlock consumes exactly that
		/// one value, so the two methods must keep the same width.
		/// </summary>
		private static void WriteNGAckRelicsUnlock(NGAckRelicsUnlock obj, OneBuf.ProtoWriter writer)
		{
			// Reference comparison of Type objects means only an instance whose runtime type is
			// exactly NGAckRelicsUnlock passes; an instance of any derived type goes to
			// ThrowUnexpectedSubtype instead of being written as the base type.
			if ((object)obj.GetType() != (object)typeof(NGAckRelicsUnlock))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckRelicsUnlock), obj.GetType());

				OneBuf.ProtoWriter.WriteUInt32(obj.relicsid, writer);
		}
		/// <summary>
		/// A null obj makes the method create a new instance and hand it to NoteObject before any
		/// field is read; a non-null obj has its fields overwritten in place and is the object
		/// returned.
		/// </summary>
		private static NGAckRelicsUnlock ReadNGAckRelicsUnlock(NGAckRelicsUnlock obj, OneBuf.ProtoReader reader)
		{
			if (obj == null)
				{obj = new NGAckRelicsUnlock(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			if (obj == null)
				{obj = new NGAckRelicsUnlock(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			// No field markers are read here, so this read must match the writer's single 32-bit
			// value exactly; reading a different width would shift every value read after it.
			uint value = reader.ReadUInt32();
			obj.relicsid = value;
			if (obj == null)
				{obj = new NGAckRelicsUnlock(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			return obj;
		}
		/// <summary>
		/// Writes unCurLottery, unCostType and unDiamondCount as three unsigned 32-bit values in
		/// that order, matching the read order of ReadNGAckRequestLottery.
		/// </summary>
		private static void WriteNGAckRequestLottery(NGAckRequestLottery obj, OneBuf.ProtoWriter writer)
		{
			if ((object)obj.GetType() != (object)typeof(NGAckRequestLottery))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckRequestLottery), obj.GetType());

			OneBuf.ProtoWriter.WriteUInt32(obj.unCurLottery, writer);
			OneBuf.ProtoWriter.WriteUInt32(obj.unCostType, writer);
			OneBuf.ProtoWriter.WriteUInt32(obj.unDiamondCount, writer);
		}
		private static NGAckRequestLottery ReadNGAckRequestLottery(NGAckRequestLottery obj, OneBuf.ProtoReader reader)
		{
			if (obj == null)
				{obj = new NGAckRequestLottery(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			if (obj == null)
				{obj = new NGAckRequestLottery(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			uint value = reader.ReadUInt32();
			obj.unCurLottery = value;
			if (obj == null)
				{obj = new NGAckRequestLottery(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			// All three fields share one width, so swapping two reads would not fail and would
			// instead put, for example, the unCostType value into unCurLottery; the read order
			// must match the writer's order.
			value = reader.ReadUInt32();
			obj.unCostType = value;
			if (obj == null)
				{obj = new NGAckRequestLottery(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			value = reader.ReadUInt32();
			obj.unDiamondCount = value;
			if (obj == null)
				{obj = new NGAckRequestLottery(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			return obj;
		}
		/// <summary>
		/// Emits only unShopType as an unsigned 32-bit value, the single value
		/// ReadNGAckResetShopBuyCount reads back.
		/// </summary>
		private static void WriteNGAckResetShopBuyCount(NGAckResetShopBuyCount obj, OneBuf.ProtoWriter writer)
		{
			if ((object)obj.GetType() != (object)typeof(NGAckResetShopBuyCount))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckResetShopBuyCount), obj.GetType());

			OneBuf.ProtoWriter.WriteUInt32(obj.unShopType, writer);
		}
		private static NGAckResetShopBuyCount ReadNGAckResetShopBuyCount(NGAckResetShopBuyCount obj, OneBuf.ProtoReader reader)
		{
			if (obj == null)
				{obj = new NGAckResetShopBuyCount(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			if (obj == null)
				{obj = new NGAckResetShopBuyCount(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			uint value = reader.ReadUInt32();
			obj.unShopType = value;
			if (obj == null)
				{obj = new NGAckResetShopBuyCount(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			return obj;
		}
		/// <summary>
		/// Writes dwSessionId as 32 bits, then the vecShowInfoWithForms entries as a 16-bit count
		/// followed by each entry through WriteShowInfoWithFormsList.
		/// </summary>
		private static void WriteNGAckRoleFormsInfo(NGAckRoleFormsInfo obj, OneBuf.ProtoWriter writer)
		{
			if ((object)obj.GetType() != (object)typeof(NGAckRoleFormsInfo))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckRoleFormsInfo), obj.GetType());

			OneBuf.ProtoWriter.WriteUInt32(obj.dwSessionId, writer);
			var list = obj.vecShowInfoWithForms; if (list != null) {
			List<ShowInfoWithFormsList> items = list;
			int count = items.Count;
			// The count goes out before any element so the reader knows how many nested entries to
			// decode, because the entries themselves carry no terminator.
			OneBuf.ProtoWriter.WriteUInt16((ushort)count, writer);
			foreach(var item in items) {
				WriteShowInfoWithFormsList(item, writer);
			}
			}
		}
		private static NGAckRoleFormsInfo ReadNGAckRoleFormsInfo(NGAckRoleFormsInfo obj, OneBuf.ProtoReader reader)
		{
			if (obj == null)
				{obj = new NGAckRoleFormsInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			if (obj == null)
				{obj = new NGAckRoleFormsInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			uint value = reader.ReadUInt32();
			obj.dwSessionId = value;
			if (obj == null)
				{obj = new NGAckRoleFormsInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			// Elements are appended with Add, so a list already on obj keeps its earlier entries:
			// two existing entries plus a count of 3 read from the stream leave five.
			List<ShowInfoWithFormsList> list = obj.vecShowInfoWithForms;
			if (list == null)
				list = new List<ShowInfoWithFormsList>();
			// count-- > 0 tests the value before decrementing, so the loop body runs exactly count
			// times: a count of 3 runs while 3, 2 and 1 remain and stops at 0, and a count of 0
			// reads no elements. Each element is read with a null target, so a new instance is
			// made every time.
			ushort count = reader.ReadUInt16(); while (count-- > 0)
				list.Add(ReadShowInfoWithFormsList(null, reader));
			if (obj == null)
				{obj = new NGAckRoleFormsInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			return obj;
		}
		/// <summary>
		/// Same layout as NGAckRoleFormsInfo with different types: sessionId as 32 bits, then a
		/// 16-bit count and each roles entry through WriteNGTRoleFormInfo.
		/// </summary>
		private static void WriteNGAckRolesFormInfo(NGAckRolesFormInfo obj, OneBuf.ProtoWriter writer)
		{
			if ((object)obj.GetType() != (object)typeof(NGAckRolesFormInfo))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckRolesFormInfo), obj.GetType());

			OneBuf.ProtoWriter.WriteUInt32(obj.sessionId, writer);
			var list = obj.roles; if (list != null) {
			List<NGTRoleFormInfo> items = list;
			int count = items.Count;
			OneBuf.ProtoWriter.WriteUInt16((ushort)count, writer);
			foreach(var item in items) {
				WriteNGTRoleFormInfo(item, writer);
			}
			}
		}
		private static NGAckRolesFormInfo ReadNGAckRolesFormInfo(NGAckRolesFormInfo obj, OneBuf.ProtoReader reader)
		{
			if (obj == null)
				{obj = new NGAckRolesFormInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			if (obj == null)
				{obj = new NGAckRolesFormInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			uint value = reader.ReadUInt32();
			obj.sessionId = value;
			if (obj == null)
				{obj = new NGAckRolesFormInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			List<NGTRoleFormInfo> list = obj.roles;
			if (list == null)
				list = new List<NGTRoleFormInfo>();
			// Decodes count NGTRoleFormInfo elements in sequence, each with a null target so the
			// nested reader creates it; the nested reader must consume exactly what
			// WriteNGTRoleFormInfo produced, or the next element starts at the wrong position.
			ushort count = reader.ReadUInt16(); while (count-- > 0)
				list.Add(ReadNGTRoleFormInfo(null, reader));
			if (obj == null)
				{obj = new NGAckRolesFormInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			return obj;
		}
		/// <summary>
		/// sessionId as 32 bits, then a 16-bit count and each roles entry through
		/// WriteRoleShowInfo; ReadNGAckRolesShowInfo mirrors this order.
		/// </summary>
		private static void WriteNGAckRolesShowInfo(NGAckRolesShowInfo obj, OneBuf.ProtoWriter writer)
		{
			if ((object)obj.GetType() != (object)typeof(NGAckRolesShowInfo))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckRolesShowInfo), obj.GetType());

			OneBuf.ProtoWriter.WriteUInt32(obj.sessionId, writer);
			var list = obj.roles; if (list != null) {
			List<RoleShowInfo> items = list;
			int count = items.Count;
			OneBuf.ProtoWriter.WriteUInt16((ushort)count, writer);
			foreach(var item in items) {
				WriteRoleShowInfo(item, writer);
			}
			}
		}
		private static NGAckRolesShowInfo ReadNGAckRolesShowInfo(NGAckRolesShowInfo obj, OneBuf.ProtoReader reader)
		{
			if (obj == null)
				{obj = new NGAckRolesShowInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			if (obj == null)
				{obj = new NGAckRolesShowInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			uint value = reader.ReadUInt32();
			obj.sessionId = value;
			if (obj == null)
				{obj = new NGAckRolesShowInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			List<RoleShowInfo> list = obj.roles;
			if (list == null)
				list = new List<RoleShowInfo>();
			// Appends count RoleShowInfo entries; with a count of 0 only the 16-bit count itself
			// is consumed.
			ushort count = reader.ReadUInt16(); while (count-- > 0)
				list.Add(ReadRoleShowInfo(null, reader));
			if (obj == null)
				{obj = new NGAckRolesShowInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			return obj;
		}
		/// <summary>
		/// Two 32-bit values are followed by the nested camp data. A null heros is written as an
		/// empty camp, as the reader always reads one.
		/// </summary>
		private static void WriteNGAckSaveForm(NGAckSaveForm obj, OneBuf.ProtoWriter writer)
		{
			if ((object)obj.GetType() != (object)typeof(NGAckSaveForm))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckSaveForm), obj.GetType());

			// dwType and dwGiftId come first, in this order, because ReadNGAckSaveForm reads two
			// 32-bit values before it starts on the nested camp data.
			OneBuf.ProtoWriter.WriteUInt32(obj.dwType, writer);
			OneBuf.ProtoWriter.WriteUInt32(obj.dwGiftId, writer);
			WriteNGReqSaveCamp(obj.heros ?? new NGReqSaveCamp(), writer);
		}
		private static NGAckSaveForm ReadNGAckSaveForm(NGAckSaveForm obj, OneBuf.ProtoReader reader)
		{
			if (obj == null)
				{obj = new NGAckSaveForm(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			if (obj == null)
				{obj = new NGAckSaveForm(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			uint value = reader.ReadUInt32();
			obj.dwType = value;
			if (obj == null)
				{obj = new NGAckSaveForm(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			value = reader.ReadUInt32();
			obj.dwGiftId = value;
			if (obj == null)
				{obj = new NGAckSaveForm(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			// The existing heros is passed as the target, and the result is stored only when it is
			// not null, so a null result from ReadNGReqSaveCamp leaves the previous heros in
			// place.
			var camp = ReadNGReqSaveCamp(obj.heros, reader); if (camp != null) { obj.heros = camp; }
			if (obj == null)
				{obj = new NGAckSaveForm(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			return obj;
		}
		/// <summary>
		/// Writes bossid and oribosshp as two 32-bit values, then the items list as a 16-bit count
		/// followed by each IdCount through WriteIdCount.
		/// </summary>
		private static void WriteNGAckSaveSpotStars(NGAckSaveSpotStars obj, OneBuf.ProtoWriter writer)
		{
			if ((object)obj.GetType() != (object)typeof(NGAckSaveSpotStars))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckSaveSpotStars), obj.GetType());

			OneBuf.ProtoWriter.WriteUInt32(obj.bossid, writer);
			OneBuf.ProtoWriter.WriteUInt32(obj.oribosshp, writer);
			var list = obj.items; if (list != null) {
			List<IdCount> items = list;
			int count = items.Count;
			OneBuf.ProtoWriter.WriteUInt16((ushort)count, writer);
			foreach(var item in items) {
				WriteIdCount(item, writer);
			}
			}
		}
		private static NGAckSaveSpotStars ReadNGAckSaveSpotStars(NGAckSaveSpotStars obj, OneBuf.ProtoReader reader)
		{
			if (obj == null)
				{obj = new NGAckSaveSpotStars(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			if (obj == null)
				{obj = new NGAckSaveSpotStars(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			uint value = reader.ReadUInt32();
			obj.bossid = value;
			if (obj == null)
				{obj = new NGAckSaveSpotStars(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			value = reader.ReadUInt32();
			obj.oribosshp = value;
			if (obj == null)
				{obj = new NGAckSaveSpotStars(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			List<IdCount> list = obj.items;
			if (list == null)
				list = new List<IdCount>();
			// Reads count IdCount entries after the two 32-bit fields; the two fixed fields must
			// be read first or the count would be taken from the middle of them.
			ushort count = reader.ReadUInt16(); while (count-- > 0)
				list.Add(ReadIdCount(null, reader));
			if (obj == null)
				{obj = new NGAckSaveSpotStars(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			return obj;
		}
		/// <summary>
		/// Widths vary here: byCityId and byStrongPoint as single bytes, dwCountDown and
		/// dwUserCountDown as 32 bits, then a 16-bit count and the wCity entries through
		/// WriteSTCityInfo.
		/// </summary>
		private static void WriteNGAckSelfInfo(NGAckSelfInfo obj, OneBuf.ProtoWriter writer)
		{
			if ((object)obj.GetType() != (object)typeof(NGAckSelfInfo))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckSelfInfo), obj.GetType());

			OneBuf.ProtoWriter.WriteByte(obj.byCityId, writer);
			OneBuf.ProtoWriter.WriteByte(obj.byStrongPoint, writer);
			OneBuf.ProtoWriter.WriteUInt32(obj.dwCountDown, writer);
			OneBuf.ProtoWriter.WriteUInt32(obj.dwUserCountDown, writer);
			var list = obj.wCity; if (list != null) {
			List<STCityInfo> items = list;
			int count = items.Count;
			OneBuf.ProtoWriter.WriteUInt16((ushort)count, writer);
			foreach(var item in items) {
				WriteSTCityInfo(item, writer);
			}
			}
		}
		private static NGAckSelfInfo ReadNGAckSelfInfo(NGAckSelfInfo obj, OneBuf.ProtoReader reader)
		{
			if (obj == null)
				{obj = new NGAckSelfInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			if (obj == null)
				{obj = new NGAckSelfInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			// The first two fields are read one byte each, matching the writer's WriteByte calls;
			// reading them as 32-bit values would swallow the countdown fields as well.
			byte byteValue = reader.ReadByte();
			obj.byCityId = byteValue;
			if (obj == null)
				{obj = new NGAckSelfInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			byteValue = reader.ReadByte();
			obj.byStrongPoint = byteValue;
			if (obj == null)
				{obj = new NGAckSelfInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			uint value = reader.ReadUInt32();
			obj.dwCountDown = value;
			if (obj == null)
				{obj = new NGAckSelfInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			value = reader.ReadUInt32();
			obj.dwUserCountDown = value;
			if (obj == null)
				{obj = new NGAckSelfInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			List<STCityInfo> list = obj.wCity;
			if (list == null)
				list = new List<STCityInfo>();
			ushort count = reader.ReadUInt16(); while (count-- > 0)
				list.Add(ReadSTCityInfo(null, reader));
			if (obj == null)
				{obj = new NGAckSelfInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			return obj;
		}
		/// <summary>
		/// Carries two independent lists, each with its own 16-bit count: failsID first as 64-bit
		/// values, then failsName as strings.
		/// </summary>
		private static void WriteNGAckSendMail(NGAckSendMail obj, OneBuf.ProtoWriter writer)
		{
			if ((object)obj.GetType() != (object)typeof(NGAckSendMail))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckSendMail), obj.GetType());

			var ids = obj.failsID; if (ids != null) {
			List<ulong> idList = ids;
			int idCount = idList.Count;
			OneBuf.ProtoWriter.WriteUInt16((ushort)idCount, writer);
			foreach(var id in idList) {
				OneBuf.ProtoWriter.WriteUInt64(id, writer);
			}
			}
			// Names follow all of the ids, so the reader must finish the id list before reading
			// the second count.
			var names = obj.failsName; if (names != null) {
			List<string> nameList = names;
			int nameCount = nameList.Count;
			OneBuf.ProtoWriter.WriteUInt16((ushort)nameCount, writer);
			foreach(var name in nameList) {
				OneBuf.ProtoWriter.WriteString(name, writer);
			}
			}
		}
		private static NGAckSendMail ReadNGAckSendMail(NGAckSendMail obj, OneBuf.ProtoReader reader)
		{
			if (obj == null)
				{obj = new NGAckSendMail(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			if (obj == null)
				{obj = new NGAckSendMail(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			List<ulong> ids = obj.failsID;
			if (ids == null)
				ids = new List<ulong>();
			// Each id is read as a 64-bit value, matching WriteUInt64. A count of 2 therefore
			// consumes the 16-bit count and two 64-bit ids before the name count.
			ushort idCount = reader.ReadUInt16(); while (idCount-- > 0)
				ids.Add(reader.ReadUInt64());
			if (obj == null)
				{obj = new NGAckSendMail(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			List<string> names = obj.failsName;
			if (names == null)
				names = new List<string>();
			// The name count is read only after the last id, and then nameCount strings are
			// appended one by one.
			ushort nameCount = reader.ReadUInt16(); while (nameCount-- > 0)
				names.Add(reader.ReadString());
			if (obj == null)
				{obj = new NGAckSendMail(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			return obj;
		}
		/// <summary>
		/// shareOpen then shareStatus, both as unsigned 32-bit values in the order
		/// ReadNGAckShareInfo reads them.
		/// </summary>
		private static void WriteNGAckShareInfo(NGAckShareInfo obj, OneBuf.ProtoWriter writer)
		{
			if ((object)obj.GetType() != (object)typeof(NGAckShareInfo))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckShareInfo), obj.GetType());

			OneBuf.ProtoWriter.WriteUInt32(obj.shareOpen, writer);
			OneBuf.ProtoWriter.WriteUInt32(obj.shareStatus, writer);
		}
		private static NGAckShareInfo ReadNGAckShareInfo(NGAckShareInfo obj, OneBuf.ProtoReader reader)
		{
			if (obj == null)
				{obj = new NGAckShareInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			if (obj == null)
				{obj = new NGAckShareInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			uint value = reader.ReadUInt32();
			obj.shareOpen = value;
			if (obj == null)
				{obj = new NGAckShareInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			value = reader.ReadUInt32();
			obj.shareStatus = value;
			if (obj == null)
				{obj = new NGAckShareInfo(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			return obj;
		}
		/// <summary>
		/// nShopType and nTimeOut as 16 bits, nMysteryFreeRefreshUsedCount as one byte, then a
		/// 16-bit count and the unItemList entries through WriteNGAckShopItems.
		/// </summary>
		private static void WriteNGAckShopData(NGAckShopData obj, OneBuf.ProtoWriter writer)
		{
			if ((object)obj.GetType() != (object)typeof(NGAckShopData))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckShopData), obj.GetType());

			OneBuf.ProtoWriter.WriteUInt16(obj.nShopType, writer);
			OneBuf.ProtoWriter.WriteUInt16(obj.nTimeOut, writer);
			OneBuf.ProtoWriter.WriteByte(obj.nMysteryFreeRefreshUsedCount, writer);
			var list = obj.unItemList; if (list != null) {
			List<NGAckShopItems> items = list;
			int count = items.Count;
			OneBuf.ProtoWriter.WriteUInt16((ushort)count, writer);
			foreach(var item in items) {
				WriteNGAckShopItems(item, writer);
			}
			}
		}
		private static NGAckShopData ReadNGAckShopData(NGAckShopData obj, OneBuf.ProtoReader reader)
		{
			if (obj == null)
				{obj = new NGAckShopData(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			if (obj == null)
				{obj = new NGAckShopData(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			ushort value = reader.ReadUInt16();
			obj.nShopType = value;
			if (obj == null)
				{obj = new NGAckShopData(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			value = reader.ReadUInt16();
			obj.nTimeOut = value;
			if (obj == null)
				{obj = new NGAckShopData(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			// The one-byte field sits between the 16-bit fields and the list count, so it gets its
			// own byte read instead of reusing the 16-bit value variable.
			byte byteValue = reader.ReadByte();
			obj.nMysteryFreeRefreshUsedCount = byteValue;
			if (obj == null)
				{obj = new NGAckShopData(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			List<NGAckShopItems> list = obj.unItemList;
			if (list == null)
				list = new List<NGAckShopItems>();
			// The 16-bit value variable is reused as the element counter once nTimeOut has been
			// stored, and it counts down to zero the same way as the other list loops.
			value = reader.ReadUInt16(); while (value-- > 0)
				list.Add(ReadNGAckShopItems(null, reader));
			if (obj == null)
				{obj = new NGAckShopData(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			return obj;
		}
		/// <summary>
		/// Writes nShopType as 16 bits, unItemID as 32 bits and nBuyCount as 16 bits.
		/// </summary>
		private static void WriteNGAckShoping(NGAckShoping obj, OneBuf.ProtoWriter writer)
		{
			if ((object)obj.GetType() != (object)typeof(NGAckShoping))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckShoping), obj.GetType());

			OneBuf.ProtoWriter.WriteUInt16(obj.nShopType, writer);
			OneBuf.ProtoWriter.WriteUInt32(obj.unItemID, writer);
			OneBuf.ProtoWriter.WriteUInt16(obj.nBuyCount, writer);
		}
		private static NGAckShoping ReadNGAckShoping(NGAckShoping obj, OneBuf.ProtoReader reader)
		{
			if (obj == null)
				{obj = new NGAckShoping(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			if (obj == null)
				{obj = new NGAckShoping(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			ushort value = reader.ReadUInt16();
			obj.nShopType = value;
			if (obj == null)
				{obj = new NGAckShoping(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			// The middle field is 32 bits wide, so it is read into its own uint while the 16-bit
			// variable is reused for nBuyCount afterwards.
			uint itemId = reader.ReadUInt32();
			obj.unItemID = itemId;
			if (obj == null)
				{obj = new NGAckShoping(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			value = reader.ReadUInt16();
			obj.nBuyCount = value;
			if (obj == null)
				{obj = new NGAckShoping(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			return obj;
		}
		/// <summary>
		/// Both fields are 32 bits here; nBuyCount is 32 bits in this type but 16 bits in
		/// NGAckShoping, so the two layouts cannot be treated as one.
		/// </summary>
		private static void WriteNGAckShopItems(NGAckShopItems obj, OneBuf.ProtoWriter writer)
		{
			if ((object)obj.GetType() != (object)typeof(NGAckShopItems))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckShopItems), obj.GetType());

			OneBuf.ProtoWriter.WriteUInt32(obj.unItemID, writer);
			OneBuf.ProtoWriter.WriteUInt32(obj.nBuyCount, writer);
		}
		/// <summary>
		/// Each list element in NGAckShopData is decoded here with a null obj, so a new
		/// NGAckShopItems is created for every entry.
		/// </summary>
		private static NGAckShopItems ReadNGAckShopItems(NGAckShopItems obj, OneBuf.ProtoReader reader)
		{
			if (obj == null)
				{obj = new NGAckShopItems(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			if (obj == null)
				{obj = new NGAckShopItems(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			uint value = reader.ReadUInt32();
			obj.unItemID = value;
			if (obj == null)
				{obj = new NGAckShopItems(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			value = reader.ReadUInt32();
			obj.nBuyCount = value;
			if (obj == null)
				{obj = new NGAckShopItems(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			return obj;
		}
		/// <summary>
		/// reportID goes out as a 64-bit value, followed by the report byte array through
		/// WriteBytes when report is not null.
		/// </summary>
		private static void WriteNGAckSingleRecordReport(NGAckSingleRecordReport obj, OneBuf.ProtoWriter writer)
		{
			if ((object)obj.GetType() != (object)typeof(NGAckSingleRecordReport))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckSingleRecordReport), obj.GetType());

			OneBuf.ProtoWriter.WriteUInt64(obj.reportID, writer);
			var report = obj.report; if (report != null) {
			byte[] bytes = report;
			OneBuf.ProtoWriter.WriteBytes(bytes, writer);
			}
		}
		private static NGAckSingleRecordReport ReadNGAckSingleRecordReport(NGAckSingleRecordReport obj, OneBuf.ProtoReader reader)
		{
			if (obj == null)
				{obj = new NGAckSingleRecordReport(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			if (obj == null)
				{obj = new NGAckSingleRecordReport(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			ulong value = reader.ReadUInt64();
			obj.reportID = value;
			if (obj == null)
				{obj = new NGAckSingleRecordReport(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			// The existing report array is passed to AppendBytes, and the result replaces it only
			// when the result is not null, so a null result keeps whatever report obj already
			// held.
			byte[] bytes = OneBuf.ProtoReader.AppendBytes(obj.report, reader); if (bytes != null) { obj.report = bytes; }
			if (obj == null)
				{obj = new NGAckSingleRecordReport(); OneBuf.ProtoReader.NoteObject(obj, reader);}
			return obj;
		}
		/// <summary>
		/// Writes questionid, anwsstatus and score as three unsigned 32-bit values, in that order,
		/// after the exact-type check.
		/// </summary>
		private static void WriteNGAckSnowAwsQuestion(NGAckSnowAwsQuestion obj, OneBuf.ProtoWriter writer)
		{
			if ((object)obj.GetType() != (object)typeof(NGAckSnowAwsQuestion))
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckSnowAwsQuestion), obj.GetType());

			OneBuf.ProtoWriter.WriteUInt32(obj.questionid, writer);
			OneBuf.ProtoWriter.WriteUInt32(obj.anwsstatus, writer);
			OneBuf.ProtoWriter.WriteUInt32(obj.score, writer);
		}
	}
}
