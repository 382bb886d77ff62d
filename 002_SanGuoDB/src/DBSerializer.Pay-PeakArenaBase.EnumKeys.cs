/*
 * Reads and writes table records with protobuf-net's low-level ProtoReader and ProtoWriter, using
 * one static overload per type. Pay is only read here. PeakArena and PeakArenaBase are both
 * written and read, and PeakArenaBase.EnumKeys is mapped to and from the wire integers 1 to 31.
 * Each Read walks field headers until none remain, creates its target lazily on the first field,
 * and keeps unknown fields as extension data so that Write can emit them again. Nested IDCount
 * elements go through the IDCount overloads of Write and Read, with StartSubItem and EndSubItem
 * around every element; no state is shared beyond the reader or writer passed in.
 */
using System;
using System.Collections.Generic;
namespace SanGuo.DB
{
    public sealed partial class DBSerializer : global::ProtoBuf.Meta.TypeModel 
    {
        /// <summary>
        /// Fills a Pay from the reader, merging into obj when one is passed and creating a new
        /// instance otherwise. Fields 1 to 16 map onto fixed properties, and a field that appears
        /// twice keeps the later value: two field-1 entries carrying 5 then 9 leave ID at 9.
        /// Properties whose field is absent from the input keep whatever obj already held.
        /// </summary>
        private static global::SanGuo.DB.Pay Read(global::SanGuo.DB.Pay obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns the next field number, and a result of zero or less ends the
            // message. The loop therefore runs once per field present on the wire, in whatever
            // order the writer used.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Scratch variables, one shared by every integer case and one by every string
                // case. Each case assigns its variable before reading it, so no value carries over
                // from one iteration to the next.
                int tmp18;
                string tmp34;
                switch(num)
                {
                    // Field numbers with no case here, for example 17 or higher, are not dropped;
                    // they are stored on the object as extension data.
                    default:
                        // The same null check opens every case, so the object exists before its
                        // first property is set, whichever field arrives first. NoteObject
                        // registers the new instance with the reader right after it is
                        // constructed.
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.Pay();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // Copies the unread field's raw content onto obj so that a later write of
                        // the same object can emit it again.
                        reader.AppendExtensionData(obj);
                        // break only leaves the switch. Control then reaches the end of the loop
                        // body and the next header is read, the same effect as the continue used
                        // by the other cases.
                        break;
                    case 1:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.Pay();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp18 = reader.ReadInt32();
                        obj.ID = tmp18;
                        // continue goes straight to the next header. This field's value has
                        // already been consumed by ReadInt32, which must happen before
                        // ReadFieldHeader can be called again.
                        continue;
                    }
                    case 2:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.Pay();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp34 = reader.ReadString();
                        // A null string from the reader leaves Currency unchanged instead of
                        // overwriting it with null. The same guard protects every string field in
                        // these readers.
                        if((object)tmp34 != null) obj.Currency = tmp34;
                        continue;
                    }
                    case 3:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.Pay();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp18 = reader.ReadInt32();
                        obj.Paynull = tmp18;
                        continue;
                    }
                    case 4:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.Pay();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp18 = reader.ReadInt32();
                        obj.Type = tmp18;
                        continue;
                    }
                    case 5:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.Pay();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp18 = reader.ReadInt32();
                        obj.Part = tmp18;
                        continue;
                    }
                    case 6:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.Pay();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp18 = reader.ReadInt32();
                        obj.Gain = tmp18;
                        continue;
                    }
                    case 7:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.Pay();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp18 = reader.ReadInt32();
                        obj.FirstGain = tmp18;
                        continue;
                    }
                    case 8:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.Pay();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp18 = reader.ReadInt32();
                        obj.GiveGain = tmp18;
                        continue;
                    }
                    case 9:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.Pay();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp18 = reader.ReadInt32();
                        obj.BuyDay = tmp18;
                        continue;
                    }
                    case 10:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.Pay();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp18 = reader.ReadInt32();
                        obj.Return = tmp18;
                        continue;
                    }
                    case 11:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.Pay();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp34 = reader.ReadString();
                        if((object)tmp34 != null) obj.FirstMark = tmp34;
                        continue;
                    }
                    case 12:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.Pay();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp34 = reader.ReadString();
                        if((object)tmp34 != null) obj.MarkIcon = tmp34;
                        continue;
                    }
                    case 13:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.Pay();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp34 = reader.ReadString();
                        if((object)tmp34 != null) obj.ItemIcon = tmp34;
                        continue;
                    }
                    case 14:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.Pay();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp18 = reader.ReadInt32();
                        obj.VipExp = tmp18;
                        continue;
                    }
                    case 15:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.Pay();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp34 = reader.ReadString();
                        if((object)tmp34 != null) obj.ItemID = tmp34;
                        continue;
                    }
                    case 16:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.Pay();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp34 = reader.ReadString();
                        if((object)tmp34 != null) obj.NameID = tmp34;
                        continue;
                    }
                }
            }
            // Reached with obj still null only when the message had no fields and no object was
            // passed in. An empty input therefore still yields a new Pay rather than null.
            if(obj == null)
            {
                obj = new global::SanGuo.DB.Pay();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Serializes a PeakArena as fields 1 to 17 in ascending order. Integer fields are written
        /// on every call, zero included. String and list fields are skipped entirely when null, so
        /// the reader sees no header for them.
        /// </summary>
        private static void Write(global::SanGuo.DB.PeakArena obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Accepts only the exact PeakArena type. An instance of a derived class makes
            // ThrowUnexpectedSubtype throw before anything is written, because this method knows
            // only PeakArena's own fields.
            if(((object)obj).GetType() != typeof(global::SanGuo.DB.PeakArena)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.PeakArena), ((object)obj).GetType());
            // Each integer is written as a field header followed by a varint. Under the protobuf
            // encoding, a negative Int32 written this way takes ten bytes, so an ID of -1 is
            // longer on the wire than an ID of 1000.
            int tmp23 = obj.ID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp23, writer);
            int tmp25 = obj.Formattype;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp25, writer);
            // A null Name writes nothing for field 3, so reading the output back leaves Name at
            // whatever the target object already held.
            string tmp27 = obj.Name;
            if(tmp27 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp27, writer);
            }
            int tmp29 = obj.Divisiontype;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp29, writer);
            string tmp31 = obj.Name1;
            if(tmp31 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp31, writer);
            }
            int tmp33 = obj.Awardnumber;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp33, writer);
            int tmp35 = obj.CorrespondingDivision;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp35, writer);
            int tmp37 = obj.MaximumSelection;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp37, writer);
            int tmp39 = obj.UpgradeArenaID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp39, writer);
            int tmp41 = obj.Capacity;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp41, writer);
            int tmp43 = obj.UpgradeNum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp43, writer);
            int tmp45 = obj.OutNum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp45, writer);
            int tmp47 = obj.Rewardmode;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp47, writer);
            // Repeated messages are written one entry at a time, each IDCount under its own
            // field-14 header with the length-delimited String wire type. A list of two items
            // produces two separate field-14 records, and an empty list writes nothing.
            System.Collections.Generic.List<global::SanGuo.DB.IDCount> tmp49 = obj.OpenTime;
            if(tmp49 != null)
            {
                foreach(global::SanGuo.DB.IDCount subItem in tmp49)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the nested write so the writer can
                    // produce this element's length prefix. The token from StartSubItem must go
                    // back to EndSubItem for the same element before the next element starts.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, writer);
                    Write(subItem, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // OpenDate is written unpacked, with one Variant header per integer, so [3, 5]
            // produces two field-15 entries. The PeakArena Read below accepts both this form and
            // the packed form.
            System.Collections.Generic.List<int> tmp52 = obj.OpenDate;
            if(tmp52 != null)
            {
                foreach(int item in tmp52)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            System.Collections.Generic.List<global::SanGuo.DB.IDCount> tmp54 = obj.WinRewards;
            if(tmp54 != null)
            {
                foreach(global::SanGuo.DB.IDCount subItem in tmp54)
                {
                    // WinRewards here and LoseRewards below use the same per-element layout as
                    // OpenTime, under field numbers 16 and 17.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, writer);
                    Write(subItem, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            System.Collections.Generic.List<global::SanGuo.DB.IDCount> tmp56 = obj.LoseRewards;
            if(tmp56 != null)
            {
                foreach(global::SanGuo.DB.IDCount subItem in tmp56)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, writer);
                    Write(subItem, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Emits, after all known fields, any unknown fields that an earlier Read stored on the
            // object. Data carrying field numbers outside 1 to 17 therefore survives a
            // read-then-write pass through this code.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Fills a PeakArena with the same rules as the Pay reader: lazy creation, merging into a
        /// passed object, last value wins for scalars, strings assigned only when non-null, and
        /// unknown fields kept as extension data. Fields 14 to 17 are repeated and need extra
        /// handling.
        /// </summary>
        private static global::SanGuo.DB.PeakArena Read(global::SanGuo.DB.PeakArena obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int tmp25;
                string tmp27;
                switch(num)
                {
                    default:
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArena();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // Any field number outside 1 to 17 lands here and is kept on the object
                        // for the PeakArena Write method to emit again.
                        reader.AppendExtensionData(obj);
                        break;
                    case 1:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArena();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp25 = reader.ReadInt32();
                        obj.ID = tmp25;
                        continue;
                    }
                    case 2:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArena();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp25 = reader.ReadInt32();
                        obj.Formattype = tmp25;
                        continue;
                    }
                    case 3:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArena();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp27 = reader.ReadString();
                        if((object)tmp27 != null) obj.Name = tmp27;
                        continue;
                    }
                    case 4:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArena();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp25 = reader.ReadInt32();
                        obj.Divisiontype = tmp25;
                        continue;
                    }
                    case 5:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArena();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp27 = reader.ReadString();
                        if((object)tmp27 != null) obj.Name1 = tmp27;
                        continue;
                    }
                    case 6:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArena();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp25 = reader.ReadInt32();
                        obj.Awardnumber = tmp25;
                        continue;
                    }
                    case 7:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArena();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp25 = reader.ReadInt32();
                        obj.CorrespondingDivision = tmp25;
                        continue;
                    }
                    case 8:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArena();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp25 = reader.ReadInt32();
                        obj.MaximumSelection = tmp25;
                        continue;
                    }
                    case 9:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArena();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp25 = reader.ReadInt32();
                        obj.UpgradeArenaID = tmp25;
                        continue;
                    }
                    case 10:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArena();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp25 = reader.ReadInt32();
                        obj.Capacity = tmp25;
                        continue;
                    }
                    case 11:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArena();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp25 = reader.ReadInt32();
                        obj.UpgradeNum = tmp25;
                        continue;
                    }
                    case 12:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArena();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp25 = reader.ReadInt32();
                        obj.OutNum = tmp25;
                        continue;
                    }
                    case 13:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArena();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp25 = reader.ReadInt32();
                        obj.Rewardmode = tmp25;
                        continue;
                    }
                    case 14:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArena();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // Starts from the list currently on obj.OpenTime, so new elements are
                        // appended after any it already holds when merging into an existing
                        // object.
                        System.Collections.Generic.List<global::SanGuo.DB.IDCount> list = obj.OpenTime;
                        // When the property holds no list, a new one is created in this local
                        // variable and the elements below are added to it.
                        if(list == null)
                        {
                            list = new System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                        }
                        // Keeps field number 14 so the loop below can consume consecutive field-14
                        // headers without going back through the switch.
                        int readField = reader.FieldNumber;
                        global::ProtoBuf.SubItemToken tmp68;
                        // A do-while is used because the first header has already been read.
                        // TryReadFieldHeader advances only when the next header has the same field
                        // number and otherwise leaves that header for the outer loop. Three
                        // adjacent field-14 records are read in one visit; a field-14 record that
                        // follows some other field is handled by a later visit to this case.
                        do
                        {
                            global::SanGuo.DB.IDCount tmp71;
                            System.Collections.Generic.List<global::SanGuo.DB.IDCount> list72 = list;
                            // StartSubItem limits the reader to this element's length prefix.
                            // EndSubItem, given the same token, returns the reader to the
                            // enclosing PeakArena message.
                            tmp68 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A null object is passed for each element, so no earlier element is
                            // reused as the target for the next one.
                            tmp71 = global::SanGuo.DB.DBSerializer.Read((global::SanGuo.DB.IDCount)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp68, reader);
                            list72.Add(tmp71);
                        }
                        while (reader.TryReadFieldHeader(readField));
                        continue;
                    }
                    case 15:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArena();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // OpenDate follows the same list rule as OpenTime. Integers are appended
                        // to the list already on obj, or to a locally created list when the
                        // property is null.
                        System.Collections.Generic.List<int> list77 = obj.OpenDate;
                        if(list77 == null)
                        {
                            list77 = new System.Collections.Generic.List<int>();
                        }
                        // The wire type distinguishes the two encodings. A Variant header carries
                        // one integer, while a String header marks the packed form: one
                        // length-prefixed block holding many varints.
                        if(reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            // Unpacked form: integers keep being read while the following header
                            // is still field 15, so [3, 5] written as two entries is read in one
                            // visit.
                            int readField = reader.FieldNumber;
                            do
                            {
                                list77.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(readField));
                        }
                        else
                        {
                            // Packed form: HasSubValue reports true while bytes remain inside the
                            // block. A block holding three varints adds three integers, and an
                            // empty block adds none.
                            global::ProtoBuf.SubItemToken tmp96 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                list77.Add(reader.ReadInt32());
                            }
                            // Closes the packed block and returns the reader to the enclosing
                            // PeakArena message, so the outer loop can read the next header.
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp96, reader);
                        }
                        continue;
                    }
                    case 16:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArena();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // WinRewards (field 16) and, below, LoseRewards (field 17) are read with
                        // the same per-element loop and list handling as OpenTime.
                        System.Collections.Generic.List<global::SanGuo.DB.IDCount> list98 = obj.WinRewards;
                        if(list98 == null)
                        {
                            list98 = new System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                        }
                        int readField = reader.FieldNumber;
                        global::ProtoBuf.SubItemToken tmp111;
                        do
                        {
                            global::SanGuo.DB.IDCount tmp114;
                            System.Collections.Generic.List<global::SanGuo.DB.IDCount> list115 = list98;
                            tmp111 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            tmp114 = global::SanGuo.DB.DBSerializer.Read((global::SanGuo.DB.IDCount)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp111, reader);
                            list115.Add(tmp114);
                        }
                        while (reader.TryReadFieldHeader(readField));
                        continue;
                    }
                    case 17:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArena();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        System.Collections.Generic.List<global::SanGuo.DB.IDCount> list120 = obj.LoseRewards;
                        if(list120 == null)
                        {
                            list120 = new System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                        }
                        int readField = reader.FieldNumber;
                        global::ProtoBuf.SubItemToken tmp133;
                        do
                        {
                            global::SanGuo.DB.IDCount tmp136;
                            System.Collections.Generic.List<global::SanGuo.DB.IDCount> list137 = list120;
                            tmp133 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            tmp136 = global::SanGuo.DB.DBSerializer.Read((global::SanGuo.DB.IDCount)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp133, reader);
                            list137.Add(tmp136);
                        }
                        while (reader.TryReadFieldHeader(readField));
                        continue;
                    }
                }
            }
            // An empty message with no object supplied still produces a new PeakArena, so this
            // method does not return null.
            if(obj == null)
            {
                obj = new global::SanGuo.DB.PeakArena();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Serializes a PeakArenaBase. Field 1 is ID as an Int32 varint, written even when zero.
        /// Key, Value and Des follow as fields 2 to 4, each omitted when null, and stored extension
        /// data comes last.
        /// </summary>
        private static void Write(global::SanGuo.DB.PeakArenaBase obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Rejects any subclass of PeakArenaBase before writing anything, since only this exact
            // type's four fields are known here.
            if(((object)obj).GetType() != typeof(global::SanGuo.DB.PeakArenaBase)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.PeakArenaBase), ((object)obj).GetType());
            int tmp6 = obj.ID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp6, writer);
            string tmp8 = obj.Key;
            if(tmp8 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp8, writer);
            }
            string tmp10 = obj.Value;
            if(tmp10 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp10, writer);
            }
            string tmp12 = obj.Des;
            if(tmp12 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp12, writer);
            }
            // Re-emits unknown fields captured by an earlier Read, placing them after field 4.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a PeakArenaBase with the same rules as the other readers here. The target is
        /// created on the first field when obj is null, and ID takes the last value seen. Key,
        /// Value and Des are set only from non-null strings, and any field number other than 1 to 4
        /// becomes extension data.
        /// </summary>
        private static global::SanGuo.DB.PeakArenaBase Read(global::SanGuo.DB.PeakArenaBase obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int tmp5;
                string tmp8;
                switch(num)
                {
                    default:
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArenaBase();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                    case 1:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArenaBase();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp5 = reader.ReadInt32();
                        obj.ID = tmp5;
                        continue;
                    }
                    case 2:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArenaBase();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // Key, Value and Des share this one string scratch variable, which each
                        // case assigns before checking it.
                        tmp8 = reader.ReadString();
                        if((object)tmp8 != null) obj.Key = tmp8;
                        continue;
                    }
                    case 3:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArenaBase();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp8 = reader.ReadString();
                        if((object)tmp8 != null) obj.Value = tmp8;
                        continue;
                    }
                    case 4:
                    {
                        if(obj == null)
                        {
                            obj = new global::SanGuo.DB.PeakArenaBase();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        tmp8 = reader.ReadString();
                        if((object)tmp8 != null) obj.Des = tmp8;
                        continue;
                    }
                }
            }
            // Guarantees a non-null result when the message has no fields and no object was passed
            // in.
            if(obj == null)
            {
                obj = new global::SanGuo.DB.PeakArenaBase();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes one EnumKeys value as field 1 with the Variant wire type. Each member is matched
        /// by name to a fixed wire number from 1 to 31, so the bytes written do not depend on the
        /// member's numeric value in the enum declaration.
        /// </summary>
        private static void Write(global::SanGuo.DB.PeakArenaBase.EnumKeys obj, global::ProtoBuf.ProtoWriter writer)
        {
            // The header is written before the switch, so a value that then throws has already put
            // field 1's header into the output.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // For example, PEAKARENABASE_MAXRANK is written as 10 and PEAKARENABASE_PEERLESSITEM
            // as 31. The wire numbers rise by one per case here, with no gaps.
            switch(obj)
            {
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_CHALLENGESTAMINA: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_UPLOCKLEVEL: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEAKARENAREPORTNUM: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEAKARENAWARSCENE: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEAKARENAWARSCENEID: global::ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_DOWNMATCHINGNUM: global::ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_UPMATCHINGNUM: global::ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_SUBUPMATCHINGNUM: global::ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_REPORTPRESERVETIME: global::ProtoBuf.ProtoWriter.WriteInt32(9, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_MAXRANK: global::ProtoBuf.ProtoWriter.WriteInt32(10, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_MATCHRANK: global::ProtoBuf.ProtoWriter.WriteInt32(11, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEAKARENA1: global::ProtoBuf.ProtoWriter.WriteInt32(12, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEAKARENA2: global::ProtoBuf.ProtoWriter.WriteInt32(13, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEAKARENA3: global::ProtoBuf.ProtoWriter.WriteInt32(14, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEAKARENANAME11: global::ProtoBuf.ProtoWriter.WriteInt32(15, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEAKARENANAME12: global::ProtoBuf.ProtoWriter.WriteInt32(16, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEAKARENANAME13: global::ProtoBuf.ProtoWriter.WriteInt32(17, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_MAXPECKICON: global::ProtoBuf.ProtoWriter.WriteInt32(18, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PROMOTION: global::ProtoBuf.ProtoWriter.WriteInt32(19, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_ADDPEOPLE: global::ProtoBuf.ProtoWriter.WriteInt32(20, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_CLEARINGTIME: global::ProtoBuf.ProtoWriter.WriteInt32(21, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_NUMBER: global::ProtoBuf.ProtoWriter.WriteInt32(22, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_SUBNUMBER: global::ProtoBuf.ProtoWriter.WriteInt32(23, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_RESETTIME: global::ProtoBuf.ProtoWriter.WriteInt32(24, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEERLESS: global::ProtoBuf.ProtoWriter.WriteInt32(25, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_MAXIMUM: global::ProtoBuf.ProtoWriter.WriteInt32(26, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_TRIGGERVALUE: global::ProtoBuf.ProtoWriter.WriteInt32(27, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_CHARACTERLIMIT: global::ProtoBuf.ProtoWriter.WriteInt32(28, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_DEFAULTPOSITION: global::ProtoBuf.ProtoWriter.WriteInt32(29, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_BUTTONHIDE: global::ProtoBuf.ProtoWriter.WriteInt32(30, writer); break;
                case global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEERLESSITEM: global::ProtoBuf.ProtoWriter.WriteInt32(31, writer); break;
                // A value outside the 31 listed members, such as an integer cast to EnumKeys with
                // no matching name, goes to ThrowEnumException instead of being written as a raw
                // number.
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj); break;
            }
        }
        /// <summary>
        /// Converts the next Int32 on the reader back to an EnumKeys member. It reads no field
        /// header itself, so the header for this value must already have been consumed before the
        /// call.
        /// </summary>
        private static global::SanGuo.DB.PeakArenaBase.EnumKeys Read(global::SanGuo.DB.PeakArenaBase.EnumKeys value, global::ProtoBuf.ProtoReader reader)
        {
            int wireValue = reader.ReadInt32();
            // Mirrors the Write overload: wire 1 gives PEAKARENABASE_CHALLENGESTAMINA, wire 10
            // gives PEAKARENABASE_MAXRANK and wire 31 gives PEAKARENABASE_PEERLESSITEM.
            switch(wireValue)
            {
                // Wire values outside 1 to 31, including 0 and negative numbers, go to
                // ThrowEnumException, so an unknown key is not passed through as a raw integer.
                default: reader.ThrowEnumException(typeof(global::SanGuo.DB.PeakArenaBase.EnumKeys), wireValue); break;
                case 1: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_CHALLENGESTAMINA; break;
                case 2: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_UPLOCKLEVEL; break;
                case 3: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEAKARENAREPORTNUM; break;
                case 4: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEAKARENAWARSCENE; break;
                case 5: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEAKARENAWARSCENEID; break;
                case 6: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_DOWNMATCHINGNUM; break;
                case 7: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_UPMATCHINGNUM; break;
                case 8: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_SUBUPMATCHINGNUM; break;
                case 9: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_REPORTPRESERVETIME; break;
                case 10: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_MAXRANK; break;
                case 11: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_MATCHRANK; break;
                case 12: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEAKARENA1; break;
                case 13: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEAKARENA2; break;
                case 14: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEAKARENA3; break;
                case 15: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEAKARENANAME11; break;
                case 16: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEAKARENANAME12; break;
                case 17: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEAKARENANAME13; break;
                case 18: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_MAXPECKICON; break;
                case 19: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PROMOTION; break;
                case 20: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_ADDPEOPLE; break;
                case 21: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_CLEARINGTIME; break;
                case 22: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_NUMBER; break;
                case 23: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_SUBNUMBER; break;
                case 24: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_RESETTIME; break;
                case 25: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEERLESS; break;
                case 26: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_MAXIMUM; break;
                case 27: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_TRIGGERVALUE; break;
                case 28: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_CHARACTERLIMIT; break;
                case 29: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_DEFAULTPOSITION; break;
                case 30: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_BUTTONHIDE; break;
                case 31: value = global::SanGuo.DB.PeakArenaBase.EnumKeys.PEAKARENABASE_PEERLESSITEM; break;
            }
            // The incoming value parameter only receives the match. Every accepted wire value
            // overwrites it, so the argument the caller passed does not reach the result.
            return value;
        }

    }

}
