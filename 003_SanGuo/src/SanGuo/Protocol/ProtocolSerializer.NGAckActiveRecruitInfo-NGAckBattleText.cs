/*
 * Converts game protocol messages to and from a binary stream inside the ProtocolSerializer type
 * model, using a Write method, a Read method or both for each message type. Each Write method
 * first checks that the message is exactly its declared type. It then emits the fields in a fixed
 * order: scalars and strings go straight to ProtoWriter, nested records go to the matching Write
 * method, and lists go out as a 16-bit count followed by their items. Each Read method takes the
 * same fields back in the same order, and it creates the message when it is given null. No field
 * numbers appear in this code, so the order of calls in a Write method and its Read counterpart
 * defines the layout, and the two must change together.
 */
using System.Collections.Generic;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel
    {
        //
        // Serializer: NGAckActiveRecruitInfo
        //
        private static NGAckActiveRecruitInfo ReadNGAckActiveRecruitInfo(NGAckActiveRecruitInfo message, OneBuf.ProtoReader reader)
        {
            // When the caller passes null, a new message is created and registered with the reader
            // through ProtoReader.NoteObject before any field is read. When the caller passes an
            // existing instance, its fields are overwritten in place and the same instance is
            // returned.
            if ((object)message == null)
            {
                NGAckActiveRecruitInfo created = new NGAckActiveRecruitInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((object)message == null)
            {
                NGAckActiveRecruitInfo created = new NGAckActiveRecruitInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // The fields are read one after another with nothing marking where each begins:
            // heroType, event_hero_id, purple_times, count and times as 32-bit values, then the
            // rewards list. Reading one of them out of order or with another width would shift
            // every value after it.
            uint uintValue = reader.ReadUInt32();
            message.heroType = uintValue;
            if ((object)message == null)
            {
                NGAckActiveRecruitInfo created = new NGAckActiveRecruitInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uintValue = reader.ReadUInt32();
            message.event_hero_id = uintValue;
            if ((object)message == null)
            {
                NGAckActiveRecruitInfo created = new NGAckActiveRecruitInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uintValue = reader.ReadUInt32();
            message.purple_times = uintValue;
            if ((object)message == null)
            {
                NGAckActiveRecruitInfo created = new NGAckActiveRecruitInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uintValue = reader.ReadUInt32();
            message.count = uintValue;
            if ((object)message == null)
            {
                NGAckActiveRecruitInfo created = new NGAckActiveRecruitInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uintValue = reader.ReadUInt32();
            message.times = uintValue;
            if ((object)message == null)
            {
                NGAckActiveRecruitInfo created = new NGAckActiveRecruitInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // When the message already holds a rewards list, each record read below is appended
            // after that list's existing entries rather than replacing them.
            List<NGTActiveRecruitReward> rewards = message.rewards;
            if (rewards == null) { rewards = new List<NGTActiveRecruitReward>(); }
            // The list starts with a 16-bit count. With a count of 3, the loop reads three records
            // and stops when num falls to 0. A count of 0 reads no records at all and leaves the
            // reader at the next byte.
            ushort num = reader.ReadUInt16();
            while (true)
            {
                if (num == (ushort)0) { break; }
                // Passing null asks ReadNGTActiveRecruitReward for a separate record for each
                // item, so no two entries share an instance.
                rewards.Add(ReadNGTActiveRecruitReward(null, reader));
                num -= (ushort)1;
            }
            // list of complex
            if ((object)message == null)
            {
                NGAckActiveRecruitInfo created = new NGAckActiveRecruitInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // The result is either the instance the caller passed in or the one created when null
            // was passed.
            return message;
        }

        //
        // Serializer: NGAckActiveShopInfo
        //
        private static void WriteNGAckActiveShopInfo(NGAckActiveShopInfo message, OneBuf.ProtoWriter writer)
        {
            // Only the exact type NGAckActiveShopInfo is accepted. A derived instance is handed to
            // ThrowUnexpectedSubtype before anything is written, and a null message fails at the
            // GetType call itself.
            if (((object)message).GetType() != typeof(NGAckActiveShopInfo)) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckActiveShopInfo), ((object)message).GetType()); }
            // timeOutSeconds is written first because ReadNGAckActiveShopInfo reads a 32-bit value
            // before it reads the item count.
            OneBuf.ProtoWriter.WriteUInt32(message.timeOutSeconds, writer);
            List<NGTActiveShop> itemList = message.itemList;
            // A null itemList writes nothing for this field, not even a count. An empty list
            // writes a count of 0.
            if (itemList == null) { /* no more to do */ }
            else
            {
                // list of complex
                List<NGTActiveShop> list = itemList;
                int num = list.Count;
                // The cast keeps only the low 16 bits of the count. A list of 300 items writes
                // 300, but a list of 65,537 items would write a count of 1 while all 65,537
                // records still follow.
                OneBuf.ProtoWriter.WriteUInt16((ushort)num, writer);
                foreach (NGTActiveShop instance in list)
                {
                    // The items follow the count back to back in list order, and
                    // WriteNGTActiveShop writes each one in full.
                    WriteNGTActiveShop(instance, writer);
                }
            }
        }
        /// <summary>
        /// Mirrors WriteNGAckActiveShopInfo by reading timeOutSeconds as a 32-bit value, then a
        /// 16-bit count, then that many NGTActiveShop records.
        /// </summary>
        private static NGAckActiveShopInfo ReadNGAckActiveShopInfo(NGAckActiveShopInfo message, OneBuf.ProtoReader reader)
        {
            if ((object)message == null)
            {
                NGAckActiveShopInfo created = new NGAckActiveShopInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((object)message == null)
            {
                NGAckActiveShopInfo created = new NGAckActiveShopInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uint uintValue = reader.ReadUInt32();
            message.timeOutSeconds = uintValue;
            if ((object)message == null)
            {
                NGAckActiveShopInfo created = new NGAckActiveShopInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // When the message already has an itemList, the records read here are added after its
            // earlier items. Reusing a message across reads therefore keeps the old entries at the
            // front.
            List<NGTActiveShop> itemList = message.itemList;
            if (itemList == null) { itemList = new List<NGTActiveShop>(); }
            // The count is consumed even when it is 0. With a count of 2, the loop calls
            // ReadNGTActiveShop twice and leaves the reader just past the second record.
            ushort num = reader.ReadUInt16();
            while (true)
            {
                if (num == (ushort)0) { break; }
                itemList.Add(ReadNGTActiveShop(null, reader));
                num -= (ushort)1;
            }
            // list of complex
            if ((object)message == null)
            {
                NGAckActiveShopInfo created = new NGAckActiveShopInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        //
        // Serializer: NGAckActLevelGiftRecord
        //
        private static void WriteNGAckActLevelGiftRecord(NGAckActLevelGiftRecord message, OneBuf.ProtoWriter writer)
        {
            // The exact-type check runs before any byte is written, so a rejected message leaves
            // the writer untouched. A null message fails at GetType.
            if (((object)message).GetType() != typeof(NGAckActLevelGiftRecord)) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckActLevelGiftRecord), ((object)message).GetType()); }
            // The layout is one byte for type, four 32-bit values (endtoday, endtoday1, nowday,
            // paynum), and then two levelgift lists. ReadNGAckActLevelGiftRecord reads them back
            // in this same order.
            OneBuf.ProtoWriter.WriteByte(message.type, writer);
            OneBuf.ProtoWriter.WriteUInt32(message.endtoday, writer);
            OneBuf.ProtoWriter.WriteUInt32(message.endtoday1, writer);
            OneBuf.ProtoWriter.WriteUInt32(message.nowday, writer);
            OneBuf.ProtoWriter.WriteUInt32(message.paynum, writer);
            // Each of the two lists has its own 16-bit count followed by its records. All of
            // lgrecord's items are therefore written before lgrecord1's count appears.
            List<levelgift> records = message.lgrecord;
            if (records == null) { /* no more to do */ }
            else
            {
                // list of complex
                List<levelgift> list = records;
                int num = list.Count;
                // The count is cast to 16 bits, so lists longer than 65,535 entries write a
                // wrapped count while every item is still written.
                OneBuf.ProtoWriter.WriteUInt16((ushort)num, writer);
                foreach (levelgift item in list)
                {
                    Writelevelgift(item, writer);
                }
            }
            // lgrecord1 uses the same encoding as lgrecord: a separate count and then its items. A
            // null list writes nothing for this field.
            List<levelgift> records1 = message.lgrecord1;
            if (records1 == null) { /* no more to do */ }
            else
            {
                // list of complex
                List<levelgift> list = records1;
                int num = list.Count;
                OneBuf.ProtoWriter.WriteUInt16((ushort)num, writer);
                foreach (levelgift item in list)
                {
                    Writelevelgift(item, writer);
                }
            }
        }
        /// <summary>
        /// Reads the layout written by WriteNGAckActLevelGiftRecord: one byte, four 32-bit values,
        /// and then two counted levelgift lists in the order lgrecord, lgrecord1.
        /// </summary>
        private static NGAckActLevelGiftRecord ReadNGAckActLevelGiftRecord(NGAckActLevelGiftRecord message, OneBuf.ProtoReader reader)
        {
            if ((object)message == null)
            {
                NGAckActLevelGiftRecord created = new NGAckActLevelGiftRecord();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((object)message == null)
            {
                NGAckActLevelGiftRecord created = new NGAckActLevelGiftRecord();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // type is read with ReadByte to match the WriteByte in WriteNGAckActLevelGiftRecord. A
            // wider read here would misalign endtoday and every field after it.
            byte byteValue = reader.ReadByte();
            message.type = byteValue;
            if ((object)message == null)
            {
                NGAckActLevelGiftRecord created = new NGAckActLevelGiftRecord();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uint uintValue = reader.ReadUInt32();
            message.endtoday = uintValue;
            if ((object)message == null)
            {
                NGAckActLevelGiftRecord created = new NGAckActLevelGiftRecord();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uintValue = reader.ReadUInt32();
            message.endtoday1 = uintValue;
            if ((object)message == null)
            {
                NGAckActLevelGiftRecord created = new NGAckActLevelGiftRecord();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uintValue = reader.ReadUInt32();
            message.nowday = uintValue;
            if ((object)message == null)
            {
                NGAckActLevelGiftRecord created = new NGAckActLevelGiftRecord();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uintValue = reader.ReadUInt32();
            message.paynum = uintValue;
            if ((object)message == null)
            {
                NGAckActLevelGiftRecord created = new NGAckActLevelGiftRecord();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // Records are appended to the lgrecord list already on the message, when there is one,
            // rather than replacing its contents.
            List<levelgift> records = message.lgrecord;
            if (records == null) { records = new List<levelgift>(); }
            // This first count belongs to lgrecord only. Its loop must read exactly that many
            // records before the second count is read.
            ushort num = reader.ReadUInt16();
            while (true)
            {
                if (num == (ushort)0) { break; }
                records.Add(Readlevelgift(null, reader));
                num -= (ushort)1;
            }
            // list of complex
            if ((object)message == null)
            {
                NGAckActLevelGiftRecord created = new NGAckActLevelGiftRecord();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            List<levelgift> records1 = message.lgrecord1;
            if (records1 == null) { records1 = new List<levelgift>(); }
            // num is reused for lgrecord1's count. The first loop has already brought it down to
            // 0, so this assignment starts a fresh countdown.
            num = reader.ReadUInt16();
            while (true)
            {
                if (num == (ushort)0) { break; }
                records1.Add(Readlevelgift(null, reader));
                num -= (ushort)1;
            }
            // list of complex
            if ((object)message == null)
            {
                NGAckActLevelGiftRecord created = new NGAckActLevelGiftRecord();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        //
        // Serializer: NGAckApplyList
        //
        private static void WriteNGAckApplyList(NGAckApplyList message, OneBuf.ProtoWriter writer)
        {
            // Only the exact type NGAckApplyList passes this check. A derived instance is handed
            // to ThrowUnexpectedSubtype.
            if (((object)message).GetType() != typeof(NGAckApplyList)) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckApplyList), ((object)message).GetType()); }
            // applyList holds plain 32-bit values, so each item goes straight to WriteUInt32
            // instead of through a nested Write method.
            List<uint> applyList = message.applyList;
            if (applyList == null) { /* no more to do */ }
            else
            {
                // list of simple
                List<uint> list = applyList;
                int num = list.Count;
                // A list of 4 ids writes a count of 4 followed by four 32-bit values. Counts above
                // 65,535 keep only their low 16 bits after the cast.
                OneBuf.ProtoWriter.WriteUInt16((ushort)num, writer);
                foreach (uint item in list)
                {
                    OneBuf.ProtoWriter.WriteUInt32(item, writer);
                }
            }
        }
        /// <summary>
        /// Reads a single counted list of 32-bit values, matching WriteNGAckApplyList.
        /// </summary>
        private static NGAckApplyList ReadNGAckApplyList(NGAckApplyList message, OneBuf.ProtoReader reader)
        {
            if ((object)message == null)
            {
                NGAckApplyList created = new NGAckApplyList();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((object)message == null)
            {
                NGAckApplyList created = new NGAckApplyList();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // When the message already has an applyList, the values read here are appended after
            // its existing entries.
            List<uint> applyList = message.applyList;
            if (applyList == null) { applyList = new List<uint>(); }
            ushort num = reader.ReadUInt16();
            while (true)
            {
                if (num == (ushort)0) { break; }
                // Each entry takes one ReadUInt32. With a count of 2, the loop reads two values
                // and leaves the reader just past the second.
                applyList.Add(reader.ReadUInt32());
                num -= (ushort)1;
            }
            // list of simple
            if ((object)message == null)
            {
                NGAckApplyList created = new NGAckApplyList();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        //
        // Serializer: NGAckArenaBattle
        //
        private static void WriteNGAckArenaBattle(NGAckArenaBattle message, OneBuf.ProtoWriter writer)
        {
            // The exact-type check comes before both fields, so a subtype never writes a partial
            // result.
            if (((object)message).GetType() != typeof(NGAckArenaBattle)) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckArenaBattle), ((object)message).GetType()); }
            // result is a nested record written by WriteNGTArenaResult. When it is null nothing is
            // written for it, and report follows directly.
            NGTArenaResult result = message.result;
            if (result == null) { /* no more to do */ }
            else { WriteNGTArenaResult(result, writer); }
            // report goes to WriteBytes as a whole array. A null array writes nothing for this
            // field.
            byte[] report = message.report;
            if (report == null) { /* no more to do */ }
            else { OneBuf.ProtoWriter.WriteBytes(report, writer); }
        }
        /// <summary>
        /// Reads the nested result and then the report bytes, in the order WriteNGAckArenaBattle
        /// writes them.
        /// </summary>
        private static NGAckArenaBattle ReadNGAckArenaBattle(NGAckArenaBattle message, OneBuf.ProtoReader reader)
        {
            if ((object)message == null)
            {
                NGAckArenaBattle created = new NGAckArenaBattle();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((object)message == null)
            {
                NGAckArenaBattle created = new NGAckArenaBattle();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // The current result, which may be null, is passed to ReadNGTArenaResult. The field
            // changes only when that call returns a non-null record; otherwise the earlier value
            // stays.
            NGTArenaResult result = ReadNGTArenaResult(message.result, reader);
            if ((object)result != null) { message.result = result; }
            if ((object)message == null)
            {
                NGAckArenaBattle created = new NGAckArenaBattle();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // The current report array is handed to AppendBytes. The field keeps its previous
            // array whenever the call returns null.
            byte[] array = OneBuf.ProtoReader.AppendBytes(message.report, reader);
            if (array != null) { message.report = array; }
            if ((object)message == null)
            {
                NGAckArenaBattle created = new NGAckArenaBattle();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        //
        // Serializer: NGAckArenaResult
        //
        private static void WriteNGAckArenaResult(NGAckArenaResult message, OneBuf.ProtoWriter writer)
        {
            // Rejects any type other than NGAckArenaResult itself, before version is written.
            if (((object)message).GetType() != typeof(NGAckArenaResult)) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckArenaResult), ((object)message).GetType()); }
            // version is a 32-bit value that comes ahead of the count, and ReadNGAckArenaResult
            // reads it in that same position.
            OneBuf.ProtoWriter.WriteUInt32(message.version, writer);
            List<NGTArenaResult> results = message.arenaResults;
            if (results == null) { /* no more to do */ }
            else
            {
                // list of complex
                List<NGTArenaResult> list = results;
                // The number of results is cast to a 16-bit count. A list of 10 results writes 10
                // and then ten NGTArenaResult records.
                int num = list.Count;
                OneBuf.ProtoWriter.WriteUInt16((ushort)num, writer);
                foreach (NGTArenaResult instance in list)
                {
                    WriteNGTArenaResult(instance, writer);
                }
            }
        }
        /// <summary>
        /// Reads version and then a counted list of NGTArenaResult records, mirroring
        /// WriteNGAckArenaResult.
        /// </summary>
        private static NGAckArenaResult ReadNGAckArenaResult(NGAckArenaResult message, OneBuf.ProtoReader reader)
        {
            if ((object)message == null)
            {
                NGAckArenaResult created = new NGAckArenaResult();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((object)message == null)
            {
                NGAckArenaResult created = new NGAckArenaResult();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uint uintValue = reader.ReadUInt32();
            message.version = uintValue;
            if ((object)message == null)
            {
                NGAckArenaResult created = new NGAckArenaResult();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // When the message already holds arenaResults, the records read here are added after
            // the existing ones.
            List<NGTArenaResult> results = message.arenaResults;
            if (results == null) { results = new List<NGTArenaResult>(); }
            ushort num = reader.ReadUInt16();
            while (true)
            {
                if (num == (ushort)0) { break; }
                // Each result is read into a separate record, because null is passed rather than
                // an existing instance.
                results.Add(ReadNGTArenaResult(null, reader));
                num -= (ushort)1;
            }
            // list of complex
            if ((object)message == null)
            {
                NGAckArenaResult created = new NGAckArenaResult();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        //
        // Serializer: NGAckBackGift
        //
        private static void WriteNGAckBackGift(NGAckBackGift message, OneBuf.ProtoWriter writer)
        {
            // The type check runs first. A null message fails at GetType, and a derived one is
            // handed to ThrowUnexpectedSubtype.
            if (((object)message).GetType() != typeof(NGAckBackGift)) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckBackGift), ((object)message).GetType()); }
            // Three 32-bit values come first: actlevel, totalcharge and endingtime. Three
            // TBackGift lists follow, each with its own count, in the order bglistlogin,
            // bglistgift, bglistchrge. ReadNGAckBackGift reads them in the same order.
            OneBuf.ProtoWriter.WriteUInt32(message.actlevel, writer);
            OneBuf.ProtoWriter.WriteUInt32(message.totalcharge, writer);
            OneBuf.ProtoWriter.WriteUInt32(message.endingtime, writer);
            List<TBackGift> loginGifts = message.bglistlogin;
            if (loginGifts == null) { /* no more to do */ }
            else
            {
                // list of complex
                List<TBackGift> list = loginGifts;
                // Each of the three lists writes its own 16-bit count just before its items, so
                // the reader can tell where one list ends and the next begins.
                int num = list.Count;
                OneBuf.ProtoWriter.WriteUInt16((ushort)num, writer);
                foreach (TBackGift instance in list)
                {
                    WriteTBackGift(instance, writer);
                }
            }
            List<TBackGift> gifts = message.bglistgift;
            if (gifts == null) { /* no more to do */ }
            else
            {
                // list of complex
                List<TBackGift> list = gifts;
                // bglistgift follows the same rule as bglistlogin: a null list writes nothing, and
                // an empty list writes only a count of 0.
                int num = list.Count;
                OneBuf.ProtoWriter.WriteUInt16((ushort)num, writer);
                foreach (TBackGift instance in list)
                {
                    WriteTBackGift(instance, writer);
                }
            }
            List<TBackGift> chargeGifts = message.bglistchrge;
            if (chargeGifts == null) { /* no more to do */ }
            else
            {
                // list of complex
                List<TBackGift> list = chargeGifts;
                // bglistchrge comes last in the message, so its items are the final bytes this
                // method writes.
                int num = list.Count;
                OneBuf.ProtoWriter.WriteUInt16((ushort)num, writer);
                foreach (TBackGift instance in list)
                {
                    WriteTBackGift(instance, writer);
                }
            }
        }
        /// <summary>
        /// Reads the three 32-bit values and then the three counted TBackGift lists, in the order
        /// that WriteNGAckBackGift uses.
        /// </summary>
        private static NGAckBackGift ReadNGAckBackGift(NGAckBackGift message, OneBuf.ProtoReader reader)
        {
            if ((object)message == null)
            {
                NGAckBackGift created = new NGAckBackGift();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((object)message == null)
            {
                NGAckBackGift created = new NGAckBackGift();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uint uintValue = reader.ReadUInt32();
            message.actlevel = uintValue;
            if ((object)message == null)
            {
                NGAckBackGift created = new NGAckBackGift();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uintValue = reader.ReadUInt32();
            message.totalcharge = uintValue;
            if ((object)message == null)
            {
                NGAckBackGift created = new NGAckBackGift();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uintValue = reader.ReadUInt32();
            message.endingtime = uintValue;
            if ((object)message == null)
            {
                NGAckBackGift created = new NGAckBackGift();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // One local, gifts, serves all three lists. It is pointed at the next field before
            // that list's count is read, so each loop adds to its own list.
            List<TBackGift> gifts = message.bglistlogin;
            if (gifts == null) { gifts = new List<TBackGift>(); }
            // For the login list, a count of 2 reads two TBackGift records. The next 16 bits are
            // then the count for bglistgift.
            ushort num = reader.ReadUInt16();
            while (true)
            {
                if (num == (ushort)0) { break; }
                gifts.Add(ReadTBackGift(null, reader));
                num -= (ushort)1;
            }
            // list of complex
            if ((object)message == null)
            {
                NGAckBackGift created = new NGAckBackGift();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // gifts now points at bglistgift, and num gets a fresh count after the previous loop
            // ended at 0.
            gifts = message.bglistgift;
            if (gifts == null) { gifts = new List<TBackGift>(); }
            num = reader.ReadUInt16();
            while (true)
            {
                if (num == (ushort)0) { break; }
                gifts.Add(ReadTBackGift(null, reader));
                num -= (ushort)1;
            }
            // list of complex
            if ((object)message == null)
            {
                NGAckBackGift created = new NGAckBackGift();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // The last of the three lists is read the same way, using the count that directly
            // follows the bglistgift records.
            gifts = message.bglistchrge;
            if (gifts == null) { gifts = new List<TBackGift>(); }
            num = reader.ReadUInt16();
            while (true)
            {
                if (num == (ushort)0) { break; }
                gifts.Add(ReadTBackGift(null, reader));
                num -= (ushort)1;
            }
            // list of complex
            if ((object)message == null)
            {
                NGAckBackGift created = new NGAckBackGift();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        //
        // Serializer: NGAckBagList
        //
        private static void WriteNGAckBagList(NGAckBagList message, OneBuf.ProtoWriter writer)
        {
            // Only NGAckBagList itself is accepted. A derived instance is handed to
            // ThrowUnexpectedSubtype before the item count is written.
            if (((object)message).GetType() != typeof(NGAckBagList)) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckBagList), ((object)message).GetType()); }
            List<TPackItem> items = message.items;
            if (items == null) { /* no more to do */ }
            else
            {
                // list of complex
                List<TPackItem> list = items;
                // With 5 items, the count 5 is written and then five TPackItem records. Counts
                // above 65,535 keep only their low 16 bits after the cast.
                int num = list.Count;
                OneBuf.ProtoWriter.WriteUInt16((ushort)num, writer);
                foreach (TPackItem instance in list)
                {
                    WriteTPackItem(instance, writer);
                }
            }
        }
        /// <summary>
        /// Reads the counted TPackItem list that WriteNGAckBagList writes, which is the message's
        /// only field.
        /// </summary>
        private static NGAckBagList ReadNGAckBagList(NGAckBagList message, OneBuf.ProtoReader reader)
        {
            if ((object)message == null)
            {
                NGAckBagList created = new NGAckBagList();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((object)message == null)
            {
                NGAckBagList created = new NGAckBagList();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // When the message already has an items list, the newly read items are appended after
            // its existing contents.
            List<TPackItem> items = message.items;
            if (items == null) { items = new List<TPackItem>(); }
            // A count of 0 skips the loop and reads nothing more for this message.
            ushort num = reader.ReadUInt16();
            while (true)
            {
                if (num == (ushort)0) { break; }
                items.Add(ReadTPackItem(null, reader));
                num -= (ushort)1;
            }
            // list of complex
            if ((object)message == null)
            {
                NGAckBagList created = new NGAckBagList();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        //
        // Serializer: NGAckBattleLeagueLobbyInfo
        //
        private static void WriteNGAckBattleLeagueLobbyInfo(NGAckBattleLeagueLobbyInfo message, OneBuf.ProtoWriter writer)
        {
            // The exact-type check guards the long fixed layout below. A subtype is handed to
            // ThrowUnexpectedSubtype before any field is written.
            if (((object)message).GetType() != typeof(NGAckBattleLeagueLobbyInfo)) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckBattleLeagueLobbyInfo), ((object)message).GetType()); }
            // Ten numeric fields come first. memberCount and maxCount are 16-bit and the other
            // eight are 32-bit, and ReadNGAckBattleLeagueLobbyInfo must use the same width at each
            // position.
            OneBuf.ProtoWriter.WriteUInt32(message.id, writer);
            OneBuf.ProtoWriter.WriteUInt32(message.rank, writer);
            OneBuf.ProtoWriter.WriteUInt32(message.level, writer);
            OneBuf.ProtoWriter.WriteUInt32(message.exp, writer);
            OneBuf.ProtoWriter.WriteUInt32(message.autoAgree, writer);
            OneBuf.ProtoWriter.WriteUInt16(message.memberCount, writer);
            OneBuf.ProtoWriter.WriteUInt16(message.maxCount, writer);
            OneBuf.ProtoWriter.WriteUInt32(message.money, writer);
            OneBuf.ProtoWriter.WriteUInt32(message.leaderID, writer);
            OneBuf.ProtoWriter.WriteUInt32(message.tleader_id, writer);
            // The four strings are written in the order leaderName, tleaderName, name, broad, with
            // numeric fields between the second and third. A null string writes nothing for its
            // field.
            string leaderName = message.leaderName;
            if (leaderName == null) { /* no more to do */ }
            else { OneBuf.ProtoWriter.WriteString(leaderName, writer); }
            string tleaderName = message.tleaderName;
            if (tleaderName == null) { /* no more to do */ }
            else { OneBuf.ProtoWriter.WriteString(tleaderName, writer); }
            OneBuf.ProtoWriter.WriteUInt32(message.ctime, writer);
            OneBuf.ProtoWriter.WriteUInt32(message.gongExp, writer);
            OneBuf.ProtoWriter.WriteUInt32(message.oposition, writer);
            string name = message.name;
            if (name == null) { /* no more to do */ }
            else { OneBuf.ProtoWriter.WriteString(name, writer); }
            string broad = message.broad;
            if (broad == null) { /* no more to do */ }
            else { OneBuf.ProtoWriter.WriteString(broad, writer); }
            // condition is written by WriteNGTCondition only when it is present. A null value
            // writes nothing for it.
            NGTCondition condition = message.condition;
            if (condition == null) { /* no more to do */ }
            else { WriteNGTCondition(condition, writer); }
            // Unlike condition, leagueFlag is never skipped. A null value is replaced by a new
            // default NGTLeagueFlagInfo, so a flag record is written for every message.
            WriteNGTLeagueFlagInfo(message.leagueFlag ?? new NGTLeagueFlagInfo(), writer);
        }
        /// <summary>
        /// Reads the same sequence that WriteNGAckBattleLeagueLobbyInfo writes: the ten numeric
        /// fields, two strings, three more numbers, two more strings, then the condition and flag
        /// records.
        /// </summary>
        private static NGAckBattleLeagueLobbyInfo ReadNGAckBattleLeagueLobbyInfo(NGAckBattleLeagueLobbyInfo message, OneBuf.ProtoReader reader)
        {
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // The numeric fields are assigned in write order: id, rank, level, exp and autoAgree,
            // and then the two 16-bit fields.
            uint uintValue = reader.ReadUInt32();
            message.id = uintValue;
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uintValue = reader.ReadUInt32();
            message.rank = uintValue;
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uintValue = reader.ReadUInt32();
            message.level = uintValue;
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uintValue = reader.ReadUInt32();
            message.exp = uintValue;
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uintValue = reader.ReadUInt32();
            message.autoAgree = uintValue;
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // memberCount and maxCount are 16-bit on the wire and read with ReadUInt16 to match
            // WriteUInt16. A 32-bit read here would take in part of the next field.
            ushort ushortValue = reader.ReadUInt16();
            message.memberCount = ushortValue;
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            ushortValue = reader.ReadUInt16();
            message.maxCount = ushortValue;
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // After the two 16-bit fields, the reads return to 32 bits for money, leaderID and
            // tleader_id.
            uintValue = reader.ReadUInt32();
            message.money = uintValue;
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uintValue = reader.ReadUInt32();
            message.leaderID = uintValue;
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uintValue = reader.ReadUInt32();
            message.tleader_id = uintValue;
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // When ReadString returns null, leaderName keeps its previous value. Any non-null
            // result replaces it.
            string str = reader.ReadString();
            if (str != null) { message.leaderName = str; }
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            str = reader.ReadString();
            if (str != null) { message.tleaderName = str; }
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // ctime, gongExp and oposition sit between the two pairs of strings, so they must be
            // read after tleaderName and before name.
            uintValue = reader.ReadUInt32();
            message.ctime = uintValue;
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uintValue = reader.ReadUInt32();
            message.gongExp = uintValue;
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uintValue = reader.ReadUInt32();
            message.oposition = uintValue;
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // name and broad follow the same rule as the earlier strings: a null result from
            // ReadString leaves the field as it was.
            str = reader.ReadString();
            if (str != null) { message.name = str; }
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            str = reader.ReadString();
            if (str != null) { message.broad = str; }
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // The existing condition is passed to ReadNGTCondition. The field is replaced only
            // when the call returns a non-null record.
            NGTCondition condition = ReadNGTCondition(message.condition, reader);
            if ((object)condition != null) { message.condition = condition; }
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // leagueFlag is read last, matching the record that the writer always emits. A null
            // return keeps whatever flag the message already had.
            NGTLeagueFlagInfo leagueFlag = ReadNGTLeagueFlagInfo(message.leagueFlag, reader);
            if ((object)leagueFlag != null) { message.leagueFlag = leagueFlag; }
            if ((object)message == null)
            {
                NGAckBattleLeagueLobbyInfo created = new NGAckBattleLeagueLobbyInfo();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        //
        // Serializer: NGAckBattlePVE
        //
        private static void WriteNGAckBattlePVE(NGAckBattlePVE message, OneBuf.ProtoWriter writer)
        {
            // Only NGAckBattlePVE itself passes this check. A derived instance is handed to
            // ThrowUnexpectedSubtype before type is written.
            if (((object)message).GetType() != typeof(NGAckBattlePVE)) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckBattlePVE), ((object)message).GetType()); }
            // Three 32-bit values, type, userID and chapterID, come before the report bytes.
            // ReadNGAckBattlePVE reads them back in this order.
            OneBuf.ProtoWriter.WriteUInt32(message.type, writer);
            OneBuf.ProtoWriter.WriteUInt32(message.userID, writer);
            OneBuf.ProtoWriter.WriteUInt32(message.chapterID, writer);
            // reportBuff is the last field. A null array writes nothing, so the message then ends
            // after chapterID.
            byte[] reportBuff = message.reportBuff;
            if (reportBuff == null) { /* no more to do */ }
            else { OneBuf.ProtoWriter.WriteBytes(reportBuff, writer); }
        }
        /// <summary>
        /// Reads type, userID and chapterID as 32-bit values and then the report bytes, matching
        /// WriteNGAckBattlePVE.
        /// </summary>
        private static NGAckBattlePVE ReadNGAckBattlePVE(NGAckBattlePVE message, OneBuf.ProtoReader reader)
        {
            if ((object)message == null)
            {
                NGAckBattlePVE created = new NGAckBattlePVE();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            if ((object)message == null)
            {
                NGAckBattlePVE created = new NGAckBattlePVE();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uint uintValue = reader.ReadUInt32();
            message.type = uintValue;
            if ((object)message == null)
            {
                NGAckBattlePVE created = new NGAckBattlePVE();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uintValue = reader.ReadUInt32();
            message.userID = uintValue;
            if ((object)message == null)
            {
                NGAckBattlePVE created = new NGAckBattlePVE();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            uintValue = reader.ReadUInt32();
            message.chapterID = uintValue;
            if ((object)message == null)
            {
                NGAckBattlePVE created = new NGAckBattlePVE();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // The message's current reportBuff is handed to AppendBytes. The field keeps its
            // earlier array when the call returns null.
            byte[] array = OneBuf.ProtoReader.AppendBytes(message.reportBuff, reader);
            if (array != null) { message.reportBuff = array; }
            if ((object)message == null)
            {
                NGAckBattlePVE created = new NGAckBattlePVE();
                OneBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        //
        // Serializer: NGAckBattleText
        //
        private static void WriteNGAckBattleText(NGAckBattleText message, OneBuf.ProtoWriter writer)
        {
            // Only NGAckBattleText itself is accepted. A derived instance is handed to
            // ThrowUnexpectedSubtype and a null message fails at GetType.
            if (((object)message).GetType() != typeof(NGAckBattleText)) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckBattleText), ((object)message).GetType()); }
            // reportBuff is the message's only field. When it is null, nothing at all follows the
            // type check.
            byte[] reportBuff = message.reportBuff;
            if (reportBuff == null) { /* no more to do */ }
            else { OneBuf.ProtoWriter.WriteBytes(reportBuff, writer); }
        }
    }
}
