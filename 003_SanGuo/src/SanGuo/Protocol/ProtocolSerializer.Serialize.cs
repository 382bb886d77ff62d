/*
 * Turns a protocol object into OneBuf output by dispatching on an integer type key. Serialize
 * receives the key, the object as a plain object and the ProtoWriter. It casts the object to the
 * one type that key stands for and hands both to the Write method of this model named after that
 * type, which writes the fields. Keys 0 to 727 each map to exactly one type, numbered in
 * alphabetical order of the type names with letter case ignored. The caller must pass a key that
 * agrees with the object's runtime type; the method keeps no state between calls and returns
 * nothing.
 */
using OneBuf;
using OneBuf.Meta;
using OneBuf.Serializers;

namespace SanGuo.Protocol
{
    public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel
    {
        /// <summary>
        /// Overrides the model's Serialize member, and the integer key alone selects the branch.
        /// The object is then cast to the type that branch expects, and nothing checks its runtime
        /// type first. A key and object that disagree therefore end in an InvalidCastException from
        /// the cast, raised before the writer for that branch is entered. Because the member is
        /// protected internal and virtual, code in the OneBuf base class can call it through a
        /// TypeModel reference, and code in this assembly can call it directly; the sealed class
        /// means no subclass can replace it.
        /// </summary>
        protected internal override void Serialize(int key, object value, ProtoWriter dest)
        {
            // The switch has one case for each key from 0 to 727, with no gaps and no default
            // branch. A key outside that range, such as -1 or 728, matches nothing, so the method
            // returns without writing to dest and without signalling anything. A caller that must
            // detect an unknown key has to check it before the call. Each case ends in break, so
            // one call sends at most one object to one writer.
            switch (key)
            {
                // Key 0 starts the numbering. Keys follow the type names in alphabetical order
                // with letter case ignored, which is why AccGift is 0, AckArenaRankOffLine 1 and
                // AutoWashValInfo 2. A type's key is its position in that sorted list, not a value
                // read from anything inside the object. Inserting a name into the list therefore
                // changes the keys of all names after it.
                case 0:
                    // The cast converts from object to AccGift. When value really is an AccGift,
                    // WriteAccGift receives it and emits its fields into dest. When value is any
                    // other type, the cast throws and WriteAccGift is never entered, so dest gets
                    // nothing from this call.
                    WriteAccGift((AccGift)value, dest);
                    // The break keeps each key tied to one writer. C# forbids falling from one
                    // non-empty case section into the next, so removing a break is a compile error
                    // rather than a silent double write.
                    break;
                // AckArenaRankOffLine begins with Ack but has no NG prefix, so it sorts under A at
                // key 1. That puts it far from NGAckArenaBattle (86) and NGAckArenaResult (87).
                // Which writer runs depends only on the key passed in, never on how alike two
                // names look.
                case 1:
                    WriteAckArenaRankOffLine((AckArenaRankOffLine)value, dest);
                    break;
                // AutoWashValInfo (2) shares a word with NGAckEquipAutoWash (150) and
                // NGReqEquipAutoWash (417), but the switch links nothing across keys. Each type
                // reaches only its own writer, and the three are written independently of one
                // another.
                case 2:
                    WriteAutoWashValInfo((AutoWashValInfo)value, dest);
                    break;
                // Keys 3 to 8 hold the names that begin with Camp. The comparison goes character
                // by character, so CampNewBattleGhostData (4) comes before CampNewBattleRankData
                // (5) because G sorts before R. CampTurnEvent (7) comes before CampTurnItem (8)
                // because E sorts before I.
                case 3:
                    WriteCampHeroShowInfo((CampHeroShowInfo)value, dest);
                    break;
                case 4:
                    WriteCampNewBattleGhostData((CampNewBattleGhostData)value, dest);
                    break;
                case 5:
                    WriteCampNewBattleRankData((CampNewBattleRankData)value, dest);
                    break;
                // CampScore (6), NGAckCampScores (130) and NGCampScore (326) are three separate
                // types. The NG prefix alone sends NGCampScore 320 keys past CampScore. A writer
                // chosen by key 6 therefore never receives an NGCampScore; passing one with key 6
                // fails at the cast.
                case 6:
                    WriteCampScore((CampScore)value, dest);
                    break;
                case 7:
                    WriteCampTurnEvent((CampTurnEvent)value, dest);
                    break;
                case 8:
                    WriteCampTurnItem((CampTurnItem)value, dest);
                    break;
                case 9:
                    WriteCityInfoTeamData((CityInfoTeamData)value, dest);
                    break;
                case 10:
                    WriteCityStatus((CityStatus)value, dest);
                    break;
                case 11:
                    WriteDailyData((DailyData)value, dest);
                    break;
                case 12:
                    WriteEmbattleHeros((EmbattleHeros)value, dest);
                    break;
                // EquipKV (13), Equipment (14) and EquipQuenchesData (15) are ordered on the whole
                // name with case folded. Comparing equipkv, equipment and equipquenchesdata at the
                // sixth letter gives k before m before q, which fixes all three slots.
                case 13:
                    WriteEquipKV((EquipKV)value, dest);
                    break;
                case 14:
                    WriteEquipment((Equipment)value, dest);
                    break;
                case 15:
                    WriteEquipQuenchesData((EquipQuenchesData)value, dest);
                    break;
                // FightRecord (16), NGAckCampFightRecord (101), NGReqCampFightRecord (375) and
                // NtyCampFightRecord (651) are four different types with four keys. Each cast
                // accepts only its own type, so the shared words in the names have no effect on
                // dispatch.
                case 16:
                    WriteFightRecord((FightRecord)value, dest);
                    break;
                // GSNtySpecialShop takes 17, ahead of the GST names that begin at 18, because N
                // precedes T at the third letter.
                case 17:
                    WriteGSNtySpecialShop((GSNtySpecialShop)value, dest);
                    break;
                // Keys 18 to 38 are the GSTAck types, 39 to 43 the GSTNotify and GSTNty types, and
                // 44 to 65 the GSTReq types. A request and its reply are not a fixed distance
                // apart. GSTAckAddBlack is 18 and GSTReqAddBlack is 44, 26 apart, while
                // GSTAckUnlockMine is 38 and GSTReqUnlockMine is 65, 27 apart. Look each key up
                // instead of computing it from its partner.
                case 18:
                    WriteGSTAckAddBlack((GSTAckAddBlack)value, dest);
                    break;
                case 19:
                    WriteGSTAckBattleCampRes((GSTAckBattleCampRes)value, dest);
                    break;
                case 20:
                    WriteGSTAckBlackList((GSTAckBlackList)value, dest);
                    break;
                case 21:
                    WriteGSTAckChangeType((GSTAckChangeType)value, dest);
                    break;
                case 22:
                    WriteGSTAckChatInfo((GSTAckChatInfo)value, dest);
                    break;
                case 23:
                    WriteGSTAckCommitCampRes((GSTAckCommitCampRes)value, dest);
                    break;
                case 24:
                    WriteGSTAckDelBlack((GSTAckDelBlack)value, dest);
                    break;
                case 25:
                    WriteGSTAckExtractGift((GSTAckExtractGift)value, dest);
                    break;
                case 26:
                    WriteGSTAckExtractGiftBaseInfo((GSTAckExtractGiftBaseInfo)value, dest);
                    break;
                case 27:
                    WriteGSTAckExtractGiftRst((GSTAckExtractGiftRst)value, dest);
                    break;
                case 28:
                    WriteGSTAckGetChatPrivate((GSTAckGetChatPrivate)value, dest);
                    break;
                case 29:
                    WriteGSTAckGroundCampRes((GSTAckGroundCampRes)value, dest);
                    break;
                case 30:
                    WriteGSTAckMatchMineCampRes((GSTAckMatchMineCampRes)value, dest);
                    break;
                case 31:
                    WriteGSTAckMineDefRecordCampRes((GSTAckMineDefRecordCampRes)value, dest);
                    break;
                case 32:
                    WriteGSTAckMineInfo((GSTAckMineInfo)value, dest);
                    break;
                case 33:
                    WriteGSTAckMineReward((GSTAckMineReward)value, dest);
                    break;
                // GSTAckRoulette (34), GSTAckRouletteBaseInfo (35) and GSTAckRouletteLog (36) show
                // two rules of the ordering. A name sorts before any longer name it is a prefix
                // of, so the bare Roulette comes first. BaseInfo then precedes Log because b
                // precedes l.
                case 34:
                    WriteGSTAckRoulette((GSTAckRoulette)value, dest);
                    break;
                case 35:
                    WriteGSTAckRouletteBaseInfo((GSTAckRouletteBaseInfo)value, dest);
                    break;
                case 36:
                    WriteGSTAckRouletteLog((GSTAckRouletteLog)value, dest);
                    break;
                case 37:
                    WriteGSTAckSpeedMine((GSTAckSpeedMine)value, dest);
                    break;
                case 38:
                    WriteGSTAckUnlockMine((GSTAckUnlockMine)value, dest);
                    break;
                // GSTNotifyChat (39) and GSTNotifySystem (40) sort before the GSTNty names at 41
                // to 43 because o precedes t at the fifth letter. For numbering, Notify and Nty
                // are simply different strings, so the two groups sit next to each other but do
                // not mix.
                case 39:
                    WriteGSTNotifyChat((GSTNotifyChat)value, dest);
                    break;
                case 40:
                    WriteGSTNotifySystem((GSTNotifySystem)value, dest);
                    break;
                case 41:
                    WriteGSTNtyRoulettePrizePool((GSTNtyRoulettePrizePool)value, dest);
                    break;
                case 42:
                    WriteGSTNtySelfScore((GSTNtySelfScore)value, dest);
                    break;
                case 43:
                    WriteGSTNtyTaskComplete((GSTNtyTaskComplete)value, dest);
                    break;
                case 44:
                    WriteGSTReqAddBlack((GSTReqAddBlack)value, dest);
                    break;
                case 45:
                    WriteGSTReqBattleCampRes((GSTReqBattleCampRes)value, dest);
                    break;
                case 46:
                    WriteGSTReqBlackList((GSTReqBlackList)value, dest);
                    break;
                case 47:
                    WriteGSTReqChangeType((GSTReqChangeType)value, dest);
                    break;
                // GSTReqChat (48) precedes GSTReqChatInfo (49) because a name that is a prefix of
                // another sorts first. GSTReqChat has no GSTAck partner in this switch, so the
                // Ack-to-Req gap grows by one after it. GSTAckChangeType is 21 and
                // GSTReqChangeType 47, a gap of 26. GSTAckChatInfo is 22 and GSTReqChatInfo 49, a
                // gap of 27.
                case 48:
                    WriteGSTReqChat((GSTReqChat)value, dest);
                    break;
                case 49:
                    WriteGSTReqChatInfo((GSTReqChatInfo)value, dest);
                    break;
                case 50:
                    WriteGSTReqCommitCampRes((GSTReqCommitCampRes)value, dest);
                    break;
                case 51:
                    WriteGSTReqDelBlack((GSTReqDelBlack)value, dest);
                    break;
                case 52:
                    WriteGSTReqExtractGift((GSTReqExtractGift)value, dest);
                    break;
                case 53:
                    WriteGSTReqExtractGiftBaseInfo((GSTReqExtractGiftBaseInfo)value, dest);
                    break;
                case 54:
                    WriteGSTReqExtractGiftRst((GSTReqExtractGiftRst)value, dest);
                    break;
                case 55:
                    WriteGSTReqGetChatPrivate((GSTReqGetChatPrivate)value, dest);
                    break;
                case 56:
                    WriteGSTReqGroundCampRes((GSTReqGroundCampRes)value, dest);
                    break;
                case 57:
                    WriteGSTReqMatchMineCampRes((GSTReqMatchMineCampRes)value, dest);
                    break;
                case 58:
                    WriteGSTReqMineDefRecordCampRes((GSTReqMineDefRecordCampRes)value, dest);
                    break;
                case 59:
                    WriteGSTReqMineInfo((GSTReqMineInfo)value, dest);
                    break;
                case 60:
                    WriteGSTReqMineReward((GSTReqMineReward)value, dest);
                    break;
                case 61:
                    WriteGSTReqRoulette((GSTReqRoulette)value, dest);
                    break;
                case 62:
                    WriteGSTReqRouletteBaseInfo((GSTReqRouletteBaseInfo)value, dest);
                    break;
                case 63:
                    WriteGSTReqRouletteLog((GSTReqRouletteLog)value, dest);
                    break;
                case 64:
                    WriteGSTReqSpeedMine((GSTReqSpeedMine)value, dest);
                    break;
                case 65:
                    WriteGSTReqUnlockMine((GSTReqUnlockMine)value, dest);
                    break;
                // After the GST names the sequence returns to names such as HeroQuenchesData (66)
                // and HeroShowInfo (67). Keys are not split by kind: data records and request or
                // reply messages share one alphabetical sequence and the same dispatch, a cast
                // followed by a writer call.
                case 66:
                    WriteHeroQuenchesData((HeroQuenchesData)value, dest);
                    break;
                case 67:
                    WriteHeroShowInfo((HeroShowInfo)value, dest);
                    break;
                case 68:
                    WriteIDCCampRes((IDCCampRes)value, dest);
                    break;
                case 69:
                    WriteIdCount((IdCount)value, dest);
                    break;
                // The lowercase levelgift sits at 70, between IdCount (69) and LFAckBuyAlive (71).
                // A case-sensitive ordinal sort would have pushed it after all the capitalised
                // names, so this entry shows that the order ignores case. Its writer keeps the
                // exact spelling, Writelevelgift, so renaming the type means renaming the writer
                // and this call together.
                case 70:
                    Writelevelgift((levelgift)value, dest);
                    break;
                // LFAckBuyAlive (71) and LFReqBuyAlive (72) are adjacent because no other name
                // starts with LF. The NG request and reply pairs, by contrast, sit hundreds of
                // keys apart.
                case 71:
                    WriteLFAckBuyAlive((LFAckBuyAlive)value, dest);
                    break;
                case 72:
                    WriteLFReqBuyAlive((LFReqBuyAlive)value, dest);
                    break;
                case 73:
                    WriteMemberCount((MemberCount)value, dest);
                    break;
                // MSGHead (74) comes after MemberCount (73) because s follows e at the second
                // letter. The capital letters in MSG play no part in the ordering.
                case 74:
                    WriteMSGHead((MSGHead)value, dest);
                    break;
                // Keys 75 to 317 are the NGAck names, 243 of them in one run.
                // NGActChangeLeagueFlag follows the whole run at 318 because k precedes t at the
                // fifth letter. Anything named NGAck that is added later falls somewhere inside
                // this run and moves all keys after its slot.
                case 75:
                    WriteNGAckAcitivityBattleGround((NGAckAcitivityBattleGround)value, dest);
                    break;
                case 76:
                    WriteNGAckAcitivityBattleSubmit((NGAckAcitivityBattleSubmit)value, dest);
                    break;
                case 77:
                    WriteNGAckActAccCharge((NGAckActAccCharge)value, dest);
                    break;
                case 78:
                    WriteNGAckActCode((NGAckActCode)value, dest);
                    break;
                case 79:
                    WriteNGAckActGetGift((NGAckActGetGift)value, dest);
                    break;
                case 80:
                    WriteNGAckActGetLevelGift((NGAckActGetLevelGift)value, dest);
                    break;
                case 81:
                    WriteNGAckActGiftRecord((NGAckActGiftRecord)value, dest);
                    break;
                // NGAckActGiftRecord (81) comes before NGAckActiveRecruitInfo (82): after
                // NGAckAct, the letters g and i are compared and g wins. The same rule places
                // NGAckActLevelGiftRecord at 84, after both Active entries, because l follows i.
                case 82:
                    WriteNGAckActiveRecruitInfo((NGAckActiveRecruitInfo)value, dest);
                    break;
                case 83:
                    WriteNGAckActiveShopInfo((NGAckActiveShopInfo)value, dest);
                    break;
                case 84:
                    WriteNGAckActLevelGiftRecord((NGAckActLevelGiftRecord)value, dest);
                    break;
                case 85:
                    WriteNGAckApplyList((NGAckApplyList)value, dest);
                    break;
                case 86:
                    WriteNGAckArenaBattle((NGAckArenaBattle)value, dest);
                    break;
                case 87:
                    WriteNGAckArenaResult((NGAckArenaResult)value, dest);
                    break;
                case 88:
                    WriteNGAckBackGift((NGAckBackGift)value, dest);
                    break;
                case 89:
                    WriteNGAckBagList((NGAckBagList)value, dest);
                    break;
                case 90:
                    WriteNGAckBattleLeagueLobbyInfo((NGAckBattleLeagueLobbyInfo)value, dest);
                    break;
                case 91:
                    WriteNGAckBattlePVE((NGAckBattlePVE)value, dest);
                    break;
                case 92:
                    WriteNGAckBattleText((NGAckBattleText)value, dest);
                    break;
                case 93:
                    WriteNGAckBuyConsumable((NGAckBuyConsumable)value, dest);
                    break;
                case 94:
                    WriteNGAckBuyFund((NGAckBuyFund)value, dest);
                    break;
                case 95:
                    WriteNGAckBuyHeroFashion((NGAckBuyHeroFashion)value, dest);
                    break;
                case 96:
                    WriteNGAckBuyRelive((NGAckBuyRelive)value, dest);
                    break;
                // The digit in NGAckC2SIntroduce sorts before any letter. It therefore takes 97,
                // ahead of all the NGAckCamp names that start at 98.
                case 97:
                    WriteNGAckC2SIntroduce((NGAckC2SIntroduce)value, dest);
                    break;
                case 98:
                    WriteNGAckCampActCampRank((NGAckCampActCampRank)value, dest);
                    break;
                case 99:
                    WriteNGAckCampActRoleRank((NGAckCampActRoleRank)value, dest);
                    break;
                case 100:
                    WriteNGAckCampActSelfRank((NGAckCampActSelfRank)value, dest);
                    break;
                case 101:
                    WriteNGAckCampFightRecord((NGAckCampFightRecord)value, dest);
                    break;
                case 102:
                    WriteNGAckCampFightSelect((NGAckCampFightSelect)value, dest);
                    break;
                case 103:
                    WriteNGAckCampFightSelf((NGAckCampFightSelf)value, dest);
                    break;
                case 104:
                    WriteNGAckCampFightTarget((NGAckCampFightTarget)value, dest);
                    break;
                case 105:
                    WriteNGAckCampGrainGet((NGAckCampGrainGet)value, dest);
                    break;
                case 106:
                    WriteNGAckCampGrainInfo((NGAckCampGrainInfo)value, dest);
                    break;
                case 107:
                    WriteNGAckCampGrainRob((NGAckCampGrainRob)value, dest);
                    break;
                case 108:
                    WriteNGAckCampGrainSelfCar((NGAckCampGrainSelfCar)value, dest);
                    break;
                case 109:
                    WriteNGAckCampGrainStart((NGAckCampGrainStart)value, dest);
                    break;
                // NGAckCampInfo is 110 and its request NGReqCampInfo is 384, 274 apart.
                // NGAckArenaBattle is 86 and NGReqArenaBattle 364, 278 apart. The gap varies
                // because the Ack and Req lists do not hold the same set of names, so a reply key
                // can never be found from its request key by adding a constant.
                case 110:
                    WriteNGAckCampInfo((NGAckCampInfo)value, dest);
                    break;
                case 111:
                    WriteNGAckCampJoin((NGAckCampJoin)value, dest);
                    break;
                case 112:
                    WriteNGAckCampMineJoin((NGAckCampMineJoin)value, dest);
                    break;
                case 113:
                    WriteNGAckCampMineRob((NGAckCampMineRob)value, dest);
                    break;
                case 114:
                    WriteNGAckCampMineZoneState((NGAckCampMineZoneState)value, dest);
                    break;
                // The NGAckCampNewBattle names run from 115 to 127, and the matching requests from
                // 388 to 397. The request side has ChangeSign (388) and PutPhantom (396) with no
                // Ack twin. The reply side has FullHp (116), GhostInfo (117), Rank (124),
                // SelfTaskData (125) and SelfTaskGet (126) with no Req twin.
                case 115:
                    WriteNGAckCampNewBattleDeleteGhost((NGAckCampNewBattleDeleteGhost)value, dest);
                    break;
                case 116:
                    WriteNGAckCampNewBattleFullHp((NGAckCampNewBattleFullHp)value, dest);
                    break;
                case 117:
                    WriteNGAckCampNewBattleGhostInfo((NGAckCampNewBattleGhostInfo)value, dest);
                    break;
                case 118:
                    WriteNGAckCampNewBattleHit((NGAckCampNewBattleHit)value, dest);
                    break;
                case 119:
                    WriteNGAckCampNewBattleInitData((NGAckCampNewBattleInitData)value, dest);
                    break;
                case 120:
                    WriteNGAckCampNewBattleNationalTask((NGAckCampNewBattleNationalTask)value, dest);
                    break;
                case 121:
                    WriteNGAckCampNewBattleOneGroupData((NGAckCampNewBattleOneGroupData)value, dest);
                    break;
                case 122:
                    WriteNGAckCampNewBattleOnePointData((NGAckCampNewBattleOnePointData)value, dest);
                    break;
                case 123:
                    WriteNGAckCampNewBattleProvocation((NGAckCampNewBattleProvocation)value, dest);
                    break;
                case 124:
                    WriteNGAckCampNewBattleRank((NGAckCampNewBattleRank)value, dest);
                    break;
                case 125:
                    WriteNGAckCampNewBattleSelfTaskData((NGAckCampNewBattleSelfTaskData)value, dest);
                    break;
                case 126:
                    WriteNGAckCampNewBattleSelfTaskGet((NGAckCampNewBattleSelfTaskGet)value, dest);
                    break;
                case 127:
                    WriteNGAckCampNewBattleStartFind((NGAckCampNewBattleStartFind)value, dest);
                    break;
                case 128:
                    WriteNGAckCampRoleRank((NGAckCampRoleRank)value, dest);
                    break;
                case 129:
                    WriteNGAckCampRolesNum((NGAckCampRolesNum)value, dest);
                    break;
                case 130:
                    WriteNGAckCampScores((NGAckCampScores)value, dest);
                    break;
                case 131:
                    WriteNGAckCampThroughInfo((NGAckCampThroughInfo)value, dest);
                    break;
                case 132:
                    WriteNGAckCampTitles((NGAckCampTitles)value, dest);
                    break;
                case 133:
                    WriteNGAckCampTurnEvent((NGAckCampTurnEvent)value, dest);
                    break;
                case 134:
                    WriteNGAckCampTurnItems((NGAckCampTurnItems)value, dest);
                    break;
                case 135:
                    WriteNGAckCampTurnRoll((NGAckCampTurnRoll)value, dest);
                    break;
                case 136:
                    WriteNGAckCampZoneInfo((NGAckCampZoneInfo)value, dest);
                    break;
                // The Carbon names (137, 138) sort after all the Camp entries because r follows m
                // at the third letter after NGAck. Their requests are NGReqCarbonBattleGround
                // (406) and NGReqCarbonBattleSubmit (407).
                case 137:
                    WriteNGAckCarbonBattleGround((NGAckCarbonBattleGround)value, dest);
                    break;
                case 138:
                    WriteNGAckCarbonBattleSubmit((NGAckCarbonBattleSubmit)value, dest);
                    break;
                case 139:
                    WriteNGAckChangeLeagueName((NGAckChangeLeagueName)value, dest);
                    break;
                case 140:
                    WriteNGAckChangeSkin((NGAckChangeSkin)value, dest);
                    break;
                case 141:
                    WriteNGAckChapterList((NGAckChapterList)value, dest);
                    break;
                case 142:
                    WriteNGAckCityChange((NGAckCityChange)value, dest);
                    break;
                case 143:
                    WriteNGAckCityInfo((NGAckCityInfo)value, dest);
                    break;
                case 144:
                    WriteNGAckCombineFrag((NGAckCombineFrag)value, dest);
                    break;
                case 145:
                    WriteNGAckCommitCommPveBattle((NGAckCommitCommPveBattle)value, dest);
                    break;
                case 146:
                    WriteNGAckCreateRole((NGAckCreateRole)value, dest);
                    break;
                // Because the numbering follows names, renaming a type can move it to another
                // slot. If NGAckDamangeRank (147) were renamed so that it sorted elsewhere, every
                // key between its old and new position would shift by one. This switch and any
                // caller holding those numbers would all need to change together.
                case 147:
                    WriteNGAckDamangeRank((NGAckDamangeRank)value, dest);
                    break;
                case 148:
                    WriteNGAckDelEquipOneOrMore((NGAckDelEquipOneOrMore)value, dest);
                    break;
                case 149:
                    WriteNGAckEnterCamp((NGAckEnterCamp)value, dest);
                    break;
                // The NGAckEquip names fill 150 to 169. Inside that run, NGAckEquipUpgrade (167)
                // precedes NGAckEquipUpLevel (168) because after equipup the letter g sorts before
                // l.
                case 150:
                    WriteNGAckEquipAutoWash((NGAckEquipAutoWash)value, dest);
                    break;
                case 151:
                    WriteNGAckEquipAward((NGAckEquipAward)value, dest);
                    break;
                case 152:
                    WriteNGAckEquipBuyBaseInfo((NGAckEquipBuyBaseInfo)value, dest);
                    break;
                case 153:
                    WriteNGAckEquipBuyRankAward((NGAckEquipBuyRankAward)value, dest);
                    break;
                case 154:
                    WriteNGAckEquipBuyRankInfo((NGAckEquipBuyRankInfo)value, dest);
                    break;
                case 155:
                    WriteNGAckEquipCompound((NGAckEquipCompound)value, dest);
                    break;
                case 156:
                    WriteNGAckEquipGemInsert((NGAckEquipGemInsert)value, dest);
                    break;
                case 157:
                    WriteNGAckEquipGemUpgrade((NGAckEquipGemUpgrade)value, dest);
                    break;
                case 158:
                    WriteNGAckEquipInherit((NGAckEquipInherit)value, dest);
                    break;
                case 159:
                    WriteNGAckEquipList((NGAckEquipList)value, dest);
                    break;
                case 160:
                    WriteNGAckEquipListOneOrMore((NGAckEquipListOneOrMore)value, dest);
                    break;
                case 161:
                    WriteNGAckEquipQuench((NGAckEquipQuench)value, dest);
                    break;
                case 162:
                    WriteNGAckEquipRecycle((NGAckEquipRecycle)value, dest);
                    break;
                case 163:
                    WriteNGAckEquipSaveWashProperty((NGAckEquipSaveWashProperty)value, dest);
                    break;
                case 164:
                    WriteNGAckEquipSell((NGAckEquipSell)value, dest);
                    break;
                case 165:
                    WriteNGAckEquipStar((NGAckEquipStar)value, dest);
                    break;
                case 166:
                    WriteNGAckEquipStrength((NGAckEquipStrength)value, dest);
                    break;
                case 167:
                    WriteNGAckEquipUpgrade((NGAckEquipUpgrade)value, dest);
                    break;
                case 168:
                    WriteNGAckEquipUpLevel((NGAckEquipUpLevel)value, dest);
                    break;
                case 169:
                    WriteNGAckEquipWash((NGAckEquipWash)value, dest);
                    break;
                case 170:
                    WriteNGAckExpShopInfo((NGAckExpShopInfo)value, dest);
                    break;
                case 171:
                    WriteNGAckFashionBuyInfo((NGAckFashionBuyInfo)value, dest);
                    break;
                // The capital C in NGAckFashionICon does not affect its slot. Folded, it reads
                // fashionicon, after fashionbuyinfo (171) and before feedleaguebossmonster (173),
                // so it takes 172.
                case 172:
                    WriteNGAckFashionICon((NGAckFashionICon)value, dest);
                    break;
                case 173:
                    WriteNGAckFeedLeagueBossMonster((NGAckFeedLeagueBossMonster)value, dest);
                    break;
                case 174:
                    WriteNGAckFeedMount((NGAckFeedMount)value, dest);
                    break;
                case 175:
                    WriteNGAckFightBoss((NGAckFightBoss)value, dest);
                    break;
                case 176:
                    WriteNGAckFightHigherTarget((NGAckFightHigherTarget)value, dest);
                    break;
                case 177:
                    WriteNGAckFightHistory((NGAckFightHistory)value, dest);
                    break;
                case 178:
                    WriteNGAckFightLeagueBossMonster((NGAckFightLeagueBossMonster)value, dest);
                    break;
                case 179:
                    WriteNGAckFightLeaguePve((NGAckFightLeaguePve)value, dest);
                    break;
                case 180:
                    WriteNGAckFightPvebossBattleCommit((NGAckFightPvebossBattleCommit)value, dest);
                    break;
                case 181:
                    WriteNGAckFightPvebossBattleGround((NGAckFightPvebossBattleGround)value, dest);
                    break;
                case 182:
                    WriteNGAckFightSoulLevelUp((NGAckFightSoulLevelUp)value, dest);
                    break;
                case 183:
                    WriteNGAckFightTarget((NGAckFightTarget)value, dest);
                    break;
                // NGAckFigthSpotLog (184) falls after NGAckFightTarget (183) and before
                // NGAckFindLeague (185). After fig, t outranks h, which puts it behind Fight.
                // After fi, g sorts before n, which puts it ahead of Find. Its request twin,
                // NGReqFigthSpotLog, is 446.
                case 184:
                    WriteNGAckFigthSpotLog((NGAckFigthSpotLog)value, dest);
                    break;
                case 185:
                    WriteNGAckFindLeague((NGAckFindLeague)value, dest);
                    break;
                case 186:
                    WriteNGAckFundStatus((NGAckFundStatus)value, dest);
                    break;
                case 187:
                    WriteNGAckGetActiveFightStartList((NGAckGetActiveFightStartList)value, dest);
                    break;
                case 188:
                    WriteNGAckGetActivityList((NGAckGetActivityList)value, dest);
                    break;
                case 189:
                    WriteNGAckGetBunState((NGAckGetBunState)value, dest);
                    break;
                case 190:
                    WriteNGAckGetCommPveBattleGround((NGAckGetCommPveBattleGround)value, dest);
                    break;
                case 191:
                    WriteNGAckGetCostSum((NGAckGetCostSum)value, dest);
                    break;
                case 192:
                    WriteNGAckGetDailyLogin((NGAckGetDailyLogin)value, dest);
                    break;
                case 193:
                    WriteNGAckGetDailyLoginGift((NGAckGetDailyLoginGift)value, dest);
                    break;
                case 194:
                    WriteNGAckGetExChangeRecord((NGAckGetExChangeRecord)value, dest);
                    break;
                case 195:
                    WriteNGAckGetFundReward((NGAckGetFundReward)value, dest);
                    break;
                case 196:
                    WriteNGAckGetMountInfo((NGAckGetMountInfo)value, dest);
                    break;
                case 197:
                    WriteNGAckGetRecruit((NGAckGetRecruit)value, dest);
                    break;
                case 198:
                    WriteNGAckGetRoleSkill((NGAckGetRoleSkill)value, dest);
                    break;
                case 199:
                    WriteNGAckGetSevenTaskList((NGAckGetSevenTaskList)value, dest);
                    break;
                // The NGAckGetStar names run 200 to 208 and the NGReqGetStar names 459 to 467.
                // Each side has nine names in the same order, so within this pair of runs the
                // offset is a steady 259. Outside it the offset changes, as the GST and Camp
                // examples show.
                case 200:
                    WriteNGAckGetStarBaseInfo((NGAckGetStarBaseInfo)value, dest);
                    break;
                case 201:
                    WriteNGAckGetStarBattleReport((NGAckGetStarBattleReport)value, dest);
                    break;
                case 202:
                    WriteNGAckGetStarCommitFight((NGAckGetStarCommitFight)value, dest);
                    break;
                case 203:
                    WriteNGAckGetStarFight((NGAckGetStarFight)value, dest);
                    break;
                case 204:
                    WriteNGAckGetStarFightLog((NGAckGetStarFightLog)value, dest);
                    break;
                case 205:
                    WriteNGAckGetStarGift((NGAckGetStarGift)value, dest);
                    break;
                case 206:
                    WriteNGAckGetStarRank((NGAckGetStarRank)value, dest);
                    break;
                case 207:
                    WriteNGAckGetStarReset((NGAckGetStarReset)value, dest);
                    break;
                case 208:
                    WriteNGAckGetStarSweet((NGAckGetStarSweet)value, dest);
                    break;
                case 209:
                    WriteNGAckGetTrialsCampHistoryList((NGAckGetTrialsCampHistoryList)value, dest);
                    break;
                case 210:
                    WriteNGAckGetVipDayGiftAck((NGAckGetVipDayGiftAck)value, dest);
                    break;
                case 211:
                    WriteNGAckGetVipGiftAck((NGAckGetVipGiftAck)value, dest);
                    break;
                // NGAckGetVipDayGiftAck (210), NGAckGetVipGiftAck (211) and NGAckGetVitGiftListAck
                // (212) differ at the third letter of Vip and Vit, where p precedes t, so the Vit
                // entry follows both Vip entries. NGAckGMTActiveList at 213 follows all the
                // NGAckGet names because e precedes m.
                case 212:
                    WriteNGAckGetVitGiftListAck((NGAckGetVitGiftListAck)value, dest);
                    break;
                case 213:
                    WriteNGAckGMTActiveList((NGAckGMTActiveList)value, dest);
                    break;
                case 214:
                    WriteNGAckHasAward((NGAckHasAward)value, dest);
                    break;
                case 215:
                    WriteNGAckHeroAwake((NGAckHeroAwake)value, dest);
                    break;
                case 216:
                    WriteNGAckHeroBreakUp((NGAckHeroBreakUp)value, dest);
                    break;
                case 217:
                    WriteNGAckHeroLevelUp((NGAckHeroLevelUp)value, dest);
                    break;
                case 218:
                    WriteNGAckHeroList((NGAckHeroList)value, dest);
                    break;
                case 219:
                    WriteNGAckHeroRecruit((NGAckHeroRecruit)value, dest);
                    break;
                case 220:
                    WriteNGAckHeroRecruitInfo((NGAckHeroRecruitInfo)value, dest);
                    break;
                case 221:
                    WriteNGAckHeroStarUp((NGAckHeroStarUp)value, dest);
                    break;
                case 222:
                    WriteNGAckInnerCityInfo((NGAckInnerCityInfo)value, dest);
                    break;
                // NGAckKeepAlive (223) and NGReqKeepAlive (479) take the same path as all the
                // other types. No key has a fast path or special handling here, so each call costs
                // one cast plus one writer call, whatever the key.
                case 223:
                    WriteNGAckKeepAlive((NGAckKeepAlive)value, dest);
                    break;
                case 224:
                    WriteNGAckKeyBuff((NGAckKeyBuff)value, dest);
                    break;
                case 225:
                    WriteNGAckLastIntroduce((NGAckLastIntroduce)value, dest);
                    break;
                case 226:
                    WriteNGAckLeagueApplyList((NGAckLeagueApplyList)value, dest);
                    break;
                case 227:
                    WriteNGAckLeagueBossMonster((NGAckLeagueBossMonster)value, dest);
                    break;
                case 228:
                    WriteNGAckLeagueBossMonsterRank((NGAckLeagueBossMonsterRank)value, dest);
                    break;
                case 229:
                    WriteNGAckLeagueChatLog((NGAckLeagueChatLog)value, dest);
                    break;
                case 230:
                    WriteNGAckLeagueDonate((NGAckLeagueDonate)value, dest);
                    break;
                case 231:
                    WriteNGAckLeagueFightRank((NGAckLeagueFightRank)value, dest);
                    break;
                case 232:
                    WriteNGAckLeagueFlagInfo((NGAckLeagueFlagInfo)value, dest);
                    break;
                case 233:
                    WriteNGAckLeagueInfo((NGAckLeagueInfo)value, dest);
                    break;
                case 234:
                    WriteNGAckLeagueLeaderOP((NGAckLeagueLeaderOP)value, dest);
                    break;
                case 235:
                    WriteNGAckLeagueList((NGAckLeagueList)value, dest);
                    break;
                case 236:
                    WriteNGAckLeagueLobbyInfo((NGAckLeagueLobbyInfo)value, dest);
                    break;
                case 237:
                    WriteNGAckLeagueLobbyInfoOther((NGAckLeagueLobbyInfoOther)value, dest);
                    break;
                case 238:
                    WriteNGAckLeagueLogList((NGAckLeagueLogList)value, dest);
                    break;
                case 239:
                    WriteNGAckLeagueMainInfo((NGAckLeagueMainInfo)value, dest);
                    break;
                case 240:
                    WriteNGAckLeagueMemberList((NGAckLeagueMemberList)value, dest);
                    break;
                case 241:
                    WriteNGAckLeagueMemberOP((NGAckLeagueMemberOP)value, dest);
                    break;
                case 242:
                    WriteNGAckLeaguePveList((NGAckLeaguePveList)value, dest);
                    break;
                // This type spells Ack with a capital K, NGAcKLeagueSetBroad, and its writer keeps
                // that spelling. Its key 243 comes from the case-folded order, between
                // NGAckLeaguePveList (242) and NGAckLeagueStore (244). An ordinal sort would have
                // placed it ahead of all the NGAck names. The matching request is
                // NGReqLeagueSetBroad at 493.
                case 243:
                    WriteNGAcKLeagueSetBroad((NGAcKLeagueSetBroad)value, dest);
                    break;
                case 244:
                    WriteNGAckLeagueStore((NGAckLeagueStore)value, dest);
                    break;
                case 245:
                    WriteNGAckLeagueStoreDistribute((NGAckLeagueStoreDistribute)value, dest);
                    break;
                // NGAckLeveCamp (246) pairs by suffix with NGReqHeroLeveCamp (474), and
                // NGAckEnterCamp (149) with NGReqHeroEnterCamp (473). The request names carry an
                // extra Hero segment, so pairs cannot be matched by swapping Ack for Req in a
                // name.
                case 246:
                    WriteNGAckLeveCamp((NGAckLeveCamp)value, dest);
                    break;
                case 247:
                    WriteNGAckLimitChargeList((NGAckLimitChargeList)value, dest);
                    break;
                case 248:
                    WriteNGAckLoginGame((NGAckLoginGame)value, dest);
                    break;
                case 249:
                    WriteNGAckLotteryInfo((NGAckLotteryInfo)value, dest);
                    break;
                case 250:
                    WriteNGAckMagicalBox((NGAckMagicalBox)value, dest);
                    break;
                case 251:
                    WriteNGAckMagicalBoxInfo((NGAckMagicalBoxInfo)value, dest);
                    break;
                case 252:
                    WriteNGAckMailInfo((NGAckMailInfo)value, dest);
                    break;
                case 253:
                    WriteNGAckMailList((NGAckMailList)value, dest);
                    break;
                case 254:
                    WriteNGAckMatrixFrom((NGAckMatrixFrom)value, dest);
                    break;
                case 255:
                    WriteNGAckMsgLogoutGame((NGAckMsgLogoutGame)value, dest);
                    break;
                case 256:
                    WriteNGAckNewArenaMatchList((NGAckNewArenaMatchList)value, dest);
                    break;
                case 257:
                    WriteNGAckNewZoneRanks((NGAckNewZoneRanks)value, dest);
                    break;
                case 258:
                    WriteNGAckOnLeaguePveBattleGround((NGAckOnLeaguePveBattleGround)value, dest);
                    break;
                case 259:
                    WriteNGAckOnLeaguePveBattleSubmit((NGAckOnLeaguePveBattleSubmit)value, dest);
                    break;
                // NGAckOPBackAll (260) sits between NGAckOnLeaguePveBattleSubmit (259) and
                // NGAckOpenBox (261). Folded, at the second letter after NGAck, p follows n. At
                // the third letter, b precedes e. That places it after On and before Open.
                case 260:
                    WriteNGAckOPBackAll((NGAckOPBackAll)value, dest);
                    break;
                case 261:
                    WriteNGAckOpenBox((NGAckOpenBox)value, dest);
                    break;
                case 262:
                    WriteNGAckOpenLeaguePve((NGAckOpenLeaguePve)value, dest);
                    break;
                case 263:
                    WriteNGAckOpenPveboss((NGAckOpenPveboss)value, dest);
                    break;
                case 264:
                    WriteNGAckOperateMail((NGAckOperateMail)value, dest);
                    break;
                case 265:
                    WriteNGAckPayOpen((NGAckPayOpen)value, dest);
                    break;
                case 266:
                    WriteNGAckPayStatus((NGAckPayStatus)value, dest);
                    break;
                case 267:
                    WriteNGAckProLeagueList((NGAckProLeagueList)value, dest);
                    break;
                // NGAckPvebossBaseInfo (268) precedes NGAckPVESweepDrop (269) because, folded,
                // pveb comes before pves. The mixed casing of PVE and Pve makes no difference to
                // the order.
                case 268:
                    WriteNGAckPvebossBaseInfo((NGAckPvebossBaseInfo)value, dest);
                    break;
                case 269:
                    WriteNGAckPVESweepDrop((NGAckPVESweepDrop)value, dest);
                    break;
                case 270:
                    WriteNGAckRankList((NGAckRankList)value, dest);
                    break;
                case 271:
                    WriteNGAckRelicsBaseInfo((NGAckRelicsBaseInfo)value, dest);
                    break;
                case 272:
                    WriteNGAckRelicsGrade((NGAckRelicsGrade)value, dest);
                    break;
                case 273:
                    WriteNGAckRelicsStrong((NGAckRelicsStrong)value, dest);
                    break;
                case 274:
                    WriteNGAckRelicsUnlock((NGAckRelicsUnlock)value, dest);
                    break;
                case 275:
                    WriteNGAckRequestLottery((NGAckRequestLottery)value, dest);
                    break;
                case 276:
                    WriteNGAckResetShopBuyCount((NGAckResetShopBuyCount)value, dest);
                    break;
                // Three near-identical names sit at 277 to 279: NGAckRoleFormsInfo,
                // NGAckRolesFormInfo and NGAckRolesShowInfo. They are distinct types with distinct
                // writers. Passing an object of one with the key of another throws at the cast,
                // which is what an off-by-one key in this region produces.
                case 277:
                    WriteNGAckRoleFormsInfo((NGAckRoleFormsInfo)value, dest);
                    break;
                case 278:
                    WriteNGAckRolesFormInfo((NGAckRolesFormInfo)value, dest);
                    break;
                case 279:
                    WriteNGAckRolesShowInfo((NGAckRolesShowInfo)value, dest);
                    break;
                case 280:
                    WriteNGAckSaveForm((NGAckSaveForm)value, dest);
                    break;
                case 281:
                    WriteNGAckSaveSpotStars((NGAckSaveSpotStars)value, dest);
                    break;
                case 282:
                    WriteNGAckSelfInfo((NGAckSelfInfo)value, dest);
                    break;
                case 283:
                    WriteNGAckSendMail((NGAckSendMail)value, dest);
                    break;
                case 284:
                    WriteNGAckShareInfo((NGAckShareInfo)value, dest);
                    break;
                case 285:
                    WriteNGAckShopData((NGAckShopData)value, dest);
                    break;
                // NGAckShopData (285), NGAckShoping (286) and NGAckShopItems (287) are ordered by
                // the letters after shop. d comes first; then in ing against ite, n precedes t,
                // placing Shoping ahead of ShopItems. The request NGReqShoping is 540.
                case 286:
                    WriteNGAckShoping((NGAckShoping)value, dest);
                    break;
                case 287:
                    WriteNGAckShopItems((NGAckShopItems)value, dest);
                    break;
                case 288:
                    WriteNGAckSingleRecordReport((NGAckSingleRecordReport)value, dest);
                    break;
                case 289:
                    WriteNGAckSnowAwsQuestion((NGAckSnowAwsQuestion)value, dest);
                    break;
                case 290:
                    WriteNGAckSnowBaseInfo((NGAckSnowBaseInfo)value, dest);
                    break;
                case 291:
                    WriteNGAckSpecialShopList((NGAckSpecialShopList)value, dest);
                    break;
                case 292:
                    WriteNGAckSpecialShopping((NGAckSpecialShopping)value, dest);
                    break;
                case 293:
                    WriteNGAckSpecialShopReset((NGAckSpecialShopReset)value, dest);
                    break;
                case 294:
                    WriteNGAckStartCampThrough((NGAckStartCampThrough)value, dest);
                    break;
                case 295:
                    WriteNGAckTalentLevelUp((NGAckTalentLevelUp)value, dest);
                    break;
                case 296:
                    WriteNGAckTaskList((NGAckTaskList)value, dest);
                    break;
                case 297:
                    WriteNGAckTaskReward((NGAckTaskReward)value, dest);
                    break;
                // The NGAckTrials names run 298 to 305, and the NGReqTrials names 551 to 558. All
                // eight names have a twin on the other side, so within these two runs the offset
                // is a steady 253.
                case 298:
                    WriteNGAckTrials((NGAckTrials)value, dest);
                    break;
                case 299:
                    WriteNGAckTrialsBattleGround((NGAckTrialsBattleGround)value, dest);
                    break;
                case 300:
                    WriteNGAckTrialsBattleSubmit((NGAckTrialsBattleSubmit)value, dest);
                    break;
                case 301:
                    WriteNGAckTrialsFight((NGAckTrialsFight)value, dest);
                    break;
                case 302:
                    WriteNGAckTrialsItemDetail((NGAckTrialsItemDetail)value, dest);
                    break;
                case 303:
                    WriteNGAckTrialsRest((NGAckTrialsRest)value, dest);
                    break;
                case 304:
                    WriteNGAckTrialsSetCamp((NGAckTrialsSetCamp)value, dest);
                    break;
                case 305:
                    WriteNGAckTrialsStoreData((NGAckTrialsStoreData)value, dest);
                    break;
                case 306:
                    WriteNGAckUnMount((NGAckUnMount)value, dest);
                    break;
                case 307:
                    WriteNGAckUpgradeGrade((NGAckUpgradeGrade)value, dest);
                    break;
                case 308:
                    WriteNGAckUpgradeStar((NGAckUpgradeStar)value, dest);
                    break;
                case 309:
                    WriteNGAckUpLeagueFlag((NGAckUpLeagueFlag)value, dest);
                    break;
                case 310:
                    WriteNGAckUpMount((NGAckUpMount)value, dest);
                    break;
                case 311:
                    WriteNGAckUpMountEquip((NGAckUpMountEquip)value, dest);
                    break;
                case 312:
                    WriteNGAckUseItem((NGAckUseItem)value, dest);
                    break;
                case 313:
                    WriteNGAckUserDead((NGAckUserDead)value, dest);
                    break;
                case 314:
                    WriteNGAckUserList((NGAckUserList)value, dest);
                    break;
                case 315:
                    WriteNGAckUserStatueInfo((NGAckUserStatueInfo)value, dest);
                    break;
                case 316:
                    WriteNGAckWearEquip((NGAckWearEquip)value, dest);
                    break;
                case 317:
                    WriteNGAckWearHeroFashion((NGAckWearHeroFashion)value, dest);
                    break;
                // NGActChangeLeagueFlag uses Act rather than Ack. It therefore sorts after the
                // whole NGAck run at 318 instead of beside the other League replies. Its request,
                // NGReqChangeLeagueFlag, is 408.
                case 318:
                    WriteNGActChangeLeagueFlag((NGActChangeLeagueFlag)value, dest);
                    break;
                // Keys 319 to 348 cover NG names with no Ack or Req directly after NG, such as the
                // NGBattle, NGCamp, NGLF, NGNty and NGPVE names. They are cast and written exactly
                // like the request and reply types.
                case 319:
                    WriteNGBattleCurrency((NGBattleCurrency)value, dest);
                    break;
                case 320:
                    WriteNGBattleErrReport((NGBattleErrReport)value, dest);
                    break;
                case 321:
                    WriteNGBattleHero((NGBattleHero)value, dest);
                    break;
                case 322:
                    WriteNGBattleItem((NGBattleItem)value, dest);
                    break;
                case 323:
                    WriteNGBattleNotify((NGBattleNotify)value, dest);
                    break;
                case 324:
                    WriteNGCampFightStreakReward((NGCampFightStreakReward)value, dest);
                    break;
                case 325:
                    WriteNGCampInfo((NGCampInfo)value, dest);
                    break;
                case 326:
                    WriteNGCampScore((NGCampScore)value, dest);
                    break;
                // NGLFAckAwardDefend (327) and NGLFReqAwardDefend (328) sort by their LF segment,
                // so they sit together here rather than among the NGAck and NGReq runs.
                // LFAckBuyAlive and LFReqBuyAlive pair up the same way at 71 and 72.
                case 327:
                    WriteNGLFAckAwardDefend((NGLFAckAwardDefend)value, dest);
                    break;
                case 328:
                    WriteNGLFReqAwardDefend((NGLFReqAwardDefend)value, dest);
                    break;
                // The NGNty names run from 329 to 345. NGNtyAddHero (329) and NGNtyDelHero (335)
                // are six keys apart because NGNtyCampActs, three NGNtyCampMine names and
                // NGNtyChpaterBox fall alphabetically between them.
                case 329:
                    WriteNGNtyAddHero((NGNtyAddHero)value, dest);
                    break;
                case 330:
                    WriteNGNtyCampActs((NGNtyCampActs)value, dest);
                    break;
                case 331:
                    WriteNGNtyCampMineEmpty((NGNtyCampMineEmpty)value, dest);
                    break;
                case 332:
                    WriteNGNtyCampMineRobbed((NGNtyCampMineRobbed)value, dest);
                    break;
                case 333:
                    WriteNGNtyCampMineZone((NGNtyCampMineZone)value, dest);
                    break;
                case 334:
                    WriteNGNtyChpaterBox((NGNtyChpaterBox)value, dest);
                    break;
                case 335:
                    WriteNGNtyDelHero((NGNtyDelHero)value, dest);
                    break;
                case 336:
                    WriteNGNtyLevelUp((NGNtyLevelUp)value, dest);
                    break;
                case 337:
                    WriteNGNtyLoginInitInfo((NGNtyLoginInitInfo)value, dest);
                    break;
                case 338:
                    WriteNGNtyOnlinStatus((NGNtyOnlinStatus)value, dest);
                    break;
                case 339:
                    WriteNGNtyOpenLeaguePve((NGNtyOpenLeaguePve)value, dest);
                    break;
                case 340:
                    WriteNGNtySelfTitle((NGNtySelfTitle)value, dest);
                    break;
                case 341:
                    WriteNGNtyStaminaReward((NGNtyStaminaReward)value, dest);
                    break;
                case 342:
                    WriteNGNtyTaskList((NGNtyTaskList)value, dest);
                    break;
                case 343:
                    WriteNGNtyTrialsCurCampInfo((NGNtyTrialsCurCampInfo)value, dest);
                    break;
                case 344:
                    WriteNGNtyUpdateMail((NGNtyUpdateMail)value, dest);
                    break;
                case 345:
                    WriteNGNtyUpdateRoleInfo((NGNtyUpdateRoleInfo)value, dest);
                    break;
                // NGPVEDiffNewRecord, NGPVEDropItem and NGPVELineNewRecord take 346 to 348. The
                // NGTPVE names with similar words are at 627 to 630, because the T after NG sends
                // them into the NGT run.
                case 346:
                    WriteNGPVEDiffNewRecord((NGPVEDiffNewRecord)value, dest);
                    break;
                case 347:
                    WriteNGPVEDropItem((NGPVEDropItem)value, dest);
                    break;
                case 348:
                    WriteNGPVELineNewRecord((NGPVELineNewRecord)value, dest);
                    break;
                // Keys 349 to 572 are the NGReq names, 224 of them. Against 243 NGAck names, that
                // leaves 19 more replies than requests in the NG range. A missing twin on either
                // side is normal here, and the numbering itself has no gaps.
                case 349:
                    WriteNGReqAcitivityBattleGround((NGReqAcitivityBattleGround)value, dest);
                    break;
                case 350:
                    WriteNGReqAcitivityBattleSubmit((NGReqAcitivityBattleSubmit)value, dest);
                    break;
                // NGReqAckBuyShopDay, NGReqAckKey, NGReqAckResetFight and NGReqAckSkillShare (351
                // to 354) contain both Req and Ack. They sort among the requests because Req comes
                // first in the name, so look for them under NGReq, not NGAck.
                case 351:
                    WriteNGReqAckBuyShopDay((NGReqAckBuyShopDay)value, dest);
                    break;
                case 352:
                    WriteNGReqAckKey((NGReqAckKey)value, dest);
                    break;
                case 353:
                    WriteNGReqAckResetFight((NGReqAckResetFight)value, dest);
                    break;
                case 354:
                    WriteNGReqAckSkillShare((NGReqAckSkillShare)value, dest);
                    break;
                case 355:
                    WriteNGReqActAccGift((NGReqActAccGift)value, dest);
                    break;
                case 356:
                    WriteNGReqActCode((NGReqActCode)value, dest);
                    break;
                case 357:
                    WriteNGReqActGetGift((NGReqActGetGift)value, dest);
                    break;
                case 358:
                    WriteNGReqActGetGiftBonus((NGReqActGetGiftBonus)value, dest);
                    break;
                case 359:
                    WriteNGReqActGetLevelGift((NGReqActGetLevelGift)value, dest);
                    break;
                case 360:
                    WriteNGReqActGiftRecord((NGReqActGiftRecord)value, dest);
                    break;
                case 361:
                    WriteNGReqActiveRecruitReward((NGReqActiveRecruitReward)value, dest);
                    break;
                case 362:
                    WriteNGReqActiveShopping((NGReqActiveShopping)value, dest);
                    break;
                case 363:
                    WriteNGReqActLevelGiftRecord((NGReqActLevelGiftRecord)value, dest);
                    break;
                case 364:
                    WriteNGReqArenaBattle((NGReqArenaBattle)value, dest);
                    break;
                case 365:
                    WriteNGReqArenaResult((NGReqArenaResult)value, dest);
                    break;
                case 366:
                    WriteNGReqBattlePVE((NGReqBattlePVE)value, dest);
                    break;
                case 367:
                    WriteNGReqBuyConsumable((NGReqBuyConsumable)value, dest);
                    break;
                case 368:
                    WriteNGReqBuyFund((NGReqBuyFund)value, dest);
                    break;
                case 369:
                    WriteNGReqBuyHeroFashion((NGReqBuyHeroFashion)value, dest);
                    break;
                case 370:
                    WriteNGReqBuyRelive((NGReqBuyRelive)value, dest);
                    break;
                // NGReqC2SIntroduce (371) mirrors NGAckC2SIntroduce (97). Again the digit 2 places
                // it ahead of all the NGReqCamp names.
                case 371:
                    WriteNGReqC2SIntroduce((NGReqC2SIntroduce)value, dest);
                    break;
                case 372:
                    WriteNGReqCampActCampRank((NGReqCampActCampRank)value, dest);
                    break;
                case 373:
                    WriteNGReqCampActRoleRank((NGReqCampActRoleRank)value, dest);
                    break;
                case 374:
                    WriteNGReqCampActSelfRank((NGReqCampActSelfRank)value, dest);
                    break;
                case 375:
                    WriteNGReqCampFightRecord((NGReqCampFightRecord)value, dest);
                    break;
                case 376:
                    WriteNGReqCampFightSelect((NGReqCampFightSelect)value, dest);
                    break;
                case 377:
                    WriteNGReqCampFightSelf((NGReqCampFightSelf)value, dest);
                    break;
                case 378:
                    WriteNGReqCampFightTarget((NGReqCampFightTarget)value, dest);
                    break;
                case 379:
                    WriteNGReqCampGrainGet((NGReqCampGrainGet)value, dest);
                    break;
                case 380:
                    WriteNGReqCampGrainInfo((NGReqCampGrainInfo)value, dest);
                    break;
                case 381:
                    WriteNGReqCampGrainRob((NGReqCampGrainRob)value, dest);
                    break;
                case 382:
                    WriteNGReqCampGrainSelfCar((NGReqCampGrainSelfCar)value, dest);
                    break;
                case 383:
                    WriteNGReqCampGrainStart((NGReqCampGrainStart)value, dest);
                    break;
                case 384:
                    WriteNGReqCampInfo((NGReqCampInfo)value, dest);
                    break;
                case 385:
                    WriteNGReqCampJoin((NGReqCampJoin)value, dest);
                    break;
                case 386:
                    WriteNGReqCampMineJoin((NGReqCampMineJoin)value, dest);
                    break;
                case 387:
                    WriteNGReqCampMineRob((NGReqCampMineRob)value, dest);
                    break;
                case 388:
                    WriteNGReqCampNewBattleChangeSign((NGReqCampNewBattleChangeSign)value, dest);
                    break;
                case 389:
                    WriteNGReqCampNewBattleDeleteGhost((NGReqCampNewBattleDeleteGhost)value, dest);
                    break;
                case 390:
                    WriteNGReqCampNewBattleHit((NGReqCampNewBattleHit)value, dest);
                    break;
                case 391:
                    WriteNGReqCampNewBattleInitData((NGReqCampNewBattleInitData)value, dest);
                    break;
                case 392:
                    WriteNGReqCampNewBattleNationalTask((NGReqCampNewBattleNationalTask)value, dest);
                    break;
                case 393:
                    WriteNGReqCampNewBattleOneGroupData((NGReqCampNewBattleOneGroupData)value, dest);
                    break;
                case 394:
                    WriteNGReqCampNewBattleOnePointData((NGReqCampNewBattleOnePointData)value, dest);
                    break;
                case 395:
                    WriteNGReqCampNewBattleProvocation((NGReqCampNewBattleProvocation)value, dest);
                    break;
                case 396:
                    WriteNGReqCampNewBattlePutPhantom((NGReqCampNewBattlePutPhantom)value, dest);
                    break;
                case 397:
                    WriteNGReqCampNewBattleStartFind((NGReqCampNewBattleStartFind)value, dest);
                    break;
                case 398:
                    WriteNGReqCampRoleRank((NGReqCampRoleRank)value, dest);
                    break;
                case 399:
                    WriteNGReqCampRolesNum((NGReqCampRolesNum)value, dest);
                    break;
                case 400:
                    WriteNGReqCampScores((NGReqCampScores)value, dest);
                    break;
                case 401:
                    WriteNGReqCampTitles((NGReqCampTitles)value, dest);
                    break;
                case 402:
                    WriteNGReqCampTurnEvent((NGReqCampTurnEvent)value, dest);
                    break;
                case 403:
                    WriteNGReqCampTurnItems((NGReqCampTurnItems)value, dest);
                    break;
                case 404:
                    WriteNGReqCampTurnRoll((NGReqCampTurnRoll)value, dest);
                    break;
                case 405:
                    WriteNGReqCampZoneInfo((NGReqCampZoneInfo)value, dest);
                    break;
                case 406:
                    WriteNGReqCarbonBattleGround((NGReqCarbonBattleGround)value, dest);
                    break;
                case 407:
                    WriteNGReqCarbonBattleSubmit((NGReqCarbonBattleSubmit)value, dest);
                    break;
                case 408:
                    WriteNGReqChangeLeagueFlag((NGReqChangeLeagueFlag)value, dest);
                    break;
                case 409:
                    WriteNGReqChangeLeagueName((NGReqChangeLeagueName)value, dest);
                    break;
                case 410:
                    WriteNGReqChangeSkin((NGReqChangeSkin)value, dest);
                    break;
                case 411:
                    WriteNGReqCityInfo((NGReqCityInfo)value, dest);
                    break;
                case 412:
                    WriteNGReqCombineFrag((NGReqCombineFrag)value, dest);
                    break;
                case 413:
                    WriteNGReqCommitCommPveBattle((NGReqCommitCommPveBattle)value, dest);
                    break;
                // NGReqCreateLeague (414) has no NGAckCreateLeague in this switch. NGReqCreateRole
                // (415) pairs with NGAckCreateRole (146). As elsewhere, each side is numbered only
                // by its own alphabetical position.
                case 414:
                    WriteNGReqCreateLeague((NGReqCreateLeague)value, dest);
                    break;
                case 415:
                    WriteNGReqCreateRole((NGReqCreateRole)value, dest);
                    break;
                case 416:
                    WriteNGReqDamangeRank((NGReqDamangeRank)value, dest);
                    break;
                case 417:
                    WriteNGReqEquipAutoWash((NGReqEquipAutoWash)value, dest);
                    break;
                case 418:
                    WriteNGReqEquipAward((NGReqEquipAward)value, dest);
                    break;
                case 419:
                    WriteNGReqEquipCompound((NGReqEquipCompound)value, dest);
                    break;
                case 420:
                    WriteNGReqEquipGemInsert((NGReqEquipGemInsert)value, dest);
                    break;
                case 421:
                    WriteNGReqEquipGemUpgrade((NGReqEquipGemUpgrade)value, dest);
                    break;
                case 422:
                    WriteNGReqEquipInherit((NGReqEquipInherit)value, dest);
                    break;
                case 423:
                    WriteNGReqEquipListOneOrMore((NGReqEquipListOneOrMore)value, dest);
                    break;
                case 424:
                    WriteNGReqEquipQuench((NGReqEquipQuench)value, dest);
                    break;
                case 425:
                    WriteNGReqEquipRecycle((NGReqEquipRecycle)value, dest);
                    break;
                case 426:
                    WriteNGReqEquipSaveWashProperty((NGReqEquipSaveWashProperty)value, dest);
                    break;
                case 427:
                    WriteNGReqEquipSell((NGReqEquipSell)value, dest);
                    break;
                case 428:
                    WriteNGReqEquipStar((NGReqEquipStar)value, dest);
                    break;
                case 429:
                    WriteNGReqEquipStrength((NGReqEquipStrength)value, dest);
                    break;
                case 430:
                    WriteNGReqEquipUpgrade((NGReqEquipUpgrade)value, dest);
                    break;
                case 431:
                    WriteNGReqEquipUpLevel((NGReqEquipUpLevel)value, dest);
                    break;
                case 432:
                    WriteNGReqEquipWash((NGReqEquipWash)value, dest);
                    break;
                case 433:
                    WriteNGReqEventHeroRecruit((NGReqEventHeroRecruit)value, dest);
                    break;
                case 434:
                    WriteNGReqExchangeItem((NGReqExchangeItem)value, dest);
                    break;
                case 435:
                    WriteNGReqExpShoping((NGReqExpShoping)value, dest);
                    break;
                case 436:
                    WriteNGReqFashionBuyInfo((NGReqFashionBuyInfo)value, dest);
                    break;
                case 437:
                    WriteNGReqFeedLeagueBossMonster((NGReqFeedLeagueBossMonster)value, dest);
                    break;
                case 438:
                    WriteNGReqFeedMount((NGReqFeedMount)value, dest);
                    break;
                case 439:
                    WriteNGReqFightBoss((NGReqFightBoss)value, dest);
                    break;
                case 440:
                    WriteNGReqFightHigherTarget((NGReqFightHigherTarget)value, dest);
                    break;
                case 441:
                    WriteNGReqFightLeaguePve((NGReqFightLeaguePve)value, dest);
                    break;
                case 442:
                    WriteNGReqFightPvebossBattleCommit((NGReqFightPvebossBattleCommit)value, dest);
                    break;
                case 443:
                    WriteNGReqFightPvebossBattleGround((NGReqFightPvebossBattleGround)value, dest);
                    break;
                case 444:
                    WriteNGReqFightSoulLevelUp((NGReqFightSoulLevelUp)value, dest);
                    break;
                case 445:
                    WriteNGReqFightTarget((NGReqFightTarget)value, dest);
                    break;
                case 446:
                    WriteNGReqFigthSpotLog((NGReqFigthSpotLog)value, dest);
                    break;
                case 447:
                    WriteNGReqFindLeague((NGReqFindLeague)value, dest);
                    break;
                case 448:
                    WriteNGReqFundStatus((NGReqFundStatus)value, dest);
                    break;
                // The request is spelled NGReqGetActiveFightStarList, while the reply at 187 is
                // NGAckGetActiveFightStartList. Names are used exactly as written, so a search for
                // one spelling will not find the other.
                case 449:
                    WriteNGReqGetActiveFightStarList((NGReqGetActiveFightStarList)value, dest);
                    break;
                case 450:
                    WriteNGReqGetActivityList((NGReqGetActivityList)value, dest);
                    break;
                case 451:
                    WriteNGReqGetCommPveBattleGround((NGReqGetCommPveBattleGround)value, dest);
                    break;
                case 452:
                    WriteNGReqGetCostSum((NGReqGetCostSum)value, dest);
                    break;
                case 453:
                    WriteNGReqGetCostSumGift((NGReqGetCostSumGift)value, dest);
                    break;
                // The lowercase r in NGreqGetDailyLogin does not move it. Folded to
                // ngreqgetdailylogin, it lands at 454, between NGReqGetCostSumGift (453) and
                // NGReqGetDailyLoginGift (455), and it is a prefix of the latter. Its writer is
                // WriteNGreqGetDailyLogin, with the same lowercase letter.
                case 454:
                    WriteNGreqGetDailyLogin((NGreqGetDailyLogin)value, dest);
                    break;
                case 455:
                    WriteNGReqGetDailyLoginGift((NGReqGetDailyLoginGift)value, dest);
                    break;
                case 456:
                    WriteNGReqGetFundReward((NGReqGetFundReward)value, dest);
                    break;
                case 457:
                    WriteNGReqGetMount((NGReqGetMount)value, dest);
                    break;
                case 458:
                    WriteNGReqGetRecruitGift((NGReqGetRecruitGift)value, dest);
                    break;
                case 459:
                    WriteNGReqGetStarBaseInfo((NGReqGetStarBaseInfo)value, dest);
                    break;
                case 460:
                    WriteNGReqGetStarBattleReport((NGReqGetStarBattleReport)value, dest);
                    break;
                case 461:
                    WriteNGReqGetStarCommitFight((NGReqGetStarCommitFight)value, dest);
                    break;
                case 462:
                    WriteNGReqGetStarFight((NGReqGetStarFight)value, dest);
                    break;
                case 463:
                    WriteNGReqGetStarFightLog((NGReqGetStarFightLog)value, dest);
                    break;
                case 464:
                    WriteNGReqGetStarGift((NGReqGetStarGift)value, dest);
                    break;
                case 465:
                    WriteNGReqGetStarRank((NGReqGetStarRank)value, dest);
                    break;
                case 466:
                    WriteNGReqGetStarReset((NGReqGetStarReset)value, dest);
                    break;
                case 467:
                    WriteNGReqGetStarSweet((NGReqGetStarSweet)value, dest);
                    break;
                // The request is NGReqGetTrialsCampHostoryList, while the reply at 209 is
                // NGAckGetTrialsCampHistoryList. Each is written by a writer named after its own
                // spelling. Both still sort just ahead of their GetVip neighbours, because t
                // precedes v.
                case 468:
                    WriteNGReqGetTrialsCampHostoryList((NGReqGetTrialsCampHostoryList)value, dest);
                    break;
                case 469:
                    WriteNGReqGetVipDayGift((NGReqGetVipDayGift)value, dest);
                    break;
                case 470:
                    WriteNGReqGetVipGift((NGReqGetVipGift)value, dest);
                    break;
                case 471:
                    WriteNGReqHeroAwake((NGReqHeroAwake)value, dest);
                    break;
                case 472:
                    WriteNGReqHeroBreakUp((NGReqHeroBreakUp)value, dest);
                    break;
                case 473:
                    WriteNGReqHeroEnterCamp((NGReqHeroEnterCamp)value, dest);
                    break;
                case 474:
                    WriteNGReqHeroLeveCamp((NGReqHeroLeveCamp)value, dest);
                    break;
                case 475:
                    WriteNGReqHeroLevelUp((NGReqHeroLevelUp)value, dest);
                    break;
                case 476:
                    WriteNGReqHeroRecruit((NGReqHeroRecruit)value, dest);
                    break;
                case 477:
                    WriteNGReqHeroStarUp((NGReqHeroStarUp)value, dest);
                    break;
                case 478:
                    WriteNGReqInnerCityInfo((NGReqInnerCityInfo)value, dest);
                    break;
                case 479:
                    WriteNGReqKeepAlive((NGReqKeepAlive)value, dest);
                    break;
                case 480:
                    WriteNGReqKeyBuff((NGReqKeyBuff)value, dest);
                    break;
                case 481:
                    WriteNGReqLeagueBossMonsterRank((NGReqLeagueBossMonsterRank)value, dest);
                    break;
                case 482:
                    WriteNGReqLeagueDonate((NGReqLeagueDonate)value, dest);
                    break;
                case 483:
                    WriteNGReqLeagueFightRank((NGReqLeagueFightRank)value, dest);
                    break;
                case 484:
                    WriteNGReqLeagueFlagInfo((NGReqLeagueFlagInfo)value, dest);
                    break;
                case 485:
                    WriteNGReqLeagueLeaderOP((NGReqLeagueLeaderOP)value, dest);
                    break;
                case 486:
                    WriteNGReqLeagueList((NGReqLeagueList)value, dest);
                    break;
                case 487:
                    WriteNGReqLeagueLobbyInfoOther((NGReqLeagueLobbyInfoOther)value, dest);
                    break;
                case 488:
                    WriteNGReqLeagueLogList((NGReqLeagueLogList)value, dest);
                    break;
                case 489:
                    WriteNGReqLeagueMainInfo((NGReqLeagueMainInfo)value, dest);
                    break;
                case 490:
                    WriteNGReqLeagueMemberList((NGReqLeagueMemberList)value, dest);
                    break;
                case 491:
                    WriteNGReqLeagueMemberOP((NGReqLeagueMemberOP)value, dest);
                    break;
                case 492:
                    WriteNGReqLeaguePveList((NGReqLeaguePveList)value, dest);
                    break;
                case 493:
                    WriteNGReqLeagueSetBroad((NGReqLeagueSetBroad)value, dest);
                    break;
                case 494:
                    WriteNGReqLeagueStoreDistribute((NGReqLeagueStoreDistribute)value, dest);
                    break;
                case 495:
                    WriteNGReqLimitChargeAward((NGReqLimitChargeAward)value, dest);
                    break;
                case 496:
                    WriteNGReqLoginGame((NGReqLoginGame)value, dest);
                    break;
                case 497:
                    WriteNGReqMagicalBox((NGReqMagicalBox)value, dest);
                    break;
                case 498:
                    WriteNGReqMailInfo((NGReqMailInfo)value, dest);
                    break;
                case 499:
                    WriteNGReqMatrixFrom((NGReqMatrixFrom)value, dest);
                    break;
                case 500:
                    WriteNGReqModNick((NGReqModNick)value, dest);
                    break;
                case 501:
                    WriteNGReqModPic((NGReqModPic)value, dest);
                    break;
                case 502:
                    WriteNGReqMsgLogoutGame((NGReqMsgLogoutGame)value, dest);
                    break;
                case 503:
                    WriteNGReqNewArenaMatchList((NGReqNewArenaMatchList)value, dest);
                    break;
                case 504:
                    WriteNGReqNewArenaZoneRanks((NGReqNewArenaZoneRanks)value, dest);
                    break;
                case 505:
                    WriteNGReqOnceMoreNum((NGReqOnceMoreNum)value, dest);
                    break;
                case 506:
                    WriteNGReqOnLeaguePveBattleGround((NGReqOnLeaguePveBattleGround)value, dest);
                    break;
                case 507:
                    WriteNGReqOnLeaguePveBattleSubmit((NGReqOnLeaguePveBattleSubmit)value, dest);
                    break;
                case 508:
                    WriteNGReqOPBackAll((NGReqOPBackAll)value, dest);
                    break;
                case 509:
                    WriteNGReqOpenBox((NGReqOpenBox)value, dest);
                    break;
                case 510:
                    WriteNGReqOpenChapterBox((NGReqOpenChapterBox)value, dest);
                    break;
                case 511:
                    WriteNGReqOpenLeaguePve((NGReqOpenLeaguePve)value, dest);
                    break;
                case 512:
                    WriteNGReqOpenPveboss((NGReqOpenPveboss)value, dest);
                    break;
                case 513:
                    WriteNGReqOperateMail((NGReqOperateMail)value, dest);
                    break;
                case 514:
                    WriteNGReqPayOpen((NGReqPayOpen)value, dest);
                    break;
                case 515:
                    WriteNGReqPayStatus((NGReqPayStatus)value, dest);
                    break;
                case 516:
                    WriteNGReqProLeagueList((NGReqProLeagueList)value, dest);
                    break;
                case 517:
                    WriteNGReqPvebossBaseInfo((NGReqPvebossBaseInfo)value, dest);
                    break;
                case 518:
                    WriteNGReqPVESweep((NGReqPVESweep)value, dest);
                    break;
                case 519:
                    WriteNGReqRankList((NGReqRankList)value, dest);
                    break;
                case 520:
                    WriteNGReqRefreshShopList((NGReqRefreshShopList)value, dest);
                    break;
                case 521:
                    WriteNGReqRelicsGrade((NGReqRelicsGrade)value, dest);
                    break;
                // The request NGReqRelicsStrond (522) and the reply NGAckRelicsStrong (273) differ
                // in their last letter. The writer for this key is named for the request type as
                // spelled, WriteNGReqRelicsStrond.
                case 522:
                    WriteNGReqRelicsStrond((NGReqRelicsStrond)value, dest);
                    break;
                case 523:
                    WriteNGReqRelicsUnlock((NGReqRelicsUnlock)value, dest);
                    break;
                case 524:
                    WriteNGReqReportDeviceInfo((NGReqReportDeviceInfo)value, dest);
                    break;
                case 525:
                    WriteNGReqReportGuildPoint((NGReqReportGuildPoint)value, dest);
                    break;
                case 526:
                    WriteNGReqRequestLottery((NGReqRequestLottery)value, dest);
                    break;
                case 527:
                    WriteNGReqResetShopBuyCount((NGReqResetShopBuyCount)value, dest);
                    break;
                case 528:
                    WriteNGReqRoleFormsInfo((NGReqRoleFormsInfo)value, dest);
                    break;
                case 529:
                    WriteNGReqRolesFormInfo((NGReqRolesFormInfo)value, dest);
                    break;
                case 530:
                    WriteNGReqRolesShowInfo((NGReqRolesShowInfo)value, dest);
                    break;
                case 531:
                    WriteNGReqSaveCamp((NGReqSaveCamp)value, dest);
                    break;
                case 532:
                    WriteNGReqSaveFromFormat((NGReqSaveFromFormat)value, dest);
                    break;
                case 533:
                    WriteNGReqSaveSpotStars((NGReqSaveSpotStars)value, dest);
                    break;
                // NGReqSellHero and NGReqSellHeroAck (534, 535), and NGReqSellItem and
                // NGReqSellItemAck (536, 537), are separate types under the NGReq prefix. Each
                // Ack-suffixed name comes right after the shorter name because a name sorts after
                // its own prefix.
                case 534:
                    WriteNGReqSellHero((NGReqSellHero)value, dest);
                    break;
                case 535:
                    WriteNGReqSellHeroAck((NGReqSellHeroAck)value, dest);
                    break;
                case 536:
                    WriteNGReqSellItem((NGReqSellItem)value, dest);
                    break;
                case 537:
                    WriteNGReqSellItemAck((NGReqSellItemAck)value, dest);
                    break;
                case 538:
                    WriteNGReqSendMail((NGReqSendMail)value, dest);
                    break;
                case 539:
                    WriteNGReqShopData((NGReqShopData)value, dest);
                    break;
                case 540:
                    WriteNGReqShoping((NGReqShoping)value, dest);
                    break;
                case 541:
                    WriteNGReqSingleRecordReport((NGReqSingleRecordReport)value, dest);
                    break;
                case 542:
                    WriteNGReqSnowAwsQuestion((NGReqSnowAwsQuestion)value, dest);
                    break;
                case 543:
                    WriteNGReqSnowReportQues((NGReqSnowReportQues)value, dest);
                    break;
                case 544:
                    WriteNGReqSnowStartQuestion((NGReqSnowStartQuestion)value, dest);
                    break;
                case 545:
                    WriteNGReqSpecialShopList((NGReqSpecialShopList)value, dest);
                    break;
                case 546:
                    WriteNGReqSpecialShopping((NGReqSpecialShopping)value, dest);
                    break;
                case 547:
                    WriteNGReqSpecialShopReset((NGReqSpecialShopReset)value, dest);
                    break;
                case 548:
                    WriteNGReqStartCampThrough((NGReqStartCampThrough)value, dest);
                    break;
                case 549:
                    WriteNGReqTalentLevelUp((NGReqTalentLevelUp)value, dest);
                    break;
                case 550:
                    WriteNGReqTaskReward((NGReqTaskReward)value, dest);
                    break;
                case 551:
                    WriteNGReqTrials((NGReqTrials)value, dest);
                    break;
                case 552:
                    WriteNGReqTrialsBattleGround((NGReqTrialsBattleGround)value, dest);
                    break;
                case 553:
                    WriteNGReqTrialsBattleSubmit((NGReqTrialsBattleSubmit)value, dest);
                    break;
                case 554:
                    WriteNGReqTrialsFight((NGReqTrialsFight)value, dest);
                    break;
                case 555:
                    WriteNGReqTrialsItemDetail((NGReqTrialsItemDetail)value, dest);
                    break;
                case 556:
                    WriteNGReqTrialsRest((NGReqTrialsRest)value, dest);
                    break;
                case 557:
                    WriteNGReqTrialsSetCamp((NGReqTrialsSetCamp)value, dest);
                    break;
                case 558:
                    WriteNGReqTrialsStoreData((NGReqTrialsStoreData)value, dest);
                    break;
                case 559:
                    WriteNGReqUnMount((NGReqUnMount)value, dest);
                    break;
                case 560:
                    WriteNGReqUpdateEquipRoleSkill((NGReqUpdateEquipRoleSkill)value, dest);
                    break;
                case 561:
                    WriteNGReqUpdateRoleSkill((NGReqUpdateRoleSkill)value, dest);
                    break;
                case 562:
                    WriteNGReqUpgradeGrade((NGReqUpgradeGrade)value, dest);
                    break;
                case 563:
                    WriteNGReqUpgradeStar((NGReqUpgradeStar)value, dest);
                    break;
                case 564:
                    WriteNGReqUpLeagueFlag((NGReqUpLeagueFlag)value, dest);
                    break;
                case 565:
                    WriteNGReqUpMount((NGReqUpMount)value, dest);
                    break;
                case 566:
                    WriteNGReqUpMountEquip((NGReqUpMountEquip)value, dest);
                    break;
                case 567:
                    WriteNGReqUseItem((NGReqUseItem)value, dest);
                    break;
                case 568:
                    WriteNGReqUserList((NGReqUserList)value, dest);
                    break;
                case 569:
                    WriteNGReqUserStatueInfo((NGReqUserStatueInfo)value, dest);
                    break;
                case 570:
                    WriteNGReqWatchOnlinStatus((NGReqWatchOnlinStatus)value, dest);
                    break;
                case 571:
                    WriteNGReqWearEquip((NGReqWearEquip)value, dest);
                    break;
                case 572:
                    WriteNGReqWearHeroFashion((NGReqWearHeroFashion)value, dest);
                    break;
                // NGRoleScore at 573 comes after all the NGReq names because o follows e at the
                // second letter after NG. It also comes before the NGT names that start at 574.
                case 573:
                    WriteNGRoleScore((NGRoleScore)value, dest);
                    break;
                // Keys 574 to 641 hold the NGT names, including the NGTopArena run at 613 to 625.
                // NGTAckSnowStartQuestion is here rather than beside NGAckSnowAwsQuestion (289),
                // because the T after NG is compared first.
                case 574:
                    WriteNGTAckSnowStartQuestion((NGTAckSnowStartQuestion)value, dest);
                    break;
                case 575:
                    WriteNGTActiveRecruitReward((NGTActiveRecruitReward)value, dest);
                    break;
                case 576:
                    WriteNGTActiveShop((NGTActiveShop)value, dest);
                    break;
                case 577:
                    WriteNGTApplySummary((NGTApplySummary)value, dest);
                    break;
                case 578:
                    WriteNGTArenaRankUid((NGTArenaRankUid)value, dest);
                    break;
                case 579:
                    WriteNGTArenaResult((NGTArenaResult)value, dest);
                    break;
                case 580:
                    WriteNGTBuyDay((NGTBuyDay)value, dest);
                    break;
                case 581:
                    WriteNGTCampGrainCar((NGTCampGrainCar)value, dest);
                    break;
                case 582:
                    WriteNGTCampGrainHero((NGTCampGrainHero)value, dest);
                    break;
                case 583:
                    WriteNGTCampMineZoneState((NGTCampMineZoneState)value, dest);
                    break;
                case 584:
                    WriteNGTCampResHeroInfo((NGTCampResHeroInfo)value, dest);
                    break;
                case 585:
                    WriteNGTCampResRoleInfo((NGTCampResRoleInfo)value, dest);
                    break;
                case 586:
                    WriteNGTCampRobbedEvent((NGTCampRobbedEvent)value, dest);
                    break;
                case 587:
                    WriteNGTChallengeBossMonsterRank((NGTChallengeBossMonsterRank)value, dest);
                    break;
                case 588:
                    WriteNGTChapRecord((NGTChapRecord)value, dest);
                    break;
                case 589:
                    WriteNGTCodeBackItem((NGTCodeBackItem)value, dest);
                    break;
                case 590:
                    WriteNGTCombineResult((NGTCombineResult)value, dest);
                    break;
                case 591:
                    WriteNGTCondition((NGTCondition)value, dest);
                    break;
                case 592:
                    WriteNGTCostSumData((NGTCostSumData)value, dest);
                    break;
                // NGTDrop (593), NGTPVEDrop (627) and NGPVEDropItem (347) share a word but not a
                // key range. Each cast accepts only its own type, so a Drop object sent with a
                // neighbouring key fails at the cast.
                case 593:
                    WriteNGTDrop((NGTDrop)value, dest);
                    break;
                case 594:
                    WriteNGTEquipBuyAwardInfo((NGTEquipBuyAwardInfo)value, dest);
                    break;
                case 595:
                    WriteNGTEquipBuyRankInfo((NGTEquipBuyRankInfo)value, dest);
                    break;
                case 596:
                    WriteNGTExpShopItem((NGTExpShopItem)value, dest);
                    break;
                case 597:
                    WriteNGTFeedBossMonsterRank((NGTFeedBossMonsterRank)value, dest);
                    break;
                case 598:
                    WriteNGTGift((NGTGift)value, dest);
                    break;
                case 599:
                    WriteNGTGuideData((NGTGuideData)value, dest);
                    break;
                case 600:
                    WriteNGTHeroQuench((NGTHeroQuench)value, dest);
                    break;
                case 601:
                    WriteNGTLeagueFlag((NGTLeagueFlag)value, dest);
                    break;
                case 602:
                    WriteNGTLeagueFlagInfo((NGTLeagueFlagInfo)value, dest);
                    break;
                case 603:
                    WriteNGTLeagueLog((NGTLeagueLog)value, dest);
                    break;
                case 604:
                    WriteNGTLeagueMember((NGTLeagueMember)value, dest);
                    break;
                case 605:
                    WriteNGTLeagueSummary((NGTLeagueSummary)value, dest);
                    break;
                case 606:
                    WriteNGTMagicalBoxIdCount((NGTMagicalBoxIdCount)value, dest);
                    break;
                case 607:
                    WriteNGTMailAttach((NGTMailAttach)value, dest);
                    break;
                case 608:
                    WriteNGTMailEntity((NGTMailEntity)value, dest);
                    break;
                case 609:
                    WriteNGTMailParameter((NGTMailParameter)value, dest);
                    break;
                case 610:
                    WriteNGTMailTemplate((NGTMailTemplate)value, dest);
                    break;
                case 611:
                    WriteNGTMailText((NGTMailText)value, dest);
                    break;
                case 612:
                    WriteNGTMineRolePair((NGTMineRolePair)value, dest);
                    break;
                // Although these names begin with the letters NGT, folded ngtoparena sorts between
                // NGTMineRolePair (612) and NGTPushList (626), because o lies between m and p. The
                // Ack entries take 613 to 619 and the Req entries 620 to 625. The reply side also
                // has FightLog, SelfInfo and TeamInfo; the request side has SaveTeamInfo and
                // TeamInfo.
                case 613:
                    WriteNGTopArenaAckFightLog((NGTopArenaAckFightLog)value, dest);
                    break;
                case 614:
                    WriteNGTopArenaAckFightReport((NGTopArenaAckFightReport)value, dest);
                    break;
                case 615:
                    WriteNGTopArenaAckFightTarget((NGTopArenaAckFightTarget)value, dest);
                    break;
                case 616:
                    WriteNGTopArenaAckRank((NGTopArenaAckRank)value, dest);
                    break;
                case 617:
                    WriteNGTopArenaAckSelfInfo((NGTopArenaAckSelfInfo)value, dest);
                    break;
                case 618:
                    WriteNGTopArenaAckTarget((NGTopArenaAckTarget)value, dest);
                    break;
                case 619:
                    WriteNGTopArenaAckTeamInfo((NGTopArenaAckTeamInfo)value, dest);
                    break;
                case 620:
                    WriteNGTopArenaReqFightReport((NGTopArenaReqFightReport)value, dest);
                    break;
                case 621:
                    WriteNGTopArenaReqFightTarget((NGTopArenaReqFightTarget)value, dest);
                    break;
                case 622:
                    WriteNGTopArenaReqRank((NGTopArenaReqRank)value, dest);
                    break;
                case 623:
                    WriteNGTopArenaReqSaveTeamInfo((NGTopArenaReqSaveTeamInfo)value, dest);
                    break;
                case 624:
                    WriteNGTopArenaReqTarget((NGTopArenaReqTarget)value, dest);
                    break;
                case 625:
                    WriteNGTopArenaReqTeamInfo((NGTopArenaReqTeamInfo)value, dest);
                    break;
                case 626:
                    WriteNGTPushList((NGTPushList)value, dest);
                    break;
                case 627:
                    WriteNGTPVEDrop((NGTPVEDrop)value, dest);
                    break;
                case 628:
                    WriteNGTPVENewRecord((NGTPVENewRecord)value, dest);
                    break;
                case 629:
                    WriteNGTPVERecordArray((NGTPVERecordArray)value, dest);
                    break;
                case 630:
                    WriteNGTPVERecordEx((NGTPVERecordEx)value, dest);
                    break;
                case 631:
                    WriteNGTRecruitHero((NGTRecruitHero)value, dest);
                    break;
                case 632:
                    WriteNGTRoleFormInfo((NGTRoleFormInfo)value, dest);
                    break;
                case 633:
                    WriteNGTRoleSkill((NGTRoleSkill)value, dest);
                    break;
                case 634:
                    WriteNGTRunalotteryRecord((NGTRunalotteryRecord)value, dest);
                    break;
                case 635:
                    WriteNGTSceneReset((NGTSceneReset)value, dest);
                    break;
                case 636:
                    WriteNGTSceneStar((NGTSceneStar)value, dest);
                    break;
                case 637:
                    WriteNGTTaskItem((NGTTaskItem)value, dest);
                    break;
                case 638:
                    WriteNGTTaskItemChange((NGTTaskItemChange)value, dest);
                    break;
                case 639:
                    WriteNGTTrialsCurCampInfo((NGTTrialsCurCampInfo)value, dest);
                    break;
                case 640:
                    WriteNGTUserLottery((NGTUserLottery)value, dest);
                    break;
                case 641:
                    WriteNGTVIPCardInfo((NGTVIPCardInfo)value, dest);
                    break;
                case 642:
                    WriteNGWareFareStatus((NGWareFareStatus)value, dest);
                    break;
                // The NL names take 643 to 650. Only the login exchange has both sides,
                // NLAckMsgLoginLobby (643) and NLReqMsgLoginLobby (648). The account requests at
                // 644 to 647 and 649 have no NLAck entry.
                case 643:
                    WriteNLAckMsgLoginLobby((NLAckMsgLoginLobby)value, dest);
                    break;
                case 644:
                    WriteNLReqMsgAccountBindEmail((NLReqMsgAccountBindEmail)value, dest);
                    break;
                case 645:
                    WriteNLReqMsgAccountChangePwd((NLReqMsgAccountChangePwd)value, dest);
                    break;
                case 646:
                    WriteNLReqMsgAccountFindPwd((NLReqMsgAccountFindPwd)value, dest);
                    break;
                case 647:
                    WriteNLReqMsgCheckAccount((NLReqMsgCheckAccount)value, dest);
                    break;
                case 648:
                    WriteNLReqMsgLoginLobby((NLReqMsgLoginLobby)value, dest);
                    break;
                case 649:
                    WriteNLReqMsgRegisterAccount((NLReqMsgRegisterAccount)value, dest);
                    break;
                case 650:
                    WriteNLServerRecordDitchInfo((NLServerRecordDitchInfo)value, dest);
                    break;
                // NtyCampFightRecord (651) sits far from NGAckCampFightRecord (101) and
                // NGReqCampFightRecord (375). Without the NG prefix it sorts after the NL names
                // and before PaySum.
                case 651:
                    WriteNtyCampFightRecord((NtyCampFightRecord)value, dest);
                    break;
                case 652:
                    WriteNtyTopRankReward((NtyTopRankReward)value, dest);
                    break;
                case 653:
                    WritePaySum((PaySum)value, dest);
                    break;
                // PIDCOUNT is all capitals and lands at 654, between PaySum and PkgLimitCharge.
                // Its writer, WritePIDCOUNT, keeps the capitals, because the writers in this
                // switch are named Write followed by the exact type name.
                case 654:
                    WritePIDCOUNT((PIDCOUNT)value, dest);
                    break;
                case 655:
                    WritePkgLimitCharge((PkgLimitCharge)value, dest);
                    break;
                case 656:
                    WriteQuenches((Quenches)value, dest);
                    break;
                case 657:
                    WriteRecruitData((RecruitData)value, dest);
                    break;
                // ReqAckChangeFragConvert has no NG prefix, so it sorts under R at 658, after
                // RecruitData. A search for Frag names must cover this key as well as
                // NGAckCombineFrag (144), NGReqCombineFrag (412) and TFragment (697).
                case 658:
                    WriteReqAckChangeFragConvert((ReqAckChangeFragConvert)value, dest);
                    break;
                case 659:
                    WriteRoleAndScore((RoleAndScore)value, dest);
                    break;
                case 660:
                    WriteRoleFormInfo((RoleFormInfo)value, dest);
                    break;
                case 661:
                    WriteRoleFormInfoWithPowerStar((RoleFormInfoWithPowerStar)value, dest);
                    break;
                case 662:
                    WriteRoleFormReqForms((RoleFormReqForms)value, dest);
                    break;
                case 663:
                    WriteRoleShowInfo((RoleShowInfo)value, dest);
                    break;
                case 664:
                    WriteRoleTitle((RoleTitle)value, dest);
                    break;
                // SFashionHas (665), sHeroFashionInfo (666) and ShowInfoWithFormsList (667) show
                // the case-folded order again. After sh, e precedes o, and the lowercase s does
                // not push sHeroFashionInfo past the capitalised names. Its writer is
                // WritesHeroFashionInfo.
                case 665:
                    WriteSFashionHas((SFashionHas)value, dest);
                    break;
                case 666:
                    WritesHeroFashionInfo((sHeroFashionInfo)value, dest);
                    break;
                case 667:
                    WriteShowInfoWithFormsList((ShowInfoWithFormsList)value, dest);
                    break;
                // The ST and St names interleave: STCityInfo 668, STDefendRecordCampRes 669,
                // StEquipIdCount 670, StEquipInfo 671 and STExchange 672. StreakRecord sits at
                // 681, between STMsgNotice and STStrongPointInfo. A case-sensitive search for ST
                // will miss the St entries inside this range.
                case 668:
                    WriteSTCityInfo((STCityInfo)value, dest);
                    break;
                case 669:
                    WriteSTDefendRecordCampRes((STDefendRecordCampRes)value, dest);
                    break;
                case 670:
                    WriteStEquipIdCount((StEquipIdCount)value, dest);
                    break;
                case 671:
                    WriteStEquipInfo((StEquipInfo)value, dest);
                    break;
                case 672:
                    WriteSTExchange((STExchange)value, dest);
                    break;
                case 673:
                    WriteSTFightLog((STFightLog)value, dest);
                    break;
                case 674:
                    WriteSTFundReward((STFundReward)value, dest);
                    break;
                case 675:
                    WriteSTLeagueRank((STLeagueRank)value, dest);
                    break;
                case 676:
                    WriteSTLFIdCount((STLFIdCount)value, dest);
                    break;
                case 677:
                    WriteSTLFRankInfo((STLFRankInfo)value, dest);
                    break;
                case 678:
                    WriteSTLFUserInfo((STLFUserInfo)value, dest);
                    break;
                case 679:
                    WriteSTMineDetail((STMineDetail)value, dest);
                    break;
                case 680:
                    WriteSTMsgNotice((STMsgNotice)value, dest);
                    break;
                case 681:
                    WriteStreakRecord((StreakRecord)value, dest);
                    break;
                case 682:
                    WriteSTStrongPointInfo((STStrongPointInfo)value, dest);
                    break;
                // tActivity opens the T names at 683; the lowercase t is ignored for ordering, and
                // the writer is WritetActivity. The T names run to 726, with Teamstatus at 692 and
                // tFightStar at 696 placed by the same rule.
                case 683:
                    WritetActivity((tActivity)value, dest);
                    break;
                case 684:
                    WriteTBackGift((TBackGift)value, dest);
                    break;
                case 685:
                    WriteTChargeStatus((TChargeStatus)value, dest);
                    break;
                case 686:
                    WriteTChatMsg((TChatMsg)value, dest);
                    break;
                case 687:
                    WriteTChatNotice((TChatNotice)value, dest);
                    break;
                case 688:
                    WriteTChatPrivateMsg((TChatPrivateMsg)value, dest);
                    break;
                case 689:
                    WriteTChatUser((TChatUser)value, dest);
                    break;
                case 690:
                    WriteTCurMonsterList((TCurMonsterList)value, dest);
                    break;
                // TDamageRank (691) and NGAckDamangeRank (147) are spelled differently and are
                // separate types. Only a TDamageRank object is accepted at 691.
                case 691:
                    WriteTDamageRank((TDamageRank)value, dest);
                    break;
                case 692:
                    WriteTeamstatus((Teamstatus)value, dest);
                    break;
                case 693:
                    WriteTExtGiftRwd((TExtGiftRwd)value, dest);
                    break;
                case 694:
                    WriteTExtractGiftItem((TExtractGiftItem)value, dest);
                    break;
                case 695:
                    WriteTFightLog((TFightLog)value, dest);
                    break;
                case 696:
                    WritetFightStar((tFightStar)value, dest);
                    break;
                case 697:
                    WriteTFragment((TFragment)value, dest);
                    break;
                case 698:
                    WriteTGameAPStaminaTime((TGameAPStaminaTime)value, dest);
                    break;
                case 699:
                    WriteTGetStarHeroList((TGetStarHeroList)value, dest);
                    break;
                case 700:
                    WriteTGetStarRank((TGetStarRank)value, dest);
                    break;
                case 701:
                    WriteTGiftList((TGiftList)value, dest);
                    break;
                case 702:
                    WriteTGlobalRouletteLog((TGlobalRouletteLog)value, dest);
                    break;
                case 703:
                    WriteTHeroCard((THeroCard)value, dest);
                    break;
                case 704:
                    WriteTHeroInfo((THeroInfo)value, dest);
                    break;
                case 705:
                    WriteTLeaguePve((TLeaguePve)value, dest);
                    break;
                case 706:
                    WriteTLPVESPOTRecord((TLPVESPOTRecord)value, dest);
                    break;
                // TopActive (707) and the TopArena names at 708 to 713 sort after TLPVESPOTRecord
                // and before TPackItem, because o lies between l and p at the second letter. They
                // are distinct from the NGTopArena types at 613 to 625, which have their own
                // writers.
                case 707:
                    WriteTopActive((TopActive)value, dest);
                    break;
                case 708:
                    WriteTopArenaFightLog((TopArenaFightLog)value, dest);
                    break;
                case 709:
                    WriteTopArenaOneTeam((TopArenaOneTeam)value, dest);
                    break;
                case 710:
                    WriteTopArenaRankInfo((TopArenaRankInfo)value, dest);
                    break;
                case 711:
                    WriteTopArenaReqSaveSelfNotify((TopArenaReqSaveSelfNotify)value, dest);
                    break;
                case 712:
                    WriteTopArenaTargetInfo((TopArenaTargetInfo)value, dest);
                    break;
                case 713:
                    WriteTopArenaType((TopArenaType)value, dest);
                    break;
                case 714:
                    WriteTPackItem((TPackItem)value, dest);
                    break;
                case 715:
                    WriteTPVEBossSpot((TPVEBossSpot)value, dest);
                    break;
                case 716:
                    WriteTRankItem((TRankItem)value, dest);
                    break;
                case 717:
                    WriteTRelicsBase((TRelicsBase)value, dest);
                    break;
                case 718:
                    WriteTRelicsSub((TRelicsSub)value, dest);
                    break;
                case 719:
                    WriteTRewardRecord((TRewardRecord)value, dest);
                    break;
                case 720:
                    WriteTRobItemCount((TRobItemCount)value, dest);
                    break;
                case 721:
                    WriteTRouletteBase((TRouletteBase)value, dest);
                    break;
                case 722:
                    WriteTSpecialShopping((TSpecialShopping)value, dest);
                    break;
                case 723:
                    WriteTTempRights((TTempRights)value, dest);
                    break;
                case 724:
                    WriteTTrialsAttr((TTrialsAttr)value, dest);
                    break;
                case 725:
                    WriteTTrialsCampHistory((TTrialsCampHistory)value, dest);
                    break;
                case 726:
                    WriteTTrialsRecod((TTrialsRecod)value, dest);
                    break;
                // UserBattleInfo at 727 is the last key, so 728 types are dispatched in all, from
                // 0 through 727. Adding a type takes a case, a cast and a writer of the same name.
                // Keeping the alphabetical numbering then moves every key after the new slot up by
                // one, and callers passing keys must use the same numbers.
                case 727:
                    WriteUserBattleInfo((UserBattleInfo)value, dest);
                    // The switch is the whole method body, so a matched key and an unmatched one
                    // both return normally. Only the cast or the writer can raise an error.
                    break;
            }
        }
    }
}
