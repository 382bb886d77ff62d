/*
 * Converts five hero-related record types to and from the protobuf wire format, one Write and one
 * Read overload per type, using protobuf-net's low-level ProtoReader and ProtoWriter. The HeroGift
 * type has only its Read overload here. Each Write first checks that the object is exactly the
 * declared type, then writes its members in ascending field-number order, and finally re-emits any
 * extension data. Each Read loops over field headers, picks the branch for that field number,
 * creates the target object lazily on the first field, and sends unknown numbers to extension
 * data. Lists of IDCount are encoded as length-delimited sub-messages through the IDCount
 * overloads of Write and Read. Those sub-messages must always be bracketed by a StartSubItem and
 * EndSubItem pair.
 */
using System;
namespace SanGuo.DB
{
    public sealed partial class DBSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills item, or a new HeroGift when item is null, from the fields of the current message
        /// and returns it. Fields 1 to 21 map to properties. Fields 14, 16 and 21 are repeated, and
        /// every other known field is a single Int32.
        /// </summary>
        private static HeroGift Read(HeroGift item, ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader yields the next field number and returns 0 once the message, or the
            // enclosing sub-item's length, is used up, which ends the loop.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // The chain is a dispatch by field number: each else belongs to the nearest `field
                // != n` test, so it runs when field equals n. The innermost else handles 21 and
                // the outermost handles 1. For example, field 3 passes the tests against 1 and 2,
                // then fails `field != 3` and lands on the GiftLv branch.
                if (field != 1)
                    if (field != 2)
                        if (field != 3)
                            if (field != 4)
                                if (field != 5)
                                    if (field != 6)
                                        if (field != 7)
                                            if (field != 8)
                                                if (field != 9)
                                                    if (field != 10)
                                                        if (field != 11)
                                                            if (field != 12)
                                                                if (field != 13)
                                                                    if (field != 14)
                                                                        if (field != 15)
                                                                            if (field != 16)
                                                                                if (field != 17)
                                                                                    if (field != 18)
                                                                                        if (field != 19)
                                                                                            if (field != 20)
                                                                                                if (field != 21)
                                                                                                {
                                                                                                    // This block is reached only for a field number
                                                                                                    // above 21, since the loop has already stopped at 0
                                                                                                    // and 1 to 21 have their own branches.
                                                                                                    if (item == null)
                                                                                                    {
                                                                                                        // Every branch repeats this lazy creation, so a
                                                                                                        // caller passing null gets a fresh instance built on
                                                                                                        // the first field it meets. NoteObject registers the
                                                                                                        // new object with the reader before any field value
                                                                                                        // is applied to it.
                                                                                                        HeroGift created = new HeroGift();
                                                                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                        item = created;
                                                                                                    }
                                                                                                    // The unknown field is stored as extension data on
                                                                                                    // the item instead of being dropped, so a later
                                                                                                    // Write can re-emit it through AppendExtensionData.
                                                                                                    reader.AppendExtensionData(item as ProtoBuf.IExtensible);
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    // Field 21 is Cost, a repeated IDCount. This flag
                                                                                                    // controls whether another entry with the same field
                                                                                                    // number follows directly.
                                                                                                    bool more;
                                                                                                    if (item == null)
                                                                                                    {
                                                                                                        HeroGift created = new HeroGift();
                                                                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                        item = created;
                                                                                                    }
                                                                                                    // Entries are appended to the list taken from Cost.
                                                                                                    // When Cost is null, a new list is used for this
                                                                                                    // pass instead.
                                                                                                    System.Collections.Generic.List<IDCount> list = item.Cost;
                                                                                                    if (list == null)
                                                                                                        list = new System.Collections.Generic.List<IDCount>();
                                                                                                    // The current field number (21) is kept so that only
                                                                                                    // headers carrying this same number continue the
                                                                                                    // loop below.
                                                                                                    int fieldNumber = reader.FieldNumber;
                                                                                                    do
                                                                                                    {
                                                                                                        // StartSubItem reads the length prefix and limits
                                                                                                        // the reader to that many bytes. The IDCount Read
                                                                                                        // then sees the end of its own message and stops
                                                                                                        // there, instead of consuming the rest of HeroGift.
                                                                                                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                                                                                        // Passing null makes the IDCount Read build a new
                                                                                                        // IDCount for each entry rather than fill an
                                                                                                        // existing one.
                                                                                                        IDCount entry = DBSerializer.Read((IDCount)null, reader);
                                                                                                        // EndSubItem must receive the token from the
                                                                                                        // matching StartSubItem. It moves past the
                                                                                                        // sub-message and restores the outer message's
                                                                                                        // limit.
                                                                                                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                                                                        list.Add(entry);

                                                                                                        // TryReadFieldHeader consumes the next header only
                                                                                                        // if it carries the same field number, and otherwise
                                                                                                        // leaves it for the outer while. For example, three
                                                                                                        // back-to-back field-21 entries are read in one
                                                                                                        // visit to this branch; a following field-5 header
                                                                                                        // ends the do loop and is dispatched normally.
                                                                                                        more = reader.TryReadFieldHeader(fieldNumber);
                                                                                                    }
                                                                                                    while (more);
                                                                                                }
                                                                                            else
                                                                                            {
                                                                                                if (item == null)
                                                                                                {
                                                                                                    HeroGift created = new HeroGift();
                                                                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                    item = created;
                                                                                                }
                                                                                                // Field 20 goes to IQ. A plain assignment means a
                                                                                                // later occurrence of the same field overwrites an
                                                                                                // earlier one, and the last value wins.
                                                                                                int value = reader.ReadInt32();
                                                                                                item.IQ = value;
                                                                                            }
                                                                                        else
                                                                                        {
                                                                                            if (item == null)
                                                                                            {
                                                                                                HeroGift created = new HeroGift();
                                                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                item = created;
                                                                                            }
                                                                                            // Field 19 goes to Power, with the same last-wins
                                                                                            // assignment as the other single Int32 fields.
                                                                                            int value = reader.ReadInt32();
                                                                                            item.Power = value;
                                                                                        }
                                                                                    else
                                                                                    {
                                                                                        if (item == null)
                                                                                        {
                                                                                            HeroGift created = new HeroGift();
                                                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                            item = created;
                                                                                        }
                                                                                        // Field 18 goes to Command.
                                                                                        int value = reader.ReadInt32();
                                                                                        item.Command = value;
                                                                                    }
                                                                                else
                                                                                {
                                                                                    if (item == null)
                                                                                    {
                                                                                        HeroGift created = new HeroGift();
                                                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                        item = created;
                                                                                    }
                                                                                    // Field 17 goes to NeedStar.
                                                                                    int value = reader.ReadInt32();
                                                                                    item.NeedStar = value;
                                                                                }
                                                                            else
                                                                            {
                                                                                if (item == null)
                                                                                {
                                                                                    HeroGift created = new HeroGift();
                                                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                    item = created;
                                                                                }
                                                                                // Field 16 is GiftItem, another repeated IDCount. It
                                                                                // is read exactly like Cost, but the continuation
                                                                                // test is written directly in the while condition
                                                                                // instead of through a flag.
                                                                                System.Collections.Generic.List<IDCount> list = item.GiftItem;
                                                                                if (list == null)
                                                                                    list = new System.Collections.Generic.List<IDCount>();
                                                                                // Remembers field 16 so that consecutive GiftItem
                                                                                // entries are read in one loop.
                                                                                int fieldNumber = reader.FieldNumber;
                                                                                do
                                                                                {
                                                                                    // Each entry is length-delimited, so the reader is
                                                                                    // bounded to the entry's bytes while the IDCount
                                                                                    // Read runs.
                                                                                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                                                                    IDCount entry = DBSerializer.Read((IDCount)null, reader);
                                                                                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                                                    list.Add(entry);
                                                                                }
                                                                                while (reader.TryReadFieldHeader(fieldNumber));
                                                                            }
                                                                        else
                                                                        {
                                                                            if (item == null)
                                                                            {
                                                                                HeroGift created = new HeroGift();
                                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                item = created;
                                                                            }
                                                                            // Field 15 goes to GiftLvLimit.
                                                                            int value = reader.ReadInt32();
                                                                            item.GiftLvLimit = value;
                                                                        }
                                                                    else
                                                                    {
                                                                        if (item == null)
                                                                        {
                                                                            HeroGift created = new HeroGift();
                                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                            item = created;
                                                                        }
                                                                        // Field 14 is GiftPropId, a repeated Int32 that may
                                                                        // arrive in either of the two encodings protobuf
                                                                        // allows for repeated scalars.
                                                                        System.Collections.Generic.List<int> ids = item.GiftPropId;
                                                                        if (ids == null)
                                                                            ids = new System.Collections.Generic.List<int>();
                                                                        // A String (length-delimited) wire type means packed
                                                                        // encoding: one header followed by a byte length and
                                                                        // back-to-back varints. Any other wire type means
                                                                        // one header per value. For the values 3 and 7,
                                                                        // packed gives tag 114 (14<<3|2), length 2, then 3
                                                                        // and 7; unpacked gives tag 112, 3, tag 112, 7.
                                                                        if (reader.WireType != ProtoBuf.WireType.String)
                                                                        {
                                                                            // In the unpacked form each value has its own
                                                                            // field-14 header, so TryReadFieldHeader pulls the
                                                                            // consecutive ones in one pass.
                                                                            int fieldNumber = reader.FieldNumber;
                                                                            do
                                                                            {
                                                                                ids.Add(reader.ReadInt32());
                                                                            }
                                                                            while (reader.TryReadFieldHeader(fieldNumber));
                                                                        }
                                                                        else
                                                                        {
                                                                            // In the packed form the length prefix bounds the
                                                                            // block, and HasSubValue keeps returning true until
                                                                            // those bytes are used up.
                                                                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                                                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                                                                ids.Add(reader.ReadInt32());
                                                                            // Closes the packed block so the outer loop resumes
                                                                            // exactly after its last varint.
                                                                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                                        }
                                                                    }
                                                                else
                                                                {
                                                                    if (item == null)
                                                                    {
                                                                        HeroGift created = new HeroGift();
                                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                        item = created;
                                                                    }
                                                                    // Field 13 goes to DieSkillID.
                                                                    int value = reader.ReadInt32();
                                                                    item.DieSkillID = value;
                                                                }
                                                            else
                                                            {
                                                                if (item == null)
                                                                {
                                                                    HeroGift created = new HeroGift();
                                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                    item = created;
                                                                }
                                                                // Field 12 goes to StartSkillID.
                                                                int value = reader.ReadInt32();
                                                                item.StartSkillID = value;
                                                            }
                                                        else
                                                        {
                                                            if (item == null)
                                                            {
                                                                HeroGift created = new HeroGift();
                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                item = created;
                                                            }
                                                            // Field 11 goes to GiftSkillID.
                                                            int value = reader.ReadInt32();
                                                            item.GiftSkillID = value;
                                                        }
                                                    else
                                                    {
                                                        if (item == null)
                                                        {
                                                            HeroGift created = new HeroGift();
                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                            item = created;
                                                        }
                                                        // Field 10 goes to AngerSkillID.
                                                        int value = reader.ReadInt32();
                                                        item.AngerSkillID = value;
                                                    }
                                                else
                                                {
                                                    if (item == null)
                                                    {
                                                        HeroGift created = new HeroGift();
                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                        item = created;
                                                    }
                                                    // Field 9 goes to SkillID.
                                                    int value = reader.ReadInt32();
                                                    item.SkillID = value;
                                                }
                                            else
                                            {
                                                if (item == null)
                                                {
                                                    HeroGift created = new HeroGift();
                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                    item = created;
                                                }
                                                // Field 8 goes to MdefBase.
                                                int value = reader.ReadInt32();
                                                item.MdefBase = value;
                                            }
                                        else
                                        {
                                            if (item == null)
                                            {
                                                HeroGift created = new HeroGift();
                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                item = created;
                                            }
                                            // Field 7 goes to PdefBase.
                                            int value = reader.ReadInt32();
                                            item.PdefBase = value;
                                        }
                                    else
                                    {
                                        if (item == null)
                                        {
                                            HeroGift created = new HeroGift();
                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                            item = created;
                                        }
                                        // Field 6 goes to MatkBase.
                                        int value = reader.ReadInt32();
                                        item.MatkBase = value;
                                    }
                                else
                                {
                                    if (item == null)
                                    {
                                        HeroGift created = new HeroGift();
                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                        item = created;
                                    }
                                    // Field 5 goes to PatkBase.
                                    int value = reader.ReadInt32();
                                    item.PatkBase = value;
                                }
                            else
                            {
                                if (item == null)
                                {
                                    HeroGift created = new HeroGift();
                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                    item = created;
                                }
                                // Field 4 goes to HpBase.
                                int value = reader.ReadInt32();
                                item.HpBase = value;
                            }
                        else
                        {
                            if (item == null)
                            {
                                HeroGift created = new HeroGift();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                item = created;
                            }
                            // Field 3 goes to GiftLv.
                            int value = reader.ReadInt32();
                            item.GiftLv = value;
                        }
                    else
                    {
                        if (item == null)
                        {
                            HeroGift created = new HeroGift();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            item = created;
                        }
                        // Field 2 goes to NextID.
                        int value = reader.ReadInt32();
                        item.NextID = value;
                    }
                else
                {
                    if (item == null)
                    {
                        HeroGift created = new HeroGift();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        item = created;
                    }
                    // Field 1 goes to GiftID. It is the outermost else, because it is the first
                    // test in the chain to fail.
                    int value = reader.ReadInt32();
                    item.GiftID = value;
                }
            }
            // A message with no fields never enters any branch. This block still returns a new,
            // registered instance when item was null. A non-null item with no fields comes back
            // unchanged.
            if (item == null)
            {
                HeroGift empty = new HeroGift();
                ProtoBuf.ProtoReader.NoteObject(empty, reader);
                item = empty;
            }
            return item;
        }
        /// <summary>
        /// Writes the ten HeroGiftProp members as fields 1 to 10 in ascending order, matching the
        /// field numbers that the HeroGiftProp Read expects.
        /// </summary>
        private static void Write(HeroGiftProp item, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted. A derived instance would lose any members this
            // method does not know about, so it raises an error instead of being written
            // partially.
            if (((object)item).GetType() != typeof(HeroGiftProp))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(HeroGiftProp), ((object)item).GetType());
            }
            // Int32 members are written unconditionally, even when zero, each as a field header
            // plus a varint. A GiftPropId of 0, for example, becomes the two bytes 8 and 0.
            int giftPropId = item.GiftPropId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(giftPropId, writer);
            int propId = item.PropId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(propId, writer);
            int propType = item.PropType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(propType, writer);
            int propValue = item.PropValue;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(propValue, writer);
            int giftLv = item.GiftLv;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(giftLv, writer);
            // String members are written only when non-null, so a null produces no field at all.
            // On reading, the property keeps whatever value the new object already had.
            string icon = item.Icon;
            if (icon != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(icon, writer);
            }
            string nameId = item.NameID;
            if (nameId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(nameId, writer);
            }
            string desId = item.DesID;
            if (desId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(desId, writer);
            }
            // Field 9 follows the three optional strings, so the numbers on the wire stay in
            // ascending order whether or not fields 6 to 8 were written.
            int giftPropLv = item.GiftPropLv;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(giftPropLv, writer);
            int actionValue = item.ActionValue;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(actionValue, writer);
            // Appends the extension data that Read captured for unknown field numbers, after all
            // known fields, so those fields survive a read-write round trip.
            ProtoBuf.ProtoWriter.AppendExtensionData(item, writer);
        }
        /// <summary>
        /// Fills item, or a new HeroGiftProp when item is null, from fields 1 to 10 and returns it.
        /// Five Int32 fields come before the strings at 6 to 8, followed by two more Int32 fields.
        /// </summary>
        private static HeroGiftProp Read(HeroGiftProp item, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // Same nested dispatch as in the other Read overloads: the innermost else handles
                // field 10 (ActionValue) and the outermost handles field 1 (GiftPropId).
                if (field != 1)
                    if (field != 2)
                        if (field != 3)
                            if (field != 4)
                                if (field != 5)
                                    if (field != 6)
                                        if (field != 7)
                                            if (field != 8)
                                                if (field != 9)
                                                    if (field != 10)
                                                    {
                                                        // Reached only for field numbers above 10, which are
                                                        // kept as extension data on the created or supplied
                                                        // item.
                                                        if (item == null)
                                                        {
                                                            HeroGiftProp created = new HeroGiftProp();
                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                            item = created;
                                                        }
                                                        reader.AppendExtensionData(item as ProtoBuf.IExtensible);
                                                    }
                                                    else
                                                    {
                                                        if (item == null)
                                                        {
                                                            HeroGiftProp created = new HeroGiftProp();
                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                            item = created;
                                                        }
                                                        // Field 10 goes to ActionValue. A repeated
                                                        // occurrence overwrites the earlier value.
                                                        int value = reader.ReadInt32();
                                                        item.ActionValue = value;
                                                    }
                                                else
                                                {
                                                    if (item == null)
                                                    {
                                                        HeroGiftProp created = new HeroGiftProp();
                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                        item = created;
                                                    }
                                                    // Field 9 goes to GiftPropLv.
                                                    int value = reader.ReadInt32();
                                                    item.GiftPropLv = value;
                                                }
                                            else
                                            {
                                                if (item == null)
                                                {
                                                    HeroGiftProp created = new HeroGiftProp();
                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                    item = created;
                                                }
                                                // Field 8 goes to DesID. The null check keeps the
                                                // existing value if ReadString yields null.
                                                string text = reader.ReadString();
                                                if (text != null)
                                                    item.DesID = text;
                                            }
                                        else
                                        {
                                            if (item == null)
                                            {
                                                HeroGiftProp created = new HeroGiftProp();
                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                item = created;
                                            }
                                            // Field 7 goes to NameID, guarded by the same null
                                            // check.
                                            string text = reader.ReadString();
                                            if (text != null)
                                                item.NameID = text;
                                        }
                                    else
                                    {
                                        if (item == null)
                                        {
                                            HeroGiftProp created = new HeroGiftProp();
                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                            item = created;
                                        }
                                        // Field 6 goes to Icon.
                                        string text = reader.ReadString();
                                        if (text != null)
                                            item.Icon = text;
                                    }
                                else
                                {
                                    if (item == null)
                                    {
                                        HeroGiftProp created = new HeroGiftProp();
                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                        item = created;
                                    }
                                    // Field 5 goes to GiftLv.
                                    int value = reader.ReadInt32();
                                    item.GiftLv = value;
                                }
                            else
                            {
                                if (item == null)
                                {
                                    HeroGiftProp created = new HeroGiftProp();
                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                    item = created;
                                }
                                // Field 4 goes to PropValue.
                                int value = reader.ReadInt32();
                                item.PropValue = value;
                            }
                        else
                        {
                            if (item == null)
                            {
                                HeroGiftProp created = new HeroGiftProp();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                item = created;
                            }
                            // Field 3 goes to PropType.
                            int value = reader.ReadInt32();
                            item.PropType = value;
                        }
                    else
                    {
                        if (item == null)
                        {
                            HeroGiftProp created = new HeroGiftProp();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            item = created;
                        }
                        // Field 2 goes to PropId.
                        int value = reader.ReadInt32();
                        item.PropId = value;
                    }
                else
                {
                    if (item == null)
                    {
                        HeroGiftProp created = new HeroGiftProp();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        item = created;
                    }
                    // Field 1 goes to GiftPropId.
                    int value = reader.ReadInt32();
                    item.GiftPropId = value;
                }
            }
            // Makes an empty message, or an empty sub-item, still produce a registered
            // HeroGiftProp when item was null.
            if (item == null)
            {
                HeroGiftProp empty = new HeroGiftProp();
                ProtoBuf.ProtoReader.NoteObject(empty, reader);
                item = empty;
            }
            return item;
        }
        /// <summary>
        /// Writes HeroLabel as fields 1 to 6. Two Int32 fields come first, then the repeated Int32
        /// Hero, then three optional strings.
        /// </summary>
        private static void Write(HeroLabel item, ProtoBuf.ProtoWriter writer)
        {
            // Rejects subclasses for the same reason as the other Write overloads: only
            // HeroLabel's own members would be written.
            if (((object)item).GetType() != typeof(HeroLabel))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(HeroLabel), ((object)item).GetType());
            }
            int labelId = item.LabelId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(labelId, writer);
            int show = item.Show;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(show, writer);
            // Hero is written unpacked: every element gets its own field-3 Variant header. A null
            // list and an empty list both produce no bytes and cannot be told apart on reading.
            // The HeroLabel Read also accepts the packed form for this field.
            System.Collections.Generic.List<int> heroes = item.Hero;
            if (heroes != null)
            {
                foreach (int hero in heroes)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(hero, writer);
                }
            }
            // Each string field from 4 to 6 is skipped when null, so none of them can appear on
            // the wire with a null value.
            string labelIcon = item.LabelIcon;
            if (labelIcon != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(labelIcon, writer);
            }
            string labelName = item.LabelName;
            if (labelName != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(labelName, writer);
            }
            string desc = item.Desc;
            if (desc != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(desc, writer);
            }
            // Unknown fields captured by the HeroLabel Read are written back last.
            ProtoBuf.ProtoWriter.AppendExtensionData(item, writer);
        }
        /// <summary>
        /// Fills item, or a new HeroLabel when item is null, from fields 1 to 6 and returns it.
        /// Unknown numbers above 6 become extension data.
        /// </summary>
        private static HeroLabel Read(HeroLabel item, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // The innermost else handles field 6 (Desc) and the outermost handles field 1
                // (LabelId), as in the other chains.
                if (field != 1)
                    if (field != 2)
                        if (field != 3)
                            if (field != 4)
                                if (field != 5)
                                    if (field != 6)
                                    {
                                        if (item == null)
                                        {
                                            HeroLabel created = new HeroLabel();
                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                            item = created;
                                        }
                                        reader.AppendExtensionData(item as ProtoBuf.IExtensible);
                                    }
                                    else
                                    {
                                        if (item == null)
                                        {
                                            HeroLabel created = new HeroLabel();
                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                            item = created;
                                        }
                                        // Field 6 goes to Desc. A null result from ReadString
                                        // leaves the property untouched.
                                        string text = reader.ReadString();
                                        if (text != null)
                                            item.Desc = text;
                                    }
                                else
                                {
                                    if (item == null)
                                    {
                                        HeroLabel created = new HeroLabel();
                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                        item = created;
                                    }
                                    // Field 5 goes to LabelName.
                                    string text = reader.ReadString();
                                    if (text != null)
                                        item.LabelName = text;
                                }
                            else
                            {
                                if (item == null)
                                {
                                    HeroLabel created = new HeroLabel();
                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                    item = created;
                                }
                                // Field 4 goes to LabelIcon.
                                string text = reader.ReadString();
                                if (text != null)
                                    item.LabelIcon = text;
                            }
                        else
                        {
                            if (item == null)
                            {
                                HeroLabel created = new HeroLabel();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                item = created;
                            }
                            // Field 3 is Hero. Values are added to the list taken from Hero, or to
                            // a new list when Hero is null.
                            System.Collections.Generic.List<int> heroes = item.Hero;
                            if (heroes == null)
                                heroes = new System.Collections.Generic.List<int>();
                            // Accepts both encodings: the unpacked run written by the HeroLabel
                            // Write, and a packed length-delimited block of varints.
                            if (reader.WireType != ProtoBuf.WireType.String)
                            {
                                // Keeps field number 3 so that consecutive unpacked Hero values
                                // are consumed together.
                                int fieldNumber = reader.FieldNumber;
                                do
                                {
                                    heroes.Add(reader.ReadInt32());
                                }
                                while (reader.TryReadFieldHeader(fieldNumber));
                            }
                            else
                            {
                                // The length prefix bounds the packed block, and HasSubValue stops
                                // the loop at its last byte.
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                    heroes.Add(reader.ReadInt32());
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            }
                        }
                    else
                    {
                        if (item == null)
                        {
                            HeroLabel created = new HeroLabel();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            item = created;
                        }
                        // Field 2 goes to Show.
                        int value = reader.ReadInt32();
                        item.Show = value;
                    }
                else
                {
                    if (item == null)
                    {
                        HeroLabel created = new HeroLabel();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        item = created;
                    }
                    // Field 1 goes to LabelId.
                    int value = reader.ReadInt32();
                    item.LabelId = value;
                }
            }
            // Guarantees a non-null HeroLabel result even when the message carries no fields.
            if (item == null)
            {
                HeroLabel empty = new HeroLabel();
                ProtoBuf.ProtoReader.NoteObject(empty, reader);
                item = empty;
            }
            return item;
        }
        /// <summary>
        /// Writes HeroRecycle as three Int32 fields, 1 to 3, followed by field 4, a repeated
        /// IDCount sub-message.
        /// </summary>
        private static void Write(HeroRecycle item, ProtoBuf.ProtoWriter writer)
        {
            // An exact-type check, so a derived object is never written partially.
            if (((object)item).GetType() != typeof(HeroRecycle))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(HeroRecycle), ((object)item).GetType());
            }
            // Id, Grade and Quality are written even when zero, so they always appear on the wire.
            int id = item.Id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            int grade = item.Grade;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(grade, writer);
            int quality = item.Quality;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(quality, writer);
            // Each IDCount is written as its own field-4 length-delimited entry. A null or empty
            // list writes nothing.
            System.Collections.Generic.List<IDCount> items = item.Items;
            if (items != null)
            {
                foreach (IDCount entry in items)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    // StartSubItem reserves room for the entry's length. EndSubItem fills in that
                    // length once the IDCount Write has finished, so the token must be passed to
                    // the EndSubItem for this same entry.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
                    DBSerializer.Write(entry, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Extension data is appended after field 4, so unknown fields go out last.
            ProtoBuf.ProtoWriter.AppendExtensionData(item, writer);
        }
        /// <summary>
        /// Fills item, or a new HeroRecycle when item is null, from fields 1 to 4 and returns it.
        /// Field 4 repeats, and numbers above 4 become extension data.
        /// </summary>
        private static HeroRecycle Read(HeroRecycle item, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // The innermost else handles field 4 (Items) and the outermost handles field 1
                // (Id).
                if (field != 1)
                    if (field != 2)
                        if (field != 3)
                            if (field != 4)
                            {
                                if (item == null)
                                {
                                    HeroRecycle created = new HeroRecycle();
                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                    item = created;
                                }
                                reader.AppendExtensionData(item as ProtoBuf.IExtensible);
                            }
                            else
                            {
                                // Field 4 is Items. The flag records whether the next header is
                                // another field-4 entry.
                                bool more;
                                if (item == null)
                                {
                                    HeroRecycle created = new HeroRecycle();
                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                    item = created;
                                }
                                // Entries are appended to the list taken from Items, or to a new
                                // list when Items is null.
                                System.Collections.Generic.List<IDCount> list = item.Items;
                                if (list == null)
                                    list = new System.Collections.Generic.List<IDCount>();
                                int fieldNumber = reader.FieldNumber;
                                do
                                {
                                    // Bounds the reader to one IDCount's bytes, so its Read stops
                                    // at the entry's end.
                                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                    IDCount entry = DBSerializer.Read((IDCount)null, reader);
                                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                    list.Add(entry);
                                    // Consumes the next header only when it is also field 4. Any
                                    // other header stays for the outer loop.
                                    more = reader.TryReadFieldHeader(fieldNumber);
                                }
                                while (more);
                            }
                        else
                        {
                            if (item == null)
                            {
                                HeroRecycle created = new HeroRecycle();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                item = created;
                            }
                            // Field 3 goes to Quality. The last occurrence wins.
                            int value = reader.ReadInt32();
                            item.Quality = value;
                        }
                    else
                    {
                        if (item == null)
                        {
                            HeroRecycle created = new HeroRecycle();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            item = created;
                        }
                        // Field 2 goes to Grade.
                        int value = reader.ReadInt32();
                        item.Grade = value;
                    }
                else
                {
                    if (item == null)
                    {
                        HeroRecycle created = new HeroRecycle();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        item = created;
                    }
                    // Field 1 goes to Id.
                    int value = reader.ReadInt32();
                    item.Id = value;
                }
            }
            // A field-less message still yields a registered HeroRecycle when item was null.
            if (item == null)
            {
                HeroRecycle empty = new HeroRecycle();
                ProtoBuf.ProtoReader.NoteObject(empty, reader);
                item = empty;
            }
            return item;
        }
        /// <summary>
        /// Writes HeroSkin as fields 1 to 7: four Int32 fields, the repeated IDCount Price, the
        /// Int32 Marker, then the repeated IDCount ItemPrice.
        /// </summary>
        private static void Write(HeroSkin item, ProtoBuf.ProtoWriter writer)
        {
            // These locals are shared by both list loops below. Each loop reassigns them before
            // use.
            System.Collections.Generic.List<IDCount> prices;
            ProtoBuf.SubItemToken token;
            System.Collections.Generic.List<IDCount>.Enumerator enumerator;
            if (((object)item).GetType() != typeof(HeroSkin))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(HeroSkin), ((object)item).GetType());
            }
            // ID, HeroID, SkinHeroID and Time are written unconditionally, zero included.
            int id = item.ID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            int heroId = item.HeroID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(heroId, writer);
            int skinHeroId = item.SkinHeroID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(skinHeroId, writer);
            int time = item.Time;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(time, writer);
            // Price is field 5. A null list writes nothing.
            prices = item.Price;
            if (prices != null)
            {
                // This is the expanded form of a foreach loop over the list. The enumerator is
                // disposed in the finally block even if writing an entry throws.
                enumerator = prices.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        IDCount entry = enumerator.Current;
                        // Each price entry is a length-delimited field-5 sub-message. StartSubItem
                        // and EndSubItem surround the IDCount Write so the writer can record the
                        // entry's length.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                        token = ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
                        DBSerializer.Write(entry, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
            // Marker is written between the two lists, so the field numbers on the wire stay in
            // ascending order: 5, then 6, then 7.
            int marker = item.Marker;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(marker, writer);
            // ItemPrice reuses the prices and enumerator locals and is written like Price, but
            // under field 7.
            prices = item.ItemPrice;
            if (prices != null)
            {
                enumerator = prices.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        IDCount entry = enumerator.Current;
                        // Field 7 entries are length-delimited IDCount sub-messages, each
                        // bracketed by its own token.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                        token = ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
                        DBSerializer.Write(entry, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
            // Re-emits any unknown fields captured during reading, after field 7.
            ProtoBuf.ProtoWriter.AppendExtensionData(item, writer);
        }
        /// <summary>
        /// Fills item, or a new HeroSkin when item is null, from fields 1 to 7 and returns it.
        /// Fields 5 and 7 are repeated IDCount lists.
        /// </summary>
        private static HeroSkin Read(HeroSkin item, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // The innermost else handles field 7 (ItemPrice) and the outermost handles field 1
                // (ID). Unknown numbers above 7 become extension data.
                if (field != 1)
                    if (field != 2)
                        if (field != 3)
                            if (field != 4)
                                if (field != 5)
                                    if (field != 6)
                                        if (field != 7)
                                        {
                                            if (item == null)
                                            {
                                                HeroSkin created = new HeroSkin();
                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                item = created;
                                            }
                                            reader.AppendExtensionData(item as ProtoBuf.IExtensible);
                                        }
                                        else
                                        {
                                            // Field 7 is ItemPrice. The flag controls reading a
                                            // run of consecutive field-7 entries.
                                            bool more;
                                            if (item == null)
                                            {
                                                HeroSkin created = new HeroSkin();
                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                item = created;
                                            }
                                            // Entries are appended to the list taken from
                                            // ItemPrice, or to a new list when ItemPrice is null.
                                            System.Collections.Generic.List<IDCount> list = item.ItemPrice;
                                            if (list == null)
                                                list = new System.Collections.Generic.List<IDCount>();
                                            int fieldNumber = reader.FieldNumber;
                                            do
                                            {
                                                // Bounds the reader to one entry so the IDCount Read
                                                // stops at the entry's end. The token is handed back
                                                // to EndSubItem.
                                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                                IDCount entry = DBSerializer.Read((IDCount)null, reader);
                                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                list.Add(entry);
                                                // Only a following header with field number 7
                                                // continues the run. Any other header is dispatched
                                                // by the outer loop.
                                                more = reader.TryReadFieldHeader(fieldNumber);
                                            }
                                            while (more);
                                        }
                                    else
                                    {
                                        if (item == null)
                                        {
                                            HeroSkin created = new HeroSkin();
                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                            item = created;
                                        }
                                        // Field 6 goes to Marker.
                                        int value = reader.ReadInt32();
                                        item.Marker = value;
                                    }
                                else
                                {
                                    // Field 5 is Price, read with the same run logic as ItemPrice.
                                    bool more;
                                    if (item == null)
                                    {
                                        HeroSkin created = new HeroSkin();
                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                        item = created;
                                    }
                                    // Entries are appended to the list taken from Price, or to a
                                    // new list when Price is null.
                                    System.Collections.Generic.List<IDCount> list = item.Price;
                                    if (list == null)
                                        list = new System.Collections.Generic.List<IDCount>();
                                    int fieldNumber = reader.FieldNumber;
                                    do
                                    {
                                        // Each Price entry is a bounded sub-message, read through
                                        // the IDCount Read with a null target so a new IDCount is
                                        // created.
                                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        IDCount entry = DBSerializer.Read((IDCount)null, reader);
                                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                        list.Add(entry);
                                        // Continues while the next header is also field 5. For
                                        // example, two Price entries followed by Marker are read
                                        // as one run, and Marker then goes through the outer loop.
                                        more = reader.TryReadFieldHeader(fieldNumber);
                                    }
                                    while (more);
                                }
                            else
                            {
                                if (item == null)
                                {
                                    HeroSkin created = new HeroSkin();
                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                    item = created;
                                }
                                // Field 4 goes to Time.
                                int value = reader.ReadInt32();
                                item.Time = value;
                            }
                        else
                        {
                            if (item == null)
                            {
                                HeroSkin created = new HeroSkin();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                item = created;
                            }
                            // Field 3 goes to SkinHeroID.
                            int value = reader.ReadInt32();
                            item.SkinHeroID = value;
                        }
                    else
                    {
                        if (item == null)
                        {
                            HeroSkin created = new HeroSkin();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            item = created;
                        }
                        // Field 2 goes to HeroID.
                        int value = reader.ReadInt32();
                        item.HeroID = value;
                    }
                else
                {
                    if (item == null)
                    {
                        HeroSkin created = new HeroSkin();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        item = created;
                    }
                    // Field 1 goes to ID.
                    int value = reader.ReadInt32();
                    item.ID = value;
                }
            }
            // Returns a registered, empty HeroSkin when the message has no fields and no item was
            // supplied.
            if (item == null)
            {
                HeroSkin empty = new HeroSkin();
                ProtoBuf.ProtoReader.NoteObject(empty, reader);
                item = empty;
            }
            return item;
        }
    }
}
