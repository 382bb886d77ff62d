/*
 * Encodes and decodes three guild records, GuildLv, GuildMember and GuildQualifiction, using
 * protobuf-net. Each record has a Write overload that pushes its properties into a ProtoWriter and
 * a Read overload that fills or creates an object from a ProtoReader. Write emits fields in
 * ascending field-number order and ends by re-emitting the object's extension data. Read accepts
 * fields in any order and stores unknown field numbers in that same extension store, so unknown
 * fields survive a read-then-write round trip. GuildLv is the only record with a nested message:
 * its repeated drop list calls the IDCount overloads of Write and Read. Each Read returns a
 * non-null object, either the one it was given or one it creates when the first field arrives or
 * when the message is empty.
 */
namespace SanGuo.DB {
    public sealed partial class DBSerializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Writes a GuildLv as up to 24 fields into the body of the message the caller has already
        /// opened; it writes no framing or length for the GuildLv itself. All 23 int fields are
        /// written even when they are zero. Only BossDrop can be left out, so the output never
        /// shrinks for default values.
        /// </summary>
        private static void Write(SanGuo.DB.GuildLv instance, global::ProtoBuf.ProtoWriter dest) {
            // Only the exact GuildLv type is accepted, because the field list below covers only
            // its own properties; a derived instance throws here before any byte is written. A
            // null instance fails even earlier, with a NullReferenceException from GetType.
            if((object)instance.GetType() != (object)typeof(SanGuo.DB.GuildLv)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.GuildLv), instance.GetType());
            int lv = instance.Lv;
            // The tag for field 1 with Variant wire type is (1 << 3) | 0 = 8, one byte 0x08; an Lv
            // of 5 then adds 0x05, so the field takes two bytes. A negative value such as -1 takes
            // ten value bytes, because the int32 varint encoding sign-extends it to 64 bits.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(lv, dest);
            int guildExp = instance.GuildExp;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(guildExp, dest);
            int maxMember = instance.MaxMember;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(maxMember, dest);
            int bossEnergyMax = instance.BossEnergyMax;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(bossEnergyMax, dest);
            System.Collections.Generic.List<SanGuo.DB.IDCount> bossDrop = instance.BossDrop;
            // A null list writes nothing for field 5, and so does an empty list. A reader
            // therefore cannot tell these two cases apart.
            if(bossDrop != null) {
                // The struct enumerator is used directly and disposed in finally, as a foreach
                // would do. If the list is changed while this loop runs, MoveNext throws
                // InvalidOperationException partway through the output.
                System.Collections.Generic.List<SanGuo.DB.IDCount>.Enumerator enumerator = bossDrop.GetEnumerator();
                try {
                    while(enumerator.MoveNext()) {
                        SanGuo.DB.IDCount currentItem = enumerator.Current;
                        {
                            // Each drop gets its own field-5 header with the length-delimited wire
                            // type, tag (5 << 3) | 2 = 42 (0x2A). The list is not packed: three
                            // drops produce three separate field-5 entries in a row.
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                            // StartSubItem and EndSubItem frame the item so its bytes are
                            // length-prefixed inside the parent message. The token from
                            // StartSubItem must reach the matching EndSubItem, and these pairs
                            // nest strictly in call order.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(currentItem, dest);
                            // The static type IDCount selects the IDCount overload of Write, which
                            // writes the item's own fields inside the frame opened above.
                            Write(currentItem, dest);
                            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                        }
                    }
                } finally {
                    enumerator.Dispose();
                }
            }
            // Scalar fields resume after the list, keeping the output in ascending field-number
            // order. Read does not depend on that order.
            int bossFightSet = instance.BossFightSet;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(bossFightSet, dest);
            int bossPosition = instance.BossPosition;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(bossPosition, dest);
            int killGuildExp = instance.KillGuildExp;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(killGuildExp, dest);
            int killBossAddFund = instance.KillBossAddFund;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(killBossAddFund, dest);
            int bossCoinCost = instance.BossCoinCost;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(bossCoinCost, dest);
            int bossCoinExploit = instance.BossCoinExploit;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(bossCoinExploit, dest);
            int bossCoinEnergy = instance.BossCoinEnergy;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(bossCoinEnergy, dest);
            int bossGoldCost = instance.BossGoldCost;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(bossGoldCost, dest);
            int bossGoldExploit = instance.BossGoldExploit;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(bossGoldExploit, dest);
            int bossGoldEnergy = instance.BossGoldEnergy;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(bossGoldEnergy, dest);
            int bossBattleCostGold = instance.BossBattleCostGold;
            // From field 16 on, the tag needs two bytes: (16 << 3) | 0 = 128 encodes as 0x80 0x01.
            // Fields 1 to 15 fit in one tag byte, so each of fields 16 to 24 costs one extra byte.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(bossBattleCostGold, dest);
            int donateCoinCost = instance.DonateCoinCost;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(donateCoinCost, dest);
            int donateCoinExploit = instance.DonateCoinExploit;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(donateCoinExploit, dest);
            int donateCoinFund = instance.DonateCoinFund;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(donateCoinFund, dest);
            int donateCoinGuildExp = instance.DonateCoinGuildExp;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(donateCoinGuildExp, dest);
            int donateGoldCost = instance.DonateGoldCost;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(donateGoldCost, dest);
            int donateGoldExploit = instance.DonateGoldExploit;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(donateGoldExploit, dest);
            int donateGoldFund = instance.DonateGoldFund;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(donateGoldFund, dest);
            int donateGoldGuildExp = instance.DonateGoldGuildExp;
            // The last tag, field 24, is (24 << 3) = 192, written as the two bytes 0xC0 0x01.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(donateGoldGuildExp, dest);
            // Re-emits, after all known fields, the unknown fields that Read's default branch
            // captured on this instance. Values read and not understood are written back out
            // unchanged.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Rebuilds a GuildLv by consuming field headers until the reader reports the end of the
        /// current message. If the caller passes an existing instance, the stream is merged into
        /// it: each scalar present is overwritten, fields that are absent keep their values, and
        /// drops are appended to the existing list.
        /// </summary>
        private static SanGuo.DB.GuildLv Read(SanGuo.DB.GuildLv instance, global::ProtoBuf.ProtoReader source) {
            // A header of 0 means the end of the message, or of the enclosing sub-item when this
            // is called from inside a frame. A field number that appears twice is handled twice,
            // so for scalars the last value wins.
            while(source.ReadFieldHeader() > 0) {
                switch(source.FieldNumber) {
                case 1:
                    // The object is created on the first field that arrives, whatever its number,
                    // which is why this block repeats in every case. NoteObject records the new
                    // object with the reader before any value is set on it.
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    // ReadInt32 decodes the varint value that follows the header just read. Values
                    // are stored as-is, with no range checks.
                    int lv = source.ReadInt32();
                    instance.Lv = lv;
                    break;
                case 2:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int guildExp = source.ReadInt32();
                    instance.GuildExp = guildExp;
                    break;
                case 3:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int maxMember = source.ReadInt32();
                    instance.MaxMember = maxMember;
                    break;
                case 4:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int bossEnergyMax = source.ReadInt32();
                    instance.BossEnergyMax = bossEnergyMax;
                    break;
                case 5:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    // Drops already in the list are kept; the items read here are added after
                    // them. Reading twice into the same instance therefore doubles the drops
                    // rather than replacing them.
                    System.Collections.Generic.List<SanGuo.DB.IDCount> bossDrop = instance.BossDrop;
                    if(bossDrop == null) {
                        bossDrop = new System.Collections.Generic.List<SanGuo.DB.IDCount>();
                    }
                    // The current field number (5) is saved so the loop below can test whether the
                    // next header repeats it.
                    int fieldNumber = source.FieldNumber;
                    // Reads a run of consecutive field-5 entries in one pass. TryReadFieldHeader
                    // advances only when the next header is field 5; otherwise it leaves that
                    // header for the outer loop. A field-5 entry that appears later, after other
                    // fields, comes back through this case and is appended too.
                    do {
                        System.Collections.Generic.List<SanGuo.DB.IDCount> target = bossDrop;
                        // StartSubItem reads the length prefix and limits the reader to the item's
                        // bytes, so the nested Read sees a header of 0 at the end of the item.
                        // EndSubItem then restores the outer limit.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // The null cast selects the IDCount overload and tells it to create a new
                        // item rather than fill an existing one.
                        SanGuo.DB.IDCount item = Read((SanGuo.DB.IDCount)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while(source.TryReadFieldHeader(fieldNumber));
                    break;
                case 6:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int bossFightSet = source.ReadInt32();
                    instance.BossFightSet = bossFightSet;
                    break;
                case 7:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int bossPosition = source.ReadInt32();
                    instance.BossPosition = bossPosition;
                    break;
                case 8:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int killGuildExp = source.ReadInt32();
                    instance.KillGuildExp = killGuildExp;
                    break;
                case 9:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int killBossAddFund = source.ReadInt32();
                    instance.KillBossAddFund = killBossAddFund;
                    break;
                case 10:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int bossCoinCost = source.ReadInt32();
                    instance.BossCoinCost = bossCoinCost;
                    break;
                case 11:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int bossCoinExploit = source.ReadInt32();
                    instance.BossCoinExploit = bossCoinExploit;
                    break;
                case 12:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int bossCoinEnergy = source.ReadInt32();
                    instance.BossCoinEnergy = bossCoinEnergy;
                    break;
                case 13:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int bossGoldCost = source.ReadInt32();
                    instance.BossGoldCost = bossGoldCost;
                    break;
                case 14:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int bossGoldExploit = source.ReadInt32();
                    instance.BossGoldExploit = bossGoldExploit;
                    break;
                case 15:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int bossGoldEnergy = source.ReadInt32();
                    instance.BossGoldEnergy = bossGoldEnergy;
                    break;
                case 16:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int bossBattleCostGold = source.ReadInt32();
                    instance.BossBattleCostGold = bossBattleCostGold;
                    break;
                case 17:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int donateCoinCost = source.ReadInt32();
                    instance.DonateCoinCost = donateCoinCost;
                    break;
                case 18:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int donateCoinExploit = source.ReadInt32();
                    instance.DonateCoinExploit = donateCoinExploit;
                    break;
                case 19:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int donateCoinFund = source.ReadInt32();
                    instance.DonateCoinFund = donateCoinFund;
                    break;
                case 20:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int donateCoinGuildExp = source.ReadInt32();
                    instance.DonateCoinGuildExp = donateCoinGuildExp;
                    break;
                case 21:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int donateGoldCost = source.ReadInt32();
                    instance.DonateGoldCost = donateGoldCost;
                    break;
                case 22:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int donateGoldExploit = source.ReadInt32();
                    instance.DonateGoldExploit = donateGoldExploit;
                    break;
                case 23:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int donateGoldFund = source.ReadInt32();
                    instance.DonateGoldFund = donateGoldFund;
                    break;
                case 24:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int donateGoldGuildExp = source.ReadInt32();
                    instance.DonateGoldGuildExp = donateGoldGuildExp;
                    break;
                // Field numbers this method does not know are not dropped. They are stored in the
                // instance's extension data, which Write appends again after the known fields.
                default:
                    if(instance == null) {
                        SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
            // An empty message, or one ending before any field, still yields a default GuildLv, so
            // callers never get null back.
            if(instance == null) {
                SanGuo.DB.GuildLv __newInstance = new SanGuo.DB.GuildLv();
                global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                instance = __newInstance;
            }
            return instance;
        }
        /// <summary>
        /// Writes a GuildMember as ten fields in ascending order. PositionName is the only field
        /// that can be left out; every int field is written even when it is zero.
        /// </summary>
        private static void Write(SanGuo.DB.GuildMember instance, global::ProtoBuf.ProtoWriter dest) {
            // Rejects subclasses for the same reason as the other Write overloads: only the fields
            // of the exact type would be encoded.
            if((object)instance.GetType() != (object)typeof(SanGuo.DB.GuildMember)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.GuildMember), instance.GetType());
            int guildPosition = instance.GuildPosition;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(guildPosition, dest);
            string positionName = instance.PositionName;
            // A null name writes nothing. An empty string is still written, as tag 0x12 followed
            // by length 0x00, and reads back as an empty string, so null and empty stay distinct
            // on the wire.
            if(positionName != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(positionName, dest);
            }
            int positionExp = instance.PositionExp;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(positionExp, dest);
            // ISGuildFight is an int, not a bool, so any value, not just 0 or 1, round-trips
            // through field 4.
            int isGuildFight = instance.ISGuildFight;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(isGuildFight, dest);
            int guildBossCoinNum = instance.GuildBossCoinNum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(guildBossCoinNum, dest);
            int guildBossGoldNum = instance.GuildBossGoldNum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(guildBossGoldNum, dest);
            int guildBossFightNum = instance.GuildBossFightNum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(guildBossFightNum, dest);
            int kickCost = instance.KickCost;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(kickCost, dest);
            int guildDonateCoinNum = instance.GuildDonateCoinNum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(guildDonateCoinNum, dest);
            int guildDonateGoldNum = instance.GuildDonateGoldNum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(guildDonateGoldNum, dest);
            // Appends, after field 10, any unknown fields that Read stored on this instance.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Fills or creates a GuildMember from the reader until the message ends, using the same
        /// lazy creation as the GuildLv reader. Fields absent from the stream keep the values the
        /// passed-in instance already had.
        /// </summary>
        private static SanGuo.DB.GuildMember Read(SanGuo.DB.GuildMember instance, global::ProtoBuf.ProtoReader source) {
            while(source.ReadFieldHeader() > 0) {
                switch(source.FieldNumber) {
                case 1:
                    // Each case creates and registers the instance only if none exists yet, so the
                    // first field seen, whatever its number, decides when the object is created.
                    if(instance == null) {
                        SanGuo.DB.GuildMember __newInstance = new SanGuo.DB.GuildMember();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int guildPosition = source.ReadInt32();
                    instance.GuildPosition = guildPosition;
                    break;
                case 2:
                    if(instance == null) {
                        SanGuo.DB.GuildMember __newInstance = new SanGuo.DB.GuildMember();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    // A length-delimited value is read as a string for field 2.
                    string positionName = source.ReadString();
                    // Only a non-null result overwrites PositionName. If field 2 is absent, a name
                    // already on a reused instance is kept.
                    if(positionName != null) instance.PositionName = positionName;
                    break;
                case 3:
                    if(instance == null) {
                        SanGuo.DB.GuildMember __newInstance = new SanGuo.DB.GuildMember();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int positionExp = source.ReadInt32();
                    instance.PositionExp = positionExp;
                    break;
                case 4:
                    if(instance == null) {
                        SanGuo.DB.GuildMember __newInstance = new SanGuo.DB.GuildMember();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    // The raw int is stored without being reduced to 0 or 1, matching how Write
                    // emits it.
                    int isGuildFight = source.ReadInt32();
                    instance.ISGuildFight = isGuildFight;
                    break;
                case 5:
                    if(instance == null) {
                        SanGuo.DB.GuildMember __newInstance = new SanGuo.DB.GuildMember();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int guildBossCoinNum = source.ReadInt32();
                    instance.GuildBossCoinNum = guildBossCoinNum;
                    break;
                case 6:
                    if(instance == null) {
                        SanGuo.DB.GuildMember __newInstance = new SanGuo.DB.GuildMember();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int guildBossGoldNum = source.ReadInt32();
                    instance.GuildBossGoldNum = guildBossGoldNum;
                    break;
                case 7:
                    if(instance == null) {
                        SanGuo.DB.GuildMember __newInstance = new SanGuo.DB.GuildMember();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int guildBossFightNum = source.ReadInt32();
                    instance.GuildBossFightNum = guildBossFightNum;
                    break;
                case 8:
                    if(instance == null) {
                        SanGuo.DB.GuildMember __newInstance = new SanGuo.DB.GuildMember();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int kickCost = source.ReadInt32();
                    instance.KickCost = kickCost;
                    break;
                case 9:
                    if(instance == null) {
                        SanGuo.DB.GuildMember __newInstance = new SanGuo.DB.GuildMember();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int guildDonateCoinNum = source.ReadInt32();
                    instance.GuildDonateCoinNum = guildDonateCoinNum;
                    break;
                case 10:
                    if(instance == null) {
                        SanGuo.DB.GuildMember __newInstance = new SanGuo.DB.GuildMember();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int guildDonateGoldNum = source.ReadInt32();
                    instance.GuildDonateGoldNum = guildDonateGoldNum;
                    break;
                // Unknown field numbers are kept in extension data so a later Write can emit them
                // again.
                default:
                    if(instance == null) {
                        SanGuo.DB.GuildMember __newInstance = new SanGuo.DB.GuildMember();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
            // When the message has no fields, a default GuildMember is created here, so the result
            // is never null.
            if(instance == null) {
                SanGuo.DB.GuildMember __newInstance = new SanGuo.DB.GuildMember();
                global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                instance = __newInstance;
            }
            return instance;
        }
        /// <summary>
        /// Writes the three int fields of a GuildQualifiction. For example, ID 3, PlayerLv 20 and
        /// PlayerForce 1000 give the bytes 08 03 10 14 18 E8 07: 1000 is 0x3E8, whose low seven
        /// bits 0x68 are sent with the continuation bit as 0xE8, followed by 7 as 0x07. Any
        /// extension data follows those seven bytes.
        /// </summary>
        private static void Write(SanGuo.DB.GuildQualifiction instance, global::ProtoBuf.ProtoWriter dest) {
            // As in the other Write overloads, a subclass throws before any field is written, and
            // a null instance throws at GetType.
            if((object)instance.GetType() != (object)typeof(SanGuo.DB.GuildQualifiction)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SanGuo.DB.GuildQualifiction), instance.GetType());
            int id = instance.ID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
            int playerLv = instance.PlayerLv;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(playerLv, dest);
            int playerForce = instance.PlayerForce;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(playerForce, dest);
            // Extension data comes last, after field 3, so unknown fields read earlier go back out
            // with the record.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads the three fields of a GuildQualifiction in whatever order they arrive, merging
        /// into the given instance or into one created on the first field.
        /// </summary>
        private static SanGuo.DB.GuildQualifiction Read(SanGuo.DB.GuildQualifiction instance, global::ProtoBuf.ProtoReader source) {
            while(source.ReadFieldHeader() > 0) {
                switch(source.FieldNumber) {
                // Field 1 fills ID; if the field is repeated, the last value read wins.
                case 1:
                    if(instance == null) {
                        SanGuo.DB.GuildQualifiction __newInstance = new SanGuo.DB.GuildQualifiction();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int id = source.ReadInt32();
                    instance.ID = id;
                    break;
                case 2:
                    if(instance == null) {
                        SanGuo.DB.GuildQualifiction __newInstance = new SanGuo.DB.GuildQualifiction();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    // PlayerLv is taken as the decoded int, with no bounds check; a negative value
                    // arrives as a ten-byte varint and still decodes correctly.
                    int playerLv = source.ReadInt32();
                    instance.PlayerLv = playerLv;
                    break;
                case 3:
                    if(instance == null) {
                        SanGuo.DB.GuildQualifiction __newInstance = new SanGuo.DB.GuildQualifiction();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    int playerForce = source.ReadInt32();
                    instance.PlayerForce = playerForce;
                    break;
                // Any field other than 1 to 3 goes to extension data instead of being dropped, so
                // this record also round-trips unknown fields.
                default:
                    if(instance == null) {
                        SanGuo.DB.GuildQualifiction __newInstance = new SanGuo.DB.GuildQualifiction();
                        global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        instance = __newInstance;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
            // An empty message still produces a default GuildQualifiction, so the method returns
            // null only if object creation itself fails.
            if(instance == null) {
                SanGuo.DB.GuildQualifiction __newInstance = new SanGuo.DB.GuildQualifiction();
                global::ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                instance = __newInstance;
            }
            return instance;
        }
    }
}
