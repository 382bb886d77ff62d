/*
 * Packs 230 separately typed lists into one protobuf-net message, each list under its own field
 * number from 1 to 230. Each list is created empty when the object is built. It is reached only
 * through a getter-only property, so the serializer writes out whatever the list holds and, when
 * reading, appends decoded elements into that same list instance. Field data whose numbers the
 * type does not declare is kept in an extension object created on demand through the IExtensible
 * hook at the end, so it can be written back out. No call order is enforced; the lists are plain
 * shared state that callers fill or read directly.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace SanGuo.DB
{
  /// <summary>
  /// The Name here and on every ProtoMember only shapes schema text that protobuf-net can generate.
  /// The binary stream carries field numbers, never names, so renaming the class leaves stored
  /// bytes readable. [Serializable] is a separate marker for runtime formatters that walk fields
  /// rather than properties. With those formatters the private list fields and the extension field
  /// are what get captured, and each of their types must itself be serializable for that to
  /// succeed.
  /// </summary>
  [ProtoContract(Name = @"DBStoreList")]
  [Serializable]
  public class DBStoreList : IExtensible
  {
    /// <summary>
    /// Stays null until the reader meets field data this type does not declare, or until a caller
    /// asks for the extension with createIfMissing set. It is not readonly because the Extensible
    /// helper below stores the newly created object back through a ref parameter. It is held per
    /// instance, so unknown data read into one object is written out again only from that same
    /// object.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Every list field is readonly and initialized inline, so it exists before any constructor
    /// body or deserializer runs, and the matching property can never return null. readonly pins
    /// the reference, not the contents: Add, Remove and Clear all still work. A List&lt;T&gt; made
    /// by the parameterless constructor starts with capacity 0 and allocates its backing array only
    /// on the first Add, so each of the 230 empty lists costs one small object.
    /// </summary>
    private readonly List<ActiveRecruitTimes> _listActiveRecruitTimes = new List<ActiveRecruitTimes>();
    /// <summary>
    /// The order of these field declarations has no effect on the serialized form. Only the number
    /// in each property's ProtoMember attribute decides where a list's entries go, so fields can be
    /// reordered freely as long as the numbers stay put.
    /// </summary>
    private readonly List<ActiveRecruitbase> _listActiveRecruitbase = new List<ActiveRecruitbase>();
    private readonly List<Activity> _listActivity = new List<Activity>();
    private readonly List<ActivityBase> _listActivityBase = new List<ActivityBase>();
    private readonly List<ActivityFight> _listActivityFight = new List<ActivityFight>();
    private readonly List<ActivityOpen> _listActivityOpen = new List<ActivityOpen>();
    private readonly List<AllRank> _listAllRank = new List<AllRank>();
    private readonly List<Arena> _listArena = new List<Arena>();
    private readonly List<ArenaBase> _listArenaBase = new List<ArenaBase>();
    private readonly List<ArenaReward> _listArenaReward = new List<ArenaReward>();
    private readonly List<ArenaTopReward> _listArenaTopReward = new List<ArenaTopReward>();
    private readonly List<Artifact> _listArtifact = new List<Artifact>();
    private readonly List<ArtifactSlot> _listArtifactSlot = new List<ArtifactSlot>();
    private readonly List<ArtifactStar> _listArtifactStar = new List<ArtifactStar>();
    private readonly List<ArtifactStrengthen> _listArtifactStrengthen = new List<ArtifactStrengthen>();
    private readonly List<ArtifactUpgrade> _listArtifactUpgrade = new List<ArtifactUpgrade>();
    private readonly List<ArtifactWash> _listArtifactWash = new List<ArtifactWash>();
    private readonly List<Awake> _listAwake = new List<Awake>();
    private readonly List<BackGift> _listBackGift = new List<BackGift>();
    private readonly List<BackLogin> _listBackLogin = new List<BackLogin>();
    private readonly List<BackPay> _listBackPay = new List<BackPay>();
    private readonly List<BossChallengeCost> _listBossChallengeCost = new List<BossChallengeCost>();
    private readonly List<BossDrop> _listBossDrop = new List<BossDrop>();
    private readonly List<BossReward> _listBossReward = new List<BossReward>();
    private readonly List<BuyDirect> _listBuyDirect = new List<BuyDirect>();
    private readonly List<CampActOpen> _listCampActOpen = new List<CampActOpen>();
    private readonly List<CampBase> _listCampBase = new List<CampBase>();
    private readonly List<CampBattleKillAward> _listCampBattleKillAward = new List<CampBattleKillAward>();
    private readonly List<CampBattlePersonalTask> _listCampBattlePersonalTask = new List<CampBattlePersonalTask>();
    private readonly List<CampBattleSlot> _listCampBattleSlot = new List<CampBattleSlot>();
    private readonly List<CampBattleSpot> _listCampBattleSpot = new List<CampBattleSpot>();
    private readonly List<CampBattleSpotLine> _listCampBattleSpotLine = new List<CampBattleSpotLine>();
    private readonly List<CampBattleTask> _listCampBattleTask = new List<CampBattleTask>();
    private readonly List<CampBattleTaskOpen> _listCampBattleTaskOpen = new List<CampBattleTaskOpen>();
    private readonly List<CampBattleTaskType> _listCampBattleTaskType = new List<CampBattleTaskType>();
    private readonly List<CampGrain> _listCampGrain = new List<CampGrain>();
    private readonly List<CampMine> _listCampMine = new List<CampMine>();
    private readonly List<CampMineProduction> _listCampMineProduction = new List<CampMineProduction>();
    private readonly List<CampMineScore> _listCampMineScore = new List<CampMineScore>();
    private readonly List<CampMineUnlock> _listCampMineUnlock = new List<CampMineUnlock>();
    private readonly List<CampMineUpgrade> _listCampMineUpgrade = new List<CampMineUpgrade>();
    private readonly List<CampOfficeRank> _listCampOfficeRank = new List<CampOfficeRank>();
    private readonly List<CampOfficeRight> _listCampOfficeRight = new List<CampOfficeRight>();
    private readonly List<CampPost> _listCampPost = new List<CampPost>();
    private readonly List<CampReward> _listCampReward = new List<CampReward>();
    private readonly List<CampRoleReward> _listCampRoleReward = new List<CampRoleReward>();
    private readonly List<CampThrough> _listCampThrough = new List<CampThrough>();
    private readonly List<CampThroughItem> _listCampThroughItem = new List<CampThroughItem>();
    private readonly List<CampTurntable> _listCampTurntable = new List<CampTurntable>();
    private readonly List<ChannelBase> _listChannelBase = new List<ChannelBase>();
    private readonly List<Chapter> _listChapter = new List<Chapter>();
    private readonly List<ChatBase> _listChatBase = new List<ChatBase>();
    private readonly List<ChatNotice> _listChatNotice = new List<ChatNotice>();
    private readonly List<Coin> _listCoin = new List<Coin>();
    private readonly List<CoinPurchase> _listCoinPurchase = new List<CoinPurchase>();
    private readonly List<CostBase> _listCostBase = new List<CostBase>();
    private readonly List<DailySumPayReward> _listDailySumPayReward = new List<DailySumPayReward>();
    private readonly List<DepreFactor> _listDepreFactor = new List<DepreFactor>();
    private readonly List<Dropbox> _listDropbox = new List<Dropbox>();
    private readonly List<Email> _listEmail = new List<Email>();
    private readonly List<EmailGM> _listEmailGM = new List<EmailGM>();
    private readonly List<Equip> _listEquip = new List<Equip>();
    private readonly List<EquipBase> _listEquipBase = new List<EquipBase>();
    private readonly List<EquipCoinCost> _listEquipCoinCost = new List<EquipCoinCost>();
    private readonly List<EquipMaterialGroup> _listEquipMaterialGroup = new List<EquipMaterialGroup>();
    private readonly List<EquipRecycle> _listEquipRecycle = new List<EquipRecycle>();
    private readonly List<Errorcode> _listErrorcode = new List<Errorcode>();
    private readonly List<EventRecruit> _listEventRecruit = new List<EventRecruit>();
    private readonly List<Exchange> _listExchange = new List<Exchange>();
    private readonly List<ExchangeBase> _listExchangeBase = new List<ExchangeBase>();
    private readonly List<FemaleFirstName> _listFemaleFirstName = new List<FemaleFirstName>();
    private readonly List<FightBorn> _listFightBorn = new List<FightBorn>();
    private readonly List<FightSet> _listFightSet = new List<FightSet>();
    private readonly List<Form> _listForm = new List<Form>();
    private readonly List<FormRestrict> _listFormRestrict = new List<FormRestrict>();
    private readonly List<FragConvert> _listFragConvert = new List<FragConvert>();
    private readonly List<Function> _listFunction = new List<Function>();
    private readonly List<FunctionOpen> _listFunctionOpen = new List<FunctionOpen>();
    private readonly List<Fund> _listFund = new List<Fund>();
    private readonly List<FundBase> _listFundBase = new List<FundBase>();
    private readonly List<Gem> _listGem = new List<Gem>();
    private readonly List<Growing> _listGrowing = new List<Growing>();
    private readonly List<GuideStep> _listGuideStep = new List<GuideStep>();
    private readonly List<GuideSubStep> _listGuideSubStep = new List<GuideSubStep>();
    private readonly List<GuildBase> _listGuildBase = new List<GuildBase>();
    private readonly List<GuildBattleChat> _listGuildBattleChat = new List<GuildBattleChat>();
    private readonly List<GuildBattleCity> _listGuildBattleCity = new List<GuildBattleCity>();
    private readonly List<GuildBattleFight> _listGuildBattleFight = new List<GuildBattleFight>();
    private readonly List<GuildBattlePersonRank> _listGuildBattlePersonRank = new List<GuildBattlePersonRank>();
    private readonly List<GuildBattleRank> _listGuildBattleRank = new List<GuildBattleRank>();
    private readonly List<GuildBattleSeverPersonRank> _listGuildBattleSeverPersonRank = new List<GuildBattleSeverPersonRank>();
    private readonly List<GuildChapter> _listGuildChapter = new List<GuildChapter>();
    private readonly List<GuildChapterFight> _listGuildChapterFight = new List<GuildChapterFight>();
    private readonly List<GuildDungeon> _listGuildDungeon = new List<GuildDungeon>();
    private readonly List<GuildDungeonAward> _listGuildDungeonAward = new List<GuildDungeonAward>();
    private readonly List<GuildDungeonBoss> _listGuildDungeonBoss = new List<GuildDungeonBoss>();
    private readonly List<GuildDungeonSpot> _listGuildDungeonSpot = new List<GuildDungeonSpot>();
    private readonly List<GuildFlag> _listGuildFlag = new List<GuildFlag>();
    private readonly List<GuildFlagLv> _listGuildFlagLv = new List<GuildFlagLv>();
    private readonly List<GuildLog> _listGuildLog = new List<GuildLog>();
    private readonly List<GuildLv> _listGuildLv = new List<GuildLv>();
    private readonly List<GuildMember> _listGuildMember = new List<GuildMember>();
    private readonly List<GuildQualifiction> _listGuildQualifiction = new List<GuildQualifiction>();
    private readonly List<Hero> _listHero = new List<Hero>();
    private readonly List<HeroBase> _listHeroBase = new List<HeroBase>();
    private readonly List<HeroExp> _listHeroExp = new List<HeroExp>();
    private readonly List<HeroGift> _listHeroGift = new List<HeroGift>();
    private readonly List<HeroGiftProp> _listHeroGiftProp = new List<HeroGiftProp>();
    private readonly List<HeroLabel> _listHeroLabel = new List<HeroLabel>();
    private readonly List<HeroRecycle> _listHeroRecycle = new List<HeroRecycle>();
    private readonly List<HeroSkin> _listHeroSkin = new List<HeroSkin>();
    private readonly List<HeroSoul> _listHeroSoul = new List<HeroSoul>();
    private readonly List<HeroStar> _listHeroStar = new List<HeroStar>();
    private readonly List<HeroStarRecycle> _listHeroStarRecycle = new List<HeroStarRecycle>();
    private readonly List<Introduce> _listIntroduce = new List<Introduce>();
    private readonly List<Item> _listItem = new List<Item>();
    private readonly List<KickOutReason> _listKickOutReason = new List<KickOutReason>();
    private readonly List<Language> _listLanguage = new List<Language>();
    private readonly List<LanguageCN> _listLanguageCN = new List<LanguageCN>();
    private readonly List<LanguageEN> _listLanguageEN = new List<LanguageEN>();
    private readonly List<LanguageTA> _listLanguageTA = new List<LanguageTA>();
    private readonly List<LanguageVT> _listLanguageVT = new List<LanguageVT>();
    private readonly List<LastName> _listLastName = new List<LastName>();
    private readonly List<LevelUpReward> _listLevelUpReward = new List<LevelUpReward>();
    private readonly List<LoadingTips> _listLoadingTips = new List<LoadingTips>();
    private readonly List<LoginActReward> _listLoginActReward = new List<LoginActReward>();
    private readonly List<Lottery> _listLottery = new List<Lottery>();
    private readonly List<LotteryBase> _listLotteryBase = new List<LotteryBase>();
    private readonly List<LuckyCircleBase> _listLuckyCircleBase = new List<LuckyCircleBase>();
    private readonly List<LuckyTurntable> _listLuckyTurntable = new List<LuckyTurntable>();
    private readonly List<LuckyTurntableBase> _listLuckyTurntableBase = new List<LuckyTurntableBase>();
    private readonly List<LuckyTurntableItems> _listLuckyTurntableItems = new List<LuckyTurntableItems>();
    private readonly List<LuckyTurntableValue> _listLuckyTurntableValue = new List<LuckyTurntableValue>();
    private readonly List<MaleFirstName> _listMaleFirstName = new List<MaleFirstName>();
    private readonly List<ModelSound> _listModelSound = new List<ModelSound>();
    private readonly List<MonsterBase> _listMonsterBase = new List<MonsterBase>();
    private readonly List<MonsterProperty> _listMonsterProperty = new List<MonsterProperty>();
    private readonly List<MonsterStrength> _listMonsterStrength = new List<MonsterStrength>();
    private readonly List<Mounts> _listMounts = new List<Mounts>();
    private readonly List<MountsEquip> _listMountsEquip = new List<MountsEquip>();
    private readonly List<MountsEquipment> _listMountsEquipment = new List<MountsEquipment>();
    private readonly List<MountsStar> _listMountsStar = new List<MountsStar>();
    private readonly List<MountsTrain> _listMountsTrain = new List<MountsTrain>();
    private readonly List<Mysticshop> _listMysticshop = new List<Mysticshop>();
    private readonly List<MysticshopRefreshCost> _listMysticshopRefreshCost = new List<MysticshopRefreshCost>();
    private readonly List<NewYearActivity> _listNewYearActivity = new List<NewYearActivity>();
    private readonly List<Pay> _listPay = new List<Pay>();
    private readonly List<PeakArena> _listPeakArena = new List<PeakArena>();
    private readonly List<PeakArenaBase> _listPeakArenaBase = new List<PeakArenaBase>();
    private readonly List<PeakArenaFormat> _listPeakArenaFormat = new List<PeakArenaFormat>();
    private readonly List<PeakArenaMatch> _listPeakArenaMatch = new List<PeakArenaMatch>();
    private readonly List<PeakArenaReward> _listPeakArenaReward = new List<PeakArenaReward>();
    private readonly List<Plot> _listPlot = new List<Plot>();
    private readonly List<PlotRole> _listPlotRole = new List<PlotRole>();
    private readonly List<PowerSet> _listPowerSet = new List<PowerSet>();
    private readonly List<PromotionsBase> _listPromotionsBase = new List<PromotionsBase>();
    private readonly List<PromotionsTurn> _listPromotionsTurn = new List<PromotionsTurn>();
    private readonly List<PushMessages> _listPushMessages = new List<PushMessages>();
    private readonly List<QuenchProp> _listQuenchProp = new List<QuenchProp>();
    private readonly List<QuenchRand> _listQuenchRand = new List<QuenchRand>();
    private readonly List<QuestionPoints> _listQuestionPoints = new List<QuestionPoints>();
    private readonly List<QuestionRank> _listQuestionRank = new List<QuestionRank>();
    private readonly List<Ranking> _listRanking = new List<Ranking>();
    private readonly List<RecruitBase> _listRecruitBase = new List<RecruitBase>();
    private readonly List<RelicsStrength> _listRelicsStrength = new List<RelicsStrength>();
    private readonly List<RelicsTask> _listRelicsTask = new List<RelicsTask>();
    private readonly List<RelicsUpgrade> _listRelicsUpgrade = new List<RelicsUpgrade>();
    private readonly List<RewardPreview> _listRewardPreview = new List<RewardPreview>();
    private readonly List<RideProperty> _listRideProperty = new List<RideProperty>();
    private readonly List<Rising> _listRising = new List<Rising>();
    private readonly List<RoleBase> _listRoleBase = new List<RoleBase>();
    private readonly List<RoleExp> _listRoleExp = new List<RoleExp>();
    private readonly List<RoleModel> _listRoleModel = new List<RoleModel>();
    private readonly List<RoleNameBase> _listRoleNameBase = new List<RoleNameBase>();
    private readonly List<Scene> _listScene = new List<Scene>();
    private readonly List<SevenDayShop> _listSevenDayShop = new List<SevenDayShop>();
    private readonly List<SevenDayTask> _listSevenDayTask = new List<SevenDayTask>();
    private readonly List<ShareBase> _listShareBase = new List<ShareBase>();
    private readonly List<ShieldWord> _listShieldWord = new List<ShieldWord>();
    private readonly List<ShopReset> _listShopReset = new List<ShopReset>();
    private readonly List<Shopitem> _listShopitem = new List<Shopitem>();
    private readonly List<Shopturn> _listShopturn = new List<Shopturn>();
    private readonly List<SignPay> _listSignPay = new List<SignPay>();
    private readonly List<SignReward> _listSignReward = new List<SignReward>();
    private readonly List<Skill> _listSkill = new List<Skill>();
    private readonly List<SkillBase> _listSkillBase = new List<SkillBase>();
    private readonly List<SkillEffecSourceList> _listSkillEffecSourceList = new List<SkillEffecSourceList>();
    private readonly List<SkillElement> _listSkillElement = new List<SkillElement>();
    private readonly List<SkillGift> _listSkillGift = new List<SkillGift>();
    private readonly List<SkillPoint> _listSkillPoint = new List<SkillPoint>();
    private readonly List<SkillSound> _listSkillSound = new List<SkillSound>();
    private readonly List<SkillTree> _listSkillTree = new List<SkillTree>();
    private readonly List<Skin> _listSkin = new List<Skin>();
    private readonly List<SnowmanBase> _listSnowmanBase = new List<SnowmanBase>();
    private readonly List<SnowmanQuestion> _listSnowmanQuestion = new List<SnowmanQuestion>();
    private readonly List<SoulCost> _listSoulCost = new List<SoulCost>();
    private readonly List<SoulSkill> _listSoulSkill = new List<SoulSkill>();
    private readonly List<Sound> _listSound = new List<Sound>();
    private readonly List<SoundGroup> _listSoundGroup = new List<SoundGroup>();
    private readonly List<SoundList> _listSoundList = new List<SoundList>();
    private readonly List<SpeBase> _listSpeBase = new List<SpeBase>();
    private readonly List<SpeRefCost> _listSpeRefCost = new List<SpeRefCost>();
    private readonly List<SpiritPurchase> _listSpiritPurchase = new List<SpiritPurchase>();
    private readonly List<StaminaPurchase> _listStaminaPurchase = new List<StaminaPurchase>();
    private readonly List<StaminaReward> _listStaminaReward = new List<StaminaReward>();
    private readonly List<StaminaRewardBase> _listStaminaRewardBase = new List<StaminaRewardBase>();
    private readonly List<StarCondition> _listStarCondition = new List<StarCondition>();
    private readonly List<SysSwitch> _listSysSwitch = new List<SysSwitch>();
    private readonly List<Talent> _listTalent = new List<Talent>();
    private readonly List<TalentBase> _listTalentBase = new List<TalentBase>();
    private readonly List<TalentDraw> _listTalentDraw = new List<TalentDraw>();
    private readonly List<TalentSkill> _listTalentSkill = new List<TalentSkill>();
    private readonly List<Task> _listTask = new List<Task>();
    private readonly List<TaskType> _listTaskType = new List<TaskType>();
    private readonly List<ToolResult> _listToolResult = new List<ToolResult>();
    private readonly List<Tower> _listTower = new List<Tower>();
    private readonly List<TowerAward> _listTowerAward = new List<TowerAward>();
    private readonly List<TowerNormalAward> _listTowerNormalAward = new List<TowerNormalAward>();
    private readonly List<TrialBase> _listTrialBase = new List<TrialBase>();
    private readonly List<Trialmove> _listTrialmove = new List<Trialmove>();
    private readonly List<Upgrade> _listUpgrade = new List<Upgrade>();
    private readonly List<Vip> _listVip = new List<Vip>();
    private readonly List<VipBase> _listVipBase = new List<VipBase>();
    private readonly List<VipCount> _listVipCount = new List<VipCount>();
    private readonly List<VipFunction> _listVipFunction = new List<VipFunction>();
    private readonly List<VipGift> _listVipGift = new List<VipGift>();
    private readonly List<VipMounts> _listVipMounts = new List<VipMounts>();
    private readonly List<VipShow> _listVipShow = new List<VipShow>();
    private readonly List<WelfareBase> _listWelfareBase = new List<WelfareBase>();
    /// <summary>
    /// Comes last both here and in the numbering, with field number 230. In ordinal order a
    /// lowercase name like relics sorts after all the capitalized names, which matches its
    /// position; the name is used exactly as written in the field, the property and the attribute's
    /// Name.
    /// </summary>
    private readonly List<relics> _listrelics = new List<relics>();
    /// <summary>
    /// Field number 1 with DataFormat.Default: for a message element type, protobuf-net writes each
    /// element length-prefixed under wire type 2. The key byte is therefore (1 &lt;&lt; 3) | 2 =
    /// 10, or 0x0A. Numbers 1 to 15 give one-byte keys, the cheapest range a field can have.
    /// </summary>
    [ProtoMember(1, Name=@"listActiveRecruitTimes", DataFormat = DataFormat.Default)]
    public List<ActiveRecruitTimes> listActiveRecruitTimes
    {
      // Returns the live list rather than a copy, so anything a caller adds is what the next
      // serialization writes. With no setter, protobuf-net cannot assign a new list when reading;
      // it calls this getter and adds each decoded element to the list it gets back.
      get { return _listActiveRecruitTimes; }
    }

    /// <summary>
    /// These repeated fields are not packed, so a list of three elements becomes three separate
    /// entries. Each entry has the key for field 2, (2 &lt;&lt; 3) | 2 = 18 (0x12), then a length,
    /// then the element's bytes. If each element encodes to 5 bytes, the list costs 3 × (1 + 1 + 5)
    /// = 21 bytes.
    /// </summary>
    [ProtoMember(2, Name=@"listActiveRecruitbase", DataFormat = DataFormat.Default)]
    public List<ActiveRecruitbase> listActiveRecruitbase
    {
      // Reading into an object that already holds data merges rather than replaces. If this list
      // already has 4 entries and the incoming stream holds 3 for field 2, it ends with 7. Call
      // Clear on the lists first when a full replacement is wanted.
      get { return _listActiveRecruitbase; }
    }

    /// <summary>
    /// An empty list writes nothing at all for field 3, not even a key, so an empty list and a
    /// missing field look the same on the wire. After reading either one, the property still
    /// returns an empty list, never null.
    /// </summary>
    [ProtoMember(3, Name=@"listActivity", DataFormat = DataFormat.Default)]
    public List<Activity> listActivity
    {
      // Elements keep the order in which they were added, and that order is written and read back
      // unchanged. Nothing removes duplicates, so the same element added twice appears twice after
      // a round trip.
      get { return _listActivity; }
    }

    /// <summary>
    /// Entries for one field need not sit together in the input. If field 4 entries appear, then
    /// other fields, then more field 4 entries, every one of them is appended to this list in
    /// stream order.
    /// </summary>
    [ProtoMember(4, Name=@"listActivityBase", DataFormat = DataFormat.Default)]
    public List<ActivityBase> listActivityBase
    {
      get { return _listActivityBase; }
    }

    /// <summary>
    /// A copy made by serializing this object and reading the bytes into a new instance gets new
    /// List objects holding newly decoded elements. Changes made afterwards to the copy's lists
    /// therefore do not reach the original, unlike sharing the same DBStoreList reference.
    /// </summary>
    [ProtoMember(5, Name=@"listActivityFight", DataFormat = DataFormat.Default)]
    public List<ActivityFight> listActivityFight
    {
      get { return _listActivityFight; }
    }

    [ProtoMember(6, Name=@"listActivityOpen", DataFormat = DataFormat.Default)]
    public List<ActivityOpen> listActivityOpen
    {
      get { return _listActivityOpen; }
    }

    /// <summary>
    /// DataFormat.Default on a message element type means wire type 2 with a length prefix.
    /// Switching a member to DataFormat.Group would use start and end group markers (wire types 3
    /// and 4) instead, so data already written under field 7 with the length-prefixed form would no
    /// longer match what the reader expects.
    /// </summary>
    [ProtoMember(7, Name=@"listAllRank", DataFormat = DataFormat.Default)]
    public List<AllRank> listAllRank
    {
      get { return _listAllRank; }
    }

    /// <summary>
    /// An element whose own fields are all at their defaults still produces an entry under field 8:
    /// the key (8 &lt;&lt; 3) | 2 = 66 (0x42), then a length of 0 (0x00). It survives a round trip
    /// as an element rather than vanishing from the list.
    /// </summary>
    [ProtoMember(8, Name=@"listArena", DataFormat = DataFormat.Default)]
    public List<Arena> listArena
    {
      get { return _listArena; }
    }

    [ProtoMember(9, Name=@"listArenaBase", DataFormat = DataFormat.Default)]
    public List<ArenaBase> listArenaBase
    {
      get { return _listArenaBase; }
    }

    /// <summary>
    /// Field numbers are the contract with data already stored or sent. Moving listArenaReward to
    /// another number, or giving 10 to a list of a different element type, makes old bytes either
    /// land in the wrong list or fail to parse as the expected type.
    /// </summary>
    [ProtoMember(10, Name=@"listArenaReward", DataFormat = DataFormat.Default)]
    public List<ArenaReward> listArenaReward
    {
      get { return _listArenaReward; }
    }

    [ProtoMember(11, Name=@"listArenaTopReward", DataFormat = DataFormat.Default)]
    public List<ArenaTopReward> listArenaTopReward
    {
      get { return _listArenaTopReward; }
    }

    [ProtoMember(12, Name=@"listArtifact", DataFormat = DataFormat.Default)]
    public List<Artifact> listArtifact
    {
      get { return _listArtifact; }
    }

    [ProtoMember(13, Name=@"listArtifactSlot", DataFormat = DataFormat.Default)]
    public List<ArtifactSlot> listArtifactSlot
    {
      get { return _listArtifactSlot; }
    }

    [ProtoMember(14, Name=@"listArtifactStar", DataFormat = DataFormat.Default)]
    public List<ArtifactStar> listArtifactStar
    {
      get { return _listArtifactStar; }
    }

    /// <summary>
    /// Field 15 is the last number with a one-byte key: (15 &lt;&lt; 3) | 2 = 122, or 0x7A, just
    /// under the 128 that forces a varint into a second byte.
    /// </summary>
    [ProtoMember(15, Name=@"listArtifactStrengthen", DataFormat = DataFormat.Default)]
    public List<ArtifactStrengthen> listArtifactStrengthen
    {
      get { return _listArtifactStrengthen; }
    }

    /// <summary>
    /// From field 16 on, every key needs two varint bytes. (16 &lt;&lt; 3) | 2 = 130 is written as
    /// 0x82 0x01: the low seven bits, 2, with the continuation bit set, then 1. Each element entry
    /// in this list and in all later ones therefore carries one more byte than entries in fields 1
    /// to 15.
    /// </summary>
    [ProtoMember(16, Name=@"listArtifactUpgrade", DataFormat = DataFormat.Default)]
    public List<ArtifactUpgrade> listArtifactUpgrade
    {
      get { return _listArtifactUpgrade; }
    }

    [ProtoMember(17, Name=@"listArtifactWash", DataFormat = DataFormat.Default)]
    public List<ArtifactWash> listArtifactWash
    {
      get { return _listArtifactWash; }
    }

    /// <summary>
    /// When entries are appended one by one into an empty list, List&lt;T&gt; grows its capacity
    /// from 0 to 4, then doubles. Reading 9 entries for field 18 reallocates at the 1st, 5th and
    /// 9th Add, leaving capacities 4, 8 and 16.
    /// </summary>
    [ProtoMember(18, Name=@"listAwake", DataFormat = DataFormat.Default)]
    public List<Awake> listAwake
    {
      get { return _listAwake; }
    }

    [ProtoMember(19, Name=@"listBackGift", DataFormat = DataFormat.Default)]
    public List<BackGift> listBackGift
    {
      get { return _listBackGift; }
    }

    [ProtoMember(20, Name=@"listBackLogin", DataFormat = DataFormat.Default)]
    public List<BackLogin> listBackLogin
    {
      get { return _listBackLogin; }
    }

    [ProtoMember(21, Name=@"listBackPay", DataFormat = DataFormat.Default)]
    public List<BackPay> listBackPay
    {
      get { return _listBackPay; }
    }

    [ProtoMember(22, Name=@"listBossChallengeCost", DataFormat = DataFormat.Default)]
    public List<BossChallengeCost> listBossChallengeCost
    {
      get { return _listBossChallengeCost; }
    }

    [ProtoMember(23, Name=@"listBossDrop", DataFormat = DataFormat.Default)]
    public List<BossDrop> listBossDrop
    {
      get { return _listBossDrop; }
    }

    [ProtoMember(24, Name=@"listBossReward", DataFormat = DataFormat.Default)]
    public List<BossReward> listBossReward
    {
      get { return _listBossReward; }
    }

    [ProtoMember(25, Name=@"listBuyDirect", DataFormat = DataFormat.Default)]
    public List<BuyDirect> listBuyDirect
    {
      get { return _listBuyDirect; }
    }

    /// <summary>
    /// Key for field 26: (26 &lt;&lt; 3) | 2 = 210, and 210 − 128 = 82 = 0x52, so the bytes are
    /// 0xD2 0x01. A reader reverses this by taking 82 + 1 × 128 = 210, then 210 &gt;&gt; 3 = 26 for
    /// the field and 210 &amp; 7 = 2 for the wire type.
    /// </summary>
    [ProtoMember(26, Name=@"listCampActOpen", DataFormat = DataFormat.Default)]
    public List<CampActOpen> listCampActOpen
    {
      get { return _listCampActOpen; }
    }

    [ProtoMember(27, Name=@"listCampBase", DataFormat = DataFormat.Default)]
    public List<CampBase> listCampBase
    {
      get { return _listCampBase; }
    }

    [ProtoMember(28, Name=@"listCampBattleKillAward", DataFormat = DataFormat.Default)]
    public List<CampBattleKillAward> listCampBattleKillAward
    {
      get { return _listCampBattleKillAward; }
    }

    [ProtoMember(29, Name=@"listCampBattlePersonalTask", DataFormat = DataFormat.Default)]
    public List<CampBattlePersonalTask> listCampBattlePersonalTask
    {
      get { return _listCampBattlePersonalTask; }
    }

    /// <summary>
    /// Clear empties a list but keeps its capacity, so a list that once grew to 16 slots keeps that
    /// backing array across reuse; TrimExcess releases the unused space when that matters.
    /// </summary>
    [ProtoMember(30, Name=@"listCampBattleSlot", DataFormat = DataFormat.Default)]
    public List<CampBattleSlot> listCampBattleSlot
    {
      get { return _listCampBattleSlot; }
    }

    [ProtoMember(31, Name=@"listCampBattleSpot", DataFormat = DataFormat.Default)]
    public List<CampBattleSpot> listCampBattleSpot
    {
      get { return _listCampBattleSpot; }
    }

    [ProtoMember(32, Name=@"listCampBattleSpotLine", DataFormat = DataFormat.Default)]
    public List<CampBattleSpotLine> listCampBattleSpotLine
    {
      get { return _listCampBattleSpotLine; }
    }

    [ProtoMember(33, Name=@"listCampBattleTask", DataFormat = DataFormat.Default)]
    public List<CampBattleTask> listCampBattleTask
    {
      get { return _listCampBattleTask; }
    }

    [ProtoMember(34, Name=@"listCampBattleTaskOpen", DataFormat = DataFormat.Default)]
    public List<CampBattleTaskOpen> listCampBattleTaskOpen
    {
      get { return _listCampBattleTaskOpen; }
    }

    [ProtoMember(35, Name=@"listCampBattleTaskType", DataFormat = DataFormat.Default)]
    public List<CampBattleTaskType> listCampBattleTaskType
    {
      get { return _listCampBattleTaskType; }
    }

    [ProtoMember(36, Name=@"listCampGrain", DataFormat = DataFormat.Default)]
    public List<CampGrain> listCampGrain
    {
      get { return _listCampGrain; }
    }

    /// <summary>
    /// The class is not partial and overrides no Equals, so its whole state is these lists plus the
    /// extension field. Two instances with identical contents still compare unequal under Equals,
    /// because the comparison is by reference.
    /// </summary>
    [ProtoMember(37, Name=@"listCampMine", DataFormat = DataFormat.Default)]
    public List<CampMine> listCampMine
    {
      get { return _listCampMine; }
    }

    [ProtoMember(38, Name=@"listCampMineProduction", DataFormat = DataFormat.Default)]
    public List<CampMineProduction> listCampMineProduction
    {
      get { return _listCampMineProduction; }
    }

    [ProtoMember(39, Name=@"listCampMineScore", DataFormat = DataFormat.Default)]
    public List<CampMineScore> listCampMineScore
    {
      get { return _listCampMineScore; }
    }

    [ProtoMember(40, Name=@"listCampMineUnlock", DataFormat = DataFormat.Default)]
    public List<CampMineUnlock> listCampMineUnlock
    {
      get { return _listCampMineUnlock; }
    }

    [ProtoMember(41, Name=@"listCampMineUpgrade", DataFormat = DataFormat.Default)]
    public List<CampMineUpgrade> listCampMineUpgrade
    {
      get { return _listCampMineUpgrade; }
    }

    [ProtoMember(42, Name=@"listCampOfficeRank", DataFormat = DataFormat.Default)]
    public List<CampOfficeRank> listCampOfficeRank
    {
      get { return _listCampOfficeRank; }
    }

    [ProtoMember(43, Name=@"listCampOfficeRight", DataFormat = DataFormat.Default)]
    public List<CampOfficeRight> listCampOfficeRight
    {
      get { return _listCampOfficeRight; }
    }

    [ProtoMember(44, Name=@"listCampPost", DataFormat = DataFormat.Default)]
    public List<CampPost> listCampPost
    {
      get { return _listCampPost; }
    }

    [ProtoMember(45, Name=@"listCampReward", DataFormat = DataFormat.Default)]
    public List<CampReward> listCampReward
    {
      get { return _listCampReward; }
    }

    [ProtoMember(46, Name=@"listCampRoleReward", DataFormat = DataFormat.Default)]
    public List<CampRoleReward> listCampRoleReward
    {
      get { return _listCampRoleReward; }
    }

    [ProtoMember(47, Name=@"listCampThrough", DataFormat = DataFormat.Default)]
    public List<CampThrough> listCampThrough
    {
      get { return _listCampThrough; }
    }

    [ProtoMember(48, Name=@"listCampThroughItem", DataFormat = DataFormat.Default)]
    public List<CampThroughItem> listCampThroughItem
    {
      get { return _listCampThroughItem; }
    }

    [ProtoMember(49, Name=@"listCampTurntable", DataFormat = DataFormat.Default)]
    public List<CampTurntable> listCampTurntable
    {
      get { return _listCampTurntable; }
    }

    /// <summary>
    /// Field 50's key is (50 &lt;&lt; 3) | 2 = 402 = 3 × 128 + 18, written 0x92 0x03. The length
    /// that follows is also a varint: an element body of up to 127 bytes takes a one-byte length,
    /// while 128 bytes already takes two (0x80 0x01).
    /// </summary>
    [ProtoMember(50, Name=@"listChannelBase", DataFormat = DataFormat.Default)]
    public List<ChannelBase> listChannelBase
    {
      get { return _listChannelBase; }
    }

    [ProtoMember(51, Name=@"listChapter", DataFormat = DataFormat.Default)]
    public List<Chapter> listChapter
    {
      get { return _listChapter; }
    }

    [ProtoMember(52, Name=@"listChatBase", DataFormat = DataFormat.Default)]
    public List<ChatBase> listChatBase
    {
      get { return _listChatBase; }
    }

    [ProtoMember(53, Name=@"listChatNotice", DataFormat = DataFormat.Default)]
    public List<ChatNotice> listChatNotice
    {
      get { return _listChatNotice; }
    }

    /// <summary>
    /// Each attribute's Name string matches its property name, so a generated schema uses the
    /// property names as field names. For field 54 the key is (54 &lt;&lt; 3) | 2 = 434 = 3 × 128 +
    /// 50, written 0xB2 0x03.
    /// </summary>
    [ProtoMember(54, Name=@"listCoin", DataFormat = DataFormat.Default)]
    public List<Coin> listCoin
    {
      get { return _listCoin; }
    }

    [ProtoMember(55, Name=@"listCoinPurchase", DataFormat = DataFormat.Default)]
    public List<CoinPurchase> listCoinPurchase
    {
      get { return _listCoinPurchase; }
    }

    [ProtoMember(56, Name=@"listCostBase", DataFormat = DataFormat.Default)]
    public List<CostBase> listCostBase
    {
      get { return _listCostBase; }
    }

    [ProtoMember(57, Name=@"listDailySumPayReward", DataFormat = DataFormat.Default)]
    public List<DailySumPayReward> listDailySumPayReward
    {
      get { return _listDailySumPayReward; }
    }

    [ProtoMember(58, Name=@"listDepreFactor", DataFormat = DataFormat.Default)]
    public List<DepreFactor> listDepreFactor
    {
      get { return _listDepreFactor; }
    }

    [ProtoMember(59, Name=@"listDropbox", DataFormat = DataFormat.Default)]
    public List<Dropbox> listDropbox
    {
      get { return _listDropbox; }
    }

    [ProtoMember(60, Name=@"listEmail", DataFormat = DataFormat.Default)]
    public List<Email> listEmail
    {
      get { return _listEmail; }
    }

    [ProtoMember(61, Name=@"listEmailGM", DataFormat = DataFormat.Default)]
    public List<EmailGM> listEmailGM
    {
      get { return _listEmailGM; }
    }

    /// <summary>
    /// Because every element is length-prefixed, a reader can step over an entry without knowing
    /// its type: it reads the length and skips that many bytes. That is what lets entries with
    /// field numbers this type does not declare be set aside instead of derailing the reading of
    /// listEquip and the rest.
    /// </summary>
    [ProtoMember(62, Name=@"listEquip", DataFormat = DataFormat.Default)]
    public List<Equip> listEquip
    {
      get { return _listEquip; }
    }

    [ProtoMember(63, Name=@"listEquipBase", DataFormat = DataFormat.Default)]
    public List<EquipBase> listEquipBase
    {
      get { return _listEquipBase; }
    }

    [ProtoMember(64, Name=@"listEquipCoinCost", DataFormat = DataFormat.Default)]
    public List<EquipCoinCost> listEquipCoinCost
    {
      get { return _listEquipCoinCost; }
    }

    [ProtoMember(65, Name=@"listEquipMaterialGroup", DataFormat = DataFormat.Default)]
    public List<EquipMaterialGroup> listEquipMaterialGroup
    {
      get { return _listEquipMaterialGroup; }
    }

    [ProtoMember(66, Name=@"listEquipRecycle", DataFormat = DataFormat.Default)]
    public List<EquipRecycle> listEquipRecycle
    {
      get { return _listEquipRecycle; }
    }

    /// <summary>
    /// For an element whose body is 300 bytes, the length varint is 0xAC 0x02: 300 &amp; 127 = 44
    /// with the continuation bit gives 0xAC, then 300 &gt;&gt; 7 = 2. Field 67's key is (67
    /// &lt;&lt; 3) | 2 = 538 = 4 × 128 + 26, written 0x9A 0x04, so such an entry takes 2 + 2 + 300
    /// = 304 bytes.
    /// </summary>
    [ProtoMember(67, Name=@"listErrorcode", DataFormat = DataFormat.Default)]
    public List<Errorcode> listErrorcode
    {
      get { return _listErrorcode; }
    }

    [ProtoMember(68, Name=@"listEventRecruit", DataFormat = DataFormat.Default)]
    public List<EventRecruit> listEventRecruit
    {
      get { return _listEventRecruit; }
    }

    [ProtoMember(69, Name=@"listExchange", DataFormat = DataFormat.Default)]
    public List<Exchange> listExchange
    {
      get { return _listExchange; }
    }

    [ProtoMember(70, Name=@"listExchangeBase", DataFormat = DataFormat.Default)]
    public List<ExchangeBase> listExchangeBase
    {
      get { return _listExchangeBase; }
    }

    [ProtoMember(71, Name=@"listFemaleFirstName", DataFormat = DataFormat.Default)]
    public List<FemaleFirstName> listFemaleFirstName
    {
      get { return _listFemaleFirstName; }
    }

    [ProtoMember(72, Name=@"listFightBorn", DataFormat = DataFormat.Default)]
    public List<FightBorn> listFightBorn
    {
      get { return _listFightBorn; }
    }

    [ProtoMember(73, Name=@"listFightSet", DataFormat = DataFormat.Default)]
    public List<FightSet> listFightSet
    {
      get { return _listFightSet; }
    }

    [ProtoMember(74, Name=@"listForm", DataFormat = DataFormat.Default)]
    public List<Form> listForm
    {
      get { return _listForm; }
    }

    [ProtoMember(75, Name=@"listFormRestrict", DataFormat = DataFormat.Default)]
    public List<FormRestrict> listFormRestrict
    {
      get { return _listFormRestrict; }
    }

    [ProtoMember(76, Name=@"listFragConvert", DataFormat = DataFormat.Default)]
    public List<FragConvert> listFragConvert
    {
      get { return _listFragConvert; }
    }

    [ProtoMember(77, Name=@"listFunction", DataFormat = DataFormat.Default)]
    public List<Function> listFunction
    {
      get { return _listFunction; }
    }

    [ProtoMember(78, Name=@"listFunctionOpen", DataFormat = DataFormat.Default)]
    public List<FunctionOpen> listFunctionOpen
    {
      get { return _listFunctionOpen; }
    }

    [ProtoMember(79, Name=@"listFund", DataFormat = DataFormat.Default)]
    public List<Fund> listFund
    {
      get { return _listFund; }
    }

    [ProtoMember(80, Name=@"listFundBase", DataFormat = DataFormat.Default)]
    public List<FundBase> listFundBase
    {
      get { return _listFundBase; }
    }

    [ProtoMember(81, Name=@"listGem", DataFormat = DataFormat.Default)]
    public List<Gem> listGem
    {
      get { return _listGem; }
    }

    [ProtoMember(82, Name=@"listGrowing", DataFormat = DataFormat.Default)]
    public List<Growing> listGrowing
    {
      get { return _listGrowing; }
    }

    [ProtoMember(83, Name=@"listGuideStep", DataFormat = DataFormat.Default)]
    public List<GuideStep> listGuideStep
    {
      get { return _listGuideStep; }
    }

    [ProtoMember(84, Name=@"listGuideSubStep", DataFormat = DataFormat.Default)]
    public List<GuideSubStep> listGuideSubStep
    {
      get { return _listGuideSubStep; }
    }

    /// <summary>
    /// When writing, protobuf-net emits members in ascending field-number order. listGuildBase's
    /// entries (key (85 &lt;&lt; 3) | 2 = 682, bytes 0xAA 0x05) therefore follow those of fields 1
    /// to 84, whatever order the lists were filled in.
    /// </summary>
    [ProtoMember(85, Name=@"listGuildBase", DataFormat = DataFormat.Default)]
    public List<GuildBase> listGuildBase
    {
      get { return _listGuildBase; }
    }

    [ProtoMember(86, Name=@"listGuildBattleChat", DataFormat = DataFormat.Default)]
    public List<GuildBattleChat> listGuildBattleChat
    {
      get { return _listGuildBattleChat; }
    }

    [ProtoMember(87, Name=@"listGuildBattleCity", DataFormat = DataFormat.Default)]
    public List<GuildBattleCity> listGuildBattleCity
    {
      get { return _listGuildBattleCity; }
    }

    [ProtoMember(88, Name=@"listGuildBattleFight", DataFormat = DataFormat.Default)]
    public List<GuildBattleFight> listGuildBattleFight
    {
      get { return _listGuildBattleFight; }
    }

    [ProtoMember(89, Name=@"listGuildBattlePersonRank", DataFormat = DataFormat.Default)]
    public List<GuildBattlePersonRank> listGuildBattlePersonRank
    {
      get { return _listGuildBattlePersonRank; }
    }

    [ProtoMember(90, Name=@"listGuildBattleRank", DataFormat = DataFormat.Default)]
    public List<GuildBattleRank> listGuildBattleRank
    {
      get { return _listGuildBattleRank; }
    }

    [ProtoMember(91, Name=@"listGuildBattleSeverPersonRank", DataFormat = DataFormat.Default)]
    public List<GuildBattleSeverPersonRank> listGuildBattleSeverPersonRank
    {
      get { return _listGuildBattleSeverPersonRank; }
    }

    [ProtoMember(92, Name=@"listGuildChapter", DataFormat = DataFormat.Default)]
    public List<GuildChapter> listGuildChapter
    {
      get { return _listGuildChapter; }
    }

    [ProtoMember(93, Name=@"listGuildChapterFight", DataFormat = DataFormat.Default)]
    public List<GuildChapterFight> listGuildChapterFight
    {
      get { return _listGuildChapterFight; }
    }

    [ProtoMember(94, Name=@"listGuildDungeon", DataFormat = DataFormat.Default)]
    public List<GuildDungeon> listGuildDungeon
    {
      get { return _listGuildDungeon; }
    }

    [ProtoMember(95, Name=@"listGuildDungeonAward", DataFormat = DataFormat.Default)]
    public List<GuildDungeonAward> listGuildDungeonAward
    {
      get { return _listGuildDungeonAward; }
    }

    [ProtoMember(96, Name=@"listGuildDungeonBoss", DataFormat = DataFormat.Default)]
    public List<GuildDungeonBoss> listGuildDungeonBoss
    {
      get { return _listGuildDungeonBoss; }
    }

    [ProtoMember(97, Name=@"listGuildDungeonSpot", DataFormat = DataFormat.Default)]
    public List<GuildDungeonSpot> listGuildDungeonSpot
    {
      get { return _listGuildDungeonSpot; }
    }

    [ProtoMember(98, Name=@"listGuildFlag", DataFormat = DataFormat.Default)]
    public List<GuildFlag> listGuildFlag
    {
      get { return _listGuildFlag; }
    }

    [ProtoMember(99, Name=@"listGuildFlagLv", DataFormat = DataFormat.Default)]
    public List<GuildFlagLv> listGuildFlagLv
    {
      get { return _listGuildFlagLv; }
    }

    /// <summary>
    /// Decoding the key of field 100 on read: 0xA2 0x06 gives 0x22 + 6 × 128 = 802, and 802
    /// &gt;&gt; 3 = 100 selects this list while 802 &amp; 7 = 2 confirms a length-prefixed entry.
    /// </summary>
    [ProtoMember(100, Name=@"listGuildLog", DataFormat = DataFormat.Default)]
    public List<GuildLog> listGuildLog
    {
      get { return _listGuildLog; }
    }

    [ProtoMember(101, Name=@"listGuildLv", DataFormat = DataFormat.Default)]
    public List<GuildLv> listGuildLv
    {
      get { return _listGuildLv; }
    }

    [ProtoMember(102, Name=@"listGuildMember", DataFormat = DataFormat.Default)]
    public List<GuildMember> listGuildMember
    {
      get { return _listGuildMember; }
    }

    [ProtoMember(103, Name=@"listGuildQualifiction", DataFormat = DataFormat.Default)]
    public List<GuildQualifiction> listGuildQualifiction
    {
      get { return _listGuildQualifiction; }
    }

    /// <summary>
    /// To replace a list's contents, call Clear and then AddRange on this same instance. The
    /// property has no setter and the field is readonly, so other code holding the list keeps
    /// seeing the same object and observes the new contents.
    /// </summary>
    [ProtoMember(104, Name=@"listHero", DataFormat = DataFormat.Default)]
    public List<Hero> listHero
    {
      get { return _listHero; }
    }

    [ProtoMember(105, Name=@"listHeroBase", DataFormat = DataFormat.Default)]
    public List<HeroBase> listHeroBase
    {
      get { return _listHeroBase; }
    }

    [ProtoMember(106, Name=@"listHeroExp", DataFormat = DataFormat.Default)]
    public List<HeroExp> listHeroExp
    {
      get { return _listHeroExp; }
    }

    [ProtoMember(107, Name=@"listHeroGift", DataFormat = DataFormat.Default)]
    public List<HeroGift> listHeroGift
    {
      get { return _listHeroGift; }
    }

    [ProtoMember(108, Name=@"listHeroGiftProp", DataFormat = DataFormat.Default)]
    public List<HeroGiftProp> listHeroGiftProp
    {
      get { return _listHeroGiftProp; }
    }

    [ProtoMember(109, Name=@"listHeroLabel", DataFormat = DataFormat.Default)]
    public List<HeroLabel> listHeroLabel
    {
      get { return _listHeroLabel; }
    }

    [ProtoMember(110, Name=@"listHeroRecycle", DataFormat = DataFormat.Default)]
    public List<HeroRecycle> listHeroRecycle
    {
      get { return _listHeroRecycle; }
    }

    [ProtoMember(111, Name=@"listHeroSkin", DataFormat = DataFormat.Default)]
    public List<HeroSkin> listHeroSkin
    {
      get { return _listHeroSkin; }
    }

    [ProtoMember(112, Name=@"listHeroSoul", DataFormat = DataFormat.Default)]
    public List<HeroSoul> listHeroSoul
    {
      get { return _listHeroSoul; }
    }

    [ProtoMember(113, Name=@"listHeroStar", DataFormat = DataFormat.Default)]
    public List<HeroStar> listHeroStar
    {
      get { return _listHeroStar; }
    }

    [ProtoMember(114, Name=@"listHeroStarRecycle", DataFormat = DataFormat.Default)]
    public List<HeroStarRecycle> listHeroStarRecycle
    {
      get { return _listHeroStarRecycle; }
    }

    [ProtoMember(115, Name=@"listIntroduce", DataFormat = DataFormat.Default)]
    public List<Introduce> listIntroduce
    {
      get { return _listIntroduce; }
    }

    /// <summary>
    /// If a property is removed while old data still carries its number, those entries count as
    /// unknown on read and move into the extension object. They are not lost, but they no longer
    /// reach any list.
    /// </summary>
    [ProtoMember(116, Name=@"listItem", DataFormat = DataFormat.Default)]
    public List<Item> listItem
    {
      get { return _listItem; }
    }

    [ProtoMember(117, Name=@"listKickOutReason", DataFormat = DataFormat.Default)]
    public List<KickOutReason> listKickOutReason
    {
      get { return _listKickOutReason; }
    }

    /// <summary>
    /// The numbers run one by one with no gaps from 1 to 230, so a new list must take 231 or above.
    /// Inserting a new list in the middle and renumbering would shift every later number and break
    /// reading of existing data.
    /// </summary>
    [ProtoMember(118, Name=@"listLanguage", DataFormat = DataFormat.Default)]
    public List<Language> listLanguage
    {
      get { return _listLanguage; }
    }

    [ProtoMember(119, Name=@"listLanguageCN", DataFormat = DataFormat.Default)]
    public List<LanguageCN> listLanguageCN
    {
      get { return _listLanguageCN; }
    }

    [ProtoMember(120, Name=@"listLanguageEN", DataFormat = DataFormat.Default)]
    public List<LanguageEN> listLanguageEN
    {
      get { return _listLanguageEN; }
    }

    [ProtoMember(121, Name=@"listLanguageTA", DataFormat = DataFormat.Default)]
    public List<LanguageTA> listLanguageTA
    {
      get { return _listLanguageTA; }
    }

    [ProtoMember(122, Name=@"listLanguageVT", DataFormat = DataFormat.Default)]
    public List<LanguageVT> listLanguageVT
    {
      get { return _listLanguageVT; }
    }

    [ProtoMember(123, Name=@"listLastName", DataFormat = DataFormat.Default)]
    public List<LastName> listLastName
    {
      get { return _listLastName; }
    }

    [ProtoMember(124, Name=@"listLevelUpReward", DataFormat = DataFormat.Default)]
    public List<LevelUpReward> listLevelUpReward
    {
      get { return _listLevelUpReward; }
    }

    [ProtoMember(125, Name=@"listLoadingTips", DataFormat = DataFormat.Default)]
    public List<LoadingTips> listLoadingTips
    {
      get { return _listLoadingTips; }
    }

    [ProtoMember(126, Name=@"listLoginActReward", DataFormat = DataFormat.Default)]
    public List<LoginActReward> listLoginActReward
    {
      get { return _listLoginActReward; }
    }

    /// <summary>
    /// Field 127's key is (127 &lt;&lt; 3) | 2 = 1018 = 7 × 128 + 122, written 0xFA 0x07. The next
    /// number, 128, gives 1026 = 8 × 128 + 2, written 0x82 0x08; the key stays two bytes.
    /// </summary>
    [ProtoMember(127, Name=@"listLottery", DataFormat = DataFormat.Default)]
    public List<Lottery> listLottery
    {
      get { return _listLottery; }
    }

    [ProtoMember(128, Name=@"listLotteryBase", DataFormat = DataFormat.Default)]
    public List<LotteryBase> listLotteryBase
    {
      get { return _listLotteryBase; }
    }

    [ProtoMember(129, Name=@"listLuckyCircleBase", DataFormat = DataFormat.Default)]
    public List<LuckyCircleBase> listLuckyCircleBase
    {
      get { return _listLuckyCircleBase; }
    }

    [ProtoMember(130, Name=@"listLuckyTurntable", DataFormat = DataFormat.Default)]
    public List<LuckyTurntable> listLuckyTurntable
    {
      get { return _listLuckyTurntable; }
    }

    [ProtoMember(131, Name=@"listLuckyTurntableBase", DataFormat = DataFormat.Default)]
    public List<LuckyTurntableBase> listLuckyTurntableBase
    {
      get { return _listLuckyTurntableBase; }
    }

    [ProtoMember(132, Name=@"listLuckyTurntableItems", DataFormat = DataFormat.Default)]
    public List<LuckyTurntableItems> listLuckyTurntableItems
    {
      get { return _listLuckyTurntableItems; }
    }

    [ProtoMember(133, Name=@"listLuckyTurntableValue", DataFormat = DataFormat.Default)]
    public List<LuckyTurntableValue> listLuckyTurntableValue
    {
      get { return _listLuckyTurntableValue; }
    }

    [ProtoMember(134, Name=@"listMaleFirstName", DataFormat = DataFormat.Default)]
    public List<MaleFirstName> listMaleFirstName
    {
      get { return _listMaleFirstName; }
    }

    [ProtoMember(135, Name=@"listModelSound", DataFormat = DataFormat.Default)]
    public List<ModelSound> listModelSound
    {
      get { return _listModelSound; }
    }

    [ProtoMember(136, Name=@"listMonsterBase", DataFormat = DataFormat.Default)]
    public List<MonsterBase> listMonsterBase
    {
      get { return _listMonsterBase; }
    }

    [ProtoMember(137, Name=@"listMonsterProperty", DataFormat = DataFormat.Default)]
    public List<MonsterProperty> listMonsterProperty
    {
      get { return _listMonsterProperty; }
    }

    [ProtoMember(138, Name=@"listMonsterStrength", DataFormat = DataFormat.Default)]
    public List<MonsterStrength> listMonsterStrength
    {
      get { return _listMonsterStrength; }
    }

    [ProtoMember(139, Name=@"listMounts", DataFormat = DataFormat.Default)]
    public List<Mounts> listMounts
    {
      get { return _listMounts; }
    }

    [ProtoMember(140, Name=@"listMountsEquip", DataFormat = DataFormat.Default)]
    public List<MountsEquip> listMountsEquip
    {
      get { return _listMountsEquip; }
    }

    [ProtoMember(141, Name=@"listMountsEquipment", DataFormat = DataFormat.Default)]
    public List<MountsEquipment> listMountsEquipment
    {
      get { return _listMountsEquipment; }
    }

    [ProtoMember(142, Name=@"listMountsStar", DataFormat = DataFormat.Default)]
    public List<MountsStar> listMountsStar
    {
      get { return _listMountsStar; }
    }

    [ProtoMember(143, Name=@"listMountsTrain", DataFormat = DataFormat.Default)]
    public List<MountsTrain> listMountsTrain
    {
      get { return _listMountsTrain; }
    }

    [ProtoMember(144, Name=@"listMysticshop", DataFormat = DataFormat.Default)]
    public List<Mysticshop> listMysticshop
    {
      get { return _listMysticshop; }
    }

    [ProtoMember(145, Name=@"listMysticshopRefreshCost", DataFormat = DataFormat.Default)]
    public List<MysticshopRefreshCost> listMysticshopRefreshCost
    {
      get { return _listMysticshopRefreshCost; }
    }

    [ProtoMember(146, Name=@"listNewYearActivity", DataFormat = DataFormat.Default)]
    public List<NewYearActivity> listNewYearActivity
    {
      get { return _listNewYearActivity; }
    }

    /// <summary>
    /// A sizing example for field 147, whose key is (147 &lt;&lt; 3) | 2 = 1178 = 9 × 128 + 26,
    /// written 0x9A 0x09. Ten Pay elements of 40 bytes each cost 10 × (2 + 1 + 40) = 430 bytes in
    /// total.
    /// </summary>
    [ProtoMember(147, Name=@"listPay", DataFormat = DataFormat.Default)]
    public List<Pay> listPay
    {
      get { return _listPay; }
    }

    [ProtoMember(148, Name=@"listPeakArena", DataFormat = DataFormat.Default)]
    public List<PeakArena> listPeakArena
    {
      get { return _listPeakArena; }
    }

    [ProtoMember(149, Name=@"listPeakArenaBase", DataFormat = DataFormat.Default)]
    public List<PeakArenaBase> listPeakArenaBase
    {
      get { return _listPeakArenaBase; }
    }

    [ProtoMember(150, Name=@"listPeakArenaFormat", DataFormat = DataFormat.Default)]
    public List<PeakArenaFormat> listPeakArenaFormat
    {
      get { return _listPeakArenaFormat; }
    }

    [ProtoMember(151, Name=@"listPeakArenaMatch", DataFormat = DataFormat.Default)]
    public List<PeakArenaMatch> listPeakArenaMatch
    {
      get { return _listPeakArenaMatch; }
    }

    [ProtoMember(152, Name=@"listPeakArenaReward", DataFormat = DataFormat.Default)]
    public List<PeakArenaReward> listPeakArenaReward
    {
      get { return _listPeakArenaReward; }
    }

    [ProtoMember(153, Name=@"listPlot", DataFormat = DataFormat.Default)]
    public List<Plot> listPlot
    {
      get { return _listPlot; }
    }

    [ProtoMember(154, Name=@"listPlotRole", DataFormat = DataFormat.Default)]
    public List<PlotRole> listPlotRole
    {
      get { return _listPlotRole; }
    }

    [ProtoMember(155, Name=@"listPowerSet", DataFormat = DataFormat.Default)]
    public List<PowerSet> listPowerSet
    {
      get { return _listPowerSet; }
    }

    [ProtoMember(156, Name=@"listPromotionsBase", DataFormat = DataFormat.Default)]
    public List<PromotionsBase> listPromotionsBase
    {
      get { return _listPromotionsBase; }
    }

    [ProtoMember(157, Name=@"listPromotionsTurn", DataFormat = DataFormat.Default)]
    public List<PromotionsTurn> listPromotionsTurn
    {
      get { return _listPromotionsTurn; }
    }

    [ProtoMember(158, Name=@"listPushMessages", DataFormat = DataFormat.Default)]
    public List<PushMessages> listPushMessages
    {
      get { return _listPushMessages; }
    }

    [ProtoMember(159, Name=@"listQuenchProp", DataFormat = DataFormat.Default)]
    public List<QuenchProp> listQuenchProp
    {
      get { return _listQuenchProp; }
    }

    [ProtoMember(160, Name=@"listQuenchRand", DataFormat = DataFormat.Default)]
    public List<QuenchRand> listQuenchRand
    {
      get { return _listQuenchRand; }
    }

    [ProtoMember(161, Name=@"listQuestionPoints", DataFormat = DataFormat.Default)]
    public List<QuestionPoints> listQuestionPoints
    {
      get { return _listQuestionPoints; }
    }

    [ProtoMember(162, Name=@"listQuestionRank", DataFormat = DataFormat.Default)]
    public List<QuestionRank> listQuestionRank
    {
      get { return _listQuestionRank; }
    }

    /// <summary>
    /// The same list objects are handed to every caller, and List&lt;T&gt; does no locking. Writing
    /// to a list from one thread while another reads it or serializes this object is not supported;
    /// such access has to be coordinated outside this class.
    /// </summary>
    [ProtoMember(163, Name=@"listRanking", DataFormat = DataFormat.Default)]
    public List<Ranking> listRanking
    {
      get { return _listRanking; }
    }

    [ProtoMember(164, Name=@"listRecruitBase", DataFormat = DataFormat.Default)]
    public List<RecruitBase> listRecruitBase
    {
      get { return _listRecruitBase; }
    }

    [ProtoMember(165, Name=@"listRelicsStrength", DataFormat = DataFormat.Default)]
    public List<RelicsStrength> listRelicsStrength
    {
      get { return _listRelicsStrength; }
    }

    [ProtoMember(166, Name=@"listRelicsTask", DataFormat = DataFormat.Default)]
    public List<RelicsTask> listRelicsTask
    {
      get { return _listRelicsTask; }
    }

    [ProtoMember(167, Name=@"listRelicsUpgrade", DataFormat = DataFormat.Default)]
    public List<RelicsUpgrade> listRelicsUpgrade
    {
      get { return _listRelicsUpgrade; }
    }

    [ProtoMember(168, Name=@"listRewardPreview", DataFormat = DataFormat.Default)]
    public List<RewardPreview> listRewardPreview
    {
      get { return _listRewardPreview; }
    }

    [ProtoMember(169, Name=@"listRideProperty", DataFormat = DataFormat.Default)]
    public List<RideProperty> listRideProperty
    {
      get { return _listRideProperty; }
    }

    [ProtoMember(170, Name=@"listRising", DataFormat = DataFormat.Default)]
    public List<Rising> listRising
    {
      get { return _listRising; }
    }

    [ProtoMember(171, Name=@"listRoleBase", DataFormat = DataFormat.Default)]
    public List<RoleBase> listRoleBase
    {
      get { return _listRoleBase; }
    }

    [ProtoMember(172, Name=@"listRoleExp", DataFormat = DataFormat.Default)]
    public List<RoleExp> listRoleExp
    {
      get { return _listRoleExp; }
    }

    [ProtoMember(173, Name=@"listRoleModel", DataFormat = DataFormat.Default)]
    public List<RoleModel> listRoleModel
    {
      get { return _listRoleModel; }
    }

    [ProtoMember(174, Name=@"listRoleNameBase", DataFormat = DataFormat.Default)]
    public List<RoleNameBase> listRoleNameBase
    {
      get { return _listRoleNameBase; }
    }

    [ProtoMember(175, Name=@"listScene", DataFormat = DataFormat.Default)]
    public List<Scene> listScene
    {
      get { return _listScene; }
    }

    [ProtoMember(176, Name=@"listSevenDayShop", DataFormat = DataFormat.Default)]
    public List<SevenDayShop> listSevenDayShop
    {
      get { return _listSevenDayShop; }
    }

    [ProtoMember(177, Name=@"listSevenDayTask", DataFormat = DataFormat.Default)]
    public List<SevenDayTask> listSevenDayTask
    {
      get { return _listSevenDayTask; }
    }

    [ProtoMember(178, Name=@"listShareBase", DataFormat = DataFormat.Default)]
    public List<ShareBase> listShareBase
    {
      get { return _listShareBase; }
    }

    [ProtoMember(179, Name=@"listShieldWord", DataFormat = DataFormat.Default)]
    public List<ShieldWord> listShieldWord
    {
      get { return _listShieldWord; }
    }

    [ProtoMember(180, Name=@"listShopReset", DataFormat = DataFormat.Default)]
    public List<ShopReset> listShopReset
    {
      get { return _listShopReset; }
    }

    [ProtoMember(181, Name=@"listShopitem", DataFormat = DataFormat.Default)]
    public List<Shopitem> listShopitem
    {
      get { return _listShopitem; }
    }

    [ProtoMember(182, Name=@"listShopturn", DataFormat = DataFormat.Default)]
    public List<Shopturn> listShopturn
    {
      get { return _listShopturn; }
    }

    [ProtoMember(183, Name=@"listSignPay", DataFormat = DataFormat.Default)]
    public List<SignPay> listSignPay
    {
      get { return _listSignPay; }
    }

    [ProtoMember(184, Name=@"listSignReward", DataFormat = DataFormat.Default)]
    public List<SignReward> listSignReward
    {
      get { return _listSignReward; }
    }

    /// <summary>
    /// Field 185's key is (185 &lt;&lt; 3) | 2 = 1482 = 11 × 128 + 74, written 0xCA 0x0B. A reader
    /// that meets 0xCA 0x0B with a different element layout than the one written would misparse
    /// every entry of this list.
    /// </summary>
    [ProtoMember(185, Name=@"listSkill", DataFormat = DataFormat.Default)]
    public List<Skill> listSkill
    {
      get { return _listSkill; }
    }

    [ProtoMember(186, Name=@"listSkillBase", DataFormat = DataFormat.Default)]
    public List<SkillBase> listSkillBase
    {
      get { return _listSkillBase; }
    }

    [ProtoMember(187, Name=@"listSkillEffecSourceList", DataFormat = DataFormat.Default)]
    public List<SkillEffecSourceList> listSkillEffecSourceList
    {
      get { return _listSkillEffecSourceList; }
    }

    [ProtoMember(188, Name=@"listSkillElement", DataFormat = DataFormat.Default)]
    public List<SkillElement> listSkillElement
    {
      get { return _listSkillElement; }
    }

    [ProtoMember(189, Name=@"listSkillGift", DataFormat = DataFormat.Default)]
    public List<SkillGift> listSkillGift
    {
      get { return _listSkillGift; }
    }

    [ProtoMember(190, Name=@"listSkillPoint", DataFormat = DataFormat.Default)]
    public List<SkillPoint> listSkillPoint
    {
      get { return _listSkillPoint; }
    }

    [ProtoMember(191, Name=@"listSkillSound", DataFormat = DataFormat.Default)]
    public List<SkillSound> listSkillSound
    {
      get { return _listSkillSound; }
    }

    [ProtoMember(192, Name=@"listSkillTree", DataFormat = DataFormat.Default)]
    public List<SkillTree> listSkillTree
    {
      get { return _listSkillTree; }
    }

    [ProtoMember(193, Name=@"listSkin", DataFormat = DataFormat.Default)]
    public List<Skin> listSkin
    {
      get { return _listSkin; }
    }

    [ProtoMember(194, Name=@"listSnowmanBase", DataFormat = DataFormat.Default)]
    public List<SnowmanBase> listSnowmanBase
    {
      get { return _listSnowmanBase; }
    }

    [ProtoMember(195, Name=@"listSnowmanQuestion", DataFormat = DataFormat.Default)]
    public List<SnowmanQuestion> listSnowmanQuestion
    {
      get { return _listSnowmanQuestion; }
    }

    [ProtoMember(196, Name=@"listSoulCost", DataFormat = DataFormat.Default)]
    public List<SoulCost> listSoulCost
    {
      get { return _listSoulCost; }
    }

    [ProtoMember(197, Name=@"listSoulSkill", DataFormat = DataFormat.Default)]
    public List<SoulSkill> listSoulSkill
    {
      get { return _listSoulSkill; }
    }

    [ProtoMember(198, Name=@"listSound", DataFormat = DataFormat.Default)]
    public List<Sound> listSound
    {
      get { return _listSound; }
    }

    [ProtoMember(199, Name=@"listSoundGroup", DataFormat = DataFormat.Default)]
    public List<SoundGroup> listSoundGroup
    {
      get { return _listSoundGroup; }
    }

    /// <summary>
    /// Every number used here is at most 230, far below 2047. 2047 is the largest field number
    /// whose key still fits in two bytes, since (2047 &lt;&lt; 3) | 7 = 16383 = 2^14 − 1, so no key
    /// in this message ever needs a third byte.
    /// </summary>
    [ProtoMember(200, Name=@"listSoundList", DataFormat = DataFormat.Default)]
    public List<SoundList> listSoundList
    {
      get { return _listSoundList; }
    }

    [ProtoMember(201, Name=@"listSpeBase", DataFormat = DataFormat.Default)]
    public List<SpeBase> listSpeBase
    {
      get { return _listSpeBase; }
    }

    [ProtoMember(202, Name=@"listSpeRefCost", DataFormat = DataFormat.Default)]
    public List<SpeRefCost> listSpeRefCost
    {
      get { return _listSpeRefCost; }
    }

    [ProtoMember(203, Name=@"listSpiritPurchase", DataFormat = DataFormat.Default)]
    public List<SpiritPurchase> listSpiritPurchase
    {
      get { return _listSpiritPurchase; }
    }

    [ProtoMember(204, Name=@"listStaminaPurchase", DataFormat = DataFormat.Default)]
    public List<StaminaPurchase> listStaminaPurchase
    {
      get { return _listStaminaPurchase; }
    }

    [ProtoMember(205, Name=@"listStaminaReward", DataFormat = DataFormat.Default)]
    public List<StaminaReward> listStaminaReward
    {
      get { return _listStaminaReward; }
    }

    [ProtoMember(206, Name=@"listStaminaRewardBase", DataFormat = DataFormat.Default)]
    public List<StaminaRewardBase> listStaminaRewardBase
    {
      get { return _listStaminaRewardBase; }
    }

    [ProtoMember(207, Name=@"listStarCondition", DataFormat = DataFormat.Default)]
    public List<StarCondition> listStarCondition
    {
      get { return _listStarCondition; }
    }

    [ProtoMember(208, Name=@"listSysSwitch", DataFormat = DataFormat.Default)]
    public List<SysSwitch> listSysSwitch
    {
      get { return _listSysSwitch; }
    }

    [ProtoMember(209, Name=@"listTalent", DataFormat = DataFormat.Default)]
    public List<Talent> listTalent
    {
      get { return _listTalent; }
    }

    [ProtoMember(210, Name=@"listTalentBase", DataFormat = DataFormat.Default)]
    public List<TalentBase> listTalentBase
    {
      get { return _listTalentBase; }
    }

    [ProtoMember(211, Name=@"listTalentDraw", DataFormat = DataFormat.Default)]
    public List<TalentDraw> listTalentDraw
    {
      get { return _listTalentDraw; }
    }

    [ProtoMember(212, Name=@"listTalentSkill", DataFormat = DataFormat.Default)]
    public List<TalentSkill> listTalentSkill
    {
      get { return _listTalentSkill; }
    }

    /// <summary>
    /// protobuf-net builds a new instance through the implicit parameterless constructor, which
    /// runs every field initializer first. listTask and all the other lists therefore already exist
    /// when the first decoded entry is appended.
    /// </summary>
    [ProtoMember(213, Name=@"listTask", DataFormat = DataFormat.Default)]
    public List<Task> listTask
    {
      get { return _listTask; }
    }

    [ProtoMember(214, Name=@"listTaskType", DataFormat = DataFormat.Default)]
    public List<TaskType> listTaskType
    {
      get { return _listTaskType; }
    }

    [ProtoMember(215, Name=@"listToolResult", DataFormat = DataFormat.Default)]
    public List<ToolResult> listToolResult
    {
      get { return _listToolResult; }
    }

    [ProtoMember(216, Name=@"listTower", DataFormat = DataFormat.Default)]
    public List<Tower> listTower
    {
      get { return _listTower; }
    }

    [ProtoMember(217, Name=@"listTowerAward", DataFormat = DataFormat.Default)]
    public List<TowerAward> listTowerAward
    {
      get { return _listTowerAward; }
    }

    [ProtoMember(218, Name=@"listTowerNormalAward", DataFormat = DataFormat.Default)]
    public List<TowerNormalAward> listTowerNormalAward
    {
      get { return _listTowerNormalAward; }
    }

    [ProtoMember(219, Name=@"listTrialBase", DataFormat = DataFormat.Default)]
    public List<TrialBase> listTrialBase
    {
      get { return _listTrialBase; }
    }

    [ProtoMember(220, Name=@"listTrialmove", DataFormat = DataFormat.Default)]
    public List<Trialmove> listTrialmove
    {
      get { return _listTrialmove; }
    }

    [ProtoMember(221, Name=@"listUpgrade", DataFormat = DataFormat.Default)]
    public List<Upgrade> listUpgrade
    {
      get { return _listUpgrade; }
    }

    /// <summary>
    /// Reading a list property never allocates; it only hands back the field. Calling listVip
    /// repeatedly is cheap and always yields the same object, so ReferenceEquals on two results
    /// holds. Field 222's key is (222 &lt;&lt; 3) | 2 = 1778, written 0xF2 0x0D.
    /// </summary>
    [ProtoMember(222, Name=@"listVip", DataFormat = DataFormat.Default)]
    public List<Vip> listVip
    {
      get { return _listVip; }
    }

    [ProtoMember(223, Name=@"listVipBase", DataFormat = DataFormat.Default)]
    public List<VipBase> listVipBase
    {
      get { return _listVipBase; }
    }

    [ProtoMember(224, Name=@"listVipCount", DataFormat = DataFormat.Default)]
    public List<VipCount> listVipCount
    {
      get { return _listVipCount; }
    }

    [ProtoMember(225, Name=@"listVipFunction", DataFormat = DataFormat.Default)]
    public List<VipFunction> listVipFunction
    {
      get { return _listVipFunction; }
    }

    [ProtoMember(226, Name=@"listVipGift", DataFormat = DataFormat.Default)]
    public List<VipGift> listVipGift
    {
      get { return _listVipGift; }
    }

    [ProtoMember(227, Name=@"listVipMounts", DataFormat = DataFormat.Default)]
    public List<VipMounts> listVipMounts
    {
      get { return _listVipMounts; }
    }

    [ProtoMember(228, Name=@"listVipShow", DataFormat = DataFormat.Default)]
    public List<VipShow> listVipShow
    {
      get { return _listVipShow; }
    }

    [ProtoMember(229, Name=@"listWelfareBase", DataFormat = DataFormat.Default)]
    public List<WelfareBase> listWelfareBase
    {
      get { return _listWelfareBase; }
    }

    /// <summary>
    /// The highest field number in this message: (230 &lt;&lt; 3) | 2 = 1842 = 14 × 128 + 50,
    /// written 0xB2 0x0E. Any larger field number seen while reading is unknown to the type and
    /// goes to the extension object handled below.
    /// </summary>
    [ProtoMember(230, Name=@"listrelics", DataFormat = DataFormat.Default)]
    public List<relics> listrelics
    {
      get { return _listrelics; }
    }

    /// <summary>
    /// Explicit implementation of IExtensible, so the method is reachable only through an
    /// IExtensible reference and is not a public member of DBStoreList. protobuf-net calls it with
    /// createIfMissing true when it must store raw bytes for an undeclared field number. It calls
    /// it with false when writing, where a null result means there is nothing extra to append.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // Passing the field by ref lets the helper create the extension object on first need and
      // store it straight into extensionObject, so later calls find it. With createIfMissing false
      // and the field still null, the call returns null and allocates nothing. For example, bytes
      // holding a field 231 entry are kept here on read and written out again on the next
      // serialization of this object.
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
