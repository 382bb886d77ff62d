/*
 * Converts a set of game protocol records to and from a positional binary stream, one Write/Read
 * pair per record type, all as static members of the partial ProtocolSerializer. Each writer emits
 * fields in a fixed order with fixed widths (UInt32, UInt16, Byte, strings) and no field markers,
 * and the matching reader consumes them in that same order, so a pair must change together. Lists
 * go out as a UInt16 count followed by the elements, each encoded by another record's method such
 * as WriteIdCount or WriteIDCCampRes, and readers mirror this by calling the matching Read method
 * per element. Readers accept an existing instance to fill, or null to create one, and nested
 * records are read into the instance the parent already holds.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using OneBuf.Meta;
    using System.Collections.Generic;

    public sealed partial class ProtocolSerializer : TypeModel
    {
        /// <summary>
        /// Reads a slot number as UInt32 followed by a nested IdCount, in that order; the nested
        /// record is handed to ReadIdCount together with whatever ic the object already holds.
        /// </summary>
        private static PIDCOUNT ReadPIDCOUNT(PIDCOUNT obj, ProtoReader source)
        {
            // Only instances created here are passed to ProtoReader.NoteObject; a caller-supplied
            // obj is filled in place without that call.
            if (obj == null)
            {
                obj = new PIDCOUNT();
                ProtoReader.NoteObject(obj, source);
            }
            obj = obj ?? new PIDCOUNT();
            uint num = 0;
            num = source.ReadUInt32();
            obj.slot = num;
            obj = obj ?? new PIDCOUNT();
            // Passing the current ic lets ReadIdCount work on the existing nested instance; a
            // non-null result is stored back into ic, and a null result leaves ic as it was.
            IdCount count = ReadIdCount(obj.ic, source);
            if (count != null)
            {
                obj.ic = count;
            }
            return (obj ?? new PIDCOUNT());
        }

        /// <summary>
        /// Layout: four UInt32 values (dwID, dwCount, dwGotCount, dwMaxCount), then wTitle, then
        /// PkgIdCount as a UInt16 count and one IdCount per entry. Nothing in the stream marks
        /// which field is which, so this order must match ReadPkgLimitCharge exactly.
        /// </summary>
        private static void WritePkgLimitCharge(PkgLimitCharge obj, ProtoWriter dest)
        {
            // Only the exact PkgLimitCharge type is accepted; a derived instance goes to
            // ThrowUnexpectedSubtype, and a null obj fails at the GetType call itself.
            if (obj.GetType() != typeof(PkgLimitCharge))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(PkgLimitCharge), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.dwID, dest);
            ProtoWriter.WriteUInt32(obj.dwCount, dest);
            ProtoWriter.WriteUInt32(obj.dwGotCount, dest);
            ProtoWriter.WriteUInt32(obj.dwMaxCount, dest);
            // The title is written only when it is non-null; a null title contributes no bytes at
            // this position.
            string wTitle = obj.wTitle;
            if (wTitle != null)
            {
                ProtoWriter.WriteString(wTitle, dest);
            }
            List<IdCount> pkgIdCount = obj.PkgIdCount;
            if (pkgIdCount != null)
            {
                List<IdCount> list2 = pkgIdCount;
                int count = list2.Count;
                // The count prefix is a UInt16, holding 0 through 65535; an empty list writes 0
                // and no elements.
                ProtoWriter.WriteUInt16((ushort) count, dest);
                // Elements are written in list order, which is the order the reader appends them.
                foreach (IdCount count2 in list2)
                {
                    WriteIdCount(count2, dest);
                }
            }
        }

        /// <summary>
        /// Mirrors WritePkgLimitCharge field by field: the four UInt32 values land in dwID,
        /// dwCount, dwGotCount and dwMaxCount in that sequence, followed by the title and the
        /// IdCount list.
        /// </summary>
        private static PkgLimitCharge ReadPkgLimitCharge(PkgLimitCharge obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new PkgLimitCharge();
                ProtoReader.NoteObject(obj, source);
            }
            obj = obj ?? new PkgLimitCharge();
            uint num = 0;
            num = source.ReadUInt32();
            obj.dwID = num;
            obj = obj ?? new PkgLimitCharge();
            num = source.ReadUInt32();
            obj.dwCount = num;
            obj = obj ?? new PkgLimitCharge();
            num = source.ReadUInt32();
            obj.dwGotCount = num;
            obj = obj ?? new PkgLimitCharge();
            num = source.ReadUInt32();
            obj.dwMaxCount = num;
            obj = obj ?? new PkgLimitCharge();
            string str = source.ReadString();
            // A null from ReadString leaves any wTitle already on a supplied obj unchanged.
            if (str != null)
            {
                obj.wTitle = str;
            }
            obj = obj ?? new PkgLimitCharge();
            List<IdCount> pkgIdCount = obj.PkgIdCount;
            pkgIdCount = pkgIdCount ?? new List<IdCount>();
            // The loop counts down from the UInt16 prefix: a prefix of 3 runs with i = 3, 2, 1 and
            // reads three IdCount records, while a prefix of 0 reads none.
            for (ushort i = source.ReadUInt16(); i > 0; i = (ushort) (i - 1))
            {
                // Each element is read with null, so every entry is decoded into its own IdCount
                // instead of reusing an earlier one.
                pkgIdCount.Add(ReadIdCount(null, source));
            }
            return (obj ?? new PkgLimitCharge());
        }

        /// <summary>
        /// Writes two UInt32 fields, propID then percent; percent goes out as a plain unsigned
        /// integer with no scaling applied here.
        /// </summary>
        private static void WriteQuenches(Quenches obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(Quenches))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Quenches), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.propID, dest);
            ProtoWriter.WriteUInt32(obj.percent, dest);
        }

        /// <summary>
        /// Reads propID then percent in the writer's order; both have the same width, so swapping
        /// the two reads would silently exchange the values rather than fail.
        /// </summary>
        private static Quenches ReadQuenches(Quenches obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new Quenches();
                ProtoReader.NoteObject(obj, source);
            }
            obj = obj ?? new Quenches();
            uint num = 0;
            num = source.ReadUInt32();
            obj.propID = num;
            obj = obj ?? new Quenches();
            num = source.ReadUInt32();
            obj.percent = num;
            return (obj ?? new Quenches());
        }

        /// <summary>
        /// Layout: unRecruitCount as UInt32, status as a single byte, then itemarray as a UInt16
        /// count followed by IdCount records.
        /// </summary>
        private static void WriteRecruitData(RecruitData obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(RecruitData))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(RecruitData), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.unRecruitCount, dest);
            // status takes exactly one byte, so ReadRecruitData must use ReadByte at the same
            // position or every later field shifts.
            ProtoWriter.WriteByte(obj.status, dest);
            List<IdCount> itemarray = obj.itemarray;
            if (itemarray != null)
            {
                List<IdCount> list2 = itemarray;
                int count = list2.Count;
                ProtoWriter.WriteUInt16((ushort) count, dest);
                foreach (IdCount count2 in list2)
                {
                    WriteIdCount(count2, dest);
                }
            }
        }

        /// <summary>
        /// Reads unRecruitCount, the one-byte status and the itemarray entries in the order
        /// WriteRecruitData produced them.
        /// </summary>
        private static RecruitData ReadRecruitData(RecruitData obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new RecruitData();
                ProtoReader.NoteObject(obj, source);
            }
            obj = obj ?? new RecruitData();
            uint num = 0;
            num = source.ReadUInt32();
            obj.unRecruitCount = num;
            obj = obj ?? new RecruitData();
            byte num2 = 0;
            num2 = source.ReadByte();
            obj.status = num2;
            obj = obj ?? new RecruitData();
            List<IdCount> itemarray = obj.itemarray;
            itemarray = itemarray ?? new List<IdCount>();
            // Counts down from the UInt16 prefix; for a prefix of 2 it reads two IdCount records,
            // each into a new instance since null is passed.
            for (ushort i = source.ReadUInt16(); i > 0; i = (ushort) (i - 1))
            {
                itemarray.Add(ReadIdCount(null, source));
            }
            return (obj ?? new RecruitData());
        }

        /// <summary>
        /// Writes fragmentID then count as UInt32 values, read back in the same order by
        /// ReadReqAckChangeFragConvert.
        /// </summary>
        private static void WriteReqAckChangeFragConvert(ReqAckChangeFragConvert obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(ReqAckChangeFragConvert))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(ReqAckChangeFragConvert), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.fragmentID, dest);
            ProtoWriter.WriteUInt32(obj.count, dest);
        }

        /// <summary>
        /// Fills fragmentID and then count from two consecutive UInt32 reads, matching the writer's
        /// order.
        /// </summary>
        private static ReqAckChangeFragConvert ReadReqAckChangeFragConvert(ReqAckChangeFragConvert obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new ReqAckChangeFragConvert();
                ProtoReader.NoteObject(obj, source);
            }
            obj = obj ?? new ReqAckChangeFragConvert();
            uint num = 0;
            num = source.ReadUInt32();
            obj.fragmentID = num;
            obj = obj ?? new ReqAckChangeFragConvert();
            num = source.ReadUInt32();
            obj.count = num;
            return (obj ?? new ReqAckChangeFragConvert());
        }

        /// <summary>
        /// Writes roleId then score, both UInt32, the order ReadRoleAndScore expects.
        /// </summary>
        private static void WriteRoleAndScore(RoleAndScore obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(RoleAndScore))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(RoleAndScore), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.roleId, dest);
            ProtoWriter.WriteUInt32(obj.score, dest);
        }

        /// <summary>
        /// Reads roleId and then score; both are UInt32, so the read order alone decides which
        /// value lands where.
        /// </summary>
        private static RoleAndScore ReadRoleAndScore(RoleAndScore obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new RoleAndScore();
                ProtoReader.NoteObject(obj, source);
            }
            obj = obj ?? new RoleAndScore();
            uint num = 0;
            num = source.ReadUInt32();
            obj.roleId = num;
            obj = obj ?? new RoleAndScore();
            num = source.ReadUInt32();
            obj.score = num;
            return (obj ?? new RoleAndScore());
        }

        /// <summary>
        /// Layout: a nested RoleShowInfo, then the hero list, then the form list of
        /// UInt32 ids. A null showInfo is written as an empty one, since the reader always reads it.
        /// </summary>
        private static void WriteRoleFormInfo(RoleFormInfo obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(RoleFormInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(RoleFormInfo), obj.GetType());
            }
            RoleShowInfo showInfo = obj.showInfo;
            if (showInfo != null)
            {
                WriteRoleShowInfo(showInfo, dest);
            }
            else
            {
                // The reader sees the default field values of this fresh instance and cannot tell
                // it apart from a real record whose fields are all defaults.
                WriteRoleShowInfo(new RoleShowInfo(), dest);
            }
            List<CampHeroShowInfo> heros = obj.heros;
            if (heros != null)
            {
                List<CampHeroShowInfo> list2 = heros;
                int count = list2.Count;
                // The hero count is a UInt16 prefix, and each hero is then encoded by
                // WriteCampHeroShowInfo in list order.
                ProtoWriter.WriteUInt16((ushort) count, dest);
                foreach (CampHeroShowInfo info2 in list2)
                {
                    WriteCampHeroShowInfo(info2, dest);
                }
            }
            List<uint> form = obj.form;
            if (form != null)
            {
                List<uint> list3 = form;
                int num2 = list3.Count;
                // The form list has its own UInt16 count, independent of the hero count; with 2
                // heroes and 5 form ids the stream holds 2, two hero records, 5, then five UInt32
                // values.
                ProtoWriter.WriteUInt16((ushort) num2, dest);
                foreach (uint num3 in list3)
                {
                    ProtoWriter.WriteUInt32(num3, dest);
                }
            }
        }

        /// <summary>
        /// Reads the nested RoleShowInfo into the instance obj already holds, then the hero list
        /// and the form id list, each preceded by its own UInt16 count.
        /// </summary>
        private static RoleFormInfo ReadRoleFormInfo(RoleFormInfo obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new RoleFormInfo();
                ProtoReader.NoteObject(obj, source);
            }
            obj = obj ?? new RoleFormInfo();
            // ReadRoleShowInfo fills the existing showInfo when there is one and creates one when
            // it is null, returning a non-null instance in both cases.
            RoleShowInfo showInfo = ReadRoleShowInfo(obj.showInfo, source);
            if (showInfo != null)
            {
                obj.showInfo = showInfo;
            }
            obj = obj ?? new RoleFormInfo();
            List<CampHeroShowInfo> heros = obj.heros;
            heros = heros ?? new List<CampHeroShowInfo>();
            for (ushort i = source.ReadUInt16(); i > 0; i = (ushort) (i - 1))
            {
                // Each hero is decoded into a new CampHeroShowInfo because null is passed.
                heros.Add(ReadCampHeroShowInfo(null, source));
            }
            obj = obj ?? new RoleFormInfo();
            List<uint> form = obj.form;
            form = form ?? new List<uint>();
            // The second count is read only after every hero record has been consumed, so it sits
            // directly behind the last hero in the stream.
            for (ushort j = source.ReadUInt16(); j > 0; j = (ushort) (j - 1))
            {
                form.Add(source.ReadUInt32());
            }
            return (obj ?? new RoleFormInfo());
        }

        /// <summary>
        /// Layout: dwFormId, the HeroShowInfo list, the form id list, then dwFormPower; unlike
        /// RoleFormInfo there is no nested RoleShowInfo, and one UInt32 trails both lists.
        /// </summary>
        private static void WriteRoleFormInfoWithPowerStar(RoleFormInfoWithPowerStar obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(RoleFormInfoWithPowerStar))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(RoleFormInfoWithPowerStar), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.dwFormId, dest);
            List<HeroShowInfo> heros = obj.heros;
            if (heros != null)
            {
                List<HeroShowInfo> list2 = heros;
                int count = list2.Count;
                ProtoWriter.WriteUInt16((ushort) count, dest);
                foreach (HeroShowInfo info2 in list2)
                {
                    WriteHeroShowInfo(info2, dest);
                }
            }
            List<uint> form = obj.form;
            if (form != null)
            {
                List<uint> list3 = form;
                int num2 = list3.Count;
                ProtoWriter.WriteUInt16((ushort) num2, dest);
                foreach (uint num3 in list3)
                {
                    ProtoWriter.WriteUInt32(num3, dest);
                }
            }
            // dwFormPower comes after both lists, so a reader can reach it only after consuming
            // every hero and form entry.
            ProtoWriter.WriteUInt32(obj.dwFormPower, dest);
        }

        /// <summary>
        /// Mirrors the writer: dwFormId, heroes via ReadHeroShowInfo, form ids, then dwFormPower.
        /// </summary>
        private static RoleFormInfoWithPowerStar ReadRoleFormInfoWithPowerStar(RoleFormInfoWithPowerStar obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new RoleFormInfoWithPowerStar();
                ProtoReader.NoteObject(obj, source);
            }
            obj = obj ?? new RoleFormInfoWithPowerStar();
            uint num = 0;
            num = source.ReadUInt32();
            obj.dwFormId = num;
            obj = obj ?? new RoleFormInfoWithPowerStar();
            List<HeroShowInfo> heros = obj.heros;
            heros = heros ?? new List<HeroShowInfo>();
            for (ushort i = source.ReadUInt16(); i > 0; i = (ushort) (i - 1))
            {
                heros.Add(ReadHeroShowInfo(null, source));
            }
            obj = obj ?? new RoleFormInfoWithPowerStar();
            List<uint> form = obj.form;
            form = form ?? new List<uint>();
            for (ushort j = source.ReadUInt16(); j > 0; j = (ushort) (j - 1))
            {
                form.Add(source.ReadUInt32());
            }
            obj = obj ?? new RoleFormInfoWithPowerStar();
            // This value is found only if both lists above were consumed to the exact byte; any
            // difference in element encoding shifts it.
            num = source.ReadUInt32();
            obj.dwFormPower = num;
            return (obj ?? new RoleFormInfoWithPowerStar());
        }

        /// <summary>
        /// Writes dwUserId then vecForms as a UInt16 count and one UInt32 per form id; for ids 4
        /// and 9 the stream holds dwUserId, 2, 4, 9.
        /// </summary>
        private static void WriteRoleFormReqForms(RoleFormReqForms obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(RoleFormReqForms))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(RoleFormReqForms), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.dwUserId, dest);
            List<uint> vecForms = obj.vecForms;
            if (vecForms != null)
            {
                List<uint> list2 = vecForms;
                int count = list2.Count;
                ProtoWriter.WriteUInt16((ushort) count, dest);
                foreach (uint num2 in list2)
                {
                    ProtoWriter.WriteUInt32(num2, dest);
                }
            }
        }

        /// <summary>
        /// Reads dwUserId, then a UInt16 count and that many UInt32 form ids.
        /// </summary>
        private static RoleFormReqForms ReadRoleFormReqForms(RoleFormReqForms obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new RoleFormReqForms();
                ProtoReader.NoteObject(obj, source);
            }
            obj = obj ?? new RoleFormReqForms();
            uint num = 0;
            num = source.ReadUInt32();
            obj.dwUserId = num;
            obj = obj ?? new RoleFormReqForms();
            List<uint> vecForms = obj.vecForms;
            vecForms = vecForms ?? new List<uint>();
            // Counts down from the prefix: a prefix of 2 reads two ids, a prefix of 0 reads none.
            for (ushort i = source.ReadUInt16(); i > 0; i = (ushort) (i - 1))
            {
                vecForms.Add(source.ReadUInt32());
            }
            return (obj ?? new RoleFormReqForms());
        }

        /// <summary>
        /// Layout: roleId, roleName, four UInt16 values (level, vipLevel, campId, campTitle), six
        /// UInt32 values (arenaZoneId, arenaZoneRank, avatarId, mainHeroId, mainFormPower,
        /// leagueId) and leagueName last. WriteRoleFormInfo also calls this, so the same layout
        /// appears nested inside that record.
        /// </summary>
        private static void WriteRoleShowInfo(RoleShowInfo obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(RoleShowInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(RoleShowInfo), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.roleId, dest);
            string roleName = obj.roleName;
            if (roleName != null)
            {
                ProtoWriter.WriteString(roleName, dest);
            }
            // These four fields are UInt16 while the surrounding ids are UInt32; the reader must
            // use the same width for each field.
            ProtoWriter.WriteUInt16(obj.level, dest);
            ProtoWriter.WriteUInt16(obj.vipLevel, dest);
            ProtoWriter.WriteUInt16(obj.campId, dest);
            ProtoWriter.WriteUInt16(obj.campTitle, dest);
            ProtoWriter.WriteUInt32(obj.arenaZoneId, dest);
            ProtoWriter.WriteUInt32(obj.arenaZoneRank, dest);
            ProtoWriter.WriteUInt32(obj.avatarId, dest);
            ProtoWriter.WriteUInt32(obj.mainHeroId, dest);
            ProtoWriter.WriteUInt32(obj.mainFormPower, dest);
            ProtoWriter.WriteUInt32(obj.leagueId, dest);
            string leagueName = obj.leagueName;
            if (leagueName != null)
            {
                ProtoWriter.WriteString(leagueName, dest);
            }
        }

        /// <summary>
        /// Reads the fields in the writer's order and always returns a non-null instance: the
        /// passed obj if given, otherwise a new one passed to NoteObject. ReadRoleFormInfo relies
        /// on this when it passes its current showInfo.
        /// </summary>
        private static RoleShowInfo ReadRoleShowInfo(RoleShowInfo obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new RoleShowInfo();
                ProtoReader.NoteObject(obj, source);
            }
            obj = obj ?? new RoleShowInfo();
            uint num = 0;
            num = source.ReadUInt32();
            obj.roleId = num;
            obj = obj ?? new RoleShowInfo();
            string str = source.ReadString();
            // A null roleName from the reader keeps the value a supplied obj already had.
            if (str != null)
            {
                obj.roleName = str;
            }
            obj = obj ?? new RoleShowInfo();
            ushort num2 = 0;
            num2 = source.ReadUInt16();
            obj.level = num2;
            obj = obj ?? new RoleShowInfo();
            num2 = source.ReadUInt16();
            obj.vipLevel = num2;
            obj = obj ?? new RoleShowInfo();
            num2 = source.ReadUInt16();
            obj.campId = num2;
            obj = obj ?? new RoleShowInfo();
            num2 = source.ReadUInt16();
            obj.campTitle = num2;
            obj = obj ?? new RoleShowInfo();
            num = source.ReadUInt32();
            obj.arenaZoneId = num;
            obj = obj ?? new RoleShowInfo();
            num = source.ReadUInt32();
            obj.arenaZoneRank = num;
            obj = obj ?? new RoleShowInfo();
            num = source.ReadUInt32();
            obj.avatarId = num;
            obj = obj ?? new RoleShowInfo();
            num = source.ReadUInt32();
            obj.mainHeroId = num;
            obj = obj ?? new RoleShowInfo();
            num = source.ReadUInt32();
            obj.mainFormPower = num;
            obj = obj ?? new RoleShowInfo();
            num = source.ReadUInt32();
            obj.leagueId = num;
            obj = obj ?? new RoleShowInfo();
            // leagueName is the last field, so the record ends right after this read.
            string str2 = source.ReadString();
            if (str2 != null)
            {
                obj.leagueName = str2;
            }
            return (obj ?? new RoleShowInfo());
        }

        /// <summary>
        /// Writes roleId as UInt32 and titleId as UInt16, the same widths and order ReadRoleTitle
        /// uses.
        /// </summary>
        private static void WriteRoleTitle(RoleTitle obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(RoleTitle))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(RoleTitle), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.roleId, dest);
            ProtoWriter.WriteUInt16(obj.titleId, dest);
        }

        /// <summary>
        /// Reads a UInt32 roleId and then a UInt16 titleId.
        /// </summary>
        private static RoleTitle ReadRoleTitle(RoleTitle obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new RoleTitle();
                ProtoReader.NoteObject(obj, source);
            }
            obj = obj ?? new RoleTitle();
            uint num = 0;
            num = source.ReadUInt32();
            obj.roleId = num;
            obj = obj ?? new RoleTitle();
            ushort num2 = 0;
            num2 = source.ReadUInt16();
            obj.titleId = num2;
            return (obj ?? new RoleTitle());
        }

        /// <summary>
        /// Layout: dwFashionId as UInt32, byForeverFlag as one byte, then dwTimeRemain as UInt32.
        /// </summary>
        private static void WriteSFashionHas(SFashionHas obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(SFashionHas))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SFashionHas), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.dwFashionId, dest);
            ProtoWriter.WriteByte(obj.byForeverFlag, dest);
            ProtoWriter.WriteUInt32(obj.dwTimeRemain, dest);
        }

        /// <summary>
        /// Reads the three fields with the writer's widths; the single ReadByte between the two
        /// UInt32 reads keeps dwTimeRemain aligned.
        /// </summary>
        private static SFashionHas ReadSFashionHas(SFashionHas obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new SFashionHas();
                ProtoReader.NoteObject(obj, source);
            }
            obj = obj ?? new SFashionHas();
            uint num = 0;
            num = source.ReadUInt32();
            obj.dwFashionId = num;
            obj = obj ?? new SFashionHas();
            byte num2 = 0;
            num2 = source.ReadByte();
            obj.byForeverFlag = num2;
            obj = obj ?? new SFashionHas();
            num = source.ReadUInt32();
            obj.dwTimeRemain = num;
            return (obj ?? new SFashionHas());
        }

        /// <summary>
        /// Layout: dwPrimaryKey, dwFashionHeroId, byForeverFlag as one byte, dwTimeRemain, then two
        /// IDCCampRes lists, vecCost followed by vecItemCost, each with its own UInt16 count.
        /// </summary>
        private static void WritesHeroFashionInfo(sHeroFashionInfo obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(sHeroFashionInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(sHeroFashionInfo), obj.GetType());
            }
            ProtoWriter.WriteUInt32(obj.dwPrimaryKey, dest);
            ProtoWriter.WriteUInt32(obj.dwFashionHeroId, dest);
            ProtoWriter.WriteByte(obj.byForeverFlag, dest);
            ProtoWriter.WriteUInt32(obj.dwTimeRemain, dest);
            List<IDCCampRes> vecCost = obj.vecCost;
            if (vecCost != null)
            {
                List<IDCCampRes> list2 = vecCost;
                int count = list2.Count;
                ProtoWriter.WriteUInt16((ushort) count, dest);
                foreach (IDCCampRes res2 in list2)
                {
                    WriteIDCCampRes(res2, dest);
                }
            }
            // vecItemCost follows vecCost directly; with one cost entry and no item entries the
            // tail holds 1, one IDCCampRes record, then 0.
            List<IDCCampRes> vecItemCost = obj.vecItemCost;
            if (vecItemCost != null)
            {
                List<IDCCampRes> list3 = vecItemCost;
                int num2 = list3.Count;
                ProtoWriter.WriteUInt16((ushort) num2, dest);
                foreach (IDCCampRes res3 in list3)
                {
                    WriteIDCCampRes(res3, dest);
                }
            }
        }

        /// <summary>
        /// Reads the four scalars in writer order, then the two IDCCampRes lists. The second count
        /// is read only after every vecCost element, so ReadIDCCampRes must consume exactly what
        /// WriteIDCCampRes wrote.
        /// </summary>
        private static sHeroFashionInfo ReadsHeroFashionInfo(sHeroFashionInfo obj, ProtoReader source)
        {
            if (obj == null)
            {
                obj = new sHeroFashionInfo();
                ProtoReader.NoteObject(obj, source);
            }
            obj = obj ?? new sHeroFashionInfo();
            uint num = 0;
            num = source.ReadUInt32();
            obj.dwPrimaryKey = num;
            obj = obj ?? new sHeroFashionInfo();
            num = source.ReadUInt32();
            obj.dwFashionHeroId = num;
            obj = obj ?? new sHeroFashionInfo();
            byte num2 = 0;
            num2 = source.ReadByte();
            obj.byForeverFlag = num2;
            obj = obj ?? new sHeroFashionInfo();
            num = source.ReadUInt32();
            obj.dwTimeRemain = num;
            obj = obj ?? new sHeroFashionInfo();
            List<IDCCampRes> vecCost = obj.vecCost;
            vecCost = vecCost ?? new List<IDCCampRes>();
            // Counts down from the vecCost prefix and reads each element into a new IDCCampRes.
            for (ushort i = source.ReadUInt16(); i > 0; i = (ushort) (i - 1))
            {
                vecCost.Add(ReadIDCCampRes(null, source));
            }
            obj = obj ?? new sHeroFashionInfo();
            List<IDCCampRes> vecItemCost = obj.vecItemCost;
            vecItemCost = vecItemCost ?? new List<IDCCampRes>();
            // The vecItemCost prefix is read next; a prefix of 0 ends the record without reading
            // any further elements.
            for (ushort j = source.ReadUInt16(); j > 0; j = (ushort) (j - 1))
            {
                vecItemCost.Add(ReadIDCCampRes(null, source));
            }
            return (obj ?? new sHeroFashionInfo());
        }
    }
}
