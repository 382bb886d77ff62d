/*
 * Protocol Buffers serializers for several database record types, forming part of the DBSerializer
 * type model. Each Write first requires the exact runtime type, then emits fields in ascending
 * field-number order: integers as varints always, strings only when non-null. It ends by appending
 * any extension data the object holds. Each Read loops over field headers until the reader reports
 * none left, creating the target object lazily and registering it with NoteObject. Unrecognised
 * field numbers are stored as extension data, so a later Write re-emits fields this code does not
 * model.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace SanGuo.DB
{
public sealed partial class DBSerializer : TypeModel
{
  /// <summary>
  /// The incoming value is not used; one int32 is read and accepted only inside 1..156 or 161..199.
  /// For example, 42 becomes the enum member with that number, while 0, 157 through 160, or 200 go
  /// to ThrowEnumException instead.
  /// </summary>
  private static SanGuo.DB.RoleBase.EnumKeys Read(SanGuo.DB.RoleBase.EnumKeys value, ProtoBuf.ProtoReader reader)
  {
    SanGuo.DB.RoleBase.EnumKeys result = default(SanGuo.DB.RoleBase.EnumKeys);
    int number = reader.ReadInt32();
    if ((number >= 1 && number <= 156) || (number >= 161 && number <= 199))
      result = (SanGuo.DB.RoleBase.EnumKeys)number;
    else
      reader.ThrowEnumException(typeof(SanGuo.DB.RoleBase.EnumKeys), number);
    return result;
  }
  /// <summary>
  /// All eight integer fields are written even when zero, so a zero Level still produces field 1 on
  /// the wire.
  /// </summary>
  private static void Write(SanGuo.DB.RoleExp value, ProtoBuf.ProtoWriter writer)
  {
    Type type = value.GetType();
    // Exact type equality is required, so an instance of a subclass is rejected instead of being
    // written with only the base fields.
    if (type != typeof(SanGuo.DB.RoleExp))
      TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.RoleExp), type);
    int level = value.Level;
    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(level, writer);
    int expNeed = value.ExpNeed;
    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(expNeed, writer);
    int expGetPerSpirit = value.ExpGetPerSpirit;
    ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(expGetPerSpirit, writer);
    int expGetPerStamina = value.ExpGetPerStamina;
    ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(expGetPerStamina, writer);
    int expGetTask = value.ExpGetTask;
    ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(expGetTask, writer);
    int goldGetTask = value.GoldGetTask;
    ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(goldGetTask, writer);
    int expSpiritHero = value.ExpSpiritHero;
    ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(expSpiritHero, writer);
    int expStaminaHero = value.ExpStaminaHero;
    ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(expStaminaHero, writer);
    // Fields captured by an earlier Read under unknown numbers are written back after the known
    // ones.
    ProtoWriter.AppendExtensionData(value, writer);
  }
  /// <summary>
  /// A null value means build a new RoleExp; a non-null value is merged into, with each field that
  /// is read overwriting the current property.
  /// </summary>
  private static SanGuo.DB.RoleExp Read(SanGuo.DB.RoleExp value, ProtoBuf.ProtoReader reader)
  {
    int num;
    // A header of zero or less ends the loop, so fields may arrive in any order, and when a field
    // number repeats the last value read wins.
    while ((num = reader.ReadFieldHeader()) > 0) switch (num)
    {
      case 1:
        if (value == null)
        {
          SanGuo.DB.RoleExp roleExp = new SanGuo.DB.RoleExp();
          // The new instance is registered with the reader as soon as it exists, before any
          // property is assigned.
          ProtoReader.NoteObject(roleExp, reader);
          value = roleExp;
        }
        value.Level = reader.ReadInt32();
        break;
      case 2:
        if (value == null)
        {
          SanGuo.DB.RoleExp roleExp = new SanGuo.DB.RoleExp();
          ProtoReader.NoteObject(roleExp, reader);
          value = roleExp;
        }
        value.ExpNeed = reader.ReadInt32();
        break;
      case 3:
        if (value == null)
        {
          SanGuo.DB.RoleExp roleExp = new SanGuo.DB.RoleExp();
          ProtoReader.NoteObject(roleExp, reader);
          value = roleExp;
        }
        value.ExpGetPerSpirit = reader.ReadInt32();
        break;
      case 4:
        if (value == null)
        {
          SanGuo.DB.RoleExp roleExp = new SanGuo.DB.RoleExp();
          ProtoReader.NoteObject(roleExp, reader);
          value = roleExp;
        }
        value.ExpGetPerStamina = reader.ReadInt32();
        break;
      case 5:
        if (value == null)
        {
          SanGuo.DB.RoleExp roleExp = new SanGuo.DB.RoleExp();
          ProtoReader.NoteObject(roleExp, reader);
          value = roleExp;
        }
        value.ExpGetTask = reader.ReadInt32();
        break;
      case 6:
        if (value == null)
        {
          SanGuo.DB.RoleExp roleExp = new SanGuo.DB.RoleExp();
          ProtoReader.NoteObject(roleExp, reader);
          value = roleExp;
        }
        value.GoldGetTask = reader.ReadInt32();
        break;
      case 7:
        if (value == null)
        {
          SanGuo.DB.RoleExp roleExp = new SanGuo.DB.RoleExp();
          ProtoReader.NoteObject(roleExp, reader);
          value = roleExp;
        }
        value.ExpSpiritHero = reader.ReadInt32();
        break;
      case 8:
        if (value == null)
        {
          SanGuo.DB.RoleExp roleExp = new SanGuo.DB.RoleExp();
          ProtoReader.NoteObject(roleExp, reader);
          value = roleExp;
        }
        value.ExpStaminaHero = reader.ReadInt32();
        break;
      // Any other field number still forces the object into existence and keeps the raw field as
      // extension data rather than dropping it.
      default:
        if (value == null)
        {
          SanGuo.DB.RoleExp roleExp = new SanGuo.DB.RoleExp();
          ProtoReader.NoteObject(roleExp, reader);
          value = roleExp;
        }
        reader.AppendExtensionData(value);
        break;
    }
    // Empty input, with no fields at all, still returns a new default RoleExp instead of null.
    if (value == null)
    {
      SanGuo.DB.RoleExp roleExp = new SanGuo.DB.RoleExp();
      ProtoReader.NoteObject(roleExp, reader);
      return roleExp;
    }
    return value;
  }
  /// <summary>
  /// Four integer fields are always written; field 5 is written only when RoleModelID is non-null.
  /// </summary>
  private static void Write(SanGuo.DB.RoleModel value, ProtoBuf.ProtoWriter writer)
  {
    Type type = value.GetType();
    if (type != typeof(SanGuo.DB.RoleModel))
      TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.RoleModel), type);
    int id = value.ID;
    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(id, writer);
    int roleModID = value.RoleModID;
    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(roleModID, writer);
    int official = value.Official;
    ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(official, writer);
    int index = value.Index;
    ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(index, writer);
    string roleModelID = value.RoleModelID;
    // Omitting a null string means a round trip leaves RoleModelID at whatever the RoleModel
    // constructor sets, not necessarily null.
    if (roleModelID != null)
    {
      ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
      ProtoWriter.WriteString(roleModelID, writer);
    }
    ProtoWriter.AppendExtensionData(value, writer);
  }
  /// <summary>
  /// Same lazy-create-and-merge pattern as the RoleExp reader, with field 5 read as a
  /// length-delimited string.
  /// </summary>
  private static SanGuo.DB.RoleModel Read(SanGuo.DB.RoleModel value, ProtoBuf.ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) switch (num)
    {
      case 1:
        if (value == null)
        {
          SanGuo.DB.RoleModel roleModel = new SanGuo.DB.RoleModel();
          ProtoReader.NoteObject(roleModel, reader);
          value = roleModel;
        }
        value.ID = reader.ReadInt32();
        break;
      case 2:
        if (value == null)
        {
          SanGuo.DB.RoleModel roleModel = new SanGuo.DB.RoleModel();
          ProtoReader.NoteObject(roleModel, reader);
          value = roleModel;
        }
        value.RoleModID = reader.ReadInt32();
        break;
      case 3:
        if (value == null)
        {
          SanGuo.DB.RoleModel roleModel = new SanGuo.DB.RoleModel();
          ProtoReader.NoteObject(roleModel, reader);
          value = roleModel;
        }
        value.Official = reader.ReadInt32();
        break;
      case 4:
        if (value == null)
        {
          SanGuo.DB.RoleModel roleModel = new SanGuo.DB.RoleModel();
          ProtoReader.NoteObject(roleModel, reader);
          value = roleModel;
        }
        value.Index = reader.ReadInt32();
        break;
      case 5:
        if (value == null)
        {
          SanGuo.DB.RoleModel roleModel = new SanGuo.DB.RoleModel();
          ProtoReader.NoteObject(roleModel, reader);
          value = roleModel;
        }
        string roleModelID = reader.ReadString();
        // The property is assigned only for a non-null string, so an existing RoleModelID is never
        // replaced with null during a merge.
        if (roleModelID != null)
          value.RoleModelID = roleModelID;
        break;
      // Unknown fields are preserved here so that the RoleModel Write can append them again.
      default:
        if (value == null)
        {
          SanGuo.DB.RoleModel roleModel = new SanGuo.DB.RoleModel();
          ProtoReader.NoteObject(roleModel, reader);
          value = roleModel;
        }
        reader.AppendExtensionData(value);
        break;
    }
    // Input with no fields yields a fresh RoleModel, so callers never receive null from this
    // method.
    if (value == null)
    {
      SanGuo.DB.RoleModel roleModel = new SanGuo.DB.RoleModel();
      ProtoReader.NoteObject(roleModel, reader);
      return roleModel;
    }
    return value;
  }
  /// <summary>
  /// ID is always written as field 1; Key, Value and Des go out as fields 2 to 4, each only when
  /// non-null, so a record with all three strings null encodes just its ID plus any extension data.
  /// </summary>
  private static void Write(SanGuo.DB.RoleNameBase value, ProtoBuf.ProtoWriter writer)
  {
    Type type = value.GetType();
    if (type != typeof(SanGuo.DB.RoleNameBase))
      TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.RoleNameBase), type);
    int id = value.ID;
    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(id, writer);
    string key = value.Key;
    if (key != null)
    {
      ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      ProtoWriter.WriteString(key, writer);
    }
    // The local is named nameValue to keep it apart from the method's value parameter, which is
    // the record being written.
    string nameValue = value.Value;
    if (nameValue != null)
    {
      ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
      ProtoWriter.WriteString(nameValue, writer);
    }
    string des = value.Des;
    if (des != null)
    {
      ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
      ProtoWriter.WriteString(des, writer);
    }
    // Extension data goes last, after every known field, the same order as the other writers use.
    ProtoWriter.AppendExtensionData(value, writer);
  }
}
}
