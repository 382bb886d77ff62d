/*
 * Converts six record types, Awake, BackGift, BackLogin, BackPay, BossChallengeCost and BossDrop,
 * to and from the protobuf wire format by calling ProtoReader and ProtoWriter directly, without
 * runtime reflection. Each Write overload first rejects derived types, then emits fields in
 * ascending field-number order, and finishes by replaying any unknown fields kept on the object.
 * Each Read overload loops over field headers until the reader reports the end of the current
 * message, filling the object it was given or one it creates lazily. Unknown field numbers are
 * stored through AppendExtensionData, so a Read followed by a Write carries them through
 * unchanged. Nested IDCount entries go through the IDCount overloads of Read and Write in this
 * same partial class, bracketed by sub-item tokens that mark the length-prefixed region.
 */
using System.Collections.Generic;
using System;
using System.Runtime.CompilerServices;
using global::ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;


namespace SanGuo.DB
{
    public sealed partial class DBSerializer : TypeModel
    {



        /// <summary>
        /// Decodes one Awake message from source. If value is non-null, incoming fields overwrite
        /// its properties in place, so a caller can merge data into an existing instance. The
        /// method returns the populated instance, or a new one when value was null.
        /// </summary>
        private static Awake Read(Awake value, ProtoReader source)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, so
            // this loop consumes exactly one Awake body. Fields may arrive in any order, because
            // each one is dispatched by number.
            while ((field = source.ReadFieldHeader()) > 0) switch (field)
                {
                    case 1:
                        // The instance is created only when the first field arrives, and
                        // NoteObject registers it with the reader right after construction so the
                        // reader can track the object. This same guard is repeated in every case
                        // so that whichever field comes first triggers creation.
                        if (value == null)
                        {
                            value = new Awake();
                            ProtoReader.NoteObject(value, source);
                        }
                        // Field 1 is a varint decoded as a 32-bit signed int. A later duplicate of
                        // the field overwrites this one, so the last value in the stream wins.
                        value.ID = source.ReadInt32();
                        continue;
                    case 2:
                        if (value == null)
                        {
                            value = new Awake();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.AwakeID = source.ReadInt32();
                        continue;
                    case 3:
                        if (value == null)
                        {
                            value = new Awake();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.AwakeLv = source.ReadInt32();
                        continue;
                    case 4:
                        {
                            if (value == null)
                            {
                                value = new Awake();
                                ProtoReader.NoteObject(value, source);
                            }
                            // The text is assigned only when it is non-null, so a null result
                            // keeps whatever AwakeName already held on a merged instance. The same
                            // rule applies to SkillLv, AwakeIcon and Des below.
                            string text = source.ReadString();
                            if (text != null) value.AwakeName = text;
                            continue;
                        }
                    case 5:
                        {
                            if (value == null)
                            {
                                value = new Awake();
                                ProtoReader.NoteObject(value, source);
                            }
                            string text = source.ReadString();
                            if (text != null) value.SkillLv = text;
                            continue;
                        }
                    case 6:
                        {
                            if (value == null)
                            {
                                value = new Awake();
                                ProtoReader.NoteObject(value, source);
                            }
                            string text = source.ReadString();
                            if (text != null) value.AwakeIcon = text;
                            continue;
                        }
                    case 7:
                        {
                            if (value == null)
                            {
                                value = new Awake();
                                ProtoReader.NoteObject(value, source);
                            }
                            string text = source.ReadString();
                            if (text != null) value.Des = text;
                            continue;
                        }
                    case 8:
                        {
                            if (value == null)
                            {
                                value = new Awake();
                                ProtoReader.NoteObject(value, source);
                            }
                            // Repeated strings are appended to the list taken from the DesEff
                            // property, so a merge adds to existing entries instead of replacing
                            // them.
                            List<string> list = value.DesEff;
                            if (list == null) list = new List<string>();
                            // The field number is captured so that TryReadFieldHeader below
                            // consumes the next header only when it repeats this same field. For
                            // example, three consecutive field-8 entries "a", "b", "c" are read in
                            // one pass of this case. Any other field number is left in place for
                            // the outer loop.
                            int field2 = source.FieldNumber;
                            do
                            {
                                string val = source.ReadString();
                                list.Add(val);
                            } while (source.TryReadFieldHeader(field2));
                            continue;
                        }
                    case 9:
                        if (value == null)
                        {
                            value = new Awake();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.TalentLv = source.ReadInt32();
                        continue;
                    case 10:
                        {
                            if (value == null)
                            {
                                value = new Awake();
                                ProtoReader.NoteObject(value, source);
                            }
                            // Material entries are embedded messages. Each one is
                            // length-delimited, so StartSubItem limits the nested Read to that
                            // element's bytes, and EndSubItem checks that the reader stopped
                            // exactly at the boundary and then restores the outer limit.
                            List<global::SanGuo.DB.IDCount> list = value.Material;
                            if (list == null) list = new List<global::SanGuo.DB.IDCount>();
                            int field2 = source.FieldNumber;
                            do
                            {
                                SubItemToken tok = ProtoReader.StartSubItem(source);
                                // Each element makes its own call with a null start value instead
                                // of reusing the previous element.
                                global::SanGuo.DB.IDCount val = null;
                                val = DBSerializer.Read(val, source);
                                ProtoReader.EndSubItem(tok, source);
                                list.Add(val);
                            } while (source.TryReadFieldHeader(field2));
                            continue;
                        }
                    case 11:
                        {
                            if (value == null)
                            {
                                value = new Awake();
                                ProtoReader.NoteObject(value, source);
                            }
                            // Coin uses the same repeated-IDCount loop as Material, with field
                            // number 11 controlling the run.
                            List<global::SanGuo.DB.IDCount> list = value.Coin;
                            if (list == null) list = new List<global::SanGuo.DB.IDCount>();
                            int field2 = source.FieldNumber;
                            do
                            {
                                SubItemToken tok = ProtoReader.StartSubItem(source);
                                global::SanGuo.DB.IDCount val = null;
                                val = DBSerializer.Read(val, source);
                                ProtoReader.EndSubItem(tok, source);
                                list.Add(val);
                            } while (source.TryReadFieldHeader(field2));
                            continue;
                        }
                    case 12:
                        {
                            if (value == null)
                            {
                                value = new Awake();
                                ProtoReader.NoteObject(value, source);
                            }
                            // Absolute follows the same element-by-element sub-item pattern, under
                            // field 12.
                            List<global::SanGuo.DB.IDCount> list = value.Absolute;
                            if (list == null) list = new List<global::SanGuo.DB.IDCount>();
                            int field2 = source.FieldNumber;
                            do
                            {
                                SubItemToken tok = ProtoReader.StartSubItem(source);
                                global::SanGuo.DB.IDCount val = null;
                                val = DBSerializer.Read(val, source);
                                ProtoReader.EndSubItem(tok, source);
                                list.Add(val);
                            } while (source.TryReadFieldHeader(field2));
                            continue;
                        }
                    case 13:
                        if (value == null)
                        {
                            value = new Awake();
                            ProtoReader.NoteObject(value, source);
                        }
                        // Fields 13 to 17 are plain varints read as signed 32-bit ints. As with
                        // the other scalars, the last occurrence wins.
                        value.HpGrowth = source.ReadInt32();
                        continue;
                    case 14:
                        if (value == null)
                        {
                            value = new Awake();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.PatkGrowth = source.ReadInt32();
                        continue;
                    case 15:
                        if (value == null)
                        {
                            value = new Awake();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.PdefGrowth = source.ReadInt32();
                        continue;
                    case 16:
                        if (value == null)
                        {
                            value = new Awake();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.MatkGrowth = source.ReadInt32();
                        continue;
                    case 17:
                        if (value == null)
                        {
                            value = new Awake();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.MdefGrowth = source.ReadInt32();
                        continue;
                    case 18:
                        {
                            if (value == null)
                            {
                                value = new Awake();
                                ProtoReader.NoteObject(value, source);
                            }
                            // Return is the fourth IDCount list in this record, and it reads field
                            // 18 the same way as fields 10 to 12.
                            List<global::SanGuo.DB.IDCount> list = value.Return;
                            if (list == null) list = new List<global::SanGuo.DB.IDCount>();
                            int field2 = source.FieldNumber;
                            do
                            {
                                SubItemToken tok = ProtoReader.StartSubItem(source);
                                global::SanGuo.DB.IDCount val = null;
                                val = DBSerializer.Read(val, source);
                                ProtoReader.EndSubItem(tok, source);
                                list.Add(val);
                            } while (source.TryReadFieldHeader(field2));
                            continue;
                        }
                    // An unrecognised field number still creates the instance, so that the skipped
                    // bytes have somewhere to be stored.
                    default:
                        if (value == null)
                        {
                            value = new Awake();
                            ProtoReader.NoteObject(value, source);
                        }
                        // Copies the raw bytes of the unknown field onto the object's extension
                        // storage. A later Write emits them again through
                        // ProtoWriter.AppendExtensionData.
                        source.AppendExtensionData(value);
                        continue;
                }

            // An empty message, where the first header read is already 0, skips the loop entirely.
            // The caller still receives a new, registered instance with default property values
            // instead of null.
            if (value == null)
            {
                value = new Awake();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Encodes a BackGift as fields 1 to 6, followed by any retained unknown fields. Scalars
        /// are written unconditionally, so an ID of 0 still produces a header and a one-byte
        /// varint.
        /// </summary>
        private static void Write(BackGift obj, ProtoWriter dest)
        {
            // The exact-type comparison means that a subclass of BackGift is rejected instead of
            // being silently written with only the base fields.
            if (obj.GetType() != typeof(BackGift))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(BackGift), obj.GetType());
            }

            int tmp1 = obj.ID;
            // The key is (field << 3) | wire type, so field 1 as a varint encodes as the single
            // byte 8. Under standard protobuf int32 encoding, a negative value takes ten bytes.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp1, dest);

            {
                List<int> tmp = obj.Level;

                // A null list writes nothing. An empty list also writes nothing, so after a round
                // trip a reader cannot tell the two apart.
                if (tmp != null)
                {

                    // tmp1 is reused here to hold the field number instead of a field value. The
                    // next scalar write reassigns it before use, so the reuse does not leak into
                    // later fields.
                    tmp1 = 2; var tmp2 = dest;

                    foreach (int item in tmp)
                    {

                        // Ints are written unpacked, with one header per element. A list of [10,
                        // 20] under field 2 becomes key 16, 10, key 16, 20. The Read side also
                        // accepts the packed form.
                        ProtoWriter.WriteFieldHeader(tmp1, WireType.Variant, tmp2);
                        ProtoWriter.WriteInt32(item, tmp2);
                    }

                }
            }


            // Field 3 is written after the field-2 list, which keeps the output in field-number
            // order. The Read loop does not depend on this order.
            tmp1 = obj.Turn;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp1, dest);

            {
                List<int> tmp = obj.ShowPrice;

                if (tmp != null)
                {

                    tmp1 = 4; var tmp2 = dest;

                    foreach (int item in tmp)
                    {

                        ProtoWriter.WriteFieldHeader(tmp1, WireType.Variant, tmp2);
                        ProtoWriter.WriteInt32(item, tmp2);
                    }

                }
            }

            {
                List<int> tmp = obj.Price;

                if (tmp != null)
                {

                    tmp1 = 5; var tmp2 = dest;

                    foreach (int item in tmp)
                    {

                        ProtoWriter.WriteFieldHeader(tmp1, WireType.Variant, tmp2);
                        ProtoWriter.WriteInt32(item, tmp2);
                    }

                }
            }

            {
                List<IDCount> tmp = obj.Item;

                if (tmp != null)
                {

                    tmp1 = 6; var tmp2 = dest;

                    foreach (IDCount item in tmp)
                    {

                        // Embedded messages use wire type String (length-delimited), so the key
                        // for field 6 is (6 << 3) | 2 = 50.
                        ProtoWriter.WriteFieldHeader(tmp1, WireType.String, tmp2);
                        // StartSubItem reserves space for the length prefix, and EndSubItem fills
                        // it in once the nested Write has finished. The token ties each End call
                        // to its matching Start.
                        SubItemToken token = ProtoWriter.StartSubItem(item, tmp2);
                        Write(item, tmp2);
                        ProtoWriter.EndSubItem(token, tmp2);
                    }

                }
            }

            // Emits any unknown fields that a previous Read stored on obj. This happens after the
            // known fields, so they appear at the end of the message.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Decodes a BackGift, merging into value when it is given. The int lists accept both the
        /// unpacked and the packed encodings, while the IDCount list is always element by element.
        /// </summary>
        private static BackGift Read(BackGift value, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) switch (field)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new BackGift();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.ID = source.ReadInt32();
                        continue;
                    case 2:
                        {
                            if (value == null)
                            {
                                value = new BackGift();
                                ProtoReader.NoteObject(value, source);
                            }
                            List<int> list = value.Level;
                            if (list == null) list = new List<int>();
                            int field2;
                            // The wire type distinguishes the two encodings. Unpacked ints arrive
                            // as Variant, while a packed run arrives as one length-delimited
                            // String block. For example, field 2 packed has the key (2 << 3) | 2 =
                            // 18, which takes the else branch.
                            if (source.WireType != WireType.String)    // single encoding
                            {
                                field2 = source.FieldNumber;
                                do
                                {
                                    int val = source.ReadInt32();
                                    list.Add(val);
                                } while (source.TryReadFieldHeader(field2));
                            }
                            else    // packed encoding
                            {
                                // Inside a packed block there are no per-element headers.
                                // HasSubValue keeps returning true until the sub-item's length is
                                // used up. For example, a block of length 3 holding the bytes 03
                                // AC 02 yields the values 3 and 300.
                                SubItemToken tok = ProtoReader.StartSubItem(source);
                                while (ProtoReader.HasSubValue(WireType.Variant, source))
                                {
                                    int val = source.ReadInt32();
                                    list.Add(val);
                                }
                                // Closing the sub-item restores the outer message limit. Without
                                // this call, the outer loop would keep reading under the packed
                                // block's bounds.
                                ProtoReader.EndSubItem(tok, source);
                            }
                            continue;
                        }
                    case 3:
                        if (value == null)
                        {
                            value = new BackGift();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.Turn = source.ReadInt32();
                        continue;
                    case 4:
                        {
                            if (value == null)
                            {
                                value = new BackGift();
                                ProtoReader.NoteObject(value, source);
                            }
                            // ShowPrice and Price, below, repeat the dual-encoding logic of Level
                            // under fields 4 and 5.
                            List<int> list = value.ShowPrice;
                            if (list == null) list = new List<int>();
                            int field2;
                            if (source.WireType != WireType.String)    // single encoding
                            {
                                field2 = source.FieldNumber;
                                do
                                {
                                    int val = source.ReadInt32();
                                    list.Add(val);
                                } while (source.TryReadFieldHeader(field2));
                            }
                            else    // packed encoding
                            {
                                SubItemToken tok = ProtoReader.StartSubItem(source);
                                while (ProtoReader.HasSubValue(WireType.Variant, source))
                                {
                                    int val = source.ReadInt32();
                                    list.Add(val);
                                }
                                ProtoReader.EndSubItem(tok, source);
                            }
                            continue;
                        }
                    case 5:
                        {
                            if (value == null)
                            {
                                value = new BackGift();
                                ProtoReader.NoteObject(value, source);
                            }
                            List<int> list = value.Price;
                            if (list == null) list = new List<int>();
                            int field2;
                            if (source.WireType != WireType.String)    // single encoding
                            {
                                field2 = source.FieldNumber;
                                do
                                {
                                    int val = source.ReadInt32();
                                    list.Add(val);
                                } while (source.TryReadFieldHeader(field2));
                            }
                            else    // packed encoding
                            {
                                SubItemToken tok = ProtoReader.StartSubItem(source);
                                while (ProtoReader.HasSubValue(WireType.Variant, source))
                                {
                                    int val = source.ReadInt32();
                                    list.Add(val);
                                }
                                ProtoReader.EndSubItem(tok, source);
                            }
                            continue;
                        }
                    case 6:
                        {
                            if (value == null)
                            {
                                value = new BackGift();
                                ProtoReader.NoteObject(value, source);
                            }
                            // Field 6 holds IDCount messages, each bounded by its own sub-item
                            // token and appended in stream order.
                            List<global::SanGuo.DB.IDCount> list = value.Item;
                            if (list == null) list = new List<global::SanGuo.DB.IDCount>();
                            int field2 = source.FieldNumber;
                            do
                            {
                                SubItemToken tok = ProtoReader.StartSubItem(source);
                                global::SanGuo.DB.IDCount val = null;
                                val = DBSerializer.Read(val, source);
                                ProtoReader.EndSubItem(tok, source);
                                list.Add(val);
                            } while (source.TryReadFieldHeader(field2));
                            continue;
                        }
                    // Unknown fields are preserved for re-emission rather than discarded.
                    default:
                        if (value == null)
                        {
                            value = new BackGift();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        continue;
                }

            // Guarantees a non-null result even when the message carried no fields at all.
            if (value == null)
            {
                value = new BackGift();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Encodes a BackLogin as ID, the Level list, Turn and the LoginReward list, in field order
        /// 1 to 4, followed by retained unknown fields.
        /// </summary>
        private static void Write(BackLogin obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(BackLogin))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(BackLogin), obj.GetType());
            }

            // ID is always written, even when it is zero, because this method has no default-value
            // check.
            int tmp1 = obj.ID;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp1, dest);

            {
                // Level is written unpacked, with each element under its own field-2 header. Null
                // and empty lists both produce no bytes.
                List<int> tmp = obj.Level;

                if (tmp != null)
                {

                    tmp1 = 2; var tmp2 = dest;

                    foreach (int item in tmp)
                    {

                        ProtoWriter.WriteFieldHeader(tmp1, WireType.Variant, tmp2);
                        ProtoWriter.WriteInt32(item, tmp2);
                    }

                }
            }


            // tmp1 switches back from holding a field number to holding a value here, which is
            // safe because it is reassigned before it is written.
            tmp1 = obj.Turn;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp1, dest);

            {
                // Each LoginReward element is emitted as its own length-delimited field-4 entry,
                // and the key byte is (4 << 3) | 2 = 34.
                List<IDCount> tmp = obj.LoginReward;

                if (tmp != null)
                {

                    tmp1 = 4; var tmp2 = dest;

                    foreach (IDCount item in tmp)
                    {

                        ProtoWriter.WriteFieldHeader(tmp1, WireType.String, tmp2);
                        SubItemToken token = ProtoWriter.StartSubItem(item, tmp2);
                        Write(item, tmp2);
                        ProtoWriter.EndSubItem(token, tmp2);
                    }

                }
            }

            // Unknown fields captured on read are written last.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Decodes a BackLogin, creating the instance on the first field unless one was passed in
        /// to merge into.
        /// </summary>
        private static BackLogin Read(BackLogin value, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) switch (field)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new BackLogin();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.ID = source.ReadInt32();
                        continue;
                    case 2:
                        {
                            if (value == null)
                            {
                                value = new BackLogin();
                                ProtoReader.NoteObject(value, source);
                            }
                            List<int> list = value.Level;
                            if (list == null) list = new List<int>();
                            int field2;
                            // The check on source.WireType decides between a run of individual
                            // varints and one packed block, so data written by either style
                            // decodes to the same list.
                            if (source.WireType != WireType.String)    // single encoding
                            {
                                field2 = source.FieldNumber;
                                do
                                {
                                    int val = source.ReadInt32();
                                    list.Add(val);
                                } while (source.TryReadFieldHeader(field2));
                            }
                            else    // packed encoding
                            {
                                SubItemToken tok = ProtoReader.StartSubItem(source);
                                while (ProtoReader.HasSubValue(WireType.Variant, source))
                                {
                                    int val = source.ReadInt32();
                                    list.Add(val);
                                }
                                ProtoReader.EndSubItem(tok, source);
                            }
                            continue;
                        }
                    // Turn is a scalar. A repeated occurrence replaces the earlier value rather
                    // than accumulating.
                    case 3:
                        if (value == null)
                        {
                            value = new BackLogin();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.Turn = source.ReadInt32();
                        continue;
                    case 4:
                        {
                            if (value == null)
                            {
                                value = new BackLogin();
                                ProtoReader.NoteObject(value, source);
                            }
                            // LoginReward elements are read one sub-item at a time.
                            // TryReadFieldHeader(4) continues the run only while the next key is
                            // field 4 again.
                            List<global::SanGuo.DB.IDCount> list = value.LoginReward;
                            if (list == null) list = new List<global::SanGuo.DB.IDCount>();
                            int field2 = source.FieldNumber;
                            do
                            {
                                SubItemToken tok = ProtoReader.StartSubItem(source);
                                global::SanGuo.DB.IDCount val = null;
                                val = DBSerializer.Read(val, source);
                                ProtoReader.EndSubItem(tok, source);
                                list.Add(val);
                            } while (source.TryReadFieldHeader(field2));
                            continue;
                        }
                    // Any field number outside 1 to 4 is kept as extension data on the instance.
                    default:
                        if (value == null)
                        {
                            value = new BackLogin();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        continue;
                }

            if (value == null)
            {
                value = new BackLogin();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Encodes a BackPay as fields 1 to 5. Cost sits between Turn and the Item list, so the
        /// byte order matches ascending field numbers.
        /// </summary>
        private static void Write(BackPay obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(BackPay))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(BackPay), obj.GetType());
            }

            int tmp1 = obj.ID;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp1, dest);

            {
                // Level under field 2 is emitted unpacked, one header per element, and is skipped
                // entirely when null.
                List<int> tmp = obj.Level;

                if (tmp != null)
                {

                    tmp1 = 2; var tmp2 = dest;

                    foreach (int item in tmp)
                    {

                        ProtoWriter.WriteFieldHeader(tmp1, WireType.Variant, tmp2);
                        ProtoWriter.WriteInt32(item, tmp2);
                    }

                }
            }


            tmp1 = obj.Turn;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp1, dest);

            // Cost is an unconditional varint, so 0 still costs two bytes: the key 32 and the
            // value 0.
            tmp1 = obj.Cost;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp1, dest);

            {
                // Item elements are written as embedded IDCount messages under field 5, each with
                // its own length prefix.
                List<IDCount> tmp = obj.Item;

                if (tmp != null)
                {

                    tmp1 = 5; var tmp2 = dest;

                    foreach (IDCount item in tmp)
                    {

                        ProtoWriter.WriteFieldHeader(tmp1, WireType.String, tmp2);
                        SubItemToken token = ProtoWriter.StartSubItem(item, tmp2);
                        Write(item, tmp2);
                        ProtoWriter.EndSubItem(token, tmp2);
                    }

                }
            }

            // Appends preserved unknown fields after the known ones.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Decodes a BackPay. Fields may come in any order, and repeated list entries accumulate
        /// while repeated scalars overwrite.
        /// </summary>
        private static BackPay Read(BackPay value, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) switch (field)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new BackPay();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.ID = source.ReadInt32();
                        continue;
                    case 2:
                        {
                            if (value == null)
                            {
                                value = new BackPay();
                                ProtoReader.NoteObject(value, source);
                            }
                            List<int> list = value.Level;
                            if (list == null) list = new List<int>();
                            int field2;
                            // A Variant wire type means one element per header, and a String wire
                            // type means a packed block of varints.
                            if (source.WireType != WireType.String)    // single encoding
                            {
                                field2 = source.FieldNumber;
                                do
                                {
                                    int val = source.ReadInt32();
                                    list.Add(val);
                                } while (source.TryReadFieldHeader(field2));
                            }
                            else    // packed encoding
                            {
                                SubItemToken tok = ProtoReader.StartSubItem(source);
                                while (ProtoReader.HasSubValue(WireType.Variant, source))
                                {
                                    int val = source.ReadInt32();
                                    list.Add(val);
                                }
                                ProtoReader.EndSubItem(tok, source);
                            }
                            continue;
                        }
                    case 3:
                        if (value == null)
                        {
                            value = new BackPay();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.Turn = source.ReadInt32();
                        continue;
                    case 4:
                        if (value == null)
                        {
                            value = new BackPay();
                            ProtoReader.NoteObject(value, source);
                        }
                        // Cost is decoded as a signed 32-bit int, the same encoding that
                        // WriteInt32 produced.
                        value.Cost = source.ReadInt32();
                        continue;
                    case 5:
                        {
                            if (value == null)
                            {
                                value = new BackPay();
                                ProtoReader.NoteObject(value, source);
                            }
                            // The field-5 entries are length-delimited IDCount messages, each read
                            // inside its own sub-item bounds.
                            List<global::SanGuo.DB.IDCount> list = value.Item;
                            if (list == null) list = new List<global::SanGuo.DB.IDCount>();
                            int field2 = source.FieldNumber;
                            do
                            {
                                SubItemToken tok = ProtoReader.StartSubItem(source);
                                global::SanGuo.DB.IDCount val = null;
                                val = DBSerializer.Read(val, source);
                                ProtoReader.EndSubItem(tok, source);
                                list.Add(val);
                            } while (source.TryReadFieldHeader(field2));
                            continue;
                        }
                    // Unrecognised fields are retained so they survive a later Write.
                    default:
                        if (value == null)
                        {
                            value = new BackPay();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        continue;
                }

            // An input with no fields still yields a fresh BackPay registered with the reader.
            if (value == null)
            {
                value = new BackPay();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Encodes a BossChallengeCost as two unconditional varint fields followed by any retained
        /// unknown fields. The smallest possible output is four bytes: 08 00 10 00.
        /// </summary>
        private static void Write(BossChallengeCost obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(BossChallengeCost))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(BossChallengeCost), obj.GetType());
            }

            // ChallengeTime is field 1 with key byte 8, and Cost is field 2 with key byte 16.
            int tmp1 = obj.ChallengeTime;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp1, dest);

            tmp1 = obj.Cost;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp1, dest);

            // Re-emits fields that were unknown when this object was read.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Decodes a BossChallengeCost. Only fields 1 and 2 are recognised, and everything else is
        /// kept as extension data.
        /// </summary>
        private static BossChallengeCost Read(BossChallengeCost value, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) switch (field)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new BossChallengeCost();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.ChallengeTime = source.ReadInt32();
                        continue;
                    case 2:
                        if (value == null)
                        {
                            value = new BossChallengeCost();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.Cost = source.ReadInt32();
                        continue;
                    // Unknown fields still force creation of the instance, so their bytes can be
                    // attached to it.
                    default:
                        if (value == null)
                        {
                            value = new BossChallengeCost();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        continue;
                }

            // A zero-length message returns a default instance with both ints at 0.
            if (value == null)
            {
                value = new BossChallengeCost();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Encodes a BossDrop as four scalar varints followed by the FightShow list, in field order
        /// 1 to 5, then any retained unknown fields.
        /// </summary>
        private static void Write(BossDrop obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(BossDrop))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(BossDrop), obj.GetType());
            }

            int tmp1 = obj.ID;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp1, dest);

            // GuildLv, Energy and DropShow use fields 2, 3 and 4, with key bytes 16, 24 and 32,
            // and each is written even when zero.
            tmp1 = obj.GuildLv;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp1, dest);

            tmp1 = obj.Energy;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp1, dest);

            tmp1 = obj.DropShow;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp1, dest);

            {
                // FightShow is written unpacked under field 5, so each element costs at least two
                // bytes: the key 40 plus the varint.
                List<int> tmp = obj.FightShow;

                if (tmp != null)
                {

                    tmp1 = 5; var tmp2 = dest;

                    foreach (int item in tmp)
                    {

                        ProtoWriter.WriteFieldHeader(tmp1, WireType.Variant, tmp2);
                        ProtoWriter.WriteInt32(item, tmp2);
                    }

                }
            }

            // Unknown fields read earlier are appended after FightShow.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Decodes a BossDrop, merging into value when it is supplied and creating it on the first
        /// field otherwise.
        /// </summary>
        private static BossDrop Read(BossDrop value, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) switch (field)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new BossDrop();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.ID = source.ReadInt32();
                        continue;
                    case 2:
                        if (value == null)
                        {
                            value = new BossDrop();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.GuildLv = source.ReadInt32();
                        continue;
                    case 3:
                        if (value == null)
                        {
                            value = new BossDrop();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.Energy = source.ReadInt32();
                        continue;
                    case 4:
                        if (value == null)
                        {
                            value = new BossDrop();
                            ProtoReader.NoteObject(value, source);
                        }
                        value.DropShow = source.ReadInt32();
                        continue;
                    case 5:
                        {
                            if (value == null)
                            {
                                value = new BossDrop();
                                ProtoReader.NoteObject(value, source);
                            }
                            List<int> list = value.FightShow;
                            if (list == null) list = new List<int>();
                            int field2;
                            // For field 5, the unpacked key is 40 and the packed key is 42. The
                            // wire-type check picks the matching loop, so both encodings produce
                            // the same element order.
                            if (source.WireType != WireType.String)    // single encoding
                            {
                                field2 = source.FieldNumber;
                                do
                                {
                                    int val = source.ReadInt32();
                                    list.Add(val);
                                } while (source.TryReadFieldHeader(field2));
                            }
                            else    // packed encoding
                            {
                                // The packed loop reads varints until the block's declared length
                                // is consumed. A block of length 2 holding 05 07 adds 5 and then
                                // 7.
                                SubItemToken tok = ProtoReader.StartSubItem(source);
                                while (ProtoReader.HasSubValue(WireType.Variant, source))
                                {
                                    int val = source.ReadInt32();
                                    list.Add(val);
                                }
                                ProtoReader.EndSubItem(tok, source);
                            }
                            continue;
                        }
                    // Field numbers above 5, or any other unrecognised numbers, are stored as
                    // extension data instead of failing the read.
                    default:
                        if (value == null)
                        {
                            value = new BossDrop();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        continue;
                }

            // Ensures that the caller always receives a registered BossDrop, even from an empty
            // message.
            if (value == null)
            {
                value = new BossDrop();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
    }
}
