/*
 * Converts six record types (CampRoleReward, CampThrough, CampThroughItem, CampTurntable,
 * ChannelBase and Chapter) to and from the protobuf wire format, using protobuf-net's ProtoWriter
 * and ProtoReader. Each type has a Write and Read pair that must agree on field numbers and wire
 * types. Nested IDCount lists go through the IDCount overloads, framed by StartSubItem and
 * EndSubItem. Read builds its object only once it is needed and registers it with NoteObject.
 * Fields it does not recognise are kept as extension data, and Write appends that data last, so a
 * read-then-write round trip does not drop them.
 */
namespace SanGuo.DB
{
  public sealed partial class DBSerializer : global::ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Writes fields 1 to 4 in ascending order, then any extension data. The int fields are always
    /// emitted. A list field is emitted only when it is non-null, with one header per element.
    /// </summary>
    private static void Write(SanGuo.DB.CampRoleReward obj, global::ProtoBuf.ProtoWriter dest)
    {
      // Only the exact type is accepted; a subclass throws, because this writer emits only the
      // four declared fields and would silently drop anything a subclass adds.
      if (obj.GetType() != typeof(global::SanGuo.DB.CampRoleReward)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampRoleReward), obj.GetType());
      {
        int val = obj.ID;
        // Zero is not skipped as a default. For example, ID 150 becomes header 0x08 (field 1
        // shifted left 3, ORed with wire type 0) followed by varint 0x96 0x01, and ID 0 still
        // writes 0x08 0x00. A negative value written as an int32 varint takes ten bytes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      {
        int val = obj.RewardID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      // A null list and an empty list both write nothing for field 3, so after a round trip a
      // reader cannot tell them apart.
      if (obj.Rank != null)
      {
        System.Collections.Generic.List<int> list = obj.Rank;
        if (list != null)
        {
          foreach (var item in list)
          {
            // The elements are written unpacked, each with its own header: Rank [3, 7] becomes
            // 0x18 0x03 0x18 0x07, where 0x18 is field 3 with wire type 0.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
          }
        }
      }
      if (obj.ItemReward != null)
      {
        System.Collections.Generic.List<global::SanGuo.DB.IDCount> list = obj.ItemReward;
        if (list != null)
        {
          foreach (var item in list)
          {
            // Each IDCount is a length-delimited entry with header 0x22 (field 4, wire type 2).
            // StartSubItem sets up the length prefix, and EndSubItem completes it once the nested
            // Write has finished, so the two calls must stay paired around it.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
            // Resolves to the IDCount overload of Write, which writes only the nested fields; the
            // header and length framing come from the surrounding calls.
            Write(item, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
          }
        }
      }
      // Written after all known fields, so any unknown fields captured by Read on this instance
      // are written back out.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, meaning the end of the message or of the
    /// enclosing sub-item. Fields are handled in whatever order they arrive. When obj is non-null,
    /// incoming values are assigned onto it instead of onto a new instance.
    /// </summary>
    private static global::SanGuo.DB.CampRoleReward Read(global::SanGuo.DB.CampRoleReward obj, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            // The object is created on the first field seen, and NoteObject registers it with the
            // reader straight away. If field 1 appears twice, the later value overwrites the
            // earlier one.
            if (obj == null) { obj = new global::SanGuo.DB.CampRoleReward(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.ID = source.ReadInt32();
            continue;
          case 2:
            if (obj == null) { obj = new global::SanGuo.DB.CampRoleReward(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.RewardID = source.ReadInt32();
            continue;
          case 3:
            {
              if (obj == null) { obj = new global::SanGuo.DB.CampRoleReward(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
              // Field 3 is accepted in either encoding, unpacked or packed, whatever form the
              // writer used.
              var val = obj.Rank;
              {
                if (val == null) val = new System.Collections.Generic.List<int>();
                // A non-length-delimited wire type means a single unpacked value. The do-while
                // then takes any directly following entries with the same number, because
                // TryReadFieldHeader only advances when the next header matches. Input 0x18 0x03
                // 0x18 0x07 therefore adds 3 and then 7 in one pass.
                if (source.WireType != global::ProtoBuf.WireType.String)
                {
                  int field = source.FieldNumber;
                  do
                  {
                    val.Add(source.ReadInt32());
                  } while (source.TryReadFieldHeader(field));
                }
                else
                {
                  // This is the packed form: one length-delimited block holds every value. For
                  // example, 0x1A 0x02 0x03 0x07 (field 3, wire type 2, length 2) yields 3 and 7.
                  // HasSubValue reports more data until the block's length is used up.
                  var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                  while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                  {
                    val.Add(source.ReadInt32());
                  }
                  global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                }
              }
            }
            continue;
          case 4:
            {
              if (obj == null) { obj = new global::SanGuo.DB.CampRoleReward(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
              var val = obj.ItemReward;
              {
                if (val == null) val = new System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                // The field number is captured so the loop only consumes consecutive field-4
                // entries. Any other number ends the loop and is handled by the outer while.
                // Entries of the same field separated by other fields re-enter this case and
                // append.
                int field = source.FieldNumber;
                do
                {
                  var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                  // Each entry is read as a length-delimited IDCount between StartSubItem and
                  // EndSubItem, with null passed in place of an existing object.
                  var item = Read((global::SanGuo.DB.IDCount)null, source);
                  global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                  val.Add(item);
                } while (source.TryReadFieldHeader(field));
              }
            }
            continue;
        }
        // Reached only for field numbers the switch does not handle, because every handled case
        // ends in continue. The object is created first so AppendExtensionData has somewhere to
        // store the unknown field for Write to emit later.
        if (obj == null) { obj = new global::SanGuo.DB.CampRoleReward(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        source.AppendExtensionData(obj);
      }
      // If the input has no fields, a new default instance is still returned instead of null.
      if (obj == null) { obj = new global::SanGuo.DB.CampRoleReward(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
      return obj;
    }

    /// <summary>
    /// Writes fields 1 to 9 in ascending order. The six int fields are always emitted. The two
    /// strings (2 and 5) and the FlopReward list (9) are emitted only when non-null.
    /// </summary>
    private static void Write(SanGuo.DB.CampThrough obj, global::ProtoBuf.ProtoWriter dest)
    {
      if (obj.GetType() != typeof(global::SanGuo.DB.CampThrough)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampThrough), obj.GetType());
      {
        int val = obj.ID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      // A null string omits field 2 entirely. A non-null string, including an empty one, writes a
      // header and a length: "ab" becomes 0x12 0x02 followed by its two bytes, and "" becomes 0x12
      // 0x00.
      if (obj.CustomsIcon != null)
      {
        string val = obj.CustomsIcon;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
      {
        int val = obj.ThroughID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      {
        int val = obj.NextCustomsID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      if (obj.ThroughIcon != null)
      {
        string val = obj.ThroughIcon;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
      {
        // Fields 6 to 8 are plain int32 varints, written even when zero, like the other int fields
        // here.
        int val = obj.CoinReward;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      {
        int val = obj.FlopExpend;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      {
        int val = obj.OnceMorePay;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      if (obj.FlopReward != null)
      {
        System.Collections.Generic.List<global::SanGuo.DB.IDCount> list = obj.FlopReward;
        if (list != null)
        {
          foreach (var item in list)
          {
            // Each FlopReward element gets header 0x4A (field 9, wire type 2) and its own length
            // prefix; the nested content comes from the IDCount overload of Write.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
          }
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Uses the same read loop as the CampRoleReward reader. Scalar fields take the last value
    /// seen, and unknown numbers go to extension data.
    /// </summary>
    private static global::SanGuo.DB.CampThrough Read(global::SanGuo.DB.CampThrough obj, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (obj == null) { obj = new global::SanGuo.DB.CampThrough(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.ID = source.ReadInt32();
            continue;
          case 2:
            {
              if (obj == null) { obj = new global::SanGuo.DB.CampThrough(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
              // A string field's value is assigned only when ReadString returns non-null;
              // otherwise the property keeps whatever it already held.
              string val = source.ReadString();
              if (val != null) obj.CustomsIcon = val;
            }
            continue;
          case 3:
            if (obj == null) { obj = new global::SanGuo.DB.CampThrough(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.ThroughID = source.ReadInt32();
            continue;
          case 4:
            if (obj == null) { obj = new global::SanGuo.DB.CampThrough(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.NextCustomsID = source.ReadInt32();
            continue;
          case 5:
            {
              if (obj == null) { obj = new global::SanGuo.DB.CampThrough(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
              string val = source.ReadString();
              if (val != null) obj.ThroughIcon = val;
            }
            continue;
          case 6:
            if (obj == null) { obj = new global::SanGuo.DB.CampThrough(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.CoinReward = source.ReadInt32();
            continue;
          case 7:
            if (obj == null) { obj = new global::SanGuo.DB.CampThrough(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.FlopExpend = source.ReadInt32();
            continue;
          case 8:
            if (obj == null) { obj = new global::SanGuo.DB.CampThrough(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.OnceMorePay = source.ReadInt32();
            continue;
          case 9:
            {
              if (obj == null) { obj = new global::SanGuo.DB.CampThrough(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
              var val = obj.FlopReward;
              {
                if (val == null) val = new System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                // FlopReward has no packed branch, because packing applies only to scalar values;
                // each element is its own length-delimited entry.
                int field = source.FieldNumber;
                do
                {
                  var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                  var item = Read((global::SanGuo.DB.IDCount)null, source);
                  global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                  val.Add(item);
                } while (source.TryReadFieldHeader(field));
              }
            }
            continue;
        }
        // Any field number outside 1 to 9 is stored as extension data on the instance.
        if (obj == null) { obj = new global::SanGuo.DB.CampThrough(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        source.AppendExtensionData(obj);
      }
      // Input with no fields still returns a new default CampThrough.
      if (obj == null) { obj = new global::SanGuo.DB.CampThrough(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
      return obj;
    }

    /// <summary>
    /// Writes three int fields that are always present, then the ItemGet list of IDCount entries
    /// (field 4, header 0x22) when the list is non-null, then extension data.
    /// </summary>
    private static void Write(SanGuo.DB.CampThroughItem obj, global::ProtoBuf.ProtoWriter dest)
    {
      if (obj.GetType() != typeof(global::SanGuo.DB.CampThroughItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampThroughItem), obj.GetType());
      {
        int val = obj.ID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      {
        int val = obj.Level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      {
        int val = obj.Through;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      // As with the other lists, null and empty both produce no field-4 entries.
      if (obj.ItemGet != null)
      {
        System.Collections.Generic.List<global::SanGuo.DB.IDCount> list = obj.ItemGet;
        if (list != null)
        {
          foreach (var item in list)
          {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
          }
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads ID, Level and Through as int32 varints, with the last value winning on duplicates.
    /// ItemGet entries are read as nested IDCount messages.
    /// </summary>
    private static global::SanGuo.DB.CampThroughItem Read(global::SanGuo.DB.CampThroughItem obj, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (obj == null) { obj = new global::SanGuo.DB.CampThroughItem(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.ID = source.ReadInt32();
            continue;
          case 2:
            if (obj == null) { obj = new global::SanGuo.DB.CampThroughItem(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.Level = source.ReadInt32();
            continue;
          case 3:
            if (obj == null) { obj = new global::SanGuo.DB.CampThroughItem(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.Through = source.ReadInt32();
            continue;
          case 4:
            {
              if (obj == null) { obj = new global::SanGuo.DB.CampThroughItem(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
              var val = obj.ItemGet;
              {
                if (val == null) val = new System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                // Only consecutive field-4 headers are consumed here; an interleaved field hands
                // control back to the outer loop.
                int field = source.FieldNumber;
                do
                {
                  var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                  var item = Read((global::SanGuo.DB.IDCount)null, source);
                  global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                  val.Add(item);
                } while (source.TryReadFieldHeader(field));
              }
            }
            continue;
        }
        // Unknown field numbers are kept as extension data so Write can reproduce them.
        if (obj == null) { obj = new global::SanGuo.DB.CampThroughItem(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        source.AppendExtensionData(obj);
      }
      if (obj == null) { obj = new global::SanGuo.DB.CampThroughItem(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
      return obj;
    }

    /// <summary>
    /// Has only six int fields and no strings or lists, so every field is always written. When all
    /// values are between 0 and 127, the known fields take exactly 12 bytes: a one-byte header and
    /// a one-byte value each.
    /// </summary>
    private static void Write(SanGuo.DB.CampTurntable obj, global::ProtoBuf.ProtoWriter dest)
    {
      if (obj.GetType() != typeof(global::SanGuo.DB.CampTurntable)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.CampTurntable), obj.GetType());
      {
        int val = obj.ID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      {
        int val = obj.PositionID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      {
        int val = obj.Camp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      {
        int val = obj.ItemCount;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      {
        int val = obj.WhetherNotice;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      {
        int val = obj.ItemBoxID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      // Any extension data follows the six fixed fields.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Every field here is a scalar int32, so each case is a single assignment and a repeated
    /// number simply overwrites the earlier value.
    /// </summary>
    private static global::SanGuo.DB.CampTurntable Read(global::SanGuo.DB.CampTurntable obj, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (obj == null) { obj = new global::SanGuo.DB.CampTurntable(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.ID = source.ReadInt32();
            continue;
          case 2:
            if (obj == null) { obj = new global::SanGuo.DB.CampTurntable(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.PositionID = source.ReadInt32();
            continue;
          case 3:
            if (obj == null) { obj = new global::SanGuo.DB.CampTurntable(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.Camp = source.ReadInt32();
            continue;
          case 4:
            if (obj == null) { obj = new global::SanGuo.DB.CampTurntable(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.ItemCount = source.ReadInt32();
            continue;
          case 5:
            if (obj == null) { obj = new global::SanGuo.DB.CampTurntable(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.WhetherNotice = source.ReadInt32();
            continue;
          case 6:
            if (obj == null) { obj = new global::SanGuo.DB.CampTurntable(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.ItemBoxID = source.ReadInt32();
            continue;
        }
        // Covers every number outside 1 to 6, storing it as extension data on the instance.
        if (obj == null) { obj = new global::SanGuo.DB.CampTurntable(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        source.AppendExtensionData(obj);
      }
      // An empty input returns a new CampTurntable with default values.
      if (obj == null) { obj = new global::SanGuo.DB.CampTurntable(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
      return obj;
    }

    /// <summary>
    /// Fields 1 and 3 are int32 values that are always written. Fields 2, 4 and 5 are strings
    /// written only when non-null. Extension data is written last.
    /// </summary>
    private static void Write(SanGuo.DB.ChannelBase obj, global::ProtoBuf.ProtoWriter dest)
    {
      if (obj.GetType() != typeof(global::SanGuo.DB.ChannelBase)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.ChannelBase), obj.GetType());
      {
        int val = obj.ID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      if (obj.Key != null)
      {
        string val = obj.Key;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
      {
        // Value is written as a varint even when it is zero.
        int val = obj.Value;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      if (obj.Langrage != null)
      {
        string val = obj.Langrage;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
      if (obj.Des != null)
      {
        string val = obj.Des;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads ChannelBase using the shared pattern: lazy creation, last value wins for duplicates,
    /// and unknown fields go to extension data.
    /// </summary>
    private static global::SanGuo.DB.ChannelBase Read(global::SanGuo.DB.ChannelBase obj, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (obj == null) { obj = new global::SanGuo.DB.ChannelBase(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.ID = source.ReadInt32();
            continue;
          case 2:
            {
              if (obj == null) { obj = new global::SanGuo.DB.ChannelBase(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
              // A null result from ReadString leaves Key unchanged instead of clearing it.
              string val = source.ReadString();
              if (val != null) obj.Key = val;
            }
            continue;
          case 3:
            if (obj == null) { obj = new global::SanGuo.DB.ChannelBase(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.Value = source.ReadInt32();
            continue;
          case 4:
            {
              if (obj == null) { obj = new global::SanGuo.DB.ChannelBase(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
              string val = source.ReadString();
              if (val != null) obj.Langrage = val;
            }
            continue;
          case 5:
            {
              if (obj == null) { obj = new global::SanGuo.DB.ChannelBase(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
              // Fields 4 and 5 follow the same null-skipping rule as field 2.
              string val = source.ReadString();
              if (val != null) obj.Des = val;
            }
            continue;
        }
        if (obj == null) { obj = new global::SanGuo.DB.ChannelBase(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        source.AppendExtensionData(obj);
      }
      // Input with no fields produces a new default ChannelBase rather than null.
      if (obj == null) { obj = new global::SanGuo.DB.ChannelBase(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
      return obj;
    }

    /// <summary>
    /// Writes ten fields in ascending number order. There are four always-present ints (1, 2, 3 and
    /// 5, plus Stars at 6), two strings (7 and 8), two int lists written unpacked (4 and 10), and
    /// one IDCount list (9). Extension data comes last.
    /// </summary>
    private static void Write(SanGuo.DB.Chapter obj, global::ProtoBuf.ProtoWriter dest)
    {
      if (obj.GetType() != typeof(global::SanGuo.DB.Chapter)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SanGuo.DB.Chapter), obj.GetType());
      {
        int val = obj.ChapterID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      {
        int val = obj.MapID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      {
        int val = obj.SceneLine;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      if (obj.NextChapters != null)
      {
        System.Collections.Generic.List<int> list = obj.NextChapters;
        if (list != null)
        {
          foreach (var item in list)
          {
            // Each NextChapters element gets header 0x20 (field 4, wire type 0), so [2, 3] becomes
            // 0x20 0x02 0x20 0x03.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
          }
        }
      }
      {
        int val = obj.OpenLv;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      {
        int val = obj.Stars;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      if (obj.ChapterName != null)
      {
        string val = obj.ChapterName;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
      if (obj.ChapterDec != null)
      {
        string val = obj.ChapterDec;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
      if (obj.Boxes != null)
      {
        System.Collections.Generic.List<global::SanGuo.DB.IDCount> list = obj.Boxes;
        if (list != null)
        {
          foreach (var item in list)
          {
            // Each Boxes element is framed as length-delimited field 9 (header 0x4A) around the
            // IDCount overload of Write.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
          }
        }
      }
      if (obj.Fights != null)
      {
        System.Collections.Generic.List<int> list = obj.Fights;
        if (list != null)
        {
          foreach (var item in list)
          {
            // Field 10 needs a one-byte header of 0x50 ((10 << 3) | 0), so Fights [5] becomes 0x50
            // 0x05.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
          }
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the Chapter fields in whatever order they arrive. Fields 4 and 10 accept both packed
    /// and unpacked int lists, field 9 reads nested IDCount messages, and scalar duplicates
    /// overwrite.
    /// </summary>
    private static global::SanGuo.DB.Chapter Read(global::SanGuo.DB.Chapter obj, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while ((num = source.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (obj == null) { obj = new global::SanGuo.DB.Chapter(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.ChapterID = source.ReadInt32();
            continue;
          case 2:
            if (obj == null) { obj = new global::SanGuo.DB.Chapter(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.MapID = source.ReadInt32();
            continue;
          case 3:
            if (obj == null) { obj = new global::SanGuo.DB.Chapter(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.SceneLine = source.ReadInt32();
            continue;
          case 4:
            {
              if (obj == null) { obj = new global::SanGuo.DB.Chapter(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
              var val = obj.NextChapters;
              {
                if (val == null) val = new System.Collections.Generic.List<int>();
                // An unpacked entry is read directly, along with any immediately following field-4
                // entries. A length-delimited entry is treated as a packed block.
                if (source.WireType != global::ProtoBuf.WireType.String)
                {
                  int field = source.FieldNumber;
                  do
                  {
                    val.Add(source.ReadInt32());
                  } while (source.TryReadFieldHeader(field));
                }
                else
                {
                  // In the packed case, the values are read until HasSubValue reports the end of
                  // the block; the length prefix bounds the loop.
                  var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                  while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                  {
                    val.Add(source.ReadInt32());
                  }
                  global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                }
              }
            }
            continue;
          case 5:
            if (obj == null) { obj = new global::SanGuo.DB.Chapter(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.OpenLv = source.ReadInt32();
            continue;
          case 6:
            if (obj == null) { obj = new global::SanGuo.DB.Chapter(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.Stars = source.ReadInt32();
            continue;
          case 7:
            {
              if (obj == null) { obj = new global::SanGuo.DB.Chapter(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
              string val = source.ReadString();
              if (val != null) obj.ChapterName = val;
            }
            continue;
          case 8:
            {
              if (obj == null) { obj = new global::SanGuo.DB.Chapter(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
              string val = source.ReadString();
              if (val != null) obj.ChapterDec = val;
            }
            continue;
          case 9:
            {
              if (obj == null) { obj = new global::SanGuo.DB.Chapter(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
              var val = obj.Boxes;
              {
                if (val == null) val = new System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                // Consecutive field-9 entries are read in one loop, and each IDCount has its own
                // length prefix and StartSubItem/EndSubItem pair.
                int field = source.FieldNumber;
                do
                {
                  var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                  var item = Read((global::SanGuo.DB.IDCount)null, source);
                  global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                  val.Add(item);
                } while (source.TryReadFieldHeader(field));
              }
            }
            continue;
          case 10:
            {
              if (obj == null) { obj = new global::SanGuo.DB.Chapter(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
              var val = obj.Fights;
              {
                if (val == null) val = new System.Collections.Generic.List<int>();
                // Fights uses the same packed-or-unpacked handling as NextChapters, keyed on field
                // 10.
                if (source.WireType != global::ProtoBuf.WireType.String)
                {
                  int field = source.FieldNumber;
                  do
                  {
                    val.Add(source.ReadInt32());
                  } while (source.TryReadFieldHeader(field));
                }
                else
                {
                  var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                  while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                  {
                    val.Add(source.ReadInt32());
                  }
                  global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                }
              }
            }
            continue;
        }
        // Any number outside 1 to 10 is kept as extension data on the Chapter instance.
        if (obj == null) { obj = new global::SanGuo.DB.Chapter(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        source.AppendExtensionData(obj);
      }
      // An empty message still yields a new default Chapter, so callers never receive null from
      // this reader.
      if (obj == null) { obj = new global::SanGuo.DB.Chapter(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
      return obj;
    }
  }
}
