/*
 * Converts several SanGuo.DB record types to and from protobuf wire format using the ProtoBuf
 * ProtoWriter and ProtoReader primitives. There is one Write and one Read overload per type, and
 * the compiler picks the overload from the static type of the instance argument. Each Write emits
 * fields in ascending field-number order, skips null strings and lists, and ends by appending any
 * extension data held on the instance. Each Read loops over field headers and creates the instance
 * on the first field it meets, registering it with the reader. Unknown field numbers go into
 * extension data, and an empty message yields a fresh empty instance.
 */
namespace SanGuo.DB {
  public sealed partial class DBSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills a SoulSkill from the reader's current message and returns it. A non-null instance
    /// argument is updated in place: fields present in the stream overwrite its values, and absent
    /// fields keep theirs. A null argument produces a new object instead. The loop ends when
    /// ReadFieldHeader returns zero or less, which is how the reader signals the end of the current
    /// message or stream.
    /// </summary>
    private static global::SanGuo.DB.SoulSkill Read(global::SanGuo.DB.SoulSkill instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        // Every case ends in continue rather than break, so control goes straight back to the next
        // header and never falls out to the code after the switch.
        switch (num) {
          case 1: {
            // The object is created lazily inside every case, just before its first value is
            // stored, because any field may arrive first. NoteObject is called right after
            // construction so the reader records the new object before anything else is decoded
            // into it.
            if (instance == null) {
                instance = new global::SanGuo.DB.SoulSkill();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Field 1 is a varint decoded by ReadInt32. For example, an ID of 300 arrives as
            // header byte 08 ((1 << 3) | 0) followed by AC 02: the low seven bits 0x2C carry a
            // continuation flag, and the remaining bits give 0x02.
            var newField = reader.ReadInt32();
            instance.ID = newField;
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoulSkill();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadInt32();
            instance.SkillID = newField;
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoulSkill();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadInt32();
            instance.SkillLv = newField;
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoulSkill();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Field 4 is a repeated IDCount message. Entries are added to the list taken from
            // instance.Absolute, or to a new empty list when that property is null.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.Absolute;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
            // The field number is saved so that TryReadFieldHeader below consumes the next header
            // only when it repeats this same number. A run of consecutive entries is therefore
            // read in one pass, and a header for any other field is left for the outer loop.
            int field = reader.FieldNumber;
            do {
                // Each entry is a length-delimited sub-message. StartSubItem bounds the reader to
                // that entry's length, and EndSubItem moves past the bounded region so the next
                // header is read from the right place.
                var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                // The null cast makes the compiler choose the IDCount overload of Read. Passing
                // null also means every entry is decoded into a fresh object rather than merged
                // into an earlier one.
                var newField3 = Read((global::SanGuo.DB.IDCount)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                newField.Add(newField3);
            } while (reader.TryReadFieldHeader(field));
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoulSkill();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Field 5 uses the same repeated-message pattern as field 4, starting from the Percent
            // list.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.Percent;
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
                instance = new global::SanGuo.DB.SoulSkill();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // A null result from ReadString is never assigned. When an instance was passed in, its
            // existing effect value is kept in that case.
            var newField = reader.ReadString();
            if(newField!=null)
                instance.effect = newField;
              continue;
          }
          case 7: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoulSkill();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Fields 7, 8 and 9 are plain varints stored as decoded. If the same field number
            // appears twice in one message, the later value overwrites the earlier one.
            var newField = reader.ReadInt32();
            instance.fight = newField;
              continue;
          }
          case 8: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoulSkill();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadInt32();
            instance.HeroLv = newField;
              continue;
          }
          case 9: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoulSkill();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadInt32();
            instance.GiftLv = newField;
              continue;
          }
          // Any field number not handled above is passed to AppendExtensionData, which keeps its
          // bytes on the instance. The Write overloads call ProtoWriter.AppendExtensionData last,
          // so such fields can be emitted again after a read.
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoulSkill();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      // This is reached only when the message had no fields and no instance was passed in. An
      // empty message still produces a non-null object, with every field left at its constructor
      // default.
      if (instance == null) {
        instance = new global::SanGuo.DB.SoulSkill();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }
    /// <summary>
    /// Writes a Sound as fields 1 to 6 in order. Instance must be non-null, since GetType is called
    /// on it first. Any runtime type other than Sound itself is handed to ThrowUnexpectedSubtype,
    /// because this overload writes only Sound's own fields.
    /// </summary>
    private static void Write(global::SanGuo.DB.Sound instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.Sound)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Sound), type);
      }
        {
          // Int fields are written every time, even when zero. An ID of 0 still costs a header
          // byte 08 and a one-byte varint 00.
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // A null Key is skipped entirely, so field 2 is absent from the output. On reading, an
        // existing Key on a passed-in instance is then left untouched.
        if(instance.Key != null)
        {
          string value = instance.Key;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          int value = instance.LoadType;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.SoundType;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          // Volume uses the Fixed32 wire type: always four bytes after header byte 0x2D ((5 << 3)
          // | 5). The Sound reader must decode it with ReadSingle to match.
          float value = instance.Volume;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
          }
        }
        if(instance.Des != null)
        {
          string value = instance.Des;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
      // Extension data captured by Read's default case is written after all known fields. Unknown
      // fields thus survive a read-then-write round trip, though they end up placed after the
      // known ones.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads a Sound using the same merge-into-instance pattern as the SoulSkill reader, for fields
    /// 1 to 6.
    /// </summary>
    private static global::SanGuo.DB.Sound Read(global::SanGuo.DB.Sound instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Sound();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadInt32();
            instance.ID = newField;
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Sound();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Key is replaced only when a non-null string was read.
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Key = newField;
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Sound();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadInt32();
            instance.LoadType = newField;
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Sound();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadInt32();
            instance.SoundType = newField;
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Sound();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // ReadSingle consumes the four Fixed32 bytes that Write emits for field 5.
            var newField = reader.ReadSingle();
            instance.Volume = newField;
              continue;
          }
          case 6: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Sound();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Des = newField;
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Sound();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Unknown fields are preserved on the Sound so that Write can append them again.
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.Sound();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes a SoundGroup: the ID, two int lists and one float. Each list is written unpacked,
    /// meaning every element gets its own header and varint. So SoundList [3, 5] becomes 10 03 10
    /// 05, while a null or empty list writes nothing.
    /// </summary>
    private static void Write(global::SanGuo.DB.SoundGroup instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.SoundGroup)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.SoundGroup), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Elements are written in enumeration order, and Read adds them back in that same order.
        if(instance.SoundList != null)
        {
          var _values = instance.SoundList;
          foreach (var value in (global::System.Collections.Generic.IEnumerable<int>)_values)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        if(instance.Probablity != null)
        {
          var _values = instance.Probablity;
          foreach (var value in (global::System.Collections.Generic.IEnumerable<int>)_values)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          // ActionList is a single float, written as Fixed32 with header byte 0x25 ((4 << 3) | 5).
          float value = instance.ActionList;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a SoundGroup. Each int list is filled from whichever repeated encoding the stream
    /// uses, and the float field is read to match its Fixed32 encoding.
    /// </summary>
    private static global::SanGuo.DB.SoundGroup Read(global::SanGuo.DB.SoundGroup instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoundGroup();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadInt32();
            instance.ID = newField;
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoundGroup();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            global::System.Collections.Generic.List<int> newField = instance.SoundList;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<int>();
            // Both encodings of a repeated int are accepted. A wire type other than String means
            // unpacked elements, each with its own header. String means a packed block, where one
            // length prefix covers several varints.
            if(reader.WireType != global::ProtoBuf.WireType.String) {
              int field = reader.FieldNumber;
              // Unpacked example: for 10 03 10 05, the first ReadInt32 yields 3.
              // TryReadFieldHeader(2) then consumes the second 10, and the next pass yields 5. The
              // loop stops at the first header with a different number, or at the end of the
              // message.
              do {
                  newField.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(field));
            } else {
              // Packed example: for 12 02 03 05 (header (2 << 3) | 2, then length 2), StartSubItem
              // limits reading to those two bytes. HasSubValue stays true while bytes remain, so 3
              // and then 5 are added, and EndSubItem closes the block.
              var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                  newField.Add(reader.ReadInt32());
              global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
            }
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoundGroup();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Field 3 gets the same two-encoding handling, starting from the Probablity list.
            global::System.Collections.Generic.List<int> newField = instance.Probablity;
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
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoundGroup();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // ReadSingle matches the Fixed32 encoding written for field 4.
            var newField = reader.ReadSingle();
            instance.ActionList = newField;
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoundGroup();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Field numbers other than 1 to 4 are kept as extension data on the SoundGroup.
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.SoundGroup();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes a SoundList. Key, Path and Des are written only when non-null, while Type and Version
    /// are always written. Field 1 here is a string, so its header byte is 0x0A ((1 &lt;&lt; 3) |
    /// 2) rather than the 08 used for the int IDs of the other types.
    /// </summary>
    private static void Write(global::SanGuo.DB.SoundList instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.SoundList)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.SoundList), type);
      }
        if(instance.Key != null)
        {
          string value = instance.Key;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Path != null)
        {
          string value = instance.Path;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          // Type and Version are unconditional varints, so zero values still appear in the output.
          int value = instance.Type;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Version;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        if(instance.Des != null)
        {
          string value = instance.Des;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
      // Any unknown fields kept from an earlier read follow field 5.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a SoundList. The three string fields are assigned only when the read value is
    /// non-null, and the two ints are stored as decoded.
    /// </summary>
    private static global::SanGuo.DB.SoundList Read(global::SanGuo.DB.SoundList instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoundList();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Key = newField;
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoundList();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Path = newField;
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoundList();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Type and Version accept any int32 value without range checks.
            var newField = reader.ReadInt32();
            instance.Type = newField;
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoundList();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadInt32();
            instance.Version = newField;
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoundList();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Des = newField;
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SoundList();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.SoundList();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes a SpeBase as ID, Key, Value and Des under fields 1 to 4. Both strings are skipped
    /// when null.
    /// </summary>
    private static void Write(global::SanGuo.DB.SpeBase instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.SpeBase)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.SpeBase), type);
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
        {
          // Value is written as a varint with header byte 18 ((3 << 3) | 0), even when it is zero.
          int value = instance.Value;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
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
    /// Reads a SpeBase, merging fields 1 to 4 into the given instance or into a new one created on
    /// the first field.
    /// </summary>
    private static global::SanGuo.DB.SpeBase Read(global::SanGuo.DB.SpeBase instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SpeBase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadInt32();
            instance.ID = newField;
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SpeBase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Key = newField;
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SpeBase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadInt32();
            instance.Value = newField;
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SpeBase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Des = newField;
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SpeBase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Unrecognised fields are kept on the SpeBase for later output.
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.SpeBase();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes a SpeRefCost as two always-present varints. For example, BuyTime 1 and Cost 50 encode
    /// as 08 01 10 32.
    /// </summary>
    private static void Write(global::SanGuo.DB.SpeRefCost instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.SpeRefCost)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.SpeRefCost), type);
      }
        {
          int value = instance.BuyTime;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Cost;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a SpeRefCost from fields 1 and 2. A message without fields still returns a new
    /// instance whose values are the constructor defaults.
    /// </summary>
    private static global::SanGuo.DB.SpeRefCost Read(global::SanGuo.DB.SpeRefCost instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SpeRefCost();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadInt32();
            instance.BuyTime = newField;
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SpeRefCost();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadInt32();
            instance.Cost = newField;
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SpeRefCost();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.SpeRefCost();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes a SpiritPurchase as BuyTime, Cost and Add under fields 1 to 3. All three are always
    /// written, so even an all-zero record takes six bytes: three headers, each followed by a
    /// one-byte zero.
    /// </summary>
    private static void Write(global::SanGuo.DB.SpiritPurchase instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.SpiritPurchase)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.SpiritPurchase), type);
      }
        {
          int value = instance.BuyTime;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Cost;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Add;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a SpiritPurchase. The fields may arrive in any order, and each one overwrites the
    /// matching property.
    /// </summary>
    private static global::SanGuo.DB.SpiritPurchase Read(global::SanGuo.DB.SpiritPurchase instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SpiritPurchase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadInt32();
            instance.BuyTime = newField;
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SpiritPurchase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadInt32();
            instance.Cost = newField;
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SpiritPurchase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadInt32();
            instance.Add = newField;
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.SpiritPurchase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.SpiritPurchase();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes a StaminaPurchase with the same three-field layout and unconditional varints as
    /// SpiritPurchase.
    /// </summary>
    private static void Write(global::SanGuo.DB.StaminaPurchase instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.StaminaPurchase)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.StaminaPurchase), type);
      }
        {
          int value = instance.BuyTime;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Cost;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Add;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a StaminaPurchase. If a field number repeats within one message, the last occurrence
    /// wins.
    /// </summary>
    private static global::SanGuo.DB.StaminaPurchase Read(global::SanGuo.DB.StaminaPurchase instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.StaminaPurchase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadInt32();
            instance.BuyTime = newField;
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.StaminaPurchase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadInt32();
            instance.Cost = newField;
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.StaminaPurchase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadInt32();
            instance.Add = newField;
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.StaminaPurchase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.StaminaPurchase();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes a StaminaReward: the ID, two unpacked int lists, and a repeated IDCount message list.
    /// Each list is skipped when null.
    /// </summary>
    private static void Write(global::SanGuo.DB.StaminaReward instance, global::ProtoBuf.ProtoWriter writer) {
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.StaminaReward)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.StaminaReward), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Level and LuckyValue elements each get their own header, with byte 10 for field 2 and 18
        // for field 3. A reader that accepts both repeated encodings, like the SoundGroup one, can
        // read them back.
        if(instance.Level != null)
        {
          var _values = instance.Level;
          foreach (var value in (global::System.Collections.Generic.IEnumerable<int>)_values)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        if(instance.LuckyValue != null)
        {
          var _values = instance.LuckyValue;
          foreach (var value in (global::System.Collections.Generic.IEnumerable<int>)_values)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        if(instance.ShowItemBoxID != null)
        {
          var _values = instance.ShowItemBoxID;
          foreach (var value in (global::System.Collections.Generic.IEnumerable<global::SanGuo.DB.IDCount>)_values)
          {
            // Each IDCount becomes its own length-delimited entry under field 4, with header byte
            // 0x22 ((4 << 3) | 2). StartSubItem opens the entry and EndSubItem closes it, so the
            // length prefix covers exactly what the IDCount overload of Write emitted in between.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
      // Extension data is written after the IDCount entries, the last known field.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

  }

}
