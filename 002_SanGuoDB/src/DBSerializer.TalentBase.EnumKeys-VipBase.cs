/*
 * Converts rows of the SanGuo.DB types to and from the protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader. Each message type has a Write that checks the exact runtime type,
 * emits its fields in ascending field-number order and then replays any stored unknown fields. Its
 * matching Read loops over field headers, creates the object lazily on the first field, and
 * dispatches on the field number. Repeated message fields travel as length-prefixed IDCount
 * sub-items, and repeated integers are read in either packed or unpacked form. Nested enum types
 * map each member to a fixed wire number in both directions and reject anything outside that
 * table.
 */
namespace SanGuo.DB {
  // Write/Read pairs for TalentBase.EnumKeys, TalentDraw, TalentSkill, Task, TaskType, ToolResult, ToolResult.EnumKeys, Tower, TowerAward, TowerNormalAward, TrialBase, TrialBase.EnumKeys, Trialmove, Upgrade, Vip, VipBase, GuildBase.EnumKeys, in the pattern of the other fragments.
  public sealed partial class DBSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes the enum as field 1 with the varint wire type, so the output is the tag byte 0x08 ((1
    /// &lt;&lt; 3) | 0) followed by the mapped number. For example, TALENTBASE_DRAWMAX becomes the
    /// two bytes 0x08 0x04. The wire number comes from this switch and not from a cast of the
    /// member, so the stored data stays stable as long as the cases keep their numbers.
    /// </summary>
    private static void Write(global::SanGuo.DB.TalentBase.EnumKeys value, global::ProtoBuf.ProtoWriter writer) {
      // The header goes out before the value is matched, so the field number and wire type are
      // fixed for every member the switch accepts.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      // Each case writes its number and returns at once. Only a value that matches none of the
      // sixteen members falls through to the call after the switch.
      switch (value) {
        case global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_TALENTSTART:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          return;
        case global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_COPPEREXP:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          return;
        case global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_DRAWCONSUME:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          return;
        case global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_DRAWMAX:
          global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
          return;
        case global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_FIRERESET:
          global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
          return;
        case global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_RESETTIMES:
          global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
          return;
        case global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_RESETPRICE:
          global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
          return;
        case global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_FIREITEM:
          global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
          return;
        case global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_ACTTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
          return;
        case global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_REELECTTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(10, writer);
          return;
        case global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_REELECTNUM:
          global::ProtoBuf.ProtoWriter.WriteInt32(11, writer);
          return;
        case global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_TALENTINTEGRAL:
          global::ProtoBuf.ProtoWriter.WriteInt32(12, writer);
          return;
        case global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_TALENTTOOLS1:
          global::ProtoBuf.ProtoWriter.WriteInt32(13, writer);
          return;
        case global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_TALENTTOOLS2:
          global::ProtoBuf.ProtoWriter.WriteInt32(14, writer);
          return;
        case global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_TALENTTOOLS3:
          global::ProtoBuf.ProtoWriter.WriteInt32(15, writer);
          return;
        case global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_TALENTTOOLS4:
          global::ProtoBuf.ProtoWriter.WriteInt32(16, writer);
          return;
      }
      // Reached for any value outside the sixteen listed members, for example an integer 0 or 17
      // cast to the enum. The numbers 1 to 16 here must be exactly the ones the Read below
      // accepts, or data written here could not be read back.
      global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
    }

    /// <summary>
    /// Reads a single varint and maps it back through the inverse of the Write table; for example,
    /// 13 gives TALENTBASE_TALENTTOOLS1. No field header is read here, so the reader must already
    /// be positioned on the value.
    /// </summary>
    private static global::SanGuo.DB.TalentBase.EnumKeys Read(global::SanGuo.DB.TalentBase.EnumKeys value, global::ProtoBuf.ProtoReader reader) {
      int num = reader.ReadInt32();
      // The cases mirror the Write switch one for one. Adding a member means adding it to both
      // switches with the same number.
      switch (num) {
        case 1:
          return global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_TALENTSTART;
        case 2:
          return global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_COPPEREXP;
        case 3:
          return global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_DRAWCONSUME;
        case 4:
          return global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_DRAWMAX;
        case 5:
          return global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_FIRERESET;
        case 6:
          return global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_RESETTIMES;
        case 7:
          return global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_RESETPRICE;
        case 8:
          return global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_FIREITEM;
        case 9:
          return global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_ACTTIME;
        case 10:
          return global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_REELECTTIME;
        case 11:
          return global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_REELECTNUM;
        case 12:
          return global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_TALENTINTEGRAL;
        case 13:
          return global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_TALENTTOOLS1;
        case 14:
          return global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_TALENTTOOLS2;
        case 15:
          return global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_TALENTTOOLS3;
        case 16:
          return global::SanGuo.DB.TalentBase.EnumKeys.TALENTBASE_TALENTTOOLS4;
      }
      // Any number outside 1 to 16, including 0 or a negative value, ends here. ThrowEnumException
      // receives the enum type and the raw number for its report.
      reader.ThrowEnumException(typeof(global::SanGuo.DB.TalentBase.EnumKeys), num);
      // This return only gives the path a value; ThrowEnumException throws before it is reached.
      return default(global::SanGuo.DB.TalentBase.EnumKeys);
    }

    /// <summary>
    /// Serialises a TalentDraw as field 1 (ID), then one field-2 sub-message per DropBoxID entry,
    /// then one field-3 varint per DropChance entry, then any extension data. The repeated integers
    /// are not packed: a DropChance list of {5, 10} is written as 0x18 0x05 0x18 0x0A, with each
    /// value carrying its own header (0x18 = (3 &lt;&lt; 3) | 0).
    /// </summary>
    private static void Write(global::SanGuo.DB.TalentDraw instance, global::ProtoBuf.ProtoWriter writer) {
      // The body only knows TalentDraw's own members. Any runtime type other than exactly
      // TalentDraw is therefore passed, together with the expected type, to ThrowUnexpectedSubtype
      // rather than written with part of its state.
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.TalentDraw)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.TalentDraw), type);
      }
        {
          // ID is always written, even when it is 0, so every TalentDraw produced here carries
          // field 1 as the bytes 0x08 followed by the varint.
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // A null list and an empty list give identical output (no field 2 at all), so after a
        // round trip through Read the two cases look the same.
        if(instance.DropBoxID != null)
        {
          foreach (var value in instance.DropBoxID)
          {
            // Field 2 with the String wire type gives tag byte 0x12. StartSubItem and EndSubItem
            // wrap the nested IDCount in a length prefix, and the token returned by StartSubItem
            // must come back to EndSubItem in the same nesting order.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            // Overload resolution on the IDCount element type sends each entry to the IDCount
            // writer, which fills in the body between the two sub-item calls.
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        if(instance.DropChance != null)
        {
          foreach (var value in instance.DropChance)
          {
            // WriteInt32 follows standard protobuf int32 encoding, so values 0 to 127 take one
            // byte while any negative chance is sign-extended and costs ten bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      // Replays the unknown fields that an earlier Read stored through AppendExtensionData, so
      // they survive a read-then-write round trip. They are placed after all known fields.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Merges fields from the reader into instance, or into a new TalentDraw when instance is null.
    /// ReadFieldHeader returns the next field number, or 0 at the end of the current message or
    /// sub-item, which ends the loop. Fields may arrive in any order, and a scalar that appears
    /// twice keeps its last value.
    /// </summary>
    private static global::SanGuo.DB.TalentDraw Read(global::SanGuo.DB.TalentDraw instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            // The object is created on the first field of any number and registered with
            // NoteObject straight away, so the reader knows it before any nested sub-item is read.
            if (instance == null) {
                instance = new global::SanGuo.DB.TalentDraw();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Overwrites ID. When an existing instance was passed in, this replaces its value,
            // while fields absent from the stream keep whatever the instance already held.
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TalentDraw();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Starts from the list already on the instance so that stream entries are added after
            // any existing ones. An instance holding two entries that receives two more ends with
            // four.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.DropBoxID;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
            // The field number is saved so that TryReadFieldHeader keeps consuming entries only
            // while the next header repeats this same number.
            int field = reader.FieldNumber;
            do {
                // Each entry is a length-prefixed IDCount. StartSubItem limits reading to that
                // length, the IDCount reader is handed null so it builds a fresh object, and
                // EndSubItem returns the reader to the outer message.
                var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var newField3 = Read((global::SanGuo.DB.IDCount)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                newField.Add(newField3);
            } while (reader.TryReadFieldHeader(field));
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TalentDraw();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Same pattern as field 2: the existing DropChance list is the starting point, so
            // stream values are added after any values already on the instance.
            global::System.Collections.Generic.List<int> newField = instance.DropChance;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<int>();
            // Accepts both encodings of a repeated int. A non-String wire type means unpacked
            // varints with one header each, which is the form Write produces.
            if(reader.WireType != global::ProtoBuf.WireType.String) {
              int field = reader.FieldNumber;
              // Loops over consecutive field-3 headers; a run 0x18 0x05 0x18 0x0A adds 5 and then
              // 10.
              do {
                  newField.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(field));
            } else {
              // A String wire type means a packed block: one length prefix followed by bare
              // varints. For example, 0x1A 0x02 0x05 0x0A holds 5 and 10 in four bytes.
              var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              // HasSubValue reports whether another varint remains before the end of the packed
              // block, so an empty block (length 0) adds nothing.
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                  newField.Add(reader.ReadInt32());
              // EndSubItem closes the packed block and restores the outer message limit before the
              // next field header is read.
              global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
            }
              continue;
          }
          // Unknown field numbers are not dropped. AppendExtensionData stores them on the
          // instance, and the Write method replays them at the end of its output.
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TalentDraw();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      // An empty message, where ReadFieldHeader returns 0 at once, still produces a new registered
      // TalentDraw, so this method never returns null.
      if (instance == null) {
        instance = new global::SanGuo.DB.TalentDraw();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes TalentSkillID as field 1, four optional strings as fields 2 to 5, SkillDesEff as
    /// repeated string field 6, and Absolute as repeated IDCount sub-messages on field 7, followed
    /// by any extension data.
    /// </summary>
    private static void Write(global::SanGuo.DB.TalentSkill instance, global::ProtoBuf.ProtoWriter writer) {
      // Only an exact TalentSkill is written; a derived runtime type is handed to
      // ThrowUnexpectedSubtype together with the expected type.
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.TalentSkill)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.TalentSkill), type);
      }
        {
          // Always written. A value of 300 becomes 0x08 0xAC 0x02, because anything above 127
          // needs a second varint byte: the low seven bits 0x2C gain the continuation bit, and 300
          // >> 7 = 2 follows.
          int value = instance.TalentSkillID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Null strings are left out entirely. An empty string is still written, as tag 0x12
        // followed by length byte 0, so an empty name and a missing name are encoded differently.
        if(instance.TalentName != null)
        {
          string value = instance.TalentName;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            // WriteString emits the UTF-8 bytes with a varint length prefix. The length counts
            // bytes, so multi-byte characters make it longer than the character count.
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        // SkillLv is a string here even though it reads like a level, so it is length-delimited
        // under tag 0x1A rather than a varint.
        if(instance.SkillLv != null)
        {
          string value = instance.SkillLv;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.TalentIcon != null)
        {
          string value = instance.TalentIcon;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.SkillDes != null)
        {
          string value = instance.SkillDes;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        // Each SkillDesEff entry gets its own field-6 header (tag 0x32 = (6 << 3) | 2). The reader
        // collects consecutive entries into the list in the order written.
        if(instance.SkillDesEff != null)
        {
          foreach (var value in instance.SkillDesEff)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            // A null element inside the list is passed straight to WriteString, with no
            // per-element check here.
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Absolute != null)
        {
          foreach (var value in instance.Absolute)
          {
            // Absolute entries use field 7 with tag 0x3A, and each is wrapped as its own
            // length-prefixed IDCount between StartSubItem and EndSubItem.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
      // Unknown fields kept from an earlier read are appended after field 7.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads TalentSkill fields until the end of the current message, merging into instance when
    /// one is passed. Each string field replaces the current value only when ReadString yields
    /// non-null. Repeated fields 6 and 7 are read into lists that start from the ones already on
    /// the instance.
    /// </summary>
    private static global::SanGuo.DB.TalentSkill Read(global::SanGuo.DB.TalentSkill instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TalentSkill();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // A repeated field 1 simply overwrites, so the last TalentSkillID in the stream wins.
            instance.TalentSkillID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TalentSkill();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // ReadString consumes the length prefix and the bytes. Because of the null check
            // below, a value from the stream can set TalentName but never clear it.
            var newField = reader.ReadString();
            if(newField!=null)
                instance.TalentName = newField;
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TalentSkill();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.SkillLv = newField;
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TalentSkill();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.TalentIcon = newField;
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TalentSkill();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.SkillDes = newField;
              continue;
          }
          case 6: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TalentSkill();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // The SkillDesEff list is taken from the instance first, so stream entries go after
            // any strings it already holds.
            global::System.Collections.Generic.List<string> newField = instance.SkillDesEff;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<string>();
            // Strings have no packed form, so unlike the integer lists there is no wire-type
            // branch here: every entry must carry its own field-6 header.
            int field = reader.FieldNumber;
            do {
                newField.Add(reader.ReadString());
            } while (reader.TryReadFieldHeader(field));
              continue;
          }
          case 7: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TalentSkill();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.Absolute;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
            int field = reader.FieldNumber;
            do {
                // Same sub-item handling as DropBoxID. Each Absolute entry is read inside its own
                // length limit, so one IDCount cannot read past its bytes into the next field.
                var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var newField3 = Read((global::SanGuo.DB.IDCount)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                newField.Add(newField3);
            } while (reader.TryReadFieldHeader(field));
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TalentSkill();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Any field above 7, or 0-length unknowns from a newer layout, is kept on the instance
            // as extension data for a later Write.
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      // With no fields at all, an empty TalentSkill is created and registered, so callers always
      // receive an object.
      if (instance == null) {
        instance = new global::SanGuo.DB.TalentSkill();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Serialises a Task as eighteen fields in ascending order: integers as varints, strings and
    /// IDCount sub-messages as length-delimited fields, and the integer lists NextTask and
    /// Parameters as one unpacked varint per element. Field numbers 16 and above need a two-byte
    /// tag, which is why the last three integers cost one byte more each than the earlier ones.
    /// </summary>
    private static void Write(global::SanGuo.DB.Task instance, global::ProtoBuf.ProtoWriter writer) {
      // Rejects any runtime type other than exactly Task by passing both types to
      // ThrowUnexpectedSubtype before anything is written.
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.Task)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Task), type);
      }
        {
          // TaskID, like every int field here, is written even when it is 0, so integers are
          // always present in the output while null strings and lists are not.
          int value = instance.TaskID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // NextTask uses field 2 with tag 0x10, one header per element; a list {7, 8} becomes 0x10
        // 0x07 0x10 0x08.
        if(instance.NextTask != null)
        {
          foreach (var value in instance.NextTask)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.RoleLevel;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          // TypeID and the TaskType property on field 6 are separate int fields, each with its own
          // header.
          int value = instance.TypeID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Parameters uses field 5 (tag 0x28), written unpacked in list order; the reader also
        // accepts the packed form for this field.
        if(instance.Parameters != null)
        {
          foreach (var value in instance.Parameters)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.TaskType;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Optional strings from field 7 onward are each skipped when null, so a Task with no text
        // writes only its integers and lists.
        if(instance.TaskIcon != null)
        {
          string value = instance.TaskIcon;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          int value = instance.JumpUI;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        if(instance.JumpUIValue != null)
        {
          string value = instance.JumpUIValue;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.TaskTips != null)
        {
          string value = instance.TaskTips;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.TaskName != null)
        {
          string value = instance.TaskName;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.TaskDes != null)
        {
          string value = instance.TaskDes;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        // RewardNum and RewardItem are both IDCount lists, on fields 13 and 14 (tags 0x6A and
        // 0x72). Each entry becomes its own length-prefixed sub-message.
        if(instance.RewardNum != null)
        {
          foreach (var value in instance.RewardNum)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            // The IDCount writer produces the bytes inside the length-delimited region opened by
            // StartSubItem.
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        if(instance.RewardItem != null)
        {
          foreach (var value in instance.RewardItem)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        {
          // TaskClass on field 15 is the last field whose tag fits in one byte: (15 << 3) | 0 =
          // 120 = 0x78.
          int value = instance.TaskClass;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          // From field 16 the header no longer fits in one byte: (16 << 3) | 0 = 128 is written as
          // the varint 0x80 0x01. Fields 17 and 18 likewise become 0x88 0x01 and 0x90 0x01.
          int value = instance.MainTask;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.RankID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Weightnum;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      // Extension data stored by an earlier Read is written after field 18.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a Task field by field, merging into instance when one is passed and creating one on
    /// the first field otherwise. Scalars overwrite, strings replace only on a non-null read, and
    /// lists start from the instance's existing ones. Each integer list accepts both unpacked and
    /// packed encodings.
    /// </summary>
    private static global::SanGuo.DB.Task Read(global::SanGuo.DB.Task instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Task();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // ReadInt32 reads a varint and keeps its low 32 bits, so the ten-byte form Write uses
            // for negative numbers comes back as the same negative value.
            instance.TaskID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Task();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Starts from the existing NextTask list, so entries from the stream are added after
            // any values already present.
            global::System.Collections.Generic.List<int> newField = instance.NextTask;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<int>();
            // The wire type decides the form. A varint header (tag 0x10) means one value per
            // header; a String header (tag 0x12) means a packed block of bare varints.
            if(reader.WireType != global::ProtoBuf.WireType.String) {
              int field = reader.FieldNumber;
              do {
                  newField.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(field));
            } else {
              // In packed form, 0x12 0x03 0x07 0x08 0x09 yields 7, 8 and 9. HasSubValue stops the
              // loop once the three bytes of the block are used up.
              var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                  newField.Add(reader.ReadInt32());
              global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
            }
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Task();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.RoleLevel = reader.ReadInt32();
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Task();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.TypeID = reader.ReadInt32();
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Task();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Parameters follows exactly the same two-branch logic as NextTask, under field number
            // 5.
            global::System.Collections.Generic.List<int> newField = instance.Parameters;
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
          case 6: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Task();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.TaskType = reader.ReadInt32();
              continue;
          }
          case 7: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Task();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // A null result leaves TaskIcon as it was, so a merge never erases an icon already set
            // on the instance.
            var newField = reader.ReadString();
            if(newField!=null)
                instance.TaskIcon = newField;
              continue;
          }
          case 8: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Task();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.JumpUI = reader.ReadInt32();
              continue;
          }
          case 9: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Task();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.JumpUIValue = newField;
              continue;
          }
          case 10: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Task();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.TaskTips = newField;
              continue;
          }
          case 11: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Task();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.TaskName = newField;
              continue;
          }
          case 12: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Task();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.TaskDes = newField;
              continue;
          }
          case 13: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Task();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Starts from the existing RewardNum list; consecutive field-13 headers are then
            // consumed by the do/while.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.RewardNum;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
            int field = reader.FieldNumber;
            do {
                // Each reward is read within its own length prefix, and the IDCount reader gets
                // null so every entry is a new object.
                var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                var newField3 = Read((global::SanGuo.DB.IDCount)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                newField.Add(newField3);
            } while (reader.TryReadFieldHeader(field));
              continue;
          }
          case 14: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Task();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.RewardItem;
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
          case 15: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Task();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.TaskClass = reader.ReadInt32();
              continue;
          }
          case 16: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Task();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // MainTask arrives behind the two-byte tag 0x80 0x01; ReadFieldHeader decodes that to
            // 16 before this case is chosen.
            instance.MainTask = reader.ReadInt32();
              continue;
          }
          case 17: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Task();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.RankID = reader.ReadInt32();
              continue;
          }
          case 18: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Task();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Weightnum = reader.ReadInt32();
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Task();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Unknown fields, including any number beyond 18, are kept as extension data instead
            // of being skipped.
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      // An empty Task message still yields a new, registered Task rather than null.
      if (instance == null) {
        instance = new global::SanGuo.DB.Task();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes a TaskType as ID (field 1), CompleteType (field 2), OpenTime as unpacked repeated
    /// varints on field 3, and the optional strings ClientRule and LanguageID on fields 4 and 5,
    /// followed by extension data.
    /// </summary>
    private static void Write(global::SanGuo.DB.TaskType instance, global::ProtoBuf.ProtoWriter writer) {
      // Only an exact TaskType is written; any derived runtime type goes to
      // ThrowUnexpectedSubtype.
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.TaskType)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.TaskType), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          // CompleteType is written even when 0; with ID it forms the part of every TaskType that
          // is always present.
          int value = instance.CompleteType;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Each OpenTime element gets its own 0x18 header. A null or empty OpenTime list writes
        // nothing for field 3.
        if(instance.OpenTime != null)
        {
          foreach (var value in instance.OpenTime)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        if(instance.ClientRule != null)
        {
          string value = instance.ClientRule;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.LanguageID != null)
        {
          string value = instance.LanguageID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a TaskType, merging into instance when one is supplied. OpenTime accepts both packed
    /// and unpacked integers, and both string fields ignore null reads.
    /// </summary>
    private static global::SanGuo.DB.TaskType Read(global::SanGuo.DB.TaskType instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TaskType();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TaskType();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.CompleteType = reader.ReadInt32();
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TaskType();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Stream values for OpenTime are added after any entries already on the instance's
            // list.
            global::System.Collections.Generic.List<int> newField = instance.OpenTime;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<int>();
            // An unpacked run of 0x18-tagged varints goes through the do/while. A 0x1A-tagged
            // packed block is read in one piece by the else branch.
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
                instance = new global::SanGuo.DB.TaskType();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.ClientRule = newField;
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TaskType();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.LanguageID = newField;
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TaskType();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Field numbers above 5 are kept on the instance as extension data.
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      // Returns a fresh, registered TaskType when the message had no fields.
      if (instance == null) {
        instance = new global::SanGuo.DB.TaskType();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes a ToolResult as eight fields in number order, alternating varint integers (ID, Turn,
    /// UILink) with optional strings (Key, Des, Icon, Tital, LinkName), then extension data.
    /// </summary>
    private static void Write(global::SanGuo.DB.ToolResult instance, global::ProtoBuf.ProtoWriter writer) {
      // Only an exact ToolResult is accepted; any other runtime type goes to
      // ThrowUnexpectedSubtype.
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.ToolResult)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.ToolResult), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Key, Des, Icon, Tital and LinkName are each omitted when null. After Read they then keep
        // whatever default the ToolResult constructor gives.
        if(instance.Key != null)
        {
          string value = instance.Key;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Des != null)
        {
          string value = instance.Des;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          // Turn sits between two string fields as field 4 (tag 0x20) and is written even when it
          // is 0.
          int value = instance.Turn;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        if(instance.Icon != null)
        {
          string value = instance.Icon;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Tital != null)
        {
          string value = instance.Tital;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.LinkName != null)
        {
          string value = instance.LinkName;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          // UILink on field 8 (tag 0x40) is the last known field, so extension data follows it
          // directly.
          int value = instance.UILink;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a ToolResult by field number into instance or a new object. Integer fields overwrite,
    /// and string fields replace only on a non-null read.
    /// </summary>
    private static global::SanGuo.DB.ToolResult Read(global::SanGuo.DB.ToolResult instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.ToolResult();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.ToolResult();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // The field-2 value replaces Key only when ReadString returns non-null; the same rule
            // applies to fields 3, 5, 6 and 7.
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Key = newField;
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.ToolResult();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Des = newField;
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.ToolResult();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Turn = reader.ReadInt32();
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.ToolResult();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Icon = newField;
              continue;
          }
          case 6: {
            if (instance == null) {
                instance = new global::SanGuo.DB.ToolResult();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Tital = newField;
              continue;
          }
          case 7: {
            if (instance == null) {
                instance = new global::SanGuo.DB.ToolResult();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.LinkName = newField;
              continue;
          }
          case 8: {
            if (instance == null) {
                instance = new global::SanGuo.DB.ToolResult();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // UILink is read as a plain int, so out-of-range numbers are not checked here.
            instance.UILink = reader.ReadInt32();
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.ToolResult();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Unrecognised fields are stored on the instance so the ToolResult writer can emit
            // them again.
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      if (instance == null) {
        instance = new global::SanGuo.DB.ToolResult();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes a ToolResult.EnumKeys as field 1 with a sparse number table: 1 to 10, then 14, then
    /// steps such as 101, 201 and 1001 up to 40001. The varint grows with the number. Values up to
    /// 127 take one byte, 201 to 10001 take two, and 20001 to 40001 take three; 40001, for example,
    /// is written as 0xC1 0xB8 0x02.
    /// </summary>
    private static void Write(global::SanGuo.DB.ToolResult.EnumKeys value, global::ProtoBuf.ProtoWriter writer) {
      // The field-1 varint header is shared by every member, so only the value bytes after 0x08
      // differ.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      switch (value) {
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALPVE:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALARENA:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALTRIALS:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALLEAGUEBOSS:
          global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALLEAGUECARBON:
          global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALCAMPWAR:
          global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALCAMPGRAIN:
          global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALCAMPMINE:
          global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALACTIVITY:
          global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALACTIVITYBATTLE:
          global::ProtoBuf.ProtoWriter.WriteInt32(10, writer);
          return;
        // TOOLRESULT_DUALELITEPVE maps to 14. The numbers 11 to 13 belong to no member, so they
        // are neither written nor accepted by the matching Read.
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALELITEPVE:
          global::ProtoBuf.ProtoWriter.WriteInt32(14, writer);
          return;
        // TOOLRESULT_DAILYLOGIN uses 101, which still fits in one varint byte (0x65).
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DAILYLOGIN:
          global::ProtoBuf.ProtoWriter.WriteInt32(101, writer);
          return;
        // 201 is the first value needing two varint bytes: 0xC9 0x01.
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_ADDPAY:
          global::ProtoBuf.ProtoWriter.WriteInt32(201, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_PAYREBATE:
          global::ProtoBuf.ProtoWriter.WriteInt32(301, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_ADDCOST:
          global::ProtoBuf.ProtoWriter.WriteInt32(401, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DAILYADDCOST:
          global::ProtoBuf.ProtoWriter.WriteInt32(501, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DAILYADDPAY:
          global::ProtoBuf.ProtoWriter.WriteInt32(601, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALTRIALSREWARD:
          global::ProtoBuf.ProtoWriter.WriteInt32(1001, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALCAMPGRAINREWARD:
          global::ProtoBuf.ProtoWriter.WriteInt32(2001, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALCAMPMINEREWARD:
          global::ProtoBuf.ProtoWriter.WriteInt32(3001, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_EDITEVENT:
          global::ProtoBuf.ProtoWriter.WriteInt32(4001, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_ADDRECRUIT:
          global::ProtoBuf.ProtoWriter.WriteInt32(5001, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_LOTTERY:
          global::ProtoBuf.ProtoWriter.WriteInt32(6001, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_ACTIVERECRUIT:
          global::ProtoBuf.ProtoWriter.WriteInt32(7001, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_NEWYEARACTIVITY:
          global::ProtoBuf.ProtoWriter.WriteInt32(8001, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_LUCKYTURNTABLE:
          global::ProtoBuf.ProtoWriter.WriteInt32(9001, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_NEWLUCKYTURNTABLE:
          // 10001 is the largest value here that stays at two bytes, since two varint bytes hold
          // at most 16383.
          global::ProtoBuf.ProtoWriter.WriteInt32(10001, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_ADDARTIFACT:
          global::ProtoBuf.ProtoWriter.WriteInt32(20001, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_ARTIFACTRANK:
          global::ProtoBuf.ProtoWriter.WriteInt32(30001, writer);
          return;
        case global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_ACTIVITYSHOP:
          global::ProtoBuf.ProtoWriter.WriteInt32(40001, writer);
          return;
      }
      // Any member value not in the table, or any arbitrary integer cast to the enum, ends here
      // instead of being written as a raw number.
      global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
    }

    /// <summary>
    /// Reads one varint and looks it up in the inverse of the sparse Write table. For example, 3001
    /// gives TOOLRESULT_DUALCAMPMINEREWARD, while a number between table entries, such as 12 or
    /// 102, is rejected.
    /// </summary>
    private static global::SanGuo.DB.ToolResult.EnumKeys Read(global::SanGuo.DB.ToolResult.EnumKeys value, global::ProtoBuf.ProtoReader reader) {
      int num = reader.ReadInt32();
      // The switch is on the exact wire number, so both tables must change together when a member
      // is added or renumbered.
      switch (num) {
        case 1:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALPVE;
        case 2:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALARENA;
        case 3:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALTRIALS;
        case 4:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALLEAGUEBOSS;
        case 5:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALLEAGUECARBON;
        case 6:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALCAMPWAR;
        case 7:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALCAMPGRAIN;
        case 8:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALCAMPMINE;
        case 9:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALACTIVITY;
        case 10:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALACTIVITYBATTLE;
        case 14:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALELITEPVE;
        case 101:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DAILYLOGIN;
        case 201:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_ADDPAY;
        case 301:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_PAYREBATE;
        case 401:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_ADDCOST;
        case 501:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DAILYADDCOST;
        case 601:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DAILYADDPAY;
        case 1001:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALTRIALSREWARD;
        case 2001:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALCAMPGRAINREWARD;
        case 3001:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_DUALCAMPMINEREWARD;
        case 4001:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_EDITEVENT;
        case 5001:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_ADDRECRUIT;
        case 6001:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_LOTTERY;
        case 7001:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_ACTIVERECRUIT;
        case 8001:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_NEWYEARACTIVITY;
        case 9001:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_LUCKYTURNTABLE;
        case 10001:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_NEWLUCKYTURNTABLE;
        case 20001:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_ADDARTIFACT;
        case 30001:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_ARTIFACTRANK;
        case 40001:
          return global::SanGuo.DB.ToolResult.EnumKeys.TOOLRESULT_ACTIVITYSHOP;
      }
      // Numbers outside the table are reported through ThrowEnumException with the enum type and
      // the raw value.
      reader.ThrowEnumException(typeof(global::SanGuo.DB.ToolResult.EnumKeys), num);
      // This return only gives the path a value; ThrowEnumException throws before it is reached.
      return default(global::SanGuo.DB.ToolResult.EnumKeys);
    }

    /// <summary>
    /// Writes a Tower as thirteen fields in ascending number order: nine integers always, and four
    /// strings (NameLanguageId, TypeName, Model, TipsLanguage, TeamLimitDesLanguage) only when
    /// non-null. Extension data follows last.
    /// </summary>
    private static void Write(global::SanGuo.DB.Tower instance, global::ProtoBuf.ProtoWriter writer) {
      // An instance whose runtime type is not exactly Tower goes to ThrowUnexpectedSubtype before
      // any field is written.
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.Tower)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Tower), type);
      }
        {
          // FightsSetId is field 1 and TowerId is field 2, so the field-1 value comes before the
          // Tower's own id in the byte stream.
          int value = instance.FightsSetId;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.TowerId;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // NameLanguageId is optional; when null, field 3 is absent and Read leaves the property
        // unchanged.
        if(instance.NameLanguageId != null)
        {
          string value = instance.NameLanguageId;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          int value = instance.AvailableHeroNum;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        if(instance.TypeName != null)
        {
          string value = instance.TypeName;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          // MasterAvailable, WinConditionId, WinConditionValue and BattleSceneId follow as plain
          // varints on fields 6 to 9, each written even when 0.
          int value = instance.MasterAvailable;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.WinConditionId;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.WinConditionValue;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.BattleSceneId;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        if(instance.Model != null)
        {
          string value = instance.Model;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          // Power on field 11 (tag 0x58) is written unconditionally. A negative Power would take
          // ten bytes because of sign extension.
          int value = instance.Power;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        if(instance.TipsLanguage != null)
        {
          string value = instance.TipsLanguage;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        // TeamLimitDesLanguage on field 13 (tag 0x6A) is the last known field before the extension
        // data.
        if(instance.TeamLimitDesLanguage != null)
        {
          string value = instance.TeamLimitDesLanguage;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a Tower into instance or a new object by dispatching on each field number. Fields may
    /// come in any order, and absent fields keep their current values.
    /// </summary>
    private static global::SanGuo.DB.Tower Read(global::SanGuo.DB.Tower instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Tower();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Each int case assigns ReadInt32 directly, so a field appearing twice leaves the
            // later value.
            instance.FightsSetId = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Tower();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.TowerId = reader.ReadInt32();
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Tower();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // The five string cases share one rule: a non-null read replaces the property, a null
            // read leaves it.
            var newField = reader.ReadString();
            if(newField!=null)
                instance.NameLanguageId = newField;
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Tower();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.AvailableHeroNum = reader.ReadInt32();
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Tower();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.TypeName = newField;
              continue;
          }
          case 6: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Tower();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.MasterAvailable = reader.ReadInt32();
              continue;
          }
          case 7: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Tower();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.WinConditionId = reader.ReadInt32();
              continue;
          }
          case 8: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Tower();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.WinConditionValue = reader.ReadInt32();
              continue;
          }
          case 9: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Tower();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.BattleSceneId = reader.ReadInt32();
              continue;
          }
          case 10: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Tower();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Model = newField;
              continue;
          }
          case 11: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Tower();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Power = reader.ReadInt32();
              continue;
          }
          case 12: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Tower();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.TipsLanguage = newField;
              continue;
          }
          case 13: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Tower();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.TeamLimitDesLanguage = newField;
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Tower();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Unknown field numbers are stored as extension data on the Tower for later writing.
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      // An empty message still returns a new, registered Tower.
      if (instance == null) {
        instance = new global::SanGuo.DB.Tower();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes a TowerAward as ID (field 1), TowerId (field 2) and WinAward as repeated IDCount
    /// sub-messages on field 3 (tag 0x1A), followed by extension data.
    /// </summary>
    private static void Write(global::SanGuo.DB.TowerAward instance, global::ProtoBuf.ProtoWriter writer) {
      // Only an exact TowerAward passes; a derived runtime type is reported through
      // ThrowUnexpectedSubtype.
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.TowerAward)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.TowerAward), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.TowerId;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // A null or empty WinAward writes no field 3, so a TowerAward with no rewards encodes as
        // just its two integer fields.
        if(instance.WinAward != null)
        {
          foreach (var value in instance.WinAward)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            // Each reward is wrapped in its own length prefix, and the token keeps StartSubItem
            // and EndSubItem paired for that entry.
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a TowerAward. The two integers overwrite, and WinAward entries are read one
    /// length-limited sub-message at a time from consecutive field-3 headers.
    /// </summary>
    private static global::SanGuo.DB.TowerAward Read(global::SanGuo.DB.TowerAward instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TowerAward();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TowerAward();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.TowerId = reader.ReadInt32();
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TowerAward();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Starts from the instance's existing WinAward list, so rewards from the stream come
            // after any already there.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.WinAward;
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
                instance = new global::SanGuo.DB.TowerAward();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Any field other than 1 to 3 is stored as extension data.
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      // Never returns null: an empty message yields a new, registered TowerAward.
      if (instance == null) {
        instance = new global::SanGuo.DB.TowerAward();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes a TowerNormalAward as TowerId on field 1 and three IDCount lists, WinAward,
    /// FirstWinAward and VipAward, on fields 2, 3 and 4. Each list entry becomes its own
    /// length-prefixed sub-message, and each list is skipped when null or empty.
    /// </summary>
    private static void Write(global::SanGuo.DB.TowerNormalAward instance, global::ProtoBuf.ProtoWriter writer) {
      // The exact-type check runs first, so a derived instance never reaches the field code.
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.TowerNormalAward)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.TowerNormalAward), type);
      }
        {
          // TowerId is written even when 0, so every encoded TowerNormalAward starts with tag
          // 0x08.
          int value = instance.TowerId;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        if(instance.WinAward != null)
        {
          foreach (var value in instance.WinAward)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        // FirstWinAward uses tag 0x1A and VipAward uses tag 0x22 ((4 << 3) | 2). The field number
        // alone tells the reader which list an IDCount belongs to.
        if(instance.FirstWinAward != null)
        {
          foreach (var value in instance.FirstWinAward)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
        if(instance.VipAward != null)
        {
          foreach (var value in instance.VipAward)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
      // Unknown fields read earlier are written after the three lists.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a TowerNormalAward. The three IDCount lists are filled by the same sub-item loop,
    /// keyed only by field numbers 2, 3 and 4, so entries are never mixed between lists even when
    /// the fields are interleaved.
    /// </summary>
    private static global::SanGuo.DB.TowerNormalAward Read(global::SanGuo.DB.TowerNormalAward instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TowerNormalAward();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.TowerId = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TowerNormalAward();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // WinAward starts from the instance's own list; stream entries are added after it.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.WinAward;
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
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TowerNormalAward();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // FirstWinAward uses its own list and its own saved field number, so a following
            // VipAward header ends this loop.
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.FirstWinAward;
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
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TowerNormalAward();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> newField = instance.VipAward;
            if (newField == null)
                newField = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
            // The saved number is 4 here, so TryReadFieldHeader keeps consuming only VipAward
            // entries.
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
                instance = new global::SanGuo.DB.TowerNormalAward();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Any other field number is kept as extension data on the TowerNormalAward.
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      // An empty message yields a new, registered TowerNormalAward.
      if (instance == null) {
        instance = new global::SanGuo.DB.TowerNormalAward();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes a TrialBase as the integer ID on field 1 and three optional strings, Key, Value and
    /// Des, on fields 2 to 4, followed by extension data. Value is a string on the wire, so any
    /// number it holds travels as text.
    /// </summary>
    private static void Write(global::SanGuo.DB.TrialBase instance, global::ProtoBuf.ProtoWriter writer) {
      // Only the exact TrialBase type is written; anything derived goes to ThrowUnexpectedSubtype.
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.TrialBase)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.TrialBase), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Each of the three strings is omitted when null, so a TrialBase with only an ID encodes
        // as 0x08 plus the varint.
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
      // Stored unknown fields follow Des.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a TrialBase into instance or a new object. ID overwrites, and the three strings
    /// replace the current value only on a non-null read.
    /// </summary>
    private static global::SanGuo.DB.TrialBase Read(global::SanGuo.DB.TrialBase instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TrialBase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TrialBase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Key = newField;
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TrialBase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Value is read as a string, so no numeric parsing happens here; any conversion is
            // left to the caller.
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Value = newField;
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TrialBase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Des = newField;
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.TrialBase();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Fields beyond 4 are kept as extension data.
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      // Returns a new, registered TrialBase when the message had no fields.
      if (instance == null) {
        instance = new global::SanGuo.DB.TrialBase();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes a TrialBase.EnumKeys as field 1 with a dense number table, 1 to 25, in member order.
    /// All values fit in one varint byte, so every encoded key is exactly two bytes, for example
    /// 0x08 0x19 for TRIALBASE_RESETBASETIMES.
    /// </summary>
    private static void Write(global::SanGuo.DB.TrialBase.EnumKeys value, global::ProtoBuf.ProtoWriter writer) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      // One case per member, each returning right after its number is written. Unknown values drop
      // through to the exception below.
      switch (value) {
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_OPENLIMIT:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_RESURRECTIONNUM:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_RESETTIME:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_RESETTIMES:
          global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
          return;
        // TRIALBASE_CHALLENGESTAMINA maps to 5; the numbers follow member order with no gaps up to
        // 25.
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_CHALLENGESTAMINA:
          global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_CHALLENGEGOLD:
          global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_CHALLENGEFIGHTNUM:
          global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_FIGHTSCENE:
          global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILSCENE:
          global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILHEROMINLEVEL:
          global::ProtoBuf.ProtoWriter.WriteInt32(10, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_LOSEREWARD:
          global::ProtoBuf.ProtoWriter.WriteInt32(11, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHINGLEVEL:
          global::ProtoBuf.ProtoWriter.WriteInt32(12, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHINGDOWNLEVEL:
          global::ProtoBuf.ProtoWriter.WriteInt32(13, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHINGUPLEVEL:
          global::ProtoBuf.ProtoWriter.WriteInt32(14, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHINGEVERYLEVELNUM:
          global::ProtoBuf.ProtoWriter.WriteInt32(15, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHFIRSTLEVELMAX:
          global::ProtoBuf.ProtoWriter.WriteInt32(16, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHFIRSTLEVELMIN:
          global::ProtoBuf.ProtoWriter.WriteInt32(17, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHSECONDLEVELMAX:
          global::ProtoBuf.ProtoWriter.WriteInt32(18, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHSECONDLEVELMIN:
          global::ProtoBuf.ProtoWriter.WriteInt32(19, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHTHIRDLEVELMAX:
          global::ProtoBuf.ProtoWriter.WriteInt32(20, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHTHIRDLEVELMIN:
          global::ProtoBuf.ProtoWriter.WriteInt32(21, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILFIGHTMAXNUM:
          global::ProtoBuf.ProtoWriter.WriteInt32(22, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILFIGHTWINDROPBOXID:
          global::ProtoBuf.ProtoWriter.WriteInt32(23, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILFIGHTLOSEDROPBOXID:
          global::ProtoBuf.ProtoWriter.WriteInt32(24, writer);
          return;
        case global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_RESETBASETIMES:
          global::ProtoBuf.ProtoWriter.WriteInt32(25, writer);
          return;
      }
      // Any value not among the twenty-five listed members is rejected here instead of being
      // written as a raw number.
      global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
    }

    /// <summary>
    /// Reads one varint and maps 1 to 25 back to their members; for example, 23 gives
    /// TRIALBASE_TRAILFIGHTWINDROPBOXID. The number must already be positioned under a field header
    /// read by the caller.
    /// </summary>
    private static global::SanGuo.DB.TrialBase.EnumKeys Read(global::SanGuo.DB.TrialBase.EnumKeys value, global::ProtoBuf.ProtoReader reader) {
      int num = reader.ReadInt32();
      // The cases mirror the Write switch, so adding a member means updating both with the same
      // number.
      switch (num) {
        case 1:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_OPENLIMIT;
        case 2:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_RESURRECTIONNUM;
        case 3:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_RESETTIME;
        case 4:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_RESETTIMES;
        case 5:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_CHALLENGESTAMINA;
        case 6:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_CHALLENGEGOLD;
        case 7:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_CHALLENGEFIGHTNUM;
        case 8:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_FIGHTSCENE;
        case 9:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILSCENE;
        case 10:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILHEROMINLEVEL;
        case 11:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_LOSEREWARD;
        case 12:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHINGLEVEL;
        case 13:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHINGDOWNLEVEL;
        case 14:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHINGUPLEVEL;
        case 15:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHINGEVERYLEVELNUM;
        case 16:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHFIRSTLEVELMAX;
        case 17:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHFIRSTLEVELMIN;
        case 18:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHSECONDLEVELMAX;
        case 19:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHSECONDLEVELMIN;
        case 20:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHTHIRDLEVELMAX;
        case 21:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILMATCHTHIRDLEVELMIN;
        case 22:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILFIGHTMAXNUM;
        case 23:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILFIGHTWINDROPBOXID;
        case 24:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_TRAILFIGHTLOSEDROPBOXID;
        case 25:
          return global::SanGuo.DB.TrialBase.EnumKeys.TRIALBASE_RESETBASETIMES;
      }
      // 0, negative numbers and anything above 25 are reported through ThrowEnumException with the
      // enum type and the raw value.
      reader.ThrowEnumException(typeof(global::SanGuo.DB.TrialBase.EnumKeys), num);
      // This return only gives the path a value; ThrowEnumException throws before it is reached.
      return default(global::SanGuo.DB.TrialBase.EnumKeys);
    }

    /// <summary>
    /// Writes a Trialmove as ID (field 1), the optional string Key (field 2), and three integers,
    /// Speed, Delay and Looktime, on fields 3 to 5, followed by extension data.
    /// </summary>
    private static void Write(global::SanGuo.DB.Trialmove instance, global::ProtoBuf.ProtoWriter writer) {
      // A derived runtime type is rejected through ThrowUnexpectedSubtype before anything is
      // written.
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.Trialmove)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Trialmove), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Key is the only optional field. When it is null, field 2 is missing and the output goes
        // straight from ID to Speed.
        if(instance.Key != null)
        {
          string value = instance.Key;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          // Speed, Delay and Looktime are written even when 0. Values from 128 to 16383 take two
          // varint bytes each, for example 200 becomes 0xC8 0x01.
          int value = instance.Speed;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Delay;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Looktime;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      // Unknown fields follow Looktime.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a Trialmove into instance or a new object. The four integers overwrite, and Key
    /// changes only on a non-null read.
    /// </summary>
    private static global::SanGuo.DB.Trialmove Read(global::SanGuo.DB.Trialmove instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Trialmove();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.ID = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Trialmove();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Key = newField;
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Trialmove();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Speed, Delay and Looktime are assigned the raw ints with no range checks, so the
            // stream decides their values.
            instance.Speed = reader.ReadInt32();
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Trialmove();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Delay = reader.ReadInt32();
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Trialmove();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Looktime = reader.ReadInt32();
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Trialmove();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Other field numbers are kept on the instance as extension data.
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      // An empty message still returns a new, registered Trialmove.
      if (instance == null) {
        instance = new global::SanGuo.DB.Trialmove();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes an Upgrade as Level, Spirit and Stamina on fields 1 to 3, then three groups of Title,
    /// Body, Icon and Tips on fields 4–7, 8–11 and 12–15. In each group the three strings are
    /// optional and the Tips integer is always written. A gap in field numbers would break the
    /// positional link between groups, so each group keeps its fixed number range.
    /// </summary>
    private static void Write(global::SanGuo.DB.Upgrade instance, global::ProtoBuf.ProtoWriter writer) {
      // Any runtime type other than exactly Upgrade goes to ThrowUnexpectedSubtype.
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.Upgrade)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Upgrade), type);
      }
        {
          // Level, Spirit and Stamina are always present, so an Upgrade with every string null
          // still encodes at least six integers.
          int value = instance.Level;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Spirit;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Stamina;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // Title1, Body1 and Icon1 use tags 0x22, 0x2A and 0x32, and each is skipped when null.
        if(instance.Title1 != null)
        {
          string value = instance.Title1;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Body1 != null)
        {
          string value = instance.Body1;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Icon1 != null)
        {
          string value = instance.Icon1;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          // Tips1 is an int on field 7 (tag 0x38) and is written even when 0, unlike the strings
          // before it.
          int value = instance.Tips1;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        if(instance.Title2 != null)
        {
          string value = instance.Title2;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Body2 != null)
        {
          string value = instance.Body2;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Icon2 != null)
        {
          string value = instance.Icon2;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          // Tips2 on field 11 (tag 0x58) closes the second group and, like Tips1, is always
          // written.
          int value = instance.Tips2;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        if(instance.Title3 != null)
        {
          string value = instance.Title3;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Body3 != null)
        {
          string value = instance.Body3;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        if(instance.Icon3 != null)
        {
          string value = instance.Icon3;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value, writer);
          }
        }
        {
          // Tips3 on field 15 (tag 0x78) is the last field with a one-byte tag, and the last known
          // field before extension data.
          int value = instance.Tips3;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      // Unknown fields stored from an earlier read come after Tips3.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads an Upgrade. Integer fields overwrite, and the nine strings replace the current value
    /// only on a non-null read. Since each field is addressed by number, the three
    /// Title/Body/Icon/Tips groups cannot mix even if the stream reorders them.
    /// </summary>
    private static global::SanGuo.DB.Upgrade Read(global::SanGuo.DB.Upgrade instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Upgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Level is the first field written, but it is set by number, so it may arrive at any
            // point in the stream.
            instance.Level = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Upgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Spirit = reader.ReadInt32();
              continue;
          }
          case 3: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Upgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Stamina = reader.ReadInt32();
              continue;
          }
          case 4: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Upgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Title1 = newField;
              continue;
          }
          case 5: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Upgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Body1 = newField;
              continue;
          }
          case 6: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Upgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Icon1 = newField;
              continue;
          }
          case 7: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Upgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Tips1 is read as an int even though it sits between string fields, matching the
            // varint the writer uses for field 7.
            instance.Tips1 = reader.ReadInt32();
              continue;
          }
          case 8: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Upgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Title2 = newField;
              continue;
          }
          case 9: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Upgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Body2 = newField;
              continue;
          }
          case 10: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Upgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Icon2 = newField;
              continue;
          }
          case 11: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Upgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Tips2 = reader.ReadInt32();
              continue;
          }
          case 12: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Upgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Title3 = newField;
              continue;
          }
          case 13: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Upgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Body3 = newField;
              continue;
          }
          case 14: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Upgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            var newField = reader.ReadString();
            if(newField!=null)
                instance.Icon3 = newField;
              continue;
          }
          case 15: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Upgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Tips3 = reader.ReadInt32();
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Upgrade();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Field numbers above 15 are kept as extension data.
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      // An empty message returns a new, registered Upgrade.
      if (instance == null) {
        instance = new global::SanGuo.DB.Upgrade();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes a Vip as two always-present varints, Level on field 1 and Pay on field 2, followed by
    /// extension data. A Vip of level 3 with Pay 100 encodes as 0x08 0x03 0x10 0x64.
    /// </summary>
    private static void Write(global::SanGuo.DB.Vip instance, global::ProtoBuf.ProtoWriter writer) {
      // Only the exact Vip type is written; anything derived goes to ThrowUnexpectedSubtype.
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.Vip)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Vip), type);
      }
        {
          int value = instance.Level;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        {
          int value = instance.Pay;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      // Stored unknown fields come after Pay.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a Vip into instance or a new object. Level and Pay overwrite whatever the instance
    /// held, and a repeated field keeps its last value.
    /// </summary>
    private static global::SanGuo.DB.Vip Read(global::SanGuo.DB.Vip instance, global::ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Vip();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.Level = reader.ReadInt32();
              continue;
          }
          case 2: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Vip();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Pay is assigned the raw int; a value written as a negative number comes back
            // unchanged, because ReadInt32 keeps the low 32 bits.
            instance.Pay = reader.ReadInt32();
              continue;
          }
          default: {
            if (instance == null) {
                instance = new global::SanGuo.DB.Vip();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Anything other than fields 1 and 2 is kept as extension data.
            reader.AppendExtensionData(instance);
            continue;
          }
        }
      }
      // An empty message yields a new, registered Vip rather than null.
      if (instance == null) {
        instance = new global::SanGuo.DB.Vip();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Writes a VipBase as ID (field 1), the optional strings Key, Value and Des on fields 2 to 4,
    /// and the integer Reveal on field 5 (tag 0x28), followed by extension data.
    /// </summary>
    private static void Write(global::SanGuo.DB.VipBase instance, global::ProtoBuf.ProtoWriter writer) {
      // A derived runtime type is handed to ThrowUnexpectedSubtype before any field is written.
      global::System.Type type = instance.GetType();
      if(type != typeof(global::SanGuo.DB.VipBase)) {
        ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.VipBase), type);
      }
        {
          int value = instance.ID;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
        // The three strings are each omitted when null, while ID and Reveal are always present.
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
        {
          // Reveal is written even when 0, so every encoded VipBase ends its known fields with
          // 0x28 and a varint.
          int value = instance.Reveal;
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      // Unknown fields kept from an earlier read are written after Reveal.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Writes a GuildBase.EnumKeys as field 1 using the member's own numeric value as the wire
    /// number, after a range check instead of a per-member switch. Accepted numbers are 1 to 79 and
    /// 81 to 125, all of which fit in one varint byte. For example, 125 is written as 0x08 0x7D,
    /// while 80, 0 and 126 go to the exception.
    /// </summary>
    private static void Write(global::SanGuo.DB.GuildBase.EnumKeys value, global::ProtoBuf.ProtoWriter writer) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      // The cast exposes the underlying value directly, so the wire number equals the enum's
      // numeric value. Renumbering a member here changes the stored data.
      int number = (int)value;
      // The two ranges leave out 80. Any value in that gap or outside 1 to 125 skips the write and
      // reaches ThrowEnumException.
      if ((number >= 1 && number <= 79) || (number >= 81 && number <= 125)) {
        global::ProtoBuf.ProtoWriter.WriteInt32(number, writer);
        return;
      }
      // Reached for 80, 0, negative values and anything above 125, after the field header has
      // already been written.
      global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
    }

  }
}
