/*
 * Routes a protobuf-net write request to a strongly typed writer by numeric type key. The
 * Serialize override of this TypeModel subclass receives a key, the object to encode and a
 * ProtoWriter. A switch maps each key from 0 through 255 to exactly one type, casts the object to
 * that type, and passes it with the writer to the Write overload bound for that type. No encoding
 * happens in the switch itself. Keys are dense and follow the alphabetical order of the type
 * names, so a type added anywhere but after WelfareBase would shift every later key by one.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

namespace SanGuo.DB
{
    public sealed partial class DBSerializer : TypeModel
    {
        /// <summary>
        /// Overrides TypeModel.Serialize. protobuf-net passes the key it assigned to the value's
        /// type, so the precondition is that value converts to the type listed under that key. dest
        /// is handed through as received; this method neither creates, flushes nor closes the
        /// writer, so the caller keeps ownership of it.
        /// </summary>
        protected override void Serialize(int key, object value, ProtoWriter dest)
        {
            // There is no default branch. A key outside 0 to 255, such as -1 or 256, matches no
            // case, so the method returns normally with nothing written and no exception. A wrong
            // key is therefore not reported here.
            switch (key)
            {

			// Numbering starts at zero and follows alphabetical order ignoring letter case.
			// ActiveRecruitbase gets key 0 and ActiveRecruitTimes key 1 because lowercase b
			// precedes t once case is ignored. An ordinal comparison would put the uppercase T
			// first and swap these two keys.
			case 0:
                // The cast gives the argument its static type, and that static type picks which
                // Write overload is bound at compile time. If value does not convert to
                // ActiveRecruitbase, the cast throws InvalidCastException before Write is entered,
                // so nothing reaches dest for that call.
                Write((global::SanGuo.DB.ActiveRecruitbase)value, dest);
                // C# does not allow one case to fall into the next. Each case ends in break, so
                // exactly one Write runs per call, and only for the key given.
                break;
			case 1:
                Write((global::SanGuo.DB.ActiveRecruitTimes)value, dest);
                break;
			// Every cast spells out the full global::SanGuo.DB path.
			case 2:
                // Only the key picks the branch; the object's runtime type is never inspected. An
                // Activity sent with key 3 is cast to ActivityBase instead, and that cast fails
                // unless the object also converts to ActivityBase.
                Write((global::SanGuo.DB.Activity)value, dest);
                break;
			case 3:
                // A type with a nested EnumKeys type is followed directly by it. ActivityBase
                // takes key 3 and ActivityBase.EnumKeys key 4, and each has its own key and its
                // own Write overload.
                Write((global::SanGuo.DB.ActivityBase)value, dest);
                break;
			case 4:
                Write((global::SanGuo.DB.ActivityBase.EnumKeys)value, dest);
                break;
			case 5:
                Write((global::SanGuo.DB.ActivityFight)value, dest);
                break;
			case 6:
                Write((global::SanGuo.DB.ActivityOpen)value, dest);
                break;
			case 7:
                Write((global::SanGuo.DB.AllRank)value, dest);
                break;
			case 8:
                Write((global::SanGuo.DB.Arena)value, dest);
                break;
			case 9:
                // Same owner-then-nested pattern at keys 9 and 10. Because the nested type uses a
                // key of its own, ArenaReward lands on 11 rather than 10.
                Write((global::SanGuo.DB.ArenaBase)value, dest);
                break;
			case 10:
                Write((global::SanGuo.DB.ArenaBase.EnumKeys)value, dest);
                break;
			case 11:
                Write((global::SanGuo.DB.ArenaReward)value, dest);
                break;
			case 12:
                Write((global::SanGuo.DB.ArenaTopReward)value, dest);
                break;
			case 13:
                Write((global::SanGuo.DB.Artifact)value, dest);
                break;
			case 14:
                Write((global::SanGuo.DB.ArtifactSlot)value, dest);
                break;
			case 15:
                Write((global::SanGuo.DB.ArtifactStar)value, dest);
                break;
			case 16:
                Write((global::SanGuo.DB.ArtifactStrengthen)value, dest);
                break;
			case 17:
                Write((global::SanGuo.DB.ArtifactUpgrade)value, dest);
                break;
			case 18:
                Write((global::SanGuo.DB.ArtifactWash)value, dest);
                break;
			case 19:
                Write((global::SanGuo.DB.Awake)value, dest);
                break;
			case 20:
                Write((global::SanGuo.DB.BackGift)value, dest);
                break;
			case 21:
                Write((global::SanGuo.DB.BackLogin)value, dest);
                break;
			case 22:
                Write((global::SanGuo.DB.BackPay)value, dest);
                break;
			case 23:
                Write((global::SanGuo.DB.BossChallengeCost)value, dest);
                break;
			case 24:
                Write((global::SanGuo.DB.BossDrop)value, dest);
                break;
			case 25:
                Write((global::SanGuo.DB.BossReward)value, dest);
                break;
			case 26:
                Write((global::SanGuo.DB.BuyDirect)value, dest);
                break;
			case 27:
                Write((global::SanGuo.DB.CampActOpen)value, dest);
                break;
			case 28:
                // CampBase at 28 and CampBase.EnumKeys at 29 sit between CampActOpen and
                // CampBattleKillAward. CampBase sorts before CampBattle because s precedes t after
                // the shared "CampBa".
                Write((global::SanGuo.DB.CampBase)value, dest);
                break;
			case 29:
                Write((global::SanGuo.DB.CampBase.EnumKeys)value, dest);
                break;
			case 30:
                Write((global::SanGuo.DB.CampBattleKillAward)value, dest);
                break;
			case 31:
                Write((global::SanGuo.DB.CampBattlePersonalTask)value, dest);
                break;
			case 32:
                Write((global::SanGuo.DB.CampBattleSlot)value, dest);
                break;
			case 33:
                Write((global::SanGuo.DB.CampBattleSpot)value, dest);
                break;
			case 34:
                Write((global::SanGuo.DB.CampBattleSpotLine)value, dest);
                break;
			case 35:
                Write((global::SanGuo.DB.CampBattleTask)value, dest);
                break;
			case 36:
                Write((global::SanGuo.DB.CampBattleTaskOpen)value, dest);
                break;
			case 37:
                Write((global::SanGuo.DB.CampBattleTaskType)value, dest);
                break;
			case 38:
                Write((global::SanGuo.DB.CampGrain)value, dest);
                break;
			case 39:
                Write((global::SanGuo.DB.CampMine)value, dest);
                break;
			case 40:
                Write((global::SanGuo.DB.CampMineProduction)value, dest);
                break;
			case 41:
                Write((global::SanGuo.DB.CampMineScore)value, dest);
                break;
			case 42:
                Write((global::SanGuo.DB.CampMineUnlock)value, dest);
                break;
			case 43:
                Write((global::SanGuo.DB.CampMineUpgrade)value, dest);
                break;
			case 44:
                Write((global::SanGuo.DB.CampOfficeRank)value, dest);
                break;
			case 45:
                Write((global::SanGuo.DB.CampOfficeRight)value, dest);
                break;
			case 46:
                Write((global::SanGuo.DB.CampPost)value, dest);
                break;
			case 47:
                Write((global::SanGuo.DB.CampReward)value, dest);
                break;
			case 48:
                Write((global::SanGuo.DB.CampRoleReward)value, dest);
                break;
			case 49:
                Write((global::SanGuo.DB.CampThrough)value, dest);
                break;
			case 50:
                Write((global::SanGuo.DB.CampThroughItem)value, dest);
                break;
			case 51:
                Write((global::SanGuo.DB.CampTurntable)value, dest);
                break;
			case 52:
                Write((global::SanGuo.DB.ChannelBase)value, dest);
                break;
			case 53:
                Write((global::SanGuo.DB.Chapter)value, dest);
                break;
			case 54:
                // ChatBase at 54 and its nested EnumKeys at 55 keep the owner-then-nested order
                // seen at keys 3, 9 and 28.
                Write((global::SanGuo.DB.ChatBase)value, dest);
                break;
			case 55:
                Write((global::SanGuo.DB.ChatBase.EnumKeys)value, dest);
                break;
			case 56:
                Write((global::SanGuo.DB.ChatNotice)value, dest);
                break;
			case 57:
                Write((global::SanGuo.DB.Coin)value, dest);
                break;
			case 58:
                Write((global::SanGuo.DB.CoinPurchase)value, dest);
                break;
			case 59:
                Write((global::SanGuo.DB.CostBase)value, dest);
                break;
			case 60:
                Write((global::SanGuo.DB.DailySumPayReward)value, dest);
                break;
			case 61:
                // DBStoreList takes key 61, between DailySumPayReward and DepreFactor. Ignoring
                // case, "Da" sorts before "DB", which sorts before "De".
                Write((global::SanGuo.DB.DBStoreList)value, dest);
                break;
			case 62:
                Write((global::SanGuo.DB.DepreFactor)value, dest);
                break;
			case 63:
                Write((global::SanGuo.DB.Dropbox)value, dest);
                break;
			case 64:
                Write((global::SanGuo.DB.Email)value, dest);
                break;
			case 65:
                Write((global::SanGuo.DB.EmailGM)value, dest);
                break;
			case 66:
                Write((global::SanGuo.DB.Equip)value, dest);
                break;
			case 67:
                // EquipBase at 67, then EquipBase.EnumKeys at 68. EquipCoinCost follows at 69
                // because "Base." sorts before "Coin" as letters.
                Write((global::SanGuo.DB.EquipBase)value, dest);
                break;
			case 68:
                Write((global::SanGuo.DB.EquipBase.EnumKeys)value, dest);
                break;
			case 69:
                Write((global::SanGuo.DB.EquipCoinCost)value, dest);
                break;
			case 70:
                Write((global::SanGuo.DB.EquipMaterialGroup)value, dest);
                break;
			case 71:
                Write((global::SanGuo.DB.EquipRecycle)value, dest);
                break;
			case 72:
                // Errorcode keeps its lowercase c as it stands; case does not affect its place
                // between EquipRecycle and EventRecruit.
                Write((global::SanGuo.DB.Errorcode)value, dest);
                break;
			case 73:
                Write((global::SanGuo.DB.EventRecruit)value, dest);
                break;
			case 74:
                Write((global::SanGuo.DB.Exchange)value, dest);
                break;
			case 75:
                Write((global::SanGuo.DB.ExchangeBase)value, dest);
                break;
			case 76:
                Write((global::SanGuo.DB.FemaleFirstName)value, dest);
                break;
			case 77:
                Write((global::SanGuo.DB.FightBorn)value, dest);
                break;
			case 78:
                Write((global::SanGuo.DB.FightSet)value, dest);
                break;
			case 79:
                Write((global::SanGuo.DB.Form)value, dest);
                break;
			case 80:
                // FormRestrict and its nested EnumKeys take keys 80 and 81. Form, at 79, comes
                // first because a name that is a prefix of another sorts before it.
                Write((global::SanGuo.DB.FormRestrict)value, dest);
                break;
			case 81:
                Write((global::SanGuo.DB.FormRestrict.EnumKeys)value, dest);
                break;
			case 82:
                Write((global::SanGuo.DB.FragConvert)value, dest);
                break;
			case 83:
                Write((global::SanGuo.DB.Function)value, dest);
                break;
			case 84:
                // FunctionOpen at 84 and FunctionOpen.EnumKeys at 85, then Fund at 86. "Func"
                // sorts before "Fund" because c precedes d.
                Write((global::SanGuo.DB.FunctionOpen)value, dest);
                break;
			case 85:
                Write((global::SanGuo.DB.FunctionOpen.EnumKeys)value, dest);
                break;
			case 86:
                Write((global::SanGuo.DB.Fund)value, dest);
                break;
			case 87:
                Write((global::SanGuo.DB.FundBase)value, dest);
                break;
			case 88:
                Write((global::SanGuo.DB.Gem)value, dest);
                break;
			case 89:
                Write((global::SanGuo.DB.Growing)value, dest);
                break;
			case 90:
                // GuideStep, GuideStep.EnumKeys, GuideSubStep and GuideSubStep.EnumKeys fill keys
                // 90 to 93. Two owner-then-nested pairs sit back to back here, and GuildBase
                // follows at 94.
                Write((global::SanGuo.DB.GuideStep)value, dest);
                break;
			case 91:
                Write((global::SanGuo.DB.GuideStep.EnumKeys)value, dest);
                break;
			case 92:
                Write((global::SanGuo.DB.GuideSubStep)value, dest);
                break;
			case 93:
                Write((global::SanGuo.DB.GuideSubStep.EnumKeys)value, dest);
                break;
			case 94:
                Write((global::SanGuo.DB.GuildBase)value, dest);
                break;
			case 95:
                // GuildBase.EnumKeys at 95 comes before GuildBattleChat at 96, as CampBase did
                // before CampBattle.
                Write((global::SanGuo.DB.GuildBase.EnumKeys)value, dest);
                break;
			case 96:
                Write((global::SanGuo.DB.GuildBattleChat)value, dest);
                break;
			case 97:
                Write((global::SanGuo.DB.GuildBattleCity)value, dest);
                break;
			case 98:
                Write((global::SanGuo.DB.GuildBattleFight)value, dest);
                break;
			case 99:
                Write((global::SanGuo.DB.GuildBattlePersonRank)value, dest);
                break;
			case 100:
                Write((global::SanGuo.DB.GuildBattleRank)value, dest);
                break;
			case 101:
                Write((global::SanGuo.DB.GuildBattleSeverPersonRank)value, dest);
                break;
			case 102:
                Write((global::SanGuo.DB.GuildChapter)value, dest);
                break;
			case 103:
                Write((global::SanGuo.DB.GuildChapterFight)value, dest);
                break;
			case 104:
                Write((global::SanGuo.DB.GuildDungeon)value, dest);
                break;
			case 105:
                Write((global::SanGuo.DB.GuildDungeonAward)value, dest);
                break;
			case 106:
                Write((global::SanGuo.DB.GuildDungeonBoss)value, dest);
                break;
			case 107:
                Write((global::SanGuo.DB.GuildDungeonSpot)value, dest);
                break;
			case 108:
                Write((global::SanGuo.DB.GuildFlag)value, dest);
                break;
			case 109:
                Write((global::SanGuo.DB.GuildFlagLv)value, dest);
                break;
			case 110:
                Write((global::SanGuo.DB.GuildLog)value, dest);
                break;
			case 111:
                // GuildLog.EnumKeys takes key 111, so GuildLv falls on 112.
                Write((global::SanGuo.DB.GuildLog.EnumKeys)value, dest);
                break;
			case 112:
                Write((global::SanGuo.DB.GuildLv)value, dest);
                break;
			case 113:
                Write((global::SanGuo.DB.GuildMember)value, dest);
                break;
			case 114:
                Write((global::SanGuo.DB.GuildQualifiction)value, dest);
                break;
			case 115:
                Write((global::SanGuo.DB.Hero)value, dest);
                break;
			case 116:
                Write((global::SanGuo.DB.HeroBase)value, dest);
                break;
			case 117:
                // HeroBase.EnumKeys at 117 is followed by HeroExp at 118. Both sit under the
                // shared "Hero" prefix, with Hero itself first at 115.
                Write((global::SanGuo.DB.HeroBase.EnumKeys)value, dest);
                break;
			case 118:
                Write((global::SanGuo.DB.HeroExp)value, dest);
                break;
			case 119:
                Write((global::SanGuo.DB.HeroGift)value, dest);
                break;
			case 120:
                Write((global::SanGuo.DB.HeroGiftProp)value, dest);
                break;
			case 121:
                Write((global::SanGuo.DB.HeroLabel)value, dest);
                break;
			case 122:
                Write((global::SanGuo.DB.HeroRecycle)value, dest);
                break;
			case 123:
                Write((global::SanGuo.DB.HeroSkin)value, dest);
                break;
			case 124:
                Write((global::SanGuo.DB.HeroSoul)value, dest);
                break;
			case 125:
                Write((global::SanGuo.DB.HeroStar)value, dest);
                break;
			case 126:
                Write((global::SanGuo.DB.HeroStarRecycle)value, dest);
                break;
			case 127:
                // IDCount is written in capitals but is still ordered letter by letter ignoring
                // case. "idc" precedes "int", so it takes 127 ahead of Introduce at 128.
                Write((global::SanGuo.DB.IDCount)value, dest);
                break;
			case 128:
                Write((global::SanGuo.DB.Introduce)value, dest);
                break;
			case 129:
                Write((global::SanGuo.DB.Item)value, dest);
                break;
			case 130:
                Write((global::SanGuo.DB.KickOutReason)value, dest);
                break;
			case 131:
                // Language at 131 precedes LanguageCN, LanguageEN, LanguageTA and LanguageVT, at
                // 132 to 135. LastName then follows at 136 because "lan" sorts before "las".
                Write((global::SanGuo.DB.Language)value, dest);
                break;
			case 132:
                Write((global::SanGuo.DB.LanguageCN)value, dest);
                break;
			case 133:
                Write((global::SanGuo.DB.LanguageEN)value, dest);
                break;
			case 134:
                Write((global::SanGuo.DB.LanguageTA)value, dest);
                break;
			case 135:
                Write((global::SanGuo.DB.LanguageVT)value, dest);
                break;
			case 136:
                Write((global::SanGuo.DB.LastName)value, dest);
                break;
			case 137:
                Write((global::SanGuo.DB.LevelUpReward)value, dest);
                break;
			case 138:
                Write((global::SanGuo.DB.LoadingTips)value, dest);
                break;
			case 139:
                Write((global::SanGuo.DB.LoginActReward)value, dest);
                break;
			case 140:
                Write((global::SanGuo.DB.Lottery)value, dest);
                break;
			case 141:
                Write((global::SanGuo.DB.LotteryBase)value, dest);
                break;
			case 142:
                Write((global::SanGuo.DB.LuckyCircleBase)value, dest);
                break;
			case 143:
                Write((global::SanGuo.DB.LuckyTurntable)value, dest);
                break;
			case 144:
                Write((global::SanGuo.DB.LuckyTurntableBase)value, dest);
                break;
			case 145:
                Write((global::SanGuo.DB.LuckyTurntableItems)value, dest);
                break;
			case 146:
                Write((global::SanGuo.DB.LuckyTurntableValue)value, dest);
                break;
			case 147:
                // MaleFirstName at 147 and FemaleFirstName at 76 have no relation in this switch;
                // each has its own key and branch.
                Write((global::SanGuo.DB.MaleFirstName)value, dest);
                break;
			case 148:
                Write((global::SanGuo.DB.ModelSound)value, dest);
                break;
			case 149:
                Write((global::SanGuo.DB.MonsterBase)value, dest);
                break;
			case 150:
                Write((global::SanGuo.DB.MonsterProperty)value, dest);
                break;
			case 151:
                Write((global::SanGuo.DB.MonsterStrength)value, dest);
                break;
			case 152:
                Write((global::SanGuo.DB.Mounts)value, dest);
                break;
			case 153:
                Write((global::SanGuo.DB.MountsEquip)value, dest);
                break;
			case 154:
                Write((global::SanGuo.DB.MountsEquipment)value, dest);
                break;
			case 155:
                Write((global::SanGuo.DB.MountsStar)value, dest);
                break;
			case 156:
                Write((global::SanGuo.DB.MountsTrain)value, dest);
                break;
			case 157:
                Write((global::SanGuo.DB.Mysticshop)value, dest);
                break;
			case 158:
                Write((global::SanGuo.DB.MysticshopRefreshCost)value, dest);
                break;
			case 159:
                Write((global::SanGuo.DB.NewYearActivity)value, dest);
                break;
			case 160:
                Write((global::SanGuo.DB.Pay)value, dest);
                break;
			case 161:
                Write((global::SanGuo.DB.PeakArena)value, dest);
                break;
			case 162:
                Write((global::SanGuo.DB.PeakArenaBase)value, dest);
                break;
			case 163:
                // PeakArenaBase.EnumKeys at 163 follows its owner at 162. PeakArena itself is at
                // 161, ahead of both as a shorter prefix.
                Write((global::SanGuo.DB.PeakArenaBase.EnumKeys)value, dest);
                break;
			case 164:
                Write((global::SanGuo.DB.PeakArenaFormat)value, dest);
                break;
			case 165:
                Write((global::SanGuo.DB.PeakArenaMatch)value, dest);
                break;
			case 166:
                Write((global::SanGuo.DB.PeakArenaReward)value, dest);
                break;
			case 167:
                Write((global::SanGuo.DB.Plot)value, dest);
                break;
			case 168:
                Write((global::SanGuo.DB.PlotRole)value, dest);
                break;
			case 169:
                Write((global::SanGuo.DB.PowerSet)value, dest);
                break;
			case 170:
                // PowerSet, PowerSet.EnumKeys, PromotionsBase and PromotionsBase.EnumKeys take
                // four consecutive keys, 169 to 172. PromotionsTurn follows at 173.
                Write((global::SanGuo.DB.PowerSet.EnumKeys)value, dest);
                break;
			case 171:
                Write((global::SanGuo.DB.PromotionsBase)value, dest);
                break;
			case 172:
                Write((global::SanGuo.DB.PromotionsBase.EnumKeys)value, dest);
                break;
			case 173:
                Write((global::SanGuo.DB.PromotionsTurn)value, dest);
                break;
			case 174:
                Write((global::SanGuo.DB.PushMessages)value, dest);
                break;
			case 175:
                Write((global::SanGuo.DB.QuenchProp)value, dest);
                break;
			case 176:
                Write((global::SanGuo.DB.QuenchRand)value, dest);
                break;
			case 177:
                Write((global::SanGuo.DB.QuestionPoints)value, dest);
                break;
			case 178:
                Write((global::SanGuo.DB.QuestionRank)value, dest);
                break;
			case 179:
                Write((global::SanGuo.DB.Ranking)value, dest);
                break;
			case 180:
                Write((global::SanGuo.DB.RecruitBase)value, dest);
                break;
			case 181:
                // RecruitBase.EnumKeys at 181 directly precedes the lowercase-named relics.
                Write((global::SanGuo.DB.RecruitBase.EnumKeys)value, dest);
                break;
			case 182:
                // relics keeps its lowercase spelling and still sorts among the R names. As a
                // prefix of RelicsStrength, it takes key 182 just ahead of it.
                Write((global::SanGuo.DB.relics)value, dest);
                break;
			case 183:
                Write((global::SanGuo.DB.RelicsStrength)value, dest);
                break;
			case 184:
                Write((global::SanGuo.DB.RelicsTask)value, dest);
                break;
			case 185:
                Write((global::SanGuo.DB.RelicsUpgrade)value, dest);
                break;
			case 186:
                Write((global::SanGuo.DB.RewardPreview)value, dest);
                break;
			case 187:
                Write((global::SanGuo.DB.RideProperty)value, dest);
                break;
			case 188:
                Write((global::SanGuo.DB.Rising)value, dest);
                break;
			case 189:
                Write((global::SanGuo.DB.RoleBase)value, dest);
                break;
			case 190:
                // RoleBase.EnumKeys at 190. RoleNameBase and its nested EnumKeys repeat the
                // pattern at 193 and 194.
                Write((global::SanGuo.DB.RoleBase.EnumKeys)value, dest);
                break;
			case 191:
                Write((global::SanGuo.DB.RoleExp)value, dest);
                break;
			case 192:
                Write((global::SanGuo.DB.RoleModel)value, dest);
                break;
			case 193:
                Write((global::SanGuo.DB.RoleNameBase)value, dest);
                break;
			case 194:
                Write((global::SanGuo.DB.RoleNameBase.EnumKeys)value, dest);
                break;
			case 195:
                Write((global::SanGuo.DB.Scene)value, dest);
                break;
			case 196:
                Write((global::SanGuo.DB.SevenDayShop)value, dest);
                break;
			case 197:
                Write((global::SanGuo.DB.SevenDayTask)value, dest);
                break;
			case 198:
                Write((global::SanGuo.DB.ShareBase)value, dest);
                break;
			case 199:
                // ShareBase.EnumKeys at 199 comes before ShieldWord at 200. Key 200 is only a
                // position in the order and carries no other meaning in this switch.
                Write((global::SanGuo.DB.ShareBase.EnumKeys)value, dest);
                break;
			case 200:
                Write((global::SanGuo.DB.ShieldWord)value, dest);
                break;
			case 201:
                Write((global::SanGuo.DB.Shopitem)value, dest);
                break;
			case 202:
                Write((global::SanGuo.DB.ShopReset)value, dest);
                break;
			case 203:
                // Shopitem, ShopReset and Shopturn at 201 to 203 mix upper and lowercase after
                // "Shop". They are ordered by i, r, t ignoring case.
                Write((global::SanGuo.DB.Shopturn)value, dest);
                break;
			case 204:
                Write((global::SanGuo.DB.SignPay)value, dest);
                break;
			case 205:
                Write((global::SanGuo.DB.SignReward)value, dest);
                break;
			case 206:
                Write((global::SanGuo.DB.Skill)value, dest);
                break;
			case 207:
                Write((global::SanGuo.DB.SkillBase)value, dest);
                break;
			case 208:
                Write((global::SanGuo.DB.SkillEffecSourceList)value, dest);
                break;
			case 209:
                Write((global::SanGuo.DB.SkillElement)value, dest);
                break;
			case 210:
                Write((global::SanGuo.DB.SkillGift)value, dest);
                break;
			case 211:
                Write((global::SanGuo.DB.SkillPoint)value, dest);
                break;
			case 212:
                Write((global::SanGuo.DB.SkillSound)value, dest);
                break;
			case 213:
                Write((global::SanGuo.DB.SkillTree)value, dest);
                break;
			case 214:
                Write((global::SanGuo.DB.Skin)value, dest);
                break;
			case 215:
                Write((global::SanGuo.DB.SnowmanBase)value, dest);
                break;
			case 216:
                Write((global::SanGuo.DB.SnowmanQuestion)value, dest);
                break;
			case 217:
                Write((global::SanGuo.DB.SoulCost)value, dest);
                break;
			case 218:
                Write((global::SanGuo.DB.SoulSkill)value, dest);
                break;
			case 219:
                Write((global::SanGuo.DB.Sound)value, dest);
                break;
			case 220:
                Write((global::SanGuo.DB.SoundGroup)value, dest);
                break;
			case 221:
                Write((global::SanGuo.DB.SoundList)value, dest);
                break;
			case 222:
                Write((global::SanGuo.DB.SpeBase)value, dest);
                break;
			case 223:
                Write((global::SanGuo.DB.SpeRefCost)value, dest);
                break;
			case 224:
                Write((global::SanGuo.DB.SpiritPurchase)value, dest);
                break;
			case 225:
                Write((global::SanGuo.DB.StaminaPurchase)value, dest);
                break;
			case 226:
                Write((global::SanGuo.DB.StaminaReward)value, dest);
                break;
			case 227:
                Write((global::SanGuo.DB.StaminaRewardBase)value, dest);
                break;
			case 228:
                Write((global::SanGuo.DB.StarCondition)value, dest);
                break;
			case 229:
                Write((global::SanGuo.DB.SysSwitch)value, dest);
                break;
			case 230:
                // SysSwitch.EnumKeys at 230 follows its owner at 229.
                Write((global::SanGuo.DB.SysSwitch.EnumKeys)value, dest);
                break;
			case 231:
                Write((global::SanGuo.DB.Talent)value, dest);
                break;
			case 232:
                Write((global::SanGuo.DB.TalentBase)value, dest);
                break;
			case 233:
                // TalentBase.EnumKeys at 233 follows TalentBase at 232, with Talent at 231 ahead
                // of both.
                Write((global::SanGuo.DB.TalentBase.EnumKeys)value, dest);
                break;
			case 234:
                Write((global::SanGuo.DB.TalentDraw)value, dest);
                break;
			case 235:
                Write((global::SanGuo.DB.TalentSkill)value, dest);
                break;
			case 236:
                Write((global::SanGuo.DB.Task)value, dest);
                break;
			case 237:
                Write((global::SanGuo.DB.TaskType)value, dest);
                break;
			case 238:
                Write((global::SanGuo.DB.ToolResult)value, dest);
                break;
			case 239:
                // ToolResult.EnumKeys at 239. Tower follows at 240 because "too" sorts before
                // "tow".
                Write((global::SanGuo.DB.ToolResult.EnumKeys)value, dest);
                break;
			case 240:
                Write((global::SanGuo.DB.Tower)value, dest);
                break;
			case 241:
                Write((global::SanGuo.DB.TowerAward)value, dest);
                break;
			case 242:
                Write((global::SanGuo.DB.TowerNormalAward)value, dest);
                break;
			case 243:
                Write((global::SanGuo.DB.TrialBase)value, dest);
                break;
			case 244:
                // TrialBase.EnumKeys at 244 comes before Trialmove at 245, since b precedes m.
                Write((global::SanGuo.DB.TrialBase.EnumKeys)value, dest);
                break;
			case 245:
                Write((global::SanGuo.DB.Trialmove)value, dest);
                break;
			case 246:
                Write((global::SanGuo.DB.Upgrade)value, dest);
                break;
			case 247:
                Write((global::SanGuo.DB.Vip)value, dest);
                break;
			case 248:
                Write((global::SanGuo.DB.VipBase)value, dest);
                break;
			case 249:
                // VipBase.EnumKeys is the last nested type, at 249. The remaining Vip names follow
                // in order through VipShow at 254.
                Write((global::SanGuo.DB.VipBase.EnumKeys)value, dest);
                break;
			case 250:
                Write((global::SanGuo.DB.VipCount)value, dest);
                break;
			case 251:
                Write((global::SanGuo.DB.VipFunction)value, dest);
                break;
			case 252:
                Write((global::SanGuo.DB.VipGift)value, dest);
                break;
			case 253:
                Write((global::SanGuo.DB.VipMounts)value, dest);
                break;
			case 254:
                Write((global::SanGuo.DB.VipShow)value, dest);
                break;
			// Key 255 is the highest key handled, giving 256 keys in all with no gaps. The value
			// being 255 has no role in this code beyond that count.
			case 255:
                Write((global::SanGuo.DB.WelfareBase)value, dest);
                // After this branch the switch ends, and nothing follows it in the method.
                // Whichever case ran, or none, the method returns with no result and no check that
                // anything was written.
                break;

            }
        }
    }
}
