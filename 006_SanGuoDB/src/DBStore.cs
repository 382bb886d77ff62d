/*
 * Holds one object's worth of in-memory lookup tables, each a Dictionary created empty when a
 * DBStore is constructed, along with a protected relative folder path, a load-mode flag, a
 * string-keyed map of XMLProtoInfo values and a DBStoreList instance. Most tables map an int key
 * to one record type. Nine of the record tables use a string key instead. Fourteen are two-level
 * tables whose outer int key leads to an inner int-keyed dictionary of the same record type as the
 * flat table declared just before it. No methods are declared here, so no call order is imposed,
 * and every field except the path is public, so any holder of the instance can read, fill, clear
 * or replace a table.
 */
using System.Collections.Generic;

namespace SanGuo.DB
{
    public partial class DBStore
    {
        /// <summary>
        /// The trailing slash means a file name concatenated straight onto this value lands inside
        /// the folder: "DB/" + "Hero.xml" gives "DB/Hero.xml", while "DB" + "Hero.xml" would give
        /// "DBHero.xml". Because it is relative, the .NET file APIs resolve it against the
        /// process's current working directory, not the executable's folder. Being protected, only
        /// DBStore and its subclasses can see it.
        /// </summary>
        protected string dbPath = "DB/";
        /// <summary>
        /// Constructed together with the store, so it is non-null right after construction. As a
        /// public field, any caller can still reassign it, including to null.
        /// </summary>
        public DBStoreList dbStoreList = new DBStoreList();
        /// <summary>
        /// Every new instance starts with true. It is a plain public field with no logic attached,
        /// so changing it does nothing by itself and only matters where it is tested.
        /// </summary>
        public bool loadFromXML = true;
        /// <summary>
        /// Uses the default string comparer, which is ordinal and case-sensitive: "Hero" and "hero"
        /// are separate keys. A null key throws ArgumentNullException. Add with an existing key
        /// throws ArgumentException, while assigning through the indexer silently replaces the old
        /// value.
        /// </summary>
        public Dictionary<string, XMLProtoInfo> xmlProtoInfos = new Dictionary<string, XMLProtoInfo>();
        #region DataStroe
        /// <summary>
        /// Shared rules for every int-keyed table in this region. Reading with the indexer on a
        /// missing key throws KeyNotFoundException. TryGetValue returns false and leaves the out
        /// value at its default. Add(5, x) twice throws, but table[5] = x twice keeps only the
        /// second x. Key 0 and negative ints are ordinary keys with no special treatment.
        /// </summary>
        public Dictionary<int, ActiveRecruitTimes> mActiveRecruitTimesDic = new Dictionary<int, ActiveRecruitTimes>();
        public Dictionary<int, ActiveRecruitbase> mActiveRecruitbaseDic = new Dictionary<int, ActiveRecruitbase>();
        /// <summary>
        /// Activity and ActivityBase records live in separate dictionaries. A key present in one
        /// says nothing about the other, so each lookup must be checked on its own.
        /// </summary>
        public Dictionary<int, Activity> mActivityDic = new Dictionary<int, Activity>();
        public Dictionary<int, ActivityBase> mActivityBaseDic = new Dictionary<int, ActivityBase>();
        public Dictionary<int, ActivityFight> mActivityFightDic = new Dictionary<int, ActivityFight>();
        public Dictionary<int, ActivityOpen> mActivityOpenDic = new Dictionary<int, ActivityOpen>();
        /// <summary>
        /// Each table is an instance field, not static, so two DBStore objects never share entries.
        /// Filling one store leaves another store's tables empty.
        /// </summary>
        public Dictionary<int, AllRank> mAllRankDic = new Dictionary<int, AllRank>();
        public Dictionary<int, Arena> mArenaDic = new Dictionary<int, Arena>();
        public Dictionary<int, ArenaBase> mArenaBaseDic = new Dictionary<int, ArenaBase>();
        public Dictionary<int, ArenaReward> mArenaRewardDic = new Dictionary<int, ArenaReward>();
        public Dictionary<int, ArenaTopReward> mArenaTopRewardDic = new Dictionary<int, ArenaTopReward>();
        /// <summary>
        /// Artifact, ArtifactSlot, ArtifactStar and the following Artifact tables are independent
        /// collections. Entries in one are not checked against or linked to entries in another.
        /// </summary>
        public Dictionary<int, Artifact> mArtifactDic = new Dictionary<int, Artifact>();
        public Dictionary<int, ArtifactSlot> mArtifactSlotDic = new Dictionary<int, ArtifactSlot>();
        public Dictionary<int, ArtifactStar> mArtifactStarDic = new Dictionary<int, ArtifactStar>();
        /// <summary>
        /// This is the first of the fourteen two-level tables. The initializer creates only the
        /// outer dictionary, so no inner dictionary exists for any outer key until one is created.
        /// To store a record under outer key 3 and inner key 7, a caller needs an inner dictionary
        /// for key 3 (creating it if TryGetValue(3, ...) returns false) and then sets inner[7].
        /// Writing mArtifactStarDicDic[3][7] on an empty table throws KeyNotFoundException at the
        /// outer lookup.
        /// </summary>
        public Dictionary<int, Dictionary<int, ArtifactStar>> mArtifactStarDicDic = new Dictionary<int, Dictionary<int, ArtifactStar>>();
        public Dictionary<int, ArtifactStrengthen> mArtifactStrengthenDic = new Dictionary<int, ArtifactStrengthen>();
        /// <summary>
        /// The flat mArtifactStrengthenDic and this nested table are separate collections. Adding,
        /// replacing or removing an entry in one leaves the other unchanged, so both must be
        /// updated together wherever both are meant to agree.
        /// </summary>
        public Dictionary<int, Dictionary<int, ArtifactStrengthen>> mArtifactStrengthenDicDic = new Dictionary<int, Dictionary<int, ArtifactStrengthen>>();
        public Dictionary<int, ArtifactUpgrade> mArtifactUpgradeDic = new Dictionary<int, ArtifactUpgrade>();
        public Dictionary<int, ArtifactWash> mArtifactWashDic = new Dictionary<int, ArtifactWash>();
        public Dictionary<int, Awake> mAwakeDic = new Dictionary<int, Awake>();
        /// <summary>
        /// A two-level read can fail at either level. With outer key 2 present but inner key 9
        /// absent, mAwakeDicDic[2] succeeds and the following [9] throws. Calling TryGetValue at
        /// each level avoids both exceptions.
        /// </summary>
        public Dictionary<int, Dictionary<int, Awake>> mAwakeDicDic = new Dictionary<int, Dictionary<int, Awake>>();
        public Dictionary<int, BackGift> mBackGiftDic = new Dictionary<int, BackGift>();
        public Dictionary<int, BackLogin> mBackLoginDic = new Dictionary<int, BackLogin>();
        public Dictionary<int, BackPay> mBackPayDic = new Dictionary<int, BackPay>();
        /// <summary>
        /// The Boss tables (cost, drop, reward) hold different record types in separate
        /// dictionaries. A key shared between them is only a coincidence of the data placed there,
        /// not something the dictionaries enforce.
        /// </summary>
        public Dictionary<int, BossChallengeCost> mBossChallengeCostDic = new Dictionary<int, BossChallengeCost>();
        public Dictionary<int, BossDrop> mBossDropDic = new Dictionary<int, BossDrop>();
        public Dictionary<int, BossReward> mBossRewardDic = new Dictionary<int, BossReward>();
        public Dictionary<int, BuyDirect> mBuyDirectDic = new Dictionary<int, BuyDirect>();
        /// <summary>
        /// The Camp group is the longest run of related tables here. Each is still an independent
        /// int-keyed dictionary with its own key space.
        /// </summary>
        public Dictionary<int, CampActOpen> mCampActOpenDic = new Dictionary<int, CampActOpen>();
        public Dictionary<int, CampBase> mCampBaseDic = new Dictionary<int, CampBase>();
        public Dictionary<int, CampBattleKillAward> mCampBattleKillAwardDic = new Dictionary<int, CampBattleKillAward>();
        public Dictionary<int, CampBattlePersonalTask> mCampBattlePersonalTaskDic = new Dictionary<int, CampBattlePersonalTask>();
        public Dictionary<int, CampBattleSlot> mCampBattleSlotDic = new Dictionary<int, CampBattleSlot>();
        public Dictionary<int, CampBattleSpot> mCampBattleSpotDic = new Dictionary<int, CampBattleSpot>();
        public Dictionary<int, CampBattleSpotLine> mCampBattleSpotLineDic = new Dictionary<int, CampBattleSpotLine>();
        public Dictionary<int, CampBattleTask> mCampBattleTaskDic = new Dictionary<int, CampBattleTask>();
        public Dictionary<int, CampBattleTaskOpen> mCampBattleTaskOpenDic = new Dictionary<int, CampBattleTaskOpen>();
        public Dictionary<int, CampBattleTaskType> mCampBattleTaskTypeDic = new Dictionary<int, CampBattleTaskType>();
        public Dictionary<int, CampGrain> mCampGrainDic = new Dictionary<int, CampGrain>();
        public Dictionary<int, CampMine> mCampMineDic = new Dictionary<int, CampMine>();
        public Dictionary<int, CampMineProduction> mCampMineProductionDic = new Dictionary<int, CampMineProduction>();
        public Dictionary<int, CampMineScore> mCampMineScoreDic = new Dictionary<int, CampMineScore>();
        public Dictionary<int, CampMineUnlock> mCampMineUnlockDic = new Dictionary<int, CampMineUnlock>();
        public Dictionary<int, CampMineUpgrade> mCampMineUpgradeDic = new Dictionary<int, CampMineUpgrade>();
        public Dictionary<int, CampOfficeRank> mCampOfficeRankDic = new Dictionary<int, CampOfficeRank>();
        public Dictionary<int, CampOfficeRight> mCampOfficeRightDic = new Dictionary<int, CampOfficeRight>();
        public Dictionary<int, CampPost> mCampPostDic = new Dictionary<int, CampPost>();
        public Dictionary<int, CampReward> mCampRewardDic = new Dictionary<int, CampReward>();
        public Dictionary<int, CampRoleReward> mCampRoleRewardDic = new Dictionary<int, CampRoleReward>();
        public Dictionary<int, CampThrough> mCampThroughDic = new Dictionary<int, CampThrough>();
        public Dictionary<int, CampThroughItem> mCampThroughItemDic = new Dictionary<int, CampThroughItem>();
        /// <summary>
        /// Enumerating this outer table yields KeyValuePair entries whose Value is a whole inner
        /// dictionary. Dictionary enumeration order is not specified, so outer keys added as 3, 1,
        /// 2 need not come back as 1, 2, 3. Any code that depends on order has to sort.
        /// </summary>
        public Dictionary<int, Dictionary<int, CampThroughItem>> mCampThroughItemDicDic = new Dictionary<int, Dictionary<int, CampThroughItem>>();
        public Dictionary<int, CampTurntable> mCampTurntableDic = new Dictionary<int, CampTurntable>();
        public Dictionary<int, ChannelBase> mChannelBaseDic = new Dictionary<int, ChannelBase>();
        public Dictionary<int, Chapter> mChapterDic = new Dictionary<int, Chapter>();
        public Dictionary<int, ChatBase> mChatBaseDic = new Dictionary<int, ChatBase>();
        public Dictionary<int, ChatNotice> mChatNoticeDic = new Dictionary<int, ChatNotice>();
        public Dictionary<int, Coin> mCoinDic = new Dictionary<int, Coin>();
        public Dictionary<int, CoinPurchase> mCoinPurchaseDic = new Dictionary<int, CoinPurchase>();
        public Dictionary<int, CostBase> mCostBaseDic = new Dictionary<int, CostBase>();
        public Dictionary<int, DailySumPayReward> mDailySumPayRewardDic = new Dictionary<int, DailySumPayReward>();
        public Dictionary<int, DepreFactor> mDepreFactorDic = new Dictionary<int, DepreFactor>();
        /// <summary>
        /// Count reports the number of stored keys, not the highest key. With keys 1, 5 and 100,
        /// Count is 3, so it cannot stand in for a range bound when iterating by index.
        /// </summary>
        public Dictionary<int, Dropbox> mDropboxDic = new Dictionary<int, Dropbox>();
        public Dictionary<int, Email> mEmailDic = new Dictionary<int, Email>();
        public Dictionary<int, EmailGM> mEmailGMDic = new Dictionary<int, EmailGM>();
        public Dictionary<int, Equip> mEquipDic = new Dictionary<int, Equip>();
        public Dictionary<int, EquipBase> mEquipBaseDic = new Dictionary<int, EquipBase>();
        public Dictionary<int, EquipCoinCost> mEquipCoinCostDic = new Dictionary<int, EquipCoinCost>();
        public Dictionary<int, EquipMaterialGroup> mEquipMaterialGroupDic = new Dictionary<int, EquipMaterialGroup>();
        public Dictionary<int, EquipRecycle> mEquipRecycleDic = new Dictionary<int, EquipRecycle>();
        /// <summary>
        /// Checking with ContainsKey and then reading with the indexer costs two hash lookups.
        /// TryGetValue gets the same result with one.
        /// </summary>
        public Dictionary<int, Errorcode> mErrorcodeDic = new Dictionary<int, Errorcode>();
        public Dictionary<int, EventRecruit> mEventRecruitDic = new Dictionary<int, EventRecruit>();
        public Dictionary<int, Exchange> mExchangeDic = new Dictionary<int, Exchange>();
        public Dictionary<int, ExchangeBase> mExchangeBaseDic = new Dictionary<int, ExchangeBase>();
        public Dictionary<int, FemaleFirstName> mFemaleFirstNameDic = new Dictionary<int, FemaleFirstName>();
        public Dictionary<int, FightBorn> mFightBornDic = new Dictionary<int, FightBorn>();
        public Dictionary<int, FightSet> mFightSetDic = new Dictionary<int, FightSet>();
        public Dictionary<int, Form> mFormDic = new Dictionary<int, Form>();
        public Dictionary<int, FormRestrict> mFormRestrictDic = new Dictionary<int, FormRestrict>();
        public Dictionary<int, FragConvert> mFragConvertDic = new Dictionary<int, FragConvert>();
        public Dictionary<int, Function> mFunctionDic = new Dictionary<int, Function>();
        public Dictionary<int, FunctionOpen> mFunctionOpenDic = new Dictionary<int, FunctionOpen>();
        public Dictionary<int, Fund> mFundDic = new Dictionary<int, Fund>();
        public Dictionary<int, FundBase> mFundBaseDic = new Dictionary<int, FundBase>();
        /// <summary>
        /// Dictionary is not safe for concurrent writes. Many readers with no writer are fine, but
        /// a write racing with any other access can corrupt the table or throw. Tables filled once
        /// and then only read avoid that hazard.
        /// </summary>
        public Dictionary<int, Gem> mGemDic = new Dictionary<int, Gem>();
        public Dictionary<int, Growing> mGrowingDic = new Dictionary<int, Growing>();
        public Dictionary<int, GuideStep> mGuideStepDic = new Dictionary<int, GuideStep>();
        public Dictionary<int, GuideSubStep> mGuideSubStepDic = new Dictionary<int, GuideSubStep>();
        public Dictionary<int, GuildBase> mGuildBaseDic = new Dictionary<int, GuildBase>();
        public Dictionary<int, GuildBattleChat> mGuildBattleChatDic = new Dictionary<int, GuildBattleChat>();
        public Dictionary<int, GuildBattleCity> mGuildBattleCityDic = new Dictionary<int, GuildBattleCity>();
        public Dictionary<int, GuildBattleFight> mGuildBattleFightDic = new Dictionary<int, GuildBattleFight>();
        public Dictionary<int, GuildBattlePersonRank> mGuildBattlePersonRankDic = new Dictionary<int, GuildBattlePersonRank>();
        public Dictionary<int, GuildBattleRank> mGuildBattleRankDic = new Dictionary<int, GuildBattleRank>();
        public Dictionary<int, GuildBattleSeverPersonRank> mGuildBattleSeverPersonRankDic = new Dictionary<int, GuildBattleSeverPersonRank>();
        public Dictionary<int, GuildChapter> mGuildChapterDic = new Dictionary<int, GuildChapter>();
        public Dictionary<int, GuildChapterFight> mGuildChapterFightDic = new Dictionary<int, GuildChapterFight>();
        public Dictionary<int, GuildDungeon> mGuildDungeonDic = new Dictionary<int, GuildDungeon>();
        public Dictionary<int, GuildDungeonAward> mGuildDungeonAwardDic = new Dictionary<int, GuildDungeonAward>();
        public Dictionary<int, GuildDungeonBoss> mGuildDungeonBossDic = new Dictionary<int, GuildDungeonBoss>();
        public Dictionary<int, GuildDungeonSpot> mGuildDungeonSpotDic = new Dictionary<int, GuildDungeonSpot>();
        public Dictionary<int, GuildFlag> mGuildFlagDic = new Dictionary<int, GuildFlag>();
        public Dictionary<int, GuildFlagLv> mGuildFlagLvDic = new Dictionary<int, GuildFlagLv>();
        public Dictionary<int, GuildLog> mGuildLogDic = new Dictionary<int, GuildLog>();
        public Dictionary<int, GuildLv> mGuildLvDic = new Dictionary<int, GuildLv>();
        public Dictionary<int, GuildMember> mGuildMemberDic = new Dictionary<int, GuildMember>();
        public Dictionary<int, GuildQualifiction> mGuildQualifictionDic = new Dictionary<int, GuildQualifiction>();
        /// <summary>
        /// Hero and HeroBase sit next to each other but are distinct tables. The same int key can
        /// map to unrelated records in each.
        /// </summary>
        public Dictionary<int, Hero> mHeroDic = new Dictionary<int, Hero>();
        public Dictionary<int, HeroBase> mHeroBaseDic = new Dictionary<int, HeroBase>();
        public Dictionary<int, HeroExp> mHeroExpDic = new Dictionary<int, HeroExp>();
        /// <summary>
        /// Same two-level layout as the other DicDic fields. An outer key whose inner dictionary
        /// was created but left empty reports ContainsKey true at the outer level, yet every inner
        /// lookup under it fails.
        /// </summary>
        public Dictionary<int, Dictionary<int, HeroExp>> mHeroExpDicDic = new Dictionary<int, Dictionary<int, HeroExp>>();
        public Dictionary<int, HeroGift> mHeroGiftDic = new Dictionary<int, HeroGift>();
        public Dictionary<int, HeroGiftProp> mHeroGiftPropDic = new Dictionary<int, HeroGiftProp>();
        public Dictionary<int, HeroLabel> mHeroLabelDic = new Dictionary<int, HeroLabel>();
        public Dictionary<int, HeroRecycle> mHeroRecycleDic = new Dictionary<int, HeroRecycle>();
        public Dictionary<int, HeroSkin> mHeroSkinDic = new Dictionary<int, HeroSkin>();
        public Dictionary<int, HeroSoul> mHeroSoulDic = new Dictionary<int, HeroSoul>();
        public Dictionary<int, HeroStar> mHeroStarDic = new Dictionary<int, HeroStar>();
        public Dictionary<int, Dictionary<int, HeroStar>> mHeroStarDicDic = new Dictionary<int, Dictionary<int, HeroStar>>();
        public Dictionary<int, HeroStarRecycle> mHeroStarRecycleDic = new Dictionary<int, HeroStarRecycle>();
        /// <summary>
        /// A nested table for HeroStarRecycle, paired with the flat one just above. Clearing the
        /// flat table does not clear this one, and clearing this outer table drops all of its inner
        /// dictionaries at once.
        /// </summary>
        public Dictionary<int, Dictionary<int, HeroStarRecycle>> mHeroStarRecycleDicDic = new Dictionary<int, Dictionary<int, HeroStarRecycle>>();
        public Dictionary<int, Introduce> mIntroduceDic = new Dictionary<int, Introduce>();
        public Dictionary<int, Dictionary<int, Introduce>> mIntroduceDicDic = new Dictionary<int, Dictionary<int, Introduce>>();
        public Dictionary<int, Item> mItemDic = new Dictionary<int, Item>();
        public Dictionary<int, KickOutReason> mKickOutReasonDic = new Dictionary<int, KickOutReason>();
        /// <summary>
        /// Language tables are keyed by string, with one dictionary per record type (Language,
        /// LanguageCN, LanguageEN, LanguageTA, LanguageVT). A key present in one of them may be
        /// absent from another, so a lookup in one table should not assume success from another.
        /// Comparison is ordinal and case-sensitive: "Title" and "title" are different keys.
        /// </summary>
        public Dictionary<string, Language> mLanguageDic = new Dictionary<string, Language>();
        public Dictionary<string, LanguageCN> mLanguageCNDic = new Dictionary<string, LanguageCN>();
        public Dictionary<string, LanguageEN> mLanguageENDic = new Dictionary<string, LanguageEN>();
        public Dictionary<string, LanguageTA> mLanguageTADic = new Dictionary<string, LanguageTA>();
        public Dictionary<string, LanguageVT> mLanguageVTDic = new Dictionary<string, LanguageVT>();
        public Dictionary<int, LastName> mLastNameDic = new Dictionary<int, LastName>();
        public Dictionary<int, LevelUpReward> mLevelUpRewardDic = new Dictionary<int, LevelUpReward>();
        public Dictionary<int, LoadingTips> mLoadingTipsDic = new Dictionary<int, LoadingTips>();
        public Dictionary<int, LoginActReward> mLoginActRewardDic = new Dictionary<int, LoginActReward>();
        public Dictionary<int, Lottery> mLotteryDic = new Dictionary<int, Lottery>();
        public Dictionary<int, LotteryBase> mLotteryBaseDic = new Dictionary<int, LotteryBase>();
        public Dictionary<int, LuckyCircleBase> mLuckyCircleBaseDic = new Dictionary<int, LuckyCircleBase>();
        public Dictionary<int, LuckyTurntable> mLuckyTurntableDic = new Dictionary<int, LuckyTurntable>();
        public Dictionary<int, LuckyTurntableBase> mLuckyTurntableBaseDic = new Dictionary<int, LuckyTurntableBase>();
        public Dictionary<int, LuckyTurntableItems> mLuckyTurntableItemsDic = new Dictionary<int, LuckyTurntableItems>();
        public Dictionary<int, LuckyTurntableValue> mLuckyTurntableValueDic = new Dictionary<int, LuckyTurntableValue>();
        public Dictionary<int, MaleFirstName> mMaleFirstNameDic = new Dictionary<int, MaleFirstName>();
        /// <summary>
        /// String key with default ordinal comparison. Keys differing only by case or by trailing
        /// spaces, such as "a" and "a ", are stored as separate entries.
        /// </summary>
        public Dictionary<string, ModelSound> mModelSoundDic = new Dictionary<string, ModelSound>();
        public Dictionary<int, MonsterBase> mMonsterBaseDic = new Dictionary<int, MonsterBase>();
        public Dictionary<int, MonsterProperty> mMonsterPropertyDic = new Dictionary<int, MonsterProperty>();
        public Dictionary<int, MonsterStrength> mMonsterStrengthDic = new Dictionary<int, MonsterStrength>();
        public Dictionary<int, Mounts> mMountsDic = new Dictionary<int, Mounts>();
        public Dictionary<int, MountsEquip> mMountsEquipDic = new Dictionary<int, MountsEquip>();
        public Dictionary<int, MountsEquipment> mMountsEquipmentDic = new Dictionary<int, MountsEquipment>();
        public Dictionary<int, MountsStar> mMountsStarDic = new Dictionary<int, MountsStar>();
        public Dictionary<int, MountsTrain> mMountsTrainDic = new Dictionary<int, MountsTrain>();
        public Dictionary<int, Mysticshop> mMysticshopDic = new Dictionary<int, Mysticshop>();
        public Dictionary<int, MysticshopRefreshCost> mMysticshopRefreshCostDic = new Dictionary<int, MysticshopRefreshCost>();
        public Dictionary<int, NewYearActivity> mNewYearActivityDic = new Dictionary<int, NewYearActivity>();
        public Dictionary<int, Pay> mPayDic = new Dictionary<int, Pay>();
        public Dictionary<int, PeakArena> mPeakArenaDic = new Dictionary<int, PeakArena>();
        public Dictionary<int, PeakArenaBase> mPeakArenaBaseDic = new Dictionary<int, PeakArenaBase>();
        public Dictionary<int, PeakArenaFormat> mPeakArenaFormatDic = new Dictionary<int, PeakArenaFormat>();
        public Dictionary<int, PeakArenaMatch> mPeakArenaMatchDic = new Dictionary<int, PeakArenaMatch>();
        public Dictionary<int, PeakArenaReward> mPeakArenaRewardDic = new Dictionary<int, PeakArenaReward>();
        public Dictionary<int, Plot> mPlotDic = new Dictionary<int, Plot>();
        public Dictionary<int, PlotRole> mPlotRoleDic = new Dictionary<int, PlotRole>();
        public Dictionary<int, PowerSet> mPowerSetDic = new Dictionary<int, PowerSet>();
        public Dictionary<int, PromotionsBase> mPromotionsBaseDic = new Dictionary<int, PromotionsBase>();
        public Dictionary<int, PromotionsTurn> mPromotionsTurnDic = new Dictionary<int, PromotionsTurn>();
        public Dictionary<int, PushMessages> mPushMessagesDic = new Dictionary<int, PushMessages>();
        public Dictionary<int, QuenchProp> mQuenchPropDic = new Dictionary<int, QuenchProp>();
        public Dictionary<int, QuenchRand> mQuenchRandDic = new Dictionary<int, QuenchRand>();
        public Dictionary<int, QuestionPoints> mQuestionPointsDic = new Dictionary<int, QuestionPoints>();
        public Dictionary<int, QuestionRank> mQuestionRankDic = new Dictionary<int, QuestionRank>();
        public Dictionary<int, Ranking> mRankingDic = new Dictionary<int, Ranking>();
        public Dictionary<int, RecruitBase> mRecruitBaseDic = new Dictionary<int, RecruitBase>();
        public Dictionary<int, RelicsStrength> mRelicsStrengthDic = new Dictionary<int, RelicsStrength>();
        /// <summary>
        /// Another flat-plus-nested pair, for RelicsStrength. As with every DicDic, inner
        /// dictionaries are created by whoever fills the table, never by the field initializer.
        /// </summary>
        public Dictionary<int, Dictionary<int, RelicsStrength>> mRelicsStrengthDicDic = new Dictionary<int, Dictionary<int, RelicsStrength>>();
        public Dictionary<int, RelicsTask> mRelicsTaskDic = new Dictionary<int, RelicsTask>();
        public Dictionary<int, RelicsUpgrade> mRelicsUpgradeDic = new Dictionary<int, RelicsUpgrade>();
        /// <summary>
        /// RelicsUpgrade likewise has a flat table above and this two-level table. Replacing
        /// inner[k] in one inner dictionary leaves the flat table's entry for the same record
        /// untouched.
        /// </summary>
        public Dictionary<int, Dictionary<int, RelicsUpgrade>> mRelicsUpgradeDicDic = new Dictionary<int, Dictionary<int, RelicsUpgrade>>();
        public Dictionary<int, RewardPreview> mRewardPreviewDic = new Dictionary<int, RewardPreview>();
        public Dictionary<int, RideProperty> mRidePropertyDic = new Dictionary<int, RideProperty>();
        public Dictionary<int, Rising> mRisingDic = new Dictionary<int, Rising>();
        public Dictionary<int, RoleBase> mRoleBaseDic = new Dictionary<int, RoleBase>();
        public Dictionary<int, RoleExp> mRoleExpDic = new Dictionary<int, RoleExp>();
        public Dictionary<int, RoleModel> mRoleModelDic = new Dictionary<int, RoleModel>();
        public Dictionary<int, RoleNameBase> mRoleNameBaseDic = new Dictionary<int, RoleNameBase>();
        public Dictionary<int, Scene> mSceneDic = new Dictionary<int, Scene>();
        public Dictionary<int, SevenDayShop> mSevenDayShopDic = new Dictionary<int, SevenDayShop>();
        public Dictionary<int, SevenDayTask> mSevenDayTaskDic = new Dictionary<int, SevenDayTask>();
        public Dictionary<int, ShareBase> mShareBaseDic = new Dictionary<int, ShareBase>();
        public Dictionary<int, ShieldWord> mShieldWordDic = new Dictionary<int, ShieldWord>();
        public Dictionary<int, ShopReset> mShopResetDic = new Dictionary<int, ShopReset>();
        public Dictionary<int, Shopitem> mShopitemDic = new Dictionary<int, Shopitem>();
        /// <summary>
        /// The nested Shopitem table groups entries under an outer int key. Removing an inner key
        /// can leave an empty inner dictionary behind, which still appears when enumerating the
        /// outer table.
        /// </summary>
        public Dictionary<int, Dictionary<int, Shopitem>> mShopitemDicDic = new Dictionary<int, Dictionary<int, Shopitem>>();
        public Dictionary<int, Shopturn> mShopturnDic = new Dictionary<int, Shopturn>();
        public Dictionary<int, SignPay> mSignPayDic = new Dictionary<int, SignPay>();
        public Dictionary<int, SignReward> mSignRewardDic = new Dictionary<int, SignReward>();
        public Dictionary<int, Skill> mSkillDic = new Dictionary<int, Skill>();
        public Dictionary<int, SkillBase> mSkillBaseDic = new Dictionary<int, SkillBase>();
        /// <summary>
        /// One of the nine string-keyed record tables. A null key throws ArgumentNullException on
        /// Add, on indexer access and on TryGetValue alike.
        /// </summary>
        public Dictionary<string, SkillEffecSourceList> mSkillEffecSourceListDic = new Dictionary<string, SkillEffecSourceList>();
        public Dictionary<int, SkillElement> mSkillElementDic = new Dictionary<int, SkillElement>();
        public Dictionary<int, SkillGift> mSkillGiftDic = new Dictionary<int, SkillGift>();
        public Dictionary<int, SkillPoint> mSkillPointDic = new Dictionary<int, SkillPoint>();
        public Dictionary<string, SkillSound> mSkillSoundDic = new Dictionary<string, SkillSound>();
        public Dictionary<int, SkillTree> mSkillTreeDic = new Dictionary<int, SkillTree>();
        public Dictionary<int, Skin> mSkinDic = new Dictionary<int, Skin>();
        public Dictionary<int, SnowmanBase> mSnowmanBaseDic = new Dictionary<int, SnowmanBase>();
        public Dictionary<int, SnowmanQuestion> mSnowmanQuestionDic = new Dictionary<int, SnowmanQuestion>();
        /// <summary>
        /// Holds records of the type named relics, separate from the RelicsStrength, RelicsTask and
        /// RelicsUpgrade types above. It is an ordinary int-keyed table with no link to theirs.
        /// </summary>
        public Dictionary<int, relics> mrelicsDic = new Dictionary<int, relics>();
        public Dictionary<int, SoulCost> mSoulCostDic = new Dictionary<int, SoulCost>();
        /// <summary>
        /// SoulCost and SoulSkill below each come as a flat table followed by a two-level table. A
        /// record can be reached by a single key in the flat one and by an outer and inner key pair
        /// in the nested one.
        /// </summary>
        public Dictionary<int, Dictionary<int, SoulCost>> mSoulCostDicDic = new Dictionary<int, Dictionary<int, SoulCost>>();
        public Dictionary<int, SoulSkill> mSoulSkillDic = new Dictionary<int, SoulSkill>();
        public Dictionary<int, Dictionary<int, SoulSkill>> mSoulSkillDicDic = new Dictionary<int, Dictionary<int, SoulSkill>>();
        public Dictionary<int, Sound> mSoundDic = new Dictionary<int, Sound>();
        public Dictionary<int, SoundGroup> mSoundGroupDic = new Dictionary<int, SoundGroup>();
        /// <summary>
        /// mSoundDic above is keyed by int, while this table is keyed by string. Both also differ
        /// in record type from SoundGroup, so a value found in one cannot be looked up in another
        /// by reusing its key.
        /// </summary>
        public Dictionary<string, SoundList> mSoundListDic = new Dictionary<string, SoundList>();
        public Dictionary<int, SpeBase> mSpeBaseDic = new Dictionary<int, SpeBase>();
        public Dictionary<int, SpeRefCost> mSpeRefCostDic = new Dictionary<int, SpeRefCost>();
        public Dictionary<int, SpiritPurchase> mSpiritPurchaseDic = new Dictionary<int, SpiritPurchase>();
        public Dictionary<int, StaminaPurchase> mStaminaPurchaseDic = new Dictionary<int, StaminaPurchase>();
        public Dictionary<int, StaminaReward> mStaminaRewardDic = new Dictionary<int, StaminaReward>();
        public Dictionary<int, StaminaRewardBase> mStaminaRewardBaseDic = new Dictionary<int, StaminaRewardBase>();
        public Dictionary<int, StarCondition> mStarConditionDic = new Dictionary<int, StarCondition>();
        public Dictionary<int, SysSwitch> mSysSwitchDic = new Dictionary<int, SysSwitch>();
        public Dictionary<int, Talent> mTalentDic = new Dictionary<int, Talent>();
        /// <summary>
        /// The last of the fourteen two-level tables. Inner dictionaries get the default int
        /// comparer, like every other inner dictionary here.
        /// </summary>
        public Dictionary<int, Dictionary<int, Talent>> mTalentDicDic = new Dictionary<int, Dictionary<int, Talent>>();
        public Dictionary<int, TalentBase> mTalentBaseDic = new Dictionary<int, TalentBase>();
        public Dictionary<int, TalentDraw> mTalentDrawDic = new Dictionary<int, TalentDraw>();
        public Dictionary<int, TalentSkill> mTalentSkillDic = new Dictionary<int, TalentSkill>();
        /// <summary>
        /// Only System.Collections.Generic is imported, so Task here cannot bind to
        /// System.Threading.Tasks.Task. Adding that using directive could change which type the
        /// name refers to or make it ambiguous, depending on where this Task type is declared.
        /// </summary>
        public Dictionary<int, Task> mTaskDic = new Dictionary<int, Task>();
        public Dictionary<int, TaskType> mTaskTypeDic = new Dictionary<int, TaskType>();
        public Dictionary<int, ToolResult> mToolResultDic = new Dictionary<int, ToolResult>();
        public Dictionary<int, Tower> mTowerDic = new Dictionary<int, Tower>();
        public Dictionary<int, TowerAward> mTowerAwardDic = new Dictionary<int, TowerAward>();
        public Dictionary<int, TowerNormalAward> mTowerNormalAwardDic = new Dictionary<int, TowerNormalAward>();
        public Dictionary<int, TrialBase> mTrialBaseDic = new Dictionary<int, TrialBase>();
        public Dictionary<int, Trialmove> mTrialmoveDic = new Dictionary<int, Trialmove>();
        public Dictionary<int, Upgrade> mUpgradeDic = new Dictionary<int, Upgrade>();
        /// <summary>
        /// The Vip tables hold seven different record types, each in its own dictionary keyed
        /// independently.
        /// </summary>
        public Dictionary<int, Vip> mVipDic = new Dictionary<int, Vip>();
        public Dictionary<int, VipBase> mVipBaseDic = new Dictionary<int, VipBase>();
        public Dictionary<int, VipCount> mVipCountDic = new Dictionary<int, VipCount>();
        public Dictionary<int, VipFunction> mVipFunctionDic = new Dictionary<int, VipFunction>();
        public Dictionary<int, VipGift> mVipGiftDic = new Dictionary<int, VipGift>();
        public Dictionary<int, VipMounts> mVipMountsDic = new Dictionary<int, VipMounts>();
        public Dictionary<int, VipShow> mVipShowDic = new Dictionary<int, VipShow>();
        /// <summary>
        /// Field initializers run in declaration order before any constructor body. None of these
        /// tables depends on another during initialization, so reordering the fields or adding a
        /// new one to this region changes nothing about how the others start out.
        /// </summary>
        public Dictionary<int, WelfareBase> mWelfareBaseDic = new Dictionary<int, WelfareBase>();
        #endregion
    }
}
