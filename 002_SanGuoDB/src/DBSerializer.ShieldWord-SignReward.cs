/*
 * Encodes and decodes six record types (ShieldWord, Shopitem, ShopReset, Shopturn, SignPay,
 * SignReward) in the protobuf wire format, using protobuf-net's ProtoWriter and ProtoReader, as
 * static Write/Read overload pairs on the DBSerializer type model. Each Write checks the exact
 * runtime type, emits the known fields in ascending field-number order, and ends with any
 * extension data the object carries. Each Read loops over field headers in whatever order they
 * arrive, dispatches on the field number, and stores unknown numbers in the object's extension
 * data. The two halves of a pair must agree on field numbers and wire types: a number used in
 * Write must match the case label in the matching Read. SignReward is the one type here that nests
 * messages, calling the IDCount overloads for each reward entry inside a length-delimited
 * sub-item.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace SanGuo.DB
{
    public sealed partial class DBSerializer : TypeModel
    {
        /// <summary>
        /// Serializes one ShieldWord: ID as field 1 (varint) and Words as field 2
        /// (length-delimited), followed by preserved unknown fields. The caller owns the writer and
        /// any enclosing sub-item, and this method writes only the body of the message, with no
        /// length prefix of its own.
        /// </summary>
        static void Write(global::SanGuo.DB.ShieldWord obj, ProtoWriter writer)
        {
            // Comparing exact Type objects rejects derived classes, because this body knows only
            // the fields declared on ShieldWord. A subclass instance would lose its extra data, so
            // the model throws instead of writing it.
            if((object)obj.GetType() != (object)typeof(global::SanGuo.DB.ShieldWord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.ShieldWord), obj.GetType());
            int num1 = obj.ID;
            // A header is one varint of (field number << 3) | wire type, so field 1 with Variant
            // (0) is 0x08. An ID of 300 then follows as the two bytes 0xAC 0x02. A negative ID
            // takes ten bytes, because int32 varints are sign-extended to 64 bits.
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num1, writer);
            string str1 = obj.Words;
            // A null Words writes nothing, so the field is absent on the wire and Read leaves the
            // property untouched. An empty string, by contrast, is written as a header plus a zero
            // length.
            if(str1 != null)
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(str1, writer);
            }
            // Re-emits the fields that an earlier Read stored as extension data, so values under
            // field numbers this code does not know survive a read-then-write round trip. They are
            // written last, after every known field.
            ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Deserializes a ShieldWord, merging into obj when one is passed and creating a new
        /// instance otherwise. The reader must already be positioned at the start of this message's
        /// fields, for example inside a sub-item the caller has started.
        /// </summary>
        static global::SanGuo.DB.ShieldWord Read(global::SanGuo.DB.ShieldWord obj, ProtoReader reader)
        {
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. Fields may arrive in any order. A scalar field that appears twice is
            // simply assigned twice, so the last occurrence wins.
            while (reader.ReadFieldHeader() > 0)
            {
                switch(reader.FieldNumber)
                {
                    case 1: {
                        // The instance is created lazily, on the first field seen, and registered
                        // with NoteObject so the reader tracks it as the object being built. Every
                        // case repeats this check, so whichever field comes first does the
                        // creation.
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.ShieldWord()), reader);
                        int num1 = reader.ReadInt32();
                        obj.ID = num1;
                        break;
                    }
                    case 2: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.ShieldWord()), reader);
                        string str1 = reader.ReadString();
                        // Only a non-null result is assigned, so an existing Words on a merged
                        // object is kept unless the stream supplies a string.
                        if(str1 != null) obj.Words = str1;
                        break;
                    }
                    default: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.ShieldWord()), reader);
                        // Any field number other than 1 or 2 is kept, with its wire type, in the
                        // object's extension data rather than skipped; this is what lets the
                        // matching Write put it back. The cast requires ShieldWord to implement
                        // IExtensible.
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                    }
                }
            }
            // Reached when the message has no fields at all, such as an empty sub-item of length
            // 0. Creating the instance here means the method never returns null; the caller gets
            // an object holding default values.
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.ShieldWord()), reader);
            return obj;
        }
        /// <summary>
        /// Serializes one Shopitem: six int fields (1 to 3, 6, 7 and 9) and three repeated int
        /// lists (4, 5 and 8) in ascending field order, then extension data.
        /// </summary>
        static void Write(global::SanGuo.DB.Shopitem obj, ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::SanGuo.DB.Shopitem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Shopitem), obj.GetType());
            int num1 = obj.ID;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num1, writer);
            int num2 = obj.ShopID;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
            int num3 = obj.ShopItemID;
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
            // Each list element gets its own header, which is the unpacked form of a repeated
            // field, so a list of [10, 20] becomes 0x20 0x0A 0x20 0x14. A null list and an empty
            // list both write nothing, so Read cannot tell them apart.
            List<int> list1 = obj.CostValue;
            if(list1 != null)
            {
                // The struct enumerator with Dispose in finally is the expanded form of a foreach
                // loop. Adding to or removing from CostValue while the loop runs makes MoveNext
                // throw.
                List<int>.Enumerator enumerator1;
                enumerator1 = list1.GetEnumerator();
                try
                {
                    while (enumerator1.MoveNext())
                    {
                        int num4 = enumerator1.Current;
                        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                        ProtoWriter.WriteInt32(num4, writer);
                    }
                }
                finally
                {
                    enumerator1.Dispose();
                }
            }
            List<int> list2 = obj.PayValue;
            if(list2 != null)
            {
                List<int>.Enumerator enumerator2;
                enumerator2 = list2.GetEnumerator();
                try
                {
                    while (enumerator2.MoveNext())
                    {
                        int num5 = enumerator2.Current;
                        ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                        ProtoWriter.WriteInt32(num5, writer);
                    }
                }
                finally
                {
                    enumerator2.Dispose();
                }
            }
            // Int fields are written unconditionally, so a zero CountCondition still costs two
            // bytes (0x30 0x00). Nothing is omitted for default values, unlike the null-checked
            // lists and strings.
            int num6 = obj.CountCondition;
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num6, writer);
            int num7 = obj.Count;
            ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num7, writer);
            List<int> list3 = obj.Limit;
            if(list3 != null)
            {
                List<int>.Enumerator enumerator3;
                enumerator3 = list3.GetEnumerator();
                try
                {
                    while (enumerator3.MoveNext())
                    {
                        int num8 = enumerator3.Current;
                        ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                        ProtoWriter.WriteInt32(num8, writer);
                    }
                }
                finally
                {
                    enumerator3.Dispose();
                }
            }
            int num9 = obj.Show;
            ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num9, writer);
            ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Deserializes a Shopitem with the same lazy-create loop as the ShieldWord reader. The
        /// three list cases accept both the packed and the unpacked encodings of repeated ints.
        /// </summary>
        static global::SanGuo.DB.Shopitem Read(global::SanGuo.DB.Shopitem obj, ProtoReader reader)
        {
            while (reader.ReadFieldHeader() > 0)
            {
                switch(reader.FieldNumber)
                {
                    case 1: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.Shopitem()), reader);
                        int num1 = reader.ReadInt32();
                        obj.ID = num1;
                        break;
                    }
                    case 2: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.Shopitem()), reader);
                        int num2 = reader.ReadInt32();
                        obj.ShopID = num2;
                        break;
                    }
                    case 3: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.Shopitem()), reader);
                        int num3 = reader.ReadInt32();
                        obj.ShopItemID = num3;
                        break;
                    }
                    case 4: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.Shopitem()), reader);
                        // When CostValue already holds a list, values are appended to it, so
                        // reading into an existing object extends that list rather than replacing
                        // it.
                        List<int> list1 = obj.CostValue;
                        if(list1 == null) list1 = new List<int>();
                        // Wire type String (2) on a repeated int field means the packed form: one
                        // header, a length, then back-to-back varints. Any other wire type is the
                        // unpacked form that Write produces, with one header per element.
                        if(reader.WireType != WireType.String)
                        {
                            int num4 = reader.FieldNumber;
                            // TryReadFieldHeader consumes the next header only if it carries the
                            // same field number, so a run of consecutive unpacked elements is
                            // gathered in one pass. A header with a different number is left for
                            // the outer loop.
                            do
                            {
                                list1.Add(reader.ReadInt32());
                            }while (reader.TryReadFieldHeader(num4));
                        }
                        else
                        {
                            // StartSubItem reads the length prefix and bounds the reader to that
                            // span, and HasSubValue reports whether bytes remain in it. The
                            // payload 0x22 0x03 0x01 0x02 0x03 therefore yields three values: 1, 2
                            // and 3. EndSubItem with the same token restores the outer limit and
                            // must stay paired with StartSubItem.
                            SubItemToken token1 = ProtoReader.StartSubItem(reader);
                            while(ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                list1.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token1, reader);
                        }
                        break;
                    }
                    case 5: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.Shopitem()), reader);
                        List<int> list2 = obj.PayValue;
                        if(list2 == null) list2 = new List<int>();
                        if(reader.WireType != WireType.String)
                        {
                            int num5 = reader.FieldNumber;
                            do
                            {
                                list2.Add(reader.ReadInt32());
                            }while (reader.TryReadFieldHeader(num5));
                        }
                        else
                        {
                            SubItemToken token2 = ProtoReader.StartSubItem(reader);
                            while(ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                list2.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token2, reader);
                        }
                        break;
                    }
                    case 6: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.Shopitem()), reader);
                        int num6 = reader.ReadInt32();
                        obj.CountCondition = num6;
                        break;
                    }
                    case 7: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.Shopitem()), reader);
                        int num7 = reader.ReadInt32();
                        obj.Count = num7;
                        break;
                    }
                    case 8: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.Shopitem()), reader);
                        List<int> list3 = obj.Limit;
                        if(list3 == null) list3 = new List<int>();
                        if(reader.WireType != WireType.String)
                        {
                            int num8 = reader.FieldNumber;
                            do
                            {
                                list3.Add(reader.ReadInt32());
                            }while (reader.TryReadFieldHeader(num8));
                        }
                        else
                        {
                            SubItemToken token3 = ProtoReader.StartSubItem(reader);
                            while(ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                list3.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token3, reader);
                        }
                        break;
                    }
                    case 9: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.Shopitem()), reader);
                        int num9 = reader.ReadInt32();
                        obj.Show = num9;
                        break;
                    }
                    default: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.Shopitem()), reader);
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                    }
                }
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.Shopitem()), reader);
            return obj;
        }
        /// <summary>
        /// Serializes a ShopReset: ID, ShopID and ResetTime as varint fields 1 to 3, and the
        /// CostType list as repeated field 4 in unpacked form.
        /// </summary>
        static void Write(global::SanGuo.DB.ShopReset obj, ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::SanGuo.DB.ShopReset)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.ShopReset), obj.GetType());
            int num1 = obj.ID;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num1, writer);
            int num2 = obj.ShopID;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
            int num3 = obj.ResetTime;
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
            List<int> list1 = obj.CostType;
            if(list1 != null)
            {
                List<int>.Enumerator enumerator1;
                enumerator1 = list1.GetEnumerator();
                try
                {
                    while (enumerator1.MoveNext())
                    {
                        int num4 = enumerator1.Current;
                        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                        ProtoWriter.WriteInt32(num4, writer);
                    }
                }
                finally
                {
                    enumerator1.Dispose();
                }
            }
            ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Reads a ShopReset. Field 4 uses the same packed/unpacked handling as the Shopitem lists,
        /// and every other unrecognised number goes to extension data.
        /// </summary>
        static global::SanGuo.DB.ShopReset Read(global::SanGuo.DB.ShopReset obj, ProtoReader reader)
        {
            while (reader.ReadFieldHeader() > 0)
            {
                switch(reader.FieldNumber)
                {
                    case 1: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.ShopReset()), reader);
                        int num1 = reader.ReadInt32();
                        obj.ID = num1;
                        break;
                    }
                    case 2: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.ShopReset()), reader);
                        int num2 = reader.ReadInt32();
                        obj.ShopID = num2;
                        break;
                    }
                    case 3: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.ShopReset()), reader);
                        int num3 = reader.ReadInt32();
                        obj.ResetTime = num3;
                        break;
                    }
                    case 4: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.ShopReset()), reader);
                        List<int> list1 = obj.CostType;
                        if(list1 == null) list1 = new List<int>();
                        // As in the Shopitem reader, wire type 2 selects the packed branch;
                        // otherwise consecutive field-4 headers are read one value at a time.
                        if(reader.WireType != WireType.String)
                        {
                            int num4 = reader.FieldNumber;
                            do
                            {
                                list1.Add(reader.ReadInt32());
                            }while (reader.TryReadFieldHeader(num4));
                        }
                        else
                        {
                            SubItemToken token1 = ProtoReader.StartSubItem(reader);
                            while(ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                list1.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token1, reader);
                        }
                        break;
                    }
                    default: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.ShopReset()), reader);
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                    }
                }
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.ShopReset()), reader);
            return obj;
        }
        /// <summary>
        /// Serializes a Shopturn. Field 1 holds Turn rather than an ID, which shows that the field
        /// numbers, not the property names, must stay aligned with the Read below.
        /// </summary>
        static void Write(global::SanGuo.DB.Shopturn obj, ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::SanGuo.DB.Shopturn)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Shopturn), obj.GetType());
            int num1 = obj.Turn;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num1, writer);
            int num2 = obj.ShopID;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
            int num3 = obj.OpenLv;
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
            string str1 = obj.Des;
            // As with ShieldWord.Words, a null Des is left off the wire entirely, while a non-null
            // one goes out as field 4, length-delimited.
            if(str1 != null)
            {
                ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(str1, writer);
            }
            ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Reads a Shopturn. The string case assigns only non-null values, which keeps any Des
        /// already present on a merged object.
        /// </summary>
        static global::SanGuo.DB.Shopturn Read(global::SanGuo.DB.Shopturn obj, ProtoReader reader)
        {
            while (reader.ReadFieldHeader() > 0)
            {
                switch(reader.FieldNumber)
                {
                    case 1: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.Shopturn()), reader);
                        int num1 = reader.ReadInt32();
                        obj.Turn = num1;
                        break;
                    }
                    case 2: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.Shopturn()), reader);
                        int num2 = reader.ReadInt32();
                        obj.ShopID = num2;
                        break;
                    }
                    case 3: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.Shopturn()), reader);
                        int num3 = reader.ReadInt32();
                        obj.OpenLv = num3;
                        break;
                    }
                    case 4: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.Shopturn()), reader);
                        string str1 = reader.ReadString();
                        if(str1 != null) obj.Des = str1;
                        break;
                    }
                    default: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.Shopturn()), reader);
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                    }
                }
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.Shopturn()), reader);
            return obj;
        }
        /// <summary>
        /// Serializes a SignPay as three varint int fields, 1 to 3, plus extension data. None of
        /// the fields is optional, so every SignPay takes at least six bytes: a one-byte header and
        /// at least one value byte for each field.
        /// </summary>
        static void Write(global::SanGuo.DB.SignPay obj, ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::SanGuo.DB.SignPay)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.SignPay), obj.GetType());
            int num1 = obj.ID;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num1, writer);
            int num2 = obj.SignTime;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
            int num3 = obj.Cost;
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
            ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Reads a SignPay. Each of the three known fields assigns its property directly, so a
        /// field repeated on the wire keeps its later value.
        /// </summary>
        static global::SanGuo.DB.SignPay Read(global::SanGuo.DB.SignPay obj, ProtoReader reader)
        {
            while (reader.ReadFieldHeader() > 0)
            {
                switch(reader.FieldNumber)
                {
                    case 1: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.SignPay()), reader);
                        int num1 = reader.ReadInt32();
                        obj.ID = num1;
                        break;
                    }
                    case 2: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.SignPay()), reader);
                        int num2 = reader.ReadInt32();
                        obj.SignTime = num2;
                        break;
                    }
                    case 3: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.SignPay()), reader);
                        int num3 = reader.ReadInt32();
                        obj.Cost = num3;
                        break;
                    }
                    default: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.SignPay()), reader);
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                    }
                }
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.SignPay()), reader);
            return obj;
        }
        /// <summary>
        /// Serializes a SignReward: scalar fields 1, 2, 3 and 5, the ItemReward list as repeated
        /// embedded messages in field 4, and VipTimes as repeated ints in field 6.
        /// </summary>
        static void Write(global::SanGuo.DB.SignReward obj, ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::SanGuo.DB.SignReward)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.SignReward), obj.GetType());
            int num1 = obj.ID;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num1, writer);
            int num2 = obj.Days;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
            int num3 = obj.Month;
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
            // Each reward entry is written as its own length-delimited message under field 4. A
            // null list writes no entries.
            List<global::SanGuo.DB.IDCount> list1 = obj.ItemReward;
            if(list1 != null)
            {
                List<global::SanGuo.DB.IDCount>.Enumerator enumerator1;
                enumerator1 = list1.GetEnumerator();
                try
                {
                    while (enumerator1.MoveNext())
                    {
                        global::SanGuo.DB.IDCount idCount = enumerator1.Current;
                        // Embedded messages use wire type String (2), so this header byte is 0x22,
                        // the same byte a packed int list in field 4 would carry. In Read, it is
                        // the field-4 case that decides to parse IDCount messages.
                        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                        // StartSubItem takes care of the length prefix for the nested message,
                        // whose length is known only once its body has been written. EndSubItem
                        // closes it with the same token, and the two must stay balanced or the
                        // writer's nesting goes wrong.
                        SubItemToken token = ProtoWriter.StartSubItem((object)idCount, writer);
                        // Resolves to the IDCount overload of Write on this partial class, which
                        // writes the entry's own fields into the open sub-item.
                        Write(idCount, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
                finally
                {
                    enumerator1.Dispose();
                }
            }
            int num4 = obj.HeroShow;
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num4, writer);
            // VipTimes is written unpacked like the Shopitem lists, with one field-6 header per
            // value.
            List<int> list2 = obj.VipTimes;
            if(list2 != null)
            {
                List<int>.Enumerator enumerator2;
                enumerator2 = list2.GetEnumerator();
                try
                {
                    while (enumerator2.MoveNext())
                    {
                        int num5 = enumerator2.Current;
                        ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                        ProtoWriter.WriteInt32(num5, writer);
                    }
                }
                finally
                {
                    enumerator2.Dispose();
                }
            }
            ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Reads a SignReward. Entries in field 4 are parsed by the IDCount reader inside a
        /// sub-item each, and the int list in field 6 accepts both packed and unpacked input.
        /// </summary>
        static global::SanGuo.DB.SignReward Read(global::SanGuo.DB.SignReward obj, ProtoReader reader)
        {
            while (reader.ReadFieldHeader() > 0)
            {
                switch(reader.FieldNumber)
                {
                    case 1: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.SignReward()), reader);
                        int num1 = reader.ReadInt32();
                        obj.ID = num1;
                        break;
                    }
                    case 2: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.SignReward()), reader);
                        int num2 = reader.ReadInt32();
                        obj.Days = num2;
                        break;
                    }
                    case 3: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.SignReward()), reader);
                        int num3 = reader.ReadInt32();
                        obj.Month = num3;
                        break;
                    }
                    case 4: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.SignReward()), reader);
                        List<global::SanGuo.DB.IDCount> list1 = obj.ItemReward;
                        if(list1 == null) list1 = new List<global::SanGuo.DB.IDCount>();
                        // A list of messages has no packed form here, so there is no wire-type
                        // branch. Each element is its own length-delimited field 4, and
                        // TryReadFieldHeader keeps taking entries while the next header is still
                        // field 4.
                        int num4 = reader.FieldNumber;
                        do
                        {
                            SubItemToken token1 = ProtoReader.StartSubItem(reader);
                            // Passing null makes the IDCount reader create a fresh instance for
                            // each entry instead of merging into an earlier one. The surrounding
                            // StartSubItem and EndSubItem bound that reader to this entry's bytes,
                            // so it stops at the entry's end.
                            global::SanGuo.DB.IDCount idCount1 = Read((global::SanGuo.DB.IDCount)null, reader);
                            ProtoReader.EndSubItem(token1, reader);
                            // Entries are appended in wire order, so reward order survives a
                            // write-then-read round trip.
                            list1.Add(idCount1);
                        }while (reader.TryReadFieldHeader(num4));
                        break;
                    }
                    case 5: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.SignReward()), reader);
                        int num5 = reader.ReadInt32();
                        obj.HeroShow = num5;
                        break;
                    }
                    case 6: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.SignReward()), reader);
                        List<int> list2 = obj.VipTimes;
                        if(list2 == null) list2 = new List<int>();
                        // Same packed/unpacked split as the Shopitem lists: wire type 2 means one
                        // header followed by a run of varints.
                        if(reader.WireType != WireType.String)
                        {
                            int num6 = reader.FieldNumber;
                            do
                            {
                                list2.Add(reader.ReadInt32());
                            }while (reader.TryReadFieldHeader(num6));
                        }
                        else
                        {
                            SubItemToken token2 = ProtoReader.StartSubItem(reader);
                            while(ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                list2.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token2, reader);
                        }
                        break;
                    }
                    default: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.SignReward()), reader);
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                    }
                }
            }
            // Ensures that an empty SignReward message still returns an instance rather than null.
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject((object)(obj = new global::SanGuo.DB.SignReward()), reader);
            return obj;
        }
    }
}
