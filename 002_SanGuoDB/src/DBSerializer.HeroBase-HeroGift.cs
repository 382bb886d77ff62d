/*
 * Serializes hero configuration records to and from the protobuf wire format through the
 * ProtoWriter and ProtoReader of protobuf-net, as static overloads on the DBSerializer type model.
 * Each message writer first rejects subtypes, then writes its fields in ascending field-number
 * order, and finally appends any unknown fields that an earlier read kept on the instance. Each
 * message reader loops over field headers until the reader returns zero, creating the instance
 * lazily and registering it with the reader before the first assignment. The HeroBase.EnumKeys
 * pair maps each enum member to a fixed integer from 1 to 38 and back, throwing on anything
 * outside that table. HeroGift writes its repeated integer field one entry at a time and nests
 * each IDCount entry as a length-delimited sub-message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace SanGuo.DB
{
    public sealed partial class DBSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes HeroBase as field 1 (varint ID), 2 (Key string), 3 (Fixed32 float Value) and 4
        /// (Des string). The numeric fields are written even when zero, while the strings are
        /// skipped when null, so Read leaves them at the constructor's value.
        /// </summary>
        private static void Write(global::SanGuo.DB.HeroBase instance, ProtoBuf.ProtoWriter dest)
        {
            // The exact-type comparison means an instance of any class derived from HeroBase is
            // refused rather than written with only its base fields.
            if (instance.GetType() != typeof(global::SanGuo.DB.HeroBase)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.HeroBase), instance.GetType());
            int num = instance.HeroBaseID;
            // A float travels as Fixed32, four bytes regardless of value, which is why field 3
            // uses a different wire type from the integer fields.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            string str = instance.Key;
            // A null Key produces no field 2 at all. An empty string is not null, so it is still
            // written with a zero length.
            if (str != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(str, dest);
            }
            float num2 = instance.Value;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(num2, dest);
            string str2 = instance.Des;
            if (str2 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(str2, dest);
            }
            // Unknown fields that Read stored through AppendExtensionData are written back here,
            // after the known fields, so a record read and re-written keeps data this code does
            // not model.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Fills the passed instance, or a new one when it is null, from the fields of the current
        /// message. A field number that appears twice is assigned twice, so the later value wins.
        /// </summary>
        private static global::SanGuo.DB.HeroBase Read(global::SanGuo.DB.HeroBase instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // ReadFieldHeader returns zero at the end of the message, which ends the loop. Fields
            // may arrive in any order because each is handled by number.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            // The instance is created only once a field is actually seen, and
                            // NoteObject registers it with the reader at that moment. The same
                            // guard is repeated in every case because any field may be the first
                            // one.
                            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.HeroBase(), source);
                            int num = source.ReadInt32();
                            instance.HeroBaseID = num;
                            break;
                        }
                    case 2:
                        {
                            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.HeroBase(), source);
                            string str = source.ReadString();
                            // A null result is not assigned, so Key keeps whatever value the
                            // instance already held.
                            if (str != null) instance.Key = str;
                            break;
                        }
                    case 3:
                        {
                            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.HeroBase(), source);
                            float num2 = source.ReadSingle();
                            instance.Value = num2;
                            break;
                        }
                    case 4:
                        {
                            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.HeroBase(), source);
                            string str2 = source.ReadString();
                            if (str2 != null) instance.Des = str2;
                            break;
                        }
                    // Any field number other than 1 to 4 is kept as extension data on the instance
                    // instead of being discarded. This lets Write emit it again later.
                    default:
                        {
                            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.HeroBase(), source);
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            // An empty message never enters a case, so the instance is created here. The caller
            // therefore always receives a non-null HeroBase, even for zero bytes of content.
            if (instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.HeroBase(), source);
            return instance;
        }
        /// <summary>
        /// Writes a HeroBase.EnumKeys value as field 1 with an explicit integer per member. For
        /// example, HEROBASE_HPFTG is written as 6 and HEROBASE_FRAGITEM as 38. The wire number
        /// comes from this chain, not from the enum's own underlying value.
        /// </summary>
        private static void Write(global::SanGuo.DB.HeroBase.EnumKeys instance, ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // Each comparison is against a named member, so adding an enum member without
            // extending this chain sends it to the exception branch at the end.
            if (instance == HeroBase.EnumKeys.HEROBASE_COMMANDHP) global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_POWERATK) global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_POWERDEF) global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_IQMATK) global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_IQMDEF) global::ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_HPFTG) global::ProtoBuf.ProtoWriter.WriteInt32((int)6, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_ATKFTG) global::ProtoBuf.ProtoWriter.WriteInt32((int)7, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_DEFFTG) global::ProtoBuf.ProtoWriter.WriteInt32((int)8, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_MATKFTG) global::ProtoBuf.ProtoWriter.WriteInt32((int)9, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_MDEFFTG) global::ProtoBuf.ProtoWriter.WriteInt32((int)10, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_HITFTG) global::ProtoBuf.ProtoWriter.WriteInt32((int)11, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_DUCKFTG) global::ProtoBuf.ProtoWriter.WriteInt32((int)12, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_CRITFTG) global::ProtoBuf.ProtoWriter.WriteInt32((int)13, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_COUNTERCRITFTG) global::ProtoBuf.ProtoWriter.WriteInt32((int)14, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_COUNTERATKFTG) global::ProtoBuf.ProtoWriter.WriteInt32((int)15, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_DCOUNTERATKFTG) global::ProtoBuf.ProtoWriter.WriteInt32((int)16, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_PARRYFTG) global::ProtoBuf.ProtoWriter.WriteInt32((int)17, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_EQUIPLVLIMIT) global::ProtoBuf.ProtoWriter.WriteInt32((int)18, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_TREASURELVLIMIT) global::ProtoBuf.ProtoWriter.WriteInt32((int)19, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_UPGRADEOPENLEVEL) global::ProtoBuf.ProtoWriter.WriteInt32((int)20, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_BREAKUPOPENLEVEL) global::ProtoBuf.ProtoWriter.WriteInt32((int)21, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_HITREAL) global::ProtoBuf.ProtoWriter.WriteInt32((int)22, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_DUCKREAL) global::ProtoBuf.ProtoWriter.WriteInt32((int)23, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_CRITREAL) global::ProtoBuf.ProtoWriter.WriteInt32((int)24, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_COUNTERCRITREAL) global::ProtoBuf.ProtoWriter.WriteInt32((int)25, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_COUNTERATKREAL) global::ProtoBuf.ProtoWriter.WriteInt32((int)26, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_DCOUNTERATKREAL) global::ProtoBuf.ProtoWriter.WriteInt32((int)27, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_PARRYREAL) global::ProtoBuf.ProtoWriter.WriteInt32((int)28, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_HITLIMIT) global::ProtoBuf.ProtoWriter.WriteInt32((int)29, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_DUCKLIMIT) global::ProtoBuf.ProtoWriter.WriteInt32((int)30, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_CRITLIMIT) global::ProtoBuf.ProtoWriter.WriteInt32((int)31, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_COUNTERCRITLIMIT) global::ProtoBuf.ProtoWriter.WriteInt32((int)32, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_COUNTERATKLIMIT) global::ProtoBuf.ProtoWriter.WriteInt32((int)33, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_DCOUNTERATKLIMIT) global::ProtoBuf.ProtoWriter.WriteInt32((int)34, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_PARRYLIMIT) global::ProtoBuf.ProtoWriter.WriteInt32((int)35, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_PROMPTOPEN) global::ProtoBuf.ProtoWriter.WriteInt32((int)36, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_HEROSTAROPEN) global::ProtoBuf.ProtoWriter.WriteInt32((int)37, dest);
            else if (instance == HeroBase.EnumKeys.HEROBASE_FRAGITEM) global::ProtoBuf.ProtoWriter.WriteInt32((int)38, dest);
            else
            {
                // Reached only for a value that matches none of the 38 named members, such as a
                // cast integer. The ProtoWriter call raises an exception rather than writing a
                // value.
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
            }

        }
        /// <summary>
        /// Maps a wire integer back to a HeroBase.EnumKeys member. The value parameter is not read,
        /// and the result depends only on the integer read from the source.
        /// </summary>
        private static global::SanGuo.DB.HeroBase.EnumKeys Read(global::SanGuo.DB.HeroBase.EnumKeys value, ProtoBuf.ProtoReader source)
        {
            HeroBase.EnumKeys result;

            // The integer is read directly with no field header, so the caller must already have
            // consumed the header before calling this.
            int num = source.ReadInt32();
            // The mapping is the inverse of the Write chain. For example, 20 becomes
            // HEROBASE_UPGRADEOPENLEVEL and 1 becomes HEROBASE_COMMANDHP. Both tables must be kept
            // in step when a member is added.
            if (num == 1) result = HeroBase.EnumKeys.HEROBASE_COMMANDHP;
            else if (num == 2) result = HeroBase.EnumKeys.HEROBASE_POWERATK;
            else if (num == 3) result = HeroBase.EnumKeys.HEROBASE_POWERDEF;
            else if (num == 4) result = HeroBase.EnumKeys.HEROBASE_IQMATK;
            else if (num == 5) result = HeroBase.EnumKeys.HEROBASE_IQMDEF;
            else if (num == 6) result = HeroBase.EnumKeys.HEROBASE_HPFTG;
            else if (num == 7) result = HeroBase.EnumKeys.HEROBASE_ATKFTG;
            else if (num == 8) result = HeroBase.EnumKeys.HEROBASE_DEFFTG;
            else if (num == 9) result = HeroBase.EnumKeys.HEROBASE_MATKFTG;
            else if (num == 10) result = HeroBase.EnumKeys.HEROBASE_MDEFFTG;
            else if (num == 11) result = HeroBase.EnumKeys.HEROBASE_HITFTG;
            else if (num == 12) result = HeroBase.EnumKeys.HEROBASE_DUCKFTG;
            else if (num == 13) result = HeroBase.EnumKeys.HEROBASE_CRITFTG;
            else if (num == 14) result = HeroBase.EnumKeys.HEROBASE_COUNTERCRITFTG;
            else if (num == 15) result = HeroBase.EnumKeys.HEROBASE_COUNTERATKFTG;
            else if (num == 16) result = HeroBase.EnumKeys.HEROBASE_DCOUNTERATKFTG;
            else if (num == 17) result = HeroBase.EnumKeys.HEROBASE_PARRYFTG;
            else if (num == 18) result = HeroBase.EnumKeys.HEROBASE_EQUIPLVLIMIT;
            else if (num == 19) result = HeroBase.EnumKeys.HEROBASE_TREASURELVLIMIT;
            else if (num == 20) result = HeroBase.EnumKeys.HEROBASE_UPGRADEOPENLEVEL;
            else if (num == 21) result = HeroBase.EnumKeys.HEROBASE_BREAKUPOPENLEVEL;
            else if (num == 22) result = HeroBase.EnumKeys.HEROBASE_HITREAL;
            else if (num == 23) result = HeroBase.EnumKeys.HEROBASE_DUCKREAL;
            else if (num == 24) result = HeroBase.EnumKeys.HEROBASE_CRITREAL;
            else if (num == 25) result = HeroBase.EnumKeys.HEROBASE_COUNTERCRITREAL;
            else if (num == 26) result = HeroBase.EnumKeys.HEROBASE_COUNTERATKREAL;
            else if (num == 27) result = HeroBase.EnumKeys.HEROBASE_DCOUNTERATKREAL;
            else if (num == 28) result = HeroBase.EnumKeys.HEROBASE_PARRYREAL;
            else if (num == 29) result = HeroBase.EnumKeys.HEROBASE_HITLIMIT;
            else if (num == 30) result = HeroBase.EnumKeys.HEROBASE_DUCKLIMIT;
            else if (num == 31) result = HeroBase.EnumKeys.HEROBASE_CRITLIMIT;
            else if (num == 32) result = HeroBase.EnumKeys.HEROBASE_COUNTERCRITLIMIT;
            else if (num == 33) result = HeroBase.EnumKeys.HEROBASE_COUNTERATKLIMIT;
            else if (num == 34) result = HeroBase.EnumKeys.HEROBASE_DCOUNTERATKLIMIT;
            else if (num == 35) result = HeroBase.EnumKeys.HEROBASE_PARRYLIMIT;
            else if (num == 36) result = HeroBase.EnumKeys.HEROBASE_PROMPTOPEN;
            else if (num == 37) result = HeroBase.EnumKeys.HEROBASE_HEROSTAROPEN;
            else if (num == 38) result = HeroBase.EnumKeys.HEROBASE_FRAGITEM;
            else
            {
                // Any integer outside 1 to 38, including 0 and negative numbers, reaches this
                // call, which throws.
                source.ThrowEnumException(typeof(global::SanGuo.DB.HeroBase.EnumKeys), num);
                // This assignment gives result a definite value so the method compiles, since the
                // compiler cannot see that the call above throws.
                result = default(global::SanGuo.DB.HeroBase.EnumKeys);
            }

            return result;
        }
        /// <summary>
        /// Writes HeroExp as six varint integer fields, numbered 1 to 6 in declaration order, and
        /// then its extension data. Every field is written even when its value is zero.
        /// </summary>
        private static void Write(global::SanGuo.DB.HeroExp instance, ProtoBuf.ProtoWriter dest)
        {
            // As with HeroBase, only the exact HeroExp type is accepted, and derived types raise
            // an exception.
            if (instance.GetType() != typeof(global::SanGuo.DB.HeroExp)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.HeroExp), instance.GetType());
            int num = instance.ExpID;
            // Each int goes out as a varint. Negative values take the full ten-byte encoding,
            // while small non-negative values take one or two bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            int num2 = instance.ExpIndex;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
            int num3 = instance.Level;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
            int num4 = instance.BaseRoleLv;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
            int num5 = instance.Exp;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
            int num6 = instance.RecycleExp;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
            // Writes back any unknown fields that Read collected, so round-tripping a record
            // preserves them.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads HeroExp fields 1 to 6 into the instance, creating it lazily as in the HeroBase
        /// reader. The switch keys on field number, so field order on the wire does not matter.
        /// </summary>
        private static global::SanGuo.DB.HeroExp Read(global::SanGuo.DB.HeroExp instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // The loop stops when ReadFieldHeader returns zero at the end of the current message.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            // This is the same lazy-creation guard in every case. The first field
                            // seen, whichever it is, creates the instance and registers it with
                            // the reader.
                            if (instance == null)
                                ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.HeroExp(), source);
                            int num = source.ReadInt32();
                            // A repeated field 1 overwrites the earlier value, so the last
                            // occurrence on the wire is kept.
                            instance.ExpID = num;
                            break;
                        }
                    case 2:
                        {
                            if (instance == null)
                                ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.HeroExp(), source);
                            int num = source.ReadInt32();
                            instance.ExpIndex = num;
                            break;
                        }
                    case 3:
                        {
                            if (instance == null)
                                ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.HeroExp(), source);
                            int num = source.ReadInt32();
                            instance.Level = num;
                            break;
                        }
                    case 4:
                        {
                            if (instance == null)
                                ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.HeroExp(), source);
                            int num = source.ReadInt32();
                            instance.BaseRoleLv = num;
                            break;
                        }
                    case 5:
                        {
                            if (instance == null)
                                ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.HeroExp(), source);
                            int num = source.ReadInt32();
                            instance.Exp = num;
                            break;
                        }
                    case 6:
                        {
                            if (instance == null)
                                ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.HeroExp(), source);
                            int num = source.ReadInt32();
                            instance.RecycleExp = num;
                            break;
                        }
                    // Unrecognized field numbers, such as 7 or higher, are stored as extension
                    // data so the HeroExp Write can reproduce them.
                    default:
                        {
                            if (instance == null)
                                ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.HeroExp(), source);
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            // An empty HeroExp message still yields a new, default-valued instance instead of
            // null.
            if (instance == null)
                ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.HeroExp(), source);
            return instance;
        }
        /// <summary>
        /// Writes HeroGift with scalar ints on fields 1 to 13 and 15, and 17 to 20. Field 14 is a
        /// repeated int, and fields 16 and 21 are repeated IDCount sub-messages. Fields are emitted
        /// in ascending number order.
        /// </summary>
        private static void Write(global::SanGuo.DB.HeroGift instance, ProtoBuf.ProtoWriter dest)
        {
            // Only the exact HeroGift type is written, and a derived instance raises an exception.
            if (instance.GetType() != typeof(global::SanGuo.DB.HeroGift)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.HeroGift), instance.GetType());
            int num = instance.GiftID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            int num2 = instance.NextID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
            int num3 = instance.GiftLv;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
            int num4 = instance.HpBase;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
            int num5 = instance.PatkBase;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
            int num6 = instance.MatkBase;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
            int num7 = instance.PdefBase;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num7, dest);
            int num8 = instance.MdefBase;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num8, dest);
            int num9 = instance.SkillID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num9, dest);
            int num10 = instance.AngerSkillID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num10, dest);
            int num11 = instance.GiftSkillID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num11, dest);
            int num12 = instance.StartSkillID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num12, dest);
            int num13 = instance.DieSkillID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num13, dest);
            // GiftPropId is written unpacked, with a field-14 header before every element. For
            // example, a list of 3, 5 and 5 yields three separate field-14 entries. Duplicates are
            // written as they stand.
            List<int> list = instance.GiftPropId;
            // A null list and an empty list both produce no field 14, so a reader cannot tell them
            // apart.
            if (list != null)
            {
                foreach (int propId in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(propId, dest);
                }
            }
            int num14 = instance.GiftLvLimit;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num14, dest);
            List<IDCount> list2 = instance.GiftItem;
            if (list2 != null)
            {
                foreach (IDCount idCount in list2)
                {
                    // Each IDCount is a nested message, so it uses the length-delimited String
                    // wire type rather than Variant.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem opens a length-prefixed region. The token it returns must be
                    // handed to EndSubItem after the nested Write so the writer can fill in the
                    // length of the bytes written in between.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(idCount, dest);
                    // This resolves to the IDCount overload of Write in this class, which writes
                    // the entry's own fields inside the sub-item.
                    Write(idCount, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            int num15 = instance.NeedStar;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num15, dest);
            int num16 = instance.Command;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num16, dest);
            int num17 = instance.Power;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num17, dest);
            int num18 = instance.IQ;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num18, dest);
            // Cost uses the same sub-message layout as GiftItem but under field 21. A null list
            // writes nothing, and each element becomes its own field-21 entry.
            List<IDCount> list3 = instance.Cost;
            if (list3 != null)
            {
                foreach (IDCount idCount2 in list3)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(idCount2, dest);
                    Write(idCount2, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
                }
            }
            // Any unknown fields previously stored on this HeroGift are written after all known
            // fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    }
}
