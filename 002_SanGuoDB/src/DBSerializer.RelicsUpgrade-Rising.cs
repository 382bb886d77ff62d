/*
 * Converts four record types (RelicsUpgrade, RewardPreview, RideProperty and Rising) to and from
 * the protobuf wire format through protobuf-net's ProtoWriter and ProtoReader, as hand-written
 * members of the DBSerializer type model. Each type has a Write and a Read overload; the overloads
 * call each other for nested IDCount entries. Write emits fields in ascending field-number order
 * and then appends any unknown fields that were kept from an earlier read. Read walks field
 * headers until the message ends, creates the target object when the first field arrives, and
 * stores unrecognised fields as extension data so they survive a later Write. The field numbers
 * and wire types in each Write must match the case labels in the matching Read, or data will not
 * round-trip.
 */
namespace SanGuo.DB
{
    public sealed partial class DBSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Serializes a RelicsUpgrade as fields 1 to 7. The caller must pass a non-null object,
        /// because the type check below dereferences obj before anything is written. The nested
        /// IDCount lists are handed to the IDCount Write overload of this class, one
        /// length-delimited sub-message per entry.
        /// </summary>
        private static void Write(RelicsUpgrade obj, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact RelicsUpgrade type is accepted. A derived instance would lose its
            // extra members on the wire, so protobuf-net's ThrowUnexpectedSubtype raises an error
            // instead of writing a truncated message.
            if (obj.GetType() != typeof (RelicsUpgrade))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (RelicsUpgrade), obj.GetType());
            // Scalar fields are written without a default-value check. A zero ID still costs a
            // header byte plus a one-byte varint, while a negative int32 takes ten varint bytes
            // under standard protobuf encoding.
            int id = obj.ID;
            // The header packs the field number and wire type as (field << 3) | type. For field 1
            // with Variant (0) this gives 0x08, which is a single byte because it is below 128.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            int relicsId = obj.RelicsId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(relicsId, writer);
            int relicsLevel = obj.RelicsLevel;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(relicsLevel, writer);
            // Each list is written as repeated entries rather than as a packed block. A reader
            // therefore sees one header per element and can accept entries that are split or
            // interleaved with other fields.
            System.Collections.Generic.List<IDCount> baseElements = obj.BaseElements;
            // A null list writes nothing at all, the same as an empty list. After a round trip, a
            // reader cannot tell the two cases apart.
            if (baseElements != null)
            {
                foreach (IDCount instance in baseElements)
                {
                    // Field 4 with wire type String (2, length-delimited) encodes as (4 << 3) | 2
                    // = 34, which is 0x22. It is written again before every element.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    // StartSubItem opens a length-delimited region for this entry. The matching
                    // EndSubItem fills in the length, so the calls must stay strictly paired and
                    // nested around the inner Write.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(instance, writer);
                    // Overload resolution selects the IDCount Write of this class. That overload
                    // applies its own exact-type check, so a null entry in the list would fail
                    // there instead of being skipped.
                    DBSerializer.Write(instance, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Same repeated-entry layout as field 4, under field 5, whose header byte is (5 << 3)
            // | 2 = 0x2A.
            System.Collections.Generic.List<IDCount> levelUpCost = obj.LevelUpCost;
            if (levelUpCost != null)
            {
                foreach (IDCount instance in levelUpCost)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(instance, writer);
                    DBSerializer.Write(instance, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Field 6 uses header byte (6 << 3) | 2 = 0x32. It is written after both earlier
            // lists, which keeps the output in field-number order.
            System.Collections.Generic.List<IDCount> itemCost = obj.ItemCost;
            if (itemCost != null)
            {
                foreach (IDCount instance in itemCost)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(instance, writer);
                    DBSerializer.Write(instance, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // The last known field is a scalar written after the three lists. The reader does not
            // depend on this order, because it dispatches on each header as it arrives.
            int upgradeCondition = obj.UpgradeCondition;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(upgradeCondition, writer);
            // Unknown fields that Read kept on this object through IExtensible are written back
            // after the known fields. This lets data from a newer schema survive a read followed
            // by a write.
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
        }

        /// <summary>
        /// Deserializes a RelicsUpgrade, filling obj if the caller passed one and otherwise
        /// creating a new instance. It never returns null: a message with no fields still produces
        /// an empty RelicsUpgrade. Nested IDCount entries are parsed by the IDCount Read overload
        /// inside sub-item bounds.
        /// </summary>
        private static RelicsUpgrade Read(RelicsUpgrade obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. Each case reads exactly one field's payload and then continues to the next
            // header.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        // The object is created lazily when the first field arrives. Because any
                        // case may be the first one, every case repeats the same creation step.
                        if (obj == null)
                        {
                            RelicsUpgrade relicsUpgrade = new RelicsUpgrade();
                            // NoteObject registers the new instance with the reader before its
                            // members are filled. Any reference tracking in the reader can
                            // therefore resolve this object while its children are still being
                            // read.
                            ProtoBuf.ProtoReader.NoteObject(relicsUpgrade, reader);
                            obj = relicsUpgrade;
                        }
                        // If field 1 appears more than once in the stream, each later value
                        // overwrites the earlier one, so the last occurrence wins.
                        int id = reader.ReadInt32();
                        obj.ID = id;
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            RelicsUpgrade relicsUpgrade = new RelicsUpgrade();
                            ProtoBuf.ProtoReader.NoteObject(relicsUpgrade, reader);
                            obj = relicsUpgrade;
                        }
                        int relicsId = reader.ReadInt32();
                        obj.RelicsId = relicsId;
                        continue;
                    case 3:
                        if (obj == null)
                        {
                            RelicsUpgrade relicsUpgrade = new RelicsUpgrade();
                            ProtoBuf.ProtoReader.NoteObject(relicsUpgrade, reader);
                            obj = relicsUpgrade;
                        }
                        int relicsLevel = reader.ReadInt32();
                        obj.RelicsLevel = relicsLevel;
                        continue;
                    case 4:
                        if (obj == null)
                        {
                            RelicsUpgrade relicsUpgrade = new RelicsUpgrade();
                            ProtoBuf.ProtoReader.NoteObject(relicsUpgrade, reader);
                            obj = relicsUpgrade;
                        }
                        // Entries are appended to the list the object already holds. Existing
                        // entries are kept, so reading into a pre-filled obj merges with the old
                        // contents.
                        System.Collections.Generic.List<IDCount> baseElements = obj.BaseElements;
                        if (baseElements == null)
                            baseElements = new System.Collections.Generic.List<IDCount>();
                        // The field number of the header just read is saved so that the loop below
                        // can keep consuming directly following entries with the same number.
                        int fieldNumber1 = reader.FieldNumber;
                        // The do-while runs at least once for the header already consumed.
                        // TryReadFieldHeader then peeks at the next header and consumes it only if
                        // it is field 4 again. For example, three adjacent field-4 entries are
                        // read in a single pass through this case.
                        do
                        {
                            System.Collections.Generic.List<IDCount> list1 = baseElements;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null makes the IDCount Read create a fresh instance for each
                            // entry, so no entry object is shared between list positions.
                            IDCount instance = DBSerializer.Read((IDCount) null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list1.Add(instance);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber1));
                        // A field-4 entry that comes after some other field lands back in this
                        // case later and is appended to the same property list, so order within
                        // the list follows stream order.
                        continue;
                    case 5:
                        if (obj == null)
                        {
                            RelicsUpgrade relicsUpgrade = new RelicsUpgrade();
                            ProtoBuf.ProtoReader.NoteObject(relicsUpgrade, reader);
                            obj = relicsUpgrade;
                        }
                        // Same repeated-entry reading as field 4, targeting LevelUpCost and using
                        // its own saved field number.
                        System.Collections.Generic.List<IDCount> levelUpCost = obj.LevelUpCost;
                        if (levelUpCost == null)
                            levelUpCost = new System.Collections.Generic.List<IDCount>();
                        int fieldNumber2 = reader.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<IDCount> list2 = levelUpCost;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            IDCount instance = DBSerializer.Read((IDCount) null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list2.Add(instance);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber2));
                        continue;
                    case 6:
                        if (obj == null)
                        {
                            RelicsUpgrade relicsUpgrade = new RelicsUpgrade();
                            ProtoBuf.ProtoReader.NoteObject(relicsUpgrade, reader);
                            obj = relicsUpgrade;
                        }
                        // Same pattern for field 6. Because fieldNumber3 is taken from the reader,
                        // only field-6 headers extend this loop.
                        System.Collections.Generic.List<IDCount> itemCost = obj.ItemCost;
                        if (itemCost == null)
                            itemCost = new System.Collections.Generic.List<IDCount>();
                        int fieldNumber3 = reader.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<IDCount> list3 = itemCost;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            IDCount instance = DBSerializer.Read((IDCount) null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list3.Add(instance);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber3));
                        continue;
                    case 7:
                        if (obj == null)
                        {
                            RelicsUpgrade relicsUpgrade = new RelicsUpgrade();
                            ProtoBuf.ProtoReader.NoteObject(relicsUpgrade, reader);
                            obj = relicsUpgrade;
                        }
                        // The reader treats this scalar like the others: it may arrive before,
                        // after or between the list entries.
                        int upgradeCondition = reader.ReadInt32();
                        obj.UpgradeCondition = upgradeCondition;
                        continue;
                    // Any field number without a case, including fields added by a newer schema,
                    // ends up here. It is not an error.
                    default:
                        if (obj == null)
                        {
                            RelicsUpgrade relicsUpgrade = new RelicsUpgrade();
                            ProtoBuf.ProtoReader.NoteObject(relicsUpgrade, reader);
                            obj = relicsUpgrade;
                        }
                        // AppendExtensionData reads the unknown field's payload and keeps it on
                        // the object through IExtensible. Without this the payload would not be
                        // consumed, and the Write overload re-emits what is stored here.
                        reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
                        continue;
                }
            }
            // Reached when the message contained no fields at all, for example a zero-length
            // sub-item. An empty instance is still created and noted so that callers never receive
            // null.
            if (obj == null)
            {
                RelicsUpgrade relicsUpgrade = new RelicsUpgrade();
                ProtoBuf.ProtoReader.NoteObject(relicsUpgrade, reader);
                obj = relicsUpgrade;
            }
            // Returns either the caller's instance, updated in place, or the one created during
            // the read.
            return obj;
        }

        /// <summary>
        /// Serializes a RewardPreview as a scalar field 1 followed by repeated IDCount entries
        /// under field 2, then any kept unknown fields. Requires a non-null obj of exactly this
        /// type.
        /// </summary>
        private static void Write(RewardPreview obj, ProtoBuf.ProtoWriter writer)
        {
            // As with the other Write overloads, derived types are rejected rather than written as
            // the base type.
            if (obj.GetType() != typeof (RewardPreview))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RewardPreview), obj.GetType());
            // DropBoxID is always written, even when it is zero. Its header byte is 0x08.
            int dropBoxId = obj.DropBoxID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(dropBoxId, writer);
            // ItemID is a list of IDCount entries despite its name. Each entry becomes one field-2
            // sub-message with header byte (2 << 3) | 2 = 0x12.
            System.Collections.Generic.List<IDCount> itemId = obj.ItemID;
            if (itemId != null)
            {
                foreach (IDCount instance in itemId)
                {
                    // The header repeats for every entry. An empty or null list therefore leaves
                    // field 2 absent from the output entirely.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(instance, writer);
                    DBSerializer.Write(instance, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Unknown fields kept by Read are appended last, after both known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
        }

        /// <summary>
        /// Deserializes a RewardPreview with the same lazy creation and extension handling as the
        /// other Read overloads. It returns a non-null instance even for an empty message.
        /// </summary>
        private static RewardPreview Read(RewardPreview obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        // Created on the first field of any kind, then registered with the reader
                        // before being filled.
                        if (obj == null)
                        {
                            RewardPreview rewardPreview = new RewardPreview();
                            ProtoBuf.ProtoReader.NoteObject(rewardPreview, reader);
                            obj = rewardPreview;
                        }
                        int dropBoxId = reader.ReadInt32();
                        obj.DropBoxID = dropBoxId;
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            RewardPreview rewardPreview = new RewardPreview();
                            ProtoBuf.ProtoReader.NoteObject(rewardPreview, reader);
                            obj = rewardPreview;
                        }
                        // IDCount entries are appended to whatever list the object already holds,
                        // so repeated field-2 runs accumulate rather than replace.
                        System.Collections.Generic.List<IDCount> itemId = obj.ItemID;
                        if (itemId == null)
                            itemId = new System.Collections.Generic.List<IDCount>();
                        // The saved number limits the do-while below to consecutive field-2
                        // entries. A different header ends the run and returns control to the
                        // outer switch.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<IDCount> list1 = itemId;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each entry's bytes are bounded by StartSubItem and EndSubItem, so
                            // the IDCount Read stops at the entry's length and cannot consume the
                            // following field.
                            IDCount instance = DBSerializer.Read((IDCount) null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list1.Add(instance);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    // Field numbers other than 1 and 2 are kept as extension data, so they
                    // round-trip through a later Write unchanged.
                    default:
                        if (obj == null)
                        {
                            RewardPreview rewardPreview = new RewardPreview();
                            ProtoBuf.ProtoReader.NoteObject(rewardPreview, reader);
                            obj = rewardPreview;
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
                        continue;
                }
            }
            // An empty message still yields a new, noted RewardPreview rather than null.
            if (obj == null)
            {
                RewardPreview rewardPreview = new RewardPreview();
                ProtoBuf.ProtoReader.NoteObject(rewardPreview, reader);
                obj = rewardPreview;
            }
            // Returns the same object the caller passed when it was non-null.
            return obj;
        }

        /// <summary>
        /// Serializes a RideProperty as 36 fields: RideID, a string Name, and then 34 integer
        /// fields that are each written unconditionally. Numbering is sequential from 1 to 36 with
        /// no gaps, and Read mirrors it case by case.
        /// </summary>
        private static void Write(RideProperty obj, ProtoBuf.ProtoWriter writer)
        {
            // Only exact RideProperty instances are written. A subtype raises an error through
            // protobuf-net.
            if (obj.GetType() != typeof (RideProperty))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RideProperty), obj.GetType());
            int rideId = obj.RideID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(rideId, writer);
            // Name is the only optional field here. When it is null, neither the header nor the
            // value is written, and a reader simply leaves its Name untouched.
            string name = obj.Name;
            if (name != null)
            {
                // Strings use the length-delimited wire type. Field 2 gives header byte (2 << 3) |
                // 2 = 0x12, followed by the UTF-8 byte length and the bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(name, writer);
            }
            // From here on every integer field is written even when it is zero, so the message
            // size is predictable. Fields 3 to 15 cost one header byte each, while fields 16 and
            // above cost two.
            int nameId = obj.NameID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(nameId, writer);
            int star = obj.Star;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(star, writer);
            // Valid is an int on the wire like the others, so any integer value, not just 0 or 1,
            // passes through unchanged.
            int valid = obj.Valid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(valid, writer);
            int quality = obj.Quality;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(quality, writer);
            int advancedRate = obj.AdvancedRate;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(advancedRate, writer);
            int level = obj.Level;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(level, writer);
            int hp = obj.HP;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(hp, writer);
            int hpRate = obj.HPRate;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(hpRate, writer);
            int atk = obj.ATK;
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(atk, writer);
            int atkRate = obj.ATKRate;
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(atkRate, writer);
            int def = obj.DEF;
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(def, writer);
            int defRate = obj.DEFRate;
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(defRate, writer);
            int mdef = obj.MDEF;
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(mdef, writer);
            // Field 16 is the first whose header needs two varint bytes: 16 << 3 = 128, which
            // encodes as 0x80 0x01.
            int mdefRate = obj.MDEFRate;
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(mdefRate, writer);
            int hit = obj.Hit;
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(hit, writer);
            int hitRate = obj.HitRate;
            ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(hitRate, writer);
            int duck = obj.Duck;
            ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(duck, writer);
            int duckRate = obj.DuckRate;
            ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(duckRate, writer);
            int crit = obj.Crit;
            ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(crit, writer);
            int critRate = obj.CritRate;
            ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(critRate, writer);
            int critHurt = obj.CritHurt;
            ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(critHurt, writer);
            int critHurtRate = obj.CritHurtRate;
            ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(critHurtRate, writer);
            int counterAtk = obj.CounterATK;
            ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(counterAtk, writer);
            int counterAtkRate = obj.CounterATKRate;
            ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(counterAtkRate, writer);
            // DCounterATK and DCounterATKRate take fields 27 and 28, right after the CounterATK
            // pair. Each value and its Rate partner sit on adjacent field numbers throughout this
            // list.
            int dcounterAtk = obj.DCounterATK;
            ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(dcounterAtk, writer);
            int dcounterAtkRate = obj.DCounterATKRate;
            ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(dcounterAtkRate, writer);
            int treatPer = obj.TreatPer;
            ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(treatPer, writer);
            int treatPerRate = obj.TreatPerRate;
            ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(treatPerRate, writer);
            int treatAddPer = obj.TreatAddPer;
            ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(treatAddPer, writer);
            int treatAddRate = obj.TreatAddPerRate;
            ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(treatAddRate, writer);
            // RTreatAddABS and its Rate partner occupy fields 33 and 34. The local names differ
            // from the property names, but the properties decide what is written.
            int rtreatAdd = obj.RTreatAddABS;
            ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(rtreatAdd, writer);
            int rtreatAddRate = obj.RTreatAddABSRate;
            ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(rtreatAddRate, writer);
            int model = obj.Model;
            ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(model, writer);
            // Field 36 is the highest number in this type. Its header is 36 << 3 = 288, which
            // encodes as the two bytes 0xA0 0x02.
            int descId = obj.DescID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(36, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(descId, writer);
            // Unknown fields kept from a previous Read are written after field 36.
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
        }

        /// <summary>
        /// Deserializes a RideProperty with one case per field number from 1 to 36. Each case reads
        /// one value and assigns the matching property. Fields absent from the stream keep whatever
        /// value obj or a new RideProperty already had.
        /// </summary>
        private static RideProperty Read(RideProperty obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        // Lazy creation lets a message start with any field. The instance is noted
                        // with the reader before the first assignment.
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int rideId = reader.ReadInt32();
                        obj.RideID = rideId;
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        // ReadString decodes the length-delimited UTF-8 payload for field 2.
                        string str = reader.ReadString();
                        // Name is assigned only for a non-null result, so a null string can never
                        // overwrite an existing Name.
                        if (str != null)
                            obj.Name = str;
                        continue;
                    case 3:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int nameId = reader.ReadInt32();
                        obj.NameID = nameId;
                        continue;
                    case 4:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int star = reader.ReadInt32();
                        obj.Star = star;
                        continue;
                    case 5:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int valid = reader.ReadInt32();
                        obj.Valid = valid;
                        continue;
                    case 6:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int quality = reader.ReadInt32();
                        obj.Quality = quality;
                        continue;
                    case 7:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int advancedRate = reader.ReadInt32();
                        obj.AdvancedRate = advancedRate;
                        continue;
                    case 8:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int level = reader.ReadInt32();
                        obj.Level = level;
                        continue;
                    case 9:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int hp = reader.ReadInt32();
                        obj.HP = hp;
                        continue;
                    case 10:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int hpRate = reader.ReadInt32();
                        obj.HPRate = hpRate;
                        continue;
                    case 11:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int atk = reader.ReadInt32();
                        obj.ATK = atk;
                        continue;
                    case 12:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int atkRate = reader.ReadInt32();
                        obj.ATKRate = atkRate;
                        continue;
                    case 13:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int def = reader.ReadInt32();
                        obj.DEF = def;
                        continue;
                    case 14:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int defRate = reader.ReadInt32();
                        obj.DEFRate = defRate;
                        continue;
                    case 15:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int mdef = reader.ReadInt32();
                        obj.MDEF = mdef;
                        continue;
                    // ReadFieldHeader decodes multi-byte headers such as 0x80 0x01 back to field
                    // 16, so cases above 15 need no special handling.
                    case 16:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int mdefRate = reader.ReadInt32();
                        obj.MDEFRate = mdefRate;
                        continue;
                    case 17:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int hit = reader.ReadInt32();
                        obj.Hit = hit;
                        continue;
                    case 18:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int hitRate = reader.ReadInt32();
                        obj.HitRate = hitRate;
                        continue;
                    case 19:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int duck = reader.ReadInt32();
                        obj.Duck = duck;
                        continue;
                    case 20:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int duckRate = reader.ReadInt32();
                        obj.DuckRate = duckRate;
                        continue;
                    case 21:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int crit = reader.ReadInt32();
                        obj.Crit = crit;
                        continue;
                    case 22:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int critRate = reader.ReadInt32();
                        obj.CritRate = critRate;
                        continue;
                    case 23:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int critHurt = reader.ReadInt32();
                        obj.CritHurt = critHurt;
                        continue;
                    case 24:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int critHurtRate = reader.ReadInt32();
                        obj.CritHurtRate = critHurtRate;
                        continue;
                    case 25:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int counterAtk = reader.ReadInt32();
                        obj.CounterATK = counterAtk;
                        continue;
                    case 26:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int counterAtkRate = reader.ReadInt32();
                        obj.CounterATKRate = counterAtkRate;
                        continue;
                    case 27:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int dcounterAtk = reader.ReadInt32();
                        obj.DCounterATK = dcounterAtk;
                        continue;
                    case 28:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int dcounterAtkRate = reader.ReadInt32();
                        obj.DCounterATKRate = dcounterAtkRate;
                        continue;
                    case 29:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int treatPer = reader.ReadInt32();
                        obj.TreatPer = treatPer;
                        continue;
                    case 30:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int treatPerRate = reader.ReadInt32();
                        obj.TreatPerRate = treatPerRate;
                        continue;
                    case 31:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int treatAddPer = reader.ReadInt32();
                        obj.TreatAddPer = treatAddPer;
                        continue;
                    case 32:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int treatAddPerRate = reader.ReadInt32();
                        obj.TreatAddPerRate = treatAddPerRate;
                        continue;
                    case 33:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int rtreatAdd = reader.ReadInt32();
                        obj.RTreatAddABS = rtreatAdd;
                        continue;
                    case 34:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int rtreatAddRate = reader.ReadInt32();
                        obj.RTreatAddABSRate = rtreatAddRate;
                        continue;
                    case 35:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int model = reader.ReadInt32();
                        obj.Model = model;
                        continue;
                    case 36:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        int descId = reader.ReadInt32();
                        obj.DescID = descId;
                        continue;
                    // Field numbers above 36, or any number without a case, go to extension data
                    // instead of being rejected.
                    default:
                        if (obj == null)
                        {
                            RideProperty rideProperty = new RideProperty();
                            ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                            obj = rideProperty;
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
                        continue;
                }
            }
            // If the stream had no fields, the result is a new RideProperty with default member
            // values.
            if (obj == null)
            {
                RideProperty rideProperty = new RideProperty();
                ProtoBuf.ProtoReader.NoteObject(rideProperty, reader);
                obj = rideProperty;
            }
            return obj;
        }

        /// <summary>
        /// Serializes a Rising as three integer fields, ID, Time and State, under numbers 1, 2 and
        /// 3, and then any kept unknown fields. The exact-type check runs first.
        /// </summary>
        private static void Write(Rising obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof (Rising))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Rising), obj.GetType());
            // All three values are written even when zero, with header bytes 0x08, 0x10 and 0x18
            // respectively.
            int id = obj.ID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            int time = obj.Time;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(time, writer);
            int state = obj.State;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(state, writer);
            // Re-emits unknown fields that the Rising Read stored earlier.
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
        }

        /// <summary>
        /// Deserializes a Rising. Missing fields keep their current values, and fields repeated in
        /// the stream are overwritten so the last one wins.
        /// </summary>
        private static Rising Read(Rising obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        // The first field of any number creates and registers the instance. Later
                        // cases then assign to that same object.
                        if (obj == null)
                        {
                            Rising rising = new Rising();
                            ProtoBuf.ProtoReader.NoteObject(rising, reader);
                            obj = rising;
                        }
                        int id = reader.ReadInt32();
                        obj.ID = id;
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            Rising rising = new Rising();
                            ProtoBuf.ProtoReader.NoteObject(rising, reader);
                            obj = rising;
                        }
                        int time = reader.ReadInt32();
                        obj.Time = time;
                        continue;
                    case 3:
                        if (obj == null)
                        {
                            Rising rising = new Rising();
                            ProtoBuf.ProtoReader.NoteObject(rising, reader);
                            obj = rising;
                        }
                        int state = reader.ReadInt32();
                        obj.State = state;
                        continue;
                    // Numbers other than 1, 2 and 3 are stored as extension data so that Write can
                    // reproduce them.
                    default:
                        if (obj == null)
                        {
                            Rising rising = new Rising();
                            ProtoBuf.ProtoReader.NoteObject(rising, reader);
                            obj = rising;
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
                        continue;
                }
            }
            // A zero-length message still yields a registered empty Rising.
            if (obj == null)
            {
                Rising rising = new Rising();
                ProtoBuf.ProtoReader.NoteObject(rising, reader);
                obj = rising;
            }
            // The result is never null, whether it is the caller's object or a newly created one.
            return obj;
        }
    }
}
