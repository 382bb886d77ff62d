/*
 * Converts game-data records such as LanguageTA, LastName, LevelUpReward, Lottery and
 * LuckyTurntable to and from the protocol-buffers wire format using protobuf-net's ProtoReader and
 * ProtoWriter. Each record type has its own static overload, chosen by the record type. Each Write
 * checks that the object is exactly the declared type, emits its fields in ascending field-number
 * order, and ends by replaying any unknown fields kept on the object. Each Read loops over field
 * headers until the reader reports none left, creates the target lazily on the first field, and
 * dispatches by field number. Repeated IDCount entries are written and read as nested
 * length-delimited sub-items through the IDCount overloads of this partial class, so every start
 * token must be paired with its end.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace SanGuo.DB
{

    public sealed partial class DBSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Rebuilds a LanguageTA from the current message or sub-item: field 1 fills Key and field
        /// 2 fills Value, both as length-delimited strings. If the caller passes an existing
        /// instance, decoded fields are merged onto it. If it passes null, an instance is created
        /// on the first field seen, or after the loop when there are no fields, so the result is
        /// never null.
        /// </summary>
        private static global::SanGuo.DB.LanguageTA Read(global::SanGuo.DB.LanguageTA obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item,
            // which ends the loop. Inside a nested read, this is what stops the parser from
            // running into the parent's next field.
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1: {
                        // The instance is created inside each case rather than up front, so a
                        // caller-supplied object is reused. For a new object, NoteObject runs
                        // once, registering it with the reader for protobuf-net's reference
                        // tracking before any of its fields are set.
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LanguageTA();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        // A null string leaves the current Key in place. If field 1 appears twice,
                        // the later value overwrites the earlier one, so the last occurrence wins.
                        string val = reader.ReadString();
                        if (val != null)
                        {
                            obj.Key = val;
                        }

                        break;
                    }
                    case 2: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LanguageTA();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        string val = reader.ReadString();
                        if (val != null)
                        {
                            obj.Value = val;
                        }

                        break;
                    }
                    // Unknown field numbers are not dropped: AppendExtensionData copies the raw
                    // field onto the object. The matching writer replays it through
                    // ProtoWriter.AppendExtensionData, so a read followed by a write keeps fields
                    // this code does not model.
                    default: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LanguageTA();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    }
                }

            // An empty message, such as a zero-length sub-item, never enters the switch. This
            // creates a default instance so the caller always receives an object.
            if (obj == null)
            {
                obj = new global::SanGuo.DB.LanguageTA();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }

            return obj;
        }

        /// <summary>
        /// Writes a LanguageVT as field 1 Key and field 2 Value, each a length-delimited string. A
        /// field header is (number &lt;&lt; 3) | wire type, so Key gets header byte 10 and Value
        /// gets 18, each followed by a varint length and the UTF-8 bytes.
        /// </summary>
        private static void Write(global::SanGuo.DB.LanguageVT obj, ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. A derived instance is rejected through
            // ThrowUnexpectedSubtype, because this writer emits only the fields it knows and would
            // not carry the derived ones.
            if (obj.GetType() !=  typeof(global::SanGuo.DB.LanguageVT))
            {
                ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.LanguageVT), obj.GetType());
            }
            // A null string is skipped entirely, header included, so a reader sees the field as
            // absent and keeps the new object's default. An empty string, by contrast, is written
            // as a header plus a zero length.
            string val = obj.Key;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            string val1 = obj.Value;
            if (val1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val1, dest);
            }
            // Replays, after all known fields, the unknown fields captured by the matching Read.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Mirrors the LanguageVT writer: field 1 sets Key, field 2 sets Value, and unknown fields
        /// are stored as extension data. A null obj is replaced by a new instance, registered with
        /// NoteObject before its first field is assigned.
        /// </summary>
        private static global::SanGuo.DB.LanguageVT Read(global::SanGuo.DB.LanguageVT obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            // The loop ends only on a zero header, so trailing unknown fields are consumed as well
            // instead of being left in the stream.
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LanguageVT();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        string val = reader.ReadString();
                        if (val != null)
                        {
                            obj.Key = val;
                        }

                        break;
                    }
                    case 2: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LanguageVT();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        string val = reader.ReadString();
                        if (val != null)
                        {
                            obj.Value = val;
                        }

                        break;
                    }
                    default: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LanguageVT();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    }
                }

            if (obj == null)
            {
                obj = new global::SanGuo.DB.LanguageVT();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }

            return obj;
        }
        /// <summary>
        /// Writes a LastName: ID as varint field 1 and Surname as string field 2, then any kept
        /// unknown fields.
        /// </summary>
        private static void Write(global::SanGuo.DB.LastName obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() !=  typeof(global::SanGuo.DB.LastName))
            {
                ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.LastName), obj.GetType());
            }
            // Unlike strings, integer fields are written even when zero; an ID of 0 costs two
            // bytes, header 8 and value 0. A negative ID is sign-extended by WriteInt32 into a
            // ten-byte varint, as the protobuf int32 encoding specifies.
            int val = obj.ID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            string val1 = obj.Surname;
            if (val1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val1, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads a LastName, where field 1 is a varint ID and field 2 a string Surname. It uses the
        /// same lazy creation and extension-data handling as the other readers.
        /// </summary>
        private static global::SanGuo.DB.LastName Read(global::SanGuo.DB.LastName obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LastName();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        // ReadInt32 decodes the varint carried by the Variant wire type. A
                        // repeated field 1 simply overwrites ID, so the last occurrence wins.
                        int val = reader.ReadInt32();
                        obj.ID = val;
                        break;
                    }
                    case 2: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LastName();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        // The string is assigned only when non-null, so in that case a
                        // caller-supplied LastName keeps its earlier Surname.
                        string val = reader.ReadString();
                        if (val != null)
                        {
                            obj.Surname = val;
                        }

                        break;
                    }
                    default: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LastName();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    }
                }

            if (obj == null)
            {
                obj = new global::SanGuo.DB.LastName();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }

            return obj;
        }
        /// <summary>
        /// Writes a LevelUpReward: Level and RewardType as varint fields 1 and 2, then each
        /// ItemReward entry as its own field-3 record. Two entries produce two field-3 headers,
        /// each followed by a length-prefixed IDCount body, rather than a single packed block.
        /// </summary>
        private static void Write(global::SanGuo.DB.LevelUpReward obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() !=  typeof(global::SanGuo.DB.LevelUpReward))
            {
                ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.LevelUpReward), obj.GetType());
            }
            int val = obj.Level;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            int val1 = obj.RewardType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
            // A null list and an empty list produce identical output, with no field 3 at all, so a
            // reader cannot tell them apart.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> val2 = obj.ItemReward;
            if (val2 != null)
            {
                foreach (global::SanGuo.DB.IDCount sub in val2)
                {
                    // Field 3 with the String (length-delimited) wire type gives header byte 26,
                    // repeated before every element.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    // StartSubItem opens a length-delimited scope and returns a token. EndSubItem
                    // with that token closes it once the IDCount overload of Write has emitted the
                    // element's fields. These three calls must stay in this order and pair
                    // one-to-one, or the length prefix will not match the bytes written.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(sub, dest);
                    Write(sub, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads a LevelUpReward: varint fields 1 and 2 set Level and RewardType, and field 3
        /// delivers the IDCount entries for ItemReward.
        /// </summary>
        private static global::SanGuo.DB.LevelUpReward Read(global::SanGuo.DB.LevelUpReward obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LevelUpReward();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        int val = reader.ReadInt32();
                        obj.Level = val;
                        break;
                    }
                    case 2: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LevelUpReward();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        int val = reader.ReadInt32();
                        obj.RewardType = val;
                        break;
                    }
                    // Field 3 is the repeated IDCount list, and each entry on the wire is its own
                    // length-delimited record.
                    case 3: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LevelUpReward();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        var list = obj.ItemReward;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                        }

                        // The field number is captured because ReadFieldHeader has already
                        // consumed the first header. The do/while reads that element, then
                        // TryReadFieldHeader consumes the next header only if it has the same
                        // number. A run of three consecutive field-3 entries is therefore read in
                        // one pass, and the first non-matching header is left for the outer while
                        // loop.
                        int field = reader.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing a typed null selects the IDCount overload and makes it build
                            // a fresh element for each sub-item instead of merging into an
                            // existing one.
                            global::SanGuo.DB.IDCount item = Read((global::SanGuo.DB.IDCount)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(field));
                        break;
                    }
                    default: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LevelUpReward();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    }
                }
            // When the message carried no fields at all, a default LevelUpReward is returned with
            // its integers at their defaults.
            if (obj == null)
            {
                obj = new global::SanGuo.DB.LevelUpReward();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }

            return obj;
        }

        /// <summary>
        /// Writes a LoadingTips: ID as varint field 1, always written, and TipsDes as string field
        /// 2, written only when not null. Any kept unknown fields follow.
        /// </summary>
        private static void Write(global::SanGuo.DB.LoadingTips obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() !=  typeof(global::SanGuo.DB.LoadingTips))
            {
                ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.LoadingTips), obj.GetType());
            }
            int val = obj.ID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            string val1 = obj.TipsDes;
            if (val1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val1, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads a LoadingTips: field 1 sets ID and field 2 sets TipsDes. A null string from the
        /// reader leaves TipsDes unchanged.
        /// </summary>
        private static global::SanGuo.DB.LoadingTips Read(global::SanGuo.DB.LoadingTips obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LoadingTips();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        int val = reader.ReadInt32();
                        obj.ID = val;
                        break;
                    }
                    case 2: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LoadingTips();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        string val = reader.ReadString();
                        if (val != null)
                        {
                            obj.TipsDes = val;
                        }

                        break;
                    }
                    default: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LoadingTips();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    }
                }

            if (obj == null)
            {
                obj = new global::SanGuo.DB.LoadingTips();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }

            return obj;
        }
        /// <summary>
        /// Writes a LoginActReward: ID, Days and RewardType as varint fields 1 to 3, all written
        /// even when zero, then each ItemReward entry as a separate length-delimited field 4. With
        /// ID 7, Days 3 and RewardType 0, the first six bytes are 8, 7, 16, 3, 24, 0.
        /// </summary>
        private static void Write(global::SanGuo.DB.LoginActReward obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() !=  typeof(global::SanGuo.DB.LoginActReward))
            {
                ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.LoginActReward), obj.GetType());
            }
            int val = obj.ID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            int val1 = obj.Days;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
            int val2 = obj.RewardType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> val3 = obj.ItemReward;
            if (val3 != null)
            {
                foreach (global::SanGuo.DB.IDCount sub in val3)
                {
                    // Field 4 with the String wire type gives header byte 34 before every entry.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(sub, dest);
                    Write(sub, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads a LoginActReward: cases 1 to 3 fill the integer fields, and case 4 gathers IDCount
        /// entries from consecutive field-4 records.
        /// </summary>
        private static global::SanGuo.DB.LoginActReward Read(global::SanGuo.DB.LoginActReward obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LoginActReward();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        int val = reader.ReadInt32();
                        obj.ID = val;
                        break;
                    }
                    case 2: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LoginActReward();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        int val = reader.ReadInt32();
                        obj.Days = val;
                        break;
                    }
                    case 3: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LoginActReward();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        int val = reader.ReadInt32();
                        obj.RewardType = val;
                        break;
                    }
                    case 4: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LoginActReward();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        var list = obj.ItemReward;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                        }

                        // As for LevelUpReward, TryReadFieldHeader keeps the loop going only while
                        // the next header is also field 4. An entry that appears later, after some
                        // other field, is handled by a new pass through this case.
                        int field = reader.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::SanGuo.DB.IDCount item = Read((global::SanGuo.DB.IDCount)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(field));
                        break;
                    }
                    default: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LoginActReward();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    }
                }
            if (obj == null)
            {
                obj = new global::SanGuo.DB.LoginActReward();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }

            return obj;
        }
        /// <summary>
        /// Writes a Lottery. The Cost list of IDCount entries sits at field 3, between the varint
        /// fields Count and VIP before it and Get after it, so scalar and repeated fields
        /// interleave on the wire. LanguageBOX is field 5 and Largest is field 6.
        /// </summary>
        private static void Write(global::SanGuo.DB.Lottery obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() !=  typeof(global::SanGuo.DB.Lottery))
            {
                ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Lottery), obj.GetType());
            }
            // Count, VIP, Get and Largest are written unconditionally, so every Lottery carries at
            // least four varint fields even when all are zero.
            int val = obj.Count;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            int val1 = obj.VIP;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> val2 = obj.Cost;
            if (val2 != null)
            {
                foreach (global::SanGuo.DB.IDCount sub in val2)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(sub, dest);
                    Write(sub, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            // Get is field 4 and comes after the Cost entries, which keeps the output in ascending
            // field-number order.
            int val3 = obj.Get;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
            string val4 = obj.LanguageBOX;
            // A null LanguageBOX is omitted, while an empty one is written with length 0.
            if (val4 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val4, dest);
            }
            int val5 = obj.Largest;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads a Lottery using the writer's field numbering, with field 3 gathering Cost entries
        /// as IDCount sub-items. Because dispatch is by number, a stream whose fields arrive in
        /// another order still sets each property.
        /// </summary>
        private static global::SanGuo.DB.Lottery Read(global::SanGuo.DB.Lottery obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.Lottery();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        int val = reader.ReadInt32();
                        obj.Count = val;
                        break;
                    }
                    case 2: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.Lottery();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        int val = reader.ReadInt32();
                        obj.VIP = val;
                        break;
                    }
                    // Field 3 is the repeated Cost list of IDCount entries, read the same way as
                    // ItemReward in the reward types.
                    case 3: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.Lottery();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        var list = obj.Cost;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                        }

                        int field = reader.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::SanGuo.DB.IDCount item = Read((global::SanGuo.DB.IDCount)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(field));
                        break;
                    }
                    case 4: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.Lottery();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        int val = reader.ReadInt32();
                        obj.Get = val;
                        break;
                    }
                    case 5: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.Lottery();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        string val = reader.ReadString();
                        if (val != null)
                        {
                            obj.LanguageBOX = val;
                        }

                        break;
                    }
                    // Largest is read as a plain int32 varint, so a negative value written as ten
                    // bytes decodes back to the same negative number.
                    case 6: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.Lottery();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        int val = reader.ReadInt32();
                        obj.Largest = val;
                        break;
                    }
                    default: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.Lottery();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    }
                }

            if (obj == null)
            {
                obj = new global::SanGuo.DB.Lottery();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }

            return obj;
        }
        /// <summary>
        /// Writes a LotteryBase: ID (field 1) and Value (field 3) are varints, while Key (field 2)
        /// and Des (field 4) are strings written only when not null.
        /// </summary>
        private static void Write(global::SanGuo.DB.LotteryBase obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() !=  typeof(global::SanGuo.DB.LotteryBase))
            {
                ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.LotteryBase), obj.GetType());
            }
            int val = obj.ID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            string val1 = obj.Key;
            if (val1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val1, dest);
            }
            // Value here is an int, not a string as in LuckyCircleBase and LuckyTurntableBase, so
            // it uses the Variant wire type with header byte 24.
            int val2 = obj.Value;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
            string val3 = obj.Des;
            if (val3 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val3, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads a LotteryBase. Each case's read call must match the wire type the writer used;
        /// field 3 is read with ReadInt32, so a field 3 carrying a string cannot be read as Value
        /// here.
        /// </summary>
        private static global::SanGuo.DB.LotteryBase Read(global::SanGuo.DB.LotteryBase obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LotteryBase();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        int val = reader.ReadInt32();
                        obj.ID = val;
                        break;
                    }
                    case 2: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LotteryBase();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        string val = reader.ReadString();
                        if (val != null)
                        {
                            obj.Key = val;
                        }

                        break;
                    }
                    case 3: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LotteryBase();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        int val = reader.ReadInt32();
                        obj.Value = val;
                        break;
                    }
                    case 4: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LotteryBase();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        string val = reader.ReadString();
                        if (val != null)
                        {
                            obj.Des = val;
                        }

                        break;
                    }
                    default: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LotteryBase();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    }
                }

            if (obj == null)
            {
                obj = new global::SanGuo.DB.LotteryBase();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }

            return obj;
        }
        /// <summary>
        /// Writes a LuckyCircleBase: ID as varint field 1, then Key, Value and Des as string fields
        /// 2 to 4, each skipped when null. With every string null, the output is just the two bytes
        /// of field 1 plus any kept unknown fields.
        /// </summary>
        private static void Write(global::SanGuo.DB.LuckyCircleBase obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() !=  typeof(global::SanGuo.DB.LuckyCircleBase))
            {
                ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.LuckyCircleBase), obj.GetType());
            }
            int val = obj.ID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            string val1 = obj.Key;
            if (val1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val1, dest);
            }
            string val2 = obj.Value;
            if (val2 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val2, dest);
            }
            string val3 = obj.Des;
            if (val3 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val3, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads a LuckyCircleBase. Each string case assigns only a non-null result, so a
        /// caller-supplied object keeps its existing strings for fields that read as null.
        /// </summary>
        private static global::SanGuo.DB.LuckyCircleBase Read(global::SanGuo.DB.LuckyCircleBase obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LuckyCircleBase();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        int val = reader.ReadInt32();
                        obj.ID = val;
                        break;
                    }
                    case 2: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LuckyCircleBase();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        string val = reader.ReadString();
                        if (val != null)
                        {
                            obj.Key = val;
                        }

                        break;
                    }
                    case 3: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LuckyCircleBase();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        string val = reader.ReadString();
                        if (val != null)
                        {
                            obj.Value = val;
                        }

                        break;
                    }
                    case 4: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LuckyCircleBase();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        string val = reader.ReadString();
                        if (val != null)
                        {
                            obj.Des = val;
                        }

                        break;
                    }
                    default: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LuckyCircleBase();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    }
                }

            if (obj == null)
            {
                obj = new global::SanGuo.DB.LuckyCircleBase();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }

            return obj;
        }
        /// <summary>
        /// Writes a LuckyTurntable as five varint fields numbered 1 to 5: ItemID, PositionID,
        /// Count, WhetherNotice and Strengthen. None is optional, so each is emitted even when
        /// zero; a record whose values all lie between 0 and 127 takes exactly ten bytes before
        /// extension data.
        /// </summary>
        private static void Write(global::SanGuo.DB.LuckyTurntable obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() !=  typeof(global::SanGuo.DB.LuckyTurntable))
            {
                ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.LuckyTurntable), obj.GetType());
            }
            int val = obj.ItemID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            int val1 = obj.PositionID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
            int val2 = obj.Count;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
            // WhetherNotice travels as an int32 varint, not a bool, so any int value survives the
            // round trip.
            int val3 = obj.WhetherNotice;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
            int val4 = obj.Strengthen;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads a LuckyTurntable. Each of the five cases decodes one varint into the matching
        /// property, and on repeats the last occurrence wins.
        /// </summary>
        private static global::SanGuo.DB.LuckyTurntable Read(global::SanGuo.DB.LuckyTurntable obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LuckyTurntable();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        int val = reader.ReadInt32();
                        obj.ItemID = val;
                        break;
                    }
                    case 2: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LuckyTurntable();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        int val = reader.ReadInt32();
                        obj.PositionID = val;
                        break;
                    }
                    case 3: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LuckyTurntable();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        int val = reader.ReadInt32();
                        obj.Count = val;
                        break;
                    }
                    case 4: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LuckyTurntable();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        int val = reader.ReadInt32();
                        obj.WhetherNotice = val;
                        break;
                    }
                    case 5: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LuckyTurntable();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        int val = reader.ReadInt32();
                        obj.Strengthen = val;
                        break;
                    }
                    // Any other field number is kept as extension data rather than rejected, so it
                    // is written back by the matching writer.
                    default: {
                        if (obj == null)
                        {
                            obj = new global::SanGuo.DB.LuckyTurntable();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    }
                }

            // When the input had no fields, a default LuckyTurntable is returned with all five
            // properties at their defaults.
            if (obj == null)
            {
                obj = new global::SanGuo.DB.LuckyTurntable();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }

            return obj;
        }
        /// <summary>
        /// Writes a LuckyTurntableBase: ID as varint field 1, and Key and Value as string fields 2
        /// and 3. Unlike in LotteryBase, Value is a string here and is omitted when null.
        /// </summary>
        private static void Write(global::SanGuo.DB.LuckyTurntableBase obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() !=  typeof(global::SanGuo.DB.LuckyTurntableBase))
            {
                ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.LuckyTurntableBase), obj.GetType());
            }
            int val = obj.ID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            string val1 = obj.Key;
            if (val1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val1, dest);
            }
            string val2 = obj.Value;
            if (val2 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val2, dest);
            }
            // Extension data is written last, so known fields always come before any replayed
            // unknown ones in the output.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
