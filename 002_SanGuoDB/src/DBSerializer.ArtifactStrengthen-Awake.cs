/*
 * Serializes and deserializes ArtifactStrengthen, ArtifactUpgrade and ArtifactWash records in
 * protobuf wire format, and serializes Awake records, as hand-written members of the DBSerializer
 * type model. Each Write method rejects subtypes and writes every scalar int field with a Variant
 * header even when it is zero. It writes each list element as its own record, then writes back any
 * unknown fields kept in extension data. Nested IDCount values are wrapped in length-prefixed
 * sub-items and handled by the IDCount overloads of Write and Read. Each Read method loops over
 * field headers until the current message ends, creates its target only when first needed and
 * registers it with the reader, and stores unrecognized field numbers as extension data so a later
 * Write can emit them again.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace SanGuo.DB
{
    public sealed partial class DBSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes fields 1 to 11 in ascending field-number order, although the matching Read
        /// accepts them in any order. The caller must pass a non-null instance, because the first
        /// statement calls GetType on it and would throw NullReferenceException for null.
        /// </summary>
        private static void Write(global::SanGuo.DB.ArtifactStrengthen a, global::ProtoBuf.ProtoWriter b) {
            // An instance of a derived type is rejected through ThrowUnexpectedSubtype, because
            // this writer knows only the fields declared for ArtifactStrengthen itself.
            if (a.GetType() != typeof(global::SanGuo.DB.ArtifactStrengthen))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.ArtifactStrengthen), a.GetType());
            int num1 = a.Id;
            // Scalar fields get no default-value check. An Id of 0 is still written as a one-byte
            // header followed by a one-byte zero, so every encoded record carries fields 1 to 4, 7
            // and 9. Variant means a base-128 varint, and a negative value such as -1 takes ten
            // bytes, as protobuf encodes int32.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, b);
            int num2 = a.Type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, b);
            int num3 = a.Level;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, b);
            int num4 = a.RequiredLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num4, b);
            // A null list writes nothing, and an empty list also writes nothing, so the two
            // produce identical output. Elements are not packed: a CostResourse list with two
            // IDCount entries becomes two separate field-5 records, each made of a header and a
            // length-prefixed sub-message.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> costResourse = a.CostResourse;
            if (costResourse != null) {
                foreach (global::SanGuo.DB.IDCount idCount in costResourse) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, b);
                    // StartSubItem opens a length-delimited nested message and returns a token.
                    // EndSubItem needs that token to close the message and settle its length, so
                    // the pair must wrap exactly one nested Write call.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(idCount, b);
                    global::SanGuo.DB.DBSerializer.Write(idCount, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }
            // CostItem1 is written as field 6 with the same null-or-empty rule and one record per
            // element. The list field numbers here must match the Read branches below, or entries
            // would be read into the wrong list.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> costItem1 = a.CostItem1;
            if (costItem1 != null) {
                foreach (global::SanGuo.DB.IDCount idCount in costItem1) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(idCount, b);
                    global::SanGuo.DB.DBSerializer.Write(idCount, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }
            // SuccessRate1 is written as field 7, between the two item-cost lists, because the
            // writer follows field-number order rather than grouping fields by kind.
            int num5 = a.SuccessRate1;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num5, b);
            // CostItem2 is field 8. It is a separate list from CostItem1 and is read back into its
            // own branch.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> costItem2 = a.CostItem2;
            if (costItem2 != null) {
                foreach (global::SanGuo.DB.IDCount idCount in costItem2) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(idCount, b);
                    global::SanGuo.DB.DBSerializer.Write(idCount, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }
            // SuccessRate2 is field 9 and, like every scalar here, is written even when it is
            // zero.
            int num6 = a.SuccessRate2;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num6, b);
            // UpgradeReward is written as field 10, one length-prefixed IDCount record per
            // element.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> upgradeReward = a.UpgradeReward;
            if (upgradeReward != null) {
                foreach (global::SanGuo.DB.IDCount idCount in upgradeReward) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(idCount, b);
                    global::SanGuo.DB.DBSerializer.Write(idCount, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }
            // Prop is written as field 11, the highest known field number for this type. Anything
            // above it on the wire is treated as extension data by Read.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> prop = a.Prop;
            if (prop != null) {
                foreach (global::SanGuo.DB.IDCount idCount in prop) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(idCount, b);
                    global::SanGuo.DB.DBSerializer.Write(idCount, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }
            // Fields that Read could not match are written back after the known ones. This lets
            // data carrying extra field numbers survive a read-then-write round trip. The cast
            // relies on ArtifactStrengthen implementing IExtensible.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) a, b);
        }

        /// <summary>
        /// Reads one ArtifactStrengthen from the current message. When an existing instance is
        /// passed in, scalars present in the stream overwrite its values, fields absent from the
        /// stream keep their old values, and an existing non-null list receives additional
        /// elements. When null is passed, a fresh instance is created the first time one is needed.
        /// </summary>
        private static global::SanGuo.DB.ArtifactStrengthen Read(global::SanGuo.DB.ArtifactStrengthen a, global::ProtoBuf.ProtoReader b) 
		{
            int num;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. It also records the field number and wire type that the selected branch
            // then consumes.
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // The nested if chain acts as a switch on field number: 1 Id, 2 Type, 3 Level, 4
                // RequiredLevel, 5, 6, 8, 10 and 11 the IDCount lists, and 7 and 9 the success
                // rates. Any other number falls through to the innermost branch. If a scalar field
                // appears twice, the value read last is kept.
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            if (num != 4)
                            {
                                if (num != 5)
                                {
                                    if (num != 6)
                                    {
                                        if (num != 7)
                                        {
                                            if (num != 8)
                                            {
                                                if (num != 9)
                                                {
                                                    if (num != 10)
                                                    {
                                                        if (num != 11)
                                                        {
                                                            // For an unknown field number, the instance must
                                                            // exist before the raw field can be attached to it,
                                                            // so it is created first if needed.
                                                            if (a == null)
                                                            {
                                                                // NoteObject tells the reader about the newly
                                                                // created instance before anything is stored on it.
                                                                // Every branch repeats this create-and-note step,
                                                                // because whichever field arrives first decides
                                                                // where creation happens.
                                                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactStrengthen(), b);
                                                            }
                                                            // AppendExtensionData consumes the current field's
                                                            // value from the stream and keeps it on the
                                                            // instance, where the writer's AppendExtensionData
                                                            // can emit it again.
                                                            b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
                                                        }
                                                        else
                                                        {
                                                            if (a == null)
                                                            {
                                                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactStrengthen(), b);
                                                            }
                                                            // An existing Prop list is reused, so merged
                                                            // elements are appended after the ones already
                                                            // there. A new list is created only when Prop is
                                                            // null.
                                                            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> prop = a.Prop ?? new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                                                            // The field number is saved so the loop below can
                                                            // keep reading records while the next header repeats
                                                            // it. For example, with headers 11, 11, 2, two
                                                            // IDCount entries are read here. TryReadFieldHeader
                                                            // then sees field 2, leaves it unconsumed, and the
                                                            // outer while loop handles it.
                                                            int fieldNumber = b.FieldNumber;
                                                            do
                                                            {
                                                                // Each element is a length-delimited sub-message.
                                                                // StartSubItem limits reading to that element's
                                                                // bytes so the nested Read stops at its end, and
                                                                // EndSubItem returns to the enclosing message.
                                                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                                                // Null is passed so each element is built as a new
                                                                // IDCount rather than merged into an earlier one.
                                                                global::SanGuo.DB.IDCount idCount = DBSerializer.Read((global::SanGuo.DB.IDCount)null, b);
                                                                global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                                                                prop.Add(idCount);
                                                            } while (b.TryReadFieldHeader(fieldNumber));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (a == null)
                                                        {
                                                            global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactStrengthen(), b);
                                                        }
                                                        // UpgradeReward, field 10, follows the same pattern:
                                                        // an existing list is reused, and consecutive
                                                        // field-10 records are read in one pass.
                                                        global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> upgradeReward = a.UpgradeReward ?? new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                                                        int fieldNumber = b.FieldNumber;
                                                        do
                                                        {
                                                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                                            // Each UpgradeReward element is decoded by the
                                                            // IDCount Read overload inside its own sub-item
                                                            // bounds.
                                                            global::SanGuo.DB.IDCount idCount = DBSerializer.Read((global::SanGuo.DB.IDCount)null, b);
                                                            global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                                                            upgradeReward.Add(idCount);
                                                        } while (b.TryReadFieldHeader(fieldNumber));
                                                    }
                                                }
                                                else
                                                {
                                                    if (a == null)
                                                    {
                                                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactStrengthen(), b);
                                                    }
                                                    // SuccessRate2 is decoded from the Variant value. A
                                                    // second field-9 record in the same message
                                                    // overwrites the first.
                                                    a.SuccessRate2 = b.ReadInt32();
                                                }
                                            }
                                            else
                                            {
                                                if (a == null)
                                                {
                                                    global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactStrengthen(), b);
                                                }
                                                // CostItem2 is field 8. Because the do-while stops
                                                // at the first differing header, field-8 records
                                                // separated by other fields are collected over
                                                // several passes of the outer loop.
                                                global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> costItem2 = a.CostItem2 ?? new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                                                int fieldNumber = b.FieldNumber;
                                                do
                                                {
                                                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                                    global::SanGuo.DB.IDCount idCount = DBSerializer.Read((global::SanGuo.DB.IDCount)null, b);
                                                    global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                                                    costItem2.Add(idCount);
                                                } while (b.TryReadFieldHeader(fieldNumber));
                                            }
                                        }
                                        else
                                        {
                                            if (a == null)
                                            {
                                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactStrengthen(), b);
                                            }
                                            // SuccessRate1 comes from field 7 and follows the
                                            // last-value-wins rule.
                                            a.SuccessRate1 = b.ReadInt32();
                                        }
                                    }
                                    else
                                    {
                                        if (a == null)
                                        {
                                            global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactStrengthen(), b);
                                        }
                                        // CostItem1 is field 6. Its elements go into CostItem1 and
                                        // are never mixed with CostItem2, which uses field 8.
                                        global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> costItem1 = a.CostItem1 ?? new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                                        int fieldNumber = b.FieldNumber;
                                        do
                                        {
                                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                            global::SanGuo.DB.IDCount idCount = DBSerializer.Read((global::SanGuo.DB.IDCount)null, b);
                                            global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                                            costItem1.Add(idCount);
                                        } while (b.TryReadFieldHeader(fieldNumber));
                                    }
                                }
                                else
                                {
                                    if (a == null)
                                    {
                                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactStrengthen(), b);
                                    }
                                    // CostResourse, field 5, reuses an existing list and appends
                                    // every consecutive field-5 element to it.
                                    global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> costResourse = a.CostResourse ?? new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                                    int fieldNumber = b.FieldNumber;
                                    do
                                    {
                                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                        global::SanGuo.DB.IDCount idCount = DBSerializer.Read((global::SanGuo.DB.IDCount)null, b);
                                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                                        costResourse.Add(idCount);
                                    } while (b.TryReadFieldHeader(fieldNumber));
                                }
                            }
                            else
                            {
                                if (a == null)
                                {
                                    global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactStrengthen(), b);
                                }
                                // RequiredLevel is field 4. It is read as a plain int32 varint, so
                                // a negative value written by the writer decodes correctly.
                                a.RequiredLevel = b.ReadInt32();
                            }
                        }
                        else
                        {
                            if (a == null)
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactStrengthen(), b);
                            }
                            // Level is field 3.
                            a.Level = b.ReadInt32();
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactStrengthen(), b);
                        }
                        // Type is field 2.
                        a.Type = b.ReadInt32();
                    }
                }
                else
                {
                    if (a == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactStrengthen(), b);
                    }
                    // Id is field 1. It is not required to come first in the stream.
                    a.Id = b.ReadInt32();
                }
            }
            // A message with no fields, such as a zero-length sub-item, never enters a branch.
            // Creating the instance here ensures a non-null return in that case, and a
            // caller-supplied instance comes back unchanged.
            if (a == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactStrengthen(), b);
            }
            return a;
        }



        /// <summary>
        /// Writes fields 1 to 6: the ints Id, ArtifactLoot and SuccessRate, the CostResource list
        /// of IDCount sub-messages, the FailReward list of plain ints, and Num. The exact-type
        /// check below rejects derived instances, as in the other writers.
        /// </summary>
        private static void Write(global::SanGuo.DB.ArtifactUpgrade a, global::ProtoBuf.ProtoWriter b) {
            if (a.GetType() != typeof(global::SanGuo.DB.ArtifactUpgrade))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.ArtifactUpgrade), a.GetType());
            // Id, ArtifactLoot and SuccessRate are always written, even when their value is zero.
            int num1 = a.Id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, b);
            int num2 = a.ArtifactLoot;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, b);
            int num3 = a.SuccessRate;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, b);
            // Each CostResource element becomes its own field-4 record wrapped in a
            // length-prefixed sub-item. A null or empty list writes nothing.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> costResource = a.CostResource;
            if (costResource != null) {
                foreach (global::SanGuo.DB.IDCount idCount in costResource) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(idCount, b);
                    global::SanGuo.DB.DBSerializer.Write(idCount, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }
            // FailReward holds plain ints written unpacked. For example, [3, 7] becomes a field-5
            // header with value 3, then another field-5 header with value 7. A null list and an
            // empty list both write nothing.
            global::System.Collections.Generic.List<int> failReward = a.FailReward;
            if (failReward != null) {
                foreach (int num4 in failReward) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num4, b);
                }
            }
            // Num is field 6, written after both lists and always present in the output.
            int num5 = a.Num;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num5, b);
            // Unknown fields kept by Read are appended last, after field 6.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) a, b);
        }

        /// <summary>
        /// Has the same merge-or-create contract as the ArtifactStrengthen reader. Field numbers 1
        /// to 6 map to Id, ArtifactLoot, SuccessRate, CostResource, FailReward and Num, and any
        /// other number is stored as extension data.
        /// </summary>
        private static global::SanGuo.DB.ArtifactUpgrade Read(global::SanGuo.DB.ArtifactUpgrade a, global::ProtoBuf.ProtoReader b) 
		{
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num != 1) 
				{
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            if (num != 4)
                            {
                                if (num != 5)
                                {
                                    if (num != 6)
                                    {
                                        // Unknown field numbers, including anything above 6, are
                                        // kept on the instance as extension data.
                                        if (a == null)
                                        {
                                            global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactUpgrade(), b);
                                        }
                                        b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
                                    }
                                    else
                                    {
                                        if (a == null)
                                        {
                                            global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactUpgrade(), b);
                                        }
                                        // Num is field 6. A repeated field-6 record overwrites the
                                        // earlier value.
                                        a.Num = b.ReadInt32();
                                    }
                                }
                                else
                                {
                                    if (a == null)
                                    {
                                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactUpgrade(), b);
                                    }
                                    // An existing FailReward list is reused, so merged values are
                                    // appended to the ints already in it.
                                    global::System.Collections.Generic.List<int> failReward = a.FailReward ?? new global::System.Collections.Generic.List<int>();
                                    // Field 5 is accepted in both encodings of a repeated int. A
                                    // String wire type means a packed block: one header and a
                                    // length, followed by back-to-back varints, so values 3 and 7
                                    // form a two-byte body. Any other wire type is the unpacked
                                    // form that the writer above produces.
                                    if (b.WireType == global::ProtoBuf.WireType.String)
                                    {
                                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                        // HasSubValue reports whether bytes remain inside the
                                        // packed block. Each pass reads one varint until the
                                        // block's length is used up.
                                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, b))
                                        {
                                            failReward.Add(b.ReadInt32());
                                        }
                                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                                    }
                                    else
                                    {
                                        // In the unpacked form, the first value belongs to the
                                        // header already read. Further values are taken while the
                                        // next header is field 5 again.
                                        int fieldNumber = b.FieldNumber;
                                        do
                                        {
                                            failReward.Add(b.ReadInt32());
                                        } while (b.TryReadFieldHeader(fieldNumber));
                                    }
                                }
                            }
                            else
                            {
                                if (a == null)
                                {
                                    global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactUpgrade(), b);
                                }
                                // CostResource, field 4, is read as a run of length-delimited
                                // IDCount sub-messages. Each element gets a new IDCount because
                                // null is passed to the nested Read.
                                global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> costResource = a.CostResource ?? new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                                int fieldNumber = b.FieldNumber;
                                do
                                {
                                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                    global::SanGuo.DB.IDCount idCount = DBSerializer.Read((global::SanGuo.DB.IDCount)null, b);
                                    global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                                    costResource.Add(idCount);
                                } while (b.TryReadFieldHeader(fieldNumber));
                            }
                        }
                        else
                        {
                            if (a == null)
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactUpgrade(), b);
                            }
                            // SuccessRate is field 3.
                            a.SuccessRate = b.ReadInt32();
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactUpgrade(), b);
                        }
                        // ArtifactLoot is field 2.
                        a.ArtifactLoot = b.ReadInt32();
                    }
                }
                else
                {
                    if (a == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactUpgrade(), b);
                    }
                    // Id is field 1.
                    a.Id = b.ReadInt32();
                }
            }
            // Ensures a non-null result even when the message contained no fields at all.
            if (a == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactUpgrade(), b);
            }
            return a;
        }



        /// <summary>
        /// Writes Id as field 1, then four IDCount lists as fields 2 to 5, with each element as its
        /// own length-prefixed record. Id is the only scalar and is always written, while a null or
        /// empty list contributes nothing.
        /// </summary>
        private static void Write(global::SanGuo.DB.ArtifactWash a, global::ProtoBuf.ProtoWriter b) {
            if (a.GetType() != typeof(global::SanGuo.DB.ArtifactWash))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.ArtifactWash), a.GetType());
            int num = a.Id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
            // CostResourse is field 2. Every element of every list here is written through the
            // same IDCount Write overload.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> costResourse = a.CostResourse;
            if (costResourse != null) {
                foreach (global::SanGuo.DB.IDCount idCount in costResourse) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(idCount, b);
                    global::SanGuo.DB.DBSerializer.Write(idCount, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }
            // CostItem is field 3.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> costItem = a.CostItem;
            if (costItem != null) {
                foreach (global::SanGuo.DB.IDCount idCount in costItem) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(idCount, b);
                    global::SanGuo.DB.DBSerializer.Write(idCount, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }
            // PropertyAddition is field 4.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> propertyAddition = a.PropertyAddition;
            if (propertyAddition != null) {
                foreach (global::SanGuo.DB.IDCount idCount in propertyAddition) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(idCount, b);
                    global::SanGuo.DB.DBSerializer.Write(idCount, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }
            // PropertyMin is field 5. It is the last known field, so on reading, anything numbered
            // higher is treated as extension data.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> propertyMin = a.PropertyMin;
            if (propertyMin != null) {
                foreach (global::SanGuo.DB.IDCount idCount in propertyMin) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(idCount, b);
                    global::SanGuo.DB.DBSerializer.Write(idCount, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }
            // Extension data captured by Read is written last.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) a, b);
        }

        /// <summary>
        /// Has the same merge-or-create contract as the other readers. Field 1 is Id, and fields 2
        /// to 5 are the four IDCount lists. An existing list is appended to, and a null list is
        /// replaced by a new one before elements are added.
        /// </summary>
        private static global::SanGuo.DB.ArtifactWash Read(global::SanGuo.DB.ArtifactWash a, global::ProtoBuf.ProtoReader b) 
		{
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            if (num != 4)
                            {
                                if (num != 5)
                                {
                                    // Unknown field numbers are stored as extension data, which
                                    // makes sure the instance exists first.
                                    if (a == null)
                                    {
                                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactWash(), b);
                                    }
                                    b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
                                }
                                else
                                {
                                    if (a == null)
                                    {
                                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactWash(), b);
                                    }
                                    // PropertyMin is field 5. Consecutive field-5 records are read
                                    // in one pass.
                                    global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> propertyMin = a.PropertyMin ?? new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                                    int fieldNumber = b.FieldNumber;
                                    do
                                    {
                                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                        global::SanGuo.DB.IDCount idCount = DBSerializer.Read((global::SanGuo.DB.IDCount)null, b);
                                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                                        propertyMin.Add(idCount);
                                    } while (b.TryReadFieldHeader(fieldNumber));
                                }
                            }
                            else
                            {
                                if (a == null)
                                {
                                    global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactWash(), b);
                                }
                                // PropertyAddition is field 4.
                                global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> propertyAddition = a.PropertyAddition ?? new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                                int fieldNumber = b.FieldNumber;
                                do
                                {
                                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                    global::SanGuo.DB.IDCount idCount = DBSerializer.Read((global::SanGuo.DB.IDCount)null, b);
                                    global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                                    propertyAddition.Add(idCount);
                                } while (b.TryReadFieldHeader(fieldNumber));
                            }
                        }
                        else
                        {
                            if (a == null)
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactWash(), b);
                            }
                            // CostItem is field 3.
                            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> costItem = a.CostItem ?? new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                            int fieldNumber = b.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                global::SanGuo.DB.IDCount idCount = DBSerializer.Read((global::SanGuo.DB.IDCount)null, b);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                                costItem.Add(idCount);
                            } while (b.TryReadFieldHeader(fieldNumber));
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactWash(), b);
                        }
                        // CostResourse is field 2.
                        global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> costResourse = a.CostResourse ?? new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                        int fieldNumber = b.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                            global::SanGuo.DB.IDCount idCount = DBSerializer.Read((global::SanGuo.DB.IDCount)null, b);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                            costResourse.Add(idCount);
                        } while (b.TryReadFieldHeader(fieldNumber));
                    }
                }
                else
                {
                    if (a == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactWash(), b);
                    }
                    // Id is field 1.
                    a.Id = b.ReadInt32();
                }
            }
            // An empty message still yields a new, registered ArtifactWash rather than null.
            if (a == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(a = new global::SanGuo.DB.ArtifactWash(), b);
            }
            return a;
        }

        /// <summary>
        /// Writes eighteen numbered fields. Int scalars are always written, strings only when
        /// non-null, and lists of strings and IDCount entries as one record per element. Derived
        /// instances are rejected by the exact-type check.
        /// </summary>
        private static void Write(global::SanGuo.DB.Awake a, global::ProtoBuf.ProtoWriter b) {
            if (a.GetType() != typeof(global::SanGuo.DB.Awake))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Awake), a.GetType());

            // ID, AwakeID and AwakeLv are fields 1 to 3, written even when zero.
            int num1 = a.ID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, b);

            int num2 = a.AwakeID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, b);

            int num3 = a.AwakeLv;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, b);

            // Strings are length-delimited and skipped only when null. An empty AwakeName is still
            // written as a header followed by a zero length.
            string awakeName = a.AwakeName;
            if (awakeName != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(awakeName, b);
            }

            // SkillLv is stored as a string and written as field 5, with the same null-only skip.
            string skillLv = a.SkillLv;
            if (skillLv != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(skillLv, b);
            }

            // AwakeIcon is field 6.
            string awakeIcon = a.AwakeIcon;
            if (awakeIcon != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(awakeIcon, b);
            }

            // Des is field 7.
            string des = a.Des;
            if (des != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(des, b);
            }

            // Each DesEff element gets its own field-8 record. Strings cannot be packed in
            // protobuf, so a list of three strings produces three headers.
            global::System.Collections.Generic.List<string> desEff = a.DesEff;
            if (desEff != null)
            {
                foreach (string str in desEff)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.ProtoWriter.WriteString(str, b);
                }
            }

            // TalentLv is field 9. It sits between the string list and the IDCount lists and is
            // always written.
            int talentLv = a.TalentLv;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(talentLv, b);

            // Material is field 10. Each IDCount is wrapped in a length-prefixed sub-item and
            // encoded by the IDCount Write overload.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> material = a.Material;
            if (material != null)
            {
                foreach (global::SanGuo.DB.IDCount idCount in material)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(idCount, b);
                    global::SanGuo.DB.DBSerializer.Write(idCount, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }

            // Coin is field 11, with the same one-record-per-element layout.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> coin = a.Coin;
            if (coin != null)
            {
                foreach (global::SanGuo.DB.IDCount idCount in coin)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(idCount, b);
                    global::SanGuo.DB.DBSerializer.Write(idCount, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }
            // Absolute is field 12.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> absolute = a.Absolute;
            if (absolute != null)
            {
                foreach (global::SanGuo.DB.IDCount idCount in absolute)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(idCount, b);
                    global::SanGuo.DB.DBSerializer.Write(idCount, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }
            // The five growth stats are written as fields 13 to 17 in a fixed order, each even
            // when its value is zero.
            int hpGrowth = a.HpGrowth;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(hpGrowth, b);

            int patkGrowth = a.PatkGrowth;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(patkGrowth, b);

            int pdefGrowth = a.PdefGrowth;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(pdefGrowth, b);

            int matkGrowth = a.MatkGrowth;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(matkGrowth, b);

            int mdefGrowth = a.MdefGrowth;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(mdefGrowth, b);

            // @return escapes the C# keyword so the local can share the Return property's name.
            // Its elements are written as field 18.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> @return = a.Return;
            if (@return != null)
            {
                foreach (global::SanGuo.DB.IDCount idCount in @return)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(idCount, b);
                    global::SanGuo.DB.DBSerializer.Write(idCount, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }

            // Extension data kept on the instance is written after field 18, closing the record.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) a, b);
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
