/*
 * Encodes and decodes a set of game protocol message types as flat runs of fields in a fixed
 * order, with no field markers. Each Write method emits fields in one order, and the matching Read
 * method consumes them in that same order, so any change to one must be mirrored in the other.
 * Lists are framed by a UInt16 element count followed by the elements. Nested types are handed to
 * their own Write and Read methods, such as ReadTopArenaType or WriteRoleShowInfo. Read methods
 * accept an existing instance or null, and Write methods first reject objects whose runtime type
 * is not exactly the declared type.
 */
using System;
using System.Collections.Generic;
using OneBuf;
using OneBuf.Meta;
using OneBuf.Serializers;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : TypeModel
    {
        /// <summary>
        /// Decodes NGTopArenaReqSaveTeamInfo, whose only wire content is a count-prefixed run of
        /// TopArenaType entries. When obj already holds a vecTeamInfo list, decoded entries are
        /// appended to it rather than replacing its contents.
        /// </summary>
        private static NGTopArenaReqSaveTeamInfo ReadNGTopArenaReqSaveTeamInfo(NGTopArenaReqSaveTeamInfo obj, ProtoReader reader)
        {
            // Creating the instance before any field is read lets a caller pass null and still get
            // a populated object back. The new object is passed to ProtoReader.NoteObject together
            // with the reader before decoding starts.
            if (obj == null)
            {
                NGTopArenaReqSaveTeamInfo created;
                ProtoReader.NoteObject(created = new NGTopArenaReqSaveTeamInfo(), reader);
                obj = created;
            }
            if (obj == null)
            {
                NGTopArenaReqSaveTeamInfo created;
                ProtoReader.NoteObject(created = new NGTopArenaReqSaveTeamInfo(), reader);
                obj = created;
            }
            List<TopArenaType> list;
            if ((list = obj.vecTeamInfo) == null)
            {
                list = new List<TopArenaType>();
            }
            // The element count comes first as a UInt16, so at most 65535 entries can be
            // described. A count of 0 skips the loop and reads nothing further for this list.
            UInt16 count = reader.ReadUInt16();
            while (count != 0)
            {
                // Each entry is decoded by ReadTopArenaType with null, so every element is a new
                // object rather than a reuse of one already in the list. For example, a count of 2
                // reads two TopArenaType records back to back, taking the count down to 0.
                list.Add(ReadTopArenaType(null, reader));
                count--;
            }
            if (obj == null) { NGTopArenaReqSaveTeamInfo created;
                ProtoReader.NoteObject(created = new NGTopArenaReqSaveTeamInfo(), reader);
                obj = created; }
            return obj;
        }
        /// <summary>
        /// Encodes NGTopArenaReqTarget as the single byte byUpgradeFight. ReadNGTopArenaReqTarget
        /// reads exactly one byte back into the same field.
        /// </summary>
        private static void WriteNGTopArenaReqTarget(NGTopArenaReqTarget obj, ProtoWriter writer)
        {
            // The check compares exact runtime types, so an instance of a class derived from
            // NGTopArenaReqTarget goes to ThrowUnexpectedSubtype instead of being written with
            // this layout. That layout has no room for extra fields.
            if (obj.GetType() != typeof(NGTopArenaReqTarget)) { ThrowUnexpectedSubtype(typeof(NGTopArenaReqTarget), obj.GetType()); }
            ProtoWriter.WriteByte(obj.byUpgradeFight, writer);
        }

        /// <summary>
        /// Restores byUpgradeFight from the next byte of the stream. Passing an existing obj
        /// overwrites that field in place.
        /// </summary>
        private static NGTopArenaReqTarget ReadNGTopArenaReqTarget(NGTopArenaReqTarget obj, ProtoReader reader)
        {
            if (obj == null)
            {
                NGTopArenaReqTarget created;
                ProtoReader.NoteObject(created = new NGTopArenaReqTarget(), reader);
                obj = created;
            }
            if (obj == null)
            {
                NGTopArenaReqTarget created;
                ProtoReader.NoteObject(created = new NGTopArenaReqTarget(), reader);
                obj = created;
            }
            Byte byteValue = reader.ReadByte();
            obj.byUpgradeFight = byteValue;
            if (obj == null) { NGTopArenaReqTarget created;
                ProtoReader.NoteObject(created = new NGTopArenaReqTarget(), reader);
                obj = created; }
            return obj;
        }
        /// <summary>
        /// Encodes vecFightType as a UInt16 count followed by one byte per entry. A null list
        /// writes neither the count nor any bytes.
        /// </summary>
        private static void WriteNGTopArenaReqTeamInfo(NGTopArenaReqTeamInfo obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGTopArenaReqTeamInfo)) { ThrowUnexpectedSubtype(typeof(NGTopArenaReqTeamInfo), obj.GetType()); }
            List<Byte> list;
            if ((list = obj.vecFightType) != null)
            {
                List<Byte> items = list;
                int count = items.Count;
                // The count is cast to UInt16 to match the UInt16 the reader expects. The list
                // must therefore hold at most 65535 entries for the prefix to equal the number of
                // bytes written after it.
                ProtoWriter.WriteUInt16(((UInt16)count), writer);
                var source = items;
                // Indexed iteration up to the captured count writes entries in list order. The
                // reader reproduces that order by appending entries as it reads them.
                for (int i = 0; i < count; i++)
                { Byte item = source[i];
                    ProtoWriter.WriteByte(item, writer);
                }
            }
        }

        /// <summary>
        /// Mirrors WriteNGTopArenaReqTeamInfo by reading a UInt16 count and then that many single
        /// bytes. For example, a stream holding count 3 followed by bytes 1, 2 and 4 appends 1, 2
        /// and 4, in that order, to an existing vecFightType.
        /// </summary>
        private static NGTopArenaReqTeamInfo ReadNGTopArenaReqTeamInfo(NGTopArenaReqTeamInfo obj, ProtoReader reader)
        {
            if (obj == null)
            {
                NGTopArenaReqTeamInfo created;
                ProtoReader.NoteObject(created = new NGTopArenaReqTeamInfo(), reader);
                obj = created;
            }
            if (obj == null)
            {
                NGTopArenaReqTeamInfo created;
                ProtoReader.NoteObject(created = new NGTopArenaReqTeamInfo(), reader);
                obj = created;
            }
            List<Byte> list;
            if ((list = obj.vecFightType) == null)
            {
                list = new List<Byte>();
            }
            UInt16 count = reader.ReadUInt16();
            while (count != 0)
            {
                list.Add(reader.ReadByte());
                count--;
            }
            if (obj == null) { NGTopArenaReqTeamInfo created;
                ProtoReader.NoteObject(created = new NGTopArenaReqTeamInfo(), reader);
                obj = created; }
            return obj;
        }
        /// <summary>
        /// Encodes the list of NGTCodeBackItem entries as a UInt16 count followed by each item,
        /// written in list order by WriteNGTCodeBackItem.
        /// </summary>
        private static void WriteNGTPushList(NGTPushList obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGTPushList)) { ThrowUnexpectedSubtype(typeof(NGTPushList), obj.GetType()); }
            List<NGTCodeBackItem> list;
            if ((list = obj.list) != null)
            {
                List<NGTCodeBackItem> items = list;
                int count = items.Count;
                // The same limit applies here: the UInt16 prefix matches the number of items that
                // follow only when the list holds at most 65535 entries.
                ProtoWriter.WriteUInt16(((UInt16)count), writer);
                var source = items;
                for (int i = 0; i < count; i++)
                { NGTCodeBackItem item = source[i];
                    WriteNGTCodeBackItem(item, writer);
                }
            }
        }

        /// <summary>
        /// Reads the count and then calls ReadNGTCodeBackItem once per entry with null. Each fresh
        /// item is appended to obj.list when that list already exists.
        /// </summary>
        private static NGTPushList ReadNGTPushList(NGTPushList obj, ProtoReader reader)
        {
            if (obj == null)
            {
                NGTPushList created;
                ProtoReader.NoteObject(created = new NGTPushList(), reader);
                obj = created;
            }
            if (obj == null)
            {
                NGTPushList created;
                ProtoReader.NoteObject(created = new NGTPushList(), reader);
                obj = created;
            }
            List<NGTCodeBackItem> list;
            if ((list = obj.list) == null)
            {
                list = new List<NGTCodeBackItem>();
            }
            UInt16 count = reader.ReadUInt16();
            while (count != 0)
            {
                list.Add(ReadNGTCodeBackItem(null, reader));
                count--;
            }
            if (obj == null) { NGTPushList created;
                ProtoReader.NoteObject(created = new NGTPushList(), reader);
                obj = created; }
            return obj;
        }
        /// <summary>
        /// Encodes NGTPVEDrop as two UInt32 values, tid then count. If these lines were swapped
        /// here but not in ReadNGTPVEDrop, each value would land in the other field.
        /// </summary>
        private static void WriteNGTPVEDrop(NGTPVEDrop obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGTPVEDrop)) { ThrowUnexpectedSubtype(typeof(NGTPVEDrop), obj.GetType()); }
            ProtoWriter.WriteUInt32(obj.tid, writer);
            ProtoWriter.WriteUInt32(obj.count, writer);
        }

        /// <summary>
        /// Reads tid and then count. One local serves both values, because each is stored in its
        /// field before the next read overwrites it.
        /// </summary>
        private static NGTPVEDrop ReadNGTPVEDrop(NGTPVEDrop obj, ProtoReader reader)
        {
            if (obj == null)
            {
                NGTPVEDrop created;
                ProtoReader.NoteObject(created = new NGTPVEDrop(), reader);
                obj = created;
            }
            if (obj == null)
            {
                NGTPVEDrop created;
                ProtoReader.NoteObject(created = new NGTPVEDrop(), reader);
                obj = created;
            }
            UInt32 uintValue = reader.ReadUInt32();
            obj.tid = uintValue;
            if (obj == null) { NGTPVEDrop created;
                ProtoReader.NoteObject(created = new NGTPVEDrop(), reader);
                obj = created; }
            uintValue = reader.ReadUInt32();
            obj.count = uintValue;
            if (obj == null) { NGTPVEDrop created;
                ProtoReader.NoteObject(created = new NGTPVEDrop(), reader);
                obj = created; }
            return obj;
        }
        /// <summary>
        /// Writes the three UInt32 identifiers lineID, chapterID and sceneID in that fixed order
        /// with no field markers. Position in the stream alone identifies each value.
        /// </summary>
        private static void WriteNGTPVENewRecord(NGTPVENewRecord obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGTPVENewRecord)) { ThrowUnexpectedSubtype(typeof(NGTPVENewRecord), obj.GetType()); }
            ProtoWriter.WriteUInt32(obj.lineID, writer);
            ProtoWriter.WriteUInt32(obj.chapterID, writer);
            ProtoWriter.WriteUInt32(obj.sceneID, writer);
        }

        /// <summary>
        /// Reads the three UInt32 values back in the order lineID, chapterID, sceneID. For example,
        /// a stream of 1, 5, 12 yields lineID 1, chapterID 5 and sceneID 12.
        /// </summary>
        private static NGTPVENewRecord ReadNGTPVENewRecord(NGTPVENewRecord obj, ProtoReader reader)
        {
            if (obj == null)
            {
                NGTPVENewRecord created;
                ProtoReader.NoteObject(created = new NGTPVENewRecord(), reader);
                obj = created;
            }
            if (obj == null)
            {
                NGTPVENewRecord created;
                ProtoReader.NoteObject(created = new NGTPVENewRecord(), reader);
                obj = created;
            }
            UInt32 uintValue = reader.ReadUInt32();
            obj.lineID = uintValue;
            if (obj == null) { NGTPVENewRecord created;
                ProtoReader.NoteObject(created = new NGTPVENewRecord(), reader);
                obj = created; }
            uintValue = reader.ReadUInt32();
            obj.chapterID = uintValue;
            if (obj == null) { NGTPVENewRecord created;
                ProtoReader.NoteObject(created = new NGTPVENewRecord(), reader);
                obj = created; }
            uintValue = reader.ReadUInt32();
            obj.sceneID = uintValue;
            if (obj == null) { NGTPVENewRecord created;
                ProtoReader.NoteObject(created = new NGTPVENewRecord(), reader);
                obj = created; }
            return obj;
        }
        /// <summary>
        /// Encodes records as a UInt16 count followed by each NGTPVERecordEx. Each entry is written
        /// by WriteNGTPVERecordEx, so every element occupies four UInt32 values after the count.
        /// </summary>
        private static void WriteNGTPVERecordArray(NGTPVERecordArray obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGTPVERecordArray)) { ThrowUnexpectedSubtype(typeof(NGTPVERecordArray), obj.GetType()); }
            List<NGTPVERecordEx> list;
            if ((list = obj.records) != null)
            {
                List<NGTPVERecordEx> items = list;
                int count = items.Count;
                // The cast to UInt16 means the records list must stay at or below 65535 entries
                // for the prefix to describe every element written below.
                ProtoWriter.WriteUInt16(((UInt16)count), writer);
                var source = items;
                for (int i = 0; i < count; i++)
                { NGTPVERecordEx item = source[i];
                    WriteNGTPVERecordEx(item, writer);
                }
            }
        }

        /// <summary>
        /// Reads a count and decodes that many NGTPVERecordEx entries with ReadNGTPVERecordEx(null,
        /// ...). Each fresh object is appended, in stream order, to an existing records list.
        /// </summary>
        private static NGTPVERecordArray ReadNGTPVERecordArray(NGTPVERecordArray obj, ProtoReader reader)
        {
            if (obj == null)
            {
                NGTPVERecordArray created;
                ProtoReader.NoteObject(created = new NGTPVERecordArray(), reader);
                obj = created;
            }
            if (obj == null)
            {
                NGTPVERecordArray created;
                ProtoReader.NoteObject(created = new NGTPVERecordArray(), reader);
                obj = created;
            }
            List<NGTPVERecordEx> list;
            if ((list = obj.records) == null)
            {
                list = new List<NGTPVERecordEx>();
            }
            UInt16 count = reader.ReadUInt16();
            while (count != 0)
            {
                list.Add(ReadNGTPVERecordEx(null, reader));
                count--;
            }
            if (obj == null) { NGTPVERecordArray created;
                ProtoReader.NoteObject(created = new NGTPVERecordArray(), reader);
                obj = created; }
            return obj;
        }
        /// <summary>
        /// Writes difficulty ahead of lineID, chapterID and sceneID. This shares NGTPVENewRecord's
        /// identifier order but adds a leading value, so the two layouts are not interchangeable on
        /// the wire.
        /// </summary>
        private static void WriteNGTPVERecordEx(NGTPVERecordEx obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGTPVERecordEx)) { ThrowUnexpectedSubtype(typeof(NGTPVERecordEx), obj.GetType()); }
            ProtoWriter.WriteUInt32(obj.difficulty, writer);
            ProtoWriter.WriteUInt32(obj.lineID, writer);
            ProtoWriter.WriteUInt32(obj.chapterID, writer);
            ProtoWriter.WriteUInt32(obj.sceneID, writer);
        }

        /// <summary>
        /// Reads four UInt32 values in the writer's order. For example, a stream of 2, 1, 3, 7
        /// gives difficulty 2, lineID 1, chapterID 3 and sceneID 7.
        /// </summary>
        private static NGTPVERecordEx ReadNGTPVERecordEx(NGTPVERecordEx obj, ProtoReader reader)
        {
            if (obj == null)
            {
                NGTPVERecordEx created;
                ProtoReader.NoteObject(created = new NGTPVERecordEx(), reader);
                obj = created;
            }
            if (obj == null)
            {
                NGTPVERecordEx created;
                ProtoReader.NoteObject(created = new NGTPVERecordEx(), reader);
                obj = created;
            }
            UInt32 uintValue = reader.ReadUInt32();
            obj.difficulty = uintValue;
            if (obj == null) { NGTPVERecordEx created;
                ProtoReader.NoteObject(created = new NGTPVERecordEx(), reader);
                obj = created; }
            uintValue = reader.ReadUInt32();
            obj.lineID = uintValue;
            if (obj == null) { NGTPVERecordEx created;
                ProtoReader.NoteObject(created = new NGTPVERecordEx(), reader);
                obj = created; }
            uintValue = reader.ReadUInt32();
            obj.chapterID = uintValue;
            if (obj == null) { NGTPVERecordEx created;
                ProtoReader.NoteObject(created = new NGTPVERecordEx(), reader);
                obj = created; }
            uintValue = reader.ReadUInt32();
            obj.sceneID = uintValue;
            if (obj == null) { NGTPVERecordEx created;
                ProtoReader.NoteObject(created = new NGTPVERecordEx(), reader);
                obj = created; }
            return obj;
        }
        /// <summary>
        /// Encodes NGTRecruitHero as the UInt32 tid, a single status byte, then the UInt32 count.
        /// The byte sits between the two wider values, and reader and writer must agree on that
        /// position.
        /// </summary>
        private static void WriteNGTRecruitHero(NGTRecruitHero obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGTRecruitHero)) { ThrowUnexpectedSubtype(typeof(NGTRecruitHero), obj.GetType()); }
            ProtoWriter.WriteUInt32(obj.tid, writer);
            ProtoWriter.WriteByte(obj.status, writer);
            ProtoWriter.WriteUInt32(obj.count, writer);
        }

        /// <summary>
        /// Reads tid, then status as one byte, then count. The separate byteValue local matches the
        /// narrower status field, while uintValue is reused for both UInt32 fields.
        /// </summary>
        private static NGTRecruitHero ReadNGTRecruitHero(NGTRecruitHero obj, ProtoReader reader)
        {
            if (obj == null)
            {
                NGTRecruitHero created;
                ProtoReader.NoteObject(created = new NGTRecruitHero(), reader);
                obj = created;
            }
            if (obj == null)
            {
                NGTRecruitHero created;
                ProtoReader.NoteObject(created = new NGTRecruitHero(), reader);
                obj = created;
            }
            UInt32 uintValue = reader.ReadUInt32();
            obj.tid = uintValue;
            if (obj == null) { NGTRecruitHero created;
                ProtoReader.NoteObject(created = new NGTRecruitHero(), reader);
                obj = created; }
            Byte byteValue = reader.ReadByte();
            obj.status = byteValue;
            if (obj == null) { NGTRecruitHero created;
                ProtoReader.NoteObject(created = new NGTRecruitHero(), reader);
                obj = created; }
            uintValue = reader.ReadUInt32();
            obj.count = uintValue;
            if (obj == null) { NGTRecruitHero created;
                ProtoReader.NoteObject(created = new NGTRecruitHero(), reader);
                obj = created; }
            return obj;
        }
        /// <summary>
        /// Encodes three parts in sequence: the nested RoleShowInfo through WriteRoleShowInfo, a
        /// UInt16-counted run of HeroShowInfo items, and a UInt16-counted run of UInt32 form
        /// values. Each part is left out entirely when its field is null.
        /// </summary>
        private static void WriteNGTRoleFormInfo(NGTRoleFormInfo obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGTRoleFormInfo)) { ThrowUnexpectedSubtype(typeof(NGTRoleFormInfo), obj.GetType()); }
            RoleShowInfo showInfo;
            if ((showInfo = obj.showInfo) != null)
            {
                WriteRoleShowInfo(showInfo, writer);
            }
            List<HeroShowInfo> heros;
            if ((heros = obj.heros) != null)
            {
                List<HeroShowInfo> heroItems = heros;
                int heroCount = heroItems.Count;
                // The hero count and the form count are independent prefixes. The form count is
                // written only after every hero has been encoded, which is where
                // ReadNGTRoleFormInfo reads it.
                ProtoWriter.WriteUInt16(((UInt16)heroCount), writer);
                var heroSource = heroItems;
                for (int i = 0; i < heroCount; i++)
                { HeroShowInfo hero = heroSource[i];
                    WriteHeroShowInfo(hero, writer);
                }
            }
            List<UInt32> form;
            if ((form = obj.form) != null)
            {
                List<UInt32> formItems = form;
                int formCount = formItems.Count;
                ProtoWriter.WriteUInt16(((UInt16)formCount), writer);
                var formSource = formItems;
                for (int j = 0; j < formCount; j++)
                { UInt32 formValue = formSource[j];
                    ProtoWriter.WriteUInt32(formValue, writer);
                }
            }
        }

        /// <summary>
        /// Decodes the showInfo, heros and form sections in the writer's order. The second UInt16
        /// count is read only after all heroes are consumed, and the same count local is reused for
        /// both lists.
        /// </summary>
        private static NGTRoleFormInfo ReadNGTRoleFormInfo(NGTRoleFormInfo obj, ProtoReader reader)
        {
            if (obj == null)
            {
                NGTRoleFormInfo created;
                ProtoReader.NoteObject(created = new NGTRoleFormInfo(), reader);
                obj = created;
            }
            if (obj == null)
            {
                NGTRoleFormInfo created;
                ProtoReader.NoteObject(created = new NGTRoleFormInfo(), reader);
                obj = created;
            }
            // The current showInfo is passed in so ReadRoleShowInfo can fill an existing instance.
            // The field is replaced only when a non-null result comes back, so a null result
            // leaves any earlier value in place.
            RoleShowInfo showInfo = ReadRoleShowInfo(obj.showInfo, reader);
            if (showInfo != null)
            {
                obj.showInfo = showInfo;
            }
            if (obj == null)
            {
                NGTRoleFormInfo created;
                ProtoReader.NoteObject(created = new NGTRoleFormInfo(), reader);
                obj = created;
            }
            List<HeroShowInfo> heros;
            if ((heros = obj.heros) == null)
            {
                heros = new List<HeroShowInfo>();
            }
            // For example, a hero count of 2, two hero records, a form count of 3 and three UInt32
            // values append two HeroShowInfo objects and then the three form values, in stream
            // order.
            UInt16 count = reader.ReadUInt16();
            while (count != 0)
            {
                heros.Add(ReadHeroShowInfo(null, reader));
                count--;
            }
            if (obj == null) { NGTRoleFormInfo created;
                ProtoReader.NoteObject(created = new NGTRoleFormInfo(), reader);
                obj = created; }
            List<UInt32> form;
            if ((form = obj.form) == null)
            {
                form = new List<UInt32>();
            }
            count = reader.ReadUInt16();
            while (count != 0)
            {
                // Form entries are plain UInt32 values read directly, with no nested method,
                // matching the WriteUInt32 calls in the writer loop.
                form.Add(reader.ReadUInt32());
                count--;
            }
            if (obj == null) { NGTRoleFormInfo created;
                ProtoReader.NoteObject(created = new NGTRoleFormInfo(), reader);
                obj = created; }
            return obj;
        }
        /// <summary>
        /// Encodes NGTRoleSkill as two bytes, pos then level.
        /// </summary>
        private static void WriteNGTRoleSkill(NGTRoleSkill obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGTRoleSkill)) { ThrowUnexpectedSubtype(typeof(NGTRoleSkill), obj.GetType()); }
            ProtoWriter.WriteByte(obj.pos, writer);
            ProtoWriter.WriteByte(obj.level, writer);
        }

        /// <summary>
        /// Reads pos and then level, one byte each. byteValue is reused for the second read once
        /// the first value is stored.
        /// </summary>
        private static NGTRoleSkill ReadNGTRoleSkill(NGTRoleSkill obj, ProtoReader reader)
        {
            if (obj == null)
            {
                NGTRoleSkill created;
                ProtoReader.NoteObject(created = new NGTRoleSkill(), reader);
                obj = created;
            }
            if (obj == null)
            {
                NGTRoleSkill created;
                ProtoReader.NoteObject(created = new NGTRoleSkill(), reader);
                obj = created;
            }
            Byte byteValue = reader.ReadByte();
            obj.pos = byteValue;
            if (obj == null) { NGTRoleSkill created;
                ProtoReader.NoteObject(created = new NGTRoleSkill(), reader);
                obj = created; }
            byteValue = reader.ReadByte();
            obj.level = byteValue;
            if (obj == null) { NGTRoleSkill created;
                ProtoReader.NoteObject(created = new NGTRoleSkill(), reader);
                obj = created; }
            return obj;
        }
        /// <summary>
        /// Encodes pos as a byte, type as a UInt32 and count as a UInt16. Each field keeps its own
        /// width on the wire, so the reader must use the matching Read call for each.
        /// </summary>
        private static void WriteNGTRunalotteryRecord(NGTRunalotteryRecord obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGTRunalotteryRecord)) { ThrowUnexpectedSubtype(typeof(NGTRunalotteryRecord), obj.GetType()); }
            ProtoWriter.WriteByte(obj.pos, writer);
            ProtoWriter.WriteUInt32(obj.type, writer);
            ProtoWriter.WriteUInt16(obj.count, writer);
        }

        /// <summary>
        /// Reads the three fields with ReadByte, ReadUInt32 and ReadUInt16 in turn. Using a
        /// different width for any one of them would shift every later value in the stream.
        /// </summary>
        private static NGTRunalotteryRecord ReadNGTRunalotteryRecord(NGTRunalotteryRecord obj, ProtoReader reader)
        {
            if (obj == null)
            {
                NGTRunalotteryRecord created;
                ProtoReader.NoteObject(created = new NGTRunalotteryRecord(), reader);
                obj = created;
            }
            if (obj == null)
            {
                NGTRunalotteryRecord created;
                ProtoReader.NoteObject(created = new NGTRunalotteryRecord(), reader);
                obj = created;
            }
            Byte byteValue = reader.ReadByte();
            obj.pos = byteValue;
            if (obj == null) { NGTRunalotteryRecord created;
                ProtoReader.NoteObject(created = new NGTRunalotteryRecord(), reader);
                obj = created; }
            UInt32 uintValue = reader.ReadUInt32();
            obj.type = uintValue;
            if (obj == null) { NGTRunalotteryRecord created;
                ProtoReader.NoteObject(created = new NGTRunalotteryRecord(), reader);
                obj = created; }
            UInt16 ushortValue = reader.ReadUInt16();
            obj.count = ushortValue;
            if (obj == null) { NGTRunalotteryRecord created;
                ProtoReader.NoteObject(created = new NGTRunalotteryRecord(), reader);
                obj = created; }
            return obj;
        }
        /// <summary>
        /// Writes sceneID as a UInt32, followed by curFightCount and curResetCount as UInt16
        /// values, in that order.
        /// </summary>
        private static void WriteNGTSceneReset(NGTSceneReset obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGTSceneReset)) { ThrowUnexpectedSubtype(typeof(NGTSceneReset), obj.GetType()); }
            ProtoWriter.WriteUInt32(obj.sceneID, writer);
            ProtoWriter.WriteUInt16(obj.curFightCount, writer);
            ProtoWriter.WriteUInt16(obj.curResetCount, writer);
        }

        /// <summary>
        /// Reads sceneID and then the two UInt16 counters in the writer's order. The ushortValue
        /// local is reused for curResetCount after curFightCount is stored.
        /// </summary>
        private static NGTSceneReset ReadNGTSceneReset(NGTSceneReset obj, ProtoReader reader)
        {
            if (obj == null)
            {
                NGTSceneReset created;
                ProtoReader.NoteObject(created = new NGTSceneReset(), reader);
                obj = created;
            }
            if (obj == null)
            {
                NGTSceneReset created;
                ProtoReader.NoteObject(created = new NGTSceneReset(), reader);
                obj = created;
            }
            UInt32 uintValue = reader.ReadUInt32();
            obj.sceneID = uintValue;
            if (obj == null) { NGTSceneReset created;
                ProtoReader.NoteObject(created = new NGTSceneReset(), reader);
                obj = created; }
            UInt16 ushortValue = reader.ReadUInt16();
            obj.curFightCount = ushortValue;
            if (obj == null) { NGTSceneReset created;
                ProtoReader.NoteObject(created = new NGTSceneReset(), reader);
                obj = created; }
            ushortValue = reader.ReadUInt16();
            obj.curResetCount = ushortValue;
            if (obj == null) { NGTSceneReset created;
                ProtoReader.NoteObject(created = new NGTSceneReset(), reader);
                obj = created; }
            return obj;
        }
        /// <summary>
        /// Encodes NGTSceneStar as the UInt32 id followed by count as a single byte, so count
        /// carries values from 0 to 255.
        /// </summary>
        private static void WriteNGTSceneStar(NGTSceneStar obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGTSceneStar)) { ThrowUnexpectedSubtype(typeof(NGTSceneStar), obj.GetType()); }
            ProtoWriter.WriteUInt32(obj.id, writer);
            ProtoWriter.WriteByte(obj.count, writer);
        }

        /// <summary>
        /// Reads id and then the one-byte count, in the same order they were written.
        /// </summary>
        private static NGTSceneStar ReadNGTSceneStar(NGTSceneStar obj, ProtoReader reader)
        {
            if (obj == null)
            {
                NGTSceneStar created;
                ProtoReader.NoteObject(created = new NGTSceneStar(), reader);
                obj = created;
            }
            if (obj == null)
            {
                NGTSceneStar created;
                ProtoReader.NoteObject(created = new NGTSceneStar(), reader);
                obj = created;
            }
            UInt32 uintValue = reader.ReadUInt32();
            obj.id = uintValue;
            if (obj == null) { NGTSceneStar created;
                ProtoReader.NoteObject(created = new NGTSceneStar(), reader);
                obj = created; }
            Byte byteValue = reader.ReadByte();
            obj.count = byteValue;
            if (obj == null) { NGTSceneStar created;
                ProtoReader.NoteObject(created = new NGTSceneStar(), reader);
                obj = created; }
            return obj;
        }
        /// <summary>
        /// Encodes NGTTaskItem as taskID (UInt32), status and subType (one byte each) and count
        /// (UInt16). Status must come before subType, because both are single bytes and only their
        /// position tells them apart.
        /// </summary>
        private static void WriteNGTTaskItem(NGTTaskItem obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGTTaskItem)) { ThrowUnexpectedSubtype(typeof(NGTTaskItem), obj.GetType()); }
            ProtoWriter.WriteUInt32(obj.taskID, writer);
            ProtoWriter.WriteByte(obj.status, writer);
            ProtoWriter.WriteByte(obj.subType, writer);
            ProtoWriter.WriteUInt16(obj.count, writer);
        }

        /// <summary>
        /// Reads the four fields in the writer's order. For example, a stream of taskID 100, status
        /// 1, subType 2 and count 5 produces those same values on obj.
        /// </summary>
        private static NGTTaskItem ReadNGTTaskItem(NGTTaskItem obj, ProtoReader reader)
        {
            if (obj == null)
            {
                NGTTaskItem created;
                ProtoReader.NoteObject(created = new NGTTaskItem(), reader);
                obj = created;
            }
            if (obj == null)
            {
                NGTTaskItem created;
                ProtoReader.NoteObject(created = new NGTTaskItem(), reader);
                obj = created;
            }
            UInt32 uintValue = reader.ReadUInt32();
            obj.taskID = uintValue;
            if (obj == null) { NGTTaskItem created;
                ProtoReader.NoteObject(created = new NGTTaskItem(), reader);
                obj = created; }
            Byte byteValue = reader.ReadByte();
            obj.status = byteValue;
            if (obj == null) { NGTTaskItem created;
                ProtoReader.NoteObject(created = new NGTTaskItem(), reader);
                obj = created; }
            byteValue = reader.ReadByte();
            obj.subType = byteValue;
            if (obj == null) { NGTTaskItem created;
                ProtoReader.NoteObject(created = new NGTTaskItem(), reader);
                obj = created; }
            UInt16 ushortValue = reader.ReadUInt16();
            obj.count = ushortValue;
            if (obj == null) { NGTTaskItem created;
                ProtoReader.NoteObject(created = new NGTTaskItem(), reader);
                obj = created; }
            return obj;
        }
        /// <summary>
        /// Encodes NGTTaskItemChange as taskID (UInt32) and count (UInt16). This is the NGTTaskItem
        /// layout without the status and subType bytes.
        /// </summary>
        private static void WriteNGTTaskItemChange(NGTTaskItemChange obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGTTaskItemChange)) { ThrowUnexpectedSubtype(typeof(NGTTaskItemChange), obj.GetType()); }
            ProtoWriter.WriteUInt32(obj.taskID, writer);
            ProtoWriter.WriteUInt16(obj.count, writer);
        }

        /// <summary>
        /// Reads taskID as a UInt32 and then count as a UInt16, matching the writer's order and
        /// widths.
        /// </summary>
        private static NGTTaskItemChange ReadNGTTaskItemChange(NGTTaskItemChange obj, ProtoReader reader)
        {
            if (obj == null)
            {
                NGTTaskItemChange created;
                ProtoReader.NoteObject(created = new NGTTaskItemChange(), reader);
                obj = created;
            }
            if (obj == null)
            {
                NGTTaskItemChange created;
                ProtoReader.NoteObject(created = new NGTTaskItemChange(), reader);
                obj = created;
            }
            UInt32 uintValue = reader.ReadUInt32();
            obj.taskID = uintValue;
            if (obj == null) { NGTTaskItemChange created;
                ProtoReader.NoteObject(created = new NGTTaskItemChange(), reader);
                obj = created; }
            UInt16 ushortValue = reader.ReadUInt16();
            obj.count = ushortValue;
            if (obj == null) { NGTTaskItemChange created;
                ProtoReader.NoteObject(created = new NGTTaskItemChange(), reader);
                obj = created; }
            return obj;
        }
        /// <summary>
        /// Encodes tid and curHP as UInt32 values, followed by isMainHero and isRelive as single
        /// bytes. The two flags travel as bytes, not as booleans.
        /// </summary>
        private static void WriteNGTTrialsCurCampInfo(NGTTrialsCurCampInfo obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGTTrialsCurCampInfo)) { ThrowUnexpectedSubtype(typeof(NGTTrialsCurCampInfo), obj.GetType()); }
            ProtoWriter.WriteUInt32(obj.tid, writer);
            ProtoWriter.WriteUInt32(obj.curHP, writer);
            ProtoWriter.WriteByte(obj.isMainHero, writer);
            ProtoWriter.WriteByte(obj.isRelive, writer);
        }

        /// <summary>
        /// Reads the two UInt32 values and then the two bytes. As with NGTTaskItem, the two
        /// adjacent byte fields are told apart only by their order.
        /// </summary>
        private static NGTTrialsCurCampInfo ReadNGTTrialsCurCampInfo(NGTTrialsCurCampInfo obj, ProtoReader reader)
        {
            if (obj == null)
            {
                NGTTrialsCurCampInfo created;
                ProtoReader.NoteObject(created = new NGTTrialsCurCampInfo(), reader);
                obj = created;
            }
            if (obj == null)
            {
                NGTTrialsCurCampInfo created;
                ProtoReader.NoteObject(created = new NGTTrialsCurCampInfo(), reader);
                obj = created;
            }
            UInt32 uintValue = reader.ReadUInt32();
            obj.tid = uintValue;
            if (obj == null) { NGTTrialsCurCampInfo created;
                ProtoReader.NoteObject(created = new NGTTrialsCurCampInfo(), reader);
                obj = created; }
            uintValue = reader.ReadUInt32();
            obj.curHP = uintValue;
            if (obj == null) { NGTTrialsCurCampInfo created;
                ProtoReader.NoteObject(created = new NGTTrialsCurCampInfo(), reader);
                obj = created; }
            Byte byteValue = reader.ReadByte();
            obj.isMainHero = byteValue;
            if (obj == null) { NGTTrialsCurCampInfo created;
                ProtoReader.NoteObject(created = new NGTTrialsCurCampInfo(), reader);
                obj = created; }
            byteValue = reader.ReadByte();
            obj.isRelive = byteValue;
            if (obj == null) { NGTTrialsCurCampInfo created;
                ProtoReader.NoteObject(created = new NGTTrialsCurCampInfo(), reader);
                obj = created; }
            return obj;
        }
        /// <summary>
        /// Encodes unDiamondCount as a UInt32 and then name through ProtoWriter.WriteString.
        /// </summary>
        private static void WriteNGTUserLottery(NGTUserLottery obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGTUserLottery)) { ThrowUnexpectedSubtype(typeof(NGTUserLottery), obj.GetType()); }
            ProtoWriter.WriteUInt32(obj.unDiamondCount, writer);
            String name;
            // A null name writes nothing after unDiamondCount. Any non-null name, including an
            // empty one, goes through WriteString.
            if ((name = obj.name) != null)
            {
                ProtoWriter.WriteString(name, writer);
            }
        }
    }
}
