/*
 * Converts Hero objects to and from the protobuf wire format by hand, one field number at a time,
 * as part of the DBSerializer type model. Write puts out each member under a fixed field number
 * from 1 to 49, in ascending order. Scalars are always written, while strings and lists are
 * written only when they are not null. Repeated values get one tag per element, and each
 * TalentSkill entry goes out as a nested message through the IDCount overload. Read loops over
 * field headers, creates the Hero when the first field arrives, and accepts repeated scalar fields
 * in packed or unpacked form. Extension data captured while reading is written back after field
 * 49, so field numbers and wire types must match exactly on both sides.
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
        /// Writes the members of hero at the writer's current position as consecutive protobuf
        /// fields and adds no outer frame of its own. A nested Hero needs its caller to open and
        /// close the sub-item around this call. hero must not be null, because GetType is called on
        /// it before anything else.
        /// </summary>
        private static void Write(Hero hero, ProtoWriter writer)
        {
            // This is an exact type comparison, not an "is" test. An instance of a subclass would
            // otherwise be written with only the members listed here and read back as a plain
            // Hero, so it is rejected through the TypeModel helper before any bytes are written.
            if (hero.GetType() != typeof(Hero))
            {
                ThrowUnexpectedSubtype(typeof(Hero), hero.GetType());
            }
            {
                // Int32 members are written unconditionally, even when they are zero, so each
                // costs at least a tag byte and one value byte. For field 1 with wire type Variant
                // the tag is (1<<3)|0 = 0x08, so HeroID 5 is written as 08 05. A negative value is
                // sign-extended to 64 bits under protobuf varint rules and takes ten value bytes.
                int value = hero.HeroID;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.Display;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                // Strings are length-delimited. A null string writes nothing, so the field is
                // absent and Read never assigns Model; an empty string still writes its tag and a
                // zero length. Here the tag is (3<<3)|2 = 26, so Model "ab" becomes 1A 02 61 62.
                string value = hero.Model;
                if (value != null)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    ProtoWriter.WriteString(value, writer);
                }
            }
            {
                // NameID, Icon, DesID and BriefDesID (fields 4 to 7) follow the same rule: they
                // are skipped when null and written with tag and length otherwise.
                string value = hero.NameID;
                if (value != null)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    ProtoWriter.WriteString(value, writer);
                }
            }
            {
                string value = hero.Icon;
                if (value != null)
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    ProtoWriter.WriteString(value, writer);
                }
            }
            {
                string value = hero.DesID;
                if (value != null)
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                    ProtoWriter.WriteString(value, writer);
                }
            }
            {
                string value = hero.BriefDesID;
                if (value != null)
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                    ProtoWriter.WriteString(value, writer);
                }
            }
            {
                // Fields 8 to 16 return to plain varint ints. Their tags fit in one byte up to
                // field 15, (15<<3)|0 = 120, and field 16 is the first whose tag needs two bytes,
                // 80 01.
                int value = hero.HeroType;
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.ItemColor;
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.Country;
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.Job;
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.StartStar;
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.MaxStar;
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.Quality;
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.Limit;
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.Frag;
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                // Repeated ints are written unpacked, with a full tag before every element. The
                // tag for field 17 is 136, which needs two varint bytes, 88 01, so Equips [3, 7]
                // becomes 88 01 03 88 01 07. A null list and an empty list both write nothing.
                List<int> list = hero.Equips;
                if (list != null)
                {
                    foreach (int item in list)
                    {
                        ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
                        ProtoWriter.WriteInt32(item, writer);
                    }
                }
            }
            {
                // Anger and MaxAnger (fields 18 and 19) are plain ints. No range check and no
                // check that Anger stays below MaxAnger happens here; any pair of values is
                // written as it is.
                int value = hero.Anger;
                ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.MaxAnger;
                ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                // HP through Parry (fields 20 to 31) are each a single varint int, written even
                // when zero, in the same order as the field numbers.
                int value = hero.HP;
                ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.Atk;
                ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.Matk;
                ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.DEF;
                ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.MDEF;
                ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.Hit;
                ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.Duck;
                ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.Crit;
                ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.CounterCrit;
                ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.CounterATK;
                ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.DCounterATK;
                ProtoWriter.WriteFieldHeader(30, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.Parry;
                ProtoWriter.WriteFieldHeader(31, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                // GiftID and CounterATKSkillID are stored as int values under fields 32 and 33.
                // This code does not look anything up from them; it writes them out as numbers.
                int value = hero.GiftID;
                ProtoWriter.WriteFieldHeader(32, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.CounterATKSkillID;
                ProtoWriter.WriteFieldHeader(33, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                // Scale, UIScale and UIRotate are ints on the wire, so only whole numbers pass
                // through this encoding for these three members.
                int value = hero.Scale;
                ProtoWriter.WriteFieldHeader(34, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.UIScale;
                ProtoWriter.WriteFieldHeader(35, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.UIRotate;
                ProtoWriter.WriteFieldHeader(36, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.ExpIndex;
                ProtoWriter.WriteFieldHeader(37, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.LevelBase;
                ProtoWriter.WriteFieldHeader(38, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.MaxLV;
                ProtoWriter.WriteFieldHeader(39, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                // Valid and Male are ints rather than bools in this encoding. Any int value, not
                // just 0 or 1, is written and read back unchanged.
                int value = hero.Valid;
                ProtoWriter.WriteFieldHeader(40, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                int value = hero.Male;
                ProtoWriter.WriteFieldHeader(41, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                // NewScale uses the same unpacked layout as Equips. From field 42 on, tags are two
                // bytes: (42<<3)|0 = 336 gives D0 02 before each element.
                List<int> list = hero.NewScale;
                if (list != null)
                {
                    foreach (int item in list)
                    {
                        ProtoWriter.WriteFieldHeader(42, WireType.Variant, writer);
                        ProtoWriter.WriteInt32(item, writer);
                    }
                }
            }
            {
                List<int> list = hero.ModelSoundID;
                if (list != null)
                {
                    foreach (int item in list)
                    {
                        ProtoWriter.WriteFieldHeader(43, WireType.Variant, writer);
                        ProtoWriter.WriteInt32(item, writer);
                    }
                }
            }
            {
                // Delay is written with wire type Fixed32, so each float takes exactly four
                // little-endian bytes after its tag. The tag (44<<3)|5 = 357 is the varint E5 02,
                // so every element costs six bytes and a list of three floats costs 18.
                List<float> list = hero.Delay;
                if (list != null)
                {
                    foreach (float item in list)
                    {
                        ProtoWriter.WriteFieldHeader(44, WireType.Fixed32, writer);
                        ProtoWriter.WriteSingle(item, writer);
                    }
                }
            }
            {
                // Label and SoulSkill (fields 45 and 46) repeat the unpacked-int layout with one
                // tag per element. Element order in the list is kept on the wire.
                List<int> list = hero.Label;
                if (list != null)
                {
                    foreach (int item in list)
                    {
                        ProtoWriter.WriteFieldHeader(45, WireType.Variant, writer);
                        ProtoWriter.WriteInt32(item, writer);
                    }
                }
            }
            {
                List<int> list = hero.SoulSkill;
                if (list != null)
                {
                    foreach (int item in list)
                    {
                        ProtoWriter.WriteFieldHeader(46, WireType.Variant, writer);
                        ProtoWriter.WriteInt32(item, writer);
                    }
                }
            }
            {
                // Talent is a single int placed under field 47, between SoulSkill and TalentSkill,
                // which keeps the output in ascending field order.
                int value = hero.Talent;
                ProtoWriter.WriteFieldHeader(47, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            {
                // Each IDCount is written as a nested message. The header uses wire type String
                // with tag (48<<3)|2 = 386, varint 82 03. StartSubItem opens a length-delimited
                // frame and returns a token, the IDCount overload of Write produces the body, and
                // EndSubItem closes the frame with the same token. The three calls must stay
                // paired in this order, or the length prefix will not match the body that follows
                // it.
                List<IDCount> list = hero.TalentSkill;
                if (list != null)
                {
                    foreach (IDCount item in list)
                    {
                        ProtoWriter.WriteFieldHeader(48, WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                // AwakeID is the highest field number Write produces. Anything the reader kept as
                // extension data follows it.
                int value = hero.AwakeID;
                ProtoWriter.WriteFieldHeader(49, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            // Writes back any unrecognized fields that Read stored on this object through
            // AppendExtensionData. Data under field numbers this code does not know therefore
            // survives a read-then-write round trip, and it is placed after field 49.
            ProtoWriter.AppendExtensionData(hero, writer);
        }
        /// <summary>
        /// Reads fields until the current message ends and merges them into hero when one is passed
        /// in, or into a new instance otherwise. Fields may arrive in any order. A scalar or string
        /// field seen twice keeps its last value, while list fields add to their list. The result
        /// is never null.
        /// </summary>
        private static Hero Read(Hero hero, ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns the next field number and returns 0 at the end of the stream
            // or of the enclosing sub-item, which ends the loop.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    // Any field number not listed below goes to the Hero's extension data instead
                    // of being dropped. Write re-emits that data after its own fields, which lets
                    // newer data pass through this reader intact.
                    case 0:
                    default:
                        {
                            // Every case starts with this lazy creation, so the object exists
                            // before its first member is set. NoteObject registers the new
                            // instance with the reader as soon as it is created, before any member
                            // is assigned.
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            reader.AppendExtensionData(hero);
                            break;
                        }
                    case 1:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            // Each varint is read back as an Int32. Values written by WriteInt32
                            // round-trip exactly, and that includes the ten-byte negative values.
                            hero.HeroID = reader.ReadInt32();
                            break;
                        }
                    case 2:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.Display = reader.ReadInt32();
                            break;
                        }
                    case 3:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            // The string replaces whatever Model held before. An empty string on
                            // the wire assigns an empty string, and when the field is missing
                            // entirely Model is left as it was.
                            string value = reader.ReadString();
                            if (value != null)
                                hero.Model = value;
                            break;
                        }
                    case 4:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            string value = reader.ReadString();
                            if (value != null)
                                hero.NameID = value;
                            break;
                        }
                    case 5:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            string value = reader.ReadString();
                            if (value != null)
                                hero.Icon = value;
                            break;
                        }
                    case 6:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            string value = reader.ReadString();
                            if (value != null)
                                hero.DesID = value;
                            break;
                        }
                    case 7:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            string value = reader.ReadString();
                            if (value != null)
                                hero.BriefDesID = value;
                            break;
                        }
                    case 8:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            // Fields 8 to 16 take a single varint each, mirroring Write. If a
                            // field number repeats in the stream, the later value overwrites the
                            // earlier one.
                            hero.HeroType = reader.ReadInt32();
                            break;
                        }
                    case 9:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.ItemColor = reader.ReadInt32();
                            break;
                        }
                    case 10:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.Country = reader.ReadInt32();
                            break;
                        }
                    case 11:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.Job = reader.ReadInt32();
                            break;
                        }
                    case 12:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.StartStar = reader.ReadInt32();
                            break;
                        }
                    case 13:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.MaxStar = reader.ReadInt32();
                            break;
                        }
                    case 14:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.Quality = reader.ReadInt32();
                            break;
                        }
                    case 15:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.Limit = reader.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.Frag = reader.ReadInt32();
                            break;
                        }
                    case 17:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            // The wire type chooses the layout. String means a packed block with
                            // one tag, a byte length and then back-to-back varints; anything else
                            // means one element per tag. Packed example: 8A 01 02 03 07 is tag
                            // (17<<3)|2, length 2, then the values 3 and 7. Elements are appended
                            // to the list, which is not cleared first.
                            List<int> list = hero.Equips;
                            if (list == null)
                                list = new List<int>();
                            if (reader.WireType == WireType.String)
                                {
                                    SubItemToken token = ProtoReader.StartSubItem(reader);
                                    // HasSubValue stays true while bytes remain inside the packed
                                    // block and is told the element wire type, here Variant. A
                                    // zero-length block adds nothing.
                                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                        list.Add(reader.ReadInt32());
                                    ProtoReader.EndSubItem(token, reader);
                                }
                            else
                                {
                                    // In the unpacked form the first value directly follows the
                                    // header already read. TryReadFieldHeader takes the next
                                    // header only when it carries the same field number.
                                    // Consecutive entries such as 88 01 03 88 01 07 are collected
                                    // in one pass, and a different header is left for the outer
                                    // loop.
                                    int fieldNumber = reader.FieldNumber;
                                    do list.Add(reader.ReadInt32());
                                    while (reader.TryReadFieldHeader(fieldNumber));
                                }
                            break;
                        }
                    case 18:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            // Fields 18 to 41 are read the same way, with one varint per field and
                            // the last occurrence kept.
                            hero.Anger = reader.ReadInt32();
                            break;
                        }
                    case 19:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.MaxAnger = reader.ReadInt32();
                            break;
                        }
                    case 20:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            // HP and the other combat stats arrive as varint ints in the same
                            // field numbers Write uses. Changing a number on only one side would
                            // put a value into the wrong member.
                            hero.HP = reader.ReadInt32();
                            break;
                        }
                    case 21:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.Atk = reader.ReadInt32();
                            break;
                        }
                    case 22:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.Matk = reader.ReadInt32();
                            break;
                        }
                    case 23:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.DEF = reader.ReadInt32();
                            break;
                        }
                    case 24:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.MDEF = reader.ReadInt32();
                            break;
                        }
                    case 25:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.Hit = reader.ReadInt32();
                            break;
                        }
                    case 26:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.Duck = reader.ReadInt32();
                            break;
                        }
                    case 27:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.Crit = reader.ReadInt32();
                            break;
                        }
                    case 28:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.CounterCrit = reader.ReadInt32();
                            break;
                        }
                    case 29:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.CounterATK = reader.ReadInt32();
                            break;
                        }
                    case 30:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.DCounterATK = reader.ReadInt32();
                            break;
                        }
                    case 31:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.Parry = reader.ReadInt32();
                            break;
                        }
                    case 32:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.GiftID = reader.ReadInt32();
                            break;
                        }
                    case 33:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.CounterATKSkillID = reader.ReadInt32();
                            break;
                        }
                    case 34:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            // Scale, UIScale and UIRotate come back as ints, so the reader never
                            // sees a fractional part for them.
                            hero.Scale = reader.ReadInt32();
                            break;
                        }
                    case 35:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.UIScale = reader.ReadInt32();
                            break;
                        }
                    case 36:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.UIRotate = reader.ReadInt32();
                            break;
                        }
                    case 37:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.ExpIndex = reader.ReadInt32();
                            break;
                        }
                    case 38:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.LevelBase = reader.ReadInt32();
                            break;
                        }
                    case 39:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.MaxLV = reader.ReadInt32();
                            break;
                        }
                    case 40:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            // Valid and Male are read as raw ints, so any value written, not just
                            // 0 or 1, comes back unchanged.
                            hero.Valid = reader.ReadInt32();
                            break;
                        }
                    case 41:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            hero.Male = reader.ReadInt32();
                            break;
                        }
                    case 42:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            // NewScale is handled the same packed-or-unpacked way as Equips. Write
                            // always produces the unpacked form, so the packed branch only matters
                            // for input that was written packed.
                            List<int> list = hero.NewScale;
                            if (list == null)
                                list = new List<int>();
                            if (reader.WireType == WireType.String)
                                {
                                    SubItemToken token = ProtoReader.StartSubItem(reader);
                                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                        list.Add(reader.ReadInt32());
                                    ProtoReader.EndSubItem(token, reader);
                                }
                            else
                                {
                                    int fieldNumber = reader.FieldNumber;
                                    do list.Add(reader.ReadInt32());
                                    while (reader.TryReadFieldHeader(fieldNumber));
                                }
                            break;
                        }
                    case 43:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            // ModelSoundID (field 43) uses the same two paths. Unpacked entries
                            // each start with the tag D8 02, from (43<<3)|0 = 344.
                            List<int> list = hero.ModelSoundID;
                            if (list == null)
                                list = new List<int>();
                            if (reader.WireType == WireType.String)
                                {
                                    SubItemToken token = ProtoReader.StartSubItem(reader);
                                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                        list.Add(reader.ReadInt32());
                                    ProtoReader.EndSubItem(token, reader);
                                }
                            else
                                {
                                    int fieldNumber = reader.FieldNumber;
                                    do list.Add(reader.ReadInt32());
                                    while (reader.TryReadFieldHeader(fieldNumber));
                                }
                            break;
                        }
                    case 44:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            // For Delay, HasSubValue is asked about Fixed32, so each packed
                            // element is four bytes: a block of length 8 gives two floats.
                            // Unpacked entries come one per E5 02 tag, and ReadSingle consumes
                            // four bytes each time.
                            List<float> list = hero.Delay;
                            if (list == null)
                                list = new List<float>();
                            if (reader.WireType == WireType.String)
                                {
                                    SubItemToken token = ProtoReader.StartSubItem(reader);
                                    while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
                                        list.Add(reader.ReadSingle());
                                    ProtoReader.EndSubItem(token, reader);
                                }
                            else
                                {
                                    int fieldNumber = reader.FieldNumber;
                                    do list.Add(reader.ReadSingle());
                                    while (reader.TryReadFieldHeader(fieldNumber));
                                }
                            break;
                        }
                    case 45:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            // Label and SoulSkill (fields 45 and 46) accept packed or unpacked
                            // varints exactly as Equips does. The element order on the wire is the
                            // order they are appended.
                            List<int> list = hero.Label;
                            if (list == null)
                                list = new List<int>();
                            if (reader.WireType == WireType.String)
                                {
                                    SubItemToken token = ProtoReader.StartSubItem(reader);
                                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                        list.Add(reader.ReadInt32());
                                    ProtoReader.EndSubItem(token, reader);
                                }
                            else
                                {
                                    int fieldNumber = reader.FieldNumber;
                                    do list.Add(reader.ReadInt32());
                                    while (reader.TryReadFieldHeader(fieldNumber));
                                }
                            break;
                        }
                    case 46:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            List<int> list = hero.SoulSkill;
                            if (list == null)
                                list = new List<int>();
                            if (reader.WireType == WireType.String)
                                {
                                    SubItemToken token = ProtoReader.StartSubItem(reader);
                                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                        list.Add(reader.ReadInt32());
                                    ProtoReader.EndSubItem(token, reader);
                                }
                            else
                                {
                                    int fieldNumber = reader.FieldNumber;
                                    do list.Add(reader.ReadInt32());
                                    while (reader.TryReadFieldHeader(fieldNumber));
                                }
                            break;
                        }
                    case 47:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            // Talent is a plain int under field 47 and is read independently of
                            // the TalentSkill entries that follow it on the wire.
                            hero.Talent = reader.ReadInt32();
                            break;
                        }
                    case 48:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            // Repeated nested messages have no packed form, so there is only the
                            // one-entry-per-tag path. Each entry is framed by StartSubItem and
                            // EndSubItem around the IDCount overload of Read. Passing null asks
                            // for a new IDCount rather than merging into an existing one. The
                            // frame is closed before the item is added, and the loop continues
                            // while the next header is again field 48.
                            List<IDCount> list = hero.TalentSkill;
                            if (list == null)
                                list = new List<IDCount>();
                            int fieldNumber = reader.FieldNumber;
                            do {
                                List<IDCount> items = list;
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                IDCount item = Read((IDCount)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                items.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            break;
                        }
                    case 49:
                        {
                            if (hero == null)
                            {
                                hero = new Hero();
                                ProtoReader.NoteObject(hero, reader);
                            }
                            // AwakeID is the last known field. A header with a higher number still
                            // falls into the default case and goes to extension data.
                            hero.AwakeID = reader.ReadInt32();
                            break;
                        }
                }
            }
            // Reached when the message had no fields at all. An empty payload still produces and
            // registers a default Hero, so callers never receive null.
            if (hero == null)
            {
                hero = new Hero();
                ProtoReader.NoteObject(hero, reader);
            }
            return hero;
        }
    }
}
