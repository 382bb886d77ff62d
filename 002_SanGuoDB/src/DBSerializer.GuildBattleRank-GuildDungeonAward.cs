/*
 * Converts guild battle rank, guild chapter, chapter fight, guild dungeon and dungeon award
 * records to and from the protobuf wire format, using protobuf-net's low-level ProtoWriter and
 * ProtoReader. Each Write method emits its record's fields in ascending field-number order and
 * hands nested IDCount entries to the IDCount Write overload inside a length-prefixed sub-item.
 * Each Read method loops over field headers until the reader reports no more fields. It dispatches
 * on the field number and creates the record lazily, registering it with the reader through
 * NoteObject before any field is stored on it. Fields the switch does not know go to the record's
 * extension data, and each Write appends that data after its known fields, so those fields survive
 * a read-write round trip.
 */
namespace SanGuo.DB
{
  using System;
  using ProtoBuf.Meta;

  public sealed partial class DBSerializer : TypeModel
  {
    /// <summary>
    /// Writes a GuildBattleRank as fields 1 to 4: the two ints GuildRank and GuildRate as varints,
    /// and Award and DropBox as repeated embedded IDCount messages. It must be called with the
    /// writer positioned inside the record's own sub-item, since it writes no length or outer
    /// header itself.
    /// </summary>
    private static void Write(GuildBattleRank instance, ProtoBuf.ProtoWriter dest)
    {
      // The check uses exact type identity, so an instance of any subclass is rejected by
      // ThrowUnexpectedSubtype instead of being written with only the base fields.
      if ((object) instance.GetType() != (object)typeof (GuildBattleRank))
        TypeModel.ThrowUnexpectedSubtype(typeof (GuildBattleRank), instance.GetType());
      // Int fields are written unconditionally, even when zero, so a GuildRank of 0 still costs a
      // header byte plus one value byte. A negative value such as -1 takes ten bytes under the
      // standard int32 varint encoding.
      int num1 = instance.GuildRank;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
      // A null list writes nothing, and an empty list also writes nothing, so a reader cannot tell
      // the two apart.
      if (instance.Award != null)
      {
        foreach (IDCount idCount in instance.Award)
        {
          // Each list element gets its own header with wire type String (length-delimited), tag
          // byte 18 for field 2 (2 << 3 | 2). The list is therefore encoded as repeated entries
          // and never packed.
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
          // StartSubItem reserves the length prefix, and EndSubItem with the same token back-fills
          // it once the IDCount bytes are known. The two calls must stay paired around exactly one
          // nested Write.
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) idCount, dest);
          DBSerializer.Write(idCount, dest);
          ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      int num2 = instance.GuildRate;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
      // DropBox follows the same per-element layout as Award, under field 4.
      if (instance.DropBox != null)
      {
        foreach (IDCount idCount in instance.DropBox)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) idCount, dest);
          DBSerializer.Write(idCount, dest);
          ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      // Unknown fields captured by a previous Read are re-emitted last, after all known fields.
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
    }

    /// <summary>
    /// Reads a GuildBattleRank from the current message scope, filling the passed instance if one
    /// is given and otherwise creating one on the first field seen. Fields may arrive in any order;
    /// a later value for an int field overwrites an earlier one.
    /// </summary>
    private static GuildBattleRank Read(GuildBattleRank instance, ProtoBuf.ProtoReader source)
    {
      int field;
      // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
      // loop.
      while ((field = source.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            // Every case repeats this lazy creation so the object exists and is noted with the
            // reader before the first field is stored on it, whichever field number arrives first.
            if (instance == null)
            {
              instance = new GuildBattleRank();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num1 = source.ReadInt32();
            instance.GuildRank = num1;
            continue;
          case 2:
            if (instance == null)
            {
              instance = new GuildBattleRank();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            // Incoming IDCount entries are appended to whatever list the instance already holds,
            // so reading into an existing instance extends its Award rather than replacing it.
            System.Collections.Generic.List<IDCount> award = instance.Award;
            if (award == null)
              award = new System.Collections.Generic.List<IDCount>();
            // The current field number is remembered so TryReadFieldHeader below can consume
            // consecutive entries of the same field in one pass. It stops at the first header with
            // a different number and leaves that header for the outer loop.
            int num2 = source.FieldNumber;
            do
            {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              // Passing null makes the IDCount reader create a fresh object for each entry.
              // StartSubItem and EndSubItem confine that nested read to the entry's own length.
              IDCount idCount = DBSerializer.Read((IDCount) null, source);
              ProtoBuf.ProtoReader.EndSubItem(token, source);
              award.Add(idCount);
            }
            while (source.TryReadFieldHeader(num2));
            continue;
          case 3:
            if (instance == null)
            {
              instance = new GuildBattleRank();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num3 = source.ReadInt32();
            instance.GuildRate = num3;
            continue;
          case 4:
            if (instance == null)
            {
              instance = new GuildBattleRank();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            System.Collections.Generic.List<IDCount> dropBox = instance.DropBox;
            if (dropBox == null)
              dropBox = new System.Collections.Generic.List<IDCount>();
            int num4 = source.FieldNumber;
            do
            {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              IDCount idCount = DBSerializer.Read((IDCount) null, source);
              ProtoBuf.ProtoReader.EndSubItem(token, source);
              dropBox.Add(idCount);
            }
            while (source.TryReadFieldHeader(num4));
            continue;
          // Any field number not handled above, for example a field 5 added by a newer schema, is
          // kept as raw extension data instead of being skipped.
          default:
            if (instance == null)
            {
              instance = new GuildBattleRank();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            source.AppendExtensionData((ProtoBuf.IExtensible) instance);
            continue;
        }
      }
      // An empty message, or a zero-length sub-item, reaches here without ever creating the
      // object. A default GuildBattleRank is returned so callers never receive null.
      if (instance == null)
      {
        instance = new GuildBattleRank();
        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
      }
      return instance;
    }

    /// <summary>
    /// Writes a GuildBattleSeverPersonRank with the same layout as GuildBattleRank's first two
    /// fields: PersonalRank as varint field 1 and Award as repeated embedded IDCount entries under
    /// field 2.
    /// </summary>
    private static void Write(GuildBattleSeverPersonRank instance, ProtoBuf.ProtoWriter dest)
    {
      if ((object) instance.GetType() != (object)typeof (GuildBattleSeverPersonRank))
        TypeModel.ThrowUnexpectedSubtype(typeof (GuildBattleSeverPersonRank), instance.GetType());
      int num = instance.PersonalRank;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num, dest);
      // As with GuildBattleRank, a null or empty Award produces no bytes at all.
      if (instance.Award != null)
      {
        foreach (IDCount idCount in instance.Award)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) idCount, dest);
          DBSerializer.Write(idCount, dest);
          ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
    }

    /// <summary>
    /// Reads a GuildBattleSeverPersonRank using the same lazy-create, field-dispatch and
    /// extension-data pattern as the GuildBattleRank reader.
    /// </summary>
    private static GuildBattleSeverPersonRank Read(GuildBattleSeverPersonRank instance, ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            if (instance == null)
            {
              instance = new GuildBattleSeverPersonRank();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num1 = source.ReadInt32();
            instance.PersonalRank = num1;
            continue;
          case 2:
            if (instance == null)
            {
              instance = new GuildBattleSeverPersonRank();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            // Award entries are appended to any list already present on the instance, one IDCount
            // per length-delimited entry.
            System.Collections.Generic.List<IDCount> award = instance.Award;
            if (award == null)
              award = new System.Collections.Generic.List<IDCount>();
            int num2 = source.FieldNumber;
            do
            {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              IDCount idCount = DBSerializer.Read((IDCount) null, source);
              ProtoBuf.ProtoReader.EndSubItem(token, source);
              award.Add(idCount);
            }
            while (source.TryReadFieldHeader(num2));
            continue;
          default:
            if (instance == null)
            {
              instance = new GuildBattleSeverPersonRank();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            source.AppendExtensionData((ProtoBuf.IExtensible) instance);
            continue;
        }
      }
      // A message with no fields still yields a new, default instance.
      if (instance == null)
      {
        instance = new GuildBattleSeverPersonRank();
        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
      }
      return instance;
    }

    /// <summary>
    /// Writes a GuildChapter as ten fields: seven ints as varints (1, 3, 4, 5, 6, 7 and 10) and
    /// three strings (2, 8, 9) as length-delimited UTF-8.
    /// </summary>
    private static void Write(GuildChapter instance, ProtoBuf.ProtoWriter dest)
    {
      if ((object) instance.GetType() != (object)typeof (GuildChapter))
        TypeModel.ThrowUnexpectedSubtype(typeof (GuildChapter), instance.GetType());
      int num1 = instance.ID;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
      // String fields are skipped when null, but an empty string is still written as a header plus
      // a zero length byte. The reader therefore sees "" for an empty string and leaves the
      // property at its default for null.
      if (instance.Name != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(instance.Name, dest);
      }
      int num2 = instance.OpenGuildLv;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
      // OpenCost, MaxFightNum, FightCostExploit and FightID are each written even at zero, in
      // fixed order 4 through 7.
      int num3 = instance.OpenCost;
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
      int num4 = instance.MaxFightNum;
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
      int num5 = instance.FightCostExploit;
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
      int num6 = instance.FightID;
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
      // SuggestLv is a string property despite its name and follows the same null-skips-field rule
      // as Name.
      if (instance.SuggestLv != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(instance.SuggestLv, dest);
      }
      if (instance.DropDes != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(instance.DropDes, dest);
      }
      // LastTime goes last among the known fields, as field 10, tag byte 80 (10 << 3 | 0).
      int num7 = instance.LastTime;
      ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num7, dest);
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
    }

    /// <summary>
    /// Reads a GuildChapter field by field, overwriting each property when its field appears.
    /// Properties whose fields are absent keep their prior or default values.
    /// </summary>
    private static GuildChapter Read(GuildChapter instance, ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            if (instance == null)
            {
              instance = new GuildChapter();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num1 = source.ReadInt32();
            instance.ID = num1;
            continue;
          case 2:
            if (instance == null)
            {
              instance = new GuildChapter();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            string str1 = source.ReadString();
            // The null check means a string field never clears a value already on the instance;
            // only a non-null string read from the stream replaces it.
            if (str1 != null)
              instance.Name = str1;
            continue;
          case 3:
            if (instance == null)
            {
              instance = new GuildChapter();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num2 = source.ReadInt32();
            instance.OpenGuildLv = num2;
            continue;
          case 4:
            if (instance == null)
            {
              instance = new GuildChapter();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num3 = source.ReadInt32();
            instance.OpenCost = num3;
            continue;
          case 5:
            if (instance == null)
            {
              instance = new GuildChapter();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num4 = source.ReadInt32();
            instance.MaxFightNum = num4;
            continue;
          case 6:
            if (instance == null)
            {
              instance = new GuildChapter();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num5 = source.ReadInt32();
            instance.FightCostExploit = num5;
            continue;
          case 7:
            if (instance == null)
            {
              instance = new GuildChapter();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num6 = source.ReadInt32();
            instance.FightID = num6;
            continue;
          case 8:
            if (instance == null)
            {
              instance = new GuildChapter();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            string str2 = source.ReadString();
            if (str2 != null)
              instance.SuggestLv = str2;
            continue;
          case 9:
            if (instance == null)
            {
              instance = new GuildChapter();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            string str3 = source.ReadString();
            if (str3 != null)
              instance.DropDes = str3;
            continue;
          case 10:
            if (instance == null)
            {
              instance = new GuildChapter();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num7 = source.ReadInt32();
            instance.LastTime = num7;
            continue;
          default:
            if (instance == null)
            {
              instance = new GuildChapter();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            // Fields outside 1 to 10 are retained as extension data on the GuildChapter so a later
            // Write can reproduce them.
            source.AppendExtensionData((ProtoBuf.IExtensible) instance);
            continue;
        }
      }
      // As in the other readers, an empty message still yields a default GuildChapter rather than
      // null.
      if (instance == null)
      {
        instance = new GuildChapter();
        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
      }
      return instance;
    }

    /// <summary>
    /// Writes a GuildChapterFight: six ints as varint fields 1 to 6, ItemID as repeated varints
    /// under field 7, and SuggestFighting as field 8.
    /// </summary>
    private static void Write(GuildChapterFight instance, ProtoBuf.ProtoWriter dest)
    {
      if ((object) instance.GetType() != (object)typeof (GuildChapterFight))
        TypeModel.ThrowUnexpectedSubtype(typeof (GuildChapterFight), instance.GetType());
      int num1 = instance.ID;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
      int num2 = instance.FightID;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
      int num3 = instance.FightSequence;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
      int num4 = instance.FightSetID;
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
      int num5 = instance.DropBoxID;
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
      int num6 = instance.MonsterID;
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
      // ItemID is written unpacked, with one header per element. Items [3, 5] become the bytes
      // 0x38 03 0x38 05, since field 7 with wire type Variant gives 7 << 3 | 0 = 0x38.
      if (instance.ItemID != null)
      {
        foreach (int num7 in instance.ItemID)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt32(num7, dest);
        }
      }
      // SuggestFighting is written after the list, keeping the fields in ascending number order.
      int num8 = instance.SuggestFighting;
      ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num8, dest);
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
    }

    /// <summary>
    /// Reads a GuildChapterFight; fields 1 to 6 and 8 overwrite ints, while field 7 appends to the
    /// ItemID list.
    /// </summary>
    private static GuildChapterFight Read(GuildChapterFight instance, ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            if (instance == null)
            {
              instance = new GuildChapterFight();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num1 = source.ReadInt32();
            instance.ID = num1;
            continue;
          case 2:
            if (instance == null)
            {
              instance = new GuildChapterFight();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num2 = source.ReadInt32();
            instance.FightID = num2;
            continue;
          case 3:
            if (instance == null)
            {
              instance = new GuildChapterFight();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num3 = source.ReadInt32();
            instance.FightSequence = num3;
            continue;
          case 4:
            if (instance == null)
            {
              instance = new GuildChapterFight();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num4 = source.ReadInt32();
            instance.FightSetID = num4;
            continue;
          case 5:
            if (instance == null)
            {
              instance = new GuildChapterFight();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num5 = source.ReadInt32();
            instance.DropBoxID = num5;
            continue;
          case 6:
            if (instance == null)
            {
              instance = new GuildChapterFight();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num6 = source.ReadInt32();
            instance.MonsterID = num6;
            continue;
          case 7:
            if (instance == null)
            {
              instance = new GuildChapterFight();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            // Integers for field 7 are appended to the list already held by the instance, so
            // existing items are kept ahead of the new ones.
            System.Collections.Generic.List<int> itemIds = instance.ItemID;
            if (itemIds == null)
              itemIds = new System.Collections.Generic.List<int>();
            // A String wire type on an int list field means the packed encoding, one
            // length-prefixed run of varints. The writer above never produces it, but other
            // protobuf encoders may. Packed [3, 5] arrives as 0x3A 02 03 05, and the loop below
            // adds 3 then 5.
            if (source.WireType == ProtoBuf.WireType.String)
            {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              // HasSubValue returns true while bytes remain inside the packed run, so the loop
              // stops exactly at the run's declared length.
              while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                itemIds.Add(source.ReadInt32());
              ProtoBuf.ProtoReader.EndSubItem(token, source);
              continue;
            }
            // Otherwise the value is unpacked: the first int follows this header, and
            // TryReadFieldHeader picks up any directly following field-7 entries in the same pass.
            int num7 = source.FieldNumber;
            do
            {
              itemIds.Add(source.ReadInt32());
            }
            while (source.TryReadFieldHeader(num7));
            continue;
          case 8:
            if (instance == null)
            {
              instance = new GuildChapterFight();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num8 = source.ReadInt32();
            instance.SuggestFighting = num8;
            continue;
          default:
            if (instance == null)
            {
              instance = new GuildChapterFight();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            // Unrecognized fields on a chapter fight are preserved as extension data.
            source.AppendExtensionData((ProtoBuf.IExtensible) instance);
            continue;
        }
      }
      if (instance == null)
      {
        instance = new GuildChapterFight();
        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
      }
      return instance;
    }

    /// <summary>
    /// Writes a GuildDungeon: DungeonId, SpotDes, PreDungeonId and LevelRequired as varints,
    /// Difficulty as a string, BossGroup and Spot as unpacked repeated ints, and ChallengeAward as
    /// repeated embedded IDCount entries.
    /// </summary>
    private static void Write(GuildDungeon instance, ProtoBuf.ProtoWriter dest)
    {
      if ((object) instance.GetType() != (object)typeof (GuildDungeon))
        TypeModel.ThrowUnexpectedSubtype(typeof (GuildDungeon), instance.GetType());
      int num1 = instance.DungeonId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
      // Difficulty is a string field and is omitted entirely when null.
      if (instance.Difficulty != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(instance.Difficulty, dest);
      }
      // BossGroup elements each get their own field-3 header. A null or empty list writes nothing.
      if (instance.BossGroup != null)
      {
        foreach (int num2 in instance.BossGroup)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        }
      }
      // SpotDes is a single int, written even when zero, and sits between the two int lists in
      // field order.
      int num3 = instance.SpotDes;
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
      if (instance.Spot != null)
      {
        foreach (int num2 in instance.Spot)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        }
      }
      // ChallengeAward entries follow the same length-prefixed sub-item pattern as the Award lists
      // of the rank records, under field 6.
      if (instance.ChallengeAward != null)
      {
        foreach (IDCount idCount in instance.ChallengeAward)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) idCount, dest);
          DBSerializer.Write(idCount, dest);
          ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      // PreDungeonId and LevelRequired close the known fields as 7 and 8.
      int num4 = instance.PreDungeonId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
      int num5 = instance.LevelRequired;
      ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
    }

    /// <summary>
    /// Reads a GuildDungeon. The int lists for fields 3 and 5 accept both packed and unpacked
    /// encodings, and the IDCount list for field 6 is read as consecutive embedded messages.
    /// </summary>
    private static GuildDungeon Read(GuildDungeon instance, ProtoBuf.ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            if (instance == null)
            {
              instance = new GuildDungeon();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num1 = source.ReadInt32();
            instance.DungeonId = num1;
            continue;
          case 2:
            if (instance == null)
            {
              instance = new GuildDungeon();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            string str = source.ReadString();
            if (str != null)
              instance.Difficulty = str;
            continue;
          case 3:
            if (instance == null)
            {
              instance = new GuildDungeon();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            System.Collections.Generic.List<int> bossGroup = instance.BossGroup;
            if (bossGroup == null)
              bossGroup = new System.Collections.Generic.List<int>();
            // As with ItemID, a String wire type here signals a packed run of varints for
            // BossGroup, read until the run's length is used up.
            if (source.WireType == ProtoBuf.WireType.String)
            {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                bossGroup.Add(source.ReadInt32());
              ProtoBuf.ProtoReader.EndSubItem(token, source);
              continue;
            }
            // In the unpacked form each boss id has its own header, and consecutive field-3
            // headers are consumed together here.
            int num2 = source.FieldNumber;
            do
            {
              bossGroup.Add(source.ReadInt32());
            }
            while (source.TryReadFieldHeader(num2));
            continue;
          case 4:
            if (instance == null)
            {
              instance = new GuildDungeon();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num3 = source.ReadInt32();
            instance.SpotDes = num3;
            continue;
          case 5:
            if (instance == null)
            {
              instance = new GuildDungeon();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            System.Collections.Generic.List<int> spot = instance.Spot;
            if (spot == null)
              spot = new System.Collections.Generic.List<int>();
            // Spot uses the same packed-or-unpacked handling as BossGroup, under field 5.
            if (source.WireType == ProtoBuf.WireType.String)
            {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                spot.Add(source.ReadInt32());
              ProtoBuf.ProtoReader.EndSubItem(token, source);
              continue;
            }
            int num4 = source.FieldNumber;
            do
            {
              spot.Add(source.ReadInt32());
            }
            while (source.TryReadFieldHeader(num4));
            continue;
          case 6:
            if (instance == null)
            {
              instance = new GuildDungeon();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            System.Collections.Generic.List<IDCount> challengeAward = instance.ChallengeAward;
            if (challengeAward == null)
              challengeAward = new System.Collections.Generic.List<IDCount>();
            // Field 6 has no packed form because its elements are messages, so each entry is
            // always its own length-delimited sub-item.
            int num5 = source.FieldNumber;
            do
            {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              // Each ChallengeAward entry is read into a new IDCount confined to its own sub-item
              // and then appended to the list held by the instance.
              IDCount idCount = DBSerializer.Read((IDCount) null, source);
              ProtoBuf.ProtoReader.EndSubItem(token, source);
              challengeAward.Add(idCount);
            }
            while (source.TryReadFieldHeader(num5));
            continue;
          case 7:
            if (instance == null)
            {
              instance = new GuildDungeon();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num6 = source.ReadInt32();
            instance.PreDungeonId = num6;
            continue;
          case 8:
            if (instance == null)
            {
              instance = new GuildDungeon();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            int num7 = source.ReadInt32();
            instance.LevelRequired = num7;
            continue;
          default:
            if (instance == null)
            {
              instance = new GuildDungeon();
              ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            }
            // Unknown fields on a dungeon record are kept as extension data.
            source.AppendExtensionData((ProtoBuf.IExtensible) instance);
            continue;
        }
      }
      // A dungeon message with no fields produces a default GuildDungeon.
      if (instance == null)
      {
        instance = new GuildDungeon();
        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
      }
      return instance;
    }

    /// <summary>
    /// Writes a GuildDungeonAward: Id and Dungeon as varint fields 1 and 2, Rank as unpacked
    /// repeated ints under field 3, and Award as repeated embedded IDCount entries under field 4.
    /// </summary>
    private static void Write(GuildDungeonAward instance, ProtoBuf.ProtoWriter dest)
    {
      if ((object) instance.GetType() != (object)typeof (GuildDungeonAward))
        TypeModel.ThrowUnexpectedSubtype(typeof (GuildDungeonAward), instance.GetType());
      int num1 = instance.Id;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
      int num2 = instance.Dungeon;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
      // Rank is a list of ints. Each value is written with its own field-3 header, so a list of
      // two ranks costs two header bytes in addition to the value bytes.
      if (instance.Rank != null)
      {
        foreach (int num3 in instance.Rank)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        }
      }
      // Award entries are written as length-prefixed sub-items under field 4, with nothing written
      // for a null or empty list.
      if (instance.Award != null)
      {
        foreach (IDCount idCount in instance.Award)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) idCount, dest);
          DBSerializer.Write(idCount, dest);
          ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      // Extension data captured by an earlier read is appended after field 4, in the same position
      // as in the other writers.
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
    }
  }
}
