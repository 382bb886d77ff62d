/*
 * Converts several small game records to and from a stream through the OneBuf ProtoWriter and
 * ProtoReader, as private static members of the partial ProtocolSerializer model. Each Write
 * method first checks the object's exact runtime type and then writes its fields in one fixed
 * order. The matching Read method fills an existing instance, or a new one, by reading values in
 * that same order, and returns it. Chat messages nest a chat user: they call the chat-user writer
 * and reader inline at the user's position, so both sides must keep the same field sequence. There
 * are no tags in this code, so the call order alone decides which value lands in which field.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using OneBuf.Meta;
    using System.Collections.Generic;

    public sealed partial class ProtocolSerializer : TypeModel
    {
        /// <summary>
        /// Fills an STLFRankInfo from the reader and returns it. The fields are dwId, dwRank,
        /// dwScore and dwLeaugeId as four uint32 values, followed by the wName string. If a is
        /// non-null the same object is filled in place, so a caller can reuse one instance across
        /// reads.
        /// </summary>
        private static STLFRankInfo ReadSTLFRankInfo(STLFRankInfo a, ProtoReader b)
        {
            uint c;
            // When no target is given, a new instance is created and handed to
            // ProtoReader.NoteObject before any field is read into it. Only this first guard can
            // fire: a is non-null from here on.
            if (a == null)
            {
                STLFRankInfo info2;
                ProtoReader.NoteObject(info2 = new STLFRankInfo(), b);
                a = info2;
            }
            // This guard and the ones after each field only act while a is still null. Because the
            // guard above has already set a, they leave the instance unchanged.
            if (a == null)
            {
                STLFRankInfo info3;
                ProtoReader.NoteObject(info3 = new STLFRankInfo(), b);
                a = info3;
            }
            // Each ReadUInt32 consumes the next value from the stream. Swapping two of these reads
            // would shift every later value into the wrong field.
            c = b.ReadUInt32();
            a.dwId = c;
            if (a == null)
            {
                STLFRankInfo info4;
                ProtoReader.NoteObject(info4 = new STLFRankInfo(), b);
                a = info4;
            }
            c = b.ReadUInt32();
            a.dwRank = c;
            if (a == null)
            {
                STLFRankInfo info5;
                ProtoReader.NoteObject(info5 = new STLFRankInfo(), b);
                a = info5;
            }
            c = b.ReadUInt32();
            a.dwScore = c;
            if (a == null)
            {
                STLFRankInfo info6;
                ProtoReader.NoteObject(info6 = new STLFRankInfo(), b);
                a = info6;
            }
            c = b.ReadUInt32();
            a.dwLeaugeId = c;
            if (a == null)
            {
                STLFRankInfo info7;
                ProtoReader.NoteObject(info7 = new STLFRankInfo(), b);
                a = info7;
            }
            // A null result from ReadString leaves wName as it was, so a reused instance keeps its
            // earlier name in that case.
            string str = b.ReadString();
            if (str != null)
            {
                a.wName = str;
            }
            if (a == null)
            {
                STLFRankInfo info8;
                ProtoReader.NoteObject(info8 = new STLFRankInfo(), b);
                a = info8;
            }
            // The caller's own instance comes back when one was passed, otherwise the one created
            // above.
            return a;
        }

        /// <summary>
        /// Writes an STLFUserInfo as six uint32 values: dwUserId, dwCopyId, dwCurrentHp, dwMaxHp,
        /// dwPower and dwVoctoryNum. This is the exact order in which ReadSTLFUserInfo assigns
        /// them.
        /// </summary>
        private static void WriteSTLFUserInfo(STLFUserInfo a, ProtoWriter b)
        {
            // Only the exact type passes; a subclass instance is reported through
            // TypeModel.ThrowUnexpectedSubtype. A null a fails at GetType itself, so callers must
            // pass an instance.
            if (a.GetType() != typeof(STLFUserInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(STLFUserInfo), a.GetType());
            }
            // Any field added here needs a matching read at the same position in ReadSTLFUserInfo,
            // or every later field is misread.
            ProtoWriter.WriteUInt32(a.dwUserId, b);
            ProtoWriter.WriteUInt32(a.dwCopyId, b);
            ProtoWriter.WriteUInt32(a.dwCurrentHp, b);
            ProtoWriter.WriteUInt32(a.dwMaxHp, b);
            ProtoWriter.WriteUInt32(a.dwPower, b);
            ProtoWriter.WriteUInt32(a.dwVoctoryNum, b);
        }

        /// <summary>
        /// Reads the six uint32 values of an STLFUserInfo in the order WriteSTLFUserInfo emits
        /// them. It creates and registers a new instance only when a is null.
        /// </summary>
        private static STLFUserInfo ReadSTLFUserInfo(STLFUserInfo a, ProtoReader b)
        {
            uint c;
            if (a == null)
            {
                STLFUserInfo info2;
                ProtoReader.NoteObject(info2 = new STLFUserInfo(), b);
                a = info2;
            }
            if (a == null)
            {
                STLFUserInfo info3;
                ProtoReader.NoteObject(info3 = new STLFUserInfo(), b);
                a = info3;
            }
            // The first value read is dwUserId; a stream of six values 5, 2, 80, 100, 40, 3 yields
            // dwUserId 5 through dwVoctoryNum 3.
            c = b.ReadUInt32();
            a.dwUserId = c;
            if (a == null)
            {
                STLFUserInfo info4;
                ProtoReader.NoteObject(info4 = new STLFUserInfo(), b);
                a = info4;
            }
            c = b.ReadUInt32();
            a.dwCopyId = c;
            if (a == null)
            {
                STLFUserInfo info5;
                ProtoReader.NoteObject(info5 = new STLFUserInfo(), b);
                a = info5;
            }
            c = b.ReadUInt32();
            a.dwCurrentHp = c;
            if (a == null)
            {
                STLFUserInfo info6;
                ProtoReader.NoteObject(info6 = new STLFUserInfo(), b);
                a = info6;
            }
            c = b.ReadUInt32();
            a.dwMaxHp = c;
            if (a == null)
            {
                STLFUserInfo info7;
                ProtoReader.NoteObject(info7 = new STLFUserInfo(), b);
                a = info7;
            }
            c = b.ReadUInt32();
            a.dwPower = c;
            if (a == null)
            {
                STLFUserInfo info8;
                ProtoReader.NoteObject(info8 = new STLFUserInfo(), b);
                a = info8;
            }
            c = b.ReadUInt32();
            a.dwVoctoryNum = c;
            if (a == null)
            {
                STLFUserInfo info9;
                ProtoReader.NoteObject(info9 = new STLFUserInfo(), b);
                a = info9;
            }
            // Returns the passed-in or newly noted instance with all six fields overwritten.
            return a;
        }

        /// <summary>
        /// Writes an STMineDetail as eleven uint32 values, from mid through be_rob_amount. It has
        /// no strings or lists, so the written layout does not depend on null checks.
        /// </summary>
        private static void WriteSTMineDetail(STMineDetail a, ProtoWriter b)
        {
            // The same exact-type rule as the other writers: a derived object is rejected before
            // any value is written.
            if (a.GetType() != typeof(STMineDetail))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(STMineDetail), a.GetType());
            }
            // The write order mid, id, uid, type, last_item_time, speed_end_time, defend_form_id,
            // defend_skill_id, last_reward_time, be_rob_count, be_rob_amount is the order
            // ReadSTMineDetail reads.
            ProtoWriter.WriteUInt32(a.mid, b);
            ProtoWriter.WriteUInt32(a.id, b);
            ProtoWriter.WriteUInt32(a.uid, b);
            ProtoWriter.WriteUInt32(a.type, b);
            ProtoWriter.WriteUInt32(a.last_item_time, b);
            ProtoWriter.WriteUInt32(a.speed_end_time, b);
            ProtoWriter.WriteUInt32(a.defend_form_id, b);
            ProtoWriter.WriteUInt32(a.defend_skill_id, b);
            ProtoWriter.WriteUInt32(a.last_reward_time, b);
            ProtoWriter.WriteUInt32(a.be_rob_count, b);
            ProtoWriter.WriteUInt32(a.be_rob_amount, b);
        }

        /// <summary>
        /// Reads the eleven uint32 fields of an STMineDetail in writer order into a, or into a new
        /// instance when a is null.
        /// </summary>
        private static STMineDetail ReadSTMineDetail(STMineDetail a, ProtoReader b)
        {
            uint c;
            if (a == null)
            {
                STMineDetail detail2;
                ProtoReader.NoteObject(detail2 = new STMineDetail(), b);
                a = detail2;
            }
            if (a == null)
            {
                STMineDetail detail3;
                ProtoReader.NoteObject(detail3 = new STMineDetail(), b);
                a = detail3;
            }
            // mid is the first value in the stream. Reading eleven values means the stream must
            // hold all of them, since nothing here checks for an early end.
            c = b.ReadUInt32();
            a.mid = c;
            if (a == null)
            {
                STMineDetail detail4;
                ProtoReader.NoteObject(detail4 = new STMineDetail(), b);
                a = detail4;
            }
            c = b.ReadUInt32();
            a.id = c;
            if (a == null)
            {
                STMineDetail detail5;
                ProtoReader.NoteObject(detail5 = new STMineDetail(), b);
                a = detail5;
            }
            c = b.ReadUInt32();
            a.uid = c;
            if (a == null)
            {
                STMineDetail detail6;
                ProtoReader.NoteObject(detail6 = new STMineDetail(), b);
                a = detail6;
            }
            c = b.ReadUInt32();
            a.type = c;
            if (a == null)
            {
                STMineDetail detail7;
                ProtoReader.NoteObject(detail7 = new STMineDetail(), b);
                a = detail7;
            }
            c = b.ReadUInt32();
            a.last_item_time = c;
            if (a == null)
            {
                STMineDetail detail8;
                ProtoReader.NoteObject(detail8 = new STMineDetail(), b);
                a = detail8;
            }
            c = b.ReadUInt32();
            a.speed_end_time = c;
            if (a == null)
            {
                STMineDetail detail9;
                ProtoReader.NoteObject(detail9 = new STMineDetail(), b);
                a = detail9;
            }
            c = b.ReadUInt32();
            a.defend_form_id = c;
            if (a == null)
            {
                STMineDetail detail10;
                ProtoReader.NoteObject(detail10 = new STMineDetail(), b);
                a = detail10;
            }
            c = b.ReadUInt32();
            a.defend_skill_id = c;
            if (a == null)
            {
                STMineDetail detail11;
                ProtoReader.NoteObject(detail11 = new STMineDetail(), b);
                a = detail11;
            }
            c = b.ReadUInt32();
            a.last_reward_time = c;
            if (a == null)
            {
                STMineDetail detail12;
                ProtoReader.NoteObject(detail12 = new STMineDetail(), b);
                a = detail12;
            }
            c = b.ReadUInt32();
            a.be_rob_count = c;
            if (a == null)
            {
                STMineDetail detail13;
                ProtoReader.NoteObject(detail13 = new STMineDetail(), b);
                a = detail13;
            }
            c = b.ReadUInt32();
            a.be_rob_amount = c;
            if (a == null)
            {
                STMineDetail detail14;
                ProtoReader.NoteObject(detail14 = new STMineDetail(), b);
                a = detail14;
            }
            // Returns the filled instance; when a was supplied it is that same object.
            return a;
        }

        /// <summary>
        /// Writes an STMsgNotice as dwTime (uint32), byChannel (byte), dwType (uint32) and then the
        /// name string.
        /// </summary>
        private static void WriteSTMsgNotice(STMsgNotice a, ProtoWriter b)
        {
            if (a.GetType() != typeof(STMsgNotice))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(STMsgNotice), a.GetType());
            }
            ProtoWriter.WriteUInt32(a.dwTime, b);
            // byChannel goes through WriteByte, so ReadSTMsgNotice must use ReadByte at this same
            // position rather than a 32-bit read.
            ProtoWriter.WriteByte(a.byChannel, b);
            ProtoWriter.WriteUInt32(a.dwType, b);
            string name = a.name;
            // A null name ends the method with nothing written for it. Because name is the last
            // field, the earlier values are unaffected.
            if (name == null)
            {
                return;
            }
            ProtoWriter.WriteString(name, b);
        }

        /// <summary>
        /// Reads an STMsgNotice in the writer's order: a uint32, one byte, another uint32, then a
        /// string.
        /// </summary>
        private static STMsgNotice ReadSTMsgNotice(STMsgNotice a, ProtoReader b)
        {
            uint num;
            byte num2;
            if (a == null)
            {
                STMsgNotice notice2;
                ProtoReader.NoteObject(notice2 = new STMsgNotice(), b);
                a = notice2;
            }
            if (a == null)
            {
                STMsgNotice notice3;
                ProtoReader.NoteObject(notice3 = new STMsgNotice(), b);
                a = notice3;
            }
            num = b.ReadUInt32();
            a.dwTime = num;
            if (a == null)
            {
                STMsgNotice notice4;
                ProtoReader.NoteObject(notice4 = new STMsgNotice(), b);
                a = notice4;
            }
            // The byte read here goes straight into byChannel. It is the second value in the
            // stream, between the two uint32 reads.
            num2 = b.ReadByte();
            a.byChannel = num2;
            if (a == null)
            {
                STMsgNotice notice5;
                ProtoReader.NoteObject(notice5 = new STMsgNotice(), b);
                a = notice5;
            }
            num = b.ReadUInt32();
            a.dwType = num;
            if (a == null)
            {
                STMsgNotice notice6;
                ProtoReader.NoteObject(notice6 = new STMsgNotice(), b);
                a = notice6;
            }
            // A null string leaves the existing name field untouched instead of clearing it.
            string str = b.ReadString();
            if (str != null)
            {
                a.name = str;
            }
            if (a == null)
            {
                STMsgNotice notice7;
                ProtoReader.NoteObject(notice7 = new STMsgNotice(), b);
                a = notice7;
            }
            return a;
        }

        /// <summary>
        /// Writes a StreakRecord as three uint32 values: type, count and reward.
        /// </summary>
        private static void WriteStreakRecord(StreakRecord a, ProtoWriter b)
        {
            if (a.GetType() != typeof(StreakRecord))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(StreakRecord), a.GetType());
            }
            ProtoWriter.WriteUInt32(a.type, b);
            ProtoWriter.WriteUInt32(a.count, b);
            ProtoWriter.WriteUInt32(a.reward, b);
        }

        /// <summary>
        /// Reads the three uint32 values of a StreakRecord back in write order: type, count,
        /// reward.
        /// </summary>
        private static StreakRecord ReadStreakRecord(StreakRecord a, ProtoReader b)
        {
            uint num;
            if (a == null)
            {
                StreakRecord record2;
                ProtoReader.NoteObject(record2 = new StreakRecord(), b);
                a = record2;
            }
            if (a == null)
            {
                StreakRecord record3;
                ProtoReader.NoteObject(record3 = new StreakRecord(), b);
                a = record3;
            }
            // type is read first; a stream of 2, 10, 50 gives type 2, count 10 and reward 50.
            num = b.ReadUInt32();
            a.type = num;
            if (a == null)
            {
                StreakRecord record4;
                ProtoReader.NoteObject(record4 = new StreakRecord(), b);
                a = record4;
            }
            num = b.ReadUInt32();
            a.count = num;
            if (a == null)
            {
                StreakRecord record5;
                ProtoReader.NoteObject(record5 = new StreakRecord(), b);
                a = record5;
            }
            num = b.ReadUInt32();
            a.reward = num;
            if (a == null)
            {
                StreakRecord record6;
                ProtoReader.NoteObject(record6 = new StreakRecord(), b);
                a = record6;
            }
            return a;
        }

        /// <summary>
        /// Writes an STStrongPointInfo: byPointID as a byte, dwDefendNum and dwDefendLegueId as
        /// uint32 values, then the wLeague string.
        /// </summary>
        private static void WriteSTStrongPointInfo(STStrongPointInfo a, ProtoWriter b)
        {
            if (a.GetType() != typeof(STStrongPointInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(STStrongPointInfo), a.GetType());
            }
            // The leading field is byte-sized, which the reader matches with ReadByte before its
            // first uint32 read.
            ProtoWriter.WriteByte(a.byPointID, b);
            ProtoWriter.WriteUInt32(a.dwDefendNum, b);
            ProtoWriter.WriteUInt32(a.dwDefendLegueId, b);
            // When wLeague is null the method returns without writing it. As the last field it
            // cannot displace the others.
            string wLeague = a.wLeague;
            if (wLeague == null)
            {
                return;
            }
            ProtoWriter.WriteString(wLeague, b);
        }

        /// <summary>
        /// Reads an STStrongPointInfo: a byte, two uint32 values, then a string that is assigned
        /// only when non-null.
        /// </summary>
        private static STStrongPointInfo ReadSTStrongPointInfo(STStrongPointInfo a, ProtoReader b)
        {
            uint num;
            if (a == null)
            {
                STStrongPointInfo info2;
                ProtoReader.NoteObject(info2 = new STStrongPointInfo(), b);
                a = info2;
            }
            if (a == null)
            {
                STStrongPointInfo info3;
                ProtoReader.NoteObject(info3 = new STStrongPointInfo(), b);
                a = info3;
            }
            // byPointID takes the first byte of the record, in step with WriteByte in the writer.
            byte num2 = b.ReadByte();
            a.byPointID = num2;
            if (a == null)
            {
                STStrongPointInfo info4;
                ProtoReader.NoteObject(info4 = new STStrongPointInfo(), b);
                a = info4;
            }
            num = b.ReadUInt32();
            a.dwDefendNum = num;
            if (a == null)
            {
                STStrongPointInfo info5;
                ProtoReader.NoteObject(info5 = new STStrongPointInfo(), b);
                a = info5;
            }
            num = b.ReadUInt32();
            a.dwDefendLegueId = num;
            if (a == null)
            {
                STStrongPointInfo info6;
                ProtoReader.NoteObject(info6 = new STStrongPointInfo(), b);
                a = info6;
            }
            // The string comes last; a null result keeps whatever wLeague the target already held.
            string str = b.ReadString();
            if (str != null)
            {
                a.wLeague = str;
            }
            if (a == null)
            {
                STStrongPointInfo info7;
                ProtoReader.NoteObject(info7 = new STStrongPointInfo(), b);
                a = info7;
            }
            return a;
        }

        /// <summary>
        /// Writes a tActivity as five uint32 values: unActID, unState, unTimeOutSec,
        /// unRemainFightNum and unWeedDay.
        /// </summary>
        private static void WritetActivity(tActivity a, ProtoWriter b)
        {
            if (a.GetType() != typeof(tActivity))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(tActivity), a.GetType());
            }
            ProtoWriter.WriteUInt32(a.unActID, b);
            ProtoWriter.WriteUInt32(a.unState, b);
            ProtoWriter.WriteUInt32(a.unTimeOutSec, b);
            ProtoWriter.WriteUInt32(a.unRemainFightNum, b);
            ProtoWriter.WriteUInt32(a.unWeedDay, b);
        }

        /// <summary>
        /// Reads the five uint32 fields of a tActivity in writer order into a, or into a new noted
        /// instance.
        /// </summary>
        private static tActivity ReadtActivity(tActivity a, ProtoReader b)
        {
            uint num;
            if (a == null)
            {
                tActivity activity2;
                ProtoReader.NoteObject(activity2 = new tActivity(), b);
                a = activity2;
            }
            if (a == null)
            {
                tActivity activity3;
                ProtoReader.NoteObject(activity3 = new tActivity(), b);
                a = activity3;
            }
            // unActID is consumed first, and each later read moves one value further along the
            // stream.
            num = b.ReadUInt32();
            a.unActID = num;
            if (a == null)
            {
                tActivity activity4;
                ProtoReader.NoteObject(activity4 = new tActivity(), b);
                a = activity4;
            }
            num = b.ReadUInt32();
            a.unState = num;
            if (a == null)
            {
                tActivity activity5;
                ProtoReader.NoteObject(activity5 = new tActivity(), b);
                a = activity5;
            }
            num = b.ReadUInt32();
            a.unTimeOutSec = num;
            if (a == null)
            {
                tActivity activity6;
                ProtoReader.NoteObject(activity6 = new tActivity(), b);
                a = activity6;
            }
            num = b.ReadUInt32();
            a.unRemainFightNum = num;
            if (a == null)
            {
                tActivity activity7;
                ProtoReader.NoteObject(activity7 = new tActivity(), b);
                a = activity7;
            }
            num = b.ReadUInt32();
            a.unWeedDay = num;
            if (a == null)
            {
                tActivity activity8;
                ProtoReader.NoteObject(activity8 = new tActivity(), b);
                a = activity8;
            }
            return a;
        }

        /// <summary>
        /// Writes a TBackGift as two uint32 values: ID followed by status.
        /// </summary>
        private static void WriteTBackGift(TBackGift a, ProtoWriter b)
        {
            if (a.GetType() != typeof(TBackGift))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(TBackGift), a.GetType());
            }
            ProtoWriter.WriteUInt32(a.ID, b);
            ProtoWriter.WriteUInt32(a.status, b);
        }

        /// <summary>
        /// Reads the two uint32 values of a TBackGift: the first becomes ID and the second status.
        /// </summary>
        private static TBackGift ReadTBackGift(TBackGift a, ProtoReader b)
        {
            uint num;
            if (a == null)
            {
                TBackGift gift2;
                ProtoReader.NoteObject(gift2 = new TBackGift(), b);
                a = gift2;
            }
            if (a == null)
            {
                TBackGift gift3;
                ProtoReader.NoteObject(gift3 = new TBackGift(), b);
                a = gift3;
            }
            num = b.ReadUInt32();
            a.ID = num;
            if (a == null)
            {
                TBackGift gift4;
                ProtoReader.NoteObject(gift4 = new TBackGift(), b);
                a = gift4;
            }
            num = b.ReadUInt32();
            a.status = num;
            if (a == null)
            {
                TBackGift gift5;
                ProtoReader.NoteObject(gift5 = new TBackGift(), b);
                a = gift5;
            }
            // Returns the filled object, the caller's own when one was passed in.
            return a;
        }

        /// <summary>
        /// Writes a TChargeStatus as three uint32 values: tid, status and left.
        /// </summary>
        private static void WriteTChargeStatus(TChargeStatus a, ProtoWriter b)
        {
            if (a.GetType() != typeof(TChargeStatus))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(TChargeStatus), a.GetType());
            }
            ProtoWriter.WriteUInt32(a.tid, b);
            ProtoWriter.WriteUInt32(a.status, b);
            ProtoWriter.WriteUInt32(a.left, b);
        }

        /// <summary>
        /// Reads tid, status and left as three consecutive uint32 values, matching
        /// WriteTChargeStatus.
        /// </summary>
        private static TChargeStatus ReadTChargeStatus(TChargeStatus a, ProtoReader b)
        {
            uint num;
            if (a == null)
            {
                TChargeStatus status2;
                ProtoReader.NoteObject(status2 = new TChargeStatus(), b);
                a = status2;
            }
            if (a == null)
            {
                TChargeStatus status3;
                ProtoReader.NoteObject(status3 = new TChargeStatus(), b);
                a = status3;
            }
            // tid is first; a stream of 7, 1, 3 yields tid 7, status 1 and left 3.
            num = b.ReadUInt32();
            a.tid = num;
            if (a == null)
            {
                TChargeStatus status4;
                ProtoReader.NoteObject(status4 = new TChargeStatus(), b);
                a = status4;
            }
            num = b.ReadUInt32();
            a.status = num;
            if (a == null)
            {
                TChargeStatus status5;
                ProtoReader.NoteObject(status5 = new TChargeStatus(), b);
                a = status5;
            }
            num = b.ReadUInt32();
            a.left = num;
            if (a == null)
            {
                TChargeStatus status6;
                ProtoReader.NoteObject(status6 = new TChargeStatus(), b);
                a = status6;
            }
            return a;
        }

        /// <summary>
        /// Writes a TChatMsg: the nested user through WriteTChatUser, then stime as a uint32, then
        /// the text string. The user's fields are written inline at the start, with no separate
        /// marker around them in this code.
        /// </summary>
        private static void WriteTChatMsg(TChatMsg a, ProtoWriter b)
        {
            if (a.GetType() != typeof(TChatMsg))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(TChatMsg), a.GetType());
            }
            // The user block is written only when a.user is set; with a null user, stime is the
            // first value emitted.
            TChatUser user = a.user;
            if (user != null)
            {
                // Delegates to WriteTChatUser, which applies its own exact-type check to the
                // nested object.
                WriteTChatUser(user, b);
            }

            // stime follows the user block directly, so its position depends on how much
            // WriteTChatUser wrote.
            ProtoWriter.WriteUInt32(a.stime, b);
            string text = a.text;
            if (text != null)
            {
                ProtoWriter.WriteString(text, b);
            }
        }

        /// <summary>
        /// Reads a TChatMsg: it reads a full TChatUser first, then stime, then the text.
        /// </summary>
        private static TChatMsg ReadTChatMsg(TChatMsg a, ProtoReader b)
        {
            uint num;
            if (a == null)
            {
                TChatMsg msg2;
                ProtoReader.NoteObject(msg2 = new TChatMsg(), b);
                a = msg2;
            }
            if (a == null)
            {
                TChatMsg msg3;
                ProtoReader.NoteObject(msg3 = new TChatMsg(), b);
                a = msg3;
            }
            // The current a.user is passed in, so an existing user object is filled in place. When
            // it is null, ReadTChatUser creates and returns a new one; as shown, it always returns
            // an instance, so a.user ends up set.
            TChatUser user = ReadTChatUser(a.user, b);
            if (user != null)
            {
                a.user = user;
            }
            if (a == null)
            {
                TChatMsg msg4;
                ProtoReader.NoteObject(msg4 = new TChatMsg(), b);
                a = msg4;
            }
            num = b.ReadUInt32();
            a.stime = num;
            if (a == null)
            {
                TChatMsg msg5;
                ProtoReader.NoteObject(msg5 = new TChatMsg(), b);
                a = msg5;
            }
            // text is assigned only when ReadString returns a non-null value.
            string str = b.ReadString();
            if (str != null)
            {
                a.text = str;
            }
            if (a == null)
            {
                TChatMsg msg6;
                ProtoReader.NoteObject(msg6 = new TChatMsg(), b);
                a = msg6;
            }
            return a;
        }

        /// <summary>
        /// Writes a TChatNotice: time (uint32), type (byte), an optional name, then the params list
        /// as a 16-bit count followed by each uint32.
        /// </summary>
        private static void WriteTChatNotice(TChatNotice a, ProtoWriter b)
        {
            if (a.GetType() != typeof(TChatNotice))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(TChatNotice), a.GetType());
            }
            ProtoWriter.WriteUInt32(a.time, b);
            ProtoWriter.WriteByte(a.type, b);
            string name = a.name;
            // A null name is skipped here, yet the params block is still written after it.
            if (name != null)
            {
                ProtoWriter.WriteString(name, b);
            }

            List<uint> @params = a.@params;
            // With no list at all, nothing is written for params, not even a zero count.
            if (@params == null)
            {
                return;
            }
            List<uint> uints = @params;
            int count = uints.Count;
            // The element count goes first so the reader knows how many values follow; the list
            // [7, 9] is written as count 2, then 7, then 9. The prefix is an unsigned 16-bit
            // value, ranging from 0 to 65535.
            ProtoWriter.WriteUInt16((ushort)count, b);
            foreach (uint num2 in uints)
            {
                ProtoWriter.WriteUInt32(num2, b);
            }
        }

        /// <summary>
        /// Reads a TChatNotice in writer order: time, the type byte, the name string, then a 16-bit
        /// count and that many uint32 values.
        /// </summary>
        private static TChatNotice ReadTChatNotice(TChatNotice a, ProtoReader b)
        {
            uint num;
            byte num2;
            if (a == null)
            {
                TChatNotice notice2;
                ProtoReader.NoteObject(notice2 = new TChatNotice(), b);
                a = notice2;
            }
            if (a == null)
            {
                TChatNotice notice3;
                ProtoReader.NoteObject(notice3 = new TChatNotice(), b);
                a = notice3;
            }
            num = b.ReadUInt32();
            a.time = num;
            if (a == null)
            {
                TChatNotice notice4;
                ProtoReader.NoteObject(notice4 = new TChatNotice(), b);
                a = notice4;
            }
            // type is a single byte, read between the uint32 time and the name string.
            num2 = b.ReadByte();
            a.type = num2;
            if (a == null)
            {
                TChatNotice notice5;
                ProtoReader.NoteObject(notice5 = new TChatNotice(), b);
                a = notice5;
            }
            string str = b.ReadString();
            if (str != null)
            {
                a.name = str;
            }
            if (a == null)
            {
                TChatNotice notice6;
                ProtoReader.NoteObject(notice6 = new TChatNotice(), b);
                a = notice6;
            }
            // When a.@params already holds a list, p refers to that same list, so the values read
            // below are appended to what it holds: an existing [1] with wire values 7 and 9
            // becomes [1, 7, 9].
            List<uint> p = a.@params;
            if (p == null)
            {
                p = new List<uint>();
            }
            // This 16-bit count decides how many uint32 values the loop reads. A count of 0 reads
            // none.
            ushort num3 = b.ReadUInt16();
            while (num3 != 0)
            {
                p.Add(b.ReadUInt32());
                // Adding 0xffff to a ushort wraps around and works as a decrement by one: 3 +
                // 65535 = 65538, which stored as a ushort is 2. The loop therefore runs exactly
                // count times and stops at 0.
                num3 += 0xffff;
            }
            if (a == null)
            {
                TChatNotice notice7;
                ProtoReader.NoteObject(notice7 = new TChatNotice(), b);
                a = notice7;
            }
            return a;
        }

        /// <summary>
        /// Writes a TChatPrivateMsg: the nested user via WriteTChatUser, then type as a byte, stime
        /// as a uint32, and the text string.
        /// </summary>
        private static void WriteTChatPrivateMsg(TChatPrivateMsg a, ProtoWriter b)
        {
            if (a.GetType() != typeof(TChatPrivateMsg))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(TChatPrivateMsg), a.GetType());
            }
            TChatUser user = a.user;
            if (user != null)
            {
                // The user's fields come first in the stream, so ReadTChatPrivateMsg reads the
                // user before the type byte.
                WriteTChatUser(user, b);
            }
            // type is byte-sized here, unlike stime; the reader uses ReadByte at this position.
            ProtoWriter.WriteByte(a.type, b);
            ProtoWriter.WriteUInt32(a.stime, b);
            string text = a.text;
            if (text != null)
            {
                ProtoWriter.WriteString(text, b);
            }
        }

        /// <summary>
        /// Reads a TChatPrivateMsg: a nested TChatUser, one byte for type, a uint32 for stime, then
        /// the text string.
        /// </summary>
        private static TChatPrivateMsg ReadTChatPrivateMsg(TChatPrivateMsg a, ProtoReader b)
        {
            uint num;
            byte num2;
            if (a == null)
            {
                TChatPrivateMsg msg2;
                ProtoReader.NoteObject(msg2 = new TChatPrivateMsg(), b);
                a = msg2;
            }
            if (a == null)
            {
                TChatPrivateMsg msg3;
                ProtoReader.NoteObject(msg3 = new TChatPrivateMsg(), b);
                a = msg3;
            }
            // As in ReadTChatMsg, the existing user object is reused when present. The returned
            // user is stored back on a.
            TChatUser user = ReadTChatUser(a.user, b);
            if (user != null)
            {
                a.user = user;
            }
            if (a == null)
            {
                TChatPrivateMsg msg4;
                ProtoReader.NoteObject(msg4 = new TChatPrivateMsg(), b);
                a = msg4;
            }
            // This byte read must follow the full user block; it would misalign if the user layout
            // changed on one side only.
            num2 = b.ReadByte();
            a.type = num2;
            if (a == null)
            {
                TChatPrivateMsg msg5;
                ProtoReader.NoteObject(msg5 = new TChatPrivateMsg(), b);
                a = msg5;
            }
            num = b.ReadUInt32();
            a.stime = num;
            if (a == null)
            {
                TChatPrivateMsg msg6;
                ProtoReader.NoteObject(msg6 = new TChatPrivateMsg(), b);
                a = msg6;
            }
            // A null text result keeps the current text on a reused instance.
            string str = b.ReadString();
            if (str != null)
            {
                a.text = str;
            }
            if (a == null)
            {
                TChatPrivateMsg msg7;
                ProtoReader.NoteObject(msg7 = new TChatPrivateMsg(), b);
                a = msg7;
            }
            return a;
        }

        /// <summary>
        /// Writes a TChatUser: id, tid and tetile as uint32 values, level and vipLevel as uint16
        /// values, then the name. The chat-message writers call it for their nested user.
        /// </summary>
        private static void WriteTChatUser(TChatUser a, ProtoWriter b)
        {
            if (a.GetType() != typeof(TChatUser))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(TChatUser), a.GetType());
            }
            ProtoWriter.WriteUInt32(a.id, b);
            ProtoWriter.WriteUInt32(a.tid, b);
            ProtoWriter.WriteUInt32(a.tetile, b);
            // level and vipLevel are written 16 bits wide, so values above 65535 cannot be stored
            // in them; the reader uses ReadUInt16 for both.
            ProtoWriter.WriteUInt16(a.level, b);
            ProtoWriter.WriteUInt16(a.vipLevel, b);
            string name = a.name;
            // The name is written only when present and is the last field of the user block. Any
            // field the chat messages write after the user follows it directly.
            if (name != null)
            {
                ProtoWriter.WriteString(name, b);
            }
        }

        /// <summary>
        /// Reads a TChatUser in writer order into a, or into a new noted instance. Both
        /// chat-message readers call it with their current user.
        /// </summary>
        private static TChatUser ReadTChatUser(TChatUser a, ProtoReader b)
        {
            uint num;
            ushort num2;
            if (a == null)
            {
                TChatUser user2;
                ProtoReader.NoteObject(user2 = new TChatUser(), b);
                a = user2;
            }
            if (a == null)
            {
                TChatUser user3;
                ProtoReader.NoteObject(user3 = new TChatUser(), b);
                a = user3;
            }
            num = b.ReadUInt32();
            a.id = num;
            if (a == null)
            {
                TChatUser user4;
                ProtoReader.NoteObject(user4 = new TChatUser(), b);
                a = user4;
            }
            num = b.ReadUInt32();
            a.tid = num;
            if (a == null)
            {
                TChatUser user5;
                ProtoReader.NoteObject(user5 = new TChatUser(), b);
                a = user5;
            }
            num = b.ReadUInt32();
            a.tetile = num;
            if (a == null)
            {
                TChatUser user6;
                ProtoReader.NoteObject(user6 = new TChatUser(), b);
                a = user6;
            }
            // The two 16-bit reads here fill level and then vipLevel.
            num2 = b.ReadUInt16();
            a.level = num2;
            if (a == null)
            {
                TChatUser user7;
                ProtoReader.NoteObject(user7 = new TChatUser(), b);
                a = user7;
            }
            num2 = b.ReadUInt16();
            a.vipLevel = num2;
            if (a == null)
            {
                TChatUser user8;
                ProtoReader.NoteObject(user8 = new TChatUser(), b);
                a = user8;
            }
            string str = b.ReadString();
            if (str != null)
            {
                a.name = str;
            }
            if (a == null)
            {
                TChatUser user9;
                ProtoReader.NoteObject(user9 = new TChatUser(), b);
                a = user9;
            }
            // Returns the user instance, which the calling message reader then stores on its own
            // object.
            return a;
        }

        /// <summary>
        /// Writes a TCurMonsterList as two uint32 values: unMosterID and unMosterStatus.
        /// </summary>
        private static void WriteTCurMonsterList(TCurMonsterList a, ProtoWriter b)
        {
            if (a.GetType() != typeof(TCurMonsterList))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(TCurMonsterList), a.GetType());
            }
            ProtoWriter.WriteUInt32(a.unMosterID, b);
            ProtoWriter.WriteUInt32(a.unMosterStatus, b);
        }

        /// <summary>
        /// Reads unMosterID and then unMosterStatus as two uint32 values into a, or into a new
        /// noted instance.
        /// </summary>
        private static TCurMonsterList ReadTCurMonsterList(TCurMonsterList a, ProtoReader b)
        {
            uint num;
            if (a == null)
            {
                TCurMonsterList list2;
                ProtoReader.NoteObject(list2 = new TCurMonsterList(), b);
                a = list2;
            }
            if (a == null)
            {
                TCurMonsterList list3;
                ProtoReader.NoteObject(list3 = new TCurMonsterList(), b);
                a = list3;
            }
            num = b.ReadUInt32();
            a.unMosterID = num;
            if (a == null)
            {
                TCurMonsterList list4;
                ProtoReader.NoteObject(list4 = new TCurMonsterList(), b);
                a = list4;
            }
            num = b.ReadUInt32();
            a.unMosterStatus = num;
            if (a == null)
            {
                TCurMonsterList list5;
                ProtoReader.NoteObject(list5 = new TCurMonsterList(), b);
                a = list5;
            }
            return a;
        }

        /// <summary>
        /// Writes a TDamageRank as three uint32 values in the order uid, score, rank.
        /// </summary>
        private static void WriteTDamageRank(TDamageRank a, ProtoWriter b)
        {
            if (a.GetType() != typeof(TDamageRank))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(TDamageRank), a.GetType());
            }
            ProtoWriter.WriteUInt32(a.uid, b);
            ProtoWriter.WriteUInt32(a.score, b);
            ProtoWriter.WriteUInt32(a.rank, b);
        }

        /// <summary>
        /// Reads the three uint32 values of a TDamageRank back into uid, score and rank, in that
        /// order.
        /// </summary>
        private static TDamageRank ReadTDamageRank(TDamageRank a, ProtoReader b)
        {
            uint num;
            if (a == null)
            {
                TDamageRank rank2;
                ProtoReader.NoteObject(rank2 = new TDamageRank(), b);
                a = rank2;
            }
            if (a == null)
            {
                TDamageRank rank3;
                ProtoReader.NoteObject(rank3 = new TDamageRank(), b);
                a = rank3;
            }
            // uid is read first; a stream of 42, 9000, 1 gives uid 42, score 9000 and rank 1.
            num = b.ReadUInt32();
            a.uid = num;
            if (a == null)
            {
                TDamageRank rank4;
                ProtoReader.NoteObject(rank4 = new TDamageRank(), b);
                a = rank4;
            }
            num = b.ReadUInt32();
            a.score = num;
            if (a == null)
            {
                TDamageRank rank5;
                ProtoReader.NoteObject(rank5 = new TDamageRank(), b);
                a = rank5;
            }
            num = b.ReadUInt32();
            a.rank = num;
            if (a == null)
            {
                TDamageRank rank6;
                ProtoReader.NoteObject(rank6 = new TDamageRank(), b);
                a = rank6;
            }
            // Returns the caller's instance when one was passed, otherwise the one created by the
            // first null guard.
            return a;
        }
    }
}
