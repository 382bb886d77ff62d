/*
 * Converts Artifact, ArtifactSlot and ArtifactStar objects to and from the protobuf wire format,
 * with one Write and one Read overload per type inside the DBSerializer type model. Each Write
 * emits every member under a fixed field number. The matching Read loops over incoming field
 * headers and dispatches on those same numbers, so any field number changed in one overload must
 * be changed in its partner. Lists of IDCount are encoded as nested length-delimited messages
 * through the IDCount overloads of Write and Read. Fields the reader does not recognise are kept
 * as extension data and written back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

namespace SanGuo.DB {
    public sealed partial class DBSerializer : TypeModel {
/// <summary>
/// Writes the members in ascending field-number order, from 1 to 15. The argument must not be null,
/// because the type check below calls GetType on it before anything is written.
/// </summary>
private static void Write(Artifact a, global::ProtoBuf.ProtoWriter b) {
    // Only an exact Artifact is accepted: this writer knows only Artifact's members, so a derived
    // instance would lose its extra state, and ThrowUnexpectedSubtype throws instead.
    if (((object)a).GetType() != typeof(Artifact)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Artifact), ((object)a).GetType());
    // Id
    {
    int val = a.Id;
    // Integer members are written even when they are zero, so the stream always carries them.
    // Field 1 with Variant wire type gives the tag (1 << 3) | 0 = 0x08, and Id = 150 encodes as 08
    // 96 01. Negative values take ten bytes under the int32 varint encoding.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
    }
    // Name
    {
    string val = a.Name;
    // A null Name writes nothing at all. An empty string is still written as field 2 with length
    // zero, so after reading it comes back as "" rather than null.
    if (val != null) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
    global::ProtoBuf.ProtoWriter.WriteString(val, b);
    }
    }
    // Type
    {
    int val = a.Type;
    // Type is field 3, with tag 0x18 on the wire.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
    }
    // StrengthenId
    {
    int val = a.StrengthenId;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
    }
    // StarId
    {
    int val = a.StarId;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
    }
    // SpeHero
    {
    // A null list and an empty list both write nothing, so a reader cannot tell the two apart.
    List<int> val = a.SpeHero;
    if (val != null) {
    List<int> list = val;
    // Repeated integers are written unpacked, with a separate header per element. For SpeHero =
    // [3, 5] the bytes are 30 03 30 05, because field 6 Variant gives tag 0x30.
    foreach(int val2 in list) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val2, b);
    }
    }
    }
    // WashId1
    {
    List<IDCount> val = a.WashId1;
    if (val != null) {
    List<IDCount> list = val;
    foreach(IDCount val2 in list) {
    // Each IDCount is its own length-delimited record. StartSubItem opens a length prefix, the
    // IDCount Write fills in the body, and EndSubItem closes the prefix with the final length. The
    // three calls must stay paired, in this order, for every element. Field 7 with String wire
    // type gives tag 0x3A.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, b);
    global::ProtoBuf.SubItemToken st = global::ProtoBuf.ProtoWriter.StartSubItem(val2, b);
    Write(val2, b);
    global::ProtoBuf.ProtoWriter.EndSubItem(st, b);
    }
    }
    }
    // WashId2
    {
    List<IDCount> val = a.WashId2;
    if (val != null) {
    List<IDCount> list = val;
    foreach(IDCount val2 in list) {
    // Same nested layout as WashId1, here under field 8 (tag 0x42), so the two lists stay separate
    // on the wire even though both hold IDCount records.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, b);
    global::ProtoBuf.SubItemToken st = global::ProtoBuf.ProtoWriter.StartSubItem(val2, b);
    Write(val2, b);
    global::ProtoBuf.ProtoWriter.EndSubItem(st, b);
    }
    }
    }
    // WashId3
    {
    List<IDCount> val = a.WashId3;
    if (val != null) {
    List<IDCount> list = val;
    foreach(IDCount val2 in list) {
    // Field 9 (tag 0x4A). Element order in the list is kept, because elements are written in
    // foreach order and read back in arrival order.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, b);
    global::ProtoBuf.SubItemToken st = global::ProtoBuf.ProtoWriter.StartSubItem(val2, b);
    Write(val2, b);
    global::ProtoBuf.ProtoWriter.EndSubItem(st, b);
    }
    }
    }
    // WashMax
    {
    List<IDCount> val = a.WashMax;
    if (val != null) {
    List<IDCount> list = val;
    foreach(IDCount val2 in list) {
    // Field 10 (tag 0x52). A list holding N entries produces N separate field-10 records rather
    // than one block.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, b);
    global::ProtoBuf.SubItemToken st = global::ProtoBuf.ProtoWriter.StartSubItem(val2, b);
    Write(val2, b);
    global::ProtoBuf.ProtoWriter.EndSubItem(st, b);
    }
    }
    }
    // BornProperty
    {
    List<IDCount> val = a.BornProperty;
    if (val != null) {
    List<IDCount> list = val;
    foreach(IDCount val2 in list) {
    // Field 11 (tag 0x5A).
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, b);
    global::ProtoBuf.SubItemToken st = global::ProtoBuf.ProtoWriter.StartSubItem(val2, b);
    Write(val2, b);
    global::ProtoBuf.ProtoWriter.EndSubItem(st, b);
    }
    }
    }
    // UpgradeReward
    {
    List<IDCount> val = a.UpgradeReward;
    if (val != null) {
    List<IDCount> list = val;
    foreach(IDCount val2 in list) {
    // Field 12 (tag 0x62). Artifact's UpgradeReward uses field 12, while ArtifactStar's
    // UpgradeReward uses field 16, so the numbers are per type.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, b);
    global::ProtoBuf.SubItemToken st = global::ProtoBuf.ProtoWriter.StartSubItem(val2, b);
    Write(val2, b);
    global::ProtoBuf.ProtoWriter.EndSubItem(st, b);
    }
    }
    }
    // TeamUnique
    {
    int val = a.TeamUnique;
    // Field 13 with Variant wire type (tag 0x68), always written, like the other scalars.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
    }
    // BanHero
    {
    List<int> val = a.BanHero;
    if (val != null) {
    List<int> list = val;
    foreach(int val2 in list) {
    // BanHero follows the same unpacked layout as SpeHero under field 14 (tag 0x70). For [7] this
    // gives 70 07.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val2, b);
    }
    }
    }
    // Show
    {
    int val = a.Show;
    // Field 15 (tag 0x78) is the last field whose tag still fits in a single byte, because tags
    // above 127 need a second varint byte.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
    }
    // Appends any unrecognised fields that Read stored in the default branch, so data carrying
    // field numbers unknown to this code survives a read-then-write round trip. It runs after the
    // known fields, so those fields follow them on the wire.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
}
/// <summary>
/// Reads fields into a, which may be null or an existing Artifact to merge into. Scalar fields that
/// are present overwrite the current value, fields that are absent keep it, and list entries are
/// appended. The result is never null.
/// </summary>
private static Artifact Read(Artifact a, global::ProtoBuf.ProtoReader b) {
    int num;
    // ReadFieldHeader returns 0 when the input, or the current sub-item when this is a nested
    // read, is exhausted, which ends the loop. Fields may arrive in any order.
    while ((num = b.ReadFieldHeader()) > 0) {
        int num2;
        switch (num) {
            case 1:
                // Id
                if (a == null) {
                        // Every case creates the object on demand, because whichever field arrives
                        // first must do it. NoteObject registers the new instance with the reader
                        // as soon as it exists, before any of its fields are filled.
                        Artifact obj = new Artifact();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                }
                // If field 1 appears more than once, each later value overwrites the earlier one,
                // so the last value wins.
                num2 = b.ReadInt32();
                a.Id = num2;
                break;
            case 2:
                // Name
                if (a == null) {
                        Artifact obj2 = new Artifact();
                        global::ProtoBuf.ProtoReader.NoteObject(obj2, b);
                        a = obj2;
                }
                {
                    string value = b.ReadString();
                    // The null check leaves any existing Name untouched when the reader yields no
                    // string.
                    if (value != null) a.Name = value;
                }
                break;
            case 3:
                // Type
                if (a == null) {
                        Artifact obj3 = new Artifact();
                        global::ProtoBuf.ProtoReader.NoteObject(obj3, b);
                        a = obj3;
                }
                num2 = b.ReadInt32();
                a.Type = num2;
                break;
            case 4:
                // StrengthenId
                if (a == null) {
                        Artifact obj4 = new Artifact();
                        global::ProtoBuf.ProtoReader.NoteObject(obj4, b);
                        a = obj4;
                }
                num2 = b.ReadInt32();
                a.StrengthenId = num2;
                break;
            case 5:
                // StarId
                if (a == null) {
                        Artifact obj5 = new Artifact();
                        global::ProtoBuf.ProtoReader.NoteObject(obj5, b);
                        a = obj5;
                }
                num2 = b.ReadInt32();
                a.StarId = num2;
                break;
            case 6:
                // SpeHero
                if (a == null) {
                        Artifact obj6 = new Artifact();
                        global::ProtoBuf.ProtoReader.NoteObject(obj6, b);
                        a = obj6;
                }
                {
                    List<int> list;
                    // Values are added to the list already held by SpeHero, so reading into an
                    // Artifact that already has entries extends that list rather than replacing
                    // it.
                    List<int> list2 = list = a.SpeHero;
                    if (list == null) list2 = new List<int>();
                    // Both encodings of a repeated integer are accepted. String wire type means a
                    // packed block of varints: the bytes 32 02 03 05 (field 6, length 2, values 3
                    // and 5) yield 3 and 5. HasSubValue stops at the end of the block, and
                    // EndSubItem returns to the outer message.
                    if (b.WireType == global::ProtoBuf.WireType.String) {
                        global::ProtoBuf.SubItemToken st = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, b))
                            list2.Add(b.ReadInt32());
                        global::ProtoBuf.ProtoReader.EndSubItem(st, b);
                    } else {
                        // Unpacked form: the current header has already been consumed, so the
                        // first value is read at once. TryReadFieldHeader then consumes the next
                        // header only when it is field 6 again, so 30 03 30 05 is read in one
                        // pass. A field 6 that arrives later, after other fields, comes back
                        // through this case and appends further.
                        num2 = b.FieldNumber;
                        // The do-while guarantees at least one value per header, because the
                        // header just read always has a value behind it.
                        do list2.Add(b.ReadInt32());
                        while (b.TryReadFieldHeader(num2));
                    }
                }
                break;
            case 7:
                // WashId1
                if (a == null) {
                        Artifact obj7 = new Artifact();
                        global::ProtoBuf.ProtoReader.NoteObject(obj7, b);
                        a = obj7;
                }
                {
                    List<IDCount> list;
                    List<IDCount> list2;
                    global::ProtoBuf.SubItemToken token;
                    list2 = list = a.WashId1;
                    if (list == null) list2 = new List<IDCount>();
                    // The field number is saved so that TryReadFieldHeader can keep taking
                    // consecutive WashId1 records without going back to the outer switch.
                    num2 = b.FieldNumber;
                    do {
                        List<IDCount> list3 = list2;
                        // StartSubItem limits the reader to this record's length prefix. Passing
                        // null to the IDCount Read makes it build a fresh IDCount for each
                        // element. EndSubItem must follow before the next header is tried, or the
                        // reader would stay inside the nested record.
                        token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        IDCount val = Read((IDCount)null, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                        list3.Add(val);
                    }
                    while (b.TryReadFieldHeader(num2));
                }
                break;
            case 8:
                // WashId2
                if (a == null) {
                        Artifact obj8 = new Artifact();
                        global::ProtoBuf.ProtoReader.NoteObject(obj8, b);
                        a = obj8;
                }
                {
                    List<IDCount> list;
                    List<IDCount> list2;
                    global::ProtoBuf.SubItemToken token;
                    list2 = list = a.WashId2;
                    if (list == null) list2 = new List<IDCount>();
                    num2 = b.FieldNumber;
                    do {
                        List<IDCount> list3 = list2;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        // Same nested read as WashId1, for field 8. Every record produces a
                        // separate IDCount, even when two records carry identical data.
                        IDCount val = Read((IDCount)null, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                        list3.Add(val);
                    }
                    while (b.TryReadFieldHeader(num2));
                }
                break;
            case 9:
                // WashId3
                if (a == null) {
                        Artifact obj9 = new Artifact();
                        global::ProtoBuf.ProtoReader.NoteObject(obj9, b);
                        a = obj9;
                }
                {
                    List<IDCount> list;
                    List<IDCount> list2;
                    global::ProtoBuf.SubItemToken token;
                    list2 = list = a.WashId3;
                    if (list == null) list2 = new List<IDCount>();
                    num2 = b.FieldNumber;
                    do {
                        List<IDCount> list3 = list2;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        // Field 9, read the same way. This case does not check the wire type, so
                        // it expects the length-delimited form that Write produces.
                        IDCount val = Read((IDCount)null, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                        list3.Add(val);
                    }
                    while (b.TryReadFieldHeader(num2));
                }
                break;
            case 10:
                // WashMax
                if (a == null) {
                        Artifact obj10 = new Artifact();
                        global::ProtoBuf.ProtoReader.NoteObject(obj10, b);
                        a = obj10;
                }
                {
                    List<IDCount> list;
                    List<IDCount> list2;
                    global::ProtoBuf.SubItemToken token;
                    list2 = list = a.WashMax;
                    if (list == null) list2 = new List<IDCount>();
                    num2 = b.FieldNumber;
                    do {
                        List<IDCount> list3 = list2;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        // Field 10, read into WashMax and appended after any entries the list
                        // already holds.
                        IDCount val = Read((IDCount)null, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                        list3.Add(val);
                    }
                    while (b.TryReadFieldHeader(num2));
                }
                break;
            case 11:
                // BornProperty
                if (a == null) {
                        Artifact obj11 = new Artifact();
                        global::ProtoBuf.ProtoReader.NoteObject(obj11, b);
                        a = obj11;
                }
                {
                    List<IDCount> list;
                    List<IDCount> list2;
                    global::ProtoBuf.SubItemToken token;
                    list2 = list = a.BornProperty;
                    if (list == null) list2 = new List<IDCount>();
                    num2 = b.FieldNumber;
                    do {
                        List<IDCount> list3 = list2;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        // Field 11, read into BornProperty.
                        IDCount val = Read((IDCount)null, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                        list3.Add(val);
                    }
                    while (b.TryReadFieldHeader(num2));
                }
                break;
            case 12:
                // UpgradeReward
                if (a == null) {
                        Artifact obj12 = new Artifact();
                        global::ProtoBuf.ProtoReader.NoteObject(obj12, b);
                        a = obj12;
                }
                {
                    List<IDCount> list;
                    List<IDCount> list2;
                    global::ProtoBuf.SubItemToken token;
                    list2 = list = a.UpgradeReward;
                    if (list == null) list2 = new List<IDCount>();
                    num2 = b.FieldNumber;
                    do {
                        List<IDCount> list3 = list2;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        // Field 12, read into UpgradeReward.
                        IDCount val = Read((IDCount)null, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                        list3.Add(val);
                    }
                    while (b.TryReadFieldHeader(num2));
                }
                break;
            case 13:
                // TeamUnique
                if (a == null) {
                        Artifact obj13 = new Artifact();
                        global::ProtoBuf.ProtoReader.NoteObject(obj13, b);
                        a = obj13;
                }
                // Field 13 is read as a plain int32, so a value written by a packed or repeated
                // encoding elsewhere would overwrite rather than accumulate.
                num2 = b.ReadInt32();
                a.TeamUnique = num2;
                break;
            case 14:
                // BanHero
                if (a == null) {
                        Artifact obj14 = new Artifact();
                        global::ProtoBuf.ProtoReader.NoteObject(obj14, b);
                        a = obj14;
                }
                {
                    List<int> list;
                    List<int> list2 = list = a.BanHero;
                    if (list == null) list2 = new List<int>();
                    if (b.WireType == global::ProtoBuf.WireType.String) {
                        global::ProtoBuf.SubItemToken st = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, b))
                            list2.Add(b.ReadInt32());
                        global::ProtoBuf.ProtoReader.EndSubItem(st, b);
                    } else {
                        num2 = b.FieldNumber;
                        do list2.Add(b.ReadInt32());
                        while (b.TryReadFieldHeader(num2));
                    }
                }
                break;
            case 15:
                // Show
                if (a == null) {
                        Artifact obj15 = new Artifact();
                        global::ProtoBuf.ProtoReader.NoteObject(obj15, b);
                        a = obj15;
                }
                // Field 15, with the last value winning if it is repeated.
                num2 = b.ReadInt32();
                a.Show = num2;
                break;
            default:
                // An unknown field still needs a target object, because its raw bytes are stored
                // on the object itself.
                if (a == null) {
                        Artifact obj16 = new Artifact();
                        global::ProtoBuf.ProtoReader.NoteObject(obj16, b);
                        a = obj16;
                }
                // AppendExtensionData keeps the unrecognised field on the object so that the Write
                // overload can emit it again. Reading skips nothing silently.
                b.AppendExtensionData(a);
                break;
        }
    }
    // With empty input, or a nested record of length zero, no case has run, so an empty Artifact
    // is created here. Callers therefore never receive null.
    if (a == null) {
                        Artifact obj17 = new Artifact();
                        global::ProtoBuf.ProtoReader.NoteObject(obj17, b);
                        a = obj17;
    }
    return a;
}

/// <summary>
/// Writes the three integer members of ArtifactSlot, under fields 1 to 3, with no lists or strings.
/// A null argument fails at the type check.
/// </summary>
private static void Write(ArtifactSlot a, global::ProtoBuf.ProtoWriter b) {
    // As with Artifact, a derived ArtifactSlot is rejected rather than written with only its base
    // fields.
    if (((object)a).GetType() != typeof(ArtifactSlot)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ArtifactSlot), ((object)a).GetType());
    // Id
    {
    int val = a.Id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
    }
    // Type
    {
    int val = a.Type;
    // All three members are always written. A slot with every value at zero still produces 08 00
    // 10 00 18 00.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
    }
    // RequiredLevel
    {
    int val = a.RequiredLevel;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
    }
    // Unknown fields that Read kept from field numbers other than 1 to 3 are written back after
    // the known ones.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
}
/// <summary>
/// Reads an ArtifactSlot, merging into a when one is given. Repeated fields let the last value win,
/// and missing fields keep their current values.
/// </summary>
private static ArtifactSlot Read(ArtifactSlot a, global::ProtoBuf.ProtoReader b) {
    int num;
    // The loop ends when ReadFieldHeader returns 0, which is the end of input or the end of the
    // enclosing sub-item.
    while ((num = b.ReadFieldHeader()) > 0) {
        int num2;
        switch (num) {
            case 1:
                // Id
                if (a == null) {
                        ArtifactSlot obj = new ArtifactSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                }
                // Id is field 1. Each case creates the slot lazily and registers it with
                // NoteObject, as in the Artifact reader.
                num2 = b.ReadInt32();
                a.Id = num2;
                break;
            case 2:
                // Type
                if (a == null) {
                        ArtifactSlot obj2 = new ArtifactSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(obj2, b);
                        a = obj2;
                }
                num2 = b.ReadInt32();
                a.Type = num2;
                break;
            case 3:
                // RequiredLevel
                if (a == null) {
                        ArtifactSlot obj3 = new ArtifactSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(obj3, b);
                        a = obj3;
                }
                num2 = b.ReadInt32();
                // RequiredLevel, field 3, is the highest number this reader knows. Field 4 or
                // higher falls to the default branch.
                a.RequiredLevel = num2;
                break;
            default:
                if (a == null) {
                        ArtifactSlot obj4 = new ArtifactSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(obj4, b);
                        a = obj4;
                }
                // An unrecognised field is stored as extension data on the slot rather than being
                // dropped.
                b.AppendExtensionData(a);
                break;
        }
    }
    // Guarantees a non-null result even when the input held no fields at all.
    if (a == null) {
                        ArtifactSlot obj5 = new ArtifactSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(obj5, b);
                        a = obj5;
    }
    return a;
}

/// <summary>
/// Writes the members of ArtifactStar in ascending order from field 1 to field 16. Scalars are
/// always written, and lists only when they are non-null.
/// </summary>
private static void Write(ArtifactStar a, global::ProtoBuf.ProtoWriter b) {
    // A derived ArtifactStar makes ThrowUnexpectedSubtype throw, so only the exact type is
    // written.
    if (((object)a).GetType() != typeof(ArtifactStar)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ArtifactStar), ((object)a).GetType());
    // Id
    {
    int val = a.Id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
    }
    // Type
    {
    int val = a.Type;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
    }
    // Star
    {
    int val = a.Star;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
    }
    // SpeSkillId
    {
    int val = a.SpeSkillId;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
    }
    // SpeSkillPower
    {
    // SpeSkillPower is field 5 (tag 0x28).
    int val = a.SpeSkillPower;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
    }
    // SkillId
    {
    List<int> val = a.SkillId;
    if (val != null) {
    List<int> list = val;
    // SkillId integers are written unpacked, one field-6 header each (tag 0x30). [101] gives 30
    // 65.
    foreach(int val2 in list) {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val2, b);
    }
    }
    }
    // SkillPower
    {
    // SkillPower is a single int under field 7, which is separate from the SkillId list even
    // though the names pair up.
    int val = a.SkillPower;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
    }
    // PropID
    {
    List<IDCount> val = a.PropID;
    if (val != null) {
    List<IDCount> list = val;
    foreach(IDCount val2 in list) {
    // Each PropID entry is a nested IDCount record under field 8, with a length prefix handled by
    // the StartSubItem/EndSubItem pair.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, b);
    global::ProtoBuf.SubItemToken st = global::ProtoBuf.ProtoWriter.StartSubItem(val2, b);
    Write(val2, b);
    global::ProtoBuf.ProtoWriter.EndSubItem(st, b);
    }
    }
    }
    // CostResourse
    {
    List<IDCount> val = a.CostResourse;
    if (val != null) {
    List<IDCount> list = val;
    foreach(IDCount val2 in list) {
    // CostResourse uses field 9 (tag 0x4A). Skipping a null list means the reader's list is left
    // as it was.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, b);
    global::ProtoBuf.SubItemToken st = global::ProtoBuf.ProtoWriter.StartSubItem(val2, b);
    Write(val2, b);
    global::ProtoBuf.ProtoWriter.EndSubItem(st, b);
    }
    }
    }
    // CostItem
    {
    List<IDCount> val = a.CostItem;
    if (val != null) {
    List<IDCount> list = val;
    foreach(IDCount val2 in list) {
    // CostItem uses field 10. Each entry is framed separately, so N entries produce N records.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, b);
    global::ProtoBuf.SubItemToken st = global::ProtoBuf.ProtoWriter.StartSubItem(val2, b);
    Write(val2, b);
    global::ProtoBuf.ProtoWriter.EndSubItem(st, b);
    }
    }
    }
    // SuccessRate
    {
    // SuccessRate is written even at 0, unlike the lists, which vanish when null or empty.
    int val = a.SuccessRate;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
    }
    // CostItem2
    {
    List<IDCount> val = a.CostItem2;
    if (val != null) {
    List<IDCount> list = val;
    foreach(IDCount val2 in list) {
    // CostItem2 uses field 12, with the same framing as CostItem.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, b);
    global::ProtoBuf.SubItemToken st = global::ProtoBuf.ProtoWriter.StartSubItem(val2, b);
    Write(val2, b);
    global::ProtoBuf.ProtoWriter.EndSubItem(st, b);
    }
    }
    }
    // SuccessRate2
    {
    int val = a.SuccessRate2;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
    }
    // GrowthRate
    {
    // GrowthRate is field 14 (tag 0x70).
    int val = a.GrowthRate;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
    }
    // RequiredStrengthenLevel
    {
    // Field 15 (tag 0x78) is the last field that fits a one-byte tag.
    int val = a.RequiredStrengthenLevel;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
    }
    // UpgradeReward
    {
    List<IDCount> val = a.UpgradeReward;
    if (val != null) {
    List<IDCount> list = val;
    foreach(IDCount val2 in list) {
    // Field 16 with String wire type gives tag (16 << 3) | 2 = 130, which needs two varint bytes,
    // 82 01. This is the only two-byte tag in this file.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, b);
    global::ProtoBuf.SubItemToken st = global::ProtoBuf.ProtoWriter.StartSubItem(val2, b);
    Write(val2, b);
    global::ProtoBuf.ProtoWriter.EndSubItem(st, b);
    }
    }
    }
    // Re-emits fields kept from reading, so round trips preserve numbers above 16 or any others
    // this code does not map.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
}
/// <summary>
/// Reads an ArtifactStar into a, or into a new instance when a is null. Scalar fields overwrite,
/// list fields append, and a non-null object is always returned.
/// </summary>
private static ArtifactStar Read(ArtifactStar a, global::ProtoBuf.ProtoReader b) {
    int num;
    // Fields are dispatched as they arrive, so their order on the wire does not matter to the
    // result, apart from the order of entries within each list.
    while ((num = b.ReadFieldHeader()) > 0) {
        int num2;
        switch (num) {
            case 1:
                // Id
                if (a == null) {
                        ArtifactStar obj = new ArtifactStar();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                }
                num2 = b.ReadInt32();
                a.Id = num2;
                break;
            case 2:
                // Type
                if (a == null) {
                        ArtifactStar obj2 = new ArtifactStar();
                        global::ProtoBuf.ProtoReader.NoteObject(obj2, b);
                        a = obj2;
                }
                num2 = b.ReadInt32();
                a.Type = num2;
                break;
            case 3:
                // Star
                if (a == null) {
                        ArtifactStar obj3 = new ArtifactStar();
                        global::ProtoBuf.ProtoReader.NoteObject(obj3, b);
                        a = obj3;
                }
                // Star, field 3, is read as a varint int32. If the field occurs more than once,
                // the last occurrence wins.
                num2 = b.ReadInt32();
                a.Star = num2;
                break;
            case 4:
                // SpeSkillId
                if (a == null) {
                        ArtifactStar obj4 = new ArtifactStar();
                        global::ProtoBuf.ProtoReader.NoteObject(obj4, b);
                        a = obj4;
                }
                num2 = b.ReadInt32();
                a.SpeSkillId = num2;
                break;
            case 5:
                // SpeSkillPower
                if (a == null) {
                        ArtifactStar obj5 = new ArtifactStar();
                        global::ProtoBuf.ProtoReader.NoteObject(obj5, b);
                        a = obj5;
                }
                num2 = b.ReadInt32();
                a.SpeSkillPower = num2;
                break;
            case 6:
                // SkillId
                if (a == null) {
                        ArtifactStar obj6 = new ArtifactStar();
                        global::ProtoBuf.ProtoReader.NoteObject(obj6, b);
                        a = obj6;
                }
                {
                    List<int> list;
                    // SkillId entries are appended to the list the object already holds.
                    List<int> list2 = list = a.SkillId;
                    if (list == null) list2 = new List<int>();
                    // The packed form is accepted as well as the unpacked form that Write
                    // produces. 32 03 01 02 03 yields 1, 2 and 3.
                    if (b.WireType == global::ProtoBuf.WireType.String) {
                        global::ProtoBuf.SubItemToken st = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, b))
                            list2.Add(b.ReadInt32());
                        global::ProtoBuf.ProtoReader.EndSubItem(st, b);
                    } else {
                        // Consecutive unpacked field-6 headers are consumed together. Any other
                        // field number ends the run and returns control to the outer loop.
                        num2 = b.FieldNumber;
                        do list2.Add(b.ReadInt32());
                        while (b.TryReadFieldHeader(num2));
                    }
                }
                break;
            case 7:
                // SkillPower
                if (a == null) {
                        ArtifactStar obj7 = new ArtifactStar();
                        global::ProtoBuf.ProtoReader.NoteObject(obj7, b);
                        a = obj7;
                }
                num2 = b.ReadInt32();
                a.SkillPower = num2;
                break;
            case 8:
                // PropID
                if (a == null) {
                        ArtifactStar obj8 = new ArtifactStar();
                        global::ProtoBuf.ProtoReader.NoteObject(obj8, b);
                        a = obj8;
                }
                {
                    List<IDCount> list;
                    List<IDCount> list2;
                    global::ProtoBuf.SubItemToken token;
                    list2 = list = a.PropID;
                    if (list == null) list2 = new List<IDCount>();
                    // PropID records are read one sub-item at a time. TryReadFieldHeader stops at
                    // the first header that is not field 8.
                    num2 = b.FieldNumber;
                    do {
                        List<IDCount> list3 = list2;
                        // Each record gets a fresh IDCount, because null is passed to Read, and
                        // EndSubItem must run before the next header check.
                        token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        IDCount val = Read((IDCount)null, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                        list3.Add(val);
                    }
                    while (b.TryReadFieldHeader(num2));
                }
                break;
            case 9:
                // CostResourse
                if (a == null) {
                        ArtifactStar obj9 = new ArtifactStar();
                        global::ProtoBuf.ProtoReader.NoteObject(obj9, b);
                        a = obj9;
                }
                {
                    List<IDCount> list;
                    List<IDCount> list2;
                    global::ProtoBuf.SubItemToken token;
                    list2 = list = a.CostResourse;
                    if (list == null) list2 = new List<IDCount>();
                    num2 = b.FieldNumber;
                    do {
                        List<IDCount> list3 = list2;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        // CostResourse, field 9, is read the same way and appended in arrival
                        // order.
                        IDCount val = Read((IDCount)null, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                        list3.Add(val);
                    }
                    while (b.TryReadFieldHeader(num2));
                }
                break;
            case 10:
                // CostItem
                if (a == null) {
                        ArtifactStar obj10 = new ArtifactStar();
                        global::ProtoBuf.ProtoReader.NoteObject(obj10, b);
                        a = obj10;
                }
                {
                    List<IDCount> list;
                    List<IDCount> list2;
                    global::ProtoBuf.SubItemToken token;
                    list2 = list = a.CostItem;
                    if (list == null) list2 = new List<IDCount>();
                    num2 = b.FieldNumber;
                    do {
                        List<IDCount> list3 = list2;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        // CostItem, field 10.
                        IDCount val = Read((IDCount)null, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                        list3.Add(val);
                    }
                    while (b.TryReadFieldHeader(num2));
                }
                break;
            case 11:
                // SuccessRate
                if (a == null) {
                        ArtifactStar obj11 = new ArtifactStar();
                        global::ProtoBuf.ProtoReader.NoteObject(obj11, b);
                        a = obj11;
                }
                num2 = b.ReadInt32();
                // SuccessRate is a plain scalar. An absent field 11 keeps whatever value a held
                // before the call.
                a.SuccessRate = num2;
                break;
            case 12:
                // CostItem2
                if (a == null) {
                        ArtifactStar obj12 = new ArtifactStar();
                        global::ProtoBuf.ProtoReader.NoteObject(obj12, b);
                        a = obj12;
                }
                {
                    List<IDCount> list;
                    List<IDCount> list2;
                    global::ProtoBuf.SubItemToken token;
                    list2 = list = a.CostItem2;
                    if (list == null) list2 = new List<IDCount>();
                    num2 = b.FieldNumber;
                    do {
                        List<IDCount> list3 = list2;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        // CostItem2, field 12, fills its own list, separate from CostItem.
                        IDCount val = Read((IDCount)null, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                        list3.Add(val);
                    }
                    while (b.TryReadFieldHeader(num2));
                }
                break;
            case 13:
                // SuccessRate2
                if (a == null) {
                        ArtifactStar obj13 = new ArtifactStar();
                        global::ProtoBuf.ProtoReader.NoteObject(obj13, b);
                        a = obj13;
                }
                num2 = b.ReadInt32();
                a.SuccessRate2 = num2;
                break;
            case 14:
                // GrowthRate
                if (a == null) {
                        ArtifactStar obj14 = new ArtifactStar();
                        global::ProtoBuf.ProtoReader.NoteObject(obj14, b);
                        a = obj14;
                }
                num2 = b.ReadInt32();
                a.GrowthRate = num2;
                break;
            case 15:
                // RequiredStrengthenLevel
                if (a == null) {
                        ArtifactStar obj15 = new ArtifactStar();
                        global::ProtoBuf.ProtoReader.NoteObject(obj15, b);
                        a = obj15;
                }
                num2 = b.ReadInt32();
                // RequiredStrengthenLevel, field 15.
                a.RequiredStrengthenLevel = num2;
                break;
            case 16:
                // UpgradeReward
                if (a == null) {
                        ArtifactStar obj16 = new ArtifactStar();
                        global::ProtoBuf.ProtoReader.NoteObject(obj16, b);
                        a = obj16;
                }
                {
                    List<IDCount> list;
                    List<IDCount> list2;
                    global::ProtoBuf.SubItemToken token;
                    list2 = list = a.UpgradeReward;
                    if (list == null) list2 = new List<IDCount>();
                    // UpgradeReward arrives under the two-byte tag for field 16. ReadFieldHeader
                    // has already decoded it to 16, so the switch matches it like any other field.
                    num2 = b.FieldNumber;
                    do {
                        List<IDCount> list3 = list2;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        IDCount val = Read((IDCount)null, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                        list3.Add(val);
                    }
                    while (b.TryReadFieldHeader(num2));
                }
                break;
            default:
                if (a == null) {
                        ArtifactStar obj17 = new ArtifactStar();
                        global::ProtoBuf.ProtoReader.NoteObject(obj17, b);
                        a = obj17;
                }
                // Fields outside 1 to 16 are kept as extension data for the Write overload to
                // re-emit.
                b.AppendExtensionData(a);
                break;
        }
    }
    // Empty input yields an empty ArtifactStar rather than null.
    if (a == null) {
                        ArtifactStar obj18 = new ArtifactStar();
                        global::ProtoBuf.ProtoReader.NoteObject(obj18, b);
                        a = obj18;
    }
    // Returns either the caller's instance, now updated, or the instance created during reading.
    return a;
}

    }
}
