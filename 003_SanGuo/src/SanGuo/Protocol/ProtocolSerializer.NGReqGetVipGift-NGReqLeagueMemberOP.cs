/*
 * Converts a set of request messages to and from a binary stream, with one static Write and one
 * Read method per message type inside the partial ProtocolSerializer. Each writer first rejects
 * any object whose runtime type is not exactly the declared message type. It then pushes the
 * fields to a ProtoWriter in a fixed order with no field tags, and the matching reader pulls them
 * back from a ProtoReader in that same order. Readers fill an existing instance, or create one and
 * pass it to ProtoReader.NoteObject when given null. Nested messages go through other serializer
 * methods and lists are written as a count then elements, so any change to one side's field order
 * must be mirrored on the other.
 */
namespace SanGuo.Protocol
{
    using System.Collections.Generic;
    using OneBuf;
    using OneBuf.Meta;

    public sealed partial class ProtocolSerializer : TypeModel
    {
        /// <summary>
        /// Emits a single uint32 for level. The value argument must be non-null, because GetType is
        /// called on it before anything is written.
        /// </summary>
        private static void WriteNGReqGetVipGift(NGReqGetVipGift value, ProtoWriter writer)
        {
            // This compares the exact type rather than using an is-check. A subclass of
            // NGReqGetVipGift is handed to ThrowUnexpectedSubtype with both the expected and the
            // actual type, instead of being written as its base.
            if ((value.GetType()) != (typeof(NGReqGetVipGift)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqGetVipGift)), value.GetType());
            }
            ProtoWriter.WriteUInt32(value.level, writer);
        }

        /// <summary>
        /// Fills value when one is supplied, otherwise builds a fresh NGReqGetVipGift. The level
        /// read here must stay in the same position as the WriteUInt32 in WriteNGReqGetVipGift.
        /// </summary>
        private static NGReqGetVipGift ReadNGReqGetVipGift(NGReqGetVipGift value, ProtoReader reader)
        {
            // A new instance goes to NoteObject before any field is read, so the reader is given
            // it at the start of decoding rather than after the fields are filled.
            if ((value) == null)
            {
                NGReqGetVipGift created = new NGReqGetVipGift();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // After the first guard, value is non-null, so this guard and each later one of the
            // same shape leave it unchanged.
            if ((value) == null)
            {
                NGReqGetVipGift created = new NGReqGetVipGift();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint level = reader.ReadUInt32();
            value.level = level;
            if ((value) == null)
            {
                NGReqGetVipGift created = new NGReqGetVipGift();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // The returned reference is either the caller's own instance, now updated, or the one
            // created above.
            return value;
        }

        /// <summary>
        /// Carries only heroID as a uint32, using the same layout as the VIP gift request.
        /// </summary>
        private static void WriteNGReqHeroAwake(NGReqHeroAwake value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqHeroAwake)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqHeroAwake)), value.GetType());
            }
            ProtoWriter.WriteUInt32(value.heroID, writer);
        }

        /// <summary>
        /// When an existing instance is passed in, only heroID is overwritten, and any other
        /// members it may have keep their values.
        /// </summary>
        private static NGReqHeroAwake ReadNGReqHeroAwake(NGReqHeroAwake value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqHeroAwake created = new NGReqHeroAwake();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqHeroAwake created = new NGReqHeroAwake();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint heroID = reader.ReadUInt32();
            value.heroID = heroID;
            if ((value) == null)
            {
                NGReqHeroAwake created = new NGReqHeroAwake();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes uid as an unsigned 64-bit value, unlike the 32-bit heroID of the awake request.
        /// </summary>
        private static void WriteNGReqHeroBreakUp(NGReqHeroBreakUp value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqHeroBreakUp)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqHeroBreakUp)), value.GetType());
            }
            ProtoWriter.WriteUInt64(value.uid, writer);
        }

        private static NGReqHeroBreakUp ReadNGReqHeroBreakUp(NGReqHeroBreakUp value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqHeroBreakUp created = new NGReqHeroBreakUp();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqHeroBreakUp created = new NGReqHeroBreakUp();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // Reading a uint64 here consumes the same width that WriteNGReqHeroBreakUp produced. A
            // narrower read would leave part of the value to be taken as the next field or
            // message.
            ulong uid = reader.ReadUInt64();
            value.uid = uid;
            if ((value) == null)
            {
                NGReqHeroBreakUp created = new NGReqHeroBreakUp();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Two fields go out in order: the 64-bit hid, then the 16-bit pos. ReadNGReqHeroEnterCamp
        /// reads them in the same sequence.
        /// </summary>
        private static void WriteNGReqHeroEnterCamp(NGReqHeroEnterCamp value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqHeroEnterCamp)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqHeroEnterCamp)), value.GetType());
            }
            ProtoWriter.WriteUInt64(value.hid, writer);
            ProtoWriter.WriteUInt16(value.pos, writer);
        }

        private static NGReqHeroEnterCamp ReadNGReqHeroEnterCamp(NGReqHeroEnterCamp value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqHeroEnterCamp created = new NGReqHeroEnterCamp();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqHeroEnterCamp created = new NGReqHeroEnterCamp();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            ulong hid = reader.ReadUInt64();
            value.hid = hid;
            if ((value) == null)
            {
                NGReqHeroEnterCamp created = new NGReqHeroEnterCamp();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // pos is read second. Swapping this with the hid read would misinterpret both values,
            // since the writer emits hid first.
            ushort pos = reader.ReadUInt16();
            value.pos = pos;
            if ((value) == null)
            {
                NGReqHeroEnterCamp created = new NGReqHeroEnterCamp();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Only the 16-bit slot pos is sent, with the same width used for pos in the enter-camp
        /// request.
        /// </summary>
        private static void WriteNGReqHeroLeveCamp(NGReqHeroLeveCamp value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqHeroLeveCamp)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqHeroLeveCamp)), value.GetType());
            }
            ProtoWriter.WriteUInt16(value.pos, writer);
        }

        private static NGReqHeroLeveCamp ReadNGReqHeroLeveCamp(NGReqHeroLeveCamp value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqHeroLeveCamp created = new NGReqHeroLeveCamp();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqHeroLeveCamp created = new NGReqHeroLeveCamp();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            ushort pos = reader.ReadUInt16();
            value.pos = pos;
            if ((value) == null)
            {
                NGReqHeroLeveCamp created = new NGReqHeroLeveCamp();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// uid (uint64) comes before max_lv (uint16). Both are written unconditionally, zero values
        /// included, because nothing here skips defaults.
        /// </summary>
        private static void WriteNGReqHeroLevelUp(NGReqHeroLevelUp value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqHeroLevelUp)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqHeroLevelUp)), value.GetType());
            }
            ProtoWriter.WriteUInt64(value.uid, writer);
            ProtoWriter.WriteUInt16(value.max_lv, writer);
        }

        private static NGReqHeroLevelUp ReadNGReqHeroLevelUp(NGReqHeroLevelUp value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqHeroLevelUp created = new NGReqHeroLevelUp();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqHeroLevelUp created = new NGReqHeroLevelUp();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            ulong uid = reader.ReadUInt64();
            value.uid = uid;
            if ((value) == null)
            {
                NGReqHeroLevelUp created = new NGReqHeroLevelUp();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // The wire field max_lv lands in a local named maxLevel before being stored. Its
            // position after uid mirrors WriteNGReqHeroLevelUp.
            ushort maxLevel = reader.ReadUInt16();
            value.max_lv = maxLevel;
            if ((value) == null)
            {
                NGReqHeroLevelUp created = new NGReqHeroLevelUp();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// The field ten is written as a single byte and read back with ReadByte.
        /// </summary>
        private static void WriteNGReqHeroRecruit(NGReqHeroRecruit value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqHeroRecruit)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqHeroRecruit)), value.GetType());
            }
            ProtoWriter.WriteByte(value.ten, writer);
        }

        private static NGReqHeroRecruit ReadNGReqHeroRecruit(NGReqHeroRecruit value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqHeroRecruit created = new NGReqHeroRecruit();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqHeroRecruit created = new NGReqHeroRecruit();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            byte ten = reader.ReadByte();
            value.ten = ten;
            if ((value) == null)
            {
                NGReqHeroRecruit created = new NGReqHeroRecruit();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Uses the same layout as the break-up request, one uint64 uid and nothing else, so the
        /// two encode identically. Only the Read method the caller picks decides which type comes
        /// back.
        /// </summary>
        private static void WriteNGReqHeroStarUp(NGReqHeroStarUp value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqHeroStarUp)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqHeroStarUp)), value.GetType());
            }
            ProtoWriter.WriteUInt64(value.uid, writer);
        }

        private static NGReqHeroStarUp ReadNGReqHeroStarUp(NGReqHeroStarUp value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqHeroStarUp created = new NGReqHeroStarUp();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqHeroStarUp created = new NGReqHeroStarUp();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            ulong uid = reader.ReadUInt64();
            value.uid = uid;
            if ((value) == null)
            {
                NGReqHeroStarUp created = new NGReqHeroStarUp();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// byCityId goes out as a single byte.
        /// </summary>
        private static void WriteNGReqInnerCityInfo(NGReqInnerCityInfo value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqInnerCityInfo)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqInnerCityInfo)), value.GetType());
            }
            ProtoWriter.WriteByte(value.byCityId, writer);
        }

        private static NGReqInnerCityInfo ReadNGReqInnerCityInfo(NGReqInnerCityInfo value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqInnerCityInfo created = new NGReqInnerCityInfo();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqInnerCityInfo created = new NGReqInnerCityInfo();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // The byte is stored in byCityId with no range check, so any value from 0 to 255 is
            // accepted.
            byte cityId = reader.ReadByte();
            value.byCityId = cityId;
            if ((value) == null)
            {
                NGReqInnerCityInfo created = new NGReqInnerCityInfo();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Sends userID as a uint32. A zero userID is written like any other value.
        /// </summary>
        private static void WriteNGReqKeepAlive(NGReqKeepAlive value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqKeepAlive)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqKeepAlive)), value.GetType());
            }
            ProtoWriter.WriteUInt32(value.userID, writer);
        }

        private static NGReqKeepAlive ReadNGReqKeepAlive(NGReqKeepAlive value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqKeepAlive created = new NGReqKeepAlive();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqKeepAlive created = new NGReqKeepAlive();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint userID = reader.ReadUInt32();
            value.userID = userID;
            if ((value) == null)
            {
                NGReqKeepAlive created = new NGReqKeepAlive();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes key, then buffLen, then the raw bytes. buffLen is taken from the field as it
        /// stands and is not computed from buff, so whoever fills the message keeps the two in
        /// step.
        /// </summary>
        private static void WriteNGReqKeyBuff(NGReqKeyBuff value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqKeyBuff)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqKeyBuff)), value.GetType());
            }
            ProtoWriter.WriteUInt32(value.key, writer);
            ProtoWriter.WriteUInt16(value.buffLen, writer);
            byte[] buff = value.buff;
            // A null buff ends the output after key and buffLen. A non-null empty array still
            // reaches WriteBytes.
            if ((buff) == null)
            {
                return;
            }
            ProtoWriter.WriteBytes(buff, writer);
        }

        private static NGReqKeyBuff ReadNGReqKeyBuff(NGReqKeyBuff value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqKeyBuff created = new NGReqKeyBuff();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqKeyBuff created = new NGReqKeyBuff();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint key = reader.ReadUInt32();
            value.key = key;
            if ((value) == null)
            {
                NGReqKeyBuff created = new NGReqKeyBuff();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // buffLen is read as its own field ahead of the bytes, matching the writer's order.
            // Its value is stored but not passed to the byte read below.
            ushort buffLen = reader.ReadUInt16();
            value.buffLen = buffLen;
            if ((value) == null)
            {
                NGReqKeyBuff created = new NGReqKeyBuff();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // AppendBytes receives the current buff, so a reused instance hands in its existing
            // array. The field is replaced only when the call returns non-null; otherwise the
            // previous array stays in place.
            byte[] buff = ProtoReader.AppendBytes(value.buff, reader);
            if ((buff) != (null))
            {
                value.buff = buff;
            }
            if ((value) == null)
            {
                NGReqKeyBuff created = new NGReqKeyBuff();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// nType is sent as one byte, and ReadNGReqLeagueBossMonsterRank reads it back into the
        /// same field.
        /// </summary>
        private static void WriteNGReqLeagueBossMonsterRank(NGReqLeagueBossMonsterRank value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqLeagueBossMonsterRank)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqLeagueBossMonsterRank)), value.GetType());
            }
            ProtoWriter.WriteByte(value.nType, writer);
        }

        private static NGReqLeagueBossMonsterRank ReadNGReqLeagueBossMonsterRank(NGReqLeagueBossMonsterRank value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqLeagueBossMonsterRank created = new NGReqLeagueBossMonsterRank();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqLeagueBossMonsterRank created = new NGReqLeagueBossMonsterRank();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            byte rankType = reader.ReadByte();
            value.nType = rankType;
            if ((value) == null)
            {
                NGReqLeagueBossMonsterRank created = new NGReqLeagueBossMonsterRank();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// A one-byte type field; the reader stores it through a local named donateType.
        /// </summary>
        private static void WriteNGReqLeagueDonate(NGReqLeagueDonate value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqLeagueDonate)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqLeagueDonate)), value.GetType());
            }
            ProtoWriter.WriteByte(value.type, writer);
        }

        private static NGReqLeagueDonate ReadNGReqLeagueDonate(NGReqLeagueDonate value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqLeagueDonate created = new NGReqLeagueDonate();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqLeagueDonate created = new NGReqLeagueDonate();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            byte donateType = reader.ReadByte();
            value.type = donateType;
            if ((value) == null)
            {
                NGReqLeagueDonate created = new NGReqLeagueDonate();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes byType (byte), then dwPage (uint32). For example, byType 1 and dwPage 3 are
        /// written in that order, and the reader then sets byType to 1 and dwPage to 3.
        /// </summary>
        private static void WriteNGReqLeagueFightRank(NGReqLeagueFightRank value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqLeagueFightRank)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqLeagueFightRank)), value.GetType());
            }
            ProtoWriter.WriteByte(value.byType, writer);
            ProtoWriter.WriteUInt32(value.dwPage, writer);
        }

        private static NGReqLeagueFightRank ReadNGReqLeagueFightRank(NGReqLeagueFightRank value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqLeagueFightRank created = new NGReqLeagueFightRank();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqLeagueFightRank created = new NGReqLeagueFightRank();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            byte rankType = reader.ReadByte();
            value.byType = rankType;
            if ((value) == null)
            {
                NGReqLeagueFightRank created = new NGReqLeagueFightRank();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint page = reader.ReadUInt32();
            value.dwPage = page;
            if ((value) == null)
            {
                NGReqLeagueFightRank created = new NGReqLeagueFightRank();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Carries no fields. After the exact-type check nothing is written, so the message adds no
        /// bytes of its own.
        /// </summary>
        private static void WriteNGReqLeagueFlagInfo(NGReqLeagueFlagInfo value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqLeagueFlagInfo)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqLeagueFlagInfo)), value.GetType());
            }
        }

        /// <summary>
        /// Consumes nothing from the reader. It only supplies an instance, creating and noting one
        /// when value is null.
        /// </summary>
        private static NGReqLeagueFlagInfo ReadNGReqLeagueFlagInfo(NGReqLeagueFlagInfo value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqLeagueFlagInfo created = new NGReqLeagueFlagInfo();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqLeagueFlagInfo created = new NGReqLeagueFlagInfo();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes seven members in a fixed order: uid (uint32); operation, autoAgree and reason
        /// (one byte each); the nested condition; rights (uint32); and broad (string). The nested
        /// NGTCondition is delegated to WriteNGTCondition, so its layout is defined there.
        /// </summary>
        private static void WriteNGReqLeagueLeaderOP(NGReqLeagueLeaderOP value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqLeagueLeaderOP)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqLeagueLeaderOP)), value.GetType());
            }
            ProtoWriter.WriteUInt32(value.uid, writer);
            ProtoWriter.WriteByte(value.operation, writer);
            ProtoWriter.WriteByte(value.autoAgree, writer);
            ProtoWriter.WriteByte(value.reason, writer);
            NGTCondition condition = value.condition;
            // A null condition writes nothing for that slot, and writing continues with rights.
            if ((condition) == null)
            {
            }
            else
            {
                ProtocolSerializer.WriteNGTCondition(condition, writer);
            }
            ProtoWriter.WriteUInt32(value.rights, writer);
            // broad is the last field, so a null string ends the output here without affecting the
            // fields already written.
            string broad = value.broad;
            if ((broad) == null)
            {
                return;
            }
            ProtoWriter.WriteString(broad, writer);
        }

        /// <summary>
        /// Reuses two locals across fields: number for the uint32 uid and rights, and flag for the
        /// three byte fields. Each is copied into value right after it is read, so the reuse does
        /// not mix values.
        /// </summary>
        private static NGReqLeagueLeaderOP ReadNGReqLeagueLeaderOP(NGReqLeagueLeaderOP value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqLeagueLeaderOP created = new NGReqLeagueLeaderOP();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqLeagueLeaderOP created = new NGReqLeagueLeaderOP();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint number = reader.ReadUInt32();
            value.uid = number;
            if ((value) == null)
            {
                NGReqLeagueLeaderOP created = new NGReqLeagueLeaderOP();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            byte flag = reader.ReadByte();
            value.operation = flag;
            if ((value) == null)
            {
                NGReqLeagueLeaderOP created = new NGReqLeagueLeaderOP();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            flag = reader.ReadByte();
            value.autoAgree = flag;
            if ((value) == null)
            {
                NGReqLeagueLeaderOP created = new NGReqLeagueLeaderOP();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            flag = reader.ReadByte();
            value.reason = flag;
            if ((value) == null)
            {
                NGReqLeagueLeaderOP created = new NGReqLeagueLeaderOP();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // The existing condition is passed down so ReadNGTCondition can fill it. A null result
            // leaves value.condition as it was.
            NGTCondition condition = ProtocolSerializer.ReadNGTCondition(value.condition, reader);
            if ((condition) != (null))
            {
                value.condition = condition;
            }
            if ((value) == null)
            {
                NGReqLeagueLeaderOP created = new NGReqLeagueLeaderOP();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            number = reader.ReadUInt32();
            value.rights = number;
            if ((value) == null)
            {
                NGReqLeagueLeaderOP created = new NGReqLeagueLeaderOP();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // A null string from ReadString keeps any broad value already on a reused instance.
            string broad = reader.ReadString();
            if ((broad) != (null))
            {
                value.broad = broad;
            }
            if ((value) == null)
            {
                NGReqLeagueLeaderOP created = new NGReqLeagueLeaderOP();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes version (uint64), then page (uint32). NGReqLeagueMemberList below uses the same
        /// two-field layout.
        /// </summary>
        private static void WriteNGReqLeagueList(NGReqLeagueList value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqLeagueList)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqLeagueList)), value.GetType());
            }
            ProtoWriter.WriteUInt64(value.version, writer);
            ProtoWriter.WriteUInt32(value.page, writer);
        }

        private static NGReqLeagueList ReadNGReqLeagueList(NGReqLeagueList value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqLeagueList created = new NGReqLeagueList();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqLeagueList created = new NGReqLeagueList();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            ulong version = reader.ReadUInt64();
            value.version = version;
            if ((value) == null)
            {
                NGReqLeagueList created = new NGReqLeagueList();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            uint page = reader.ReadUInt32();
            value.page = page;
            if ((value) == null)
            {
                NGReqLeagueList created = new NGReqLeagueList();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Encodes dwLeagueId as a 16-bit element count followed by each id as a uint32. For
        /// example, ids {7, 9} give count 2, then 7, then 9. An empty list gives only a count of 0,
        /// and a null list writes nothing at all.
        /// </summary>
        private static void WriteNGReqLeagueLobbyInfoOther(NGReqLeagueLobbyInfoOther value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqLeagueLobbyInfoOther)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqLeagueLobbyInfoOther)), value.GetType());
            }
            List<uint> leagueIds = value.dwLeagueId;
            if ((leagueIds) == null)
            {
                return;
            }
            List<uint> list = leagueIds;
            int count = list.Count;
            // The count is emitted before any element, so the reader knows how many uint32 values
            // follow without needing a terminator.
            ProtoWriter.WriteUInt16(((ushort)(count)), writer);
            // The using block disposes the enumerator. Ids go out in list order, and the reader
            // keeps that order by appending.
            using (List<uint>.Enumerator enumerator = list.GetEnumerator())
            {
                while ((enumerator.MoveNext()))
                {
                    uint leagueId = enumerator.Current;
                    ProtoWriter.WriteUInt32(leagueId, writer);
                }
            }
        }

        private static NGReqLeagueLobbyInfoOther ReadNGReqLeagueLobbyInfoOther(NGReqLeagueLobbyInfoOther value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqLeagueLobbyInfoOther created = new NGReqLeagueLobbyInfoOther();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqLeagueLobbyInfoOther created = new NGReqLeagueLobbyInfoOther();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            List<uint> leagueIds = value.dwLeagueId;
            if ((leagueIds) == null)
            {
                List<uint> newList = new List<uint>();
                leagueIds = newList;
            }
            // Reads the count, then that many uint32 values, counting down. For example, a count
            // of 2 runs the loop twice and stops when remaining reaches 0. A count of 0 skips the
            // loop and reads no ids.
            ushort remaining = reader.ReadUInt16();
            while (remaining > 0)
            {
                // Elements are appended, so a list that already holds ids keeps them and gains the
                // decoded ones after them.
                leagueIds.Add(reader.ReadUInt32());
                remaining = ((ushort)(remaining - 1));
            }
            if ((value) == null)
            {
                NGReqLeagueLobbyInfoOther created = new NGReqLeagueLobbyInfoOther();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Sends only version as a uint64, with no page field, unlike the league list and member
        /// list requests.
        /// </summary>
        private static void WriteNGReqLeagueLogList(NGReqLeagueLogList value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqLeagueLogList)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqLeagueLogList)), value.GetType());
            }
            ProtoWriter.WriteUInt64(value.version, writer);
        }

        private static NGReqLeagueLogList ReadNGReqLeagueLogList(NGReqLeagueLogList value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqLeagueLogList created = new NGReqLeagueLogList();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqLeagueLogList created = new NGReqLeagueLogList();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            ulong version = reader.ReadUInt64();
            value.version = version;
            if ((value) == null)
            {
                NGReqLeagueLogList created = new NGReqLeagueLogList();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Like the flag-info request, this is an empty message: only the exact-type check runs and
        /// nothing is written.
        /// </summary>
        private static void WriteNGReqLeagueMainInfo(NGReqLeagueMainInfo value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqLeagueMainInfo)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqLeagueMainInfo)), value.GetType());
            }
        }

        /// <summary>
        /// Returns the supplied instance untouched, or a new noted one when value is null. No
        /// reader data is consumed.
        /// </summary>
        private static NGReqLeagueMainInfo ReadNGReqLeagueMainInfo(NGReqLeagueMainInfo value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqLeagueMainInfo created = new NGReqLeagueMainInfo();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqLeagueMainInfo created = new NGReqLeagueMainInfo();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Uses the same layout as NGReqLeagueList: version, then page.
        /// </summary>
        private static void WriteNGReqLeagueMemberList(NGReqLeagueMemberList value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqLeagueMemberList)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqLeagueMemberList)), value.GetType());
            }
            ProtoWriter.WriteUInt64(value.version, writer);
            ProtoWriter.WriteUInt32(value.page, writer);
        }

        private static NGReqLeagueMemberList ReadNGReqLeagueMemberList(NGReqLeagueMemberList value, ProtoReader reader)
        {
            if ((value) == null)
            {
                NGReqLeagueMemberList created = new NGReqLeagueMemberList();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            if ((value) == null)
            {
                NGReqLeagueMemberList created = new NGReqLeagueMemberList();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            ulong version = reader.ReadUInt64();
            value.version = version;
            if ((value) == null)
            {
                NGReqLeagueMemberList created = new NGReqLeagueMemberList();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // page is read after version, matching the two WriteUInt calls in
            // WriteNGReqLeagueMemberList.
            uint page = reader.ReadUInt32();
            value.page = page;
            if ((value) == null)
            {
                NGReqLeagueMemberList created = new NGReqLeagueMemberList();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes leagueID as a uint32, followed by operation as one byte, in that order.
        /// </summary>
        private static void WriteNGReqLeagueMemberOP(NGReqLeagueMemberOP value, ProtoWriter writer)
        {
            if ((value.GetType()) != (typeof(NGReqLeagueMemberOP)))
            {
                TypeModel.ThrowUnexpectedSubtype((typeof(NGReqLeagueMemberOP)), value.GetType());
            }
            ProtoWriter.WriteUInt32(value.leagueID, writer);
            ProtoWriter.WriteByte(value.operation, writer);
        }
    }
}
