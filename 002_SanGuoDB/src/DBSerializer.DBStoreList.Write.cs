/*
 * Serializes a DBStoreList into protobuf wire format by hand through protobuf-net's ProtoWriter.
 * Write first rejects any instance whose runtime type is not exactly DBStoreList. It then walks
 * 230 list members in ascending field order from 1 to 230. Each element becomes its own
 * length-delimited record: a field header, StartSubItem, the element type's own Write overload,
 * then EndSubItem with the matching token. Null lists are skipped and leave nothing in the output,
 * and extension data held by the model is appended after all known fields. The one writer is
 * passed through every call, so nesting and call order fix the byte layout.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SanGuo.DB;

namespace SanGuo.DB
{
    public sealed partial class DBSerializer : TypeModel
    {
        /// <summary>
        /// Writes only the body fields of the DBStoreList; no header or length prefix for the
        /// DBStoreList itself is produced here. A null model throws at the GetType call below
        /// before any byte is written.
        /// </summary>
        private static void Write(DBStoreList model, ProtoWriter writer)
        {
            // This compares exact types rather than using "is", so an instance of a class derived
            // from DBStoreList fails the test. Writing such an instance here would emit only the
            // base members and silently lose its own.
            if (model.GetType() != typeof(DBStoreList))
            {
                // ThrowUnexpectedSubtype is the TypeModel helper that throws, so nothing after
                // this point runs for a subtype and the writer has not been touched yet.
                ThrowUnexpectedSubtype(typeof(DBStoreList), model.GetType());
            }

            {
                // Every block below has this shape: read one list member into seq, skip it when
                // null, otherwise emit one key plus one framed sub-message per element. Only the
                // element type and the field number change from block to block.
                List<ActiveRecruitTimes> seq = model.listActiveRecruitTimes;
                // This null check is the only guard. A null list and an empty list both produce
                // zero bytes for the field, so a reader cannot tell them apart.
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 1 for listActiveRecruitTimes: the key is (1 << 3) | 2 = 10, sent
                        // as the single varint byte 0x0A, because wire type String is protobuf
                        // wire type 2, length-delimited.
                        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        // StartSubItem opens a length-delimited frame for the element and returns
                        // a token for it; nested writes land inside that frame until the token is
                        // handed back.
                        var token = ProtoWriter.StartSubItem(item, writer);
                        // Overload resolution picks the Write that takes the static type
                        // ActiveRecruitTimes, which writes that record's own fields into the frame
                        // just opened.
                        Write(item, writer);
                        // EndSubItem closes the frame opened two lines above and settles its
                        // length. Tokens must be returned in reverse order of opening, so dropping
                        // or swapping these calls breaks the framing of everything written
                        // afterwards.
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ActiveRecruitbase> seq = model.listActiveRecruitbase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 2 for listActiveRecruitbase: key 8 × 2 + 2 = 18, one byte 0x12.
                        // Elements go out in list order, so a reader that appends in arrival order
                        // rebuilds the same sequence.
                        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Activity> seq = model.listActivity;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 3 for listActivity: key 26, byte 0x1A. Every element carries its
                        // own key, so k elements cost k key bytes plus their length prefixes and
                        // bodies.
                        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ActivityBase> seq = model.listActivityBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 4 for listActivityBase: key 34, byte 0x22. A reader that does not
                        // know field 4 can skip each record using its length prefix without
                        // parsing the body.
                        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ActivityFight> seq = model.listActivityFight;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 5 for listActivityFight: key 42, byte 0x2A. Readers match elements
                        // by this number and not by name, so renumbering it breaks data already
                        // written.
                        ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ActivityOpen> seq = model.listActivityOpen;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 6 for listActivityOpen: key 50, byte 0x32. The number must stay
                        // unique within DBStoreList, or a reader would see two lists' elements
                        // under one key.
                        ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<AllRank> seq = model.listAllRank;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 7 for listAllRank: key 58, byte 0x3A. Duplicate entries in the
                        // list are written twice, once per occurrence, and are not collapsed.
                        ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Arena> seq = model.listArena;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 8 for listArena: key 66, byte 0x42. A null listArena writes
                        // nothing here, which on the wire is the same as an empty list.
                        ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ArenaBase> seq = model.listArenaBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 9 for listArenaBase: key 74, byte 0x4A. The length-delimited frame
                        // lets the nested ArenaBase body be measured and skipped as one unit by
                        // any reader.
                        ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ArenaReward> seq = model.listArenaReward;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 10 for listArenaReward: key 82, byte 0x52. Elements keep list
                        // order on the wire, so the index of a reward in the list survives a round
                        // trip.
                        ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ArenaTopReward> seq = model.listArenaTopReward;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 11 for listArenaTopReward: key 90, byte 0x5A. Each element is
                        // framed on its own, so k elements produce k separate records, not one
                        // packed block.
                        ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Artifact> seq = model.listArtifact;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 12 for listArtifact: key 98, byte 0x62. Renumbering this field
                        // would make readers of existing data file Artifact records under the
                        // wrong list.
                        ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ArtifactSlot> seq = model.listArtifactSlot;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 13 for listArtifactSlot: key 106, byte 0x6A. An unknown field 13
                        // is skippable by its length prefix, so older readers tolerate it.
                        ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ArtifactStar> seq = model.listArtifactStar;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 14 for listArtifactStar: key 114, byte 0x72. Nothing here removes
                        // repeated elements, so duplicates in listArtifactStar reach the output
                        // unchanged.
                        ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ArtifactStrengthen> seq = model.listArtifactStrengthen;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 15 for listArtifactStrengthen: key 8 × 15 + 2 = 122, byte 0x7A.
                        // This is the last field number whose key fits in a single varint byte.
                        ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ArtifactUpgrade> seq = model.listArtifactUpgrade;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 16 for listArtifactUpgrade: key 130 is at least 128, so the varint
                        // takes two bytes, 0x82 0x01 (low seven bits 2 with the continuation bit,
                        // then 1).
                        ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ArtifactWash> seq = model.listArtifactWash;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 17 for listArtifactWash: key 138, bytes 0x8A 0x01. From here on
                        // every element costs two key bytes plus its frame.
                        ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Awake> seq = model.listAwake;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 18 for listAwake: key 146, bytes 0x92 0x01. A null listAwake and
                        // an empty one both leave field 18 absent from the output.
                        ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<BackGift> seq = model.listBackGift;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 19 for listBackGift: key 154, bytes 0x9A 0x01. Elements appear in
                        // list order, so readers see BackGift entries in the same sequence.
                        ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<BackLogin> seq = model.listBackLogin;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 20 for listBackLogin: key 162, bytes 0xA2 0x01. The frame around
                        // each element lets a reader unaware of field 20 skip it by length.
                        ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<BackPay> seq = model.listBackPay;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 21 for listBackPay: key 170, bytes 0xAA 0x01. Field numbers
                        // identify lists on the wire, so this one must not be reused by another
                        // member.
                        ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<BossChallengeCost> seq = model.listBossChallengeCost;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 22 for listBossChallengeCost: key 178, bytes 0xB2 0x01. Each
                        // element gets its own key rather than sharing a packed block.
                        ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<BossDrop> seq = model.listBossDrop;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 23 for listBossDrop: key 186, bytes 0xBA 0x01. Repeated BossDrop
                        // entries are emitted once per occurrence, with no deduplication.
                        ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<BossReward> seq = model.listBossReward;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 24 for listBossReward: key 194, bytes 0xC2 0x01. A null list is
                        // skipped, so field 24 may be entirely missing from the stream.
                        ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<BuyDirect> seq = model.listBuyDirect;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 25 for listBuyDirect: key 202, bytes 0xCA 0x01. Changing this
                        // number would break decoding of data written before the change.
                        ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampActOpen> seq = model.listCampActOpen;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 26 for listCampActOpen: key 210, bytes 0xD2 0x01. List order is
                        // wire order, which readers rely on to rebuild the sequence.
                        ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampBase> seq = model.listCampBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 27 for listCampBase: key 218, bytes 0xDA 0x01. k CampBase elements
                        // mean k framed records, each costing two key bytes plus its length
                        // prefix.
                        ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampBattleKillAward> seq = model.listCampBattleKillAward;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 28 for listCampBattleKillAward: key 226, bytes 0xE2 0x01. Readers
                        // that lack field 28 skip each record by its length prefix.
                        ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampBattlePersonalTask> seq = model.listCampBattlePersonalTask;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 29 for listCampBattlePersonalTask: key 234, bytes 0xEA 0x01. A
                        // null or empty list writes nothing under field 29.
                        ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampBattleSlot> seq = model.listCampBattleSlot;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 30 for listCampBattleSlot: key 242, bytes 0xF2 0x01. The number
                        // must differ from every other field here or elements would mix on read.
                        ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampBattleSpot> seq = model.listCampBattleSpot;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 31 for listCampBattleSpot: key 250, bytes 0xFA 0x01. Key 250 is
                        // still below 16384, so two varint bytes suffice.
                        ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampBattleSpotLine> seq = model.listCampBattleSpotLine;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 32 for listCampBattleSpotLine: key 258, bytes 0x82 0x02. The
                        // second byte increments at each multiple of 16 field numbers, here 32 >>
                        // 4 = 2.
                        ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampBattleTask> seq = model.listCampBattleTask;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 33 for listCampBattleTask: key 266, bytes 0x8A 0x02. Entries are
                        // written in list order, including any duplicates.
                        ProtoWriter.WriteFieldHeader(33, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampBattleTaskOpen> seq = model.listCampBattleTaskOpen;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 34 for listCampBattleTaskOpen: key 274, bytes 0x92 0x02. A null
                        // listCampBattleTaskOpen leaves field 34 absent, the same as an empty
                        // list.
                        ProtoWriter.WriteFieldHeader(34, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampBattleTaskType> seq = model.listCampBattleTaskType;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 35 for listCampBattleTaskType: key 282, bytes 0x9A 0x02. Each
                        // record's length prefix lets unknown-field readers step over it.
                        ProtoWriter.WriteFieldHeader(35, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampGrain> seq = model.listCampGrain;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 36 for listCampGrain: key 290, bytes 0xA2 0x02. Renumbering would
                        // send existing CampGrain data to a different list on read.
                        ProtoWriter.WriteFieldHeader(36, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampMine> seq = model.listCampMine;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 37 for listCampMine: key 298, bytes 0xAA 0x02. Each CampMine
                        // element is framed separately, so k elements cost k keys.
                        ProtoWriter.WriteFieldHeader(37, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampMineProduction> seq = model.listCampMineProduction;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 38 for listCampMineProduction: key 306, bytes 0xB2 0x02. Readers
                        // rebuild the list in the order the elements appear here.
                        ProtoWriter.WriteFieldHeader(38, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampMineScore> seq = model.listCampMineScore;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 39 for listCampMineScore: key 314, bytes 0xBA 0x02. The null guard
                        // means field 39 can be missing altogether.
                        ProtoWriter.WriteFieldHeader(39, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampMineUnlock> seq = model.listCampMineUnlock;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 40 for listCampMineUnlock: key 322, bytes 0xC2 0x02. Duplicate
                        // unlock entries are written as separate records.
                        ProtoWriter.WriteFieldHeader(40, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampMineUpgrade> seq = model.listCampMineUpgrade;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 41 for listCampMineUpgrade: key 330, bytes 0xCA 0x02. Field
                        // numbers, not names, tie these records to listCampMineUpgrade on read.
                        ProtoWriter.WriteFieldHeader(41, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampOfficeRank> seq = model.listCampOfficeRank;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 42 for listCampOfficeRank: key 338, bytes 0xD2 0x02. A reader
                        // without field 42 skips each frame by its length.
                        ProtoWriter.WriteFieldHeader(42, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampOfficeRight> seq = model.listCampOfficeRight;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 43 for listCampOfficeRight: key 346, bytes 0xDA 0x02. An empty
                        // list produces the same output as a null one: nothing.
                        ProtoWriter.WriteFieldHeader(43, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampPost> seq = model.listCampPost;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 44 for listCampPost: key 354, bytes 0xE2 0x02. List order is
                        // preserved on the wire for CampPost entries.
                        ProtoWriter.WriteFieldHeader(44, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampReward> seq = model.listCampReward;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 45 for listCampReward: key 362, bytes 0xEA 0x02. The number must
                        // stay unique here, or two lists would share one key.
                        ProtoWriter.WriteFieldHeader(45, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampRoleReward> seq = model.listCampRoleReward;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 46 for listCampRoleReward: key 370, bytes 0xF2 0x02. Each element
                        // is a separate length-delimited record, not part of a packed array.
                        ProtoWriter.WriteFieldHeader(46, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampThrough> seq = model.listCampThrough;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 47 for listCampThrough: key 378, bytes 0xFA 0x02. Repeated entries
                        // are written once per occurrence.
                        ProtoWriter.WriteFieldHeader(47, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampThroughItem> seq = model.listCampThroughItem;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 48 for listCampThroughItem: key 386, bytes 0x82 0x03, since 48 >>
                        // 4 = 3 and 48 & 15 = 0 gives a low byte of 0x80 | 2.
                        ProtoWriter.WriteFieldHeader(48, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CampTurntable> seq = model.listCampTurntable;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 49 for listCampTurntable: key 394, bytes 0x8A 0x03. A null list
                        // leaves field 49 out of the stream entirely.
                        ProtoWriter.WriteFieldHeader(49, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ChannelBase> seq = model.listChannelBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 50 for listChannelBase: key 402, bytes 0x92 0x03. ChannelBase
                        // records are written in list order.
                        ProtoWriter.WriteFieldHeader(50, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Chapter> seq = model.listChapter;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 51 for listChapter: key 410, bytes 0x9A 0x03. Renumbering this
                        // field would make earlier data decode into the wrong list.
                        ProtoWriter.WriteFieldHeader(51, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ChatBase> seq = model.listChatBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 52 for listChatBase: key 418, bytes 0xA2 0x03. The frame's length
                        // prefix lets a reader unaware of field 52 skip it.
                        ProtoWriter.WriteFieldHeader(52, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ChatNotice> seq = model.listChatNotice;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 53 for listChatNotice: key 426, bytes 0xAA 0x03. k notices produce
                        // k framed records with their own keys.
                        ProtoWriter.WriteFieldHeader(53, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Coin> seq = model.listCoin;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 54 for listCoin: key 434, bytes 0xB2 0x03. An empty listCoin
                        // writes no bytes, exactly like a null one.
                        ProtoWriter.WriteFieldHeader(54, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CoinPurchase> seq = model.listCoinPurchase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 55 for listCoinPurchase: key 442, bytes 0xBA 0x03. Duplicates are
                        // not merged; each entry becomes its own record.
                        ProtoWriter.WriteFieldHeader(55, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<CostBase> seq = model.listCostBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 56 for listCostBase: key 450, bytes 0xC2 0x03. This number must
                        // not collide with another field of DBStoreList.
                        ProtoWriter.WriteFieldHeader(56, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<DailySumPayReward> seq = model.listDailySumPayReward;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 57 for listDailySumPayReward: key 458, bytes 0xCA 0x03. Readers
                        // rebuild the rewards in the order written here.
                        ProtoWriter.WriteFieldHeader(57, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<DepreFactor> seq = model.listDepreFactor;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 58 for listDepreFactor: key 466, bytes 0xD2 0x03. A null list
                        // skips this field, so readers may find no field 58 at all.
                        ProtoWriter.WriteFieldHeader(58, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Dropbox> seq = model.listDropbox;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 59 for listDropbox: key 474, bytes 0xDA 0x03. Each record is
                        // skippable by length for readers that do not know field 59.
                        ProtoWriter.WriteFieldHeader(59, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Email> seq = model.listEmail;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 60 for listEmail: key 482, bytes 0xE2 0x03. Elements are framed
                        // one by one, so k emails cost k keys and k length prefixes.
                        ProtoWriter.WriteFieldHeader(60, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<EmailGM> seq = model.listEmailGM;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 61 for listEmailGM: key 490, bytes 0xEA 0x03. Renumbering would
                        // break decoding of data already written under 61.
                        ProtoWriter.WriteFieldHeader(61, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Equip> seq = model.listEquip;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 62 for listEquip: key 498, bytes 0xF2 0x03. Repeated Equip entries
                        // are written as many times as they occur.
                        ProtoWriter.WriteFieldHeader(62, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<EquipBase> seq = model.listEquipBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 63 for listEquipBase: key 506, bytes 0xFA 0x03. Null and empty
                        // lists both leave field 63 absent.
                        ProtoWriter.WriteFieldHeader(63, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<EquipCoinCost> seq = model.listEquipCoinCost;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 64 for listEquipCoinCost: key 514, bytes 0x82 0x04 (64 >> 4 = 4).
                        // List order becomes wire order.
                        ProtoWriter.WriteFieldHeader(64, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<EquipMaterialGroup> seq = model.listEquipMaterialGroup;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 65 for listEquipMaterialGroup: key 522, bytes 0x8A 0x04. The
                        // length prefix lets unknown-field readers step past each group.
                        ProtoWriter.WriteFieldHeader(65, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<EquipRecycle> seq = model.listEquipRecycle;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 66 for listEquipRecycle: key 530, bytes 0x92 0x04. This number is
                        // how readers route the records to listEquipRecycle, so it must stay
                        // unique.
                        ProtoWriter.WriteFieldHeader(66, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Errorcode> seq = model.listErrorcode;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 67 for listErrorcode: key 538, bytes 0x9A 0x04. Each Errorcode is
                        // its own framed record with its own key.
                        ProtoWriter.WriteFieldHeader(67, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<EventRecruit> seq = model.listEventRecruit;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 68 for listEventRecruit: key 546, bytes 0xA2 0x04. A null
                        // listEventRecruit writes nothing for field 68.
                        ProtoWriter.WriteFieldHeader(68, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Exchange> seq = model.listExchange;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 69 for listExchange: key 554, bytes 0xAA 0x04. Duplicate exchanges
                        // are written separately, in list order.
                        ProtoWriter.WriteFieldHeader(69, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ExchangeBase> seq = model.listExchangeBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 70 for listExchangeBase: key 562, bytes 0xB2 0x04. Changing this
                        // number would misroute existing ExchangeBase data.
                        ProtoWriter.WriteFieldHeader(70, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<FemaleFirstName> seq = model.listFemaleFirstName;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 71 for listFemaleFirstName: key 570, bytes 0xBA 0x04. Readers
                        // lacking field 71 skip each frame by its length.
                        ProtoWriter.WriteFieldHeader(71, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<FightBorn> seq = model.listFightBorn;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 72 for listFightBorn: key 578, bytes 0xC2 0x04. An empty list is
                        // indistinguishable from a null one in the output.
                        ProtoWriter.WriteFieldHeader(72, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<FightSet> seq = model.listFightSet;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 73 for listFightSet: key 586, bytes 0xCA 0x04. FightSet entries
                        // keep their list order on the wire.
                        ProtoWriter.WriteFieldHeader(73, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Form> seq = model.listForm;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 74 for listForm: key 594, bytes 0xD2 0x04. k Form elements produce
                        // k separate length-delimited records.
                        ProtoWriter.WriteFieldHeader(74, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<FormRestrict> seq = model.listFormRestrict;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 75 for listFormRestrict: key 602, bytes 0xDA 0x04. The number must
                        // stay distinct from all other fields written here.
                        ProtoWriter.WriteFieldHeader(75, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<FragConvert> seq = model.listFragConvert;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 76 for listFragConvert: key 610, bytes 0xE2 0x04. Repeated entries
                        // are emitted once per occurrence.
                        ProtoWriter.WriteFieldHeader(76, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Function> seq = model.listFunction;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 77 for listFunction: key 618, bytes 0xEA 0x04. A null list is
                        // skipped, leaving field 77 absent.
                        ProtoWriter.WriteFieldHeader(77, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<FunctionOpen> seq = model.listFunctionOpen;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 78 for listFunctionOpen: key 626, bytes 0xF2 0x04. Each frame's
                        // length lets readers that lack field 78 skip it.
                        ProtoWriter.WriteFieldHeader(78, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Fund> seq = model.listFund;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 79 for listFund: key 634, bytes 0xFA 0x04. Renumbering would break
                        // reading of Fund data written earlier.
                        ProtoWriter.WriteFieldHeader(79, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<FundBase> seq = model.listFundBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 80 for listFundBase: key 642, bytes 0x82 0x05 (80 >> 4 = 5).
                        // Elements go out in list order.
                        ProtoWriter.WriteFieldHeader(80, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Gem> seq = model.listGem;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 81 for listGem: key 650, bytes 0x8A 0x05. Each Gem gets its own
                        // key, so k gems cost 2k key bytes.
                        ProtoWriter.WriteFieldHeader(81, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Growing> seq = model.listGrowing;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 82 for listGrowing: key 658, bytes 0x92 0x05. Null and empty lists
                        // both write nothing here.
                        ProtoWriter.WriteFieldHeader(82, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuideStep> seq = model.listGuideStep;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 83 for listGuideStep: key 666, bytes 0x9A 0x05. Step order in the
                        // list is preserved on the wire.
                        ProtoWriter.WriteFieldHeader(83, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuideSubStep> seq = model.listGuideSubStep;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 84 for listGuideSubStep: key 674, bytes 0xA2 0x05. Duplicate
                        // sub-steps are written as separate records.
                        ProtoWriter.WriteFieldHeader(84, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuildBase> seq = model.listGuildBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 85 for listGuildBase: key 682, bytes 0xAA 0x05. The number must
                        // stay unique or GuildBase records would merge with another list on read.
                        ProtoWriter.WriteFieldHeader(85, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuildBattleChat> seq = model.listGuildBattleChat;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 86 for listGuildBattleChat: key 690, bytes 0xB2 0x05. An unknown
                        // field 86 is skipped by length prefix.
                        ProtoWriter.WriteFieldHeader(86, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuildBattleCity> seq = model.listGuildBattleCity;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 87 for listGuildBattleCity: key 698, bytes 0xBA 0x05. A null list
                        // leaves field 87 out entirely.
                        ProtoWriter.WriteFieldHeader(87, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuildBattleFight> seq = model.listGuildBattleFight;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 88 for listGuildBattleFight: key 706, bytes 0xC2 0x05. Each
                        // element is framed on its own, not packed.
                        ProtoWriter.WriteFieldHeader(88, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuildBattlePersonRank> seq = model.listGuildBattlePersonRank;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 89 for listGuildBattlePersonRank: key 714, bytes 0xCA 0x05.
                        // Renumbering breaks data already written under 89.
                        ProtoWriter.WriteFieldHeader(89, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuildBattleRank> seq = model.listGuildBattleRank;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 90 for listGuildBattleRank: key 722, bytes 0xD2 0x05. Ranks keep
                        // their list order on the wire.
                        ProtoWriter.WriteFieldHeader(90, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuildBattleSeverPersonRank> seq = model.listGuildBattleSeverPersonRank;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 91 for listGuildBattleSeverPersonRank: key 730, bytes 0xDA 0x05.
                        // Repeated entries are not collapsed.
                        ProtoWriter.WriteFieldHeader(91, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuildChapter> seq = model.listGuildChapter;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 92 for listGuildChapter: key 738, bytes 0xE2 0x05. An empty list
                        // produces no bytes, the same as null.
                        ProtoWriter.WriteFieldHeader(92, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuildChapterFight> seq = model.listGuildChapterFight;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 93 for listGuildChapterFight: key 746, bytes 0xEA 0x05. Readers
                        // without field 93 skip each frame by length.
                        ProtoWriter.WriteFieldHeader(93, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuildDungeon> seq = model.listGuildDungeon;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 94 for listGuildDungeon: key 754, bytes 0xF2 0x05. k dungeons give
                        // k records, each with two key bytes.
                        ProtoWriter.WriteFieldHeader(94, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuildDungeonAward> seq = model.listGuildDungeonAward;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 95 for listGuildDungeonAward: key 762, bytes 0xFA 0x05. This
                        // number ties the records to listGuildDungeonAward on read.
                        ProtoWriter.WriteFieldHeader(95, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuildDungeonBoss> seq = model.listGuildDungeonBoss;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 96 for listGuildDungeonBoss: key 770, bytes 0x82 0x06 (96 >> 4 =
                        // 6). Elements follow list order.
                        ProtoWriter.WriteFieldHeader(96, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuildDungeonSpot> seq = model.listGuildDungeonSpot;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 97 for listGuildDungeonSpot: key 778, bytes 0x8A 0x06. A null list
                        // skips field 97.
                        ProtoWriter.WriteFieldHeader(97, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuildFlag> seq = model.listGuildFlag;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 98 for listGuildFlag: key 786, bytes 0x92 0x06. Duplicate flags
                        // are written once per occurrence.
                        ProtoWriter.WriteFieldHeader(98, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuildFlagLv> seq = model.listGuildFlagLv;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 99 for listGuildFlagLv: key 794, bytes 0x9A 0x06. Renumbering
                        // would misroute existing GuildFlagLv data.
                        ProtoWriter.WriteFieldHeader(99, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuildLog> seq = model.listGuildLog;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 100 for listGuildLog: key 802, bytes 0xA2 0x06. The length prefix
                        // lets unknown-field readers skip each log record.
                        ProtoWriter.WriteFieldHeader(100, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuildLv> seq = model.listGuildLv;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 101 for listGuildLv: key 810, bytes 0xAA 0x06. Null and empty
                        // lists leave field 101 absent.
                        ProtoWriter.WriteFieldHeader(101, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuildMember> seq = model.listGuildMember;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 102 for listGuildMember: key 818, bytes 0xB2 0x06. Members are
                        // written in list order.
                        ProtoWriter.WriteFieldHeader(102, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<GuildQualifiction> seq = model.listGuildQualifiction;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 103 for listGuildQualifiction: key 826, bytes 0xBA 0x06. Each
                        // element gets its own key and frame.
                        ProtoWriter.WriteFieldHeader(103, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Hero> seq = model.listHero;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 104 for listHero: key 834, bytes 0xC2 0x06. The number must not be
                        // shared with another list here.
                        ProtoWriter.WriteFieldHeader(104, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<HeroBase> seq = model.listHeroBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 105 for listHeroBase: key 842, bytes 0xCA 0x06. Repeated HeroBase
                        // entries appear once per occurrence.
                        ProtoWriter.WriteFieldHeader(105, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<HeroExp> seq = model.listHeroExp;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 106 for listHeroExp: key 850, bytes 0xD2 0x06. A null listHeroExp
                        // writes nothing.
                        ProtoWriter.WriteFieldHeader(106, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<HeroGift> seq = model.listHeroGift;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 107 for listHeroGift: key 858, bytes 0xDA 0x06. Readers that lack
                        // field 107 skip it by length.
                        ProtoWriter.WriteFieldHeader(107, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<HeroGiftProp> seq = model.listHeroGiftProp;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 108 for listHeroGiftProp: key 866, bytes 0xE2 0x06. Renumbering
                        // breaks decoding of earlier data.
                        ProtoWriter.WriteFieldHeader(108, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<HeroLabel> seq = model.listHeroLabel;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 109 for listHeroLabel: key 874, bytes 0xEA 0x06. Labels keep their
                        // list order on the wire.
                        ProtoWriter.WriteFieldHeader(109, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<HeroRecycle> seq = model.listHeroRecycle;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 110 for listHeroRecycle: key 882, bytes 0xF2 0x06. k elements mean
                        // k separate framed records.
                        ProtoWriter.WriteFieldHeader(110, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<HeroSkin> seq = model.listHeroSkin;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 111 for listHeroSkin: key 890, bytes 0xFA 0x06. An empty list is
                        // indistinguishable from null in the output.
                        ProtoWriter.WriteFieldHeader(111, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<HeroSoul> seq = model.listHeroSoul;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 112 for listHeroSoul: key 898, bytes 0x82 0x07 (112 >> 4 = 7).
                        // Duplicates are written separately.
                        ProtoWriter.WriteFieldHeader(112, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<HeroStar> seq = model.listHeroStar;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 113 for listHeroStar: key 906, bytes 0x8A 0x07. This number routes
                        // HeroStar records on read and must stay unique.
                        ProtoWriter.WriteFieldHeader(113, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<HeroStarRecycle> seq = model.listHeroStarRecycle;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 114 for listHeroStarRecycle: key 914, bytes 0x92 0x07. A null list
                        // leaves field 114 absent.
                        ProtoWriter.WriteFieldHeader(114, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Introduce> seq = model.listIntroduce;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 115 for listIntroduce: key 922, bytes 0x9A 0x07. Unknown field 115
                        // can be skipped by its length prefix.
                        ProtoWriter.WriteFieldHeader(115, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Item> seq = model.listItem;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 116 for listItem: key 930, bytes 0xA2 0x07. Items are written in
                        // list order, one frame each.
                        ProtoWriter.WriteFieldHeader(116, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<KickOutReason> seq = model.listKickOutReason;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 117 for listKickOutReason: key 938, bytes 0xAA 0x07. Renumbering
                        // would break existing data.
                        ProtoWriter.WriteFieldHeader(117, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Language> seq = model.listLanguage;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 118 for listLanguage: key 946, bytes 0xB2 0x07. Null and empty
                        // lists both produce no bytes.
                        ProtoWriter.WriteFieldHeader(118, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<LanguageCN> seq = model.listLanguageCN;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 119 for listLanguageCN: key 954, bytes 0xBA 0x07. Each entry costs
                        // two key bytes plus its frame.
                        ProtoWriter.WriteFieldHeader(119, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<LanguageEN> seq = model.listLanguageEN;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 120 for listLanguageEN: key 962, bytes 0xC2 0x07. Repeated entries
                        // are written once per occurrence.
                        ProtoWriter.WriteFieldHeader(120, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<LanguageTA> seq = model.listLanguageTA;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 121 for listLanguageTA: key 970, bytes 0xCA 0x07. Readers lacking
                        // field 121 skip each frame by length.
                        ProtoWriter.WriteFieldHeader(121, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<LanguageVT> seq = model.listLanguageVT;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 122 for listLanguageVT: key 978, bytes 0xD2 0x07. This number must
                        // stay distinct from the other language fields.
                        ProtoWriter.WriteFieldHeader(122, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<LastName> seq = model.listLastName;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 123 for listLastName: key 986, bytes 0xDA 0x07. Names keep their
                        // list order on the wire.
                        ProtoWriter.WriteFieldHeader(123, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<LevelUpReward> seq = model.listLevelUpReward;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 124 for listLevelUpReward: key 994, bytes 0xE2 0x07. A null list
                        // writes nothing for field 124.
                        ProtoWriter.WriteFieldHeader(124, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<LoadingTips> seq = model.listLoadingTips;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 125 for listLoadingTips: key 1002, bytes 0xEA 0x07. Renumbering
                        // misroutes existing tips on read.
                        ProtoWriter.WriteFieldHeader(125, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<LoginActReward> seq = model.listLoginActReward;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 126 for listLoginActReward: key 1010, bytes 0xF2 0x07. Each
                        // element is framed separately.
                        ProtoWriter.WriteFieldHeader(126, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Lottery> seq = model.listLottery;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 127 for listLottery: key 1018, bytes 0xFA 0x07. Duplicate lottery
                        // entries are not merged.
                        ProtoWriter.WriteFieldHeader(127, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<LotteryBase> seq = model.listLotteryBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 128 for listLotteryBase: key 1026, bytes 0x82 0x08 (128 >> 4 = 8).
                        // An empty list writes nothing.
                        ProtoWriter.WriteFieldHeader(128, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<LuckyCircleBase> seq = model.listLuckyCircleBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 129 for listLuckyCircleBase: key 1034, bytes 0x8A 0x08. Unknown
                        // field 129 is skippable by length.
                        ProtoWriter.WriteFieldHeader(129, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<LuckyTurntable> seq = model.listLuckyTurntable;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 130 for listLuckyTurntable: key 1042, bytes 0x92 0x08. Entries
                        // follow list order.
                        ProtoWriter.WriteFieldHeader(130, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<LuckyTurntableBase> seq = model.listLuckyTurntableBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 131 for listLuckyTurntableBase: key 1050, bytes 0x9A 0x08. The
                        // number must stay unique within DBStoreList.
                        ProtoWriter.WriteFieldHeader(131, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<LuckyTurntableItems> seq = model.listLuckyTurntableItems;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 132 for listLuckyTurntableItems: key 1058, bytes 0xA2 0x08. k
                        // items mean k records with their own keys.
                        ProtoWriter.WriteFieldHeader(132, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<LuckyTurntableValue> seq = model.listLuckyTurntableValue;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 133 for listLuckyTurntableValue: key 1066, bytes 0xAA 0x08. A null
                        // list leaves field 133 absent.
                        ProtoWriter.WriteFieldHeader(133, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<MaleFirstName> seq = model.listMaleFirstName;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 134 for listMaleFirstName: key 1074, bytes 0xB2 0x08. Renumbering
                        // would break earlier data.
                        ProtoWriter.WriteFieldHeader(134, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ModelSound> seq = model.listModelSound;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 135 for listModelSound: key 1082, bytes 0xBA 0x08. Repeated
                        // entries are written separately.
                        ProtoWriter.WriteFieldHeader(135, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<MonsterBase> seq = model.listMonsterBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 136 for listMonsterBase: key 1090, bytes 0xC2 0x08. Readers
                        // without field 136 skip each frame by length.
                        ProtoWriter.WriteFieldHeader(136, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<MonsterProperty> seq = model.listMonsterProperty;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 137 for listMonsterProperty: key 1098, bytes 0xCA 0x08. Null and
                        // empty produce the same empty output.
                        ProtoWriter.WriteFieldHeader(137, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<MonsterStrength> seq = model.listMonsterStrength;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 138 for listMonsterStrength: key 1106, bytes 0xD2 0x08. List order
                        // is wire order.
                        ProtoWriter.WriteFieldHeader(138, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Mounts> seq = model.listMounts;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 139 for listMounts: key 1114, bytes 0xDA 0x08. Each Mounts element
                        // gets its own frame.
                        ProtoWriter.WriteFieldHeader(139, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<MountsEquip> seq = model.listMountsEquip;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 140 for listMountsEquip: key 1122, bytes 0xE2 0x08. This number
                        // keeps MountsEquip apart from MountsEquipment on read.
                        ProtoWriter.WriteFieldHeader(140, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<MountsEquipment> seq = model.listMountsEquipment;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 141 for listMountsEquipment: key 1130, bytes 0xEA 0x08. A null
                        // list writes no bytes.
                        ProtoWriter.WriteFieldHeader(141, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<MountsStar> seq = model.listMountsStar;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 142 for listMountsStar: key 1138, bytes 0xF2 0x08. Duplicates are
                        // written once per occurrence.
                        ProtoWriter.WriteFieldHeader(142, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<MountsTrain> seq = model.listMountsTrain;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 143 for listMountsTrain: key 1146, bytes 0xFA 0x08. Renumbering
                        // breaks existing data.
                        ProtoWriter.WriteFieldHeader(143, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Mysticshop> seq = model.listMysticshop;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 144 for listMysticshop: key 1154, bytes 0x82 0x09 (144 >> 4 = 9).
                        // The length prefix lets readers skip it.
                        ProtoWriter.WriteFieldHeader(144, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<MysticshopRefreshCost> seq = model.listMysticshopRefreshCost;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 145 for listMysticshopRefreshCost: key 1162, bytes 0x8A 0x09.
                        // Costs keep their list order.
                        ProtoWriter.WriteFieldHeader(145, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<NewYearActivity> seq = model.listNewYearActivity;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 146 for listNewYearActivity: key 1170, bytes 0x92 0x09. An empty
                        // list writes nothing.
                        ProtoWriter.WriteFieldHeader(146, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Pay> seq = model.listPay;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 147 for listPay: key 1178, bytes 0x9A 0x09. k Pay entries produce
                        // k framed records.
                        ProtoWriter.WriteFieldHeader(147, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<PeakArena> seq = model.listPeakArena;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 148 for listPeakArena: key 1186, bytes 0xA2 0x09. This number must
                        // stay unique.
                        ProtoWriter.WriteFieldHeader(148, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<PeakArenaBase> seq = model.listPeakArenaBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 149 for listPeakArenaBase: key 1194, bytes 0xAA 0x09. A null list
                        // leaves field 149 absent.
                        ProtoWriter.WriteFieldHeader(149, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<PeakArenaFormat> seq = model.listPeakArenaFormat;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 150 for listPeakArenaFormat: key 1202, bytes 0xB2 0x09. Repeated
                        // entries are not collapsed.
                        ProtoWriter.WriteFieldHeader(150, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<PeakArenaMatch> seq = model.listPeakArenaMatch;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 151 for listPeakArenaMatch: key 1210, bytes 0xBA 0x09. Readers
                        // lacking field 151 skip by length.
                        ProtoWriter.WriteFieldHeader(151, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<PeakArenaReward> seq = model.listPeakArenaReward;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 152 for listPeakArenaReward: key 1218, bytes 0xC2 0x09.
                        // Renumbering misroutes existing rewards.
                        ProtoWriter.WriteFieldHeader(152, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Plot> seq = model.listPlot;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 153 for listPlot: key 1226, bytes 0xCA 0x09. Plot entries follow
                        // list order.
                        ProtoWriter.WriteFieldHeader(153, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<PlotRole> seq = model.listPlotRole;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 154 for listPlotRole: key 1234, bytes 0xD2 0x09. Each element has
                        // its own key and frame.
                        ProtoWriter.WriteFieldHeader(154, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<PowerSet> seq = model.listPowerSet;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 155 for listPowerSet: key 1242, bytes 0xDA 0x09. Null and empty
                        // lists are identical on the wire.
                        ProtoWriter.WriteFieldHeader(155, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<PromotionsBase> seq = model.listPromotionsBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 156 for listPromotionsBase: key 1250, bytes 0xE2 0x09. Duplicates
                        // are written separately.
                        ProtoWriter.WriteFieldHeader(156, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<PromotionsTurn> seq = model.listPromotionsTurn;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 157 for listPromotionsTurn: key 1258, bytes 0xEA 0x09. An unknown
                        // field 157 can be skipped by length.
                        ProtoWriter.WriteFieldHeader(157, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<PushMessages> seq = model.listPushMessages;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 158 for listPushMessages: key 1266, bytes 0xF2 0x09. This number
                        // must not collide with another field.
                        ProtoWriter.WriteFieldHeader(158, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<QuenchProp> seq = model.listQuenchProp;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 159 for listQuenchProp: key 1274, bytes 0xFA 0x09. A null list
                        // writes nothing.
                        ProtoWriter.WriteFieldHeader(159, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<QuenchRand> seq = model.listQuenchRand;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 160 for listQuenchRand: key 1282, bytes 0x82 0x0A (160 >> 4 = 10).
                        // List order is preserved.
                        ProtoWriter.WriteFieldHeader(160, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<QuestionPoints> seq = model.listQuestionPoints;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 161 for listQuestionPoints: key 1290, bytes 0x8A 0x0A. Renumbering
                        // breaks earlier data.
                        ProtoWriter.WriteFieldHeader(161, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<QuestionRank> seq = model.listQuestionRank;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 162 for listQuestionRank: key 1298, bytes 0x92 0x0A. k ranks give
                        // k records.
                        ProtoWriter.WriteFieldHeader(162, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Ranking> seq = model.listRanking;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 163 for listRanking: key 1306, bytes 0x9A 0x0A. Repeated entries
                        // are written once each.
                        ProtoWriter.WriteFieldHeader(163, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<RecruitBase> seq = model.listRecruitBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 164 for listRecruitBase: key 1314, bytes 0xA2 0x0A. An empty list
                        // writes nothing.
                        ProtoWriter.WriteFieldHeader(164, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<RelicsStrength> seq = model.listRelicsStrength;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 165 for listRelicsStrength: key 1322, bytes 0xAA 0x0A. Readers
                        // without field 165 skip by length.
                        ProtoWriter.WriteFieldHeader(165, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<RelicsTask> seq = model.listRelicsTask;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 166 for listRelicsTask: key 1330, bytes 0xB2 0x0A. Tasks keep
                        // their list order.
                        ProtoWriter.WriteFieldHeader(166, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<RelicsUpgrade> seq = model.listRelicsUpgrade;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 167 for listRelicsUpgrade: key 1338, bytes 0xBA 0x0A. This number
                        // must stay unique.
                        ProtoWriter.WriteFieldHeader(167, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<RewardPreview> seq = model.listRewardPreview;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 168 for listRewardPreview: key 1346, bytes 0xC2 0x0A. A null list
                        // leaves field 168 absent.
                        ProtoWriter.WriteFieldHeader(168, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<RideProperty> seq = model.listRideProperty;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 169 for listRideProperty: key 1354, bytes 0xCA 0x0A. Each element
                        // is framed on its own.
                        ProtoWriter.WriteFieldHeader(169, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Rising> seq = model.listRising;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 170 for listRising: key 1362, bytes 0xD2 0x0A. Renumbering
                        // misroutes existing data.
                        ProtoWriter.WriteFieldHeader(170, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<RoleBase> seq = model.listRoleBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 171 for listRoleBase: key 1370, bytes 0xDA 0x0A. Duplicates are
                        // not merged.
                        ProtoWriter.WriteFieldHeader(171, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<RoleExp> seq = model.listRoleExp;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 172 for listRoleExp: key 1378, bytes 0xE2 0x0A. Null and empty
                        // look the same on the wire.
                        ProtoWriter.WriteFieldHeader(172, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<RoleModel> seq = model.listRoleModel;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 173 for listRoleModel: key 1386, bytes 0xEA 0x0A. Unknown field
                        // 173 can be skipped by length.
                        ProtoWriter.WriteFieldHeader(173, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<RoleNameBase> seq = model.listRoleNameBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 174 for listRoleNameBase: key 1394, bytes 0xF2 0x0A. Entries
                        // follow list order.
                        ProtoWriter.WriteFieldHeader(174, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Scene> seq = model.listScene;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 175 for listScene: key 1402, bytes 0xFA 0x0A. k scenes mean k
                        // framed records.
                        ProtoWriter.WriteFieldHeader(175, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SevenDayShop> seq = model.listSevenDayShop;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 176 for listSevenDayShop: key 1410, bytes 0x82 0x0B (176 >> 4 =
                        // 11). The number must stay unique.
                        ProtoWriter.WriteFieldHeader(176, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SevenDayTask> seq = model.listSevenDayTask;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 177 for listSevenDayTask: key 1418, bytes 0x8A 0x0B. A null list
                        // writes nothing.
                        ProtoWriter.WriteFieldHeader(177, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ShareBase> seq = model.listShareBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 178 for listShareBase: key 1426, bytes 0x92 0x0B. Repeated entries
                        // are written separately.
                        ProtoWriter.WriteFieldHeader(178, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ShieldWord> seq = model.listShieldWord;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 179 for listShieldWord: key 1434, bytes 0x9A 0x0B. Renumbering
                        // breaks existing data.
                        ProtoWriter.WriteFieldHeader(179, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ShopReset> seq = model.listShopReset;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 180 for listShopReset: key 1442, bytes 0xA2 0x0B. Readers lacking
                        // field 180 skip by length.
                        ProtoWriter.WriteFieldHeader(180, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Shopitem> seq = model.listShopitem;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 181 for listShopitem: key 1450, bytes 0xAA 0x0B. Shop items keep
                        // their list order.
                        ProtoWriter.WriteFieldHeader(181, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Shopturn> seq = model.listShopturn;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 182 for listShopturn: key 1458, bytes 0xB2 0x0B. An empty list
                        // writes nothing.
                        ProtoWriter.WriteFieldHeader(182, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SignPay> seq = model.listSignPay;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 183 for listSignPay: key 1466, bytes 0xBA 0x0B. Each element gets
                        // its own key.
                        ProtoWriter.WriteFieldHeader(183, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SignReward> seq = model.listSignReward;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 184 for listSignReward: key 1474, bytes 0xC2 0x0B. This number
                        // must not be shared.
                        ProtoWriter.WriteFieldHeader(184, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Skill> seq = model.listSkill;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 185 for listSkill: key 1482, bytes 0xCA 0x0B. A null listSkill
                        // leaves field 185 absent.
                        ProtoWriter.WriteFieldHeader(185, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SkillBase> seq = model.listSkillBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 186 for listSkillBase: key 1490, bytes 0xD2 0x0B. Duplicates are
                        // written once per occurrence.
                        ProtoWriter.WriteFieldHeader(186, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SkillEffecSourceList> seq = model.listSkillEffecSourceList;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 187 for listSkillEffecSourceList: key 1498, bytes 0xDA 0x0B.
                        // Unknown field 187 is skippable.
                        ProtoWriter.WriteFieldHeader(187, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SkillElement> seq = model.listSkillElement;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 188 for listSkillElement: key 1506, bytes 0xE2 0x0B. Renumbering
                        // misroutes earlier data.
                        ProtoWriter.WriteFieldHeader(188, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SkillGift> seq = model.listSkillGift;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 189 for listSkillGift: key 1514, bytes 0xEA 0x0B. Entries follow
                        // list order.
                        ProtoWriter.WriteFieldHeader(189, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SkillPoint> seq = model.listSkillPoint;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 190 for listSkillPoint: key 1522, bytes 0xF2 0x0B. Null and empty
                        // are identical here.
                        ProtoWriter.WriteFieldHeader(190, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SkillSound> seq = model.listSkillSound;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 191 for listSkillSound: key 1530, bytes 0xFA 0x0B. k sounds give k
                        // framed records.
                        ProtoWriter.WriteFieldHeader(191, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SkillTree> seq = model.listSkillTree;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 192 for listSkillTree: key 1538, bytes 0x82 0x0C (192 >> 4 = 12).
                        // The number must stay unique.
                        ProtoWriter.WriteFieldHeader(192, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Skin> seq = model.listSkin;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 193 for listSkin: key 1546, bytes 0x8A 0x0C. A null list writes
                        // nothing.
                        ProtoWriter.WriteFieldHeader(193, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SnowmanBase> seq = model.listSnowmanBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 194 for listSnowmanBase: key 1554, bytes 0x92 0x0C. Repeated
                        // entries are not collapsed.
                        ProtoWriter.WriteFieldHeader(194, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SnowmanQuestion> seq = model.listSnowmanQuestion;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 195 for listSnowmanQuestion: key 1562, bytes 0x9A 0x0C. Readers
                        // lacking field 195 skip by length.
                        ProtoWriter.WriteFieldHeader(195, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SoulCost> seq = model.listSoulCost;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 196 for listSoulCost: key 1570, bytes 0xA2 0x0C. Renumbering
                        // breaks existing data.
                        ProtoWriter.WriteFieldHeader(196, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SoulSkill> seq = model.listSoulSkill;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 197 for listSoulSkill: key 1578, bytes 0xAA 0x0C. List order is
                        // wire order.
                        ProtoWriter.WriteFieldHeader(197, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Sound> seq = model.listSound;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 198 for listSound: key 1586, bytes 0xB2 0x0C. An empty list writes
                        // no bytes.
                        ProtoWriter.WriteFieldHeader(198, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SoundGroup> seq = model.listSoundGroup;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 199 for listSoundGroup: key 1594, bytes 0xBA 0x0C. Each group is
                        // framed separately.
                        ProtoWriter.WriteFieldHeader(199, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SoundList> seq = model.listSoundList;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 200 for listSoundList: key 1602, bytes 0xC2 0x0C. This number
                        // keeps SoundList apart from Sound on read.
                        ProtoWriter.WriteFieldHeader(200, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SpeBase> seq = model.listSpeBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 201 for listSpeBase: key 1610, bytes 0xCA 0x0C. A null list leaves
                        // field 201 absent.
                        ProtoWriter.WriteFieldHeader(201, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SpeRefCost> seq = model.listSpeRefCost;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 202 for listSpeRefCost: key 1618, bytes 0xD2 0x0C. Duplicates are
                        // written separately.
                        ProtoWriter.WriteFieldHeader(202, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SpiritPurchase> seq = model.listSpiritPurchase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 203 for listSpiritPurchase: key 1626, bytes 0xDA 0x0C. Unknown
                        // field 203 can be skipped.
                        ProtoWriter.WriteFieldHeader(203, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<StaminaPurchase> seq = model.listStaminaPurchase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 204 for listStaminaPurchase: key 1634, bytes 0xE2 0x0C.
                        // Renumbering misroutes existing data.
                        ProtoWriter.WriteFieldHeader(204, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<StaminaReward> seq = model.listStaminaReward;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 205 for listStaminaReward: key 1642, bytes 0xEA 0x0C. Rewards keep
                        // their list order.
                        ProtoWriter.WriteFieldHeader(205, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<StaminaRewardBase> seq = model.listStaminaRewardBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 206 for listStaminaRewardBase: key 1650, bytes 0xF2 0x0C. Null and
                        // empty look alike.
                        ProtoWriter.WriteFieldHeader(206, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<StarCondition> seq = model.listStarCondition;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 207 for listStarCondition: key 1658, bytes 0xFA 0x0C. k conditions
                        // give k records.
                        ProtoWriter.WriteFieldHeader(207, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<SysSwitch> seq = model.listSysSwitch;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 208 for listSysSwitch: key 1666, bytes 0x82 0x0D (208 >> 4 = 13).
                        // The number must stay unique.
                        ProtoWriter.WriteFieldHeader(208, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Talent> seq = model.listTalent;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 209 for listTalent: key 1674, bytes 0x8A 0x0D. A null list writes
                        // nothing.
                        ProtoWriter.WriteFieldHeader(209, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<TalentBase> seq = model.listTalentBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 210 for listTalentBase: key 1682, bytes 0x92 0x0D. Repeated
                        // entries are not merged.
                        ProtoWriter.WriteFieldHeader(210, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<TalentDraw> seq = model.listTalentDraw;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 211 for listTalentDraw: key 1690, bytes 0x9A 0x0D. Readers lacking
                        // field 211 skip by length.
                        ProtoWriter.WriteFieldHeader(211, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<TalentSkill> seq = model.listTalentSkill;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 212 for listTalentSkill: key 1698, bytes 0xA2 0x0D. Renumbering
                        // breaks earlier data.
                        ProtoWriter.WriteFieldHeader(212, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Task> seq = model.listTask;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 213 for listTask: key 1706, bytes 0xAA 0x0D. Tasks keep their list
                        // order.
                        ProtoWriter.WriteFieldHeader(213, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<TaskType> seq = model.listTaskType;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 214 for listTaskType: key 1714, bytes 0xB2 0x0D. An empty list
                        // writes nothing.
                        ProtoWriter.WriteFieldHeader(214, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<ToolResult> seq = model.listToolResult;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 215 for listToolResult: key 1722, bytes 0xBA 0x0D. Each element
                        // has its own frame.
                        ProtoWriter.WriteFieldHeader(215, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Tower> seq = model.listTower;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 216 for listTower: key 1730, bytes 0xC2 0x0D. This number must not
                        // be shared.
                        ProtoWriter.WriteFieldHeader(216, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<TowerAward> seq = model.listTowerAward;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 217 for listTowerAward: key 1738, bytes 0xCA 0x0D. A null list
                        // leaves field 217 absent.
                        ProtoWriter.WriteFieldHeader(217, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<TowerNormalAward> seq = model.listTowerNormalAward;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 218 for listTowerNormalAward: key 1746, bytes 0xD2 0x0D.
                        // Duplicates are written once each.
                        ProtoWriter.WriteFieldHeader(218, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<TrialBase> seq = model.listTrialBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 219 for listTrialBase: key 1754, bytes 0xDA 0x0D. Unknown field
                        // 219 is skippable by length.
                        ProtoWriter.WriteFieldHeader(219, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Trialmove> seq = model.listTrialmove;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 220 for listTrialmove: key 1762, bytes 0xE2 0x0D. Renumbering
                        // misroutes existing data.
                        ProtoWriter.WriteFieldHeader(220, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Upgrade> seq = model.listUpgrade;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 221 for listUpgrade: key 1770, bytes 0xEA 0x0D. Entries follow
                        // list order.
                        ProtoWriter.WriteFieldHeader(221, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<Vip> seq = model.listVip;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 222 for listVip: key 1778, bytes 0xF2 0x0D. Null and empty produce
                        // no bytes.
                        ProtoWriter.WriteFieldHeader(222, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<VipBase> seq = model.listVipBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 223 for listVipBase: key 1786, bytes 0xFA 0x0D. k entries give k
                        // framed records.
                        ProtoWriter.WriteFieldHeader(223, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<VipCount> seq = model.listVipCount;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 224 for listVipCount: key 1794, bytes 0x82 0x0E (224 >> 4 = 14).
                        // The number must stay unique.
                        ProtoWriter.WriteFieldHeader(224, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<VipFunction> seq = model.listVipFunction;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 225 for listVipFunction: key 1802, bytes 0x8A 0x0E. A null list
                        // writes nothing.
                        ProtoWriter.WriteFieldHeader(225, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<VipGift> seq = model.listVipGift;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 226 for listVipGift: key 1810, bytes 0x92 0x0E. Repeated gifts are
                        // written separately.
                        ProtoWriter.WriteFieldHeader(226, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<VipMounts> seq = model.listVipMounts;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 227 for listVipMounts: key 1818, bytes 0x9A 0x0E. Readers lacking
                        // field 227 skip by length.
                        ProtoWriter.WriteFieldHeader(227, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<VipShow> seq = model.listVipShow;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 228 for listVipShow: key 1826, bytes 0xA2 0x0E. Renumbering breaks
                        // existing data.
                        ProtoWriter.WriteFieldHeader(228, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<WelfareBase> seq = model.listWelfareBase;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 229 for listWelfareBase: key 1834, bytes 0xAA 0x0E. Entries keep
                        // their list order.
                        ProtoWriter.WriteFieldHeader(229, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                List<relics> seq = model.listrelics;
                if (seq != null)
                {
                    // write each item (with header)
                    foreach (var item in seq)
                    {
                        // Field 230 for listrelics, the highest number here: key 1842 splits into
                        // low seven bits 50 (0x32, sent as 0xB2 with the continuation bit) and 14,
                        // giving bytes 0xB2 0x0E.
                        ProtoWriter.WriteFieldHeader(230, WireType.String, writer);
                        var token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            // This runs after all 230 list fields, so any extension data the model carries, such
            // as fields kept from an earlier read that no member matched, follows the known fields
            // and survives a round trip. With no extension data, nothing is added.
            ProtoWriter.AppendExtensionData(model, writer);
        }
    }
}
