/*
 * Serializes four record types, BossReward, BuyDirect, CampActOpen and CampBase, to and from the
 * protobuf wire format through protobuf-net's ProtoWriter and ProtoReader. Each Write rejects
 * subtypes, emits the known fields in field-number order and then appends any stored extension
 * data. Each Read loops over field headers, creates the object on its first field when none was
 * passed in, assigns values by field number and keeps unknown fields as extension data. BossReward
 * nests IDCount records by calling the IDCount overloads of Write and Read inside sub-item
 * brackets. Field numbers and wire types must stay matched between each Write and its Read, or
 * round trips lose data.
 */
namespace SanGuo.DB
{
    using System.Collections.Generic;
    using ProtoBuf;
    using ProtoBuf.Meta;
    public sealed partial class DBSerializer : ProtoBuf.Meta.TypeModel
    {
        private static void Write(global::SanGuo.DB.BossReward obj, ProtoWriter writer)
        {
            // Only the exact type is accepted, because this method writes only BossReward's own
            // fields. A subclass instance throws here instead of being written without its extra
            // members.
            if (obj.GetType() != typeof(global::SanGuo.DB.BossReward)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.BossReward), obj.GetType());
            int id = obj.ID;
            // Field 1 is written on every call, even when ID is 0. No default is skipped, so ID 0
            // costs a header byte plus a single varint byte.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
            int rank = obj.Rank;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rank, writer);
            List<global::SanGuo.DB.IDCount> reward = obj.Reward;
            // A null list and an empty list both produce no field 3 entries, so a reader cannot
            // tell the two apart.
            if (reward != null)
            {
                foreach (global::SanGuo.DB.IDCount item in reward)
                {
                    // Each reward is its own length-delimited field 3 entry, not one packed block.
                    // Three rewards produce three field 3 headers, each followed by its own length
                    // prefix.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    // StartSubItem and EndSubItem wrap the nested Write so its bytes sit under one
                    // length prefix. Each token must be closed in the order it was opened.
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Unknown fields captured by Read are written back after the known fields, so data
            // from a newer schema survives a read and write cycle.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static global::SanGuo.DB.BossReward Read(global::SanGuo.DB.BossReward obj, ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the message or the current sub-item, which
            // ends the loop.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                int value;
                {
                    switch (field)
                    {
                        case 1:
                            {
                                // The caller may pass null. The object is then created on the
                                // first field and registered with NoteObject before any value is
                                // set, and every case repeats this check because any field can
                                // arrive first.
                                if (obj == null)
                                {
                                    global::SanGuo.DB.BossReward created = new global::SanGuo.DB.BossReward();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                value = reader.ReadInt32();
                                obj.ID = value;
                            }
                            // Continue skips the extension-data step after the switch, which runs
                            // only for unrecognized field numbers.
                            continue;
                        case 2:
                            {
                                if (obj == null)
                                {
                                    global::SanGuo.DB.BossReward created = new global::SanGuo.DB.BossReward();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                value = reader.ReadInt32();
                                obj.Rank = value;
                            }
                            continue;
                        case 3:
                            {
                                if (obj == null)
                                {
                                    global::SanGuo.DB.BossReward created = new global::SanGuo.DB.BossReward();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                List<global::SanGuo.DB.IDCount> list = obj.Reward;
                                if (list == null)
                                {
                                    list = new List<global::SanGuo.DB.IDCount>();
                                }
                                // The value variable now holds the current field number, 3. The
                                // do/while reads a run of consecutive field 3 entries, and
                                // TryReadFieldHeader consumes the next header only when it has
                                // that number, leaving any other header for the outer loop.
                                value = reader.FieldNumber;
                                do
                                {
                                    List<global::SanGuo.DB.IDCount> target = list;
                                    // The sub-item token limits the reader to this item's length
                                    // prefix, so the nested Read sees only the item's own fields
                                    // and stops at the item's end.
                                    SubItemToken token = ProtoReader.StartSubItem(reader);
                                    global::SanGuo.DB.IDCount item = Read((global::SanGuo.DB.IDCount)null, reader);
                                    ProtoReader.EndSubItem(token, reader);
                                    target.Add(item);
                                }
                                while (reader.TryReadFieldHeader(value));
                            }
                            continue;
                        default:
                            {
                            }
                            // Any field number other than 1 to 3 leaves the switch here and
                            // reaches the extension-data step below instead of continuing the
                            // loop.
                            break;
                    }
                    // An object is created even when the first field is unknown, so its raw bytes
                    // have somewhere to be stored.
                    if (obj == null)
                    {
                        global::SanGuo.DB.BossReward created = new global::SanGuo.DB.BossReward();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The unrecognized field is kept on the object as extension data, which the
                    // matching Write later appends unchanged.
                    reader.AppendExtensionData(obj);
                }
            }
            // Input with no fields at all still returns a newly created default object, so this
            // method does not return null.
            if (obj == null)
            {
                global::SanGuo.DB.BossReward created = new global::SanGuo.DB.BossReward();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        private static void Write(global::SanGuo.DB.BuyDirect obj, ProtoWriter writer)
        {
            // Same exact-type check as for BossReward: a subclass instance throws instead of being
            // written as a plain BuyDirect.
            if (obj.GetType() != typeof(global::SanGuo.DB.BuyDirect)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.BuyDirect), obj.GetType());
            int itemId = obj.ItemID;
            // Both fields are written on every call with varint encoding, including zeros. A Price
            // of 0 is sent and read back as 0.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(itemId, writer);
            int price = obj.Price;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(price, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static global::SanGuo.DB.BuyDirect Read(global::SanGuo.DB.BuyDirect obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                int value;
                {
                    // Only fields 1 and 2 are known here. Any other number, including a field 3
                    // that looks like BossReward's reward list, goes to extension data.
                    switch (field)
                    {
                        case 1:
                            {
                                if (obj == null)
                                {
                                    global::SanGuo.DB.BuyDirect created = new global::SanGuo.DB.BuyDirect();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                value = reader.ReadInt32();
                                obj.ItemID = value;
                            }
                            continue;
                        case 2:
                            {
                                if (obj == null)
                                {
                                    global::SanGuo.DB.BuyDirect created = new global::SanGuo.DB.BuyDirect();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                value = reader.ReadInt32();
                                obj.Price = value;
                            }
                            continue;
                        default:
                            {
                            }
                            break;
                    }
                    if (obj == null)
                    {
                        global::SanGuo.DB.BuyDirect created = new global::SanGuo.DB.BuyDirect();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                }
            }
            // An empty message still returns a new BuyDirect with its constructed defaults.
            if (obj == null)
            {
                global::SanGuo.DB.BuyDirect created = new global::SanGuo.DB.BuyDirect();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        private static void Write(global::SanGuo.DB.CampActOpen obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::SanGuo.DB.CampActOpen)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampActOpen), obj.GetType());
            int openTime = obj.OpenTime;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(openTime, writer);
            List<int> activityIds = obj.ActivityID;
            if (activityIds != null)
            {
                // Each activity ID is written unpacked, with its own field 2 header. For IDs 5 and
                // 7 the bytes are header 16, 5, header 16, 7, where 16 is (2 << 3) with wire type
                // 0.
                foreach (int activityId in activityIds)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(activityId, writer);
                }
            }
            // Extension data goes last, after the repeated field, matching the order used by the
            // other Write methods here.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static global::SanGuo.DB.CampActOpen Read(global::SanGuo.DB.CampActOpen obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                int value;
                {
                    switch (field)
                    {
                        case 1:
                            {
                                if (obj == null)
                                {
                                    global::SanGuo.DB.CampActOpen created = new global::SanGuo.DB.CampActOpen();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                value = reader.ReadInt32();
                                obj.OpenTime = value;
                            }
                            continue;
                        case 2:
                            {
                                if (obj == null)
                                {
                                    global::SanGuo.DB.CampActOpen created = new global::SanGuo.DB.CampActOpen();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                List<int> list = obj.ActivityID;
                                if (list == null)
                                {
                                    list = new List<int>();
                                }
                                // Both repeated encodings are accepted. Unpacked entries come as
                                // varint headers (16 for field 2), while packed data comes as one
                                // length-delimited block with header 18, so 5 and 7 packed arrive
                                // as 18, 2, 5, 7.
                                if (reader.WireType != WireType.String)
                                {
                                    // In the unpacked case, consecutive field 2 headers are read
                                    // in one pass. The first run stops at the first header with a
                                    // different number.
                                    value = reader.FieldNumber;
                                    do
                                    {
                                        list.Add(reader.ReadInt32());
                                    }
                                    while (reader.TryReadFieldHeader(value));
                                }
                                else
                                {
                                    // The packed block is opened as a sub-item so that HasSubValue
                                    // can tell when its length prefix is used up.
                                    SubItemToken token = ProtoReader.StartSubItem(reader);
                                    // Varints are read until the block's bytes run out. A
                                    // zero-length block adds no values.
                                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                    {
                                        list.Add(reader.ReadInt32());
                                    }
                                    ProtoReader.EndSubItem(token, reader);
                                }
                            }
                            continue;
                        default:
                            {
                            }
                            break;
                    }
                    if (obj == null)
                    {
                        global::SanGuo.DB.CampActOpen created = new global::SanGuo.DB.CampActOpen();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Unknown fields of CampActOpen are kept in the same way as for the other
                    // types, so fields beyond 1 and 2 survive a round trip.
                    reader.AppendExtensionData(obj);
                }
            }
            // An empty message yields a new CampActOpen, with OpenTime and ActivityID left as the
            // constructor sets them.
            if (obj == null)
            {
                global::SanGuo.DB.CampActOpen created = new global::SanGuo.DB.CampActOpen();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
        private static void Write(global::SanGuo.DB.CampBase obj, ProtoWriter writer)
        {
            // The exact-type check again keeps a subclass from being written with only the base
            // fields.
            if (obj.GetType() != typeof(global::SanGuo.DB.CampBase)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampBase), obj.GetType());
            int id = obj.ID;
            // ID is always written, while the three string fields below are written only when they
            // are non-null.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
            string key = obj.Key;
            // A null string is omitted entirely. An empty string is still written, as a field 2
            // header followed by a length of 0.
            if (key != null)
            {
                // Strings use the length-delimited wire type, so field 2 gets header byte 18,
                // which is (2 << 3) | 2.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(key, writer);
            }
            string text = obj.Value;
            if (text != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(text, writer);
            }
            string description = obj.Des;
            if (description != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(description, writer);
            }
            // Stored unknown fields follow the four known fields, as in every Write here.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static global::SanGuo.DB.CampBase Read(global::SanGuo.DB.CampBase obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                int value;
                // One string local is shared by the three string cases. It is reassigned each
                // time, so no value carries over between fields.
                string text;
                {
                    // Field numbers 1 to 4 match the order used by Write. A field that is absent
                    // in the input leaves its property at the value set by the constructor,
                    // because no case runs for it.
                    switch (field)
                    {
                        case 1:
                            {
                                if (obj == null)
                                {
                                    global::SanGuo.DB.CampBase created = new global::SanGuo.DB.CampBase();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                value = reader.ReadInt32();
                                obj.ID = value;
                            }
                            continue;
                        case 2:
                            {
                                if (obj == null)
                                {
                                    global::SanGuo.DB.CampBase created = new global::SanGuo.DB.CampBase();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                text = reader.ReadString();
                                // A property is assigned only when ReadString returns a non-null
                                // value, so a null result cannot overwrite a value already set.
                                if (text != null) obj.Key = text;
                            }
                            continue;
                        case 3:
                            {
                                if (obj == null)
                                {
                                    global::SanGuo.DB.CampBase created = new global::SanGuo.DB.CampBase();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                text = reader.ReadString();
                                // When field 3 appears more than once, each read overwrites Value,
                                // so the last occurrence wins. Key and Des behave the same way.
                                if (text != null) obj.Value = text;
                            }
                            continue;
                        case 4:
                            {
                                if (obj == null)
                                {
                                    global::SanGuo.DB.CampBase created = new global::SanGuo.DB.CampBase();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                text = reader.ReadString();
                                if (text != null) obj.Des = text;
                            }
                            continue;
                        default:
                            {
                            }
                            // Numbers other than 1 to 4 fall through to the extension-data step
                            // below.
                            break;
                    }
                    if (obj == null)
                    {
                        global::SanGuo.DB.CampBase created = new global::SanGuo.DB.CampBase();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Unrecognized CampBase fields are kept so that the matching Write can append
                    // them again.
                    reader.AppendExtensionData(obj);
                }
            }
            // An input with no fields still returns a new CampBase, so callers always receive an
            // object.
            if (obj == null)
            {
                global::SanGuo.DB.CampBase created = new global::SanGuo.DB.CampBase();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }
    }
}
