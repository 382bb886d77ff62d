#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace SanGuo.DB
{
    public sealed partial class DBSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills a MountsEquipment from the reader's current message: field 1 is MountsEquipmentId,
        /// field 2 is ItemID, field 3 is repeated IDCount entries for Prop. A non-null instance is
        /// updated in place field by field, and fields not present in the stream keep their old
        /// values.
        /// </summary>
        private static global::SanGuo.DB.MountsEquipment Read(global::SanGuo.DB.MountsEquipment instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            // ReadFieldHeader returns the next field number, or 0 at the end of the message or
            // enclosing sub-item, which is what ends the loop.
            while ((field = source.ReadFieldHeader()) > 0)
                switch (field)
                {
                    case 1:
                        // Every case repeats this check because any field may arrive first.
                        // NoteObject registers the new object with the reader before any nested
                        // reads, which protobuf-net needs for reference tracking.
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsEquipment(), source);
                        instance.MountsEquipmentId = source.ReadInt32();
                        break;
                    case 2:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsEquipment(), source);
                        instance.ItemID = source.ReadInt32();
                        break;
                    case 3:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsEquipment(), source);
                        // Starts from the instance's existing Prop list, so decoded items are
                        // appended after any entries it already holds rather than replacing them.
                        var list = instance.Prop;
                        if (list == null) list = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                        // Remembers the field number so the do-while can consume consecutive
                        // entries with the same number without going back through the switch.
                        int num = source.FieldNumber;
                        // For three adjacent field-3 entries, the outer loop consumes the first
                        // header and TryReadFieldHeader consumes the next two, adding three items.
                        // A field-3 entry that appears after some other field re-enters this case
                        // and appends to the same list.
                        do
                        {
                            // StartSubItem reads the length prefix and limits the nested read to
                            // that many bytes. The returned token must be passed to EndSubItem, or
                            // the reader's position and limits are left wrong.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes the IDCount overload create a fresh element for
                            // each entry instead of overwriting a shared one.
                            list.Add(global::SanGuo.DB.DBSerializer.Read((global::SanGuo.DB.IDCount) null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        while (source.TryReadFieldHeader(num));
                        break;
                    default:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsEquipment(), source);
                        // Unknown field numbers are kept as extension data on the instance instead
                        // of being discarded, so a later Write re-emits them through
                        // AppendExtensionData.
                        source.AppendExtensionData(instance);
                        break;
                }

            // A message with no fields at all still yields a new, registered object rather than
            // null.
            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsEquipment(), source);
            return instance;
        }

        /// <summary>
        /// Writes a MountsStar: MountStar as field 1, then GrowthRate entries as field 2 and
        /// RequiredItem entries as field 3, each entry a length-delimited IDCount. The instance
        /// itself is dereferenced without a null check.
        /// </summary>
        private static void Write(global::SanGuo.DB.MountsStar instance, global::ProtoBuf.ProtoWriter dest)
        {
            // The exact-type comparison rejects derived objects with an exception before anything
            // is written, since only the members of MountsStar itself would be serialized.
            if (instance.GetType() != typeof(global::SanGuo.DB.MountsStar)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.MountsStar), instance.GetType());
            // Scalar fields are written unconditionally, so a MountStar of 0 still costs a header
            // and a one-byte varint.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.MountStar, dest);
            // A null list writes nothing, just like an empty one, so after a round trip the reader
            // cannot tell the two apart.
            if (instance.GrowthRate != null)
                foreach (var subItem in instance.GrowthRate)
                {
                    // Each element gets its own field-2 header with the length-delimited wire
                    // type. Message entries are never packed, so N items produce N headers.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem reserves room for the length prefix, and EndSubItem fills in
                    // the byte count of the nested IDCount. The two must bracket exactly one
                    // element write.
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                    global::SanGuo.DB.DBSerializer.Write((global::SanGuo.DB.IDCount) subItem, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }

            if (instance.RequiredItem != null)
                foreach (var subItem in instance.RequiredItem)
                {
                    // Same per-element framing as GrowthRate, but under field number 3.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                    global::SanGuo.DB.DBSerializer.Write((global::SanGuo.DB.IDCount) subItem, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }

            // Extension data is appended last, so unknown fields from an earlier read follow the
            // known ones in the output.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Fills a MountsStar: field 1 sets MountStar, and fields 2 and 3 append IDCount entries to
        /// GrowthRate and RequiredItem. It keeps the same lazy-creation and extension-data pattern
        /// as the other readers.
        /// </summary>
        private static global::SanGuo.DB.MountsStar Read(global::SanGuo.DB.MountsStar instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
                switch (field)
                {
                    case 1:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsStar(), source);
                        instance.MountStar = source.ReadInt32();
                        break;
                    case 2:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsStar(), source);
                        // Appends to the instance's existing GrowthRate list when it has one, so
                        // entries decoded earlier are kept.
                        var list = instance.GrowthRate;
                        if (list == null) list = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                        // The field number is saved for the TryReadFieldHeader run below, which
                        // stops at the first header with a different number.
                        var num = source.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            list.Add(global::SanGuo.DB.DBSerializer.Read((global::SanGuo.DB.IDCount) null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        while (source.TryReadFieldHeader(num));

                        break;
                    case 3:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsStar(), source);
                        // Switch sections share one scope, so the list and num variables declared
                        // in case 2 are reassigned here. From this point, list refers to
                        // RequiredItem.
                        list = instance.RequiredItem;
                        if (list == null) list = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                        num = source.FieldNumber;
                        do
                        {
                            // Each RequiredItem entry is read inside its own length-limited
                            // sub-item, so a malformed IDCount cannot read past its declared
                            // length into the next field.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            list.Add(global::SanGuo.DB.DBSerializer.Read((global::SanGuo.DB.IDCount) null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        while (source.TryReadFieldHeader(num));

                        break;
                    default:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsStar(), source);
                        // Unrecognised fields of a MountsStar message are stored rather than
                        // skipped.
                        source.AppendExtensionData(instance);
                        break;
                }

            // Guarantees a non-null MountsStar even when the message body was empty.
            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsStar(), source);
            return instance;
        }

        /// <summary>
        /// Writes a MountsTrain: MountTrainID as field 1, Power entries as repeated IDCount field
        /// 2, then six slots as equip-id / required-level pairs. Slot n's equip id is field 2n+1
        /// and its level is field 2n+2, so slot 4 uses fields 9 and 10.
        /// </summary>
        private static void Write(global::SanGuo.DB.MountsTrain instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Subtypes of MountsTrain are refused before any byte is written.
            if (instance.GetType() != typeof(global::SanGuo.DB.MountsTrain)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.MountsTrain), instance.GetType());
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.MountTrainID, dest);
            // Power entries are skipped entirely when the list is null.
            if (instance.Power != null)
                foreach (var subItem in instance.Power)
                {
                    // One header per Power element, length-delimited, with no packing.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                    global::SanGuo.DB.DBSerializer.Write((global::SanGuo.DB.IDCount) subItem, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }

            // All twelve slot values are written even when zero, each costing a header byte and at
            // least one varint byte.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Slot1EquipId, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Slot1RequiredLevel, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Slot2EquipId, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Slot2RequiredLevel, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Slot3EquipId, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Slot3RequiredLevel, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Slot4EquipId, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Slot4RequiredLevel, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Slot5EquipId, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Slot5RequiredLevel, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Slot6EquipId, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Slot6RequiredLevel, dest);
            // Any unknown fields captured on read are written after field 14.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Fills a MountsTrain using the same field numbering as its Write: 1 for the id, 2 for
        /// Power, and 3–14 for the slot pairs.
        /// </summary>
        private static global::SanGuo.DB.MountsTrain Read(global::SanGuo.DB.MountsTrain instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
                switch (field)
                {
                    case 1:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsTrain(), source);
                        instance.MountTrainID = source.ReadInt32();
                        break;
                    case 2:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsTrain(), source);
                        // Power entries are appended to the existing list object when the instance
                        // already has one.
                        var list = instance.Power;
                        if (list == null) list = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                        var num = source.FieldNumber;
                        do
                        {
                            // Each Power element is bracketed by its own sub-item token.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            list.Add(global::SanGuo.DB.DBSerializer.Read((global::SanGuo.DB.IDCount) null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        while (source.TryReadFieldHeader(num));

                        break;
                    case 3:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsTrain(), source);
                        // Scalar cases simply assign, so if the same field number appears twice in
                        // the stream, the later value wins.
                        instance.Slot1EquipId = source.ReadInt32();
                        break;
                    case 4:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsTrain(), source);
                        instance.Slot1RequiredLevel = source.ReadInt32();
                        break;
                    case 5:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsTrain(), source);
                        instance.Slot2EquipId = source.ReadInt32();
                        break;
                    case 6:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsTrain(), source);
                        instance.Slot2RequiredLevel = source.ReadInt32();
                        break;
                    case 7:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsTrain(), source);
                        instance.Slot3EquipId = source.ReadInt32();
                        break;
                    case 8:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsTrain(), source);
                        instance.Slot3RequiredLevel = source.ReadInt32();
                        break;
                    case 9:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsTrain(), source);
                        instance.Slot4EquipId = source.ReadInt32();
                        break;
                    case 10:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsTrain(), source);
                        instance.Slot4RequiredLevel = source.ReadInt32();
                        break;
                    case 11:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsTrain(), source);
                        instance.Slot5EquipId = source.ReadInt32();
                        break;
                    case 12:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsTrain(), source);
                        instance.Slot5RequiredLevel = source.ReadInt32();
                        break;
                    case 13:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsTrain(), source);
                        instance.Slot6EquipId = source.ReadInt32();
                        break;
                    case 14:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsTrain(), source);
                        // Field 14, the last known field, is slot 6's required level.
                        instance.Slot6RequiredLevel = source.ReadInt32();
                        break;
                    default:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsTrain(), source);
                        // Field numbers above 14, or any number not listed above, are kept as
                        // extension data.
                        source.AppendExtensionData(instance);
                        break;
                }

            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MountsTrain(), source);
            return instance;
        }

        /// <summary>
        /// Writes a Mysticshop: ShopItemID as field 1, each CostValue integer as its own field-2
        /// varint, and Count as field 3.
        /// </summary>
        private static void Write(global::SanGuo.DB.Mysticshop instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::SanGuo.DB.Mysticshop)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Mysticshop), instance.GetType());
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.ShopItemID, dest);
            if (instance.CostValue != null)
                foreach (var subItem in instance.CostValue)
                {
                    // The ints are written unpacked, one header per value. Costs {5, 10} therefore
                    // become two separate field-2 entries.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    // WriteInt32 uses plain varint encoding, so a negative cost takes ten bytes on
                    // the wire.
                    global::ProtoBuf.ProtoWriter.WriteInt32(subItem, dest);
                }

            // Count is written even when CostValue is null, and always after it.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Count, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Fills a Mysticshop. Field 2 accepts both unpacked varints and a packed length-delimited
        /// block, so either encoding of CostValue decodes to the same list.
        /// </summary>
        private static global::SanGuo.DB.Mysticshop Read(global::SanGuo.DB.Mysticshop instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
                switch (field)
                {
                    case 1:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.Mysticshop(), source);
                        instance.ShopItemID = source.ReadInt32();
                        break;
                    case 2:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.Mysticshop(), source);
                        // Appends to the instance's existing CostValue list when it has one.
                        var list = instance.CostValue;
                        if (list == null) list = new global::System.Collections.Generic.List<int>();
                        // The header's wire type picks the branch: a varint header means one value
                        // per header, and the length-delimited (String) type means a packed block.
                        if (source.WireType != global::ProtoBuf.WireType.String)
                        {
                            // In the unpacked case, consecutive field-2 headers are consumed here
                            // one value at a time.
                            var num = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(num));
                        }
                        else
                        {
                            // In the packed case, one length-prefixed block holds varints back to
                            // back. HasSubValue keeps returning true while bytes remain, so values
                            // 5 and 10 packed as two one-byte varints add two entries.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                                list.Add(source.ReadInt32());
                            // Closing the sub-item checks that the block was consumed exactly to
                            // its declared length.
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }

                        break;
                    case 3:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.Mysticshop(), source);
                        // Count is a plain overwrite, independent of how many cost entries were
                        // read.
                        instance.Count = source.ReadInt32();
                        break;
                    default:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.Mysticshop(), source);
                        source.AppendExtensionData(instance);
                        break;
                }

            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.Mysticshop(), source);
            return instance;
        }

        /// <summary>
        /// Writes a MysticshopRefreshCost as two always-present varint fields: BuyTime as field 1
        /// and Cost as field 2.
        /// </summary>
        private static void Write(global::SanGuo.DB.MysticshopRefreshCost instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Subtypes are refused with an exception.
            if (instance.GetType() != typeof(global::SanGuo.DB.MysticshopRefreshCost)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.MysticshopRefreshCost), instance.GetType());
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.BuyTime, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Cost, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Fills a MysticshopRefreshCost: field 1 sets BuyTime and field 2 sets Cost. Any other
        /// field is kept as extension data.
        /// </summary>
        private static global::SanGuo.DB.MysticshopRefreshCost Read(global::SanGuo.DB.MysticshopRefreshCost instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
                switch (field)
                {
                    case 1:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MysticshopRefreshCost(), source);
                        // A value that overflows int32 is handled by ReadInt32 according to the
                        // reader's rules, not checked here.
                        instance.BuyTime = source.ReadInt32();
                        break;
                    case 2:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MysticshopRefreshCost(), source);
                        instance.Cost = source.ReadInt32();
                        break;
                    default:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MysticshopRefreshCost(), source);
                        source.AppendExtensionData(instance);
                        break;
                }

            // An empty message still yields an object with both fields at their defaults.
            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.MysticshopRefreshCost(), source);
            return instance;
        }

        /// <summary>
        /// Writes a NewYearActivity: ID and StrengthValue as fields 1–2, ItemDrop as repeated
        /// IDCount field 3, Probability as field 4, and Des as an optional string field 5.
        /// </summary>
        private static void Write(global::SanGuo.DB.NewYearActivity instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::SanGuo.DB.NewYearActivity)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.NewYearActivity), instance.GetType());
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.ID, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.StrengthValue, dest);
            // A null ItemDrop emits no field-3 entries.
            if (instance.ItemDrop != null)
                foreach (var subItem in instance.ItemDrop)
                {
                    // Each drop is its own length-delimited field-3 entry.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                    global::SanGuo.DB.DBSerializer.Write((global::SanGuo.DB.IDCount) subItem, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }

            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Probability, dest);
            // Des is written only when non-null. An empty string is still written, as a header
            // plus a zero length, so null and "" are distinguishable on the wire.
            if (instance.Des != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.Des, dest);
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Fills a NewYearActivity using field numbers 1–5 as in its Write, appending ItemDrop
        /// entries and setting scalars in place.
        /// </summary>
        private static global::SanGuo.DB.NewYearActivity Read(global::SanGuo.DB.NewYearActivity instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
                switch (field)
                {
                    case 1:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.NewYearActivity(), source);
                        instance.ID = source.ReadInt32();
                        break;
                    case 2:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.NewYearActivity(), source);
                        instance.StrengthValue = source.ReadInt32();
                        break;
                    case 3:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.NewYearActivity(), source);
                        // Drops are appended to the existing ItemDrop list when present.
                        var list = instance.ItemDrop;
                        if (list == null) list = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                        var num = source.FieldNumber;
                        do
                        {
                            // Each drop is read within its own length-limited sub-item.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            list.Add(global::SanGuo.DB.DBSerializer.Read((global::SanGuo.DB.IDCount) null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        while (source.TryReadFieldHeader(num));

                        break;
                    case 4:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.NewYearActivity(), source);
                        // Probability is stored as read, with no range check here.
                        instance.Probability = source.ReadInt32();
                        break;
                    case 5:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.NewYearActivity(), source);
                        // Field 5 is decoded as a length-delimited string.
                        var value = source.ReadString();
                        // The null check means a null result leaves any existing Des untouched
                        // instead of clearing it.
                        if (value != null) instance.Des = value;
                        break;
                    default:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.NewYearActivity(), source);
                        // Unrecognised fields are kept for re-emission by Write.
                        source.AppendExtensionData(instance);
                        break;
                }

            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::SanGuo.DB.NewYearActivity(), source);
            return instance;
        }

        /// <summary>
        /// Writes a Pay record with sixteen fields. Fields 2, 11, 12, 13, 15 and 16 are strings
        /// emitted only when non-null; the other ten are int32 varints written every time,
        /// including zeros.
        /// </summary>
        private static void Write(global::SanGuo.DB.Pay instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Derived Pay objects are refused before anything is written.
            if (instance.GetType() != typeof(global::SanGuo.DB.Pay)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Pay), instance.GetType());
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.ID, dest);
            // Currency, field 2, is omitted entirely when null.
            if (instance.Currency != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.Currency, dest);
            }

            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            // Paynull is an int written as field 3 like the surrounding scalars.
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Paynull, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Type, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Part, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Gain, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.FirstGain, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.GiveGain, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.BuyDay, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.Return, dest);
            // FirstMark, MarkIcon and ItemIcon (fields 11–13) each get a header only when
            // non-null.
            if (instance.FirstMark != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.FirstMark, dest);
            }

            if (instance.MarkIcon != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.MarkIcon, dest);
            }

            if (instance.ItemIcon != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.ItemIcon, dest);
            }

            // VipExp is written between the icon strings and the ItemID string to keep fields in
            // ascending order.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.VipExp, dest);
            // In Pay, ItemID is a string written as field 15, unlike the int32 ItemID of
            // MountsEquipment.
            if (instance.ItemID != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.ItemID, dest);
            }

            if (instance.NameID != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(instance.NameID, dest);
            }

            // Extension data goes after field 16, the highest known field.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
