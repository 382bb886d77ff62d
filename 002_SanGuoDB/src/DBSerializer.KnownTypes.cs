/*
 * Builds, once per process, a lookup that gives each configuration-table type a small integer,
 * including the nested EnumKeys types of some tables. The static constructor of this protobuf-net
 * TypeModel subclass fills the shared knownTypes dictionary with 256 entries. They are numbered 0
 * through 255 with no gaps or repeats, so each integer stands for exactly one type and each type
 * for exactly one integer. The CLR finishes the constructor before any instance is created or any
 * static member is used, so every reader of knownTypes sees the complete table. Entries are listed
 * in alphabetical order of the type names without regard to case, and each nested EnumKeys entry
 * comes right after its outer type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
namespace SanGuo.DB
{
    public sealed partial class DBSerializer : TypeModel
    {
        /// <summary>
        /// The runtime calls this once, on first use of DBSerializer, and makes it thread-safe. If
        /// any statement inside throws, the exception is wrapped in a TypeInitializationException.
        /// DBSerializer then stays unusable for the rest of the process, and every later access
        /// throws again. So a bad entry here breaks all serialization, not just the one type.
        /// </summary>
        static DBSerializer()
        {
            // The initial capacity of 256 equals the number of Add calls below, indices 0 through
            // 255. All entries therefore fit without the dictionary resizing while it is being
            // filled. A 257th entry would still work, but the first Add past the capacity makes
            // the dictionary grow and rehash its contents.
            knownTypes = new Dictionary<Type, int>(256);
            // Add is used rather than the indexer, so listing the same type twice throws an
            // ArgumentException inside the static constructor instead of silently replacing the
            // earlier number. Numbering starts at 0 with this entry and goes up by one on each
            // following line.
            knownTypes.Add(typeof(ActiveRecruitbase), 0);
            knownTypes.Add(typeof(ActiveRecruitTimes), 1);
            knownTypes.Add(typeof(Activity), 2);
            knownTypes.Add(typeof(ActivityBase), 3);
            // A nested type is a separate Type object from its outer class, so it gets its own key
            // and its own number. Here ActivityBase is 3, ActivityBase.EnumKeys is 4 and
            // ActivityFight is 5. Every EnumKeys entry in the list follows the same pattern,
            // placed directly after its outer type.
            knownTypes.Add(typeof(ActivityBase.EnumKeys), 4);
            knownTypes.Add(typeof(ActivityFight), 5);
            knownTypes.Add(typeof(ActivityOpen), 6);
            knownTypes.Add(typeof(AllRank), 7);
            knownTypes.Add(typeof(Arena), 8);
            knownTypes.Add(typeof(ArenaBase), 9);
            knownTypes.Add(typeof(ArenaBase.EnumKeys), 10);
            knownTypes.Add(typeof(ArenaReward), 11);
            knownTypes.Add(typeof(ArenaTopReward), 12);
            knownTypes.Add(typeof(Artifact), 13);
            knownTypes.Add(typeof(ArtifactSlot), 14);
            knownTypes.Add(typeof(ArtifactStar), 15);
            knownTypes.Add(typeof(ArtifactStrengthen), 16);
            knownTypes.Add(typeof(ArtifactUpgrade), 17);
            knownTypes.Add(typeof(ArtifactWash), 18);
            knownTypes.Add(typeof(Awake), 19);
            knownTypes.Add(typeof(BackGift), 20);
            knownTypes.Add(typeof(BackLogin), 21);
            knownTypes.Add(typeof(BackPay), 22);
            knownTypes.Add(typeof(BossChallengeCost), 23);
            knownTypes.Add(typeof(BossDrop), 24);
            knownTypes.Add(typeof(BossReward), 25);
            knownTypes.Add(typeof(BuyDirect), 26);
            knownTypes.Add(typeof(CampActOpen), 27);
            knownTypes.Add(typeof(CampBase), 28);
            knownTypes.Add(typeof(CampBase.EnumKeys), 29);
            knownTypes.Add(typeof(CampBattleKillAward), 30);
            knownTypes.Add(typeof(CampBattlePersonalTask), 31);
            knownTypes.Add(typeof(CampBattleSlot), 32);
            knownTypes.Add(typeof(CampBattleSpot), 33);
            knownTypes.Add(typeof(CampBattleSpotLine), 34);
            knownTypes.Add(typeof(CampBattleTask), 35);
            knownTypes.Add(typeof(CampBattleTaskOpen), 36);
            knownTypes.Add(typeof(CampBattleTaskType), 37);
            knownTypes.Add(typeof(CampGrain), 38);
            knownTypes.Add(typeof(CampMine), 39);
            knownTypes.Add(typeof(CampMineProduction), 40);
            knownTypes.Add(typeof(CampMineScore), 41);
            knownTypes.Add(typeof(CampMineUnlock), 42);
            knownTypes.Add(typeof(CampMineUpgrade), 43);
            knownTypes.Add(typeof(CampOfficeRank), 44);
            knownTypes.Add(typeof(CampOfficeRight), 45);
            knownTypes.Add(typeof(CampPost), 46);
            knownTypes.Add(typeof(CampReward), 47);
            knownTypes.Add(typeof(CampRoleReward), 48);
            knownTypes.Add(typeof(CampThrough), 49);
            knownTypes.Add(typeof(CampThroughItem), 50);
            knownTypes.Add(typeof(CampTurntable), 51);
            knownTypes.Add(typeof(ChannelBase), 52);
            knownTypes.Add(typeof(Chapter), 53);
            knownTypes.Add(typeof(ChatBase), 54);
            knownTypes.Add(typeof(ChatBase.EnumKeys), 55);
            knownTypes.Add(typeof(ChatNotice), 56);
            knownTypes.Add(typeof(Coin), 57);
            knownTypes.Add(typeof(CoinPurchase), 58);
            knownTypes.Add(typeof(CostBase), 59);
            knownTypes.Add(typeof(DailySumPayReward), 60);
            // DBStoreList is 61, between DailySumPayReward at 60 and DepreFactor at 62. Under a
            // case-sensitive ordinal comparison, the capital B would have put it before
            // DailySumPayReward. This shows the list is ordered without regard to case, which is
            // the order to follow when placing a new type.
            knownTypes.Add(typeof(DBStoreList), 61);
            knownTypes.Add(typeof(DepreFactor), 62);
            knownTypes.Add(typeof(Dropbox), 63);
            knownTypes.Add(typeof(Email), 64);
            knownTypes.Add(typeof(EmailGM), 65);
            knownTypes.Add(typeof(Equip), 66);
            knownTypes.Add(typeof(EquipBase), 67);
            knownTypes.Add(typeof(EquipBase.EnumKeys), 68);
            knownTypes.Add(typeof(EquipCoinCost), 69);
            knownTypes.Add(typeof(EquipMaterialGroup), 70);
            knownTypes.Add(typeof(EquipRecycle), 71);
            knownTypes.Add(typeof(Errorcode), 72);
            knownTypes.Add(typeof(EventRecruit), 73);
            knownTypes.Add(typeof(Exchange), 74);
            knownTypes.Add(typeof(ExchangeBase), 75);
            knownTypes.Add(typeof(FemaleFirstName), 76);
            knownTypes.Add(typeof(FightBorn), 77);
            knownTypes.Add(typeof(FightSet), 78);
            knownTypes.Add(typeof(Form), 79);
            knownTypes.Add(typeof(FormRestrict), 80);
            knownTypes.Add(typeof(FormRestrict.EnumKeys), 81);
            knownTypes.Add(typeof(FragConvert), 82);
            knownTypes.Add(typeof(Function), 83);
            knownTypes.Add(typeof(FunctionOpen), 84);
            knownTypes.Add(typeof(FunctionOpen.EnumKeys), 85);
            knownTypes.Add(typeof(Fund), 86);
            knownTypes.Add(typeof(FundBase), 87);
            knownTypes.Add(typeof(Gem), 88);
            knownTypes.Add(typeof(Growing), 89);
            knownTypes.Add(typeof(GuideStep), 90);
            knownTypes.Add(typeof(GuideStep.EnumKeys), 91);
            knownTypes.Add(typeof(GuideSubStep), 92);
            knownTypes.Add(typeof(GuideSubStep.EnumKeys), 93);
            knownTypes.Add(typeof(GuildBase), 94);
            knownTypes.Add(typeof(GuildBase.EnumKeys), 95);
            knownTypes.Add(typeof(GuildBattleChat), 96);
            knownTypes.Add(typeof(GuildBattleCity), 97);
            knownTypes.Add(typeof(GuildBattleFight), 98);
            knownTypes.Add(typeof(GuildBattlePersonRank), 99);
            knownTypes.Add(typeof(GuildBattleRank), 100);
            knownTypes.Add(typeof(GuildBattleSeverPersonRank), 101);
            knownTypes.Add(typeof(GuildChapter), 102);
            knownTypes.Add(typeof(GuildChapterFight), 103);
            knownTypes.Add(typeof(GuildDungeon), 104);
            knownTypes.Add(typeof(GuildDungeonAward), 105);
            knownTypes.Add(typeof(GuildDungeonBoss), 106);
            knownTypes.Add(typeof(GuildDungeonSpot), 107);
            knownTypes.Add(typeof(GuildFlag), 108);
            knownTypes.Add(typeof(GuildFlagLv), 109);
            knownTypes.Add(typeof(GuildLog), 110);
            knownTypes.Add(typeof(GuildLog.EnumKeys), 111);
            knownTypes.Add(typeof(GuildLv), 112);
            knownTypes.Add(typeof(GuildMember), 113);
            knownTypes.Add(typeof(GuildQualifiction), 114);
            knownTypes.Add(typeof(Hero), 115);
            knownTypes.Add(typeof(HeroBase), 116);
            knownTypes.Add(typeof(HeroBase.EnumKeys), 117);
            knownTypes.Add(typeof(HeroExp), 118);
            knownTypes.Add(typeof(HeroGift), 119);
            knownTypes.Add(typeof(HeroGiftProp), 120);
            knownTypes.Add(typeof(HeroLabel), 121);
            knownTypes.Add(typeof(HeroRecycle), 122);
            knownTypes.Add(typeof(HeroSkin), 123);
            knownTypes.Add(typeof(HeroSoul), 124);
            knownTypes.Add(typeof(HeroStar), 125);
            knownTypes.Add(typeof(HeroStarRecycle), 126);
            // IDCount is 127, after HeroStarRecycle and before Introduce. Comparing without case,
            // "id" sorts before "in", so it sits where the case-insensitive rule puts it despite
            // its leading capitals.
            knownTypes.Add(typeof(IDCount), 127);
            knownTypes.Add(typeof(Introduce), 128);
            knownTypes.Add(typeof(Item), 129);
            knownTypes.Add(typeof(KickOutReason), 130);
            knownTypes.Add(typeof(Language), 131);
            // Types that share a name prefix still get distinct numbers: Language is 131, and the
            // four types after it are 132 through 135. The dictionary key is the Type itself, not
            // a name prefix, so related tables never collapse into one entry.
            knownTypes.Add(typeof(LanguageCN), 132);
            knownTypes.Add(typeof(LanguageEN), 133);
            knownTypes.Add(typeof(LanguageTA), 134);
            knownTypes.Add(typeof(LanguageVT), 135);
            knownTypes.Add(typeof(LastName), 136);
            knownTypes.Add(typeof(LevelUpReward), 137);
            knownTypes.Add(typeof(LoadingTips), 138);
            knownTypes.Add(typeof(LoginActReward), 139);
            knownTypes.Add(typeof(Lottery), 140);
            knownTypes.Add(typeof(LotteryBase), 141);
            knownTypes.Add(typeof(LuckyCircleBase), 142);
            knownTypes.Add(typeof(LuckyTurntable), 143);
            knownTypes.Add(typeof(LuckyTurntableBase), 144);
            knownTypes.Add(typeof(LuckyTurntableItems), 145);
            knownTypes.Add(typeof(LuckyTurntableValue), 146);
            knownTypes.Add(typeof(MaleFirstName), 147);
            knownTypes.Add(typeof(ModelSound), 148);
            knownTypes.Add(typeof(MonsterBase), 149);
            knownTypes.Add(typeof(MonsterProperty), 150);
            knownTypes.Add(typeof(MonsterStrength), 151);
            knownTypes.Add(typeof(Mounts), 152);
            knownTypes.Add(typeof(MountsEquip), 153);
            knownTypes.Add(typeof(MountsEquipment), 154);
            knownTypes.Add(typeof(MountsStar), 155);
            knownTypes.Add(typeof(MountsTrain), 156);
            knownTypes.Add(typeof(Mysticshop), 157);
            knownTypes.Add(typeof(MysticshopRefreshCost), 158);
            knownTypes.Add(typeof(NewYearActivity), 159);
            knownTypes.Add(typeof(Pay), 160);
            knownTypes.Add(typeof(PeakArena), 161);
            knownTypes.Add(typeof(PeakArenaBase), 162);
            knownTypes.Add(typeof(PeakArenaBase.EnumKeys), 163);
            knownTypes.Add(typeof(PeakArenaFormat), 164);
            knownTypes.Add(typeof(PeakArenaMatch), 165);
            knownTypes.Add(typeof(PeakArenaReward), 166);
            knownTypes.Add(typeof(Plot), 167);
            knownTypes.Add(typeof(PlotRole), 168);
            knownTypes.Add(typeof(PowerSet), 169);
            knownTypes.Add(typeof(PowerSet.EnumKeys), 170);
            knownTypes.Add(typeof(PromotionsBase), 171);
            knownTypes.Add(typeof(PromotionsBase.EnumKeys), 172);
            knownTypes.Add(typeof(PromotionsTurn), 173);
            knownTypes.Add(typeof(PushMessages), 174);
            knownTypes.Add(typeof(QuenchProp), 175);
            knownTypes.Add(typeof(QuenchRand), 176);
            knownTypes.Add(typeof(QuestionPoints), 177);
            knownTypes.Add(typeof(QuestionRank), 178);
            knownTypes.Add(typeof(Ranking), 179);
            knownTypes.Add(typeof(RecruitBase), 180);
            knownTypes.Add(typeof(RecruitBase.EnumKeys), 181);
            // The lowercase relics is 182, between RecruitBase.EnumKeys at 181 and RelicsStrength
            // at 183. It sits in the same case-insensitive order as the other names. Because
            // "relics" is a prefix of "RelicsStrength", it sorts first, and the RelicsTask and
            // RelicsUpgrade entries follow it.
            knownTypes.Add(typeof(relics), 182);
            knownTypes.Add(typeof(RelicsStrength), 183);
            knownTypes.Add(typeof(RelicsTask), 184);
            knownTypes.Add(typeof(RelicsUpgrade), 185);
            knownTypes.Add(typeof(RewardPreview), 186);
            knownTypes.Add(typeof(RideProperty), 187);
            knownTypes.Add(typeof(Rising), 188);
            knownTypes.Add(typeof(RoleBase), 189);
            knownTypes.Add(typeof(RoleBase.EnumKeys), 190);
            knownTypes.Add(typeof(RoleExp), 191);
            knownTypes.Add(typeof(RoleModel), 192);
            knownTypes.Add(typeof(RoleNameBase), 193);
            knownTypes.Add(typeof(RoleNameBase.EnumKeys), 194);
            knownTypes.Add(typeof(Scene), 195);
            knownTypes.Add(typeof(SevenDayShop), 196);
            knownTypes.Add(typeof(SevenDayTask), 197);
            knownTypes.Add(typeof(ShareBase), 198);
            knownTypes.Add(typeof(ShareBase.EnumKeys), 199);
            knownTypes.Add(typeof(ShieldWord), 200);
            // Shopitem, ShopReset and Shopturn take 201, 202 and 203. Ignoring case, the letters
            // after "Shop" are i, r and t, which gives that order even though the capitals differ.
            knownTypes.Add(typeof(Shopitem), 201);
            knownTypes.Add(typeof(ShopReset), 202);
            knownTypes.Add(typeof(Shopturn), 203);
            knownTypes.Add(typeof(SignPay), 204);
            knownTypes.Add(typeof(SignReward), 205);
            knownTypes.Add(typeof(Skill), 206);
            knownTypes.Add(typeof(SkillBase), 207);
            knownTypes.Add(typeof(SkillEffecSourceList), 208);
            knownTypes.Add(typeof(SkillElement), 209);
            knownTypes.Add(typeof(SkillGift), 210);
            knownTypes.Add(typeof(SkillPoint), 211);
            knownTypes.Add(typeof(SkillSound), 212);
            knownTypes.Add(typeof(SkillTree), 213);
            knownTypes.Add(typeof(Skin), 214);
            knownTypes.Add(typeof(SnowmanBase), 215);
            knownTypes.Add(typeof(SnowmanQuestion), 216);
            knownTypes.Add(typeof(SoulCost), 217);
            knownTypes.Add(typeof(SoulSkill), 218);
            knownTypes.Add(typeof(Sound), 219);
            knownTypes.Add(typeof(SoundGroup), 220);
            knownTypes.Add(typeof(SoundList), 221);
            knownTypes.Add(typeof(SpeBase), 222);
            knownTypes.Add(typeof(SpeRefCost), 223);
            knownTypes.Add(typeof(SpiritPurchase), 224);
            knownTypes.Add(typeof(StaminaPurchase), 225);
            knownTypes.Add(typeof(StaminaReward), 226);
            knownTypes.Add(typeof(StaminaRewardBase), 227);
            knownTypes.Add(typeof(StarCondition), 228);
            knownTypes.Add(typeof(SysSwitch), 229);
            knownTypes.Add(typeof(SysSwitch.EnumKeys), 230);
            knownTypes.Add(typeof(Talent), 231);
            knownTypes.Add(typeof(TalentBase), 232);
            knownTypes.Add(typeof(TalentBase.EnumKeys), 233);
            knownTypes.Add(typeof(TalentDraw), 234);
            knownTypes.Add(typeof(TalentSkill), 235);
            // Task here is whichever type named Task the compiler resolves from this namespace and
            // the imported usings. It is registered like any other table at 236, followed by
            // TaskType at 237.
            knownTypes.Add(typeof(Task), 236);
            knownTypes.Add(typeof(TaskType), 237);
            knownTypes.Add(typeof(ToolResult), 238);
            knownTypes.Add(typeof(ToolResult.EnumKeys), 239);
            knownTypes.Add(typeof(Tower), 240);
            knownTypes.Add(typeof(TowerAward), 241);
            knownTypes.Add(typeof(TowerNormalAward), 242);
            knownTypes.Add(typeof(TrialBase), 243);
            knownTypes.Add(typeof(TrialBase.EnumKeys), 244);
            knownTypes.Add(typeof(Trialmove), 245);
            knownTypes.Add(typeof(Upgrade), 246);
            knownTypes.Add(typeof(Vip), 247);
            knownTypes.Add(typeof(VipBase), 248);
            knownTypes.Add(typeof(VipBase.EnumKeys), 249);
            knownTypes.Add(typeof(VipCount), 250);
            knownTypes.Add(typeof(VipFunction), 251);
            knownTypes.Add(typeof(VipGift), 252);
            knownTypes.Add(typeof(VipMounts), 253);
            knownTypes.Add(typeof(VipShow), 254);
            // This is the last entry. WelfareBase takes 255, so the table holds exactly 256 types,
            // matching the capacity set at the start. A type appended after it would take 256. A
            // type inserted at its alphabetical place would take the number of the entry it
            // displaces, and every later entry would have to move up by one to keep the numbering
            // dense and in order. For example, a name sorting between VipShow and WelfareBase
            // would become 255 and push WelfareBase to 256.
            knownTypes.Add(typeof(WelfareBase), 255);
        }
    }
}
