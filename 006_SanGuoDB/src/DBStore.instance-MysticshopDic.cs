/*
 * Provides lazily filled lookup tables for DBStore. Each public accessor checks its m-prefixed
 * backing dictionary, calls the Load method of the same stem when that dictionary has zero
 * entries, and then returns the dictionary field itself. A table's load therefore runs the first
 * time the table is requested, not up front. Each accessor touches only its own field and its own
 * Load method, so the tables never depend on each other here. Most tables are keyed by int, while
 * Language, its four suffixed variants and ModelSound are keyed by string.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using System;
using UnityObject = UnityEngine.Object;

namespace SanGuo.DB
{
    //具体数据库读取,业务类在这里做添加接口
    public partial class DBStore
    {
        #region 帮助类
        /// <summary>
        /// Static slot of type DBStoreEx that starts as null and is not assigned by any code in
        /// this class part. Any caller that reads it before some other code assigns it gets null.
        /// </summary>
        public static DBStoreEx instance = null;
        /// <summary>
        /// Returns the ActiveRecruitTimes table keyed by int. The caller gets the field only after
        /// the emptiness check, and after the load if the check passed.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, ActiveRecruitTimes> ActiveRecruitTimesDic() 
        {
            // Whether to load is decided by Count alone, with no separate loaded flag. If the
            // table is still empty after LoadActiveRecruitTimes, every later call runs the load
            // again.
            if (mActiveRecruitTimesDic.Count == 0)
            {
                // The call takes no arguments and its result is not used here. Whatever it puts
                // into mActiveRecruitTimesDic is what the return below hands out.
                LoadActiveRecruitTimes();
            }

            // This is the live field, not a copy. Entries a caller adds or removes through the
            // result are seen by every later caller of ActiveRecruitTimesDic.
            return mActiveRecruitTimesDic;
        }
        /// <summary>
        /// Worked case for ActiveRecruitbase: on the first call Count is 0, so
        /// LoadActiveRecruitbase runs. If it leaves 12 entries, a second call sees Count 12 and
        /// returns at once without loading.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, ActiveRecruitbase> ActiveRecruitbaseDic() 
        {
            if (mActiveRecruitbaseDic.Count == 0)
            {
                LoadActiveRecruitbase();
            }

            return mActiveRecruitbaseDic;
        }
        /// <summary>
        /// Count is read on mActivityDic before anything else, so the field must already refer to a
        /// dictionary object. If it were null, the Count access would throw before LoadActivity
        /// ever ran.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Activity> ActivityDic() 
        {
            if (mActivityDic.Count == 0)
            {
                LoadActivity();
            }

            return mActivityDic;
        }
        /// <summary>
        /// This accessor calls only LoadActivityBase. Reading ActivityBaseDic does not make this
        /// code fill mActivityDic or any other table, so each table's load cost is paid only when
        /// that table is first asked for.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, ActivityBase> ActivityBaseDic() 
        {
            if (mActivityBaseDic.Count == 0)
            {
                LoadActivityBase();
            }

            return mActivityBaseDic;
        }
        /// <summary>
        /// If a caller clears the returned dictionary, the next call finds Count 0 and runs
        /// LoadActivityFight again. Clearing therefore leads to a reload on the next access.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, ActivityFight> ActivityFightDic() 
        {
            if (mActivityFightDic.Count == 0)
            {
                LoadActivityFight();
            }

            return mActivityFightDic;
        }
        /// <summary>
        /// Keyed by int. Using the indexer of the returned Dictionary with a key it does not hold
        /// throws KeyNotFoundException, so a caller that is unsure of a key should use TryGetValue
        /// or ContainsKey.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, ActivityOpen> ActivityOpenDic() 
        {
            if (mActivityOpenDic.Count == 0)
            {
                LoadActivityOpen();
            }

            return mActivityOpenDic;
        }
        /// <summary>
        /// The emptiness check runs on every call, but once mAllRankDic holds rows the call costs
        /// only a Count read before the return.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, AllRank> AllRankDic() 
        {
            if (mAllRankDic.Count == 0)
            {
                LoadAllRank();
            }

            return mAllRankDic;
        }
        /// <summary>
        /// Arena, ArenaBase, ArenaReward and ArenaTopReward are four separate tables, each with its
        /// own field and Load call. Fetching one of them does not fill the others through this
        /// code.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Arena> ArenaDic() 
        {
            if (mArenaDic.Count == 0)
            {
                LoadArena();
            }

            return mArenaDic;
        }
        public System.Collections.Generic.Dictionary<int, ArenaBase> ArenaBaseDic() 
        {
            if (mArenaBaseDic.Count == 0)
            {
                LoadArenaBase();
            }

            return mArenaBaseDic;
        }
        public System.Collections.Generic.Dictionary<int, ArenaReward> ArenaRewardDic() 
        {
            if (mArenaRewardDic.Count == 0)
            {
                LoadArenaReward();
            }

            return mArenaRewardDic;
        }
        public System.Collections.Generic.Dictionary<int, ArenaTopReward> ArenaTopRewardDic() 
        {
            if (mArenaTopRewardDic.Count == 0)
            {
                LoadArenaTopReward();
            }

            return mArenaTopRewardDic;
        }
        /// <summary>
        /// This is the first of six Artifact accessors: Artifact, ArtifactSlot, ArtifactStar,
        /// ArtifactStrengthen, ArtifactUpgrade and ArtifactWash. Each one checks only its own
        /// field, so code that needs several of them triggers one Load call per table on first use.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Artifact> ArtifactDic() 
        {
            if (mArtifactDic.Count == 0)
            {
                LoadArtifact();
            }

            return mArtifactDic;
        }
        public System.Collections.Generic.Dictionary<int, ArtifactSlot> ArtifactSlotDic() 
        {
            if (mArtifactSlotDic.Count == 0)
            {
                LoadArtifactSlot();
            }

            return mArtifactSlotDic;
        }
        public System.Collections.Generic.Dictionary<int, ArtifactStar> ArtifactStarDic() 
        {
            if (mArtifactStarDic.Count == 0)
            {
                LoadArtifactStar();
            }

            return mArtifactStarDic;
        }
        /// <summary>
        /// Example: if LoadArtifactStrengthen leaves 0 entries, the first, second and third calls
        /// each run it again, three loads in all. If it leaves 40 entries, only the first call
        /// loads.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, ArtifactStrengthen> ArtifactStrengthenDic() 
        {
            if (mArtifactStrengthenDic.Count == 0)
            {
                LoadArtifactStrengthen();
            }

            return mArtifactStrengthenDic;
        }
        public System.Collections.Generic.Dictionary<int, ArtifactUpgrade> ArtifactUpgradeDic() 
        {
            if (mArtifactUpgradeDic.Count == 0)
            {
                LoadArtifactUpgrade();
            }

            return mArtifactUpgradeDic;
        }
        public System.Collections.Generic.Dictionary<int, ArtifactWash> ArtifactWashDic() 
        {
            if (mArtifactWashDic.Count == 0)
            {
                LoadArtifactWash();
            }

            return mArtifactWashDic;
        }
        /// <summary>
        /// This accessor does no filtering or sorting. Iterating the result follows the
        /// Dictionary's own enumeration order, which is not defined as sorted by key.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Awake> AwakeDic() 
        {
            if (mAwakeDic.Count == 0)
            {
                LoadAwake();
            }

            return mAwakeDic;
        }
        /// <summary>
        /// BackGift, BackLogin and BackPay each decide separately: the matching Load method runs
        /// only when that field has zero entries at the moment of the call.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, BackGift> BackGiftDic() 
        {
            if (mBackGiftDic.Count == 0)
            {
                LoadBackGift();
            }

            return mBackGiftDic;
        }
        public System.Collections.Generic.Dictionary<int, BackLogin> BackLoginDic() 
        {
            if (mBackLoginDic.Count == 0)
            {
                LoadBackLogin();
            }

            return mBackLoginDic;
        }
        public System.Collections.Generic.Dictionary<int, BackPay> BackPayDic() 
        {
            if (mBackPayDic.Count == 0)
            {
                LoadBackPay();
            }

            return mBackPayDic;
        }
        /// <summary>
        /// Because the live dictionary is returned, a caller looping over it with foreach must not
        /// add or remove entries inside the loop. Dictionary enumeration throws
        /// InvalidOperationException once the collection changes.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, BossChallengeCost> BossChallengeCostDic() 
        {
            if (mBossChallengeCostDic.Count == 0)
            {
                LoadBossChallengeCost();
            }

            return mBossChallengeCostDic;
        }
        public System.Collections.Generic.Dictionary<int, BossDrop> BossDropDic() 
        {
            if (mBossDropDic.Count == 0)
            {
                LoadBossDrop();
            }

            return mBossDropDic;
        }
        public System.Collections.Generic.Dictionary<int, BossReward> BossRewardDic() 
        {
            if (mBossRewardDic.Count == 0)
            {
                LoadBossReward();
            }

            return mBossRewardDic;
        }
        /// <summary>
        /// Trace: mBuyDirectDic starts empty, so Count == 0 is true and LoadBuyDirect runs. The
        /// return then yields mBuyDirectDic with whatever Count it has now, which may still be 0.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, BuyDirect> BuyDirectDic() 
        {
            if (mBuyDirectDic.Count == 0)
            {
                LoadBuyDirect();
            }

            return mBuyDirectDic;
        }
        /// <summary>
        /// CampActOpen begins a long run of Camp-prefixed accessors that ends at CampTurntable.
        /// Each pairs one m-prefixed field with one Load method of the same stem, so a new table
        /// needs a field, a Load method and an accessor whose names match.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, CampActOpen> CampActOpenDic() 
        {
            if (mCampActOpenDic.Count == 0)
            {
                LoadCampActOpen();
            }

            return mCampActOpenDic;
        }
        public System.Collections.Generic.Dictionary<int, CampBase> CampBaseDic() 
        {
            if (mCampBaseDic.Count == 0)
            {
                LoadCampBase();
            }

            return mCampBaseDic;
        }
        /// <summary>
        /// If LoadCampBattleKillAward throws, the exception passes to the caller and the return
        /// below is skipped for that call. A later call retries the load while the field is still
        /// empty.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, CampBattleKillAward> CampBattleKillAwardDic() 
        {
            if (mCampBattleKillAwardDic.Count == 0)
            {
                LoadCampBattleKillAward();
            }

            return mCampBattleKillAwardDic;
        }
        public System.Collections.Generic.Dictionary<int, CampBattlePersonalTask> CampBattlePersonalTaskDic() 
        {
            if (mCampBattlePersonalTaskDic.Count == 0)
            {
                LoadCampBattlePersonalTask();
            }

            return mCampBattlePersonalTaskDic;
        }
        public System.Collections.Generic.Dictionary<int, CampBattleSlot> CampBattleSlotDic() 
        {
            if (mCampBattleSlotDic.Count == 0)
            {
                LoadCampBattleSlot();
            }

            return mCampBattleSlotDic;
        }
        public System.Collections.Generic.Dictionary<int, CampBattleSpot> CampBattleSpotDic() 
        {
            if (mCampBattleSpotDic.Count == 0)
            {
                LoadCampBattleSpot();
            }

            return mCampBattleSpotDic;
        }
        public System.Collections.Generic.Dictionary<int, CampBattleSpotLine> CampBattleSpotLineDic() 
        {
            if (mCampBattleSpotLineDic.Count == 0)
            {
                LoadCampBattleSpotLine();
            }

            return mCampBattleSpotLineDic;
        }
        /// <summary>
        /// CampBattleTask, CampBattleTaskOpen and CampBattleTaskType are separate accessors. Code
        /// that needs a task together with its type reads two dictionaries, each loaded on its own
        /// first access.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, CampBattleTask> CampBattleTaskDic() 
        {
            if (mCampBattleTaskDic.Count == 0)
            {
                LoadCampBattleTask();
            }

            return mCampBattleTaskDic;
        }
        public System.Collections.Generic.Dictionary<int, CampBattleTaskOpen> CampBattleTaskOpenDic() 
        {
            if (mCampBattleTaskOpenDic.Count == 0)
            {
                LoadCampBattleTaskOpen();
            }

            return mCampBattleTaskOpenDic;
        }
        public System.Collections.Generic.Dictionary<int, CampBattleTaskType> CampBattleTaskTypeDic() 
        {
            if (mCampBattleTaskTypeDic.Count == 0)
            {
                LoadCampBattleTaskType();
            }

            return mCampBattleTaskTypeDic;
        }
        public System.Collections.Generic.Dictionary<int, CampGrain> CampGrainDic() 
        {
            if (mCampGrainDic.Count == 0)
            {
                LoadCampGrain();
            }

            return mCampGrainDic;
        }
        /// <summary>
        /// This is the first of five CampMine accessors: CampMine, CampMineProduction,
        /// CampMineScore, CampMineUnlock and CampMineUpgrade. Each is keyed by int, and the entries
        /// under those keys come from its Load method, not from this accessor.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, CampMine> CampMineDic() 
        {
            if (mCampMineDic.Count == 0)
            {
                LoadCampMine();
            }

            return mCampMineDic;
        }
        public System.Collections.Generic.Dictionary<int, CampMineProduction> CampMineProductionDic() 
        {
            if (mCampMineProductionDic.Count == 0)
            {
                LoadCampMineProduction();
            }

            return mCampMineProductionDic;
        }
        public System.Collections.Generic.Dictionary<int, CampMineScore> CampMineScoreDic() 
        {
            if (mCampMineScoreDic.Count == 0)
            {
                LoadCampMineScore();
            }

            return mCampMineScoreDic;
        }
        public System.Collections.Generic.Dictionary<int, CampMineUnlock> CampMineUnlockDic() 
        {
            if (mCampMineUnlockDic.Count == 0)
            {
                LoadCampMineUnlock();
            }

            return mCampMineUnlockDic;
        }
        public System.Collections.Generic.Dictionary<int, CampMineUpgrade> CampMineUpgradeDic() 
        {
            if (mCampMineUpgradeDic.Count == 0)
            {
                LoadCampMineUpgrade();
            }

            return mCampMineUpgradeDic;
        }
        /// <summary>
        /// CampOfficeRank and CampOfficeRight are checked and loaded independently. A call to one
        /// leaves the other's field as it was.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, CampOfficeRank> CampOfficeRankDic() 
        {
            if (mCampOfficeRankDic.Count == 0)
            {
                LoadCampOfficeRank();
            }

            return mCampOfficeRankDic;
        }
        public System.Collections.Generic.Dictionary<int, CampOfficeRight> CampOfficeRightDic() 
        {
            if (mCampOfficeRightDic.Count == 0)
            {
                LoadCampOfficeRight();
            }

            return mCampOfficeRightDic;
        }
        public System.Collections.Generic.Dictionary<int, CampPost> CampPostDic() 
        {
            if (mCampPostDic.Count == 0)
            {
                LoadCampPost();
            }

            return mCampPostDic;
        }
        public System.Collections.Generic.Dictionary<int, CampReward> CampRewardDic() 
        {
            if (mCampRewardDic.Count == 0)
            {
                LoadCampReward();
            }

            return mCampRewardDic;
        }
        public System.Collections.Generic.Dictionary<int, CampRoleReward> CampRoleRewardDic() 
        {
            if (mCampRoleRewardDic.Count == 0)
            {
                LoadCampRoleReward();
            }

            return mCampRoleRewardDic;
        }
        public System.Collections.Generic.Dictionary<int, CampThrough> CampThroughDic() 
        {
            if (mCampThroughDic.Count == 0)
            {
                LoadCampThrough();
            }

            return mCampThroughDic;
        }
        public System.Collections.Generic.Dictionary<int, CampThroughItem> CampThroughItemDic() 
        {
            if (mCampThroughItemDic.Count == 0)
            {
                LoadCampThroughItem();
            }

            return mCampThroughItemDic;
        }
        public System.Collections.Generic.Dictionary<int, CampTurntable> CampTurntableDic() 
        {
            if (mCampTurntableDic.Count == 0)
            {
                LoadCampTurntable();
            }

            return mCampTurntableDic;
        }
        /// <summary>
        /// The check and the return both read the field directly. If another member replaces
        /// mChannelBaseDic with a new dictionary, later calls return the replacement, while earlier
        /// callers keep the old object.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, ChannelBase> ChannelBaseDic() 
        {
            if (mChannelBaseDic.Count == 0)
            {
                LoadChannelBase();
            }

            return mChannelBaseDic;
        }
        /// <summary>
        /// Example: if LoadChapter fills 30 rows, two calls to ChapterDic() give one load and two
        /// returns of the same object, so the two results are equal by reference.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Chapter> ChapterDic() 
        {
            if (mChapterDic.Count == 0)
            {
                LoadChapter();
            }

            return mChapterDic;
        }
        public System.Collections.Generic.Dictionary<int, ChatBase> ChatBaseDic() 
        {
            if (mChatBaseDic.Count == 0)
            {
                LoadChatBase();
            }

            return mChatBaseDic;
        }
        public System.Collections.Generic.Dictionary<int, ChatNotice> ChatNoticeDic() 
        {
            if (mChatNoticeDic.Count == 0)
            {
                LoadChatNotice();
            }

            return mChatNoticeDic;
        }
        /// <summary>
        /// Coin and CoinPurchase are separate. Emptiness of mCoinDic alone decides whether LoadCoin
        /// runs.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Coin> CoinDic() 
        {
            if (mCoinDic.Count == 0)
            {
                LoadCoin();
            }

            return mCoinDic;
        }
        public System.Collections.Generic.Dictionary<int, CoinPurchase> CoinPurchaseDic() 
        {
            if (mCoinPurchaseDic.Count == 0)
            {
                LoadCoinPurchase();
            }

            return mCoinPurchaseDic;
        }
        public System.Collections.Generic.Dictionary<int, CostBase> CostBaseDic() 
        {
            if (mCostBaseDic.Count == 0)
            {
                LoadCostBase();
            }

            return mCostBaseDic;
        }
        public System.Collections.Generic.Dictionary<int, DailySumPayReward> DailySumPayRewardDic() 
        {
            if (mDailySumPayRewardDic.Count == 0)
            {
                LoadDailySumPayReward();
            }

            return mDailySumPayRewardDic;
        }
        public System.Collections.Generic.Dictionary<int, DepreFactor> DepreFactorDic() 
        {
            if (mDepreFactorDic.Count == 0)
            {
                LoadDepreFactor();
            }

            return mDepreFactorDic;
        }
        /// <summary>
        /// Keyed by int. Any entry a caller reads comes from what LoadDropbox stored in
        /// mDropboxDic.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Dropbox> DropboxDic() 
        {
            if (mDropboxDic.Count == 0)
            {
                LoadDropbox();
            }

            return mDropboxDic;
        }
        /// <summary>
        /// Email and EmailGM have separate fields and Load methods. Reading EmailDic does not fill
        /// mEmailGMDic here.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Email> EmailDic() 
        {
            if (mEmailDic.Count == 0)
            {
                LoadEmail();
            }

            return mEmailDic;
        }
        public System.Collections.Generic.Dictionary<int, EmailGM> EmailGMDic() 
        {
            if (mEmailGMDic.Count == 0)
            {
                LoadEmailGM();
            }

            return mEmailGMDic;
        }
        public System.Collections.Generic.Dictionary<int, Equip> EquipDic() 
        {
            if (mEquipDic.Count == 0)
            {
                LoadEquip();
            }

            return mEquipDic;
        }
        public System.Collections.Generic.Dictionary<int, EquipBase> EquipBaseDic() 
        {
            if (mEquipBaseDic.Count == 0)
            {
                LoadEquipBase();
            }

            return mEquipBaseDic;
        }
        public System.Collections.Generic.Dictionary<int, EquipCoinCost> EquipCoinCostDic() 
        {
            if (mEquipCoinCostDic.Count == 0)
            {
                LoadEquipCoinCost();
            }

            return mEquipCoinCostDic;
        }
        public System.Collections.Generic.Dictionary<int, EquipMaterialGroup> EquipMaterialGroupDic() 
        {
            if (mEquipMaterialGroupDic.Count == 0)
            {
                LoadEquipMaterialGroup();
            }

            return mEquipMaterialGroupDic;
        }
        public System.Collections.Generic.Dictionary<int, EquipRecycle> EquipRecycleDic() 
        {
            if (mEquipRecycleDic.Count == 0)
            {
                LoadEquipRecycle();
            }

            return mEquipRecycleDic;
        }
        /// <summary>
        /// Lookups by int key in this table still pass through the Count check each time. After the
        /// first successful load, that check never triggers LoadErrorcode again unless the table is
        /// emptied.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Errorcode> ErrorcodeDic() 
        {
            if (mErrorcodeDic.Count == 0)
            {
                LoadErrorcode();
            }

            return mErrorcodeDic;
        }
        public System.Collections.Generic.Dictionary<int, EventRecruit> EventRecruitDic() 
        {
            if (mEventRecruitDic.Count == 0)
            {
                LoadEventRecruit();
            }

            return mEventRecruitDic;
        }
        public System.Collections.Generic.Dictionary<int, Exchange> ExchangeDic() 
        {
            if (mExchangeDic.Count == 0)
            {
                LoadExchange();
            }

            return mExchangeDic;
        }
        public System.Collections.Generic.Dictionary<int, ExchangeBase> ExchangeBaseDic() 
        {
            if (mExchangeBaseDic.Count == 0)
            {
                LoadExchangeBase();
            }

            return mExchangeBaseDic;
        }
        /// <summary>
        /// FemaleFirstName, MaleFirstName and LastName are loaded only by their own accessors. Code
        /// that builds a name from all three can trigger up to three Load calls on first use.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, FemaleFirstName> FemaleFirstNameDic() 
        {
            if (mFemaleFirstNameDic.Count == 0)
            {
                LoadFemaleFirstName();
            }

            return mFemaleFirstNameDic;
        }
        public System.Collections.Generic.Dictionary<int, FightBorn> FightBornDic() 
        {
            if (mFightBornDic.Count == 0)
            {
                LoadFightBorn();
            }

            return mFightBornDic;
        }
        public System.Collections.Generic.Dictionary<int, FightSet> FightSetDic() 
        {
            if (mFightSetDic.Count == 0)
            {
                LoadFightSet();
            }

            return mFightSetDic;
        }
        public System.Collections.Generic.Dictionary<int, Form> FormDic() 
        {
            if (mFormDic.Count == 0)
            {
                LoadForm();
            }

            return mFormDic;
        }
        public System.Collections.Generic.Dictionary<int, FormRestrict> FormRestrictDic() 
        {
            if (mFormRestrictDic.Count == 0)
            {
                LoadFormRestrict();
            }

            return mFormRestrictDic;
        }
        public System.Collections.Generic.Dictionary<int, FragConvert> FragConvertDic() 
        {
            if (mFragConvertDic.Count == 0)
            {
                LoadFragConvert();
            }

            return mFragConvertDic;
        }
        /// <summary>
        /// Function and FunctionOpen are distinct tables. FunctionDic calls only LoadFunction.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Function> FunctionDic() 
        {
            if (mFunctionDic.Count == 0)
            {
                LoadFunction();
            }

            return mFunctionDic;
        }
        public System.Collections.Generic.Dictionary<int, FunctionOpen> FunctionOpenDic() 
        {
            if (mFunctionOpenDic.Count == 0)
            {
                LoadFunctionOpen();
            }

            return mFunctionOpenDic;
        }
        public System.Collections.Generic.Dictionary<int, Fund> FundDic() 
        {
            if (mFundDic.Count == 0)
            {
                LoadFund();
            }

            return mFundDic;
        }
        public System.Collections.Generic.Dictionary<int, FundBase> FundBaseDic() 
        {
            if (mFundBaseDic.Count == 0)
            {
                LoadFundBase();
            }

            return mFundBaseDic;
        }
        public System.Collections.Generic.Dictionary<int, Gem> GemDic() 
        {
            if (mGemDic.Count == 0)
            {
                LoadGem();
            }

            return mGemDic;
        }
        public System.Collections.Generic.Dictionary<int, Growing> GrowingDic() 
        {
            if (mGrowingDic.Count == 0)
            {
                LoadGrowing();
            }

            return mGrowingDic;
        }
        /// <summary>
        /// GuideStep and GuideSubStep are two separate dictionaries. Reading steps and then
        /// sub-steps loads each table on its own first request.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, GuideStep> GuideStepDic() 
        {
            if (mGuideStepDic.Count == 0)
            {
                LoadGuideStep();
            }

            return mGuideStepDic;
        }
        public System.Collections.Generic.Dictionary<int, GuideSubStep> GuideSubStepDic() 
        {
            if (mGuideSubStepDic.Count == 0)
            {
                LoadGuideSubStep();
            }

            return mGuideSubStepDic;
        }
        /// <summary>
        /// The Guild-prefixed accessors run from GuildBase through GuildQualifiction. Each follows
        /// the same rule on its own field, so no guild table is loaded until something asks for it.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, GuildBase> GuildBaseDic() 
        {
            if (mGuildBaseDic.Count == 0)
            {
                LoadGuildBase();
            }

            return mGuildBaseDic;
        }
        public System.Collections.Generic.Dictionary<int, GuildBattleChat> GuildBattleChatDic() 
        {
            if (mGuildBattleChatDic.Count == 0)
            {
                LoadGuildBattleChat();
            }

            return mGuildBattleChatDic;
        }
        public System.Collections.Generic.Dictionary<int, GuildBattleCity> GuildBattleCityDic() 
        {
            if (mGuildBattleCityDic.Count == 0)
            {
                LoadGuildBattleCity();
            }

            return mGuildBattleCityDic;
        }
        public System.Collections.Generic.Dictionary<int, GuildBattleFight> GuildBattleFightDic() 
        {
            if (mGuildBattleFightDic.Count == 0)
            {
                LoadGuildBattleFight();
            }

            return mGuildBattleFightDic;
        }
        public System.Collections.Generic.Dictionary<int, GuildBattlePersonRank> GuildBattlePersonRankDic() 
        {
            if (mGuildBattlePersonRankDic.Count == 0)
            {
                LoadGuildBattlePersonRank();
            }

            return mGuildBattlePersonRankDic;
        }
        public System.Collections.Generic.Dictionary<int, GuildBattleRank> GuildBattleRankDic() 
        {
            if (mGuildBattleRankDic.Count == 0)
            {
                LoadGuildBattleRank();
            }

            return mGuildBattleRankDic;
        }
        public System.Collections.Generic.Dictionary<int, GuildBattleSeverPersonRank> GuildBattleSeverPersonRankDic() 
        {
            if (mGuildBattleSeverPersonRankDic.Count == 0)
            {
                LoadGuildBattleSeverPersonRank();
            }

            return mGuildBattleSeverPersonRankDic;
        }
        public System.Collections.Generic.Dictionary<int, GuildChapter> GuildChapterDic() 
        {
            if (mGuildChapterDic.Count == 0)
            {
                LoadGuildChapter();
            }

            return mGuildChapterDic;
        }
        public System.Collections.Generic.Dictionary<int, GuildChapterFight> GuildChapterFightDic() 
        {
            if (mGuildChapterFightDic.Count == 0)
            {
                LoadGuildChapterFight();
            }

            return mGuildChapterFightDic;
        }
        public System.Collections.Generic.Dictionary<int, GuildDungeon> GuildDungeonDic() 
        {
            if (mGuildDungeonDic.Count == 0)
            {
                LoadGuildDungeon();
            }

            return mGuildDungeonDic;
        }
        /// <summary>
        /// GuildDungeon, GuildDungeonAward, GuildDungeonBoss and GuildDungeonSpot have separate
        /// fields. Fetching the dungeon table does not by itself load its award, boss or spot
        /// tables here.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, GuildDungeonAward> GuildDungeonAwardDic() 
        {
            if (mGuildDungeonAwardDic.Count == 0)
            {
                LoadGuildDungeonAward();
            }

            return mGuildDungeonAwardDic;
        }
        public System.Collections.Generic.Dictionary<int, GuildDungeonBoss> GuildDungeonBossDic() 
        {
            if (mGuildDungeonBossDic.Count == 0)
            {
                LoadGuildDungeonBoss();
            }

            return mGuildDungeonBossDic;
        }
        public System.Collections.Generic.Dictionary<int, GuildDungeonSpot> GuildDungeonSpotDic() 
        {
            if (mGuildDungeonSpotDic.Count == 0)
            {
                LoadGuildDungeonSpot();
            }

            return mGuildDungeonSpotDic;
        }
        public System.Collections.Generic.Dictionary<int, GuildFlag> GuildFlagDic() 
        {
            if (mGuildFlagDic.Count == 0)
            {
                LoadGuildFlag();
            }

            return mGuildFlagDic;
        }
        public System.Collections.Generic.Dictionary<int, GuildFlagLv> GuildFlagLvDic() 
        {
            if (mGuildFlagLvDic.Count == 0)
            {
                LoadGuildFlagLv();
            }

            return mGuildFlagLvDic;
        }
        public System.Collections.Generic.Dictionary<int, GuildLog> GuildLogDic() 
        {
            if (mGuildLogDic.Count == 0)
            {
                LoadGuildLog();
            }

            return mGuildLogDic;
        }
        public System.Collections.Generic.Dictionary<int, GuildLv> GuildLvDic() 
        {
            if (mGuildLvDic.Count == 0)
            {
                LoadGuildLv();
            }

            return mGuildLvDic;
        }
        public System.Collections.Generic.Dictionary<int, GuildMember> GuildMemberDic() 
        {
            if (mGuildMemberDic.Count == 0)
            {
                LoadGuildMember();
            }

            return mGuildMemberDic;
        }
        public System.Collections.Generic.Dictionary<int, GuildQualifiction> GuildQualifictionDic() 
        {
            if (mGuildQualifictionDic.Count == 0)
            {
                LoadGuildQualifiction();
            }

            return mGuildQualifictionDic;
        }
        /// <summary>
        /// This is the first of eleven Hero-prefixed accessors, running from Hero through
        /// HeroStarRecycle. Each checks and loads only its own table.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Hero> HeroDic() 
        {
            if (mHeroDic.Count == 0)
            {
                LoadHero();
            }

            return mHeroDic;
        }
        public System.Collections.Generic.Dictionary<int, HeroBase> HeroBaseDic() 
        {
            if (mHeroBaseDic.Count == 0)
            {
                LoadHeroBase();
            }

            return mHeroBaseDic;
        }
        public System.Collections.Generic.Dictionary<int, HeroExp> HeroExpDic() 
        {
            if (mHeroExpDic.Count == 0)
            {
                LoadHeroExp();
            }

            return mHeroExpDic;
        }
        public System.Collections.Generic.Dictionary<int, HeroGift> HeroGiftDic() 
        {
            if (mHeroGiftDic.Count == 0)
            {
                LoadHeroGift();
            }

            return mHeroGiftDic;
        }
        public System.Collections.Generic.Dictionary<int, HeroGiftProp> HeroGiftPropDic() 
        {
            if (mHeroGiftPropDic.Count == 0)
            {
                LoadHeroGiftProp();
            }

            return mHeroGiftPropDic;
        }
        public System.Collections.Generic.Dictionary<int, HeroLabel> HeroLabelDic() 
        {
            if (mHeroLabelDic.Count == 0)
            {
                LoadHeroLabel();
            }

            return mHeroLabelDic;
        }
        public System.Collections.Generic.Dictionary<int, HeroRecycle> HeroRecycleDic() 
        {
            if (mHeroRecycleDic.Count == 0)
            {
                LoadHeroRecycle();
            }

            return mHeroRecycleDic;
        }
        public System.Collections.Generic.Dictionary<int, HeroSkin> HeroSkinDic() 
        {
            if (mHeroSkinDic.Count == 0)
            {
                LoadHeroSkin();
            }

            return mHeroSkinDic;
        }
        public System.Collections.Generic.Dictionary<int, HeroSoul> HeroSoulDic() 
        {
            if (mHeroSoulDic.Count == 0)
            {
                LoadHeroSoul();
            }

            return mHeroSoulDic;
        }
        public System.Collections.Generic.Dictionary<int, HeroStar> HeroStarDic() 
        {
            if (mHeroStarDic.Count == 0)
            {
                LoadHeroStar();
            }

            return mHeroStarDic;
        }
        public System.Collections.Generic.Dictionary<int, HeroStarRecycle> HeroStarRecycleDic() 
        {
            if (mHeroStarRecycleDic.Count == 0)
            {
                LoadHeroStarRecycle();
            }

            return mHeroStarRecycleDic;
        }
        public System.Collections.Generic.Dictionary<int, Introduce> IntroduceDic() 
        {
            if (mIntroduceDic.Count == 0)
            {
                LoadIntroduce();
            }

            return mIntroduceDic;
        }
        /// <summary>
        /// Keyed by int. The returned Item dictionary is the shared field, so all callers see the
        /// same entries.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Item> ItemDic() 
        {
            if (mItemDic.Count == 0)
            {
                LoadItem();
            }

            return mItemDic;
        }
        public System.Collections.Generic.Dictionary<int, KickOutReason> KickOutReasonDic() 
        {
            if (mKickOutReasonDic.Count == 0)
            {
                LoadKickOutReason();
            }

            return mKickOutReasonDic;
        }
        /// <summary>
        /// Keyed by string rather than int. A lookup must use a string equal, under the comparer
        /// chosen where mLanguageDic was created, to one that LoadLanguage stored.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, Language> LanguageDic() 
        {
            if (mLanguageDic.Count == 0)
            {
                LoadLanguage();
            }

            return mLanguageDic;
        }
        /// <summary>
        /// LanguageCN, LanguageEN, LanguageTA and LanguageVT each have their own field and loader,
        /// separate from Language. Requesting one does not fill the others here.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, LanguageCN> LanguageCNDic() 
        {
            if (mLanguageCNDic.Count == 0)
            {
                LoadLanguageCN();
            }

            return mLanguageCNDic;
        }
        public System.Collections.Generic.Dictionary<string, LanguageEN> LanguageENDic() 
        {
            // Only mLanguageENDic is checked, so an English table with rows is returned without
            // loading, even if the other language tables are still empty.
            if (mLanguageENDic.Count == 0)
            {
                LoadLanguageEN();
            }

            return mLanguageENDic;
        }
        public System.Collections.Generic.Dictionary<string, LanguageTA> LanguageTADic() 
        {
            // If LoadLanguageTA leaves this table empty, every call to LanguageTADic runs it
            // again.
            if (mLanguageTADic.Count == 0)
            {
                LoadLanguageTA();
            }

            return mLanguageTADic;
        }
        public System.Collections.Generic.Dictionary<string, LanguageVT> LanguageVTDic() 
        {
            // The VT table follows the same rule. An empty field leads to LoadLanguageVT before
            // the return below.
            if (mLanguageVTDic.Count == 0)
            {
                LoadLanguageVT();
            }

            return mLanguageVTDic;
        }
        public System.Collections.Generic.Dictionary<int, LastName> LastNameDic() 
        {
            if (mLastNameDic.Count == 0)
            {
                LoadLastName();
            }

            return mLastNameDic;
        }
        public System.Collections.Generic.Dictionary<int, LevelUpReward> LevelUpRewardDic() 
        {
            if (mLevelUpRewardDic.Count == 0)
            {
                LoadLevelUpReward();
            }

            return mLevelUpRewardDic;
        }
        /// <summary>
        /// Calls LoadLoadingTips, named as it stands, only when mLoadingTipsDic has zero entries.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, LoadingTips> LoadingTipsDic() 
        {
            if (mLoadingTipsDic.Count == 0)
            {
                LoadLoadingTips();
            }

            return mLoadingTipsDic;
        }
        public System.Collections.Generic.Dictionary<int, LoginActReward> LoginActRewardDic() 
        {
            if (mLoginActRewardDic.Count == 0)
            {
                LoadLoginActReward();
            }

            return mLoginActRewardDic;
        }
        /// <summary>
        /// Lottery and LotteryBase are loaded separately. Each accessor returns its own int-keyed
        /// dictionary.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Lottery> LotteryDic() 
        {
            if (mLotteryDic.Count == 0)
            {
                LoadLottery();
            }

            return mLotteryDic;
        }
        public System.Collections.Generic.Dictionary<int, LotteryBase> LotteryBaseDic() 
        {
            if (mLotteryBaseDic.Count == 0)
            {
                LoadLotteryBase();
            }

            return mLotteryBaseDic;
        }
        /// <summary>
        /// The Lucky-prefixed accessors (LuckyCircleBase, LuckyTurntable, LuckyTurntableBase,
        /// LuckyTurntableItems, LuckyTurntableValue) each guard only their own field.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, LuckyCircleBase> LuckyCircleBaseDic() 
        {
            if (mLuckyCircleBaseDic.Count == 0)
            {
                LoadLuckyCircleBase();
            }

            return mLuckyCircleBaseDic;
        }
        public System.Collections.Generic.Dictionary<int, LuckyTurntable> LuckyTurntableDic() 
        {
            if (mLuckyTurntableDic.Count == 0)
            {
                LoadLuckyTurntable();
            }

            return mLuckyTurntableDic;
        }
        public System.Collections.Generic.Dictionary<int, LuckyTurntableBase> LuckyTurntableBaseDic() 
        {
            if (mLuckyTurntableBaseDic.Count == 0)
            {
                LoadLuckyTurntableBase();
            }

            return mLuckyTurntableBaseDic;
        }
        public System.Collections.Generic.Dictionary<int, LuckyTurntableItems> LuckyTurntableItemsDic() 
        {
            if (mLuckyTurntableItemsDic.Count == 0)
            {
                LoadLuckyTurntableItems();
            }

            return mLuckyTurntableItemsDic;
        }
        public System.Collections.Generic.Dictionary<int, LuckyTurntableValue> LuckyTurntableValueDic() 
        {
            if (mLuckyTurntableValueDic.Count == 0)
            {
                LoadLuckyTurntableValue();
            }

            return mLuckyTurntableValueDic;
        }
        public System.Collections.Generic.Dictionary<int, MaleFirstName> MaleFirstNameDic() 
        {
            if (mMaleFirstNameDic.Count == 0)
            {
                LoadMaleFirstName();
            }

            return mMaleFirstNameDic;
        }
        /// <summary>
        /// This and the language accessors are the only ones here keyed by string. Lookups need the
        /// exact key that LoadModelSound stored, as judged by the dictionary's comparer.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, ModelSound> ModelSoundDic() 
        {
            if (mModelSoundDic.Count == 0)
            {
                LoadModelSound();
            }

            return mModelSoundDic;
        }
        /// <summary>
        /// MonsterBase, MonsterProperty and MonsterStrength are three separate tables, each loaded
        /// on its own first request.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, MonsterBase> MonsterBaseDic() 
        {
            if (mMonsterBaseDic.Count == 0)
            {
                LoadMonsterBase();
            }

            return mMonsterBaseDic;
        }
        public System.Collections.Generic.Dictionary<int, MonsterProperty> MonsterPropertyDic() 
        {
            if (mMonsterPropertyDic.Count == 0)
            {
                LoadMonsterProperty();
            }

            return mMonsterPropertyDic;
        }
        public System.Collections.Generic.Dictionary<int, MonsterStrength> MonsterStrengthDic() 
        {
            if (mMonsterStrengthDic.Count == 0)
            {
                LoadMonsterStrength();
            }

            return mMonsterStrengthDic;
        }
        public System.Collections.Generic.Dictionary<int, Mounts> MountsDic() 
        {
            if (mMountsDic.Count == 0)
            {
                LoadMounts();
            }

            return mMountsDic;
        }
        public System.Collections.Generic.Dictionary<int, MountsEquip> MountsEquipDic() 
        {
            if (mMountsEquipDic.Count == 0)
            {
                LoadMountsEquip();
            }

            return mMountsEquipDic;
        }
        public System.Collections.Generic.Dictionary<int, MountsEquipment> MountsEquipmentDic() 
        {
            if (mMountsEquipmentDic.Count == 0)
            {
                LoadMountsEquipment();
            }

            return mMountsEquipmentDic;
        }
        public System.Collections.Generic.Dictionary<int, MountsStar> MountsStarDic() 
        {
            if (mMountsStarDic.Count == 0)
            {
                LoadMountsStar();
            }

            return mMountsStarDic;
        }
        public System.Collections.Generic.Dictionary<int, MountsTrain> MountsTrainDic() 
        {
            if (mMountsTrainDic.Count == 0)
            {
                LoadMountsTrain();
            }

            return mMountsTrainDic;
        }
        /// <summary>
        /// Last accessor in the region. It returns the int-keyed Mysticshop table and checks only
        /// mMysticshopDic.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Mysticshop> MysticshopDic() 
        {
            // With zero entries, LoadMysticshop runs. With one or more, the field is returned
            // untouched.
            if (mMysticshopDic.Count == 0)
            {
                LoadMysticshop();
            }

            // The same dictionary object is returned on every call unless some other member
            // reassigns mMysticshopDic.
            return mMysticshopDic;
        }
        #endregion
    }
}
