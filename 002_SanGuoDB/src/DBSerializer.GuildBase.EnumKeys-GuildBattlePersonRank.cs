/*
 * Converts guild-battle records to and from the protobuf wire format through hand-written
 * protobuf-net reader and writer calls, as part of one DBSerializer type model. Each record type
 * has a Write/Read pair, and the pair must agree on field numbers and wire types: Write emits
 * fields in ascending number order, and Read dispatches on the number in each header. The
 * GuildBattleCity methods nest IDCount records as length-delimited sub-messages through the
 * IDCount Write/Read overloads of the same class. An enum reader checks raw integers against a
 * fixed set of accepted values. Unknown fields are kept as extension data on Read and written back
 * on Write.
 */
using System;
using System.Collections.Generic;

namespace SanGuo.DB
{
    public sealed partial class DBSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads one GuildBase.EnumKeys value as a varint. The incoming value argument is not used.
        /// The result comes only from the number on the wire, and it is cast to the enum only after
        /// the range check.
        /// </summary>
        static GuildBase.EnumKeys Read(GuildBase.EnumKeys value, ProtoBuf.ProtoReader reader)
        {
            GuildBase.EnumKeys result = default(GuildBase.EnumKeys);
            int number = reader.ReadInt32();
            // Accepted numbers are 1 through 79 and 81 through 125. For example, 42 is cast and
            // returned, while 0, 80, 126 and negative numbers all go to the exception path.
            if ((number >= 1 && number <= 79) || (number >= 81 && number <= 125))
            {
                result = (GuildBase.EnumKeys)number;
            }
            else
            {
                // Rejected numbers go to the reader's enum exception with the enum type and the
                // raw number. The default result is only returned if that call does not throw.
                reader.ThrowEnumException(typeof(GuildBase.EnumKeys), number);
            }
            return result;
        }

        /// <summary>
        /// Writes a GuildBattleChat as fields 1–5 in ascending order and then appends any stored
        /// extension data. value must be non-null, because GetType is called on it before anything
        /// else.
        /// </summary>
        static void Write(GuildBattleChat value, ProtoBuf.ProtoWriter writer)
        {
            // Matches the exact runtime type only. A subclass instance goes to
            // ThrowUnexpectedSubtype instead of being written as its base type.
            if (SanGuo.DB.GuildBattleChat.ReferenceEquals(value.GetType(), typeof(SanGuo.DB.GuildBattleChat)))
            {
                // ID and Type are always written, even when they are zero. A reader therefore
                // always sees fields 1 and 2 for a chat written here.
                int id = value.ID;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(id, writer);
                int type = value.Type;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(type, writer);
                // Null strings are skipped completely, with neither a header nor an empty string
                // written. On read, the property then keeps whatever value the constructor or the
                // caller's instance already held.
                if (value.Key != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(value.Key, writer);
                }
                if (value.Content != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(value.Content, writer);
                }
                if (value.Des != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(value.Des, writer);
                }
                // Writes back any unknown fields captured by Read's AppendExtensionData. This lets
                // data from a newer schema survive a read-then-write round trip.
                ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
            }
            else
            {
                // Reached when value is a subclass of GuildBattleChat. Nothing has been written
                // for it by this point.
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.GuildBattleChat), value.GetType());
            }
        }

        /// <summary>
        /// Reads a GuildBattleChat and merges it into value when the caller passes an existing
        /// instance, or creates a new one. The loop runs until ReadFieldHeader returns 0 at the end
        /// of the message or sub-item.
        /// </summary>
        static SanGuo.DB.GuildBattleChat Read(SanGuo.DB.GuildBattleChat value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    // The instance is created lazily on the first field seen. Each branch repeats
                    // this check because any field number may arrive first.
                    if (value == null)
                    {
                        value = new SanGuo.DB.GuildBattleChat();
                        // Registers the new instance with the reader straight after creation and
                        // before any fields are set, so that reference tracking in the reader can
                        // see it.
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.ID = reader.ReadInt32();
                }
                else
                {
                    if (field == 2)
                    {
                        if (value == null)
                        {
                            value = new SanGuo.DB.GuildBattleChat();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.Type = reader.ReadInt32();
                    }
                    else
                    {
                        if (field == 3)
                        {
                            if (value == null)
                            {
                                value = new SanGuo.DB.GuildBattleChat();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            // A null string from the reader leaves Key unchanged rather than
                            // overwriting it. The same rule applies to Content and Des below.
                            string text = reader.ReadString();
                            if (text != null)
                            {
                                value.Key = text;
                            }
                        }
                        else
                        {
                            if (field == 4)
                            {
                                if (value == null)
                                {
                                    value = new SanGuo.DB.GuildBattleChat();
                                    ProtoBuf.ProtoReader.NoteObject(value, reader);
                                }
                                string text = reader.ReadString();
                                if (text != null)
                                {
                                    value.Content = text;
                                }
                            }
                            else
                            {
                                if (field == 5)
                                {
                                    if (value == null)
                                    {
                                        value = new SanGuo.DB.GuildBattleChat();
                                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                                    }
                                    string text = reader.ReadString();
                                    if (text != null)
                                    {
                                        value.Des = text;
                                    }
                                }
                                else
                                {
                                    // Any field number other than 1–5 still forces the instance to
                                    // exist, because the unknown bytes are stored on it.
                                    if (value == null)
                                    {
                                        value = new SanGuo.DB.GuildBattleChat();
                                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                                    }
                                    // The unknown field's raw data is kept on the object, so Write
                                    // can emit it again through AppendExtensionData.
                                    reader.AppendExtensionData(value);
                                }
                            }
                        }
                    }
                }
            }
            // An empty message with no fields still yields a new, noted instance, so the method
            // only returns null if a constructor call fails.
            if (value == null)
            {
                value = new SanGuo.DB.GuildBattleChat();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            return value;
        }

        /// <summary>
        /// Writes a GuildBattleCity as fields 1 to 10 in number order, interleaving scalars,
        /// strings and three IDCount lists. value must be non-null and exactly of type
        /// GuildBattleCity.
        /// </summary>
        static void Write(SanGuo.DB.GuildBattleCity value, ProtoBuf.ProtoWriter writer)
        {
            if (SanGuo.DB.GuildBattleCity.ReferenceEquals(value.GetType(), typeof(SanGuo.DB.GuildBattleCity)))
            {
                // CityID, CityType, Shop and GateScore are always written as varints, even when
                // they are zero. The three strings are written only when they are non-null.
                int cityID = value.CityID;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(cityID, writer);
                if (value.CityName != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(value.CityName, writer);
                }
                if (value.CityNameLangId != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(value.CityNameLangId, writer);
                }
                int cityType = value.CityType;
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(cityType, writer);
                int shop = value.Shop;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(shop, writer);
                if (value.ShopName != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(value.ShopName, writer);
                }
                // A null list writes nothing for field 7. An empty list also writes nothing,
                // because the loop body never runs.
                if (value.ConquerAward != null)
                {
                    List<SanGuo.DB.IDCount> conquerAward = value.ConquerAward;
                    foreach (SanGuo.DB.IDCount current in conquerAward)
                    {
                        // Each list element gets its own field-7 header rather than a packed
                        // block. For example, two awards produce two separate field-7 entries,
                        // each carrying its own length prefix.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                        // StartSubItem reserves the length prefix for the nested IDCount, and
                        // EndSubItem fills it in. Every Start must be paired with its End, or the
                        // surrounding message framing breaks.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                        Write(current, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
                int gateScore = value.GateScore;
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(gateScore, writer);
                if (value.SpotScore != null)
                {
                    // SpotScore follows the same per-element rule as ConquerAward, but uses field
                    // 9.
                    List<SanGuo.DB.IDCount> spotScore = value.SpotScore;
                    foreach (SanGuo.DB.IDCount current2 in spotScore)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current2, writer);
                        Write(current2, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
                if (value.SpotHonor != null)
                {
                    // SpotHonor follows the same per-element rule, but uses field 10.
                    List<SanGuo.DB.IDCount> spotHonor = value.SpotHonor;
                    foreach (SanGuo.DB.IDCount current3 in spotHonor)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current3, writer);
                        Write(current3, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
                // Unknown fields are written after all known fields, so the output always ends
                // with any preserved extension data.
                ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
            }
            else
            {
                // Reached when value is a subclass of GuildBattleCity. None of the city's fields
                // have been written for it.
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.GuildBattleCity), value.GetType());
            }
        }

        /// <summary>
        /// Reads a GuildBattleCity, filling the caller's instance or a lazily created one. Scalars
        /// and strings are handled as in the chat reader, and fields 7, 9 and 10 read runs of
        /// nested IDCount messages.
        /// </summary>
        static SanGuo.DB.GuildBattleCity Read(SanGuo.DB.GuildBattleCity value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (value == null)
                    {
                        value = new SanGuo.DB.GuildBattleCity();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.CityID = reader.ReadInt32();
                }
                else
                {
                    if (field == 2)
                    {
                        if (value == null)
                        {
                            value = new SanGuo.DB.GuildBattleCity();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            value.CityName = text;
                        }
                    }
                    else
                    {
                        if (field == 3)
                        {
                            if (value == null)
                            {
                                value = new SanGuo.DB.GuildBattleCity();
                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                            }
                            string text = reader.ReadString();
                            if (text != null)
                            {
                                value.CityNameLangId = text;
                            }
                        }
                        else
                        {
                            if (field == 4)
                            {
                                if (value == null)
                                {
                                    value = new SanGuo.DB.GuildBattleCity();
                                    ProtoBuf.ProtoReader.NoteObject(value, reader);
                                }
                                value.CityType = reader.ReadInt32();
                            }
                            else
                            {
                                if (field == 5)
                                {
                                    if (value == null)
                                    {
                                        value = new SanGuo.DB.GuildBattleCity();
                                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                                    }
                                    value.Shop = reader.ReadInt32();
                                }
                                else
                                {
                                    if (field == 6)
                                    {
                                        if (value == null)
                                        {
                                            value = new SanGuo.DB.GuildBattleCity();
                                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                                        }
                                        string text = reader.ReadString();
                                        if (text != null)
                                        {
                                            value.ShopName = text;
                                        }
                                    }
                                    else
                                    {
                                        if (field == 7)
                                        {
                                            if (value == null)
                                            {
                                                value = new SanGuo.DB.GuildBattleCity();
                                                ProtoBuf.ProtoReader.NoteObject(value, reader);
                                            }
                                            // The list is taken from the instance before reading.
                                            // A null list is replaced by a local new list for
                                            // collecting the items of this run.
                                            List<SanGuo.DB.IDCount> list = value.ConquerAward;
                                            if (list == null)
                                            {
                                                list = new List<SanGuo.DB.IDCount>();
                                            }
                                            // Saves the current field number, 7 here, so the
                                            // do-while can keep consuming headers only while they
                                            // repeat that same number.
                                            int fieldNumber = reader.FieldNumber;
                                            // The first header has already been read by the outer
                                            // loop, which is why a do-while is used: the body must
                                            // run once before TryReadFieldHeader is checked.
                                            do
                                            {
                                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                                // Passes null so that each element becomes a new
                                                // IDCount built by that type's Read. Elements are
                                                // never merged into existing list items.
                                                SanGuo.DB.IDCount item = Read((SanGuo.DB.IDCount)null, reader);
                                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                // TryReadFieldHeader consumes the next header only
                                                // when it is the same field number. Three
                                                // consecutive field-7 entries are read in one pass,
                                                // while a field-7 entry that appears after other
                                                // fields goes back through the outer loop and this
                                                // branch again.
                                                list.Add(item);
                                            }
                                            while (reader.TryReadFieldHeader(fieldNumber));
                                        }
                                        else
                                        {
                                            if (field == 8)
                                            {
                                                if (value == null)
                                                {
                                                    value = new SanGuo.DB.GuildBattleCity();
                                                    ProtoBuf.ProtoReader.NoteObject(value, reader);
                                                }
                                                value.GateScore = reader.ReadInt32();
                                            }
                                            else
                                            {
                                                if (field == 9)
                                                {
                                                    if (value == null)
                                                    {
                                                        value = new SanGuo.DB.GuildBattleCity();
                                                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                                                    }
                                                    // Field 9 repeats the field-7 run logic for
                                                    // SpotScore.
                                                    List<SanGuo.DB.IDCount> list = value.SpotScore;
                                                    if (list == null)
                                                    {
                                                        list = new List<SanGuo.DB.IDCount>();
                                                    }
                                                    int fieldNumber = reader.FieldNumber;
                                                    do
                                                    {
                                                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                                        SanGuo.DB.IDCount item = Read((SanGuo.DB.IDCount)null, reader);
                                                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                        list.Add(item);
                                                    }
                                                    while (reader.TryReadFieldHeader(fieldNumber));
                                                }
                                                else
                                                {
                                                    if (field == 10)
                                                    {
                                                        if (value == null)
                                                        {
                                                            value = new SanGuo.DB.GuildBattleCity();
                                                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                                                        }
                                                        // Field 10 repeats the same run logic for SpotHonor.
                                                        List<SanGuo.DB.IDCount> list = value.SpotHonor;
                                                        if (list == null)
                                                        {
                                                            list = new List<SanGuo.DB.IDCount>();
                                                        }
                                                        int fieldNumber = reader.FieldNumber;
                                                        do
                                                        {
                                                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                                            SanGuo.DB.IDCount item = Read((SanGuo.DB.IDCount)null, reader);
                                                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                            list.Add(item);
                                                        }
                                                        while (reader.TryReadFieldHeader(fieldNumber));
                                                    }
                                                    else
                                                    {
                                                        // Numbers above 10, and any other numbers not
                                                        // handled above, are stored as extension data on the
                                                        // instance.
                                                        if (value == null)
                                                        {
                                                            value = new SanGuo.DB.GuildBattleCity();
                                                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                                                        }
                                                        reader.AppendExtensionData(value);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // An empty city message still returns a new, noted instance rather than null.
            if (value == null)
            {
                value = new SanGuo.DB.GuildBattleCity();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            return value;
        }

        /// <summary>
        /// Writes a GuildBattleFight as two varints, GateLevel as field 1 and FightSetId as field
        /// 2, both written even when they are zero, followed by extension data. value must be
        /// non-null and exactly of this type.
        /// </summary>
        static void Write(SanGuo.DB.GuildBattleFight value, ProtoBuf.ProtoWriter writer)
        {
            if (SanGuo.DB.GuildBattleFight.ReferenceEquals(value.GetType(), typeof(SanGuo.DB.GuildBattleFight)))
            {
                int gateLevel = value.GateLevel;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(gateLevel, writer);
                int fightSetId = value.FightSetId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(fightSetId, writer);
                ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
            }
            else
            {
                // Reached when value is a subclass of GuildBattleFight. Neither field has been
                // written for it.
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.GuildBattleFight), value.GetType());
            }
        }

        /// <summary>
        /// Reads a GuildBattleFight into value or into a new instance. Fields 1 and 2 set GateLevel
        /// and FightSetId. If a field repeats, the later occurrence wins, because each one simply
        /// overwrites the property.
        /// </summary>
        static SanGuo.DB.GuildBattleFight Read(SanGuo.DB.GuildBattleFight value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (value == null)
                    {
                        value = new SanGuo.DB.GuildBattleFight();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.GateLevel = reader.ReadInt32();
                }
                else
                {
                    if (field == 2)
                    {
                        if (value == null)
                        {
                            value = new SanGuo.DB.GuildBattleFight();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.FightSetId = reader.ReadInt32();
                    }
                    else
                    {
                        // Any other field number is kept as extension data. The instance is
                        // created first, because that data is stored on it.
                        if (value == null)
                        {
                            value = new SanGuo.DB.GuildBattleFight();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        reader.AppendExtensionData(value);
                    }
                }
            }
            // With no fields on the wire, a new instance is still created, noted and returned.
            if (value == null)
            {
                value = new SanGuo.DB.GuildBattleFight();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            return value;
        }

        /// <summary>
        /// Writes a GuildBattlePersonRank as PersonalRank in field 1 and PersonalRankRate in field
        /// 2, both as varints written even when they are zero, then any extension data. value must
        /// be non-null and exactly of this type.
        /// </summary>
        static void Write(SanGuo.DB.GuildBattlePersonRank value, ProtoBuf.ProtoWriter writer)
        {
            if (SanGuo.DB.GuildBattlePersonRank.ReferenceEquals(value.GetType(), typeof(SanGuo.DB.GuildBattlePersonRank)))
            {
                int personalRank = value.PersonalRank;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(personalRank, writer);
                int personalRankRate = value.PersonalRankRate;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(personalRankRate, writer);
                ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
            }
            else
            {
                // Reached when value is a subclass of GuildBattlePersonRank. Neither field has
                // been written for it.
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.GuildBattlePersonRank), value.GetType());
            }
        }

        /// <summary>
        /// Reads a GuildBattlePersonRank with the same lazy-creation and merge rules as the other
        /// readers. Fields 1 and 2 set the two int properties, and every other field number goes to
        /// extension data.
        /// </summary>
        static SanGuo.DB.GuildBattlePersonRank Read(SanGuo.DB.GuildBattlePersonRank value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (value == null)
                    {
                        value = new SanGuo.DB.GuildBattlePersonRank();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    value.PersonalRank = reader.ReadInt32();
                }
                else
                {
                    if (field == 2)
                    {
                        if (value == null)
                        {
                            value = new SanGuo.DB.GuildBattlePersonRank();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.PersonalRankRate = reader.ReadInt32();
                    }
                    else
                    {
                        if (value == null)
                        {
                            value = new SanGuo.DB.GuildBattlePersonRank();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // Unknown fields are preserved so that Write can emit them after fields 1
                        // and 2.
                        reader.AppendExtensionData(value);
                    }
                }
            }
            // An empty message still yields a new, noted instance.
            if (value == null)
            {
                value = new SanGuo.DB.GuildBattlePersonRank();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            return value;
        }
    }
}
