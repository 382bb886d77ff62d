/*
 * Converts each of a series of game protocol messages to and from a compact binary stream with no
 * field tags, so a field's position alone identifies it. For each message type, a Write method
 * emits the fields in a fixed order through ProtoWriter, and a matching Read method pulls the same
 * fields back, in the same order, from ProtoReader. Scalars take their natural fixed widths:
 * UInt64, UInt16, byte or UInt32. A list is a UInt16 element count followed by each element,
 * written or read by the per-type helper for that element type. Nested messages are handled by
 * those helpers, which share this partial class, so editing one message's field order means
 * editing its Write and Read methods together.
 */
using System;
using System.Collections.Generic;
using OneBuf;
using OneBuf.Meta;
namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : TypeModel
    {
        /// <summary>
        /// Fills a GSTAckGroundCampRes from the stream, reading in this order: unUserID, nLevel,
        /// nVipLevel, unBattlePower, unPicID, unCampTitle, gangName, szName, then the selfheros and
        /// otherheros lists. Passing an existing instance lets the caller reuse it; passing null
        /// makes the method create one. It returns the filled object, which is the same reference
        /// as the argument when that was non-null.
        /// </summary>
        private static GSTAckGroundCampRes ReadGSTAckGroundCampRes(GSTAckGroundCampRes obj, ProtoReader reader)
        {
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                // Runs only when the caller passed null: a fresh instance is built and handed to
                // ProtoReader.NoteObject before any field is consumed, so the reader knows about
                // the object from the start.
                obj = new GSTAckGroundCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            // After the first check obj can no longer be null, so this and every later identical
            // check leave obj unchanged and never create a second instance.
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckGroundCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            // The user ID is the one 64-bit field here: eight bytes are consumed, compared with
            // four for the UInt32 fields below.
            ulong longValue = reader.ReadUInt64();
            obj.unUserID = longValue;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckGroundCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            // nLevel is a 16-bit value, so a level above 65535 cannot be carried by this message.
            ushort shortValue = reader.ReadUInt16();
            obj.nLevel = shortValue;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckGroundCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            // The VIP level takes a single byte, limiting it to the range 0 through 255.
            byte byteValue = reader.ReadByte();
            obj.nVipLevel = byteValue;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckGroundCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            // The next three UInt32 reads reuse intValue; each read must stay in this order
            // because the stream carries no field identifiers.
            uint intValue = reader.ReadUInt32();
            obj.unBattlePower = intValue;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckGroundCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            intValue = reader.ReadUInt32();
            obj.unPicID = intValue;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckGroundCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            intValue = reader.ReadUInt32();
            obj.unCampTitle = intValue;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckGroundCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            // gangName is overwritten only when ReadString gives back a non-null string; on null,
            // whatever value obj already held is left in place.
            string text = reader.ReadString();
            if((((object)(text)) != null))
            {
                obj.gangName = text;
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckGroundCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            // szName follows gangName in the stream and has the same rule: a null result keeps the
            // previous value.
            text = reader.ReadString();
            if((((object)(text)) != null))
            {
                obj.szName = text;
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckGroundCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            // Elements are appended to whatever selfheros already holds, so reading into a reused
            // instance adds to its existing entries instead of replacing them.
            List<TTrialsAttr> list = obj.selfheros;
            if((((object)(list)) != null))
            {
                
            }
            else
            {
                list = new List<TTrialsAttr>();
            }
            // The count prefix is an unsigned 16-bit value, so at most 65535 heroes can follow.
            shortValue = reader.ReadUInt16();
            while(true)
            {
                // The loop reads one element per pass and counts down; with a prefix of 3 it reads
                // three TTrialsAttr entries, reaches 0 and breaks, and with a prefix of 0 it reads
                // nothing.
                if((shortValue)!=(0))
                {
                    // Null is passed so each element is built as a new TTrialsAttr by its own
                    // reader rather than filling an existing one.
                    list.Add(ReadTTrialsAttr(null, reader));
                    shortValue--;
                    continue;
                }
                break;
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckGroundCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            // otherheros is read exactly like selfheros, with its own UInt16 count, and must come
            // second in the stream.
            list = obj.otherheros;
            if((((object)(list)) != null))
            {
                
            }
            else
            {
                list = new List<TTrialsAttr>();
            }
            shortValue = reader.ReadUInt16();
            while(true)
            {
                if((shortValue)!=(0))
                {
                    list.Add(ReadTTrialsAttr(null, reader));
                    shortValue--;
                    continue;
                }
                break;
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckGroundCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            // The returned reference is the caller's object when one was passed, so callers may
            // ignore the return value in that case.
            return obj;
        }
        /// <summary>
        /// Serialises a GSTAckMatchMineCampRes as name, campid, lesstime and lessnum, followed by
        /// the mines and robcount lists, each prefixed by its UInt16 count. The order must match
        /// ReadGSTAckMatchMineCampRes.
        /// </summary>
        private static void WriteGSTAckMatchMineCampRes(GSTAckMatchMineCampRes obj, ProtoWriter writer)
        {
            // Only the exact type is accepted; an instance of a derived class reaches
            // ThrowUnexpectedSubtype, and a null obj throws NullReferenceException from GetType
            // before any byte is written.
            if((((object)(((object)(obj)).GetType()))!=(typeof(GSTAckMatchMineCampRes))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckMatchMineCampRes), ((object)(obj)).GetType());
            }
            // A null name writes nothing at all for this field, not even an empty string.
            string name = obj.name;
            if((((object)(name)) == null))
            {
                
            }
            else
            {
                ProtoWriter.WriteString(name, writer);
            }
            UInt32 campid = obj.campid;
            // The condition is constant, so the three UInt32 fields are always written, including
            // when they hold zero.
            if(true)
            {
                ProtoWriter.WriteUInt32(campid, writer);
            }
            UInt32 lesstime = obj.lesstime;
            if(true)
            {
                ProtoWriter.WriteUInt32(lesstime, writer);
            }
            UInt32 lessnum = obj.lessnum;
            if(true)
            {
                ProtoWriter.WriteUInt32(lessnum, writer);
            }
            // value and count are declared outside the branch because count is reused for the
            // robcount list below.
            List<STMineDetail> mines = obj.mines;
            IList<STMineDetail> value;
            Int32 count;
            // When mines is null no count prefix and no elements are written.
            if((((object)(mines)) == null))
            {
                
            }
            else
            {
                value = ((IList<STMineDetail>)(mines));
                count = value.Count;
                // The cast keeps only the low 16 bits in the default unchecked context: a list of
                // 70000 entries would produce a prefix of 4464 while all 70000 elements are still
                // written.
                ProtoWriter.WriteUInt16(((UInt16)(count)), writer);
                // Each element is written by WriteSTMineDetail in list order; the reader rebuilds
                // them in the same order.
                foreach(STMineDetail mine in value)
                {
                    WriteSTMineDetail(mine, writer);
                }
            }
            // robcount follows mines with the same layout: a UInt16 count, then each
            // TRobItemCount, and nothing at all when the list is null.
            List<TRobItemCount> robcount = obj.robcount;
            if((((object)(robcount)) == null))
            {
                
            }
            else
            {
                IList<TRobItemCount> list = ((IList<TRobItemCount>)(robcount));
                count = list.Count;
                ProtoWriter.WriteUInt16(((UInt16)(count)), writer);
                foreach(TRobItemCount robItem in list)
                {
                    WriteTRobItemCount(robItem, writer);
                }
            }
        }
        /// <summary>
        /// Rebuilds a GSTAckMatchMineCampRes in the same field order its writer uses: name, three
        /// UInt32 values, then the mines and robcount lists.
        /// </summary>
        private static GSTAckMatchMineCampRes ReadGSTAckMatchMineCampRes(GSTAckMatchMineCampRes obj, ProtoReader reader)
        {
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                // When the caller passes null, the new instance is registered through
                // ProtoReader.NoteObject before any field is read.
                obj = new GSTAckMatchMineCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMatchMineCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            // name is replaced only when ReadString returns non-null; otherwise the existing value
            // of obj.name is kept.
            string text = reader.ReadString();
            if((((object)(text)) != null))
            {
                obj.name = text;
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMatchMineCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            // campid, lesstime and lessnum are three consecutive four-byte reads, assigned in the
            // order the writer emits them.
            uint value = reader.ReadUInt32();
            obj.campid = value;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMatchMineCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            value = reader.ReadUInt32();
            obj.lesstime = value;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMatchMineCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            value = reader.ReadUInt32();
            obj.lessnum = value;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMatchMineCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            // New STMineDetail entries are added after any entries the mines list already holds.
            List<STMineDetail> list = obj.mines;
            if((((object)(list)) != null))
            {
                
            }
            else
            {
                list = new List<STMineDetail>();
            }
            // The count is read after the lists have been fetched and before their elements,
            // matching the writer's prefix.
            ushort count = reader.ReadUInt16();
            while(true)
            {
                // Counts down from the prefix, for example 2, then 1, then 0, calling
                // ReadSTMineDetail once per pass; a prefix of 0 skips straight to the break.
                if((count)!=(0))
                {
                    list.Add(ReadSTMineDetail(null, reader));
                    count--;
                    continue;
                }
                break;
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMatchMineCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            // robcount is read second with its own count, using ReadTRobItemCount with null so
            // each entry is a new object.
            List<TRobItemCount> robList = obj.robcount;
            if((((object)(robList)) != null))
            {
                
            }
            else
            {
                robList = new List<TRobItemCount>();
            }
            // count is reused for the second prefix; it is already 0 at this point from the first
            // loop.
            count = reader.ReadUInt16();
            while(true)
            {
                if((count)!=(0))
                {
                    robList.Add(ReadTRobItemCount(null, reader));
                    count--;
                    continue;
                }
                break;
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMatchMineCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes only the records list of GSTAckMineDefRecordCampRes: a UInt16 count followed by
        /// each STDefendRecordCampRes.
        /// </summary>
        private static void WriteGSTAckMineDefRecordCampRes(GSTAckMineDefRecordCampRes obj, ProtoWriter writer)
        {
            if((((object)(((object)(obj)).GetType()))!=(typeof(GSTAckMineDefRecordCampRes))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckMineDefRecordCampRes), ((object)(obj)).GetType());
            }
            List<STDefendRecordCampRes> records = obj.records;
            // A null records list writes no bytes, so the message body is empty in that case.
            if((((object)(records)) == null))
            {
                
            }
            else
            {
                IList<STDefendRecordCampRes> list = ((IList<STDefendRecordCampRes>)(records));
                int count = list.Count;
                // Counts above 65535 wrap when cast to UInt16, while the loop still writes every
                // element.
                ProtoWriter.WriteUInt16(((UInt16)(count)), writer);
                foreach(STDefendRecordCampRes value in list)
                {
                    WriteSTDefendRecordCampRes(value, writer);
                }
            }
        }
        /// <summary>
        /// Reads the single records list: one UInt16 count, then that many STDefendRecordCampRes
        /// entries, each created fresh by its reader.
        /// </summary>
        private static GSTAckMineDefRecordCampRes ReadGSTAckMineDefRecordCampRes(GSTAckMineDefRecordCampRes obj, ProtoReader reader)
        {
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMineDefRecordCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMineDefRecordCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            // Reading into a reused instance adds the new records after the existing ones.
            List<STDefendRecordCampRes> list = obj.records;
            if((((object)(list)) != null))
            {
                
            }
            else
            {
                list = new List<STDefendRecordCampRes>();
            }
            ushort count = reader.ReadUInt16();
            while(true)
            {
                // With a count of 5 the loop calls ReadSTDefendRecordCampRes five times, then
                // stops when count reaches 0.
                if((count)!=(0))
                {
                    list.Add(ReadSTDefendRecordCampRes(null, reader));
                    count--;
                    continue;
                }
                break;
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMineDefRecordCampRes();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Serialises GSTAckMineInfo as be_rob_time and freeUpLvtime, both UInt32, followed by the
        /// mines list with its UInt16 count.
        /// </summary>
        private static void WriteGSTAckMineInfo(GSTAckMineInfo obj, ProtoWriter writer)
        {
            if((((object)(((object)(obj)).GetType()))!=(typeof(GSTAckMineInfo))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckMineInfo), ((object)(obj)).GetType());
            }
            // Both time fields are written on every call, since the guard is constant true.
            UInt32 be_rob_time = obj.be_rob_time;
            if(true)
            {
                ProtoWriter.WriteUInt32(be_rob_time, writer);
            }
            UInt32 freeUpLvtime = obj.freeUpLvtime;
            if(true)
            {
                ProtoWriter.WriteUInt32(freeUpLvtime, writer);
            }
            List<STMineDetail> mines = obj.mines;
            // No prefix and no elements are emitted for a null mines list.
            if((((object)(mines)) == null))
            {
                
            }
            else
            {
                IList<STMineDetail> list = ((IList<STMineDetail>)(mines));
                int count = list.Count;
                // The element count is truncated to 16 bits by the cast before being written.
                ProtoWriter.WriteUInt16(((UInt16)(count)), writer);
                foreach(STMineDetail value in list)
                {
                    WriteSTMineDetail(value, writer);
                }
            }
        }
        /// <summary>
        /// Reads GSTAckMineInfo as two UInt32 fields, be_rob_time and then freeUpLvtime, followed
        /// by the mines list, matching WriteGSTAckMineInfo.
        /// </summary>
        private static GSTAckMineInfo ReadGSTAckMineInfo(GSTAckMineInfo obj, ProtoReader reader)
        {
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMineInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMineInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            // value is reused for both UInt32 fields; the reads are order-dependent because no tag
            // distinguishes them.
            uint value = reader.ReadUInt32();
            obj.be_rob_time = value;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMineInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            value = reader.ReadUInt32();
            obj.freeUpLvtime = value;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMineInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            List<STMineDetail> list = obj.mines;
            if((((object)(list)) != null))
            {
                
            }
            else
            {
                list = new List<STMineDetail>();
            }
            // Each of the count elements is read by ReadSTMineDetail with null and appended to the
            // mines list.
            ushort count = reader.ReadUInt16();
            while(true)
            {
                if((count)!=(0))
                {
                    list.Add(ReadSTMineDetail(null, reader));
                    count--;
                    continue;
                }
                break;
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMineInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Serialises GSTAckMineReward as mid, last_reward_time and last_item_time, all UInt32,
        /// followed by the Rewards list of AccGift with a UInt16 count.
        /// </summary>
        private static void WriteGSTAckMineReward(GSTAckMineReward obj, ProtoWriter writer)
        {
            if((((object)(((object)(obj)).GetType()))!=(typeof(GSTAckMineReward))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckMineReward), ((object)(obj)).GetType());
            }
            // All three UInt32 fields are written unconditionally, zero values included.
            UInt32 mid = obj.mid;
            if(true)
            {
                ProtoWriter.WriteUInt32(mid, writer);
            }
            UInt32 last_reward_time = obj.last_reward_time;
            if(true)
            {
                ProtoWriter.WriteUInt32(last_reward_time, writer);
            }
            UInt32 last_item_time = obj.last_item_time;
            if(true)
            {
                ProtoWriter.WriteUInt32(last_item_time, writer);
            }
            List<AccGift> rewards = obj.Rewards;
            // When Rewards is null nothing is written for it, so the message ends after
            // last_item_time.
            if((((object)(rewards)) == null))
            {
                
            }
            else
            {
                IList<AccGift> list = ((IList<AccGift>)(rewards));
                int count = list.Count;
                // The prefix holds the count modulo 65536 because of the UInt16 cast.
                ProtoWriter.WriteUInt16(((UInt16)(count)), writer);
                foreach(AccGift value in list)
                {
                    WriteAccGift(value, writer);
                }
            }
        }
        /// <summary>
        /// Reads GSTAckMineReward in writer order: mid, last_reward_time, last_item_time, then the
        /// Rewards list.
        /// </summary>
        private static GSTAckMineReward ReadGSTAckMineReward(GSTAckMineReward obj, ProtoReader reader)
        {
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMineReward();
                ProtoReader.NoteObject(obj, reader);
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMineReward();
                ProtoReader.NoteObject(obj, reader);
            }
            // Three four-byte reads in sequence fill mid, last_reward_time and last_item_time.
            uint value = reader.ReadUInt32();
            obj.mid = value;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMineReward();
                ProtoReader.NoteObject(obj, reader);
            }
            value = reader.ReadUInt32();
            obj.last_reward_time = value;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMineReward();
                ProtoReader.NoteObject(obj, reader);
            }
            value = reader.ReadUInt32();
            obj.last_item_time = value;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMineReward();
                ProtoReader.NoteObject(obj, reader);
            }
            // Rewards entries are appended, so a reused instance keeps its earlier gifts ahead of
            // the new ones.
            List<AccGift> list = obj.Rewards;
            if((((object)(list)) != null))
            {
                
            }
            else
            {
                list = new List<AccGift>();
            }
            ushort count = reader.ReadUInt16();
            while(true)
            {
                // Reads one AccGift per pass until the 16-bit count drops to 0.
                if((count)!=(0))
                {
                    list.Add(ReadAccGift(null, reader));
                    count--;
                    continue;
                }
                break;
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckMineReward();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes the rewardList of GSTAckRoulette as a UInt16 count followed by each PIDCOUNT
        /// entry; a null list produces no bytes.
        /// </summary>
        private static void WriteGSTAckRoulette(GSTAckRoulette obj, ProtoWriter writer)
        {
            if((((object)(((object)(obj)).GetType()))!=(typeof(GSTAckRoulette))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckRoulette), ((object)(obj)).GetType());
            }
            List<PIDCOUNT> rewardList = obj.rewardList;
            if((((object)(rewardList)) == null))
            {
                
            }
            else
            {
                IList<PIDCOUNT> list = ((IList<PIDCOUNT>)(rewardList));
                int count = list.Count;
                // Counts beyond 65535 wrap in the UInt16 cast while every element is still
                // written.
                ProtoWriter.WriteUInt16(((UInt16)(count)), writer);
                foreach(PIDCOUNT value in list)
                {
                    WritePIDCOUNT(value, writer);
                }
            }
        }
        /// <summary>
        /// Reads a GSTAckRoulette whose only content is the rewardList: a UInt16 count, then that
        /// many PIDCOUNT entries, each read with null so that each is a new object.
        /// </summary>
        private static GSTAckRoulette ReadGSTAckRoulette(GSTAckRoulette obj, ProtoReader reader)
        {
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckRoulette();
                ProtoReader.NoteObject(obj, reader);
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckRoulette();
                ProtoReader.NoteObject(obj, reader);
            }
            // New entries go after any already in rewardList.
            List<PIDCOUNT> list = obj.rewardList;
            if((((object)(list)) != null))
            {
                
            }
            else
            {
                list = new List<PIDCOUNT>();
            }
            ushort count = reader.ReadUInt16();
            while(true)
            {
                // A count of 10 yields ten ReadPIDCOUNT calls; a count of 0 yields none.
                if((count)!=(0))
                {
                    list.Add(ReadPIDCOUNT(null, reader));
                    count--;
                    continue;
                }
                break;
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckRoulette();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Serialises GSTAckRouletteBaseInfo as seven UInt32 fields in the order unPrizePool,
        /// unPrizeTickets, unEachAdd, unRecCount, unOncePrice, unTenPrice, unTopPrizeRate, then the
        /// prizelist of TRouletteBase with a UInt16 count.
        /// </summary>
        private static void WriteGSTAckRouletteBaseInfo(GSTAckRouletteBaseInfo obj, ProtoWriter writer)
        {
            if((((object)(((object)(obj)).GetType()))!=(typeof(GSTAckRouletteBaseInfo))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckRouletteBaseInfo), ((object)(obj)).GetType());
            }
            // Each of the seven scalar fields is guarded by a constant true condition, so all
            // seven are always present in the stream, each as a UInt32.
            UInt32 unPrizePool = obj.unPrizePool;
            if(true)
            {
                ProtoWriter.WriteUInt32(unPrizePool, writer);
            }
            UInt32 unPrizeTickets = obj.unPrizeTickets;
            if(true)
            {
                ProtoWriter.WriteUInt32(unPrizeTickets, writer);
            }
            UInt32 unEachAdd = obj.unEachAdd;
            if(true)
            {
                ProtoWriter.WriteUInt32(unEachAdd, writer);
            }
            UInt32 unRecCount = obj.unRecCount;
            if(true)
            {
                ProtoWriter.WriteUInt32(unRecCount, writer);
            }
            UInt32 unOncePrice = obj.unOncePrice;
            if(true)
            {
                ProtoWriter.WriteUInt32(unOncePrice, writer);
            }
            UInt32 unTenPrice = obj.unTenPrice;
            if(true)
            {
                ProtoWriter.WriteUInt32(unTenPrice, writer);
            }
            UInt32 unTopPrizeRate = obj.unTopPrizeRate;
            if(true)
            {
                ProtoWriter.WriteUInt32(unTopPrizeRate, writer);
            }
            List<TRouletteBase> prizelist = obj.prizelist;
            // A null prizelist writes nothing, leaving the seven UInt32 values as the whole
            // message.
            if((((object)(prizelist)) == null))
            {
                
            }
            else
            {
                IList<TRouletteBase> list = ((IList<TRouletteBase>)(prizelist));
                int count = list.Count;
                // The UInt16 cast keeps only the low 16 bits of the element count.
                ProtoWriter.WriteUInt16(((UInt16)(count)), writer);
                foreach(TRouletteBase value in list)
                {
                    WriteTRouletteBase(value, writer);
                }
            }
        }
        /// <summary>
        /// Reads GSTAckRouletteBaseInfo as seven consecutive UInt32 fields followed by the
        /// prizelist, in exactly the order WriteGSTAckRouletteBaseInfo emits them.
        /// </summary>
        private static GSTAckRouletteBaseInfo ReadGSTAckRouletteBaseInfo(GSTAckRouletteBaseInfo obj, ProtoReader reader)
        {
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckRouletteBaseInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckRouletteBaseInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            // The seven UInt32 reads share one local, value; swapping any two assignments would
            // silently place each number in the wrong field.
            uint value = reader.ReadUInt32();
            obj.unPrizePool = value;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckRouletteBaseInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            value = reader.ReadUInt32();
            obj.unPrizeTickets = value;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckRouletteBaseInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            value = reader.ReadUInt32();
            obj.unEachAdd = value;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckRouletteBaseInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            value = reader.ReadUInt32();
            obj.unRecCount = value;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckRouletteBaseInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            value = reader.ReadUInt32();
            obj.unOncePrice = value;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckRouletteBaseInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            value = reader.ReadUInt32();
            obj.unTenPrice = value;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckRouletteBaseInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            value = reader.ReadUInt32();
            obj.unTopPrizeRate = value;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckRouletteBaseInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            // prizelist entries are appended after any entries already present in a reused
            // instance.
            List<TRouletteBase> list = obj.prizelist;
            if((((object)(list)) != null))
            {
                
            }
            else
            {
                list = new List<TRouletteBase>();
            }
            // The 16-bit count read here sets how many TRouletteBase entries follow.
            ushort count = reader.ReadUInt16();
            while(true)
            {
                // Each pass reads one TRouletteBase and decrements count, ending at 0.
                if((count)!=(0))
                {
                    list.Add(ReadTRouletteBase(null, reader));
                    count--;
                    continue;
                }
                break;
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckRouletteBaseInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes the listinfo of GSTAckRouletteLog as a UInt16 count followed by each
        /// TGlobalRouletteLog; a null list writes no bytes.
        /// </summary>
        private static void WriteGSTAckRouletteLog(GSTAckRouletteLog obj, ProtoWriter writer)
        {
            if((((object)(((object)(obj)).GetType()))!=(typeof(GSTAckRouletteLog))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckRouletteLog), ((object)(obj)).GetType());
            }
            List<TGlobalRouletteLog> listinfo = obj.listinfo;
            if((((object)(listinfo)) == null))
            {
                
            }
            else
            {
                IList<TGlobalRouletteLog> list = ((IList<TGlobalRouletteLog>)(listinfo));
                int count = list.Count;
                // The cast to UInt16 wraps counts above 65535.
                ProtoWriter.WriteUInt16(((UInt16)(count)), writer);
                foreach(TGlobalRouletteLog value in list)
                {
                    WriteTGlobalRouletteLog(value, writer);
                }
            }
        }
        /// <summary>
        /// Reads the listinfo of GSTAckRouletteLog: a UInt16 count, then that many
        /// TGlobalRouletteLog entries, each created fresh by its reader.
        /// </summary>
        private static GSTAckRouletteLog ReadGSTAckRouletteLog(GSTAckRouletteLog obj, ProtoReader reader)
        {
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckRouletteLog();
                ProtoReader.NoteObject(obj, reader);
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckRouletteLog();
                ProtoReader.NoteObject(obj, reader);
            }
            // Entries are added after any already in listinfo.
            List<TGlobalRouletteLog> list = obj.listinfo;
            if((((object)(list)) != null))
            {
                
            }
            else
            {
                list = new List<TGlobalRouletteLog>();
            }
            ushort count = reader.ReadUInt16();
            while(true)
            {
                // The loop stops once count reaches 0; a count of 0 reads no log entries.
                if((count)!=(0))
                {
                    list.Add(ReadTGlobalRouletteLog(null, reader));
                    count--;
                    continue;
                }
                break;
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckRouletteLog();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Serialises GSTAckSpeedMine as two UInt32 values, mid followed by id, with no list or
        /// optional part.
        /// </summary>
        private static void WriteGSTAckSpeedMine(GSTAckSpeedMine obj, ProtoWriter writer)
        {
            if((((object)(((object)(obj)).GetType()))!=(typeof(GSTAckSpeedMine))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckSpeedMine), ((object)(obj)).GetType());
            }
            // Both fields are always written, so the message body is always eight bytes from these
            // two calls.
            UInt32 mid = obj.mid;
            if(true)
            {
                ProtoWriter.WriteUInt32(mid, writer);
            }
            UInt32 id = obj.id;
            if(true)
            {
                ProtoWriter.WriteUInt32(id, writer);
            }
        }
        /// <summary>
        /// Reads GSTAckSpeedMine as mid and then id, two four-byte values in writer order.
        /// </summary>
        private static GSTAckSpeedMine ReadGSTAckSpeedMine(GSTAckSpeedMine obj, ProtoReader reader)
        {
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckSpeedMine();
                ProtoReader.NoteObject(obj, reader);
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckSpeedMine();
                ProtoReader.NoteObject(obj, reader);
            }
            // mid must be read before id; the stream gives no other way to tell them apart.
            uint value = reader.ReadUInt32();
            obj.mid = value;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckSpeedMine();
                ProtoReader.NoteObject(obj, reader);
            }
            value = reader.ReadUInt32();
            obj.id = value;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckSpeedMine();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes the nested STMineDetail of GSTAckUnlockMine through WriteSTMineDetail, with no
        /// count or length prefix.
        /// </summary>
        private static void WriteGSTAckUnlockMine(GSTAckUnlockMine obj, ProtoWriter writer)
        {
            if((((object)(((object)(obj)).GetType()))!=(typeof(GSTAckUnlockMine))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GSTAckUnlockMine), ((object)(obj)).GetType());
            }
            STMineDetail detail = obj.detail;
            // A null detail writes nothing, leaving the message body empty.
            if((((object)(detail)) == null))
            {
                
            }
            else
            {
                WriteSTMineDetail(detail, writer);
            }
        }
        /// <summary>
        /// Reads GSTAckUnlockMine by delegating its only field, detail, to ReadSTMineDetail.
        /// </summary>
        private static GSTAckUnlockMine ReadGSTAckUnlockMine(GSTAckUnlockMine obj, ProtoReader reader)
        {
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckUnlockMine();
                ProtoReader.NoteObject(obj, reader);
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckUnlockMine();
                ProtoReader.NoteObject(obj, reader);
            }
            // The existing obj.detail is passed in, so a reused GSTAckUnlockMine can have its
            // nested detail filled in place instead of replaced.
            STMineDetail stMineDetail = ReadSTMineDetail(obj.detail, reader);
            // The result is stored only when non-null; a null result leaves the previous detail
            // untouched.
            if((((object)(stMineDetail)) != null))
            {
                obj.detail = stMineDetail;
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTAckUnlockMine();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Serialises GSTNotifyChat as a UInt16 channel followed by the msg list of TChatMsg with
        /// its UInt16 count.
        /// </summary>
        private static void WriteGSTNotifyChat(GSTNotifyChat obj, ProtoWriter writer)
        {
            if((((object)(((object)(obj)).GetType()))!=(typeof(GSTNotifyChat))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GSTNotifyChat), ((object)(obj)).GetType());
            }
            // channel is always written as two bytes, even when it is zero.
            UInt16 channel = obj.channel;
            if(true)
            {
                ProtoWriter.WriteUInt16(channel, writer);
            }
            List<TChatMsg> msg = obj.msg;
            // For a null msg list nothing follows the channel.
            if((((object)(msg)) == null))
            {
                
            }
            else
            {
                IList<TChatMsg> list = ((IList<TChatMsg>)(msg));
                int count = list.Count;
                // The count is cast to UInt16, so more than 65535 messages would wrap the prefix.
                ProtoWriter.WriteUInt16(((UInt16)(count)), writer);
                foreach(TChatMsg value in list)
                {
                    WriteTChatMsg(value, writer);
                }
            }
        }
        /// <summary>
        /// Reads GSTNotifyChat as the UInt16 channel and then the msg list, matching
        /// WriteGSTNotifyChat.
        /// </summary>
        private static GSTNotifyChat ReadGSTNotifyChat(GSTNotifyChat obj, ProtoReader reader)
        {
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTNotifyChat();
                ProtoReader.NoteObject(obj, reader);
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTNotifyChat();
                ProtoReader.NoteObject(obj, reader);
            }
            // shortValue first carries the channel and is then reused for the list count.
            ushort shortValue = reader.ReadUInt16();
            obj.channel = shortValue;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTNotifyChat();
                ProtoReader.NoteObject(obj, reader);
            }
            // New TChatMsg entries are appended after any already held in msg.
            List<TChatMsg> list = obj.msg;
            if((((object)(list)) != null))
            {
                
            }
            else
            {
                list = new List<TChatMsg>();
            }
            // The second UInt16 read is the element count, consumed right after the channel.
            shortValue = reader.ReadUInt16();
            while(true)
            {
                // Reads one TChatMsg per pass; with a count of 3 it reads three entries and stops
                // at 0.
                if((shortValue)!=(0))
                {
                    list.Add(ReadTChatMsg(null, reader));
                    shortValue--;
                    continue;
                }
                break;
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTNotifyChat();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes the mTChatNotice list of GSTNotifySystem as a UInt16 count followed by each
        /// TChatNotice; a null list writes nothing.
        /// </summary>
        private static void WriteGSTNotifySystem(GSTNotifySystem obj, ProtoWriter writer)
        {
            if((((object)(((object)(obj)).GetType()))!=(typeof(GSTNotifySystem))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GSTNotifySystem), ((object)(obj)).GetType());
            }
            List<TChatNotice> mTChatNotice = obj.mTChatNotice;
            if((((object)(mTChatNotice)) == null))
            {
                
            }
            else
            {
                IList<TChatNotice> list = ((IList<TChatNotice>)(mTChatNotice));
                int count = list.Count;
                // The count prefix is the list size truncated to 16 bits.
                ProtoWriter.WriteUInt16(((UInt16)(count)), writer);
                foreach(TChatNotice value in list)
                {
                    WriteTChatNotice(value, writer);
                }
            }
        }
        /// <summary>
        /// Reads GSTNotifySystem as a UInt16 count followed by that many TChatNotice entries, each
        /// read with null so that each is a new object.
        /// </summary>
        private static GSTNotifySystem ReadGSTNotifySystem(GSTNotifySystem obj, ProtoReader reader)
        {
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTNotifySystem();
                ProtoReader.NoteObject(obj, reader);
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTNotifySystem();
                ProtoReader.NoteObject(obj, reader);
            }
            // Entries are appended after any already present in mTChatNotice.
            List<TChatNotice> list = obj.mTChatNotice;
            if((((object)(list)) != null))
            {
                
            }
            else
            {
                list = new List<TChatNotice>();
            }
            ushort count = reader.ReadUInt16();
            while(true)
            {
                // The loop decrements count once per element read and exits at 0.
                if((count)!=(0))
                {
                    list.Add(ReadTChatNotice(null, reader));
                    count--;
                    continue;
                }
                break;
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTNotifySystem();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes GSTNtyRoulettePrizePool as the single UInt32 unPrizePool, the same field that
        /// leads GSTAckRouletteBaseInfo.
        /// </summary>
        private static void WriteGSTNtyRoulettePrizePool(GSTNtyRoulettePrizePool obj, ProtoWriter writer)
        {
            if((((object)(((object)(obj)).GetType()))!=(typeof(GSTNtyRoulettePrizePool))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GSTNtyRoulettePrizePool), ((object)(obj)).GetType());
            }
            UInt32 unPrizePool = obj.unPrizePool;
            // The value is always written, so the body is one four-byte field.
            if(true)
            {
                ProtoWriter.WriteUInt32(unPrizePool, writer);
            }
        }
        /// <summary>
        /// Reads GSTNtyRoulettePrizePool as one UInt32 into unPrizePool, creating and registering a
        /// new instance when null is passed.
        /// </summary>
        private static GSTNtyRoulettePrizePool ReadGSTNtyRoulettePrizePool(GSTNtyRoulettePrizePool obj, ProtoReader reader)
        {
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTNtyRoulettePrizePool();
                ProtoReader.NoteObject(obj, reader);
            }
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTNtyRoulettePrizePool();
                ProtoReader.NoteObject(obj, reader);
            }
            // The single four-byte read fills unPrizePool; nothing else is consumed from the
            // stream.
            uint value = reader.ReadUInt32();
            obj.unPrizePool = value;
            if((((object)(obj)) != null))
            {
                
            }
            else
            {
                obj = new GSTNtyRoulettePrizePool();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes GSTNtySelfScore as one UInt16 score, after the same exact-type check used by
        /// every writer here.
        /// </summary>
        private static void WriteGSTNtySelfScore(GSTNtySelfScore obj, ProtoWriter writer)
        {
            if((((object)(((object)(obj)).GetType()))!=(typeof(GSTNtySelfScore))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GSTNtySelfScore), ((object)(obj)).GetType());
            }
            // score is written as a 16-bit value, so only scores from 0 to 65535 fit in this
            // message.
            UInt16 score = obj.score;
            if(true)
            {
                ProtoWriter.WriteUInt16(score, writer);
            }
        }
    }
}
