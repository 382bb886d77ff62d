/*
 * Looks up rows of many configuration tables by key, each table with its own getter and its own
 * dictionary. Every getter follows the same path. If the dictionary is empty, it calls the
 * matching Load method. It then reads the entry with TryGetValue, logs a Unity warning naming the
 * table and key when nothing is found, and returns the entry or null. Because a getter loads only
 * while its dictionary is empty, the first call for a table pays the load cost and later calls
 * only look up. Most tables are keyed by int, but SkillEffecSourceList, SkillSound and SoundList
 * take a string key.
 */
using ProtoBuf;
using UnityEngine;

namespace SanGuo.DB
{
	public partial class DBStore
	{
        #region MonsterBase
            /// <summary>
            /// Returns the MonsterBase row for id, or null when no entry exists. A miss only logs
            /// and never throws, so callers must check the result for null before using it.
            /// </summary>
            public MonsterBase getMonsterBase(int id) {
            MonsterBase item = null;
            // Count == 0 is the only trigger for loading. Once mMonsterBaseDic holds any entry,
            // later calls skip LoadMonsterBase and go straight to the lookup.
            if (mMonsterBaseDic.Count == 0)
            {
                // The lookup below sees whatever this call left in the dictionary. If the table
                // ends up with no entries, Count stays zero and the next call runs LoadMonsterBase
                // again.
                LoadMonsterBase();
            }
            // TryGetValue must assign its out argument, so on a miss item is set to the default
            // value, null, whatever it held before.
            mMonsterBaseDic.TryGetValue(id, out item);
            if (item == null)
            {
                // Worked example: a call with id 1001 that finds no row logs "Not find id = 1001
                // in MonsterBase", with two spaces before "in".
                Debug.LogWarning(string.Format("Not find id = {0}  in MonsterBase", id));
            }
            return item;
        }
        #endregion

        #region MonsterProperty
            /// <summary>
            /// Uses the same load-on-empty pattern as getMonsterBase, but on mMonsterPropertyDic. A
            /// miss gives null plus a warning tagged MonsterProperty.
            /// </summary>
            public MonsterProperty getMonsterProperty(int id) {
            MonsterProperty item = null;
            if (mMonsterPropertyDic.Count == 0)
            {
                LoadMonsterProperty();
            }
            // A present id sets item to the stored entry and skips the warning. An absent id
            // leaves item null.
            mMonsterPropertyDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in MonsterProperty", id));
            }
            return item;
        }
        #endregion

        #region MonsterStrength
            /// <summary>
            /// Looks up mMonsterStrengthDic by id. The first call on an empty dictionary runs
            /// LoadMonsterStrength before the lookup, so the load cost lands on that call.
            /// </summary>
            public MonsterStrength getMonsterStrength(int id) {
            MonsterStrength item = null;
            if (mMonsterStrengthDic.Count == 0)
            {
                LoadMonsterStrength();
            }
            // A missing id leaves item null, and that null both triggers the warning below and
            // becomes the return value.
            mMonsterStrengthDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in MonsterStrength", id));
            }
            return item;
        }
        #endregion

        #region Mounts
            /// <summary>
            /// Returns the Mounts row for id, loading mMountsDic first if it has no entries. An id
            /// that is not present returns null after a warning.
            /// </summary>
            public Mounts getMounts(int id) {
            Mounts item = null;
            if (mMountsDic.Count == 0)
            {
                LoadMounts();
            }
            mMountsDic.TryGetValue(id, out item);
            if (item == null)
            {
                // The message names Mounts so a log line can be traced to this table. For example,
                // id 0 with no row logs "Not find id = 0  in Mounts".
                Debug.LogWarning(string.Format("Not find id = {0}  in Mounts", id));
            }
            return item;
        }
        #endregion

        #region MountsEquip
            /// <summary>
            /// Reads mMountsEquipDic, which LoadMountsEquip fills only while the dictionary is
            /// empty. Callers receive null for unknown ids and must handle it.
            /// </summary>
            public MountsEquip getMountsEquip(int id) {
            MountsEquip item = null;
            if (mMountsEquipDic.Count == 0)
            {
                LoadMountsEquip();
            }
            mMountsEquipDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in MountsEquip", id));
            }
            return item;
        }
        #endregion

        #region MountsEquipment
            /// <summary>
            /// MountsEquipment has its own dictionary and loader, separate from MountsEquip, so
            /// calling one getter does not load the other table.
            /// </summary>
            public MountsEquipment getMountsEquipment(int id) {
            MountsEquipment item = null;
            if (mMountsEquipmentDic.Count == 0)
            {
                LoadMountsEquipment();
            }
            mMountsEquipmentDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in MountsEquipment", id));
            }
            return item;
        }
        #endregion

        #region MountsStar
            /// <summary>
            /// The empty check runs on every call. After the first load, each lookup costs one
            /// Count read plus one TryGetValue on mMountsStarDic.
            /// </summary>
            public MountsStar getMountsStar(int id) {
            MountsStar item = null;
            if (mMountsStarDic.Count == 0)
            {
                LoadMountsStar();
            }
            mMountsStarDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in MountsStar", id));
            }
            return item;
        }
        #endregion

        #region MountsTrain
            /// <summary>
            /// An unknown id returns null without throwing, and the warning is the only trace of
            /// the miss.
            /// </summary>
            public MountsTrain getMountsTrain(int id) {
            MountsTrain item = null;
            if (mMountsTrainDic.Count == 0)
            {
                LoadMountsTrain();
            }
            // The lookup uses id unchanged. There is no range check, so negative or zero ids
            // simply miss unless the table holds them.
            mMountsTrainDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in MountsTrain", id));
            }
            return item;
        }
        #endregion

        #region Mysticshop
            /// <summary>
            /// Returns the Mysticshop row for id. The table is loaded on the first call that finds
            /// mMysticshopDic empty.
            /// </summary>
            public Mysticshop getMysticshop(int id) {
            Mysticshop item = null;
            if (mMysticshopDic.Count == 0)
            {
                LoadMysticshop();
            }
            mMysticshopDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Mysticshop", id));
            }
            return item;
        }
        #endregion

        #region MysticshopRefreshCost
            /// <summary>
            /// MysticshopRefreshCost has its own dictionary, so loading Mysticshop rows does not
            /// make this lookup skip LoadMysticshopRefreshCost.
            /// </summary>
            public MysticshopRefreshCost getMysticshopRefreshCost(int id) {
            MysticshopRefreshCost item = null;
            if (mMysticshopRefreshCostDic.Count == 0)
            {
                LoadMysticshopRefreshCost();
            }
            mMysticshopRefreshCostDic.TryGetValue(id, out item);
            if (item == null)
            {
                // The table name in this warning is fixed text, so a miss here reads "Not find id
                // = N  in MysticshopRefreshCost" for whatever id N was passed.
                Debug.LogWarning(string.Format("Not find id = {0}  in MysticshopRefreshCost", id));
            }
            return item;
        }
        #endregion

        #region NewYearActivity
            /// <summary>
            /// Looks up mNewYearActivityDic by id after loading it if it is empty. A missing row
            /// yields null and a logged warning.
            /// </summary>
            public NewYearActivity getNewYearActivity(int id) {
            NewYearActivity item = null;
            if (mNewYearActivityDic.Count == 0)
            {
                LoadNewYearActivity();
            }
            mNewYearActivityDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in NewYearActivity", id));
            }
            return item;
        }
        #endregion

        #region Pay
            /// <summary>
            /// Returns the Pay row for id, or null. The load runs only while mPayDic has no
            /// entries.
            /// </summary>
            public Pay getPay(int id) {
            Pay item = null;
            if (mPayDic.Count == 0)
            {
                LoadPay();
            }
            // When id is present, item receives the stored entry and the null check below is
            // skipped.
            mPayDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Pay", id));
            }
            return item;
        }
        #endregion

        #region PeakArena
            /// <summary>
            /// This is the first of five PeakArena getters. Each reads a separate dictionary with a
            /// separate loader, so these tables are loaded independently.
            /// </summary>
            public PeakArena getPeakArena(int id) {
            PeakArena item = null;
            if (mPeakArenaDic.Count == 0)
            {
                LoadPeakArena();
            }
            mPeakArenaDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in PeakArena", id));
            }
            return item;
        }
        #endregion

        #region PeakArenaBase
            /// <summary>
            /// Loads mPeakArenaBaseDic on first use and returns the entry for id, or null with a
            /// warning when none exists.
            /// </summary>
            public PeakArenaBase getPeakArenaBase(int id) {
            PeakArenaBase item = null;
            if (mPeakArenaBaseDic.Count == 0)
            {
                LoadPeakArenaBase();
            }
            mPeakArenaBaseDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in PeakArenaBase", id));
            }
            return item;
        }
        #endregion

        #region PeakArenaFormat
            /// <summary>
            /// Returns the PeakArenaFormat row for id. Calling getPeakArena or getPeakArenaBase
            /// does not load this table.
            /// </summary>
            public PeakArenaFormat getPeakArenaFormat(int id) {
            PeakArenaFormat item = null;
            if (mPeakArenaFormatDic.Count == 0)
            {
                LoadPeakArenaFormat();
            }
            mPeakArenaFormatDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in PeakArenaFormat", id));
            }
            return item;
        }
        #endregion

        #region PeakArenaMatch
            /// <summary>
            /// Uses the same load-then-lookup flow on mPeakArenaMatchDic. An id outside the table
            /// returns null.
            /// </summary>
            public PeakArenaMatch getPeakArenaMatch(int id) {
            PeakArenaMatch item = null;
            if (mPeakArenaMatchDic.Count == 0)
            {
                LoadPeakArenaMatch();
            }
            mPeakArenaMatchDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in PeakArenaMatch", id));
            }
            return item;
        }
        #endregion

        #region PeakArenaReward
            /// <summary>
            /// Returns the PeakArenaReward row for id. The warning text names PeakArenaReward,
            /// which distinguishes it from the other PeakArena tables in the log.
            /// </summary>
            public PeakArenaReward getPeakArenaReward(int id) {
            PeakArenaReward item = null;
            if (mPeakArenaRewardDic.Count == 0)
            {
                LoadPeakArenaReward();
            }
            mPeakArenaRewardDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in PeakArenaReward", id));
            }
            return item;
        }
        #endregion

        #region Plot
            /// <summary>
            /// Looks up mPlotDic by id, running LoadPlot first only when the dictionary is empty.
            /// </summary>
            public Plot getPlot(int id) {
            Plot item = null;
            if (mPlotDic.Count == 0)
            {
                LoadPlot();
            }
            mPlotDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Plot", id));
            }
            return item;
        }
        #endregion

        #region PlotRole
            /// <summary>
            /// PlotRole rows come from their own dictionary. An id that exists in Plot but not in
            /// PlotRole still returns null here.
            /// </summary>
            public PlotRole getPlotRole(int id) {
            PlotRole item = null;
            if (mPlotRoleDic.Count == 0)
            {
                LoadPlotRole();
            }
            mPlotRoleDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in PlotRole", id));
            }
            return item;
        }
        #endregion

        #region PowerSet
            /// <summary>
            /// Returns the PowerSet row for id, loading the table on first use. A miss logs a
            /// warning and returns null.
            /// </summary>
            public PowerSet getPowerSet(int id) {
            PowerSet item = null;
            if (mPowerSetDic.Count == 0)
            {
                LoadPowerSet();
            }
            mPowerSetDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in PowerSet", id));
            }
            return item;
        }
        #endregion

        #region PromotionsBase
            /// <summary>
            /// Loads mPromotionsBaseDic while it is empty, then returns the entry for id or null.
            /// </summary>
            public PromotionsBase getPromotionsBase(int id) {
            PromotionsBase item = null;
            if (mPromotionsBaseDic.Count == 0)
            {
                LoadPromotionsBase();
            }
            mPromotionsBaseDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in PromotionsBase", id));
            }
            return item;
        }
        #endregion

        #region PromotionsTurn
            /// <summary>
            /// PromotionsTurn is looked up independently of PromotionsBase. Each getter checks and
            /// loads only its own dictionary.
            /// </summary>
            public PromotionsTurn getPromotionsTurn(int id) {
            PromotionsTurn item = null;
            if (mPromotionsTurnDic.Count == 0)
            {
                LoadPromotionsTurn();
            }
            mPromotionsTurnDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in PromotionsTurn", id));
            }
            return item;
        }
        #endregion

        #region PushMessages
            /// <summary>
            /// Returns the PushMessages row for id. Absent ids produce null and a warning tagged
            /// PushMessages.
            /// </summary>
            public PushMessages getPushMessages(int id) {
            PushMessages item = null;
            if (mPushMessagesDic.Count == 0)
            {
                LoadPushMessages();
            }
            mPushMessagesDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in PushMessages", id));
            }
            return item;
        }
        #endregion

        #region QuenchProp
            /// <summary>
            /// Looks up mQuenchPropDic after loading it if empty. The result is null when the id
            /// has no row.
            /// </summary>
            public QuenchProp getQuenchProp(int id) {
            QuenchProp item = null;
            if (mQuenchPropDic.Count == 0)
            {
                LoadQuenchProp();
            }
            mQuenchPropDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in QuenchProp", id));
            }
            return item;
        }
        #endregion

        #region QuenchRand
            /// <summary>
            /// QuenchRand uses its own dictionary and loader, separate from QuenchProp.
            /// </summary>
            public QuenchRand getQuenchRand(int id) {
            QuenchRand item = null;
            if (mQuenchRandDic.Count == 0)
            {
                LoadQuenchRand();
            }
            mQuenchRandDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in QuenchRand", id));
            }
            return item;
        }
        #endregion

        #region QuestionPoints
            /// <summary>
            /// Returns the QuestionPoints row for id, loading mQuestionPointsDic on first use.
            /// </summary>
            public QuestionPoints getQuestionPoints(int id) {
            QuestionPoints item = null;
            if (mQuestionPointsDic.Count == 0)
            {
                LoadQuestionPoints();
            }
            mQuestionPointsDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in QuestionPoints", id));
            }
            return item;
        }
        #endregion

        #region QuestionRank
            /// <summary>
            /// Looks up QuestionRank by id. The table loads on the first call that sees an empty
            /// dictionary, and misses return null.
            /// </summary>
            public QuestionRank getQuestionRank(int id) {
            QuestionRank item = null;
            if (mQuestionRankDic.Count == 0)
            {
                LoadQuestionRank();
            }
            mQuestionRankDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in QuestionRank", id));
            }
            return item;
        }
        #endregion

        #region Ranking
            /// <summary>
            /// Returns the Ranking row for id, or null with a warning when the row is missing.
            /// </summary>
            public Ranking getRanking(int id) {
            Ranking item = null;
            if (mRankingDic.Count == 0)
            {
                LoadRanking();
            }
            mRankingDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Ranking", id));
            }
            return item;
        }
        #endregion

        #region RecruitBase
            /// <summary>
            /// Loads mRecruitBaseDic if it is empty and returns the entry for id.
            /// </summary>
            public RecruitBase getRecruitBase(int id) {
            RecruitBase item = null;
            if (mRecruitBaseDic.Count == 0)
            {
                LoadRecruitBase();
            }
            mRecruitBaseDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in RecruitBase", id));
            }
            return item;
        }
        #endregion

        #region RelicsStrength
            /// <summary>
            /// This is the first of three Relics getters. Each reads only its own dictionary, so
            /// RelicsTask and RelicsUpgrade load separately.
            /// </summary>
            public RelicsStrength getRelicsStrength(int id) {
            RelicsStrength item = null;
            if (mRelicsStrengthDic.Count == 0)
            {
                LoadRelicsStrength();
            }
            mRelicsStrengthDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in RelicsStrength", id));
            }
            return item;
        }
        #endregion

        #region RelicsTask
            /// <summary>
            /// Returns the RelicsTask row for id. A miss writes null into item through TryGetValue
            /// and logs it.
            /// </summary>
            public RelicsTask getRelicsTask(int id) {
            RelicsTask item = null;
            if (mRelicsTaskDic.Count == 0)
            {
                LoadRelicsTask();
            }
            mRelicsTaskDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in RelicsTask", id));
            }
            return item;
        }
        #endregion

        #region RelicsUpgrade
            /// <summary>
            /// Looks up mRelicsUpgradeDic by id after ensuring it has been loaded.
            /// </summary>
            public RelicsUpgrade getRelicsUpgrade(int id) {
            RelicsUpgrade item = null;
            if (mRelicsUpgradeDic.Count == 0)
            {
                LoadRelicsUpgrade();
            }
            mRelicsUpgradeDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in RelicsUpgrade", id));
            }
            return item;
        }
        #endregion

        #region RewardPreview
            /// <summary>
            /// Returns the RewardPreview row for id, or null when the table has none for that key.
            /// </summary>
            public RewardPreview getRewardPreview(int id) {
            RewardPreview item = null;
            if (mRewardPreviewDic.Count == 0)
            {
                LoadRewardPreview();
            }
            mRewardPreviewDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in RewardPreview", id));
            }
            return item;
        }
        #endregion

        #region RideProperty
            /// <summary>
            /// Loads mRidePropertyDic on first use and returns the matching entry, or null with a
            /// warning.
            /// </summary>
            public RideProperty getRideProperty(int id) {
            RideProperty item = null;
            if (mRidePropertyDic.Count == 0)
            {
                LoadRideProperty();
            }
            mRidePropertyDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in RideProperty", id));
            }
            return item;
        }
        #endregion

        #region Rising
            /// <summary>
            /// Returns the Rising row for id. The load runs only while mRisingDic is empty.
            /// </summary>
            public Rising getRising(int id) {
            Rising item = null;
            if (mRisingDic.Count == 0)
            {
                LoadRising();
            }
            mRisingDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Rising", id));
            }
            return item;
        }
        #endregion

        #region RoleBase
            /// <summary>
            /// This is the first of four Role getters. Each has its own dictionary and loader, so
            /// each is filled on its own first call.
            /// </summary>
            public RoleBase getRoleBase(int id) {
            RoleBase item = null;
            if (mRoleBaseDic.Count == 0)
            {
                LoadRoleBase();
            }
            mRoleBaseDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in RoleBase", id));
            }
            return item;
        }
        #endregion

        #region RoleExp
            /// <summary>
            /// Returns the RoleExp row for id, or null when no row exists for that id.
            /// </summary>
            public RoleExp getRoleExp(int id) {
            RoleExp item = null;
            if (mRoleExpDic.Count == 0)
            {
                LoadRoleExp();
            }
            mRoleExpDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in RoleExp", id));
            }
            return item;
        }
        #endregion

        #region RoleModel
            /// <summary>
            /// Looks up mRoleModelDic after loading it if empty. Unknown ids log a warning tagged
            /// RoleModel.
            /// </summary>
            public RoleModel getRoleModel(int id) {
            RoleModel item = null;
            if (mRoleModelDic.Count == 0)
            {
                LoadRoleModel();
            }
            mRoleModelDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in RoleModel", id));
            }
            return item;
        }
        #endregion

        #region RoleNameBase
            /// <summary>
            /// Returns the RoleNameBase row for id, loading the table the first time it is found
            /// empty.
            /// </summary>
            public RoleNameBase getRoleNameBase(int id) {
            RoleNameBase item = null;
            if (mRoleNameBaseDic.Count == 0)
            {
                LoadRoleNameBase();
            }
            mRoleNameBaseDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in RoleNameBase", id));
            }
            return item;
        }
        #endregion

        #region Scene
            /// <summary>
            /// Scene here is the table row type named in this method. The getter follows the same
            /// load-on-empty and warn-on-miss flow as the others.
            /// </summary>
            public Scene getScene(int id) {
            Scene item = null;
            if (mSceneDic.Count == 0)
            {
                LoadScene();
            }
            mSceneDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Scene", id));
            }
            return item;
        }
        #endregion

        #region SevenDayShop
            /// <summary>
            /// Returns the SevenDayShop row for id, or null plus a warning.
            /// </summary>
            public SevenDayShop getSevenDayShop(int id) {
            SevenDayShop item = null;
            if (mSevenDayShopDic.Count == 0)
            {
                LoadSevenDayShop();
            }
            mSevenDayShopDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SevenDayShop", id));
            }
            return item;
        }
        #endregion

        #region SevenDayTask
            /// <summary>
            /// SevenDayTask is loaded and looked up independently of SevenDayShop.
            /// </summary>
            public SevenDayTask getSevenDayTask(int id) {
            SevenDayTask item = null;
            if (mSevenDayTaskDic.Count == 0)
            {
                LoadSevenDayTask();
            }
            mSevenDayTaskDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SevenDayTask", id));
            }
            return item;
        }
        #endregion

        #region ShareBase
            /// <summary>
            /// Loads mShareBaseDic while it is empty, then returns the entry for id.
            /// </summary>
            public ShareBase getShareBase(int id) {
            ShareBase item = null;
            if (mShareBaseDic.Count == 0)
            {
                LoadShareBase();
            }
            mShareBaseDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in ShareBase", id));
            }
            return item;
        }
        #endregion

        #region ShieldWord
            /// <summary>
            /// Returns the ShieldWord row for the int id. This getter does only the keyed lookup
            /// and no text matching.
            /// </summary>
            public ShieldWord getShieldWord(int id) {
            ShieldWord item = null;
            if (mShieldWordDic.Count == 0)
            {
                LoadShieldWord();
            }
            mShieldWordDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in ShieldWord", id));
            }
            return item;
        }
        #endregion

        #region ShopReset
            /// <summary>
            /// This is the first of three shop getters: ShopReset, Shopitem and Shopturn each keep
            /// a separate dictionary.
            /// </summary>
            public ShopReset getShopReset(int id) {
            ShopReset item = null;
            if (mShopResetDic.Count == 0)
            {
                LoadShopReset();
            }
            mShopResetDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in ShopReset", id));
            }
            return item;
        }
        #endregion

        #region Shopitem
            /// <summary>
            /// Returns the Shopitem row for id, loading mShopitemDic on first use. A miss returns
            /// null.
            /// </summary>
            public Shopitem getShopitem(int id) {
            Shopitem item = null;
            if (mShopitemDic.Count == 0)
            {
                LoadShopitem();
            }
            mShopitemDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Shopitem", id));
            }
            return item;
        }
        #endregion

        #region Shopturn
            /// <summary>
            /// Looks up Shopturn by id. An id valid in Shopitem or ShopReset can still miss here.
            /// </summary>
            public Shopturn getShopturn(int id) {
            Shopturn item = null;
            if (mShopturnDic.Count == 0)
            {
                LoadShopturn();
            }
            mShopturnDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Shopturn", id));
            }
            return item;
        }
        #endregion

        #region SignPay
            /// <summary>
            /// Returns the SignPay row for id, or null with a warning when it is absent.
            /// </summary>
            public SignPay getSignPay(int id) {
            SignPay item = null;
            if (mSignPayDic.Count == 0)
            {
                LoadSignPay();
            }
            mSignPayDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SignPay", id));
            }
            return item;
        }
        #endregion

        #region SignReward
            /// <summary>
            /// Loads mSignRewardDic on first use and returns the entry for id.
            /// </summary>
            public SignReward getSignReward(int id) {
            SignReward item = null;
            if (mSignRewardDic.Count == 0)
            {
                LoadSignReward();
            }
            mSignRewardDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SignReward", id));
            }
            return item;
        }
        #endregion

        #region Skill
            /// <summary>
            /// Returns the Skill row for id. Skill and SkillBase are separate tables with separate
            /// loaders.
            /// </summary>
            public Skill getSkill(int id) {
            Skill item = null;
            if (mSkillDic.Count == 0)
            {
                LoadSkill();
            }
            mSkillDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Skill", id));
            }
            return item;
        }
        #endregion

        #region SkillBase
            /// <summary>
            /// Looks up mSkillBaseDic by id after loading it if it is empty.
            /// </summary>
            public SkillBase getSkillBase(int id) {
            SkillBase item = null;
            if (mSkillBaseDic.Count == 0)
            {
                LoadSkillBase();
            }
            mSkillBaseDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SkillBase", id));
            }
            return item;
        }
        #endregion

        #region SkillEffecSourceList
            /// <summary>
            /// Takes a string key rather than an int. The id must match a stored key as the
            /// dictionary compares strings, and the warning prints the id exactly as passed, for
            /// example "Not find id = fx  in SkillEffecSourceList".
            /// </summary>
            public SkillEffecSourceList getSkillEffecSourceList(string id) {
            SkillEffecSourceList item = null;
            if (mSkillEffecSourceListDic.Count == 0)
            {
                LoadSkillEffecSourceList();
            }
            // item is still reset to null by TryGetValue on a miss, just as with the int-keyed
            // tables.
            mSkillEffecSourceListDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SkillEffecSourceList", id));
            }
            return item;
        }
        #endregion

        #region SkillElement
            /// <summary>
            /// Returns the SkillElement row for id, loading the table on first use.
            /// </summary>
            public SkillElement getSkillElement(int id) {
            SkillElement item = null;
            if (mSkillElementDic.Count == 0)
            {
                LoadSkillElement();
            }
            mSkillElementDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SkillElement", id));
            }
            return item;
        }
        #endregion

        #region SkillGift
            /// <summary>
            /// Looks up mSkillGiftDic after ensuring it has been loaded. Unknown ids return null.
            /// </summary>
            public SkillGift getSkillGift(int id) {
            SkillGift item = null;
            if (mSkillGiftDic.Count == 0)
            {
                LoadSkillGift();
            }
            mSkillGiftDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SkillGift", id));
            }
            return item;
        }
        #endregion

        #region SkillPoint
            /// <summary>
            /// Returns the SkillPoint row for id, or null with a warning.
            /// </summary>
            public SkillPoint getSkillPoint(int id) {
            SkillPoint item = null;
            if (mSkillPointDic.Count == 0)
            {
                LoadSkillPoint();
            }
            mSkillPointDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SkillPoint", id));
            }
            return item;
        }
        #endregion

        #region SkillSound
            /// <summary>
            /// SkillSound is keyed by string, so callers pass the same text key the table was
            /// loaded with. A miss logs that text.
            /// </summary>
            public SkillSound getSkillSound(string id) {
            SkillSound item = null;
            if (mSkillSoundDic.Count == 0)
            {
                LoadSkillSound();
            }
            mSkillSoundDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SkillSound", id));
            }
            return item;
        }
        #endregion

        #region SkillTree
            /// <summary>
            /// Returns the SkillTree row for id, loading mSkillTreeDic only while it is empty.
            /// </summary>
            public SkillTree getSkillTree(int id) {
            SkillTree item = null;
            if (mSkillTreeDic.Count == 0)
            {
                LoadSkillTree();
            }
            mSkillTreeDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SkillTree", id));
            }
            return item;
        }
        #endregion

        #region Skin
            /// <summary>
            /// Looks up Skin by id. A missing row gives null and a warning tagged Skin.
            /// </summary>
            public Skin getSkin(int id) {
            Skin item = null;
            if (mSkinDic.Count == 0)
            {
                LoadSkin();
            }
            mSkinDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Skin", id));
            }
            return item;
        }
        #endregion

        #region SnowmanBase
            /// <summary>
            /// Returns the SnowmanBase row for id, loading its dictionary on first use.
            /// </summary>
            public SnowmanBase getSnowmanBase(int id) {
            SnowmanBase item = null;
            if (mSnowmanBaseDic.Count == 0)
            {
                LoadSnowmanBase();
            }
            mSnowmanBaseDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SnowmanBase", id));
            }
            return item;
        }
        #endregion

        #region SnowmanQuestion
            /// <summary>
            /// SnowmanQuestion is loaded separately from SnowmanBase, each on its own first call.
            /// </summary>
            public SnowmanQuestion getSnowmanQuestion(int id) {
            SnowmanQuestion item = null;
            if (mSnowmanQuestionDic.Count == 0)
            {
                LoadSnowmanQuestion();
            }
            mSnowmanQuestionDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SnowmanQuestion", id));
            }
            return item;
        }
        #endregion

        #region SoulCost
            /// <summary>
            /// Returns the SoulCost row for id, or null when absent.
            /// </summary>
            public SoulCost getSoulCost(int id) {
            SoulCost item = null;
            if (mSoulCostDic.Count == 0)
            {
                LoadSoulCost();
            }
            mSoulCostDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SoulCost", id));
            }
            return item;
        }
        #endregion

        #region SoulSkill
            /// <summary>
            /// Loads mSoulSkillDic if it is empty, then looks up id.
            /// </summary>
            public SoulSkill getSoulSkill(int id) {
            SoulSkill item = null;
            if (mSoulSkillDic.Count == 0)
            {
                LoadSoulSkill();
            }
            mSoulSkillDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SoulSkill", id));
            }
            return item;
        }
        #endregion

        #region Sound
            /// <summary>
            /// Returns the Sound row for an int id. SoundList, further down, is keyed by string
            /// instead.
            /// </summary>
            public Sound getSound(int id) {
            Sound item = null;
            if (mSoundDic.Count == 0)
            {
                LoadSound();
            }
            mSoundDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Sound", id));
            }
            return item;
        }
        #endregion

        #region SoundGroup
            /// <summary>
            /// Looks up mSoundGroupDic by id after loading it if needed. Misses return null.
            /// </summary>
            public SoundGroup getSoundGroup(int id) {
            SoundGroup item = null;
            if (mSoundGroupDic.Count == 0)
            {
                LoadSoundGroup();
            }
            mSoundGroupDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SoundGroup", id));
            }
            return item;
        }
        #endregion

        #region SoundList
            /// <summary>
            /// This third string-keyed getter logs the string id on a miss, for example "Not find
            /// id = a  in SoundList".
            /// </summary>
            public SoundList getSoundList(string id) {
            SoundList item = null;
            if (mSoundListDic.Count == 0)
            {
                LoadSoundList();
            }
            mSoundListDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SoundList", id));
            }
            return item;
        }
        #endregion

        #region SpeBase
            /// <summary>
            /// Returns the SpeBase row for id, loading the table on first use.
            /// </summary>
            public SpeBase getSpeBase(int id) {
            SpeBase item = null;
            if (mSpeBaseDic.Count == 0)
            {
                LoadSpeBase();
            }
            mSpeBaseDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SpeBase", id));
            }
            return item;
        }
        #endregion

        #region SpeRefCost
            /// <summary>
            /// SpeRefCost has its own dictionary, separate from SpeBase. Unknown ids return null.
            /// </summary>
            public SpeRefCost getSpeRefCost(int id) {
            SpeRefCost item = null;
            if (mSpeRefCostDic.Count == 0)
            {
                LoadSpeRefCost();
            }
            mSpeRefCostDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SpeRefCost", id));
            }
            return item;
        }
        #endregion

        #region SpiritPurchase
            /// <summary>
            /// Returns the SpiritPurchase row for id, or null with a warning.
            /// </summary>
            public SpiritPurchase getSpiritPurchase(int id) {
            SpiritPurchase item = null;
            if (mSpiritPurchaseDic.Count == 0)
            {
                LoadSpiritPurchase();
            }
            mSpiritPurchaseDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SpiritPurchase", id));
            }
            return item;
        }
        #endregion

        #region StaminaPurchase
            /// <summary>
            /// This is the first of three Stamina getters. StaminaPurchase, StaminaReward and
            /// StaminaRewardBase each check and load their own dictionary.
            /// </summary>
            public StaminaPurchase getStaminaPurchase(int id) {
            StaminaPurchase item = null;
            if (mStaminaPurchaseDic.Count == 0)
            {
                LoadStaminaPurchase();
            }
            mStaminaPurchaseDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in StaminaPurchase", id));
            }
            return item;
        }
        #endregion

        #region StaminaReward
            /// <summary>
            /// Returns the StaminaReward row for id. Loading StaminaRewardBase does not fill this
            /// table.
            /// </summary>
            public StaminaReward getStaminaReward(int id) {
            StaminaReward item = null;
            if (mStaminaRewardDic.Count == 0)
            {
                LoadStaminaReward();
            }
            mStaminaRewardDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in StaminaReward", id));
            }
            return item;
        }
        #endregion

        #region StaminaRewardBase
            /// <summary>
            /// Looks up mStaminaRewardBaseDic by id after loading it if it is empty.
            /// </summary>
            public StaminaRewardBase getStaminaRewardBase(int id) {
            StaminaRewardBase item = null;
            if (mStaminaRewardBaseDic.Count == 0)
            {
                LoadStaminaRewardBase();
            }
            mStaminaRewardBaseDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in StaminaRewardBase", id));
            }
            return item;
        }
        #endregion

        #region StarCondition
            /// <summary>
            /// Returns the StarCondition row for id, or null when there is no matching row.
            /// </summary>
            public StarCondition getStarCondition(int id) {
            StarCondition item = null;
            if (mStarConditionDic.Count == 0)
            {
                LoadStarCondition();
            }
            mStarConditionDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in StarCondition", id));
            }
            return item;
        }
        #endregion

        #region SysSwitch
            /// <summary>
            /// Returns the SysSwitch row for id. When the row is missing, callers get null rather
            /// than a default entry.
            /// </summary>
            public SysSwitch getSysSwitch(int id) {
            SysSwitch item = null;
            if (mSysSwitchDic.Count == 0)
            {
                LoadSysSwitch();
            }
            mSysSwitchDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in SysSwitch", id));
            }
            return item;
        }
        #endregion

        #region Talent
            /// <summary>
            /// This is the first of four Talent getters, each with its own dictionary and loader.
            /// </summary>
            public Talent getTalent(int id) {
            Talent item = null;
            if (mTalentDic.Count == 0)
            {
                LoadTalent();
            }
            mTalentDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Talent", id));
            }
            return item;
        }
        #endregion

        #region TalentBase
            /// <summary>
            /// Returns the TalentBase row for id, loading mTalentBaseDic on first use.
            /// </summary>
            public TalentBase getTalentBase(int id) {
            TalentBase item = null;
            if (mTalentBaseDic.Count == 0)
            {
                LoadTalentBase();
            }
            mTalentBaseDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in TalentBase", id));
            }
            return item;
        }
        #endregion

        #region TalentDraw
            /// <summary>
            /// Looks up TalentDraw by id. A miss logs a warning tagged TalentDraw and returns null.
            /// </summary>
            public TalentDraw getTalentDraw(int id) {
            TalentDraw item = null;
            if (mTalentDrawDic.Count == 0)
            {
                LoadTalentDraw();
            }
            mTalentDrawDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in TalentDraw", id));
            }
            return item;
        }
        #endregion

        #region TalentSkill
            /// <summary>
            /// Returns the TalentSkill row for id, loading the table while it is empty.
            /// </summary>
            public TalentSkill getTalentSkill(int id) {
            TalentSkill item = null;
            if (mTalentSkillDic.Count == 0)
            {
                LoadTalentSkill();
            }
            mTalentSkillDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in TalentSkill", id));
            }
            return item;
        }
        #endregion

        #region Task
            /// <summary>
            /// Task here is the table row type. The only imports are ProtoBuf and UnityEngine, so
            /// System.Threading.Tasks is not in scope. Misses return null.
            /// </summary>
            public Task getTask(int id) {
            Task item = null;
            if (mTaskDic.Count == 0)
            {
                LoadTask();
            }
            mTaskDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Task", id));
            }
            return item;
        }
        #endregion

        #region TaskType
            /// <summary>
            /// Returns the TaskType row for id, loading mTaskTypeDic on first use.
            /// </summary>
            public TaskType getTaskType(int id) {
            TaskType item = null;
            if (mTaskTypeDic.Count == 0)
            {
                LoadTaskType();
            }
            mTaskTypeDic.TryGetValue(id, out item);
            if (item == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in TaskType", id));
            }
            return item;
        }
        #endregion

        #region ToolResult
            /// <summary>
            /// Returns the ToolResult row for id. Like every getter here, it loads on an empty
            /// dictionary, warns on a miss and returns null in that case.
            /// </summary>
            public ToolResult getToolResult(int id) {
            ToolResult item = null;
            if (mToolResultDic.Count == 0)
            {
                LoadToolResult();
            }
            mToolResultDic.TryGetValue(id, out item);
            if (item == null)
            {
                // For example, id 7 with no row logs "Not find id = 7  in ToolResult".
                Debug.LogWarning(string.Format("Not find id = {0}  in ToolResult", id));
            }
            return item;
        }
        #endregion
    }
	
}
