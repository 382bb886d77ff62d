/*
 * Serializes a set of protocol records to and from a OneBuf stream, with one static Write/Read
 * pair per record type and a lookup that maps a registered Type to its integer key. Each Write
 * method rejects subclass instances, then emits the record's fields in a fixed order without field
 * numbers, so the matching Read method must consume the same fields in the same order and at the
 * same widths; the two halves of a pair have to change together. Read methods take either an
 * existing instance to fill in place or null, in which case they create one and register it with
 * the reader through NoteObject before any field is read. UserBattleInfo adds a nested list of
 * HeroShowInfo records and a list of uint values, each preceded by a 16-bit count.
 */
using System;
using System.Collections.Generic;
using OneBuf;
using OneBuf.Meta;


namespace SanGuo.Protocol
{
public sealed partial class ProtocolSerializer : TypeModel
{
    
    /// <summary>
    /// Looks the Type up in knownTypes by exact match and returns its key, or -1 when the Type is
    /// not registered; a subclass of a registered type is a different Type and so also gets -1.
    /// </summary>
    protected override int GetKeyImpl(Type type)
    {
        int key;
        if (knownTypes.TryGetValue(type, out key)) return key;
        return -1;
    }
    
    
    
    static void WriteTRewardRecord(TRewardRecord __sgen_inst, ProtoWriter writer)
    {
        // Only the exact TRewardRecord type is accepted: a subclass instance goes to
        // ThrowUnexpectedSubtype instead of being written with just the base fields. Every Write
        // method below opens with the same check for its own type.
        if (__sgen_inst.GetType() != typeof(TRewardRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(TRewardRecord), __sgen_inst.GetType());
        // No field number is passed, so position alone identifies each value: day first, then
        // status, both as single bytes, read back in that order by ReadTRewardRecord.
        ProtoWriter.WriteByte(__sgen_inst.day, writer);
        ProtoWriter.WriteByte(__sgen_inst.status, writer);
        
    }
    static TRewardRecord ReadTRewardRecord(TRewardRecord __sgen_inst, ProtoReader reader)
    {
        // With a null argument a fresh record is created and passed to NoteObject before any field
        // is read; with an existing instance, its fields are overwritten in place and the same
        // object is returned. After the first check has set the instance, the identical checks
        // further down find it non-null and do nothing.
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TRewardRecord(), reader);
        byte num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TRewardRecord(), reader);
        // num is scratch storage reused for every field of the same width; each value goes
        // straight into its field.
        num = reader.ReadByte();
        __sgen_inst.day = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TRewardRecord(), reader);
        num = reader.ReadByte();
        __sgen_inst.status = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TRewardRecord(), reader);
        return __sgen_inst;
    }
    static void WriteTRobItemCount(TRobItemCount __sgen_inst, ProtoWriter writer)
    {
        if (__sgen_inst.GetType() != typeof(TRobItemCount)) TypeModel.ThrowUnexpectedSubtype(typeof(TRobItemCount), __sgen_inst.GetType());
        // Three 32-bit values in the order id, coin, item. Changing this order without changing
        // ReadTRobItemCount the same way would put each value into the wrong field on the reading
        // side.
        ProtoWriter.WriteUInt32(__sgen_inst.id, writer);
        ProtoWriter.WriteUInt32(__sgen_inst.coin, writer);
        ProtoWriter.WriteUInt32(__sgen_inst.item, writer);
        
    }
    static TRobItemCount ReadTRobItemCount(TRobItemCount __sgen_inst, ProtoReader reader)
    {
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TRobItemCount(), reader);
        uint num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TRobItemCount(), reader);
        // Reads follow the write order exactly: id, coin, item.
        num = reader.ReadUInt32();
        __sgen_inst.id = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TRobItemCount(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.coin = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TRobItemCount(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.item = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TRobItemCount(), reader);
        return __sgen_inst;
    }
    static void WriteTRouletteBase(TRouletteBase __sgen_inst, ProtoWriter writer)
    {
        if (__sgen_inst.GetType() != typeof(TRouletteBase)) TypeModel.ThrowUnexpectedSubtype(typeof(TRouletteBase), __sgen_inst.GetType());
        // Order is slotid, itemid, count, mirrored by ReadTRouletteBase.
        ProtoWriter.WriteUInt32(__sgen_inst.slotid, writer);
        ProtoWriter.WriteUInt32(__sgen_inst.itemid, writer);
        ProtoWriter.WriteUInt32(__sgen_inst.count, writer);
        
    }
    static TRouletteBase ReadTRouletteBase(TRouletteBase __sgen_inst, ProtoReader reader)
    {
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TRouletteBase(), reader);
        uint num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TRouletteBase(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.slotid = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TRouletteBase(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.itemid = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TRouletteBase(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.count = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TRouletteBase(), reader);
        return __sgen_inst;
    }
    static void WriteTSpecialShopping(TSpecialShopping __sgen_inst, ProtoWriter writer)
    {
        if (__sgen_inst.GetType() != typeof(TSpecialShopping)) TypeModel.ThrowUnexpectedSubtype(typeof(TSpecialShopping), __sgen_inst.GetType());
        // Five 32-bit values in the order unItemID, nBuyCount, unBuyTime, nCostType, nCostNum.
        ProtoWriter.WriteUInt32(__sgen_inst.unItemID, writer);
        ProtoWriter.WriteUInt32(__sgen_inst.nBuyCount, writer);
        ProtoWriter.WriteUInt32(__sgen_inst.unBuyTime, writer);
        ProtoWriter.WriteUInt32(__sgen_inst.nCostType, writer);
        ProtoWriter.WriteUInt32(__sgen_inst.nCostNum, writer);
        
    }
    static TSpecialShopping ReadTSpecialShopping(TSpecialShopping __sgen_inst, ProtoReader reader)
    {
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TSpecialShopping(), reader);
        uint num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TSpecialShopping(), reader);
        // Field order here must track WriteTSpecialShopping line for line.
        num = reader.ReadUInt32();
        __sgen_inst.unItemID = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TSpecialShopping(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.nBuyCount = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TSpecialShopping(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.unBuyTime = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TSpecialShopping(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.nCostType = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TSpecialShopping(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.nCostNum = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TSpecialShopping(), reader);
        return __sgen_inst;
    }
    static void WriteTTempRights(TTempRights __sgen_inst, ProtoWriter writer)
    {
        if (__sgen_inst.GetType() != typeof(TTempRights)) TypeModel.ThrowUnexpectedSubtype(typeof(TTempRights), __sgen_inst.GetType());
        // tuid is written first, then rights, both as 32-bit values.
        ProtoWriter.WriteUInt32(__sgen_inst.tuid, writer);
        ProtoWriter.WriteUInt32(__sgen_inst.rights, writer);
        
    }
    static TTempRights ReadTTempRights(TTempRights __sgen_inst, ProtoReader reader)
    {
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTempRights(), reader);
        uint num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTempRights(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.tuid = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTempRights(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.rights = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTempRights(), reader);
        return __sgen_inst;
    }
    static void WriteTTrialsAttr(TTrialsAttr __sgen_inst, ProtoWriter writer)
    {
        if (__sgen_inst.GetType() != typeof(TTrialsAttr)) TypeModel.ThrowUnexpectedSubtype(typeof(TTrialsAttr), __sgen_inst.GetType());
        // Widths differ per field: uint, byte, uint, uint, byte, ushort, byte. ReadTTrialsAttr
        // must use the same width at each position; reading nLevel as a byte, for example, would
        // misalign grade.
        ProtoWriter.WriteUInt32(__sgen_inst.unHeroTid, writer);
        ProtoWriter.WriteByte(__sgen_inst.npos, writer);
        ProtoWriter.WriteUInt32(__sgen_inst.nOriHp, writer);
        ProtoWriter.WriteUInt32(__sgen_inst.nCurHp, writer);
        ProtoWriter.WriteByte(__sgen_inst.nAnger, writer);
        ProtoWriter.WriteUInt16(__sgen_inst.nLevel, writer);
        ProtoWriter.WriteByte(__sgen_inst.grade, writer);
        
    }
    static TTrialsAttr ReadTTrialsAttr(TTrialsAttr __sgen_inst, ProtoReader reader)
    {
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsAttr(), reader);
        uint num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsAttr(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.unHeroTid = num;
        // One local per width (num for uint, num2 for byte, num3 for ushort) keeps each read typed
        // to the field it fills.
        byte num2;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsAttr(), reader);
        num2 = reader.ReadByte();
        __sgen_inst.npos = num2;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsAttr(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.nOriHp = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsAttr(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.nCurHp = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsAttr(), reader);
        num2 = reader.ReadByte();
        __sgen_inst.nAnger = num2;
        ushort num3;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsAttr(), reader);
        num3 = reader.ReadUInt16();
        __sgen_inst.nLevel = num3;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsAttr(), reader);
        num2 = reader.ReadByte();
        __sgen_inst.grade = num2;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsAttr(), reader);
        return __sgen_inst;
    }
    static void WriteTTrialsCampHistory(TTrialsCampHistory __sgen_inst, ProtoWriter writer)
    {
        if (__sgen_inst.GetType() != typeof(TTrialsCampHistory)) TypeModel.ThrowUnexpectedSubtype(typeof(TTrialsCampHistory), __sgen_inst.GetType());
        // Three 32-bit values: unHeroID, unCurHP, unAnger.
        ProtoWriter.WriteUInt32(__sgen_inst.unHeroID, writer);
        ProtoWriter.WriteUInt32(__sgen_inst.unCurHP, writer);
        ProtoWriter.WriteUInt32(__sgen_inst.unAnger, writer);
        
    }
    static TTrialsCampHistory ReadTTrialsCampHistory(TTrialsCampHistory __sgen_inst, ProtoReader reader)
    {
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsCampHistory(), reader);
        uint num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsCampHistory(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.unHeroID = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsCampHistory(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.unCurHP = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsCampHistory(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.unAnger = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsCampHistory(), reader);
        return __sgen_inst;
    }
    static void WriteTTrialsRecod(TTrialsRecod __sgen_inst, ProtoWriter writer)
    {
        if (__sgen_inst.GetType() != typeof(TTrialsRecod)) TypeModel.ThrowUnexpectedSubtype(typeof(TTrialsRecod), __sgen_inst.GetType());
        // unUserID is the only 64-bit field in this file, and ReadTTrialsRecod reads it with
        // ReadUInt64 at the same first position.
        ProtoWriter.WriteUInt64(__sgen_inst.unUserID, writer);
        ProtoWriter.WriteUInt32(__sgen_inst.unPicID, writer);
        ProtoWriter.WriteByte(__sgen_inst.nState, writer);
        ProtoWriter.WriteUInt32(__sgen_inst.umMount, writer);
        ProtoWriter.WriteUInt32(__sgen_inst.unCampTitle, writer);
        // szName comes last, and a null szName writes nothing for it.
        string szName = __sgen_inst.szName;
        if (szName != null)
        {
            ProtoWriter.WriteString(szName, writer);
        }
        
    }
    static TTrialsRecod ReadTTrialsRecod(TTrialsRecod __sgen_inst, ProtoReader reader)
    {
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsRecod(), reader);
        uint num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsRecod(), reader);
        ulong num2;
        // The 64-bit id is read before the 32-bit fields, matching the write order.
        num2 = reader.ReadUInt64();
        __sgen_inst.unUserID = num2;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsRecod(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.unPicID = num;
        byte num3;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsRecod(), reader);
        num3 = reader.ReadByte();
        __sgen_inst.nState = num3;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsRecod(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.umMount = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsRecod(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.unCampTitle = num;
        string szName;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsRecod(), reader);
        // When ReadString returns null, the instance keeps whatever szName it already had instead
        // of being cleared.
        szName = reader.ReadString();
        if (szName != null) __sgen_inst.szName = szName;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new TTrialsRecod(), reader);
        return __sgen_inst;
    }
    static void WriteUserBattleInfo(UserBattleInfo __sgen_inst, ProtoWriter writer)
    {
        if (__sgen_inst.GetType() != typeof(UserBattleInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(UserBattleInfo), __sgen_inst.GetType());
        // roleId comes first, then roleName, then campId, battlePower, mainHeroTid, level and
        // vipLevel, then the two lists; ReadUserBattleInfo follows this sequence.
        ProtoWriter.WriteUInt32(__sgen_inst.roleId, writer);
        string roleName = __sgen_inst.roleName;
        // A null name is written as an empty string.
        if (roleName != null)
        {
            ProtoWriter.WriteString(roleName, writer);
        }
        else
        {
            ProtoWriter.WriteString(string.Empty, writer);
        }
        ProtoWriter.WriteUInt16(__sgen_inst.campId, writer);
        ProtoWriter.WriteUInt32(__sgen_inst.battlePower, writer);
        ProtoWriter.WriteUInt32(__sgen_inst.mainHeroTid, writer);
        ProtoWriter.WriteUInt16(__sgen_inst.level, writer);
        ProtoWriter.WriteUInt16(__sgen_inst.vipLevel, writer);
        // Each list is written as a 16-bit count followed by its elements, and a null heros list
        // writes neither. The cast keeps only the low 16 bits of the count: 70000 elements give a
        // count of 4464 (70000 minus 65536), while all 70000 elements are still written.
        List<HeroShowInfo> heros = __sgen_inst.heros;
        int num2;
        if (heros != null)
        {
            List<HeroShowInfo> list = heros;
            num2 = list.Count;
            ProtoWriter.WriteUInt16((ushort)num2, writer);
            using (var enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    HeroShowInfo list2 = enumerator.Current;
                    // Heroes are written in list order, each one inline by WriteHeroShowInfo.
                    WriteHeroShowInfo(list2, writer);
                }
            }
        }
        // form uses the same count-then-elements layout, with each element written as a 32-bit
        // value.
        List<uint> form = __sgen_inst.form;
        if (form != null)
        {
            List<uint> list3 = form;
            num2 = list3.Count;
            ProtoWriter.WriteUInt16((ushort)num2, writer);
            using (var enumerator2 = list3.GetEnumerator())
            {
                while (enumerator2.MoveNext())
                {
                    uint list4 = enumerator2.Current;
                    ProtoWriter.WriteUInt32(list4, writer);
                }
            }
        }
        
    }
    static UserBattleInfo ReadUserBattleInfo(UserBattleInfo __sgen_inst, ProtoReader reader)
    {
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new UserBattleInfo(), reader);
        uint num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new UserBattleInfo(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.roleId = num;
        string roleName;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new UserBattleInfo(), reader);
        // A null string from the reader leaves the current roleName unchanged.
        roleName = reader.ReadString();
        if (roleName != null) __sgen_inst.roleName = roleName;
        ushort num2;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new UserBattleInfo(), reader);
        // num2 holds the ushort fields here and is later reused as the list counter.
        num2 = reader.ReadUInt16();
        __sgen_inst.campId = num2;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new UserBattleInfo(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.battlePower = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new UserBattleInfo(), reader);
        num = reader.ReadUInt32();
        __sgen_inst.mainHeroTid = num;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new UserBattleInfo(), reader);
        num2 = reader.ReadUInt16();
        __sgen_inst.level = num2;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new UserBattleInfo(), reader);
        num2 = reader.ReadUInt16();
        __sgen_inst.vipLevel = num2;
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new UserBattleInfo(), reader);
        // An existing hero list is kept and appended to, not cleared. heros and form are get-only
        // and initialised, so they are never null.
        List<HeroShowInfo> list = __sgen_inst.heros;
        if (list == null)
        {
            list = new List<HeroShowInfo>();
        }
        // The loop runs exactly count times: with a count of 3, num2 is tested at 3, 2 and 1 and
        // the test fails at 0. The final post-decrement wraps the ushort to 65535, which does not
        // matter because num2 is reassigned before it is used again.
        num2 = reader.ReadUInt16();
        while (num2-- > 0)
        {
            // Each element is read with null as its instance, so ReadHeroShowInfo starts from no
            // existing object for every hero.
            list.Add(ReadHeroShowInfo(null, reader));
        }
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new UserBattleInfo(), reader);
        List<uint> list3 = __sgen_inst.form;
        if (list3 == null)
        {
            list3 = new List<uint>();
        }
        // The second count is read only after all heroes have been consumed, because the form list
        // follows the last hero in the stream.
        num2 = reader.ReadUInt16();
        while (num2-- > 0)
        {
            // Elements are read as 32-bit values to match WriteUInt32 on the writing side, and
            // they are appended after any values the list already held.
            list3.Add(reader.ReadUInt32());
        }
        if (__sgen_inst == null) ProtoReader.NoteObject(__sgen_inst = new UserBattleInfo(), reader);
        // The same instance that was passed in, or the one created above, is returned to the
        // caller.
        return __sgen_inst;
    }
}

}
