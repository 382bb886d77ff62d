using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

namespace SanGuo.DB
{
    public sealed partial class DBSerializer : TypeModel
    {
        /// <summary>
        /// Sends a model key to the strongly typed Write overload for that record type. Valid keys
        /// run from 0 to 255 with no gaps. This method never writes the key itself to dest; only
        /// the selected Write call produces output. The method neither flushes nor closes dest, so
        /// the caller keeps ownership of the writer and of whatever stream sits under it.
        /// </summary>
        protected internal override void Serialize(int key, object value, ProtoWriter dest)
        {
            // There is no default branch. A key below 0 or above 255 matches no case, so the
            // method returns without an exception and without writing anything for that value.
            // Every record type that can be serialized needs its own case here, under the same key
            // the model uses to look that type up. Otherwise its values are silently dropped from
            // the output.
            switch (key)
            {

			// Keys follow the type names in case-insensitive alphabetical order, and namespaces
			// play no part in it. For example, ActiveRecruitbase is 0 and ActiveRecruitTimes is 1
			// because b sorts before t, and DailySumPayReward (60) comes before DBStoreList (61)
			// because a sorts before b. The key is a position in that list, not a protobuf field
			// number. Putting a type into the middle of the list moves every later key up by one,
			// and each case from that point on has to move with it.
			case 0:
                // The cast does two jobs: it checks the boxed value and it picks the Write
                // overload at compile time. If the value is of a different type,
                // InvalidCastException is thrown here, before Write runs, so nothing has been
                // written for it. For a reference type, a null value passes the cast and reaches
                // Write as null.
                Write((ProtoBuf.Model.Activity.ActiveRecruitbase)value, dest);
                break;
			case 1:
                Write((ProtoBuf.Model.Activity.ActiveRecruitTimes)value, dest);
                break;
			// Several namespaces have the same name as a type inside them, such as
			// Activity.Activity, Arena.Arena, Hero.Hero, Skill.Skill and Tower.Tower. The name
			// Mysticshop is both a namespace and a type in Payment. Every cast therefore spells
			// out the full ProtoBuf.Model path, because a shortened name could resolve to the
			// namespace or to the other type.
			case 2:
                Write((ProtoBuf.Model.Activity.Activity)value, dest);
                break;
			case 3:
                Write((ProtoBuf.Model.Activity.ActivityBase)value, dest);
                break;
			case 4:
                // A nested EnumKeys type always takes the key directly after its outer type. Here
                // ActivityBase is 3 and ActivityBase.EnumKeys is 4, and likewise HeroBase is 116
                // and HeroBase.EnumKeys is 117. The outer and nested types each have their own
                // case, so a value of one passed under the other's key fails at the cast.
                Write((ProtoBuf.Model.Activity.ActivityBase.EnumKeys)value, dest);
                break;
			case 5:
                Write((ProtoBuf.Model.Activity.ActivityFight)value, dest);
                break;
			case 6:
                Write((ProtoBuf.Model.Activity.ActivityOpen)value, dest);
                break;
			case 7:
                Write((ProtoBuf.Model.Arena.AllRank)value, dest);
                break;
			case 8:
                Write((ProtoBuf.Model.Arena.Arena)value, dest);
                break;
			case 9:
                Write((ProtoBuf.Model.Arena.ArenaBase)value, dest);
                break;
			case 10:
                Write((ProtoBuf.Model.Arena.ArenaBase.EnumKeys)value, dest);
                break;
			case 11:
                Write((ProtoBuf.Model.Arena.ArenaReward)value, dest);
                break;
			case 12:
                Write((ProtoBuf.Model.Arena.ArenaTopReward)value, dest);
                break;
			case 13:
                Write((ProtoBuf.Model.Artifact.Artifact)value, dest);
                break;
			case 14:
                // The Write overload for this type is called here like the others. The cast to
                // ActiveRecruitTimes is what selects it, so changing this cast to a different type
                // would send the value to a different overload or fail to compile.
                Write((ProtoBuf.Model.Artifact.ArtifactSlot)value, dest);
                break;
			case 15:
                Write((ProtoBuf.Model.Artifact.ArtifactStar)value, dest);
                break;
			case 16:
                Write((ProtoBuf.Model.Artifact.ArtifactStrengthen)value, dest);
                break;
			case 17:
                Write((ProtoBuf.Model.Artifact.ArtifactUpgrade)value, dest);
                break;
			case 18:
                Write((ProtoBuf.Model.Artifact.ArtifactWash)value, dest);
                break;
			case 19:
                Write((ProtoBuf.Model.Hero.Awake)value, dest);
                break;
			case 20:
                Write((ProtoBuf.Model.ActivityPack.BackGift)value, dest);
                break;
			case 21:
                Write((ProtoBuf.Model.ActivityPack.BackLogin)value, dest);
                break;
			case 22:
                Write((ProtoBuf.Model.ActivityPack.BackPay)value, dest);
                break;
			case 23:
                Write((ProtoBuf.Model.ActivityPack.BossChallengeCost)value, dest);
                break;
			case 24:
                Write((ProtoBuf.Model.ActivityPack.BossDrop)value, dest);
                break;
			case 25:
                Write((ProtoBuf.Model.ActivityPack.BossReward)value, dest);
                break;
			case 26:
                Write((ProtoBuf.Model.ActivityPack.BuyDirect)value, dest);
                break;
			case 27:
                Write((ProtoBuf.Model.Camp.CampActOpen)value, dest);
                break;
			case 28:
                Write((ProtoBuf.Model.Camp.CampBase)value, dest);
                break;
			case 29:
                Write((ProtoBuf.Model.Camp.CampBase.EnumKeys)value, dest);
                break;
			case 30:
                Write((ProtoBuf.Model.Camp.CampBattleKillAward)value, dest);
                break;
			case 31:
                Write((ProtoBuf.Model.Camp.CampBattlePersonalTask)value, dest);
                break;
			case 32:
                Write((ProtoBuf.Model.Camp.CampBattleSlot)value, dest);
                break;
			case 33:
                Write((ProtoBuf.Model.Camp.CampBattleSpot)value, dest);
                break;
			case 34:
                Write((ProtoBuf.Model.Camp.CampBattleSpotLine)value, dest);
                break;
			case 35:
                Write((ProtoBuf.Model.Camp.CampBattleTask)value, dest);
                break;
			case 36:
                Write((ProtoBuf.Model.Camp.CampBattleTaskOpen)value, dest);
                break;
			case 37:
                Write((ProtoBuf.Model.Camp.CampBattleTaskType)value, dest);
                break;
			case 38:
                Write((ProtoBuf.Model.Camp.CampGrain)value, dest);
                break;
			case 39:
                Write((ProtoBuf.Model.Camp.CampMine)value, dest);
                break;
			case 40:
                Write((ProtoBuf.Model.Camp.CampMineProduction)value, dest);
                break;
			case 41:
                Write((ProtoBuf.Model.Camp.CampMineScore)value, dest);
                break;
			case 42:
                Write((ProtoBuf.Model.Camp.CampMineUnlock)value, dest);
                break;
			case 43:
                Write((ProtoBuf.Model.Camp.CampMineUpgrade)value, dest);
                break;
			case 44:
                Write((ProtoBuf.Model.Camp.CampOfficeRank)value, dest);
                break;
			case 45:
                Write((ProtoBuf.Model.Camp.CampOfficeRight)value, dest);
                break;
			case 46:
                Write((ProtoBuf.Model.Camp.CampPost)value, dest);
                break;
			case 47:
                Write((ProtoBuf.Model.Camp.CampReward)value, dest);
                break;
			case 48:
                Write((ProtoBuf.Model.Camp.CampRoleReward)value, dest);
                break;
			case 49:
                Write((ProtoBuf.Model.Camp.CampThrough)value, dest);
                break;
			case 50:
                Write((ProtoBuf.Model.Camp.CampThroughItem)value, dest);
                break;
			case 51:
                Write((ProtoBuf.Model.Camp.CampTurntable)value, dest);
                break;
			case 52:
                Write((ProtoBuf.Model.Chat.ChannelBase)value, dest);
                break;
			case 53:
                Write((ProtoBuf.Model.Plot.Chapter)value, dest);
                break;
			case 54:
                Write((ProtoBuf.Model.Chat.ChatBase)value, dest);
                break;
			case 55:
                Write((ProtoBuf.Model.Chat.ChatBase.EnumKeys)value, dest);
                break;
			case 56:
                Write((ProtoBuf.Model.Chat.ChatNotice)value, dest);
                break;
			case 57:
                Write((ProtoBuf.Model.Payment.Coin)value, dest);
                break;
			case 58:
                Write((ProtoBuf.Model.Payment.CoinPurchase)value, dest);
                break;
			case 59:
                Write((ProtoBuf.Model.Other.CostBase)value, dest);
                break;
			case 60:
                Write((ProtoBuf.Model.ActivityPack.DailySumPayReward)value, dest);
                break;
			case 61:
                // DBStoreList belongs to the DataStore namespace, but it is numbered by name like
                // every other table. It gets key 61 between DailySumPayReward and DepreFactor.
                Write((ProtoBuf.Model.DataStore.DBStoreList)value, dest);
                break;
			case 62:
                Write((ProtoBuf.Model.Activity.DepreFactor)value, dest);
                break;
			case 63:
                Write((ProtoBuf.Model.Item.Dropbox)value, dest);
                break;
			case 64:
                Write((ProtoBuf.Model.Other.Email)value, dest);
                break;
			case 65:
                Write((ProtoBuf.Model.Other.EmailGM)value, dest);
                break;
			case 66:
                Write((ProtoBuf.Model.Equip.Equip)value, dest);
                break;
			case 67:
                Write((ProtoBuf.Model.Equip.EquipBase)value, dest);
                break;
			case 68:
                Write((ProtoBuf.Model.Equip.EquipBase.EnumKeys)value, dest);
                break;
			case 69:
                Write((ProtoBuf.Model.Equip.EquipCoinCost)value, dest);
                break;
			case 70:
                Write((ProtoBuf.Model.Equip.EquipMaterialGroup)value, dest);
                break;
			case 71:
                Write((ProtoBuf.Model.Equip.EquipRecycle)value, dest);
                break;
			case 72:
                Write((ProtoBuf.Model.System.Errorcode)value, dest);
                break;
			case 73:
                Write((ProtoBuf.Model.Recruit.EventRecruit)value, dest);
                break;
			case 74:
                Write((ProtoBuf.Model.Activity.Exchange)value, dest);
                break;
			case 75:
                Write((ProtoBuf.Model.Activity.ExchangeBase)value, dest);
                break;
			case 76:
                Write((ProtoBuf.Model.Plot.FemaleFirstName)value, dest);
                break;
			case 77:
                Write((ProtoBuf.Model.Fight.FightBorn)value, dest);
                break;
			case 78:
                Write((ProtoBuf.Model.Fight.FightSet)value, dest);
                break;
			case 79:
                Write((ProtoBuf.Model.Hero.Form)value, dest);
                break;
			case 80:
                Write((ProtoBuf.Model.Hero.FormRestrict)value, dest);
                break;
			case 81:
                Write((ProtoBuf.Model.Hero.FormRestrict.EnumKeys)value, dest);
                break;
			case 82:
                Write((ProtoBuf.Model.Fragment.FragConvert)value, dest);
                break;
			case 83:
                Write((ProtoBuf.Model.Other.Function)value, dest);
                break;
			case 84:
                Write((ProtoBuf.Model.Other.FunctionOpen)value, dest);
                break;
			case 85:
                Write((ProtoBuf.Model.Other.FunctionOpen.EnumKeys)value, dest);
                break;
			case 86:
                Write((ProtoBuf.Model.Fund.Fund)value, dest);
                break;
			case 87:
                Write((ProtoBuf.Model.Fund.FundBase)value, dest);
                break;
			case 88:
                Write((ProtoBuf.Model.Equip.Gem)value, dest);
                break;
			case 89:
                Write((ProtoBuf.Model.Artifact.Growing)value, dest);
                break;
			case 90:
                Write((ProtoBuf.Model.Guide.GuideStep)value, dest);
                break;
			case 91:
                Write((ProtoBuf.Model.Guide.GuideStep.EnumKeys)value, dest);
                break;
			case 92:
                Write((ProtoBuf.Model.Guide.GuideSubStep)value, dest);
                break;
			case 93:
                Write((ProtoBuf.Model.Guide.GuideSubStep.EnumKeys)value, dest);
                break;
			case 94:
                Write((ProtoBuf.Model.Guild.GuildBase)value, dest);
                break;
			case 95:
                Write((ProtoBuf.Model.Guild.GuildBase.EnumKeys)value, dest);
                break;
			case 96:
                Write((ProtoBuf.Model.Guild.GuildBattleChat)value, dest);
                break;
			case 97:
                Write((ProtoBuf.Model.Guild.GuildBattleCity)value, dest);
                break;
			case 98:
                Write((ProtoBuf.Model.Guild.GuildBattleFight)value, dest);
                break;
			case 99:
                Write((ProtoBuf.Model.Guild.GuildBattlePersonRank)value, dest);
                break;
			case 100:
                Write((ProtoBuf.Model.Guild.GuildBattleRank)value, dest);
                break;
			case 101:
                Write((ProtoBuf.Model.Guild.GuildBattleSeverPersonRank)value, dest);
                break;
			case 102:
                Write((ProtoBuf.Model.Guild.GuildChapter)value, dest);
                break;
			case 103:
                Write((ProtoBuf.Model.Guild.GuildChapterFight)value, dest);
                break;
			case 104:
                Write((ProtoBuf.Model.Guild.GuildDungeon)value, dest);
                break;
			case 105:
                Write((ProtoBuf.Model.Guild.GuildDungeonAward)value, dest);
                break;
			case 106:
                Write((ProtoBuf.Model.Guild.GuildDungeonBoss)value, dest);
                break;
			case 107:
                Write((ProtoBuf.Model.Guild.GuildDungeonSpot)value, dest);
                break;
			case 108:
                Write((ProtoBuf.Model.Guild.GuildFlag)value, dest);
                break;
			case 109:
                Write((ProtoBuf.Model.Guild.GuildFlagLv)value, dest);
                break;
			case 110:
                Write((ProtoBuf.Model.Guild.GuildLog)value, dest);
                break;
			case 111:
                Write((ProtoBuf.Model.Guild.GuildLog.EnumKeys)value, dest);
                break;
			case 112:
                Write((ProtoBuf.Model.Guild.GuildLv)value, dest);
                break;
			case 113:
                Write((ProtoBuf.Model.Guild.GuildMember)value, dest);
                break;
			case 114:
                Write((ProtoBuf.Model.Guild.GuildQualifiction)value, dest);
                break;
			case 115:
                Write((ProtoBuf.Model.Hero.Hero)value, dest);
                break;
			case 116:
                Write((ProtoBuf.Model.Hero.HeroBase)value, dest);
                break;
			case 117:
                Write((ProtoBuf.Model.Hero.HeroBase.EnumKeys)value, dest);
                break;
			case 118:
                Write((ProtoBuf.Model.Hero.HeroExp)value, dest);
                break;
			case 119:
                Write((ProtoBuf.Model.Hero.HeroGift)value, dest);
                break;
			case 120:
                Write((ProtoBuf.Model.Hero.HeroGiftProp)value, dest);
                break;
			case 121:
                Write((ProtoBuf.Model.Hero.HeroLabel)value, dest);
                break;
			case 122:
                Write((ProtoBuf.Model.Hero.HeroRecycle)value, dest);
                break;
			case 123:
                Write((ProtoBuf.Model.Hero.HeroSkin)value, dest);
                break;
			case 124:
                Write((ProtoBuf.Model.Hero.HeroSoul)value, dest);
                break;
			case 125:
                Write((ProtoBuf.Model.Hero.HeroStar)value, dest);
                break;
			case 126:
                Write((ProtoBuf.Model.Hero.HeroStarRecycle)value, dest);
                break;
			case 127:
                Write((ProtoBuf.Model.Other.IDCount)value, dest);
                break;
			case 128:
                Write((ProtoBuf.Model.Other.Introduce)value, dest);
                break;
			case 129:
                Write((ProtoBuf.Model.Item.Item)value, dest);
                break;
			case 130:
                Write((ProtoBuf.Model.Guild.KickOutReason)value, dest);
                break;
			case 131:
                // Language and the per-language tables LanguageCN, LanguageEN, LanguageTA and
                // LanguageVT are distinct types with the consecutive keys 131 to 135. A value
                // built as one of them cannot be written under another's key without failing the
                // cast.
                Write((ProtoBuf.Model.System.Language)value, dest);
                break;
			case 132:
                Write((ProtoBuf.Model.System.LanguageCN)value, dest);
                break;
			case 133:
                Write((ProtoBuf.Model.System.LanguageEN)value, dest);
                break;
			case 134:
                Write((ProtoBuf.Model.System.LanguageTA)value, dest);
                break;
			case 135:
                Write((ProtoBuf.Model.System.LanguageVT)value, dest);
                break;
			case 136:
                Write((ProtoBuf.Model.Plot.LastName)value, dest);
                break;
			case 137:
                Write((ProtoBuf.Model.Activity.LevelUpReward)value, dest);
                break;
			case 138:
                Write((ProtoBuf.Model.System.LoadingTips)value, dest);
                break;
			case 139:
                Write((ProtoBuf.Model.Activity.LoginActReward)value, dest);
                break;
			case 140:
                Write((ProtoBuf.Model.Lottery.Lottery)value, dest);
                break;
			case 141:
                Write((ProtoBuf.Model.Lottery.LotteryBase)value, dest);
                break;
			case 142:
                Write((ProtoBuf.Model.Lottery.LuckyCircleBase)value, dest);
                break;
			case 143:
                Write((ProtoBuf.Model.Lottery.LuckyTurntable)value, dest);
                break;
			case 144:
                Write((ProtoBuf.Model.Lottery.LuckyTurntableBase)value, dest);
                break;
			case 145:
                Write((ProtoBuf.Model.Lottery.LuckyTurntableItems)value, dest);
                break;
			case 146:
                Write((ProtoBuf.Model.Lottery.LuckyTurntableValue)value, dest);
                break;
			case 147:
                Write((ProtoBuf.Model.Plot.MaleFirstName)value, dest);
                break;
			case 148:
                Write((ProtoBuf.Model.Other.ModelSound)value, dest);
                break;
			case 149:
                Write((ProtoBuf.Model.Fight.MonsterBase)value, dest);
                break;
			case 150:
                Write((ProtoBuf.Model.Fight.MonsterProperty)value, dest);
                break;
			case 151:
                Write((ProtoBuf.Model.Fight.MonsterStrength)value, dest);
                break;
			case 152:
                Write((ProtoBuf.Model.Mounts.Mounts)value, dest);
                break;
			case 153:
                Write((ProtoBuf.Model.Mounts.MountsEquip)value, dest);
                break;
			case 154:
                Write((ProtoBuf.Model.Mounts.MountsEquipment)value, dest);
                break;
			case 155:
                Write((ProtoBuf.Model.Mounts.MountsStar)value, dest);
                break;
			case 156:
                Write((ProtoBuf.Model.Mounts.MountsTrain)value, dest);
                break;
			case 157:
                Write((ProtoBuf.Model.Payment.Mysticshop)value, dest);
                break;
			case 158:
                Write((ProtoBuf.Model.Payment.MysticshopRefreshCost)value, dest);
                break;
			case 159:
                Write((ProtoBuf.Model.Activity.NewYearActivity)value, dest);
                break;
			case 160:
                Write((ProtoBuf.Model.Payment.Pay)value, dest);
                break;
			case 161:
                Write((ProtoBuf.Model.Arena.PeakArena)value, dest);
                break;
			case 162:
                Write((ProtoBuf.Model.Arena.PeakArenaBase)value, dest);
                break;
			case 163:
                Write((ProtoBuf.Model.Arena.PeakArenaBase.EnumKeys)value, dest);
                break;
			case 164:
                Write((ProtoBuf.Model.Arena.PeakArenaFormat)value, dest);
                break;
			case 165:
                Write((ProtoBuf.Model.Arena.PeakArenaMatch)value, dest);
                break;
			case 166:
                Write((ProtoBuf.Model.Arena.PeakArenaReward)value, dest);
                break;
			case 167:
                Write((ProtoBuf.Model.Plot.Plot)value, dest);
                break;
			case 168:
                Write((ProtoBuf.Model.Plot.PlotRole)value, dest);
                break;
			case 169:
                Write((ProtoBuf.Model.Other.PowerSet)value, dest);
                break;
			case 170:
                Write((ProtoBuf.Model.Other.PowerSet.EnumKeys)value, dest);
                break;
			case 171:
                // PromotionsBase and PromotionsTurn live in the Mysticshop namespace, while the
                // Mysticshop type itself (157) lives in Payment. Their keys, 171 to 173, follow
                // the names under P, which again shows that the namespace does not affect
                // numbering.
                Write((ProtoBuf.Model.Mysticshop.PromotionsBase)value, dest);
                break;
			case 172:
                Write((ProtoBuf.Model.Mysticshop.PromotionsBase.EnumKeys)value, dest);
                break;
			case 173:
                Write((ProtoBuf.Model.Mysticshop.PromotionsTurn)value, dest);
                break;
			case 174:
                Write((ProtoBuf.Model.System.PushMessages)value, dest);
                break;
			case 175:
                Write((ProtoBuf.Model.Artifact.QuenchProp)value, dest);
                break;
			case 176:
                Write((ProtoBuf.Model.Artifact.QuenchRand)value, dest);
                break;
			case 177:
                Write((ProtoBuf.Model.Chat.QuestionPoints)value, dest);
                break;
			case 178:
                Write((ProtoBuf.Model.Chat.QuestionRank)value, dest);
                break;
			case 179:
                Write((ProtoBuf.Model.Arena.Ranking)value, dest);
                break;
			case 180:
                Write((ProtoBuf.Model.Recruit.RecruitBase)value, dest);
                break;
			case 181:
                Write((ProtoBuf.Model.Recruit.RecruitBase.EnumKeys)value, dest);
                break;
			case 182:
                // The lowercase relics type sits among the Relics types (182 to 185) only because
                // the ordering ignores case. Under a case-sensitive ordinal sort it would fall
                // after every name that starts with an uppercase letter, and every key from 182
                // onward would be different.
                Write((ProtoBuf.Model.Equip.relics)value, dest);
                break;
			case 183:
                Write((ProtoBuf.Model.Equip.RelicsStrength)value, dest);
                break;
			case 184:
                Write((ProtoBuf.Model.Equip.RelicsTask)value, dest);
                break;
			case 185:
                Write((ProtoBuf.Model.Equip.RelicsUpgrade)value, dest);
                break;
			case 186:
                Write((ProtoBuf.Model.Activity.RewardPreview)value, dest);
                break;
			case 187:
                Write((ProtoBuf.Model.Mounts.RideProperty)value, dest);
                break;
			case 188:
                Write((ProtoBuf.Model.Activity.Rising)value, dest);
                break;
			case 189:
                Write((ProtoBuf.Model.Role.RoleBase)value, dest);
                break;
			case 190:
                Write((ProtoBuf.Model.Role.RoleBase.EnumKeys)value, dest);
                break;
			case 191:
                Write((ProtoBuf.Model.Role.RoleExp)value, dest);
                break;
			case 192:
                Write((ProtoBuf.Model.Role.RoleModel)value, dest);
                break;
			case 193:
                Write((ProtoBuf.Model.Role.RoleNameBase)value, dest);
                break;
			case 194:
                Write((ProtoBuf.Model.Role.RoleNameBase.EnumKeys)value, dest);
                break;
			case 195:
                Write((ProtoBuf.Model.Plot.Scene)value, dest);
                break;
			case 196:
                Write((ProtoBuf.Model.ActivityPack.SevenDayShop)value, dest);
                break;
			case 197:
                Write((ProtoBuf.Model.ActivityPack.SevenDayTask)value, dest);
                break;
			case 198:
                Write((ProtoBuf.Model.Other.ShareBase)value, dest);
                break;
			case 199:
                Write((ProtoBuf.Model.Other.ShareBase.EnumKeys)value, dest);
                break;
			case 200:
                Write((ProtoBuf.Model.Chat.ShieldWord)value, dest);
                break;
			case 201:
                Write((ProtoBuf.Model.Payment.Shopitem)value, dest);
                break;
			case 202:
                Write((ProtoBuf.Model.Payment.ShopReset)value, dest);
                break;
			case 203:
                Write((ProtoBuf.Model.Payment.Shopturn)value, dest);
                break;
			case 204:
                Write((ProtoBuf.Model.ActivityPack.SignPay)value, dest);
                break;
			case 205:
                Write((ProtoBuf.Model.ActivityPack.SignReward)value, dest);
                break;
			case 206:
                Write((ProtoBuf.Model.Skill.Skill)value, dest);
                break;
			case 207:
                Write((ProtoBuf.Model.Skill.SkillBase)value, dest);
                break;
			case 208:
                Write((ProtoBuf.Model.Skill.SkillEffecSourceList)value, dest);
                break;
			case 209:
                Write((ProtoBuf.Model.Skill.SkillElement)value, dest);
                break;
			case 210:
                // SkillGift lives in the Hero namespace, yet its key 210 places it between
                // Skill.SkillElement (209) and Skill.SkillPoint (211). The number comes from the
                // type name alone, so moving a type to another namespace leaves its key unchanged.
                // Renaming it can change its key and the keys of the types around it.
                Write((ProtoBuf.Model.Hero.SkillGift)value, dest);
                break;
			case 211:
                Write((ProtoBuf.Model.Skill.SkillPoint)value, dest);
                break;
			case 212:
                Write((ProtoBuf.Model.Skill.SkillSound)value, dest);
                break;
			case 213:
                Write((ProtoBuf.Model.Skill.SkillTree)value, dest);
                break;
			case 214:
                Write((ProtoBuf.Model.Other.Skin)value, dest);
                break;
			case 215:
                Write((ProtoBuf.Model.Snowman.SnowmanBase)value, dest);
                break;
			case 216:
                Write((ProtoBuf.Model.Snowman.SnowmanQuestion)value, dest);
                break;
			case 217:
                Write((ProtoBuf.Model.Hero.SoulCost)value, dest);
                break;
			case 218:
                Write((ProtoBuf.Model.Hero.SoulSkill)value, dest);
                break;
			case 219:
                Write((ProtoBuf.Model.Other.Sound)value, dest);
                break;
			case 220:
                Write((ProtoBuf.Model.Other.SoundGroup)value, dest);
                break;
			case 221:
                Write((ProtoBuf.Model.Other.SoundList)value, dest);
                break;
			case 222:
                Write((ProtoBuf.Model.Skill.SpeBase)value, dest);
                break;
			case 223:
                Write((ProtoBuf.Model.Skill.SpeRefCost)value, dest);
                break;
			case 224:
                Write((ProtoBuf.Model.Payment.SpiritPurchase)value, dest);
                break;
			case 225:
                Write((ProtoBuf.Model.Payment.StaminaPurchase)value, dest);
                break;
			case 226:
                Write((ProtoBuf.Model.Item.StaminaReward)value, dest);
                break;
			case 227:
                Write((ProtoBuf.Model.Item.StaminaRewardBase)value, dest);
                break;
			case 228:
                Write((ProtoBuf.Model.Activity.StarCondition)value, dest);
                break;
			case 229:
                Write((ProtoBuf.Model.Other.SysSwitch)value, dest);
                break;
			case 230:
                Write((ProtoBuf.Model.Other.SysSwitch.EnumKeys)value, dest);
                break;
			case 231:
                Write((ProtoBuf.Model.Talent.Talent)value, dest);
                break;
			case 232:
                Write((ProtoBuf.Model.Talent.TalentBase)value, dest);
                break;
			case 233:
                Write((ProtoBuf.Model.Talent.TalentBase.EnumKeys)value, dest);
                break;
			case 234:
                Write((ProtoBuf.Model.Talent.TalentDraw)value, dest);
                break;
			case 235:
                Write((ProtoBuf.Model.Talent.TalentSkill)value, dest);
                break;
			case 236:
                Write((ProtoBuf.Model.Task.Task)value, dest);
                break;
			case 237:
                Write((ProtoBuf.Model.Task.TaskType)value, dest);
                break;
			case 238:
                Write((ProtoBuf.Model.Other.ToolResult)value, dest);
                break;
			case 239:
                Write((ProtoBuf.Model.Other.ToolResult.EnumKeys)value, dest);
                break;
			case 240:
                Write((ProtoBuf.Model.Tower.Tower)value, dest);
                break;
			case 241:
                Write((ProtoBuf.Model.Tower.TowerAward)value, dest);
                break;
			case 242:
                Write((ProtoBuf.Model.Tower.TowerNormalAward)value, dest);
                break;
			case 243:
                Write((ProtoBuf.Model.Activity.TrialBase)value, dest);
                break;
			case 244:
                Write((ProtoBuf.Model.Activity.TrialBase.EnumKeys)value, dest);
                break;
			case 245:
                Write((ProtoBuf.Model.Fight.Trialmove)value, dest);
                break;
			case 246:
                Write((ProtoBuf.Model.Upgrade.Upgrade)value, dest);
                break;
			case 247:
                Write((ProtoBuf.Model.Payment.Vip)value, dest);
                break;
			case 248:
                Write((ProtoBuf.Model.Payment.VipBase)value, dest);
                break;
			case 249:
                Write((ProtoBuf.Model.Payment.VipBase.EnumKeys)value, dest);
                break;
			case 250:
                Write((ProtoBuf.Model.Payment.VipCount)value, dest);
                break;
			case 251:
                Write((ProtoBuf.Model.Payment.VipFunction)value, dest);
                break;
			case 252:
                Write((ProtoBuf.Model.Payment.VipGift)value, dest);
                break;
			case 253:
                Write((ProtoBuf.Model.Mounts.VipMounts)value, dest);
                break;
			case 254:
                Write((ProtoBuf.Model.Activity.VipShow)value, dest);
                break;
			// 255 is the highest key, so the switch covers 256 types, numbered 0 through 255.
			// WelfareBase sorts last by name. A new type whose name sorts after it would take key
			// 256 and need a case after this one, while one that sorts earlier shifts all keys
			// from its position onward.
			case 255:
                Write((ProtoBuf.Model.Activity.WelfareBase)value, dest);
                break;

            }
        }
    }
}
