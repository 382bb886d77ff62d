/*
 * Converts five guild record types and the GuildLog.EnumKeys enum to and from the protobuf wire
 * format, as static Write and Read overloads on the partial DBSerializer model. Each Write emits
 * its known fields in ascending field number, then appends any extension data the object carries.
 * Each Read loops over field headers and creates its target lazily on the first field, or at the
 * end if the message is empty. Field numbers a Read does not know are routed into extension data,
 * so they survive a round trip. Nested IDCount items go through the IDCount overloads inside
 * length-prefixed sub-items, and the enum overloads translate between members and fixed wire
 * numbers.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Compiler;
namespace SanGuo.DB
{
  public sealed partial class DBSerializer :  ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Fills obj from the current message, or builds a new GuildDungeonAward when obj is null, and
    /// returns it. The loop ends when ReadFieldHeader returns 0, which happens at the end of the
    /// stream or of the enclosing sub-item. A caller that opened a sub-item token therefore gets
    /// only this message's fields. With a non-null obj, fields 1 and 2 overwrite the existing
    /// values, and repeated fields add to any list the object already holds.
    /// </summary>
    private static SanGuo.DB.GuildDungeonAward Read(SanGuo.DB.GuildDungeonAward obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
          switch (field)
          {
            case 1:
              // The object is created on first use rather than before the loop, and NoteObject
              // registers it with the reader before any field value is read. Every case repeats
              // this guard because any field number may arrive first.
              if (obj == null) {
                SanGuo.DB.GuildDungeonAward created = new SanGuo.DB.GuildDungeonAward();
                ProtoBuf.ProtoReader.NoteObject((object) created, source);
                obj = created;
              }
              // A later duplicate of field 1 simply overwrites the earlier value, matching
              // protobuf's last-one-wins rule for scalar fields.
              int id = source.ReadInt32();
              obj.Id = id;
              continue;
            case 2:
              if (obj == null) {
                SanGuo.DB.GuildDungeonAward created = new SanGuo.DB.GuildDungeonAward();
                ProtoBuf.ProtoReader.NoteObject((object) created, source);
                obj = created;
              }
              int dungeon = source.ReadInt32();
              obj.Dungeon = dungeon;
              continue;
            case 3:
              if (obj == null) {
                SanGuo.DB.GuildDungeonAward created = new SanGuo.DB.GuildDungeonAward();
                ProtoBuf.ProtoReader.NoteObject((object) created, source);
                obj = created;
              }
              // Reading into an object whose Rank already holds values keeps them and adds the new
              // ones after them.
              List<int> rank = obj.Rank;
              if (rank == null) {
                rank = new System.Collections.Generic.List<int>();
              }
              // Both encodings of a repeated int are accepted. Unpacked data repeats the header
              // for each value: Rank = {5, 300} arrives as tag 24, 05, tag 24, AC 02. Packed data
              // uses a single header with wire type String followed by a length: tag 26, length 3,
              // then 05 AC 02. The else branch walks that block until it is used up.
              if (source.WireType != ProtoBuf.WireType.String) {
                int rankField = source.FieldNumber;
                do {
                  // TryReadFieldHeader consumes the next header only when it carries the same
                  // field number. A run of adjacent field-3 values is therefore read here in one
                  // pass, and any other header is left for the outer while loop.
                  rank.Add(source.ReadInt32());
                } while (source.TryReadFieldHeader(rankField));
              } else {
                // StartSubItem reads the length prefix and bounds the reader to it. HasSubValue
                // turns false once those bytes are consumed, and EndSubItem with the same token
                // returns the reader to the enclosing message.
                ProtoBuf.SubItemToken rankToken = ProtoBuf.ProtoReader.StartSubItem(source);
                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                  rank.Add(source.ReadInt32());
                }
                ProtoBuf.ProtoReader.EndSubItem(rankToken, source);
              }
              continue;
            case 4:
              if (obj == null) {
                SanGuo.DB.GuildDungeonAward created = new SanGuo.DB.GuildDungeonAward();
                ProtoBuf.ProtoReader.NoteObject((object) created, source);
                obj = created;
              }
              List<SanGuo.DB.IDCount> award = obj.Award;
              if (award == null) {
                award = new System.Collections.Generic.List<SanGuo.DB.IDCount>();
              }
              // The field number is captured so the do-while keeps reading only consecutive
              // field-4 entries. The outer loop has already consumed the first entry's header,
              // which is why the body runs before the test.
              int awardField = source.FieldNumber;
              do {
                List<SanGuo.DB.IDCount> target = award;
                // Each IDCount is a length-delimited embedded message. Passing null asks the
                // IDCount overload for a new item rather than filling an existing one.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                SanGuo.DB.IDCount item = SanGuo.DB.DBSerializer.Read((SanGuo.DB.IDCount) null, source);
                // EndSubItem must pair with the token from StartSubItem. It puts the reader back
                // on the outer message before TryReadFieldHeader looks at the next header.
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                target.Add(item);
              } while (source.TryReadFieldHeader(awardField));
              continue;
            // Unrecognised field numbers are not dropped. AppendExtensionData copies the raw field
            // into the object's extension storage, and the Write methods in this class emit such
            // data again after the known fields.
            default:
              if (obj == null) {
                SanGuo.DB.GuildDungeonAward created = new SanGuo.DB.GuildDungeonAward();
                ProtoBuf.ProtoReader.NoteObject((object) created, source);
                obj = created;
              }
              source.AppendExtensionData((ProtoBuf.IExtensible) obj);
              continue;
          }
        }
        // An empty message, with no field headers at all, still yields a new registered
        // GuildDungeonAward with default values. The method therefore returns null only if the
        // reader's calls throw first.
        if (obj == null) {
          SanGuo.DB.GuildDungeonAward created = new SanGuo.DB.GuildDungeonAward();
          ProtoBuf.ProtoReader.NoteObject((object) created, source);
          obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes the known fields in ascending number order, then any extension data. Each header byte
    /// follows the protobuf rule (field &lt;&lt; 3) | wire type: field 1 as Variant is tag 8, and
    /// field 7 as String is tag 58.
    /// </summary>
    private static void Write(SanGuo.DB.GuildDungeonBoss obj, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. An instance of a derived class throws here instead of
        // being written silently with only the base fields.
        if (((object) obj).GetType() != typeof (SanGuo.DB.GuildDungeonBoss)) {
          ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SanGuo.DB.GuildDungeonBoss), ((object) obj).GetType());
        }
        // Int fields are written unconditionally, zero included, so BossId = 0 still costs two
        // bytes: tag 8 and value 0. A negative value is sign-extended into a ten-byte varint, as
        // protobuf does for int32.
        int bossId = obj.BossId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(bossId, dest);
        string name = obj.Name;
        // A null string is left out entirely. The matching Read then sees no field 2 and leaves
        // Name as it was.
        if (name != null) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(name, dest);
        }
        string model = obj.Model;
        if (model != null) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(model, dest);
        }
        string cameraDepth = obj.CameraDepth;
        if (cameraDepth != null) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(cameraDepth, dest);
        }
        string fightDes = obj.FightDes;
        if (fightDes != null) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(fightDes, dest);
        }
        string icon = obj.Icon;
        if (icon != null) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(icon, dest);
        }
        // Lists are written unpacked, so each IDCount gets its own field-7 header and length
        // prefix; two items produce two separate tag-58 records. A null list and an empty list
        // both write nothing, so a reader cannot tell the two apart.
        List<SanGuo.DB.IDCount> challengeAwardShow = obj.ChallengeAwardShow;
        if (challengeAwardShow != null) {
          // The struct enumerator is driven by hand inside try/finally, which is what foreach
          // expands to. Changing the list while this loop runs makes MoveNext throw.
          System.Collections.Generic.List<SanGuo.DB.IDCount>.Enumerator enumerator = challengeAwardShow.GetEnumerator();
          try {
            while (enumerator.MoveNext()) {
              SanGuo.DB.IDCount item = enumerator.Current;
              ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
              // The length prefix can only be settled once the nested IDCount has been written, so
              // EndSubItem completes it using the token. StartSubItem and EndSubItem calls must
              // nest strictly.
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
              SanGuo.DB.DBSerializer.Write(item, dest);
              ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
          } finally {
            enumerator.Dispose();
          }
        }
        // Extension data captured by Read is emitted last. Protobuf readers accept fields in any
        // order, so its position does not change how the message decodes.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
    }
    /// <summary>
    /// Mirrors the Boss Write field for field: field 1 is an int, fields 2 to 6 are strings, and
    /// field 7 is the repeated IDCount list. Reading into an existing object merges: BossId and the
    /// strings are replaced only when present, and the list keeps its old entries.
    /// </summary>
    private static SanGuo.DB.GuildDungeonBoss Read(SanGuo.DB.GuildDungeonBoss obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
          switch (field)
          {
            case 1:
              if (obj == null) {
                SanGuo.DB.GuildDungeonBoss created;
                // The assignment happens inside the argument, so NoteObject receives the new
                // instance before obj takes it. The object is registered before any of its fields
                // is filled.
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildDungeonBoss()), source);
                obj = created;
              }
              int bossId = source.ReadInt32();
              obj.BossId = bossId;
              continue;
            case 2:
              if (obj == null) {
                SanGuo.DB.GuildDungeonBoss created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildDungeonBoss()), source);
                obj = created;
              }
              string name = source.ReadString();
              // The null check means a field that is present can never clear the property to null.
              // When field 2 is absent, Name keeps whatever the constructor or the caller set.
              if (name != null) {
                obj.Name = name;
              }
              continue;
            case 3:
              if (obj == null) {
                SanGuo.DB.GuildDungeonBoss created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildDungeonBoss()), source);
                obj = created;
              }
              string model = source.ReadString();
              if (model != null) {
                obj.Model = model;
              }
              continue;
            case 4:
              if (obj == null) {
                SanGuo.DB.GuildDungeonBoss created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildDungeonBoss()), source);
                obj = created;
              }
              string cameraDepth = source.ReadString();
              if (cameraDepth != null) {
                obj.CameraDepth = cameraDepth;
              }
              continue;
            case 5:
              if (obj == null) {
                SanGuo.DB.GuildDungeonBoss created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildDungeonBoss()), source);
                obj = created;
              }
              string fightDes = source.ReadString();
              if (fightDes != null) {
                obj.FightDes = fightDes;
              }
              continue;
            case 6:
              if (obj == null) {
                SanGuo.DB.GuildDungeonBoss created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildDungeonBoss()), source);
                obj = created;
              }
              string icon = source.ReadString();
              if (icon != null) {
                obj.Icon = icon;
              }
              continue;
            case 7:
              if (obj == null) {
                SanGuo.DB.GuildDungeonBoss created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildDungeonBoss()), source);
                obj = created;
              }
              // Entries are appended, never replaced. If the object already holds two entries and
              // the stream carries three field-7 records, the list ends up with five.
              List<SanGuo.DB.IDCount> challengeAwardShow = obj.ChallengeAwardShow;
              if (challengeAwardShow == null) {
                challengeAwardShow = new System.Collections.Generic.List<SanGuo.DB.IDCount>();
              }
              // Field 7 has no packed branch, because packing applies only to scalar types. Every
              // entry is a separate length-delimited record.
              int challengeField = source.FieldNumber;
              do {
                List<SanGuo.DB.IDCount> target = challengeAwardShow;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                SanGuo.DB.IDCount item = SanGuo.DB.DBSerializer.Read((SanGuo.DB.IDCount) null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                target.Add(item);
              } while (source.TryReadFieldHeader(challengeField));
              continue;
            // Any field number outside 1 to 7 is kept as extension data rather than skipped.
            default:
              if (obj == null) {
                SanGuo.DB.GuildDungeonBoss created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildDungeonBoss()), source);
                obj = created;
              }
              source.AppendExtensionData((ProtoBuf.IExtensible) obj);
              continue;
          }
        }
        // A Boss message with no fields still returns a registered instance with default values.
        if (obj == null) {
          SanGuo.DB.GuildDungeonBoss created;
          ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildDungeonBoss()), source);
          obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Four ints (fields 1, 2, 5 and 6) are always written, the three strings (fields 3, 4 and 7)
    /// only when non-null, and field 8 gets one record per IDCount. For a spot whose strings and
    /// list are all null, the stream is tag 8, tag 16, tag 40 and tag 48, each followed by its
    /// value.
    /// </summary>
    private static void Write(SanGuo.DB.GuildDungeonSpot obj, ProtoBuf.ProtoWriter dest)
    {
        // Same exact-type rule as the other writers: a derived instance throws here.
        if (((object) obj).GetType() != typeof (SanGuo.DB.GuildDungeonSpot)) {
          ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SanGuo.DB.GuildDungeonSpot), ((object) obj).GetType());
        }
        int spotId = obj.SpotId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(spotId, dest);
        int fightSetId = obj.FightSetId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(fightSetId, dest);
        string spotName = obj.SpotName;
        if (spotName != null) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(spotName, dest);
        }
        string spotDes = obj.SpotDes;
        if (spotDes != null) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(spotDes, dest);
        }
        // Power is emitted even when it is zero, so this writer always produces field 5. Read does
        // not require the field and leaves the property unchanged when it is missing.
        int power = obj.Power;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(power, dest);
        int starCondition = obj.StarCondition;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(starCondition, dest);
        string spotDes2 = obj.SpotDes2;
        if (spotDes2 != null) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(spotDes2, dest);
        }
        // Each AwardReview item becomes its own record with tag 66, that is field 8 with wire type
        // String, followed by the length prefix and the nested IDCount bytes.
        List<SanGuo.DB.IDCount> awardReview = obj.AwardReview;
        if (awardReview != null) {
          System.Collections.Generic.List<SanGuo.DB.IDCount>.Enumerator enumerator = awardReview.GetEnumerator();
          try {
            while (enumerator.MoveNext()) {
              SanGuo.DB.IDCount item = enumerator.Current;
              ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
              SanGuo.DB.DBSerializer.Write(item, dest);
              ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
          } finally {
            enumerator.Dispose();
          }
        }
        // Any unknown fields kept from an earlier Read are written after field 8.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
    }
    /// <summary>
    /// Fields 1, 2, 5 and 6 are ints, fields 3, 4 and 7 are strings, and field 8 is the IDCount
    /// list. The reader loops until ReadFieldHeader returns 0 and creates the GuildDungeonSpot
    /// lazily, as the other readers do.
    /// </summary>
    private static SanGuo.DB.GuildDungeonSpot Read(SanGuo.DB.GuildDungeonSpot obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
          switch (field)
          {
            case 1:
              if (obj == null) {
                SanGuo.DB.GuildDungeonSpot created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildDungeonSpot()), source);
                obj = created;
              }
              // A later field-1 header replaces SpotId again; only the last value in the stream is
              // kept.
              int spotId = source.ReadInt32();
              obj.SpotId = spotId;
              continue;
            case 2:
              if (obj == null) {
                SanGuo.DB.GuildDungeonSpot created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildDungeonSpot()), source);
                obj = created;
              }
              int fightSetId = source.ReadInt32();
              obj.FightSetId = fightSetId;
              continue;
            case 3:
              if (obj == null) {
                SanGuo.DB.GuildDungeonSpot created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildDungeonSpot()), source);
                obj = created;
              }
              string spotName = source.ReadString();
              if (spotName != null) {
                obj.SpotName = spotName;
              }
              continue;
            case 4:
              if (obj == null) {
                SanGuo.DB.GuildDungeonSpot created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildDungeonSpot()), source);
                obj = created;
              }
              // A present field 4 overwrites SpotDes, while an absent one keeps the existing
              // value.
              string spotDes = source.ReadString();
              if (spotDes != null) {
                obj.SpotDes = spotDes;
              }
              continue;
            case 5:
              if (obj == null) {
                SanGuo.DB.GuildDungeonSpot created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildDungeonSpot()), source);
                obj = created;
              }
              int power = source.ReadInt32();
              obj.Power = power;
              continue;
            case 6:
              if (obj == null) {
                SanGuo.DB.GuildDungeonSpot created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildDungeonSpot()), source);
                obj = created;
              }
              int starCondition = source.ReadInt32();
              obj.StarCondition = starCondition;
              continue;
            case 7:
              if (obj == null) {
                SanGuo.DB.GuildDungeonSpot created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildDungeonSpot()), source);
                obj = created;
              }
              string spotDes2 = source.ReadString();
              if (spotDes2 != null) {
                obj.SpotDes2 = spotDes2;
              }
              continue;
            case 8:
              if (obj == null) {
                SanGuo.DB.GuildDungeonSpot created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildDungeonSpot()), source);
                obj = created;
              }
              // New award records are added after any entries the object already had, so reading
              // twice into one object accumulates entries.
              List<SanGuo.DB.IDCount> awardReview = obj.AwardReview;
              if (awardReview == null) {
                awardReview = new System.Collections.Generic.List<SanGuo.DB.IDCount>();
              }
              // Only a consecutive run of field-8 headers is consumed here. A different header
              // ends the do-while and goes back to the outer switch.
              int awardField = source.FieldNumber;
              do {
                List<SanGuo.DB.IDCount> target = awardReview;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                SanGuo.DB.IDCount item = SanGuo.DB.DBSerializer.Read((SanGuo.DB.IDCount) null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                target.Add(item);
              } while (source.TryReadFieldHeader(awardField));
              continue;
            // Unknown fields are preserved, so a spot that passes through Read and Write keeps
            // fields this code does not model.
            default:
              if (obj == null) {
                SanGuo.DB.GuildDungeonSpot created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildDungeonSpot()), source);
                obj = created;
              }
              source.AppendExtensionData((ProtoBuf.IExtensible) obj);
              continue;
          }
        }
        // With no fields in the input, the caller still gets a new registered GuildDungeonSpot.
        if (obj == null) {
          SanGuo.DB.GuildDungeonSpot created;
          ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildDungeonSpot()), source);
          obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes three ints, with no null checks and no lists, so the output size depends only on the
    /// varint widths. With GuildFlagLv = 3, GuildLvLimit = 10 and UpCost = 500, the output is 2 + 2
    /// + 3 = 7 bytes before any extension data; 500 needs two varint bytes, F4 03.
    /// </summary>
    private static void Write(SanGuo.DB.GuildFlag obj, ProtoBuf.ProtoWriter dest)
    {
        // A derived GuildFlag instance is rejected instead of being written as the base type.
        if (((object) obj).GetType() != typeof (SanGuo.DB.GuildFlag)) {
          ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SanGuo.DB.GuildFlag), ((object) obj).GetType());
        }
        int guildFlagLv = obj.GuildFlagLv;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(guildFlagLv, dest);
        int guildLvLimit = obj.GuildLvLimit;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(guildLvLimit, dest);
        int upCost = obj.UpCost;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(upCost, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
    }
    /// <summary>
    /// Each of fields 1 to 3 is a single varint assigned straight to its property, and a repeated
    /// header overwrites the earlier value.
    /// </summary>
    private static SanGuo.DB.GuildFlag Read(SanGuo.DB.GuildFlag obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
          switch (field)
          {
            case 1:
              if (obj == null) {
                SanGuo.DB.GuildFlag created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildFlag()), source);
                obj = created;
              }
              int guildFlagLv = source.ReadInt32();
              obj.GuildFlagLv = guildFlagLv;
              continue;
            case 2:
              if (obj == null) {
                SanGuo.DB.GuildFlag created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildFlag()), source);
                obj = created;
              }
              int guildLvLimit = source.ReadInt32();
              obj.GuildLvLimit = guildLvLimit;
              continue;
            case 3:
              if (obj == null) {
                SanGuo.DB.GuildFlag created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildFlag()), source);
                obj = created;
              }
              int upCost = source.ReadInt32();
              obj.UpCost = upCost;
              continue;
            // Fields numbered above 3 are held as extension data for the next Write.
            default:
              if (obj == null) {
                SanGuo.DB.GuildFlag created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildFlag()), source);
                obj = created;
              }
              source.AppendExtensionData((ProtoBuf.IExtensible) obj);
              continue;
          }
        }
        // An empty message gives a GuildFlag whose three ints keep their constructor values.
        if (obj == null) {
          SanGuo.DB.GuildFlag created;
          ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildFlag()), source);
          obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Ints and lists are interleaved in field order: fields 1 and 2 are ints, field 3 is a list,
    /// field 4 is an int, field 5 is a list. ProValue items use tag 26 and SingleValueAdd items use
    /// tag 42, one record per item.
    /// </summary>
    private static void Write(SanGuo.DB.GuildFlagLv obj, ProtoBuf.ProtoWriter dest)
    {
        if (((object) obj).GetType() != typeof (SanGuo.DB.GuildFlagLv)) {
          ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SanGuo.DB.GuildFlagLv), ((object) obj).GetType());
        }
        int ownFlagLv = obj.OwnFlagLv;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(ownFlagLv, dest);
        int flagLv = obj.FlagLv;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(flagLv, dest);
        List<SanGuo.DB.IDCount> proValue = obj.ProValue;
        if (proValue != null) {
          // A null ProValue writes nothing for field 3, and UpCost still follows as field 4.
          System.Collections.Generic.List<SanGuo.DB.IDCount>.Enumerator enumerator = proValue.GetEnumerator();
          try {
            while (enumerator.MoveNext()) {
              SanGuo.DB.IDCount item = enumerator.Current;
              ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
              SanGuo.DB.DBSerializer.Write(item, dest);
              ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
          } finally {
            enumerator.Dispose();
          }
        }
        // UpCost is written between the two lists to keep ascending field order. Readers do not
        // depend on that order.
        int upCost = obj.UpCost;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(upCost, dest);
        // SingleValueAdd is handled like ProValue, with its own enumerator disposed in its own
        // finally block.
        List<SanGuo.DB.IDCount> singleValueAdd = obj.SingleValueAdd;
        if (singleValueAdd != null) {
          System.Collections.Generic.List<SanGuo.DB.IDCount>.Enumerator enumerator = singleValueAdd.GetEnumerator();
          try {
            while (enumerator.MoveNext()) {
              SanGuo.DB.IDCount item = enumerator.Current;
              ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
              SanGuo.DB.DBSerializer.Write(item, dest);
              ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
          } finally {
            enumerator.Dispose();
          }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
    }
    /// <summary>
    /// Fields 1, 2 and 4 are ints, and fields 3 and 5 are IDCount lists. Lists read into an
    /// existing object grow rather than being replaced.
    /// </summary>
    private static SanGuo.DB.GuildFlagLv Read(SanGuo.DB.GuildFlagLv obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
          switch (field)
          {
            case 1:
              if (obj == null) {
                SanGuo.DB.GuildFlagLv created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildFlagLv()), source);
                obj = created;
              }
              int ownFlagLv = source.ReadInt32();
              obj.OwnFlagLv = ownFlagLv;
              continue;
            case 2:
              if (obj == null) {
                SanGuo.DB.GuildFlagLv created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildFlagLv()), source);
                obj = created;
              }
              int flagLv = source.ReadInt32();
              obj.FlagLv = flagLv;
              continue;
            case 3:
              if (obj == null) {
                SanGuo.DB.GuildFlagLv created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildFlagLv()), source);
                obj = created;
              }
              // Entries are added to whatever list the object already holds.
              List<SanGuo.DB.IDCount> proValue = obj.ProValue;
              if (proValue == null) {
                proValue = new System.Collections.Generic.List<SanGuo.DB.IDCount>();
              }
              // Fields 3 and 5 are collected independently. If field-3 records arrive split by a
              // field-4 record, TryReadFieldHeader stops at the field-4 header, and the outer loop
              // enters case 3 again for the later run.
              int proValueField = source.FieldNumber;
              do {
                List<SanGuo.DB.IDCount> target = proValue;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                SanGuo.DB.IDCount item = SanGuo.DB.DBSerializer.Read((SanGuo.DB.IDCount) null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                target.Add(item);
              } while (source.TryReadFieldHeader(proValueField));
              continue;
            case 4:
              if (obj == null) {
                SanGuo.DB.GuildFlagLv created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildFlagLv()), source);
                obj = created;
              }
              int upCost = source.ReadInt32();
              obj.UpCost = upCost;
              continue;
            case 5:
              if (obj == null) {
                SanGuo.DB.GuildFlagLv created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildFlagLv()), source);
                obj = created;
              }
              // SingleValueAdd follows the same append rule as ProValue.
              List<SanGuo.DB.IDCount> singleValueAdd = obj.SingleValueAdd;
              if (singleValueAdd == null) {
                singleValueAdd = new System.Collections.Generic.List<SanGuo.DB.IDCount>();
              }
              // The do-while body runs first because the outer loop has already read this entry's
              // header.
              int singleValueField = source.FieldNumber;
              do {
                List<SanGuo.DB.IDCount> target = singleValueAdd;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                SanGuo.DB.IDCount item = SanGuo.DB.DBSerializer.Read((SanGuo.DB.IDCount) null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                target.Add(item);
              } while (source.TryReadFieldHeader(singleValueField));
              continue;
            // Unknown field numbers are kept as extension data.
            default:
              if (obj == null) {
                SanGuo.DB.GuildFlagLv created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildFlagLv()), source);
                obj = created;
              }
              source.AppendExtensionData((ProtoBuf.IExtensible) obj);
              continue;
          }
        }
        // The reader always returns an instance, even for an empty message.
        if (obj == null) {
          SanGuo.DB.GuildFlagLv created;
          ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildFlagLv()), source);
          obj = created;
        }
        return obj;
    }
    /// <summary>
    /// ID is always written as field 1, while Key, Language and Content are written as fields 2 to
    /// 4 only when they are non-null.
    /// </summary>
    private static void Write(SanGuo.DB.GuildLog obj, ProtoBuf.ProtoWriter dest)
    {
        // A derived GuildLog instance throws instead of being serialized as a GuildLog.
        if (((object) obj).GetType() != typeof (SanGuo.DB.GuildLog)) {
          ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (SanGuo.DB.GuildLog), ((object) obj).GetType());
        }
        int id = obj.ID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(id, dest);
        string key = obj.Key;
        if (key != null) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(key, dest);
        }
        string language = obj.Language;
        if (language != null) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(language, dest);
        }
        string content = obj.Content;
        if (content != null) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(content, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, dest);
    }
    /// <summary>
    /// Field 1 is an int and fields 2 to 4 are strings. Each string is assigned only when
    /// ReadString gives a non-null value, so an absent field keeps the existing text.
    /// </summary>
    private static SanGuo.DB.GuildLog Read(SanGuo.DB.GuildLog obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
          switch (field)
          {
            case 1:
              if (obj == null) {
                SanGuo.DB.GuildLog created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildLog()), source);
                obj = created;
              }
              // A repeated field-1 header replaces ID with the later value.
              int id = source.ReadInt32();
              obj.ID = id;
              continue;
            case 2:
              if (obj == null) {
                SanGuo.DB.GuildLog created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildLog()), source);
                obj = created;
              }
              // Reading into an existing GuildLog changes Key only when field 2 is present in the
              // stream.
              string key = source.ReadString();
              if (key != null) {
                obj.Key = key;
              }
              continue;
            case 3:
              if (obj == null) {
                SanGuo.DB.GuildLog created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildLog()), source);
                obj = created;
              }
              string language = source.ReadString();
              if (language != null) {
                obj.Language = language;
              }
              continue;
            case 4:
              if (obj == null) {
                SanGuo.DB.GuildLog created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildLog()), source);
                obj = created;
              }
              string content = source.ReadString();
              if (content != null) {
                obj.Content = content;
              }
              continue;
            // Fields other than 1 to 4 are held as extension data and written back by Write.
            default:
              if (obj == null) {
                SanGuo.DB.GuildLog created;
                ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildLog()), source);
                obj = created;
              }
              source.AppendExtensionData((ProtoBuf.IExtensible) obj);
              continue;
          }
        }
        // An empty GuildLog message still produces a registered instance.
        if (obj == null) {
          SanGuo.DB.GuildLog created;
          ProtoBuf.ProtoReader.NoteObject((object) (created = new SanGuo.DB.GuildLog()), source);
          obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes an EnumKeys value as field 1 with the Variant wire type. Each member goes through an
    /// explicit switch, not a cast, so the number on the wire does not depend on the member's
    /// underlying integer.
    /// </summary>
    private static void Write(SanGuo.DB.GuildLog.EnumKeys obj, ProtoBuf.ProtoWriter dest)
    {
        // The header is written before the value is checked. For an undefined member, the
        // exception comes after field 1's tag has already gone to dest.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // Members map to fixed wire numbers 1 to 15, in declaration order. For example,
        // GUILDLOG_BOSSGETITEM is written as 12 and GUILDLOG_DEVIDEITEM as 15. Renumbering a case
        // changes what existing data decodes to.
        switch (obj)
        {
          case SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_JOIN:
            ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            break;
          case SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_EXIT:
            ProtoBuf.ProtoWriter.WriteInt32(2, dest);
            break;
          case SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_COINDONATE:
            ProtoBuf.ProtoWriter.WriteInt32(3, dest);
            break;
          case SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_GOLDDONATE:
            ProtoBuf.ProtoWriter.WriteInt32(4, dest);
            break;
          case SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_POSITIONUP:
            ProtoBuf.ProtoWriter.WriteInt32(5, dest);
            break;
          case SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_GUILDLVUP:
            ProtoBuf.ProtoWriter.WriteInt32(6, dest);
            break;
          case SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_GUILDFLAGUP:
            ProtoBuf.ProtoWriter.WriteInt32(7, dest);
            break;
          case SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_EXPADD:
            ProtoBuf.ProtoWriter.WriteInt32(8, dest);
            break;
          case SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_FUNDADD:
            ProtoBuf.ProtoWriter.WriteInt32(9, dest);
            break;
          case SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_HEADCHANGE:
            ProtoBuf.ProtoWriter.WriteInt32(10, dest);
            break;
          case SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_CHAPTERGETITEM:
            ProtoBuf.ProtoWriter.WriteInt32(11, dest);
            break;
          case SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_BOSSGETITEM:
            ProtoBuf.ProtoWriter.WriteInt32(12, dest);
            break;
          case SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_KILLBOSSPLAYER:
            ProtoBuf.ProtoWriter.WriteInt32(13, dest);
            break;
          case SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_KICKOUT:
            ProtoBuf.ProtoWriter.WriteInt32(14, dest);
            break;
          case SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_DEVIDEITEM:
            ProtoBuf.ProtoWriter.WriteInt32(15, dest);
            break;
          default:
            // Any value outside the fifteen listed cases, such as a cast from an unlisted integer,
            // throws through ThrowEnumException.
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
            break;
        }
    }
    /// <summary>
    /// Decodes one varint into an EnumKeys member. The caller must already have consumed the field
    /// header, since only the value is read here. The mapping is the inverse of Write, so raw 7
    /// yields GUILDLOG_GUILDFLAGUP.
    /// </summary>
    private static SanGuo.DB.GuildLog.EnumKeys Read(SanGuo.DB.GuildLog.EnumKeys value, ProtoBuf.ProtoReader source)
    {
        SanGuo.DB.GuildLog.EnumKeys result;
        // The number is read in full before the switch checks it, so 0, negative numbers and
        // values above 15 all reach the default case.
        int raw = source.ReadInt32();
        switch (raw)
        {
          case 1:
            result = SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_JOIN;
            break;
          case 2:
            result = SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_EXIT;
            break;
          case 3:
            result = SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_COINDONATE;
            break;
          case 4:
            result = SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_GOLDDONATE;
            break;
          case 5:
            result = SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_POSITIONUP;
            break;
          case 6:
            result = SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_GUILDLVUP;
            break;
          case 7:
            result = SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_GUILDFLAGUP;
            break;
          case 8:
            result = SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_EXPADD;
            break;
          case 9:
            result = SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_FUNDADD;
            break;
          case 10:
            result = SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_HEADCHANGE;
            break;
          case 11:
            result = SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_CHAPTERGETITEM;
            break;
          case 12:
            result = SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_BOSSGETITEM;
            break;
          case 13:
            result = SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_KILLBOSSPLAYER;
            break;
          case 14:
            result = SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_KICKOUT;
            break;
          case 15:
            result = SanGuo.DB.GuildLog.EnumKeys.GUILDLOG_DEVIDEITEM;
            break;
          default:
            // An unknown number such as 16 goes to ThrowEnumException along with the enum type.
            source.ThrowEnumException(typeof (SanGuo.DB.GuildLog.EnumKeys), raw);
            // C# requires result to be definitely assigned on every path, and the language cannot
            // see whether ThrowEnumException returns, so a default value is set here.
            result = default(SanGuo.DB.GuildLog.EnumKeys);
            break;
        }
        return result;
    }
  }
  
}
