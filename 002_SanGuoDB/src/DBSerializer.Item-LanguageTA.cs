#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace SanGuo.DB
{
    public sealed partial class DBSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes one Item as fields 1 to 29 in ascending field-number order, then any unknown
        /// fields kept from an earlier read. a must be non-null, because a.GetType() is evaluated
        /// first. The eighteen int properties are written even when zero. An Item with all ints 0
        /// and null lists and strings still takes 43 bytes: eleven fields below 16 at 2 bytes each,
        /// plus seven fields from 20 up at 3 bytes each.
        /// </summary>
        static void Write(global::SanGuo.DB.Item a, global::ProtoBuf.ProtoWriter b)
        {
            // Type references are compared exactly. A subclass of Item is rejected with an
            // exception instead of being written as a plain Item.
            if ((object)a.GetType() != (object)typeof(global::SanGuo.DB.Item))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Item), a.GetType());
            // field is reused for every int property. WriteInt32 uses plain varint encoding, not
            // zigzag. 0 takes one byte and 300 takes two, but any negative value takes ten because
            // it is sign-extended to 64 bits.
            int field = a.ItemID;
            // Field 1 with wire type Variant has the tag byte (1 << 3) | 0 = 8, so an ItemID of
            // 300 goes out as 08 AC 02. The low seven bits of 300 are 0x2C, which gains the
            // continuation bit to become 0xAC, and the remaining 300 >> 7 = 2 follows as the last
            // byte.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(field, b);
            // field has to be reloaded before each header, or the previous property's value would
            // be written under the new field number. The assignment, the header and the WriteInt32
            // after it always form one unit.
            field = a.ItemType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(field, b);
            // ItemColor and ItemSequence, fields 3 and 4, use the tag bytes 0x18 and 0x20. The
            // first four ints therefore cost eight bytes when all are zero and 44 when all are
            // negative, at 1 tag byte plus 10 value bytes each.
            field = a.ItemColor;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(field, b);
            field = a.ItemSequence;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(field, b);
            // A null list writes nothing, and so does an empty one, so a reader cannot tell the
            // two apart. Each element gets its own header; three values cost three tag bytes plus
            // their varints.
            if(a.ItemPropLimit != null) { var list = a.ItemPropLimit; foreach(int i in list) {
                // Field 5 as Variant has the tag (5 << 3) | 0 = 40, or 0x28. A list [7, 7] writes
                // 28 07 28 07. Duplicates stay, list order is kept, and Read appends the values
                // back in that same order.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
                global::ProtoBuf.ProtoWriter.WriteInt32(i, b);
            }}
            // ItemPropType comes after the whole ItemPropLimit run, so on the wire every field 5
            // element is contiguous. The reader's one-pass loop for field 5 stops at this field 6
            // header, 0x30, and hands it to the outer loop.
            field = a.ItemPropType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(field, b);
            // Field 7 with wire type String has the tag byte (7 << 3) | 2 = 58.
            if(a.ItemPropCost != null) { var list = a.ItemPropCost; foreach(global::SanGuo.DB.IDCount i in list) {
                // An IDCount whose body is n bytes costs the tag byte 0x3A, then a varint length
                // of n, which is one byte while n is below 128, then the n body bytes. A body of
                // no bytes still costs the two bytes 3A 00.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, b);
                // Each IDCount is nested as a length-delimited block. The token from StartSubItem
                // must reach the matching EndSubItem before the next header is written. Write(i,
                // b) resolves to the IDCount overload through the static type of i.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(i, b);
                Write(i, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }}
            // Fields 8 to 13 use the one-byte tags 0x40, 0x48, 0x50, 0x58, 0x60 and 0x68. The six
            // ints from ItemPropValue to CombineCount therefore cost 12 bytes when all are zero
            // and 66 when all are negative.
            field = a.ItemPropValue;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(field, b);
            field = a.ItemEffectValue;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(field, b);
            field = a.Prop;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(field, b);
            field = a.CombineType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(field, b);
            field = a.CombineResult;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(field, b);
            field = a.CombineCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(field, b);
            // CombineRequire and CombineCost, fields 14 and 15, follow the same nested-block
            // pattern as field 7.
            if(a.CombineRequire != null) { var list = a.CombineRequire; foreach(global::SanGuo.DB.IDCount i in list) {
                // CombineRequire uses the tag (14 << 3) | 2 = 114, or 0x72. Each element is closed
                // with EndSubItem inside the loop body, so a list of three IDCount values gives
                // three separate blocks, each with its own header and length.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(i, b);
                Write(i, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }}
            if(a.CombineCost != null) { var list = a.CombineCost; foreach(global::SanGuo.DB.IDCount i in list) {
                // CombineCost's tag is (15 << 3) | 2 = 122, or 0x7A. It is the highest
                // length-delimited tag in this message that still fits in one byte.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(i, b);
                Write(i, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }}
            // tmp is reused for all four strings, the way field is reused for ints. Each property
            // is read once into it, so the null test and the write below always use the same
            // reference.
            string tmp = a.ItemName;
            // Only a null string is skipped; any non-null string is written with its header. On
            // reading, an absent field leaves the property as it was.
            if((object)tmp != null) {
                // From field 16 on, a tag no longer fits in one varint byte. Here (16 << 3) | 2 =
                // 130, which takes two bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, b);
                // WriteString emits a varint byte length followed by the UTF-8 bytes, so an
                // ItemName of "abc" becomes 82 01 03 61 62 63. A name of 200 UTF-8 bytes needs the
                // two-byte length C8 01, because 200 is 72 + 128 and 72 with the continuation bit
                // is 0xC8.
                global::ProtoBuf.ProtoWriter.WriteString(tmp, b);
            }
            tmp = a.ItemDes;
            if((object)tmp != null) {
                // ItemDes uses field 17, whose tag (17 << 3) | 2 = 138 is written as the two bytes
                // 8A 01.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, b);
            }
            tmp = a.ItemDes1;
            if((object)tmp != null) {
                // ItemDes1 uses field 18, with tag 146, written as 92 01.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, b);
            }
            tmp = a.ItemIcon;
            if((object)tmp != null) {
                // ItemIcon uses field 19, with tag 154, written as 9A 01. When all four strings
                // are non-null, each adds two tag bytes, at least one length byte and its UTF-8
                // content.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, b);
            }
            field = a.ItemSave;
            // ItemSave's tag (20 << 3) | 0 = 160 is written as A0 01, so a zero ItemSave goes out
            // as A0 01 00.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(field, b);
            field = a.ItemTips;
            // ItemTips and ErrorType, fields 21 and 22, use the tags 168 and 176, written as A8 01
            // and B0 01.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(field, b);
            field = a.ErrorType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(field, b);
            // ItemProduce is field 23, so its tag (23 << 3) | 2 = 186 takes two bytes.
            if(a.ItemProduce != null) { var list = a.ItemProduce; foreach(global::SanGuo.DB.IDCount i in list) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(i, b);
                Write(i, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }}
            // Recycle holds plain ints written unpacked, like ItemPropLimit. Read also accepts the
            // packed form for it.
            if(a.Recycle != null) { var list = a.Recycle; foreach(int i in list) {
                // Field 24 as Variant has tag 192, written as C0 01. A Recycle list [1, 2, 3]
                // therefore becomes C0 01 01 C0 01 02 C0 01 03, which is nine bytes. The packed
                // form that Read also accepts, C2 01 03 01 02 03, would take six.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, b);
                global::ProtoBuf.ProtoWriter.WriteInt32(i, b);
            }}
            // RecycleItem is field 25, nested like ItemPropCost.
            if(a.RecycleItem != null) { var list = a.RecycleItem; foreach(global::SanGuo.DB.IDCount i in list) {
                // Field 25 with wire type String has tag 202, written as CA 01. Each RecycleItem
                // element therefore costs two tag bytes, its length varint and its body.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(i, b);
                Write(i, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }}
            field = a.MaxUse;
            // MaxUse, Frame, Artifact and TalentExp, fields 26 to 29, use the tags 208, 216, 224
            // and 232. These are written as D0 01, D8 01, E0 01 and E8 01.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(field, b);
            field = a.Frame;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(field, b);
            field = a.Artifact;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(field, b);
            field = a.TalentExp;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, b);
            // Fields 1 to 29 are all handled by name, so every field that Read stores as extension
            // data has a number above 29. The fields appended next therefore still come after
            // every known field number.
            global::ProtoBuf.ProtoWriter.WriteInt32(field, b);
            // Emits the fields that Read could not map to a property and stored on the object,
            // after all known fields. Without this call, a read-then-write cycle would drop every
            // field number not listed above.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads fields into a, or into a new Item when a is null. The object is created on the
        /// first field, or at the end if there were none. Fields may arrive in any order and any
        /// number of times, and for int and string properties the last value seen wins.
        /// </summary>
        static global::SanGuo.DB.Item Read(global::SanGuo.DB.Item a, global::ProtoBuf.ProtoReader b)
        {
            // num holds the field number of the header just read. b.FieldNumber carries the same
            // value, and that is what the list branches capture for TryReadFieldHeader.
            int num;
            // ReadFieldHeader returns 0 at the end of the input or of the enclosing sub-item,
            // which ends the loop. 0 is never a valid field number.
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // The field number is tested against 1, 2 and so on up to 29 in turn. Field 29
                // fails 28 tests before reaching its branch, and any other number falls through to
                // the innermost branch.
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
                                                            if (num != 12)
                                                            {
                                                                if (num != 13)
                                                                {
                                                                    if (num != 14)
                                                                    {
                                                                        if (num != 15)
                                                                        {
                                                                            if (num != 16)
                                                                            {
                                                                                if (num != 17)
                                                                                {
                                                                                    if (num != 18)
                                                                                    {
                                                                                        if (num != 19)
                                                                                        {
                                                                                            if (num != 20)
                                                                                            {
                                                                                                if (num != 21)
                                                                                                {
                                                                                                    if (num != 22)
                                                                                                    {
                                                                                                        if (num != 23)
                                                                                                        {
                                                                                                            if (num != 24)
                                                                                                            {
                                                                                                                if (num != 25)
                                                                                                                {
                                                                                                                    if (num != 26)
                                                                                                                    {
                                                                                                                        if (num != 27)
                                                                                                                        {
                                                                                                                            if (num != 28)
                                                                                                                            {
                                                                                                                                // When this test is true, the number is above 29,
                                                                                                                                // because num is positive inside the loop and 1 to
                                                                                                                                // 28 have already been ruled out.
                                                                                                                                if (num != 29)
                                                                                                                                {
                                                                                                                                    // Field numbers outside 1 to 29 are not skipped but
                                                                                                                                    // stored on the object, so a later Write can emit
                                                                                                                                    // them again unchanged.
                                                                                                                                    if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                                                                                                    // AppendExtensionData takes an IExtensible, so Item
                                                                                                                                    // must implement that interface. Storing the field
                                                                                                                                    // also consumes its value, whatever its wire type,
                                                                                                                                    // so the loop resumes at the next header.
                                                                                                                                    b.AppendExtensionData(a);
                                                                                                                                }
                                                                                                                                else
                                                                                                                                {
                                                                                                                                    if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                                                                                                    // A negative TalentExp written as a ten-byte varint
                                                                                                                                    // reads back unchanged, because ReadInt32 keeps the
                                                                                                                                    // low 32 bits of the sign-extended value. For
                                                                                                                                    // example, FF FF FF FF FF FF FF FF FF 01 gives -1.
                                                                                                                                    a.TalentExp = b.ReadInt32();
                                                                                                                                }
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                                                                                                a.Artifact = b.ReadInt32();
                                                                                                                            }
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                                                                                            a.Frame = b.ReadInt32();
                                                                                                                        }
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                                                                                        // Fields 26 to 29 replace their property on each
                                                                                                                        // occurrence. A stream carrying MaxUse as 5 and
                                                                                                                        // later as 9 leaves MaxUse at 9.
                                                                                                                        a.MaxUse = b.ReadInt32();
                                                                                                                    }
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                                                                                    // When RecycleItem already holds a list, decoded
                                                                                                                    // elements are added to it. Reading into a
                                                                                                                    // pre-filled Item therefore extends that list
                                                                                                                    // instead of replacing it.
                                                                                                                    global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> list = a.RecycleItem;
                                                                                                                    if (list == null) list = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                                                                                                                    // Take a stream holding three field 25 elements
                                                                                                                    // followed by field 26. The loop body runs three
                                                                                                                    // times, TryReadFieldHeader then declines the D0 01
                                                                                                                    // header, and the outer loop reads it as field 26.
                                                                                                                    int fieldNumber = b.FieldNumber;
                                                                                                                    // Consecutive elements with the same field number
                                                                                                                    // are consumed here in one pass. TryReadFieldHeader
                                                                                                                    // only advances when the next header carries this
                                                                                                                    // field number, so a different field is left for the
                                                                                                                    // outer loop. Elements of field 25 that reappear
                                                                                                                    // later, after other fields, re-enter this branch
                                                                                                                    // and are added again.
                                                                                                                    do {
                                                                                                                        // StartSubItem reads the length prefix and confines
                                                                                                                        // the nested Read to that block. Read gets null, so
                                                                                                                        // every element is a fresh IDCount. EndSubItem
                                                                                                                        // throws if the nested read did not stop exactly at
                                                                                                                        // the end of the block.
                                                                                                                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                                                                                                        global::SanGuo.DB.IDCount item = Read((global::SanGuo.DB.IDCount)null, b);
                                                                                                                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                                                                                                                        // Add keeps stream order, so RecycleItem elements
                                                                                                                        // come back in the order Write emitted them.
                                                                                                                        list.Add(item);
                                                                                                                    } while (b.TryReadFieldHeader(fieldNumber));
                                                                                                                }
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                                                                                // As for RecycleItem, decoded Recycle values are
                                                                                                                // added after any values an existing list already
                                                                                                                // holds.
                                                                                                                global::System.Collections.Generic.List<int> list = a.Recycle;
                                                                                                                if (list == null) list = new global::System.Collections.Generic.List<int>();
                                                                                                                // Accepts both encodings of a repeated int. Unpacked
                                                                                                                // form has one varint per header. Packed form is a
                                                                                                                // single length-delimited block of varints. Write
                                                                                                                // always emits the unpacked form, but the reader
                                                                                                                // takes either, so data from another protobuf writer
                                                                                                                // still loads.
                                                                                                                if (b.WireType != global::ProtoBuf.WireType.String) {
                                                                                                                    // In unpacked form, C0 01 01 C0 01 02 C0 01 03 is
                                                                                                                    // consumed in one pass of this loop, adding 1, 2 and
                                                                                                                    // 3. The number captured here is 24.
                                                                                                                    int fieldNumber = b.FieldNumber;
                                                                                                                    do {
                                                                                                                        list.Add(b.ReadInt32());
                                                                                                                    } while (b.TryReadFieldHeader(fieldNumber));
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    // The packed case arrives under one header, for
                                                                                                                    // example C2 01 03 01 02 03 for 1, 2 and 3.
                                                                                                                    // StartSubItem reads the length 3, and the loop
                                                                                                                    // below reads three one-byte varints.
                                                                                                                    global::ProtoBuf.SubItemToken  __pbn__pakced = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                                                                                                    // HasSubValue stays true while bytes remain inside
                                                                                                                    // the packed block, so an empty block adds nothing.
                                                                                                                    // EndSubItem then requires that the block was
                                                                                                                    // consumed exactly.
                                                                                                                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, b))
                                                                                                                        list.Add(b.ReadInt32());
                                                                                                                    global::ProtoBuf.ProtoReader.EndSubItem(__pbn__pakced, b);
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                                                                            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> list = a.ItemProduce;
                                                                                                            if (list == null) list = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                                                                                                            // ItemProduce uses the same per-element loop with
                                                                                                            // field number 23. A run of field 23 headers broken
                                                                                                            // by another field is handled in two separate passes
                                                                                                            // of this branch, and each pass captures 23 afresh.
                                                                                                            int fieldNumber = b.FieldNumber;
                                                                                                            do {
                                                                                                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                                                                                                global::SanGuo.DB.IDCount item = Read((global::SanGuo.DB.IDCount)null, b);
                                                                                                                global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                                                                                                                list.Add(item);
                                                                                                            } while (b.TryReadFieldHeader(fieldNumber));
                                                                                                        }
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                                                                        a.ErrorType = b.ReadInt32();
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                                                                    a.ItemTips = b.ReadInt32();
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                                                                // ItemSave, ItemTips and ErrorType arrive with
                                                                                                // two-byte tags but decode exactly like the
                                                                                                // one-byte-tag ints. ReadFieldHeader has already
                                                                                                // split the tag into field number and wire type.
                                                                                                a.ItemSave = b.ReadInt32();
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                                                            // The null check leaves the existing ItemIcon in
                                                                                            // place if no string comes back.
                                                                                            string tmp = b.ReadString();
                                                                                            if (tmp != null) a.ItemIcon = tmp;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                                                        string tmp = b.ReadString();
                                                                                        if (tmp != null) a.ItemDes1 = tmp;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                                                    string tmp = b.ReadString();
                                                                                    if (tmp != null) a.ItemDes = tmp;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                                                string tmp = b.ReadString();
                                                                                // A repeated field 16 replaces ItemName, so the
                                                                                // stream 82 01 01 61 82 01 01 62 leaves ItemName as
                                                                                // "b".
                                                                                if (tmp != null) a.ItemName = tmp;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                                            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> list = a.CombineCost;
                                                                            if (list == null) list = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                                                                            // CombineCost elements arrive as field 15 blocks. A
                                                                            // field 14 element between two of them splits field
                                                                            // 15 into two passes, and within each pass elements
                                                                            // are added in stream order.
                                                                            int fieldNumber = b.FieldNumber;
                                                                            do {
                                                                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                                                                global::SanGuo.DB.IDCount item = Read((global::SanGuo.DB.IDCount)null, b);
                                                                                global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                                                                                list.Add(item);
                                                                            } while (b.TryReadFieldHeader(fieldNumber));
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                                        // CombineRequire's blocks carry the tag 0x72. Write
                                                                        // emits them all together, so data from Write needs
                                                                        // one pass of this loop.
                                                                        global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> list = a.CombineRequire;
                                                                        if (list == null) list = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                                                                        int fieldNumber = b.FieldNumber;
                                                                        do {
                                                                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                                                            global::SanGuo.DB.IDCount item = Read((global::SanGuo.DB.IDCount)null, b);
                                                                            global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                                                                            list.Add(item);
                                                                        } while (b.TryReadFieldHeader(fieldNumber));
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                                    // CombineCount, like every int field here, is stored
                                                                    // as read with no range check, so 0 and negative
                                                                    // values load unchanged.
                                                                    a.CombineCount = b.ReadInt32();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                                a.CombineResult = b.ReadInt32();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                            a.CombineType = b.ReadInt32();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                        // Prop is field 10, so its tag is the single byte
                                                        // 0x50. The bytes 50 AC 02 set Prop to 300.
                                                        a.Prop = b.ReadInt32();
                                                    }
                                                }
                                                else
                                                {
                                                    if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                    a.ItemEffectValue = b.ReadInt32();
                                                }
                                            }
                                            else
                                            {
                                                if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                                // ItemPropValue is field 8, and its tag 0x40 is
                                                // already consumed here. The bytes 40 05 set it to
                                                // 5.
                                                a.ItemPropValue = b.ReadInt32();
                                            }
                                        }
                                        else
                                        {
                                            if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> list = a.ItemPropCost;
                                            if (list == null) list = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                                            // Write places all field 7 elements together, so data
                                            // it produced is read here in a single pass of the
                                            // do-while.
                                            int fieldNumber = b.FieldNumber;
                                            do {
                                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                                global::SanGuo.DB.IDCount item = Read((global::SanGuo.DB.IDCount)null, b);
                                                global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                                                list.Add(item);
                                            } while (b.TryReadFieldHeader(fieldNumber));
                                        }
                                    }
                                    else
                                    {
                                        if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                        // In data from Write, field 6 follows the field 5 run. The
                                        // field 5 loop has therefore just handed control back to
                                        // the outer loop when this branch runs.
                                        a.ItemPropType = b.ReadInt32();
                                    }
                                }
                                else
                                {
                                    if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                    global::System.Collections.Generic.List<int> list = a.ItemPropLimit;
                                    if (list == null) list = new global::System.Collections.Generic.List<int>();
                                    // Field 5 may come unpacked, one value per header, or packed,
                                    // as in the branch below.
                                    if (b.WireType != global::ProtoBuf.WireType.String) {
                                        // In unpacked form, 28 07 28 07 30 00 adds 7 twice in one
                                        // pass. It then leaves the field 6 header 0x30 for the
                                        // outer loop, which sets ItemPropType to 0.
                                        int fieldNumber = b.FieldNumber;
                                        do {
                                            list.Add(b.ReadInt32());
                                        } while (b.TryReadFieldHeader(fieldNumber));
                                    }
                                    else
                                    {
                                        // A packed field 5 is one length-delimited block holding
                                        // several varints.
                                        global::ProtoBuf.SubItemToken  __pbn__pakced = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                        // A packed field 5 has the tag (5 << 3) | 2 = 42. So 2A 02
                                        // 07 07 adds 7 twice, the same result as the unpacked 28
                                        // 07 28 07.
                                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, b))
                                            list.Add(b.ReadInt32());
                                        global::ProtoBuf.ProtoReader.EndSubItem(__pbn__pakced, b);
                                    }
                                }
                            }
                            else
                            {
                                if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                                // ItemSequence is field 4 with tag 0x20. The bytes 20 00 set it to
                                // 0, which is also what Write emits for an all-zero Item.
                                a.ItemSequence = b.ReadInt32();
                            }
                        }
                        else
                        {
                            if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                            a.ItemColor = b.ReadInt32();
                        }
                    }
                    else
                    {
                        if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                        a.ItemType = b.ReadInt32();
                    }
                }
                else
                {
                    // Every branch repeats the lazy creation, because whichever field comes first
                    // must create the Item. NoteObject registers it with the reader before any
                    // value is stored.
                    if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    // A later field 1 overwrites this value, so the last ItemID in the stream
                    // wins.
                    a.ItemID = b.ReadInt32();
                }
            }
            // Input with no fields, such as a zero-length block, still yields a default Item. This
            // method never returns null.
            if(a == null) { a = new global::SanGuo.DB.Item(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            // When a is passed in non-null it is never reassigned. The same instance comes back,
            // so callers may ignore the return value in that case.
            return a;
        }

        /// <summary>
        /// Writes ReasonID as field 1 always, and Key (2) and Language (3) only when non-null, then
        /// any stored unknown fields. As with Item, a must be non-null and exactly of this type.
        /// </summary>
        static void Write(global::SanGuo.DB.KickOutReason a, global::ProtoBuf.ProtoWriter b)
        {
            // The check runs before any byte is written, so a rejected object leaves the output
            // untouched.
            if ((object)a.GetType() != (object)typeof(global::SanGuo.DB.KickOutReason))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.KickOutReason), a.GetType());
            int field = a.ReasonID;
            // ReasonID is always written, so a ReasonID of 0 still costs 08 00. With Key and
            // Language null and no extension data, the whole message is those two bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(field, b);
            string tmp = a.Key;
            if((object)tmp != null) {
                // Key uses the tag (2 << 3) | 2 = 18, or 0x12, so a Key of "ab" becomes 12 02 61
                // 62.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, b);
            }
            tmp = a.Language;
            if((object)tmp != null) {
                // Language uses the tag 0x1A and always comes after Key, whatever order Read met
                // them in.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, b);
            }
            // Unknown fields go last, so a message read as fields 1, 4, 2 is written back as 1, 2,
            // 4.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads fields 1 to 3, and other numbers go to extension data. When a is null and the
        /// input is empty, a new KickOutReason is returned.
        /// </summary>
        static global::SanGuo.DB.KickOutReason Read(global::SanGuo.DB.KickOutReason a, global::ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // Numbers are tested in the order 1, 2, 3. Any other number, such as 4 or 100,
                // reaches the extension branch.
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            // Unknown field numbers are kept on the object so the next Write can
                            // emit them.
                            if(a == null) { a = new global::SanGuo.DB.KickOutReason(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                            // A KickOutReason read from bytes that carry field 4 therefore writes
                            // field 4 back after Language.
                            b.AppendExtensionData(a);
                        }
                        else
                        {
                            if(a == null) { a = new global::SanGuo.DB.KickOutReason(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                            string tmp = b.ReadString();
                            // A second field 3 replaces the first, so of two Language values the
                            // later one stays.
                            if (tmp != null) a.Language = tmp;
                        }
                    }
                    else
                    {
                        if(a == null) { a = new global::SanGuo.DB.KickOutReason(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                        string tmp = b.ReadString();
                        // Key follows the same rule for field 2. A Key already set on a passed-in
                        // a is replaced only when field 2 is present.
                        if (tmp != null) a.Key = tmp;
                    }
                }
                else
                {
                    if(a == null) { a = new global::SanGuo.DB.KickOutReason(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    // A repeated field 1 overwrites this value, so the last ReasonID read wins.
                    a.ReasonID = b.ReadInt32();
                }
            }
            // A zero-length input returns a new KickOutReason with no field set from the stream,
            // so callers never get null.
            if(a == null) { a = new global::SanGuo.DB.KickOutReason(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            return a;
        }

        /// <summary>
        /// Key is field 1 and Value is field 2, both length-delimited and omitted when null.
        /// LanguageCN, LanguageEN and LanguageTA write the same layout, so bytes written for one
        /// decode with the Read of another.
        /// </summary>
        static void Write(global::SanGuo.DB.Language a, global::ProtoBuf.ProtoWriter b)
        {
            // Only an object whose runtime type is exactly Language passes. A derived object
            // throws here even though it carries the same Key and Value.
            if ((object)a.GetType() != (object)typeof(global::SanGuo.DB.Language))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Language), a.GetType());
            string tmp = a.Key;
            if((object)tmp != null) {
                // A Key of "k" and a Value of "v" encode as 0A 01 6B 12 01 76, which is six bytes.
                // With both null and no extension data nothing is written at all, and Read turns
                // that empty input back into a new Language.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, b);
            }
            tmp = a.Value;
            if((object)tmp != null) {
                // Value is written after Key regardless of its length. A Value of 300 UTF-8 bytes
                // gets the length prefix AC 02.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, b);
            }
            // A Language read from fields 1, 3, 2 is written back as 1, 2, 3, because stored
            // unknown fields always go after Value.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Both fields are strings, so a repeated Key or Value simply keeps the last one read.
        /// </summary>
        static global::SanGuo.DB.Language Read(global::SanGuo.DB.Language a, global::ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                    // Only 1 and 2 are known here, so every number from 3 up goes to the extension
                    // branch.
                    if (num != 2)
                    {
                        // Field numbers other than 1 and 2 are stored on the object for the next
                        // Write.
                        if(a == null) { a = new global::SanGuo.DB.Language(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                        // Each stored field keeps its field number, so the next Write emits it
                        // under the same number after Value.
                        b.AppendExtensionData(a);
                    }
                    else
                    {
                        if(a == null) { a = new global::SanGuo.DB.Language(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                        string tmp = b.ReadString();
                        // Reading into an existing Language whose input has no field 2 leaves that
                        // Language's Value as it was.
                        if (tmp != null) a.Value = tmp;
                    }
                }
                else
                {
                    if(a == null) { a = new global::SanGuo.DB.Language(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    string tmp = b.ReadString();
                    // Key keeps the last field 1 in the stream, so 0A 01 61 0A 01 62 leaves Key as
                    // "b".
                    if (tmp != null) a.Key = tmp;
                }
            }
            // Empty input still returns a new Language rather than null.
            if(a == null) { a = new global::SanGuo.DB.Language(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            // Returns the passed-in a when it was non-null, so Read can also refill an existing
            // object in place.
            return a;
        }

        /// <summary>
        /// Same layout as Language: Key as field 1 and Value as field 2, with null strings omitted.
        /// </summary>
        static void Write(global::SanGuo.DB.LanguageCN a, global::ProtoBuf.ProtoWriter b)
        {
            // Only an object whose runtime type is exactly LanguageCN passes. Anything derived
            // from it throws before a byte is written.
            if ((object)a.GetType() != (object)typeof(global::SanGuo.DB.LanguageCN))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.LanguageCN), a.GetType());
            string tmp = a.Key;
            if((object)tmp != null) {
                // Field 1 has the tag 0x0A, followed by the UTF-8 length and bytes of Key. A Key
                // of 127 UTF-8 bytes still has the one-byte length 7F, while one of 128 needs 80
                // 01.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, b);
            }
            tmp = a.Value;
            if((object)tmp != null) {
                // Value follows under the tag 0x12, so a LanguageCN with only Value set starts its
                // bytes with 12.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, b);
            }
            // Unknown fields stored by an earlier LanguageCN Read are written after Value.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Mirrors the Language reader, and empty input still returns a new LanguageCN.
        /// </summary>
        static global::SanGuo.DB.LanguageCN Read(global::SanGuo.DB.LanguageCN a, global::ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                    // Numbers other than 1 and 2 fall through to the extension branch.
                    if (num != 2)
                    {
                        if(a == null) { a = new global::SanGuo.DB.LanguageCN(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                        // The field is kept on this LanguageCN with its number, ready for the next
                        // Write.
                        b.AppendExtensionData(a);
                    }
                    else
                    {
                        if(a == null) { a = new global::SanGuo.DB.LanguageCN(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                        string tmp = b.ReadString();
                        if (tmp != null) a.Value = tmp;
                    }
                }
                else
                {
                    if(a == null) { a = new global::SanGuo.DB.LanguageCN(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    string tmp = b.ReadString();
                    // The last field 1 in the stream wins over earlier ones, so 0A 01 61 0A 01 62
                    // leaves Key as "b".
                    if (tmp != null) a.Key = tmp;
                }
            }
            if(a == null) { a = new global::SanGuo.DB.LanguageCN(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            // A non-null a comes back as the same instance, now filled from the stream.
            return a;
        }

        /// <summary>
        /// Same layout as Language: Key as field 1 and Value as field 2, with null strings omitted.
        /// </summary>
        static void Write(global::SanGuo.DB.LanguageEN a, global::ProtoBuf.ProtoWriter b)
        {
            // Only an object whose runtime type is exactly LanguageEN passes, and the exception
            // comes before any output.
            if ((object)a.GetType() != (object)typeof(global::SanGuo.DB.LanguageEN))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.LanguageEN), a.GetType());
            string tmp = a.Key;
            // A LanguageEN with a Key of "hi" and a null Value writes 0A 02 68 69 and nothing for
            // Value.
            if((object)tmp != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, b);
            }
            tmp = a.Value;
            if((object)tmp != null) {
                // Value uses the tag 0x12, so Key and Value together cost four bytes plus their
                // two UTF-8 lengths' worth of content when both lengths are under 128.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, b);
            }
            // Unknown fields stored by an earlier LanguageEN Read are written after Value.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Mirrors the Language reader, and empty input still returns a new LanguageEN.
        /// </summary>
        static global::SanGuo.DB.LanguageEN Read(global::SanGuo.DB.LanguageEN a, global::ProtoBuf.ProtoReader b)
        {
            int num;
            // For example, 0A 01 61 1A 01 62 12 01 63 takes three passes. The first sets Key to
            // "a", the second keeps field 3 as extension data, and the third sets Value to "c".
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if(a == null) { a = new global::SanGuo.DB.LanguageEN(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                        // The stored field 3 from such a stream is written back after Value,
                        // giving the order 1, 2, 3.
                        b.AppendExtensionData(a);
                    }
                    else
                    {
                        if(a == null) { a = new global::SanGuo.DB.LanguageEN(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                        string tmp = b.ReadString();
                        if (tmp != null) a.Value = tmp;
                    }
                }
                else
                {
                    if(a == null) { a = new global::SanGuo.DB.LanguageEN(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    string tmp = b.ReadString();
                    // A repeated field 1 replaces Key, so only the last Key in the stream remains.
                    if (tmp != null) a.Key = tmp;
                }
            }
            if(a == null) { a = new global::SanGuo.DB.LanguageEN(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            // When a was supplied non-null it is returned unchanged in identity, with only the
            // fields present in the stream updated.
            return a;
        }

        /// <summary>
        /// Same layout as Language: Key as field 1 and Value as field 2, with null strings omitted.
        /// Unknown fields are appended last.
        /// </summary>
        static void Write(global::SanGuo.DB.LanguageTA a, global::ProtoBuf.ProtoWriter b)
        {
            // Only an object whose runtime type is exactly LanguageTA passes, and a derived object
            // throws before anything is written.
            if ((object)a.GetType() != (object)typeof(global::SanGuo.DB.LanguageTA))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.LanguageTA), a.GetType());
            string tmp = a.Key;
            // A LanguageTA with a null Key and a Value of "x" writes only 12 01 78, because the
            // Key block is skipped entirely.
            if((object)tmp != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, b);
            }
            tmp = a.Value;
            if((object)tmp != null) {
                // Value uses the tag 0x12, the same as in the other three language types, so these
                // bytes also decode as Key and Value there.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, b);
            }
            // This call runs even when both strings are null, so a LanguageTA that holds only
            // unknown fields still writes them.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
