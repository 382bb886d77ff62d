/*
 * Serializes and deserializes a run of game request and acknowledgement messages as one slice of a
 * partial TypeModel, with static Write and Read methods for each message type. Each writer first
 * rejects any runtime subtype, then emits the fields one after another in a fixed order with no
 * field tags, so the matching reader must consume the same fields in exactly the same order and
 * widths. Non-null lists go out as a UInt16 element count followed by the elements, and nested
 * types such as NGAckShopItems and IdCount are handled by calling their own Write or Read method
 * for each element. Readers accept either an existing instance or null; on null they create a
 * fresh instance and hand it to NoteObject before reading any field.
 */
using System;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads spotid and then stars, both as UInt32, straight into obj. The stream carries no
        /// tags or names, so the two reads must stay in this order. Swapping them would silently
        /// exchange the values rather than fail.
        /// </summary>
        private static NGReqSaveSpotStars ReadNGReqSaveSpotStars(NGReqSaveSpotStars obj, OneBuf.ProtoReader source)
        {
            // A caller passing null gets a newly constructed message, which is passed to
            // NoteObject together with the reader before any bytes are consumed.
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSaveSpotStars(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSaveSpotStars(), source); }
            System.UInt32 tmp1 = source.ReadUInt32();
            obj.spotid = tmp1;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSaveSpotStars(), source); }
            System.UInt32 tmp3 = source.ReadUInt32();
            obj.stars = tmp3;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSaveSpotStars(), source); }
            return obj;
        }

        /// <summary>
        /// Layout is a UInt16 count followed by one UInt32 per hero id. A list of ids {7, 9, 12}
        /// therefore writes the count 3 and then 7, 9 and 12 in list order.
        /// </summary>
        private static void WriteNGReqSellHero(NGReqSellHero obj, OneBuf.ProtoWriter dest)
        {
            // The comparison is on the exact runtime type, not assignability, so an instance of
            // any class derived from NGReqSellHero is refused through ThrowUnexpectedSubtype. Only
            // the fields declared for NGReqSellHero would be written.
            if ((obj.GetType() != typeof(NGReqSellHero))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqSellHero), obj.GetType()); }
            System.Collections.Generic.List<System.UInt32> tmp1 = (obj.heroid);
            // When heroid is null this branch is skipped and the method writes nothing at all, not
            // even a zero count. An empty, non-null list writes a count of 0 and no elements.
            if ((tmp1 != null))
            {
                System.Collections.Generic.List<System.UInt32> list = tmp1;
                Int32 length = list.Count;
                // The element count is carried in 16 bits, being the list's Int32 Count converted
                // to UInt16, so the count field itself can express at most 65535.
                OneBuf.ProtoWriter.WriteUInt16(((System.UInt16)(length)), dest);
                foreach (System.UInt32 i in list)
                {
                    OneBuf.ProtoWriter.WriteUInt32(i, dest);
                }
            }
        }

        /// <summary>
        /// Mirrors WriteNGReqSellHero: it reads one UInt16 count, then that many UInt32 values,
        /// appending each to the heroid list taken from obj, or to a new list when heroid is null.
        /// </summary>
        private static NGReqSellHero ReadNGReqSellHero(NGReqSellHero obj, OneBuf.ProtoReader source)
        {
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSellHero(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSellHero(), source); }
            System.Collections.Generic.List<System.UInt32> list = (obj.heroid);
            if ((list == null))
            {
                list = new System.Collections.Generic.List<System.UInt32>();
            }
            // This is the count prefix the writer emitted. A count of 0 skips the loop entirely
            // and consumes no further bytes for this field.
            UInt16 i = source.ReadUInt16();
            while ((i != 0))
            {
                list.Add(source.ReadUInt32());
                // Adding UInt16.MaxValue to a UInt16 wraps around and so acts as a decrement by
                // one. With a count of 3, i goes 3 to 2 (3 + 65535 = 65538, which wraps to 2),
                // then 1, then 0, so exactly three UInt32 values are read.
                i += UInt16.MaxValue;
            }

            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSellHero(), source); }
            return obj;
        }

        /// <summary>
        /// NGReqSellHeroAck carries no fields on the wire. The writer only performs the exact-type
        /// check and emits zero bytes.
        /// </summary>
        private static void WriteNGReqSellHeroAck(NGReqSellHeroAck obj, OneBuf.ProtoWriter dest)
        {
            if ((obj.GetType() != typeof(NGReqSellHeroAck))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqSellHeroAck), obj.GetType()); }
        }

        /// <summary>
        /// Consumes no bytes from source. It returns the instance it was given, or a fresh one
        /// created by the null check.
        /// </summary>
        private static NGReqSellHeroAck ReadNGReqSellHeroAck(NGReqSellHeroAck obj, OneBuf.ProtoReader source)
        {
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSellHeroAck(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSellHeroAck(), source); }
            return obj;
        }

        /// <summary>
        /// Writes the len list as a UInt16 count followed by each NGAckShopItems element back to
        /// back. No per-element length is written, so each element's bytes end exactly where its
        /// own writer stops.
        /// </summary>
        private static void WriteNGReqSellItem(NGReqSellItem obj, OneBuf.ProtoWriter dest)
        {
            if ((obj.GetType() != typeof(NGReqSellItem))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqSellItem), obj.GetType()); }
            System.Collections.Generic.List<NGAckShopItems> tmp1 = (obj.len);
            if ((tmp1 != null))
            {
                System.Collections.Generic.List<NGAckShopItems> list = tmp1;
                Int32 length = list.Count;
                OneBuf.ProtoWriter.WriteUInt16(((System.UInt16)(length)), dest);
                foreach (NGAckShopItems i in list)
                {
                    // Element layout is defined entirely by WriteNGAckShopItems. Any field added
                    // there must also be read by ReadNGAckShopItems, or every later element in
                    // this list would be read from the wrong offset.
                    WriteNGAckShopItems(i, dest);
                }
            }
        }

        /// <summary>
        /// Reads the count and then that many NGAckShopItems elements, adding them to obj.len, or
        /// to a new list when len is null.
        /// </summary>
        private static NGReqSellItem ReadNGReqSellItem(NGReqSellItem obj, OneBuf.ProtoReader source)
        {
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSellItem(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSellItem(), source); }
            System.Collections.Generic.List<NGAckShopItems> list = (obj.len);
            if ((list == null))
            {
                list = new System.Collections.Generic.List<NGAckShopItems>();
            }
            UInt16 i = source.ReadUInt16();
            while ((i != 0))
            {
                // Passes null rather than an existing element, following the same create-when-null
                // convention used by the readers in this file.
                list.Add(ReadNGAckShopItems(null, source));
                // Same wraparound decrement as in ReadNGReqSellHero: adding 65535 lowers the
                // 16-bit counter by one until it reaches 0.
                i += UInt16.MaxValue;
            }

            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSellItem(), source); }
            return obj;
        }

        /// <summary>
        /// Like NGReqSellHeroAck, this acknowledgement has an empty body. Nothing is written beyond
        /// the subtype check.
        /// </summary>
        private static void WriteNGReqSellItemAck(NGReqSellItemAck obj, OneBuf.ProtoWriter dest)
        {
            if ((obj.GetType() != typeof(NGReqSellItemAck))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqSellItemAck), obj.GetType()); }
        }

        /// <summary>
        /// Reads nothing and returns the given or newly created instance.
        /// </summary>
        private static NGReqSellItemAck ReadNGReqSellItemAck(NGReqSellItemAck obj, OneBuf.ProtoReader source)
        {
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSellItemAck(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSellItemAck(), source); }
            return obj;
        }

        /// <summary>
        /// Wire order is tag (UInt32), then the recversID count and UInt64 ids, then the
        /// recversName count and strings, then title and detail. The two lists carry independent
        /// counts, so nothing in this method ties the number of ids to the number of names. For
        /// example, two ids and one name write the counts 2 and 1.
        /// </summary>
        private static void WriteNGReqSendMail(NGReqSendMail obj, OneBuf.ProtoWriter dest)
        {
            if ((obj.GetType() != typeof(NGReqSendMail))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqSendMail), obj.GetType()); }
            System.UInt32 tmp1 = (obj.tag);
            OneBuf.ProtoWriter.WriteUInt32(tmp1, dest);
            // The id list and the name list each get their own null check, so one can be absent
            // while the other is written.
            System.Collections.Generic.List<System.UInt64> tmp3 = (obj.recversID);
            if ((tmp3 != null))
            {
                System.Collections.Generic.List<System.UInt64> list = tmp3;
                Int32 length = list.Count;
                OneBuf.ProtoWriter.WriteUInt16(((System.UInt16)(length)), dest);
                foreach (System.UInt64 i in list)
                {
                    OneBuf.ProtoWriter.WriteUInt64(i, dest);
                }
            }
            System.Collections.Generic.List<System.String> tmp5 = (obj.recversName);
            if ((tmp5 != null))
            {
                System.Collections.Generic.List<System.String> list = tmp5;
                Int32 length = list.Count;
                OneBuf.ProtoWriter.WriteUInt16(((System.UInt16)(length)), dest);
                foreach (System.String i in list)
                {
                    OneBuf.ProtoWriter.WriteString(i, dest);
                }
            }
            // A null title or detail is skipped outright, so no bytes are emitted for that field.
            System.String tmp7 = (obj.title);
            if ((tmp7 != null))
            {
                OneBuf.ProtoWriter.WriteString(tmp7, dest);
            }
            System.String tmp9 = (obj.detail);
            if ((tmp9 != null))
            {
                OneBuf.ProtoWriter.WriteString(tmp9, dest);
            }
        }

        /// <summary>
        /// Reads the fields in exactly the order WriteNGReqSendMail writes them: tag, the id list,
        /// the name list, title, detail.
        /// </summary>
        private static NGReqSendMail ReadNGReqSendMail(NGReqSendMail obj, OneBuf.ProtoReader source)
        {
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSendMail(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSendMail(), source); }
            System.UInt32 tmp1 = source.ReadUInt32();
            obj.tag = tmp1;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSendMail(), source); }
            System.Collections.Generic.List<System.UInt64> list = (obj.recversID);
            if ((list == null))
            {
                list = new System.Collections.Generic.List<System.UInt64>();
            }
            // First count prefix, for the UInt64 receiver ids. A count of 2 reads two UInt64
            // values before moving on to the name list's count.
            UInt16 i = source.ReadUInt16();
            while ((i != 0))
            {
                list.Add(source.ReadUInt64());
                i += UInt16.MaxValue;
            }

            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSendMail(), source); }
            System.Collections.Generic.List<System.String> list2 = (obj.recversName);
            if ((list2 == null))
            {
                list2 = new System.Collections.Generic.List<System.String>();
            }
            // The counter from the first loop is reused. That loop left it at 0, and it is now
            // overwritten with the second list's count, so the name loop starts fresh. For
            // example, a count of 1 reads one string.
            i = source.ReadUInt16();
            while ((i != 0))
            {
                list2.Add(source.ReadString());
                i += UInt16.MaxValue;
            }

            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSendMail(), source); }
            // The title is assigned only when ReadString returns non-null. If it returns null, any
            // title already on a passed-in obj is left as it was.
            System.String s = source.ReadString();
            if ((s != null)) { obj.title = s; }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSendMail(), source); }
            // The detail follows the same rule as the title: a null result leaves the existing
            // value on obj untouched.
            System.String s2 = source.ReadString();
            if ((s2 != null)) { obj.detail = s2; }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSendMail(), source); }
            return obj;
        }

        /// <summary>
        /// Writes a single UInt16 shop type and nothing else.
        /// </summary>
        private static void WriteNGReqShopData(NGReqShopData obj, OneBuf.ProtoWriter dest)
        {
            if ((obj.GetType() != typeof(NGReqShopData))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqShopData), obj.GetType()); }
            System.UInt16 tmp1 = (obj.nShopType);
            OneBuf.ProtoWriter.WriteUInt16(tmp1, dest);
        }

        /// <summary>
        /// Reads back the single UInt16 written by WriteNGReqShopData.
        /// </summary>
        private static NGReqShopData ReadNGReqShopData(NGReqShopData obj, OneBuf.ProtoReader source)
        {
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqShopData(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqShopData(), source); }
            System.UInt16 tmp1 = source.ReadUInt16();
            obj.nShopType = tmp1;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqShopData(), source); }
            return obj;
        }

        /// <summary>
        /// Widths differ per field: nShopType and nBuyCount are UInt16 while unItemID is UInt32.
        /// The reader must use the same widths, because reading any one of them at a different
        /// width would shift every field after it.
        /// </summary>
        private static void WriteNGReqShoping(NGReqShoping obj, OneBuf.ProtoWriter dest)
        {
            if ((obj.GetType() != typeof(NGReqShoping))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqShoping), obj.GetType()); }
            System.UInt16 tmp1 = (obj.nShopType);
            OneBuf.ProtoWriter.WriteUInt16(tmp1, dest);
            System.UInt32 tmp3 = (obj.unItemID);
            OneBuf.ProtoWriter.WriteUInt32(tmp3, dest);
            System.UInt16 tmp5 = (obj.nBuyCount);
            OneBuf.ProtoWriter.WriteUInt16(tmp5, dest);
        }

        /// <summary>
        /// Reads UInt16, UInt32 and UInt16, in the same order and widths as WriteNGReqShoping.
        /// </summary>
        private static NGReqShoping ReadNGReqShoping(NGReqShoping obj, OneBuf.ProtoReader source)
        {
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqShoping(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqShoping(), source); }
            System.UInt16 tmp1 = source.ReadUInt16();
            obj.nShopType = tmp1;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqShoping(), source); }
            System.UInt32 tmp3 = source.ReadUInt32();
            obj.unItemID = tmp3;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqShoping(), source); }
            System.UInt16 tmp5 = source.ReadUInt16();
            obj.nBuyCount = tmp5;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqShoping(), source); }
            return obj;
        }

        /// <summary>
        /// The whole body is one UInt64 report id.
        /// </summary>
        private static void WriteNGReqSingleRecordReport(NGReqSingleRecordReport obj, OneBuf.ProtoWriter dest)
        {
            if ((obj.GetType() != typeof(NGReqSingleRecordReport))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqSingleRecordReport), obj.GetType()); }
            System.UInt64 tmp1 = (obj.reportID);
            OneBuf.ProtoWriter.WriteUInt64(tmp1, dest);
        }

        /// <summary>
        /// Reads the single UInt64 report id.
        /// </summary>
        private static NGReqSingleRecordReport ReadNGReqSingleRecordReport(NGReqSingleRecordReport obj, OneBuf.ProtoReader source)
        {
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSingleRecordReport(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSingleRecordReport(), source); }
            System.UInt64 tmp1 = source.ReadUInt64();
            obj.reportID = tmp1;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSingleRecordReport(), source); }
            return obj;
        }

        /// <summary>
        /// Writes questionid and then anwsid, both UInt32. The reader relies on that order to tell
        /// the two numbers apart.
        /// </summary>
        private static void WriteNGReqSnowAwsQuestion(NGReqSnowAwsQuestion obj, OneBuf.ProtoWriter dest)
        {
            if ((obj.GetType() != typeof(NGReqSnowAwsQuestion))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqSnowAwsQuestion), obj.GetType()); }
            System.UInt32 tmp1 = (obj.questionid);
            OneBuf.ProtoWriter.WriteUInt32(tmp1, dest);
            System.UInt32 tmp3 = (obj.anwsid);
            OneBuf.ProtoWriter.WriteUInt32(tmp3, dest);
        }

        /// <summary>
        /// Reads questionid first and anwsid second, matching the writer.
        /// </summary>
        private static NGReqSnowAwsQuestion ReadNGReqSnowAwsQuestion(NGReqSnowAwsQuestion obj, OneBuf.ProtoReader source)
        {
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSnowAwsQuestion(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSnowAwsQuestion(), source); }
            System.UInt32 tmp1 = source.ReadUInt32();
            obj.questionid = tmp1;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSnowAwsQuestion(), source); }
            System.UInt32 tmp3 = source.ReadUInt32();
            obj.anwsid = tmp3;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSnowAwsQuestion(), source); }
            return obj;
        }

        /// <summary>
        /// Layout is the same as NGReqSellHero's list: a UInt16 count, then one UInt32 per entry of
        /// ques.
        /// </summary>
        private static void WriteNGReqSnowReportQues(NGReqSnowReportQues obj, OneBuf.ProtoWriter dest)
        {
            if ((obj.GetType() != typeof(NGReqSnowReportQues))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqSnowReportQues), obj.GetType()); }
            System.Collections.Generic.List<System.UInt32> tmp1 = (obj.ques);
            if ((tmp1 != null))
            {
                System.Collections.Generic.List<System.UInt32> list = tmp1;
                Int32 length = list.Count;
                OneBuf.ProtoWriter.WriteUInt16(((System.UInt16)(length)), dest);
                foreach (System.UInt32 i in list)
                {
                    OneBuf.ProtoWriter.WriteUInt32(i, dest);
                }
            }
        }

        /// <summary>
        /// Reads the count of ques entries and then that many UInt32 values.
        /// </summary>
        private static NGReqSnowReportQues ReadNGReqSnowReportQues(NGReqSnowReportQues obj, OneBuf.ProtoReader source)
        {
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSnowReportQues(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSnowReportQues(), source); }
            System.Collections.Generic.List<System.UInt32> list = (obj.ques);
            if ((list == null))
            {
                list = new System.Collections.Generic.List<System.UInt32>();
            }
            UInt16 i = source.ReadUInt16();
            while ((i != 0))
            {
                list.Add(source.ReadUInt32());
                // Same 16-bit wraparound decrement. A count of 1 becomes 0 after one read (1 +
                // 65535 = 65536, which wraps to 0).
                i += UInt16.MaxValue;
            }

            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSnowReportQues(), source); }
            return obj;
        }

        /// <summary>
        /// One UInt32 question id.
        /// </summary>
        private static void WriteNGReqSnowStartQuestion(NGReqSnowStartQuestion obj, OneBuf.ProtoWriter dest)
        {
            if ((obj.GetType() != typeof(NGReqSnowStartQuestion))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqSnowStartQuestion), obj.GetType()); }
            System.UInt32 tmp1 = (obj.questionid);
            OneBuf.ProtoWriter.WriteUInt32(tmp1, dest);
        }

        /// <summary>
        /// Reads the single UInt32 question id.
        /// </summary>
        private static NGReqSnowStartQuestion ReadNGReqSnowStartQuestion(NGReqSnowStartQuestion obj, OneBuf.ProtoReader source)
        {
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSnowStartQuestion(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSnowStartQuestion(), source); }
            System.UInt32 tmp1 = source.ReadUInt32();
            obj.questionid = tmp1;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSnowStartQuestion(), source); }
            return obj;
        }

        /// <summary>
        /// One UInt32 unType.
        /// </summary>
        private static void WriteNGReqSpecialShopList(NGReqSpecialShopList obj, OneBuf.ProtoWriter dest)
        {
            if ((obj.GetType() != typeof(NGReqSpecialShopList))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqSpecialShopList), obj.GetType()); }
            System.UInt32 tmp1 = (obj.unType);
            OneBuf.ProtoWriter.WriteUInt32(tmp1, dest);
        }

        /// <summary>
        /// Reads the single UInt32 unType.
        /// </summary>
        private static NGReqSpecialShopList ReadNGReqSpecialShopList(NGReqSpecialShopList obj, OneBuf.ProtoReader source)
        {
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSpecialShopList(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSpecialShopList(), source); }
            System.UInt32 tmp1 = source.ReadUInt32();
            obj.unType = tmp1;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSpecialShopList(), source); }
            return obj;
        }

        /// <summary>
        /// Unlike NGReqShoping, every field here is UInt32, the buy count included: unType,
        /// unShopItemID, unBuyCount in that order.
        /// </summary>
        private static void WriteNGReqSpecialShopping(NGReqSpecialShopping obj, OneBuf.ProtoWriter dest)
        {
            if ((obj.GetType() != typeof(NGReqSpecialShopping))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqSpecialShopping), obj.GetType()); }
            System.UInt32 tmp1 = (obj.unType);
            OneBuf.ProtoWriter.WriteUInt32(tmp1, dest);
            System.UInt32 tmp3 = (obj.unShopItemID);
            OneBuf.ProtoWriter.WriteUInt32(tmp3, dest);
            System.UInt32 tmp5 = (obj.unBuyCount);
            OneBuf.ProtoWriter.WriteUInt32(tmp5, dest);
        }

        /// <summary>
        /// Reads three UInt32 values in the writer's order. The shop item id is the second of the
        /// three.
        /// </summary>
        private static NGReqSpecialShopping ReadNGReqSpecialShopping(NGReqSpecialShopping obj, OneBuf.ProtoReader source)
        {
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSpecialShopping(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSpecialShopping(), source); }
            System.UInt32 tmp1 = source.ReadUInt32();
            obj.unType = tmp1;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSpecialShopping(), source); }
            System.UInt32 tmp3 = source.ReadUInt32();
            obj.unShopItemID = tmp3;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSpecialShopping(), source); }
            System.UInt32 tmp5 = source.ReadUInt32();
            obj.unBuyCount = tmp5;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSpecialShopping(), source); }
            return obj;
        }

        /// <summary>
        /// Body is a single UInt32 unType, the same shape as NGReqSpecialShopList.
        /// </summary>
        private static void WriteNGReqSpecialShopReset(NGReqSpecialShopReset obj, OneBuf.ProtoWriter dest)
        {
            if ((obj.GetType() != typeof(NGReqSpecialShopReset))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqSpecialShopReset), obj.GetType()); }
            System.UInt32 tmp1 = (obj.unType);
            OneBuf.ProtoWriter.WriteUInt32(tmp1, dest);
        }

        /// <summary>
        /// Reads the single UInt32 unType.
        /// </summary>
        private static NGReqSpecialShopReset ReadNGReqSpecialShopReset(NGReqSpecialShopReset obj, OneBuf.ProtoReader source)
        {
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSpecialShopReset(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSpecialShopReset(), source); }
            System.UInt32 tmp1 = source.ReadUInt32();
            obj.unType = tmp1;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqSpecialShopReset(), source); }
            return obj;
        }

        /// <summary>
        /// Mixed widths: type and pos are single bytes written with WriteByte, while tollgateID
        /// between them is UInt32.
        /// </summary>
        private static void WriteNGReqStartCampThrough(NGReqStartCampThrough obj, OneBuf.ProtoWriter dest)
        {
            if ((obj.GetType() != typeof(NGReqStartCampThrough))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqStartCampThrough), obj.GetType()); }
            System.Byte tmp1 = (obj.type);
            OneBuf.ProtoWriter.WriteByte(tmp1, dest);
            System.UInt32 tmp3 = (obj.tollgateID);
            OneBuf.ProtoWriter.WriteUInt32(tmp3, dest);
            System.Byte tmp5 = (obj.pos);
            OneBuf.ProtoWriter.WriteByte(tmp5, dest);
        }

        /// <summary>
        /// Reads byte, UInt32, byte, matching WriteNGReqStartCampThrough. Reading pos before
        /// tollgateID would misplace both.
        /// </summary>
        private static NGReqStartCampThrough ReadNGReqStartCampThrough(NGReqStartCampThrough obj, OneBuf.ProtoReader source)
        {
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqStartCampThrough(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqStartCampThrough(), source); }
            System.Byte tmp1 = source.ReadByte();
            obj.type = tmp1;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqStartCampThrough(), source); }
            System.UInt32 tmp3 = source.ReadUInt32();
            obj.tollgateID = tmp3;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqStartCampThrough(), source); }
            System.Byte tmp5 = source.ReadByte();
            obj.pos = tmp5;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqStartCampThrough(), source); }
            return obj;
        }

        /// <summary>
        /// Writes heroID as UInt32, then the useItem list as a UInt16 count followed by each
        /// IdCount in order through WriteIdCount.
        /// </summary>
        private static void WriteNGReqTalentLevelUp(NGReqTalentLevelUp obj, OneBuf.ProtoWriter dest)
        {
            if ((obj.GetType() != typeof(NGReqTalentLevelUp))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqTalentLevelUp), obj.GetType()); }
            System.UInt32 tmp1 = (obj.heroID);
            OneBuf.ProtoWriter.WriteUInt32(tmp1, dest);
            System.Collections.Generic.List<IdCount> tmp3 = (obj.useItem);
            if ((tmp3 != null))
            {
                System.Collections.Generic.List<IdCount> list = tmp3;
                Int32 length = list.Count;
                OneBuf.ProtoWriter.WriteUInt16(((System.UInt16)(length)), dest);
                foreach (IdCount i in list)
                {
                    // Element layout comes from WriteIdCount, and consecutive elements are written
                    // with no separator between them.
                    WriteIdCount(i, dest);
                }
            }
        }

        /// <summary>
        /// Reads heroID, then the count and that many IdCount elements through ReadIdCount, in the
        /// writer's order.
        /// </summary>
        private static NGReqTalentLevelUp ReadNGReqTalentLevelUp(NGReqTalentLevelUp obj, OneBuf.ProtoReader source)
        {
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqTalentLevelUp(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqTalentLevelUp(), source); }
            System.UInt32 tmp1 = source.ReadUInt32();
            obj.heroID = tmp1;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqTalentLevelUp(), source); }
            System.Collections.Generic.List<IdCount> list = (obj.useItem);
            if ((list == null))
            {
                list = new System.Collections.Generic.List<IdCount>();
            }
            UInt16 i = source.ReadUInt16();
            while ((i != 0))
            {
                // Passes null so ReadIdCount builds each element itself, following the file's
                // create-when-null convention.
                list.Add(ReadIdCount(null, source));
                i += UInt16.MaxValue;
            }

            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqTalentLevelUp(), source); }
            return obj;
        }

        /// <summary>
        /// A one-byte type followed by a UInt32 taskID.
        /// </summary>
        private static void WriteNGReqTaskReward(NGReqTaskReward obj, OneBuf.ProtoWriter dest)
        {
            if ((obj.GetType() != typeof(NGReqTaskReward))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqTaskReward), obj.GetType()); }
            System.Byte tmp1 = (obj.type);
            OneBuf.ProtoWriter.WriteByte(tmp1, dest);
            System.UInt32 tmp3 = (obj.taskID);
            OneBuf.ProtoWriter.WriteUInt32(tmp3, dest);
        }

        /// <summary>
        /// Reads the byte and then the UInt32, in the writer's order.
        /// </summary>
        private static NGReqTaskReward ReadNGReqTaskReward(NGReqTaskReward obj, OneBuf.ProtoReader source)
        {
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqTaskReward(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqTaskReward(), source); }
            System.Byte tmp1 = source.ReadByte();
            obj.type = tmp1;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqTaskReward(), source); }
            System.UInt32 tmp3 = source.ReadUInt32();
            obj.taskID = tmp3;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqTaskReward(), source); }
            return obj;
        }

        /// <summary>
        /// The body is a single byte, nType.
        /// </summary>
        private static void WriteNGReqTrials(NGReqTrials obj, OneBuf.ProtoWriter dest)
        {
            if ((obj.GetType() != typeof(NGReqTrials))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqTrials), obj.GetType()); }
            System.Byte tmp1 = (obj.nType);
            OneBuf.ProtoWriter.WriteByte(tmp1, dest);
        }

        /// <summary>
        /// Reads the single byte into nType.
        /// </summary>
        private static NGReqTrials ReadNGReqTrials(NGReqTrials obj, OneBuf.ProtoReader source)
        {
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqTrials(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqTrials(), source); }
            System.Byte tmp1 = source.ReadByte();
            obj.nType = tmp1;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqTrials(), source); }
            return obj;
        }

        /// <summary>
        /// One UInt64 enemy user id.
        /// </summary>
        private static void WriteNGReqTrialsBattleGround(NGReqTrialsBattleGround obj, OneBuf.ProtoWriter dest)
        {
            if ((obj.GetType() != typeof(NGReqTrialsBattleGround))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqTrialsBattleGround), obj.GetType()); }
            System.UInt64 tmp1 = (obj.unEnemyUserID);
            OneBuf.ProtoWriter.WriteUInt64(tmp1, dest);
        }

        /// <summary>
        /// Reads the single UInt64 into unEnemyUserID.
        /// </summary>
        private static NGReqTrialsBattleGround ReadNGReqTrialsBattleGround(NGReqTrialsBattleGround obj, OneBuf.ProtoReader source)
        {
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqTrialsBattleGround(), source); }
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqTrialsBattleGround(), source); }
            System.UInt64 tmp1 = source.ReadUInt64();
            obj.unEnemyUserID = tmp1;
            if ((obj == null)) { OneBuf.ProtoReader.NoteObject(obj = new NGReqTrialsBattleGround(), source); }
            return obj;
        }

        /// <summary>
        /// Writes unEnemyUserID (UInt64), then buffLen (UInt16), then the raw buff bytes. buffLen
        /// is taken from its own field rather than computed from buff, so setting buff does not by
        /// itself change the length written here.
        /// </summary>
        private static void WriteNGReqTrialsBattleSubmit(NGReqTrialsBattleSubmit obj, OneBuf.ProtoWriter dest)
        {
            if ((obj.GetType() != typeof(NGReqTrialsBattleSubmit))) { OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGReqTrialsBattleSubmit), obj.GetType()); }
            System.UInt64 tmp1 = (obj.unEnemyUserID);
            OneBuf.ProtoWriter.WriteUInt64(tmp1, dest);
            System.UInt16 tmp3 = (obj.buffLen);
            OneBuf.ProtoWriter.WriteUInt16(tmp3, dest);
            System.Byte[] tmp5 = (obj.buff);
            // A null buff writes no byte data, although unEnemyUserID and buffLen above have
            // already been written unconditionally.
            if ((tmp5 != null))
            {
                OneBuf.ProtoWriter.WriteBytes(tmp5, dest);
            }
        }
    }
}
