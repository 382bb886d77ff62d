/*
 * Drives the bulk load and bulk save of the data tables that DBStore holds. LoadAll calls one Load
 * method per table, then runs a second pass of Init…DicDic methods. SerializeAll calls the
 * matching Serialize method for each table, in the same order. Each Serialize method here works
 * the same way: it asks CheckDBTempDir for a directory path, creates or truncates a file named
 * after its table with a .pro extension, writes the matching list from instance.dbStoreList
 * through a new DBSerializer, and closes the file. The methods share only that directory path and
 * the lists reached through instance.
 */
namespace SanGuo.DB
{
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using UnityEngine;

    public partial class DBStore
    {
        /// <summary>
        /// Fills the store in two phases: 230 Load calls run first, then 14 Init…DicDic calls.
        /// Nothing here catches exceptions, so a Load that throws stops every later Load and the
        /// whole Init pass.
        /// </summary>
        public void LoadAll()
        {
            // The Load calls are in ordinal name order. ActiveRecruitTimes comes before
            // ActiveRecruitbase because 'T' sorts ahead of 'b'. SerializeAll uses the same order,
            // so a table added at its sorted place here keeps both lists aligned line for line.
            this.LoadActiveRecruitTimes();
            this.LoadActiveRecruitbase();
            this.LoadActivity();
            this.LoadActivityBase();
            this.LoadActivityFight();
            this.LoadActivityOpen();
            this.LoadAllRank();
            this.LoadArena();
            this.LoadArenaBase();
            this.LoadArenaReward();
            this.LoadArenaTopReward();
            this.LoadArtifact();
            this.LoadArtifactSlot();
            this.LoadArtifactStar();
            this.LoadArtifactStrengthen();
            this.LoadArtifactUpgrade();
            this.LoadArtifactWash();
            this.LoadAwake();
            this.LoadBackGift();
            this.LoadBackLogin();
            this.LoadBackPay();
            this.LoadBossChallengeCost();
            this.LoadBossDrop();
            this.LoadBossReward();
            this.LoadBuyDirect();
            this.LoadCampActOpen();
            this.LoadCampBase();
            this.LoadCampBattleKillAward();
            this.LoadCampBattlePersonalTask();
            this.LoadCampBattleSlot();
            this.LoadCampBattleSpot();
            this.LoadCampBattleSpotLine();
            this.LoadCampBattleTask();
            this.LoadCampBattleTaskOpen();
            this.LoadCampBattleTaskType();
            this.LoadCampGrain();
            this.LoadCampMine();
            this.LoadCampMineProduction();
            this.LoadCampMineScore();
            this.LoadCampMineUnlock();
            this.LoadCampMineUpgrade();
            this.LoadCampOfficeRank();
            this.LoadCampOfficeRight();
            this.LoadCampPost();
            this.LoadCampReward();
            this.LoadCampRoleReward();
            this.LoadCampThrough();
            this.LoadCampThroughItem();
            this.LoadCampTurntable();
            this.LoadChannelBase();
            this.LoadChapter();
            this.LoadChatBase();
            this.LoadChatNotice();
            this.LoadCoin();
            this.LoadCoinPurchase();
            this.LoadCostBase();
            this.LoadDailySumPayReward();
            this.LoadDepreFactor();
            this.LoadDropbox();
            this.LoadEmail();
            this.LoadEmailGM();
            this.LoadEquip();
            this.LoadEquipBase();
            this.LoadEquipCoinCost();
            this.LoadEquipMaterialGroup();
            this.LoadEquipRecycle();
            this.LoadErrorcode();
            this.LoadEventRecruit();
            this.LoadExchange();
            this.LoadExchangeBase();
            this.LoadFemaleFirstName();
            this.LoadFightBorn();
            this.LoadFightSet();
            this.LoadForm();
            this.LoadFormRestrict();
            this.LoadFragConvert();
            this.LoadFunction();
            this.LoadFunctionOpen();
            this.LoadFund();
            this.LoadFundBase();
            this.LoadGem();
            this.LoadGrowing();
            this.LoadGuideStep();
            this.LoadGuideSubStep();
            this.LoadGuildBase();
            this.LoadGuildBattleChat();
            this.LoadGuildBattleCity();
            this.LoadGuildBattleFight();
            this.LoadGuildBattlePersonRank();
            this.LoadGuildBattleRank();
            this.LoadGuildBattleSeverPersonRank();
            this.LoadGuildChapter();
            this.LoadGuildChapterFight();
            this.LoadGuildDungeon();
            this.LoadGuildDungeonAward();
            this.LoadGuildDungeonBoss();
            this.LoadGuildDungeonSpot();
            this.LoadGuildFlag();
            this.LoadGuildFlagLv();
            this.LoadGuildLog();
            this.LoadGuildLv();
            this.LoadGuildMember();
            this.LoadGuildQualifiction();
            this.LoadHero();
            this.LoadHeroBase();
            this.LoadHeroExp();
            this.LoadHeroGift();
            this.LoadHeroGiftProp();
            this.LoadHeroLabel();
            this.LoadHeroRecycle();
            this.LoadHeroSkin();
            this.LoadHeroSoul();
            this.LoadHeroStar();
            this.LoadHeroStarRecycle();
            this.LoadIntroduce();
            this.LoadItem();
            this.LoadKickOutReason();
            this.LoadLanguage();
            this.LoadLanguageCN();
            this.LoadLanguageEN();
            this.LoadLanguageTA();
            this.LoadLanguageVT();
            this.LoadLastName();
            this.LoadLevelUpReward();
            this.LoadLoadingTips();
            this.LoadLoginActReward();
            this.LoadLottery();
            this.LoadLotteryBase();
            this.LoadLuckyCircleBase();
            this.LoadLuckyTurntable();
            this.LoadLuckyTurntableBase();
            this.LoadLuckyTurntableItems();
            this.LoadLuckyTurntableValue();
            this.LoadMaleFirstName();
            this.LoadModelSound();
            this.LoadMonsterBase();
            this.LoadMonsterProperty();
            this.LoadMonsterStrength();
            this.LoadMounts();
            this.LoadMountsEquip();
            this.LoadMountsEquipment();
            this.LoadMountsStar();
            this.LoadMountsTrain();
            this.LoadMysticshop();
            this.LoadMysticshopRefreshCost();
            this.LoadNewYearActivity();
            this.LoadPay();
            this.LoadPeakArena();
            this.LoadPeakArenaBase();
            this.LoadPeakArenaFormat();
            this.LoadPeakArenaMatch();
            this.LoadPeakArenaReward();
            this.LoadPlot();
            this.LoadPlotRole();
            this.LoadPowerSet();
            this.LoadPromotionsBase();
            this.LoadPromotionsTurn();
            this.LoadPushMessages();
            this.LoadQuenchProp();
            this.LoadQuenchRand();
            this.LoadQuestionPoints();
            this.LoadQuestionRank();
            this.LoadRanking();
            this.LoadRecruitBase();
            this.LoadRelicsStrength();
            this.LoadRelicsTask();
            this.LoadRelicsUpgrade();
            this.LoadRewardPreview();
            this.LoadRideProperty();
            this.LoadRising();
            this.LoadRoleBase();
            this.LoadRoleExp();
            this.LoadRoleModel();
            this.LoadRoleNameBase();
            this.LoadScene();
            this.LoadSevenDayShop();
            this.LoadSevenDayTask();
            this.LoadShareBase();
            this.LoadShieldWord();
            this.LoadShopReset();
            this.LoadShopitem();
            this.LoadShopturn();
            this.LoadSignPay();
            this.LoadSignReward();
            this.LoadSkill();
            this.LoadSkillBase();
            this.LoadSkillEffecSourceList();
            this.LoadSkillElement();
            this.LoadSkillGift();
            this.LoadSkillPoint();
            this.LoadSkillSound();
            this.LoadSkillTree();
            this.LoadSkin();
            this.LoadSnowmanBase();
            this.LoadSnowmanQuestion();
            this.LoadSoulCost();
            this.LoadSoulSkill();
            this.LoadSound();
            this.LoadSoundGroup();
            this.LoadSoundList();
            this.LoadSpeBase();
            this.LoadSpeRefCost();
            this.LoadSpiritPurchase();
            this.LoadStaminaPurchase();
            this.LoadStaminaReward();
            this.LoadStaminaRewardBase();
            this.LoadStarCondition();
            this.LoadSysSwitch();
            this.LoadTalent();
            this.LoadTalentBase();
            this.LoadTalentDraw();
            this.LoadTalentSkill();
            this.LoadTask();
            this.LoadTaskType();
            this.LoadToolResult();
            this.LoadTower();
            this.LoadTowerAward();
            this.LoadTowerNormalAward();
            this.LoadTrialBase();
            this.LoadTrialmove();
            this.LoadUpgrade();
            this.LoadVip();
            this.LoadVipBase();
            this.LoadVipCount();
            this.LoadVipFunction();
            this.LoadVipGift();
            this.LoadVipMounts();
            this.LoadVipShow();
            this.LoadWelfareBase();
            // Loadrelics follows LoadWelfareBase because a lowercase first letter sorts after
            // every uppercase one. It is still an ordinary table load and runs before the Init
            // pass.
            this.Loadrelics();
            // The Init…DicDic calls start only after the last Load call has returned. Any of them
            // that reads a loaded table therefore finds every table already filled. Only 14 tables
            // get this second step, and SerializeAll has no matching step.
            this.InitArtifactStarDicDic();
            this.InitArtifactStrengthenDicDic();
            this.InitAwakeDicDic();
            this.InitCampThroughItemDicDic();
            this.InitHeroExpDicDic();
            this.InitHeroStarDicDic();
            this.InitHeroStarRecycleDicDic();
            this.InitIntroduceDicDic();
            this.InitRelicsStrengthDicDic();
            this.InitRelicsUpgradeDicDic();
            this.InitShopitemDicDic();
            this.InitSoulCostDicDic();
            this.InitSoulSkillDicDic();
            // InitTalentDicDic is the final call, so LoadAll returns once the last of the 14 Init
            // steps has finished.
            this.InitTalentDicDic();
        }

        /// <summary>
        /// Saves every table to its own file through 230 Serialize calls, in the same order as the
        /// Load calls in LoadAll. No exception is caught here. If writing one table fails, every
        /// table after it is skipped, while files already written stay on disk.
        /// </summary>
        public void SerializeAll()
        {
            // If CheckDBTempDir returns "D", this first call writes "D/ActiveRecruitTimes.pro".
            this.SerializeActiveRecruitTimes();
            this.SerializeActiveRecruitbase();
            this.SerializeActivity();
            this.SerializeActivityBase();
            this.SerializeActivityFight();
            this.SerializeActivityOpen();
            this.SerializeAllRank();
            this.SerializeArena();
            this.SerializeArenaBase();
            this.SerializeArenaReward();
            this.SerializeArenaTopReward();
            this.SerializeArtifact();
            this.SerializeArtifactSlot();
            this.SerializeArtifactStar();
            this.SerializeArtifactStrengthen();
            this.SerializeArtifactUpgrade();
            this.SerializeArtifactWash();
            this.SerializeAwake();
            this.SerializeBackGift();
            this.SerializeBackLogin();
            this.SerializeBackPay();
            this.SerializeBossChallengeCost();
            this.SerializeBossDrop();
            this.SerializeBossReward();
            this.SerializeBuyDirect();
            this.SerializeCampActOpen();
            this.SerializeCampBase();
            this.SerializeCampBattleKillAward();
            this.SerializeCampBattlePersonalTask();
            this.SerializeCampBattleSlot();
            this.SerializeCampBattleSpot();
            this.SerializeCampBattleSpotLine();
            this.SerializeCampBattleTask();
            this.SerializeCampBattleTaskOpen();
            this.SerializeCampBattleTaskType();
            this.SerializeCampGrain();
            this.SerializeCampMine();
            this.SerializeCampMineProduction();
            this.SerializeCampMineScore();
            this.SerializeCampMineUnlock();
            this.SerializeCampMineUpgrade();
            this.SerializeCampOfficeRank();
            this.SerializeCampOfficeRight();
            this.SerializeCampPost();
            this.SerializeCampReward();
            this.SerializeCampRoleReward();
            this.SerializeCampThrough();
            this.SerializeCampThroughItem();
            this.SerializeCampTurntable();
            this.SerializeChannelBase();
            this.SerializeChapter();
            this.SerializeChatBase();
            this.SerializeChatNotice();
            this.SerializeCoin();
            this.SerializeCoinPurchase();
            this.SerializeCostBase();
            this.SerializeDailySumPayReward();
            this.SerializeDepreFactor();
            this.SerializeDropbox();
            this.SerializeEmail();
            this.SerializeEmailGM();
            this.SerializeEquip();
            this.SerializeEquipBase();
            this.SerializeEquipCoinCost();
            this.SerializeEquipMaterialGroup();
            this.SerializeEquipRecycle();
            this.SerializeErrorcode();
            this.SerializeEventRecruit();
            this.SerializeExchange();
            this.SerializeExchangeBase();
            this.SerializeFemaleFirstName();
            this.SerializeFightBorn();
            this.SerializeFightSet();
            this.SerializeForm();
            this.SerializeFormRestrict();
            this.SerializeFragConvert();
            this.SerializeFunction();
            this.SerializeFunctionOpen();
            this.SerializeFund();
            this.SerializeFundBase();
            this.SerializeGem();
            this.SerializeGrowing();
            this.SerializeGuideStep();
            this.SerializeGuideSubStep();
            this.SerializeGuildBase();
            this.SerializeGuildBattleChat();
            this.SerializeGuildBattleCity();
            this.SerializeGuildBattleFight();
            this.SerializeGuildBattlePersonRank();
            this.SerializeGuildBattleRank();
            this.SerializeGuildBattleSeverPersonRank();
            this.SerializeGuildChapter();
            this.SerializeGuildChapterFight();
            this.SerializeGuildDungeon();
            this.SerializeGuildDungeonAward();
            this.SerializeGuildDungeonBoss();
            this.SerializeGuildDungeonSpot();
            this.SerializeGuildFlag();
            this.SerializeGuildFlagLv();
            this.SerializeGuildLog();
            this.SerializeGuildLv();
            this.SerializeGuildMember();
            this.SerializeGuildQualifiction();
            this.SerializeHero();
            this.SerializeHeroBase();
            this.SerializeHeroExp();
            this.SerializeHeroGift();
            this.SerializeHeroGiftProp();
            this.SerializeHeroLabel();
            this.SerializeHeroRecycle();
            this.SerializeHeroSkin();
            this.SerializeHeroSoul();
            this.SerializeHeroStar();
            this.SerializeHeroStarRecycle();
            this.SerializeIntroduce();
            this.SerializeItem();
            this.SerializeKickOutReason();
            this.SerializeLanguage();
            this.SerializeLanguageCN();
            this.SerializeLanguageEN();
            this.SerializeLanguageTA();
            this.SerializeLanguageVT();
            this.SerializeLastName();
            this.SerializeLevelUpReward();
            this.SerializeLoadingTips();
            this.SerializeLoginActReward();
            this.SerializeLottery();
            this.SerializeLotteryBase();
            this.SerializeLuckyCircleBase();
            this.SerializeLuckyTurntable();
            this.SerializeLuckyTurntableBase();
            this.SerializeLuckyTurntableItems();
            this.SerializeLuckyTurntableValue();
            this.SerializeMaleFirstName();
            this.SerializeModelSound();
            this.SerializeMonsterBase();
            this.SerializeMonsterProperty();
            this.SerializeMonsterStrength();
            this.SerializeMounts();
            this.SerializeMountsEquip();
            this.SerializeMountsEquipment();
            this.SerializeMountsStar();
            this.SerializeMountsTrain();
            this.SerializeMysticshop();
            this.SerializeMysticshopRefreshCost();
            this.SerializeNewYearActivity();
            this.SerializePay();
            this.SerializePeakArena();
            this.SerializePeakArenaBase();
            this.SerializePeakArenaFormat();
            this.SerializePeakArenaMatch();
            this.SerializePeakArenaReward();
            this.SerializePlot();
            this.SerializePlotRole();
            this.SerializePowerSet();
            this.SerializePromotionsBase();
            this.SerializePromotionsTurn();
            this.SerializePushMessages();
            this.SerializeQuenchProp();
            this.SerializeQuenchRand();
            this.SerializeQuestionPoints();
            this.SerializeQuestionRank();
            this.SerializeRanking();
            this.SerializeRecruitBase();
            this.SerializeRelicsStrength();
            this.SerializeRelicsTask();
            this.SerializeRelicsUpgrade();
            this.SerializeRewardPreview();
            this.SerializeRideProperty();
            this.SerializeRising();
            this.SerializeRoleBase();
            this.SerializeRoleExp();
            this.SerializeRoleModel();
            this.SerializeRoleNameBase();
            this.SerializeScene();
            this.SerializeSevenDayShop();
            this.SerializeSevenDayTask();
            this.SerializeShareBase();
            this.SerializeShieldWord();
            this.SerializeShopReset();
            this.SerializeShopitem();
            this.SerializeShopturn();
            this.SerializeSignPay();
            this.SerializeSignReward();
            this.SerializeSkill();
            this.SerializeSkillBase();
            this.SerializeSkillEffecSourceList();
            this.SerializeSkillElement();
            this.SerializeSkillGift();
            this.SerializeSkillPoint();
            this.SerializeSkillSound();
            this.SerializeSkillTree();
            this.SerializeSkin();
            this.SerializeSnowmanBase();
            this.SerializeSnowmanQuestion();
            this.SerializeSoulCost();
            this.SerializeSoulSkill();
            this.SerializeSound();
            this.SerializeSoundGroup();
            this.SerializeSoundList();
            this.SerializeSpeBase();
            this.SerializeSpeRefCost();
            this.SerializeSpiritPurchase();
            this.SerializeStaminaPurchase();
            this.SerializeStaminaReward();
            this.SerializeStaminaRewardBase();
            this.SerializeStarCondition();
            this.SerializeSysSwitch();
            this.SerializeTalent();
            this.SerializeTalentBase();
            this.SerializeTalentDraw();
            this.SerializeTalentSkill();
            this.SerializeTask();
            this.SerializeTaskType();
            this.SerializeToolResult();
            this.SerializeTower();
            this.SerializeTowerAward();
            this.SerializeTowerNormalAward();
            this.SerializeTrialBase();
            this.SerializeTrialmove();
            this.SerializeUpgrade();
            this.SerializeVip();
            this.SerializeVipBase();
            this.SerializeVipCount();
            this.SerializeVipFunction();
            this.SerializeVipGift();
            this.SerializeVipMounts();
            this.SerializeVipShow();
            this.SerializeWelfareBase();
            // Serializerelics keeps its lowercase name and comes last, for the same ordinal-sort
            // reason as Loadrelics in LoadAll.
            this.Serializerelics();
        }

        /// <summary>
        /// Writes listActiveRecruitTimes to ActiveRecruitTimes.pro in five steps: get the
        /// directory, open the file, set the write position, serialize the list, close. Every
        /// Serialize method below repeats these steps with only the file name and the list changed.
        /// A change to the shared steps therefore has to be made in each method.
        /// </summary>
        public void SerializeActiveRecruitTimes()
        {
            // Each method fetches the directory itself instead of getting it from SerializeAll, so
            // it gives the same path when called on its own. The returned string is used as a
            // directory prefix, and "/" plus the file name is appended to it.
            string oldPath = this.CheckDBTempDir();
            // FileMode.Create makes a new file or truncates an existing one to zero length. A
            // table that shrank from 300 rows to 200 therefore leaves no bytes of the old, longer
            // file behind.
            FileStream destination = File.Open(oldPath + "/ActiveRecruitTimes.pro", FileMode.Create);
            // Puts the write at byte 0, the start of the file that FileMode.Create has just made
            // empty.
            destination.Position = 0L;
            // The list is reached through instance.dbStoreList rather than through this. Each call
            // makes a new DBSerializer and uses it for this one write.
            new DBSerializer().Serialize(destination, instance.dbStoreList.listActiveRecruitTimes);
            // Close flushes buffered bytes to the file and releases the handle. Without it, the
            // end of the serialized table could still be in memory when a later step reads the
            // file.
            destination.Close();
        }

        /// <summary>
        /// Writes listActiveRecruitbase to ActiveRecruitbase.pro. The file name is the method
        /// suffix copied exactly, so its lowercase 'b' carries over and the name differs from
        /// ActiveRecruitTimes.pro.
        /// </summary>
        public void SerializeActiveRecruitbase()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/ActiveRecruitbase.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listActiveRecruitbase);
            destination.Close();
        }

        /// <summary>
        /// Saves listActivity into Activity.pro. The three Activity methods after it each write a
        /// different file, so saving one never overwrites another.
        /// </summary>
        public void SerializeActivity()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/Activity.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listActivity);
            destination.Close();
        }

        /// <summary>
        /// With a temp directory "D", the target becomes "D/ActivityBase.pro". An existing file of
        /// that name is replaced, not appended to.
        /// </summary>
        public void SerializeActivityBase()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/ActivityBase.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listActivityBase);
            destination.Close();
        }

        /// <summary>
        /// Writes listActivityFight into ActivityFight.pro. If File.Open throws, for example with
        /// DirectoryNotFoundException when the path from CheckDBTempDir does not exist, nothing is
        /// written and the exception reaches the caller.
        /// </summary>
        public void SerializeActivityFight()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/ActivityFight.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listActivityFight);
            destination.Close();
        }

        /// <summary>
        /// Saves listActivityOpen as ActivityOpen.pro. It is the last of the Activity group, and
        /// SerializeAll calls SerializeAllRank right after it.
        /// </summary>
        public void SerializeActivityOpen()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/ActivityOpen.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listActivityOpen);
            destination.Close();
        }

        /// <summary>
        /// Writes listAllRank to AllRank.pro. If the list is empty, the file is still created and
        /// holds whatever DBSerializer writes for an empty list.
        /// </summary>
        public void SerializeAllRank()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/AllRank.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listAllRank);
            destination.Close();
        }

        /// <summary>
        /// Saves listArena into Arena.pro. "Arena" is also the start of ArenaBase, ArenaReward and
        /// ArenaTopReward, but each of those methods appends its full name, so their files stay
        /// separate.
        /// </summary>
        public void SerializeArena()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/Arena.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listArena);
            destination.Close();
        }

        /// <summary>
        /// Writes listArenaBase to ArenaBase.pro under the directory from CheckDBTempDir.
        /// </summary>
        public void SerializeArenaBase()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/ArenaBase.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listArenaBase);
            destination.Close();
        }

        /// <summary>
        /// Serializes listArenaReward into ArenaReward.pro, truncating any earlier copy before
        /// writing.
        /// </summary>
        public void SerializeArenaReward()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/ArenaReward.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listArenaReward);
            destination.Close();
        }

        /// <summary>
        /// Writes listArenaTopReward to ArenaTopReward.pro. SerializeAll calls it after
        /// SerializeArenaReward, following the same sort as the Load calls.
        /// </summary>
        public void SerializeArenaTopReward()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/ArenaTopReward.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listArenaTopReward);
            destination.Close();
        }

        /// <summary>
        /// Saves listArtifact into Artifact.pro. It starts the six Artifact methods, which end with
        /// SerializeArtifactWash.
        /// </summary>
        public void SerializeArtifact()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/Artifact.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listArtifact);
            destination.Close();
        }

        /// <summary>
        /// Writes listArtifactSlot to ArtifactSlot.pro, using a new DBSerializer for this single
        /// table.
        /// </summary>
        public void SerializeArtifactSlot()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/ArtifactSlot.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listArtifactSlot);
            destination.Close();
        }

        /// <summary>
        /// Saves listArtifactStar into ArtifactStar.pro. Only the list is written here; the
        /// Init…DicDic step that LoadAll runs for this table has no counterpart in the save path.
        /// </summary>
        public void SerializeArtifactStar()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/ArtifactStar.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listArtifactStar);
            destination.Close();
        }

        /// <summary>
        /// Writes listArtifactStrengthen to ArtifactStrengthen.pro. Like ArtifactStar, this table
        /// gets an extra Init step on the load side but nothing extra when it is saved.
        /// </summary>
        public void SerializeArtifactStrengthen()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/ArtifactStrengthen.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listArtifactStrengthen);
            destination.Close();
        }

        /// <summary>
        /// Serializes listArtifactUpgrade into ArtifactUpgrade.pro. The path is built by plain
        /// string concatenation, so with directory "D" it is exactly "D/ArtifactUpgrade.pro".
        /// </summary>
        public void SerializeArtifactUpgrade()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/ArtifactUpgrade.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listArtifactUpgrade);
            destination.Close();
        }

        /// <summary>
        /// Writes listArtifactWash to ArtifactWash.pro, the last Artifact file in SerializeAll.
        /// </summary>
        public void SerializeArtifactWash()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/ArtifactWash.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listArtifactWash);
            destination.Close();
        }

        /// <summary>
        /// Saves listAwake into Awake.pro. This is another table with an extra Init step in LoadAll
        /// and only this single write when saved.
        /// </summary>
        public void SerializeAwake()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/Awake.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listAwake);
            destination.Close();
        }

        /// <summary>
        /// Writes listBackGift to BackGift.pro. It is the first of three Back methods, each writing
        /// its own file.
        /// </summary>
        public void SerializeBackGift()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/BackGift.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listBackGift);
            destination.Close();
        }

        /// <summary>
        /// Serializes listBackLogin into BackLogin.pro and closes the file before returning.
        /// </summary>
        public void SerializeBackLogin()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/BackLogin.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listBackLogin);
            destination.Close();
        }

        /// <summary>
        /// Writes listBackPay to BackPay.pro. An existing BackPay.pro is emptied by FileMode.Create
        /// before the new data goes in.
        /// </summary>
        public void SerializeBackPay()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/BackPay.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listBackPay);
            destination.Close();
        }

        /// <summary>
        /// Saves listBossChallengeCost into BossChallengeCost.pro. It starts the three Boss
        /// methods, which SerializeAll calls one after another.
        /// </summary>
        public void SerializeBossChallengeCost()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/BossChallengeCost.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listBossChallengeCost);
            destination.Close();
        }

        /// <summary>
        /// Writes listBossDrop to BossDrop.pro under the temp directory path.
        /// </summary>
        public void SerializeBossDrop()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/BossDrop.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listBossDrop);
            destination.Close();
        }

        /// <summary>
        /// Serializes listBossReward into BossReward.pro, the last of the Boss group.
        /// </summary>
        public void SerializeBossReward()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/BossReward.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listBossReward);
            destination.Close();
        }

        /// <summary>
        /// Writes listBuyDirect to BuyDirect.pro. SerializeAll calls it between the Boss group and
        /// the long run of Camp methods.
        /// </summary>
        public void SerializeBuyDirect()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/BuyDirect.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listBuyDirect);
            destination.Close();
        }

        /// <summary>
        /// Saves listCampActOpen into CampActOpen.pro, the first of the Camp files in SerializeAll.
        /// </summary>
        public void SerializeCampActOpen()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/CampActOpen.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listCampActOpen);
            destination.Close();
        }

        /// <summary>
        /// Writes listCampBase to CampBase.pro. In ordinal order "CampBase" comes before
        /// "CampBattle", because at the fifth letter 's' sorts ahead of 't'.
        /// </summary>
        public void SerializeCampBase()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/CampBase.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listCampBase);
            destination.Close();
        }

        /// <summary>
        /// Serializes listCampBattleKillAward into CampBattleKillAward.pro. It is the first of the
        /// CampBattle methods.
        /// </summary>
        public void SerializeCampBattleKillAward()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/CampBattleKillAward.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listCampBattleKillAward);
            destination.Close();
        }

        /// <summary>
        /// Writes listCampBattlePersonalTask to CampBattlePersonalTask.pro. A file from an earlier
        /// save is truncated before the new list is written.
        /// </summary>
        public void SerializeCampBattlePersonalTask()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/CampBattlePersonalTask.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listCampBattlePersonalTask);
            destination.Close();
        }

        /// <summary>
        /// Saves listCampBattleSlot into CampBattleSlot.pro. In ordinal order "Slot" comes before
        /// "Spot", because 'l' sorts ahead of 'p'.
        /// </summary>
        public void SerializeCampBattleSlot()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/CampBattleSlot.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listCampBattleSlot);
            destination.Close();
        }

        /// <summary>
        /// Writes listCampBattleSpot to CampBattleSpot.pro. "CampBattleSpot" is a prefix of the
        /// next method's name, but the ".pro" ending keeps the two files distinct.
        /// </summary>
        public void SerializeCampBattleSpot()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/CampBattleSpot.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listCampBattleSpot);
            destination.Close();
        }

        /// <summary>
        /// Serializes listCampBattleSpotLine into CampBattleSpotLine.pro. It runs right after
        /// SerializeCampBattleSpot because the shorter name sorts first.
        /// </summary>
        public void SerializeCampBattleSpotLine()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/CampBattleSpotLine.pro", FileMode.Create);
            destination.Position = 0L;
            new DBSerializer().Serialize(destination, instance.dbStoreList.listCampBattleSpotLine);
            destination.Close();
        }

        /// <summary>
        /// Writes listCampBattleTask to CampBattleTask.pro, going through CheckDBTempDir,
        /// File.Open, DBSerializer and Close like every method above.
        /// </summary>
        public void SerializeCampBattleTask()
        {
            string oldPath = this.CheckDBTempDir();
            FileStream destination = File.Open(oldPath + "/CampBattleTask.pro", FileMode.Create);
            destination.Position = 0L;
            // listCampBattleTask is written whole in one Serialize call, and the same stream then
            // receives Close on the next line.
            new DBSerializer().Serialize(destination, instance.dbStoreList.listCampBattleTask);
            destination.Close();
        }
    }
}
