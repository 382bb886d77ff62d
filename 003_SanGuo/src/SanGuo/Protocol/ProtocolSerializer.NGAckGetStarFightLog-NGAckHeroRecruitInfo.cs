/*
 * Reads and writes a run of acknowledgement messages as fixed sequences of values with no field
 * tags, through static Read and Write methods on the partial ProtocolSerializer model. Each Write
 * first refuses any object whose runtime type is not exactly the declared message type. It then
 * emits scalar fields in declaration order. Each list goes out as a UInt16 count followed by its
 * elements, written through the element type's own Write method. Each Read creates a new instance
 * and passes it to ProtoReader.NoteObject when handed null, then pulls the same values in the same
 * order. Nothing on the wire names a field, so a Read and its matching Write must always change
 * together.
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
        /// Decodes an unLayer number followed by a count-prefixed list of TFightLog entries. The
        /// caller may pass an existing object to fill in place, or null to have a fresh one created
        /// and returned.
        /// </summary>
        private static NGAckGetStarFightLog ReadNGAckGetStarFightLog(NGAckGetStarFightLog obj, ProtoReader reader)
        {
            {
                // The list readers in this file pass null for each element. In that case a new
                // instance is built and handed to ProtoReader.NoteObject before any field is read,
                // so every later assignment has an object to write into.
                if (((NGAckGetStarFightLog)(obj)) == null)
                {

                    NGAckGetStarFightLog created = new NGAckGetStarFightLog();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                if (((NGAckGetStarFightLog)(obj)) == null)
                {

                    NGAckGetStarFightLog created = new NGAckGetStarFightLog();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // unLayer is the first value in this message's stream. It must stay first so the
                // following count prefix lines up with what the writer produced.
                System.UInt32 value = reader.ReadUInt32();
                (((NGAckGetStarFightLog)(obj))).unLayer = value;
                if (((NGAckGetStarFightLog)(obj)) == null)
                {

                    NGAckGetStarFightLog created = new NGAckGetStarFightLog();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // When the field already holds a list, decoded entries are appended after its
                // existing items; nothing here clears it first.
                List<TFightLog> list = (((NGAckGetStarFightLog)(obj))).vecFihtLogList;
                if (list == null)
                {

                    list = new List<TFightLog>();
                }
                // The element count is an unsigned 16-bit prefix, so one list carries at most
                // 65535 entries. A prefix of 0 skips the loop, and no element bytes are consumed
                // for this field.
                System.UInt16 count = reader.ReadUInt16();
                
                while (count != 0)
                {

                    // Each element is decoded with null as its target, so no existing entry is
                    // reused or overwritten. Every TFightLog added here is a separate object.
                    list.Add(ReadTFightLog(null, reader));
                    // Trace for a prefix of 3: the loop body runs with count at 3, 2 and 1, then
                    // stops at 0, adding three entries in the order they appeared on the wire.
                    count = (UInt16)(count-1);
                }
                if (((NGAckGetStarFightLog)(obj)) == null)
                {

                    NGAckGetStarFightLog created = new NGAckGetStarFightLog();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                // When the caller supplied a non-null object, that same reference comes back with
                // its fields updated. The return only differs from the argument when null was
                // passed in.
                return obj;
            }

        }
        /// <summary>
        /// Writes a single UInt32, unLayer, after the exact-type check. ReadNGAckGetStarGift reads
        /// that one value back into the same field.
        /// </summary>
        private static void WriteNGAckGetStarGift(NGAckGetStarGift obj, ProtoWriter writer)
        {

            {
                // The check compares GetType with typeof instead of using an is test, so an
                // instance of any subclass is refused through ThrowUnexpectedSubtype rather than
                // being encoded as the base message.
                if (((NGAckGetStarGift)obj).GetType() != typeof(NGAckGetStarGift))
                    TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetStarGift), ((((NGAckGetStarGift)obj)).GetType()));
                ProtoWriter.WriteUInt32((((NGAckGetStarGift)(obj))).unLayer, writer);
            }
        }
        /// <summary>
        /// Reverses WriteNGAckGetStarGift: after making sure an instance exists, it reads exactly
        /// one UInt32 into unLayer and returns.
        /// </summary>
        private static NGAckGetStarGift ReadNGAckGetStarGift(NGAckGetStarGift obj, ProtoReader reader)
        {
            {
                if (((NGAckGetStarGift)(obj)) == null)
                {

                    NGAckGetStarGift created = new NGAckGetStarGift();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                if (((NGAckGetStarGift)(obj)) == null)
                {

                    NGAckGetStarGift created = new NGAckGetStarGift();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // This single UInt32 is the whole body of the message. Reading anything further
                // here would consume bytes that belong to whatever follows in the stream.
                System.UInt32 value = reader.ReadUInt32();
                (((NGAckGetStarGift)(obj))).unLayer = value;
                if (((NGAckGetStarGift)(obj)) == null)
                {

                    NGAckGetStarGift created = new NGAckGetStarGift();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                return obj;
            }

        }
        /// <summary>
        /// Writes pageindex, then maxcount, then starrankList as a count followed by its entries.
        /// ReadNGAckGetStarRank expects exactly this sequence.
        /// </summary>
        private static void WriteNGAckGetStarRank(NGAckGetStarRank obj, ProtoWriter writer)
        {

            {
                if (((NGAckGetStarRank)obj).GetType() != typeof(NGAckGetStarRank))
                    TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetStarRank), ((((NGAckGetStarRank)obj)).GetType()));
                // pageindex and maxcount are both UInt32. Their relative order is the only thing
                // that distinguishes them in the output.
                ProtoWriter.WriteUInt32((((NGAckGetStarRank)(obj))).pageindex, writer);
                ProtoWriter.WriteUInt32((((NGAckGetStarRank)(obj))).maxcount, writer);
                List<TGetStarRank> field = (((NGAckGetStarRank)(obj))).starrankList;
                if (field == null)
                {

                }
                else
                {
                    List<TGetStarRank> list = field;
                
                    // list.Count is an int, and the cast to UInt16 keeps only its low 16 bits; for
                    // example, 70000 items produce a prefix of 4464.
                    System.Int32 count = list.Count;
                    ProtoWriter.WriteUInt16((UInt16)count, writer);

                    // Entries go through WriteTGetStarRank in list order. The reader appends them
                    // in the same order, so ranking positions survive the round trip.
                    foreach (TGetStarRank item in list)
                    {
                        WriteTGetStarRank(item, writer);
                    }
                }
            }
        }
        /// <summary>
        /// Reads two UInt32 paging values and then a count-prefixed list of TGetStarRank entries,
        /// mirroring WriteNGAckGetStarRank field for field.
        /// </summary>
        private static NGAckGetStarRank ReadNGAckGetStarRank(NGAckGetStarRank obj, ProtoReader reader)
        {
            {
                if (((NGAckGetStarRank)(obj)) == null)
                {

                    NGAckGetStarRank created = new NGAckGetStarRank();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                if (((NGAckGetStarRank)(obj)) == null)
                {

                    NGAckGetStarRank created = new NGAckGetStarRank();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The first UInt32 goes to pageindex. It must be read before maxcount because the
                // writer emits pageindex first.
                System.UInt32 value = reader.ReadUInt32();
                (((NGAckGetStarRank)(obj))).pageindex = value;
                if (((NGAckGetStarRank)(obj)) == null)
                {

                    NGAckGetStarRank created = new NGAckGetStarRank();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                // value is reused for the second UInt32, maxcount. Since both fields share one
                // type, swapping these two reads would exchange their contents without any error.
                value = reader.ReadUInt32();
                (((NGAckGetStarRank)(obj))).maxcount = value;
                if (((NGAckGetStarRank)(obj)) == null)
                {

                    NGAckGetStarRank created = new NGAckGetStarRank();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<TGetStarRank> list = (((NGAckGetStarRank)(obj))).starrankList;
                if (list == null)
                {

                    list = new List<TGetStarRank>();
                }
                // The rank count follows directly after maxcount. A prefix of 0 leaves the loop
                // unentered.
                System.UInt16 count = reader.ReadUInt16();
                
                while (count != 0)
                {

                    // Each rank entry is built from null by ReadTGetStarRank and appended,
                    // preserving wire order.
                    list.Add(ReadTGetStarRank(null, reader));
                    count = (UInt16)(count-1);
                }
                if (((NGAckGetStarRank)(obj)) == null)
                {

                    NGAckGetStarRank created = new NGAckGetStarRank();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                return obj;
            }

        }
        /// <summary>
        /// This message has no fields. After the exact-type check nothing is passed to the writer,
        /// so an instance contributes no bytes.
        /// </summary>
        private static void WriteNGAckGetStarReset(NGAckGetStarReset obj, ProtoWriter writer)
        {

            {
                if (((NGAckGetStarReset)obj).GetType() != typeof(NGAckGetStarReset))
                    TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetStarReset), ((((NGAckGetStarReset)obj)).GetType()));
                
            }
        }
        /// <summary>
        /// Mirrors the empty writer: it consumes no input and only supplies a new instance when
        /// given null, or returns the one passed in.
        /// </summary>
        private static NGAckGetStarReset ReadNGAckGetStarReset(NGAckGetStarReset obj, ProtoReader reader)
        {
            {
                if (((NGAckGetStarReset)(obj)) == null)
                {

                    NGAckGetStarReset created = new NGAckGetStarReset();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                if (((NGAckGetStarReset)(obj)) == null)
                {

                    NGAckGetStarReset created = new NGAckGetStarReset();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                return obj;
            }

        }
        /// <summary>
        /// Writes two lists back to back, vecCommonGiftList and then vecVipGiftList. Each one is
        /// encoded as its own UInt16 count followed by IdCount entries through WriteIdCount.
        /// </summary>
        private static void WriteNGAckGetStarSweet(NGAckGetStarSweet obj, ProtoWriter writer)
        {

            {
                if (((NGAckGetStarSweet)obj).GetType() != typeof(NGAckGetStarSweet))
                    TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetStarSweet), ((((NGAckGetStarSweet)obj)).GetType()));
                // The common list comes first. Its prefix and entries must be fully written before
                // the VIP list starts, because the reader consumes them in that order.
                List<IdCount> commonField = (((NGAckGetStarSweet)(obj))).vecCommonGiftList;
                if (commonField == null)
                {

                }
                else
                {
                    List<IdCount> list = commonField;
                
                    // With 2 common entries and 1 VIP entry, the output is prefix 2, two IdCount
                    // bodies, prefix 1, then one IdCount body.
                    System.Int32 count = list.Count;
                    ProtoWriter.WriteUInt16((UInt16)count, writer);

                    foreach (IdCount item in list)
                    {
                        WriteIdCount(item, writer);
                    }
                }
                // The VIP list's prefix follows immediately after the last common entry. Only the
                // first count marks where one list ends and the next begins.
                List<IdCount> vipField = (((NGAckGetStarSweet)(obj))).vecVipGiftList;
                if (vipField == null)
                {

                }
                else
                {
                    List<IdCount> list = vipField;
                
                    System.Int32 count = list.Count;
                    ProtoWriter.WriteUInt16((UInt16)count, writer);

                    foreach (IdCount item in list)
                    {
                        WriteIdCount(item, writer);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the common gift list and then the VIP gift list, each as a UInt16 count followed
        /// by IdCount entries decoded by ReadIdCount.
        /// </summary>
        private static NGAckGetStarSweet ReadNGAckGetStarSweet(NGAckGetStarSweet obj, ProtoReader reader)
        {
            {
                if (((NGAckGetStarSweet)(obj)) == null)
                {

                    NGAckGetStarSweet created = new NGAckGetStarSweet();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                if (((NGAckGetStarSweet)(obj)) == null)
                {

                    NGAckGetStarSweet created = new NGAckGetStarSweet();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<IdCount> list = (((NGAckGetStarSweet)(obj))).vecCommonGiftList;
                if (list == null)
                {

                    list = new List<IdCount>();
                }
                // This prefix covers only the common gift entries. The loop below must consume
                // exactly that many before the VIP prefix is read.
                System.UInt16 count = reader.ReadUInt16();
                
                while (count != 0)
                {

                    // Each IdCount is decoded from null and appended in wire order.
                    list.Add(ReadIdCount(null, reader));
                    count = (UInt16)(count-1);
                }
                if (((NGAckGetStarSweet)(obj)) == null)
                {

                    NGAckGetStarSweet created = new NGAckGetStarSweet();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The same locals are reused for the second list. list now refers to
                // vecVipGiftList, and count is reloaded from the next prefix.
                list = (((NGAckGetStarSweet)(obj))).vecVipGiftList;
                if (list == null)
                {

                    list = new List<IdCount>();
                }
                // Read after all common entries, this is the VIP list's own count. A value of 0
                // ends the message with no VIP entries.
                count = reader.ReadUInt16();
                
                while (count != 0)
                {

                    list.Add(ReadIdCount(null, reader));
                    count = (UInt16)(count-1);
                }
                if (((NGAckGetStarSweet)(obj)) == null)
                {

                    NGAckGetStarSweet created = new NGAckGetStarSweet();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                return obj;
            }

        }
        /// <summary>
        /// Writes vecCampHistroyList as a UInt16 count followed by one TTrialsCampHistory body per
        /// entry, with no other fields in the message.
        /// </summary>
        private static void WriteNGAckGetTrialsCampHistoryList(NGAckGetTrialsCampHistoryList obj, ProtoWriter writer)
        {

            {
                if (((NGAckGetTrialsCampHistoryList)obj).GetType() != typeof(NGAckGetTrialsCampHistoryList))
                    TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetTrialsCampHistoryList), ((((NGAckGetTrialsCampHistoryList)obj)).GetType()));
                List<TTrialsCampHistory> field = (((NGAckGetTrialsCampHistoryList)(obj))).vecCampHistroyList;
                if (field == null)
                {

                }
                else
                {
                    List<TTrialsCampHistory> list = field;
                
                    System.Int32 count = list.Count;
                    // The prefix is the list's Count cut to 16 bits, matching the UInt16 the
                    // reader takes as its loop bound.
                    ProtoWriter.WriteUInt16((UInt16)count, writer);

                    foreach (TTrialsCampHistory item in list)
                    {
                        WriteTTrialsCampHistory(item, writer);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the single history list back: one UInt16 prefix, then that many TTrialsCampHistory
        /// entries decoded with null targets.
        /// </summary>
        private static NGAckGetTrialsCampHistoryList ReadNGAckGetTrialsCampHistoryList(NGAckGetTrialsCampHistoryList obj, ProtoReader reader)
        {
            {
                if (((NGAckGetTrialsCampHistoryList)(obj)) == null)
                {

                    NGAckGetTrialsCampHistoryList created = new NGAckGetTrialsCampHistoryList();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                if (((NGAckGetTrialsCampHistoryList)(obj)) == null)
                {

                    NGAckGetTrialsCampHistoryList created = new NGAckGetTrialsCampHistoryList();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<TTrialsCampHistory> list = (((NGAckGetTrialsCampHistoryList)(obj))).vecCampHistroyList;
                if (list == null)
                {

                    list = new List<TTrialsCampHistory>();
                }
                // The prefix is the only field before the entries. A value of 0 means the message
                // body ends right here.
                System.UInt16 count = reader.ReadUInt16();
                
                while (count != 0)
                {

                    // Entries are appended in the order they appear, which is the order the writer
                    // iterated the list.
                    list.Add(ReadTTrialsCampHistory(null, reader));
                    count = (UInt16)(count-1);
                }
                if (((NGAckGetTrialsCampHistoryList)(obj)) == null)
                {

                    NGAckGetTrialsCampHistoryList created = new NGAckGetTrialsCampHistoryList();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                return obj;
            }

        }
        /// <summary>
        /// Another field-less message: the body writes nothing after the exact-type check.
        /// </summary>
        private static void WriteNGAckGetVipDayGiftAck(NGAckGetVipDayGiftAck obj, ProtoWriter writer)
        {

            {
                if (((NGAckGetVipDayGiftAck)obj).GetType() != typeof(NGAckGetVipDayGiftAck))
                    TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetVipDayGiftAck), ((((NGAckGetVipDayGiftAck)obj)).GetType()));
                
            }
        }
        /// <summary>
        /// Consumes no input. It only guarantees that a non-null NGAckGetVipDayGiftAck is returned.
        /// </summary>
        private static NGAckGetVipDayGiftAck ReadNGAckGetVipDayGiftAck(NGAckGetVipDayGiftAck obj, ProtoReader reader)
        {
            {
                if (((NGAckGetVipDayGiftAck)(obj)) == null)
                {

                    NGAckGetVipDayGiftAck created = new NGAckGetVipDayGiftAck();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                if (((NGAckGetVipDayGiftAck)(obj)) == null)
                {

                    NGAckGetVipDayGiftAck created = new NGAckGetVipDayGiftAck();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                return obj;
            }

        }
        /// <summary>
        /// Field-less like NGAckGetVipDayGiftAck; the exact-type check is the only work done.
        /// </summary>
        private static void WriteNGAckGetVipGiftAck(NGAckGetVipGiftAck obj, ProtoWriter writer)
        {

            {
                if (((NGAckGetVipGiftAck)obj).GetType() != typeof(NGAckGetVipGiftAck))
                    TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetVipGiftAck), ((((NGAckGetVipGiftAck)obj)).GetType()));
                
            }
        }
        /// <summary>
        /// Reads nothing and returns either the caller's instance or a new one handed to
        /// NoteObject.
        /// </summary>
        private static NGAckGetVipGiftAck ReadNGAckGetVipGiftAck(NGAckGetVipGiftAck obj, ProtoReader reader)
        {
            {
                if (((NGAckGetVipGiftAck)(obj)) == null)
                {

                    NGAckGetVipGiftAck created = new NGAckGetVipGiftAck();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                if (((NGAckGetVipGiftAck)(obj)) == null)
                {

                    NGAckGetVipGiftAck created = new NGAckGetVipGiftAck();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                return obj;
            }

        }
        /// <summary>
        /// Writes one byte, daygift, followed by the NGTGift list held in the field len, encoded as
        /// a count and its entries.
        /// </summary>
        private static void WriteNGAckGetVitGiftListAck(NGAckGetVitGiftListAck obj, ProtoWriter writer)
        {

            {
                if (((NGAckGetVitGiftListAck)obj).GetType() != typeof(NGAckGetVitGiftListAck))
                    TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGetVitGiftListAck), ((((NGAckGetVitGiftListAck)obj)).GetType()));
                // daygift is written as a single byte, so only values 0 through 255 can be
                // represented.
                ProtoWriter.WriteByte((((NGAckGetVitGiftListAck)(obj))).daygift, writer);
                // len is the list of NGTGift entries. Its Count becomes the UInt16 prefix written
                // just below.
                List<NGTGift> field = (((NGAckGetVitGiftListAck)(obj))).len;
                if (field == null)
                {

                }
                else
                {
                    List<NGTGift> list = field;
                
                    System.Int32 count = list.Count;
                    ProtoWriter.WriteUInt16((UInt16)count, writer);

                    foreach (NGTGift item in list)
                    {
                        // Each gift is encoded by WriteNGTGift in list order, directly after the
                        // prefix.
                        WriteNGTGift(item, writer);
                    }
                }
            }
        }
        /// <summary>
        /// Reads daygift as a byte, then the count-prefixed NGTGift list, matching
        /// WriteNGAckGetVitGiftListAck.
        /// </summary>
        private static NGAckGetVitGiftListAck ReadNGAckGetVitGiftListAck(NGAckGetVitGiftListAck obj, ProtoReader reader)
        {
            {
                if (((NGAckGetVitGiftListAck)(obj)) == null)
                {

                    NGAckGetVitGiftListAck created = new NGAckGetVitGiftListAck();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                if (((NGAckGetVitGiftListAck)(obj)) == null)
                {

                    NGAckGetVitGiftListAck created = new NGAckGetVitGiftListAck();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The byte must be consumed before the list prefix, since the writer emits daygift
                // first.
                System.Byte value = reader.ReadByte();
                (((NGAckGetVitGiftListAck)(obj))).daygift = value;
                if (((NGAckGetVitGiftListAck)(obj)) == null)
                {

                    NGAckGetVitGiftListAck created = new NGAckGetVitGiftListAck();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<NGTGift> list = (((NGAckGetVitGiftListAck)(obj))).len;
                if (list == null)
                {

                    list = new List<NGTGift>();
                }
                // This UInt16 prefix sets how many NGTGift entries follow. Each entry is decoded
                // by ReadNGTGift from null.
                System.UInt16 count = reader.ReadUInt16();
                
                while (count != 0)
                {

                    list.Add(ReadNGTGift(null, reader));
                    count = (UInt16)(count-1);
                }
                if (((NGAckGetVitGiftListAck)(obj)) == null)
                {

                    NGAckGetVitGiftListAck created = new NGAckGetVitGiftListAck();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                return obj;
            }

        }
        /// <summary>
        /// Writes Opactlist as a UInt16 count followed by TopActive entries, and nothing else.
        /// </summary>
        private static void WriteNGAckGMTActiveList(NGAckGMTActiveList obj, ProtoWriter writer)
        {

            {
                if (((NGAckGMTActiveList)obj).GetType() != typeof(NGAckGMTActiveList))
                    TypeModel.ThrowUnexpectedSubtype(typeof(NGAckGMTActiveList), ((((NGAckGMTActiveList)obj)).GetType()));
                List<TopActive> field = (((NGAckGMTActiveList)(obj))).Opactlist;
                if (field == null)
                {

                }
                else
                {
                    List<TopActive> list = field;
                
                    System.Int32 count = list.Count;
                    ProtoWriter.WriteUInt16((UInt16)count, writer);

                    foreach (TopActive item in list)
                    {
                        // Each entry is encoded through WriteTopActive, one after another with no
                        // separators.
                        WriteTopActive(item, writer);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the Opactlist entries back from a UInt16 prefix and TopActive bodies.
        /// </summary>
        private static NGAckGMTActiveList ReadNGAckGMTActiveList(NGAckGMTActiveList obj, ProtoReader reader)
        {
            {
                if (((NGAckGMTActiveList)(obj)) == null)
                {

                    NGAckGMTActiveList created = new NGAckGMTActiveList();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                if (((NGAckGMTActiveList)(obj)) == null)
                {

                    NGAckGMTActiveList created = new NGAckGMTActiveList();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<TopActive> list = (((NGAckGMTActiveList)(obj))).Opactlist;
                if (list == null)
                {

                    list = new List<TopActive>();
                }
                // For a prefix of 2, the loop reads two TopActive entries and then returns; a
                // prefix of 0 returns right away.
                System.UInt16 count = reader.ReadUInt16();
                
                while (count != 0)
                {

                    list.Add(ReadTopActive(null, reader));
                    count = (UInt16)(count-1);
                }
                if (((NGAckGMTActiveList)(obj)) == null)
                {

                    NGAckGMTActiveList created = new NGAckGMTActiveList();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                return obj;
            }

        }
        /// <summary>
        /// Writes award and store as single bytes and then dwOpenCountDown as a UInt32. The message
        /// holds no lists.
        /// </summary>
        private static void WriteNGAckHasAward(NGAckHasAward obj, ProtoWriter writer)
        {

            {
                if (((NGAckHasAward)obj).GetType() != typeof(NGAckHasAward))
                    TypeModel.ThrowUnexpectedSubtype(typeof(NGAckHasAward), ((((NGAckHasAward)obj)).GetType()));
                ProtoWriter.WriteByte((((NGAckHasAward)(obj))).award, writer);
                ProtoWriter.WriteByte((((NGAckHasAward)(obj))).store, writer);
                // The countdown comes last and is wider than the two byte flags before it, so the
                // reader must switch from ReadByte to ReadUInt32 at this point.
                ProtoWriter.WriteUInt32((((NGAckHasAward)(obj))).dwOpenCountDown, writer);
            }
        }
        /// <summary>
        /// Reads award, store and dwOpenCountDown in that order, matching WriteNGAckHasAward.
        /// </summary>
        private static NGAckHasAward ReadNGAckHasAward(NGAckHasAward obj, ProtoReader reader)
        {
            {
                if (((NGAckHasAward)(obj)) == null)
                {

                    NGAckHasAward created = new NGAckHasAward();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                if (((NGAckHasAward)(obj)) == null)
                {

                    NGAckHasAward created = new NGAckHasAward();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // award and store share the Byte local value. Their order alone decides which
                // field gets which byte.
                System.Byte value = reader.ReadByte();
                (((NGAckHasAward)(obj))).award = value;
                if (((NGAckHasAward)(obj)) == null)
                {

                    NGAckHasAward created = new NGAckHasAward();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                value = reader.ReadByte();
                (((NGAckHasAward)(obj))).store = value;
                if (((NGAckHasAward)(obj)) == null)
                {

                    NGAckHasAward created = new NGAckHasAward();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                // The countdown uses its own UInt32 local because it is a different type from the
                // two flags read just before it.
                System.UInt32 countDown = reader.ReadUInt32();
                (((NGAckHasAward)(obj))).dwOpenCountDown = countDown;
                if (((NGAckHasAward)(obj)) == null)
                {

                    NGAckHasAward created = new NGAckHasAward();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                return obj;
            }

        }
        /// <summary>
        /// Writes heroID then awakeLv, both as UInt32.
        /// </summary>
        private static void WriteNGAckHeroAwake(NGAckHeroAwake obj, ProtoWriter writer)
        {

            {
                if (((NGAckHeroAwake)obj).GetType() != typeof(NGAckHeroAwake))
                    TypeModel.ThrowUnexpectedSubtype(typeof(NGAckHeroAwake), ((((NGAckHeroAwake)obj)).GetType()));
                ProtoWriter.WriteUInt32((((NGAckHeroAwake)(obj))).heroID, writer);
                ProtoWriter.WriteUInt32((((NGAckHeroAwake)(obj))).awakeLv, writer);
            }
        }
        /// <summary>
        /// Reads heroID and awakeLv back in the same order the writer used.
        /// </summary>
        private static NGAckHeroAwake ReadNGAckHeroAwake(NGAckHeroAwake obj, ProtoReader reader)
        {
            {
                if (((NGAckHeroAwake)(obj)) == null)
                {

                    NGAckHeroAwake created = new NGAckHeroAwake();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                if (((NGAckHeroAwake)(obj)) == null)
                {

                    NGAckHeroAwake created = new NGAckHeroAwake();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                System.UInt32 value = reader.ReadUInt32();
                (((NGAckHeroAwake)(obj))).heroID = value;
                if (((NGAckHeroAwake)(obj)) == null)
                {

                    NGAckHeroAwake created = new NGAckHeroAwake();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                // value is reused for awakeLv. Reading awakeLv first would put the hero id into
                // the level field, and no error would be raised.
                value = reader.ReadUInt32();
                (((NGAckHeroAwake)(obj))).awakeLv = value;
                if (((NGAckHeroAwake)(obj)) == null)
                {

                    NGAckHeroAwake created = new NGAckHeroAwake();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                return obj;
            }

        }
        /// <summary>
        /// Writes uid as a UInt64, then grade as a UInt32.
        /// </summary>
        private static void WriteNGAckHeroBreakUp(NGAckHeroBreakUp obj, ProtoWriter writer)
        {

            {
                if (((NGAckHeroBreakUp)obj).GetType() != typeof(NGAckHeroBreakUp))
                    TypeModel.ThrowUnexpectedSubtype(typeof(NGAckHeroBreakUp), ((((NGAckHeroBreakUp)obj)).GetType()));
                ProtoWriter.WriteUInt64((((NGAckHeroBreakUp)(obj))).uid, writer);
                ProtoWriter.WriteUInt32((((NGAckHeroBreakUp)(obj))).grade, writer);
            }
        }
        /// <summary>
        /// Reads uid as a UInt64 and grade as a UInt32. The widths must match the writer's, or
        /// every later value in the stream shifts.
        /// </summary>
        private static NGAckHeroBreakUp ReadNGAckHeroBreakUp(NGAckHeroBreakUp obj, ProtoReader reader)
        {
            {
                if (((NGAckHeroBreakUp)(obj)) == null)
                {

                    NGAckHeroBreakUp created = new NGAckHeroBreakUp();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                if (((NGAckHeroBreakUp)(obj)) == null)
                {

                    NGAckHeroBreakUp created = new NGAckHeroBreakUp();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // uid is the wide value, so it is read with ReadUInt64 into its own local rather
                // than the UInt32 ones used elsewhere.
                System.UInt64 uid = reader.ReadUInt64();
                (((NGAckHeroBreakUp)(obj))).uid = uid;
                if (((NGAckHeroBreakUp)(obj)) == null)
                {

                    NGAckHeroBreakUp created = new NGAckHeroBreakUp();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                System.UInt32 grade = reader.ReadUInt32();
                (((NGAckHeroBreakUp)(obj))).grade = grade;
                if (((NGAckHeroBreakUp)(obj)) == null)
                {

                    NGAckHeroBreakUp created = new NGAckHeroBreakUp();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                return obj;
            }

        }
        /// <summary>
        /// Writes uid as UInt64, then level and exp as UInt32, in that order.
        /// </summary>
        private static void WriteNGAckHeroLevelUp(NGAckHeroLevelUp obj, ProtoWriter writer)
        {

            {
                if (((NGAckHeroLevelUp)obj).GetType() != typeof(NGAckHeroLevelUp))
                    TypeModel.ThrowUnexpectedSubtype(typeof(NGAckHeroLevelUp), ((((NGAckHeroLevelUp)obj)).GetType()));
                ProtoWriter.WriteUInt64((((NGAckHeroLevelUp)(obj))).uid, writer);
                ProtoWriter.WriteUInt32((((NGAckHeroLevelUp)(obj))).level, writer);
                ProtoWriter.WriteUInt32((((NGAckHeroLevelUp)(obj))).exp, writer);
            }
        }
        /// <summary>
        /// Reads uid, level and exp in the writer's order; uid is 64-bit and the other two are
        /// 32-bit.
        /// </summary>
        private static NGAckHeroLevelUp ReadNGAckHeroLevelUp(NGAckHeroLevelUp obj, ProtoReader reader)
        {
            {
                if (((NGAckHeroLevelUp)(obj)) == null)
                {

                    NGAckHeroLevelUp created = new NGAckHeroLevelUp();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                if (((NGAckHeroLevelUp)(obj)) == null)
                {

                    NGAckHeroLevelUp created = new NGAckHeroLevelUp();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                System.UInt64 uid = reader.ReadUInt64();
                (((NGAckHeroLevelUp)(obj))).uid = uid;
                if (((NGAckHeroLevelUp)(obj)) == null)
                {

                    NGAckHeroLevelUp created = new NGAckHeroLevelUp();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                // level and exp share the local value. Level is read first because the writer
                // emits level before exp.
                System.UInt32 value = reader.ReadUInt32();
                (((NGAckHeroLevelUp)(obj))).level = value;
                if (((NGAckHeroLevelUp)(obj)) == null)
                {

                    NGAckHeroLevelUp created = new NGAckHeroLevelUp();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                // exp is the final value in this message; nothing else is read after it.
                value = reader.ReadUInt32();
                (((NGAckHeroLevelUp)(obj))).exp = value;
                if (((NGAckHeroLevelUp)(obj)) == null)
                {

                    NGAckHeroLevelUp created = new NGAckHeroLevelUp();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                return obj;
            }

        }
        /// <summary>
        /// Writes heroList as a UInt16 count followed by THeroCard entries encoded by
        /// WriteTHeroCard.
        /// </summary>
        private static void WriteNGAckHeroList(NGAckHeroList obj, ProtoWriter writer)
        {

            {
                if (((NGAckHeroList)obj).GetType() != typeof(NGAckHeroList))
                    TypeModel.ThrowUnexpectedSubtype(typeof(NGAckHeroList), ((((NGAckHeroList)obj)).GetType()));
                List<THeroCard> field = (((NGAckHeroList)(obj))).heroList;
                if (field == null)
                {

                }
                else
                {
                    List<THeroCard> list = field;
                
                    System.Int32 count = list.Count;
                    // The prefix is heroList.Count cut to 16 bits, matching the reader's UInt16
                    // loop bound.
                    ProtoWriter.WriteUInt16((UInt16)count, writer);

                    foreach (THeroCard item in list)
                    {
                        WriteTHeroCard(item, writer);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the THeroCard list back from its UInt16 prefix, decoding each card from null.
        /// </summary>
        private static NGAckHeroList ReadNGAckHeroList(NGAckHeroList obj, ProtoReader reader)
        {
            {
                if (((NGAckHeroList)(obj)) == null)
                {

                    NGAckHeroList created = new NGAckHeroList();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                if (((NGAckHeroList)(obj)) == null)
                {

                    NGAckHeroList created = new NGAckHeroList();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<THeroCard> list = (((NGAckHeroList)(obj))).heroList;
                if (list == null)
                {

                    list = new List<THeroCard>();
                }
                System.UInt16 count = reader.ReadUInt16();
                
                while (count != 0)
                {

                    // Each card is a new object decoded by ReadTHeroCard and appended in wire
                    // order.
                    list.Add(ReadTHeroCard(null, reader));
                    count = (UInt16)(count-1);
                }
                if (((NGAckHeroList)(obj)) == null)
                {

                    NGAckHeroList created = new NGAckHeroList();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                return obj;
            }

        }
        /// <summary>
        /// Writes purple_times as a UInt16, then the len list of NGTRecruitHero entries as a count
        /// and bodies.
        /// </summary>
        private static void WriteNGAckHeroRecruit(NGAckHeroRecruit obj, ProtoWriter writer)
        {

            {
                if (((NGAckHeroRecruit)obj).GetType() != typeof(NGAckHeroRecruit))
                    TypeModel.ThrowUnexpectedSubtype(typeof(NGAckHeroRecruit), ((((NGAckHeroRecruit)obj)).GetType()));
                // purple_times is a UInt16 here, while the field of the same name in
                // NGAckHeroRecruitInfo is written as a UInt32. The two messages therefore cannot
                // share read or write code for it.
                ProtoWriter.WriteUInt16((((NGAckHeroRecruit)(obj))).purple_times, writer);
                List<NGTRecruitHero> field = (((NGAckHeroRecruit)(obj))).len;
                if (field == null)
                {

                }
                else
                {
                    List<NGTRecruitHero> list = field;
                
                    System.Int32 count = list.Count;
                    ProtoWriter.WriteUInt16((UInt16)count, writer);

                    foreach (NGTRecruitHero item in list)
                    {
                        WriteNGTRecruitHero(item, writer);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the UInt16 purple_times and then the count-prefixed NGTRecruitHero list, matching
        /// WriteNGAckHeroRecruit.
        /// </summary>
        private static NGAckHeroRecruit ReadNGAckHeroRecruit(NGAckHeroRecruit obj, ProtoReader reader)
        {
            {
                if (((NGAckHeroRecruit)(obj)) == null)
                {

                    NGAckHeroRecruit created = new NGAckHeroRecruit();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                if (((NGAckHeroRecruit)(obj)) == null)
                {

                    NGAckHeroRecruit created = new NGAckHeroRecruit();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // ReadUInt16 is used to match the writer's width for this field in this message.
                System.UInt16 purpleTimes = reader.ReadUInt16();
                (((NGAckHeroRecruit)(obj))).purple_times = purpleTimes;
                if (((NGAckHeroRecruit)(obj)) == null)
                {

                    NGAckHeroRecruit created = new NGAckHeroRecruit();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<NGTRecruitHero> list = (((NGAckHeroRecruit)(obj))).len;
                if (list == null)
                {

                    list = new List<NGTRecruitHero>();
                }
                // The list prefix comes right after purple_times. Each NGTRecruitHero is then
                // decoded from null by ReadNGTRecruitHero.
                System.UInt16 count = reader.ReadUInt16();
                
                while (count != 0)
                {

                    list.Add(ReadNGTRecruitHero(null, reader));
                    count = (UInt16)(count-1);
                }
                if (((NGAckHeroRecruit)(obj)) == null)
                {

                    NGAckHeroRecruit created = new NGAckHeroRecruit();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                return obj;
            }

        }
        /// <summary>
        /// Writes five UInt32 values, then two lists: herolen of NGTCodeBackItem entries, and
        /// event_hero of plain uint ids. Each list carries its own UInt16 count.
        /// </summary>
        private static void WriteNGAckHeroRecruitInfo(NGAckHeroRecruitInfo obj, ProtoWriter writer)
        {

            {
                if (((NGAckHeroRecruitInfo)obj).GetType() != typeof(NGAckHeroRecruitInfo))
                    TypeModel.ThrowUnexpectedSubtype(typeof(NGAckHeroRecruitInfo), ((((NGAckHeroRecruitInfo)obj)).GetType()));
                // The five UInt32 fields go out in the order last_time, purple_times,
                // event_purple_times, event_hero_id, last_timeEvent. The reader relies on this
                // order alone to tell them apart.
                ProtoWriter.WriteUInt32((((NGAckHeroRecruitInfo)(obj))).last_time, writer);
                ProtoWriter.WriteUInt32((((NGAckHeroRecruitInfo)(obj))).purple_times, writer);
                ProtoWriter.WriteUInt32((((NGAckHeroRecruitInfo)(obj))).event_purple_times, writer);
                ProtoWriter.WriteUInt32((((NGAckHeroRecruitInfo)(obj))).event_hero_id, writer);
                ProtoWriter.WriteUInt32((((NGAckHeroRecruitInfo)(obj))).last_timeEvent, writer);
                // herolen holds NGTCodeBackItem entries and is written before event_hero, so its
                // prefix is the first count in the message.
                List<NGTCodeBackItem> codeBackField = (((NGAckHeroRecruitInfo)(obj))).herolen;
                if (codeBackField == null)
                {

                }
                else
                {
                    List<NGTCodeBackItem> list = codeBackField;
                
                    System.Int32 count = list.Count;
                    ProtoWriter.WriteUInt16((UInt16)count, writer);

                    foreach (NGTCodeBackItem item in list)
                    {
                        WriteNGTCodeBackItem(item, writer);
                    }
                }
                // event_hero is a list of bare uint values. Each one is written inline with
                // WriteUInt32 rather than through a per-element Write method.
                List<uint> eventHeroField = (((NGAckHeroRecruitInfo)(obj))).event_hero;
                if (eventHeroField == null)
                {

                }
                else
                {
                    List<uint> heroIds = eventHeroField;
                
                    System.Int32 count = heroIds.Count;
                    // The second prefix follows directly after the last NGTCodeBackItem. It counts
                    // ids, not objects.
                    ProtoWriter.WriteUInt16((UInt16)count, writer);

                    foreach (uint heroId in heroIds)
                    {
                        ProtoWriter.WriteUInt32((UInt32)heroId, writer);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the five UInt32 scalars, then the NGTCodeBackItem list and the uint id list, in
        /// the order WriteNGAckHeroRecruitInfo emits them.
        /// </summary>
        private static NGAckHeroRecruitInfo ReadNGAckHeroRecruitInfo(NGAckHeroRecruitInfo obj, ProtoReader reader)
        {
            {
                if (((NGAckHeroRecruitInfo)(obj)) == null)
                {

                    NGAckHeroRecruitInfo created = new NGAckHeroRecruitInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                if (((NGAckHeroRecruitInfo)(obj)) == null)
                {

                    NGAckHeroRecruitInfo created = new NGAckHeroRecruitInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // All five scalars reuse the local value, so only their sequence decides which
                // field each number lands in. Inserting a field on one side without the other
                // would shift every later assignment.
                System.UInt32 value = reader.ReadUInt32();
                (((NGAckHeroRecruitInfo)(obj))).last_time = value;
                if (((NGAckHeroRecruitInfo)(obj)) == null)
                {

                    NGAckHeroRecruitInfo created = new NGAckHeroRecruitInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                value = reader.ReadUInt32();
                (((NGAckHeroRecruitInfo)(obj))).purple_times = value;
                if (((NGAckHeroRecruitInfo)(obj)) == null)
                {

                    NGAckHeroRecruitInfo created = new NGAckHeroRecruitInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                value = reader.ReadUInt32();
                (((NGAckHeroRecruitInfo)(obj))).event_purple_times = value;
                if (((NGAckHeroRecruitInfo)(obj)) == null)
                {

                    NGAckHeroRecruitInfo created = new NGAckHeroRecruitInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                value = reader.ReadUInt32();
                (((NGAckHeroRecruitInfo)(obj))).event_hero_id = value;
                if (((NGAckHeroRecruitInfo)(obj)) == null)
                {

                    NGAckHeroRecruitInfo created = new NGAckHeroRecruitInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                // last_timeEvent is the last scalar. The next value in the stream is the first
                // list prefix.
                value = reader.ReadUInt32();
                (((NGAckHeroRecruitInfo)(obj))).last_timeEvent = value;
                if (((NGAckHeroRecruitInfo)(obj)) == null)
                {

                    NGAckHeroRecruitInfo created = new NGAckHeroRecruitInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<NGTCodeBackItem> codeBackList = (((NGAckHeroRecruitInfo)(obj))).herolen;
                if (codeBackList == null)
                {

                    codeBackList = new List<NGTCodeBackItem>();
                }
                // This prefix counts NGTCodeBackItem entries. Each one is decoded from null by
                // ReadNGTCodeBackItem and appended in order.
                System.UInt16 count = reader.ReadUInt16();
                
                while (count != 0)
                {

                    codeBackList.Add(ReadNGTCodeBackItem(null, reader));
                    count = (UInt16)(count-1);
                }
                if (((NGAckHeroRecruitInfo)(obj)) == null)
                {

                    NGAckHeroRecruitInfo created = new NGAckHeroRecruitInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<uint> heroIds = (((NGAckHeroRecruitInfo)(obj))).event_hero;
                if (heroIds == null)
                {

                    heroIds = new List<uint>();
                }
                // A separate counter, heroCount, is read for the id list. It is the second prefix
                // in the message, coming after all code-back entries.
                System.UInt16 heroCount = reader.ReadUInt16();
                System.UInt32 heroId;
                
                while (heroCount != 0)
                {
            
                    // Each id is a bare UInt32 with no per-element header. For example, a prefix
                    // of 2 followed by ids 101 and 205 adds both in that order as heroCount falls
                    // from 2 to 1 to 0.
                    heroId = reader.ReadUInt32();
                    heroIds.Add(heroId);
                    heroCount = (UInt16)(heroCount-1);
                }
                if (((NGAckHeroRecruitInfo)(obj)) == null)
                {

                    NGAckHeroRecruitInfo created = new NGAckHeroRecruitInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                
                // Returns the caller's instance, or the one created at the start when null was
                // passed, with all seven fields read.
                return obj;
            }

        }
    }
}
