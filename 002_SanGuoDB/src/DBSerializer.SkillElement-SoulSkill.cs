/*
 * Encodes table records into the protobuf wire format through protobuf-net's ProtoWriter, and
 * decodes them back with ProtoReader. Each Write overload accepts an object of exactly its
 * declared type, emits its members in ascending field-number order with one header per value, and
 * finishes by replaying any unknown fields stored on the object. Each Read overload loops over
 * field headers and creates the object lazily on the first one. It routes unrecognized numbers
 * into that same extension store, so unknown data survives a read-then-write round trip. Members
 * typed as IDCount lists are delegated to IDCount's own Write and Read overloads inside
 * length-delimited sub-items, so those overloads must agree on layout with these. The only state
 * shared between calls is the writer or reader passed in, whose position each call advances.
 */
namespace SanGuo.DB {
  // Write/Read pairs for SkillElement, SkillGift, SkillPoint, SkillSound, SkillTree, Skin, SnowmanBase, SnowmanQuestion, SoulCost, SoulSkill, in the pattern of the other fragments.
  public sealed partial class DBSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serializes one SkillElement as fields 1 to 12. Integer members are always written, even when
    /// zero, while string members are skipped when null. A reader therefore always sees ElementID,
    /// BigType, SmallType, FlySyle, FlyOrder and BuffLocation. The numbers used here must stay in
    /// step with the case labels of the matching Read below, because a mismatch silently routes a
    /// value into the wrong property or into extension data.
    /// </summary>
    private static void Write(global::SanGuo.DB.SkillElement instance, global::ProtoBuf.ProtoWriter writer) {
      // Requires a non-null instance, because GetType is called on it first and a null reference
      // throws right here. The comparison is for the exact type, so a subclass of SkillElement
      // goes to ThrowUnexpectedSubtype before any byte reaches the writer. This method only knows
      // SkillElement's own members.
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.SkillElement)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.SkillElement), type);
      }
        {
          // Field 1 has no default check, so an ElementID of 0 still costs two bytes: the header
          // 0x08 (field 1 shifted left by three, wire type 0) and the varint 0x00. A value of 300
          // becomes 08 AC 02.
          int value = instance.ElementID;
          {
            // The header must come before the value, because WriteInt32 encodes according to the
            // wire type just declared. With Variant, a negative int32 is sign-extended to 64 bits
            // and takes ten bytes, so a value of -1 costs eleven bytes including its header.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          // Each field sits in its own braces, so the local name value can be declared again with
          // a different type per field: int here, string at field 4.
          int value = instance.BigType;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.SmallType;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Only a null SilkBagShow is skipped. An empty string is still written, as header 0x22 and
        // length 0, and reads back as an empty string rather than leaving the property untouched.
        if(instance.SilkBagShow != null)
        {
          string value = instance.SilkBagShow;
          {
            // Wire type String means length-delimited: the tag 0x22 (field 4, type 2), a varint
            // byte count, then the UTF-8 bytes. So "abc" is written as 22 03 61 62 63.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          // Field 5 is an integer that follows the string at field 4, which shows that fields are
          // emitted strictly in number order regardless of their type.
          int value = instance.FlySyle;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.FlyOrder;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Fields 7 through 11 (BuffName, ActionEffect, BuffEffect, HittingEffect, BuffIcon) repeat
        // the null-guarded string pattern. Any of them may be absent from the output, so a reader
        // must tolerate gaps in the field numbers.
        if(instance.BuffName != null)
        {
          string value = instance.BuffName;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.ActionEffect != null)
        {
          string value = instance.ActionEffect;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.BuffEffect != null)
        {
          string value = instance.BuffEffect;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.HittingEffect != null)
        {
          string value = instance.HittingEffect;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.BuffIcon != null)
        {
          string value = instance.BuffIcon;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          // BuffLocation comes last at field 12, with header 0x60 (12 times 8 plus wire type 0).
          // Field numbers up to 15 fit in a one-byte header, so every header this method writes is
          // a single byte.
          int value = instance.BuffLocation;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      // Replays the unknown fields that a previous Read stored on this instance, after all known
      // fields. Data under numbers this class does not map therefore survives a read-then-write
      // round trip. Placing them after field 12 is harmless because readers accept fields in any
      // order.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Decodes a SkillElement from the current message or sub-item. A non-null instance passed in
    /// is filled in place, with decoded fields overwriting its existing values. A null one is
    /// created on the first field, or after the loop if no field arrives, so the result is never
    /// null.
    /// </summary>
    private static global::SanGuo.DB.SkillElement Read(global::SanGuo.DB.SkillElement instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      // ReadFieldHeader returns the next field number, and 0 once the message or enclosing
      // sub-item is exhausted, which ends the loop. Each case must consume its value completely
      // before continue; otherwise the next header read would land in the middle of data.
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          // Fields may arrive in any order, so every case, not just field 1, must be ready to
          // create the object. NoteObject registers the fresh instance with the reader right after
          // construction, before any of its fields is assigned.
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillElement();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // A scalar that appears twice is simply overwritten, so the last occurrence wins: for
            // input 08 05 08 07, ElementID ends as 7.
            instance.ElementID = reader.ReadInt32();
              // continue goes straight back to the header loop; no case falls through into the
              // next one.
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillElement();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.BigType = reader.ReadInt32();
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillElement();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.SmallType = reader.ReadInt32();
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillElement();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // The value is assigned only when ReadString returns non-null, so a null result leaves
            // the property's previous value untouched, such as one already set on an instance
            // passed in. A zero-length string is still assigned.
            var newField = reader.ReadString();
            if(newField!=null)
                instance.SilkBagShow = newField;
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillElement();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.FlySyle = reader.ReadInt32();
              continue;
          }
          case 6: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillElement();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.FlyOrder = reader.ReadInt32();
              continue;
          }
          case 7: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillElement();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.BuffName = newField;
              continue;
          }
          case 8: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillElement();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.ActionEffect = newField;
              continue;
          }
          case 9: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillElement();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.BuffEffect = newField;
              continue;
          }
          case 10: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillElement();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.HittingEffect = newField;
              continue;
          }
          case 11: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillElement();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.BuffIcon = newField;
              continue;
          }
          case 12: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillElement();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.BuffLocation = reader.ReadInt32();
              continue;
          }
          // A field number with no case, such as 13, is handed to AppendExtensionData. That call
          // consumes the field's bytes and keeps them on the instance, so the reader moves past
          // the whole field and the matching Write emits it again at the end.
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillElement();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      // Reached when the loop saw no fields at all, for example a zero-length sub-item with a null
      // instance passed in. An object with default values is still created and registered.
      if (instance == null) {
        instance = new global::SanGuo.DB.SkillElement();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Serializes a SkillGift: ID and GiftOpenLv as plain varints, then the integer lists SkillOpen
    /// and SkillReset as repeated fields, then the optional Icon and Name strings, with extension
    /// data last.
    /// </summary>
    private static void Write(global::SanGuo.DB.SkillGift instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.SkillGift)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.SkillGift), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.GiftOpenLv;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // A null list writes nothing, and so does an empty one; a reader cannot tell the two
        // apart. Each element gets its own header rather than sharing a packed block, so SkillOpen
        // [5, 7] becomes 18 05 18 07, with tag 0x18 (field 3, type 0) before each value.
        if(instance.SkillOpen != null)
        {
          foreach (var value in instance.SkillOpen)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // SkillReset uses the same unpacked layout under tag 0x20. Elements are written in list
        // order, and the reader appends them in that order, so order and duplicates are preserved.
        if(instance.SkillReset != null)
        {
          foreach (var value in instance.SkillReset)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Icon and Name are length-delimited strings under tags 0x2A and 0x32, each omitted when
        // null.
        if(instance.Icon != null)
        {
          string value = instance.Icon;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Name != null)
        {
          string value = instance.Name;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
      // Unknown fields kept from an earlier read follow Name, as in every Write overload here.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Decodes a SkillGift. Besides the lazy construction and extension handling shared by every
    /// Read here, its list fields accept both the unpacked form written above and the packed form
    /// that other protobuf encoders may emit.
    /// </summary>
    private static global::SanGuo.DB.SkillGift Read(global::SanGuo.DB.SkillGift instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillGift();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillGift();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.GiftOpenLv = reader.ReadInt32();
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillGift();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // When SkillOpen already holds a list, decoded values are appended after its current
            // entries instead of replacing them, so reading into a populated instance
            // concatenates.
            global::System.Collections.Generic.List<int> newField = instance.SkillOpen;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<int>();
            // The wire type of the header just read decides the layout. Anything other than String
            // is taken as one unpacked element. String means a packed block, for example 1A 02 05
            // 07, which carries 5 and 7 under one length-prefixed header.
            if(reader.WireType != global::ProtoBuf.WireType.String) {
              int field = reader.FieldNumber;
              // Reads the first value, then TryReadFieldHeader consumes the next header only if it
              // carries the same field number. A run such as 18 05 18 07 is therefore drained in
              // one pass; when a different field follows, its header is left for the outer loop.
              do {
                  newField.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(field));
            } else {
              // StartSubItem reads the block's length and confines the reader to that many bytes.
              // The returned token must be handed to EndSubItem, which restores the outer limit so
              // reading continues after the block.
              var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              // HasSubValue stays true while bytes remain in the block. The two bytes 05 07 yield
              // two ReadInt32 calls, and an empty block with length 0 adds nothing.
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                  newField.Add(reader.ReadInt32());
              global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
            }
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillGift();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // SkillReset at field 4 is decoded exactly like SkillOpen, with tag 0x20 for single
            // elements and 0x22 for a packed block.
            global::System.Collections.Generic.List<int> newField = instance.SkillReset;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<int>();
            if(reader.WireType != global::ProtoBuf.WireType.String) {
              int field = reader.FieldNumber;
              do {
                  newField.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(field));
            } else {
              var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                  newField.Add(reader.ReadInt32());
              global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
            }
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillGift();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Icon = newField;
              continue;
          }
          case 6: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillGift();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Name = newField;
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillGift();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.SkillGift();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// SkillPoint has two varints that are always written, so ID 3 with Point 10 serializes to
    /// exactly 08 03 10 0A, plus any extension data.
    /// </summary>
    private static void Write(global::SanGuo.DB.SkillPoint instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.SkillPoint)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.SkillPoint), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Point;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads ID and Point back using last-wins assignment. An empty message still yields a
    /// SkillPoint with both members left at their defaults.
    /// </summary>
    private static global::SanGuo.DB.SkillPoint Read(global::SanGuo.DB.SkillPoint instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillPoint();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillPoint();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Point = reader.ReadInt32();
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillPoint();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.SkillPoint();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// In SkillSound, the ID at field 1 is a string, so it is null-guarded and may be absent. Its
    /// Delay list holds floats written as four-byte fixed values rather than varints.
    /// </summary>
    private static void Write(global::SanGuo.DB.SkillSound instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.SkillSound)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.SkillSound), type);
      }
        // When ID is null, a SkillSound is written with no field 1 at all, and the reader then
        // leaves ID unset.
        if(instance.ID != null)
        {
          string value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        // SoundID elements are written one header each, under tag 0x10, in list order.
        if(instance.SoundID != null)
        {
          foreach (var value in instance.SoundID)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Delay uses wire type Fixed32 (tag 0x1D), so each float takes five bytes regardless of
        // its value. For example, 1.0f is 1D 00 00 80 3F, the IEEE bits written little-endian.
        if(instance.Delay != null)
        {
          foreach (var value in instance.Delay)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
          }
        }
        if(instance.Des != null)
        {
          string value = instance.Des;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Decodes a SkillSound. The ID and Des strings use the non-null assignment guard, and both
    /// lists accept unpacked or packed input.
    /// </summary>
    private static global::SanGuo.DB.SkillSound Read(global::SanGuo.DB.SkillSound instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillSound();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.ID = newField;
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillSound();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // SoundID is filled like the other integer lists: appended onto an existing list,
            // either one element per header or a whole packed block at once.
            global::System.Collections.Generic.List<int> newField = instance.SoundID;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<int>();
            if(reader.WireType != global::ProtoBuf.WireType.String) {
              int field = reader.FieldNumber;
              do {
                  newField.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(field));
            } else {
              var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                  newField.Add(reader.ReadInt32());
              global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
            }
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillSound();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // For this float list, the packed path asks HasSubValue about Fixed32 values, so an
            // eight-byte block (1A 08 followed by two four-byte floats) produces two entries. The
            // unpacked path expects tag 0x1D before each element.
            global::System.Collections.Generic.List<float> newField = instance.Delay;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<float>();
            if(reader.WireType != global::ProtoBuf.WireType.String) {
              int field = reader.FieldNumber;
              do {
                  newField.Add(reader.ReadSingle());
              } while (reader.TryReadFieldHeader(field));
            } else {
              var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, reader))
                  newField.Add(reader.ReadSingle());
              global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
            }
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillSound();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Des = newField;
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillSound();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.SkillSound();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Serializes a SkillTree: six always-written integers (ID, Sex, Gift, PositionID, SkillType,
    /// PrePositionID), then the PostPositionID and CostPoint integer lists around two lists of
    /// IDCount sub-messages at fields 8 and 9.
    /// </summary>
    private static void Write(global::SanGuo.DB.SkillTree instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.SkillTree)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.SkillTree), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Sex;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Gift;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.PositionID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.SkillType;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.PrePositionID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // PostPositionID at field 7 is a repeated integer, unlike the single PrePositionID at
        // field 6. Each of its elements is written under tag 0x38.
        if(instance.PostPositionID != null)
        {
          foreach (var value in instance.PostPositionID)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Each IDCount element becomes a length-delimited sub-message under tag 0x42. The sequence
        // is: the header, then StartSubItem, then the IDCount overload of Write filling the body,
        // then EndSubItem writing back the length. These three calls must stay in this order and
        // paired, or the length prefix and the body disagree.
        if(instance.SkillId != null)
        {
          foreach (var value in instance.SkillId)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
            // The token from StartSubItem ties the later EndSubItem to this one element, which is
            // why every iteration opens its own.
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        // SkillLvLimit repeats the sub-message layout under tag 0x4A. It is a separate field from
        // SkillId even though both hold IDCount entries.
        if(instance.SkillLvLimit != null)
        {
          foreach (var value in instance.SkillLvLimit)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        // CostPoint closes the known fields at field 10, with tag 0x50 before each element.
        if(instance.CostPoint != null)
        {
          foreach (var value in instance.CostPoint)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Decodes a SkillTree. The integer lists accept packed or unpacked input. The IDCount lists at
    /// fields 8 and 9 are read as one sub-message per header with no packed branch, because
    /// messages cannot be packed.
    /// </summary>
    private static global::SanGuo.DB.SkillTree Read(global::SanGuo.DB.SkillTree instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillTree();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillTree();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Sex = reader.ReadInt32();
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillTree();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Gift = reader.ReadInt32();
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillTree();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.PositionID = reader.ReadInt32();
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillTree();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.SkillType = reader.ReadInt32();
              continue;
          }
          case 6: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillTree();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.PrePositionID = reader.ReadInt32();
              continue;
          }
          case 7: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillTree();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            global::System.Collections.Generic.List<int> newField = instance.PostPositionID;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<int>();
            if(reader.WireType != global::ProtoBuf.WireType.String) {
              int field = reader.FieldNumber;
              do {
                  newField.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(field));
            } else {
              var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                  newField.Add(reader.ReadInt32());
              global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
            }
              continue;
          }
          case 8: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillTree();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Each occurrence of field 8 holds one IDCount. The do-while keeps reading while the
            // following header is also field 8, so three consecutive entries are decoded in one
            // pass and appended in order onto any list SkillId already holds.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.SkillId;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
            int field = reader.FieldNumber;
            do {
                var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                // Casting null to IDCount selects the IDCount overload of Read and makes it build
                // a fresh object. The preceding StartSubItem limits that call to this element's
                // bytes, so its own header loop stops at the element boundary.
                var newField3 = Read((global::SanGuo.DB.IDCount)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                newField.Add(newField3);
            } while (reader.TryReadFieldHeader(field));
              continue;
          }
          case 9: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillTree();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // SkillLvLimit is decoded the same way, under field 9.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.SkillLvLimit;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
            int field = reader.FieldNumber;
            do {
                var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var newField3 = Read((global::SanGuo.DB.IDCount)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                newField.Add(newField3);
            } while (reader.TryReadFieldHeader(field));
              continue;
          }
          case 10: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillTree();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            global::System.Collections.Generic.List<int> newField = instance.CostPoint;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<int>();
            if(reader.WireType != global::ProtoBuf.WireType.String) {
              int field = reader.FieldNumber;
              do {
                  newField.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(field));
            } else {
              var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                  newField.Add(reader.ReadInt32());
              global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
            }
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SkillTree();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.SkillTree();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Serializes a Skin, which mixes null-guarded strings (Name, Language, Icon, Model), the
    /// varint ModelSoundID, a single float Delay, three float lists, and an IDCount list Open at
    /// field 11.
    /// </summary>
    private static void Write(global::SanGuo.DB.Skin instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.Skin)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Skin), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        if(instance.Name != null)
        {
          string value = instance.Name;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Language != null)
        {
          string value = instance.Language;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Icon != null)
        {
          string value = instance.Icon;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Model != null)
        {
          string value = instance.Model;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          int value = instance.ModelSoundID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          // Delay is a single float that is always written, even when it is 0, as tag 0x3D plus
          // four bytes. For example, 0.5f becomes 3D 00 00 00 3F.
          float value = instance.Delay;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
          }
        }
        // Sample, NewScale and UpgradeScale are repeated floats under tags 0x45, 0x4D and 0x55,
        // five bytes per element. A list of three floats therefore costs fifteen bytes.
        if(instance.Sample != null)
        {
          foreach (var value in instance.Sample)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
          }
        }
        if(instance.NewScale != null)
        {
          foreach (var value in instance.NewScale)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
          }
        }
        if(instance.UpgradeScale != null)
        {
          foreach (var value in instance.UpgradeScale)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
          }
        }
        // Open holds IDCount entries written as sub-messages under tag 0x5A, the same layout
        // SkillTree uses for SkillId.
        if(instance.Open != null)
        {
          foreach (var value in instance.Open)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Decodes a Skin. Its float fields use ReadSingle, matching the Fixed32 wire type they are
    /// written with.
    /// </summary>
    private static global::SanGuo.DB.Skin Read(global::SanGuo.DB.Skin instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Skin();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Skin();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Name = newField;
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Skin();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Language = newField;
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Skin();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Icon = newField;
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Skin();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Model = newField;
              continue;
          }
          case 6: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Skin();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ModelSoundID = reader.ReadInt32();
              continue;
          }
          case 7: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Skin();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Delay is read as a single value, so if field 7 appears more than once, only the last
            // float is kept.
            instance.Delay = reader.ReadSingle();
              continue;
          }
          case 8: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Skin();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Sample, NewScale and UpgradeScale are each accumulated like the other float lists.
            // Values are appended to an existing list, either one element per header or from a
            // packed block consumed in four-byte steps.
            global::System.Collections.Generic.List<float> newField = instance.Sample;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<float>();
            if(reader.WireType != global::ProtoBuf.WireType.String) {
              int field = reader.FieldNumber;
              do {
                  newField.Add(reader.ReadSingle());
              } while (reader.TryReadFieldHeader(field));
            } else {
              var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, reader))
                  newField.Add(reader.ReadSingle());
              global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
            }
              continue;
          }
          case 9: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Skin();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            global::System.Collections.Generic.List<float> newField = instance.NewScale;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<float>();
            if(reader.WireType != global::ProtoBuf.WireType.String) {
              int field = reader.FieldNumber;
              do {
                  newField.Add(reader.ReadSingle());
              } while (reader.TryReadFieldHeader(field));
            } else {
              var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, reader))
                  newField.Add(reader.ReadSingle());
              global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
            }
              continue;
          }
          case 10: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Skin();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            global::System.Collections.Generic.List<float> newField = instance.UpgradeScale;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<float>();
            if(reader.WireType != global::ProtoBuf.WireType.String) {
              int field = reader.FieldNumber;
              do {
                  newField.Add(reader.ReadSingle());
              } while (reader.TryReadFieldHeader(field));
            } else {
              var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, reader))
                  newField.Add(reader.ReadSingle());
              global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
            }
              continue;
          }
          case 11: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Skin();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Open reads each field-11 entry as its own IDCount sub-message and appends them in
            // the order they arrive.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.Open;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
            int field = reader.FieldNumber;
            do {
                var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var newField3 = Read((global::SanGuo.DB.IDCount)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                newField.Add(newField3);
            } while (reader.TryReadFieldHeader(field));
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Skin();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.Skin();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Serializes a SnowmanBase: a varint ID followed by three optional strings, Key, Value and
    /// Des, under tags 0x12, 0x1A and 0x22.
    /// </summary>
    private static void Write(global::SanGuo.DB.SnowmanBase instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.SnowmanBase)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.SnowmanBase), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        if(instance.Key != null)
        {
          string value = instance.Key;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Value != null)
        {
          string value = instance.Value;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Des != null)
        {
          string value = instance.Des;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Decodes a SnowmanBase. ID is its only integer, so a message that carries only strings leaves
    /// ID at the value the instance already held, or at its default for a new object.
    /// </summary>
    private static global::SanGuo.DB.SnowmanBase Read(global::SanGuo.DB.SnowmanBase instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SnowmanBase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SnowmanBase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Key = newField;
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SnowmanBase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Value = newField;
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SnowmanBase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Des = newField;
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SnowmanBase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.SnowmanBase();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Serializes a SnowmanQuestion in three groups: ID and Type first, then Question, the three
    /// choice strings and Answer at fields 3 to 7, then the integers Choice1ID, Choice2ID,
    /// Choice3ID and AnswerID at fields 8 to 11.
    /// </summary>
    private static void Write(global::SanGuo.DB.SnowmanQuestion instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.SnowmanQuestion)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.SnowmanQuestion), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Type;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        if(instance.Question != null)
        {
          string value = instance.Question;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        // The choices are independent fields, so a null Choice2 is omitted without shifting
        // Choice3, which keeps field 6. The reader always maps each choice by its number.
        if(instance.Choice1 != null)
        {
          string value = instance.Choice1;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Choice2 != null)
        {
          string value = instance.Choice2;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Choice3 != null)
        {
          string value = instance.Choice3;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Answer != null)
        {
          string value = instance.Answer;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          // The id fields are written unconditionally. Even when Choice3 is null and omitted,
          // Choice3ID is still emitted, as 50 00 when it is zero.
          int value = instance.Choice1ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Choice2ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Choice3ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.AnswerID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Decodes a SnowmanQuestion. Its strings use the non-null guard, and ID, Type and the four id
    /// fields are last-wins varints.
    /// </summary>
    private static global::SanGuo.DB.SnowmanQuestion Read(global::SanGuo.DB.SnowmanQuestion instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SnowmanQuestion();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SnowmanQuestion();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Type = reader.ReadInt32();
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SnowmanQuestion();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Question = newField;
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SnowmanQuestion();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Choice1 = newField;
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SnowmanQuestion();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Choice2 = newField;
              continue;
          }
          case 6: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SnowmanQuestion();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Choice3 = newField;
              continue;
          }
          case 7: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SnowmanQuestion();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Answer = newField;
              continue;
          }
          case 8: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SnowmanQuestion();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Choice1ID = reader.ReadInt32();
              continue;
          }
          case 9: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SnowmanQuestion();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Choice2ID = reader.ReadInt32();
              continue;
          }
          case 10: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SnowmanQuestion();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Choice3ID = reader.ReadInt32();
              continue;
          }
          case 11: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SnowmanQuestion();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.AnswerID = reader.ReadInt32();
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SnowmanQuestion();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.SnowmanQuestion();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Serializes a SoulCost. The Currency list of IDCount sub-messages sits at field 5, between
    /// the Resource and RecycleResource integers, so repeated and scalar fields interleave strictly
    /// by number.
    /// </summary>
    private static void Write(global::SanGuo.DB.SoulCost instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.SoulCost)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.SoulCost), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.CostType;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.SkillLv;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Resource;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Each Currency entry is written as header 0x2A, then a length-prefixed body produced by
        // the IDCount overload of Write. An empty or null list writes nothing.
        if(instance.Currency != null)
        {
          foreach (var value in instance.Currency)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        {
          // RecycleResource follows the Currency entries even though it is a plain integer,
          // because its field number is 6.
          int value = instance.RecycleResource;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Decodes a SoulCost. Only field 5 loops over sub-messages; every other field is a single
    /// varint.
    /// </summary>
    private static global::SanGuo.DB.SoulCost Read(global::SanGuo.DB.SoulCost instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoulCost();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoulCost();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.CostType = reader.ReadInt32();
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoulCost();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.SkillLv = reader.ReadInt32();
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoulCost();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Resource = reader.ReadInt32();
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoulCost();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Currency entries are appended onto an existing list when the instance already has
            // one. Each pass of the do-while opens, decodes and closes one sub-item before
            // checking for another field-5 header.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.Currency;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
            int field = reader.FieldNumber;
            do {
                var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var newField3 = Read((global::SanGuo.DB.IDCount)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                newField.Add(newField3);
            } while (reader.TryReadFieldHeader(field));
              continue;
          }
          case 6: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoulCost();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.RecycleResource = reader.ReadInt32();
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoulCost();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.SoulCost();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Serializes a SoulSkill: ID, SkillID and SkillLv as varints, the IDCount lists Absolute and
    /// Percent at fields 4 and 5, the optional effect string, then fight, HeroLv and GiftLv. The
    /// lower-case members effect and fight are encoded like any other member.
    /// </summary>
    private static void Write(global::SanGuo.DB.SoulSkill instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.SoulSkill)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.SoulSkill), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.SkillID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.SkillLv;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Absolute and Percent are separate sub-message fields, under tags 0x22 and 0x2A. Entries
        // keep their list order, and the IDCount overload of Write produces each body.
        if(instance.Absolute != null)
        {
          foreach (var value in instance.Absolute)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        if(instance.Percent != null)
        {
          foreach (var value in instance.Percent)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        // effect is skipped when null; otherwise it is written as tag 0x32 followed by a length
        // prefix and its UTF-8 bytes.
        if(instance.effect != null)
        {
          string value = instance.effect;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          // fight, HeroLv and GiftLv at fields 7 to 9 are always written, so three zero values
          // still add six bytes: 38 00 40 00 48 00.
          int value = instance.fight;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.HeroLv;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.GiftLv;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      // As in the other Write overloads, extension data follows the last known field, so unknown
      // SoulSkill fields stored on the instance are written out after GiftLv.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

  }
}
