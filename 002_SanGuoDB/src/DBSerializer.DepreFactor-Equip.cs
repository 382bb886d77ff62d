/*
 * Converts five table record types (DepreFactor, Dropbox, Email, EmailGM and Equip) to and from
 * the protocol buffer wire format, using a pair of static Write and Read methods for each type.
 * Each Write emits the known fields in ascending field-number order and then appends any unknown
 * fields that the matching Read stored on the instance, so a load followed by a save keeps data
 * this layout does not describe. Each Read loops over field headers until the message or sub-item
 * ends, and creates the instance on the first field it meets when the caller passes null. Dropbox
 * and Equip nest IDCount records as length-prefixed sub-items by calling the IDCount Write and
 * Read between StartSubItem and EndSubItem, so that pair must produce and consume exactly one
 * message.
 */
namespace SanGuo.DB
{
    using System;

    public sealed partial class DBSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Field numbers and wire types here must stay identical to those in the matching Read.
        /// Changing either one makes previously saved tables decode into the wrong members or fail.
        /// </summary>
        private static void Write(SanGuo.DB.DepreFactor instance, ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. This model writes no subtype information, so a
            // derived instance would read back as the base type and lose its extra members. It is
            // rejected with an exception instead.
            if (instance.GetType() != typeof(SanGuo.DB.DepreFactor))
            {
                // The check runs before any field is written, so a rejected instance adds none of
                // its own bytes to dest.
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.DepreFactor), instance.GetType());
            }
            // The header call and the value call always run as a pair. A header with no value
            // after it would make the reader take the next header's bytes as this field's value.
            int iD = instance.ID;
            // The header is (field << 3) | wire type. For field 1 as a varint this is the single
            // byte 0x08. An ID of 300 then follows as the two bytes 0xAC 0x02. A negative Int32
            // written as a varint is sign-extended and always takes 10 bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // The value is a plain varint, not zigzag, so small positive values stay short. 1 is
            // the single byte 0x01, 127 is 0x7F and 128 becomes 0x80 0x01.
            ProtoBuf.ProtoWriter.WriteInt32(iD, dest);
            // Factor is written even when it is 0.0f. That costs the full five bytes of header and
            // value.
            float factor = instance.Factor;
            // Fixed32 gives the header byte (2 << 3) | 5 = 0x15, followed by exactly four bytes of
            // the float, whatever its value.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
            // The four bytes are the float's IEEE 754 bits in little-endian order. For example,
            // 1.0f goes out as 0x00 0x00 0x80 0x3F after the 0x15 header.
            ProtoBuf.ProtoWriter.WriteSingle(factor, dest);
            // Extension data goes last, after every known field. It holds the unknown fields
            // captured by an earlier Read.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads one DepreFactor message from the current position until the reader reports the end
        /// of the message or sub-item. A null instance is created only when it is first needed.
        /// Every path that reaches the break has assigned it, so the return value is never null,
        /// even for a message with no fields.
        /// </summary>
        private static SanGuo.DB.DepreFactor Read(SanGuo.DB.DepreFactor instance, ProtoBuf.ProtoReader source)
        {
            // Each pass consumes one field header and its value. The loop exits only through the
            // break below, and the method returns whichever instance the fields were applied to.
            while (true)
            {
                // The call returns the field number of the next header, or zero or less when the
                // message is done. The wire type it read stays on the reader for the value calls
                // that follow.
                int newFieldHandle = source.ReadFieldHeader();
                // A header of zero or less means no more fields remain in this message or the
                // enclosing sub-item. This ends the loop rather than signalling an error.
                if (newFieldHandle <= 0)
                {
                    // An empty message still has to produce an object. Without this check the
                    // caller would get null back for a record whose every field held its default.
                    if (instance == null)
                    {
                        SanGuo.DB.DepreFactor factor2;
                        // The new object is handed to the reader before any field is applied, so
                        // the reader knows about it from the moment it exists. Each case below
                        // repeats this same create-and-note step.
                        ProtoBuf.ProtoReader.NoteObject(factor2 = new SanGuo.DB.DepreFactor(), source);
                        instance = factor2;
                    }
                    // Breaking here instead of returning inside the if sends both a newly created
                    // instance and a caller-supplied one through the single return at the end.
                    break;
                }
                // Each case ends in continue, so the loop goes straight back for the next header
                // and never reaches the extension-data step after the switch.
                switch (newFieldHandle)
                {
                    case 1:
                        // The same lazy-create step sits at the top of every case. Whichever field
                        // arrives first, even out of number order, the object exists before its
                        // value is stored.
                        if (instance == null)
                        {
                            SanGuo.DB.DepreFactor factor4;
                            ProtoBuf.ProtoReader.NoteObject(factor4 = new SanGuo.DB.DepreFactor(), source);
                            instance = factor4;
                        }
                        // A repeated field 1 simply overwrites ID. When the stream holds two
                        // values for it, the last one read is the one kept.
                        instance.ID = source.ReadInt32();
                        continue;

                    case 2:
                        if (instance == null)
                        {
                            SanGuo.DB.DepreFactor factor3;
                            ProtoBuf.ProtoReader.NoteObject(factor3 = new SanGuo.DB.DepreFactor(), source);
                            instance = factor3;
                        }
                        // The four Fixed32 bytes written by the matching Write come back
                        // unchanged. The bytes 0x00 0x00 0x80 0x3F give a Factor of 1.0f.
                        instance.Factor = source.ReadSingle();
                        continue;
                }
                // Field numbers that the switch does not handle fall through to here rather than
                // being skipped silently.
                if (instance == null)
                {
                    SanGuo.DB.DepreFactor factor5;
                    ProtoBuf.ProtoReader.NoteObject(factor5 = new SanGuo.DB.DepreFactor(), source);
                    instance = factor5;
                }
                // Unknown fields are kept on the instance. The matching Write appends them back,
                // so data written by a newer layout survives a load and save through this code.
                source.AppendExtensionData(instance);
            }
            return instance;
        }

        /// <summary>
        /// A Dropbox is written as its ID followed by one length-delimited IDCount entry per list
        /// element, all under field 2.
        /// </summary>
        private static void Write(SanGuo.DB.Dropbox instance, ProtoBuf.ProtoWriter dest)
        {
            // This is the same exact-type guard as in the DepreFactor writer. A derived Dropbox
            // throws before DropboxID is written.
            if (instance.GetType() != typeof(SanGuo.DB.Dropbox))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.Dropbox), instance.GetType());
            }
            // DropboxID is always written, so even a box with no items produces at least two
            // bytes: the header 0x08 and one value byte, such as 0x00 for an ID of 0.
            int dropboxID = instance.DropboxID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(dropboxID, dest);
            global::System.Collections.Generic.List<SanGuo.DB.IDCount> items = instance.Items;
            // A null list and an empty list both write nothing. Both read back the same way,
            // because no field-2 entries exist.
            if (items != null)
            {
                // The loop uses the list's own enumerator. Adding or removing items while it runs
                // makes MoveNext throw an InvalidOperationException.
                global::System.Collections.Generic.List<SanGuo.DB.IDCount>.Enumerator enumerator = items.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    SanGuo.DB.IDCount current = enumerator.Current;
                    // Field 2 with the length-delimited wire type gives the header byte (2 << 3) |
                    // 2 = 0x12. It appears in front of every entry, so a list of three IDCount
                    // items carries three 0x12 headers.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    // StartSubItem reserves room for the length prefix and EndSubItem fills it in.
                    // The nested Write must sit between the two calls and must write exactly one
                    // IDCount.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
                    // The static type of current selects the IDCount overload of Write. Its bytes
                    // land inside the sub-item opened just above.
                    Write(current, dest);
                    // Once EndSubItem has run, this entry's length prefix is complete, and the
                    // next iteration starts a fresh header and sub-item.
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            // Extension data comes after all the Items entries, so unknown fields stored on a
            // Dropbox are emitted last, whatever their field numbers.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Accepts fields in any order. Field 2 may appear in several separate runs, and each run
        /// adds to the same list variable.
        /// </summary>
        private static SanGuo.DB.Dropbox Read(SanGuo.DB.Dropbox instance, ProtoBuf.ProtoReader source)
        {
            while (true)
            {
                // Field 1 sets DropboxID, field 2 adds IDCount entries, and anything else is
                // stored as extension data. A header of zero or less ends the message.
                int newFieldHandle = source.ReadFieldHeader();
                if (newFieldHandle <= 0)
                {
                    if (instance == null)
                    {
                        SanGuo.DB.Dropbox dropbox2;
                        ProtoBuf.ProtoReader.NoteObject(dropbox2 = new SanGuo.DB.Dropbox(), source);
                        instance = dropbox2;
                    }
                    break;
                }
                // Unlike the DepreFactor reader, this one handles unknown field numbers in a
                // default case inside the switch. The effect on the instance is the same.
                switch (newFieldHandle)
                {
                    case 1:
                        if (instance == null)
                        {
                            SanGuo.DB.Dropbox dropbox3;
                            ProtoBuf.ProtoReader.NoteObject(dropbox3 = new SanGuo.DB.Dropbox(), source);
                            instance = dropbox3;
                        }
                        // A second field-1 header overwrites DropboxID, so only the last value
                        // read is kept.
                        instance.DropboxID = source.ReadInt32();
                        continue;

                    case 2:
                        if (instance == null)
                        {
                            SanGuo.DB.Dropbox dropbox4;
                            ProtoBuf.ProtoReader.NoteObject(dropbox4 = new SanGuo.DB.Dropbox(), source);
                            instance = dropbox4;
                        }
                        global::System.Collections.Generic.List<SanGuo.DB.IDCount> items = instance.Items;
                        if (items == null)
                        {
                            items = new global::System.Collections.Generic.List<SanGuo.DB.IDCount>();
                        }
                        // The field number is remembered so the do/while can keep consuming
                        // back-to-back entries with the same number without returning to the
                        // switch. Example: three consecutive field-2 entries are read in one pass
                        // of this case.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            // StartSubItem reads the entry's length prefix and limits the reader
                            // to that many bytes. The nested Read therefore stops at the entry's
                            // end instead of running into the next Dropbox field.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes the IDCount reader create a fresh object for
                            // every entry, so list items never share an instance.
                            SanGuo.DB.IDCount item = Read((SanGuo.DB.IDCount)null, source);
                            // EndSubItem restores the outer message's limit. It must run exactly
                            // once for each StartSubItem, or the reader's nesting falls out of
                            // step with the data.
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            items.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        // Reaching continue means the next header carries a different field number
                        // or the message has ended. TryReadFieldHeader leaves such a header
                        // unconsumed, so the outer ReadFieldHeader reads it next.
                        continue;

                    // Any other field number is kept as extension data rather than discarded.
                    default:
                        if (instance == null)
                        {
                            SanGuo.DB.Dropbox dropbox5;
                            ProtoBuf.ProtoReader.NoteObject(dropbox5 = new SanGuo.DB.Dropbox(), source);
                            instance = dropbox5;
                        }
                        // The whole unknown field, header and value, is kept with the Dropbox,
                        // which is how the writer above can replay it later.
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            return instance;
        }

        /// <summary>
        /// Numeric fields are always written. Each string field is written only when it is
        /// non-null.
        /// </summary>
        private static void Write(SanGuo.DB.Email instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(SanGuo.DB.Email))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.Email), instance.GetType());
            }
            // ID is always present on the wire, so an Email whose five strings are all null still
            // encodes as the header 0x08 followed by the ID's varint bytes.
            int iD = instance.ID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(iD, dest);
            string key = instance.Key;
            // A null string is left out entirely, so a reader sees whatever the property holds
            // before any field is applied.
            if (key != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                // Each string is length-prefixed UTF-8. A Key of "abc" goes out as 0x12, then the
                // length 0x03, then the three character bytes.
                ProtoBuf.ProtoWriter.WriteString(key, dest);
            }
            // The field number, not the property name, links Titile to case 3 in the reader, so
            // renaming the property leaves saved data readable.
            string titile = instance.Titile;
            if (titile != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(titile, dest);
            }
            string content = instance.Content;
            // An empty Content is not null, so it is still written, as the header 0x22 followed by
            // the length byte 0x00.
            if (content != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(content, dest);
            }
            string clientRule = instance.ClientRule;
            // The headers for fields 5 and 6 are the single bytes 0x2A and 0x32. Every Email field
            // stays within the one-byte header range of fields 1 to 15.
            if (clientRule != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(clientRule, dest);
            }
            string senderName = instance.SenderName;
            if (senderName != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(senderName, dest);
            }
            // Unknown fields captured by the Email reader are replayed here, after field 6.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads an Email message. The string fields may be missing, and missing ones keep their
        /// prior values.
        /// </summary>
        private static SanGuo.DB.Email Read(SanGuo.DB.Email instance, ProtoBuf.ProtoReader source)
        {
            while (true)
            {
                int newFieldHandle = source.ReadFieldHeader();
                if (newFieldHandle <= 0)
                {
                    if (instance == null)
                    {
                        SanGuo.DB.Email email2;
                        ProtoBuf.ProtoReader.NoteObject(email2 = new SanGuo.DB.Email(), source);
                        instance = email2;
                    }
                    break;
                }
                // Fields 1 to 6 are handled in the switch, and continue after each case skips the
                // extension-data step below.
                switch (newFieldHandle)
                {
                    case 1:
                        if (instance == null)
                        {
                            SanGuo.DB.Email email3;
                            ProtoBuf.ProtoReader.NoteObject(email3 = new SanGuo.DB.Email(), source);
                            instance = email3;
                        }
                        // Field 1 is the only numeric Email field. A repeated header overwrites ID
                        // with the later value.
                        instance.ID = source.ReadInt32();
                        continue;

                    case 2:
                        if (instance == null)
                        {
                            SanGuo.DB.Email email4;
                            ProtoBuf.ProtoReader.NoteObject(email4 = new SanGuo.DB.Email(), source);
                            instance = email4;
                        }
                        // If the reader returns null, the current value is kept rather than
                        // replaced with null.
                        instance.Key = source.ReadString() ?? instance.Key;
                        continue;

                    case 3:
                        if (instance == null)
                        {
                            SanGuo.DB.Email email5;
                            ProtoBuf.ProtoReader.NoteObject(email5 = new SanGuo.DB.Email(), source);
                            instance = email5;
                        }
                        // If field 3 appears twice, the second string replaces the first. Nothing
                        // is concatenated.
                        instance.Titile = source.ReadString() ?? instance.Titile;
                        continue;

                    case 4:
                        if (instance == null)
                        {
                            SanGuo.DB.Email email6;
                            ProtoBuf.ProtoReader.NoteObject(email6 = new SanGuo.DB.Email(), source);
                            instance = email6;
                        }
                        instance.Content = source.ReadString() ?? instance.Content;
                        continue;

                    case 5:
                        if (instance == null)
                        {
                            SanGuo.DB.Email email7;
                            ProtoBuf.ProtoReader.NoteObject(email7 = new SanGuo.DB.Email(), source);
                            instance = email7;
                        }
                        instance.ClientRule = source.ReadString() ?? instance.ClientRule;
                        continue;

                    case 6:
                        if (instance == null)
                        {
                            SanGuo.DB.Email email8;
                            ProtoBuf.ProtoReader.NoteObject(email8 = new SanGuo.DB.Email(), source);
                            instance = email8;
                        }
                        instance.SenderName = source.ReadString() ?? instance.SenderName;
                        continue;
                }
                // This point is reached only for field numbers other than 1 to 6, because every
                // case ends in continue.
                if (instance == null)
                {
                    SanGuo.DB.Email email9;
                    ProtoBuf.ProtoReader.NoteObject(email9 = new SanGuo.DB.Email(), source);
                    instance = email9;
                }
                // The field's bytes are stored with the Email and written back by the Email writer
                // after SenderName.
                source.AppendExtensionData(instance);
            }
            return instance;
        }

        /// <summary>
        /// Field 4 carries EMailID as a plain Int32. Its number must stay 4 to match the Read
        /// below.
        /// </summary>
        private static void Write(SanGuo.DB.EmailGM instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(SanGuo.DB.EmailGM))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.EmailGM), instance.GetType());
            }
            // The field numbers differ from Email's: Titile is field 2 and Content is field 3 in
            // this type, so the two layouts cannot stand in for each other even though the
            // property names overlap.
            int iD = instance.ID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(iD, dest);
            string titile = instance.Titile;
            if (titile != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(titile, dest);
            }
            string content = instance.Content;
            if (content != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(content, dest);
            }
            // Written even when it is zero, so the field is always present on the wire.
            int eMailID = instance.EMailID;
            // Field 4 as a varint gives the header byte (4 << 3) | 0 = 0x20. An EMailID of 150
            // follows it as 0x96 0x01.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(eMailID, dest);
            // Unknown fields go after field 4, the last known one.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads an EmailGM message. Fields 1 to 4 map as in the Write above, and any other number
        /// becomes extension data.
        /// </summary>
        private static SanGuo.DB.EmailGM Read(SanGuo.DB.EmailGM instance, ProtoBuf.ProtoReader source)
        {
            while (true)
            {
                int newFieldHandle = source.ReadFieldHeader();
                if (newFieldHandle <= 0)
                {
                    if (instance == null)
                    {
                        SanGuo.DB.EmailGM emailgm2;
                        ProtoBuf.ProtoReader.NoteObject(emailgm2 = new SanGuo.DB.EmailGM(), source);
                        instance = emailgm2;
                    }
                    break;
                }
                // Each case reads with the call that matches how the writer encoded its field:
                // ReadInt32 for the varint fields 1 and 4, and ReadString for the string fields 2
                // and 3.
                switch (newFieldHandle)
                {
                    case 1:
                        if (instance == null)
                        {
                            SanGuo.DB.EmailGM emailgm3;
                            ProtoBuf.ProtoReader.NoteObject(emailgm3 = new SanGuo.DB.EmailGM(), source);
                            instance = emailgm3;
                        }
                        instance.ID = source.ReadInt32();
                        continue;

                    case 2:
                        if (instance == null)
                        {
                            SanGuo.DB.EmailGM emailgm4;
                            ProtoBuf.ProtoReader.NoteObject(emailgm4 = new SanGuo.DB.EmailGM(), source);
                            instance = emailgm4;
                        }
                        // A repeated field 2 replaces the earlier title with the later one.
                        instance.Titile = source.ReadString() ?? instance.Titile;
                        continue;

                    case 3:
                        if (instance == null)
                        {
                            SanGuo.DB.EmailGM emailgm5;
                            ProtoBuf.ProtoReader.NoteObject(emailgm5 = new SanGuo.DB.EmailGM(), source);
                            instance = emailgm5;
                        }
                        instance.Content = source.ReadString() ?? instance.Content;
                        continue;

                    case 4:
                        if (instance == null)
                        {
                            SanGuo.DB.EmailGM emailgm6;
                            ProtoBuf.ProtoReader.NoteObject(emailgm6 = new SanGuo.DB.EmailGM(), source);
                            instance = emailgm6;
                        }
                        // EMailID is read as a plain varint, so the bytes 0x20 0x96 0x01 set it to
                        // 150.
                        instance.EMailID = source.ReadInt32();
                        continue;
                }
                if (instance == null)
                {
                    SanGuo.DB.EmailGM emailgm7;
                    ProtoBuf.ProtoReader.NoteObject(emailgm7 = new SanGuo.DB.EmailGM(), source);
                    instance = emailgm7;
                }
                // Field numbers other than 1 to 4 land here and stay on the instance for the
                // EmailGM writer to append.
                source.AppendExtensionData(instance);
            }
            return instance;
        }

        /// <summary>
        /// Writes fields 1 to 24 in ascending order. Scalars are always written, including zero
        /// values. Strings and lists are written only when non-null.
        /// </summary>
        private static void Write(SanGuo.DB.Equip instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(SanGuo.DB.Equip))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.Equip), instance.GetType());
            }
            // The writes below follow ascending field numbers, which puts lists between scalars.
            // The reader accepts any order anyway, since it switches on each header.
            int iD = instance.ID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(iD, dest);
            // Because scalars are written unconditionally, a zero still costs a header and one
            // value byte. For field 2 that is 0x10 followed by 0x00.
            int valid = instance.Valid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(valid, dest);
            // Field 3's header byte is 0x1A. A null NameID writes nothing, and on read the Equip
            // keeps whatever NameID it already held.
            string nameID = instance.NameID;
            if (nameID != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(nameID, dest);
            }
            string icon = instance.Icon;
            if (icon != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(icon, dest);
            }
            // Job, Part, Star and Colour (fields 5 to 8) are written as back-to-back header and
            // value pairs, starting with 0x28 for Job.
            int job = instance.Job;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(job, dest);
            int part = instance.Part;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(part, dest);
            int star = instance.Star;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(star, dest);
            int colour = instance.Colour;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(colour, dest);
            // Int lists are written unpacked, with one header per element. Example: PropID {5, 7}
            // becomes 0x48 0x05 0x48 0x07. The Read side also accepts the packed form.
            global::System.Collections.Generic.List<int> propID = instance.PropID;
            // A null list and an empty list both write no field-9 bytes at all.
            if (propID != null)
            {
                global::System.Collections.Generic.List<int>.Enumerator enumerator = propID.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    int current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(current, dest);
                }
            }
            // PropValue is written under field 10, header 0x50, independently of PropID. Each list
            // goes out with whatever length the instance holds.
            global::System.Collections.Generic.List<int> propValue = instance.PropValue;
            if (propValue != null)
            {
                global::System.Collections.Generic.List<int>.Enumerator enumerator2 = propValue.GetEnumerator();
                while (enumerator2.MoveNext())
                {
                    int num11 = enumerator2.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(num11, dest);
                }
            }
            // LevelValue uses field 11, header 0x58. Each element costs at least two bytes, for
            // example 0x58 0x03 for a value of 3.
            global::System.Collections.Generic.List<int> levelValue = instance.LevelValue;
            if (levelValue != null)
            {
                global::System.Collections.Generic.List<int>.Enumerator enumerator3 = levelValue.GetEnumerator();
                while (enumerator3.MoveNext())
                {
                    int num12 = enumerator3.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(num12, dest);
                }
            }
            // LevelLimit sits between two list fields because the order follows field numbers. Its
            // header is 0x60.
            int levelLimit = instance.LevelLimit;
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(levelLimit, dest);
            // Field 13, header 0x68, with one header per element as for the other int lists.
            global::System.Collections.Generic.List<int> levelCostParameters = instance.LevelCostParameters;
            if (levelCostParameters != null)
            {
                global::System.Collections.Generic.List<int>.Enumerator enumerator4 = levelCostParameters.GetEnumerator();
                while (enumerator4.MoveNext())
                {
                    int num13 = enumerator4.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(num13, dest);
                }
            }
            // Field 14, header 0x70, always written, even for zero.
            int coinCostIndex = instance.CoinCostIndex;
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(coinCostIndex, dest);
            // Field 15 is the last field with a one-byte header, 0x78. From field 16 on, every
            // header takes two bytes.
            global::System.Collections.Generic.List<int> activePropID = instance.ActivePropID;
            if (activePropID != null)
            {
                global::System.Collections.Generic.List<int>.Enumerator enumerator5 = activePropID.GetEnumerator();
                while (enumerator5.MoveNext())
                {
                    int num14 = enumerator5.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(num14, dest);
                }
            }
            // One enumerator variable serves three IDCount lists. It is reassigned from each list
            // before that list's loop runs.
            global::System.Collections.Generic.List<SanGuo.DB.IDCount> activePropLevels = instance.ActivePropLevels;
            global::System.Collections.Generic.List<SanGuo.DB.IDCount>.Enumerator enumerator6;
            if (activePropLevels != null)
            {
                enumerator6 = activePropLevels.GetEnumerator();
                while (enumerator6.MoveNext())
                {
                    SanGuo.DB.IDCount current = enumerator6.Current;
                    // Field 16 and above need a two-byte header. (16 << 3) | 2 = 130 is encoded as
                    // 0x82 0x01. Fields 1 to 15 fit in a single byte.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(0x10, ProtoBuf.WireType.String, dest);
                    // Each IDCount entry gets its own token. A token marks where one entry's
                    // length prefix belongs, so tokens from different entries must not be mixed.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
                    Write(current, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            // Field 17 as a varint has the header (17 << 3) | 0 = 136, written as 0x88 0x01.
            int plateOpenLevel = instance.PlateOpenLevel;
            ProtoBuf.ProtoWriter.WriteFieldHeader(0x11, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(plateOpenLevel, dest);
            // Field 18 as a varint has the header 144, written as 0x90 0x01.
            int initialLevel = instance.InitialLevel;
            ProtoBuf.ProtoWriter.WriteFieldHeader(0x12, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(initialLevel, dest);
            // Each field-19 entry starts with (19 << 3) | 2 = 154, written as 0x9A 0x01, before
            // its length prefix.
            global::System.Collections.Generic.List<SanGuo.DB.IDCount> plateCostItems = instance.PlateCostItems;
            if (plateCostItems != null)
            {
                enumerator6 = plateCostItems.GetEnumerator();
                while (enumerator6.MoveNext())
                {
                    SanGuo.DB.IDCount current = enumerator6.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(0x13, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
                    Write(current, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
                }
            }
            int plateNewID = instance.PlateNewID;
            // Field 20 as a varint gives (20 << 3) | 0 = 160, which is written as 0xA0 0x01.
            ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(plateNewID, dest);
            // Field 21 as a varint has the header 168, written as 0xA8 0x01.
            int quenchPropCount = instance.QuenchPropCount;
            ProtoBuf.ProtoWriter.WriteFieldHeader(0x15, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(quenchPropCount, dest);
            // Field 22 as a varint has the header 176, written as 0xB0 0x01.
            int quenchPropIndex = instance.QuenchPropIndex;
            ProtoBuf.ProtoWriter.WriteFieldHeader(0x16, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(quenchPropIndex, dest);
            // Field 23 as a varint has the header 184, written as 0xB8 0x01.
            int gemCount = instance.GemCount;
            ProtoBuf.ProtoWriter.WriteFieldHeader(0x17, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(gemCount, dest);
            // Cost entries use field 24, whose header (24 << 3) | 2 = 194 is written as 0xC2 0x01.
            global::System.Collections.Generic.List<SanGuo.DB.IDCount> cost = instance.Cost;
            if (cost != null)
            {
                enumerator6 = cost.GetEnumerator();
                while (enumerator6.MoveNext())
                {
                    SanGuo.DB.IDCount current = enumerator6.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(0x18, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
                    Write(current, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
                }
            }
            // Unknown fields stored on the Equip go out after the Cost entries.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads an Equip message. Int lists accept both packed and unpacked encodings. IDCount
        /// lists are read one length-delimited entry at a time.
        /// </summary>
        private static SanGuo.DB.Equip Read(SanGuo.DB.Equip instance, ProtoBuf.ProtoReader source)
        {
            while (true)
            {
                // The wire type of the header just read stays on source.WireType. The int-list
                // cases below check it to choose between packed and unpacked decoding.
                int newFieldHandle = source.ReadFieldHeader();
                if (newFieldHandle <= 0)
                {
                    if (instance == null)
                    {
                        SanGuo.DB.Equip equip2;
                        ProtoBuf.ProtoReader.NoteObject(equip2 = new SanGuo.DB.Equip(), source);
                        instance = equip2;
                    }
                    break;
                }
                switch (newFieldHandle)
                {
                    case 1:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip3;
                            ProtoBuf.ProtoReader.NoteObject(equip3 = new SanGuo.DB.Equip(), source);
                            instance = equip3;
                        }
                        // A repeated scalar field overwrites the earlier value, so the last ID in
                        // the stream is the one kept.
                        instance.ID = source.ReadInt32();
                        continue;

                    case 2:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip4;
                            ProtoBuf.ProtoReader.NoteObject(equip4 = new SanGuo.DB.Equip(), source);
                            instance = equip4;
                        }
                        // Valid is an ordinary Int32 varint. A value of 0 comes from the bytes
                        // 0x10 0x00.
                        instance.Valid = source.ReadInt32();
                        continue;

                    case 3:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip5;
                            ProtoBuf.ProtoReader.NoteObject(equip5 = new SanGuo.DB.Equip(), source);
                            instance = equip5;
                        }
                        // If field 3 arrives twice, the later string replaces the earlier one.
                        instance.NameID = source.ReadString() ?? instance.NameID;
                        continue;

                    case 4:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip6;
                            ProtoBuf.ProtoReader.NoteObject(equip6 = new SanGuo.DB.Equip(), source);
                            instance = equip6;
                        }
                        instance.Icon = source.ReadString() ?? instance.Icon;
                        continue;

                    case 5:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip7;
                            ProtoBuf.ProtoReader.NoteObject(equip7 = new SanGuo.DB.Equip(), source);
                            instance = equip7;
                        }
                        // Fields 5 to 8 are plain Int32 varints. Each one replaces the property's
                        // previous value.
                        instance.Job = source.ReadInt32();
                        continue;

                    case 6:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip8;
                            ProtoBuf.ProtoReader.NoteObject(equip8 = new SanGuo.DB.Equip(), source);
                            instance = equip8;
                        }
                        instance.Part = source.ReadInt32();
                        continue;

                    case 7:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip9;
                            ProtoBuf.ProtoReader.NoteObject(equip9 = new SanGuo.DB.Equip(), source);
                            instance = equip9;
                        }
                        instance.Star = source.ReadInt32();
                        continue;

                    case 8:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip10;
                            ProtoBuf.ProtoReader.NoteObject(equip10 = new SanGuo.DB.Equip(), source);
                            instance = equip10;
                        }
                        instance.Colour = source.ReadInt32();
                        continue;

                    case 9:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip11;
                            ProtoBuf.ProtoReader.NoteObject(equip11 = new SanGuo.DB.Equip(), source);
                            instance = equip11;
                        }
                        // Values are added at the end of the list in the order they appear in the
                        // stream.
                        global::System.Collections.Generic.List<int> propID = instance.PropID;
                        if (propID == null)
                        {
                            propID = new global::System.Collections.Generic.List<int>();
                        }
                        // A length-delimited wire type means the list arrived packed, as a single
                        // block of varints. Any other wire type means each value has its own
                        // header.
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            // The unpacked form keeps reading while the next header carries the
                            // same field number. A later, separate run re-enters this case.
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                // In the unpacked form, {5, 7} arrives as 0x48 0x05 0x48 0x07. The
                                // outer loop reads the first 0x48 and TryReadFieldHeader reads the
                                // second, so both values are added in one pass of this case.
                                propID.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // Inside a packed block, values are read until the sub-item's length
                            // is used up. HasSubValue reports when the block is exhausted.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // For a packed block holding 0x05 0x07, the bytes are the header 0x4A,
                            // the length 0x02, then the two values, and this loop runs twice.
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                propID.Add(source.ReadInt32());
                            }
                            // EndSubItem checks that reading stopped exactly at the block's end
                            // before returning to the outer message.
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        continue;

                    case 10:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip12;
                            ProtoBuf.ProtoReader.NoteObject(equip12 = new SanGuo.DB.Equip(), source);
                            instance = equip12;
                        }
                        // PropValue (field 10) is decoded exactly like PropID, in either the
                        // packed or the unpacked form.
                        global::System.Collections.Generic.List<int> propValue = instance.PropValue;
                        if (propValue == null)
                        {
                            propValue = new global::System.Collections.Generic.List<int>();
                        }
                        // A packed field 10 arrives with the header 0x52, and the unpacked form
                        // uses 0x50 before each value. The wire type, not the field number, picks
                        // the branch.
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                propValue.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                propValue.Add(source.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        continue;

                    case 11:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip13;
                            ProtoBuf.ProtoReader.NoteObject(equip13 = new SanGuo.DB.Equip(), source);
                            instance = equip13;
                        }
                        // LevelValue (field 11) follows the same two-branch pattern, using the
                        // headers 0x5A when packed and 0x58 when unpacked.
                        global::System.Collections.Generic.List<int> levelValue = instance.LevelValue;
                        if (levelValue == null)
                        {
                            levelValue = new global::System.Collections.Generic.List<int>();
                        }
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                levelValue.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                levelValue.Add(source.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        continue;

                    case 12:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip14;
                            ProtoBuf.ProtoReader.NoteObject(equip14 = new SanGuo.DB.Equip(), source);
                            instance = equip14;
                        }
                        // LevelLimit is a single varint, and a second field-12 header overwrites
                        // it.
                        instance.LevelLimit = source.ReadInt32();
                        continue;

                    case 13:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip15;
                            ProtoBuf.ProtoReader.NoteObject(equip15 = new SanGuo.DB.Equip(), source);
                            instance = equip15;
                        }
                        // LevelCostParameters (field 13) is decoded with the same packed and
                        // unpacked branches as the other int lists.
                        global::System.Collections.Generic.List<int> levelCostParameters = instance.LevelCostParameters;
                        if (levelCostParameters == null)
                        {
                            levelCostParameters = new global::System.Collections.Generic.List<int>();
                        }
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                levelCostParameters.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                levelCostParameters.Add(source.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        continue;

                    case 14:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip16;
                            ProtoBuf.ProtoReader.NoteObject(equip16 = new SanGuo.DB.Equip(), source);
                            instance = equip16;
                        }
                        // CoinCostIndex is the single varint from field 14. A later field-14
                        // header replaces it.
                        instance.CoinCostIndex = source.ReadInt32();
                        continue;

                    case 15:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip17;
                            ProtoBuf.ProtoReader.NoteObject(equip17 = new SanGuo.DB.Equip(), source);
                            instance = equip17;
                        }
                        // ActivePropID (field 15) uses the same two-branch decoding, with the
                        // headers 0x7A when packed and 0x78 when unpacked.
                        global::System.Collections.Generic.List<int> activePropID = instance.ActivePropID;
                        if (activePropID == null)
                        {
                            activePropID = new global::System.Collections.Generic.List<int>();
                        }
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                activePropID.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                activePropID.Add(source.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        continue;

                    // Same run-based reading as the Dropbox items. Each entry is a separate
                    // length-prefixed IDCount.
                    case 0x10:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip18;
                            ProtoBuf.ProtoReader.NoteObject(equip18 = new SanGuo.DB.Equip(), source);
                            instance = equip18;
                        }
                        global::System.Collections.Generic.List<SanGuo.DB.IDCount> activePropLevels = instance.ActivePropLevels;
                        if (activePropLevels == null)
                        {
                            activePropLevels = new global::System.Collections.Generic.List<SanGuo.DB.IDCount>();
                        }
                        // The field number is saved because TryReadFieldHeader needs it to
                        // recognise the next field-16 entry. In this layout that entry begins with
                        // the two-byte header 0x82 0x01.
                        int activePropLevelsField = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Null is passed so every entry gets its own new IDCount.
                            SanGuo.DB.IDCount item = Read((SanGuo.DB.IDCount)null, source);
                            // After EndSubItem the reader is back in the Equip's own bytes and can
                            // check for another field-16 header.
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            activePropLevels.Add(item);
                        }
                        while (source.TryReadFieldHeader(activePropLevelsField));
                        continue;

                    case 17:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip19;
                            ProtoBuf.ProtoReader.NoteObject(equip19 = new SanGuo.DB.Equip(), source);
                            instance = equip19;
                        }
                        // Fields 17 and 18 are single varints with two-byte headers. The reader
                        // treats the longer header the same way as a one-byte one.
                        instance.PlateOpenLevel = source.ReadInt32();
                        continue;

                    case 18:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip20;
                            ProtoBuf.ProtoReader.NoteObject(equip20 = new SanGuo.DB.Equip(), source);
                            instance = equip20;
                        }
                        instance.InitialLevel = source.ReadInt32();
                        continue;

                    case 19:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip21;
                            ProtoBuf.ProtoReader.NoteObject(equip21 = new SanGuo.DB.Equip(), source);
                            instance = equip21;
                        }
                        // PlateCostItems (field 19) is read the same run-based way as field 16,
                        // with each entry its own length-prefixed IDCount.
                        global::System.Collections.Generic.List<SanGuo.DB.IDCount> plateCostItems = instance.PlateCostItems;
                        if (plateCostItems == null)
                        {
                            plateCostItems = new global::System.Collections.Generic.List<SanGuo.DB.IDCount>();
                        }
                        int plateCostItemsField = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Null is passed here too, so each plate cost item is a new IDCount.
                            SanGuo.DB.IDCount item = Read((SanGuo.DB.IDCount)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            plateCostItems.Add(item);
                        }
                        while (source.TryReadFieldHeader(plateCostItemsField));
                        continue;

                    case 20:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip22;
                            ProtoBuf.ProtoReader.NoteObject(equip22 = new SanGuo.DB.Equip(), source);
                            instance = equip22;
                        }
                        // PlateNewID is the single varint written under field 20, read back from
                        // the header 0xA0 0x01 and its value bytes.
                        instance.PlateNewID = source.ReadInt32();
                        continue;

                    case 21:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip23;
                            ProtoBuf.ProtoReader.NoteObject(equip23 = new SanGuo.DB.Equip(), source);
                            instance = equip23;
                        }
                        // Fields 21 to 23 are single varints. A later header for the same field
                        // replaces the earlier value.
                        instance.QuenchPropCount = source.ReadInt32();
                        continue;

                    case 22:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip24;
                            ProtoBuf.ProtoReader.NoteObject(equip24 = new SanGuo.DB.Equip(), source);
                            instance = equip24;
                        }
                        instance.QuenchPropIndex = source.ReadInt32();
                        continue;

                    case 23:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip25;
                            ProtoBuf.ProtoReader.NoteObject(equip25 = new SanGuo.DB.Equip(), source);
                            instance = equip25;
                        }
                        instance.GemCount = source.ReadInt32();
                        continue;

                    case 24:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip26;
                            ProtoBuf.ProtoReader.NoteObject(equip26 = new SanGuo.DB.Equip(), source);
                            instance = equip26;
                        }
                        // Cost (field 24) uses the same sub-item loop as fields 16 and 19.
                        global::System.Collections.Generic.List<SanGuo.DB.IDCount> cost = instance.Cost;
                        if (cost == null)
                        {
                            cost = new global::System.Collections.Generic.List<SanGuo.DB.IDCount>();
                        }
                        int costField = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each nested Read sees only its own entry's bytes, because
                            // StartSubItem limits the reader to that entry's length.
                            SanGuo.DB.IDCount item = Read((SanGuo.DB.IDCount)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            cost.Add(item);
                        }
                        while (source.TryReadFieldHeader(costField));
                        continue;

                    // Field numbers not listed above, including any beyond 24, are stored as
                    // extension data for the round trip.
                    default:
                        if (instance == null)
                        {
                            SanGuo.DB.Equip equip27;
                            ProtoBuf.ProtoReader.NoteObject(equip27 = new SanGuo.DB.Equip(), source);
                            instance = equip27;
                        }
                        // The unknown field is stored with the Equip and emitted by the Equip
                        // writer after Cost.
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            // The result is always non-null, because the loop can exit only through the branch
            // that creates an Equip when none exists.
            return instance;
        }
    }
}
