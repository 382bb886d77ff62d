/*
 * Serializes and deserializes three record types, Skill, SkillBase and SkillEffecSourceList, in
 * the protobuf wire format through protobuf-net's ProtoWriter and ProtoReader, as part of the
 * DBSerializer type model. Each type has a Write that emits its fields in ascending field-number
 * order and a Read that consumes field headers until the message ends, dispatching on the number.
 * Integer fields are always written, strings only when non-null, and integer lists as one header
 * per element. Read also accepts the packed form of those lists. Unknown fields are kept as
 * extension data on read and emitted again at the end of Write, so they survive a read-then-write
 * round trip.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace SanGuo.DB {

    public sealed partial class DBSerializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Writes every Skill field in order 1 to 32 into dest. obj must not be null, since the
        /// first statement calls obj.GetType(). It writes no message length or end marker. Framing
        /// the message as a sub-item is left to whoever calls this method with dest.
        /// </summary>
        private static void Write(global::SanGuo.DB.Skill obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Compares exact runtime types, so an instance of any class derived from Skill is
            // rejected here rather than silently written as a plain Skill. That would lose the
            // derived fields.
            if((object)obj.GetType() != (object)typeof(global::SanGuo.DB.Skill)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Skill), obj.GetType());
            // Scalar integer fields get a header and value even when the value is zero, so a
            // reader always sees them. Example: ID = 300 gives tag 0x08, which is field 1 with
            // wire type Variant (1<<3|0), followed by varint bytes 0xAC 0x02. A negative value is
            // sign-extended as a 64-bit varint and takes 10 bytes.
            int writeVal1 = (int)obj.ID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal1, dest);
            int writeVal2 = (int)obj.SkillColor;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal2, dest);
            int writeVal3 = (int)obj.TouchValue;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal3, dest);
            int writeVal4 = (int)obj.TriggerPara;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal4, dest);
            int writeVal5 = (int)obj.AttackType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal5, dest);
            int writeVal6 = (int)obj.SkillEffectType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal6, dest);
            // Lists are written unpacked, with a field-7 header before every element. A null list
            // and an empty list both produce no bytes, so a reader cannot tell them apart.
            // Example: Element = [1, 300] gives 0x38 0x01 0x38 0xAC 0x02.
            if(obj.Element != null) {
                foreach(var item in obj.Element) {
                    int writeVal = (int)item;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(writeVal, dest);
                }
            }
            if(obj.Segments != null) {
                foreach(var item in obj.Segments) {
                    int writeVal = (int)item;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(writeVal, dest);
                }
            }
            int writeVal7 = (int)obj.NestedSkillType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal7, dest);
            int writeVal8 = (int)obj.MoveType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal8, dest);
            // String fields are skipped only when null. An empty string is still written as a
            // header plus zero length, so it reads back as empty rather than null. Example:
            // MoveAction = "abc" gives 0x5A (11<<3|2), 0x03, then the three UTF-8 bytes.
            string writeVal9 = (string)obj.MoveAction;
            if(writeVal9 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal9, dest);
            }
            string writeVal10 = (string)obj.StartAction;
            if(writeVal10 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal10, dest);
            }
            string writeVal11 = (string)obj.StartEffect;
            if(writeVal11 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal11, dest);
            }
            int writeVal12 = (int)obj.MovePlace;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal12, dest);
            string writeVal13 = (string)obj.MoveEffect;
            if(writeVal13 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal13, dest);
            }
            string writeVal14 = (string)obj.AttackAction;
            if(writeVal14 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal14, dest);
            }
            int writeVal15 = (int)obj.AttackEffectType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal15, dest);
            string writeVal16 = (string)obj.AttackEffect;
            if(writeVal16 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal16, dest);
            }
            string writeVal17 = (string)obj.HittingEffect;
            if(writeVal17 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal17, dest);
            }
            string writeVal18 = (string)obj.DescType;
            if(writeVal18 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal18, dest);
            }
            string writeVal19 = (string)obj.NameID;
            if(writeVal19 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal19, dest);
            }
            string writeVal20 = (string)obj.Icon;
            if(writeVal20 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal20, dest);
            }
            string writeVal21 = (string)obj.DescID;
            if(writeVal21 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal21, dest);
            }
            // Field numbers of 16 and above need a two-byte header. Field 24 with Variant is tag
            // 192, written as 0xC0 0x01.
            int writeVal22 = (int)obj.SkillLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal22, dest);
            // CameraId and CameraRate follow the same unpacked per-element layout as Element and
            // Segments, under fields 25 and 26.
            if(obj.CameraId != null) {
                foreach(var item in obj.CameraId) {
                    int writeVal = (int)item;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(writeVal, dest);
                }
            }
            if(obj.CameraRate != null) {
                foreach(var item in obj.CameraRate) {
                    int writeVal = (int)item;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(writeVal, dest);
                }
            }
            string writeVal23 = (string)obj.BriefDescID;
            if(writeVal23 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal23, dest);
            }
            int writeVal24 = (int)obj.Type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal24, dest);
            string writeVal25 = (string)obj.EndAction;
            if(writeVal25 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal25, dest);
            }
            string writeVal26 = (string)obj.ActionEffect;
            if(writeVal26 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal26, dest);
            }
            int writeVal27 = (int)obj.AttackEffectParam;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal27, dest);
            int writeVal28 = (int)obj.SkillGroup;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal28, dest);
            // Re-emits any unknown fields that Read stored on obj, after all known fields. Without
            // this call, fields from a newer schema would be dropped on rewrite.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads Skill fields from source until the current message ends. If obj is non-null, the
        /// fields are merged into it: a scalar seen again is overwritten, so the last occurrence
        /// wins. Strings are replaced only by non-null reads. If obj is null, a new Skill is
        /// created on first need and returned.
        /// </summary>
        private static global::SanGuo.DB.Skill Read(global::SanGuo.DB.Skill obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            string str;
            // ReadFieldHeader returns zero or less at the end of the message or sub-item, which
            // ends the loop. Fields may arrive in any order, and repeats are handled the same way
            // each time.
            while((num = source.ReadFieldHeader()) > 0)
                switch(num) {
                    case 1:
                        // Creates the instance lazily and registers it with the reader through
                        // NoteObject before any field value is stored. The same guard is repeated
                        // in every case because any field number may be the first one read.
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        obj.ID = source.ReadInt32();
                        break;
                    case 2:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        obj.SkillColor = source.ReadInt32();
                        break;
                    case 3:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        obj.TouchValue = source.ReadInt32();
                        break;
                    case 4:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        obj.TriggerPara = source.ReadInt32();
                        break;
                    case 5:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        obj.AttackType = source.ReadInt32();
                        break;
                    case 6:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        obj.SkillEffectType = source.ReadInt32();
                        break;
                    case 7: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        // A repeated integer field may come packed or unpacked, and both forms are
                        // accepted. Values are added after any already present, so a field split
                        // across several runs in the stream is concatenated.
                        var list = obj.Element ?? new global::System.Collections.Generic.List<int>();
                        // Wire type String here means the packed form: one length-delimited block
                        // of consecutive varints under a single header. Example: 0x3A 0x03 0x01
                        // 0xAC 0x02 decodes to 1 and 300.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            // StartSubItem limits reading to the block's declared length.
                            // HasSubValue reports false once that length is used up. EndSubItem
                            // then checks that the block was consumed exactly and restores the
                            // outer position. Skipping EndSubItem would leave the reader confined
                            // to the block.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                list.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        else
                        {
                            // Unpacked form: the current header already holds one value.
                            // TryReadFieldHeader then consumes further headers only while they
                            // carry this same field number, so a run like 0x38 0x01 0x38 0xAC 0x02
                            // is read in one pass. Any other header is left for the outer loop.
                            int field = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(field));
                        }
                        break;
                    }
                    // Segments uses the same packed-or-unpacked decoding as field 7.
                    case 8: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        var list = obj.Segments ?? new global::System.Collections.Generic.List<int>();
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                list.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        else
                        {
                            int field = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(field));
                        }
                        break;
                    }
                    case 9:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        obj.NestedSkillType = source.ReadInt32();
                        break;
                    case 10:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        obj.MoveType = source.ReadInt32();
                        break;
                    case 11:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        // A string that reads back as null leaves the existing property value in
                        // place instead of clearing it.
                        str = source.ReadString();
                        if(str != null) obj.MoveAction = str;
                        break;
                    case 12:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        str = source.ReadString();
                        if(str != null) obj.StartAction = str;
                        break;
                    case 13:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        str = source.ReadString();
                        if(str != null) obj.StartEffect = str;
                        break;
                    case 14:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        obj.MovePlace = source.ReadInt32();
                        break;
                    case 15:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        str = source.ReadString();
                        if(str != null) obj.MoveEffect = str;
                        break;
                    case 16:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        str = source.ReadString();
                        if(str != null) obj.AttackAction = str;
                        break;
                    case 17:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        obj.AttackEffectType = source.ReadInt32();
                        break;
                    case 18:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        str = source.ReadString();
                        if(str != null) obj.AttackEffect = str;
                        break;
                    case 19:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        str = source.ReadString();
                        if(str != null) obj.HittingEffect = str;
                        break;
                    case 20:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        str = source.ReadString();
                        if(str != null) obj.DescType = str;
                        break;
                    case 21:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        str = source.ReadString();
                        if(str != null) obj.NameID = str;
                        break;
                    case 22:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        str = source.ReadString();
                        if(str != null) obj.Icon = str;
                        break;
                    case 23:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        str = source.ReadString();
                        if(str != null) obj.DescID = str;
                        break;
                    case 24:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        obj.SkillLevel = source.ReadInt32();
                        break;
                    // CameraId, and CameraRate in case 26, use the same dual-form decoding as
                    // field 7.
                    case 25: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        var list = obj.CameraId ?? new global::System.Collections.Generic.List<int>();
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                list.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        else
                        {
                            int field = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(field));
                        }
                        break;
                    }
                    case 26: {
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        var list = obj.CameraRate ?? new global::System.Collections.Generic.List<int>();
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                list.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        else
                        {
                            int field = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(field));
                        }
                        break;
                    }
                    case 27:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        str = source.ReadString();
                        if(str != null) obj.BriefDescID = str;
                        break;
                    case 28:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        obj.Type = source.ReadInt32();
                        break;
                    case 29:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        str = source.ReadString();
                        if(str != null) obj.EndAction = str;
                        break;
                    case 30:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        str = source.ReadString();
                        if(str != null) obj.ActionEffect = str;
                        break;
                    case 31:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        obj.AttackEffectParam = source.ReadInt32();
                        break;
                    case 32:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        obj.SkillGroup = source.ReadInt32();
                        break;
                    // Unknown field numbers are stored as extension data on obj instead of being
                    // skipped. This is what the AppendExtensionData call in Write later replays.
                    default:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            // An empty message never enters the loop body, so the instance is created here. This
            // means Read returns a non-null object for zero-length input.
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.Skill(), source);
            return obj;
        }

        /// <summary>
        /// Writes SkillBase fields 1 to 7 in order, with the same rules as the Skill writer. Target
        /// and FlySyle are always written. BuffName, AttackEffect, HittingEffect and Des are
        /// written only when non-null.
        /// </summary>
        private static void Write(global::SanGuo.DB.SkillBase obj, global::ProtoBuf.ProtoWriter dest)
        {
            // An exact-type check: an instance of any subclass of SkillBase is refused rather than
            // written without its extra fields.
            if((object)obj.GetType() != (object)typeof(global::SanGuo.DB.SkillBase)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.SkillBase), obj.GetType());
            int writeVal1 = (int)obj.ID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal1, dest);
            // BuffName is field 2 with wire type String, tag 0x12 (2<<3|2). A null value writes
            // nothing and reads back as the class default.
            string writeVal2 = (string)obj.BuffName;
            if(writeVal2 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal2, dest);
            }
            int writeVal3 = (int)obj.Target;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal3, dest);
            int writeVal4 = (int)obj.FlySyle;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal4, dest);
            string writeVal5 = (string)obj.AttackEffect;
            if(writeVal5 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal5, dest);
            }
            string writeVal6 = (string)obj.HittingEffect;
            if(writeVal6 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal6, dest);
            }
            string writeVal7 = (string)obj.Des;
            if(writeVal7 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal7, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Decodes SkillBase fields until the message ends, merging into obj when one is passed in.
        /// A repeated field number overwrites the earlier value. A null string read leaves the
        /// property unchanged.
        /// </summary>
        private static global::SanGuo.DB.SkillBase Read(global::SanGuo.DB.SkillBase obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            string str;
            while((num = source.ReadFieldHeader()) > 0)
                switch(num) {
                    case 1:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.SkillBase(), source);
                        obj.ID = source.ReadInt32();
                        break;
                    case 2:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.SkillBase(), source);
                        str = source.ReadString();
                        if(str != null) obj.BuffName = str;
                        break;
                    case 3:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.SkillBase(), source);
                        obj.Target = source.ReadInt32();
                        break;
                    case 4:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.SkillBase(), source);
                        obj.FlySyle = source.ReadInt32();
                        break;
                    case 5:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.SkillBase(), source);
                        str = source.ReadString();
                        if(str != null) obj.AttackEffect = str;
                        break;
                    case 6:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.SkillBase(), source);
                        str = source.ReadString();
                        if(str != null) obj.HittingEffect = str;
                        break;
                    case 7:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.SkillBase(), source);
                        str = source.ReadString();
                        if(str != null) obj.Des = str;
                        break;
                    // Unrecognised fields go to extension data on obj, ready to be re-emitted by
                    // the matching Write.
                    default:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.SkillBase(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            // Ensures an empty SkillBase message still yields a new, registered instance instead
            // of null.
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.SkillBase(), source);
            return obj;
        }

        /// <summary>
        /// Writes the five SkillEffecSourceList fields in order. Key, Path and Des are omitted when
        /// null. Type and Version are always written, zero included. Extension data read earlier is
        /// appended after them.
        /// </summary>
        private static void Write(global::SanGuo.DB.SkillEffecSourceList obj, global::ProtoBuf.ProtoWriter dest)
        {
            if((object)obj.GetType() != (object)typeof(global::SanGuo.DB.SkillEffecSourceList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.SkillEffecSourceList), obj.GetType());
            string writeVal1 = (string)obj.Key;
            if(writeVal1 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal1, dest);
            }
            string writeVal2 = (string)obj.Path;
            if(writeVal2 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal2, dest);
            }
            // Type is field 3 with Variant, tag 0x18. Version follows as field 4, tag 0x20.
            // Example: Type = 2 and Version = 1 give 0x18 0x02 0x20 0x01.
            int writeVal3 = (int)obj.Type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal3, dest);
            int writeVal4 = (int)obj.Version;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal4, dest);
            string writeVal5 = (string)obj.Des;
            if(writeVal5 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(writeVal5, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads a SkillEffecSourceList until the message ends, creating the instance on the first
        /// field or at the end if there were none. When an existing obj is passed, only the fields
        /// present in the stream change.
        /// </summary>
        private static global::SanGuo.DB.SkillEffecSourceList Read(global::SanGuo.DB.SkillEffecSourceList obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            string str;
            // Field order in the input does not matter. For example, Version before Key decodes
            // the same as Key before Version.
            while((num = source.ReadFieldHeader()) > 0)
                switch(num) {
                    case 1:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.SkillEffecSourceList(), source);
                        str = source.ReadString();
                        if(str != null) obj.Key = str;
                        break;
                    case 2:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.SkillEffecSourceList(), source);
                        str = source.ReadString();
                        if(str != null) obj.Path = str;
                        break;
                    case 3:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.SkillEffecSourceList(), source);
                        obj.Type = source.ReadInt32();
                        break;
                    case 4:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.SkillEffecSourceList(), source);
                        obj.Version = source.ReadInt32();
                        break;
                    case 5:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.SkillEffecSourceList(), source);
                        str = source.ReadString();
                        if(str != null) obj.Des = str;
                        break;
                    // Unknown field numbers are kept on obj as extension data, so they survive a
                    // read-then-write round trip.
                    default:
                        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.SkillEffecSourceList(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            // Zero-length input reaches here with obj still null, so a fresh instance is created
            // and returned.
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::SanGuo.DB.SkillEffecSourceList(), source);
            return obj;
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021
