/*
 * Converts SanGuo protocol messages to and from a OneBuf stream by hand, with a static Write
 * method and, for most types, a matching Read method. Each Write first checks that the object's
 * runtime type is exactly the expected type, then emits its fields in a fixed order with no field
 * tags, so the matching Read must pull the same values in the same order and both halves must
 * change together. Nested records and list elements are handled by calling the Write or Read
 * method for that element type. Lists go out as a ushort count followed by their elements. A Read
 * method either fills an object the caller passes in or creates a new one and passes it to
 * NoteObject before reading any of its fields.
 */
namespace SanGuo.Protocol {
	public sealed partial class ProtocolSerializer : global::OneBuf.Meta.TypeModel {
		
		/// <summary>
		/// Maps a Type to an int. Because the field is static, one dictionary is shared by every
		/// ProtocolSerializer instance. Being readonly fixes only the reference, so entries can
		/// still be added or changed after initialisation.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<global::System.Type, int> knownTypes;
		
		/// <summary>
		/// Writes id and then status as UInt32 values with no tag or length in front of them.
		/// ReadAccGift must read them in exactly this order, and inserting or reordering a field
		/// here shifts every later value the reader sees.
		/// </summary>
		private static void WriteAccGift(global::SanGuo.Protocol.AccGift obj, global::OneBuf.ProtoWriter dest) {
			// The check compares exact types, so a subclass of AccGift is refused even though it
			// would be assignable. A null obj throws NullReferenceException at the GetType call
			// before anything is written, so callers must always pass an instance.
			if ((((object)obj).GetType() != typeof(global::SanGuo.Protocol.AccGift))) {
				global::OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.Protocol.AccGift), ((object)obj).GetType());
			}
			global::OneBuf.ProtoWriter.WriteUInt32(obj.id, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.status, dest);
		}
		
		/// <summary>
		/// Fills the object passed in, or a fresh AccGift when obj is null, and returns it. A
		/// caller that passes an existing instance gets the same reference back, with id and status
		/// overwritten from the stream.
		/// </summary>
		private static global::SanGuo.Protocol.AccGift ReadAccGift(global::SanGuo.Protocol.AccGift obj, global::OneBuf.ProtoReader source) {
			// A newly constructed instance is handed to NoteObject straight away, before any field
			// is read, so the reader receives it while its fields still hold their defaults.
			if ((obj == null)) {
				global::SanGuo.Protocol.AccGift created = new global::SanGuo.Protocol.AccGift();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.AccGift created = new global::SanGuo.Protocol.AccGift();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			// Reads id first and status second, the order WriteAccGift emits them. Both are
			// UInt32, so swapping these two reads would silently exchange the values instead of
			// failing.
			uint val = source.ReadUInt32();
			obj.id = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.AccGift created = new global::SanGuo.Protocol.AccGift();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.status = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.AccGift created = new global::SanGuo.Protocol.AccGift();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			return obj;
		}
		
		/// <summary>
		/// The whole message is the single byFlag value, so its encoding is exactly what WriteByte
		/// emits for that byte.
		/// </summary>
		private static void WriteAckArenaRankOffLine(global::SanGuo.Protocol.AckArenaRankOffLine obj, global::OneBuf.ProtoWriter dest) {
			if ((((object)obj).GetType() != typeof(global::SanGuo.Protocol.AckArenaRankOffLine))) {
				global::OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.Protocol.AckArenaRankOffLine), ((object)obj).GetType());
			}
			global::OneBuf.ProtoWriter.WriteByte(obj.byFlag, dest);
		}
		
		/// <summary>
		/// Reads back the one byte written by WriteAckArenaRankOffLine into byFlag. An existing obj
		/// is reused, and only that field changes.
		/// </summary>
		private static global::SanGuo.Protocol.AckArenaRankOffLine ReadAckArenaRankOffLine(global::SanGuo.Protocol.AckArenaRankOffLine obj, global::OneBuf.ProtoReader source) {
			if ((obj == null)) {
				global::SanGuo.Protocol.AckArenaRankOffLine created = new global::SanGuo.Protocol.AckArenaRankOffLine();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.AckArenaRankOffLine created = new global::SanGuo.Protocol.AckArenaRankOffLine();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			byte val = source.ReadByte();
			obj.byFlag = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.AckArenaRankOffLine created = new global::SanGuo.Protocol.AckArenaRankOffLine();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			return obj;
		}
		
		/// <summary>
		/// Emits the vecProperty list as a ushort count followed by each StEquipIdCount record,
		/// then the bySaveFlag byte. The list precedes the flag on the wire, which is the order
		/// ReadAutoWashValInfo reads them.
		/// </summary>
		private static void WriteAutoWashValInfo(global::SanGuo.Protocol.AutoWashValInfo obj, global::OneBuf.ProtoWriter dest) {
			if ((((object)obj).GetType() != typeof(global::SanGuo.Protocol.AutoWashValInfo))) {
				global::OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.Protocol.AutoWashValInfo), ((object)obj).GetType());
			}
			// When vecProperty is null, this block writes nothing at all, not even a zero count. A
			// non-null empty list, by contrast, writes a count of 0 and no elements.
			if ((obj.vecProperty != null)) {
				global::System.Collections.Generic.List<global::SanGuo.Protocol.StEquipIdCount> val = obj.vecProperty;
				int count = val.Count;
				// The count is cast to ushort and keeps only its low 16 bits. For example, a list
				// of 65,537 items writes a count of 1, while the loop below still writes all
				// 65,537 records.
				global::OneBuf.ProtoWriter.WriteUInt16(((ushort)(count)), dest);
				// Each element is delegated to WriteStEquipIdCount in list order, and the reader
				// rebuilds the list in that same order.
				global::System.Collections.Generic.List<global::SanGuo.Protocol.StEquipIdCount>.Enumerator enumerator = val.GetEnumerator();
				while (enumerator.MoveNext()) {
					global::SanGuo.Protocol.StEquipIdCount current = enumerator.Current;
					global::SanGuo.Protocol.ProtocolSerializer.WriteStEquipIdCount(current, dest);
				}
			}
			global::OneBuf.ProtoWriter.WriteByte(obj.bySaveFlag, dest);
		}
		
		/// <summary>
		/// Reads the list count and that many StEquipIdCount records, then the bySaveFlag byte, and
		/// returns obj or the newly created instance.
		/// </summary>
		private static global::SanGuo.Protocol.AutoWashValInfo ReadAutoWashValInfo(global::SanGuo.Protocol.AutoWashValInfo obj, global::OneBuf.ProtoReader source) {
			if ((obj == null)) {
				global::SanGuo.Protocol.AutoWashValInfo created = new global::SanGuo.Protocol.AutoWashValInfo();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.AutoWashValInfo created = new global::SanGuo.Protocol.AutoWashValInfo();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			// When obj already holds a list, decoded records are appended after its current
			// entries rather than replacing them. For example, an existing list of 2 entries plus
			// a stream count of 3 leaves 5 entries.
			global::System.Collections.Generic.List<global::SanGuo.Protocol.StEquipIdCount> result = obj.vecProperty;
			if ((result == null)) {
				result = new global::System.Collections.Generic.List<global::SanGuo.Protocol.StEquipIdCount>();
			}
			// The loop counts the ushort down to zero, so a count of 0 reads no elements and the
			// largest count it can honour is 65,535. Each ReadStEquipIdCount call is passed null
			// rather than an existing element.
			ushort num = source.ReadUInt16();
			while ((num > 0)) {
				result.Add(global::SanGuo.Protocol.ProtocolSerializer.ReadStEquipIdCount(null, source));
				num = ((ushort)((num - 1)));
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.AutoWashValInfo created = new global::SanGuo.Protocol.AutoWashValInfo();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			// bySaveFlag follows the list on the wire, so it can be read only after every list
			// element has been consumed.
			byte val = source.ReadByte();
			obj.bySaveFlag = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.AutoWashValInfo created = new global::SanGuo.Protocol.AutoWashValInfo();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			return obj;
		}
		
		/// <summary>
		/// Writes tid with WriteUInt32, then grade and level with WriteUInt16. Because the widths
		/// are mixed, the reader must make one ReadUInt32 call and then two ReadUInt16 calls, in
		/// this order.
		/// </summary>
		private static void WriteCampHeroShowInfo(global::SanGuo.Protocol.CampHeroShowInfo obj, global::OneBuf.ProtoWriter dest) {
			if ((((object)obj).GetType() != typeof(global::SanGuo.Protocol.CampHeroShowInfo))) {
				global::OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.Protocol.CampHeroShowInfo), ((object)obj).GetType());
			}
			global::OneBuf.ProtoWriter.WriteUInt32(obj.tid, dest);
			global::OneBuf.ProtoWriter.WriteUInt16(obj.grade, dest);
			global::OneBuf.ProtoWriter.WriteUInt16(obj.level, dest);
		}
		
		/// <summary>
		/// Mirrors WriteCampHeroShowInfo: tid comes from ReadUInt32, then grade and level come from
		/// two ReadUInt16 calls that share one local.
		/// </summary>
		private static global::SanGuo.Protocol.CampHeroShowInfo ReadCampHeroShowInfo(global::SanGuo.Protocol.CampHeroShowInfo obj, global::OneBuf.ProtoReader source) {
			if ((obj == null)) {
				global::SanGuo.Protocol.CampHeroShowInfo created = new global::SanGuo.Protocol.CampHeroShowInfo();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.CampHeroShowInfo created = new global::SanGuo.Protocol.CampHeroShowInfo();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			uint val = source.ReadUInt32();
			obj.tid = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CampHeroShowInfo created = new global::SanGuo.Protocol.CampHeroShowInfo();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			ushort shortVal = source.ReadUInt16();
			obj.grade = shortVal;
			if ((obj == null)) {
				global::SanGuo.Protocol.CampHeroShowInfo created = new global::SanGuo.Protocol.CampHeroShowInfo();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			shortVal = source.ReadUInt16();
			obj.level = shortVal;
			if ((obj == null)) {
				global::SanGuo.Protocol.CampHeroShowInfo created = new global::SanGuo.Protocol.CampHeroShowInfo();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			return obj;
		}
		
		/// <summary>
		/// Writes six UInt32 fields in the order teamid, avatarid, power, hp, debuff, cityid.
		/// Nothing on the wire identifies which value is which, so ReadCampNewBattleGhostData
		/// depends on this exact sequence.
		/// </summary>
		private static void WriteCampNewBattleGhostData(global::SanGuo.Protocol.CampNewBattleGhostData obj, global::OneBuf.ProtoWriter dest) {
			if ((((object)obj).GetType() != typeof(global::SanGuo.Protocol.CampNewBattleGhostData))) {
				global::OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.Protocol.CampNewBattleGhostData), ((object)obj).GetType());
			}
			global::OneBuf.ProtoWriter.WriteUInt32(obj.teamid, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.avatarid, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.power, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.hp, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.debuff, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.cityid, dest);
		}
		
		/// <summary>
		/// Reads the six UInt32 values back in the writer's order, reusing one local for all of
		/// them. Swapping two assignments here would silently exchange those fields; for example,
		/// the hp value would land in power, because nothing distinguishes them.
		/// </summary>
		private static global::SanGuo.Protocol.CampNewBattleGhostData ReadCampNewBattleGhostData(global::SanGuo.Protocol.CampNewBattleGhostData obj, global::OneBuf.ProtoReader source) {
			if ((obj == null)) {
				global::SanGuo.Protocol.CampNewBattleGhostData created = new global::SanGuo.Protocol.CampNewBattleGhostData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.CampNewBattleGhostData created = new global::SanGuo.Protocol.CampNewBattleGhostData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			uint val = source.ReadUInt32();
			obj.teamid = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CampNewBattleGhostData created = new global::SanGuo.Protocol.CampNewBattleGhostData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.avatarid = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CampNewBattleGhostData created = new global::SanGuo.Protocol.CampNewBattleGhostData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.power = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CampNewBattleGhostData created = new global::SanGuo.Protocol.CampNewBattleGhostData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.hp = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CampNewBattleGhostData created = new global::SanGuo.Protocol.CampNewBattleGhostData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.debuff = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CampNewBattleGhostData created = new global::SanGuo.Protocol.CampNewBattleGhostData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.cityid = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CampNewBattleGhostData created = new global::SanGuo.Protocol.CampNewBattleGhostData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			return obj;
		}
		
		/// <summary>
		/// Writes id, score and rank as three consecutive UInt32 values with nothing between them.
		/// </summary>
		private static void WriteCampNewBattleRankData(global::SanGuo.Protocol.CampNewBattleRankData obj, global::OneBuf.ProtoWriter dest) {
			if ((((object)obj).GetType() != typeof(global::SanGuo.Protocol.CampNewBattleRankData))) {
				global::OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.Protocol.CampNewBattleRankData), ((object)obj).GetType());
			}
			global::OneBuf.ProtoWriter.WriteUInt32(obj.id, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.score, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.rank, dest);
		}
		
		/// <summary>
		/// Reads id, score and rank in that order and overwrites them on the given or newly created
		/// object.
		/// </summary>
		private static global::SanGuo.Protocol.CampNewBattleRankData ReadCampNewBattleRankData(global::SanGuo.Protocol.CampNewBattleRankData obj, global::OneBuf.ProtoReader source) {
			if ((obj == null)) {
				global::SanGuo.Protocol.CampNewBattleRankData created = new global::SanGuo.Protocol.CampNewBattleRankData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.CampNewBattleRankData created = new global::SanGuo.Protocol.CampNewBattleRankData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			uint val = source.ReadUInt32();
			obj.id = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CampNewBattleRankData created = new global::SanGuo.Protocol.CampNewBattleRankData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.score = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CampNewBattleRankData created = new global::SanGuo.Protocol.CampNewBattleRankData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.rank = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CampNewBattleRankData created = new global::SanGuo.Protocol.CampNewBattleRankData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			return obj;
		}
		
		/// <summary>
		/// Writes campId with WriteUInt16 and score with WriteUInt32. Changing the width of either
		/// field requires the same change to the matching call in ReadCampScore.
		/// </summary>
		private static void WriteCampScore(global::SanGuo.Protocol.CampScore obj, global::OneBuf.ProtoWriter dest) {
			if ((((object)obj).GetType() != typeof(global::SanGuo.Protocol.CampScore))) {
				global::OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.Protocol.CampScore), ((object)obj).GetType());
			}
			global::OneBuf.ProtoWriter.WriteUInt16(obj.campId, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.score, dest);
		}
		
		/// <summary>
		/// Reads campId with ReadUInt16 and score with ReadUInt32, matching the writer's widths and
		/// order. Separate locals hold the two differently typed values.
		/// </summary>
		private static global::SanGuo.Protocol.CampScore ReadCampScore(global::SanGuo.Protocol.CampScore obj, global::OneBuf.ProtoReader source) {
			if ((obj == null)) {
				global::SanGuo.Protocol.CampScore created = new global::SanGuo.Protocol.CampScore();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.CampScore created = new global::SanGuo.Protocol.CampScore();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			ushort val = source.ReadUInt16();
			obj.campId = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CampScore created = new global::SanGuo.Protocol.CampScore();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			uint intVal = source.ReadUInt32();
			obj.score = intVal;
			if ((obj == null)) {
				global::SanGuo.Protocol.CampScore created = new global::SanGuo.Protocol.CampScore();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			return obj;
		}
		
		/// <summary>
		/// Writes roleId, roleName and itemId in that order. The string sits between the two
		/// numbers, so ReadString must fully consume it before itemId can be read.
		/// </summary>
		private static void WriteCampTurnEvent(global::SanGuo.Protocol.CampTurnEvent obj, global::OneBuf.ProtoWriter dest) {
			if ((((object)obj).GetType() != typeof(global::SanGuo.Protocol.CampTurnEvent))) {
				global::OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.Protocol.CampTurnEvent), ((object)obj).GetType());
			}
			global::OneBuf.ProtoWriter.WriteUInt32(obj.roleId, dest);
			// A null name is emitted as an empty string.
			if ((obj.roleName != null)) {
				global::OneBuf.ProtoWriter.WriteString(obj.roleName, dest);
			} else {
				global::OneBuf.ProtoWriter.WriteString(string.Empty, dest);
			}
			global::OneBuf.ProtoWriter.WriteUInt32(obj.itemId, dest);
		}
		
		/// <summary>
		/// Rebuilds roleId, roleName and itemId in the writer's order onto the given or newly
		/// created CampTurnEvent.
		/// </summary>
		private static global::SanGuo.Protocol.CampTurnEvent ReadCampTurnEvent(global::SanGuo.Protocol.CampTurnEvent obj, global::OneBuf.ProtoReader source) {
			if ((obj == null)) {
				global::SanGuo.Protocol.CampTurnEvent created = new global::SanGuo.Protocol.CampTurnEvent();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.CampTurnEvent created = new global::SanGuo.Protocol.CampTurnEvent();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			uint val = source.ReadUInt32();
			obj.roleId = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CampTurnEvent created = new global::SanGuo.Protocol.CampTurnEvent();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			// roleName is assigned only when ReadString returns a non-null value. Otherwise the
			// object keeps its previous roleName, or its default if the object is new.
			string strVal = source.ReadString();
			if ((strVal != null)) {
				obj.roleName = strVal;
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.CampTurnEvent created = new global::SanGuo.Protocol.CampTurnEvent();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.itemId = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CampTurnEvent created = new global::SanGuo.Protocol.CampTurnEvent();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			return obj;
		}
		
		/// <summary>
		/// Writes three UInt32 fields: position, itemId and itemCount, in that order.
		/// </summary>
		private static void WriteCampTurnItem(global::SanGuo.Protocol.CampTurnItem obj, global::OneBuf.ProtoWriter dest) {
			if ((((object)obj).GetType() != typeof(global::SanGuo.Protocol.CampTurnItem))) {
				global::OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.Protocol.CampTurnItem), ((object)obj).GetType());
			}
			global::OneBuf.ProtoWriter.WriteUInt32(obj.position, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.itemId, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.itemCount, dest);
		}
		
		/// <summary>
		/// Reads position, itemId and itemCount back in that order into the given or newly created
		/// CampTurnItem.
		/// </summary>
		private static global::SanGuo.Protocol.CampTurnItem ReadCampTurnItem(global::SanGuo.Protocol.CampTurnItem obj, global::OneBuf.ProtoReader source) {
			if ((obj == null)) {
				global::SanGuo.Protocol.CampTurnItem created = new global::SanGuo.Protocol.CampTurnItem();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.CampTurnItem created = new global::SanGuo.Protocol.CampTurnItem();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			uint val = source.ReadUInt32();
			obj.position = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CampTurnItem created = new global::SanGuo.Protocol.CampTurnItem();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.itemId = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CampTurnItem created = new global::SanGuo.Protocol.CampTurnItem();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.itemCount = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CampTurnItem created = new global::SanGuo.Protocol.CampTurnItem();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			return obj;
		}
		
		/// <summary>
		/// Writes twelve fields in a fixed order: uid, name, avatarid, campid, camptitle, power,
		/// formid, hp, index, Phantom, teamid, debuff. They mix UInt32, a string, bytes and a
		/// UInt16, and ReadCityInfoTeamData reads the same sequence, so a new field must be added
		/// at the same position in both.
		/// </summary>
		private static void WriteCityInfoTeamData(global::SanGuo.Protocol.CityInfoTeamData obj, global::OneBuf.ProtoWriter dest) {
			if ((((object)obj).GetType() != typeof(global::SanGuo.Protocol.CityInfoTeamData))) {
				global::OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.Protocol.CityInfoTeamData), ((object)obj).GetType());
			}
			global::OneBuf.ProtoWriter.WriteUInt32(obj.uid, dest);
			// A null name is replaced by string.Empty, so a string value is always written between
			// uid and avatarid.
			if ((obj.name != null)) {
				global::OneBuf.ProtoWriter.WriteString(obj.name, dest);
			} else {
				global::OneBuf.ProtoWriter.WriteString(string.Empty, dest);
			}
			global::OneBuf.ProtoWriter.WriteUInt32(obj.avatarid, dest);
			// campid, and Phantom further down, are written as single bytes and camptitle as
			// UInt16. These break up the run of UInt32 values, so each read call must use the
			// matching width.
			global::OneBuf.ProtoWriter.WriteByte(obj.campid, dest);
			global::OneBuf.ProtoWriter.WriteUInt16(obj.camptitle, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.power, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.formid, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.hp, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.index, dest);
			global::OneBuf.ProtoWriter.WriteByte(obj.Phantom, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.teamid, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.debuff, dest);
		}
		
		/// <summary>
		/// Reads the twelve fields in the writer's order onto the given or newly created
		/// CityInfoTeamData.
		/// </summary>
		private static global::SanGuo.Protocol.CityInfoTeamData ReadCityInfoTeamData(global::SanGuo.Protocol.CityInfoTeamData obj, global::OneBuf.ProtoReader source) {
			if ((obj == null)) {
				global::SanGuo.Protocol.CityInfoTeamData created = new global::SanGuo.Protocol.CityInfoTeamData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.CityInfoTeamData created = new global::SanGuo.Protocol.CityInfoTeamData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			uint val = source.ReadUInt32();
			obj.uid = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CityInfoTeamData created = new global::SanGuo.Protocol.CityInfoTeamData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			// As in ReadCampTurnEvent, a null string from the reader leaves name unchanged.
			string strVal = source.ReadString();
			if ((strVal != null)) {
				obj.name = strVal;
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.CityInfoTeamData created = new global::SanGuo.Protocol.CityInfoTeamData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.avatarid = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CityInfoTeamData created = new global::SanGuo.Protocol.CityInfoTeamData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			// byteVal is reused later for Phantom, and shortVal holds camptitle. Each local is
			// stored into its field immediately, so reusing a local carries nothing from one field
			// to the next.
			byte byteVal = source.ReadByte();
			obj.campid = byteVal;
			if ((obj == null)) {
				global::SanGuo.Protocol.CityInfoTeamData created = new global::SanGuo.Protocol.CityInfoTeamData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			ushort shortVal = source.ReadUInt16();
			obj.camptitle = shortVal;
			if ((obj == null)) {
				global::SanGuo.Protocol.CityInfoTeamData created = new global::SanGuo.Protocol.CityInfoTeamData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.power = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CityInfoTeamData created = new global::SanGuo.Protocol.CityInfoTeamData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.formid = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CityInfoTeamData created = new global::SanGuo.Protocol.CityInfoTeamData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.hp = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CityInfoTeamData created = new global::SanGuo.Protocol.CityInfoTeamData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.index = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CityInfoTeamData created = new global::SanGuo.Protocol.CityInfoTeamData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			byteVal = source.ReadByte();
			obj.Phantom = byteVal;
			if ((obj == null)) {
				global::SanGuo.Protocol.CityInfoTeamData created = new global::SanGuo.Protocol.CityInfoTeamData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.teamid = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CityInfoTeamData created = new global::SanGuo.Protocol.CityInfoTeamData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.debuff = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CityInfoTeamData created = new global::SanGuo.Protocol.CityInfoTeamData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			return obj;
		}
		
		/// <summary>
		/// Writes id as UInt32, followed by status and camp as single bytes.
		/// </summary>
		private static void WriteCityStatus(global::SanGuo.Protocol.CityStatus obj, global::OneBuf.ProtoWriter dest) {
			if ((((object)obj).GetType() != typeof(global::SanGuo.Protocol.CityStatus))) {
				global::OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.Protocol.CityStatus), ((object)obj).GetType());
			}
			global::OneBuf.ProtoWriter.WriteUInt32(obj.id, dest);
			global::OneBuf.ProtoWriter.WriteByte(obj.status, dest);
			global::OneBuf.ProtoWriter.WriteByte(obj.camp, dest);
		}
		
		/// <summary>
		/// Reads id as UInt32, then status and camp as bytes through one shared local, in the
		/// writer's order.
		/// </summary>
		private static global::SanGuo.Protocol.CityStatus ReadCityStatus(global::SanGuo.Protocol.CityStatus obj, global::OneBuf.ProtoReader source) {
			if ((obj == null)) {
				global::SanGuo.Protocol.CityStatus created = new global::SanGuo.Protocol.CityStatus();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.CityStatus created = new global::SanGuo.Protocol.CityStatus();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			uint val = source.ReadUInt32();
			obj.id = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.CityStatus created = new global::SanGuo.Protocol.CityStatus();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			byte byteVal = source.ReadByte();
			obj.status = byteVal;
			if ((obj == null)) {
				global::SanGuo.Protocol.CityStatus created = new global::SanGuo.Protocol.CityStatus();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			byteVal = source.ReadByte();
			obj.camp = byteVal;
			if ((obj == null)) {
				global::SanGuo.Protocol.CityStatus created = new global::SanGuo.Protocol.CityStatus();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			return obj;
		}
		
		/// <summary>
		/// Writes days as UInt16 and status as a byte, then the itemarray list as a ushort count
		/// followed by IdCount records. The list is last, so when itemarray is null the record ends
		/// right after status.
		/// </summary>
		private static void WriteDailyData(global::SanGuo.Protocol.DailyData obj, global::OneBuf.ProtoWriter dest) {
			if ((((object)obj).GetType() != typeof(global::SanGuo.Protocol.DailyData))) {
				global::OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.Protocol.DailyData), ((object)obj).GetType());
			}
			global::OneBuf.ProtoWriter.WriteUInt16(obj.days, dest);
			global::OneBuf.ProtoWriter.WriteByte(obj.status, dest);
			// The count truncation described for WriteAutoWashValInfo applies here as well: only
			// the low 16 bits of the list size are written, while every element is still written.
			if ((obj.itemarray != null)) {
				global::System.Collections.Generic.List<global::SanGuo.Protocol.IdCount> val = obj.itemarray;
				int count = val.Count;
				global::OneBuf.ProtoWriter.WriteUInt16(((ushort)(count)), dest);
				global::System.Collections.Generic.List<global::SanGuo.Protocol.IdCount>.Enumerator enumerator = val.GetEnumerator();
				while (enumerator.MoveNext()) {
					global::SanGuo.Protocol.IdCount current = enumerator.Current;
					global::SanGuo.Protocol.ProtocolSerializer.WriteIdCount(current, dest);
				}
			}
		}
		
		/// <summary>
		/// Reads days and status, then the counted IdCount records. When itemarray already exists,
		/// the records are appended to it.
		/// </summary>
		private static global::SanGuo.Protocol.DailyData ReadDailyData(global::SanGuo.Protocol.DailyData obj, global::OneBuf.ProtoReader source) {
			if ((obj == null)) {
				global::SanGuo.Protocol.DailyData created = new global::SanGuo.Protocol.DailyData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.DailyData created = new global::SanGuo.Protocol.DailyData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			ushort val = source.ReadUInt16();
			obj.days = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.DailyData created = new global::SanGuo.Protocol.DailyData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			byte byteVal = source.ReadByte();
			obj.status = byteVal;
			if ((obj == null)) {
				global::SanGuo.Protocol.DailyData created = new global::SanGuo.Protocol.DailyData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			global::System.Collections.Generic.List<global::SanGuo.Protocol.IdCount> result = obj.itemarray;
			if ((result == null)) {
				result = new global::System.Collections.Generic.List<global::SanGuo.Protocol.IdCount>();
			}
			// A zero count ends the read straight after status. Each element is read by
			// ReadIdCount, which is passed null.
			ushort num = source.ReadUInt16();
			while ((num > 0)) {
				result.Add(global::SanGuo.Protocol.ProtocolSerializer.ReadIdCount(null, source));
				num = ((ushort)((num - 1)));
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.DailyData created = new global::SanGuo.Protocol.DailyData();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			return obj;
		}
		
		/// <summary>
		/// Writes six hero slots, id1 through id6, as UInt32 values in numeric order. There is no
		/// count, so the record always carries exactly six values, whatever they hold.
		/// </summary>
		private static void WriteEmbattleHeros(global::SanGuo.Protocol.EmbattleHeros obj, global::OneBuf.ProtoWriter dest) {
			if ((((object)obj).GetType() != typeof(global::SanGuo.Protocol.EmbattleHeros))) {
				global::OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.Protocol.EmbattleHeros), ((object)obj).GetType());
			}
			global::OneBuf.ProtoWriter.WriteUInt32(obj.id1, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.id2, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.id3, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.id4, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.id5, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.id6, dest);
		}
		
		/// <summary>
		/// Reads the six slots back into id1 through id6 in the same numeric order.
		/// </summary>
		private static global::SanGuo.Protocol.EmbattleHeros ReadEmbattleHeros(global::SanGuo.Protocol.EmbattleHeros obj, global::OneBuf.ProtoReader source) {
			if ((obj == null)) {
				global::SanGuo.Protocol.EmbattleHeros created = new global::SanGuo.Protocol.EmbattleHeros();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.EmbattleHeros created = new global::SanGuo.Protocol.EmbattleHeros();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			uint val = source.ReadUInt32();
			obj.id1 = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.EmbattleHeros created = new global::SanGuo.Protocol.EmbattleHeros();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.id2 = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.EmbattleHeros created = new global::SanGuo.Protocol.EmbattleHeros();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.id3 = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.EmbattleHeros created = new global::SanGuo.Protocol.EmbattleHeros();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.id4 = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.EmbattleHeros created = new global::SanGuo.Protocol.EmbattleHeros();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.id5 = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.EmbattleHeros created = new global::SanGuo.Protocol.EmbattleHeros();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.id6 = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.EmbattleHeros created = new global::SanGuo.Protocol.EmbattleHeros();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			return obj;
		}
		
		/// <summary>
		/// Writes pos as UInt32, followed by a complete Equipment record produced by
		/// WriteEquipment.
		/// </summary>
		private static void WriteEquipKV(global::SanGuo.Protocol.EquipKV obj, global::OneBuf.ProtoWriter dest) {
			if ((((object)obj).GetType() != typeof(global::SanGuo.Protocol.EquipKV))) {
				global::OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.Protocol.EquipKV), ((object)obj).GetType());
			}
			global::OneBuf.ProtoWriter.WriteUInt32(obj.pos, dest);
			// A null equipment is emitted as an empty record.
			if ((obj.equipment != null)) {
				global::SanGuo.Protocol.ProtocolSerializer.WriteEquipment(obj.equipment, dest);
			} else {
				// Passing null straight to WriteEquipment would throw NullReferenceException at
				// its GetType check, so a default instance is written in its place.
				global::SanGuo.Protocol.Equipment empty = new global::SanGuo.Protocol.Equipment();
				global::SanGuo.Protocol.ProtocolSerializer.WriteEquipment(empty, dest);
			}
		}
		
		/// <summary>
		/// Reads pos, then decodes the nested Equipment into the object's existing equipment
		/// instance if there is one.
		/// </summary>
		private static global::SanGuo.Protocol.EquipKV ReadEquipKV(global::SanGuo.Protocol.EquipKV obj, global::OneBuf.ProtoReader source) {
			if ((obj == null)) {
				global::SanGuo.Protocol.EquipKV created = new global::SanGuo.Protocol.EquipKV();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.EquipKV created = new global::SanGuo.Protocol.EquipKV();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			uint val = source.ReadUInt32();
			obj.pos = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.EquipKV created = new global::SanGuo.Protocol.EquipKV();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			// Passing obj.equipment lets ReadEquipment fill that instance in place and append to
			// its lists. When it is null, ReadEquipment creates a new Equipment, and the non-null
			// check below stores it.
			global::SanGuo.Protocol.Equipment tmp = global::SanGuo.Protocol.ProtocolSerializer.ReadEquipment(obj.equipment, source);
			if ((tmp != null)) {
				obj.equipment = tmp;
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.EquipKV created = new global::SanGuo.Protocol.EquipKV();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			return obj;
		}
		
		/// <summary>
		/// Writes tid and level as UInt32, then the quenches list of Quenches records, then the
		/// stones list of UInt32 values. Each list is preceded by its own ushort count.
		/// </summary>
		private static void WriteEquipment(global::SanGuo.Protocol.Equipment obj, global::OneBuf.ProtoWriter dest) {
			if ((((object)obj).GetType() != typeof(global::SanGuo.Protocol.Equipment))) {
				global::OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.Protocol.Equipment), ((object)obj).GetType());
			}
			global::OneBuf.ProtoWriter.WriteUInt32(obj.tid, dest);
			global::OneBuf.ProtoWriter.WriteUInt32(obj.level, dest);
			if ((obj.quenches != null)) {
				global::System.Collections.Generic.List<global::SanGuo.Protocol.Quenches> val = obj.quenches;
				int count = val.Count;
				global::OneBuf.ProtoWriter.WriteUInt16(((ushort)(count)), dest);
				global::System.Collections.Generic.List<global::SanGuo.Protocol.Quenches>.Enumerator enumerator = val.GetEnumerator();
				while (enumerator.MoveNext()) {
					global::SanGuo.Protocol.Quenches current = enumerator.Current;
					global::SanGuo.Protocol.ProtocolSerializer.WriteQuenches(current, dest);
				}
			}
			// Stones are raw UInt32 values written directly rather than through a per-element
			// writer. As with quenches, a null list writes no count at all.
			if ((obj.stones != null)) {
				global::System.Collections.Generic.List<uint> val = obj.stones;
				int count = val.Count;
				global::OneBuf.ProtoWriter.WriteUInt16(((ushort)(count)), dest);
				global::System.Collections.Generic.List<uint>.Enumerator stoneEnumerator = val.GetEnumerator();
				while (stoneEnumerator.MoveNext()) {
					uint current = stoneEnumerator.Current;
					global::OneBuf.ProtoWriter.WriteUInt32(current, dest);
				}
			}
		}
		
		/// <summary>
		/// Reads tid and level, then the quenches list, then the stones list, in the writer's
		/// order.
		/// </summary>
		private static global::SanGuo.Protocol.Equipment ReadEquipment(global::SanGuo.Protocol.Equipment obj, global::OneBuf.ProtoReader source) {
			if ((obj == null)) {
				global::SanGuo.Protocol.Equipment created = new global::SanGuo.Protocol.Equipment();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.Equipment created = new global::SanGuo.Protocol.Equipment();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			uint val = source.ReadUInt32();
			obj.tid = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.Equipment created = new global::SanGuo.Protocol.Equipment();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			val = source.ReadUInt32();
			obj.level = val;
			if ((obj == null)) {
				global::SanGuo.Protocol.Equipment created = new global::SanGuo.Protocol.Equipment();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			// Existing quenches entries are kept and the decoded ones are appended. Decoding twice
			// into the same Equipment therefore doubles the list unless the caller clears it
			// first.
			global::System.Collections.Generic.List<global::SanGuo.Protocol.Quenches> result = obj.quenches;
			if ((result == null)) {
				result = new global::System.Collections.Generic.List<global::SanGuo.Protocol.Quenches>();
			}
			ushort num = source.ReadUInt16();
			while ((num > 0)) {
				result.Add(global::SanGuo.Protocol.ProtocolSerializer.ReadQuenches(null, source));
				num = ((ushort)((num - 1)));
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.Equipment created = new global::SanGuo.Protocol.Equipment();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			// stoneList is appended to in the same way. num is reused from the quenches loop,
			// which has already counted it down to 0, and it is reloaded with the stones count
			// before this loop runs.
			global::System.Collections.Generic.List<uint> stoneList = obj.stones;
			if ((stoneList == null)) {
				stoneList = new global::System.Collections.Generic.List<uint>();
			}
			num = source.ReadUInt16();
			while ((num > 0)) {
				stoneList.Add(source.ReadUInt32());
				num = ((ushort)((num - 1)));
			}
			if ((obj == null)) {
				global::SanGuo.Protocol.Equipment created = new global::SanGuo.Protocol.Equipment();
				global::OneBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			return obj;
		}
		
		/// <summary>
		/// Writes the equipment field as a UInt32, a plain number here unlike the nested Equipment
		/// record in EquipKV. It is followed by the states list as a ushort count and one byte per
		/// entry.
		/// </summary>
		private static void WriteEquipQuenchesData(global::SanGuo.Protocol.EquipQuenchesData obj, global::OneBuf.ProtoWriter dest) {
			if ((((object)obj).GetType() != typeof(global::SanGuo.Protocol.EquipQuenchesData))) {
				global::OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.Protocol.EquipQuenchesData), ((object)obj).GetType());
			}
			global::OneBuf.ProtoWriter.WriteUInt32(obj.equipment, dest);
			if ((obj.states != null)) {
				global::System.Collections.Generic.List<byte> val = obj.states;
				int count = val.Count;
				global::OneBuf.ProtoWriter.WriteUInt16(((ushort)(count)), dest);
				// Each state is a single byte. For example, a list of 3 states produces the count
				// 3 followed by three WriteByte calls in list order.
				global::System.Collections.Generic.List<byte>.Enumerator enumerator = val.GetEnumerator();
				while (enumerator.MoveNext()) {
					byte current = enumerator.Current;
					global::OneBuf.ProtoWriter.WriteByte(current, dest);
				}
			}
		}
	}
}
