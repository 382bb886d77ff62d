/*
 * Converts several table record types to and from the protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader. Each Write emits the known fields in ascending field-number order
 * and then replays any unknown fields stored on the object. Each Read loops over field headers,
 * switches on the field number, and puts unrecognised numbers into that same extension store, so a
 * Read followed by a Write keeps fields that only a newer schema knows. The field numbers and wire
 * types used in a type's Write must match the cases in its Read, or values land in the wrong
 * member or fall through to extension data.
 */
namespace SanGuo.DB
{
  using System;
  using ProtoBuf;
  using ProtoBuf.Meta;
  using System.Collections.Generic;
  public sealed partial class DBSerializer : TypeModel
  {
    #pragma warning disable 0169, 1591
    /// <summary>
    /// Reads fields until the message ends, merging them into obj. If obj is passed in, fields
    /// missing from the input keep their current values. If obj is null, an instance is created
    /// when the first field arrives, or after the loop if there were no fields. Every other Read
    /// below follows this same shape.
    /// </summary>
    private static SanGuo.DB.LuckyTurntableBase Read(SanGuo.DB.LuckyTurntableBase obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      // ReadFieldHeader returns 0 at the end of the current message or sub-item, which stops the
      // loop. Each pass handles exactly one field.
      while((num = reader.ReadFieldHeader()) > 0)
      switch(num)
      {
      case 1:
        // NoteObject registers the new instance with the reader before any member is set. The same
        // null check repeats in every case because any field may arrive first.
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.LuckyTurntableBase(), reader);}
        // If field 1 appears more than once, each read overwrites the last, so the final
        // occurrence wins.
        obj.ID = reader.ReadInt32();
        break;
      case 2:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.LuckyTurntableBase(), reader);}
        // The variable s is declared here and reused in case 3, because all switch sections share
        // one scope.
        string s = reader.ReadString();
        // The assignment happens only for a non-null result, so in that case the current Key is
        // left as it was.
        if(s!=null){obj.Key = s;}
        break;
      case 3:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.LuckyTurntableBase(), reader);}
        s = reader.ReadString();
        if(s!=null){obj.Value = s;}
        break;
      // Any field number without a case is kept through AppendExtensionData. The cast requires the
      // type to implement IExtensible, otherwise it throws InvalidCastException.
      default:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.LuckyTurntableBase(), reader);}
        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
        break;
      }
      // For an empty message the loop exits at once and this line supplies a default instance, so
      // Read never returns null.
      if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.LuckyTurntableBase(), reader);}
      return obj;
    }
    /// <summary>
    /// Writes only field 1 and then any stored extension fields.
    /// </summary>
    private static void Write(SanGuo.DB.LuckyTurntableItems obj, global::ProtoBuf.ProtoWriter writer)
    {
      // This writer knows only this exact type's fields, so a subclass instance throws instead of
      // being written without its extra members.
      if((object)obj.GetType()!=(object)typeof(SanGuo.DB.LuckyTurntableItems)) {TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.LuckyTurntableItems), obj.GetType());}
      {
        int tmp = obj.ID;
        // Integers are written even when zero. Field 1 with the Variant wire type gives the tag
        // byte 0x08, so ID 150 is encoded as 08 96 01. A negative int32 takes ten bytes as a
        // varint.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      // Extension data goes after the known fields, which re-emits whatever unknown fields Read
      // collected for this object.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Same merge-or-create loop as the reader above, with field 1 as the only known field.
    /// </summary>
    private static SanGuo.DB.LuckyTurntableItems Read(SanGuo.DB.LuckyTurntableItems obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while((num = reader.ReadFieldHeader()) > 0)
      switch(num)
      {
      case 1:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.LuckyTurntableItems(), reader);}
        obj.ID = reader.ReadInt32();
        break;
      default:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.LuckyTurntableItems(), reader);}
        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
        break;
      }
      if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.LuckyTurntableItems(), reader);}
      return obj;
    }
    /// <summary>
    /// Identical in layout to the LuckyTurntableItems writer: field 1 as a varint, then extension
    /// data.
    /// </summary>
    private static void Write(SanGuo.DB.LuckyTurntableValue obj, global::ProtoBuf.ProtoWriter writer)
    {
      if((object)obj.GetType()!=(object)typeof(SanGuo.DB.LuckyTurntableValue)) {TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.LuckyTurntableValue), obj.GetType());}
      {
        int tmp = obj.ID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads field 1 into ID and sends every other field number to extension data.
    /// </summary>
    private static SanGuo.DB.LuckyTurntableValue Read(SanGuo.DB.LuckyTurntableValue obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while((num = reader.ReadFieldHeader()) > 0)
      switch(num)
      {
      case 1:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.LuckyTurntableValue(), reader);}
        obj.ID = reader.ReadInt32();
        break;
      default:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.LuckyTurntableValue(), reader);}
        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
        break;
      }
      if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.LuckyTurntableValue(), reader);}
      return obj;
    }
    /// <summary>
    /// Writes ID as field 1 and Name as field 2, then extension data.
    /// </summary>
    private static void Write(SanGuo.DB.MaleFirstName obj, global::ProtoBuf.ProtoWriter writer)
    {
      if((object)obj.GetType()!=(object)typeof(SanGuo.DB.MaleFirstName)) {TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.MaleFirstName), obj.GetType());}
      {
        int tmp = obj.ID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        string tmp = obj.Name;
        // A null Name is left out entirely, so a later Read leaves Name at whatever value the
        // target instance already holds.
        if(tmp!=null)
        {
          // Field 2 with the String wire type gives the tag 0x12, followed by a length prefix and
          // the UTF-8 bytes.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Field 1 goes to ID and field 2 to Name, the latter only when the string read is non-null.
    /// </summary>
    private static SanGuo.DB.MaleFirstName Read(SanGuo.DB.MaleFirstName obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while((num = reader.ReadFieldHeader()) > 0)
      switch(num)
      {
      case 1:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MaleFirstName(), reader);}
        obj.ID = reader.ReadInt32();
        break;
      case 2:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MaleFirstName(), reader);}
        string s = reader.ReadString();
        if(s!=null){obj.Name = s;}
        break;
      default:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MaleFirstName(), reader);}
        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
        break;
      }
      if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MaleFirstName(), reader);}
      return obj;
    }
    /// <summary>
    /// Writes the string ID as field 1, ActionList as repeated field 2 and SoundList as repeated
    /// field 3, then extension data.
    /// </summary>
    private static void Write(SanGuo.DB.ModelSound obj, global::ProtoBuf.ProtoWriter writer)
    {
      if((object)obj.GetType()!=(object)typeof(SanGuo.DB.ModelSound)) {TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.ModelSound), obj.GetType());}
      {
        string tmp = obj.ID;
        if(tmp!=null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
        }
      }
      {
        List<string> tmp = obj.ActionList;
        // A null list and an empty list both write nothing, so the encoded form cannot tell them
        // apart.
        if(tmp!=null)
        {
          IEnumerator<string> en = tmp.GetEnumerator();
          while(en.MoveNext())
          {
            // Each element gets its own header, which is the unpacked repeated form. For example,
            // ["a","b"] becomes 12 01 61 12 01 62.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(en.Current, writer);
          }
        }
      }
      {
        List<int> tmp = obj.SoundList;
        if(tmp!=null)
        {
          IEnumerator<int> en = tmp.GetEnumerator();
          while(en.MoveNext())
          {
            // Integers are also written unpacked. For example, [3, 270] becomes 18 03 18 8E 02,
            // since 270 needs a two-byte varint.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(en.Current, writer);
          }
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// The ID here is a string, read from field 2 of the String wire type. Lists are read by cases
    /// 2 and 3, and case 3 accepts both repeated encodings.
    /// </summary>
    private static SanGuo.DB.ModelSound Read(SanGuo.DB.ModelSound obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while((num = reader.ReadFieldHeader()) > 0)
      switch(num)
      {
      case 1:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.ModelSound(), reader);}
        string s = reader.ReadString();
        if(s!=null){obj.ID = s;}
        break;
      case 2:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.ModelSound(), reader);}
        List<string> ActionList_ = obj.ActionList;
        if(ActionList_==null) ActionList_ = new List<string>();
        // The field number is captured so that TryReadFieldHeader consumes the next header only
        // when it repeats this number. That lets a run of consecutive elements be read in one
        // pass, while any other header is left for the outer loop.
        int fieldNumber = reader.FieldNumber;
        do { ActionList_.Add(reader.ReadString()); }
        while(reader.TryReadFieldHeader(fieldNumber));
        break;
      case 3:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.ModelSound(), reader);}
        List<int> SoundList_ = obj.SoundList;
        if(SoundList_==null) SoundList_ = new List<int>();
        // A String wire type on an integer field means the packed encoding, a single
        // length-delimited block of varints. Any other wire type is read one element per header.
        if(reader.WireType != global::ProtoBuf.WireType.String)
        {
          // This assigns the fieldNumber variable declared in case 2, since switch sections share
          // one scope.
          fieldNumber = reader.FieldNumber;
          do { SoundList_.Add(reader.ReadInt32()); }
          while(reader.TryReadFieldHeader(fieldNumber));
        }
        else
        {
          // For packed input 1A 03 03 8E 02, StartSubItem limits reading to the 3-byte block.
          // HasSubValue then stays true until the block is used up, adding 3 and then 270.
          SubItemToken stoken = ProtoReader.StartSubItem(reader);
          while(ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) { SoundList_.Add(reader.ReadInt32()); }
          // EndSubItem must be paired with StartSubItem using the same token. It checks the block
          // was fully consumed and restores the outer message's limits.
          ProtoReader.EndSubItem(stoken, reader);
        }
        break;
      default:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.ModelSound(), reader);}
        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
        break;
      }
      if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.ModelSound(), reader);}
      return obj;
    }
    /// <summary>
    /// Writes 31 fields: integers unconditionally, strings only when non-null, and Label as
    /// unpacked repeated field 31. The field numbers follow the member order shown, which Read
    /// below mirrors case by case.
    /// </summary>
    private static void Write(SanGuo.DB.MonsterBase obj, global::ProtoBuf.ProtoWriter writer)
    {
      if((object)obj.GetType()!=(object)typeof(SanGuo.DB.MonsterBase)) {TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.MonsterBase), obj.GetType());}
      {
        int tmp = obj.MonsterID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.Country;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        string tmp = obj.Model;
        if(tmp!=null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
        }
      }
      {
        string tmp = obj.Name;
        if(tmp!=null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
        }
      }
      {
        int tmp = obj.Star;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.Job;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.IsBoss;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.Scale;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.SkillID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.AngerSkillID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.GiftSkillID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.CounterATKSkillID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.StartSkillID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.DieSkillID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.Anger;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        // Field 16 is the first whose tag needs two bytes, because 16 << 3 = 128 exceeds a
        // one-byte varint. Fields 1 to 15 need only one.
        int tmp = obj.MaxAnger;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.HP;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.Atk;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.Matk;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.DEF;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.MDEF;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.Hit;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.Duck;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.Crit;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.CounterCrit;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.CounterATK;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.DCounterATK;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        int tmp = obj.Parry;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, writer);
      }
      {
        string tmp = obj.HeroIcon;
        if(tmp!=null)
        {
          // The tag for field 29 with the String wire type is (29 << 3) | 2 = 234, encoded as EA
          // 01.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
        }
      }
      {
        string tmp = obj.MonsterSpeaking;
        if(tmp!=null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
        }
      }
      {
        List<int> tmp = obj.Label;
        if(tmp!=null)
        {
          IEnumerator<int> en = tmp.GetEnumerator();
          while(en.MoveNext())
          {
            // Each Label element carries its own two-byte tag F8 01, because 31 << 3 = 248.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(en.Current, writer);
          }
        }
      }
      // Unknown fields collected by Read come last here as well, after field 31.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Maps fields 1 to 31 onto the members written above. Strings are assigned only when non-null,
    /// and Label accepts both the packed and unpacked forms.
    /// </summary>
    private static SanGuo.DB.MonsterBase Read(SanGuo.DB.MonsterBase obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while((num = reader.ReadFieldHeader()) > 0)
      switch(num)
      {
      case 1:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.MonsterID = reader.ReadInt32();
        break;
      case 2:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.Country = reader.ReadInt32();
        break;
      case 3:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        // The variable s is declared here and reused by cases 4, 29 and 30.
        string s = reader.ReadString();
        if(s!=null){obj.Model = s;}
        break;
      case 4:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        s = reader.ReadString();
        if(s!=null){obj.Name = s;}
        break;
      case 5:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.Star = reader.ReadInt32();
        break;
      case 6:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.Job = reader.ReadInt32();
        break;
      case 7:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.IsBoss = reader.ReadInt32();
        break;
      case 8:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.Scale = reader.ReadInt32();
        break;
      case 9:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.SkillID = reader.ReadInt32();
        break;
      case 10:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.AngerSkillID = reader.ReadInt32();
        break;
      case 11:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.GiftSkillID = reader.ReadInt32();
        break;
      case 12:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.CounterATKSkillID = reader.ReadInt32();
        break;
      case 13:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.StartSkillID = reader.ReadInt32();
        break;
      case 14:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.DieSkillID = reader.ReadInt32();
        break;
      case 15:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.Anger = reader.ReadInt32();
        break;
      case 16:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.MaxAnger = reader.ReadInt32();
        break;
      case 17:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.HP = reader.ReadInt32();
        break;
      case 18:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.Atk = reader.ReadInt32();
        break;
      case 19:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.Matk = reader.ReadInt32();
        break;
      case 20:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.DEF = reader.ReadInt32();
        break;
      case 21:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.MDEF = reader.ReadInt32();
        break;
      case 22:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.Hit = reader.ReadInt32();
        break;
      case 23:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.Duck = reader.ReadInt32();
        break;
      case 24:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.Crit = reader.ReadInt32();
        break;
      case 25:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.CounterCrit = reader.ReadInt32();
        break;
      case 26:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.CounterATK = reader.ReadInt32();
        break;
      case 27:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.DCounterATK = reader.ReadInt32();
        break;
      case 28:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        obj.Parry = reader.ReadInt32();
        break;
      case 29:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        s = reader.ReadString();
        if(s!=null){obj.HeroIcon = s;}
        break;
      case 30:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        s = reader.ReadString();
        if(s!=null){obj.MonsterSpeaking = s;}
        break;
      case 31:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        List<int> Label_ = obj.Label;
        if(Label_==null) Label_ = new List<int>();
        // Same packed-or-unpacked branch as SoundList. This writer emits the unpacked form, but
        // packed input from another encoder is also accepted.
        if(reader.WireType != global::ProtoBuf.WireType.String)
        {
          int fieldNumber = reader.FieldNumber;
          do { Label_.Add(reader.ReadInt32()); }
          while(reader.TryReadFieldHeader(fieldNumber));
        }
        else
        {
          // Reads varints until the length-delimited block ends, then EndSubItem returns control
          // to the outer field loop.
          SubItemToken stoken = ProtoReader.StartSubItem(reader);
          while(ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) { Label_.Add(reader.ReadInt32()); }
          ProtoReader.EndSubItem(stoken, reader);
        }
        break;
      default:
        if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
        break;
      }
      // An empty MonsterBase message still yields an instance with default member values rather
      // than null.
      if(obj==null) {global::ProtoBuf.ProtoReader.NoteObject(obj=new SanGuo.DB.MonsterBase(), reader);}
      return obj;
    }
    #pragma warning restore 0169, 1591
  }
}
