/*
 * Converts several game table record types to and from the protocol buffers wire format using
 * protobuf-net's ProtoWriter and ProtoReader. Each Write rejects subclasses and emits fields in
 * ascending field-number order, with a header before every value. It skips null strings and lists,
 * and ends by re-emitting extension data. Each matching Read loops over field headers until the
 * reader reports 0 and creates the record lazily on the first field, registering it with
 * NoteObject. Unknown field numbers go into extension data, and a fresh empty record is still
 * returned when no field arrived. Nested IDCount entries travel as length-delimited sub-items
 * bracketed by start and end tokens.
 */
#pragma warning disable 1591, 0612, 3021
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace SanGuo
{
  namespace DB
  {
    public sealed partial class DBSerializer : TypeModel
    {
      /// <summary>
      /// Writes Function's five fields: ID (1), OpenLevel (2) and JumpID (5) as varints, and Key
      /// (3) and Name (4) as length-delimited strings. Integer fields are written even when zero,
      /// so ID = 0 still costs two bytes: header 0x08, then 0x00.
      /// </summary>
      private static void Write(Function obj, ProtoWriter writer)
      {
        // Only the exact Function type is accepted. A derived instance makes
        // ThrowUnexpectedSubtype throw before any byte is written.
        if (obj.GetType() != typeof (Function))
          TypeModel.ThrowUnexpectedSubtype(typeof (Function), obj.GetType());
        int num1 = obj.ID;
        // A header byte is (field << 3) | wire type, here (1 << 3) | 0 = 8. Under the protobuf
        // int32 varint rule, values 0 to 127 take one byte after it and negative values take ten.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num1, writer);
        int num2 = obj.OpenLevel;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        string key = obj.Key;
        // A null Key writes nothing, so a reader leaves the property as the new or supplied
        // instance already holds it. The header for field 3 with wire type String is (3 << 3) | 2
        // = 26.
        if (key != null)
        {
          ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
          ProtoWriter.WriteString(key, writer);
        }
        string name = obj.Name;
        if (name != null)
        {
          ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
          ProtoWriter.WriteString(name, writer);
        }
        int num3 = obj.JumpID;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num3, writer);
        // Replays unknown fields captured during Read, so a record carrying fields this code does
        // not know round-trips without losing them.
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
      }

      /// <summary>
      /// Fills obj, or a new Function if obj is null, from the current message. The loop ends when
      /// ReadFieldHeader returns 0, which marks the end of the data or of the enclosing sub-item.
      /// Field numbers must match the writer above.
      /// </summary>
      private static Function Read(Function obj, ProtoReader reader)
      {
        int num1;
        while ((num1 = reader.ReadFieldHeader()) > 0)
        {
          switch (num1)
          {
            case 1:
              // The record is created on the first field of whatever number and registered with
              // NoteObject. Every later case finds obj non-null and skips this block, so a
              // supplied instance is filled in place.
              if (obj == null)
              {
                Function function = new Function();
                ProtoReader.NoteObject((object) function, reader);
                obj = function;
              }
              int num3 = reader.ReadInt32();
              obj.ID = num3;
              continue;
            case 2:
              if (obj == null)
              {
                Function function = new Function();
                ProtoReader.NoteObject((object) function, reader);
                obj = function;
              }
              int num4 = reader.ReadInt32();
              obj.OpenLevel = num4;
              continue;
            case 3:
              if (obj == null)
              {
                Function function = new Function();
                ProtoReader.NoteObject((object) function, reader);
                obj = function;
              }
              string str1 = reader.ReadString();
              // Key is assigned only for a non-null string; both branches continue to the next
              // header.
              if (str1 != null)
              {
                obj.Key = str1;
                continue;
              }
              continue;
            case 4:
              if (obj == null)
              {
                Function function = new Function();
                ProtoReader.NoteObject((object) function, reader);
                obj = function;
              }
              string str2 = reader.ReadString();
              if (str2 != null)
              {
                obj.Name = str2;
                continue;
              }
              continue;
            case 5:
              if (obj == null)
              {
                Function function = new Function();
                ProtoReader.NoteObject((object) function, reader);
                obj = function;
              }
              int num5 = reader.ReadInt32();
              obj.JumpID = num5;
              continue;
            // Unrecognised field numbers are kept as extension data on the record rather than
            // dropped, and the writer replays them later.
            default:
              if (obj == null)
              {
                Function function = new Function();
                ProtoReader.NoteObject((object) function, reader);
                obj = function;
              }
              reader.AppendExtensionData((IExtensible) obj);
              continue;
          }
        }
        // An empty message leaves obj null after the loop, so a fresh registered Function is
        // returned here instead of null.
        if (obj == null)
        {
          Function function = new Function();
          ProtoReader.NoteObject((object) function, reader);
          obj = function;
        }
        return obj;
      }

      /// <summary>
      /// Same layout as Function's fields 1 to 4, with no JumpID field. The field numbers must stay
      /// in step with the FunctionOpen reader below.
      /// </summary>
      private static void Write(FunctionOpen obj, ProtoWriter writer)
      {
        if (obj.GetType() != typeof (FunctionOpen))
          TypeModel.ThrowUnexpectedSubtype(typeof (FunctionOpen), obj.GetType());
        int num1 = obj.ID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num1, writer);
        int num2 = obj.OpenLevel;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        string key = obj.Key;
        if (key != null)
        {
          ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
          ProtoWriter.WriteString(key, writer);
        }
        string name = obj.Name;
        if (name != null)
        {
          ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
          ProtoWriter.WriteString(name, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
      }

      /// <summary>
      /// Mirrors the FunctionOpen writer: fields 1 and 2 are read as int32 varints, 3 and 4 as
      /// strings, and any other number goes to extension data.
      /// </summary>
      private static FunctionOpen Read(FunctionOpen obj, ProtoReader reader)
      {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
          switch (num)
          {
            case 1:
              if (obj == null)
              {
                FunctionOpen functionOpen = new FunctionOpen();
                ProtoReader.NoteObject((object) functionOpen, reader);
                obj = functionOpen;
              }
              int num1 = reader.ReadInt32();
              obj.ID = num1;
              continue;
            case 2:
              if (obj == null)
              {
                FunctionOpen functionOpen = new FunctionOpen();
                ProtoReader.NoteObject((object) functionOpen, reader);
                obj = functionOpen;
              }
              int num2 = reader.ReadInt32();
              obj.OpenLevel = num2;
              continue;
            case 3:
              if (obj == null)
              {
                FunctionOpen functionOpen = new FunctionOpen();
                ProtoReader.NoteObject((object) functionOpen, reader);
                obj = functionOpen;
              }
              string str1 = reader.ReadString();
              if (str1 != null)
              {
                obj.Key = str1;
                continue;
              }
              continue;
            case 4:
              if (obj == null)
              {
                FunctionOpen functionOpen = new FunctionOpen();
                ProtoReader.NoteObject((object) functionOpen, reader);
                obj = functionOpen;
              }
              string str2 = reader.ReadString();
              if (str2 != null)
              {
                obj.Name = str2;
                continue;
              }
              continue;
            default:
              if (obj == null)
              {
                FunctionOpen functionOpen = new FunctionOpen();
                ProtoReader.NoteObject((object) functionOpen, reader);
                obj = functionOpen;
              }
              reader.AppendExtensionData((IExtensible) obj);
              continue;
          }
        }
        // Same empty-message fallback as for Function: with no fields read, a new registered
        // FunctionOpen is returned.
        if (obj == null)
        {
          FunctionOpen functionOpen = new FunctionOpen();
          ProtoReader.NoteObject((object) functionOpen, reader);
          obj = functionOpen;
        }
        return obj;
      }

      /// <summary>
      /// Encodes one EnumKeys value under field 1 as a varint chosen by an explicit mapping, from
      /// None to 1 through AcceptTask to 18. The wire number comes from this chain, not from the
      /// enum's underlying value. For example, Store is written as header 0x08 followed by 0x09.
      /// </summary>
      private static void Write(FunctionOpen.EnumKeys obj, ProtoWriter writer)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        if (obj == FunctionOpen.EnumKeys.None)
        {
          ProtoWriter.WriteInt32(1, writer);
        }
        else if (obj == FunctionOpen.EnumKeys.Bag)
        {
          ProtoWriter.WriteInt32(2, writer);
        }
        else if (obj == FunctionOpen.EnumKeys.Hero)
        {
          ProtoWriter.WriteInt32(3, writer);
        }
        else if (obj == FunctionOpen.EnumKeys.RoleEquipment)
        {
          ProtoWriter.WriteInt32(4, writer);
        }
        else if (obj == FunctionOpen.EnumKeys.Formation)
        {
          ProtoWriter.WriteInt32(5, writer);
        }
        else if (obj == FunctionOpen.EnumKeys.HeroSoul)
        {
          ProtoWriter.WriteInt32(6, writer);
        }
        else if (obj == FunctionOpen.EnumKeys.Share)
        {
          ProtoWriter.WriteInt32(7, writer);
        }
        else if (obj == FunctionOpen.EnumKeys.TrainingCamp)
        {
          ProtoWriter.WriteInt32(8, writer);
        }
        else if (obj == FunctionOpen.EnumKeys.Store)
        {
          ProtoWriter.WriteInt32(9, writer);
        }
        else if (obj == FunctionOpen.EnumKeys.Arena)
        {
          ProtoWriter.WriteInt32(10, writer);
        }
        else if (obj == FunctionOpen.EnumKeys.Map)
        {
          ProtoWriter.WriteInt32(11, writer);
        }
        else if (obj == FunctionOpen.EnumKeys.Task)
        {
          ProtoWriter.WriteInt32(12, writer);
        }
        else if (obj == FunctionOpen.EnumKeys.FactionWar)
        {
          ProtoWriter.WriteInt32(13, writer);
        }
        else if (obj == FunctionOpen.EnumKeys.Friend)
        {
          ProtoWriter.WriteInt32(14, writer);
        }
        else if (obj == FunctionOpen.EnumKeys.First)
        {
          ProtoWriter.WriteInt32(15, writer);
        }
        else if (obj == FunctionOpen.EnumKeys.WarNotice)
        {
          ProtoWriter.WriteInt32(16, writer);
        }
        else if (obj == FunctionOpen.EnumKeys.IntegralWar)
        {
          ProtoWriter.WriteInt32(17, writer);
        }
        else if (obj == FunctionOpen.EnumKeys.AcceptTask)
        {
          ProtoWriter.WriteInt32(18, writer);
        }
        else
        {
          // Any value outside the eighteen mapped members reaches ThrowEnumException, including an
          // arbitrary integer cast to EnumKeys.
          ProtoWriter.ThrowEnumException(writer, (object) obj);
        }
      }

      /// <summary>
      /// Inverse of the mapping above: reads one varint and maps 1 through 18 back to the members.
      /// A value produced by the writer reads back as the same member; for example, 10 returns
      /// Arena.
      /// </summary>
      private static FunctionOpen.EnumKeys Read(FunctionOpen.EnumKeys obj, ProtoReader reader)
      {
        int num = reader.ReadInt32();
        switch (num)
        {
          case 1:
            return FunctionOpen.EnumKeys.None;
          case 2:
            return FunctionOpen.EnumKeys.Bag;
          case 3:
            return FunctionOpen.EnumKeys.Hero;
          case 4:
            return FunctionOpen.EnumKeys.RoleEquipment;
          case 5:
            return FunctionOpen.EnumKeys.Formation;
          case 6:
            return FunctionOpen.EnumKeys.HeroSoul;
          case 7:
            return FunctionOpen.EnumKeys.Share;
          case 8:
            return FunctionOpen.EnumKeys.TrainingCamp;
          case 9:
            return FunctionOpen.EnumKeys.Store;
          case 10:
            return FunctionOpen.EnumKeys.Arena;
          case 11:
            return FunctionOpen.EnumKeys.Map;
          case 12:
            return FunctionOpen.EnumKeys.Task;
          case 13:
            return FunctionOpen.EnumKeys.FactionWar;
          case 14:
            return FunctionOpen.EnumKeys.Friend;
          case 15:
            return FunctionOpen.EnumKeys.First;
          case 16:
            return FunctionOpen.EnumKeys.WarNotice;
          case 17:
            return FunctionOpen.EnumKeys.IntegralWar;
          case 18:
            return FunctionOpen.EnumKeys.AcceptTask;
          default:
            // Numbers outside 1 to 18, including 0 and negatives, are passed to ThrowEnumException
            // together with the offending number.
            reader.ThrowEnumException(typeof (FunctionOpen.EnumKeys), num);
            break;
        }
        return default (FunctionOpen.EnumKeys);
      }

      /// <summary>
      /// Writes ID and Rewardlevel as varints, then each AwardItem entry as its own field 3 record.
      /// </summary>
      private static void Write(Fund obj, ProtoWriter writer)
      {
        if (obj.GetType() != typeof (Fund))
          TypeModel.ThrowUnexpectedSubtype(typeof (Fund), obj.GetType());
        int num1 = obj.ID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num1, writer);
        int num2 = obj.Rewardlevel;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        List<IDCount> awardItem = obj.AwardItem;
        // Both a null list and an empty list produce no field 3 bytes, so the encoded form is
        // identical for the two.
        if (awardItem != null)
        {
          List<IDCount>.Enumerator enumerator = awardItem.GetEnumerator();
          try
          {
            while (enumerator.MoveNext())
            {
              IDCount current = enumerator.Current;
              // Each IDCount is a length-delimited sub-message. StartSubItem opens it,
              // Write(IDCount) emits the body, and EndSubItem completes the length prefix, so the
              // three calls must stay paired in this order.
              ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
              SubItemToken token = ProtoWriter.StartSubItem((object) current, writer);
              Write(current, writer);
              ProtoWriter.EndSubItem(token, writer);
            }
          }
          finally
          {
            // Disposing the struct enumerator in finally follows the pattern of a foreach loop
            // over the list.
            enumerator.Dispose();
          }
        }
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
      }

      /// <summary>
      /// Reads Fund fields 1 and 2 as int32 varints and gathers repeated field 3 entries as IDCount
      /// sub-messages, sending other numbers to extension data.
      /// </summary>
      private static Fund Read(Fund obj, ProtoReader reader)
      {
        int num1;
        while ((num1 = reader.ReadFieldHeader()) > 0)
        {
          int num2;
          switch (num1)
          {
            case 1:
              if (obj == null)
              {
                Fund fund = new Fund();
                ProtoReader.NoteObject((object) fund, reader);
                obj = fund;
              }
              int num3 = reader.ReadInt32();
              obj.ID = num3;
              continue;
            case 2:
              if (obj == null)
              {
                Fund fund = new Fund();
                ProtoReader.NoteObject((object) fund, reader);
                obj = fund;
              }
              int num4 = reader.ReadInt32();
              obj.Rewardlevel = num4;
              continue;
            case 3:
              if (obj == null)
              {
                Fund fund = new Fund();
                ProtoReader.NoteObject((object) fund, reader);
                obj = fund;
              }
              List<IDCount> awardItem = obj.AwardItem;
              if (awardItem == null)
                awardItem = new List<IDCount>();
              // The current field number (3) is saved so the do/while loop can keep reading
              // adjacent entries with the same number in one pass.
              num2 = reader.FieldNumber;
              do
              {
                // The token bounds the read to this entry's length, so Read(IDCount) stops at the
                // entry's end rather than consuming the rest of the Fund message.
                SubItemToken token = ProtoReader.StartSubItem(reader);
                IDCount instance = Read((IDCount) null, reader);
                ProtoReader.EndSubItem(token, reader);
                // TryReadFieldHeader in the loop condition consumes the next header only when it
                // repeats field 3, and leaves a different header for the outer loop. Three
                // consecutive entries run this body three times within a single outer iteration.
                awardItem.Add(instance);
              }
              while (reader.TryReadFieldHeader(num2));
              continue;
            default:
              if (obj == null)
              {
                Fund fund = new Fund();
                ProtoReader.NoteObject((object) fund, reader);
                obj = fund;
              }
              reader.AppendExtensionData((IExtensible) obj);
              continue;
          }
        }
        if (obj == null)
        {
          Fund fund = new Fund();
          ProtoReader.NoteObject((object) fund, reader);
          obj = fund;
        }
        return obj;
      }

      /// <summary>
      /// Writes FundBase: ID and ID1 as varints in fields 1 and 2, then Key, Value and Des as
      /// strings in fields 3 to 5, each string omitted when null.
      /// </summary>
      private static void Write(FundBase obj, ProtoWriter writer)
      {
        if (obj.GetType() != typeof (FundBase))
          TypeModel.ThrowUnexpectedSubtype(typeof (FundBase), obj.GetType());
        int num1 = obj.ID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num1, writer);
        int num2 = obj.ID1;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        string key = obj.Key;
        if (key != null)
        {
          ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
          ProtoWriter.WriteString(key, writer);
        }
        string str1 = obj.Value;
        if (str1 != null)
        {
          ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
          ProtoWriter.WriteString(str1, writer);
        }
        string des = obj.Des;
        if (des != null)
        {
          ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
          ProtoWriter.WriteString(des, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
      }

      /// <summary>
      /// Mirrors the FundBase writer. Strings are assigned only when non-null, and unknown field
      /// numbers are stored as extension data.
      /// </summary>
      private static FundBase Read(FundBase obj, ProtoReader reader)
      {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
          switch (num)
          {
            case 1:
              if (obj == null)
              {
                FundBase fundBase = new FundBase();
                ProtoReader.NoteObject((object) fundBase, reader);
                obj = fundBase;
              }
              int num1 = reader.ReadInt32();
              obj.ID = num1;
              continue;
            case 2:
              if (obj == null)
              {
                FundBase fundBase = new FundBase();
                ProtoReader.NoteObject((object) fundBase, reader);
                obj = fundBase;
              }
              int num2 = reader.ReadInt32();
              obj.ID1 = num2;
              continue;
            case 3:
              if (obj == null)
              {
                FundBase fundBase = new FundBase();
                ProtoReader.NoteObject((object) fundBase, reader);
                obj = fundBase;
              }
              string str1 = reader.ReadString();
              if (str1 != null)
              {
                obj.Key = str1;
                continue;
              }
              continue;
            case 4:
              if (obj == null)
              {
                FundBase fundBase = new FundBase();
                ProtoReader.NoteObject((object) fundBase, reader);
                obj = fundBase;
              }
              string str2 = reader.ReadString();
              if (str2 != null)
              {
                obj.Value = str2;
                continue;
              }
              continue;
            case 5:
              if (obj == null)
              {
                FundBase fundBase = new FundBase();
                ProtoReader.NoteObject((object) fundBase, reader);
                obj = fundBase;
              }
              string str3 = reader.ReadString();
              if (str3 != null)
              {
                obj.Des = str3;
                continue;
              }
              continue;
            default:
              if (obj == null)
              {
                FundBase fundBase = new FundBase();
                ProtoReader.NoteObject((object) fundBase, reader);
                obj = fundBase;
              }
              reader.AppendExtensionData((IExtensible) obj);
              continue;
          }
        }
        if (obj == null)
        {
          FundBase fundBase = new FundBase();
          ProtoReader.NoteObject((object) fundBase, reader);
          obj = fundBase;
        }
        return obj;
      }

      /// <summary>
      /// Writes Gem's six integer fields 1 to 6 unconditionally, then UseJob as unpacked field 7.
      /// Each element gets its own header byte 0x38 rather than sharing one length-prefixed block.
      /// </summary>
      private static void Write(Gem obj, ProtoWriter writer)
      {
        if (obj.GetType() != typeof (Gem))
          TypeModel.ThrowUnexpectedSubtype(typeof (Gem), obj.GetType());
        int num1 = obj.ID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num1, writer);
        int num2 = obj.Level;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        int num3 = obj.PropID;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num3, writer);
        int num4 = obj.PropValue;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num4, writer);
        int num5 = obj.H;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num5, writer);
        int num6 = obj.S;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num6, writer);
        List<int> useJob = obj.UseJob;
        // A null UseJob list writes no field 7 at all, and an empty one writes nothing either.
        if (useJob != null)
        {
          List<int>.Enumerator enumerator = useJob.GetEnumerator();
          try
          {
            while (enumerator.MoveNext())
            {
              int current = enumerator.Current;
              ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
              ProtoWriter.WriteInt32(current, writer);
            }
          }
          finally
          {
            enumerator.Dispose();
          }
        }
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
      }

      /// <summary>
      /// Reads Gem fields 1 to 6 as int32 varints and field 7 as a list of ints in either protobuf
      /// encoding for repeated scalars.
      /// </summary>
      private static Gem Read(Gem obj, ProtoReader reader)
      {
        int num1;
        while ((num1 = reader.ReadFieldHeader()) > 0)
        {
          int num2;
          switch (num1)
          {
            case 1:
              if (obj == null)
              {
                Gem gem = new Gem();
                ProtoReader.NoteObject((object) gem, reader);
                obj = gem;
              }
              int num3 = reader.ReadInt32();
              obj.ID = num3;
              continue;
            case 2:
              if (obj == null)
              {
                Gem gem = new Gem();
                ProtoReader.NoteObject((object) gem, reader);
                obj = gem;
              }
              int num4 = reader.ReadInt32();
              obj.Level = num4;
              continue;
            case 3:
              if (obj == null)
              {
                Gem gem = new Gem();
                ProtoReader.NoteObject((object) gem, reader);
                obj = gem;
              }
              int num5 = reader.ReadInt32();
              obj.PropID = num5;
              continue;
            case 4:
              if (obj == null)
              {
                Gem gem = new Gem();
                ProtoReader.NoteObject((object) gem, reader);
                obj = gem;
              }
              int num6 = reader.ReadInt32();
              obj.PropValue = num6;
              continue;
            case 5:
              if (obj == null)
              {
                Gem gem = new Gem();
                ProtoReader.NoteObject((object) gem, reader);
                obj = gem;
              }
              int num7 = reader.ReadInt32();
              obj.H = num7;
              continue;
            case 6:
              if (obj == null)
              {
                Gem gem = new Gem();
                ProtoReader.NoteObject((object) gem, reader);
                obj = gem;
              }
              int num8 = reader.ReadInt32();
              obj.S = num8;
              continue;
            case 7:
              if (obj == null)
              {
                Gem gem = new Gem();
                ProtoReader.NoteObject((object) gem, reader);
                obj = gem;
              }
              List<int> useJob = obj.UseJob;
              if (useJob == null)
                useJob = new List<int>();
              // Accepts both repeated-int encodings: unpacked, where each element has its own
              // varint header, and packed, where one length-delimited field holds all elements.
              // For UseJob [3, 5], unpacked bytes are 38 03 38 05 and packed bytes are 3A 02 03
              // 05, and both yield the same two entries.
              if (reader.WireType != WireType.String)
              {
                // Unpacked path: keeps reading while the next header is again field 7, the same
                // pattern as the Fund list.
                num2 = reader.FieldNumber;
                do
                {
                  int num9 = reader.ReadInt32();
                  useJob.Add(num9);
                }
                while (reader.TryReadFieldHeader(num2));
              }
              else
              {
                SubItemToken token = ProtoReader.StartSubItem(reader);
                // Packed path: HasSubValue reports whether varint data remains inside the
                // length-limited block. EndSubItem then returns the reader to the enclosing Gem
                // message.
                while (ProtoReader.HasSubValue(WireType.Variant, reader))
                {
                  int num9 = reader.ReadInt32();
                  useJob.Add(num9);
                }
                ProtoReader.EndSubItem(token, reader);
              }
              continue;
            default:
              if (obj == null)
              {
                Gem gem = new Gem();
                ProtoReader.NoteObject((object) gem, reader);
                obj = gem;
              }
              reader.AppendExtensionData((IExtensible) obj);
              continue;
          }
        }
        if (obj == null)
        {
          Gem gem = new Gem();
          ProtoReader.NoteObject((object) gem, reader);
          obj = gem;
        }
        return obj;
      }

      /// <summary>
      /// Writes Growing's four int fields (ID, Prob, Weight, Plus) as varints 1 to 4. With no
      /// strings or lists, every field is always emitted.
      /// </summary>
      private static void Write(Growing obj, ProtoWriter writer)
      {
        if (obj.GetType() != typeof (Growing))
          TypeModel.ThrowUnexpectedSubtype(typeof (Growing), obj.GetType());
        int num1 = obj.ID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num1, writer);
        int num2 = obj.Prob;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        int num3 = obj.Weight;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num3, writer);
        int num4 = obj.Plus;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num4, writer);
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
      }

      /// <summary>
      /// Reads Growing fields 1 to 4 as int32 varints; any other field number is kept as extension
      /// data.
      /// </summary>
      private static Growing Read(Growing obj, ProtoReader reader)
      {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
          switch (num)
          {
            case 1:
              if (obj == null)
              {
                Growing growing = new Growing();
                ProtoReader.NoteObject((object) growing, reader);
                obj = growing;
              }
              int num1 = reader.ReadInt32();
              obj.ID = num1;
              continue;
            case 2:
              if (obj == null)
              {
                Growing growing = new Growing();
                ProtoReader.NoteObject((object) growing, reader);
                obj = growing;
              }
              int num2 = reader.ReadInt32();
              obj.Prob = num2;
              continue;
            case 3:
              if (obj == null)
              {
                Growing growing = new Growing();
                ProtoReader.NoteObject((object) growing, reader);
                obj = growing;
              }
              int num3 = reader.ReadInt32();
              obj.Weight = num3;
              continue;
            case 4:
              if (obj == null)
              {
                Growing growing = new Growing();
                ProtoReader.NoteObject((object) growing, reader);
                obj = growing;
              }
              int num4 = reader.ReadInt32();
              obj.Plus = num4;
              continue;
            default:
              if (obj == null)
              {
                Growing growing = new Growing();
                ProtoReader.NoteObject((object) growing, reader);
                obj = growing;
              }
              reader.AppendExtensionData((IExtensible) obj);
              continue;
          }
        }
        if (obj == null)
        {
          Growing growing = new Growing();
          ProtoReader.NoteObject((object) growing, reader);
          obj = growing;
        }
        return obj;
      }

      /// <summary>
      /// Writes GuideStep: ID (1), Key (2, skipped when null), SubStep as unpacked repeated field
      /// 3, Force (4) and OpenLV (5) as varints, and Des (6, skipped when null). Fields stay in
      /// ascending number order even though the list sits between scalars.
      /// </summary>
      private static void Write(GuideStep obj, ProtoWriter writer)
      {
        if (obj.GetType() != typeof (GuideStep))
          TypeModel.ThrowUnexpectedSubtype(typeof (GuideStep), obj.GetType());
        int num1 = obj.ID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num1, writer);
        string key = obj.Key;
        if (key != null)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          ProtoWriter.WriteString(key, writer);
        }
        List<int> subStep = obj.SubStep;
        if (subStep != null)
        {
          List<int>.Enumerator enumerator = subStep.GetEnumerator();
          try
          {
            while (enumerator.MoveNext())
            {
              int current = enumerator.Current;
              // Each SubStep element gets its own header byte (3 << 3) | 0 = 24, so the list [7,
              // 8] is written as 18 07 18 08 in hex.
              ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
              ProtoWriter.WriteInt32(current, writer);
            }
          }
          finally
          {
            enumerator.Dispose();
          }
        }
        int num2 = obj.Force;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        int num3 = obj.OpenLV;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num3, writer);
        string des = obj.Des;
        if (des != null)
        {
          ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
          ProtoWriter.WriteString(des, writer);
        }
        // Extension data is appended last, after every known field, as in the other writers.
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
      }
    }
  }
}
