/*
 * Converts the VIP and welfare record types to and from protobuf wire format using fixed field
 * numbers, and maps the VipBase.EnumKeys enum to integer codes. GetKeyImpl turns a CLR type into
 * the model's integer key. Each Read loops over field headers and merges values into the object it
 * was given. If it was given none, it creates one when the first field arrives, or at the end, so
 * the result is never null. Each Write checks that the object is exactly the expected type, writes
 * the fields in ascending order and then appends preserved unknown fields, so data this code does
 * not understand survives a read-then-write round trip. A Write and its matching Read must agree
 * on every field number and wire type, or stored data will decode into the wrong members.
 */
namespace SanGuo.DB
{
    using global::System;
    using global::System.Collections.Generic;
    using global::ProtoBuf.Meta;

    public sealed partial class DBSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Looks the type up in the knownTypes table and returns its integer key, which this model
        /// uses to choose a per-type routine. A type missing from the table gets -1, which marks it
        /// as unknown to this model rather than raising an error.
        /// </summary>
        protected override int GetKeyImpl(global::System.Type type)
        {
            int key;
            if (knownTypes.TryGetValue(type, out key)) { return key; }
            return -1;
        }
        /// <summary>
        /// Fills obj from the current message, or fills a new VipBase when obj is null. Fields 1 to
        /// 5 go to ID, Key, Value, Des and Reveal. When a field number repeats, the last value read
        /// is kept. Any other field number is stored as extension data instead of being dropped.
        /// </summary>
        static SanGuo.DB.VipBase Read(SanGuo.DB.VipBase obj, global::ProtoBuf.ProtoReader reader){
            int num;
            // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the
            // loop. Each recognised case ends with continue, so only unrecognised field numbers
            // reach the extension-data code below the switch.
            while ((num = reader.ReadFieldHeader()) > 0) {
                int num2;
                switch (num) {
                    case 1:
                        // The instance is created only once a field actually arrives. NoteObject
                        // registers it with the reader before any member is set, which is what
                        // protobuf-net's reference tracking works from.
                        if (obj == null) {
                            SanGuo.DB.VipBase obj11 = new SanGuo.DB.VipBase();
                            global::ProtoBuf.ProtoReader.NoteObject(obj11, reader);
                            obj = obj11;
                        }
                        // The value is read as a varint. For example, the bytes 08 96 01 are field
                        // 1 (tag 0x08 = (1 << 3) | 0) and set ID to 150.
                        num2 = reader.ReadInt32();
                        obj.ID = num2;
                        continue;
                    case 2:
                        if (obj == null) {
                            SanGuo.DB.VipBase obj12 = new SanGuo.DB.VipBase();
                            global::ProtoBuf.ProtoReader.NoteObject(obj12, reader);
                            obj = obj12;
                        }
                        string str2 = reader.ReadString();
                        // Only a non-null string is assigned, so a null result leaves the current
                        // Key as it was. When merging into a populated VipBase, its existing Key
                        // therefore survives, while an empty string on the wire still overwrites
                        // it.
                        if (str2 != null) {
                            obj.Key = str2;
                        }
                        continue;
                    case 3:
                        if (obj == null) {
                            SanGuo.DB.VipBase obj13 = new SanGuo.DB.VipBase();
                            global::ProtoBuf.ProtoReader.NoteObject(obj13, reader);
                            obj = obj13;
                        }
                        string str3 = reader.ReadString();
                        if (str3 != null) {
                            obj.Value = str3;
                        }
                        continue;
                    case 4:
                        if (obj == null) {
                            SanGuo.DB.VipBase obj14 = new SanGuo.DB.VipBase();
                            global::ProtoBuf.ProtoReader.NoteObject(obj14, reader);
                            obj = obj14;
                        }
                        string str4 = reader.ReadString();
                        if (str4 != null) {
                            obj.Des = str4;
                        }
                        continue;
                    case 5:
                        if (obj == null) {
                            SanGuo.DB.VipBase obj15 = new SanGuo.DB.VipBase();
                            global::ProtoBuf.ProtoReader.NoteObject(obj15, reader);
                            obj = obj15;
                        }
                        // Reveal is read exactly like ID, as a plain int32 varint. A negative
                        // Reveal stored as a ten-byte sign-extended varint still decodes back to
                        // the same negative int.
                        num2 = reader.ReadInt32();
                        obj.Reveal = num2;
                        continue;
                }
                // Only field numbers outside 1 to 5 reach this point. The object is created if
                // needed so the unknown data has an owner, and AppendExtensionData keeps the raw
                // field so that a later write appending extension data can emit it again.
                if (obj == null) {
                    SanGuo.DB.VipBase obj10 = new SanGuo.DB.VipBase();
                    global::ProtoBuf.ProtoReader.NoteObject(obj10, reader);
                    obj = obj10;
                }
                reader.AppendExtensionData(obj);
            }
            // Input with no fields at all still produces a default-constructed VipBase. A caller
            // passing null therefore always gets an instance back, and a caller passing an object
            // gets that same object back.
            if (obj == null) {
                SanGuo.DB.VipBase obj16 = new SanGuo.DB.VipBase();
                global::ProtoBuf.ProtoReader.NoteObject(obj16, reader);
                obj = obj16;
            }
            return obj;
        }
        /// <summary>
        /// Writes a VipBase.EnumKeys value as field 1 with wire type Variant, using the codes 1 to
        /// 21 in the order the cases are listed. The constant in each case goes on the wire, not
        /// the enum member's own numeric value, so the enum can be reordered or renumbered safely
        /// only while these cases and the matching Read stay in step.
        /// </summary>
        static void Write(SanGuo.DB.VipBase.EnumKeys value, global::ProtoBuf.ProtoWriter dest) {
            // The header is written before the value is examined. An unlisted value therefore
            // reaches ThrowEnumException after field 1's header has already been emitted to dest.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value) {
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_MAXSPIRIT:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    return;
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYSPIRITCOUNT:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    return;
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_MAXSTAMINA:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    return;
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYSTAMINACOUNT:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    return;
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYMYSTICSHOPREFRESHCOUNT:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    return;
                // Example: VIPBASE_BUYMONEYCOUNT is written as the tag byte 0x08 followed by the
                // single byte 0x06. Every code up to 21 fits in one varint byte.
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYMONEYCOUNT:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    return;
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYARENAFIGHTCOUNT:
                    global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                    return;
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYTRIALSRESETCOUNT:
                    global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                    return;
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYCAMPTHROUGHONCEMORENUM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                    return;
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYCAMPGRAINCOLORNUM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                    return;
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYCAMPGRAINTRANSNUM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(11, dest);
                    return;
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYCAMPGRAINROBNUM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(12, dest);
                    return;
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYCAMPMINEROBNUM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(13, dest);
                    return;
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYCAMPWARFIGHTNUM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(14, dest);
                    return;
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYGUILDDONATEGOLDNUM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(15, dest);
                    return;
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYGUILDBOSSGOLDNUM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(16, dest);
                    return;
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYGUILDBOSSFIGHTNUM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(17, dest);
                    return;
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYSIGNREWARDNUM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(18, dest);
                    return;
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_MINECHALLENGEREVIVETIMES:
                    global::ProtoBuf.ProtoWriter.WriteInt32(19, dest);
                    return;
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_TOWEREXACTAWARD:
                    global::ProtoBuf.ProtoWriter.WriteInt32(20, dest);
                    return;
                case SanGuo.DB.VipBase.EnumKeys.VIPBASE_TOWERAUTOFIGHTTIMES:
                    global::ProtoBuf.ProtoWriter.WriteInt32(21, dest);
                    return;
            }
            // Reached only by a value that matches none of the 21 cases, such as an integer cast
            // to EnumKeys that is not one of the listed members. No code is written for it;
            // ThrowEnumException reports the value instead.
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
        }
        /// <summary>
        /// The inverse of the enum Write. It reads one int32 varint and maps codes 1 to 21 back to
        /// the same members the Write uses, so the two switches must change together.
        /// </summary>
        static SanGuo.DB.VipBase.EnumKeys Read(SanGuo.DB.VipBase.EnumKeys value, global::ProtoBuf.ProtoReader source) {
            // Example: a stored 20 becomes VIPBASE_TOWEREXACTAWARD, while 0, 22 or any negative
            // code falls through to the exception below.
            int num = source.ReadInt32();
            switch (num) {
                case 1:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_MAXSPIRIT;
                case 2:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYSPIRITCOUNT;
                case 3:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_MAXSTAMINA;
                case 4:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYSTAMINACOUNT;
                case 5:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYMYSTICSHOPREFRESHCOUNT;
                case 6:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYMONEYCOUNT;
                case 7:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYARENAFIGHTCOUNT;
                case 8:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYTRIALSRESETCOUNT;
                case 9:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYCAMPTHROUGHONCEMORENUM;
                case 10:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYCAMPGRAINCOLORNUM;
                case 11:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYCAMPGRAINTRANSNUM;
                case 12:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYCAMPGRAINROBNUM;
                case 13:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYCAMPMINEROBNUM;
                case 14:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYCAMPWARFIGHTNUM;
                case 15:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYGUILDDONATEGOLDNUM;
                case 16:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYGUILDBOSSGOLDNUM;
                case 17:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYGUILDBOSSFIGHTNUM;
                case 18:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_BUYSIGNREWARDNUM;
                case 19:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_MINECHALLENGEREVIVETIMES;
                case 20:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_TOWEREXACTAWARD;
                case 21:
                    return SanGuo.DB.VipBase.EnumKeys.VIPBASE_TOWERAUTOFIGHTTIMES;
            }
            // The type and the raw code are passed along for the error report. The default return
            // that follows only gives the method a value on the path after this call.
            source.ThrowEnumException(typeof(SanGuo.DB.VipBase.EnumKeys), num);
            return default(SanGuo.DB.VipBase.EnumKeys);
        }
        /// <summary>
        /// Emits Level as field 1, then each Privilege entry as a separate length-delimited field
        /// 2, then any preserved extension data. The exact-type check throws for a subclass instead
        /// of silently writing only VipCount's own members.
        /// </summary>
        static void Write(SanGuo.DB.VipCount obj, global::ProtoBuf.ProtoWriter writer) {
            if (obj.GetType() != typeof(SanGuo.DB.VipCount)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.VipCount), obj.GetType()); }

            int num = obj.Level;
            // Level is written even when it is 0, because there is no default suppression. A zero
            // Level costs two bytes, 08 00.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> list2 = obj.Privilege;
            // A null Privilege list and an empty one both produce no field 2 at all, so after a
            // round trip a reader cannot tell them apart.
            if ((object)list2 != null) {
                global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> pf2 = list2;
                foreach (SanGuo.DB.IDCount obj2 in pf2) {
                    // Each entry gets its own header with wire type String, tag byte 0x12 = (2 <<
                    // 3) | 2. The list is written as repeated entries, not packed into one field.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the nested IDCount so the writer can
                    // supply its length prefix. The token returned here must go back to EndSubItem
                    // for the same item, after the IDCount overload of Write has written that
                    // entry's fields.
                    global::ProtoBuf.SubItemToken monitor8 = global::ProtoBuf.ProtoWriter.StartSubItem(obj2, writer);
                    Write(obj2, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(monitor8, writer);
                }
            }
            // Unknown fields preserved by an earlier read are appended last, after the known
            // fields 1 and 2.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Follows the same lazy-create merge loop as the other readers. Field 2 is a repeated
        /// nested IDCount message read one length-delimited entry at a time.
        /// </summary>
        static SanGuo.DB.VipCount Read(SanGuo.DB.VipCount obj, global::ProtoBuf.ProtoReader reader){
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                int num2;
                switch (num) {
                    case 1:
                        if (obj == null) {
                            SanGuo.DB.VipCount obj7 = new SanGuo.DB.VipCount();
                            global::ProtoBuf.ProtoReader.NoteObject(obj7, reader);
                            obj = obj7;
                        }
                        num2 = reader.ReadInt32();
                        obj.Level = num2;
                        continue;
                    case 2:
                        if (obj == null) {
                            SanGuo.DB.VipCount obj8 = new SanGuo.DB.VipCount();
                            global::ProtoBuf.ProtoReader.NoteObject(obj8, reader);
                            obj = obj8;
                        }
                        // New entries go after whatever list2 already holds. Reading into a
                        // VipCount whose Privilege already has entries therefore extends that list
                        // rather than replacing it.
                        System.Collections.Generic.List<SanGuo.DB.IDCount> list2 = obj.Privilege;
                        if ((object)list2 == null) {
                            list2 = new System.Collections.Generic.List<SanGuo.DB.IDCount>();
                        }
                        // num2 now holds the current field number, 2, so the loop below can keep
                        // consuming consecutive entries that carry that same field number.
                        num2 = reader.FieldNumber;
                        // Each pass reads one IDCount. StartSubItem limits the reader to that
                        // entry's bytes, the IDCount overload of Read called with null builds a
                        // fresh instance, and EndSubItem returns to the outer message.
                        // TryReadFieldHeader consumes the next header only if it is field 2 again;
                        // otherwise it leaves the header for the outer while loop.
                        do {
                            System.Collections.Generic.List<SanGuo.DB.IDCount> obj9 = list2;
                            global::ProtoBuf.SubItemToken monitor7 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            SanGuo.DB.IDCount value3 = Read((SanGuo.DB.IDCount)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(monitor7, reader);
                            obj9.Add(value3);
                        }
                        while (reader.TryReadFieldHeader(num2));
                        // Three entries written back to back are taken in a single run of the
                        // do/while. An entry that appears later, after some other field, comes
                        // back through case 2 and is appended as well.
                        continue;
                }
                // Fields other than 1 and 2 are kept as extension data on a VipCount created here
                // if none exists yet.
                if (obj == null) {
                    SanGuo.DB.VipCount obj6 = new SanGuo.DB.VipCount();
                    global::ProtoBuf.ProtoReader.NoteObject(obj6, reader);
                    obj = obj6;
                }
                reader.AppendExtensionData(obj);
            }
            // An empty message yields a default-constructed VipCount, so the method does not
            // return null.
            if (obj == null) {
                SanGuo.DB.VipCount obj10 = new SanGuo.DB.VipCount();
                global::ProtoBuf.ProtoReader.NoteObject(obj10, reader);
                obj = obj10;
            }
            return obj;
        }
        /// <summary>
        /// Writes Level and OpenRecruit as int32 fields 1 and 2 unconditionally, then extension
        /// data. A negative value such as -1 is sign-extended to a ten-byte varint, as protobuf
        /// does for negative int32 values.
        /// </summary>
        static void Write(SanGuo.DB.VipFunction obj, global::ProtoBuf.ProtoWriter writer) {
            if (obj.GetType() != typeof(SanGuo.DB.VipFunction)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.VipFunction), obj.GetType()); }

            int num = obj.Level;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            int num2 = obj.OpenRecruit;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Fields 1 and 2 fill Level and OpenRecruit. If a field repeats, the last value wins: two
        /// field-1 entries of 3 and then 5 leave Level at 5.
        /// </summary>
        static SanGuo.DB.VipFunction Read(SanGuo.DB.VipFunction obj, global::ProtoBuf.ProtoReader reader){
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                int num2;
                switch (num) {
                    case 1:
                        if (obj == null) {
                            SanGuo.DB.VipFunction obj5 = new SanGuo.DB.VipFunction();
                            global::ProtoBuf.ProtoReader.NoteObject(obj5, reader);
                            obj = obj5;
                        }
                        num2 = reader.ReadInt32();
                        obj.Level = num2;
                        continue;
                    case 2:
                        if (obj == null) {
                            SanGuo.DB.VipFunction obj6 = new SanGuo.DB.VipFunction();
                            global::ProtoBuf.ProtoReader.NoteObject(obj6, reader);
                            obj = obj6;
                        }
                        num2 = reader.ReadInt32();
                        obj.OpenRecruit = num2;
                        continue;
                }
                // Unrecognised field numbers are stored rather than rejected, so newer data with
                // extra fields still reads.
                if (obj == null) {
                    SanGuo.DB.VipFunction obj4 = new SanGuo.DB.VipFunction();
                    global::ProtoBuf.ProtoReader.NoteObject(obj4, reader);
                    obj = obj4;
                }
                reader.AppendExtensionData(obj);
            }
            // Input with no fields returns a new VipFunction whose members keep their constructed
            // values.
            if (obj == null) {
                SanGuo.DB.VipFunction obj7 = new SanGuo.DB.VipFunction();
                global::ProtoBuf.ProtoReader.NoteObject(obj7, reader);
                obj = obj7;
            }
            return obj;
        }
        /// <summary>
        /// Writes four int32 fields in ascending order: Level, FreeGiftID, DailyGiftID and ShopID
        /// as fields 1 to 4. An ID of 0 is still written, so every VipGift costs at least eight
        /// bytes.
        /// </summary>
        static void Write(SanGuo.DB.VipGift obj, global::ProtoBuf.ProtoWriter writer) {
            if (obj.GetType() != typeof(SanGuo.DB.VipGift)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.VipGift), obj.GetType()); }

            int num = obj.Level;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            int num2 = obj.FreeGiftID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
            // The header byte for field 3 is 0x18, which is (3 << 3) | 0.
            int num3 = obj.DailyGiftID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
            int num4 = obj.ShopID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// The field numbers 1 to 4 here must match the Write above. Swapping two of them on one
        /// side would put each ID into the other's member without raising any error.
        /// </summary>
        static SanGuo.DB.VipGift Read(SanGuo.DB.VipGift obj, global::ProtoBuf.ProtoReader reader){
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                int num2;
                switch (num) {
                    case 1:
                        if (obj == null) {
                            SanGuo.DB.VipGift obj8 = new SanGuo.DB.VipGift();
                            global::ProtoBuf.ProtoReader.NoteObject(obj8, reader);
                            obj = obj8;
                        }
                        num2 = reader.ReadInt32();
                        obj.Level = num2;
                        continue;
                    case 2:
                        if (obj == null) {
                            SanGuo.DB.VipGift obj9 = new SanGuo.DB.VipGift();
                            global::ProtoBuf.ProtoReader.NoteObject(obj9, reader);
                            obj = obj9;
                        }
                        num2 = reader.ReadInt32();
                        obj.FreeGiftID = num2;
                        continue;
                    case 3:
                        if (obj == null) {
                            SanGuo.DB.VipGift obj10 = new SanGuo.DB.VipGift();
                            global::ProtoBuf.ProtoReader.NoteObject(obj10, reader);
                            obj = obj10;
                        }
                        num2 = reader.ReadInt32();
                        obj.DailyGiftID = num2;
                        continue;
                    case 4:
                        if (obj == null) {
                            SanGuo.DB.VipGift obj11 = new SanGuo.DB.VipGift();
                            global::ProtoBuf.ProtoReader.NoteObject(obj11, reader);
                            obj = obj11;
                        }
                        num2 = reader.ReadInt32();
                        obj.ShopID = num2;
                        continue;
                }
                if (obj == null) {
                    SanGuo.DB.VipGift obj7 = new SanGuo.DB.VipGift();
                    global::ProtoBuf.ProtoReader.NoteObject(obj7, reader);
                    obj = obj7;
                }
                reader.AppendExtensionData(obj);
            }
            if (obj == null) {
                SanGuo.DB.VipGift obj12 = new SanGuo.DB.VipGift();
                global::ProtoBuf.ProtoReader.NoteObject(obj12, reader);
                obj = obj12;
            }
            return obj;
        }
        /// <summary>
        /// VipLv is always written. Name is written only when it is non-null, so a null Name is
        /// simply absent, while an empty Name is written as a zero-length string (header 0x12, then
        /// length 0x00).
        /// </summary>
        static void Write(SanGuo.DB.VipMounts obj, global::ProtoBuf.ProtoWriter writer) {
            if (obj.GetType() != typeof(SanGuo.DB.VipMounts)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.VipMounts), obj.GetType()); }

            int num = obj.VipLv;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            string str = obj.Name;
            if (str != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(str, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// An empty Name reads back as an empty string. A Name that was null when written has no
        /// field on the wire, so it keeps whatever value the instance already had.
        /// </summary>
        static SanGuo.DB.VipMounts Read(SanGuo.DB.VipMounts obj, global::ProtoBuf.ProtoReader reader){
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        if (obj == null) {
                            SanGuo.DB.VipMounts obj5 = new SanGuo.DB.VipMounts();
                            global::ProtoBuf.ProtoReader.NoteObject(obj5, reader);
                            obj = obj5;
                        }
                        int num2 = reader.ReadInt32();
                        obj.VipLv = num2;
                        continue;
                    case 2:
                        if (obj == null) {
                            SanGuo.DB.VipMounts obj6 = new SanGuo.DB.VipMounts();
                            global::ProtoBuf.ProtoReader.NoteObject(obj6, reader);
                            obj = obj6;
                        }
                        string str2 = reader.ReadString();
                        if (str2 != null) {
                            obj.Name = str2;
                        }
                        continue;
                }
                if (obj == null) {
                    SanGuo.DB.VipMounts obj4 = new SanGuo.DB.VipMounts();
                    global::ProtoBuf.ProtoReader.NoteObject(obj4, reader);
                    obj = obj4;
                }
                reader.AppendExtensionData(obj);
            }
            if (obj == null) {
                SanGuo.DB.VipMounts obj7 = new SanGuo.DB.VipMounts();
                global::ProtoBuf.ProtoReader.NoteObject(obj7, reader);
                obj = obj7;
            }
            return obj;
        }
        /// <summary>
        /// Uses the same layout as VipMounts with one more integer: ID and Level are always
        /// written, and Language only when it is non-null.
        /// </summary>
        static void Write(SanGuo.DB.VipShow obj, global::ProtoBuf.ProtoWriter writer) {
            if (obj.GetType() != typeof(SanGuo.DB.VipShow)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.VipShow), obj.GetType()); }

            int num = obj.ID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            int num2 = obj.Level;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
            string str = obj.Language;
            if (str != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(str, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// When reading into an existing VipShow, Language keeps its previous value if field 3 is
        /// absent or reads as null, while ID and Level are replaced whenever their fields appear.
        /// </summary>
        static SanGuo.DB.VipShow Read(SanGuo.DB.VipShow obj, global::ProtoBuf.ProtoReader reader){
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                int num2;
                switch (num) {
                    case 1:
                        if (obj == null) {
                            SanGuo.DB.VipShow obj8 = new SanGuo.DB.VipShow();
                            global::ProtoBuf.ProtoReader.NoteObject(obj8, reader);
                            obj = obj8;
                        }
                        num2 = reader.ReadInt32();
                        obj.ID = num2;
                        continue;
                    case 2:
                        if (obj == null) {
                            SanGuo.DB.VipShow obj9 = new SanGuo.DB.VipShow();
                            global::ProtoBuf.ProtoReader.NoteObject(obj9, reader);
                            obj = obj9;
                        }
                        num2 = reader.ReadInt32();
                        obj.Level = num2;
                        continue;
                    case 3:
                        if (obj == null) {
                            SanGuo.DB.VipShow obj10 = new SanGuo.DB.VipShow();
                            global::ProtoBuf.ProtoReader.NoteObject(obj10, reader);
                            obj = obj10;
                        }
                        string str2 = reader.ReadString();
                        if (str2 != null) {
                            obj.Language = str2;
                        }
                        continue;
                }
                if (obj == null) {
                    SanGuo.DB.VipShow obj7 = new SanGuo.DB.VipShow();
                    global::ProtoBuf.ProtoReader.NoteObject(obj7, reader);
                    obj = obj7;
                }
                reader.AppendExtensionData(obj);
            }
            if (obj == null) {
                SanGuo.DB.VipShow obj11 = new SanGuo.DB.VipShow();
                global::ProtoBuf.ProtoReader.NoteObject(obj11, reader);
                obj = obj11;
            }
            return obj;
        }
        /// <summary>
        /// Fields 1 to 4 use the same numbering and wire types as the first four VipBase fields
        /// (ID, Key, Value, Des), with no field 5. Each null string is left out entirely.
        /// </summary>
        static void Write(SanGuo.DB.WelfareBase obj, global::ProtoBuf.ProtoWriter writer) {
            if (obj.GetType() != typeof(SanGuo.DB.WelfareBase)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.WelfareBase), obj.GetType()); }

            int num = obj.ID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            string str = obj.Key;
            if (str != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(str, writer);
            }
            string str2 = obj.Value;
            if (str2 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(str2, writer);
            }
            string str3 = obj.Des;
            if (str3 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(str3, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// A field 5 in the stream, for example a Reveal value from a VipBase record, is not mapped
        /// here. It ends up in extension data rather than causing the read to fail.
        /// </summary>
        static SanGuo.DB.WelfareBase Read(SanGuo.DB.WelfareBase obj, global::ProtoBuf.ProtoReader reader){
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                int num2;
                switch (num) {
                    case 1:
                        if (obj == null) {
                            SanGuo.DB.WelfareBase obj8 = new SanGuo.DB.WelfareBase();
                            global::ProtoBuf.ProtoReader.NoteObject(obj8, reader);
                            obj = obj8;
                        }
                        num2 = reader.ReadInt32();
                        obj.ID = num2;
                        continue;
                    case 2:
                        if (obj == null) {
                            SanGuo.DB.WelfareBase obj9 = new SanGuo.DB.WelfareBase();
                            global::ProtoBuf.ProtoReader.NoteObject(obj9, reader);
                            obj = obj9;
                        }
                        string str2 = reader.ReadString();
                        if (str2 != null) {
                            obj.Key = str2;
                        }
                        continue;
                    case 3:
                        if (obj == null) {
                            SanGuo.DB.WelfareBase obj10 = new SanGuo.DB.WelfareBase();
                            global::ProtoBuf.ProtoReader.NoteObject(obj10, reader);
                            obj = obj10;
                        }
                        string str3 = reader.ReadString();
                        if (str3 != null) {
                            obj.Value = str3;
                        }
                        continue;
                    case 4:
                        if (obj == null) {
                            SanGuo.DB.WelfareBase obj11 = new SanGuo.DB.WelfareBase();
                            global::ProtoBuf.ProtoReader.NoteObject(obj11, reader);
                            obj = obj11;
                        }
                        string str4 = reader.ReadString();
                        if (str4 != null) {
                            obj.Des = str4;
                        }
                        continue;
                }
                if (obj == null) {
                    SanGuo.DB.WelfareBase obj7 = new SanGuo.DB.WelfareBase();
                    global::ProtoBuf.ProtoReader.NoteObject(obj7, reader);
                    obj = obj7;
                }
                reader.AppendExtensionData(obj);
            }
            // Reached with obj still null only when the message carried no fields at all. In that
            // case a default WelfareBase is returned.
            if (obj == null) {
                SanGuo.DB.WelfareBase obj12 = new SanGuo.DB.WelfareBase();
                global::ProtoBuf.ProtoReader.NoteObject(obj12, reader);
                obj = obj12;
            }
            return obj;
        }
    }
}
