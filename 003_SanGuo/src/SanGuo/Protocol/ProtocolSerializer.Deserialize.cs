/*
 * Routes deserialization by a numeric key. Deserialize switches on the key, casts value to the one
 * message type tied to that key, and passes it with the ProtoReader to that type's Read method,
 * returning the result unchanged. Keys run without gaps from 0 to 727, one type per key. Read
 * alongside the keys, the type names climb alphabetically when letter case is ignored. No state is
 * kept between calls: the key-to-type table exists only as these case labels, so a caller's key
 * must follow exactly this numbering, and a key outside the range yields null.
 */
using OneBuf;
using OneBuf.Meta;
namespace SanGuo.Protocol {
    public sealed partial class ProtocolSerializer : TypeModel {
        /// <summary>
        /// Overrides the TypeModel hook, so a call made through a TypeModel reference to this
        /// serializer lands here. Nothing is read from source directly. value is cast and forwarded
        /// as is, so the instance or null the caller supplies is what the chosen Read method starts
        /// from. That method's return becomes this method's object result, and a struct result
        /// would come back boxed.
        /// </summary>
        protected internal override object Deserialize(int key, object value, ProtoReader source)
        {
                // Every section ends in a return, so no section falls through to the next and no
                // break is needed. A key with no label, such as -1 or 728, skips the whole switch,
                // reaches the final null return and never touches source.
                switch(key)
                {
                        // Key 0 is the alphabetically first name. If value is a non-null object of
                        // any other type, the cast in each section throws InvalidCastException, so
                        // the key and the runtime type of value must agree. The braces around each
                        // section open a scope but declare nothing in it.
                        case 0:
                        {
                                // The cast is evaluated before the call, so a mismatched value
                                // throws before ReadAccGift is entered and nothing is consumed
                                // from source. If value is null and AccGift is a class, the null
                                // passes the cast and reaches the Read method unchanged.
                                return ReadAccGift((AccGift)value, source);
                        }
                        // Although this name begins with Ack, it sits at 1 rather than among the
                        // GSTAck keys from 18 or the NGAck keys from 75. Placement goes by the
                        // whole name, and "Acc" sorts before "Ack" because c comes before k.
                        case 1:
                        {
                                return ReadAckArenaRankOffLine((AckArenaRankOffLine)value, source);
                        }
                        // Keys 18 through 43 hold the GSTAck, GSTNotify and GSTNty names. The
                        // GSTReq names follow from 44 to 65, so every GST key lies between 18 and
                        // 65.
                        case 2:
                        {
                                return ReadAutoWashValInfo((AutoWashValInfo)value, source);
                        }
                        // The GSTReqChatInfo counterpart of this name is at 49, 27 keys later.
                        // Compare AddBlack, where 18 and 44 are only 26 apart: the gap is not
                        // constant inside the GST block.
                        case 3:
                        {
                                return ReadCampHeroShowInfo((CampHeroShowInfo)value, source);
                        }
                        // CampNewBattleGhostData at 4 is its own key, separate from
                        // NGAckCampNewBattleGhostInfo at 117. CampNewBattleRankData at 5 is
                        // likewise separate from NGAckCampNewBattleRank at 124, so similar words
                        // do not mean a shared key.
                        case 4:
                        {
                                return ReadCampNewBattleGhostData((CampNewBattleGhostData)value, source);
                        }
                        case 5:
                        {
                                return ReadCampNewBattleRankData((CampNewBattleRankData)value, source);
                        }
                        // CampScore at 6 is separate from NGCampScore at 326, NGAckCampScores at
                        // 130 and NGReqCampScores at 400. Picking a key by a partial name match
                        // would select a different cast and throw for a CampScore value.
                        case 6:
                        {
                                return ReadCampScore((CampScore)value, source);
                        }
                        // CampTurnEvent at 7 and CampTurnItem at 8 are separate from
                        // NGAckCampTurnEvent at 133, NGAckCampTurnItems at 134 and
                        // NGReqCampTurnEvent at 402.
                        case 7:
                        {
                                return ReadCampTurnEvent((CampTurnEvent)value, source);
                        }
                        case 8:
                        {
                                return ReadCampTurnItem((CampTurnItem)value, source);
                        }
                        // CityInfoTeamData at 9 is separate from NGAckCityInfo at 143,
                        // NGReqCityInfo at 411 and STCityInfo at 668.
                        case 9:
                        {
                                return ReadCityInfoTeamData((CityInfoTeamData)value, source);
                        }
                        case 10:
                        {
                                return ReadCityStatus((CityStatus)value, source);
                        }
                        case 11:
                        {
                                return ReadDailyData((DailyData)value, source);
                        }
                        // Example trace: key 12 with an EmbattleHeros instance passes the cast and
                        // returns whatever ReadEmbattleHeros returns. Key 12 with an Equipment
                        // instance, whose key is 14, throws at the cast instead.
                        case 12:
                        {
                                return ReadEmbattleHeros((EmbattleHeros)value, source);
                        }
                        // Example trace: key 13 with a non-null Equipment value throws
                        // InvalidCastException at this cast, and ReadEquipKV never runs. The error
                        // shows up as a cast failure, not as a read failure.
                        case 13:
                        {
                                return ReadEquipKV((EquipKV)value, source);
                        }
                        case 14:
                        {
                                return ReadEquipment((Equipment)value, source);
                        }
                        // Several names share this stem but each has its own key:
                        // EquipQuenchesData at 15, HeroQuenchesData at 66, Quenches at 656,
                        // NGTHeroQuench at 600, NGAckEquipQuench at 161 and NGReqEquipQuench at
                        // 424.
                        case 15:
                        {
                                return ReadEquipQuenchesData((EquipQuenchesData)value, source);
                        }
                        // FightRecord at 16 is separate from NGAckCampFightRecord at 101,
                        // NGReqCampFightRecord at 375 and NtyCampFightRecord at 651.
                        case 16:
                        {
                                return ReadFightRecord((FightRecord)value, source);
                        }
                        // GSNtySpecialShop comes before every GST name because its third letter N
                        // sorts before T. It is a separate key from NGAckSpecialShopList at 291
                        // and TSpecialShopping at 722.
                        case 17:
                        {
                                return ReadGSNtySpecialShop((GSNtySpecialShop)value, source);
                        }
                        // First of the GSTAck run, which continues to 38 in alphabetical order
                        // from AddBlack to UnlockMine, 21 names in all.
                        case 18:
                        {
                                return ReadGSTAckAddBlack((GSTAckAddBlack)value, source);
                        }
                        case 19:
                        {
                                return ReadGSTAckBattleCampRes((GSTAckBattleCampRes)value, source);
                        }
                        case 20:
                        {
                                return ReadGSTAckBlackList((GSTAckBlackList)value, source);
                        }
                        case 21:
                        {
                                return ReadGSTAckChangeType((GSTAckChangeType)value, source);
                        }
                        // GSTAckChatInfo at 22, GSTReqChatInfo at 49 and GSTNotifyChat at 39 are
                        // three separate keys, and TChatMsg at 686 is a fourth. A chat payload
                        // must be routed with the key of its exact type.
                        case 22:
                        {
                                return ReadGSTAckChatInfo((GSTAckChatInfo)value, source);
                        }
                        case 23:
                        {
                                return ReadGSTAckCommitCampRes((GSTAckCommitCampRes)value, source);
                        }
                        case 24:
                        {
                                return ReadGSTAckDelBlack((GSTAckDelBlack)value, source);
                        }
                        case 25:
                        {
                                return ReadGSTAckExtractGift((GSTAckExtractGift)value, source);
                        }
                        case 26:
                        {
                                return ReadGSTAckExtractGiftBaseInfo((GSTAckExtractGiftBaseInfo)value, source);
                        }
                        case 27:
                        {
                                return ReadGSTAckExtractGiftRst((GSTAckExtractGiftRst)value, source);
                        }
                        // GSTAckGetChatPrivate at 28 and GSTReqGetChatPrivate at 55 are 27 apart.
                        // TChatPrivateMsg at 688 is an unrelated key despite the shared words.
                        case 28:
                        {
                                return ReadGSTAckGetChatPrivate((GSTAckGetChatPrivate)value, source);
                        }
                        case 29:
                        {
                                return ReadGSTAckGroundCampRes((GSTAckGroundCampRes)value, source);
                        }
                        case 30:
                        {
                                return ReadGSTAckMatchMineCampRes((GSTAckMatchMineCampRes)value, source);
                        }
                        case 31:
                        {
                                return ReadGSTAckMineDefRecordCampRes((GSTAckMineDefRecordCampRes)value, source);
                        }
                        case 32:
                        {
                                return ReadGSTAckMineInfo((GSTAckMineInfo)value, source);
                        }
                        case 33:
                        {
                                return ReadGSTAckMineReward((GSTAckMineReward)value, source);
                        }
                        // The roulette names are scattered: GSTAckRoulette at 34,
                        // GSTAckRouletteBaseInfo at 35, GSTAckRouletteLog at 36,
                        // GSTNtyRoulettePrizePool at 41, GSTReqRoulette at 61, TGlobalRouletteLog
                        // at 702 and TRouletteBase at 721.
                        case 34:
                        {
                                return ReadGSTAckRoulette((GSTAckRoulette)value, source);
                        }
                        case 35:
                        {
                                return ReadGSTAckRouletteBaseInfo((GSTAckRouletteBaseInfo)value, source);
                        }
                        case 36:
                        {
                                return ReadGSTAckRouletteLog((GSTAckRouletteLog)value, source);
                        }
                        case 37:
                        {
                                return ReadGSTAckSpeedMine((GSTAckSpeedMine)value, source);
                        }
                        case 38:
                        {
                                return ReadGSTAckUnlockMine((GSTAckUnlockMine)value, source);
                        }
                        // The two GSTNotify names at 39 and 40 come before the GSTNty names at 41
                        // to 43 because "Noti" sorts before "Nty": o comes before t once case is
                        // ignored.
                        case 39:
                        {
                                return ReadGSTNotifyChat((GSTNotifyChat)value, source);
                        }
                        case 40:
                        {
                                return ReadGSTNotifySystem((GSTNotifySystem)value, source);
                        }
                        case 41:
                        {
                                return ReadGSTNtyRoulettePrizePool((GSTNtyRoulettePrizePool)value, source);
                        }
                        case 42:
                        {
                                return ReadGSTNtySelfScore((GSTNtySelfScore)value, source);
                        }
                        case 43:
                        {
                                return ReadGSTNtyTaskComplete((GSTNtyTaskComplete)value, source);
                        }
                        // From here to 65 come the GSTReq names. GSTReqAddBlack at 44 is 26 after
                        // GSTAckAddBlack at 18, but that distance changes further on, so a key of
                        // one form cannot be derived from the other by adding a fixed number.
                        case 44:
                        {
                                return ReadGSTReqAddBlack((GSTReqAddBlack)value, source);
                        }
                        case 45:
                        {
                                return ReadGSTReqBattleCampRes((GSTReqBattleCampRes)value, source);
                        }
                        case 46:
                        {
                                return ReadGSTReqBlackList((GSTReqBlackList)value, source);
                        }
                        case 47:
                        {
                                return ReadGSTReqChangeType((GSTReqChangeType)value, source);
                        }
                        // This switch has no GSTAckChat key, so GSTReqChat at 48 has no partner 26
                        // keys back. That extra entry is why each later GSTReq key is 27 after its
                        // GSTAck form, for example 49 against 22 and 65 against 38.
                        case 48:
                        {
                                return ReadGSTReqChat((GSTReqChat)value, source);
                        }
                        case 49:
                        {
                                return ReadGSTReqChatInfo((GSTReqChatInfo)value, source);
                        }
                        case 50:
                        {
                                return ReadGSTReqCommitCampRes((GSTReqCommitCampRes)value, source);
                        }
                        case 51:
                        {
                                return ReadGSTReqDelBlack((GSTReqDelBlack)value, source);
                        }
                        case 52:
                        {
                                return ReadGSTReqExtractGift((GSTReqExtractGift)value, source);
                        }
                        case 53:
                        {
                                return ReadGSTReqExtractGiftBaseInfo((GSTReqExtractGiftBaseInfo)value, source);
                        }
                        case 54:
                        {
                                return ReadGSTReqExtractGiftRst((GSTReqExtractGiftRst)value, source);
                        }
                        // GSTReqGetChatPrivate at 55 pairs with GSTAckGetChatPrivate at 28, a gap
                        // of 27. This matches the shift caused by GSTReqChat at 48.
                        case 55:
                        {
                                return ReadGSTReqGetChatPrivate((GSTReqGetChatPrivate)value, source);
                        }
                        case 56:
                        {
                                return ReadGSTReqGroundCampRes((GSTReqGroundCampRes)value, source);
                        }
                        case 57:
                        {
                                return ReadGSTReqMatchMineCampRes((GSTReqMatchMineCampRes)value, source);
                        }
                        case 58:
                        {
                                return ReadGSTReqMineDefRecordCampRes((GSTReqMineDefRecordCampRes)value, source);
                        }
                        case 59:
                        {
                                return ReadGSTReqMineInfo((GSTReqMineInfo)value, source);
                        }
                        case 60:
                        {
                                return ReadGSTReqMineReward((GSTReqMineReward)value, source);
                        }
                        case 61:
                        {
                                return ReadGSTReqRoulette((GSTReqRoulette)value, source);
                        }
                        case 62:
                        {
                                return ReadGSTReqRouletteBaseInfo((GSTReqRouletteBaseInfo)value, source);
                        }
                        case 63:
                        {
                                return ReadGSTReqRouletteLog((GSTReqRouletteLog)value, source);
                        }
                        case 64:
                        {
                                return ReadGSTReqSpeedMine((GSTReqSpeedMine)value, source);
                        }
                        // Last GST key. Key 66 moves on to names beginning with H, so the GST
                        // range is exactly 18 to 65, 48 keys.
                        case 65:
                        {
                                return ReadGSTReqUnlockMine((GSTReqUnlockMine)value, source);
                        }
                        case 66:
                        {
                                return ReadHeroQuenchesData((HeroQuenchesData)value, source);
                        }
                        case 67:
                        {
                                return ReadHeroShowInfo((HeroShowInfo)value, source);
                        }
                        // IDCCampRes at 68 sorts before IdCount at 69 because, with case ignored,
                        // "idcc" precedes "idco". An ordering that put every uppercase letter
                        // first would still agree here, but key 70 shows the difference.
                        case 68:
                        {
                                return ReadIDCCampRes((IDCCampRes)value, source);
                        }
                        case 69:
                        {
                                return ReadIdCount((IdCount)value, source);
                        }
                        // The all-lowercase levelgift sits at 70, before LFAckBuyAlive at 71,
                        // because "le" precedes "lf" when case is ignored. A plain ordinal order
                        // would have put it after all the capitalised names. It is also separate
                        // from NGAckActGetLevelGift at 80 and NGReqActGetLevelGift at 359.
                        case 70:
                        {
                                return Readlevelgift((levelgift)value, source);
                        }
                        // LFAckBuyAlive at 71 and LFReqBuyAlive at 72 are adjacent. The similar
                        // NGLFAckAwardDefend and NGLFReqAwardDefend are also adjacent but far
                        // away, at 327 and 328.
                        case 71:
                        {
                                return ReadLFAckBuyAlive((LFAckBuyAlive)value, source);
                        }
                        case 72:
                        {
                                return ReadLFReqBuyAlive((LFReqBuyAlive)value, source);
                        }
                        case 73:
                        {
                                return ReadMemberCount((MemberCount)value, source);
                        }
                        // MemberCount at 73 precedes MSGHead at 74 because "me" sorts before "ms".
                        // After MSGHead the N names begin.
                        case 74:
                        {
                                return ReadMSGHead((MSGHead)value, source);
                        }
                        // Keys 75 through 317 are the NGAck names, 243 keys in all. Their NGReq
                        // counterparts start at 349, and the gap between partners varies from pair
                        // to pair.
                        case 75:
                        {
                                return ReadNGAckAcitivityBattleGround((NGAckAcitivityBattleGround)value, source);
                        }
                        case 76:
                        {
                                return ReadNGAckAcitivityBattleSubmit((NGAckAcitivityBattleSubmit)value, source);
                        }
                        // NGAckActAccCharge at 77, NGReqActAccGift at 355 and AccGift at 0 are
                        // three separate keys with three separate casts.
                        case 77:
                        {
                                return ReadNGAckActAccCharge((NGAckActAccCharge)value, source);
                        }
                        // NGAckActCode at 78 and NGReqActCode at 356 are 278 apart. This is one
                        // sample of the variable gap between NGAck and NGReq partners.
                        case 78:
                        {
                                return ReadNGAckActCode((NGAckActCode)value, source);
                        }
                        case 79:
                        {
                                return ReadNGAckActGetGift((NGAckActGetGift)value, source);
                        }
                        case 80:
                        {
                                return ReadNGAckActGetLevelGift((NGAckActGetLevelGift)value, source);
                        }
                        case 81:
                        {
                                return ReadNGAckActGiftRecord((NGAckActGiftRecord)value, source);
                        }
                        // Worked ordering: NGAckActGiftRecord is 81, NGAckActiveRecruitInfo is 82,
                        // NGAckActiveShopInfo is 83 and NGAckActLevelGiftRecord is 84. After "Act"
                        // the letters g, i and l decide the order, so the "Active" names fall
                        // between the two gift-record names.
                        case 82:
                        {
                                return ReadNGAckActiveRecruitInfo((NGAckActiveRecruitInfo)value, source);
                        }
                        case 83:
                        {
                                return ReadNGAckActiveShopInfo((NGAckActiveShopInfo)value, source);
                        }
                        case 84:
                        {
                                return ReadNGAckActLevelGiftRecord((NGAckActLevelGiftRecord)value, source);
                        }
                        case 85:
                        {
                                return ReadNGAckApplyList((NGAckApplyList)value, source);
                        }
                        // NGAckArenaBattle at 86 and NGReqArenaBattle at 364 are also 278 apart,
                        // and NGAckArenaResult at 87 pairs with NGReqArenaResult at 365.
                        // NGTArenaResult at 579 is a third separate arena-result key.
                        case 86:
                        {
                                return ReadNGAckArenaBattle((NGAckArenaBattle)value, source);
                        }
                        case 87:
                        {
                                return ReadNGAckArenaResult((NGAckArenaResult)value, source);
                        }
                        case 88:
                        {
                                return ReadNGAckBackGift((NGAckBackGift)value, source);
                        }
                        case 89:
                        {
                                return ReadNGAckBagList((NGAckBagList)value, source);
                        }
                        case 90:
                        {
                                return ReadNGAckBattleLeagueLobbyInfo((NGAckBattleLeagueLobbyInfo)value, source);
                        }
                        // NGAckBattlePVE at 91 pairs with NGReqBattlePVE at 366, a gap of 275.
                        // That is 3 less than the 278 seen for ActCode and ArenaBattle, because
                        // NGAck names between them have no NGReq form in this switch.
                        case 91:
                        {
                                return ReadNGAckBattlePVE((NGAckBattlePVE)value, source);
                        }
                        case 92:
                        {
                                return ReadNGAckBattleText((NGAckBattleText)value, source);
                        }
                        case 93:
                        {
                                return ReadNGAckBuyConsumable((NGAckBuyConsumable)value, source);
                        }
                        case 94:
                        {
                                return ReadNGAckBuyFund((NGAckBuyFund)value, source);
                        }
                        case 95:
                        {
                                return ReadNGAckBuyHeroFashion((NGAckBuyHeroFashion)value, source);
                        }
                        case 96:
                        {
                                return ReadNGAckBuyRelive((NGAckBuyRelive)value, source);
                        }
                        case 97:
                        {
                                return ReadNGAckC2SIntroduce((NGAckC2SIntroduce)value, source);
                        }
                        // NGAckCampActCampRank at 98 pairs with NGReqCampActCampRank at 372, a gap
                        // of 274. The gap keeps narrowing further down the list.
                        case 98:
                        {
                                return ReadNGAckCampActCampRank((NGAckCampActCampRank)value, source);
                        }
                        case 99:
                        {
                                return ReadNGAckCampActRoleRank((NGAckCampActRoleRank)value, source);
                        }
                        case 100:
                        {
                                return ReadNGAckCampActSelfRank((NGAckCampActSelfRank)value, source);
                        }
                        case 101:
                        {
                                return ReadNGAckCampFightRecord((NGAckCampFightRecord)value, source);
                        }
                        case 102:
                        {
                                return ReadNGAckCampFightSelect((NGAckCampFightSelect)value, source);
                        }
                        case 103:
                        {
                                return ReadNGAckCampFightSelf((NGAckCampFightSelf)value, source);
                        }
                        case 104:
                        {
                                return ReadNGAckCampFightTarget((NGAckCampFightTarget)value, source);
                        }
                        case 105:
                        {
                                return ReadNGAckCampGrainGet((NGAckCampGrainGet)value, source);
                        }
                        case 106:
                        {
                                return ReadNGAckCampGrainInfo((NGAckCampGrainInfo)value, source);
                        }
                        case 107:
                        {
                                return ReadNGAckCampGrainRob((NGAckCampGrainRob)value, source);
                        }
                        case 108:
                        {
                                return ReadNGAckCampGrainSelfCar((NGAckCampGrainSelfCar)value, source);
                        }
                        case 109:
                        {
                                return ReadNGAckCampGrainStart((NGAckCampGrainStart)value, source);
                        }
                        // NGAckCampInfo at 110, NGReqCampInfo at 384 and NGCampInfo at 325 are
                        // separate keys. Note the last one has no Ack or Req in its name.
                        case 110:
                        {
                                return ReadNGAckCampInfo((NGAckCampInfo)value, source);
                        }
                        case 111:
                        {
                                return ReadNGAckCampJoin((NGAckCampJoin)value, source);
                        }
                        case 112:
                        {
                                return ReadNGAckCampMineJoin((NGAckCampMineJoin)value, source);
                        }
                        case 113:
                        {
                                return ReadNGAckCampMineRob((NGAckCampMineRob)value, source);
                        }
                        case 114:
                        {
                                return ReadNGAckCampMineZoneState((NGAckCampMineZoneState)value, source);
                        }
                        // The CampNewBattle names run from 115 to 127, 13 keys. Their NGReq forms
                        // run from 388 to 397, 10 keys. FullHp, GhostInfo, Rank, SelfTaskData and
                        // SelfTaskGet appear only on the NGAck side, and ChangeSign and PutPhantom
                        // only on the NGReq side.
                        case 115:
                        {
                                return ReadNGAckCampNewBattleDeleteGhost((NGAckCampNewBattleDeleteGhost)value, source);
                        }
                        case 116:
                        {
                                return ReadNGAckCampNewBattleFullHp((NGAckCampNewBattleFullHp)value, source);
                        }
                        case 117:
                        {
                                return ReadNGAckCampNewBattleGhostInfo((NGAckCampNewBattleGhostInfo)value, source);
                        }
                        case 118:
                        {
                                return ReadNGAckCampNewBattleHit((NGAckCampNewBattleHit)value, source);
                        }
                        case 119:
                        {
                                return ReadNGAckCampNewBattleInitData((NGAckCampNewBattleInitData)value, source);
                        }
                        case 120:
                        {
                                return ReadNGAckCampNewBattleNationalTask((NGAckCampNewBattleNationalTask)value, source);
                        }
                        case 121:
                        {
                                return ReadNGAckCampNewBattleOneGroupData((NGAckCampNewBattleOneGroupData)value, source);
                        }
                        case 122:
                        {
                                return ReadNGAckCampNewBattleOnePointData((NGAckCampNewBattleOnePointData)value, source);
                        }
                        case 123:
                        {
                                return ReadNGAckCampNewBattleProvocation((NGAckCampNewBattleProvocation)value, source);
                        }
                        case 124:
                        {
                                return ReadNGAckCampNewBattleRank((NGAckCampNewBattleRank)value, source);
                        }
                        case 125:
                        {
                                return ReadNGAckCampNewBattleSelfTaskData((NGAckCampNewBattleSelfTaskData)value, source);
                        }
                        case 126:
                        {
                                return ReadNGAckCampNewBattleSelfTaskGet((NGAckCampNewBattleSelfTaskGet)value, source);
                        }
                        case 127:
                        {
                                return ReadNGAckCampNewBattleStartFind((NGAckCampNewBattleStartFind)value, source);
                        }
                        case 128:
                        {
                                return ReadNGAckCampRoleRank((NGAckCampRoleRank)value, source);
                        }
                        case 129:
                        {
                                return ReadNGAckCampRolesNum((NGAckCampRolesNum)value, source);
                        }
                        case 130:
                        {
                                return ReadNGAckCampScores((NGAckCampScores)value, source);
                        }
                        case 131:
                        {
                                return ReadNGAckCampThroughInfo((NGAckCampThroughInfo)value, source);
                        }
                        case 132:
                        {
                                return ReadNGAckCampTitles((NGAckCampTitles)value, source);
                        }
                        case 133:
                        {
                                return ReadNGAckCampTurnEvent((NGAckCampTurnEvent)value, source);
                        }
                        case 134:
                        {
                                return ReadNGAckCampTurnItems((NGAckCampTurnItems)value, source);
                        }
                        case 135:
                        {
                                return ReadNGAckCampTurnRoll((NGAckCampTurnRoll)value, source);
                        }
                        case 136:
                        {
                                return ReadNGAckCampZoneInfo((NGAckCampZoneInfo)value, source);
                        }
                        // NGAckCarbonBattleGround at 137 and NGAckCarbonBattleSubmit at 138 pair
                        // with NGReqCarbonBattleGround at 406 and NGReqCarbonBattleSubmit at 407,
                        // a gap of 269.
                        case 137:
                        {
                                return ReadNGAckCarbonBattleGround((NGAckCarbonBattleGround)value, source);
                        }
                        case 138:
                        {
                                return ReadNGAckCarbonBattleSubmit((NGAckCarbonBattleSubmit)value, source);
                        }
                        case 139:
                        {
                                return ReadNGAckChangeLeagueName((NGAckChangeLeagueName)value, source);
                        }
                        case 140:
                        {
                                return ReadNGAckChangeSkin((NGAckChangeSkin)value, source);
                        }
                        // NGAckChapterList at 141 is separate from NGNtyChpaterBox at 334 and
                        // NGReqOpenChapterBox at 510. Their spellings differ, so a text search for
                        // one stem will not find all three.
                        case 141:
                        {
                                return ReadNGAckChapterList((NGAckChapterList)value, source);
                        }
                        case 142:
                        {
                                return ReadNGAckCityChange((NGAckCityChange)value, source);
                        }
                        case 143:
                        {
                                return ReadNGAckCityInfo((NGAckCityInfo)value, source);
                        }
                        case 144:
                        {
                                return ReadNGAckCombineFrag((NGAckCombineFrag)value, source);
                        }
                        case 145:
                        {
                                return ReadNGAckCommitCommPveBattle((NGAckCommitCommPveBattle)value, source);
                        }
                        // NGAckCreateRole at 146 pairs with NGReqCreateRole at 415.
                        // NGReqCreateLeague at 414 has no NGAck form in this switch.
                        case 146:
                        {
                                return ReadNGAckCreateRole((NGAckCreateRole)value, source);
                        }
                        case 147:
                        {
                                return ReadNGAckDamangeRank((NGAckDamangeRank)value, source);
                        }
                        case 148:
                        {
                                return ReadNGAckDelEquipOneOrMore((NGAckDelEquipOneOrMore)value, source);
                        }
                        case 149:
                        {
                                return ReadNGAckEnterCamp((NGAckEnterCamp)value, source);
                        }
                        // The NGAckEquip names run from 150 to 169. AutoWashValInfo at 2 and
                        // NGReqEquipAutoWash at 417 are separate keys from NGAckEquipAutoWash
                        // here.
                        case 150:
                        {
                                return ReadNGAckEquipAutoWash((NGAckEquipAutoWash)value, source);
                        }
                        case 151:
                        {
                                return ReadNGAckEquipAward((NGAckEquipAward)value, source);
                        }
                        case 152:
                        {
                                return ReadNGAckEquipBuyBaseInfo((NGAckEquipBuyBaseInfo)value, source);
                        }
                        case 153:
                        {
                                return ReadNGAckEquipBuyRankAward((NGAckEquipBuyRankAward)value, source);
                        }
                        case 154:
                        {
                                return ReadNGAckEquipBuyRankInfo((NGAckEquipBuyRankInfo)value, source);
                        }
                        case 155:
                        {
                                return ReadNGAckEquipCompound((NGAckEquipCompound)value, source);
                        }
                        case 156:
                        {
                                return ReadNGAckEquipGemInsert((NGAckEquipGemInsert)value, source);
                        }
                        case 157:
                        {
                                return ReadNGAckEquipGemUpgrade((NGAckEquipGemUpgrade)value, source);
                        }
                        case 158:
                        {
                                return ReadNGAckEquipInherit((NGAckEquipInherit)value, source);
                        }
                        // NGAckEquipList at 159 comes before NGAckEquipListOneOrMore at 160
                        // because a name that is a prefix of another sorts first. Only the longer
                        // name has an NGReq form, NGReqEquipListOneOrMore at 423.
                        case 159:
                        {
                                return ReadNGAckEquipList((NGAckEquipList)value, source);
                        }
                        case 160:
                        {
                                return ReadNGAckEquipListOneOrMore((NGAckEquipListOneOrMore)value, source);
                        }
                        case 161:
                        {
                                return ReadNGAckEquipQuench((NGAckEquipQuench)value, source);
                        }
                        case 162:
                        {
                                return ReadNGAckEquipRecycle((NGAckEquipRecycle)value, source);
                        }
                        case 163:
                        {
                                return ReadNGAckEquipSaveWashProperty((NGAckEquipSaveWashProperty)value, source);
                        }
                        case 164:
                        {
                                return ReadNGAckEquipSell((NGAckEquipSell)value, source);
                        }
                        case 165:
                        {
                                return ReadNGAckEquipStar((NGAckEquipStar)value, source);
                        }
                        case 166:
                        {
                                return ReadNGAckEquipStrength((NGAckEquipStrength)value, source);
                        }
                        case 167:
                        {
                                return ReadNGAckEquipUpgrade((NGAckEquipUpgrade)value, source);
                        }
                        case 168:
                        {
                                return ReadNGAckEquipUpLevel((NGAckEquipUpLevel)value, source);
                        }
                        case 169:
                        {
                                return ReadNGAckEquipWash((NGAckEquipWash)value, source);
                        }
                        // NGAckExpShopInfo at 170, NGReqExpShoping at 435 and NGTExpShopItem at
                        // 596 are three separate keys sharing the ExpShop stem.
                        case 170:
                        {
                                return ReadNGAckExpShopInfo((NGAckExpShopInfo)value, source);
                        }
                        case 171:
                        {
                                return ReadNGAckFashionBuyInfo((NGAckFashionBuyInfo)value, source);
                        }
                        case 172:
                        {
                                return ReadNGAckFashionICon((NGAckFashionICon)value, source);
                        }
                        case 173:
                        {
                                return ReadNGAckFeedLeagueBossMonster((NGAckFeedLeagueBossMonster)value, source);
                        }
                        case 174:
                        {
                                return ReadNGAckFeedMount((NGAckFeedMount)value, source);
                        }
                        case 175:
                        {
                                return ReadNGAckFightBoss((NGAckFightBoss)value, source);
                        }
                        case 176:
                        {
                                return ReadNGAckFightHigherTarget((NGAckFightHigherTarget)value, source);
                        }
                        case 177:
                        {
                                return ReadNGAckFightHistory((NGAckFightHistory)value, source);
                        }
                        case 178:
                        {
                                return ReadNGAckFightLeagueBossMonster((NGAckFightLeagueBossMonster)value, source);
                        }
                        case 179:
                        {
                                return ReadNGAckFightLeaguePve((NGAckFightLeaguePve)value, source);
                        }
                        case 180:
                        {
                                return ReadNGAckFightPvebossBattleCommit((NGAckFightPvebossBattleCommit)value, source);
                        }
                        case 181:
                        {
                                return ReadNGAckFightPvebossBattleGround((NGAckFightPvebossBattleGround)value, source);
                        }
                        case 182:
                        {
                                return ReadNGAckFightSoulLevelUp((NGAckFightSoulLevelUp)value, source);
                        }
                        // NGAckFightTarget at 183 precedes NGAckFigthSpotLog at 184 because "figh"
                        // sorts before "figt". Names are placed by their letters as spelled.
                        case 183:
                        {
                                return ReadNGAckFightTarget((NGAckFightTarget)value, source);
                        }
                        case 184:
                        {
                                return ReadNGAckFigthSpotLog((NGAckFigthSpotLog)value, source);
                        }
                        case 185:
                        {
                                return ReadNGAckFindLeague((NGAckFindLeague)value, source);
                        }
                        case 186:
                        {
                                return ReadNGAckFundStatus((NGAckFundStatus)value, source);
                        }
                        // NGAckGetActiveFightStartList at 187 and NGReqGetActiveFightStarList at
                        // 449 are not identical names. Each cast matches only its own type.
                        case 187:
                        {
                                return ReadNGAckGetActiveFightStartList((NGAckGetActiveFightStartList)value, source);
                        }
                        case 188:
                        {
                                return ReadNGAckGetActivityList((NGAckGetActivityList)value, source);
                        }
                        case 189:
                        {
                                return ReadNGAckGetBunState((NGAckGetBunState)value, source);
                        }
                        case 190:
                        {
                                return ReadNGAckGetCommPveBattleGround((NGAckGetCommPveBattleGround)value, source);
                        }
                        case 191:
                        {
                                return ReadNGAckGetCostSum((NGAckGetCostSum)value, source);
                        }
                        // NGAckGetDailyLogin at 192 pairs with NGreqGetDailyLogin at 454. Its
                        // lowercase r does not move it out of the NGReq block, because case is
                        // ignored when ordering.
                        case 192:
                        {
                                return ReadNGAckGetDailyLogin((NGAckGetDailyLogin)value, source);
                        }
                        case 193:
                        {
                                return ReadNGAckGetDailyLoginGift((NGAckGetDailyLoginGift)value, source);
                        }
                        case 194:
                        {
                                return ReadNGAckGetExChangeRecord((NGAckGetExChangeRecord)value, source);
                        }
                        case 195:
                        {
                                return ReadNGAckGetFundReward((NGAckGetFundReward)value, source);
                        }
                        case 196:
                        {
                                return ReadNGAckGetMountInfo((NGAckGetMountInfo)value, source);
                        }
                        case 197:
                        {
                                return ReadNGAckGetRecruit((NGAckGetRecruit)value, source);
                        }
                        case 198:
                        {
                                return ReadNGAckGetRoleSkill((NGAckGetRoleSkill)value, source);
                        }
                        case 199:
                        {
                                return ReadNGAckGetSevenTaskList((NGAckGetSevenTaskList)value, source);
                        }
                        // The GetStar names run from 200 to 208 and their nine NGReq partners from
                        // 459 to 467, so within this group the gap is a constant 259.
                        // TGetStarHeroList at 699 and TGetStarRank at 700 are separate keys.
                        case 200:
                        {
                                return ReadNGAckGetStarBaseInfo((NGAckGetStarBaseInfo)value, source);
                        }
                        case 201:
                        {
                                return ReadNGAckGetStarBattleReport((NGAckGetStarBattleReport)value, source);
                        }
                        case 202:
                        {
                                return ReadNGAckGetStarCommitFight((NGAckGetStarCommitFight)value, source);
                        }
                        case 203:
                        {
                                return ReadNGAckGetStarFight((NGAckGetStarFight)value, source);
                        }
                        case 204:
                        {
                                return ReadNGAckGetStarFightLog((NGAckGetStarFightLog)value, source);
                        }
                        case 205:
                        {
                                return ReadNGAckGetStarGift((NGAckGetStarGift)value, source);
                        }
                        case 206:
                        {
                                return ReadNGAckGetStarRank((NGAckGetStarRank)value, source);
                        }
                        case 207:
                        {
                                return ReadNGAckGetStarReset((NGAckGetStarReset)value, source);
                        }
                        case 208:
                        {
                                return ReadNGAckGetStarSweet((NGAckGetStarSweet)value, source);
                        }
                        case 209:
                        {
                                return ReadNGAckGetTrialsCampHistoryList((NGAckGetTrialsCampHistoryList)value, source);
                        }
                        // NGAckGetVipDayGiftAck at 210 pairs by stem with NGReqGetVipDayGift at
                        // 469, and NGAckGetVipGiftAck at 211 with NGReqGetVipGift at 470.
                        // NGAckGetVitGiftListAck at 212 sorts after both because "vit" follows
                        // "vip".
                        case 210:
                        {
                                return ReadNGAckGetVipDayGiftAck((NGAckGetVipDayGiftAck)value, source);
                        }
                        case 211:
                        {
                                return ReadNGAckGetVipGiftAck((NGAckGetVipGiftAck)value, source);
                        }
                        case 212:
                        {
                                return ReadNGAckGetVitGiftListAck((NGAckGetVitGiftListAck)value, source);
                        }
                        // NGAckGMTActiveList at 213 follows the NGAckGet names because "ge" sorts
                        // before "gm" once case is ignored. The capital run in its name does not
                        // affect where it sits.
                        case 213:
                        {
                                return ReadNGAckGMTActiveList((NGAckGMTActiveList)value, source);
                        }
                        case 214:
                        {
                                return ReadNGAckHasAward((NGAckHasAward)value, source);
                        }
                        case 215:
                        {
                                return ReadNGAckHeroAwake((NGAckHeroAwake)value, source);
                        }
                        // The NGAckHero names run from 215 to 221 and the NGReqHero names from 471
                        // to 477. HeroList and HeroRecruitInfo exist only as NGAck, while
                        // HeroEnterCamp at 473 and HeroLeveCamp at 474 exist only as NGReq.
                        // NGAckEnterCamp at 149 and NGAckLeveCamp at 246 are separate keys.
                        case 216:
                        {
                                return ReadNGAckHeroBreakUp((NGAckHeroBreakUp)value, source);
                        }
                        case 217:
                        {
                                return ReadNGAckHeroLevelUp((NGAckHeroLevelUp)value, source);
                        }
                        case 218:
                        {
                                return ReadNGAckHeroList((NGAckHeroList)value, source);
                        }
                        case 219:
                        {
                                return ReadNGAckHeroRecruit((NGAckHeroRecruit)value, source);
                        }
                        case 220:
                        {
                                return ReadNGAckHeroRecruitInfo((NGAckHeroRecruitInfo)value, source);
                        }
                        case 221:
                        {
                                return ReadNGAckHeroStarUp((NGAckHeroStarUp)value, source);
                        }
                        case 222:
                        {
                                return ReadNGAckInnerCityInfo((NGAckInnerCityInfo)value, source);
                        }
                        // NGAckKeepAlive at 223 pairs with NGReqKeepAlive at 479, a gap of 256,
                        // and NGAckKeyBuff at 224 with NGReqKeyBuff at 480.
                        case 223:
                        {
                                return ReadNGAckKeepAlive((NGAckKeepAlive)value, source);
                        }
                        case 224:
                        {
                                return ReadNGAckKeyBuff((NGAckKeyBuff)value, source);
                        }
                        case 225:
                        {
                                return ReadNGAckLastIntroduce((NGAckLastIntroduce)value, source);
                        }
                        // The NGAckLeague names fill 226 to 245. They are interleaved
                        // alphabetically with NGAckLastIntroduce at 225 before them and
                        // NGAckLeveCamp at 246 after them.
                        case 226:
                        {
                                return ReadNGAckLeagueApplyList((NGAckLeagueApplyList)value, source);
                        }
                        case 227:
                        {
                                return ReadNGAckLeagueBossMonster((NGAckLeagueBossMonster)value, source);
                        }
                        case 228:
                        {
                                return ReadNGAckLeagueBossMonsterRank((NGAckLeagueBossMonsterRank)value, source);
                        }
                        case 229:
                        {
                                return ReadNGAckLeagueChatLog((NGAckLeagueChatLog)value, source);
                        }
                        case 230:
                        {
                                return ReadNGAckLeagueDonate((NGAckLeagueDonate)value, source);
                        }
                        case 231:
                        {
                                return ReadNGAckLeagueFightRank((NGAckLeagueFightRank)value, source);
                        }
                        case 232:
                        {
                                return ReadNGAckLeagueFlagInfo((NGAckLeagueFlagInfo)value, source);
                        }
                        case 233:
                        {
                                return ReadNGAckLeagueInfo((NGAckLeagueInfo)value, source);
                        }
                        case 234:
                        {
                                return ReadNGAckLeagueLeaderOP((NGAckLeagueLeaderOP)value, source);
                        }
                        case 235:
                        {
                                return ReadNGAckLeagueList((NGAckLeagueList)value, source);
                        }
                        case 236:
                        {
                                return ReadNGAckLeagueLobbyInfo((NGAckLeagueLobbyInfo)value, source);
                        }
                        case 237:
                        {
                                return ReadNGAckLeagueLobbyInfoOther((NGAckLeagueLobbyInfoOther)value, source);
                        }
                        case 238:
                        {
                                return ReadNGAckLeagueLogList((NGAckLeagueLogList)value, source);
                        }
                        case 239:
                        {
                                return ReadNGAckLeagueMainInfo((NGAckLeagueMainInfo)value, source);
                        }
                        case 240:
                        {
                                return ReadNGAckLeagueMemberList((NGAckLeagueMemberList)value, source);
                        }
                        case 241:
                        {
                                return ReadNGAckLeagueMemberOP((NGAckLeagueMemberOP)value, source);
                        }
                        case 242:
                        {
                                return ReadNGAckLeaguePveList((NGAckLeaguePveList)value, source);
                        }
                        // NGAcKLeagueSetBroad, with a capital K, still sits inside the NGAckLeague
                        // run, between NGAckLeaguePveList at 242 and NGAckLeagueStore at 244. Its
                        // NGReq partner, NGReqLeagueSetBroad, is at 493.
                        case 243:
                        {
                                return ReadNGAcKLeagueSetBroad((NGAcKLeagueSetBroad)value, source);
                        }
                        case 244:
                        {
                                return ReadNGAckLeagueStore((NGAckLeagueStore)value, source);
                        }
                        case 245:
                        {
                                return ReadNGAckLeagueStoreDistribute((NGAckLeagueStoreDistribute)value, source);
                        }
                        case 246:
                        {
                                return ReadNGAckLeveCamp((NGAckLeveCamp)value, source);
                        }
                        case 247:
                        {
                                return ReadNGAckLimitChargeList((NGAckLimitChargeList)value, source);
                        }
                        // NGAckLoginGame at 248 pairs with NGReqLoginGame at 496, a gap of 248.
                        // NLAckMsgLoginLobby at 643 and NLReqMsgLoginLobby at 648 are separate
                        // keys.
                        case 248:
                        {
                                return ReadNGAckLoginGame((NGAckLoginGame)value, source);
                        }
                        case 249:
                        {
                                return ReadNGAckLotteryInfo((NGAckLotteryInfo)value, source);
                        }
                        case 250:
                        {
                                return ReadNGAckMagicalBox((NGAckMagicalBox)value, source);
                        }
                        case 251:
                        {
                                return ReadNGAckMagicalBoxInfo((NGAckMagicalBoxInfo)value, source);
                        }
                        // The mail names are spread across the table: NGAckMailInfo at 252,
                        // NGAckMailList at 253, NGAckOperateMail at 264, NGAckSendMail at 283,
                        // NGNtyUpdateMail at 344, NGReqMailInfo at 498, NGReqOperateMail at 513,
                        // NGReqSendMail at 538 and NGTMailAttach through NGTMailText at 607 to
                        // 611.
                        case 252:
                        {
                                return ReadNGAckMailInfo((NGAckMailInfo)value, source);
                        }
                        case 253:
                        {
                                return ReadNGAckMailList((NGAckMailList)value, source);
                        }
                        case 254:
                        {
                                return ReadNGAckMatrixFrom((NGAckMatrixFrom)value, source);
                        }
                        // NGAckMsgLogoutGame at 255 pairs with NGReqMsgLogoutGame at 502, a gap of
                        // 247.
                        case 255:
                        {
                                return ReadNGAckMsgLogoutGame((NGAckMsgLogoutGame)value, source);
                        }
                        case 256:
                        {
                                return ReadNGAckNewArenaMatchList((NGAckNewArenaMatchList)value, source);
                        }
                        case 257:
                        {
                                return ReadNGAckNewZoneRanks((NGAckNewZoneRanks)value, source);
                        }
                        case 258:
                        {
                                return ReadNGAckOnLeaguePveBattleGround((NGAckOnLeaguePveBattleGround)value, source);
                        }
                        case 259:
                        {
                                return ReadNGAckOnLeaguePveBattleSubmit((NGAckOnLeaguePveBattleSubmit)value, source);
                        }
                        // NGAckOPBackAll at 260 sits between NGAckOnLeaguePveBattleSubmit at 259
                        // and NGAckOpenBox at 261. With case ignored, "onl" precedes "opb" and
                        // "opb" precedes "ope".
                        case 260:
                        {
                                return ReadNGAckOPBackAll((NGAckOPBackAll)value, source);
                        }
                        case 261:
                        {
                                return ReadNGAckOpenBox((NGAckOpenBox)value, source);
                        }
                        case 262:
                        {
                                return ReadNGAckOpenLeaguePve((NGAckOpenLeaguePve)value, source);
                        }
                        case 263:
                        {
                                return ReadNGAckOpenPveboss((NGAckOpenPveboss)value, source);
                        }
                        case 264:
                        {
                                return ReadNGAckOperateMail((NGAckOperateMail)value, source);
                        }
                        case 265:
                        {
                                return ReadNGAckPayOpen((NGAckPayOpen)value, source);
                        }
                        case 266:
                        {
                                return ReadNGAckPayStatus((NGAckPayStatus)value, source);
                        }
                        case 267:
                        {
                                return ReadNGAckProLeagueList((NGAckProLeagueList)value, source);
                        }
                        case 268:
                        {
                                return ReadNGAckPvebossBaseInfo((NGAckPvebossBaseInfo)value, source);
                        }
                        // NGAckPVESweepDrop at 269 follows NGAckPvebossBaseInfo at 268 because
                        // "pveb" precedes "pves". It is separate from NGReqPVESweep at 518.
                        case 269:
                        {
                                return ReadNGAckPVESweepDrop((NGAckPVESweepDrop)value, source);
                        }
                        case 270:
                        {
                                return ReadNGAckRankList((NGAckRankList)value, source);
                        }
                        // The relics names on the NGAck side are BaseInfo, Grade, Strong and
                        // Unlock, at 271 to 274. On the NGReq side, Grade, Strond and Unlock sit
                        // at 521 to 523, and TRelicsBase at 717 and TRelicsSub at 718 are separate
                        // again.
                        case 271:
                        {
                                return ReadNGAckRelicsBaseInfo((NGAckRelicsBaseInfo)value, source);
                        }
                        case 272:
                        {
                                return ReadNGAckRelicsGrade((NGAckRelicsGrade)value, source);
                        }
                        case 273:
                        {
                                return ReadNGAckRelicsStrong((NGAckRelicsStrong)value, source);
                        }
                        case 274:
                        {
                                return ReadNGAckRelicsUnlock((NGAckRelicsUnlock)value, source);
                        }
                        case 275:
                        {
                                return ReadNGAckRequestLottery((NGAckRequestLottery)value, source);
                        }
                        case 276:
                        {
                                return ReadNGAckResetShopBuyCount((NGAckResetShopBuyCount)value, source);
                        }
                        // NGAckRoleFormsInfo at 277 and NGAckRolesFormInfo at 278 differ only in
                        // where the s falls. They are adjacent but distinct keys, and RoleFormInfo
                        // at 660 and NGTRoleFormInfo at 632 are two more.
                        case 277:
                        {
                                return ReadNGAckRoleFormsInfo((NGAckRoleFormsInfo)value, source);
                        }
                        case 278:
                        {
                                return ReadNGAckRolesFormInfo((NGAckRolesFormInfo)value, source);
                        }
                        case 279:
                        {
                                return ReadNGAckRolesShowInfo((NGAckRolesShowInfo)value, source);
                        }
                        case 280:
                        {
                                return ReadNGAckSaveForm((NGAckSaveForm)value, source);
                        }
                        case 281:
                        {
                                return ReadNGAckSaveSpotStars((NGAckSaveSpotStars)value, source);
                        }
                        case 282:
                        {
                                return ReadNGAckSelfInfo((NGAckSelfInfo)value, source);
                        }
                        case 283:
                        {
                                return ReadNGAckSendMail((NGAckSendMail)value, source);
                        }
                        case 284:
                        {
                                return ReadNGAckShareInfo((NGAckShareInfo)value, source);
                        }
                        // Worked ordering: NGAckShopData is 285, NGAckShoping is 286 and
                        // NGAckShopItems is 287. After "shop", d precedes i, and "shopin" precedes
                        // "shopit".
                        case 285:
                        {
                                return ReadNGAckShopData((NGAckShopData)value, source);
                        }
                        case 286:
                        {
                                return ReadNGAckShoping((NGAckShoping)value, source);
                        }
                        case 287:
                        {
                                return ReadNGAckShopItems((NGAckShopItems)value, source);
                        }
                        case 288:
                        {
                                return ReadNGAckSingleRecordReport((NGAckSingleRecordReport)value, source);
                        }
                        // NGAckSnowAwsQuestion at 289 pairs with NGReqSnowAwsQuestion at 542.
                        // NGAckSnowBaseInfo at 290 has no NGReq form, while NGReqSnowReportQues at
                        // 543 and NGReqSnowStartQuestion at 544 have none on the NGAck side.
                        case 289:
                        {
                                return ReadNGAckSnowAwsQuestion((NGAckSnowAwsQuestion)value, source);
                        }
                        case 290:
                        {
                                return ReadNGAckSnowBaseInfo((NGAckSnowBaseInfo)value, source);
                        }
                        case 291:
                        {
                                return ReadNGAckSpecialShopList((NGAckSpecialShopList)value, source);
                        }
                        case 292:
                        {
                                return ReadNGAckSpecialShopping((NGAckSpecialShopping)value, source);
                        }
                        case 293:
                        {
                                return ReadNGAckSpecialShopReset((NGAckSpecialShopReset)value, source);
                        }
                        case 294:
                        {
                                return ReadNGAckStartCampThrough((NGAckStartCampThrough)value, source);
                        }
                        // NGAckTalentLevelUp at 295 pairs with NGReqTalentLevelUp at 549, and
                        // NGAckTaskReward at 297 with NGReqTaskReward at 550. NGAckTaskList at 296
                        // and NGNtyTaskList at 342 are separate keys.
                        case 295:
                        {
                                return ReadNGAckTalentLevelUp((NGAckTalentLevelUp)value, source);
                        }
                        case 296:
                        {
                                return ReadNGAckTaskList((NGAckTaskList)value, source);
                        }
                        case 297:
                        {
                                return ReadNGAckTaskReward((NGAckTaskReward)value, source);
                        }
                        // The eight NGAckTrials names at 298 to 305 and the eight NGReqTrials
                        // names at 551 to 558 keep a constant gap of 253. NGNtyTrialsCurCampInfo
                        // at 343, NGTTrialsCurCampInfo at 639 and TTrials keys at 724 to 726 are
                        // separate.
                        case 298:
                        {
                                return ReadNGAckTrials((NGAckTrials)value, source);
                        }
                        case 299:
                        {
                                return ReadNGAckTrialsBattleGround((NGAckTrialsBattleGround)value, source);
                        }
                        case 300:
                        {
                                return ReadNGAckTrialsBattleSubmit((NGAckTrialsBattleSubmit)value, source);
                        }
                        case 301:
                        {
                                return ReadNGAckTrialsFight((NGAckTrialsFight)value, source);
                        }
                        case 302:
                        {
                                return ReadNGAckTrialsItemDetail((NGAckTrialsItemDetail)value, source);
                        }
                        case 303:
                        {
                                return ReadNGAckTrialsRest((NGAckTrialsRest)value, source);
                        }
                        case 304:
                        {
                                return ReadNGAckTrialsSetCamp((NGAckTrialsSetCamp)value, source);
                        }
                        case 305:
                        {
                                return ReadNGAckTrialsStoreData((NGAckTrialsStoreData)value, source);
                        }
                        // The mount names are spread: NGAckFeedMount at 174, NGAckGetMountInfo at
                        // 196, NGAckUnMount at 306, NGAckUpMount at 310, NGAckUpMountEquip at 311,
                        // and on the NGReq side 438, 457, 559, 565 and 566.
                        case 306:
                        {
                                return ReadNGAckUnMount((NGAckUnMount)value, source);
                        }
                        case 307:
                        {
                                return ReadNGAckUpgradeGrade((NGAckUpgradeGrade)value, source);
                        }
                        case 308:
                        {
                                return ReadNGAckUpgradeStar((NGAckUpgradeStar)value, source);
                        }
                        case 309:
                        {
                                return ReadNGAckUpLeagueFlag((NGAckUpLeagueFlag)value, source);
                        }
                        case 310:
                        {
                                return ReadNGAckUpMount((NGAckUpMount)value, source);
                        }
                        case 311:
                        {
                                return ReadNGAckUpMountEquip((NGAckUpMountEquip)value, source);
                        }
                        case 312:
                        {
                                return ReadNGAckUseItem((NGAckUseItem)value, source);
                        }
                        case 313:
                        {
                                return ReadNGAckUserDead((NGAckUserDead)value, source);
                        }
                        case 314:
                        {
                                return ReadNGAckUserList((NGAckUserList)value, source);
                        }
                        case 315:
                        {
                                return ReadNGAckUserStatueInfo((NGAckUserStatueInfo)value, source);
                        }
                        case 316:
                        {
                                return ReadNGAckWearEquip((NGAckWearEquip)value, source);
                        }
                        // Last NGAck key. NGAckWearHeroFashion at 317 pairs with
                        // NGReqWearHeroFashion at 572, so by the end of the block the gap is 255.
                        case 317:
                        {
                                return ReadNGAckWearHeroFashion((NGAckWearHeroFashion)value, source);
                        }
                        // NGActChangeLeagueFlag follows every NGAck name because "ack" precedes
                        // "act". It is separate from NGReqChangeLeagueFlag at 408.
                        case 318:
                        {
                                return ReadNGActChangeLeagueFlag((NGActChangeLeagueFlag)value, source);
                        }
                        // NGBattleCurrency through NGBattleNotify fill 319 to 323. NGAckBattlePVE
                        // at 91 and NGAckBattleText at 92 are separate keys, despite the shared
                        // word Battle.
                        case 319:
                        {
                                return ReadNGBattleCurrency((NGBattleCurrency)value, source);
                        }
                        case 320:
                        {
                                return ReadNGBattleErrReport((NGBattleErrReport)value, source);
                        }
                        case 321:
                        {
                                return ReadNGBattleHero((NGBattleHero)value, source);
                        }
                        case 322:
                        {
                                return ReadNGBattleItem((NGBattleItem)value, source);
                        }
                        case 323:
                        {
                                return ReadNGBattleNotify((NGBattleNotify)value, source);
                        }
                        case 324:
                        {
                                return ReadNGCampFightStreakReward((NGCampFightStreakReward)value, source);
                        }
                        case 325:
                        {
                                return ReadNGCampInfo((NGCampInfo)value, source);
                        }
                        case 326:
                        {
                                return ReadNGCampScore((NGCampScore)value, source);
                        }
                        // NGLFAckAwardDefend at 327 and NGLFReqAwardDefend at 328 are adjacent.
                        // Their Ack and Req parts sit after the LF prefix, so they are not spread
                        // the way NGAck and NGReq names are.
                        case 327:
                        {
                                return ReadNGLFAckAwardDefend((NGLFAckAwardDefend)value, source);
                        }
                        case 328:
                        {
                                return ReadNGLFReqAwardDefend((NGLFReqAwardDefend)value, source);
                        }
                        // The NGNty names run from 329 to 345. Several share stems with NGAck or
                        // NGT keys, for example NGNtyTaskList at 342 with NGAckTaskList at 296,
                        // and NGNtyTrialsCurCampInfo at 343 with NGTTrialsCurCampInfo at 639.
                        case 329:
                        {
                                return ReadNGNtyAddHero((NGNtyAddHero)value, source);
                        }
                        case 330:
                        {
                                return ReadNGNtyCampActs((NGNtyCampActs)value, source);
                        }
                        case 331:
                        {
                                return ReadNGNtyCampMineEmpty((NGNtyCampMineEmpty)value, source);
                        }
                        case 332:
                        {
                                return ReadNGNtyCampMineRobbed((NGNtyCampMineRobbed)value, source);
                        }
                        case 333:
                        {
                                return ReadNGNtyCampMineZone((NGNtyCampMineZone)value, source);
                        }
                        case 334:
                        {
                                return ReadNGNtyChpaterBox((NGNtyChpaterBox)value, source);
                        }
                        case 335:
                        {
                                return ReadNGNtyDelHero((NGNtyDelHero)value, source);
                        }
                        case 336:
                        {
                                return ReadNGNtyLevelUp((NGNtyLevelUp)value, source);
                        }
                        case 337:
                        {
                                return ReadNGNtyLoginInitInfo((NGNtyLoginInitInfo)value, source);
                        }
                        case 338:
                        {
                                return ReadNGNtyOnlinStatus((NGNtyOnlinStatus)value, source);
                        }
                        case 339:
                        {
                                return ReadNGNtyOpenLeaguePve((NGNtyOpenLeaguePve)value, source);
                        }
                        case 340:
                        {
                                return ReadNGNtySelfTitle((NGNtySelfTitle)value, source);
                        }
                        case 341:
                        {
                                return ReadNGNtyStaminaReward((NGNtyStaminaReward)value, source);
                        }
                        case 342:
                        {
                                return ReadNGNtyTaskList((NGNtyTaskList)value, source);
                        }
                        case 343:
                        {
                                return ReadNGNtyTrialsCurCampInfo((NGNtyTrialsCurCampInfo)value, source);
                        }
                        case 344:
                        {
                                return ReadNGNtyUpdateMail((NGNtyUpdateMail)value, source);
                        }
                        case 345:
                        {
                                return ReadNGNtyUpdateRoleInfo((NGNtyUpdateRoleInfo)value, source);
                        }
                        // NGPVEDiffNewRecord, NGPVEDropItem and NGPVELineNewRecord fill 346 to
                        // 348. NGTPVEDrop at 627 and NGTPVENewRecord at 628 are separate keys with
                        // similar stems.
                        case 346:
                        {
                                return ReadNGPVEDiffNewRecord((NGPVEDiffNewRecord)value, source);
                        }
                        case 347:
                        {
                                return ReadNGPVEDropItem((NGPVEDropItem)value, source);
                        }
                        case 348:
                        {
                                return ReadNGPVELineNewRecord((NGPVELineNewRecord)value, source);
                        }
                        // Keys 349 through 572 are the NGReq names, 224 in all. The block is
                        // placed after NGPVE because "ngp" precedes "ngr".
                        case 349:
                        {
                                return ReadNGReqAcitivityBattleGround((NGReqAcitivityBattleGround)value, source);
                        }
                        case 350:
                        {
                                return ReadNGReqAcitivityBattleSubmit((NGReqAcitivityBattleSubmit)value, source);
                        }
                        // NGReqAckBuyShopDay through NGReqAckSkillShare, at 351 to 354, carry both
                        // Req and Ack in their names. They sit inside the NGReq block because
                        // placement follows the first letters.
                        case 351:
                        {
                                return ReadNGReqAckBuyShopDay((NGReqAckBuyShopDay)value, source);
                        }
                        case 352:
                        {
                                return ReadNGReqAckKey((NGReqAckKey)value, source);
                        }
                        case 353:
                        {
                                return ReadNGReqAckResetFight((NGReqAckResetFight)value, source);
                        }
                        case 354:
                        {
                                return ReadNGReqAckSkillShare((NGReqAckSkillShare)value, source);
                        }
                        // NGReqActAccGift at 355 follows the NGReqAck names because "ack" precedes
                        // "act". It is a separate key from NGAckActAccCharge at 77 and AccGift at
                        // 0.
                        case 355:
                        {
                                return ReadNGReqActAccGift((NGReqActAccGift)value, source);
                        }
                        case 356:
                        {
                                return ReadNGReqActCode((NGReqActCode)value, source);
                        }
                        case 357:
                        {
                                return ReadNGReqActGetGift((NGReqActGetGift)value, source);
                        }
                        case 358:
                        {
                                return ReadNGReqActGetGiftBonus((NGReqActGetGiftBonus)value, source);
                        }
                        case 359:
                        {
                                return ReadNGReqActGetLevelGift((NGReqActGetLevelGift)value, source);
                        }
                        case 360:
                        {
                                return ReadNGReqActGiftRecord((NGReqActGiftRecord)value, source);
                        }
                        case 361:
                        {
                                return ReadNGReqActiveRecruitReward((NGReqActiveRecruitReward)value, source);
                        }
                        case 362:
                        {
                                return ReadNGReqActiveShopping((NGReqActiveShopping)value, source);
                        }
                        case 363:
                        {
                                return ReadNGReqActLevelGiftRecord((NGReqActLevelGiftRecord)value, source);
                        }
                        case 364:
                        {
                                return ReadNGReqArenaBattle((NGReqArenaBattle)value, source);
                        }
                        case 365:
                        {
                                return ReadNGReqArenaResult((NGReqArenaResult)value, source);
                        }
                        case 366:
                        {
                                return ReadNGReqBattlePVE((NGReqBattlePVE)value, source);
                        }
                        case 367:
                        {
                                return ReadNGReqBuyConsumable((NGReqBuyConsumable)value, source);
                        }
                        case 368:
                        {
                                return ReadNGReqBuyFund((NGReqBuyFund)value, source);
                        }
                        case 369:
                        {
                                return ReadNGReqBuyHeroFashion((NGReqBuyHeroFashion)value, source);
                        }
                        case 370:
                        {
                                return ReadNGReqBuyRelive((NGReqBuyRelive)value, source);
                        }
                        case 371:
                        {
                                return ReadNGReqC2SIntroduce((NGReqC2SIntroduce)value, source);
                        }
                        case 372:
                        {
                                return ReadNGReqCampActCampRank((NGReqCampActCampRank)value, source);
                        }
                        case 373:
                        {
                                return ReadNGReqCampActRoleRank((NGReqCampActRoleRank)value, source);
                        }
                        case 374:
                        {
                                return ReadNGReqCampActSelfRank((NGReqCampActSelfRank)value, source);
                        }
                        case 375:
                        {
                                return ReadNGReqCampFightRecord((NGReqCampFightRecord)value, source);
                        }
                        case 376:
                        {
                                return ReadNGReqCampFightSelect((NGReqCampFightSelect)value, source);
                        }
                        case 377:
                        {
                                return ReadNGReqCampFightSelf((NGReqCampFightSelf)value, source);
                        }
                        case 378:
                        {
                                return ReadNGReqCampFightTarget((NGReqCampFightTarget)value, source);
                        }
                        case 379:
                        {
                                return ReadNGReqCampGrainGet((NGReqCampGrainGet)value, source);
                        }
                        case 380:
                        {
                                return ReadNGReqCampGrainInfo((NGReqCampGrainInfo)value, source);
                        }
                        case 381:
                        {
                                return ReadNGReqCampGrainRob((NGReqCampGrainRob)value, source);
                        }
                        case 382:
                        {
                                return ReadNGReqCampGrainSelfCar((NGReqCampGrainSelfCar)value, source);
                        }
                        case 383:
                        {
                                return ReadNGReqCampGrainStart((NGReqCampGrainStart)value, source);
                        }
                        case 384:
                        {
                                return ReadNGReqCampInfo((NGReqCampInfo)value, source);
                        }
                        case 385:
                        {
                                return ReadNGReqCampJoin((NGReqCampJoin)value, source);
                        }
                        case 386:
                        {
                                return ReadNGReqCampMineJoin((NGReqCampMineJoin)value, source);
                        }
                        case 387:
                        {
                                return ReadNGReqCampMineRob((NGReqCampMineRob)value, source);
                        }
                        case 388:
                        {
                                return ReadNGReqCampNewBattleChangeSign((NGReqCampNewBattleChangeSign)value, source);
                        }
                        case 389:
                        {
                                return ReadNGReqCampNewBattleDeleteGhost((NGReqCampNewBattleDeleteGhost)value, source);
                        }
                        case 390:
                        {
                                return ReadNGReqCampNewBattleHit((NGReqCampNewBattleHit)value, source);
                        }
                        case 391:
                        {
                                return ReadNGReqCampNewBattleInitData((NGReqCampNewBattleInitData)value, source);
                        }
                        case 392:
                        {
                                return ReadNGReqCampNewBattleNationalTask((NGReqCampNewBattleNationalTask)value, source);
                        }
                        case 393:
                        {
                                return ReadNGReqCampNewBattleOneGroupData((NGReqCampNewBattleOneGroupData)value, source);
                        }
                        case 394:
                        {
                                return ReadNGReqCampNewBattleOnePointData((NGReqCampNewBattleOnePointData)value, source);
                        }
                        case 395:
                        {
                                return ReadNGReqCampNewBattleProvocation((NGReqCampNewBattleProvocation)value, source);
                        }
                        case 396:
                        {
                                return ReadNGReqCampNewBattlePutPhantom((NGReqCampNewBattlePutPhantom)value, source);
                        }
                        case 397:
                        {
                                return ReadNGReqCampNewBattleStartFind((NGReqCampNewBattleStartFind)value, source);
                        }
                        case 398:
                        {
                                return ReadNGReqCampRoleRank((NGReqCampRoleRank)value, source);
                        }
                        case 399:
                        {
                                return ReadNGReqCampRolesNum((NGReqCampRolesNum)value, source);
                        }
                        case 400:
                        {
                                return ReadNGReqCampScores((NGReqCampScores)value, source);
                        }
                        case 401:
                        {
                                return ReadNGReqCampTitles((NGReqCampTitles)value, source);
                        }
                        case 402:
                        {
                                return ReadNGReqCampTurnEvent((NGReqCampTurnEvent)value, source);
                        }
                        case 403:
                        {
                                return ReadNGReqCampTurnItems((NGReqCampTurnItems)value, source);
                        }
                        case 404:
                        {
                                return ReadNGReqCampTurnRoll((NGReqCampTurnRoll)value, source);
                        }
                        case 405:
                        {
                                return ReadNGReqCampZoneInfo((NGReqCampZoneInfo)value, source);
                        }
                        case 406:
                        {
                                return ReadNGReqCarbonBattleGround((NGReqCarbonBattleGround)value, source);
                        }
                        case 407:
                        {
                                return ReadNGReqCarbonBattleSubmit((NGReqCarbonBattleSubmit)value, source);
                        }
                        case 408:
                        {
                                return ReadNGReqChangeLeagueFlag((NGReqChangeLeagueFlag)value, source);
                        }
                        case 409:
                        {
                                return ReadNGReqChangeLeagueName((NGReqChangeLeagueName)value, source);
                        }
                        case 410:
                        {
                                return ReadNGReqChangeSkin((NGReqChangeSkin)value, source);
                        }
                        case 411:
                        {
                                return ReadNGReqCityInfo((NGReqCityInfo)value, source);
                        }
                        case 412:
                        {
                                return ReadNGReqCombineFrag((NGReqCombineFrag)value, source);
                        }
                        case 413:
                        {
                                return ReadNGReqCommitCommPveBattle((NGReqCommitCommPveBattle)value, source);
                        }
                        // NGReqCreateLeague at 414 precedes NGReqCreateRole at 415 because
                        // "createl" sorts before "creater". Only the second has an NGAck
                        // counterpart, at 146.
                        case 414:
                        {
                                return ReadNGReqCreateLeague((NGReqCreateLeague)value, source);
                        }
                        case 415:
                        {
                                return ReadNGReqCreateRole((NGReqCreateRole)value, source);
                        }
                        case 416:
                        {
                                return ReadNGReqDamangeRank((NGReqDamangeRank)value, source);
                        }
                        case 417:
                        {
                                return ReadNGReqEquipAutoWash((NGReqEquipAutoWash)value, source);
                        }
                        case 418:
                        {
                                return ReadNGReqEquipAward((NGReqEquipAward)value, source);
                        }
                        case 419:
                        {
                                return ReadNGReqEquipCompound((NGReqEquipCompound)value, source);
                        }
                        case 420:
                        {
                                return ReadNGReqEquipGemInsert((NGReqEquipGemInsert)value, source);
                        }
                        case 421:
                        {
                                return ReadNGReqEquipGemUpgrade((NGReqEquipGemUpgrade)value, source);
                        }
                        case 422:
                        {
                                return ReadNGReqEquipInherit((NGReqEquipInherit)value, source);
                        }
                        case 423:
                        {
                                return ReadNGReqEquipListOneOrMore((NGReqEquipListOneOrMore)value, source);
                        }
                        case 424:
                        {
                                return ReadNGReqEquipQuench((NGReqEquipQuench)value, source);
                        }
                        case 425:
                        {
                                return ReadNGReqEquipRecycle((NGReqEquipRecycle)value, source);
                        }
                        case 426:
                        {
                                return ReadNGReqEquipSaveWashProperty((NGReqEquipSaveWashProperty)value, source);
                        }
                        case 427:
                        {
                                return ReadNGReqEquipSell((NGReqEquipSell)value, source);
                        }
                        case 428:
                        {
                                return ReadNGReqEquipStar((NGReqEquipStar)value, source);
                        }
                        case 429:
                        {
                                return ReadNGReqEquipStrength((NGReqEquipStrength)value, source);
                        }
                        case 430:
                        {
                                return ReadNGReqEquipUpgrade((NGReqEquipUpgrade)value, source);
                        }
                        case 431:
                        {
                                return ReadNGReqEquipUpLevel((NGReqEquipUpLevel)value, source);
                        }
                        case 432:
                        {
                                return ReadNGReqEquipWash((NGReqEquipWash)value, source);
                        }
                        case 433:
                        {
                                return ReadNGReqEventHeroRecruit((NGReqEventHeroRecruit)value, source);
                        }
                        case 434:
                        {
                                return ReadNGReqExchangeItem((NGReqExchangeItem)value, source);
                        }
                        case 435:
                        {
                                return ReadNGReqExpShoping((NGReqExpShoping)value, source);
                        }
                        case 436:
                        {
                                return ReadNGReqFashionBuyInfo((NGReqFashionBuyInfo)value, source);
                        }
                        case 437:
                        {
                                return ReadNGReqFeedLeagueBossMonster((NGReqFeedLeagueBossMonster)value, source);
                        }
                        case 438:
                        {
                                return ReadNGReqFeedMount((NGReqFeedMount)value, source);
                        }
                        case 439:
                        {
                                return ReadNGReqFightBoss((NGReqFightBoss)value, source);
                        }
                        case 440:
                        {
                                return ReadNGReqFightHigherTarget((NGReqFightHigherTarget)value, source);
                        }
                        case 441:
                        {
                                return ReadNGReqFightLeaguePve((NGReqFightLeaguePve)value, source);
                        }
                        case 442:
                        {
                                return ReadNGReqFightPvebossBattleCommit((NGReqFightPvebossBattleCommit)value, source);
                        }
                        case 443:
                        {
                                return ReadNGReqFightPvebossBattleGround((NGReqFightPvebossBattleGround)value, source);
                        }
                        case 444:
                        {
                                return ReadNGReqFightSoulLevelUp((NGReqFightSoulLevelUp)value, source);
                        }
                        case 445:
                        {
                                return ReadNGReqFightTarget((NGReqFightTarget)value, source);
                        }
                        case 446:
                        {
                                return ReadNGReqFigthSpotLog((NGReqFigthSpotLog)value, source);
                        }
                        case 447:
                        {
                                return ReadNGReqFindLeague((NGReqFindLeague)value, source);
                        }
                        case 448:
                        {
                                return ReadNGReqFundStatus((NGReqFundStatus)value, source);
                        }
                        case 449:
                        {
                                return ReadNGReqGetActiveFightStarList((NGReqGetActiveFightStarList)value, source);
                        }
                        case 450:
                        {
                                return ReadNGReqGetActivityList((NGReqGetActivityList)value, source);
                        }
                        case 451:
                        {
                                return ReadNGReqGetCommPveBattleGround((NGReqGetCommPveBattleGround)value, source);
                        }
                        case 452:
                        {
                                return ReadNGReqGetCostSum((NGReqGetCostSum)value, source);
                        }
                        case 453:
                        {
                                return ReadNGReqGetCostSumGift((NGReqGetCostSumGift)value, source);
                        }
                        // This lowercase-r name keeps its place among the NGReq keys, between
                        // NGReqGetCostSumGift at 453 and NGReqGetDailyLoginGift at 455. Its NGAck
                        // partner is at 192.
                        case 454:
                        {
                                return ReadNGreqGetDailyLogin((NGreqGetDailyLogin)value, source);
                        }
                        case 455:
                        {
                                return ReadNGReqGetDailyLoginGift((NGReqGetDailyLoginGift)value, source);
                        }
                        case 456:
                        {
                                return ReadNGReqGetFundReward((NGReqGetFundReward)value, source);
                        }
                        case 457:
                        {
                                return ReadNGReqGetMount((NGReqGetMount)value, source);
                        }
                        case 458:
                        {
                                return ReadNGReqGetRecruitGift((NGReqGetRecruitGift)value, source);
                        }
                        case 459:
                        {
                                return ReadNGReqGetStarBaseInfo((NGReqGetStarBaseInfo)value, source);
                        }
                        case 460:
                        {
                                return ReadNGReqGetStarBattleReport((NGReqGetStarBattleReport)value, source);
                        }
                        case 461:
                        {
                                return ReadNGReqGetStarCommitFight((NGReqGetStarCommitFight)value, source);
                        }
                        case 462:
                        {
                                return ReadNGReqGetStarFight((NGReqGetStarFight)value, source);
                        }
                        case 463:
                        {
                                return ReadNGReqGetStarFightLog((NGReqGetStarFightLog)value, source);
                        }
                        case 464:
                        {
                                return ReadNGReqGetStarGift((NGReqGetStarGift)value, source);
                        }
                        case 465:
                        {
                                return ReadNGReqGetStarRank((NGReqGetStarRank)value, source);
                        }
                        case 466:
                        {
                                return ReadNGReqGetStarReset((NGReqGetStarReset)value, source);
                        }
                        case 467:
                        {
                                return ReadNGReqGetStarSweet((NGReqGetStarSweet)value, source);
                        }
                        // NGReqGetTrialsCampHostoryList at 468 and NGAckGetTrialsCampHistoryList
                        // at 209 are spelled differently, and TTrialsCampHistory at 725 is a third
                        // key. Searching for one spelling will not find the others.
                        case 468:
                        {
                                return ReadNGReqGetTrialsCampHostoryList((NGReqGetTrialsCampHostoryList)value, source);
                        }
                        case 469:
                        {
                                return ReadNGReqGetVipDayGift((NGReqGetVipDayGift)value, source);
                        }
                        case 470:
                        {
                                return ReadNGReqGetVipGift((NGReqGetVipGift)value, source);
                        }
                        case 471:
                        {
                                return ReadNGReqHeroAwake((NGReqHeroAwake)value, source);
                        }
                        case 472:
                        {
                                return ReadNGReqHeroBreakUp((NGReqHeroBreakUp)value, source);
                        }
                        case 473:
                        {
                                return ReadNGReqHeroEnterCamp((NGReqHeroEnterCamp)value, source);
                        }
                        case 474:
                        {
                                return ReadNGReqHeroLeveCamp((NGReqHeroLeveCamp)value, source);
                        }
                        case 475:
                        {
                                return ReadNGReqHeroLevelUp((NGReqHeroLevelUp)value, source);
                        }
                        case 476:
                        {
                                return ReadNGReqHeroRecruit((NGReqHeroRecruit)value, source);
                        }
                        case 477:
                        {
                                return ReadNGReqHeroStarUp((NGReqHeroStarUp)value, source);
                        }
                        case 478:
                        {
                                return ReadNGReqInnerCityInfo((NGReqInnerCityInfo)value, source);
                        }
                        case 479:
                        {
                                return ReadNGReqKeepAlive((NGReqKeepAlive)value, source);
                        }
                        case 480:
                        {
                                return ReadNGReqKeyBuff((NGReqKeyBuff)value, source);
                        }
                        case 481:
                        {
                                return ReadNGReqLeagueBossMonsterRank((NGReqLeagueBossMonsterRank)value, source);
                        }
                        case 482:
                        {
                                return ReadNGReqLeagueDonate((NGReqLeagueDonate)value, source);
                        }
                        case 483:
                        {
                                return ReadNGReqLeagueFightRank((NGReqLeagueFightRank)value, source);
                        }
                        case 484:
                        {
                                return ReadNGReqLeagueFlagInfo((NGReqLeagueFlagInfo)value, source);
                        }
                        case 485:
                        {
                                return ReadNGReqLeagueLeaderOP((NGReqLeagueLeaderOP)value, source);
                        }
                        case 486:
                        {
                                return ReadNGReqLeagueList((NGReqLeagueList)value, source);
                        }
                        case 487:
                        {
                                return ReadNGReqLeagueLobbyInfoOther((NGReqLeagueLobbyInfoOther)value, source);
                        }
                        case 488:
                        {
                                return ReadNGReqLeagueLogList((NGReqLeagueLogList)value, source);
                        }
                        case 489:
                        {
                                return ReadNGReqLeagueMainInfo((NGReqLeagueMainInfo)value, source);
                        }
                        case 490:
                        {
                                return ReadNGReqLeagueMemberList((NGReqLeagueMemberList)value, source);
                        }
                        case 491:
                        {
                                return ReadNGReqLeagueMemberOP((NGReqLeagueMemberOP)value, source);
                        }
                        case 492:
                        {
                                return ReadNGReqLeaguePveList((NGReqLeaguePveList)value, source);
                        }
                        case 493:
                        {
                                return ReadNGReqLeagueSetBroad((NGReqLeagueSetBroad)value, source);
                        }
                        case 494:
                        {
                                return ReadNGReqLeagueStoreDistribute((NGReqLeagueStoreDistribute)value, source);
                        }
                        case 495:
                        {
                                return ReadNGReqLimitChargeAward((NGReqLimitChargeAward)value, source);
                        }
                        // NGReqLoginGame at 496 pairs with NGAckLoginGame at 248.
                        // NLReqMsgLoginLobby at 648 is a separate key.
                        case 496:
                        {
                                return ReadNGReqLoginGame((NGReqLoginGame)value, source);
                        }
                        case 497:
                        {
                                return ReadNGReqMagicalBox((NGReqMagicalBox)value, source);
                        }
                        case 498:
                        {
                                return ReadNGReqMailInfo((NGReqMailInfo)value, source);
                        }
                        case 499:
                        {
                                return ReadNGReqMatrixFrom((NGReqMatrixFrom)value, source);
                        }
                        // NGReqModNick at 500 and NGReqModPic at 501 have no NGAck forms in this
                        // switch.
                        case 500:
                        {
                                return ReadNGReqModNick((NGReqModNick)value, source);
                        }
                        case 501:
                        {
                                return ReadNGReqModPic((NGReqModPic)value, source);
                        }
                        case 502:
                        {
                                return ReadNGReqMsgLogoutGame((NGReqMsgLogoutGame)value, source);
                        }
                        case 503:
                        {
                                return ReadNGReqNewArenaMatchList((NGReqNewArenaMatchList)value, source);
                        }
                        case 504:
                        {
                                return ReadNGReqNewArenaZoneRanks((NGReqNewArenaZoneRanks)value, source);
                        }
                        // NGReqOnceMoreNum at 505 precedes NGReqOnLeaguePveBattleGround at 506
                        // because "once" sorts before "onle".
                        case 505:
                        {
                                return ReadNGReqOnceMoreNum((NGReqOnceMoreNum)value, source);
                        }
                        case 506:
                        {
                                return ReadNGReqOnLeaguePveBattleGround((NGReqOnLeaguePveBattleGround)value, source);
                        }
                        case 507:
                        {
                                return ReadNGReqOnLeaguePveBattleSubmit((NGReqOnLeaguePveBattleSubmit)value, source);
                        }
                        case 508:
                        {
                                return ReadNGReqOPBackAll((NGReqOPBackAll)value, source);
                        }
                        case 509:
                        {
                                return ReadNGReqOpenBox((NGReqOpenBox)value, source);
                        }
                        case 510:
                        {
                                return ReadNGReqOpenChapterBox((NGReqOpenChapterBox)value, source);
                        }
                        case 511:
                        {
                                return ReadNGReqOpenLeaguePve((NGReqOpenLeaguePve)value, source);
                        }
                        case 512:
                        {
                                return ReadNGReqOpenPveboss((NGReqOpenPveboss)value, source);
                        }
                        case 513:
                        {
                                return ReadNGReqOperateMail((NGReqOperateMail)value, source);
                        }
                        case 514:
                        {
                                return ReadNGReqPayOpen((NGReqPayOpen)value, source);
                        }
                        case 515:
                        {
                                return ReadNGReqPayStatus((NGReqPayStatus)value, source);
                        }
                        case 516:
                        {
                                return ReadNGReqProLeagueList((NGReqProLeagueList)value, source);
                        }
                        case 517:
                        {
                                return ReadNGReqPvebossBaseInfo((NGReqPvebossBaseInfo)value, source);
                        }
                        case 518:
                        {
                                return ReadNGReqPVESweep((NGReqPVESweep)value, source);
                        }
                        case 519:
                        {
                                return ReadNGReqRankList((NGReqRankList)value, source);
                        }
                        case 520:
                        {
                                return ReadNGReqRefreshShopList((NGReqRefreshShopList)value, source);
                        }
                        case 521:
                        {
                                return ReadNGReqRelicsGrade((NGReqRelicsGrade)value, source);
                        }
                        case 522:
                        {
                                return ReadNGReqRelicsStrond((NGReqRelicsStrond)value, source);
                        }
                        case 523:
                        {
                                return ReadNGReqRelicsUnlock((NGReqRelicsUnlock)value, source);
                        }
                        // NGReqReportDeviceInfo at 524 and NGReqReportGuildPoint at 525 have no
                        // NGAck forms in this switch.
                        case 524:
                        {
                                return ReadNGReqReportDeviceInfo((NGReqReportDeviceInfo)value, source);
                        }
                        case 525:
                        {
                                return ReadNGReqReportGuildPoint((NGReqReportGuildPoint)value, source);
                        }
                        case 526:
                        {
                                return ReadNGReqRequestLottery((NGReqRequestLottery)value, source);
                        }
                        case 527:
                        {
                                return ReadNGReqResetShopBuyCount((NGReqResetShopBuyCount)value, source);
                        }
                        case 528:
                        {
                                return ReadNGReqRoleFormsInfo((NGReqRoleFormsInfo)value, source);
                        }
                        case 529:
                        {
                                return ReadNGReqRolesFormInfo((NGReqRolesFormInfo)value, source);
                        }
                        case 530:
                        {
                                return ReadNGReqRolesShowInfo((NGReqRolesShowInfo)value, source);
                        }
                        // NGReqSaveCamp at 531 and NGReqSaveFromFormat at 532 have no exact NGAck
                        // partners. NGAckSaveForm at 280 is a differently named key.
                        case 531:
                        {
                                return ReadNGReqSaveCamp((NGReqSaveCamp)value, source);
                        }
                        case 532:
                        {
                                return ReadNGReqSaveFromFormat((NGReqSaveFromFormat)value, source);
                        }
                        case 533:
                        {
                                return ReadNGReqSaveSpotStars((NGReqSaveSpotStars)value, source);
                        }
                        // NGReqSellHero at 534 precedes NGReqSellHeroAck at 535 because a prefix
                        // sorts first. NGReqSellItem at 536 and NGReqSellItemAck at 537 follow the
                        // same rule.
                        case 534:
                        {
                                return ReadNGReqSellHero((NGReqSellHero)value, source);
                        }
                        case 535:
                        {
                                return ReadNGReqSellHeroAck((NGReqSellHeroAck)value, source);
                        }
                        case 536:
                        {
                                return ReadNGReqSellItem((NGReqSellItem)value, source);
                        }
                        case 537:
                        {
                                return ReadNGReqSellItemAck((NGReqSellItemAck)value, source);
                        }
                        case 538:
                        {
                                return ReadNGReqSendMail((NGReqSendMail)value, source);
                        }
                        case 539:
                        {
                                return ReadNGReqShopData((NGReqShopData)value, source);
                        }
                        case 540:
                        {
                                return ReadNGReqShoping((NGReqShoping)value, source);
                        }
                        case 541:
                        {
                                return ReadNGReqSingleRecordReport((NGReqSingleRecordReport)value, source);
                        }
                        // NGReqSnowAwsQuestion at 542, NGReqSnowReportQues at 543 and
                        // NGReqSnowStartQuestion at 544 sit here. NGTAckSnowStartQuestion at 574
                        // is a separate key in the NGT block.
                        case 542:
                        {
                                return ReadNGReqSnowAwsQuestion((NGReqSnowAwsQuestion)value, source);
                        }
                        case 543:
                        {
                                return ReadNGReqSnowReportQues((NGReqSnowReportQues)value, source);
                        }
                        case 544:
                        {
                                return ReadNGReqSnowStartQuestion((NGReqSnowStartQuestion)value, source);
                        }
                        case 545:
                        {
                                return ReadNGReqSpecialShopList((NGReqSpecialShopList)value, source);
                        }
                        case 546:
                        {
                                return ReadNGReqSpecialShopping((NGReqSpecialShopping)value, source);
                        }
                        case 547:
                        {
                                return ReadNGReqSpecialShopReset((NGReqSpecialShopReset)value, source);
                        }
                        case 548:
                        {
                                return ReadNGReqStartCampThrough((NGReqStartCampThrough)value, source);
                        }
                        case 549:
                        {
                                return ReadNGReqTalentLevelUp((NGReqTalentLevelUp)value, source);
                        }
                        case 550:
                        {
                                return ReadNGReqTaskReward((NGReqTaskReward)value, source);
                        }
                        case 551:
                        {
                                return ReadNGReqTrials((NGReqTrials)value, source);
                        }
                        case 552:
                        {
                                return ReadNGReqTrialsBattleGround((NGReqTrialsBattleGround)value, source);
                        }
                        case 553:
                        {
                                return ReadNGReqTrialsBattleSubmit((NGReqTrialsBattleSubmit)value, source);
                        }
                        case 554:
                        {
                                return ReadNGReqTrialsFight((NGReqTrialsFight)value, source);
                        }
                        case 555:
                        {
                                return ReadNGReqTrialsItemDetail((NGReqTrialsItemDetail)value, source);
                        }
                        case 556:
                        {
                                return ReadNGReqTrialsRest((NGReqTrialsRest)value, source);
                        }
                        case 557:
                        {
                                return ReadNGReqTrialsSetCamp((NGReqTrialsSetCamp)value, source);
                        }
                        case 558:
                        {
                                return ReadNGReqTrialsStoreData((NGReqTrialsStoreData)value, source);
                        }
                        case 559:
                        {
                                return ReadNGReqUnMount((NGReqUnMount)value, source);
                        }
                        // NGReqUpdateEquipRoleSkill at 560 and NGReqUpdateRoleSkill at 561 are
                        // separate from NGAckGetRoleSkill at 198 and NGTRoleSkill at 633.
                        case 560:
                        {
                                return ReadNGReqUpdateEquipRoleSkill((NGReqUpdateEquipRoleSkill)value, source);
                        }
                        case 561:
                        {
                                return ReadNGReqUpdateRoleSkill((NGReqUpdateRoleSkill)value, source);
                        }
                        case 562:
                        {
                                return ReadNGReqUpgradeGrade((NGReqUpgradeGrade)value, source);
                        }
                        case 563:
                        {
                                return ReadNGReqUpgradeStar((NGReqUpgradeStar)value, source);
                        }
                        case 564:
                        {
                                return ReadNGReqUpLeagueFlag((NGReqUpLeagueFlag)value, source);
                        }
                        case 565:
                        {
                                return ReadNGReqUpMount((NGReqUpMount)value, source);
                        }
                        case 566:
                        {
                                return ReadNGReqUpMountEquip((NGReqUpMountEquip)value, source);
                        }
                        case 567:
                        {
                                return ReadNGReqUseItem((NGReqUseItem)value, source);
                        }
                        case 568:
                        {
                                return ReadNGReqUserList((NGReqUserList)value, source);
                        }
                        case 569:
                        {
                                return ReadNGReqUserStatueInfo((NGReqUserStatueInfo)value, source);
                        }
                        case 570:
                        {
                                return ReadNGReqWatchOnlinStatus((NGReqWatchOnlinStatus)value, source);
                        }
                        case 571:
                        {
                                return ReadNGReqWearEquip((NGReqWearEquip)value, source);
                        }
                        // Last NGReq key. Key 573 leaves the block.
                        case 572:
                        {
                                return ReadNGReqWearHeroFashion((NGReqWearHeroFashion)value, source);
                        }
                        // NGRoleScore falls between the NGReq and NGT blocks because "ngro" sorts
                        // after "ngre" and before "ngt". RoleAndScore at 659 is a separate key.
                        case 573:
                        {
                                return ReadNGRoleScore((NGRoleScore)value, source);
                        }
                        // Keys 574 through 641 are NGT names. NGTAckSnowStartQuestion and
                        // NGTActiveRecruitReward open the block because "ngta" is their shared
                        // start.
                        case 574:
                        {
                                return ReadNGTAckSnowStartQuestion((NGTAckSnowStartQuestion)value, source);
                        }
                        case 575:
                        {
                                return ReadNGTActiveRecruitReward((NGTActiveRecruitReward)value, source);
                        }
                        case 576:
                        {
                                return ReadNGTActiveShop((NGTActiveShop)value, source);
                        }
                        case 577:
                        {
                                return ReadNGTApplySummary((NGTApplySummary)value, source);
                        }
                        case 578:
                        {
                                return ReadNGTArenaRankUid((NGTArenaRankUid)value, source);
                        }
                        case 579:
                        {
                                return ReadNGTArenaResult((NGTArenaResult)value, source);
                        }
                        case 580:
                        {
                                return ReadNGTBuyDay((NGTBuyDay)value, source);
                        }
                        case 581:
                        {
                                return ReadNGTCampGrainCar((NGTCampGrainCar)value, source);
                        }
                        case 582:
                        {
                                return ReadNGTCampGrainHero((NGTCampGrainHero)value, source);
                        }
                        case 583:
                        {
                                return ReadNGTCampMineZoneState((NGTCampMineZoneState)value, source);
                        }
                        case 584:
                        {
                                return ReadNGTCampResHeroInfo((NGTCampResHeroInfo)value, source);
                        }
                        case 585:
                        {
                                return ReadNGTCampResRoleInfo((NGTCampResRoleInfo)value, source);
                        }
                        case 586:
                        {
                                return ReadNGTCampRobbedEvent((NGTCampRobbedEvent)value, source);
                        }
                        // NGTChallengeBossMonsterRank at 587 and NGTFeedBossMonsterRank at 597 are
                        // separate from NGAckLeagueBossMonsterRank at 228 and
                        // NGReqLeagueBossMonsterRank at 481.
                        case 587:
                        {
                                return ReadNGTChallengeBossMonsterRank((NGTChallengeBossMonsterRank)value, source);
                        }
                        case 588:
                        {
                                return ReadNGTChapRecord((NGTChapRecord)value, source);
                        }
                        case 589:
                        {
                                return ReadNGTCodeBackItem((NGTCodeBackItem)value, source);
                        }
                        case 590:
                        {
                                return ReadNGTCombineResult((NGTCombineResult)value, source);
                        }
                        case 591:
                        {
                                return ReadNGTCondition((NGTCondition)value, source);
                        }
                        case 592:
                        {
                                return ReadNGTCostSumData((NGTCostSumData)value, source);
                        }
                        case 593:
                        {
                                return ReadNGTDrop((NGTDrop)value, source);
                        }
                        case 594:
                        {
                                return ReadNGTEquipBuyAwardInfo((NGTEquipBuyAwardInfo)value, source);
                        }
                        case 595:
                        {
                                return ReadNGTEquipBuyRankInfo((NGTEquipBuyRankInfo)value, source);
                        }
                        case 596:
                        {
                                return ReadNGTExpShopItem((NGTExpShopItem)value, source);
                        }
                        case 597:
                        {
                                return ReadNGTFeedBossMonsterRank((NGTFeedBossMonsterRank)value, source);
                        }
                        case 598:
                        {
                                return ReadNGTGift((NGTGift)value, source);
                        }
                        case 599:
                        {
                                return ReadNGTGuideData((NGTGuideData)value, source);
                        }
                        case 600:
                        {
                                return ReadNGTHeroQuench((NGTHeroQuench)value, source);
                        }
                        case 601:
                        {
                                return ReadNGTLeagueFlag((NGTLeagueFlag)value, source);
                        }
                        case 602:
                        {
                                return ReadNGTLeagueFlagInfo((NGTLeagueFlagInfo)value, source);
                        }
                        case 603:
                        {
                                return ReadNGTLeagueLog((NGTLeagueLog)value, source);
                        }
                        case 604:
                        {
                                return ReadNGTLeagueMember((NGTLeagueMember)value, source);
                        }
                        case 605:
                        {
                                return ReadNGTLeagueSummary((NGTLeagueSummary)value, source);
                        }
                        case 606:
                        {
                                // Count-style names each have their own key: IdCount at 69,
                                // NGTMagicalBoxIdCount at 606, PIDCOUNT at 654, StEquipIdCount at
                                // 670 and STLFIdCount at 676.
                                return ReadNGTMagicalBoxIdCount((NGTMagicalBoxIdCount)value, source);
                        }
                        case 607:
                        {
                                return ReadNGTMailAttach((NGTMailAttach)value, source);
                        }
                        case 608:
                        {
                                return ReadNGTMailEntity((NGTMailEntity)value, source);
                        }
                        case 609:
                        {
                                return ReadNGTMailParameter((NGTMailParameter)value, source);
                        }
                        case 610:
                        {
                                return ReadNGTMailTemplate((NGTMailTemplate)value, source);
                        }
                        case 611:
                        {
                                return ReadNGTMailText((NGTMailText)value, source);
                        }
                        case 612:
                        {
                                return ReadNGTMineRolePair((NGTMineRolePair)value, source);
                        }
                        // The NGTopArena names at 613 to 625 sit inside the NGT block, because
                        // "ngto" falls after "ngtm" and before "ngtp". Each Ack name with a Req
                        // partner lies 6 keys before it, for example FightReport at 614 and 620,
                        // and TeamInfo at 619 and 625.
                        case 613:
                        {
                                return ReadNGTopArenaAckFightLog((NGTopArenaAckFightLog)value, source);
                        }
                        case 614:
                        {
                                return ReadNGTopArenaAckFightReport((NGTopArenaAckFightReport)value, source);
                        }
                        case 615:
                        {
                                return ReadNGTopArenaAckFightTarget((NGTopArenaAckFightTarget)value, source);
                        }
                        case 616:
                        {
                                return ReadNGTopArenaAckRank((NGTopArenaAckRank)value, source);
                        }
                        case 617:
                        {
                                return ReadNGTopArenaAckSelfInfo((NGTopArenaAckSelfInfo)value, source);
                        }
                        case 618:
                        {
                                return ReadNGTopArenaAckTarget((NGTopArenaAckTarget)value, source);
                        }
                        case 619:
                        {
                                return ReadNGTopArenaAckTeamInfo((NGTopArenaAckTeamInfo)value, source);
                        }
                        case 620:
                        {
                                return ReadNGTopArenaReqFightReport((NGTopArenaReqFightReport)value, source);
                        }
                        case 621:
                        {
                                return ReadNGTopArenaReqFightTarget((NGTopArenaReqFightTarget)value, source);
                        }
                        case 622:
                        {
                                return ReadNGTopArenaReqRank((NGTopArenaReqRank)value, source);
                        }
                        case 623:
                        {
                                return ReadNGTopArenaReqSaveTeamInfo((NGTopArenaReqSaveTeamInfo)value, source);
                        }
                        case 624:
                        {
                                return ReadNGTopArenaReqTarget((NGTopArenaReqTarget)value, source);
                        }
                        case 625:
                        {
                                return ReadNGTopArenaReqTeamInfo((NGTopArenaReqTeamInfo)value, source);
                        }
                        // Once "ngto" is passed, the NGT block resumes at NGTPushList. It
                        // continues through NGTVIPCardInfo at 641.
                        case 626:
                        {
                                return ReadNGTPushList((NGTPushList)value, source);
                        }
                        case 627:
                        {
                                return ReadNGTPVEDrop((NGTPVEDrop)value, source);
                        }
                        case 628:
                        {
                                return ReadNGTPVENewRecord((NGTPVENewRecord)value, source);
                        }
                        case 629:
                        {
                                return ReadNGTPVERecordArray((NGTPVERecordArray)value, source);
                        }
                        case 630:
                        {
                                return ReadNGTPVERecordEx((NGTPVERecordEx)value, source);
                        }
                        case 631:
                        {
                                return ReadNGTRecruitHero((NGTRecruitHero)value, source);
                        }
                        case 632:
                        {
                                return ReadNGTRoleFormInfo((NGTRoleFormInfo)value, source);
                        }
                        case 633:
                        {
                                return ReadNGTRoleSkill((NGTRoleSkill)value, source);
                        }
                        case 634:
                        {
                                return ReadNGTRunalotteryRecord((NGTRunalotteryRecord)value, source);
                        }
                        case 635:
                        {
                                return ReadNGTSceneReset((NGTSceneReset)value, source);
                        }
                        case 636:
                        {
                                return ReadNGTSceneStar((NGTSceneStar)value, source);
                        }
                        case 637:
                        {
                                return ReadNGTTaskItem((NGTTaskItem)value, source);
                        }
                        case 638:
                        {
                                return ReadNGTTaskItemChange((NGTTaskItemChange)value, source);
                        }
                        case 639:
                        {
                                return ReadNGTTrialsCurCampInfo((NGTTrialsCurCampInfo)value, source);
                        }
                        case 640:
                        {
                                return ReadNGTUserLottery((NGTUserLottery)value, source);
                        }
                        case 641:
                        {
                                return ReadNGTVIPCardInfo((NGTVIPCardInfo)value, source);
                        }
                        // NGWareFareStatus at 642 follows every NGT name because w sorts after t.
                        // It is the last NG key.
                        case 642:
                        {
                                return ReadNGWareFareStatus((NGWareFareStatus)value, source);
                        }
                        // NLAckMsgLoginLobby at 643 through NLServerRecordDitchInfo at 650 form
                        // the NL block. NLAckMsgLoginLobby and NLReqMsgLoginLobby are 5 apart.
                        case 643:
                        {
                                return ReadNLAckMsgLoginLobby((NLAckMsgLoginLobby)value, source);
                        }
                        case 644:
                        {
                                return ReadNLReqMsgAccountBindEmail((NLReqMsgAccountBindEmail)value, source);
                        }
                        case 645:
                        {
                                return ReadNLReqMsgAccountChangePwd((NLReqMsgAccountChangePwd)value, source);
                        }
                        case 646:
                        {
                                return ReadNLReqMsgAccountFindPwd((NLReqMsgAccountFindPwd)value, source);
                        }
                        case 647:
                        {
                                return ReadNLReqMsgCheckAccount((NLReqMsgCheckAccount)value, source);
                        }
                        case 648:
                        {
                                return ReadNLReqMsgLoginLobby((NLReqMsgLoginLobby)value, source);
                        }
                        case 649:
                        {
                                return ReadNLReqMsgRegisterAccount((NLReqMsgRegisterAccount)value, source);
                        }
                        case 650:
                        {
                                return ReadNLServerRecordDitchInfo((NLServerRecordDitchInfo)value, source);
                        }
                        // NtyCampFightRecord at 651 and NtyTopRankReward at 652 come after the NL
                        // names because "nt" sorts after "nl". They are not part of the NGNty
                        // block at 329 to 345.
                        case 651:
                        {
                                return ReadNtyCampFightRecord((NtyCampFightRecord)value, source);
                        }
                        case 652:
                        {
                                return ReadNtyTopRankReward((NtyTopRankReward)value, source);
                        }
                        // Worked ordering: PaySum is 653, PIDCOUNT is 654 and PkgLimitCharge is
                        // 655. With case ignored, a, i and k decide the order, whatever capitals
                        // follow.
                        case 653:
                        {
                                return ReadPaySum((PaySum)value, source);
                        }
                        case 654:
                        {
                                return ReadPIDCOUNT((PIDCOUNT)value, source);
                        }
                        case 655:
                        {
                                return ReadPkgLimitCharge((PkgLimitCharge)value, source);
                        }
                        case 656:
                        {
                                return ReadQuenches((Quenches)value, source);
                        }
                        case 657:
                        {
                                return ReadRecruitData((RecruitData)value, source);
                        }
                        // ReqAckChangeFragConvert begins with Req but sits among the R names at
                        // 658, not in the NGReq block. NGAckCombineFrag at 144 and TFragment at
                        // 697 are separate keys.
                        case 658:
                        {
                                return ReadReqAckChangeFragConvert((ReqAckChangeFragConvert)value, source);
                        }
                        case 659:
                        {
                                return ReadRoleAndScore((RoleAndScore)value, source);
                        }
                        // RoleFormInfo at 660, RoleFormInfoWithPowerStar at 661 and
                        // RoleFormReqForms at 662 are adjacent but distinct. Each value must use
                        // its own key.
                        case 660:
                        {
                                return ReadRoleFormInfo((RoleFormInfo)value, source);
                        }
                        case 661:
                        {
                                return ReadRoleFormInfoWithPowerStar((RoleFormInfoWithPowerStar)value, source);
                        }
                        case 662:
                        {
                                return ReadRoleFormReqForms((RoleFormReqForms)value, source);
                        }
                        case 663:
                        {
                                return ReadRoleShowInfo((RoleShowInfo)value, source);
                        }
                        case 664:
                        {
                                return ReadRoleTitle((RoleTitle)value, source);
                        }
                        // SFashionHas at 665 and the lowercase-first sHeroFashionInfo at 666 are
                        // adjacent because "sf" precedes "sh". NGAckBuyHeroFashion at 95 and
                        // NGAckWearHeroFashion at 317 are separate keys.
                        case 665:
                        {
                                return ReadSFashionHas((SFashionHas)value, source);
                        }
                        case 666:
                        {
                                return ReadsHeroFashionInfo((sHeroFashionInfo)value, source);
                        }
                        case 667:
                        {
                                return ReadShowInfoWithFormsList((ShowInfoWithFormsList)value, source);
                        }
                        case 668:
                        {
                                return ReadSTCityInfo((STCityInfo)value, source);
                        }
                        // The S block mixes ST and St prefixes, STDefendRecordCampRes at 669,
                        // StEquipIdCount at 670 and StEquipInfo at 671, and orders them as if all
                        // were lowercase.
                        case 669:
                        {
                                return ReadSTDefendRecordCampRes((STDefendRecordCampRes)value, source);
                        }
                        case 670:
                        {
                                return ReadStEquipIdCount((StEquipIdCount)value, source);
                        }
                        case 671:
                        {
                                return ReadStEquipInfo((StEquipInfo)value, source);
                        }
                        case 672:
                        {
                                return ReadSTExchange((STExchange)value, source);
                        }
                        case 673:
                        {
                                return ReadSTFightLog((STFightLog)value, source);
                        }
                        case 674:
                        {
                                return ReadSTFundReward((STFundReward)value, source);
                        }
                        case 675:
                        {
                                return ReadSTLeagueRank((STLeagueRank)value, source);
                        }
                        case 676:
                        {
                                return ReadSTLFIdCount((STLFIdCount)value, source);
                        }
                        case 677:
                        {
                                return ReadSTLFRankInfo((STLFRankInfo)value, source);
                        }
                        case 678:
                        {
                                return ReadSTLFUserInfo((STLFUserInfo)value, source);
                        }
                        case 679:
                        {
                                return ReadSTMineDetail((STMineDetail)value, source);
                        }
                        case 680:
                        {
                                return ReadSTMsgNotice((STMsgNotice)value, source);
                        }
                        // StreakRecord at 681 sits among the ST names, between STMsgNotice at 680
                        // and STStrongPointInfo at 682, because "str" falls between "stm" and
                        // "sts".
                        case 681:
                        {
                                return ReadStreakRecord((StreakRecord)value, source);
                        }
                        case 682:
                        {
                                return ReadSTStrongPointInfo((STStrongPointInfo)value, source);
                        }
                        // The lowercase-first tActivity at 683 opens the T block, which runs to
                        // TTrialsRecod at 726. A plain ordinal order would have moved it after
                        // every capitalised T name.
                        case 683:
                        {
                                return ReadtActivity((tActivity)value, source);
                        }
                        case 684:
                        {
                                return ReadTBackGift((TBackGift)value, source);
                        }
                        case 685:
                        {
                                return ReadTChargeStatus((TChargeStatus)value, source);
                        }
                        // TChatMsg, TChatNotice, TChatPrivateMsg and TChatUser fill 686 to 689.
                        // They are separate from the GST chat keys between 22 and 55.
                        case 686:
                        {
                                return ReadTChatMsg((TChatMsg)value, source);
                        }
                        case 687:
                        {
                                return ReadTChatNotice((TChatNotice)value, source);
                        }
                        case 688:
                        {
                                return ReadTChatPrivateMsg((TChatPrivateMsg)value, source);
                        }
                        case 689:
                        {
                                return ReadTChatUser((TChatUser)value, source);
                        }
                        case 690:
                        {
                                return ReadTCurMonsterList((TCurMonsterList)value, source);
                        }
                        case 691:
                        {
                                return ReadTDamageRank((TDamageRank)value, source);
                        }
                        // Teamstatus at 692 sits between TDamageRank at 691 and TExtGiftRwd at 693
                        // because "tea" falls between "td" and "tex".
                        case 692:
                        {
                                return ReadTeamstatus((Teamstatus)value, source);
                        }
                        case 693:
                        {
                                return ReadTExtGiftRwd((TExtGiftRwd)value, source);
                        }
                        case 694:
                        {
                                return ReadTExtractGiftItem((TExtractGiftItem)value, source);
                        }
                        case 695:
                        {
                                return ReadTFightLog((TFightLog)value, source);
                        }
                        // tFightStar at 696 follows TFightLog at 695 because "tfightl" precedes
                        // "tfights". The lowercase t does not affect its place.
                        case 696:
                        {
                                return ReadtFightStar((tFightStar)value, source);
                        }
                        case 697:
                        {
                                return ReadTFragment((TFragment)value, source);
                        }
                        case 698:
                        {
                                return ReadTGameAPStaminaTime((TGameAPStaminaTime)value, source);
                        }
                        case 699:
                        {
                                return ReadTGetStarHeroList((TGetStarHeroList)value, source);
                        }
                        case 700:
                        {
                                return ReadTGetStarRank((TGetStarRank)value, source);
                        }
                        case 701:
                        {
                                return ReadTGiftList((TGiftList)value, source);
                        }
                        case 702:
                        {
                                return ReadTGlobalRouletteLog((TGlobalRouletteLog)value, source);
                        }
                        case 703:
                        {
                                return ReadTHeroCard((THeroCard)value, source);
                        }
                        case 704:
                        {
                                return ReadTHeroInfo((THeroInfo)value, source);
                        }
                        case 705:
                        {
                                return ReadTLeaguePve((TLeaguePve)value, source);
                        }
                        case 706:
                        {
                                return ReadTLPVESPOTRecord((TLPVESPOTRecord)value, source);
                        }
                        // TopActive through TopArenaType, at 707 to 713, sit inside the T block
                        // between TLPVESPOTRecord at 706 and TPackItem at 714. They are unrelated
                        // to the NGTopArena keys at 613 to 625.
                        case 707:
                        {
                                return ReadTopActive((TopActive)value, source);
                        }
                        case 708:
                        {
                                return ReadTopArenaFightLog((TopArenaFightLog)value, source);
                        }
                        case 709:
                        {
                                return ReadTopArenaOneTeam((TopArenaOneTeam)value, source);
                        }
                        case 710:
                        {
                                return ReadTopArenaRankInfo((TopArenaRankInfo)value, source);
                        }
                        case 711:
                        {
                                return ReadTopArenaReqSaveSelfNotify((TopArenaReqSaveSelfNotify)value, source);
                        }
                        case 712:
                        {
                                return ReadTopArenaTargetInfo((TopArenaTargetInfo)value, source);
                        }
                        case 713:
                        {
                                return ReadTopArenaType((TopArenaType)value, source);
                        }
                        case 714:
                        {
                                return ReadTPackItem((TPackItem)value, source);
                        }
                        case 715:
                        {
                                return ReadTPVEBossSpot((TPVEBossSpot)value, source);
                        }
                        case 716:
                        {
                                return ReadTRankItem((TRankItem)value, source);
                        }
                        case 717:
                        {
                                return ReadTRelicsBase((TRelicsBase)value, source);
                        }
                        case 718:
                        {
                                return ReadTRelicsSub((TRelicsSub)value, source);
                        }
                        case 719:
                        {
                                return ReadTRewardRecord((TRewardRecord)value, source);
                        }
                        case 720:
                        {
                                return ReadTRobItemCount((TRobItemCount)value, source);
                        }
                        case 721:
                        {
                                return ReadTRouletteBase((TRouletteBase)value, source);
                        }
                        case 722:
                        {
                                return ReadTSpecialShopping((TSpecialShopping)value, source);
                        }
                        case 723:
                        {
                                return ReadTTempRights((TTempRights)value, source);
                        }
                        case 724:
                        {
                                return ReadTTrialsAttr((TTrialsAttr)value, source);
                        }
                        case 725:
                        {
                                return ReadTTrialsCampHistory((TTrialsCampHistory)value, source);
                        }
                        case 726:
                        {
                                return ReadTTrialsRecod((TTrialsRecod)value, source);
                        }
                        // Last key. UserBattleInfo at 727 is the highest label, so a key of 728 or
                        // more reaches the null return.
                        case 727:
                        {
                                return ReadUserBattleInfo((UserBattleInfo)value, source);
                        }
                }
                // Reached only when key is below 0 or above 727, since every labelled section
                // returns. A null here cannot be told apart from a null returned by a Read method,
                // if any returns one.
                return null;
        }
    }
}
