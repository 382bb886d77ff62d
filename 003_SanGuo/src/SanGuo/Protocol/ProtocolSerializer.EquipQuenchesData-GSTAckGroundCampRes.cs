/*
 * Static write and read routines turn a set of game protocol messages into a positional byte
 * stream and back, as members of the partial ProtocolSerializer model. Each writer first rejects
 * any runtime subtype, then emits fields in a fixed order with no tags: fixed-width integers,
 * strings, byte arrays, and lists prefixed by a 16-bit count whose elements go through the element
 * type's own writer. Each reader creates and notes an instance when given null, then consumes
 * fields in the writer's order, so a writer and its reader must list fields identically. Nested
 * messages are handled by the matching routines for TChatUser, THeroInfo, TTrialsAttr,
 * TExtGiftRwd, TExtractGiftItem and TChatPrivateMsg. The writers skip null strings, byte arrays,
 * nested messages and lists without writing any marker.
 */
using System.Collections.Generic;
using SanGuo.Protocol;

namespace SanGuo.Protocol {
	public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel {

		/// <summary>
		/// Reads an unsigned 32-bit equipment value followed by a count-prefixed run of single
		/// bytes. When obj is null, a fresh instance is built and passed to NoteObject before any
		/// field is read, so callers may pass either null or an existing object to fill.
		/// </summary>
		private static EquipQuenchesData ReadEquipQuenchesData(EquipQuenchesData obj, OneBuf.ProtoReader r) {
			if((object)obj == null) {
				var created = new EquipQuenchesData();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			if((object)obj == null) {
				var created = new EquipQuenchesData();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			// Because there are no field tags, equipment must be the first value in this message's
			// bytes.
			var equipment = (uint)r.ReadUInt32();
			obj.equipment = equipment;
			if((object)obj == null) {
				var created = new EquipQuenchesData();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			// When the object already holds a states list, decoded bytes are appended after its
			// existing entries rather than replacing them.
			var states = obj.states;
			if(states == null) {
				states = new List<byte>();
			}
			// The two-byte count decides how many bytes follow: a count of 0 reads nothing more,
			// and a count of 3 loops three times, each pass reading one byte and decrementing.
			ushort count = r.ReadUInt16();
			while(count > 0) {
				var item = (byte)r.ReadByte();
				states.Add(item);
				count--;
			}
			if((object)obj == null) {
				var created = new EquipQuenchesData();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			return obj;
		}

		/// <summary>
		/// Emits attacker id, attacker name, defender id, defender name and win in that order,
		/// matching ReadFightRecord. obj must be non-null, since GetType is called on it directly,
		/// and the exact-type test sends any subclass to ThrowUnexpectedSubtype.
		/// </summary>
		private static void WriteFightRecord(FightRecord obj, OneBuf.ProtoWriter w) {
			if(((object)obj).GetType() != typeof(FightRecord)) {
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FightRecord), ((object)obj).GetType());
			}
			var attackerId = (uint)obj.attackerId;
			OneBuf.ProtoWriter.WriteUInt32((uint)attackerId, w);
			var attackerName = (string)obj.attackerName;
			// A null name writes nothing at all, not even an empty marker, so the defender id
			// follows immediately.
			if(attackerName == null)
			{
			}
			else
			{
				OneBuf.ProtoWriter.WriteString((string)attackerName, w);
			}
			var defenderId = (uint)obj.defenderId;
			OneBuf.ProtoWriter.WriteUInt32((uint)defenderId, w);
			var defenderName = (string)obj.defenderName;
			if(defenderName == null)
			{
			}
			else
			{
				OneBuf.ProtoWriter.WriteString((string)defenderName, w);
			}
			// win travels as a single byte, so only values 0 to 255 fit.
			var win = (byte)obj.win;
			OneBuf.ProtoWriter.WriteByte((byte)win, w);
		}

		/// <summary>
		/// Reads the five FightRecord fields in the writer's order, reusing one id local and one
		/// name local for both attacker and defender.
		/// </summary>
		private static FightRecord ReadFightRecord(FightRecord obj, OneBuf.ProtoReader r) {
			if((object)obj == null) {
				var created = new FightRecord();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			if((object)obj == null) {
				var created = new FightRecord();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			var id = (uint)r.ReadUInt32();
			obj.attackerId = id;
			if((object)obj == null) {
				var created = new FightRecord();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			// When ReadString returns null, attackerName keeps whatever value the passed-in object
			// already had.
			var name = (string)r.ReadString();
			if(name != null) {
				obj.attackerName = name;
			}
			if((object)obj == null) {
				var created = new FightRecord();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			id = (uint)r.ReadUInt32();
			obj.defenderId = id;
			if((object)obj == null) {
				var created = new FightRecord();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			// The second string read always lands in defenderName, because it comes after the
			// defender id in the stream.
			name = (string)r.ReadString();
			if(name != null) {
				obj.defenderName = name;
			}
			if((object)obj == null) {
				var created = new FightRecord();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			// The final byte becomes win; nothing after it belongs to this record.
			var win = (byte)r.ReadByte();
			obj.win = win;
			if((object)obj == null) {
				var created = new FightRecord();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			return obj;
		}

		/// <summary>
		/// Writes only unType as an unsigned 32-bit value after the exact-type check.
		/// </summary>
		private static void WriteGSNtySpecialShop(GSNtySpecialShop obj, OneBuf.ProtoWriter w) {
			if(((object)obj).GetType() != typeof(GSNtySpecialShop)) {
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GSNtySpecialShop), ((object)obj).GetType());
			}
			var unType = (uint)obj.unType;
			OneBuf.ProtoWriter.WriteUInt32((uint)unType, w);
		}

		/// <summary>
		/// Reads back the single unType field, building and noting a new instance when obj is null.
		/// </summary>
		private static GSNtySpecialShop ReadGSNtySpecialShop(GSNtySpecialShop obj, OneBuf.ProtoReader r) {
			if((object)obj == null) {
				var created = new GSNtySpecialShop();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			if((object)obj == null) {
				var created = new GSNtySpecialShop();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			var unType = (uint)r.ReadUInt32();
			obj.unType = unType;
			if((object)obj == null) {
				var created = new GSNtySpecialShop();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			return obj;
		}

		/// <summary>
		/// The nested user is delegated to WriteTChatUser; a null user contributes no bytes,
		/// leaving the message body empty.
		/// </summary>
		private static void WriteGSTAckAddBlack(GSTAckAddBlack obj, OneBuf.ProtoWriter w) {
			if(((object)obj).GetType() != typeof(GSTAckAddBlack)) {
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckAddBlack), ((object)obj).GetType());
			}
			var user = (TChatUser)obj.user;
			if((object)user == null)
			{
			}
			else
			{
				WriteTChatUser(user, w);
			}
		}

		private static GSTAckAddBlack ReadGSTAckAddBlack(GSTAckAddBlack obj, OneBuf.ProtoReader r) {
			if((object)obj == null) {
				var created = new GSTAckAddBlack();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			if((object)obj == null) {
				var created = new GSTAckAddBlack();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			// The existing user is passed to ReadTChatUser as a seed, and the returned object
			// replaces obj.user only when it is non-null.
			var user = (TChatUser)ReadTChatUser(obj.user, r);
			if((object)user != null) {
				obj.user = user;
			}
			if((object)obj == null) {
				var created = new GSTAckAddBlack();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			return obj;
		}

		/// <summary>
		/// Writes mid, then the raw battle bytes through WriteBytes; a null battle array is
		/// skipped.
		/// </summary>
		private static void WriteGSTAckBattleCampRes(GSTAckBattleCampRes obj, OneBuf.ProtoWriter w) {
			if(((object)obj).GetType() != typeof(GSTAckBattleCampRes)) {
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckBattleCampRes), ((object)obj).GetType());
			}
			var mid = (uint)obj.mid;
			OneBuf.ProtoWriter.WriteUInt32((uint)mid, w);
			var battle = (byte[])obj.battle;
			if(battle == null)
			{
			}
			else
			{
				OneBuf.ProtoWriter.WriteBytes((byte[])battle, w);
			}
		}

		private static GSTAckBattleCampRes ReadGSTAckBattleCampRes(GSTAckBattleCampRes obj, OneBuf.ProtoReader r) {
			if((object)obj == null) {
				var created = new GSTAckBattleCampRes();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			if((object)obj == null) {
				var created = new GSTAckBattleCampRes();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			var mid = (uint)r.ReadUInt32();
			obj.mid = mid;
			if((object)obj == null) {
				var created = new GSTAckBattleCampRes();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			// AppendBytes receives the current battle array together with the reader, and its
			// result is stored only when non-null, so a null result keeps the previous array.
			var battle = (byte[])OneBuf.ProtoReader.AppendBytes(obj.battle, r);
			if(battle != null) {
				obj.battle = battle;
			}
			if((object)obj == null) {
				var created = new GSTAckBattleCampRes();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			return obj;
		}

		/// <summary>
		/// Writes the users list as a 16-bit count followed by each entry through WriteTChatUser,
		/// in list order.
		/// </summary>
		private static void WriteGSTAckBlackList(GSTAckBlackList obj, OneBuf.ProtoWriter w) {
			if(((object)obj).GetType() != typeof(GSTAckBlackList)) {
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckBlackList), ((object)obj).GetType());
			}
			var users = (List<TChatUser>)obj.users;
			if(users == null)
			{
			}
			else
			{
				var list = users;
				// The length prefix is written as an unsigned 16-bit value, so it can describe 0
				// to 65535 entries.
				int count = list.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)count, w);
				foreach(var item in list) {
					WriteTChatUser(item, w);
				}
			}
		}

		/// <summary>
		/// Reads a count, then that many TChatUser entries, appending them to the object's existing
		/// users list when one is present.
		/// </summary>
		private static GSTAckBlackList ReadGSTAckBlackList(GSTAckBlackList obj, OneBuf.ProtoReader r) {
			if((object)obj == null) {
				var created = new GSTAckBlackList();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			if((object)obj == null) {
				var created = new GSTAckBlackList();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			var users = obj.users;
			if(users == null) {
				users = new List<TChatUser>();
			}
			ushort count = r.ReadUInt16();
			while(count > 0) {
				// Each element is decoded with a null seed, so ReadTChatUser builds a fresh
				// instance for every entry instead of refilling a shared one.
				var item = (TChatUser)ReadTChatUser(null, r);
				users.Add(item);
				count--;
			}
			if((object)obj == null) {
				var created = new GSTAckBlackList();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			return obj;
		}

		/// <summary>
		/// mid is written before type, and ReadGSTAckChangeType relies on that order to tell them
		/// apart.
		/// </summary>
		private static void WriteGSTAckChangeType(GSTAckChangeType obj, OneBuf.ProtoWriter w) {
			if(((object)obj).GetType() != typeof(GSTAckChangeType)) {
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckChangeType), ((object)obj).GetType());
			}
			var mid = (uint)obj.mid;
			OneBuf.ProtoWriter.WriteUInt32((uint)mid, w);
			var type = (uint)obj.type;
			OneBuf.ProtoWriter.WriteUInt32((uint)type, w);
		}

		private static GSTAckChangeType ReadGSTAckChangeType(GSTAckChangeType obj, OneBuf.ProtoReader r) {
			if((object)obj == null) {
				var created = new GSTAckChangeType();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			if((object)obj == null) {
				var created = new GSTAckChangeType();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			// One local carries both values: the first uint read becomes mid and the second
			// becomes type.
			var value = (uint)r.ReadUInt32();
			obj.mid = value;
			if((object)obj == null) {
				var created = new GSTAckChangeType();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			value = (uint)r.ReadUInt32();
			obj.type = value;
			if((object)obj == null) {
				var created = new GSTAckChangeType();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			return obj;
		}

		/// <summary>
		/// Writes the nested user, power, campId, name and the count-prefixed heros list, in that
		/// order.
		/// </summary>
		private static void WriteGSTAckChatInfo(GSTAckChatInfo obj, OneBuf.ProtoWriter w) {
			if(((object)obj).GetType() != typeof(GSTAckChatInfo)) {
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckChatInfo), ((object)obj).GetType());
			}
			var user = (TChatUser)obj.user;
			if((object)user == null)
			{
			}
			else
			{
				WriteTChatUser(user, w);
			}
			var power = (uint)obj.power;
			OneBuf.ProtoWriter.WriteUInt32((uint)power, w);
			var campId = (uint)obj.campId;
			OneBuf.ProtoWriter.WriteUInt32((uint)campId, w);
			var name = (string)obj.name;
			if(name == null)
			{
			}
			else
			{
				OneBuf.ProtoWriter.WriteString((string)name, w);
			}
			var heros = (List<THeroInfo>)obj.heros;
			if(heros == null)
			{
			}
			else
			{
				var list = heros;
				int count = list.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)count, w);
				foreach(var item in list) {
					WriteTHeroInfo(item, w);
				}
			}
		}

		/// <summary>
		/// Mirrors WriteGSTAckChatInfo field by field; a change to the writer's order needs the
		/// same change here.
		/// </summary>
		private static GSTAckChatInfo ReadGSTAckChatInfo(GSTAckChatInfo obj, OneBuf.ProtoReader r) {
			if((object)obj == null) {
				var created = new GSTAckChatInfo();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			if((object)obj == null) {
				var created = new GSTAckChatInfo();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			// The existing user is reused as the seed for ReadTChatUser and is replaced only by a
			// non-null result.
			var user = (TChatUser)ReadTChatUser(obj.user, r);
			if((object)user != null) {
				obj.user = user;
			}
			if((object)obj == null) {
				var created = new GSTAckChatInfo();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			// power and campId share one local and are told apart only by their position in the
			// stream.
			var value = (uint)r.ReadUInt32();
			obj.power = value;
			if((object)obj == null) {
				var created = new GSTAckChatInfo();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			value = (uint)r.ReadUInt32();
			obj.campId = value;
			if((object)obj == null) {
				var created = new GSTAckChatInfo();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			var name = (string)r.ReadString();
			if(name != null) {
				obj.name = name;
			}
			if((object)obj == null) {
				var created = new GSTAckChatInfo();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			// New heroes are appended after any THeroInfo entries the object already holds.
			var heros = obj.heros;
			if(heros == null) {
				heros = new List<THeroInfo>();
			}
			ushort count = r.ReadUInt16();
			while(count > 0) {
				// Each hero is decoded from a null seed, giving one new THeroInfo per loop pass.
				var item = (THeroInfo)ReadTHeroInfo(null, r);
				heros.Add(item);
				count--;
			}
			if((object)obj == null) {
				var created = new GSTAckChatInfo();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			return obj;
		}

		/// <summary>
		/// Two TTrialsAttr lists are written back to back, selfState1 first, each with its own
		/// 16-bit count.
		/// </summary>
		private static void WriteGSTAckCommitCampRes(GSTAckCommitCampRes obj, OneBuf.ProtoWriter w) {
			if(((object)obj).GetType() != typeof(GSTAckCommitCampRes)) {
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckCommitCampRes), ((object)obj).GetType());
			}
			var selfState1 = (List<TTrialsAttr>)obj.selfState1;
			if(selfState1 == null)
			{
			}
			else
			{
				var list = selfState1;
				int count = list.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)count, w);
				foreach(var item in list) {
					WriteTTrialsAttr(item, w);
				}
			}
			var selfState2 = (List<TTrialsAttr>)obj.selfState2;
			if(selfState2 == null)
			{
			}
			else
			{
				var list = selfState2;
				int count = list.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)count, w);
				foreach(var item in list) {
					WriteTTrialsAttr(item, w);
				}
			}
		}

		/// <summary>
		/// Reads two count-prefixed TTrialsAttr runs into the same list local, first from
		/// selfState1 and then from selfState2.
		/// </summary>
		private static GSTAckCommitCampRes ReadGSTAckCommitCampRes(GSTAckCommitCampRes obj, OneBuf.ProtoReader r) {
			if((object)obj == null) {
				var created = new GSTAckCommitCampRes();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			if((object)obj == null) {
				var created = new GSTAckCommitCampRes();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			// For counts 2 and 1 the stream is consumed as: count, two elements, count, one
			// element.
			var list = obj.selfState1;
			if(list == null) {
				list = new List<TTrialsAttr>();
			}
			ushort count = r.ReadUInt16();
			while(count > 0) {
				var item = (TTrialsAttr)ReadTTrialsAttr(null, r);
				list.Add(item);
				count--;
			}
			if((object)obj == null) {
				var created = new GSTAckCommitCampRes();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			// The list local is reassigned here, so the second count must be read only after every
			// selfState1 element has been consumed.
			list = obj.selfState2;
			if(list == null) {
				list = new List<TTrialsAttr>();
			}
			count = r.ReadUInt16();
			while(count > 0) {
				var item = (TTrialsAttr)ReadTTrialsAttr(null, r);
				list.Add(item);
				count--;
			}
			if((object)obj == null) {
				var created = new GSTAckCommitCampRes();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			return obj;
		}

		/// <summary>
		/// Writes a single uid as an unsigned 32-bit value.
		/// </summary>
		private static void WriteGSTAckDelBlack(GSTAckDelBlack obj, OneBuf.ProtoWriter w) {
			if(((object)obj).GetType() != typeof(GSTAckDelBlack)) {
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckDelBlack), ((object)obj).GetType());
			}
			var uid = (uint)obj.uid;
			OneBuf.ProtoWriter.WriteUInt32((uint)uid, w);
		}

		/// <summary>
		/// Reads the single uid field; an existing object passed in only has uid overwritten.
		/// </summary>
		private static GSTAckDelBlack ReadGSTAckDelBlack(GSTAckDelBlack obj, OneBuf.ProtoReader r) {
			if((object)obj == null) {
				var created = new GSTAckDelBlack();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			if((object)obj == null) {
				var created = new GSTAckDelBlack();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			var uid = (uint)r.ReadUInt32();
			obj.uid = uid;
			if((object)obj == null) {
				var created = new GSTAckDelBlack();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			return obj;
		}

		/// <summary>
		/// Writes type, then the rewardlist as a 16-bit count followed by each TExtGiftRwd entry.
		/// </summary>
		private static void WriteGSTAckExtractGift(GSTAckExtractGift obj, OneBuf.ProtoWriter w) {
			if(((object)obj).GetType() != typeof(GSTAckExtractGift)) {
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckExtractGift), ((object)obj).GetType());
			}
			var type = (uint)obj.type;
			OneBuf.ProtoWriter.WriteUInt32((uint)type, w);
			var rewardlist = (List<TExtGiftRwd>)obj.rewardlist;
			if(rewardlist == null)
			{
			}
			else
			{
				var list = rewardlist;
				int count = list.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)count, w);
				foreach(var item in list) {
					WriteTExtGiftRwd(item, w);
				}
			}
		}

		/// <summary>
		/// Reads type, then appends a count-prefixed run of TExtGiftRwd entries, each from a null
		/// seed.
		/// </summary>
		private static GSTAckExtractGift ReadGSTAckExtractGift(GSTAckExtractGift obj, OneBuf.ProtoReader r) {
			if((object)obj == null) {
				var created = new GSTAckExtractGift();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			if((object)obj == null) {
				var created = new GSTAckExtractGift();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			var type = (uint)r.ReadUInt32();
			obj.type = type;
			if((object)obj == null) {
				var created = new GSTAckExtractGift();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			var rewardlist = obj.rewardlist;
			if(rewardlist == null) {
				rewardlist = new List<TExtGiftRwd>();
			}
			// A count of 0 leaves the reward list untouched, whether or not the object had one.
			ushort count = r.ReadUInt16();
			while(count > 0) {
				var item = (TExtGiftRwd)ReadTExtGiftRwd(null, r);
				rewardlist.Add(item);
				count--;
			}
			if((object)obj == null) {
				var created = new GSTAckExtractGift();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			return obj;
		}

		/// <summary>
		/// Writes exgiftscore, rstcount and usedcount as unsigned 32-bit values, then the
		/// count-prefixed extractlist.
		/// </summary>
		private static void WriteGSTAckExtractGiftBaseInfo(GSTAckExtractGiftBaseInfo obj, OneBuf.ProtoWriter w) {
			if(((object)obj).GetType() != typeof(GSTAckExtractGiftBaseInfo)) {
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckExtractGiftBaseInfo), ((object)obj).GetType());
			}
			var exgiftscore = (uint)obj.exgiftscore;
			OneBuf.ProtoWriter.WriteUInt32((uint)exgiftscore, w);
			var rstcount = (uint)obj.rstcount;
			OneBuf.ProtoWriter.WriteUInt32((uint)rstcount, w);
			var usedcount = (uint)obj.usedcount;
			OneBuf.ProtoWriter.WriteUInt32((uint)usedcount, w);
			var extractlist = (List<TExtractGiftItem>)obj.extractlist;
			if(extractlist == null)
			{
			}
			else
			{
				var list = extractlist;
				int count = list.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)count, w);
				foreach(var item in list) {
					WriteTExtractGiftItem(item, w);
				}
			}
		}

		/// <summary>
		/// Reads the three uints in the writer's order through one shared local, then the
		/// TExtractGiftItem run.
		/// </summary>
		private static GSTAckExtractGiftBaseInfo ReadGSTAckExtractGiftBaseInfo(GSTAckExtractGiftBaseInfo obj, OneBuf.ProtoReader r) {
			if((object)obj == null) {
				var created = new GSTAckExtractGiftBaseInfo();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			if((object)obj == null) {
				var created = new GSTAckExtractGiftBaseInfo();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			var value = (uint)r.ReadUInt32();
			obj.exgiftscore = value;
			if((object)obj == null) {
				var created = new GSTAckExtractGiftBaseInfo();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			value = (uint)r.ReadUInt32();
			obj.rstcount = value;
			if((object)obj == null) {
				var created = new GSTAckExtractGiftBaseInfo();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			value = (uint)r.ReadUInt32();
			obj.usedcount = value;
			if((object)obj == null) {
				var created = new GSTAckExtractGiftBaseInfo();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			var extractlist = obj.extractlist;
			if(extractlist == null) {
				extractlist = new List<TExtractGiftItem>();
			}
			// The loop runs exactly count times, so a count of 5 reads five TExtractGiftItem
			// entries and then stops.
			ushort count = r.ReadUInt16();
			while(count > 0) {
				var item = (TExtractGiftItem)ReadTExtractGiftItem(null, r);
				extractlist.Add(item);
				count--;
			}
			if((object)obj == null) {
				var created = new GSTAckExtractGiftBaseInfo();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			return obj;
		}

		/// <summary>
		/// Writes no fields; only the exact-type check runs, so the message body is empty.
		/// </summary>
		private static void WriteGSTAckExtractGiftRst(GSTAckExtractGiftRst obj, OneBuf.ProtoWriter w) {
			if(((object)obj).GetType() != typeof(GSTAckExtractGiftRst)) {
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckExtractGiftRst), ((object)obj).GetType());
			}
		}

		/// <summary>
		/// Consumes nothing from the reader; it only makes sure an instance exists and has been
		/// noted.
		/// </summary>
		private static GSTAckExtractGiftRst ReadGSTAckExtractGiftRst(GSTAckExtractGiftRst obj, OneBuf.ProtoReader r) {
			if((object)obj == null) {
				var created = new GSTAckExtractGiftRst();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			if((object)obj == null) {
				var created = new GSTAckExtractGiftRst();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			return obj;
		}

		/// <summary>
		/// Writes four unsigned 32-bit values, then the count-prefixed msg list of TChatPrivateMsg
		/// entries.
		/// </summary>
		private static void WriteGSTAckGetChatPrivate(GSTAckGetChatPrivate obj, OneBuf.ProtoWriter w) {
			if(((object)obj).GetType() != typeof(GSTAckGetChatPrivate)) {
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckGetChatPrivate), ((object)obj).GetType());
			}
			// The wire order is chat_times, last_time, cchat_times, clast_time, and the reader
			// assigns them in that same order.
			var chatTimes = (uint)obj.chat_times;
			OneBuf.ProtoWriter.WriteUInt32((uint)chatTimes, w);
			var lastTime = (uint)obj.last_time;
			OneBuf.ProtoWriter.WriteUInt32((uint)lastTime, w);
			var cchatTimes = (uint)obj.cchat_times;
			OneBuf.ProtoWriter.WriteUInt32((uint)cchatTimes, w);
			var clastTime = (uint)obj.clast_time;
			OneBuf.ProtoWriter.WriteUInt32((uint)clastTime, w);
			var msg = (List<TChatPrivateMsg>)obj.msg;
			if(msg == null)
			{
			}
			else
			{
				var list = msg;
				int count = list.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)count, w);
				foreach(var item in list) {
					WriteTChatPrivateMsg(item, w);
				}
			}
		}

		/// <summary>
		/// Reads the four counters and times through one reused local; only their position decides
		/// which field each value lands in.
		/// </summary>
		private static GSTAckGetChatPrivate ReadGSTAckGetChatPrivate(GSTAckGetChatPrivate obj, OneBuf.ProtoReader r) {
			if((object)obj == null) {
				var created = new GSTAckGetChatPrivate();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			if((object)obj == null) {
				var created = new GSTAckGetChatPrivate();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			var value = (uint)r.ReadUInt32();
			obj.chat_times = value;
			if((object)obj == null) {
				var created = new GSTAckGetChatPrivate();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			value = (uint)r.ReadUInt32();
			obj.last_time = value;
			if((object)obj == null) {
				var created = new GSTAckGetChatPrivate();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			value = (uint)r.ReadUInt32();
			obj.cchat_times = value;
			if((object)obj == null) {
				var created = new GSTAckGetChatPrivate();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			value = (uint)r.ReadUInt32();
			obj.clast_time = value;
			if((object)obj == null) {
				var created = new GSTAckGetChatPrivate();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			// New messages are appended after any already present in the object's msg list.
			var msg = obj.msg;
			if(msg == null) {
				msg = new List<TChatPrivateMsg>();
			}
			ushort count = r.ReadUInt16();
			while(count > 0) {
				// Each message is decoded from a null seed, giving a distinct TChatPrivateMsg per
				// entry.
				var item = (TChatPrivateMsg)ReadTChatPrivateMsg(null, r);
				msg.Add(item);
				count--;
			}
			if((object)obj == null) {
				var created = new GSTAckGetChatPrivate();
				OneBuf.ProtoReader.NoteObject(created, r);
				obj = created;
			}
			return obj;
		}

		/// <summary>
		/// Writes a 64-bit user id, a 16-bit level, a one-byte nVipLevel, three 32-bit values, two
		/// strings and two count-prefixed TTrialsAttr lists.
		/// </summary>
		private static void WriteGSTAckGroundCampRes(GSTAckGroundCampRes obj, OneBuf.ProtoWriter w) {
			if(((object)obj).GetType() != typeof(GSTAckGroundCampRes)) {
				OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckGroundCampRes), ((object)obj).GetType());
			}
			// unUserID is the only 64-bit value written in this file.
			var unUserID = (ulong)obj.unUserID;
			OneBuf.ProtoWriter.WriteUInt64((ulong)unUserID, w);
			// nLevel goes out as 16 bits and nVipLevel as a single byte, so a reader must consume
			// exactly these widths to stay aligned.
			var nLevel = (ushort)obj.nLevel;
			OneBuf.ProtoWriter.WriteUInt16((ushort)nLevel, w);
			var nVipLevel = (byte)obj.nVipLevel;
			OneBuf.ProtoWriter.WriteByte((byte)nVipLevel, w);
			var unBattlePower = (uint)obj.unBattlePower;
			OneBuf.ProtoWriter.WriteUInt32((uint)unBattlePower, w);
			var unPicID = (uint)obj.unPicID;
			OneBuf.ProtoWriter.WriteUInt32((uint)unPicID, w);
			var unCampTitle = (uint)obj.unCampTitle;
			OneBuf.ProtoWriter.WriteUInt32((uint)unCampTitle, w);
			// gangName is written before szName, and each is skipped entirely when null.
			var gangName = (string)obj.gangName;
			if(gangName == null)
			{
			}
			else
			{
				OneBuf.ProtoWriter.WriteString((string)gangName, w);
			}
			var szName = (string)obj.szName;
			if(szName == null)
			{
			}
			else
			{
				OneBuf.ProtoWriter.WriteString((string)szName, w);
			}
			// selfheros is written before otherheros, each with its own 16-bit count.
			var selfheros = (List<TTrialsAttr>)obj.selfheros;
			if(selfheros == null)
			{
			}
			else
			{
				var list = selfheros;
				int count = list.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)count, w);
				foreach(var item in list) {
					WriteTTrialsAttr(item, w);
				}
			}
			// The otherheros elements go through the same WriteTTrialsAttr routine as selfheros.
			var otherheros = (List<TTrialsAttr>)obj.otherheros;
			if(otherheros == null)
			{
			}
			else
			{
				var list = otherheros;
				int count = list.Count;
				OneBuf.ProtoWriter.WriteUInt16((ushort)count, w);
				foreach(var item in list) {
					WriteTTrialsAttr(item, w);
				}
			}
		}
	}
}
