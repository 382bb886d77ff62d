/*
 * Reads a DBStoreList from a protobuf-net ProtoReader. Each known field number from 1 to 230
 * selects one list member of DBStoreList and one element type. Each entry of that repeated field
 * is read as a nested sub-item by the element's own Read overload of the same partial DBSerializer
 * and added to the list taken from that member. The outer loop consumes one field header at a
 * time. Inside each case, a do-while keeps reading as long as the next header carries the same
 * number, so an adjacent run is handled in one visit. Numbers outside 1 to 230 go to the reader's
 * extension-data handling. The caller passes either an instance to read into or null; the
 * DBStoreList is created on first need and returned.
 */
namespace SanGuo.DB {
  using ProtoBuf;
  public sealed partial class DBSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads the DBStoreList message the reader is positioned in and returns it; store may be null
    /// or an existing instance to read into. When store arrives non-null, the same reference comes
    /// back. When it arrives null, an instance is created the first time a field needs one, or at
    /// the end if the message has no fields at all.
    /// </summary>
    private static DBStoreList Read(DBStoreList store, ProtoBuf.ProtoReader reader) {
      // Holds the field number of the header just consumed. ReadFieldHeader yields 0 once the
      // current message or sub-item has no more fields, and the loop condition treats anything not
      // above 0 as the end.
      int header;
      // Each pass consumes exactly one header here. The inner do-while loops of the cases consume
      // any further headers of the same number through TryReadFieldHeader, so a run of n adjacent
      // equal fields costs one pass here rather than n.
      while ((header = reader.ReadFieldHeader()) > 0) {
        System.Collections.Generic.List<ActiveRecruitTimes> activeRecruitTimesList;
        // Scratch shared by every case. fieldNumber is the number whose run is being read; token
        // is declared below it and holds the sub-item currently open.
        int fieldNumber;
        ProtoBuf.SubItemToken token;
        // Dispatch is on the field number alone. Numbers 1 to 230 follow the ordinal sort of the
        // element type names, from ActiveRecruitTimes to relics; in that order uppercase comes
        // before lowercase, which is why ActiveRecruitTimes precedes ActiveRecruitbase and relics
        // comes last.
        switch (header) {
          // Field 1 holds ActiveRecruitTimes entries for listActiveRecruitTimes. Written
          // length-prefixed, its tag is 1*8+2 = 10, a single byte 0x0A. The steps of this case
          // repeat in every other case with only the number, member and element type changed.
          case 1:
            // Creates the result lazily. Once store is set it stays non-null, so when the caller
            // passed null only the first known field of the message takes this branch.
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              // NoteObject records the new instance with the reader as soon as it exists, before
              // any of its content is read.
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            // Takes the list the member currently holds. When it already has entries, whether from
            // an earlier run of field 1 in this message or from a caller-supplied instance, new
            // entries are appended after them.
            activeRecruitTimesList = store.listActiveRecruitTimes;
            if ((object)activeRecruitTimesList == null) {
              activeRecruitTimesList = new System.Collections.Generic.List<ActiveRecruitTimes>();
            }
            // Saved so the inner loop can ask TryReadFieldHeader for this exact number; here it
            // equals header, 1.
            fieldNumber = reader.FieldNumber;
            // A do-while is used because the header that selected this case already announced one
            // entry. The loop condition only looks for further adjacent entries.
            do {
              // This per-entry alias does not change which list receives the Add; it is the same
              // list every pass.
              System.Collections.Generic.List<ActiveRecruitTimes> target = activeRecruitTimesList;
              // StartSubItem opens the nested message and returns a token. The element reader then
              // sees only that sub-message until EndSubItem closes it with the same token.
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              // The cast of null picks the ActiveRecruitTimes overload of Read at compile time,
              // and that overload is given no existing object to read into.
              ActiveRecruitTimes item = Read((ActiveRecruitTimes)null, reader);
              // This must run before the next header is read. It closes the sub-item opened above
              // with its own token and returns the reader to the DBStoreList message, so a failure
              // here stops the method before the entry is added.
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              // Entries are appended in stream order and duplicates are kept, since List.Add
              // neither sorts nor checks for equal items.
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            // continue jumps back to the outer while, so a handled field never reaches the
            // extension-data fallback after the switch.
            continue;
          // Field 2, tag 18 when length-prefixed, collects ActiveRecruitbase entries for
          // listActiveRecruitbase. It sorts after field 1 only because ordinal comparison puts the
          // uppercase T of ActiveRecruitTimes before the lowercase b here.
          case 2:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ActiveRecruitbase> activeRecruitbaseList = store.listActiveRecruitbase;
            if ((object)activeRecruitbaseList == null) {
              activeRecruitbaseList = new System.Collections.Generic.List<ActiveRecruitbase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ActiveRecruitbase> target = activeRecruitbaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ActiveRecruitbase item = Read((ActiveRecruitbase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 3 maps to listActivity with Activity elements, tag 26. If a message carries
          // Activity entries in two separate places, for example fields 3, 4, 3, this case is
          // entered twice and the second visit appends to the list taken from listActivity.
          case 3:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Activity> activityList = store.listActivity;
            if ((object)activityList == null) {
              activityList = new System.Collections.Generic.List<Activity>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Activity> target = activityList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Activity item = Read((Activity)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 4 maps to listActivityBase and reads ActivityBase entries through their own Read
          // overload; the tag is 34 if length-prefixed. A single ActivityBase entry means one body
          // pass and one failed TryReadFieldHeader check.
          case 4:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ActivityBase> activityBaseList = store.listActivityBase;
            if ((object)activityBaseList == null) {
              activityBaseList = new System.Collections.Generic.List<ActivityBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ActivityBase> target = activityBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ActivityBase item = Read((ActivityBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 5 reads ActivityFight sub-messages into listActivityFight, tag 42. When this is
          // the first field of a message read with a null store, this case creates and notes the
          // DBStoreList, and every later case then finds store already set.
          case 5:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ActivityFight> activityFightList = store.listActivityFight;
            if ((object)activityFightList == null) {
              activityFightList = new System.Collections.Generic.List<ActivityFight>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ActivityFight> target = activityFightList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ActivityFight item = Read((ActivityFight)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 6, tag 50, feeds listActivityOpen with ActivityOpen entries. Each entry is
          // bracketed by its own StartSubItem and EndSubItem pair, so two adjacent entries open
          // and close two separate tokens in turn.
          case 6:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ActivityOpen> activityOpenList = store.listActivityOpen;
            if ((object)activityOpenList == null) {
              activityOpenList = new System.Collections.Generic.List<ActivityOpen>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ActivityOpen> target = activityOpenList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ActivityOpen item = Read((ActivityOpen)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 7 reads AllRank entries into listAllRank; its length-prefixed tag is 58. Five
          // adjacent field-7 entries are taken in one visit here: one header from the outer loop
          // plus four matches of TryReadFieldHeader(7).
          case 7:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<AllRank> allRankList = store.listAllRank;
            if ((object)allRankList == null) {
              allRankList = new System.Collections.Generic.List<AllRank>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<AllRank> target = allRankList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              AllRank item = Read((AllRank)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 8 maps to listArena and the Arena reader, tag 66. Entries keep the order in
          // which they appear in the stream, so the first Arena written becomes the first element
          // added in this run.
          case 8:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Arena> arenaList = store.listArena;
            if ((object)arenaList == null) {
              arenaList = new System.Collections.Generic.List<Arena>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Arena> target = arenaList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Arena item = Read((Arena)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 9 fills listArenaBase from ArenaBase sub-messages, tag 74. A field-9 header that
          // directly follows a field-8 run is not consumed by the field-8 check; it arrives here
          // through the outer loop.
          case 9:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ArenaBase> arenaBaseList = store.listArenaBase;
            if ((object)arenaBaseList == null) {
              arenaBaseList = new System.Collections.Generic.List<ArenaBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ArenaBase> target = arenaBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ArenaBase item = Read((ArenaBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 10, tag 82, collects ArenaReward entries for listArenaReward. The continue at
          // the end of this case returns control to ReadFieldHeader for whatever field follows the
          // last ArenaReward.
          case 10:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ArenaReward> arenaRewardList = store.listArenaReward;
            if ((object)arenaRewardList == null) {
              arenaRewardList = new System.Collections.Generic.List<ArenaReward>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ArenaReward> target = arenaRewardList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ArenaReward item = Read((ArenaReward)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 11 maps to listArenaTopReward with ArenaTopReward elements, tag 90. Two
          // byte-identical ArenaTopReward entries in the stream produce two list entries, one per
          // Read call, with no merging.
          case 11:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ArenaTopReward> arenaTopRewardList = store.listArenaTopReward;
            if ((object)arenaTopRewardList == null) {
              arenaTopRewardList = new System.Collections.Generic.List<ArenaTopReward>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ArenaTopReward> target = arenaTopRewardList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ArenaTopReward item = Read((ArenaTopReward)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 12, tag 98, reads Artifact entries into listArtifact. Only the field number is
          // compared, so changing the number on this case or swapping element types between cases
          // would send field-12 bytes to a different reader.
          case 12:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Artifact> artifactList = store.listArtifact;
            if ((object)artifactList == null) {
              artifactList = new System.Collections.Generic.List<Artifact>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Artifact> target = artifactList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Artifact item = Read((Artifact)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 13, tag 106, maps to listArtifactSlot and ArtifactSlot. An ArtifactSlot run
          // interrupted by one field-14 entry and resumed afterwards visits this case twice and
          // appends across both visits.
          case 13:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ArtifactSlot> artifactSlotList = store.listArtifactSlot;
            if ((object)artifactSlotList == null) {
              artifactSlotList = new System.Collections.Generic.List<ArtifactSlot>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ArtifactSlot> target = artifactSlotList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ArtifactSlot item = Read((ArtifactSlot)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 14 reads ArtifactStar entries for listArtifactStar, tag 114. The element reader
          // is confined to each ArtifactStar's sub-item, so the next field-14 header stays outside
          // its reach and is left for TryReadFieldHeader.
          case 14:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ArtifactStar> artifactStarList = store.listArtifactStar;
            if ((object)artifactStarList == null) {
              artifactStarList = new System.Collections.Generic.List<ArtifactStar>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ArtifactStar> target = artifactStarList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ArtifactStar item = Read((ArtifactStar)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 15 collects ArtifactStrengthen entries for listArtifactStrengthen. With tag
          // 15*8+2 = 122 (0x7A), it is the highest field number here whose length-prefixed tag
          // still fits in one varint byte.
          case 15:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ArtifactStrengthen> artifactStrengthenList = store.listArtifactStrengthen;
            if ((object)artifactStrengthenList == null) {
              artifactStrengthenList = new System.Collections.Generic.List<ArtifactStrengthen>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ArtifactStrengthen> target = artifactStrengthenList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ArtifactStrengthen item = Read((ArtifactStrengthen)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 16 maps to listArtifactUpgrade and ArtifactUpgrade. Its tag, 16*8+2 = 130,
          // exceeds 127, so it takes two varint bytes, 0x82 0x01. Every field from here to 230 has
          // a two-byte tag, which ReadFieldHeader decodes the same way.
          case 16:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ArtifactUpgrade> artifactUpgradeList = store.listArtifactUpgrade;
            if ((object)artifactUpgradeList == null) {
              artifactUpgradeList = new System.Collections.Generic.List<ArtifactUpgrade>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ArtifactUpgrade> target = artifactUpgradeList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ArtifactUpgrade item = Read((ArtifactUpgrade)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 17, tag 138, reads ArtifactWash sub-messages into listArtifactWash. A run of
          // ArtifactWash entries ends as soon as TryReadFieldHeader sees another number or the end
          // of the DBStoreList message.
          case 17:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ArtifactWash> artifactWashList = store.listArtifactWash;
            if ((object)artifactWashList == null) {
              artifactWashList = new System.Collections.Generic.List<ArtifactWash>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ArtifactWash> target = artifactWashList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ArtifactWash item = Read((ArtifactWash)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 18 maps to listAwake with Awake elements, tag 146. Because the result is created
          // at most once, a message whose first field is 18 creates the store here, and later
          // fields such as 19 reuse it.
          case 18:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Awake> awakeList = store.listAwake;
            if ((object)awakeList == null) {
              awakeList = new System.Collections.Generic.List<Awake>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Awake> target = awakeList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Awake item = Read((Awake)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 19, tag 154, collects BackGift entries for listBackGift. Each BackGift is read
          // through the overload of Read whose first parameter is BackGift, chosen at compile time
          // by the cast of null.
          case 19:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<BackGift> backGiftList = store.listBackGift;
            if ((object)backGiftList == null) {
              backGiftList = new System.Collections.Generic.List<BackGift>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<BackGift> target = backGiftList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              BackGift item = Read((BackGift)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 20 reads BackLogin entries into listBackLogin, tag 162. Three BackLogin entries
          // split as two, then one after a field-21 entry, give two visits with two and one body
          // passes.
          case 20:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<BackLogin> backLoginList = store.listBackLogin;
            if ((object)backLoginList == null) {
              backLoginList = new System.Collections.Generic.List<BackLogin>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<BackLogin> target = backLoginList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              BackLogin item = Read((BackLogin)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 21 maps to listBackPay and BackPay, tag 170. The token from StartSubItem stays
          // in the shared token variable only until EndSubItem closes this entry; the next entry
          // gets its own token.
          case 21:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<BackPay> backPayList = store.listBackPay;
            if ((object)backPayList == null) {
              backPayList = new System.Collections.Generic.List<BackPay>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<BackPay> target = backPayList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              BackPay item = Read((BackPay)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 22, tag 178, fills listBossChallengeCost from BossChallengeCost sub-messages.
          // Adjacent BossChallengeCost entries are gathered in one visit, and the outer loop sees
          // only the first of their headers.
          case 22:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<BossChallengeCost> bossChallengeCostList = store.listBossChallengeCost;
            if ((object)bossChallengeCostList == null) {
              bossChallengeCostList = new System.Collections.Generic.List<BossChallengeCost>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<BossChallengeCost> target = bossChallengeCostList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              BossChallengeCost item = Read((BossChallengeCost)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 23 collects BossDrop entries for listBossDrop, tag 186. An entry whose
          // sub-message has no fields still goes through StartSubItem, the BossDrop reader and
          // EndSubItem, and whatever that Read returns is added like any other entry.
          case 23:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<BossDrop> bossDropList = store.listBossDrop;
            if ((object)bossDropList == null) {
              bossDropList = new System.Collections.Generic.List<BossDrop>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<BossDrop> target = bossDropList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              BossDrop item = Read((BossDrop)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 24, tag 194, reads BossReward entries into listBossReward. Between the outer
          // header check and the inner TryReadFieldHeader(24), each BossReward header is consumed
          // once, none skipped and none twice.
          case 24:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<BossReward> bossRewardList = store.listBossReward;
            if ((object)bossRewardList == null) {
              bossRewardList = new System.Collections.Generic.List<BossReward>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<BossReward> target = bossRewardList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              BossReward item = Read((BossReward)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 25 maps to listBuyDirect with BuyDirect elements, tag 202. The inner fields of
          // each BuyDirect entry are read inside its sub-item, so they never reach this switch
          // even when their numbers match DBStoreList fields.
          case 25:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<BuyDirect> buyDirectList = store.listBuyDirect;
            if ((object)buyDirectList == null) {
              buyDirectList = new System.Collections.Generic.List<BuyDirect>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<BuyDirect> target = buyDirectList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              BuyDirect item = Read((BuyDirect)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 26, tag 210, collects CampActOpen entries for listCampActOpen. Like every case
          // it leaves with continue instead of break, so the extension fallback after the switch
          // is not reached.
          case 26:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampActOpen> campActOpenList = store.listCampActOpen;
            if ((object)campActOpenList == null) {
              campActOpenList = new System.Collections.Generic.List<CampActOpen>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampActOpen> target = campActOpenList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampActOpen item = Read((CampActOpen)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 27 reads CampBase sub-messages into listCampBase, tag 218. If CampBase entries
          // come first in a message read with a null store, store is created here before the list
          // member is read.
          case 27:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampBase> campBaseList = store.listCampBase;
            if ((object)campBaseList == null) {
              campBaseList = new System.Collections.Generic.List<CampBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampBase> target = campBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampBase item = Read((CampBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 28, tag 226, maps to listCampBattleKillAward and the CampBattleKillAward reader.
          // Four adjacent entries mean four StartSubItem and EndSubItem pairs and three successful
          // TryReadFieldHeader(28) checks.
          case 28:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampBattleKillAward> campBattleKillAwardList = store.listCampBattleKillAward;
            if ((object)campBattleKillAwardList == null) {
              campBattleKillAwardList = new System.Collections.Generic.List<CampBattleKillAward>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampBattleKillAward> target = campBattleKillAwardList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampBattleKillAward item = Read((CampBattleKillAward)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 29 collects CampBattlePersonalTask entries for listCampBattlePersonalTask, tag
          // 234. The list order matches the stream order, which is the only ordering this reader
          // applies.
          case 29:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampBattlePersonalTask> campBattlePersonalTaskList = store.listCampBattlePersonalTask;
            if ((object)campBattlePersonalTaskList == null) {
              campBattlePersonalTaskList = new System.Collections.Generic.List<CampBattlePersonalTask>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampBattlePersonalTask> target = campBattlePersonalTaskList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampBattlePersonalTask item = Read((CampBattlePersonalTask)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 30, tag 242, reads CampBattleSlot entries into listCampBattleSlot. A
          // CampBattleSlot entry placed after field 31 in the stream still lands here, since the
          // switch accepts fields in any order.
          case 30:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampBattleSlot> campBattleSlotList = store.listCampBattleSlot;
            if ((object)campBattleSlotList == null) {
              campBattleSlotList = new System.Collections.Generic.List<CampBattleSlot>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampBattleSlot> target = campBattleSlotList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampBattleSlot item = Read((CampBattleSlot)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 31 maps to listCampBattleSpot with CampBattleSpot elements, tag 250. However
          // long a field-31 run is, it takes a single pass of the outer loop.
          case 31:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampBattleSpot> campBattleSpotList = store.listCampBattleSpot;
            if ((object)campBattleSpotList == null) {
              campBattleSpotList = new System.Collections.Generic.List<CampBattleSpot>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampBattleSpot> target = campBattleSpotList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampBattleSpot item = Read((CampBattleSpot)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 32, tag 258, written as the varint bytes 0x82 0x02, collects CampBattleSpotLine
          // entries for listCampBattleSpotLine. Only this number routes bytes to the
          // CampBattleSpotLine reader; field 31 goes to CampBattleSpot.
          case 32:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampBattleSpotLine> campBattleSpotLineList = store.listCampBattleSpotLine;
            if ((object)campBattleSpotLineList == null) {
              campBattleSpotLineList = new System.Collections.Generic.List<CampBattleSpotLine>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampBattleSpotLine> target = campBattleSpotLineList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampBattleSpotLine item = Read((CampBattleSpotLine)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 33 reads CampBattleTask sub-messages into listCampBattleTask, tag 266. The
          // element reader receives the same reader object, already narrowed to the current
          // sub-item by StartSubItem.
          case 33:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampBattleTask> campBattleTaskList = store.listCampBattleTask;
            if ((object)campBattleTaskList == null) {
              campBattleTaskList = new System.Collections.Generic.List<CampBattleTask>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampBattleTask> target = campBattleTaskList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampBattleTask item = Read((CampBattleTask)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 34, tag 274, maps to listCampBattleTaskOpen and CampBattleTaskOpen. Entries
          // arriving in two runs, for example two and then three, give five entries added across
          // both visits in stream order.
          case 34:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampBattleTaskOpen> campBattleTaskOpenList = store.listCampBattleTaskOpen;
            if ((object)campBattleTaskOpenList == null) {
              campBattleTaskOpenList = new System.Collections.Generic.List<CampBattleTaskOpen>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampBattleTaskOpen> target = campBattleTaskOpenList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampBattleTaskOpen item = Read((CampBattleTaskOpen)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 35 collects CampBattleTaskType entries for listCampBattleTaskType, tag 282. Its
          // run ends when the next header is not 35, including when the DBStoreList message ends.
          case 35:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampBattleTaskType> campBattleTaskTypeList = store.listCampBattleTaskType;
            if ((object)campBattleTaskTypeList == null) {
              campBattleTaskTypeList = new System.Collections.Generic.List<CampBattleTaskType>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampBattleTaskType> target = campBattleTaskTypeList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampBattleTaskType item = Read((CampBattleTaskType)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 36, tag 290, reads CampGrain entries into listCampGrain. The header read by the
          // outer loop for this field is the only one in the run not consumed by
          // TryReadFieldHeader.
          case 36:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampGrain> campGrainList = store.listCampGrain;
            if ((object)campGrainList == null) {
              campGrainList = new System.Collections.Generic.List<CampGrain>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampGrain> target = campGrainList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampGrain item = Read((CampGrain)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 37 maps to listCampMine with CampMine elements, tag 298. When the caller passed
          // store in, no instance is created here, and the caller's object is the one whose member
          // is read.
          case 37:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampMine> campMineList = store.listCampMine;
            if ((object)campMineList == null) {
              campMineList = new System.Collections.Generic.List<CampMine>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampMine> target = campMineList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampMine item = Read((CampMine)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 38, tag 306, collects CampMineProduction sub-messages for
          // listCampMineProduction. Each CampMineProduction is closed with EndSubItem before Add,
          // so the list only receives entries whose sub-item closed.
          case 38:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampMineProduction> campMineProductionList = store.listCampMineProduction;
            if ((object)campMineProductionList == null) {
              campMineProductionList = new System.Collections.Generic.List<CampMineProduction>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampMineProduction> target = campMineProductionList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampMineProduction item = Read((CampMineProduction)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 39 reads CampMineScore entries into listCampMineScore, tag 314. If reading one
          // entry throws, the method stops before that entry is added, and entries added earlier
          // in the run stay in the list.
          case 39:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampMineScore> campMineScoreList = store.listCampMineScore;
            if ((object)campMineScoreList == null) {
              campMineScoreList = new System.Collections.Generic.List<CampMineScore>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampMineScore> target = campMineScoreList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampMineScore item = Read((CampMineScore)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 40, tag 322, maps to listCampMineUnlock and the CampMineUnlock overload. Nothing
          // here limits how many entries a run may hold; the stream alone sets the count.
          case 40:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampMineUnlock> campMineUnlockList = store.listCampMineUnlock;
            if ((object)campMineUnlockList == null) {
              campMineUnlockList = new System.Collections.Generic.List<CampMineUnlock>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampMineUnlock> target = campMineUnlockList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampMineUnlock item = Read((CampMineUnlock)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 41 collects CampMineUpgrade entries for listCampMineUpgrade, tag 330. Two runs
          // of field 41 separated by a field-42 entry produce two outer-loop passes through this
          // case.
          case 41:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampMineUpgrade> campMineUpgradeList = store.listCampMineUpgrade;
            if ((object)campMineUpgradeList == null) {
              campMineUpgradeList = new System.Collections.Generic.List<CampMineUpgrade>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampMineUpgrade> target = campMineUpgradeList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampMineUpgrade item = Read((CampMineUpgrade)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 42, tag 338, reads CampOfficeRank entries into listCampOfficeRank. The branch
          // that may create store runs before the list member is touched, so store is not
          // dereferenced while null.
          case 42:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampOfficeRank> campOfficeRankList = store.listCampOfficeRank;
            if ((object)campOfficeRankList == null) {
              campOfficeRankList = new System.Collections.Generic.List<CampOfficeRank>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampOfficeRank> target = campOfficeRankList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampOfficeRank item = Read((CampOfficeRank)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 43 maps to listCampOfficeRight with CampOfficeRight elements, tag 346. The
          // element type comes from the cast of null, so a different cast would bind to a
          // different Read overload.
          case 43:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampOfficeRight> campOfficeRightList = store.listCampOfficeRight;
            if ((object)campOfficeRightList == null) {
              campOfficeRightList = new System.Collections.Generic.List<CampOfficeRight>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampOfficeRight> target = campOfficeRightList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampOfficeRight item = Read((CampOfficeRight)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 44, tag 354, collects CampPost sub-messages for listCampPost. After the last
          // CampPost entry, TryReadFieldHeader returns false, and the pending header, if any,
          // waits for the outer ReadFieldHeader.
          case 44:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampPost> campPostList = store.listCampPost;
            if ((object)campPostList == null) {
              campPostList = new System.Collections.Generic.List<CampPost>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampPost> target = campPostList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampPost item = Read((CampPost)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 45 reads CampReward entries into listCampReward, tag 362. CampReward and
          // CampRoleReward are separate lists under fields 45 and 46, and only the number decides
          // which list an entry joins.
          case 45:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampReward> campRewardList = store.listCampReward;
            if ((object)campRewardList == null) {
              campRewardList = new System.Collections.Generic.List<CampReward>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampReward> target = campRewardList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampReward item = Read((CampReward)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 46, tag 370, maps to listCampRoleReward and the CampRoleReward reader. A run of
          // one entry costs one StartSubItem, one Read, one EndSubItem, one Add and one failed
          // header check.
          case 46:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampRoleReward> campRoleRewardList = store.listCampRoleReward;
            if ((object)campRoleRewardList == null) {
              campRoleRewardList = new System.Collections.Generic.List<CampRoleReward>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampRoleReward> target = campRoleRewardList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampRoleReward item = Read((CampRoleReward)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 47 collects CampThrough entries for listCampThrough, tag 378. The content of
          // each CampThrough stays inside its sub-item, so its nested fields with small numbers
          // cannot be mistaken for DBStoreList fields.
          case 47:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampThrough> campThroughList = store.listCampThrough;
            if ((object)campThroughList == null) {
              campThroughList = new System.Collections.Generic.List<CampThrough>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampThrough> target = campThroughList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampThrough item = Read((CampThrough)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 48, tag 386, reads CampThroughItem entries into listCampThroughItem. The same
          // CampThroughItem bytes written twice yield two list entries, because no comparison is
          // made before Add.
          case 48:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampThroughItem> campThroughItemList = store.listCampThroughItem;
            if ((object)campThroughItemList == null) {
              campThroughItemList = new System.Collections.Generic.List<CampThroughItem>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampThroughItem> target = campThroughItemList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampThroughItem item = Read((CampThroughItem)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 49 maps to listCampTurntable with CampTurntable elements, tag 394. If this is
          // the last field of the message, the next ReadFieldHeader in the outer loop returns 0
          // and the method moves on to its final null check.
          case 49:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CampTurntable> campTurntableList = store.listCampTurntable;
            if ((object)campTurntableList == null) {
              campTurntableList = new System.Collections.Generic.List<CampTurntable>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CampTurntable> target = campTurntableList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CampTurntable item = Read((CampTurntable)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 50, tag 402, written as 0x92 0x03, collects ChannelBase sub-messages for
          // listChannelBase. Its run is read the same way whether it appears first, last or
          // between other fields.
          case 50:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ChannelBase> channelBaseList = store.listChannelBase;
            if ((object)channelBaseList == null) {
              channelBaseList = new System.Collections.Generic.List<ChannelBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ChannelBase> target = channelBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ChannelBase item = Read((ChannelBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 51 reads Chapter entries into listChapter, tag 410. A message holding only
          // Chapter entries visits only this case and creates store here if needed; no other list
          // member is read.
          case 51:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Chapter> chapterList = store.listChapter;
            if ((object)chapterList == null) {
              chapterList = new System.Collections.Generic.List<Chapter>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Chapter> target = chapterList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Chapter item = Read((Chapter)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 52, tag 418, maps to listChatBase and ChatBase. TryReadFieldHeader(52) is the
          // only place that consumes the second and later ChatBase headers of an adjacent run.
          case 52:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ChatBase> chatBaseList = store.listChatBase;
            if ((object)chatBaseList == null) {
              chatBaseList = new System.Collections.Generic.List<ChatBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ChatBase> target = chatBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ChatBase item = Read((ChatBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 53, tag 426, collects ChatNotice entries for listChatNotice. ChatBase entries of
          // field 52 never reach this case, even when they sit directly before a ChatNotice run.
          case 53:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ChatNotice> chatNoticeList = store.listChatNotice;
            if ((object)chatNoticeList == null) {
              chatNoticeList = new System.Collections.Generic.List<ChatNotice>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ChatNotice> target = chatNoticeList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ChatNotice item = Read((ChatNotice)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 54 reads Coin entries into listCoin, tag 434. For two Coin entries followed by
          // one CoinPurchase entry, this case adds two items and leaves header 55 for the outer
          // loop.
          case 54:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Coin> coinList = store.listCoin;
            if ((object)coinList == null) {
              coinList = new System.Collections.Generic.List<Coin>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Coin> target = coinList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Coin item = Read((Coin)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 55, tag 442, maps to listCoinPurchase with CoinPurchase elements. The list is
          // taken from the member at the start of each visit, not kept between visits.
          case 55:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CoinPurchase> coinPurchaseList = store.listCoinPurchase;
            if ((object)coinPurchaseList == null) {
              coinPurchaseList = new System.Collections.Generic.List<CoinPurchase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CoinPurchase> target = coinPurchaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CoinPurchase item = Read((CoinPurchase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 56 collects CostBase sub-messages for listCostBase, tag 450. The loop body reads
          // one whole entry per pass, so the number of passes equals the number of entries in the
          // run.
          case 56:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<CostBase> costBaseList = store.listCostBase;
            if ((object)costBaseList == null) {
              costBaseList = new System.Collections.Generic.List<CostBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<CostBase> target = costBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              CostBase item = Read((CostBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 57, tag 458, reads DailySumPayReward entries into listDailySumPayReward. The
          // reader given to the element Read is the same object as the outer one, so its position
          // advances through each entry.
          case 57:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<DailySumPayReward> dailySumPayRewardList = store.listDailySumPayReward;
            if ((object)dailySumPayRewardList == null) {
              dailySumPayRewardList = new System.Collections.Generic.List<DailySumPayReward>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<DailySumPayReward> target = dailySumPayRewardList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              DailySumPayReward item = Read((DailySumPayReward)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 58 maps to listDepreFactor and DepreFactor, tag 466. The run check uses the
          // saved fieldNumber, which stays 58 for the whole visit.
          case 58:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<DepreFactor> depreFactorList = store.listDepreFactor;
            if ((object)depreFactorList == null) {
              depreFactorList = new System.Collections.Generic.List<DepreFactor>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<DepreFactor> target = depreFactorList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              DepreFactor item = Read((DepreFactor)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 59, tag 474, collects Dropbox entries for listDropbox. Entries from separate
          // runs keep their relative stream order across visits, since each visit appends at the
          // end.
          case 59:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Dropbox> dropboxList = store.listDropbox;
            if ((object)dropboxList == null) {
              dropboxList = new System.Collections.Generic.List<Dropbox>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Dropbox> target = dropboxList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Dropbox item = Read((Dropbox)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 60 reads Email entries into listEmail, tag 482. EmailGM entries use field 61 and
          // never mix into listEmail, even when the two runs touch.
          case 60:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Email> emailList = store.listEmail;
            if ((object)emailList == null) {
              emailList = new System.Collections.Generic.List<Email>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Email> target = emailList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Email item = Read((Email)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 61, tag 490, maps to listEmailGM with EmailGM elements. A message with a
          // field-60 run, then field 61, then field 60 again touches listEmail in two visits, one
          // on each side of this one.
          case 61:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<EmailGM> emailGMList = store.listEmailGM;
            if ((object)emailGMList == null) {
              emailGMList = new System.Collections.Generic.List<EmailGM>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<EmailGM> target = emailGMList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              EmailGM item = Read((EmailGM)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 62 collects Equip sub-messages for listEquip, tag 498. As in every case, the
          // member is read into a local list once per visit, before the first StartSubItem.
          case 62:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Equip> equipList = store.listEquip;
            if ((object)equipList == null) {
              equipList = new System.Collections.Generic.List<Equip>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Equip> target = equipList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Equip item = Read((Equip)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 63, tag 506, reads EquipBase entries into listEquipBase. Six adjacent entries
          // mean five TryReadFieldHeader(63) successes followed by one failure.
          case 63:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<EquipBase> equipBaseList = store.listEquipBase;
            if ((object)equipBaseList == null) {
              equipBaseList = new System.Collections.Generic.List<EquipBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<EquipBase> target = equipBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              EquipBase item = Read((EquipBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 64 maps to listEquipCoinCost and the EquipCoinCost reader, tag 514. With a null
          // incoming store and 64 as the first field, the DBStoreList created here is the instance
          // whose listEquipCoinCost is read next.
          case 64:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<EquipCoinCost> equipCoinCostList = store.listEquipCoinCost;
            if ((object)equipCoinCostList == null) {
              equipCoinCostList = new System.Collections.Generic.List<EquipCoinCost>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<EquipCoinCost> target = equipCoinCostList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              EquipCoinCost item = Read((EquipCoinCost)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 65, tag 522, collects EquipMaterialGroup entries for listEquipMaterialGroup.
          // EndSubItem must receive the token from this entry's own StartSubItem; a token from
          // another entry would not match the open sub-item.
          case 65:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<EquipMaterialGroup> equipMaterialGroupList = store.listEquipMaterialGroup;
            if ((object)equipMaterialGroupList == null) {
              equipMaterialGroupList = new System.Collections.Generic.List<EquipMaterialGroup>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<EquipMaterialGroup> target = equipMaterialGroupList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              EquipMaterialGroup item = Read((EquipMaterialGroup)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 66 reads EquipRecycle entries into listEquipRecycle, tag 530. A visit can never
          // add zero entries without throwing, because reaching the case means one field-66 header
          // has already been read.
          case 66:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<EquipRecycle> equipRecycleList = store.listEquipRecycle;
            if ((object)equipRecycleList == null) {
              equipRecycleList = new System.Collections.Generic.List<EquipRecycle>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<EquipRecycle> target = equipRecycleList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              EquipRecycle item = Read((EquipRecycle)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 67, tag 538, maps to listErrorcode with Errorcode elements. It follows
          // EquipRecycle because ordinal order puts r after q in the third letter.
          case 67:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Errorcode> errorcodeList = store.listErrorcode;
            if ((object)errorcodeList == null) {
              errorcodeList = new System.Collections.Generic.List<Errorcode>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Errorcode> target = errorcodeList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Errorcode item = Read((Errorcode)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 68 collects EventRecruit entries for listEventRecruit, tag 546. Each entry's
          // Read call is wrapped in its own sub-item, so one EventRecruit cannot read into the
          // bytes of the next.
          case 68:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<EventRecruit> eventRecruitList = store.listEventRecruit;
            if ((object)eventRecruitList == null) {
              eventRecruitList = new System.Collections.Generic.List<EventRecruit>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<EventRecruit> target = eventRecruitList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              EventRecruit item = Read((EventRecruit)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 69, tag 554, reads Exchange entries into listExchange. Exchange and ExchangeBase
          // runs are independent, and fields 69 and 70 may appear in either order.
          case 69:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Exchange> exchangeList = store.listExchange;
            if ((object)exchangeList == null) {
              exchangeList = new System.Collections.Generic.List<Exchange>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Exchange> target = exchangeList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Exchange item = Read((Exchange)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 70 maps to listExchangeBase and ExchangeBase, tag 562. Its continue returns to
          // ReadFieldHeader, which then yields the next field number or 0.
          case 70:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ExchangeBase> exchangeBaseList = store.listExchangeBase;
            if ((object)exchangeBaseList == null) {
              exchangeBaseList = new System.Collections.Generic.List<ExchangeBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ExchangeBase> target = exchangeBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ExchangeBase item = Read((ExchangeBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 71, tag 570, collects FemaleFirstName entries for listFemaleFirstName.
          // MaleFirstName uses field 134 and LastName uses field 123, each with its own list.
          case 71:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<FemaleFirstName> femaleFirstNameList = store.listFemaleFirstName;
            if ((object)femaleFirstNameList == null) {
              femaleFirstNameList = new System.Collections.Generic.List<FemaleFirstName>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<FemaleFirstName> target = femaleFirstNameList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              FemaleFirstName item = Read((FemaleFirstName)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 72 reads FightBorn entries into listFightBorn, tag 578. Two FightBorn entries
          // separated by an unknown field number give two visits, with the unknown field passed to
          // extension data in between.
          case 72:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<FightBorn> fightBornList = store.listFightBorn;
            if ((object)fightBornList == null) {
              fightBornList = new System.Collections.Generic.List<FightBorn>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<FightBorn> target = fightBornList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              FightBorn item = Read((FightBorn)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 73, tag 586, maps to listFightSet with FightSet elements. The created-instance
          // branch cannot run twice in one call, since it only runs while store is null.
          case 73:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<FightSet> fightSetList = store.listFightSet;
            if ((object)fightSetList == null) {
              fightSetList = new System.Collections.Generic.List<FightSet>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<FightSet> target = fightSetList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              FightSet item = Read((FightSet)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 74 collects Form sub-messages for listForm, tag 594. Form and FormRestrict are
          // separate lists under 74 and 75 and never share entries.
          case 74:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Form> formList = store.listForm;
            if ((object)formList == null) {
              formList = new System.Collections.Generic.List<Form>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Form> target = formList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Form item = Read((Form)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 75, tag 602, reads FormRestrict entries into listFormRestrict. All entries of an
          // adjacent run are taken before any other case can run.
          case 75:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<FormRestrict> formRestrictList = store.listFormRestrict;
            if ((object)formRestrictList == null) {
              formRestrictList = new System.Collections.Generic.List<FormRestrict>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<FormRestrict> target = formRestrictList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              FormRestrict item = Read((FormRestrict)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 76 maps to listFragConvert and FragConvert, tag 610. A FragConvert run of length
          // n costs n element reads and n list appends.
          case 76:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<FragConvert> fragConvertList = store.listFragConvert;
            if ((object)fragConvertList == null) {
              fragConvertList = new System.Collections.Generic.List<FragConvert>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<FragConvert> target = fragConvertList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              FragConvert item = Read((FragConvert)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 77, tag 618, collects Function entries for listFunction. FunctionOpen under 78
          // is a separate list, filled by its own overload.
          case 77:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Function> functionList = store.listFunction;
            if ((object)functionList == null) {
              functionList = new System.Collections.Generic.List<Function>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Function> target = functionList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Function item = Read((Function)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 78 reads FunctionOpen entries into listFunctionOpen, tag 626. The saved number
          // 78 is compared only against the next header, never against headers already consumed.
          case 78:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<FunctionOpen> functionOpenList = store.listFunctionOpen;
            if ((object)functionOpenList == null) {
              functionOpenList = new System.Collections.Generic.List<FunctionOpen>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<FunctionOpen> target = functionOpenList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              FunctionOpen item = Read((FunctionOpen)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 79, tag 634, maps to listFund with Fund elements. When listFund already holds
          // entries, for example from an earlier read into the same store, new entries follow
          // them.
          case 79:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Fund> fundList = store.listFund;
            if ((object)fundList == null) {
              fundList = new System.Collections.Generic.List<Fund>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Fund> target = fundList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Fund item = Read((Fund)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 80 collects FundBase sub-messages for listFundBase, tag 642. Reading into an
          // existing DBStoreList whose lists are already filled therefore merges these entries in
          // rather than replacing them.
          case 80:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<FundBase> fundBaseList = store.listFundBase;
            if ((object)fundBaseList == null) {
              fundBaseList = new System.Collections.Generic.List<FundBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<FundBase> target = fundBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              FundBase item = Read((FundBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 81, tag 650, reads Gem entries into listGem. A Gem entry read inside its
          // sub-item cannot reach past the sub-item into the following Gem.
          case 81:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Gem> gemList = store.listGem;
            if ((object)gemList == null) {
              gemList = new System.Collections.Generic.List<Gem>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Gem> target = gemList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Gem item = Read((Gem)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 82 maps to listGrowing and Growing, tag 658. Reaching this case means at least
          // one Growing entry is added on this visit, unless reading it throws.
          case 82:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Growing> growingList = store.listGrowing;
            if ((object)growingList == null) {
              growingList = new System.Collections.Generic.List<Growing>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Growing> target = growingList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Growing item = Read((Growing)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 83, tag 666, collects GuideStep entries for listGuideStep. GuideSubStep uses
          // field 84, and entries of the two types never share a list.
          case 83:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuideStep> guideStepList = store.listGuideStep;
            if ((object)guideStepList == null) {
              guideStepList = new System.Collections.Generic.List<GuideStep>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuideStep> target = guideStepList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuideStep item = Read((GuideStep)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 84 reads GuideSubStep entries into listGuideSubStep, tag 674. The order within
          // the list follows the stream, not any step value carried inside the entries.
          case 84:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuideSubStep> guideSubStepList = store.listGuideSubStep;
            if ((object)guideSubStepList == null) {
              guideSubStepList = new System.Collections.Generic.List<GuideSubStep>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuideSubStep> target = guideSubStepList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuideSubStep item = Read((GuideSubStep)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 85, tag 682, maps to listGuildBase with GuildBase elements. It opens the block
          // of Guild-prefixed fields, 85 to 103, which follow the same ordinal name order.
          case 85:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuildBase> guildBaseList = store.listGuildBase;
            if ((object)guildBaseList == null) {
              guildBaseList = new System.Collections.Generic.List<GuildBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuildBase> target = guildBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuildBase item = Read((GuildBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 86 collects GuildBattleChat entries for listGuildBattleChat, tag 690. store is
          // checked before use here too, so a message that opens with field 86 is handled like one
          // that opens with field 1.
          case 86:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuildBattleChat> guildBattleChatList = store.listGuildBattleChat;
            if ((object)guildBattleChatList == null) {
              guildBattleChatList = new System.Collections.Generic.List<GuildBattleChat>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuildBattleChat> target = guildBattleChatList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuildBattleChat item = Read((GuildBattleChat)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 87, tag 698, reads GuildBattleCity entries into listGuildBattleCity. A run of
          // two entries at the end of the message finishes with a failed TryReadFieldHeader, then
          // a 0 from ReadFieldHeader.
          case 87:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuildBattleCity> guildBattleCityList = store.listGuildBattleCity;
            if ((object)guildBattleCityList == null) {
              guildBattleCityList = new System.Collections.Generic.List<GuildBattleCity>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuildBattleCity> target = guildBattleCityList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuildBattleCity item = Read((GuildBattleCity)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 88 maps to listGuildBattleFight and GuildBattleFight, tag 706. The bytes of each
          // entry are consumed only by the element reader inside the sub-item.
          case 88:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuildBattleFight> guildBattleFightList = store.listGuildBattleFight;
            if ((object)guildBattleFightList == null) {
              guildBattleFightList = new System.Collections.Generic.List<GuildBattleFight>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuildBattleFight> target = guildBattleFightList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuildBattleFight item = Read((GuildBattleFight)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 89, tag 714, collects GuildBattlePersonRank entries for
          // listGuildBattlePersonRank. Field 91 holds GuildBattleSeverPersonRank, a different
          // element type with its own list.
          case 89:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuildBattlePersonRank> guildBattlePersonRankList = store.listGuildBattlePersonRank;
            if ((object)guildBattlePersonRankList == null) {
              guildBattlePersonRankList = new System.Collections.Generic.List<GuildBattlePersonRank>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuildBattlePersonRank> target = guildBattlePersonRankList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuildBattlePersonRank item = Read((GuildBattlePersonRank)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 90 reads GuildBattleRank entries into listGuildBattleRank, tag 722. Neither the
          // rank values nor their order is checked here; entries are kept exactly as read.
          case 90:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuildBattleRank> guildBattleRankList = store.listGuildBattleRank;
            if ((object)guildBattleRankList == null) {
              guildBattleRankList = new System.Collections.Generic.List<GuildBattleRank>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuildBattleRank> target = guildBattleRankList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuildBattleRank item = Read((GuildBattleRank)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 91, tag 730, maps to listGuildBattleSeverPersonRank with
          // GuildBattleSeverPersonRank elements, read through that type's own Read overload.
          case 91:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuildBattleSeverPersonRank> guildBattleSeverPersonRankList = store.listGuildBattleSeverPersonRank;
            if ((object)guildBattleSeverPersonRankList == null) {
              guildBattleSeverPersonRankList = new System.Collections.Generic.List<GuildBattleSeverPersonRank>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuildBattleSeverPersonRank> target = guildBattleSeverPersonRankList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuildBattleSeverPersonRank item = Read((GuildBattleSeverPersonRank)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 92 collects GuildChapter sub-messages for listGuildChapter, tag 738. A
          // GuildChapterFight entry between GuildChapter entries goes to field 93 and splits the
          // GuildChapter run into two visits.
          case 92:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuildChapter> guildChapterList = store.listGuildChapter;
            if ((object)guildChapterList == null) {
              guildChapterList = new System.Collections.Generic.List<GuildChapter>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuildChapter> target = guildChapterList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuildChapter item = Read((GuildChapter)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 93, tag 746, reads GuildChapterFight entries into listGuildChapterFight. Each
          // visit reads the member afresh, so two visits each use whatever list the member holds
          // at that moment.
          case 93:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuildChapterFight> guildChapterFightList = store.listGuildChapterFight;
            if ((object)guildChapterFightList == null) {
              guildChapterFightList = new System.Collections.Generic.List<GuildChapterFight>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuildChapterFight> target = guildChapterFightList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuildChapterFight item = Read((GuildChapterFight)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 94 maps to listGuildDungeon and GuildDungeon, tag 754. The next fields, 95 to
          // 97, hold GuildDungeonAward, GuildDungeonBoss and GuildDungeonSpot in separate lists.
          case 94:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuildDungeon> guildDungeonList = store.listGuildDungeon;
            if ((object)guildDungeonList == null) {
              guildDungeonList = new System.Collections.Generic.List<GuildDungeon>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuildDungeon> target = guildDungeonList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuildDungeon item = Read((GuildDungeon)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 95, tag 762, collects GuildDungeonAward entries for listGuildDungeonAward.
          // Adjacent entries form one run regardless of their contents.
          case 95:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuildDungeonAward> guildDungeonAwardList = store.listGuildDungeonAward;
            if ((object)guildDungeonAwardList == null) {
              guildDungeonAwardList = new System.Collections.Generic.List<GuildDungeonAward>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuildDungeonAward> target = guildDungeonAwardList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuildDungeonAward item = Read((GuildDungeonAward)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 96 reads GuildDungeonBoss entries into listGuildDungeonBoss, tag 770. The
          // element reader is handed null, so no object already in the list is used as the target
          // of a read.
          case 96:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuildDungeonBoss> guildDungeonBossList = store.listGuildDungeonBoss;
            if ((object)guildDungeonBossList == null) {
              guildDungeonBossList = new System.Collections.Generic.List<GuildDungeonBoss>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuildDungeonBoss> target = guildDungeonBossList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuildDungeonBoss item = Read((GuildDungeonBoss)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 97, tag 778, maps to listGuildDungeonSpot with GuildDungeonSpot elements.
          // Entries are taken one StartSubItem at a time, and each is closed before the next
          // header check.
          case 97:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuildDungeonSpot> guildDungeonSpotList = store.listGuildDungeonSpot;
            if ((object)guildDungeonSpotList == null) {
              guildDungeonSpotList = new System.Collections.Generic.List<GuildDungeonSpot>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuildDungeonSpot> target = guildDungeonSpotList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuildDungeonSpot item = Read((GuildDungeonSpot)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 98 collects GuildFlag entries for listGuildFlag, tag 786. GuildFlagLv entries
          // under 99 are read in a run of their own.
          case 98:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuildFlag> guildFlagList = store.listGuildFlag;
            if ((object)guildFlagList == null) {
              guildFlagList = new System.Collections.Generic.List<GuildFlag>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuildFlag> target = guildFlagList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuildFlag item = Read((GuildFlag)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 99, tag 794, reads GuildFlagLv entries into listGuildFlagLv. Three GuildFlagLv
          // entries need three body passes, and the visit ends on the third header check, the
          // first one that fails.
          case 99:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuildFlagLv> guildFlagLvList = store.listGuildFlagLv;
            if ((object)guildFlagLvList == null) {
              guildFlagLvList = new System.Collections.Generic.List<GuildFlagLv>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuildFlagLv> target = guildFlagLvList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuildFlagLv item = Read((GuildFlagLv)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 100 maps to listGuildLog and GuildLog; its tag is 802, written as 0xA2 0x06. A
          // larger field number costs only tag bytes, and the reading steps are the same as for
          // field 1.
          case 100:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuildLog> guildLogList = store.listGuildLog;
            if ((object)guildLogList == null) {
              guildLogList = new System.Collections.Generic.List<GuildLog>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuildLog> target = guildLogList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuildLog item = Read((GuildLog)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 101, tag 810, collects GuildLv entries for listGuildLv. The GuildLv run ends at
          // the first header that is not 101.
          case 101:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuildLv> guildLvList = store.listGuildLv;
            if ((object)guildLvList == null) {
              guildLvList = new System.Collections.Generic.List<GuildLv>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuildLv> target = guildLvList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuildLv item = Read((GuildLv)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 102 reads GuildMember entries into listGuildMember, tag 818. Entries are
          // appended without any check for members already present in the list.
          case 102:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuildMember> guildMemberList = store.listGuildMember;
            if ((object)guildMemberList == null) {
              guildMemberList = new System.Collections.Generic.List<GuildMember>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuildMember> target = guildMemberList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuildMember item = Read((GuildMember)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 103, tag 826, maps to listGuildQualifiction with GuildQualifiction elements and
          // closes the Guild-prefixed block. The next number, 104, belongs to Hero.
          case 103:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<GuildQualifiction> guildQualifictionList = store.listGuildQualifiction;
            if ((object)guildQualifictionList == null) {
              guildQualifictionList = new System.Collections.Generic.List<GuildQualifiction>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<GuildQualifiction> target = guildQualifictionList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              GuildQualifiction item = Read((GuildQualifiction)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 104 collects Hero sub-messages for listHero, tag 834. The Hero-prefixed block
          // that starts here runs to field 114, HeroStarRecycle.
          case 104:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Hero> heroList = store.listHero;
            if ((object)heroList == null) {
              heroList = new System.Collections.Generic.List<Hero>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Hero> target = heroList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Hero item = Read((Hero)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 105, tag 842, reads HeroBase entries into listHeroBase. HeroBase and Hero are
          // separate lists even though their field numbers are adjacent.
          case 105:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<HeroBase> heroBaseList = store.listHeroBase;
            if ((object)heroBaseList == null) {
              heroBaseList = new System.Collections.Generic.List<HeroBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<HeroBase> target = heroBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              HeroBase item = Read((HeroBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 106 maps to listHeroExp and HeroExp, tag 850. A message may leave this field out
          // entirely; this case then never runs, and listHeroExp is not touched.
          case 106:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<HeroExp> heroExpList = store.listHeroExp;
            if ((object)heroExpList == null) {
              heroExpList = new System.Collections.Generic.List<HeroExp>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<HeroExp> target = heroExpList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              HeroExp item = Read((HeroExp)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 107, tag 858, collects HeroGift entries for listHeroGift. HeroGiftProp under 108
          // is read by a different overload into its own list.
          case 107:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<HeroGift> heroGiftList = store.listHeroGift;
            if ((object)heroGiftList == null) {
              heroGiftList = new System.Collections.Generic.List<HeroGift>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<HeroGift> target = heroGiftList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              HeroGift item = Read((HeroGift)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 108 reads HeroGiftProp entries into listHeroGiftProp, tag 866. For entries
          // written as 108, 108, 107, 108, this case runs twice, adding two entries and then one.
          case 108:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<HeroGiftProp> heroGiftPropList = store.listHeroGiftProp;
            if ((object)heroGiftPropList == null) {
              heroGiftPropList = new System.Collections.Generic.List<HeroGiftProp>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<HeroGiftProp> target = heroGiftPropList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              HeroGiftProp item = Read((HeroGiftProp)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 109, tag 874, maps to listHeroLabel with HeroLabel elements. Each entry is added
          // right after its sub-item closes and before the next header is looked at.
          case 109:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<HeroLabel> heroLabelList = store.listHeroLabel;
            if ((object)heroLabelList == null) {
              heroLabelList = new System.Collections.Generic.List<HeroLabel>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<HeroLabel> target = heroLabelList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              HeroLabel item = Read((HeroLabel)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 110 collects HeroRecycle entries for listHeroRecycle, tag 882. HeroStarRecycle
          // uses field 114 and its own list, so the two recycle types stay apart.
          case 110:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<HeroRecycle> heroRecycleList = store.listHeroRecycle;
            if ((object)heroRecycleList == null) {
              heroRecycleList = new System.Collections.Generic.List<HeroRecycle>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<HeroRecycle> target = heroRecycleList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              HeroRecycle item = Read((HeroRecycle)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 111, tag 890, reads HeroSkin entries into listHeroSkin. The Skin entries of
          // field 193 go to a separate list through a separate overload.
          case 111:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<HeroSkin> heroSkinList = store.listHeroSkin;
            if ((object)heroSkinList == null) {
              heroSkinList = new System.Collections.Generic.List<HeroSkin>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<HeroSkin> target = heroSkinList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              HeroSkin item = Read((HeroSkin)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 112 maps to listHeroSoul and HeroSoul, tag 898. The number 112 is copied from
          // reader.FieldNumber right after its header is consumed and before the first sub-item
          // opens.
          case 112:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<HeroSoul> heroSoulList = store.listHeroSoul;
            if ((object)heroSoulList == null) {
              heroSoulList = new System.Collections.Generic.List<HeroSoul>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<HeroSoul> target = heroSoulList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              HeroSoul item = Read((HeroSoul)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 113, tag 906, collects HeroStar entries for listHeroStar. An adjacent field-114
          // header ends the run without being consumed here.
          case 113:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<HeroStar> heroStarList = store.listHeroStar;
            if ((object)heroStarList == null) {
              heroStarList = new System.Collections.Generic.List<HeroStar>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<HeroStar> target = heroStarList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              HeroStar item = Read((HeroStar)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 114 reads HeroStarRecycle entries into listHeroStarRecycle, tag 914, and closes
          // the Hero-prefixed block. A run of these entries is gathered in one visit like every
          // other field.
          case 114:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<HeroStarRecycle> heroStarRecycleList = store.listHeroStarRecycle;
            if ((object)heroStarRecycleList == null) {
              heroStarRecycleList = new System.Collections.Generic.List<HeroStarRecycle>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<HeroStarRecycle> target = heroStarRecycleList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              HeroStarRecycle item = Read((HeroStarRecycle)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 115, tag 922, maps to listIntroduce with Introduce elements. A lone Introduce
          // entry still goes through the full StartSubItem, Read, EndSubItem and Add sequence.
          case 115:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Introduce> introduceList = store.listIntroduce;
            if ((object)introduceList == null) {
              introduceList = new System.Collections.Generic.List<Introduce>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Introduce> target = introduceList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Introduce item = Read((Introduce)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 116 collects Item entries for listItem, tag 930. Each Item entry is read under
          // its own StartSubItem token and added exactly once.
          case 116:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Item> itemList = store.listItem;
            if ((object)itemList == null) {
              itemList = new System.Collections.Generic.List<Item>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Item> target = itemList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Item item = Read((Item)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 117, tag 938, reads KickOutReason entries into listKickOutReason. Run length is
          // not bounded here; each adjacent header numbered 117 adds one more entry.
          case 117:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<KickOutReason> kickOutReasonList = store.listKickOutReason;
            if ((object)kickOutReasonList == null) {
              kickOutReasonList = new System.Collections.Generic.List<KickOutReason>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<KickOutReason> target = kickOutReasonList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              KickOutReason item = Read((KickOutReason)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 118 maps to listLanguage and Language, tag 946. Fields 119 to 122 hold
          // LanguageCN, LanguageEN, LanguageTA and LanguageVT, each in its own list and read by
          // its own overload.
          case 118:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Language> languageList = store.listLanguage;
            if ((object)languageList == null) {
              languageList = new System.Collections.Generic.List<Language>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Language> target = languageList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Language item = Read((Language)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 119, tag 954, collects LanguageCN entries for listLanguageCN. Entries of field
          // 118 or 120 next to this run neither extend it nor join this list.
          case 119:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<LanguageCN> languageCNList = store.listLanguageCN;
            if ((object)languageCNList == null) {
              languageCNList = new System.Collections.Generic.List<LanguageCN>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<LanguageCN> target = languageCNList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              LanguageCN item = Read((LanguageCN)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 120 reads LanguageEN entries into listLanguageEN, tag 962. A run written as two
          // LanguageEN entries takes two passes and one successful TryReadFieldHeader(120).
          case 120:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<LanguageEN> languageENList = store.listLanguageEN;
            if ((object)languageENList == null) {
              languageENList = new System.Collections.Generic.List<LanguageEN>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<LanguageEN> target = languageENList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              LanguageEN item = Read((LanguageEN)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 121, tag 970, maps to listLanguageTA with LanguageTA elements. The overload is
          // chosen by the LanguageTA cast, not by anything read from the stream.
          case 121:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<LanguageTA> languageTAList = store.listLanguageTA;
            if ((object)languageTAList == null) {
              languageTAList = new System.Collections.Generic.List<LanguageTA>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<LanguageTA> target = languageTAList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              LanguageTA item = Read((LanguageTA)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 122 collects LanguageVT entries for listLanguageVT, tag 978, and ends the
          // Language-prefixed block. A field-123 header after the run goes back to the outer loop.
          case 122:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<LanguageVT> languageVTList = store.listLanguageVT;
            if ((object)languageVTList == null) {
              languageVTList = new System.Collections.Generic.List<LanguageVT>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<LanguageVT> target = languageVTList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              LanguageVT item = Read((LanguageVT)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 123, tag 986, reads LastName entries into listLastName. Its name-pool neighbours
          // are FemaleFirstName at 71 and MaleFirstName at 134, each in a separate list.
          case 123:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<LastName> lastNameList = store.listLastName;
            if ((object)lastNameList == null) {
              lastNameList = new System.Collections.Generic.List<LastName>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<LastName> target = lastNameList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              LastName item = Read((LastName)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 124 maps to listLevelUpReward and LevelUpReward, tag 994. Entries are kept in
          // stream order, not sorted by any level carried inside them.
          case 124:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<LevelUpReward> levelUpRewardList = store.listLevelUpReward;
            if ((object)levelUpRewardList == null) {
              levelUpRewardList = new System.Collections.Generic.List<LevelUpReward>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<LevelUpReward> target = levelUpRewardList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              LevelUpReward item = Read((LevelUpReward)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 125, tag 1002, collects LoadingTips entries for listLoadingTips. If the
          // DBStoreList message ends right after one LoadingTips entry, the run stops after one
          // pass.
          case 125:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<LoadingTips> loadingTipsList = store.listLoadingTips;
            if ((object)loadingTipsList == null) {
              loadingTipsList = new System.Collections.Generic.List<LoadingTips>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<LoadingTips> target = loadingTipsList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              LoadingTips item = Read((LoadingTips)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 126 reads LoginActReward entries into listLoginActReward, tag 1010. An unknown
          // field directly after the run is not consumed by TryReadFieldHeader(126) and reaches
          // the fallback through the outer loop.
          case 126:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<LoginActReward> loginActRewardList = store.listLoginActReward;
            if ((object)loginActRewardList == null) {
              loginActRewardList = new System.Collections.Generic.List<LoginActReward>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<LoginActReward> target = loginActRewardList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              LoginActReward item = Read((LoginActReward)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 127, tag 1018, maps to listLottery with Lottery elements. LotteryBase under 128
          // is a separate list, and a LotteryBase header ends any Lottery run.
          case 127:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Lottery> lotteryList = store.listLottery;
            if ((object)lotteryList == null) {
              lotteryList = new System.Collections.Generic.List<Lottery>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Lottery> target = lotteryList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Lottery item = Read((Lottery)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 128 collects LotteryBase sub-messages for listLotteryBase, tag 1026. Only
          // headers carrying 128 extend this run.
          case 128:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<LotteryBase> lotteryBaseList = store.listLotteryBase;
            if ((object)lotteryBaseList == null) {
              lotteryBaseList = new System.Collections.Generic.List<LotteryBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<LotteryBase> target = lotteryBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              LotteryBase item = Read((LotteryBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 129, tag 1034, reads LuckyCircleBase entries into listLuckyCircleBase. Every
          // entry gets its own sub-item, so its length is never shared with a neighbour.
          case 129:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<LuckyCircleBase> luckyCircleBaseList = store.listLuckyCircleBase;
            if ((object)luckyCircleBaseList == null) {
              luckyCircleBaseList = new System.Collections.Generic.List<LuckyCircleBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<LuckyCircleBase> target = luckyCircleBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              LuckyCircleBase item = Read((LuckyCircleBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 130 maps to listLuckyTurntable and LuckyTurntable, tag 1042. It heads the four
          // LuckyTurntable-prefixed fields, 130 to 133, each read into its own list.
          case 130:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<LuckyTurntable> luckyTurntableList = store.listLuckyTurntable;
            if ((object)luckyTurntableList == null) {
              luckyTurntableList = new System.Collections.Generic.List<LuckyTurntable>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<LuckyTurntable> target = luckyTurntableList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              LuckyTurntable item = Read((LuckyTurntable)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 131, tag 1050, collects LuckyTurntableBase entries for listLuckyTurntableBase.
          // An interleaved stream of 131, 130, 131 gives two visits here and one to field 130
          // between them.
          case 131:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<LuckyTurntableBase> luckyTurntableBaseList = store.listLuckyTurntableBase;
            if ((object)luckyTurntableBaseList == null) {
              luckyTurntableBaseList = new System.Collections.Generic.List<LuckyTurntableBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<LuckyTurntableBase> target = luckyTurntableBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              LuckyTurntableBase item = Read((LuckyTurntableBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 132 reads LuckyTurntableItems entries into listLuckyTurntableItems, tag 1058.
          // The plural type name is a single element type; each sub-item yields one list entry.
          case 132:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<LuckyTurntableItems> luckyTurntableItemsList = store.listLuckyTurntableItems;
            if ((object)luckyTurntableItemsList == null) {
              luckyTurntableItemsList = new System.Collections.Generic.List<LuckyTurntableItems>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<LuckyTurntableItems> target = luckyTurntableItemsList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              LuckyTurntableItems item = Read((LuckyTurntableItems)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 133, tag 1066, maps to listLuckyTurntableValue with LuckyTurntableValue
          // elements. The visit ends at the first header other than 133.
          case 133:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<LuckyTurntableValue> luckyTurntableValueList = store.listLuckyTurntableValue;
            if ((object)luckyTurntableValueList == null) {
              luckyTurntableValueList = new System.Collections.Generic.List<LuckyTurntableValue>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<LuckyTurntableValue> target = luckyTurntableValueList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              LuckyTurntableValue item = Read((LuckyTurntableValue)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 134 collects MaleFirstName entries for listMaleFirstName, tag 1074. It comes
          // well after FemaleFirstName at 71 because the numbers follow the ordinal name sort, not
          // any grouping by meaning.
          case 134:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<MaleFirstName> maleFirstNameList = store.listMaleFirstName;
            if ((object)maleFirstNameList == null) {
              maleFirstNameList = new System.Collections.Generic.List<MaleFirstName>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<MaleFirstName> target = maleFirstNameList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              MaleFirstName item = Read((MaleFirstName)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 135, tag 1082, reads ModelSound entries into listModelSound. The Sound-related
          // types SkillSound, Sound, SoundGroup and SoundList sit at 191 and 198 to 200, in
          // separate lists.
          case 135:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ModelSound> modelSoundList = store.listModelSound;
            if ((object)modelSoundList == null) {
              modelSoundList = new System.Collections.Generic.List<ModelSound>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ModelSound> target = modelSoundList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ModelSound item = Read((ModelSound)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 136 maps to listMonsterBase and MonsterBase, tag 1090. MonsterProperty and
          // MonsterStrength follow at 137 and 138, each with its own list and overload.
          case 136:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<MonsterBase> monsterBaseList = store.listMonsterBase;
            if ((object)monsterBaseList == null) {
              monsterBaseList = new System.Collections.Generic.List<MonsterBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<MonsterBase> target = monsterBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              MonsterBase item = Read((MonsterBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 137, tag 1098, collects MonsterProperty entries for listMonsterProperty. If the
          // caller's store already has entries in this list, this visit appends after them.
          case 137:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<MonsterProperty> monsterPropertyList = store.listMonsterProperty;
            if ((object)monsterPropertyList == null) {
              monsterPropertyList = new System.Collections.Generic.List<MonsterProperty>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<MonsterProperty> target = monsterPropertyList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              MonsterProperty item = Read((MonsterProperty)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 138 reads MonsterStrength entries into listMonsterStrength, tag 1106. Four
          // adjacent entries are read in one visit with three successful header checks.
          case 138:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<MonsterStrength> monsterStrengthList = store.listMonsterStrength;
            if ((object)monsterStrengthList == null) {
              monsterStrengthList = new System.Collections.Generic.List<MonsterStrength>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<MonsterStrength> target = monsterStrengthList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              MonsterStrength item = Read((MonsterStrength)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 139, tag 1114, maps to listMounts with Mounts elements. The Mounts-prefixed
          // block, 139 to 143, keeps each type in a separate list.
          case 139:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Mounts> mountsList = store.listMounts;
            if ((object)mountsList == null) {
              mountsList = new System.Collections.Generic.List<Mounts>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Mounts> target = mountsList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Mounts item = Read((Mounts)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 140 collects MountsEquip entries for listMountsEquip, tag 1122. MountsEquipment
          // under 141 is a different type, ordered after MountsEquip because that name is its
          // prefix.
          case 140:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<MountsEquip> mountsEquipList = store.listMountsEquip;
            if ((object)mountsEquipList == null) {
              mountsEquipList = new System.Collections.Generic.List<MountsEquip>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<MountsEquip> target = mountsEquipList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              MountsEquip item = Read((MountsEquip)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 141, tag 1130, reads MountsEquipment entries into listMountsEquipment. A
          // field-140 header after this run ends it and is read again by the outer loop.
          case 141:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<MountsEquipment> mountsEquipmentList = store.listMountsEquipment;
            if ((object)mountsEquipmentList == null) {
              mountsEquipmentList = new System.Collections.Generic.List<MountsEquipment>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<MountsEquipment> target = mountsEquipmentList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              MountsEquipment item = Read((MountsEquipment)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 142 maps to listMountsStar and MountsStar, tag 1138. The entry is added only
          // after EndSubItem succeeds.
          case 142:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<MountsStar> mountsStarList = store.listMountsStar;
            if ((object)mountsStarList == null) {
              mountsStarList = new System.Collections.Generic.List<MountsStar>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<MountsStar> target = mountsStarList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              MountsStar item = Read((MountsStar)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 143, tag 1146, collects MountsTrain entries for listMountsTrain. Entries keep
          // the order they have in the stream.
          case 143:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<MountsTrain> mountsTrainList = store.listMountsTrain;
            if ((object)mountsTrainList == null) {
              mountsTrainList = new System.Collections.Generic.List<MountsTrain>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<MountsTrain> target = mountsTrainList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              MountsTrain item = Read((MountsTrain)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 144 reads Mysticshop entries into listMysticshop, tag 1154. It sorts after the
          // Mounts fields because y follows o in ordinal order.
          case 144:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Mysticshop> mysticshopList = store.listMysticshop;
            if ((object)mysticshopList == null) {
              mysticshopList = new System.Collections.Generic.List<Mysticshop>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Mysticshop> target = mysticshopList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Mysticshop item = Read((Mysticshop)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 145, tag 1162, maps to listMysticshopRefreshCost with MysticshopRefreshCost
          // elements. Adjacent entries share one visit; separated ones take one visit each.
          case 145:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<MysticshopRefreshCost> mysticshopRefreshCostList = store.listMysticshopRefreshCost;
            if ((object)mysticshopRefreshCostList == null) {
              mysticshopRefreshCostList = new System.Collections.Generic.List<MysticshopRefreshCost>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<MysticshopRefreshCost> target = mysticshopRefreshCostList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              MysticshopRefreshCost item = Read((MysticshopRefreshCost)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 146 collects NewYearActivity entries for listNewYearActivity, tag 1170. The
          // store null check sits ahead of the member access here as in every case.
          case 146:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<NewYearActivity> newYearActivityList = store.listNewYearActivity;
            if ((object)newYearActivityList == null) {
              newYearActivityList = new System.Collections.Generic.List<NewYearActivity>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<NewYearActivity> target = newYearActivityList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              NewYearActivity item = Read((NewYearActivity)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 147, tag 1178, reads Pay entries into listPay. SignPay at 183, BackPay at 21 and
          // DailySumPayReward at 57 are separate lists with their own numbers.
          case 147:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Pay> payList = store.listPay;
            if ((object)payList == null) {
              payList = new System.Collections.Generic.List<Pay>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Pay> target = payList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Pay item = Read((Pay)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 148 maps to listPeakArena and PeakArena, tag 1186. The PeakArena-prefixed block
          // runs from 148 to 152, one list per type.
          case 148:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<PeakArena> peakArenaList = store.listPeakArena;
            if ((object)peakArenaList == null) {
              peakArenaList = new System.Collections.Generic.List<PeakArena>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<PeakArena> target = peakArenaList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              PeakArena item = Read((PeakArena)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 149, tag 1194, collects PeakArenaBase entries for listPeakArenaBase. Arena and
          // ArenaBase at 8 and 9 are separate types from these.
          case 149:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<PeakArenaBase> peakArenaBaseList = store.listPeakArenaBase;
            if ((object)peakArenaBaseList == null) {
              peakArenaBaseList = new System.Collections.Generic.List<PeakArenaBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<PeakArenaBase> target = peakArenaBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              PeakArenaBase item = Read((PeakArenaBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 150 reads PeakArenaFormat entries into listPeakArenaFormat, tag 1202. Two runs
          // of 150 around a field-151 entry give two visits, appending in stream order.
          case 150:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<PeakArenaFormat> peakArenaFormatList = store.listPeakArenaFormat;
            if ((object)peakArenaFormatList == null) {
              peakArenaFormatList = new System.Collections.Generic.List<PeakArenaFormat>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<PeakArenaFormat> target = peakArenaFormatList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              PeakArenaFormat item = Read((PeakArenaFormat)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 151, tag 1210, maps to listPeakArenaMatch with PeakArenaMatch elements. Each
          // entry opens and closes its own sub-item before the next check.
          case 151:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<PeakArenaMatch> peakArenaMatchList = store.listPeakArenaMatch;
            if ((object)peakArenaMatchList == null) {
              peakArenaMatchList = new System.Collections.Generic.List<PeakArenaMatch>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<PeakArenaMatch> target = peakArenaMatchList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              PeakArenaMatch item = Read((PeakArenaMatch)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 152 collects PeakArenaReward entries for listPeakArenaReward, tag 1218.
          // ArenaReward and ArenaTopReward under 10 and 11 never receive these entries.
          case 152:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<PeakArenaReward> peakArenaRewardList = store.listPeakArenaReward;
            if ((object)peakArenaRewardList == null) {
              peakArenaRewardList = new System.Collections.Generic.List<PeakArenaReward>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<PeakArenaReward> target = peakArenaRewardList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              PeakArenaReward item = Read((PeakArenaReward)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 153, tag 1226, reads Plot entries into listPlot. PlotRole under 154 is a
          // separate list, so a PlotRole header ends a Plot run.
          case 153:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Plot> plotList = store.listPlot;
            if ((object)plotList == null) {
              plotList = new System.Collections.Generic.List<Plot>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Plot> target = plotList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Plot item = Read((Plot)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 154 maps to listPlotRole and PlotRole, tag 1234. As with all fields, the stream
          // may give 154 before 153, and each still lands in its own list.
          case 154:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<PlotRole> plotRoleList = store.listPlotRole;
            if ((object)plotRoleList == null) {
              plotRoleList = new System.Collections.Generic.List<PlotRole>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<PlotRole> target = plotRoleList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              PlotRole item = Read((PlotRole)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 155, tag 1242, collects PowerSet entries for listPowerSet. A single PowerSet
          // entry costs one pass and one failed TryReadFieldHeader(155).
          case 155:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<PowerSet> powerSetList = store.listPowerSet;
            if ((object)powerSetList == null) {
              powerSetList = new System.Collections.Generic.List<PowerSet>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<PowerSet> target = powerSetList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              PowerSet item = Read((PowerSet)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 156 reads PromotionsBase entries into listPromotionsBase, tag 1250.
          // PromotionsTurn follows at 157 in its own list.
          case 156:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<PromotionsBase> promotionsBaseList = store.listPromotionsBase;
            if ((object)promotionsBaseList == null) {
              promotionsBaseList = new System.Collections.Generic.List<PromotionsBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<PromotionsBase> target = promotionsBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              PromotionsBase item = Read((PromotionsBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 157, tag 1258, maps to listPromotionsTurn with PromotionsTurn elements. The
          // visit ends when the next header is anything other than 157.
          case 157:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<PromotionsTurn> promotionsTurnList = store.listPromotionsTurn;
            if ((object)promotionsTurnList == null) {
              promotionsTurnList = new System.Collections.Generic.List<PromotionsTurn>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<PromotionsTurn> target = promotionsTurnList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              PromotionsTurn item = Read((PromotionsTurn)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 158 collects PushMessages entries for listPushMessages, tag 1266. The plural
          // type name is one element type; each sub-item gives one list entry.
          case 158:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<PushMessages> pushMessagesList = store.listPushMessages;
            if ((object)pushMessagesList == null) {
              pushMessagesList = new System.Collections.Generic.List<PushMessages>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<PushMessages> target = pushMessagesList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              PushMessages item = Read((PushMessages)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 159, tag 1274, reads QuenchProp entries into listQuenchProp. QuenchRand under
          // 160 is a separate list filled by its own overload.
          case 159:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<QuenchProp> quenchPropList = store.listQuenchProp;
            if ((object)quenchPropList == null) {
              quenchPropList = new System.Collections.Generic.List<QuenchProp>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<QuenchProp> target = quenchPropList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              QuenchProp item = Read((QuenchProp)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 160 maps to listQuenchRand and QuenchRand, tag 1282. An interleaved stream 159,
          // 160, 159 gives two visits to field 159 around this one.
          case 160:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<QuenchRand> quenchRandList = store.listQuenchRand;
            if ((object)quenchRandList == null) {
              quenchRandList = new System.Collections.Generic.List<QuenchRand>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<QuenchRand> target = quenchRandList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              QuenchRand item = Read((QuenchRand)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 161, tag 1290, collects QuestionPoints entries for listQuestionPoints. Only the
          // outer loop can enter this case; a run cannot start from inside another case's loop.
          case 161:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<QuestionPoints> questionPointsList = store.listQuestionPoints;
            if ((object)questionPointsList == null) {
              questionPointsList = new System.Collections.Generic.List<QuestionPoints>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<QuestionPoints> target = questionPointsList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              QuestionPoints item = Read((QuestionPoints)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 162 reads QuestionRank entries into listQuestionRank, tag 1298. Entries are
          // stored as read, with no ordering by any rank they carry.
          case 162:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<QuestionRank> questionRankList = store.listQuestionRank;
            if ((object)questionRankList == null) {
              questionRankList = new System.Collections.Generic.List<QuestionRank>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<QuestionRank> target = questionRankList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              QuestionRank item = Read((QuestionRank)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 163, tag 1306, maps to listRanking with Ranking elements. AllRank at 7 is a
          // different type and list.
          case 163:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Ranking> rankingList = store.listRanking;
            if ((object)rankingList == null) {
              rankingList = new System.Collections.Generic.List<Ranking>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Ranking> target = rankingList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Ranking item = Read((Ranking)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 164 collects RecruitBase entries for listRecruitBase, tag 1314.
          // ActiveRecruitbase at 2 and EventRecruit at 68 are separate types with their own lists.
          case 164:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<RecruitBase> recruitBaseList = store.listRecruitBase;
            if ((object)recruitBaseList == null) {
              recruitBaseList = new System.Collections.Generic.List<RecruitBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<RecruitBase> target = recruitBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              RecruitBase item = Read((RecruitBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 165, tag 1322, reads RelicsStrength entries into listRelicsStrength. The
          // lowercase relics type is far away at 230, because lowercase sorts after every
          // uppercase name.
          case 165:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<RelicsStrength> relicsStrengthList = store.listRelicsStrength;
            if ((object)relicsStrengthList == null) {
              relicsStrengthList = new System.Collections.Generic.List<RelicsStrength>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<RelicsStrength> target = relicsStrengthList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              RelicsStrength item = Read((RelicsStrength)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 166 maps to listRelicsTask and RelicsTask, tag 1330. A run of n adjacent entries
          // ends after n-1 successful header checks.
          case 166:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<RelicsTask> relicsTaskList = store.listRelicsTask;
            if ((object)relicsTaskList == null) {
              relicsTaskList = new System.Collections.Generic.List<RelicsTask>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<RelicsTask> target = relicsTaskList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              RelicsTask item = Read((RelicsTask)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 167, tag 1338, collects RelicsUpgrade entries for listRelicsUpgrade. Upgrade at
          // 221 and ArtifactUpgrade at 16 use other lists.
          case 167:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<RelicsUpgrade> relicsUpgradeList = store.listRelicsUpgrade;
            if ((object)relicsUpgradeList == null) {
              relicsUpgradeList = new System.Collections.Generic.List<RelicsUpgrade>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<RelicsUpgrade> target = relicsUpgradeList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              RelicsUpgrade item = Read((RelicsUpgrade)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 168 reads RewardPreview entries into listRewardPreview, tag 1346. Each entry
          // goes through the RewardPreview overload chosen by the cast of null.
          case 168:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<RewardPreview> rewardPreviewList = store.listRewardPreview;
            if ((object)rewardPreviewList == null) {
              rewardPreviewList = new System.Collections.Generic.List<RewardPreview>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<RewardPreview> target = rewardPreviewList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              RewardPreview item = Read((RewardPreview)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 169, tag 1354, maps to listRideProperty with RideProperty elements. Its
          // sub-items are closed one by one before the next header is tested.
          case 169:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<RideProperty> ridePropertyList = store.listRideProperty;
            if ((object)ridePropertyList == null) {
              ridePropertyList = new System.Collections.Generic.List<RideProperty>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<RideProperty> target = ridePropertyList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              RideProperty item = Read((RideProperty)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 170 collects Rising entries for listRising, tag 1362. After the last Rising
          // entry, the pending header is read by the outer loop.
          case 170:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Rising> risingList = store.listRising;
            if ((object)risingList == null) {
              risingList = new System.Collections.Generic.List<Rising>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Rising> target = risingList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Rising item = Read((Rising)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 171, tag 1370, reads RoleBase entries into listRoleBase. The Role-prefixed block
          // runs from 171 to 174 with one list each.
          case 171:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<RoleBase> roleBaseList = store.listRoleBase;
            if ((object)roleBaseList == null) {
              roleBaseList = new System.Collections.Generic.List<RoleBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<RoleBase> target = roleBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              RoleBase item = Read((RoleBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 172 maps to listRoleExp and RoleExp, tag 1378. HeroExp at 106 is a separate type
          // and list.
          case 172:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<RoleExp> roleExpList = store.listRoleExp;
            if ((object)roleExpList == null) {
              roleExpList = new System.Collections.Generic.List<RoleExp>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<RoleExp> target = roleExpList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              RoleExp item = Read((RoleExp)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 173, tag 1386, collects RoleModel entries for listRoleModel. Two adjacent
          // RoleModel entries are read in one visit with one successful check.
          case 173:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<RoleModel> roleModelList = store.listRoleModel;
            if ((object)roleModelList == null) {
              roleModelList = new System.Collections.Generic.List<RoleModel>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<RoleModel> target = roleModelList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              RoleModel item = Read((RoleModel)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 174 reads RoleNameBase entries into listRoleNameBase, tag 1394. The name-pool
          // lists at 71, 123 and 134 are separate from it.
          case 174:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<RoleNameBase> roleNameBaseList = store.listRoleNameBase;
            if ((object)roleNameBaseList == null) {
              roleNameBaseList = new System.Collections.Generic.List<RoleNameBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<RoleNameBase> target = roleNameBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              RoleNameBase item = Read((RoleNameBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 175, tag 1402, maps to listScene with Scene elements. Scene entries appended
          // here follow any already in the list.
          case 175:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Scene> sceneList = store.listScene;
            if ((object)sceneList == null) {
              sceneList = new System.Collections.Generic.List<Scene>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Scene> target = sceneList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Scene item = Read((Scene)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 176 collects SevenDayShop entries for listSevenDayShop, tag 1410. SevenDayTask
          // under 177 has its own list and run.
          case 176:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SevenDayShop> sevenDayShopList = store.listSevenDayShop;
            if ((object)sevenDayShopList == null) {
              sevenDayShopList = new System.Collections.Generic.List<SevenDayShop>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SevenDayShop> target = sevenDayShopList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SevenDayShop item = Read((SevenDayShop)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 177, tag 1418, reads SevenDayTask entries into listSevenDayTask. Task at 213 is
          // a different type read by another overload.
          case 177:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SevenDayTask> sevenDayTaskList = store.listSevenDayTask;
            if ((object)sevenDayTaskList == null) {
              sevenDayTaskList = new System.Collections.Generic.List<SevenDayTask>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SevenDayTask> target = sevenDayTaskList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SevenDayTask item = Read((SevenDayTask)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 178 maps to listShareBase and ShareBase, tag 1426. The entry count in the list
          // grows by exactly the number of field-178 entries read.
          case 178:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ShareBase> shareBaseList = store.listShareBase;
            if ((object)shareBaseList == null) {
              shareBaseList = new System.Collections.Generic.List<ShareBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ShareBase> target = shareBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ShareBase item = Read((ShareBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 179, tag 1434, collects ShieldWord entries for listShieldWord. Entries are
          // appended in stream order with duplicates kept.
          case 179:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ShieldWord> shieldWordList = store.listShieldWord;
            if ((object)shieldWordList == null) {
              shieldWordList = new System.Collections.Generic.List<ShieldWord>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ShieldWord> target = shieldWordList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ShieldWord item = Read((ShieldWord)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 180 reads ShopReset entries into listShopReset, tag 1442. It precedes Shopitem
          // because ordinal order puts uppercase R before lowercase i.
          case 180:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ShopReset> shopResetList = store.listShopReset;
            if ((object)shopResetList == null) {
              shopResetList = new System.Collections.Generic.List<ShopReset>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ShopReset> target = shopResetList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ShopReset item = Read((ShopReset)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 181, tag 1450, maps to listShopitem with Shopitem elements. Shopturn follows at
          // 182 because i sorts before t.
          case 181:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Shopitem> shopitemList = store.listShopitem;
            if ((object)shopitemList == null) {
              shopitemList = new System.Collections.Generic.List<Shopitem>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Shopitem> target = shopitemList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Shopitem item = Read((Shopitem)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 182 collects Shopturn entries for listShopturn, tag 1458. A Shopitem header
          // right after this run returns to the outer loop and re-enters case 181.
          case 182:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Shopturn> shopturnList = store.listShopturn;
            if ((object)shopturnList == null) {
              shopturnList = new System.Collections.Generic.List<Shopturn>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Shopturn> target = shopturnList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Shopturn item = Read((Shopturn)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 183, tag 1466, reads SignPay entries into listSignPay. SignReward under 184 is
          // read into its own list.
          case 183:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SignPay> signPayList = store.listSignPay;
            if ((object)signPayList == null) {
              signPayList = new System.Collections.Generic.List<SignPay>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SignPay> target = signPayList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SignPay item = Read((SignPay)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 184 maps to listSignReward and SignReward, tag 1474. An interleaved stream 183,
          // 184, 183 gives one visit here and two to field 183.
          case 184:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SignReward> signRewardList = store.listSignReward;
            if ((object)signRewardList == null) {
              signRewardList = new System.Collections.Generic.List<SignReward>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SignReward> target = signRewardList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SignReward item = Read((SignReward)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 185, tag 1482, collects Skill entries for listSkill. The Skill-prefixed block
          // runs from 185 to 192, one list per type.
          case 185:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Skill> skillList = store.listSkill;
            if ((object)skillList == null) {
              skillList = new System.Collections.Generic.List<Skill>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Skill> target = skillList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Skill item = Read((Skill)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 186 reads SkillBase entries into listSkillBase, tag 1490. Skill entries under
          // 185 never extend this run.
          case 186:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SkillBase> skillBaseList = store.listSkillBase;
            if ((object)skillBaseList == null) {
              skillBaseList = new System.Collections.Generic.List<SkillBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SkillBase> target = skillBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SkillBase item = Read((SkillBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 187, tag 1498, maps to listSkillEffecSourceList with SkillEffecSourceList
          // elements. Despite the type name, each sub-item is one element added to that list.
          case 187:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SkillEffecSourceList> skillEffecSourceListList = store.listSkillEffecSourceList;
            if ((object)skillEffecSourceListList == null) {
              skillEffecSourceListList = new System.Collections.Generic.List<SkillEffecSourceList>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SkillEffecSourceList> target = skillEffecSourceListList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SkillEffecSourceList item = Read((SkillEffecSourceList)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 188 collects SkillElement entries for listSkillElement, tag 1506. The run is
          // read in one visit when its entries are adjacent.
          case 188:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SkillElement> skillElementList = store.listSkillElement;
            if ((object)skillElementList == null) {
              skillElementList = new System.Collections.Generic.List<SkillElement>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SkillElement> target = skillElementList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SkillElement item = Read((SkillElement)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 189, tag 1514, reads SkillGift entries into listSkillGift. HeroGift at 107 and
          // VipGift at 226 use their own lists.
          case 189:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SkillGift> skillGiftList = store.listSkillGift;
            if ((object)skillGiftList == null) {
              skillGiftList = new System.Collections.Generic.List<SkillGift>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SkillGift> target = skillGiftList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SkillGift item = Read((SkillGift)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 190 maps to listSkillPoint and SkillPoint, tag 1522. Each SkillPoint entry is
          // closed with EndSubItem before it is added.
          case 190:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SkillPoint> skillPointList = store.listSkillPoint;
            if ((object)skillPointList == null) {
              skillPointList = new System.Collections.Generic.List<SkillPoint>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SkillPoint> target = skillPointList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SkillPoint item = Read((SkillPoint)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 191, tag 1530, collects SkillSound entries for listSkillSound. Sound at 198 and
          // ModelSound at 135 are separate lists.
          case 191:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SkillSound> skillSoundList = store.listSkillSound;
            if ((object)skillSoundList == null) {
              skillSoundList = new System.Collections.Generic.List<SkillSound>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SkillSound> target = skillSoundList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SkillSound item = Read((SkillSound)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 192 reads SkillTree entries into listSkillTree, tag 1538, and closes the
          // Skill-prefixed block; a Skin header at 193 ends its run.
          case 192:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SkillTree> skillTreeList = store.listSkillTree;
            if ((object)skillTreeList == null) {
              skillTreeList = new System.Collections.Generic.List<SkillTree>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SkillTree> target = skillTreeList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SkillTree item = Read((SkillTree)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 193, tag 1546, maps to listSkin with Skin elements. HeroSkin at 111 is a
          // different type with its own list.
          case 193:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Skin> skinList = store.listSkin;
            if ((object)skinList == null) {
              skinList = new System.Collections.Generic.List<Skin>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Skin> target = skinList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Skin item = Read((Skin)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 194 collects SnowmanBase entries for listSnowmanBase, tag 1554. SnowmanQuestion
          // follows at 195 in its own list.
          case 194:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SnowmanBase> snowmanBaseList = store.listSnowmanBase;
            if ((object)snowmanBaseList == null) {
              snowmanBaseList = new System.Collections.Generic.List<SnowmanBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SnowmanBase> target = snowmanBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SnowmanBase item = Read((SnowmanBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 195, tag 1562, reads SnowmanQuestion entries into listSnowmanQuestion. Two
          // separated runs give two visits that append in order.
          case 195:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SnowmanQuestion> snowmanQuestionList = store.listSnowmanQuestion;
            if ((object)snowmanQuestionList == null) {
              snowmanQuestionList = new System.Collections.Generic.List<SnowmanQuestion>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SnowmanQuestion> target = snowmanQuestionList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SnowmanQuestion item = Read((SnowmanQuestion)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 196 maps to listSoulCost and SoulCost, tag 1570. HeroSoul at 112 is a different
          // type and list.
          case 196:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SoulCost> soulCostList = store.listSoulCost;
            if ((object)soulCostList == null) {
              soulCostList = new System.Collections.Generic.List<SoulCost>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SoulCost> target = soulCostList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SoulCost item = Read((SoulCost)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 197, tag 1578, collects SoulSkill entries for listSoulSkill. The entry is added
          // only after its sub-item is closed.
          case 197:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SoulSkill> soulSkillList = store.listSoulSkill;
            if ((object)soulSkillList == null) {
              soulSkillList = new System.Collections.Generic.List<SoulSkill>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SoulSkill> target = soulSkillList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SoulSkill item = Read((SoulSkill)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 198 reads Sound entries into listSound, tag 1586. SoundGroup and SoundList
          // follow at 199 and 200 because Sound is their prefix.
          case 198:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Sound> soundList = store.listSound;
            if ((object)soundList == null) {
              soundList = new System.Collections.Generic.List<Sound>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Sound> target = soundList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Sound item = Read((Sound)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 199, tag 1594, maps to listSoundGroup with SoundGroup elements. A field-198
          // header after this run ends it and is read by the outer loop.
          case 199:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SoundGroup> soundGroupList = store.listSoundGroup;
            if ((object)soundGroupList == null) {
              soundGroupList = new System.Collections.Generic.List<SoundGroup>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SoundGroup> target = soundGroupList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SoundGroup item = Read((SoundGroup)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 200 collects SoundList entries for listSoundList, tag 1602. Its local list
          // variable is named soundListList because the element type itself is SoundList.
          case 200:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SoundList> soundListList = store.listSoundList;
            if ((object)soundListList == null) {
              soundListList = new System.Collections.Generic.List<SoundList>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SoundList> target = soundListList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SoundList item = Read((SoundList)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 201, tag 1610, reads SpeBase entries into listSpeBase. SpeRefCost follows at 202
          // in its own list.
          case 201:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SpeBase> speBaseList = store.listSpeBase;
            if ((object)speBaseList == null) {
              speBaseList = new System.Collections.Generic.List<SpeBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SpeBase> target = speBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SpeBase item = Read((SpeBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 202 maps to listSpeRefCost and SpeRefCost, tag 1618. Each adjacent header
          // numbered 202 adds exactly one entry.
          case 202:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SpeRefCost> speRefCostList = store.listSpeRefCost;
            if ((object)speRefCostList == null) {
              speRefCostList = new System.Collections.Generic.List<SpeRefCost>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SpeRefCost> target = speRefCostList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SpeRefCost item = Read((SpeRefCost)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 203, tag 1626, collects SpiritPurchase entries for listSpiritPurchase.
          // CoinPurchase at 55 and StaminaPurchase at 204 are separate lists.
          case 203:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SpiritPurchase> spiritPurchaseList = store.listSpiritPurchase;
            if ((object)spiritPurchaseList == null) {
              spiritPurchaseList = new System.Collections.Generic.List<SpiritPurchase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SpiritPurchase> target = spiritPurchaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SpiritPurchase item = Read((SpiritPurchase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 204 reads StaminaPurchase entries into listStaminaPurchase, tag 1634. It opens
          // the Stamina-prefixed block, 204 to 206.
          case 204:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<StaminaPurchase> staminaPurchaseList = store.listStaminaPurchase;
            if ((object)staminaPurchaseList == null) {
              staminaPurchaseList = new System.Collections.Generic.List<StaminaPurchase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<StaminaPurchase> target = staminaPurchaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              StaminaPurchase item = Read((StaminaPurchase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 205, tag 1642, maps to listStaminaReward with StaminaReward elements.
          // StaminaRewardBase at 206 follows because StaminaReward is its prefix.
          case 205:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<StaminaReward> staminaRewardList = store.listStaminaReward;
            if ((object)staminaRewardList == null) {
              staminaRewardList = new System.Collections.Generic.List<StaminaReward>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<StaminaReward> target = staminaRewardList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              StaminaReward item = Read((StaminaReward)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 206 collects StaminaRewardBase entries for listStaminaRewardBase, tag 1650. A
          // field-205 header right after this run ends it.
          case 206:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<StaminaRewardBase> staminaRewardBaseList = store.listStaminaRewardBase;
            if ((object)staminaRewardBaseList == null) {
              staminaRewardBaseList = new System.Collections.Generic.List<StaminaRewardBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<StaminaRewardBase> target = staminaRewardBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              StaminaRewardBase item = Read((StaminaRewardBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 207, tag 1658, reads StarCondition entries into listStarCondition. The list
          // receives entries in stream order.
          case 207:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<StarCondition> starConditionList = store.listStarCondition;
            if ((object)starConditionList == null) {
              starConditionList = new System.Collections.Generic.List<StarCondition>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<StarCondition> target = starConditionList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              StarCondition item = Read((StarCondition)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 208 maps to listSysSwitch and SysSwitch, tag 1666. A single entry means one pass
          // and one failed TryReadFieldHeader(208).
          case 208:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<SysSwitch> sysSwitchList = store.listSysSwitch;
            if ((object)sysSwitchList == null) {
              sysSwitchList = new System.Collections.Generic.List<SysSwitch>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<SysSwitch> target = sysSwitchList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              SysSwitch item = Read((SysSwitch)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 209, tag 1674, collects Talent entries for listTalent. The Talent-prefixed block
          // runs from 209 to 212.
          case 209:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Talent> talentList = store.listTalent;
            if ((object)talentList == null) {
              talentList = new System.Collections.Generic.List<Talent>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Talent> target = talentList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Talent item = Read((Talent)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 210 reads TalentBase entries into listTalentBase, tag 1682. Talent entries at
          // 209 never extend this run.
          case 210:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<TalentBase> talentBaseList = store.listTalentBase;
            if ((object)talentBaseList == null) {
              talentBaseList = new System.Collections.Generic.List<TalentBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<TalentBase> target = talentBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              TalentBase item = Read((TalentBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 211, tag 1690, maps to listTalentDraw with TalentDraw elements. Adjacent entries
          // are gathered in one visit.
          case 211:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<TalentDraw> talentDrawList = store.listTalentDraw;
            if ((object)talentDrawList == null) {
              talentDrawList = new System.Collections.Generic.List<TalentDraw>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<TalentDraw> target = talentDrawList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              TalentDraw item = Read((TalentDraw)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 212 collects TalentSkill entries for listTalentSkill, tag 1698. SoulSkill at 197
          // and Skill at 185 use their own lists.
          case 212:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<TalentSkill> talentSkillList = store.listTalentSkill;
            if ((object)talentSkillList == null) {
              talentSkillList = new System.Collections.Generic.List<TalentSkill>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<TalentSkill> target = talentSkillList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              TalentSkill item = Read((TalentSkill)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 213, tag 1706, reads Task entries into listTask through the overload selected by
          // the cast to Task. TaskType follows at 214.
          case 213:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Task> taskList = store.listTask;
            if ((object)taskList == null) {
              taskList = new System.Collections.Generic.List<Task>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Task> target = taskList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Task item = Read((Task)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 214 maps to listTaskType and TaskType, tag 1714. CampBattleTaskType at 35 is a
          // different type and list.
          case 214:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<TaskType> taskTypeList = store.listTaskType;
            if ((object)taskTypeList == null) {
              taskTypeList = new System.Collections.Generic.List<TaskType>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<TaskType> target = taskTypeList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              TaskType item = Read((TaskType)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 215, tag 1722, collects ToolResult entries for listToolResult. Each entry goes
          // through its own sub-item.
          case 215:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<ToolResult> toolResultList = store.listToolResult;
            if ((object)toolResultList == null) {
              toolResultList = new System.Collections.Generic.List<ToolResult>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<ToolResult> target = toolResultList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              ToolResult item = Read((ToolResult)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 216 reads Tower entries into listTower, tag 1730. TowerAward and
          // TowerNormalAward follow at 217 and 218.
          case 216:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Tower> towerList = store.listTower;
            if ((object)towerList == null) {
              towerList = new System.Collections.Generic.List<Tower>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Tower> target = towerList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Tower item = Read((Tower)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 217, tag 1738, maps to listTowerAward with TowerAward elements. TowerNormalAward
          // at 218 is a separate list.
          case 217:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<TowerAward> towerAwardList = store.listTowerAward;
            if ((object)towerAwardList == null) {
              towerAwardList = new System.Collections.Generic.List<TowerAward>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<TowerAward> target = towerAwardList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              TowerAward item = Read((TowerAward)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 218 collects TowerNormalAward entries for listTowerNormalAward, tag 1746. A
          // field-217 header after the run returns to the outer loop.
          case 218:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<TowerNormalAward> towerNormalAwardList = store.listTowerNormalAward;
            if ((object)towerNormalAwardList == null) {
              towerNormalAwardList = new System.Collections.Generic.List<TowerNormalAward>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<TowerNormalAward> target = towerNormalAwardList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              TowerNormalAward item = Read((TowerNormalAward)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 219, tag 1754, reads TrialBase entries into listTrialBase. Trialmove at 220
          // follows because uppercase B sorts before lowercase m.
          case 219:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<TrialBase> trialBaseList = store.listTrialBase;
            if ((object)trialBaseList == null) {
              trialBaseList = new System.Collections.Generic.List<TrialBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<TrialBase> target = trialBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              TrialBase item = Read((TrialBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 220 maps to listTrialmove and Trialmove, tag 1762. Entries are appended after
          // any already held in the list.
          case 220:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Trialmove> trialmoveList = store.listTrialmove;
            if ((object)trialmoveList == null) {
              trialmoveList = new System.Collections.Generic.List<Trialmove>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Trialmove> target = trialmoveList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Trialmove item = Read((Trialmove)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 221, tag 1770, collects Upgrade entries for listUpgrade. ArtifactUpgrade,
          // CampMineUpgrade and RelicsUpgrade use their own numbers and lists.
          case 221:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Upgrade> upgradeList = store.listUpgrade;
            if ((object)upgradeList == null) {
              upgradeList = new System.Collections.Generic.List<Upgrade>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Upgrade> target = upgradeList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Upgrade item = Read((Upgrade)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 222 reads Vip entries into listVip, tag 1778. The Vip-prefixed block runs from
          // 222 to 228.
          case 222:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<Vip> vipList = store.listVip;
            if ((object)vipList == null) {
              vipList = new System.Collections.Generic.List<Vip>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<Vip> target = vipList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Vip item = Read((Vip)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 223, tag 1786, maps to listVipBase with VipBase elements. Vip entries at 222 do
          // not extend this run.
          case 223:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<VipBase> vipBaseList = store.listVipBase;
            if ((object)vipBaseList == null) {
              vipBaseList = new System.Collections.Generic.List<VipBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<VipBase> target = vipBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              VipBase item = Read((VipBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 224 collects VipCount entries for listVipCount, tag 1794. Three adjacent entries
          // take three passes and two successful header checks.
          case 224:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<VipCount> vipCountList = store.listVipCount;
            if ((object)vipCountList == null) {
              vipCountList = new System.Collections.Generic.List<VipCount>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<VipCount> target = vipCountList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              VipCount item = Read((VipCount)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 225, tag 1802, reads VipFunction entries into listVipFunction. Function at 77 is
          // a different type and list.
          case 225:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<VipFunction> vipFunctionList = store.listVipFunction;
            if ((object)vipFunctionList == null) {
              vipFunctionList = new System.Collections.Generic.List<VipFunction>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<VipFunction> target = vipFunctionList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              VipFunction item = Read((VipFunction)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 226 maps to listVipGift and VipGift, tag 1810. Each entry is added after its
          // sub-item closes.
          case 226:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<VipGift> vipGiftList = store.listVipGift;
            if ((object)vipGiftList == null) {
              vipGiftList = new System.Collections.Generic.List<VipGift>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<VipGift> target = vipGiftList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              VipGift item = Read((VipGift)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 227, tag 1818, collects VipMounts entries for listVipMounts. The Mounts list at
          // 139 is separate.
          case 227:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<VipMounts> vipMountsList = store.listVipMounts;
            if ((object)vipMountsList == null) {
              vipMountsList = new System.Collections.Generic.List<VipMounts>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<VipMounts> target = vipMountsList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              VipMounts item = Read((VipMounts)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 228 reads VipShow entries into listVipShow, tag 1826, and closes the
          // Vip-prefixed block.
          case 228:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<VipShow> vipShowList = store.listVipShow;
            if ((object)vipShowList == null) {
              vipShowList = new System.Collections.Generic.List<VipShow>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<VipShow> target = vipShowList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              VipShow item = Read((VipShow)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 229, tag 1834, maps to listWelfareBase with WelfareBase elements. It is the last
          // uppercase-named field in the ordinal order.
          case 229:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<WelfareBase> welfareBaseList = store.listWelfareBase;
            if ((object)welfareBaseList == null) {
              welfareBaseList = new System.Collections.Generic.List<WelfareBase>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<WelfareBase> target = welfareBaseList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              WelfareBase item = Read((WelfareBase)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          // Field 230, the highest number handled, tag 1842, collects relics entries for
          // listrelics. The lowercase type name sorts after every uppercase one, which places it
          // last; any number above 230 goes to the fallback below.
          case 230:
            if ((object)store == null) {
              DBStoreList created = new DBStoreList();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              store = created;
            }
            System.Collections.Generic.List<relics> relicsList = store.listrelics;
            if ((object)relicsList == null) {
              relicsList = new System.Collections.Generic.List<relics>();
            }
            fieldNumber = reader.FieldNumber;
            do {
              System.Collections.Generic.List<relics> target = relicsList;
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              relics item = Read((relics)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
        }
        // Reached only for field numbers the switch does not list, such as 0-free values above
        // 230. The result is still created on demand so the unknown field has an instance to
        // attach to.
        if ((object)store == null) {
          DBStoreList created = new DBStoreList();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          store = created;
        }
        // AppendExtensionData takes store as the protobuf-net IExtensible target and keeps the
        // unknown field in its extension data instead of dropping it; the loop then continues with
        // the next header.
        reader.AppendExtensionData(store);
      }
      // Reached after the last header. This branch runs only when the caller passed null and the
      // message had no fields at all, for example a zero-length sub-message, which yields an empty
      // DBStoreList instead of null.
      if ((object)store == null) {
        DBStoreList created = new DBStoreList();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        store = created;
      }
      // Returns the caller's instance when one was passed, otherwise the instance created above;
      // the method does not return null.
      return store;
    }
  }
}
