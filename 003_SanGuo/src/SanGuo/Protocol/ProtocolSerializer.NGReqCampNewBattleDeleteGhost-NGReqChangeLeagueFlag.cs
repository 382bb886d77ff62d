/*
 * Serializes and deserializes a set of request messages as pairs of Write and Read methods that
 * share one fixed field order, with no field tags or lengths between fields. Each Write first
 * checks that the object is exactly the declared type, then emits its fields one after another.
 * The matching Read consumes them in the same sequence, so changing the order or the width of a
 * field in one method of a pair without the other shifts every later value. Read methods accept an
 * existing object to fill or create and register a new one when given null. List fields travel as
 * a 16-bit count followed by that many 32-bit items.
 */
namespace SanGuo.Protocol
{
    using OneBuf.Meta;
    using OneBuf;
    using System.Collections.Generic;

    public sealed partial class ProtocolSerializer : TypeModel
    {
        private static NGReqCampNewBattleDeleteGhost ReadNGReqCampNewBattleDeleteGhost(NGReqCampNewBattleDeleteGhost obj, ProtoReader reader)
        {
            // When no object is supplied, a new one is created and passed to
            // ProtoReader.NoteObject before any field is read. The message body is then a single
            // uint stored in teamid.
            if (obj == null) { NGReqCampNewBattleDeleteGhost created = new NGReqCampNewBattleDeleteGhost(); ProtoReader.NoteObject(created, reader); obj = created; }
            uint value = reader.ReadUInt32();
            obj.teamid = value;
            return obj;
        }
        private static void WriteNGReqCampNewBattleHit(NGReqCampNewBattleHit obj, ProtoWriter writer)
        {
            // The exact-type comparison means only a plain NGReqCampNewBattleHit is written. An
            // instance of a derived class goes to ThrowUnexpectedSubtype instead of being written
            // with this layout. The same guard opens every Write method here.
            if (obj.GetType() != typeof(NGReqCampNewBattleHit)) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampNewBattleHit), obj.GetType()); }
            ProtoWriter.WriteUInt32(obj.cityid, writer);
        }
        private static NGReqCampNewBattleHit ReadNGReqCampNewBattleHit(NGReqCampNewBattleHit obj, ProtoReader reader)
        {
            // Reads back the single cityid written by WriteNGReqCampNewBattleHit. Fields already
            // set on a supplied object are overwritten.
            if (obj == null) { NGReqCampNewBattleHit created = new NGReqCampNewBattleHit(); ProtoReader.NoteObject(created, reader); obj = created; }
            uint value = reader.ReadUInt32();
            obj.cityid = value;
            return obj;
        }
        private static void WriteNGReqCampNewBattleInitData(NGReqCampNewBattleInitData obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGReqCampNewBattleInitData)) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampNewBattleInitData), obj.GetType()); }
            // A null formid writes nothing at all, not even a count. A non-null list writes its
            // count and then each item.
            List<uint> list = obj.formid;
            if (list != null)
            {
                List<uint> items = list;
                int count = items.Count;
                // The count is cast to ushort while every item is still written. For example, 3
                // items write 3 followed by three uint values, but 65537 items write a count of 1
                // and all 65537 values.
                ProtoWriter.WriteUInt16((ushort)count, writer);
                foreach (uint item in items)
                {
                    ProtoWriter.WriteUInt32(item, writer);
                }
            }
        }
        private static NGReqCampNewBattleInitData ReadNGReqCampNewBattleInitData(NGReqCampNewBattleInitData obj, ProtoReader reader)
        {
            if (obj == null) { NGReqCampNewBattleInitData created = new NGReqCampNewBattleInitData(); ProtoReader.NoteObject(created, reader); obj = created; }
            // Items are appended to whatever formid already holds. A supplied object that already
            // has two ids ends up with those two plus the ones read.
            List<uint> list = obj.formid;
            if (list == null) { list = new List<uint>(); }
            // The loop reads exactly count uint values, counting down to zero. A count of 0 reads
            // nothing, and the most a single message can carry is 65535 items.
            ushort count = reader.ReadUInt16();
            while (count != 0)
            {
                list.Add(reader.ReadUInt32());
                count = (ushort)(count - 1);
            }
            return obj;
        }
        private static void WriteNGReqCampNewBattleNationalTask(NGReqCampNewBattleNationalTask obj, ProtoWriter writer)
        {
            // This message has no fields, so after the type check nothing is written.
            if (obj.GetType() != typeof(NGReqCampNewBattleNationalTask)) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampNewBattleNationalTask), obj.GetType()); }
        }
        private static NGReqCampNewBattleNationalTask ReadNGReqCampNewBattleNationalTask(NGReqCampNewBattleNationalTask obj, ProtoReader reader)
        {
            // Consumes no bytes from the reader. It only supplies or creates the object.
            if (obj == null) { NGReqCampNewBattleNationalTask created = new NGReqCampNewBattleNationalTask(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        private static void WriteNGReqCampNewBattleOneGroupData(NGReqCampNewBattleOneGroupData obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGReqCampNewBattleOneGroupData)) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampNewBattleOneGroupData), obj.GetType()); }
            // One uint, formid, is the whole body. ReadNGReqCampNewBattleOneGroupData must read
            // exactly one uint to stay aligned.
            ProtoWriter.WriteUInt32(obj.formid, writer);
        }
        private static NGReqCampNewBattleOneGroupData ReadNGReqCampNewBattleOneGroupData(NGReqCampNewBattleOneGroupData obj, ProtoReader reader)
        {
            if (obj == null) { NGReqCampNewBattleOneGroupData created = new NGReqCampNewBattleOneGroupData(); ProtoReader.NoteObject(created, reader); obj = created; }
            uint value = reader.ReadUInt32();
            obj.formid = value;
            return obj;
        }
        private static void WriteNGReqCampNewBattleOnePointData(NGReqCampNewBattleOnePointData obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGReqCampNewBattleOnePointData)) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampNewBattleOnePointData), obj.GetType()); }
            // The layout matches NGReqCampNewBattleHit: a single uint cityid.
            ProtoWriter.WriteUInt32(obj.cityid, writer);
        }
        private static NGReqCampNewBattleOnePointData ReadNGReqCampNewBattleOnePointData(NGReqCampNewBattleOnePointData obj, ProtoReader reader)
        {
            if (obj == null) { NGReqCampNewBattleOnePointData created = new NGReqCampNewBattleOnePointData(); ProtoReader.NoteObject(created, reader); obj = created; }
            uint value = reader.ReadUInt32();
            obj.cityid = value;
            return obj;
        }
        private static void WriteNGReqCampNewBattleProvocation(NGReqCampNewBattleProvocation obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGReqCampNewBattleProvocation)) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampNewBattleProvocation), obj.GetType()); }
            // The field order is a byte acktype, then three uints: ackformid, targetuid and
            // targetteamid. ReadNGReqCampNewBattleProvocation relies on this same order.
            ProtoWriter.WriteByte(obj.acktype, writer);
            ProtoWriter.WriteUInt32(obj.ackformid, writer);
            ProtoWriter.WriteUInt32(obj.targetuid, writer);
            ProtoWriter.WriteUInt32(obj.targetteamid, writer);
        }
        private static NGReqCampNewBattleProvocation ReadNGReqCampNewBattleProvocation(NGReqCampNewBattleProvocation obj, ProtoReader reader)
        {
            if (obj == null) { NGReqCampNewBattleProvocation created = new NGReqCampNewBattleProvocation(); ProtoReader.NoteObject(created, reader); obj = created; }
            // The byte must be read before the uints because the writer emits acktype first. The
            // shared local value is reused for each uint in turn.
            byte byteValue = reader.ReadByte();
            obj.acktype = byteValue;
            uint value = reader.ReadUInt32();
            obj.ackformid = value;
            value = reader.ReadUInt32();
            obj.targetuid = value;
            value = reader.ReadUInt32();
            obj.targetteamid = value;
            return obj;
        }
        private static void WriteNGReqCampNewBattlePutPhantom(NGReqCampNewBattlePutPhantom obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGReqCampNewBattlePutPhantom)) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampNewBattlePutPhantom), obj.GetType()); }
            // formid is written before cityid. Because both are uint, swapping them in only one of
            // the pair would still decode but exchange the two values.
            ProtoWriter.WriteUInt32(obj.formid, writer);
            ProtoWriter.WriteUInt32(obj.cityid, writer);
        }
        private static NGReqCampNewBattlePutPhantom ReadNGReqCampNewBattlePutPhantom(NGReqCampNewBattlePutPhantom obj, ProtoReader reader)
        {
            if (obj == null) { NGReqCampNewBattlePutPhantom created = new NGReqCampNewBattlePutPhantom(); ProtoReader.NoteObject(created, reader); obj = created; }
            // Reads formid then cityid, in the order WriteNGReqCampNewBattlePutPhantom writes
            // them.
            uint value = reader.ReadUInt32();
            obj.formid = value;
            value = reader.ReadUInt32();
            obj.cityid = value;
            return obj;
        }
        private static void WriteNGReqCampNewBattleStartFind(NGReqCampNewBattleStartFind obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGReqCampNewBattleStartFind)) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampNewBattleStartFind), obj.GetType()); }
            // The fixed fields come first, a byte type and then a uint formid. The path list
            // follows with the same null and count rules as formid in NGReqCampNewBattleInitData.
            ProtoWriter.WriteByte(obj.type, writer);
            ProtoWriter.WriteUInt32(obj.formid, writer);
            List<uint> list = obj.path;
            if (list != null)
            {
                List<uint> items = list;
                int count = items.Count;
                // The count is cast to ushort exactly as in WriteNGReqCampNewBattleInitData. A
                // path of 4 cities writes 4 and then four uints.
                ProtoWriter.WriteUInt16((ushort)count, writer);
                foreach (uint item in items)
                {
                    ProtoWriter.WriteUInt32(item, writer);
                }
            }
        }
        private static NGReqCampNewBattleStartFind ReadNGReqCampNewBattleStartFind(NGReqCampNewBattleStartFind obj, ProtoReader reader)
        {
            if (obj == null) { NGReqCampNewBattleStartFind created = new NGReqCampNewBattleStartFind(); ProtoReader.NoteObject(created, reader); obj = created; }
            // type and formid are read before the list count, matching the write order.
            byte byteValue = reader.ReadByte();
            obj.type = byteValue;
            uint value = reader.ReadUInt32();
            obj.formid = value;
            List<uint> list = obj.path;
            // Path items are added after any already in a supplied object's path. Each loop pass
            // reads one uint until the ushort count reaches zero.
            if (list == null) { list = new List<uint>(); }
            ushort count = reader.ReadUInt16();
            while (count != 0)
            {
                list.Add(reader.ReadUInt32());
                count = (ushort)(count - 1);
            }
            return obj;
        }
        private static void WriteNGReqCampRoleRank(NGReqCampRoleRank obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGReqCampRoleRank)) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampRoleRank), obj.GetType()); }
            // week is written before version, both as uint.
            ProtoWriter.WriteUInt32(obj.week, writer);
            ProtoWriter.WriteUInt32(obj.version, writer);
        }
        private static NGReqCampRoleRank ReadNGReqCampRoleRank(NGReqCampRoleRank obj, ProtoReader reader)
        {
            if (obj == null) { NGReqCampRoleRank created = new NGReqCampRoleRank(); ProtoReader.NoteObject(created, reader); obj = created; }
            // Reads week then version into the object, replacing any previous values.
            uint value = reader.ReadUInt32();
            obj.week = value;
            value = reader.ReadUInt32();
            obj.version = value;
            return obj;
        }
        private static void WriteNGReqCampRolesNum(NGReqCampRolesNum obj, ProtoWriter writer)
        {
            // This is another field-less message: the type check is the only work done.
            if (obj.GetType() != typeof(NGReqCampRolesNum)) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampRolesNum), obj.GetType()); }
        }
        private static NGReqCampRolesNum ReadNGReqCampRolesNum(NGReqCampRolesNum obj, ProtoReader reader)
        {
            // Creates the object if needed and reads no bytes.
            if (obj == null) { NGReqCampRolesNum created = new NGReqCampRolesNum(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        private static void WriteNGReqCampScores(NGReqCampScores obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGReqCampScores)) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampScores), obj.GetType()); }
            // campId is written as a ushort and version as a uint. The reader must use ReadUInt16
            // then ReadUInt32 in that order.
            ProtoWriter.WriteUInt16(obj.campId, writer);
            ProtoWriter.WriteUInt32(obj.version, writer);
        }
        private static NGReqCampScores ReadNGReqCampScores(NGReqCampScores obj, ProtoReader reader)
        {
            if (obj == null) { NGReqCampScores created = new NGReqCampScores(); ProtoReader.NoteObject(created, reader); obj = created; }
            // Reads the 16-bit campId first, then the 32-bit version, mirroring
            // WriteNGReqCampScores.
            ushort shortValue = reader.ReadUInt16();
            obj.campId = shortValue;
            uint value = reader.ReadUInt32();
            obj.version = value;
            return obj;
        }
        private static void WriteNGReqCampTitles(NGReqCampTitles obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGReqCampTitles)) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampTitles), obj.GetType()); }
            // The layout is identical to NGReqCampScores: a ushort campId followed by a uint
            // version.
            ProtoWriter.WriteUInt16(obj.campId, writer);
            ProtoWriter.WriteUInt32(obj.version, writer);
        }
        private static NGReqCampTitles ReadNGReqCampTitles(NGReqCampTitles obj, ProtoReader reader)
        {
            if (obj == null) { NGReqCampTitles created = new NGReqCampTitles(); ProtoReader.NoteObject(created, reader); obj = created; }
            // Reads campId and version in the same widths and order as WriteNGReqCampTitles.
            ushort shortValue = reader.ReadUInt16();
            obj.campId = shortValue;
            uint value = reader.ReadUInt32();
            obj.version = value;
            return obj;
        }
        private static void WriteNGReqCampTurnEvent(NGReqCampTurnEvent obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGReqCampTurnEvent)) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampTurnEvent), obj.GetType()); }
            // Only version, a uint, is sent for this request.
            ProtoWriter.WriteUInt32(obj.version, writer);
        }
        private static NGReqCampTurnEvent ReadNGReqCampTurnEvent(NGReqCampTurnEvent obj, ProtoReader reader)
        {
            if (obj == null) { NGReqCampTurnEvent created = new NGReqCampTurnEvent(); ProtoReader.NoteObject(created, reader); obj = created; }
            // Reads the single uint written by WriteNGReqCampTurnEvent into version.
            uint value = reader.ReadUInt32();
            obj.version = value;
            return obj;
        }
        private static void WriteNGReqCampTurnItems(NGReqCampTurnItems obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGReqCampTurnItems)) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampTurnItems), obj.GetType()); }
            // As with NGReqCampTurnEvent, the body is one uint version.
            ProtoWriter.WriteUInt32(obj.version, writer);
        }
        private static NGReqCampTurnItems ReadNGReqCampTurnItems(NGReqCampTurnItems obj, ProtoReader reader)
        {
            if (obj == null) { NGReqCampTurnItems created = new NGReqCampTurnItems(); ProtoReader.NoteObject(created, reader); obj = created; }
            // Reads the one uint into version.
            uint value = reader.ReadUInt32();
            obj.version = value;
            return obj;
        }
        private static void WriteNGReqCampTurnRoll(NGReqCampTurnRoll obj, ProtoWriter writer)
        {
            // This message is empty on the wire, so nothing follows the type check.
            if (obj.GetType() != typeof(NGReqCampTurnRoll)) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampTurnRoll), obj.GetType()); }
        }
        private static NGReqCampTurnRoll ReadNGReqCampTurnRoll(NGReqCampTurnRoll obj, ProtoReader reader)
        {
            // Returns the supplied or newly created object without reading.
            if (obj == null) { NGReqCampTurnRoll created = new NGReqCampTurnRoll(); ProtoReader.NoteObject(created, reader); obj = created; }
            return obj;
        }
        private static void WriteNGReqCampZoneInfo(NGReqCampZoneInfo obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGReqCampZoneInfo)) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCampZoneInfo), obj.GetType()); }
            // refresh goes out as a single byte. Values above 255 cannot be carried because the
            // field is written through WriteByte.
            ProtoWriter.WriteByte(obj.refresh, writer);
        }
        private static NGReqCampZoneInfo ReadNGReqCampZoneInfo(NGReqCampZoneInfo obj, ProtoReader reader)
        {
            if (obj == null) { NGReqCampZoneInfo created = new NGReqCampZoneInfo(); ProtoReader.NoteObject(created, reader); obj = created; }
            // Reads one byte into refresh, matching the single byte written.
            byte byteValue = reader.ReadByte();
            obj.refresh = byteValue;
            return obj;
        }
        private static void WriteNGReqCarbonBattleGround(NGReqCarbonBattleGround obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGReqCarbonBattleGround)) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCarbonBattleGround), obj.GetType()); }
            // Three uints are written in this order: type, chapterID, sceneID.
            ProtoWriter.WriteUInt32(obj.type, writer);
            ProtoWriter.WriteUInt32(obj.chapterID, writer);
            ProtoWriter.WriteUInt32(obj.sceneID, writer);
        }
        private static NGReqCarbonBattleGround ReadNGReqCarbonBattleGround(NGReqCarbonBattleGround obj, ProtoReader reader)
        {
            if (obj == null) { NGReqCarbonBattleGround created = new NGReqCarbonBattleGround(); ProtoReader.NoteObject(created, reader); obj = created; }
            // Reads type, chapterID and sceneID in the same order as WriteNGReqCarbonBattleGround.
            uint value = reader.ReadUInt32();
            obj.type = value;
            value = reader.ReadUInt32();
            obj.chapterID = value;
            value = reader.ReadUInt32();
            obj.sceneID = value;
            return obj;
        }
        private static void WriteNGReqCarbonBattleSubmit(NGReqCarbonBattleSubmit obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGReqCarbonBattleSubmit)) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqCarbonBattleSubmit), obj.GetType()); }
            // Starts with the same three uints as NGReqCarbonBattleGround, followed by a ushort
            // buffLen and then the buff bytes.
            ProtoWriter.WriteUInt32(obj.type, writer);
            ProtoWriter.WriteUInt32(obj.chapterID, writer);
            ProtoWriter.WriteUInt32(obj.sceneID, writer);
            // buffLen is written from its own field, not computed from buff, so the value sent is
            // whatever the caller set.
            ProtoWriter.WriteUInt16(obj.buffLen, writer);
            byte[] buffer = obj.buff;
            // A null buff writes no bytes after buffLen. A non-null array is handed whole to
            // ProtoWriter.WriteBytes.
            if (buffer != null)
            {
                ProtoWriter.WriteBytes(buffer, writer);
            }
        }
        private static NGReqCarbonBattleSubmit ReadNGReqCarbonBattleSubmit(NGReqCarbonBattleSubmit obj, ProtoReader reader)
        {
            if (obj == null) { NGReqCarbonBattleSubmit created = new NGReqCarbonBattleSubmit(); ProtoReader.NoteObject(created, reader); obj = created; }
            uint value = reader.ReadUInt32();
            obj.type = value;
            value = reader.ReadUInt32();
            obj.chapterID = value;
            value = reader.ReadUInt32();
            obj.sceneID = value;
            // buffLen is read as a plain ushort and stored as-is before the buffer is read.
            ushort shortValue = reader.ReadUInt16();
            obj.buffLen = shortValue;
            // AppendBytes receives the object's current buff along with the reader. Its result
            // replaces obj.buff only when non-null, so a null result leaves the existing array in
            // place.
            byte[] buffer = ProtoReader.AppendBytes(obj.buff, reader);
            if (buffer != null)
            {
                obj.buff = buffer;
            }
            return obj;
        }
        private static void WriteNGReqChangeLeagueFlag(NGReqChangeLeagueFlag obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(NGReqChangeLeagueFlag)) { TypeModel.ThrowUnexpectedSubtype(typeof(NGReqChangeLeagueFlag), obj.GetType()); }
            // The four flag settings are written as uints in the order shape, color, decorate,
            // dcolor. ReadNGReqChangeLeagueFlag depends on that exact sequence.
            ProtoWriter.WriteUInt32(obj.shape, writer);
            ProtoWriter.WriteUInt32(obj.color, writer);
            ProtoWriter.WriteUInt32(obj.decorate, writer);
            ProtoWriter.WriteUInt32(obj.dcolor, writer);
        }
        private static NGReqChangeLeagueFlag ReadNGReqChangeLeagueFlag(NGReqChangeLeagueFlag obj, ProtoReader reader)
        {
            if (obj == null) { NGReqChangeLeagueFlag created = new NGReqChangeLeagueFlag(); ProtoReader.NoteObject(created, reader); obj = created; }
            // Reads shape, color, decorate and dcolor in the writer's order. Because all four
            // share the uint type, any mismatch in order would decode silently into the wrong
            // fields rather than fail.
            uint value = reader.ReadUInt32();
            obj.shape = value;
            value = reader.ReadUInt32();
            obj.color = value;
            value = reader.ReadUInt32();
            obj.decorate = value;
            value = reader.ReadUInt32();
            obj.dcolor = value;
            return obj;
        }
    }
}
