/*
 * Serializes and deserializes a group of game protocol messages for the ProtocolSerializer type
 * model: battle currencies, results and error reports, camp info and scores, streak rewards,
 * defend-award requests and acks, and notifications about heroes, camp acts, mines, zones, chapter
 * boxes and level-ups. Each Write method first checks the exact runtime type, then emits fields
 * one after another in a fixed order with no field tags. Each Read method fills a passed-in
 * instance, or creates and registers a new one, then reads the fields back in that same order.
 * Lists travel as a 16-bit count followed by their elements, and nested messages go through their
 * own Write/Read pair, so any change to a write order must be matched in its read method or every
 * later field in the stream shifts.
 */
using System.Collections.Generic;
using OneBuf;
using OneBuf.Meta;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : TypeModel
    {
        /// <summary>
        /// Fills a currency by reading type and then value as two UInt32 values. ReadNGBattleNotify
        /// calls it with null for each list entry, which takes the creation branch below.
        /// </summary>
        private static NGBattleCurrency ReadNGBattleCurrency(NGBattleCurrency currency, ProtoReader reader)
        {
            if (currency == null)
            {
                currency = new NGBattleCurrency();
                // Only a newly created instance is passed to NoteObject, and this happens before
                // any field is read; a caller-supplied instance is filled in place without being
                // noted.
                ProtoReader.NoteObject(currency, reader);
            }
            currency.type = reader.ReadUInt32();
            currency.value = reader.ReadUInt32();
            return currency;
        }

        private static void WriteNGBattleErrReport(NGBattleErrReport report, ProtoWriter writer)
        {
            // The check compares exact types, so an instance of a class derived from
            // NGBattleErrReport goes to ThrowUnexpectedSubtype instead of being written with this
            // layout. The caller must pass a non-null report, because GetType is called on it
            // first.
            if (report.GetType() != typeof(NGBattleErrReport))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGBattleErrReport), report.GetType());
            }
            ProtoWriter.WriteUInt32(report.battleType, writer);
            // buffLen is written as stored on the object, as a 16-bit value ahead of the bytes;
            // this method does not derive it from battleBuf.
            ProtoWriter.WriteUInt16(report.buffLen, writer);
            byte[] buffer = report.battleBuf;
            // When battleBuf is null, nothing is written after buffLen.
            if (buffer != null)
            {
                ProtoWriter.WriteBytes(buffer, writer);
            }
        }

        private static NGBattleErrReport ReadNGBattleErrReport(NGBattleErrReport report, ProtoReader reader)
        {
            if (report == null)
            {
                report = new NGBattleErrReport();
                ProtoReader.NoteObject(report, reader);
            }
            report.battleType = reader.ReadUInt32();
            report.buffLen = reader.ReadUInt16();
            // The existing battleBuf is handed to AppendBytes. The result replaces the field only
            // when it is non-null, so a null result leaves any earlier buffer in place.
            byte[] buffer = ProtoReader.AppendBytes(report.battleBuf, reader);
            if (buffer != null)
            {
                report.battleBuf = buffer;
            }
            return report;
        }

        private static void WriteNGBattleHero(NGBattleHero hero, ProtoWriter writer)
        {
            if (hero.GetType() != typeof(NGBattleHero))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGBattleHero), hero.GetType());
            }
            // Fields go out as tid, level and exp as UInt32 values, then leader as a single byte.
            // ReadNGBattleHero reads them in exactly this order.
            ProtoWriter.WriteUInt32(hero.tid, writer);
            ProtoWriter.WriteUInt32(hero.level, writer);
            ProtoWriter.WriteUInt32(hero.exp, writer);
            ProtoWriter.WriteByte(hero.leader, writer);
        }

        private static NGBattleHero ReadNGBattleHero(NGBattleHero hero, ProtoReader reader)
        {
            if (hero == null)
            {
                hero = new NGBattleHero();
                ProtoReader.NoteObject(hero, reader);
            }
            // Mirrors WriteNGBattleHero: three UInt32 reads followed by one byte read. Reordering
            // these lines would assign, for example, the level value to tid.
            hero.tid = reader.ReadUInt32();
            hero.level = reader.ReadUInt32();
            hero.exp = reader.ReadUInt32();
            hero.leader = reader.ReadByte();
            return hero;
        }

        private static void WriteNGBattleItem(NGBattleItem item, ProtoWriter writer)
        {
            if (item.GetType() != typeof(NGBattleItem))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGBattleItem), item.GetType());
            }
            // The layout is two UInt32 values, id then count, and ReadNGBattleItem reads them in
            // the same order.
            ProtoWriter.WriteUInt32(item.id, writer);
            ProtoWriter.WriteUInt32(item.count, writer);
        }

        private static NGBattleItem ReadNGBattleItem(NGBattleItem item, ProtoReader reader)
        {
            if (item == null)
            {
                item = new NGBattleItem();
                ProtoReader.NoteObject(item, reader);
            }
            item.id = reader.ReadUInt32();
            item.count = reader.ReadUInt32();
            return item;
        }

        private static void WriteNGBattleNotify(NGBattleNotify notify, ProtoWriter writer)
        {
            if (notify.GetType() != typeof(NGBattleNotify))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGBattleNotify), notify.GetType());
            }
            // The layout is battleType (UInt32), star (byte), then three lists in the fixed order
            // heroes, currencies, items. Each non-null list is written as a UInt16 count followed
            // by its elements. For example, two heroes and one item with a null currency list give
            // battleType, star, 2, hero, hero, 1, item.
            ProtoWriter.WriteUInt32(notify.battleType, writer);
            ProtoWriter.WriteByte(notify.star, writer);
            List<NGBattleHero> heroes = notify.herosInfo;
            if (heroes != null)
            {
                // The count prefix comes before the elements so the reader knows how many nested
                // hero records to read. Each element is then written with WriteNGBattleHero, which
                // calls GetType on it.
                ProtoWriter.WriteUInt16((ushort)heroes.Count, writer);
                foreach (NGBattleHero hero in heroes)
                {
                    WriteNGBattleHero(hero, writer);
                }
            }
            List<NGBattleCurrency> currencies = notify.currencysInfo;
            if (currencies != null)
            {
                ProtoWriter.WriteUInt16((ushort)currencies.Count, writer);
                foreach (NGBattleCurrency currency in currencies)
                {
                    // Currency entries go through WriteNGBattleCurrency, the counterpart of
                    // ReadNGBattleCurrency above.
                    WriteNGBattleCurrency(currency, writer);
                }
            }
            List<NGBattleItem> items = notify.itemsInfo;
            if (items != null)
            {
                ProtoWriter.WriteUInt16((ushort)items.Count, writer);
                foreach (NGBattleItem item in items)
                {
                    WriteNGBattleItem(item, writer);
                }
            }
        }

        private static NGBattleNotify ReadNGBattleNotify(NGBattleNotify notify, ProtoReader reader)
        {
            if (notify == null)
            {
                notify = new NGBattleNotify();
                ProtoReader.NoteObject(notify, reader);
            }
            // Reads battleType and star in write order, then reads three count-prefixed sections,
            // one after another, for heroes, currencies and items.
            notify.battleType = reader.ReadUInt32();
            notify.star = reader.ReadByte();
            List<NGBattleHero> heroes = notify.herosInfo;
            if (heroes == null)
            {
                heroes = new List<NGBattleHero>();
            }
            // Reads the 16-bit count and then exactly that many heroes. A count of 3 runs the body
            // with count at 3, 2 and 1 and stops at 0; a count of 0 reads no hero and moves
            // straight on to the currency count.
            for (ushort count = reader.ReadUInt16(); count != 0; count--)
            {
                // Passing null makes ReadNGBattleHero build and register a fresh hero for each
                // entry, rather than reuse an existing one.
                heroes.Add(ReadNGBattleHero(null, reader));
            }
            List<NGBattleCurrency> currencies = notify.currencysInfo;
            if (currencies == null)
            {
                currencies = new List<NGBattleCurrency>();
            }
            // The currency count is read only after all hero entries have been consumed, because
            // the sections sit back to back in the stream.
            for (ushort count = reader.ReadUInt16(); count != 0; count--)
            {
                currencies.Add(ReadNGBattleCurrency(null, reader));
            }
            List<NGBattleItem> items = notify.itemsInfo;
            if (items == null)
            {
                items = new List<NGBattleItem>();
            }
            // The item section is the last one, so its count is read once both earlier sections
            // are done.
            for (ushort count = reader.ReadUInt16(); count != 0; count--)
            {
                items.Add(ReadNGBattleItem(null, reader));
            }
            return notify;
        }

        private static void WriteNGCampFightStreakReward(NGCampFightStreakReward reward, ProtoWriter writer)
        {
            if (reward.GetType() != typeof(NGCampFightStreakReward))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGCampFightStreakReward), reward.GetType());
            }
            // targetRoleId is written first. The name is written only when it is non-null, and
            // then comes the count-prefixed list of StreakRecord entries, each written with
            // WriteStreakRecord.
            ProtoWriter.WriteUInt32(reward.targetRoleId, writer);
            string roleName = reward.targetRoleName;
            if (roleName != null)
            {
                ProtoWriter.WriteString(roleName, writer);
            }
            List<StreakRecord> records = reward.records;
            if (records != null)
            {
                ProtoWriter.WriteUInt16((ushort)records.Count, writer);
                foreach (StreakRecord record in records)
                {
                    WriteStreakRecord(record, writer);
                }
            }
        }

        private static NGCampFightStreakReward ReadNGCampFightStreakReward(NGCampFightStreakReward reward, ProtoReader reader)
        {
            if (reward == null)
            {
                reward = new NGCampFightStreakReward();
                ProtoReader.NoteObject(reward, reader);
            }
            reward.targetRoleId = reader.ReadUInt32();
            // The name is assigned only when ReadString returns a non-null value; otherwise any
            // targetRoleName already on a reused instance stays.
            string roleName = reader.ReadString();
            if (roleName != null)
            {
                reward.targetRoleName = roleName;
            }
            List<StreakRecord> records = reward.records;
            if (records == null)
            {
                records = new List<StreakRecord>();
            }
            // Reads the UInt16 record count and then calls ReadStreakRecord with null once per
            // record, so each record is a new instance.
            for (ushort count = reader.ReadUInt16(); count != 0; count--)
            {
                records.Add(ReadStreakRecord(null, reader));
            }
            return reward;
        }

        private static void WriteNGCampInfo(NGCampInfo info, ProtoWriter writer)
        {
            if (info.GetType() != typeof(NGCampInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGCampInfo), info.GetType());
            }
            // campId is a 16-bit value, while score, kingRoleId and roleCount are 32-bit. The
            // king's name sits between kingRoleId and roleCount and is written only when it is
            // non-null.
            ProtoWriter.WriteUInt16(info.campId, writer);
            ProtoWriter.WriteUInt32(info.score, writer);
            ProtoWriter.WriteUInt32(info.kingRoleId, writer);
            string kingName = info.kingRoleName;
            if (kingName != null)
            {
                ProtoWriter.WriteString(kingName, writer);
            }
            ProtoWriter.WriteUInt32(info.roleCount, writer);
        }

        private static NGCampInfo ReadNGCampInfo(NGCampInfo info, ProtoReader reader)
        {
            if (info == null)
            {
                info = new NGCampInfo();
                ProtoReader.NoteObject(info, reader);
            }
            // Mirrors WriteNGCampInfo: UInt16 campId, then UInt32 score and kingRoleId, the name
            // string, and finally UInt32 roleCount.
            info.campId = reader.ReadUInt16();
            info.score = reader.ReadUInt32();
            info.kingRoleId = reader.ReadUInt32();
            string kingName = reader.ReadString();
            if (kingName != null)
            {
                // The name replaces the field only for a non-null read, so a reused instance keeps
                // its previous name otherwise.
                info.kingRoleName = kingName;
            }
            info.roleCount = reader.ReadUInt32();
            return info;
        }

        private static void WriteNGCampScore(NGCampScore campScore, ProtoWriter writer)
        {
            if (campScore.GetType() != typeof(NGCampScore))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGCampScore), campScore.GetType());
            }
            // The first two fields use the same widths and order as the start of NGCampInfo:
            // campId as UInt16 and score as UInt32.
            ProtoWriter.WriteUInt16(campScore.campId, writer);
            ProtoWriter.WriteUInt32(campScore.score, writer);
        }

        private static NGCampScore ReadNGCampScore(NGCampScore campScore, ProtoReader reader)
        {
            if (campScore == null)
            {
                campScore = new NGCampScore();
                ProtoReader.NoteObject(campScore, reader);
            }
            // Reads campId with ReadUInt16 to match the 16-bit write; reading it as 32-bit would
            // consume part of score.
            campScore.campId = reader.ReadUInt16();
            campScore.score = reader.ReadUInt32();
            return campScore;
        }

        private static void WriteNGLFAckAwardDefend(NGLFAckAwardDefend ack, ProtoWriter writer)
        {
            if (ack.GetType() != typeof(NGLFAckAwardDefend))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGLFAckAwardDefend), ack.GetType());
            }
            // The whole message is the single byte byCityId.
            ProtoWriter.WriteByte(ack.byCityId, writer);
        }

        private static NGLFAckAwardDefend ReadNGLFAckAwardDefend(NGLFAckAwardDefend ack, ProtoReader reader)
        {
            if (ack == null)
            {
                ack = new NGLFAckAwardDefend();
                ProtoReader.NoteObject(ack, reader);
            }
            // A single ReadByte restores byCityId; nothing else follows in this message.
            ack.byCityId = reader.ReadByte();
            return ack;
        }

        private static void WriteNGLFReqAwardDefend(NGLFReqAwardDefend request, ProtoWriter writer)
        {
            if (request.GetType() != typeof(NGLFReqAwardDefend))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGLFReqAwardDefend), request.GetType());
            }
            // Same one-byte layout as NGLFAckAwardDefend: only byCityId is written.
            ProtoWriter.WriteByte(request.byCityId, writer);
        }

        private static NGLFReqAwardDefend ReadNGLFReqAwardDefend(NGLFReqAwardDefend request, ProtoReader reader)
        {
            if (request == null)
            {
                request = new NGLFReqAwardDefend();
                ProtoReader.NoteObject(request, reader);
            }
            // Reads back the single byCityId byte.
            request.byCityId = reader.ReadByte();
            return request;
        }

        private static void WriteNGNtyAddHero(NGNtyAddHero notify, ProtoWriter writer)
        {
            if (notify.GetType() != typeof(NGNtyAddHero))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGNtyAddHero), notify.GetType());
            }
            // A non-null heroList is written as its UInt16 count followed by each THeroCard
            // through WriteTHeroCard.
            List<THeroCard> heroes = notify.heroList;
            if (heroes != null)
            {
                ProtoWriter.WriteUInt16((ushort)heroes.Count, writer);
                foreach (THeroCard hero in heroes)
                {
                    WriteTHeroCard(hero, writer);
                }
            }
        }

        private static NGNtyAddHero ReadNGNtyAddHero(NGNtyAddHero notify, ProtoReader reader)
        {
            if (notify == null)
            {
                notify = new NGNtyAddHero();
                ProtoReader.NoteObject(notify, reader);
            }
            List<THeroCard> heroes = notify.heroList;
            if (heroes == null)
            {
                heroes = new List<THeroCard>();
            }
            // Reads the count, then builds each card with ReadTHeroCard(null, …), so every entry
            // is a new instance.
            for (ushort count = reader.ReadUInt16(); count != 0; count--)
            {
                heroes.Add(ReadTHeroCard(null, reader));
            }
            return notify;
        }

        private static void WriteNGNtyCampActs(NGNtyCampActs notify, ProtoWriter writer)
        {
            if (notify.GetType() != typeof(NGNtyCampActs))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGNtyCampActs), notify.GetType());
            }
            // The acts are plain ushort values with no nested messages. For example, a list [5, 9]
            // is written as the count 2 followed by 5 and then 9, all as UInt16 values.
            List<ushort> acts = notify.acts;
            if (acts != null)
            {
                ProtoWriter.WriteUInt16((ushort)acts.Count, writer);
                foreach (ushort act in acts)
                {
                    ProtoWriter.WriteUInt16(act, writer);
                }
            }
        }

        private static NGNtyCampActs ReadNGNtyCampActs(NGNtyCampActs notify, ProtoReader reader)
        {
            if (notify == null)
            {
                notify = new NGNtyCampActs();
                ProtoReader.NoteObject(notify, reader);
            }
            List<ushort> acts = notify.acts;
            if (acts == null)
            {
                acts = new List<ushort>();
            }
            for (ushort count = reader.ReadUInt16(); count != 0; count--)
            {
                // Each entry is a single ReadUInt16, matching the per-element WriteUInt16 above.
                acts.Add(reader.ReadUInt16());
            }
            return notify;
        }

        private static void WriteNGNtyCampMineEmpty(NGNtyCampMineEmpty notify, ProtoWriter writer)
        {
            if (notify.GetType() != typeof(NGNtyCampMineEmpty))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGNtyCampMineEmpty), notify.GetType());
            }
            // The message is just mineId as one UInt32.
            ProtoWriter.WriteUInt32(notify.mineId, writer);
        }

        private static NGNtyCampMineEmpty ReadNGNtyCampMineEmpty(NGNtyCampMineEmpty notify, ProtoReader reader)
        {
            if (notify == null)
            {
                notify = new NGNtyCampMineEmpty();
                ProtoReader.NoteObject(notify, reader);
            }
            // Reads back the single mineId.
            notify.mineId = reader.ReadUInt32();
            return notify;
        }

        private static void WriteNGNtyCampMineRobbed(NGNtyCampMineRobbed notify, ProtoWriter writer)
        {
            if (notify.GetType() != typeof(NGNtyCampMineRobbed))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGNtyCampMineRobbed), notify.GetType());
            }
            // mineId comes first, then the nested NGTCampResRoleInfo, which is written through its
            // own method only when user is non-null.
            ProtoWriter.WriteUInt32(notify.mineId, writer);
            NGTCampResRoleInfo user = notify.user;
            if (user != null)
            {
                WriteNGTCampResRoleInfo(user, writer);
            }
        }

        private static NGNtyCampMineRobbed ReadNGNtyCampMineRobbed(NGNtyCampMineRobbed notify, ProtoReader reader)
        {
            if (notify == null)
            {
                notify = new NGNtyCampMineRobbed();
                ProtoReader.NoteObject(notify, reader);
            }
            notify.mineId = reader.ReadUInt32();
            // The existing user is passed in, so the nested reader can fill it in place or create
            // one when it is null. The result is assigned back only when it is non-null.
            NGTCampResRoleInfo user = ReadNGTCampResRoleInfo(notify.user, reader);
            if (user != null)
            {
                notify.user = user;
            }
            return notify;
        }

        private static void WriteNGNtyCampMineZone(NGNtyCampMineZone notify, ProtoWriter writer)
        {
            if (notify.GetType() != typeof(NGNtyCampMineZone))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGNtyCampMineZone), notify.GetType());
            }
            // The message is just zoneId as one UInt32.
            ProtoWriter.WriteUInt32(notify.zoneId, writer);
        }

        private static NGNtyCampMineZone ReadNGNtyCampMineZone(NGNtyCampMineZone notify, ProtoReader reader)
        {
            if (notify == null)
            {
                notify = new NGNtyCampMineZone();
                ProtoReader.NoteObject(notify, reader);
            }
            // Reads back the single zoneId.
            notify.zoneId = reader.ReadUInt32();
            return notify;
        }

        private static void WriteNGNtyChpaterBox(NGNtyChpaterBox notify, ProtoWriter writer)
        {
            if (notify.GetType() != typeof(NGNtyChpaterBox))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGNtyChpaterBox), notify.GetType());
            }
            // boxes are plain uint values, written as a UInt16 count followed by one UInt32 per
            // box.
            List<uint> boxes = notify.boxes;
            if (boxes != null)
            {
                ProtoWriter.WriteUInt16((ushort)boxes.Count, writer);
                foreach (uint box in boxes)
                {
                    ProtoWriter.WriteUInt32(box, writer);
                }
            }
        }

        private static NGNtyChpaterBox ReadNGNtyChpaterBox(NGNtyChpaterBox notify, ProtoReader reader)
        {
            if (notify == null)
            {
                notify = new NGNtyChpaterBox();
                ProtoReader.NoteObject(notify, reader);
            }
            List<uint> boxes = notify.boxes;
            if (boxes == null)
            {
                boxes = new List<uint>();
            }
            // Reads the UInt16 count and then that many UInt32 box values; a zero count reads
            // none.
            for (ushort count = reader.ReadUInt16(); count != 0; count--)
            {
                boxes.Add(reader.ReadUInt32());
            }
            return notify;
        }

        private static void WriteNGNtyDelHero(NGNtyDelHero notify, ProtoWriter writer)
        {
            if (notify.GetType() != typeof(NGNtyDelHero))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGNtyDelHero), notify.GetType());
            }
            // Hero ids are plain uint values, written as a UInt16 count followed by one UInt32 per
            // id.
            List<uint> heroIds = notify.heroIdList;
            if (heroIds != null)
            {
                ProtoWriter.WriteUInt16((ushort)heroIds.Count, writer);
                foreach (uint heroId in heroIds)
                {
                    ProtoWriter.WriteUInt32(heroId, writer);
                }
            }
        }

        private static NGNtyDelHero ReadNGNtyDelHero(NGNtyDelHero notify, ProtoReader reader)
        {
            if (notify == null)
            {
                notify = new NGNtyDelHero();
                ProtoReader.NoteObject(notify, reader);
            }
            List<uint> heroIds = notify.heroIdList;
            if (heroIds == null)
            {
                heroIds = new List<uint>();
            }
            // Reads the count and then one UInt32 per id, in the same order they were written.
            for (ushort count = reader.ReadUInt16(); count != 0; count--)
            {
                heroIds.Add(reader.ReadUInt32());
            }
            return notify;
        }

        private static void WriteNGNtyLevelUp(NGNtyLevelUp notify, ProtoWriter writer)
        {
            if (notify.GetType() != typeof(NGNtyLevelUp))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(NGNtyLevelUp), notify.GetType());
            }
            // Writes six UInt32 fields in the fixed order oLevel, nLevel, oAp, nAp, oStamina,
            // nStamina. Any reader of this message must consume them in that order.
            ProtoWriter.WriteUInt32(notify.oLevel, writer);
            ProtoWriter.WriteUInt32(notify.nLevel, writer);
            ProtoWriter.WriteUInt32(notify.oAp, writer);
            ProtoWriter.WriteUInt32(notify.nAp, writer);
            ProtoWriter.WriteUInt32(notify.oStamina, writer);
            ProtoWriter.WriteUInt32(notify.nStamina, writer);
        }
    }
}
