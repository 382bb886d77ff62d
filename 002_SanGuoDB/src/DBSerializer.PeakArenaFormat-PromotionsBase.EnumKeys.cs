/*
 * Turns seven table-row classes and two key enums into protobuf wire data and back, through a pair
 * of static Write and Read overloads per type on the shared serializer model. Each class writer
 * first rejects derived types. It then emits its fields in ascending field-number order and
 * finishes with any extension data kept from an earlier read. Each class reader loops over field
 * headers, creating the target object lazily on first need, and routes unknown fields into that
 * object's extension store. PeakArenaFormat is the only type that nests another message, and it
 * delegates each IDCount item to that type's own Write/Read pair. The enum pairs map a fixed set
 * of members to their integer values and throw on anything outside that set.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace SanGuo.DB
{
    public sealed partial class DBSerializer : TypeModel
    {
        /// <summary>
        /// Serializes a PeakArenaFormat as fields 1 to 7. The value must be non-null, because
        /// GetType is called on it at once. Scalar fields are written unconditionally, so a zero
        /// still produces a header and a one-byte varint. The two lists are written only when their
        /// property is non-null.
        /// </summary>
        private static void Write(PeakArenaFormat value, ProtoWriter writer)
        {
            // The type must match exactly, not just be assignable. A subclass instance reaches
            // ThrowUnexpectedSubtype here, so no bytes are written for it. The shape of fields 1
            // to 7 below therefore holds for every object that passes.
            if (((object)((object)value).GetType()) != (typeof(PeakArenaFormat))) { TypeModel.ThrowUnexpectedSubtype(typeof(PeakArenaFormat), ((object)value).GetType()); }
            // Int32 fields use the varint encoding. A negative value such as -1 is sign-extended
            // by WriteInt32 to ten bytes on the wire, while 0 takes one.
            global::System.Int32 formattype = value.Formattype;
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(formattype, writer);
            global::System.Int32 matchHeroNum = value.MatchHeroNum;
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(matchHeroNum, writer);
            global::System.Int32 matchRole = value.MatchRole;
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(matchRole, writer);
            global::System.Collections.Generic.List<global::System.Int32> cannotForm = value.CannotForm;
            // A null list and an empty list both write nothing for field 4, so a reader cannot
            // tell the two apart.
            if (cannotForm != null)
            {
                List<global::System.Int32> list = cannotForm;
                // The List enumerator is a struct. The try/finally disposes it even if writing an
                // element throws partway through the list.
                global::System.Collections.Generic.List<global::System.Int32>.Enumerator enumerator = list.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        global::System.Int32 item = enumerator.Current;
                        // Each element gets its own field-4 header, which is the unpacked layout.
                        // For CannotForm = [5, 9], two header-plus-varint pairs are emitted back
                        // to back.
                        ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                        ProtoWriter.WriteInt32(item, writer);
                    }
                }
                finally
                {
                    IDisposable disposable = (enumerator as global::System.IDisposable);
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            global::System.Collections.Generic.List<IDCount> joinJob = value.JoinJob;
            // JoinJob follows the same null rule as field 4. A null or empty list adds no field-5
            // entries.
            if (joinJob != null)
            {
                List<IDCount> jobList = joinJob;
                global::System.Collections.Generic.List<IDCount>.Enumerator jobEnumerator = jobList.GetEnumerator();
                try
                {
                    while (jobEnumerator.MoveNext())
                    {
                        IDCount job = jobEnumerator.Current;
                        // Nested messages travel as length-delimited (WireType.String) fields. The
                        // header must precede StartSubItem so the length prefix belongs to field
                        // 5.
                        ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                        // The token returned here records where the nested message began. It must
                        // be handed to the matching EndSubItem, so the length can be fixed up once
                        // the IDCount body is written.
                        SubItemToken token = ProtoWriter.StartSubItem(job, writer);
                        // Delegates to the IDCount overload of Write. That overload applies its
                        // own exact-type check to every item in the list.
                        DBSerializer.Write(job, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
                finally
                {
                    IDisposable jobDisposable = (jobEnumerator as global::System.IDisposable);
                    if (jobDisposable != null)
                    {
                        jobDisposable.Dispose();
                    }
                }
            }
            // GameTimes and WinTimes come after the lists in field-number order. That keeps the
            // output ordered as 1 through 7.
            global::System.Int32 gameTimes = value.GameTimes;
            ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(gameTimes, writer);
            global::System.Int32 winTimes = value.WinTimes;
            ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(winTimes, writer);
            // Extension data captured by an earlier Read of this object is replayed last. Unknown
            // fields therefore survive a read-then-write round trip, after the known fields.
            ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Reads fields into the given PeakArenaFormat, or into a new one when value is null, until
        /// the current message or sub-message ends. Fields already set on a passed-in object stay
        /// untouched unless the stream carries them. This lets a caller merge data into an existing
        /// instance.
        /// </summary>
        private static PeakArenaFormat Read(PeakArenaFormat value, ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the input or of the enclosing sub-item. That
            // is the only way this loop ends apart from an exception.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            // The object is created only when a field arrives, and NoteObject
                            // registers it with the reader before its fields are filled. Every
                            // case repeats this guard because any field may be the first one seen.
                            if (value == null) { PeakArenaFormat created = new PeakArenaFormat(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 formattype = reader.ReadInt32();
                            // When the same scalar field appears twice, the later value overwrites
                            // the earlier one. Field 1 read as 3 and then 7 leaves Formattype at
                            // 7.
                            value.Formattype = formattype;
                            continue;
                        }
                    case 2:
                        {
                            if (value == null) { PeakArenaFormat created = new PeakArenaFormat(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 matchHeroNum = reader.ReadInt32();
                            value.MatchHeroNum = matchHeroNum;
                            continue;
                        }
                    case 3:
                        {
                            if (value == null) { PeakArenaFormat created = new PeakArenaFormat(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 matchRole = reader.ReadInt32();
                            value.MatchRole = matchRole;
                            continue;
                        }
                    case 4:
                        {
                            if (value == null) { PeakArenaFormat created = new PeakArenaFormat(); ProtoReader.NoteObject(created, reader); value = created; }
                            // Items are appended to whatever list the property already holds.
                            // Reading into an object that already has [1] and receiving [2] gives
                            // [1, 2], not [2].
                            global::System.Collections.Generic.List<global::System.Int32> cannotForm = value.CannotForm;
                            if (cannotForm == null)
                            {
                                cannotForm = new List<global::System.Int32>();
                            }
                            // Both encodings of a repeated int are accepted. A length-delimited
                            // wire type means a packed block, and anything else means one varint
                            // per header.
                            if (reader.WireType != ProtoBuf.WireType.String)
                            {
                                // TryReadFieldHeader consumes the next header only if it carries
                                // this same field number. With field-4 entries 5, 9, 11 in a row,
                                // one pass of the do/while adds all three, and a different field
                                // stops the loop without being consumed.
                                int fieldNumber = reader.FieldNumber;
                                do { cannotForm.Add(reader.ReadInt32()); }
                                while (reader.TryReadFieldHeader(fieldNumber));
                            }
                            else
                            {
                                // In the packed form, a single length-prefixed block holds several
                                // varints. HasSubValue keeps returning true until that length is
                                // used up, so [5, 9] packed adds 5 and then 9.
                                global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                                while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                {
                                    cannotForm.Add(reader.ReadInt32());
                                }
                                // EndSubItem returns the reader to the outer message. After that
                                // the next ReadFieldHeader sees the field that follows the packed
                                // block.
                                ProtoReader.EndSubItem(token, reader);
                            }
                            continue;
                        }
                    case 5:
                        {
                            if (value == null) { PeakArenaFormat created = new PeakArenaFormat(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> joinJob = value.JoinJob;
                            if (joinJob == null)
                            {
                                joinJob = new List<global::SanGuo.DB.IDCount>();
                            }
                            // The field number is saved so the do/while can keep reading
                            // consecutive field-5 entries without returning to the outer switch.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                List<global::SanGuo.DB.IDCount> list = joinJob;
                                global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                                // Passing null makes the IDCount reader build a new instance for
                                // each list entry. Existing list items are never reused or merged
                                // into.
                                IDCount job = DBSerializer.Read((IDCount)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                // The item is added only after EndSubItem succeeds. A nested
                                // message that fails partway through therefore throws before
                                // anything is appended.
                                list.Add(job);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    case 6:
                        {
                            if (value == null) { PeakArenaFormat created = new PeakArenaFormat(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 gameTimes = reader.ReadInt32();
                            value.GameTimes = gameTimes;
                            continue;
                        }
                    case 7:
                        {
                            if (value == null) { PeakArenaFormat created = new PeakArenaFormat(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 winTimes = reader.ReadInt32();
                            value.WinTimes = winTimes;
                            continue;
                        }
                }
                // Field numbers outside 1 to 7 end up here. They are stored as extension data on
                // the object, so Write can emit them again later.
                if (value == null) { PeakArenaFormat created = new PeakArenaFormat(); ProtoReader.NoteObject(created, reader); value = created; }
                reader.AppendExtensionData(value);
            }
            // An empty message, with no fields at all, still yields a default-constructed
            // PeakArenaFormat. The method never returns null.
            if (value == null) { PeakArenaFormat created = new PeakArenaFormat(); ProtoReader.NoteObject(created, reader); value = created; }
            return value;
        }
        /// <summary>
        /// Writes PeakArenaMatch as three unconditional Int32 fields, ID, Divisiontype and Rank as
        /// 1 to 3. Field 4 holds the Hide list, followed by any extension data.
        /// </summary>
        private static void Write(PeakArenaMatch value, ProtoWriter writer)
        {
            // Exact-type check, as in the other class writers. A derived instance throws before
            // any field is written.
            if (((object)((object)value).GetType()) != (typeof(PeakArenaMatch))) { TypeModel.ThrowUnexpectedSubtype(typeof(PeakArenaMatch), ((object)value).GetType()); }
            global::System.Int32 id = value.ID;
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
            global::System.Int32 divisiontype = value.Divisiontype;
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(divisiontype, writer);
            global::System.Int32 rank = value.Rank;
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(rank, writer);
            global::System.Collections.Generic.List<global::System.Int32> hide = value.Hide;
            // A null Hide writes nothing for field 4. Each element otherwise gets its own header,
            // so [2, 4] costs two headers plus two varints.
            if (hide != null)
            {
                List<global::System.Int32> list = hide;
                global::System.Collections.Generic.List<global::System.Int32>.Enumerator enumerator = list.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        global::System.Int32 item = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                        ProtoWriter.WriteInt32(item, writer);
                    }
                }
                finally
                {
                    IDisposable disposable = (enumerator as global::System.IDisposable);
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Reads a PeakArenaMatch using the same loop as the other class readers. Scalars keep the
        /// last value seen, Hide items are appended, and unknown fields go to extension data.
        /// </summary>
        private static PeakArenaMatch Read(PeakArenaMatch value, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (value == null) { PeakArenaMatch created = new PeakArenaMatch(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 id = reader.ReadInt32();
                            value.ID = id;
                            continue;
                        }
                    case 2:
                        {
                            if (value == null) { PeakArenaMatch created = new PeakArenaMatch(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 divisiontype = reader.ReadInt32();
                            value.Divisiontype = divisiontype;
                            continue;
                        }
                    case 3:
                        {
                            if (value == null) { PeakArenaMatch created = new PeakArenaMatch(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 rank = reader.ReadInt32();
                            value.Rank = rank;
                            continue;
                        }
                    case 4:
                        {
                            if (value == null) { PeakArenaMatch created = new PeakArenaMatch(); ProtoReader.NoteObject(created, reader); value = created; }
                            // Hide entries are appended to any list the property already holds, so
                            // reading twice into one object accumulates items.
                            global::System.Collections.Generic.List<global::System.Int32> hide = value.Hide;
                            if (hide == null)
                            {
                                hide = new List<global::System.Int32>();
                            }
                            // Accepts either one varint per field-4 header or a single packed
                            // block of varints. Writers that choose either layout can therefore be
                            // read here.
                            if (reader.WireType != ProtoBuf.WireType.String)
                            {
                                // Consecutive field-4 entries are drained here in one pass. A
                                // field-4 entry that comes after some other field re-enters this
                                // case later and appends to the same list.
                                int fieldNumber = reader.FieldNumber;
                                do { hide.Add(reader.ReadInt32()); }
                                while (reader.TryReadFieldHeader(fieldNumber));
                            }
                            else
                            {
                                global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                                while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                {
                                    hide.Add(reader.ReadInt32());
                                }
                                ProtoReader.EndSubItem(token, reader);
                            }
                            continue;
                        }
                }
                // Any field number other than 1 to 4, including ones added by a later schema, is
                // kept as extension data rather than dropped.
                if (value == null) { PeakArenaMatch created = new PeakArenaMatch(); ProtoReader.NoteObject(created, reader); value = created; }
                reader.AppendExtensionData(value);
            }
            // Guarantees a non-null result even when the input held no fields.
            if (value == null) { PeakArenaMatch created = new PeakArenaMatch(); ProtoReader.NoteObject(created, reader); value = created; }
            return value;
        }
        /// <summary>
        /// PeakArenaReward has only Int32 fields, 1 to 7, and all of them are written even when
        /// zero. An all-default object still produces seven header/value pairs, fourteen bytes in
        /// total.
        /// </summary>
        private static void Write(PeakArenaReward value, ProtoWriter writer)
        {
            // Only an exact PeakArenaReward passes. Subclasses throw here.
            if (((object)((object)value).GetType()) != (typeof(PeakArenaReward))) { TypeModel.ThrowUnexpectedSubtype(typeof(PeakArenaReward), ((object)value).GetType()); }
            global::System.Int32 id = value.ID;
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
            global::System.Int32 rewardsType = value.RewardsType;
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardsType, writer);
            global::System.Int32 rank = value.Rank;
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(rank, writer);
            global::System.Int32 getCoin = value.GetCoin;
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(getCoin, writer);
            global::System.Int32 getNum = value.GetNum;
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(getNum, writer);
            global::System.Int32 getTime = value.GetTime;
            ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(getTime, writer);
            global::System.Int32 rewardPerHour = value.RewardPerHour;
            ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardPerHour, writer);
            ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Reads the seven Int32 fields of PeakArenaReward into the given object or a new one. Each
        /// field number maps to one property assignment, and the last occurrence wins.
        /// </summary>
        private static PeakArenaReward Read(PeakArenaReward value, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            // The lazy create-and-register guard. Whichever field comes first
                            // triggers construction.
                            if (value == null) { PeakArenaReward created = new PeakArenaReward(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 id = reader.ReadInt32();
                            value.ID = id;
                            continue;
                        }
                    case 2:
                        {
                            if (value == null) { PeakArenaReward created = new PeakArenaReward(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 rewardsType = reader.ReadInt32();
                            value.RewardsType = rewardsType;
                            continue;
                        }
                    case 3:
                        {
                            if (value == null) { PeakArenaReward created = new PeakArenaReward(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 rank = reader.ReadInt32();
                            value.Rank = rank;
                            continue;
                        }
                    case 4:
                        {
                            if (value == null) { PeakArenaReward created = new PeakArenaReward(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 getCoin = reader.ReadInt32();
                            value.GetCoin = getCoin;
                            continue;
                        }
                    case 5:
                        {
                            if (value == null) { PeakArenaReward created = new PeakArenaReward(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 getNum = reader.ReadInt32();
                            value.GetNum = getNum;
                            continue;
                        }
                    case 6:
                        {
                            if (value == null) { PeakArenaReward created = new PeakArenaReward(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 getTime = reader.ReadInt32();
                            value.GetTime = getTime;
                            continue;
                        }
                    case 7:
                        {
                            if (value == null) { PeakArenaReward created = new PeakArenaReward(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 rewardPerHour = reader.ReadInt32();
                            value.RewardPerHour = rewardPerHour;
                            continue;
                        }
                }
                // Unrecognized fields are routed to the object's extension store, creating the
                // object first if this is the first field seen.
                if (value == null) { PeakArenaReward created = new PeakArenaReward(); ProtoReader.NoteObject(created, reader); value = created; }
                reader.AppendExtensionData(value);
            }
            // An empty stream still returns a fresh PeakArenaReward rather than null.
            if (value == null) { PeakArenaReward created = new PeakArenaReward(); ProtoReader.NoteObject(created, reader); value = created; }
            return value;
        }
        /// <summary>
        /// Plot carries one scalar, PlotID as field 1, and one repeated int, PlotRoleID as field 2.
        /// </summary>
        private static void Write(Plot value, ProtoWriter writer)
        {
            // Exact-type check before any output.
            if (((object)((object)value).GetType()) != (typeof(Plot))) { TypeModel.ThrowUnexpectedSubtype(typeof(Plot), ((object)value).GetType()); }
            global::System.Int32 plotId = value.PlotID;
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(plotId, writer);
            global::System.Collections.Generic.List<global::System.Int32> plotRoleIds = value.PlotRoleID;
            // Field 2 is omitted entirely when PlotRoleID is null or empty. Otherwise every role
            // id is written with its own header.
            if (plotRoleIds != null)
            {
                List<global::System.Int32> list = plotRoleIds;
                global::System.Collections.Generic.List<global::System.Int32>.Enumerator enumerator = list.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        global::System.Int32 item = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                        ProtoWriter.WriteInt32(item, writer);
                    }
                }
                finally
                {
                    IDisposable disposable = (enumerator as global::System.IDisposable);
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Reads a Plot. Field 2 accepts both the packed and the unpacked form of the role-id list.
        /// </summary>
        private static Plot Read(Plot value, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (value == null) { Plot created = new Plot(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 plotId = reader.ReadInt32();
                            value.PlotID = plotId;
                            continue;
                        }
                    case 2:
                        {
                            if (value == null) { Plot created = new Plot(); ProtoReader.NoteObject(created, reader); value = created; }
                            // Role ids are added to the list already held by the property, not to
                            // a replacement, so existing entries are kept.
                            global::System.Collections.Generic.List<global::System.Int32> plotRoleIds = value.PlotRoleID;
                            if (plotRoleIds == null)
                            {
                                plotRoleIds = new List<global::System.Int32>();
                            }
                            // The wire type decides the path. Length-delimited means packed, and
                            // anything else is treated as one varint per header.
                            if (reader.WireType != ProtoBuf.WireType.String)
                            {
                                int fieldNumber = reader.FieldNumber;
                                do { plotRoleIds.Add(reader.ReadInt32()); }
                                while (reader.TryReadFieldHeader(fieldNumber));
                            }
                            else
                            {
                                // Packed block: varints are read until the block's length is
                                // exhausted, then EndSubItem returns to the Plot message.
                                global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                                while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                {
                                    plotRoleIds.Add(reader.ReadInt32());
                                }
                                ProtoReader.EndSubItem(token, reader);
                            }
                            continue;
                        }
                }
                // Unknown field numbers are preserved as extension data on the Plot.
                if (value == null) { Plot created = new Plot(); ProtoReader.NoteObject(created, reader); value = created; }
                reader.AppendExtensionData(value);
            }
            // Non-null result for an empty message.
            if (value == null) { Plot created = new Plot(); ProtoReader.NoteObject(created, reader); value = created; }
            return value;
        }
        /// <summary>
        /// PlotRole mixes one Int32, PlotRoleID as field 1, with two strings, NameID as field 2 and
        /// Model as field 3.
        /// </summary>
        private static void Write(PlotRole value, ProtoWriter writer)
        {
            if (((object)((object)value).GetType()) != (typeof(PlotRole))) { TypeModel.ThrowUnexpectedSubtype(typeof(PlotRole), ((object)value).GetType()); }
            global::System.Int32 plotRoleId = value.PlotRoleID;
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(plotRoleId, writer);
            global::System.String nameId = value.NameID;
            // String fields are written only when non-null. An empty string is non-null, so it
            // still produces a header with a zero-length payload.
            if (nameId != null)
            {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(nameId, writer);
            }
            global::System.String model = value.Model;
            if (model != null)
            {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(model, writer);
            }
            // Extension data from an earlier read is appended after field 3.
            ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Reads a PlotRole. Strings are assigned only when ReadString returns non-null, so a
        /// property keeps its prior value otherwise.
        /// </summary>
        private static PlotRole Read(PlotRole value, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (value == null) { PlotRole created = new PlotRole(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 plotRoleId = reader.ReadInt32();
                            value.PlotRoleID = plotRoleId;
                            continue;
                        }
                    case 2:
                        {
                            if (value == null) { PlotRole created = new PlotRole(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.String nameId = reader.ReadString();
                            // This null guard means a passed-in PlotRole's NameID is replaced only
                            // by a non-null string read from the stream.
                            if (nameId != null)
                            {
                                value.NameID = nameId;
                            }
                            continue;
                        }
                    case 3:
                        {
                            if (value == null) { PlotRole created = new PlotRole(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.String model = reader.ReadString();
                            if (model != null)
                            {
                                value.Model = model;
                            }
                            continue;
                        }
                }
                // Any other field number becomes extension data.
                if (value == null) { PlotRole created = new PlotRole(); ProtoReader.NoteObject(created, reader); value = created; }
                reader.AppendExtensionData(value);
            }
            // Always returns an instance, even for an empty message.
            if (value == null) { PlotRole created = new PlotRole(); ProtoReader.NoteObject(created, reader); value = created; }
            return value;
        }
        /// <summary>
        /// PowerSet interleaves ints and strings. ID, Type and DefaultSwitch are always written,
        /// while Key, Language and Des are skipped when null. With all three strings null, only
        /// fields 1, 2 and 4 appear.
        /// </summary>
        private static void Write(PowerSet value, ProtoWriter writer)
        {
            // Exact-type check. A derived PowerSet throws before output.
            if (((object)((object)value).GetType()) != (typeof(PowerSet))) { TypeModel.ThrowUnexpectedSubtype(typeof(PowerSet), ((object)value).GetType()); }
            global::System.Int32 id = value.ID;
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
            global::System.Int32 type = value.Type;
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(type, writer);
            global::System.String key = value.Key;
            if (key != null)
            {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(key, writer);
            }
            global::System.Int32 defaultSwitch = value.DefaultSwitch;
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(defaultSwitch, writer);
            global::System.String language = value.Language;
            if (language != null)
            {
                ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(language, writer);
            }
            global::System.String des = value.Des;
            if (des != null)
            {
                ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(des, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Reads PowerSet fields 1 to 6, with the same per-field lazy creation and extension-data
        /// fallback as the other class readers.
        /// </summary>
        private static PowerSet Read(PowerSet value, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (value == null) { PowerSet created = new PowerSet(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 id = reader.ReadInt32();
                            value.ID = id;
                            continue;
                        }
                    case 2:
                        {
                            if (value == null) { PowerSet created = new PowerSet(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 type = reader.ReadInt32();
                            value.Type = type;
                            continue;
                        }
                    case 3:
                        {
                            if (value == null) { PowerSet created = new PowerSet(); ProtoReader.NoteObject(created, reader); value = created; }
                            // Key is assigned only when a non-null string is read. Language and
                            // Des below follow the same rule.
                            global::System.String key = reader.ReadString();
                            if (key != null)
                            {
                                value.Key = key;
                            }
                            continue;
                        }
                    case 4:
                        {
                            if (value == null) { PowerSet created = new PowerSet(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 defaultSwitch = reader.ReadInt32();
                            value.DefaultSwitch = defaultSwitch;
                            continue;
                        }
                    case 5:
                        {
                            if (value == null) { PowerSet created = new PowerSet(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.String language = reader.ReadString();
                            if (language != null)
                            {
                                value.Language = language;
                            }
                            continue;
                        }
                    case 6:
                        {
                            if (value == null) { PowerSet created = new PowerSet(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.String des = reader.ReadString();
                            if (des != null)
                            {
                                value.Des = des;
                            }
                            continue;
                        }
                }
                // Unknown fields are kept for the next Write.
                if (value == null) { PowerSet created = new PowerSet(); ProtoReader.NoteObject(created, reader); value = created; }
                reader.AppendExtensionData(value);
            }
            // Returns a default PowerSet when no fields were present.
            if (value == null) { PowerSet created = new PowerSet(); ProtoReader.NoteObject(created, reader); value = created; }
            return value;
        }
        /// <summary>
        /// Writes a PowerSet.EnumKeys as field 1 holding the member's integer value. Only the five
        /// members tested below are accepted.
        /// </summary>
        private static void Write(PowerSet.EnumKeys value, ProtoWriter writer)
        {
            // The field header is emitted before the value is checked. When the value falls
            // through to the else branch, the header has already reached the writer by the time
            // the exception is thrown.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // Each branch writes the integer behind the matched member. A value outside these
            // five, such as one produced by casting an arbitrary int, reaches ThrowEnumException.
            if (value == PowerSet.EnumKeys.POWERSET_ACCEPT)
            {
                ProtoWriter.WriteInt32((int)(PowerSet.EnumKeys.POWERSET_ACCEPT), writer);
            }
            else if (value == PowerSet.EnumKeys.POWERSET_KICK)
            {
                ProtoWriter.WriteInt32((int)(PowerSet.EnumKeys.POWERSET_KICK), writer);
            }
            else if (value == PowerSet.EnumKeys.POWERSET_CARBON)
            {
                ProtoWriter.WriteInt32((int)(PowerSet.EnumKeys.POWERSET_CARBON), writer);
            }
            else if (value == PowerSet.EnumKeys.POWERSET_EDIT)
            {
                ProtoWriter.WriteInt32((int)(PowerSet.EnumKeys.POWERSET_EDIT), writer);
            }
            else if (value == PowerSet.EnumKeys.POWERSET_ALLOCATION)
            {
                ProtoWriter.WriteInt32((int)(PowerSet.EnumKeys.POWERSET_ALLOCATION), writer);
            }
            else
            {
                // ThrowEnumException reports the unmatched value through the writer, so nothing
                // further is written for it.
                ProtoWriter.ThrowEnumException(writer, value);
            }
        }
        /// <summary>
        /// Reads an Int32 and maps it back to one of the five PowerSet.EnumKeys members. The
        /// incoming value argument is not consulted, and the result comes only from the stream.
        /// </summary>
        private static PowerSet.EnumKeys Read(PowerSet.EnumKeys value, ProtoReader reader)
        {
            // This starting value is returned only if one of the branches below overwrites it.
            // Otherwise the else branch throws first.
            global::SanGuo.DB.PowerSet.EnumKeys result = default(global::SanGuo.DB.PowerSet.EnumKeys);
            // Exactly one varint is consumed. The caller is expected to have already read the
            // field header.
            int number = reader.ReadInt32();
            if (number == (int)(PowerSet.EnumKeys.POWERSET_ACCEPT))
            {
                result = PowerSet.EnumKeys.POWERSET_ACCEPT;
            }
            else if (number == (int)(PowerSet.EnumKeys.POWERSET_KICK))
            {
                result = PowerSet.EnumKeys.POWERSET_KICK;
            }
            else if (number == (int)(PowerSet.EnumKeys.POWERSET_CARBON))
            {
                result = PowerSet.EnumKeys.POWERSET_CARBON;
            }
            else if (number == (int)(PowerSet.EnumKeys.POWERSET_EDIT))
            {
                result = PowerSet.EnumKeys.POWERSET_EDIT;
            }
            else if (number == (int)(PowerSet.EnumKeys.POWERSET_ALLOCATION))
            {
                result = PowerSet.EnumKeys.POWERSET_ALLOCATION;
            }
            else
            {
                // A number that matches none of the five members throws, with the enum type and
                // the raw number passed along. The method therefore never returns a value outside
                // the listed members.
                reader.ThrowEnumException(typeof(PowerSet.EnumKeys), number);
            }
            return result;
        }
        /// <summary>
        /// PromotionsBase has ID as field 1, followed by three optional strings: Key as 2, Value as
        /// 3 and Des as 4. Null strings are left out of the output.
        /// </summary>
        private static void Write(PromotionsBase value, ProtoWriter writer)
        {
            // Exact-type check. Subclasses throw.
            if (((object)((object)value).GetType()) != (typeof(PromotionsBase))) { TypeModel.ThrowUnexpectedSubtype(typeof(PromotionsBase), ((object)value).GetType()); }
            global::System.Int32 id = value.ID;
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
            global::System.String key = value.Key;
            if (key != null)
            {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(key, writer);
            }
            // The Value property is held in a local named text. Field 3 corresponds to Value, not
            // to any other string property.
            global::System.String text = value.Value;
            if (text != null)
            {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(text, writer);
            }
            global::System.String des = value.Des;
            if (des != null)
            {
                ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(des, writer);
            }
            // Extension data is written after field 4.
            ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Reads PromotionsBase fields 1 to 4, assigning strings only when non-null. Any other
        /// field number is kept as extension data.
        /// </summary>
        private static PromotionsBase Read(PromotionsBase value, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (value == null) { PromotionsBase created = new PromotionsBase(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.Int32 id = reader.ReadInt32();
                            value.ID = id;
                            continue;
                        }
                    case 2:
                        {
                            if (value == null) { PromotionsBase created = new PromotionsBase(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.String key = reader.ReadString();
                            if (key != null)
                            {
                                value.Key = key;
                            }
                            continue;
                        }
                    case 3:
                        {
                            if (value == null) { PromotionsBase created = new PromotionsBase(); ProtoReader.NoteObject(created, reader); value = created; }
                            // Field 3 feeds the Value property. If the field is absent, a
                            // passed-in object keeps its existing Value.
                            global::System.String text = reader.ReadString();
                            if (text != null)
                            {
                                value.Value = text;
                            }
                            continue;
                        }
                    case 4:
                        {
                            if (value == null) { PromotionsBase created = new PromotionsBase(); ProtoReader.NoteObject(created, reader); value = created; }
                            global::System.String des = reader.ReadString();
                            if (des != null)
                            {
                                value.Des = des;
                            }
                            continue;
                        }
                }
                // Fields outside 1 to 4 are stored on the object so they can be written back out
                // later.
                if (value == null) { PromotionsBase created = new PromotionsBase(); ProtoReader.NoteObject(created, reader); value = created; }
                reader.AppendExtensionData(value);
            }
            // Empty input still yields a fresh PromotionsBase.
            if (value == null) { PromotionsBase created = new PromotionsBase(); ProtoReader.NoteObject(created, reader); value = created; }
            return value;
        }
        /// <summary>
        /// Writes a PromotionsBase.EnumKeys as field 1 with the member's integer value. Seven
        /// members are accepted, and each is tested by equality in turn, so the order of the
        /// branches does not change the result.
        /// </summary>
        private static void Write(PromotionsBase.EnumKeys value, ProtoWriter writer)
        {
            // As in the PowerSet enum writer, the header precedes validation of the value.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // Each matched member writes its own underlying integer. Two members with the same
            // underlying number would both match the first branch, but each still writes that same
            // number.
            if (value == PromotionsBase.EnumKeys.PROMOTIONSBASE_TALLYTIME)
            {
                ProtoWriter.WriteInt32((int)(PromotionsBase.EnumKeys.PROMOTIONSBASE_TALLYTIME), writer);
            }
            else if (value == PromotionsBase.EnumKeys.PROMOTIONSBASE_OPENTIME3)
            {
                ProtoWriter.WriteInt32((int)(PromotionsBase.EnumKeys.PROMOTIONSBASE_OPENTIME3), writer);
            }
            else if (value == PromotionsBase.EnumKeys.PROMOTIONSBASE_OPENTIME2)
            {
                ProtoWriter.WriteInt32((int)(PromotionsBase.EnumKeys.PROMOTIONSBASE_OPENTIME2), writer);
            }
            else if (value == PromotionsBase.EnumKeys.PROMOTIONSBASE_OPENTIME1)
            {
                ProtoWriter.WriteInt32((int)(PromotionsBase.EnumKeys.PROMOTIONSBASE_OPENTIME1), writer);
            }
            else if (value == PromotionsBase.EnumKeys.PROMOTIONSBASE_CLOSETIME3)
            {
                ProtoWriter.WriteInt32((int)(PromotionsBase.EnumKeys.PROMOTIONSBASE_CLOSETIME3), writer);
            }
            else if (value == PromotionsBase.EnumKeys.PROMOTIONSBASE_CLOSETIME2)
            {
                ProtoWriter.WriteInt32((int)(PromotionsBase.EnumKeys.PROMOTIONSBASE_CLOSETIME2), writer);
            }
            else if (value == PromotionsBase.EnumKeys.PROMOTIONSBASE_CLOSETIME1)
            {
                ProtoWriter.WriteInt32((int)(PromotionsBase.EnumKeys.PROMOTIONSBASE_CLOSETIME1), writer);
            }
            else
            {
                // Any value not among the seven listed members throws here, after the field header
                // has already been written.
                ProtoWriter.ThrowEnumException(writer, value);
            }
        }
    }
}
