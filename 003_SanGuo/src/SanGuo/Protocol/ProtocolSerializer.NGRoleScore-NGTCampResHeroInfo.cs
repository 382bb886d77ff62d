/*
 * Encodes a set of protocol message classes as untagged field sequences and decodes them again.
 * Each Write method emits its fields one after another through static ProtoWriter calls. Its
 * matching Read method pulls the same fields, in the same order and at the same widths, from a
 * ProtoReader and stores them on an instance. Read methods take an existing instance to fill, or
 * null, in which case they create one and register it through NoteObject first. Nested records go
 * through their own Write/Read pair, and lists are framed by a 16-bit element count. Since nothing
 * on the wire names a field, each Write and Read pair must be changed together.
 */
namespace SanGuo.Protocol {
 using System;
 using System.Collections.Generic;
 using OneBuf;
 using OneBuf.Serializers;
 using OneBuf.Meta;
 using Int16 = System.Int16;
    public sealed partial class ProtocolSerializer : TypeModel {
        /// <summary>
        /// Writes roleId, roleName, score and extraInfo in that order with no field tags, so
        /// ReadNGRoleScore must consume them in exactly this order. Adding, removing or reordering
        /// a field in only one of the two methods shifts every later read onto the wrong bytes.
        /// </summary>
        private static void WriteNGRoleScore(NGRoleScore value, ProtoWriter writer) {
            // Accepts only the exact declared type: an instance of a subclass reaches
            // ThrowUnexpectedSubtype instead of being written as its base. A null value throws
            // NullReferenceException from GetType here, so callers must pass a non-null instance.
            if (((object)(value)).GetType() != typeof(NGRoleScore)) ThrowUnexpectedSubtype(typeof(NGRoleScore), ((object)(value)).GetType())
;
            ProtoWriter.WriteUInt32(value.roleId, writer);
            // A null string is written as string.Empty, so a null roleName and an empty roleName
            // produce identical bytes. A reader therefore cannot tell the two apart. The same rule
            // applies to extraInfo below.
            if ((value.roleName == null)) {
                ProtoWriter.WriteString(string.Empty, writer);
            }
            else {
                ProtoWriter.WriteString(value.roleName, writer);
            }
            ProtoWriter.WriteUInt32(value.score, writer);
            if ((value.extraInfo == null)) {
                ProtoWriter.WriteString(string.Empty, writer);
            }
            else {
                ProtoWriter.WriteString(value.extraInfo, writer);
            }
        }
        /// <summary>
        /// Fills the instance passed in, or a new one when value is null, and returns it. Callers
        /// must use the returned reference, because in the null case it is not the argument they
        /// passed.
        /// </summary>
        private static NGRoleScore ReadNGRoleScore(NGRoleScore value, ProtoReader reader) {
            if ((value == null)) {
                NGRoleScore created = new NGRoleScore();
                // The new instance is handed to the reader through NoteObject before any field is
                // read into it, which is the only place in these Read methods where that call
                // takes effect.
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value == null)) {
                NGRoleScore created = new NGRoleScore();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // Fields come back in the writer's order: unsigned roleId, string roleName, unsigned
            // score, string extraInfo.
            uint roleId = reader.ReadUInt32();
            value.roleId = roleId;
            if ((value == null)) {
                NGRoleScore created = new NGRoleScore();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            string roleName = reader.ReadString();
            // The string is stored only when the reader returns non-null, so on a caller-supplied
            // instance a null result leaves the previous roleName in place. Any non-null result,
            // including an empty string, overwrites it.
            if ((roleName != null)) {
                value.roleName = roleName;
            }
            if ((value == null)) {
                NGRoleScore created = new NGRoleScore();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint score = reader.ReadUInt32();
            value.score = score;
            if ((value == null)) {
                NGRoleScore created = new NGRoleScore();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // extraInfo follows the same guarded assignment as roleName; the two unsigned fields
            // around it are always overwritten.
            string extraInfo = reader.ReadString();
            if ((extraInfo != null)) {
                value.extraInfo = extraInfo;
            }
            if ((value == null)) {
                NGRoleScore created = new NGRoleScore();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// A single-field message: only questionid goes on the wire, as an unsigned 32-bit value,
        /// and it is the only value ReadNGTAckSnowStartQuestion reads back.
        /// </summary>
        private static void WriteNGTAckSnowStartQuestion(NGTAckSnowStartQuestion value, ProtoWriter writer) {
            if (((object)(value)).GetType() != typeof(NGTAckSnowStartQuestion)) ThrowUnexpectedSubtype(typeof(NGTAckSnowStartQuestion), ((object)(value)).GetType())
;
            ProtoWriter.WriteUInt32(value.questionid, writer);
        }
        /// <summary>
        /// Returns the given instance with questionid overwritten, or a new NoteObject-registered
        /// instance when value is null.
        /// </summary>
        private static NGTAckSnowStartQuestion ReadNGTAckSnowStartQuestion(NGTAckSnowStartQuestion value, ProtoReader reader) {
            if ((value == null)) {
                NGTAckSnowStartQuestion created = new NGTAckSnowStartQuestion();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value == null)) {
                NGTAckSnowStartQuestion created = new NGTAckSnowStartQuestion();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint questionid = reader.ReadUInt32();
            value.questionid = questionid;
            if ((value == null)) {
                NGTAckSnowStartQuestion created = new NGTAckSnowStartQuestion();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// Writes id, then status. Both are unsigned 32-bit with no tag, so swapping these two
        /// lines without swapping the reads would exchange the values on the receiving side with no
        /// error.
        /// </summary>
        private static void WriteNGTActiveRecruitReward(NGTActiveRecruitReward value, ProtoWriter writer) {
            if (((object)(value)).GetType() != typeof(NGTActiveRecruitReward)) ThrowUnexpectedSubtype(typeof(NGTActiveRecruitReward), ((object)(value)).GetType())
;
            ProtoWriter.WriteUInt32(value.id, writer);
            ProtoWriter.WriteUInt32(value.status, writer);
        }
        /// <summary>
        /// Reads id, then status, in the writer's order, and assigns both unconditionally.
        /// </summary>
        private static NGTActiveRecruitReward ReadNGTActiveRecruitReward(NGTActiveRecruitReward value, ProtoReader reader) {
            if ((value == null)) {
                NGTActiveRecruitReward created = new NGTActiveRecruitReward();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value == null)) {
                NGTActiveRecruitReward created = new NGTActiveRecruitReward();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint id = reader.ReadUInt32();
            value.id = id;
            if ((value == null)) {
                NGTActiveRecruitReward created = new NGTActiveRecruitReward();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint status = reader.ReadUInt32();
            value.status = status;
            if ((value == null)) {
                NGTActiveRecruitReward created = new NGTActiveRecruitReward();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// Nine unsigned 32-bit fields with no tags and no length prefix. The reader relies purely
        /// on position; for example, pricenow is always the third value read and personhadbuy the
        /// ninth.
        /// </summary>
        private static void WriteNGTActiveShop(NGTActiveShop value, ProtoWriter writer) {
            if (((object)(value)).GetType() != typeof(NGTActiveShop)) ThrowUnexpectedSubtype(typeof(NGTActiveShop), ((object)(value)).GetType())
;
            ProtoWriter.WriteUInt32(value.itemID, writer);
            ProtoWriter.WriteUInt32(value.priceformal, writer);
            ProtoWriter.WriteUInt32(value.pricenow, writer);
            ProtoWriter.WriteUInt32(value.viplimit, writer);
            ProtoWriter.WriteUInt32(value.serverstore, writer);
            ProtoWriter.WriteUInt32(value.servernum, writer);
            ProtoWriter.WriteUInt32(value.perlimitnum, writer);
            ProtoWriter.WriteUInt32(value.hot, writer);
            ProtoWriter.WriteUInt32(value.personhadbuy, writer);
        }
        /// <summary>
        /// Reads the nine values back in writer order. Each assignment is unguarded, so every field
        /// of a caller-supplied instance is replaced.
        /// </summary>
        private static NGTActiveShop ReadNGTActiveShop(NGTActiveShop value, ProtoReader reader) {
            if ((value == null)) {
                NGTActiveShop created = new NGTActiveShop();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value == null)) {
                NGTActiveShop created = new NGTActiveShop();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // itemID is first on the wire, so any field inserted ahead of it in the writer would
            // be read here as itemID.
            uint itemID = reader.ReadUInt32();
            value.itemID = itemID;
            if ((value == null)) {
                NGTActiveShop created = new NGTActiveShop();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint priceformal = reader.ReadUInt32();
            value.priceformal = priceformal;
            if ((value == null)) {
                NGTActiveShop created = new NGTActiveShop();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint pricenow = reader.ReadUInt32();
            value.pricenow = pricenow;
            if ((value == null)) {
                NGTActiveShop created = new NGTActiveShop();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint viplimit = reader.ReadUInt32();
            value.viplimit = viplimit;
            if ((value == null)) {
                NGTActiveShop created = new NGTActiveShop();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint serverstore = reader.ReadUInt32();
            value.serverstore = serverstore;
            if ((value == null)) {
                NGTActiveShop created = new NGTActiveShop();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint servernum = reader.ReadUInt32();
            value.servernum = servernum;
            if ((value == null)) {
                NGTActiveShop created = new NGTActiveShop();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint perlimitnum = reader.ReadUInt32();
            value.perlimitnum = perlimitnum;
            if ((value == null)) {
                NGTActiveShop created = new NGTActiveShop();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint hot = reader.ReadUInt32();
            value.hot = hot;
            if ((value == null)) {
                NGTActiveShop created = new NGTActiveShop();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint personhadbuy = reader.ReadUInt32();
            value.personhadbuy = personhadbuy;
            if ((value == null)) {
                NGTActiveShop created = new NGTActiveShop();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// Writes uid, then the string name, then seven unsigned 32-bit fields: vipLevel, level,
        /// battlePower, act_id, camp_id, officeID and atime. name is the only string and is written
        /// empty when null.
        /// </summary>
        private static void WriteNGTApplySummary(NGTApplySummary value, ProtoWriter writer) {
            if (((object)(value)).GetType() != typeof(NGTApplySummary)) ThrowUnexpectedSubtype(typeof(NGTApplySummary), ((object)(value)).GetType())
;
            ProtoWriter.WriteUInt32(value.uid, writer);
            // An empty string stands in for a null name, so the field after it, vipLevel, stays at
            // the position the reader expects.
            if ((value.name == null)) {
                ProtoWriter.WriteString(string.Empty, writer);
            }
            else {
                ProtoWriter.WriteString(value.name, writer);
            }
            ProtoWriter.WriteUInt32(value.vipLevel, writer);
            ProtoWriter.WriteUInt32(value.level, writer);
            ProtoWriter.WriteUInt32(value.battlePower, writer);
            ProtoWriter.WriteUInt32(value.act_id, writer);
            ProtoWriter.WriteUInt32(value.camp_id, writer);
            ProtoWriter.WriteUInt32(value.officeID, writer);
            ProtoWriter.WriteUInt32(value.atime, writer);
        }
        /// <summary>
        /// Mirrors WriteNGTApplySummary field for field. Only name is conditionally assigned: a
        /// null string from the reader keeps the existing name, while uid and the seven later
        /// fields are always overwritten.
        /// </summary>
        private static NGTApplySummary ReadNGTApplySummary(NGTApplySummary value, ProtoReader reader) {
            if ((value == null)) {
                NGTApplySummary created = new NGTApplySummary();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value == null)) {
                NGTApplySummary created = new NGTApplySummary();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint uid = reader.ReadUInt32();
            value.uid = uid;
            if ((value == null)) {
                NGTApplySummary created = new NGTApplySummary();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            string name = reader.ReadString();
            if ((name != null)) {
                value.name = name;
            }
            if ((value == null)) {
                NGTApplySummary created = new NGTApplySummary();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint vipLevel = reader.ReadUInt32();
            value.vipLevel = vipLevel;
            if ((value == null)) {
                NGTApplySummary created = new NGTApplySummary();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint level = reader.ReadUInt32();
            value.level = level;
            if ((value == null)) {
                NGTApplySummary created = new NGTApplySummary();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint battlePower = reader.ReadUInt32();
            value.battlePower = battlePower;
            if ((value == null)) {
                NGTApplySummary created = new NGTApplySummary();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // act_id and camp_id pass through locals named actId and campId; their positions on
            // the wire are sixth and seventh, after battlePower.
            uint actId = reader.ReadUInt32();
            value.act_id = actId;
            if ((value == null)) {
                NGTApplySummary created = new NGTApplySummary();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint campId = reader.ReadUInt32();
            value.camp_id = campId;
            if ((value == null)) {
                NGTApplySummary created = new NGTApplySummary();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint officeID = reader.ReadUInt32();
            value.officeID = officeID;
            if ((value == null)) {
                NGTApplySummary created = new NGTApplySummary();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint atime = reader.ReadUInt32();
            value.atime = atime;
            if ((value == null)) {
                NGTApplySummary created = new NGTApplySummary();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// Writes rank before roleId. Both are unsigned 32-bit, so their relative order, shared
        /// with ReadNGTArenaRankUid, is all that keeps the two apart.
        /// </summary>
        private static void WriteNGTArenaRankUid(NGTArenaRankUid value, ProtoWriter writer) {
            if (((object)(value)).GetType() != typeof(NGTArenaRankUid)) ThrowUnexpectedSubtype(typeof(NGTArenaRankUid), ((object)(value)).GetType())
;
            ProtoWriter.WriteUInt32(value.rank, writer);
            ProtoWriter.WriteUInt32(value.roleId, writer);
        }
        /// <summary>
        /// Reads rank, then roleId, into the given instance or into a new registered one when value
        /// is null.
        /// </summary>
        private static NGTArenaRankUid ReadNGTArenaRankUid(NGTArenaRankUid value, ProtoReader reader) {
            if ((value == null)) {
                NGTArenaRankUid created = new NGTArenaRankUid();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value == null)) {
                NGTArenaRankUid created = new NGTArenaRankUid();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint rank = reader.ReadUInt32();
            value.rank = rank;
            if ((value == null)) {
                NGTArenaRankUid created = new NGTArenaRankUid();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint roleId = reader.ReadUInt32();
            value.roleId = roleId;
            if ((value == null)) {
                NGTArenaRankUid created = new NGTArenaRankUid();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// Writes zoneId, then two RoleFormInfo records inline through WriteRoleFormInfo, then a
        /// boolean and two unsigned 64-bit values. ReadNGTArenaResult must follow this exact
        /// sequence of types.
        /// </summary>
        private static void WriteNGTArenaResult(NGTArenaResult value, ProtoWriter writer) {
            if (((object)(value)).GetType() != typeof(NGTArenaResult)) ThrowUnexpectedSubtype(typeof(NGTArenaResult), ((object)(value)).GetType())
;
            ProtoWriter.WriteUInt32(value.zoneId, writer);
            // A missing first record is replaced by a freshly constructed RoleFormInfo, so the
            // stream still holds a complete record in that slot. This keeps the fields after it,
            // such as win and reportID, at the positions the reader expects.
            if ((value.attacker == null)) {
                WriteRoleFormInfo(new RoleFormInfo(), writer);
            }
            else {
                WriteRoleFormInfo(value.attacker, writer);
            }
            // The second RoleFormInfo follows the same substitution, so both record slots are
            // always present on the wire.
            if ((value.defender == null)) {
                WriteRoleFormInfo(new RoleFormInfo(), writer);
            }
            else {
                WriteRoleFormInfo(value.defender, writer);
            }
            ProtoWriter.WriteBoolean(value.win, writer);
            // reportID and timeStamp are written with WriteUInt64, and ReadNGTArenaResult reads
            // both with ReadUInt64 in the same order.
            ProtoWriter.WriteUInt64(value.reportID, writer);
            ProtoWriter.WriteUInt64(value.timeStamp, writer);
        }
        /// <summary>
        /// Reads zoneId, both nested records, win, reportID and timeStamp, in the writer's order.
        /// </summary>
        private static NGTArenaResult ReadNGTArenaResult(NGTArenaResult value, ProtoReader reader) {
            if ((value == null)) {
                NGTArenaResult created = new NGTArenaResult();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value == null)) {
                NGTArenaResult created = new NGTArenaResult();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint zoneId = reader.ReadUInt32();
            value.zoneId = zoneId;
            if ((value == null)) {
                NGTArenaResult created = new NGTArenaResult();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // The existing first record is passed in so ReadRoleFormInfo can fill it rather than
            // allocate a new one. The result is stored only when non-null, so a null result keeps
            // whatever record value held before.
            RoleFormInfo attacker = ReadRoleFormInfo(value.attacker, reader);
            if ((attacker != null)) {
                value.attacker = attacker;
            }
            if ((value == null)) {
                NGTArenaResult created = new NGTArenaResult();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // The second record is read the same way, reusing value.defender as the target and
            // storing only a non-null result.
            RoleFormInfo defender = ReadRoleFormInfo(value.defender, reader);
            if ((defender != null)) {
                value.defender = defender;
            }
            if ((value == null)) {
                NGTArenaResult created = new NGTArenaResult();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // win is a boolean between the nested records and the two 64-bit values, matching
            // WriteBoolean in the writer.
            bool win = reader.ReadBoolean();
            value.win = win;
            if ((value == null)) {
                NGTArenaResult created = new NGTArenaResult();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            ulong reportID = reader.ReadUInt64();
            value.reportID = reportID;
            if ((value == null)) {
                NGTArenaResult created = new NGTArenaResult();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            ulong timeStamp = reader.ReadUInt64();
            value.timeStamp = timeStamp;
            if ((value == null)) {
                NGTArenaResult created = new NGTArenaResult();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// Writes taskID, then count, both unsigned 32-bit, with ReadNGTBuyDay reading them in the
        /// same order.
        /// </summary>
        private static void WriteNGTBuyDay(NGTBuyDay value, ProtoWriter writer) {
            if (((object)(value)).GetType() != typeof(NGTBuyDay)) ThrowUnexpectedSubtype(typeof(NGTBuyDay), ((object)(value)).GetType())
;
            ProtoWriter.WriteUInt32(value.taskID, writer);
            ProtoWriter.WriteUInt32(value.count, writer);
        }
        /// <summary>
        /// Reads taskID and count into the given instance or into a new registered one, overwriting
        /// both.
        /// </summary>
        private static NGTBuyDay ReadNGTBuyDay(NGTBuyDay value, ProtoReader reader) {
            if ((value == null)) {
                NGTBuyDay created = new NGTBuyDay();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value == null)) {
                NGTBuyDay created = new NGTBuyDay();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint taskID = reader.ReadUInt32();
            value.taskID = taskID;
            if ((value == null)) {
                NGTBuyDay created = new NGTBuyDay();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint count = reader.ReadUInt32();
            value.count = count;
            if ((value == null)) {
                NGTBuyDay created = new NGTBuyDay();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// The largest record here: fixed fields of mixed widths, one string, two count-prefixed
        /// lists and a trailing byte. carId, robbedCount, campId, level and vipLevel are 16-bit,
        /// while timeOut, roleId, battlePower and iconId are 32-bit. Each Write call's width must
        /// match the Read call at the same position in ReadNGTCampGrainCar.
        /// </summary>
        private static void WriteNGTCampGrainCar(NGTCampGrainCar value, ProtoWriter writer) {
            if (((object)(value)).GetType() != typeof(NGTCampGrainCar)) ThrowUnexpectedSubtype(typeof(NGTCampGrainCar), ((object)(value)).GetType())
;
            ProtoWriter.WriteUInt16(value.carId, writer);
            ProtoWriter.WriteUInt16(value.robbedCount, writer);
            ProtoWriter.WriteUInt32(value.timeOut, writer);
            ProtoWriter.WriteUInt32(value.roleId, writer);
            // A null roleName is written as an empty string, so campId, the next field, stays at
            // its expected position.
            if ((value.roleName == null)) {
                ProtoWriter.WriteString(string.Empty, writer);
            }
            else {
                ProtoWriter.WriteString(value.roleName, writer);
            }
            ProtoWriter.WriteUInt16(value.campId, writer);
            ProtoWriter.WriteUInt32(value.battlePower, writer);
            ProtoWriter.WriteUInt32(value.iconId, writer);
            ProtoWriter.WriteUInt16(value.level, writer);
            ProtoWriter.WriteUInt16(value.vipLevel, writer);
            if ((value.heros == null)) {
            }
            else {
                System.Collections.Generic.List<NGTCampGrainHero> heroList;
                heroList = value.heros;
                // Each list is framed as a 16-bit count followed by its elements. The ushort cast
                // keeps only the low 16 bits, so the list must hold at most 65535 entries; for
                // example, 70000 entries would be announced as a count of 4464 while all 70000
                // would still be written.
                int heroCount = ((int)(heroList.Count));
                ProtoWriter.WriteUInt16(((ushort)(heroCount)), writer);
                // Each hero goes through WriteNGTCampGrainHero and its exact-type check, so every
                // entry must be a non-null NGTCampGrainHero and not a subclass.
                foreach (NGTCampGrainHero hero in heroList) {
                    WriteNGTCampGrainHero(hero, writer);
                }
            }
            if ((value.form == null)) {
            }
            else {
                System.Collections.Generic.List<uint> formList;
                formList = value.form;
                int formCount = ((int)(formList.Count));
                // The form list uses the same 16-bit count framing and the same 65535-entry limit,
                // with each entry a bare unsigned 32-bit value.
                ProtoWriter.WriteUInt16(((ushort)(formCount)), writer);
                foreach (uint formEntry in formList) {
                    ProtoWriter.WriteUInt32(formEntry, writer);
                }
            }
            // campTitle comes last as a single byte after both lists, so the reader reaches it
            // only after both element loops have consumed exactly their announced counts.
            ProtoWriter.WriteByte(value.campTitle, writer);
        }
        /// <summary>
        /// Reads the scalar fields in writer order, then the hero list and the form list, and
        /// finally campTitle.
        /// </summary>
        private static NGTCampGrainCar ReadNGTCampGrainCar(NGTCampGrainCar value, ProtoReader reader) {
            if ((value == null)) {
                NGTCampGrainCar created = new NGTCampGrainCar();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value == null)) {
                NGTCampGrainCar created = new NGTCampGrainCar();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // carId is read at 16 bits to match WriteUInt16; reading it at any other width would
            // misplace every field after it.
            ushort carId = reader.ReadUInt16();
            value.carId = carId;
            if ((value == null)) {
                NGTCampGrainCar created = new NGTCampGrainCar();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            ushort robbedCount = reader.ReadUInt16();
            value.robbedCount = robbedCount;
            if ((value == null)) {
                NGTCampGrainCar created = new NGTCampGrainCar();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint timeOut = reader.ReadUInt32();
            value.timeOut = timeOut;
            if ((value == null)) {
                NGTCampGrainCar created = new NGTCampGrainCar();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint roleId = reader.ReadUInt32();
            value.roleId = roleId;
            if ((value == null)) {
                NGTCampGrainCar created = new NGTCampGrainCar();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            string roleName = reader.ReadString();
            if ((roleName != null)) {
                value.roleName = roleName;
            }
            if ((value == null)) {
                NGTCampGrainCar created = new NGTCampGrainCar();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            ushort campId = reader.ReadUInt16();
            value.campId = campId;
            if ((value == null)) {
                NGTCampGrainCar created = new NGTCampGrainCar();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint battlePower = reader.ReadUInt32();
            value.battlePower = battlePower;
            if ((value == null)) {
                NGTCampGrainCar created = new NGTCampGrainCar();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint iconId = reader.ReadUInt32();
            value.iconId = iconId;
            if ((value == null)) {
                NGTCampGrainCar created = new NGTCampGrainCar();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            ushort level = reader.ReadUInt16();
            value.level = level;
            if ((value == null)) {
                NGTCampGrainCar created = new NGTCampGrainCar();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            ushort vipLevel = reader.ReadUInt16();
            value.vipLevel = vipLevel;
            if ((value == null)) {
                NGTCampGrainCar created = new NGTCampGrainCar();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            System.Collections.Generic.List<NGTCampGrainHero> heroList;
            heroList = value.heros;
            if ((heroList == null)) heroList = new System.Collections.Generic.List<NGTCampGrainHero>();
            // The ushort count drives a countdown loop that runs exactly that many times. A count
            // of 0 reads no heroes; a count of 3 reads three, leaving the count at 0.
            ushort heroCount = reader.ReadUInt16();
            while ((heroCount != 0)){
                // Passing null makes ReadNGTCampGrainHero build a fresh hero for each element.
                // When heros already holds a list, the decoded heroes are appended after its
                // existing entries instead of replacing them.
                heroList.Add(ReadNGTCampGrainHero(null, reader));
                heroCount -= 1;
            }
            if ((value == null)) {
                NGTCampGrainCar created = new NGTCampGrainCar();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            System.Collections.Generic.List<uint> formList;
            formList = value.form;
            if ((formList == null)) formList = new System.Collections.Generic.List<uint>();
            // The form count is read only after every hero has been consumed, because the writer
            // places it directly after the last hero record.
            ushort formCount = reader.ReadUInt16();
            while ((formCount != 0)){
                // Each form entry is read as a bare unsigned 32-bit value, matching WriteUInt32 in
                // the writer. When form already holds a list, the entries are appended after its
                // existing ones.
                formList.Add(reader.ReadUInt32());
                formCount -= 1;
            }
            if ((value == null)) {
                NGTCampGrainCar created = new NGTCampGrainCar();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // campTitle is a single byte read with ReadByte, matching WriteByte at the end of
            // WriteNGTCampGrainCar.
            byte campTitle = reader.ReadByte();
            value.campTitle = campTitle;
            if ((value == null)) {
                NGTCampGrainCar created = new NGTCampGrainCar();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// Writes iconId (32-bit), grade and level (16-bit each), star (8-bit) and dwFashionId
        /// (32-bit). These widths and this order must match ReadNGTCampGrainHero, since the hero
        /// list elements are decoded by position alone.
        /// </summary>
        private static void WriteNGTCampGrainHero(NGTCampGrainHero value, ProtoWriter writer) {
            if (((object)(value)).GetType() != typeof(NGTCampGrainHero)) ThrowUnexpectedSubtype(typeof(NGTCampGrainHero), ((object)(value)).GetType())
;
            ProtoWriter.WriteUInt32(value.iconId, writer);
            ProtoWriter.WriteUInt16(value.grade, writer);
            ProtoWriter.WriteUInt16(value.level, writer);
            // star is written as a single byte, so its value must fit in 0 to 255.
            ProtoWriter.WriteByte(value.star, writer);
            ProtoWriter.WriteUInt32(value.dwFashionId, writer);
        }
        /// <summary>
        /// ReadNGTCampGrainCar calls this with null for each list element, so on that path it
        /// always creates, registers and returns a new hero.
        /// </summary>
        private static NGTCampGrainHero ReadNGTCampGrainHero(NGTCampGrainHero value, ProtoReader reader) {
            if ((value == null)) {
                NGTCampGrainHero created = new NGTCampGrainHero();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value == null)) {
                NGTCampGrainHero created = new NGTCampGrainHero();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint iconId = reader.ReadUInt32();
            value.iconId = iconId;
            if ((value == null)) {
                NGTCampGrainHero created = new NGTCampGrainHero();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            ushort grade = reader.ReadUInt16();
            value.grade = grade;
            if ((value == null)) {
                NGTCampGrainHero created = new NGTCampGrainHero();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            ushort level = reader.ReadUInt16();
            value.level = level;
            if ((value == null)) {
                NGTCampGrainHero created = new NGTCampGrainHero();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            byte star = reader.ReadByte();
            value.star = star;
            if ((value == null)) {
                NGTCampGrainHero created = new NGTCampGrainHero();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // The value read here is stored in dwFashionId; it is the last field, matching its
            // position at the end of WriteNGTCampGrainHero.
            uint fashionId = reader.ReadUInt32();
            value.dwFashionId = fashionId;
            if ((value == null)) {
                NGTCampGrainHero created = new NGTCampGrainHero();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// Writes zoneId, then currCount, both unsigned 32-bit, with ReadNGTCampMineZoneState
        /// reading them in the same order.
        /// </summary>
        private static void WriteNGTCampMineZoneState(NGTCampMineZoneState value, ProtoWriter writer) {
            if (((object)(value)).GetType() != typeof(NGTCampMineZoneState)) ThrowUnexpectedSubtype(typeof(NGTCampMineZoneState), ((object)(value)).GetType())
;
            ProtoWriter.WriteUInt32(value.zoneId, writer);
            ProtoWriter.WriteUInt32(value.currCount, writer);
        }
        /// <summary>
        /// Reads zoneId and currCount into the given instance or into a new registered one,
        /// overwriting both.
        /// </summary>
        private static NGTCampMineZoneState ReadNGTCampMineZoneState(NGTCampMineZoneState value, ProtoReader reader) {
            if ((value == null)) {
                NGTCampMineZoneState created = new NGTCampMineZoneState();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value == null)) {
                NGTCampMineZoneState created = new NGTCampMineZoneState();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint zoneId = reader.ReadUInt32();
            value.zoneId = zoneId;
            if ((value == null)) {
                NGTCampMineZoneState created = new NGTCampMineZoneState();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint currCount = reader.ReadUInt32();
            value.currCount = currCount;
            if ((value == null)) {
                NGTCampMineZoneState created = new NGTCampMineZoneState();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// Shares its leading layout with NGTCampGrainHero: a 32-bit iconId, then 16-bit grade and
        /// level. It stops there, with no star or dwFashionId, so bytes written for one type cannot
        /// be read as the other.
        /// </summary>
        private static void WriteNGTCampResHeroInfo(NGTCampResHeroInfo value, ProtoWriter writer) {
            if (((object)(value)).GetType() != typeof(NGTCampResHeroInfo)) ThrowUnexpectedSubtype(typeof(NGTCampResHeroInfo), ((object)(value)).GetType())
;
            ProtoWriter.WriteUInt32(value.iconId, writer);
            ProtoWriter.WriteUInt16(value.grade, writer);
            ProtoWriter.WriteUInt16(value.level, writer);
        }
        /// <summary>
        /// Reads iconId, grade and level back at the widths the writer used, into the given
        /// instance or into a new registered one.
        /// </summary>
        private static NGTCampResHeroInfo ReadNGTCampResHeroInfo(NGTCampResHeroInfo value, ProtoReader reader) {
            if ((value == null)) {
                NGTCampResHeroInfo created = new NGTCampResHeroInfo();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value == null)) {
                NGTCampResHeroInfo created = new NGTCampResHeroInfo();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint iconId = reader.ReadUInt32();
            value.iconId = iconId;
            if ((value == null)) {
                NGTCampResHeroInfo created = new NGTCampResHeroInfo();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            ushort grade = reader.ReadUInt16();
            value.grade = grade;
            if ((value == null)) {
                NGTCampResHeroInfo created = new NGTCampResHeroInfo();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            ushort level = reader.ReadUInt16();
            value.level = level;
            if ((value == null)) {
                NGTCampResHeroInfo created = new NGTCampResHeroInfo();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
    }
}
