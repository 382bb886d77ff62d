/*
 * Converts a run of acknowledgement messages, from NGAckHeroStarUp through NGAckLeagueInfo, to and
 * from fixed-order binary records that carry no field tags. Each Write method first rejects any
 * object whose runtime type is not exactly the message type. It then emits scalar fields in a set
 * order, and writes each list as a UInt16 count followed by every element through that element
 * type's own Write method. Each Read method creates and notes a new instance when handed null,
 * then reads the same fields in the same order and at the same widths, so a writer and its reader
 * must always be changed together. Nested records and list elements are read through their own
 * Read methods.
 */
using System;
using System.Collections.Generic;

using OneBuf.Meta;
using OneBuf;

using SanGuo.Protocol;


namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer :  TypeModel
    {

        /// <summary>
        /// Writes uid as a 64-bit value and then star as a 32-bit value with nothing between them,
        /// and ReadNGAckHeroStarUp consumes exactly these two in this order.
        /// </summary>
        private static void WriteNGAckHeroStarUp (NGAckHeroStarUp obj, ProtoWriter writer)
        {
            // Only the exact type passes, and any subclass instance is handed to
            // ThrowUnexpectedSubtype. A null obj fails at the GetType call itself, so callers must
            // pass a real instance.
            if (obj.GetType() != typeof (NGAckHeroStarUp))
                TypeModel.ThrowUnexpectedSubtype(typeof (NGAckHeroStarUp), obj.GetType());
            ProtoWriter.WriteUInt64 (obj.uid, writer);
            ProtoWriter.WriteUInt32 (obj.star, writer);
        }
        /// <summary>
        /// Fills the passed instance in place, or a new one when obj is null, and returns it.
        /// Callers must use the returned object, because a null argument is replaced by the created
        /// instance.
        /// </summary>
        private static NGAckHeroStarUp ReadNGAckHeroStarUp (NGAckHeroStarUp obj, ProtoReader reader)
        {
            // The new instance is given to NoteObject before any field is read, so the reader
            // already holds it while its fields are still at their defaults.
            if (obj == null) { NGAckHeroStarUp created = new NGAckHeroStarUp(); ProtoReader.NoteObject(created, reader); obj = created; }
            if (obj == null) { NGAckHeroStarUp created = new NGAckHeroStarUp(); ProtoReader.NoteObject(created, reader); obj = created; }
            // Read widths must match the writer: reading uid as 32 bits, for instance, would leave
            // four of its bytes to be taken as star.
            UInt64 longValue = reader.ReadUInt64 ();
            obj.uid = longValue;
            if (obj == null) { NGAckHeroStarUp created = new NGAckHeroStarUp(); ProtoReader.NoteObject(created, reader); obj = created; }
            UInt32 intValue = reader.ReadUInt32 ();
            obj.star = intValue;
            if (obj == null) { NGAckHeroStarUp created = new NGAckHeroStarUp(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        /// <summary>
        /// Writes three single-byte fields, six 32-bit values and then two counted lists, in
        /// exactly the order ReadNGAckInnerCityInfo reads them back.
        /// </summary>
        private static void WriteNGAckInnerCityInfo (NGAckInnerCityInfo obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof (NGAckInnerCityInfo))
                TypeModel.ThrowUnexpectedSubtype(typeof (NGAckInnerCityInfo), obj.GetType());
            // Each of these three fields occupies one byte in the stream, so it can hold only 0 to
            // 255.
            ProtoWriter.WriteByte (obj.byCityId, writer);
            ProtoWriter.WriteByte (obj.bySelfState, writer);
            ProtoWriter.WriteByte (obj.byCityStep, writer);
            ProtoWriter.WriteUInt32 (obj.dwLeagueRank, writer);
            ProtoWriter.WriteUInt32 (obj.dwUserRank, writer);
            ProtoWriter.WriteUInt32 (obj.dwCountDown, writer);
            ProtoWriter.WriteUInt32 (obj.dwInnerStartCountDown, writer);
            ProtoWriter.WriteUInt32 (obj.dwCurrentHp, writer);
            ProtoWriter.WriteUInt32 (obj.dwHpMax, writer);
            // A list is written only when it is set. Each list is a UInt16 count followed by that
            // many element records.
            if (obj.wRank != null)
            {
            List<STLeagueRank> ranks = obj.wRank;
            int count = ranks.Count;
            // The int count is cast to UInt16, so the prefix holds 0 to 65535. With 3 ranks, the
            // stream gets the count 3 followed by three STLeagueRank records.
            ProtoWriter.WriteUInt16 ((UInt16) count, writer);
            foreach (var item in ranks)
                WriteSTLeagueRank(item, writer);
            }
            // The strong-point list comes after the whole rank list, and the reader expects them
            // in this order.
            if (obj.wStrongPoint != null)
            {
            List<STStrongPointInfo> strongPoints = obj.wStrongPoint;
            int count = strongPoints.Count;
            ProtoWriter.WriteUInt16 ((UInt16) count, writer);
            foreach (var item in strongPoints)
                WriteSTStrongPointInfo(item, writer);
            }
        }
        /// <summary>
        /// Reads the nine scalar fields first, then the rank list, then the strong-point list, each
        /// list through its own count prefix.
        /// </summary>
        private static NGAckInnerCityInfo ReadNGAckInnerCityInfo (NGAckInnerCityInfo obj, ProtoReader reader)
        {
            if (obj == null) { NGAckInnerCityInfo created = new NGAckInnerCityInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
            if (obj == null) { NGAckInnerCityInfo created = new NGAckInnerCityInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
            // byteValue and intValue are reused for every field of their width. Each value is
            // stored right after its read, before the next read overwrites the variable.
            Byte byteValue = reader.ReadByte ();
            obj.byCityId = byteValue;
            if (obj == null) { NGAckInnerCityInfo created = new NGAckInnerCityInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
            byteValue = reader.ReadByte ();
            obj.bySelfState = byteValue;
            if (obj == null) { NGAckInnerCityInfo created = new NGAckInnerCityInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
            byteValue = reader.ReadByte ();
            obj.byCityStep = byteValue;
            if (obj == null) { NGAckInnerCityInfo created = new NGAckInnerCityInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
            UInt32 intValue = reader.ReadUInt32 ();
            obj.dwLeagueRank = intValue;
            if (obj == null) { NGAckInnerCityInfo created = new NGAckInnerCityInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
            intValue = reader.ReadUInt32 ();
            obj.dwUserRank = intValue;
            if (obj == null) { NGAckInnerCityInfo created = new NGAckInnerCityInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
            intValue = reader.ReadUInt32 ();
            obj.dwCountDown = intValue;
            if (obj == null) { NGAckInnerCityInfo created = new NGAckInnerCityInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
            intValue = reader.ReadUInt32 ();
            obj.dwInnerStartCountDown = intValue;
            if (obj == null) { NGAckInnerCityInfo created = new NGAckInnerCityInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
            intValue = reader.ReadUInt32 ();
            obj.dwCurrentHp = intValue;
            if (obj == null) { NGAckInnerCityInfo created = new NGAckInnerCityInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
            intValue = reader.ReadUInt32 ();
            obj.dwHpMax = intValue;
            if (obj == null) { NGAckInnerCityInfo created = new NGAckInnerCityInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
            // When obj already holds a rank list, the new entries are appended after its existing
            // ones rather than replacing them.
            List<STLeagueRank> ranks = obj.wRank ?? new List<STLeagueRank>();
            // The loop test uses the value before the decrement. With count 2 it sees 2, then 1,
            // then 0, so exactly two ranks are read; with 0, none are.
            ushort count = reader.ReadUInt16 ();
            while (count-- != 0)
                ranks.Add (ReadSTLeagueRank (null, reader));
            if (obj == null) { NGAckInnerCityInfo created = new NGAckInnerCityInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
            // Strong points are read only after every rank, because their count sits directly
            // behind the last rank record in the stream.
            List<STStrongPointInfo> strongPoints = obj.wStrongPoint ?? new List<STStrongPointInfo>();
            // count2 is a fresh counter. The first count ends at 65535, because its final
            // post-decrement wraps the ushort below zero.
            ushort count2 = reader.ReadUInt16 ();
            while (count2-- != 0)
                strongPoints.Add (ReadSTStrongPointInfo (null, reader));
            if (obj == null) { NGAckInnerCityInfo created = new NGAckInnerCityInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        /// <summary>
        /// userID, nowTime and nowToday, three unsigned 32-bit values, make up the whole record.
        /// </summary>
        private static void WriteNGAckKeepAlive (NGAckKeepAlive obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof (NGAckKeepAlive))
                TypeModel.ThrowUnexpectedSubtype(typeof (NGAckKeepAlive), obj.GetType());
            ProtoWriter.WriteUInt32 (obj.userID, writer);
            ProtoWriter.WriteUInt32 (obj.nowTime, writer);
            ProtoWriter.WriteUInt32 (obj.nowToday, writer);
        }
        /// <summary>
        /// intValue is reused for all three reads, and each value is stored on obj before the next
        /// read replaces it.
        /// </summary>
        private static NGAckKeepAlive ReadNGAckKeepAlive (NGAckKeepAlive obj, ProtoReader reader)
        {
            if (obj == null) { NGAckKeepAlive created = new NGAckKeepAlive(); ProtoReader.NoteObject(created, reader); obj = created; }
            if (obj == null) { NGAckKeepAlive created = new NGAckKeepAlive(); ProtoReader.NoteObject(created, reader); obj = created; }
            UInt32 intValue = reader.ReadUInt32 ();
            obj.userID = intValue;
            if (obj == null) { NGAckKeepAlive created = new NGAckKeepAlive(); ProtoReader.NoteObject(created, reader); obj = created; }
            intValue = reader.ReadUInt32 ();
            obj.nowTime = intValue;
            if (obj == null) { NGAckKeepAlive created = new NGAckKeepAlive(); ProtoReader.NoteObject(created, reader); obj = created; }
            intValue = reader.ReadUInt32 ();
            obj.nowToday = intValue;
            if (obj == null) { NGAckKeepAlive created = new NGAckKeepAlive(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        /// <summary>
        /// Writes the 32-bit key and then the byte buffer. When buff is null, nothing follows the
        /// key.
        /// </summary>
        private static void WriteNGAckKeyBuff (NGAckKeyBuff obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof (NGAckKeyBuff))
                TypeModel.ThrowUnexpectedSubtype(typeof (NGAckKeyBuff), obj.GetType());
            ProtoWriter.WriteUInt32 (obj.key, writer);
            if (obj.buff != null)
                ProtoWriter.WriteBytes (obj.buff, writer);
        }
        /// <summary>
        /// Reads the key first, then passes the instance's current buff to AppendBytes.
        /// </summary>
        private static NGAckKeyBuff ReadNGAckKeyBuff (NGAckKeyBuff obj, ProtoReader reader)
        {
            if (obj == null) { NGAckKeyBuff created = new NGAckKeyBuff(); ProtoReader.NoteObject(created, reader); obj = created; }
            if (obj == null) { NGAckKeyBuff created = new NGAckKeyBuff(); ProtoReader.NoteObject(created, reader); obj = created; }
            UInt32 intValue = reader.ReadUInt32 ();
            obj.key = intValue;
            if (obj == null) { NGAckKeyBuff created = new NGAckKeyBuff(); ProtoReader.NoteObject(created, reader); obj = created; }
            // obj.buff is replaced only when AppendBytes returns a non-null array. A null result
            // keeps whatever buffer obj already had.
            byte[] bytes = ProtoReader.AppendBytes (obj.buff, reader);
            if (bytes != null) obj.buff = bytes;
            if (obj == null) { NGAckKeyBuff created = new NGAckKeyBuff(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        /// <summary>
        /// The whole record is a single 32-bit taskID.
        /// </summary>
        private static void WriteNGAckLastIntroduce (NGAckLastIntroduce obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof (NGAckLastIntroduce))
                TypeModel.ThrowUnexpectedSubtype(typeof (NGAckLastIntroduce), obj.GetType());
            ProtoWriter.WriteUInt32 (obj.taskID, writer);
        }
        /// <summary>
        /// Returns the passed or newly created instance with taskID set from one 32-bit read.
        /// </summary>
        private static NGAckLastIntroduce ReadNGAckLastIntroduce (NGAckLastIntroduce obj, ProtoReader reader)
        {
            if (obj == null) { NGAckLastIntroduce created = new NGAckLastIntroduce(); ProtoReader.NoteObject(created, reader); obj = created; }
            if (obj == null) { NGAckLastIntroduce created = new NGAckLastIntroduce(); ProtoReader.NoteObject(created, reader); obj = created; }
            UInt32 intValue = reader.ReadUInt32 ();
            obj.taskID = intValue;
            if (obj == null) { NGAckLastIntroduce created = new NGAckLastIntroduce(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        /// <summary>
        /// The record is only the members list: a UInt16 count and one NGTApplySummary per entry
        /// when members is set, and no bytes at all when members is null.
        /// </summary>
        private static void WriteNGAckLeagueApplyList (NGAckLeagueApplyList obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof (NGAckLeagueApplyList))
                TypeModel.ThrowUnexpectedSubtype(typeof (NGAckLeagueApplyList), obj.GetType());
            if (obj.members != null)
            {
            List<NGTApplySummary> members = obj.members;
            int count = members.Count;
            ProtoWriter.WriteUInt16 ((UInt16) count, writer);
            foreach (var item in members)
                WriteNGTApplySummary(item, writer);
            }
        }
        /// <summary>
        /// Reads a count and then that many NGTApplySummary records. An existing members list on
        /// obj receives them after its current entries.
        /// </summary>
        private static NGAckLeagueApplyList ReadNGAckLeagueApplyList (NGAckLeagueApplyList obj, ProtoReader reader)
        {
            if (obj == null) { NGAckLeagueApplyList created = new NGAckLeagueApplyList(); ProtoReader.NoteObject(created, reader); obj = created; }
            if (obj == null) { NGAckLeagueApplyList created = new NGAckLeagueApplyList(); ProtoReader.NoteObject(created, reader); obj = created; }
            List<NGTApplySummary> members = obj.members ?? new List<NGTApplySummary>();
            ushort count = reader.ReadUInt16 ();
            // Each element is read with a null argument, so ReadNGTApplySummary builds a separate
            // instance for every entry.
            while (count-- != 0)
                members.Add (ReadNGTApplySummary (null, reader));
            if (obj == null) { NGAckLeagueApplyList created = new NGAckLeagueApplyList(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        /// <summary>
        /// Writes nState as one byte, then unRemainTimeSecond, nEnergy, ncurrHp and nTotalHp as
        /// 32-bit values.
        /// </summary>
        private static void WriteNGAckLeagueBossMonster (NGAckLeagueBossMonster obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof (NGAckLeagueBossMonster))
                TypeModel.ThrowUnexpectedSubtype(typeof (NGAckLeagueBossMonster), obj.GetType());
            ProtoWriter.WriteByte (obj.nState, writer);
            ProtoWriter.WriteUInt32 (obj.unRemainTimeSecond, writer);
            ProtoWriter.WriteUInt32 (obj.nEnergy, writer);
            ProtoWriter.WriteUInt32 (obj.ncurrHp, writer);
            ProtoWriter.WriteUInt32 (obj.nTotalHp, writer);
        }
        /// <summary>
        /// Each field is read at the width the writer used: one byte for nState, then 32 bits for
        /// each of the four values that follow.
        /// </summary>
        private static NGAckLeagueBossMonster ReadNGAckLeagueBossMonster (NGAckLeagueBossMonster obj, ProtoReader reader)
        {
            if (obj == null) { NGAckLeagueBossMonster created = new NGAckLeagueBossMonster(); ProtoReader.NoteObject(created, reader); obj = created; }
            if (obj == null) { NGAckLeagueBossMonster created = new NGAckLeagueBossMonster(); ProtoReader.NoteObject(created, reader); obj = created; }
            Byte byteValue = reader.ReadByte ();
            obj.nState = byteValue;
            if (obj == null) { NGAckLeagueBossMonster created = new NGAckLeagueBossMonster(); ProtoReader.NoteObject(created, reader); obj = created; }
            UInt32 intValue = reader.ReadUInt32 ();
            obj.unRemainTimeSecond = intValue;
            if (obj == null) { NGAckLeagueBossMonster created = new NGAckLeagueBossMonster(); ProtoReader.NoteObject(created, reader); obj = created; }
            intValue = reader.ReadUInt32 ();
            obj.nEnergy = intValue;
            if (obj == null) { NGAckLeagueBossMonster created = new NGAckLeagueBossMonster(); ProtoReader.NoteObject(created, reader); obj = created; }
            intValue = reader.ReadUInt32 ();
            obj.ncurrHp = intValue;
            if (obj == null) { NGAckLeagueBossMonster created = new NGAckLeagueBossMonster(); ProtoReader.NoteObject(created, reader); obj = created; }
            intValue = reader.ReadUInt32 ();
            obj.nTotalHp = intValue;
            if (obj == null) { NGAckLeagueBossMonster created = new NGAckLeagueBossMonster(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        /// <summary>
        /// nType goes first as one byte. It is followed by the feed-rank list and then the
        /// challenge-rank list, each written as a count and its records when set.
        /// </summary>
        private static void WriteNGAckLeagueBossMonsterRank (NGAckLeagueBossMonsterRank obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof (NGAckLeagueBossMonsterRank))
                TypeModel.ThrowUnexpectedSubtype(typeof (NGAckLeagueBossMonsterRank), obj.GetType());
            ProtoWriter.WriteByte (obj.nType, writer);
            if (obj.feedRank != null)
            {
            List<NGTFeedBossMonsterRank> feedRanks = obj.feedRank;
            int count = feedRanks.Count;
            // With 5 feed ranks, the count 5 precedes five NGTFeedBossMonsterRank records, and the
            // challenge-rank count starts right after the fifth one.
            ProtoWriter.WriteUInt16 ((UInt16) count, writer);
            foreach (var item in feedRanks)
                WriteNGTFeedBossMonsterRank(item, writer);
            }
            if (obj.challengeRank != null)
            {
            List<NGTChallengeBossMonsterRank> challengeRanks = obj.challengeRank;
            int count = challengeRanks.Count;
            ProtoWriter.WriteUInt16 ((UInt16) count, writer);
            foreach (var item in challengeRanks)
                WriteNGTChallengeBossMonsterRank(item, writer);
            }
        }
        /// <summary>
        /// Follows the writer's layout: the type byte, then the feed-rank count and records, then
        /// the challenge-rank count and records.
        /// </summary>
        private static NGAckLeagueBossMonsterRank ReadNGAckLeagueBossMonsterRank (NGAckLeagueBossMonsterRank obj, ProtoReader reader)
        {
            if (obj == null) { NGAckLeagueBossMonsterRank created = new NGAckLeagueBossMonsterRank(); ProtoReader.NoteObject(created, reader); obj = created; }
            if (obj == null) { NGAckLeagueBossMonsterRank created = new NGAckLeagueBossMonsterRank(); ProtoReader.NoteObject(created, reader); obj = created; }
            Byte byteValue = reader.ReadByte ();
            obj.nType = byteValue;
            if (obj == null) { NGAckLeagueBossMonsterRank created = new NGAckLeagueBossMonsterRank(); ProtoReader.NoteObject(created, reader); obj = created; }
            // An existing feedRank list is extended with the read entries, not cleared first.
            List<NGTFeedBossMonsterRank> feedRanks = obj.feedRank ?? new List<NGTFeedBossMonsterRank>();
            ushort count = reader.ReadUInt16 ();
            while (count-- != 0)
                feedRanks.Add (ReadNGTFeedBossMonsterRank (null, reader));
            if (obj == null) { NGAckLeagueBossMonsterRank created = new NGAckLeagueBossMonsterRank(); ProtoReader.NoteObject(created, reader); obj = created; }
            List<NGTChallengeBossMonsterRank> challengeRanks = obj.challengeRank ?? new List<NGTChallengeBossMonsterRank>();
            // count2 is read only after every feed rank has been consumed, because it sits behind
            // the last feed record in the stream.
            ushort count2 = reader.ReadUInt16 ();
            while (count2-- != 0)
                challengeRanks.Add (ReadNGTChallengeBossMonsterRank (null, reader));
            if (obj == null) { NGAckLeagueBossMonsterRank created = new NGAckLeagueBossMonsterRank(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        /// <summary>
        /// Writes the msg list as a UInt16 count and one TChatPrivateMsg record per entry, or
        /// nothing at all when msg is null.
        /// </summary>
        private static void WriteNGAckLeagueChatLog (NGAckLeagueChatLog obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof (NGAckLeagueChatLog))
                TypeModel.ThrowUnexpectedSubtype(typeof (NGAckLeagueChatLog), obj.GetType());
            if (obj.msg != null)
            {
            List<TChatPrivateMsg> messages = obj.msg;
            int count = messages.Count;
            ProtoWriter.WriteUInt16 ((UInt16) count, writer);
            foreach (var item in messages)
                WriteTChatPrivateMsg(item, writer);
            }
        }
        /// <summary>
        /// Reads a count and appends that many TChatPrivateMsg records, each built new from a null
        /// argument.
        /// </summary>
        private static NGAckLeagueChatLog ReadNGAckLeagueChatLog (NGAckLeagueChatLog obj, ProtoReader reader)
        {
            if (obj == null) { NGAckLeagueChatLog created = new NGAckLeagueChatLog(); ProtoReader.NoteObject(created, reader); obj = created; }
            if (obj == null) { NGAckLeagueChatLog created = new NGAckLeagueChatLog(); ProtoReader.NoteObject(created, reader); obj = created; }
            List<TChatPrivateMsg> messages = obj.msg ?? new List<TChatPrivateMsg>();
            ushort count = reader.ReadUInt16 ();
            while (count-- != 0)
                messages.Add (ReadTChatPrivateMsg (null, reader));
            if (obj == null) { NGAckLeagueChatLog created = new NGAckLeagueChatLog(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        /// <summary>
        /// Writes seven unsigned 32-bit values in a fixed order, from money through goldSum.
        /// </summary>
        private static void WriteNGAckLeagueDonate (NGAckLeagueDonate obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof (NGAckLeagueDonate))
                TypeModel.ThrowUnexpectedSubtype(typeof (NGAckLeagueDonate), obj.GetType());
            ProtoWriter.WriteUInt32 (obj.money, writer);
            ProtoWriter.WriteUInt32 (obj.exp, writer);
            ProtoWriter.WriteUInt32 (obj.gong_Exp, writer);
            ProtoWriter.WriteUInt32 (obj.level, writer);
            ProtoWriter.WriteUInt32 (obj.oposition, writer);
            ProtoWriter.WriteUInt32 (obj.coinSum, writer);
            ProtoWriter.WriteUInt32 (obj.goldSum, writer);
        }
        /// <summary>
        /// Reads the seven values in the writer's order. Because the stream carries no field tags,
        /// swapping two reads would silently exchange their values instead of failing.
        /// </summary>
        private static NGAckLeagueDonate ReadNGAckLeagueDonate (NGAckLeagueDonate obj, ProtoReader reader)
        {
            if (obj == null) { NGAckLeagueDonate created = new NGAckLeagueDonate(); ProtoReader.NoteObject(created, reader); obj = created; }
            if (obj == null) { NGAckLeagueDonate created = new NGAckLeagueDonate(); ProtoReader.NoteObject(created, reader); obj = created; }
            UInt32 intValue = reader.ReadUInt32 ();
            obj.money = intValue;
            if (obj == null) { NGAckLeagueDonate created = new NGAckLeagueDonate(); ProtoReader.NoteObject(created, reader); obj = created; }
            intValue = reader.ReadUInt32 ();
            obj.exp = intValue;
            if (obj == null) { NGAckLeagueDonate created = new NGAckLeagueDonate(); ProtoReader.NoteObject(created, reader); obj = created; }
            intValue = reader.ReadUInt32 ();
            obj.gong_Exp = intValue;
            if (obj == null) { NGAckLeagueDonate created = new NGAckLeagueDonate(); ProtoReader.NoteObject(created, reader); obj = created; }
            intValue = reader.ReadUInt32 ();
            obj.level = intValue;
            if (obj == null) { NGAckLeagueDonate created = new NGAckLeagueDonate(); ProtoReader.NoteObject(created, reader); obj = created; }
            intValue = reader.ReadUInt32 ();
            obj.oposition = intValue;
            if (obj == null) { NGAckLeagueDonate created = new NGAckLeagueDonate(); ProtoReader.NoteObject(created, reader); obj = created; }
            intValue = reader.ReadUInt32 ();
            obj.coinSum = intValue;
            if (obj == null) { NGAckLeagueDonate created = new NGAckLeagueDonate(); ProtoReader.NoteObject(created, reader); obj = created; }
            intValue = reader.ReadUInt32 ();
            obj.goldSum = intValue;
            if (obj == null) { NGAckLeagueDonate created = new NGAckLeagueDonate(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        /// <summary>
        /// Writes byType as one byte and dwPage and dwMaxPage as 32-bit values. When wRank is set,
        /// they are followed by its count and STLFRankInfo records.
        /// </summary>
        private static void WriteNGAckLeagueFightRank (NGAckLeagueFightRank obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof (NGAckLeagueFightRank))
                TypeModel.ThrowUnexpectedSubtype(typeof (NGAckLeagueFightRank), obj.GetType());
            ProtoWriter.WriteByte (obj.byType, writer);
            ProtoWriter.WriteUInt32 (obj.dwPage, writer);
            ProtoWriter.WriteUInt32 (obj.dwMaxPage, writer);
            if (obj.wRank != null)
            {
            List<STLFRankInfo> ranks = obj.wRank;
            int count = ranks.Count;
            ProtoWriter.WriteUInt16 ((UInt16) count, writer);
            foreach (var item in ranks)
                WriteSTLFRankInfo(item, writer);
            }
        }
        /// <summary>
        /// The type byte and the two page values are read before the rank count, matching where the
        /// writer placed them.
        /// </summary>
        private static NGAckLeagueFightRank ReadNGAckLeagueFightRank (NGAckLeagueFightRank obj, ProtoReader reader)
        {
            if (obj == null) { NGAckLeagueFightRank created = new NGAckLeagueFightRank(); ProtoReader.NoteObject(created, reader); obj = created; }
            if (obj == null) { NGAckLeagueFightRank created = new NGAckLeagueFightRank(); ProtoReader.NoteObject(created, reader); obj = created; }
            Byte byteValue = reader.ReadByte ();
            obj.byType = byteValue;
            if (obj == null) { NGAckLeagueFightRank created = new NGAckLeagueFightRank(); ProtoReader.NoteObject(created, reader); obj = created; }
            UInt32 intValue = reader.ReadUInt32 ();
            obj.dwPage = intValue;
            if (obj == null) { NGAckLeagueFightRank created = new NGAckLeagueFightRank(); ProtoReader.NoteObject(created, reader); obj = created; }
            intValue = reader.ReadUInt32 ();
            obj.dwMaxPage = intValue;
            if (obj == null) { NGAckLeagueFightRank created = new NGAckLeagueFightRank(); ProtoReader.NoteObject(created, reader); obj = created; }
            // As with the other lists, entries go onto any list obj already holds. A count of 3
            // means exactly three STLFRankInfo reads.
            List<STLFRankInfo> ranks = obj.wRank ?? new List<STLFRankInfo>();
            ushort count = reader.ReadUInt16 ();
            while (count-- != 0)
                ranks.Add (ReadSTLFRankInfo (null, reader));
            if (obj == null) { NGAckLeagueFightRank created = new NGAckLeagueFightRank(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        /// <summary>
        /// The record is made up solely of one nested NGTLeagueFlagInfo, written through its own
        /// method.
        /// </summary>
        private static void WriteNGAckLeagueFlagInfo (NGAckLeagueFlagInfo obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof (NGAckLeagueFlagInfo))
                TypeModel.ThrowUnexpectedSubtype(typeof (NGAckLeagueFlagInfo), obj.GetType());
            // A null flag is written as an empty one, as the reader always reads one.
            WriteNGTLeagueFlagInfo(obj.flag ?? new NGTLeagueFlagInfo(), writer);
        }
        /// <summary>
        /// Returns obj, or a new instance when obj is null, with its flag read through
        /// ReadNGTLeagueFlagInfo.
        /// </summary>
        private static NGAckLeagueFlagInfo ReadNGAckLeagueFlagInfo (NGAckLeagueFlagInfo obj, ProtoReader reader)
        {
            if (obj == null) { NGAckLeagueFlagInfo created = new NGAckLeagueFlagInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
            if (obj == null) { NGAckLeagueFlagInfo created = new NGAckLeagueFlagInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
            // The existing flag is passed in, so the nested reader can fill it in place.
            NGTLeagueFlagInfo flag = ReadNGTLeagueFlagInfo (obj.flag, reader);
            // A null result leaves obj.flag as it was, rather than clearing it.
            if (flag != null) obj.flag = flag;
            if (obj == null) { NGAckLeagueFlagInfo created = new NGAckLeagueFlagInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        /// <summary>
        /// Writes five unsigned 32-bit counters in a fixed order: bossCoinNum, bossGoldNum,
        /// bossFightNum, donateCoinNum and donateGoldNum, with no count or tags.
        /// </summary>
        private static void WriteNGAckLeagueInfo (NGAckLeagueInfo obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof (NGAckLeagueInfo))
                TypeModel.ThrowUnexpectedSubtype(typeof (NGAckLeagueInfo), obj.GetType());
            // The order of these five writes is the record's whole layout, so any reader of this
            // message must take the values in this same sequence.
            ProtoWriter.WriteUInt32 (obj.bossCoinNum, writer);
            ProtoWriter.WriteUInt32 (obj.bossGoldNum, writer);
            ProtoWriter.WriteUInt32 (obj.bossFightNum, writer);
            ProtoWriter.WriteUInt32 (obj.donateCoinNum, writer);
            ProtoWriter.WriteUInt32 (obj.donateGoldNum, writer);
        }

    }
}
