/*
 * Converts a series of acknowledgement message types to and from a byte stream, one private static
 * Write and Read method per type, inside the partial ProtocolSerializer model. Each writer first
 * requires the object to be exactly its declared type. It then emits the fields in a fixed order
 * with no field tags, writing each non-null list as a 16-bit count followed by its elements and
 * handing nested element types to their own Write methods. Each reader consumes the same values in
 * the same order, so a writer and its reader must always change together. Readers fill a passed-in
 * instance or create and register one when given null, and nested elements are always read with
 * null.
 */
using System.Collections.Generic;
using OneBuf;
using OneBuf.Meta;
namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel
    {
        // write NGAckCampZoneInfo
        private static void WriteNGAckCampZoneInfo(NGAckCampZoneInfo a, OneBuf.ProtoWriter b)
        {
            // The check is for the exact runtime type, so an instance of a subclass throws instead
            // of being written as the base message; a must be non-null, because a.GetType() is
            // called on it directly.
            if(a.GetType() != typeof(NGAckCampZoneInfo)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCampZoneInfo), a.GetType());
            // No tag or length precedes the fields, so position alone identifies each value, and
            // the reader must consume robCount first.
            OneBuf.ProtoWriter.WriteUInt16(a.robCount, b);
            // A null list writes nothing at all, not even a count, while an empty list writes a
            // count of 0.
            if(null != a.mines)
            {
                List<NGTMineRolePair> c = a.mines;                
                int d = c.Count;                
                // The element count goes out as a 16-bit value, so this format carries at most
                // 65535 entries per list; for three mines the stream holds the count 3 followed by
                // three encoded pairs.
                OneBuf.ProtoWriter.WriteUInt16((ushort)d, b);
                // Each pair is encoded by WriteNGTMineRolePair in list order, and the reader
                // rebuilds them in that same order.
                foreach(NGTMineRolePair e in c)
                {
                    WriteNGTMineRolePair(e, b);
                }
            }
            // The roles list follows mines directly in the stream, using the same
            // count-then-elements layout.
            if(null != a.roles)
            {
                List<NGTCampResRoleInfo> c = a.roles;                
                int d = c.Count;                
                OneBuf.ProtoWriter.WriteUInt16((ushort)d, b);
                foreach(NGTCampResRoleInfo e in c)
                {
                    WriteNGTCampResRoleInfo(e, b);
                }
            }
            // The two 64-bit times come last, so the reader takes them after both lists have been
            // fully consumed.
            OneBuf.ProtoWriter.WriteUInt64(a.duTime, b);
            OneBuf.ProtoWriter.WriteUInt64(a.totalTime, b);
        }
        // read NGAckCampZoneInfo
        private static NGAckCampZoneInfo ReadNGAckCampZoneInfo(NGAckCampZoneInfo a, OneBuf.ProtoReader b)
        {
            // A null argument means a fresh message is created here and passed to the reader
            // through NoteObject before any field is read; a non-null argument is filled in place.
            if(null==(object)a) { a = new NGAckCampZoneInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            if(null==(object)a) { a = new NGAckCampZoneInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            // The first 16-bit value in the stream is robCount, matching the order used by
            // WriteNGAckCampZoneInfo.
            ushort c = b.ReadUInt16();
            a.robCount = c;
            if(null==(object)a) { a = new NGAckCampZoneInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            // When a.mines already holds a list, the decoded pairs are added after its existing
            // entries rather than replacing them.
            List<NGTMineRolePair> d = a.mines;
            if(null==(object)d) d = new List<NGTMineRolePair>();
            // The counter c is reused here: it now holds the mines count instead of robCount.
            c = b.ReadUInt16();
            // The loop counts down from the stored count, for example 3 gives three reads as c
            // goes 3, 2, 1, and a count of 0 reads no elements.
            while(true)
            {
                if(c == 0) break;
                // Each element is read with null, so ReadNGTMineRolePair creates a new instance
                // for every entry.
                d.Add(ReadNGTMineRolePair(null, b));
                c = (ushort)(c-1);
            }
            if(null==(object)a) { a = new NGAckCampZoneInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            List<NGTCampResRoleInfo> e = a.roles;
            if(null==(object)e) e = new List<NGTCampResRoleInfo>();
            // The roles count is read only after every mine pair has been consumed, because the
            // elements have no length prefix to skip over.
            c = b.ReadUInt16();
            while(true)
            {
                if(c == 0) break;
                e.Add(ReadNGTCampResRoleInfo(null, b));
                c = (ushort)(c-1);
            }
            if(null==(object)a) { a = new NGAckCampZoneInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            // Both times are read as 64-bit values into f, in the order duTime then totalTime.
            ulong f = b.ReadUInt64();
            a.duTime = f;
            if(null==(object)a) { a = new NGAckCampZoneInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            f = b.ReadUInt64();
            a.totalTime = f;
            if(null==(object)a) { a = new NGAckCampZoneInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            // The returned object is the passed-in instance when one was given, otherwise the one
            // created at the start.
            return a;
        }
        // write NGAckCarbonBattleGround
        private static void WriteNGAckCarbonBattleGround(NGAckCarbonBattleGround a, OneBuf.ProtoWriter b)
        {
            // The same exact-type rule applies as for every writer here: a subclass instance
            // throws.
            if(a.GetType() != typeof(NGAckCarbonBattleGround)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCarbonBattleGround), a.GetType());
            OneBuf.ProtoWriter.WriteUInt32(a.type, b);
            OneBuf.ProtoWriter.WriteUInt32(a.sceneID, b);
            // buff is written only when non-null, and it is the last field, so nothing follows it
            // in this message.
            if(null != a.buff)
            OneBuf.ProtoWriter.WriteBytes(a.buff, b);
        }
        // read NGAckCarbonBattleGround
        private static NGAckCarbonBattleGround ReadNGAckCarbonBattleGround(NGAckCarbonBattleGround a, OneBuf.ProtoReader b)
        {
            // A null argument yields a new message, which is registered through NoteObject.
            if(null==(object)a) { a = new NGAckCarbonBattleGround(); OneBuf.ProtoReader.NoteObject(a, b);   }
            if(null==(object)a) { a = new NGAckCarbonBattleGround(); OneBuf.ProtoReader.NoteObject(a, b);   }
            // type is read first, then sceneID, mirroring the writer.
            uint c = b.ReadUInt32();
            a.type = c;
            if(null==(object)a) { a = new NGAckCarbonBattleGround(); OneBuf.ProtoReader.NoteObject(a, b);   }
            c = b.ReadUInt32();
            a.sceneID = c;
            if(null==(object)a) { a = new NGAckCarbonBattleGround(); OneBuf.ProtoReader.NoteObject(a, b);   }
            // AppendBytes receives the current buff together with the reader, and its result is
            // stored only if it is non-null.
            byte[] d = OneBuf.ProtoReader.AppendBytes(a.buff, b);
            // A null result leaves the existing buff untouched, so an already filled instance
            // keeps its previous bytes.
            if(null != (object)d) a.buff = d;
            if(null==(object)a) { a = new NGAckCarbonBattleGround(); OneBuf.ProtoReader.NoteObject(a, b);   }
            return a;
        }
        // write NGAckCarbonBattleSubmit
        private static void WriteNGAckCarbonBattleSubmit(NGAckCarbonBattleSubmit a, OneBuf.ProtoWriter b)
        {
            // This message has only two 32-bit fields, type and then sceneID, with no optional
            // part.
            if(a.GetType() != typeof(NGAckCarbonBattleSubmit)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCarbonBattleSubmit), a.GetType());
            OneBuf.ProtoWriter.WriteUInt32(a.type, b);
            OneBuf.ProtoWriter.WriteUInt32(a.sceneID, b);
        }
        // read NGAckCarbonBattleSubmit
        private static NGAckCarbonBattleSubmit ReadNGAckCarbonBattleSubmit(NGAckCarbonBattleSubmit a, OneBuf.ProtoReader b)
        {
            // Creates the message when the caller passes null; otherwise the given instance is
            // overwritten field by field.
            if(null==(object)a) { a = new NGAckCarbonBattleSubmit(); OneBuf.ProtoReader.NoteObject(a, b);   }
            if(null==(object)a) { a = new NGAckCarbonBattleSubmit(); OneBuf.ProtoReader.NoteObject(a, b);   }
            uint c = b.ReadUInt32();
            a.type = c;
            if(null==(object)a) { a = new NGAckCarbonBattleSubmit(); OneBuf.ProtoReader.NoteObject(a, b);   }
            c = b.ReadUInt32();
            a.sceneID = c;
            if(null==(object)a) { a = new NGAckCarbonBattleSubmit(); OneBuf.ProtoReader.NoteObject(a, b);   }
            return a;
        }
        // write NGAckChangeLeagueName
        private static void WriteNGAckChangeLeagueName(NGAckChangeLeagueName a, OneBuf.ProtoWriter b)
        {
            // The name is the only field, and a null name writes nothing, so the message body is
            // then empty.
            if(a.GetType() != typeof(NGAckChangeLeagueName)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckChangeLeagueName), a.GetType());
            if(null != a.name)
            OneBuf.ProtoWriter.WriteString(a.name, b);
        }
        // read NGAckChangeLeagueName
        private static NGAckChangeLeagueName ReadNGAckChangeLeagueName(NGAckChangeLeagueName a, OneBuf.ProtoReader b)
        {
            // Registers a newly created instance through NoteObject when none was supplied.
            if(null==(object)a) { a = new NGAckChangeLeagueName(); OneBuf.ProtoReader.NoteObject(a, b);   }
            if(null==(object)a) { a = new NGAckChangeLeagueName(); OneBuf.ProtoReader.NoteObject(a, b);   }
            // ReadString is called unconditionally, so the stream must hold a string at this
            // position.
            string c = b.ReadString();
            // A null string read keeps whatever name the instance already had.
            if(null != (object)c) a.name = c;
            if(null==(object)a) { a = new NGAckChangeLeagueName(); OneBuf.ProtoReader.NoteObject(a, b);   }
            return a;
        }
        // write NGAckChangeSkin
        private static void WriteNGAckChangeSkin(NGAckChangeSkin a, OneBuf.ProtoWriter b)
        {
            // Writes the single nskin value as a 32-bit unsigned integer.
            if(a.GetType() != typeof(NGAckChangeSkin)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckChangeSkin), a.GetType());
            OneBuf.ProtoWriter.WriteUInt32(a.nskin, b);
        }
        // read NGAckChangeSkin
        private static NGAckChangeSkin ReadNGAckChangeSkin(NGAckChangeSkin a, OneBuf.ProtoReader b)
        {
            // Same create-or-fill entry as the other readers, followed by one 32-bit read into
            // nskin.
            if(null==(object)a) { a = new NGAckChangeSkin(); OneBuf.ProtoReader.NoteObject(a, b);   }
            if(null==(object)a) { a = new NGAckChangeSkin(); OneBuf.ProtoReader.NoteObject(a, b);   }
            uint c = b.ReadUInt32();
            a.nskin = c;
            if(null==(object)a) { a = new NGAckChangeSkin(); OneBuf.ProtoReader.NoteObject(a, b);   }
            return a;
        }
        // write NGAckChapterList
        private static void WriteNGAckChapterList(NGAckChapterList a, OneBuf.ProtoWriter b)
        {
            // Five lists are written in a fixed sequence: passChapters, curChapters, boxes,
            // sceneStars and sceneResetInfo.
            if(a.GetType() != typeof(NGAckChapterList)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckChapterList), a.GetType());
            // A null list contributes no bytes, while an empty one contributes a zero count.
            if(null != a.passChapters)
            {
                List<uint> c = a.passChapters;                
                int d = c.Count;                
                OneBuf.ProtoWriter.WriteUInt16((ushort)d, b);
                // Plain uint elements are written inline as 32-bit values rather than through a
                // nested Write method.
                foreach(uint e in c)OneBuf.ProtoWriter.WriteUInt32(e, b);
            }
            if(null != a.curChapters)
            {
                List<NGTChapRecord> c = a.curChapters;                
                int d = c.Count;                
                OneBuf.ProtoWriter.WriteUInt16((ushort)d, b);
                foreach(NGTChapRecord e in c)
                {
                    // Each chapter record is encoded by WriteNGTChapRecord in list order.
                    WriteNGTChapRecord(e, b);
                }
            }
            // boxes uses the same count-then-uint32 layout as passChapters.
            if(null != a.boxes)
            {
                List<uint> c = a.boxes;                
                int d = c.Count;                
                OneBuf.ProtoWriter.WriteUInt16((ushort)d, b);
                foreach(uint e in c)OneBuf.ProtoWriter.WriteUInt32(e, b);
            }
            // The star entries follow boxes, each written through WriteNGTSceneStar.
            if(null != a.sceneStars)
            {
                List<NGTSceneStar> c = a.sceneStars;                
                int d = c.Count;                
                OneBuf.ProtoWriter.WriteUInt16((ushort)d, b);
                foreach(NGTSceneStar e in c)
                {
                    WriteNGTSceneStar(e, b);
                }
            }
            // sceneResetInfo is the last field of this message.
            if(null != a.sceneResetInfo)
            {
                List<NGTSceneReset> c = a.sceneResetInfo;                
                int d = c.Count;                
                OneBuf.ProtoWriter.WriteUInt16((ushort)d, b);
                foreach(NGTSceneReset e in c)
                {
                    WriteNGTSceneReset(e, b);
                }
            }
        }
        // read NGAckChapterList
        private static NGAckChapterList ReadNGAckChapterList(NGAckChapterList a, OneBuf.ProtoReader b)
        {
            // The reader rebuilds the five lists in exactly the order WriteNGAckChapterList wrote
            // them.
            if(null==(object)a) { a = new NGAckChapterList(); OneBuf.ProtoReader.NoteObject(a, b);   }
            if(null==(object)a) { a = new NGAckChapterList(); OneBuf.ProtoReader.NoteObject(a, b);   }
            // When passChapters already holds a list, the new ids are appended to it.
            List<uint> c = a.passChapters;
            if(null==(object)c) c = new List<uint>();
            // d is the shared 16-bit countdown, reloaded from the stream before each list.
            ushort d = b.ReadUInt16();
            while(true)
            {
                if(d == 0) break;
                // Each uint element is read directly as a 32-bit value, matching the inline writes
                // in the writer.
                c.Add(b.ReadUInt32());
                d = (ushort)(d-1);
            }
            if(null==(object)a) { a = new NGAckChapterList(); OneBuf.ProtoReader.NoteObject(a, b);   }
            List<NGTChapRecord> e = a.curChapters;
            if(null==(object)e) e = new List<NGTChapRecord>();
            d = b.ReadUInt16();
            while(true)
            {
                if(d == 0) break;
                // Chapter records are created fresh through ReadNGTChapRecord, which is called
                // with null.
                e.Add(ReadNGTChapRecord(null, b));
                d = (ushort)(d-1);
            }
            if(null==(object)a) { a = new NGAckChapterList(); OneBuf.ProtoReader.NoteObject(a, b);   }
            // The local c is reused for boxes, since that list has the same element type as
            // passChapters.
            c = a.boxes;
            if(null==(object)c) c = new List<uint>();
            d = b.ReadUInt16();
            while(true)
            {
                if(d == 0) break;
                c.Add(b.ReadUInt32());
                d = (ushort)(d-1);
            }
            if(null==(object)a) { a = new NGAckChapterList(); OneBuf.ProtoReader.NoteObject(a, b);   }
            // sceneStars entries are appended after any existing ones when the list is present.
            List<NGTSceneStar> f = a.sceneStars;
            if(null==(object)f) f = new List<NGTSceneStar>();
            d = b.ReadUInt16();
            while(true)
            {
                if(d == 0) break;
                f.Add(ReadNGTSceneStar(null, b));
                d = (ushort)(d-1);
            }
            if(null==(object)a) { a = new NGAckChapterList(); OneBuf.ProtoReader.NoteObject(a, b);   }
            // sceneResetInfo is read last, matching the writer's final field.
            List<NGTSceneReset> g = a.sceneResetInfo;
            if(null==(object)g) g = new List<NGTSceneReset>();
            d = b.ReadUInt16();
            while(true)
            {
                if(d == 0) break;
                g.Add(ReadNGTSceneReset(null, b));
                d = (ushort)(d-1);
            }
            if(null==(object)a) { a = new NGAckChapterList(); OneBuf.ProtoReader.NoteObject(a, b);   }
            return a;
        }
        // write NGAckCityChange
        private static void WriteNGAckCityChange(NGAckCityChange a, OneBuf.ProtoWriter b)
        {
            // Four single-byte fields are written in order: city id, step before, step after and
            // type.
            if(a.GetType() != typeof(NGAckCityChange)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCityChange), a.GetType());
            OneBuf.ProtoWriter.WriteByte(a.byCityId, b);
            OneBuf.ProtoWriter.WriteByte(a.byStepBefore, b);
            OneBuf.ProtoWriter.WriteByte(a.byStepAfter, b);
            OneBuf.ProtoWriter.WriteByte(a.byType, b);
        }
        // read NGAckCityChange
        private static NGAckCityChange ReadNGAckCityChange(NGAckCityChange a, OneBuf.ProtoReader b)
        {
            // Each byte is read back in the same order into the matching field.
            if(null==(object)a) { a = new NGAckCityChange(); OneBuf.ProtoReader.NoteObject(a, b);   }
            if(null==(object)a) { a = new NGAckCityChange(); OneBuf.ProtoReader.NoteObject(a, b);   }
            byte c = b.ReadByte();
            a.byCityId = c;
            if(null==(object)a) { a = new NGAckCityChange(); OneBuf.ProtoReader.NoteObject(a, b);   }
            c = b.ReadByte();
            a.byStepBefore = c;
            if(null==(object)a) { a = new NGAckCityChange(); OneBuf.ProtoReader.NoteObject(a, b);   }
            c = b.ReadByte();
            a.byStepAfter = c;
            if(null==(object)a) { a = new NGAckCityChange(); OneBuf.ProtoReader.NoteObject(a, b);   }
            c = b.ReadByte();
            a.byType = c;
            if(null==(object)a) { a = new NGAckCityChange(); OneBuf.ProtoReader.NoteObject(a, b);   }
            return a;
        }
        // write NGAckCityInfo
        private static void WriteNGAckCityInfo(NGAckCityInfo a, OneBuf.ProtoWriter b)
        {
            // Three bytes come first, then eleven 32-bit values, then the wRank list.
            if(a.GetType() != typeof(NGAckCityInfo)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCityInfo), a.GetType());
            OneBuf.ProtoWriter.WriteByte(a.byCityId, b);
            OneBuf.ProtoWriter.WriteByte(a.byCityStep, b);
            OneBuf.ProtoWriter.WriteByte(a.byAttackOrDefend, b);
            // The 32-bit fields start here, and their order must match the run of ReadUInt32 calls
            // in ReadNGAckCityInfo.
            OneBuf.ProtoWriter.WriteUInt32(a.dwLeagueRank, b);
            OneBuf.ProtoWriter.WriteUInt32(a.dwUserRank, b);
            OneBuf.ProtoWriter.WriteUInt32(a.dwCountDown, b);
            OneBuf.ProtoWriter.WriteUInt32(a.dwGateMonsterId, b);
            OneBuf.ProtoWriter.WriteUInt32(a.dwGateHp, b);
            OneBuf.ProtoWriter.WriteUInt32(a.dwGateHpMax, b);
            OneBuf.ProtoWriter.WriteUInt32(a.dwNextAttackCountDown, b);
            OneBuf.ProtoWriter.WriteUInt32(a.dwAttackNum, b);
            OneBuf.ProtoWriter.WriteUInt32(a.dwDefendNum, b);
            OneBuf.ProtoWriter.WriteUInt32(a.dwCurrentHp, b);
            OneBuf.ProtoWriter.WriteUInt32(a.dwHpMax, b);
            // wRank closes the message; when it is null the stream ends after dwHpMax.
            if(null != a.wRank)
            {
                List<STLeagueRank> c = a.wRank;                
                int d = c.Count;                
                OneBuf.ProtoWriter.WriteUInt16((ushort)d, b);
                foreach(STLeagueRank e in c)
                {
                    // Each rank entry is encoded through WriteSTLeagueRank.
                    WriteSTLeagueRank(e, b);
                }
            }
        }
        // read NGAckCityInfo
        private static NGAckCityInfo ReadNGAckCityInfo(NGAckCityInfo a, OneBuf.ProtoReader b)
        {
            // Reads the three bytes into byCityId, byCityStep and byAttackOrDefend, reusing c for
            // each.
            if(null==(object)a) { a = new NGAckCityInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            if(null==(object)a) { a = new NGAckCityInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            byte c = b.ReadByte();
            a.byCityId = c;
            if(null==(object)a) { a = new NGAckCityInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            c = b.ReadByte();
            a.byCityStep = c;
            if(null==(object)a) { a = new NGAckCityInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            c = b.ReadByte();
            a.byAttackOrDefend = c;
            if(null==(object)a) { a = new NGAckCityInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            // d is reused for every 32-bit field, from dwLeagueRank through dwHpMax.
            uint d = b.ReadUInt32();
            a.dwLeagueRank = d;
            if(null==(object)a) { a = new NGAckCityInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            d = b.ReadUInt32();
            a.dwUserRank = d;
            if(null==(object)a) { a = new NGAckCityInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            d = b.ReadUInt32();
            a.dwCountDown = d;
            if(null==(object)a) { a = new NGAckCityInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            d = b.ReadUInt32();
            a.dwGateMonsterId = d;
            if(null==(object)a) { a = new NGAckCityInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            d = b.ReadUInt32();
            a.dwGateHp = d;
            if(null==(object)a) { a = new NGAckCityInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            d = b.ReadUInt32();
            a.dwGateHpMax = d;
            if(null==(object)a) { a = new NGAckCityInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            d = b.ReadUInt32();
            a.dwNextAttackCountDown = d;
            if(null==(object)a) { a = new NGAckCityInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            d = b.ReadUInt32();
            a.dwAttackNum = d;
            if(null==(object)a) { a = new NGAckCityInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            d = b.ReadUInt32();
            a.dwDefendNum = d;
            if(null==(object)a) { a = new NGAckCityInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            d = b.ReadUInt32();
            a.dwCurrentHp = d;
            if(null==(object)a) { a = new NGAckCityInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            d = b.ReadUInt32();
            a.dwHpMax = d;
            if(null==(object)a) { a = new NGAckCityInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            // Any rank entries already in wRank are kept, and the decoded ones are added after
            // them.
            List<STLeagueRank> e = a.wRank;
            if(null==(object)e) e = new List<STLeagueRank>();
            // A 16-bit count of 0 adds no rank entries.
            ushort f = b.ReadUInt16();
            while(true)
            {
                if(f == 0) break;
                e.Add(ReadSTLeagueRank(null, b));
                f = (ushort)(f-1);
            }
            if(null==(object)a) { a = new NGAckCityInfo(); OneBuf.ProtoReader.NoteObject(a, b);   }
            return a;
        }
        // write NGAckCombineFrag
        private static void WriteNGAckCombineFrag(NGAckCombineFrag a, OneBuf.ProtoWriter b)
        {
            // The result list is the only field.
            if(a.GetType() != typeof(NGAckCombineFrag)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCombineFrag), a.GetType());
            if(null != a.result)
            {
                List<NGTCombineResult> c = a.result;                
                int d = c.Count;                
                OneBuf.ProtoWriter.WriteUInt16((ushort)d, b);
                foreach(NGTCombineResult e in c)
                {
                    // Each combine result is encoded through WriteNGTCombineResult in order.
                    WriteNGTCombineResult(e, b);
                }
            }
        }
        // read NGAckCombineFrag
        private static NGAckCombineFrag ReadNGAckCombineFrag(NGAckCombineFrag a, OneBuf.ProtoReader b)
        {
            // Creates and registers a new message when none was supplied.
            if(null==(object)a) { a = new NGAckCombineFrag(); OneBuf.ProtoReader.NoteObject(a, b);   }
            if(null==(object)a) { a = new NGAckCombineFrag(); OneBuf.ProtoReader.NoteObject(a, b);   }
            List<NGTCombineResult> c = a.result;
            if(null==(object)c) c = new List<NGTCombineResult>();
            // The count is read even when the writer skipped a null list, so the stream must
            // supply one here.
            ushort d = b.ReadUInt16();
            while(true)
            {
                if(d == 0) break;
                c.Add(ReadNGTCombineResult(null, b));
                d = (ushort)(d-1);
            }
            if(null==(object)a) { a = new NGAckCombineFrag(); OneBuf.ProtoReader.NoteObject(a, b);   }
            return a;
        }
        // write NGAckCommitCommPveBattle
        private static void WriteNGAckCommitCommPveBattle(NGAckCommitCommPveBattle a, OneBuf.ProtoWriter b)
        {
            // Writes spotid and then stars, both as 32-bit values.
            if(a.GetType() != typeof(NGAckCommitCommPveBattle)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCommitCommPveBattle), a.GetType());
            OneBuf.ProtoWriter.WriteUInt32(a.spotid, b);
            OneBuf.ProtoWriter.WriteUInt32(a.stars, b);
        }
        // read NGAckCommitCommPveBattle
        private static NGAckCommitCommPveBattle ReadNGAckCommitCommPveBattle(NGAckCommitCommPveBattle a, OneBuf.ProtoReader b)
        {
            // Reads spotid first and stars second, matching the writer.
            if(null==(object)a) { a = new NGAckCommitCommPveBattle(); OneBuf.ProtoReader.NoteObject(a, b);   }
            if(null==(object)a) { a = new NGAckCommitCommPveBattle(); OneBuf.ProtoReader.NoteObject(a, b);   }
            uint c = b.ReadUInt32();
            a.spotid = c;
            if(null==(object)a) { a = new NGAckCommitCommPveBattle(); OneBuf.ProtoReader.NoteObject(a, b);   }
            c = b.ReadUInt32();
            a.stars = c;
            if(null==(object)a) { a = new NGAckCommitCommPveBattle(); OneBuf.ProtoReader.NoteObject(a, b);   }
            return a;
        }
        // write NGAckCreateRole
        private static void WriteNGAckCreateRole(NGAckCreateRole a, OneBuf.ProtoWriter b)
        {
            // The message carries only userID.
            if(a.GetType() != typeof(NGAckCreateRole)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckCreateRole), a.GetType());
            OneBuf.ProtoWriter.WriteUInt32(a.userID, b);
        }
        // read NGAckCreateRole
        private static NGAckCreateRole ReadNGAckCreateRole(NGAckCreateRole a, OneBuf.ProtoReader b)
        {
            // One 32-bit read fills userID, after the usual creation of a missing instance.
            if(null==(object)a) { a = new NGAckCreateRole(); OneBuf.ProtoReader.NoteObject(a, b);   }
            if(null==(object)a) { a = new NGAckCreateRole(); OneBuf.ProtoReader.NoteObject(a, b);   }
            uint c = b.ReadUInt32();
            a.userID = c;
            if(null==(object)a) { a = new NGAckCreateRole(); OneBuf.ProtoReader.NoteObject(a, b);   }
            return a;
        }
        // write NGAckDamangeRank
        private static void WriteNGAckDamangeRank(NGAckDamangeRank a, OneBuf.ProtoWriter b)
        {
            // pageindex and maxcount precede the getstarrank list.
            if(a.GetType() != typeof(NGAckDamangeRank)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckDamangeRank), a.GetType());
            OneBuf.ProtoWriter.WriteUInt32(a.pageindex, b);
            OneBuf.ProtoWriter.WriteUInt32(a.maxcount, b);
            if(null != a.getstarrank)
            {
                List<TDamageRank> c = a.getstarrank;                
                int d = c.Count;                
                OneBuf.ProtoWriter.WriteUInt16((ushort)d, b);
                foreach(TDamageRank e in c)
                {
                    // Each rank row is encoded through WriteTDamageRank.
                    WriteTDamageRank(e, b);
                }
            }
        }
        // read NGAckDamangeRank
        private static NGAckDamangeRank ReadNGAckDamangeRank(NGAckDamangeRank a, OneBuf.ProtoReader b)
        {
            // The two 32-bit values are read into pageindex and then maxcount through the shared
            // local c.
            if(null==(object)a) { a = new NGAckDamangeRank(); OneBuf.ProtoReader.NoteObject(a, b);   }
            if(null==(object)a) { a = new NGAckDamangeRank(); OneBuf.ProtoReader.NoteObject(a, b);   }
            uint c = b.ReadUInt32();
            a.pageindex = c;
            if(null==(object)a) { a = new NGAckDamangeRank(); OneBuf.ProtoReader.NoteObject(a, b);   }
            c = b.ReadUInt32();
            a.maxcount = c;
            if(null==(object)a) { a = new NGAckDamangeRank(); OneBuf.ProtoReader.NoteObject(a, b);   }
            // Rank rows decoded here are appended to an existing getstarrank list.
            List<TDamageRank> d = a.getstarrank;
            if(null==(object)d) d = new List<TDamageRank>();
            ushort e = b.ReadUInt16();
            while(true)
            {
                if(e == 0) break;
                // Every row is read with null, so each entry is a new TDamageRank instance.
                d.Add(ReadTDamageRank(null, b));
                e = (ushort)(e-1);
            }
            if(null==(object)a) { a = new NGAckDamangeRank(); OneBuf.ProtoReader.NoteObject(a, b);   }
            return a;
        }
        // write NGAckDelEquipOneOrMore
        private static void WriteNGAckDelEquipOneOrMore(NGAckDelEquipOneOrMore a, OneBuf.ProtoWriter b)
        {
            // The only field is a list of 64-bit values.
            if(a.GetType() != typeof(NGAckDelEquipOneOrMore)) OneBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NGAckDelEquipOneOrMore), a.GetType());
            if(null != a.vecDelEquipList)
            {
                List<ulong> c = a.vecDelEquipList;                
                int d = c.Count;                
                // For two ids the stream holds the count 2 followed by two 64-bit values.
                OneBuf.ProtoWriter.WriteUInt16((ushort)d, b);
                // The ids are written inline in list order, with no nested Write method.
                foreach(ulong e in c)OneBuf.ProtoWriter.WriteUInt64(e, b);
            }
        }
    }
}
