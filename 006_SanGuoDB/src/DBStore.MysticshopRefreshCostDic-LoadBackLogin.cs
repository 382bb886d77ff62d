/*
 * Serves game data tables as dictionaries that are loaded on first use and then cached in
 * per-table fields. Each accessor returns its cached dictionary field and calls the matching Load
 * method first only when that dictionary holds no entries. Each loader clears its dictionary, then
 * takes one of two routes chosen by the shared loadFromXML flag. When the flag is set, it hands a
 * path built from dbPath to LoadCommon. Otherwise it fills the matching list on dbStoreList
 * through LoadXMLData if that list is null or empty, and then builds the dictionary from the list
 * with GenDicFromList.
 */
using System.Collections.Generic;

namespace SanGuo.DB
{
	public partial class DBStore
	{
		/// <summary>
		/// Lazy accessor: the dictionary field itself doubles as the cache, and an empty dictionary
		/// is the only sign that it still needs loading. The bool returned by
		/// LoadMysticshopRefreshCost is ignored, so callers get the dictionary as it stands after
		/// the attempt and must allow for it being empty.
		/// </summary>
		public Dictionary<int,MysticshopRefreshCost> MysticshopRefreshCostDic()
		{
			// Count == 0 is checked on every call, so a table that loads no rows is loaded again
			// on each later call rather than once.
			if (mMysticshopRefreshCostDic.Count == 0) {
				LoadMysticshopRefreshCost ();
			}
			// The same dictionary instance is returned every time. A later reload clears and
			// refills this object in place, so references held by callers see the change.
			return mMysticshopRefreshCostDic;
		}

		public Dictionary<int,NewYearActivity> NewYearActivityDic()
		{
			if (mNewYearActivityDic.Count == 0) {
				LoadNewYearActivity ();
			}
			return mNewYearActivityDic;
		}

		/// <summary>
		/// Same lazy pattern as above. If a Load call leaves the dictionary empty, the next PayDic
		/// call simply tries again.
		/// </summary>
		public Dictionary<int,Pay> PayDic()
		{
			if (mPayDic.Count == 0) {
				LoadPay ();
			}
			return mPayDic;
		}

		/// <summary>
		/// The PeakArena accessors from here to PeakArenaRewardDic each guard a separate field.
		/// Loading one of them has no effect on the others.
		/// </summary>
		public Dictionary<int,PeakArena> PeakArenaDic()
		{
			if (mPeakArenaDic.Count == 0) {
				LoadPeakArena ();
			}
			return mPeakArenaDic;
		}

		public Dictionary<int,PeakArenaBase> PeakArenaBaseDic()
		{
			if (mPeakArenaBaseDic.Count == 0) {
				LoadPeakArenaBase ();
			}
			return mPeakArenaBaseDic;
		}

		public Dictionary<int,PeakArenaFormat> PeakArenaFormatDic()
		{
			if (mPeakArenaFormatDic.Count == 0) {
				LoadPeakArenaFormat ();
			}
			return mPeakArenaFormatDic;
		}

		public Dictionary<int,PeakArenaMatch> PeakArenaMatchDic()
		{
			if (mPeakArenaMatchDic.Count == 0) {
				LoadPeakArenaMatch ();
			}
			return mPeakArenaMatchDic;
		}

		public Dictionary<int,PeakArenaReward> PeakArenaRewardDic()
		{
			if (mPeakArenaRewardDic.Count == 0) {
				LoadPeakArenaReward ();
			}
			return mPeakArenaRewardDic;
		}

		public Dictionary<int,Plot> PlotDic()
		{
			if (mPlotDic.Count == 0) {
				LoadPlot ();
			}
			return mPlotDic;
		}

		public Dictionary<int,PlotRole> PlotRoleDic()
		{
			if (mPlotRoleDic.Count == 0) {
				LoadPlotRole ();
			}
			return mPlotRoleDic;
		}

		public Dictionary<int,PowerSet> PowerSetDic()
		{
			if (mPowerSetDic.Count == 0) {
				LoadPowerSet ();
			}
			return mPowerSetDic;
		}

		/// <summary>
		/// Keyed by int like most tables here. The lookup key is whatever GenDicFromList or
		/// LoadCommon uses as the int key for each row.
		/// </summary>
		public Dictionary<int,PromotionsBase> PromotionsBaseDic()
		{
			if (mPromotionsBaseDic.Count == 0) {
				LoadPromotionsBase ();
			}
			return mPromotionsBaseDic;
		}

		public Dictionary<int,PromotionsTurn> PromotionsTurnDic()
		{
			if (mPromotionsTurnDic.Count == 0) {
				LoadPromotionsTurn ();
			}
			return mPromotionsTurnDic;
		}

		public Dictionary<int,PushMessages> PushMessagesDic()
		{
			if (mPushMessagesDic.Count == 0) {
				LoadPushMessages ();
			}
			return mPushMessagesDic;
		}

		public Dictionary<int,QuenchProp> QuenchPropDic()
		{
			if (mQuenchPropDic.Count == 0) {
				LoadQuenchProp ();
			}
			return mQuenchPropDic;
		}

		public Dictionary<int,QuenchRand> QuenchRandDic()
		{
			if (mQuenchRandDic.Count == 0) {
				LoadQuenchRand ();
			}
			return mQuenchRandDic;
		}

		public Dictionary<int,QuestionPoints> QuestionPointsDic()
		{
			if (mQuestionPointsDic.Count == 0) {
				LoadQuestionPoints ();
			}
			return mQuestionPointsDic;
		}

		public Dictionary<int,QuestionRank> QuestionRankDic()
		{
			if (mQuestionRankDic.Count == 0) {
				LoadQuestionRank ();
			}
			return mQuestionRankDic;
		}

		/// <summary>
		/// Same lazy pattern. No lock surrounds the check and the load, so the first-use load
		/// assumes a single caller at a time.
		/// </summary>
		public Dictionary<int,Ranking> RankingDic()
		{
			if (mRankingDic.Count == 0) {
				LoadRanking ();
			}
			return mRankingDic;
		}

		public Dictionary<int,RecruitBase> RecruitBaseDic()
		{
			if (mRecruitBaseDic.Count == 0) {
				LoadRecruitBase ();
			}
			return mRecruitBaseDic;
		}

		public Dictionary<int,RelicsStrength> RelicsStrengthDic()
		{
			if (mRelicsStrengthDic.Count == 0) {
				LoadRelicsStrength ();
			}
			return mRelicsStrengthDic;
		}

		public Dictionary<int,RelicsTask> RelicsTaskDic()
		{
			if (mRelicsTaskDic.Count == 0) {
				LoadRelicsTask ();
			}
			return mRelicsTaskDic;
		}

		public Dictionary<int,RelicsUpgrade> RelicsUpgradeDic()
		{
			if (mRelicsUpgradeDic.Count == 0) {
				LoadRelicsUpgrade ();
			}
			return mRelicsUpgradeDic;
		}

		public Dictionary<int,RewardPreview> RewardPreviewDic()
		{
			if (mRewardPreviewDic.Count == 0) {
				LoadRewardPreview ();
			}
			return mRewardPreviewDic;
		}

		public Dictionary<int,RideProperty> RidePropertyDic()
		{
			if (mRidePropertyDic.Count == 0) {
				LoadRideProperty ();
			}
			return mRidePropertyDic;
		}

		public Dictionary<int,Rising> RisingDic()
		{
			if (mRisingDic.Count == 0) {
				LoadRising ();
			}
			return mRisingDic;
		}

		/// <summary>
		/// RoleBaseDic returns the field after LoadRoleBase runs. Whether rows are present depends
		/// only on what that loader put into mRoleBaseDic.
		/// </summary>
		public Dictionary<int,RoleBase> RoleBaseDic()
		{
			if (mRoleBaseDic.Count == 0) {
				LoadRoleBase ();
			}
			return mRoleBaseDic;
		}

		public Dictionary<int,RoleExp> RoleExpDic()
		{
			if (mRoleExpDic.Count == 0) {
				LoadRoleExp ();
			}
			return mRoleExpDic;
		}

		public Dictionary<int,RoleModel> RoleModelDic()
		{
			if (mRoleModelDic.Count == 0) {
				LoadRoleModel ();
			}
			return mRoleModelDic;
		}

		public Dictionary<int,RoleNameBase> RoleNameBaseDic()
		{
			if (mRoleNameBaseDic.Count == 0) {
				LoadRoleNameBase ();
			}
			return mRoleNameBaseDic;
		}

		public Dictionary<int,Scene> SceneDic()
		{
			if (mSceneDic.Count == 0) {
				LoadScene ();
			}
			return mSceneDic;
		}

		public Dictionary<int,SevenDayShop> SevenDayShopDic()
		{
			if (mSevenDayShopDic.Count == 0) {
				LoadSevenDayShop ();
			}
			return mSevenDayShopDic;
		}

		public Dictionary<int,SevenDayTask> SevenDayTaskDic()
		{
			if (mSevenDayTaskDic.Count == 0) {
				LoadSevenDayTask ();
			}
			return mSevenDayTaskDic;
		}

		public Dictionary<int,ShareBase> ShareBaseDic()
		{
			if (mShareBaseDic.Count == 0) {
				LoadShareBase ();
			}
			return mShareBaseDic;
		}

		/// <summary>
		/// The shield word table follows the same load-on-empty rule, so an empty source table
		/// means it is looked up again on every call.
		/// </summary>
		public Dictionary<int,ShieldWord> ShieldWordDic()
		{
			if (mShieldWordDic.Count == 0) {
				LoadShieldWord ();
			}
			return mShieldWordDic;
		}

		public Dictionary<int,ShopReset> ShopResetDic()
		{
			if (mShopResetDic.Count == 0) {
				LoadShopReset ();
			}
			return mShopResetDic;
		}

		public Dictionary<int,Shopitem> ShopitemDic()
		{
			if (mShopitemDic.Count == 0) {
				LoadShopitem ();
			}
			return mShopitemDic;
		}

		public Dictionary<int,Shopturn> ShopturnDic()
		{
			if (mShopturnDic.Count == 0) {
				LoadShopturn ();
			}
			return mShopturnDic;
		}

		public Dictionary<int,SignPay> SignPayDic()
		{
			if (mSignPayDic.Count == 0) {
				LoadSignPay ();
			}
			return mSignPayDic;
		}

		public Dictionary<int,SignReward> SignRewardDic()
		{
			if (mSignRewardDic.Count == 0) {
				LoadSignReward ();
			}
			return mSignRewardDic;
		}

		public Dictionary<int,Skill> SkillDic()
		{
			if (mSkillDic.Count == 0) {
				LoadSkill ();
			}
			return mSkillDic;
		}

		public Dictionary<int,SkillBase> SkillBaseDic()
		{
			if (mSkillBaseDic.Count == 0) {
				LoadSkillBase ();
			}
			return mSkillBaseDic;
		}

		/// <summary>
		/// One of the few tables here keyed by string rather than int. Callers index it with string
		/// keys.
		/// </summary>
		public Dictionary<string,SkillEffecSourceList> SkillEffecSourceListDic()
		{
			if (mSkillEffecSourceListDic.Count == 0) {
				LoadSkillEffecSourceList ();
			}
			return mSkillEffecSourceListDic;
		}

		public Dictionary<int,SkillElement> SkillElementDic()
		{
			if (mSkillElementDic.Count == 0) {
				LoadSkillElement ();
			}
			return mSkillElementDic;
		}

		public Dictionary<int,SkillGift> SkillGiftDic()
		{
			if (mSkillGiftDic.Count == 0) {
				LoadSkillGift ();
			}
			return mSkillGiftDic;
		}

		public Dictionary<int,SkillPoint> SkillPointDic()
		{
			if (mSkillPointDic.Count == 0) {
				LoadSkillPoint ();
			}
			return mSkillPointDic;
		}

		/// <summary>
		/// Also string-keyed, like SkillEffecSourceListDic and SoundListDic.
		/// </summary>
		public Dictionary<string,SkillSound> SkillSoundDic()
		{
			if (mSkillSoundDic.Count == 0) {
				LoadSkillSound ();
			}
			return mSkillSoundDic;
		}

		public Dictionary<int,SkillTree> SkillTreeDic()
		{
			if (mSkillTreeDic.Count == 0) {
				LoadSkillTree ();
			}
			return mSkillTreeDic;
		}

		public Dictionary<int,Skin> SkinDic()
		{
			if (mSkinDic.Count == 0) {
				LoadSkin ();
			}
			return mSkinDic;
		}

		public Dictionary<int,SnowmanBase> SnowmanBaseDic()
		{
			if (mSnowmanBaseDic.Count == 0) {
				LoadSnowmanBase ();
			}
			return mSnowmanBaseDic;
		}

		public Dictionary<int,SnowmanQuestion> SnowmanQuestionDic()
		{
			if (mSnowmanQuestionDic.Count == 0) {
				LoadSnowmanQuestion ();
			}
			return mSnowmanQuestionDic;
		}

		public Dictionary<int,SoulCost> SoulCostDic()
		{
			if (mSoulCostDic.Count == 0) {
				LoadSoulCost ();
			}
			return mSoulCostDic;
		}

		public Dictionary<int,SoulSkill> SoulSkillDic()
		{
			if (mSoulSkillDic.Count == 0) {
				LoadSoulSkill ();
			}
			return mSoulSkillDic;
		}

		public Dictionary<int,Sound> SoundDic()
		{
			if (mSoundDic.Count == 0) {
				LoadSound ();
			}
			return mSoundDic;
		}

		public Dictionary<int,SoundGroup> SoundGroupDic()
		{
			if (mSoundGroupDic.Count == 0) {
				LoadSoundGroup ();
			}
			return mSoundGroupDic;
		}

		/// <summary>
		/// String-keyed. An empty result triggers LoadSoundList again on the next call.
		/// </summary>
		public Dictionary<string,SoundList> SoundListDic()
		{
			if (mSoundListDic.Count == 0) {
				LoadSoundList ();
			}
			return mSoundListDic;
		}

		public Dictionary<int,SpeBase> SpeBaseDic()
		{
			if (mSpeBaseDic.Count == 0) {
				LoadSpeBase ();
			}
			return mSpeBaseDic;
		}

		public Dictionary<int,SpeRefCost> SpeRefCostDic()
		{
			if (mSpeRefCostDic.Count == 0) {
				LoadSpeRefCost ();
			}
			return mSpeRefCostDic;
		}

		public Dictionary<int,SpiritPurchase> SpiritPurchaseDic()
		{
			if (mSpiritPurchaseDic.Count == 0) {
				LoadSpiritPurchase ();
			}
			return mSpiritPurchaseDic;
		}

		public Dictionary<int,StaminaPurchase> StaminaPurchaseDic()
		{
			if (mStaminaPurchaseDic.Count == 0) {
				LoadStaminaPurchase ();
			}
			return mStaminaPurchaseDic;
		}

		public Dictionary<int,StaminaReward> StaminaRewardDic()
		{
			if (mStaminaRewardDic.Count == 0) {
				LoadStaminaReward ();
			}
			return mStaminaRewardDic;
		}

		public Dictionary<int,StaminaRewardBase> StaminaRewardBaseDic()
		{
			if (mStaminaRewardBaseDic.Count == 0) {
				LoadStaminaRewardBase ();
			}
			return mStaminaRewardBaseDic;
		}

		public Dictionary<int,StarCondition> StarConditionDic()
		{
			if (mStarConditionDic.Count == 0) {
				LoadStarCondition ();
			}
			return mStarConditionDic;
		}

		public Dictionary<int,SysSwitch> SysSwitchDic()
		{
			if (mSysSwitchDic.Count == 0) {
				LoadSysSwitch ();
			}
			return mSysSwitchDic;
		}

		public Dictionary<int,Talent> TalentDic()
		{
			if (mTalentDic.Count == 0) {
				LoadTalent ();
			}
			return mTalentDic;
		}

		public Dictionary<int,TalentBase> TalentBaseDic()
		{
			if (mTalentBaseDic.Count == 0) {
				LoadTalentBase ();
			}
			return mTalentBaseDic;
		}

		public Dictionary<int,TalentDraw> TalentDrawDic()
		{
			if (mTalentDrawDic.Count == 0) {
				LoadTalentDraw ();
			}
			return mTalentDrawDic;
		}

		public Dictionary<int,TalentSkill> TalentSkillDic()
		{
			if (mTalentSkillDic.Count == 0) {
				LoadTalentSkill ();
			}
			return mTalentSkillDic;
		}

		/// <summary>
		/// The returned dictionary maps int to this code's Task type. Here, Task is the table row
		/// class named in the signature.
		/// </summary>
		public Dictionary<int,Task> TaskDic()
		{
			if (mTaskDic.Count == 0) {
				LoadTask ();
			}
			return mTaskDic;
		}

		public Dictionary<int,TaskType> TaskTypeDic()
		{
			if (mTaskTypeDic.Count == 0) {
				LoadTaskType ();
			}
			return mTaskTypeDic;
		}

		public Dictionary<int,ToolResult> ToolResultDic()
		{
			if (mToolResultDic.Count == 0) {
				LoadToolResult ();
			}
			return mToolResultDic;
		}

		public Dictionary<int,Tower> TowerDic()
		{
			if (mTowerDic.Count == 0) {
				LoadTower ();
			}
			return mTowerDic;
		}

		public Dictionary<int,TowerAward> TowerAwardDic()
		{
			if (mTowerAwardDic.Count == 0) {
				LoadTowerAward ();
			}
			return mTowerAwardDic;
		}

		public Dictionary<int,TowerNormalAward> TowerNormalAwardDic()
		{
			if (mTowerNormalAwardDic.Count == 0) {
				LoadTowerNormalAward ();
			}
			return mTowerNormalAwardDic;
		}

		public Dictionary<int,TrialBase> TrialBaseDic()
		{
			if (mTrialBaseDic.Count == 0) {
				LoadTrialBase ();
			}
			return mTrialBaseDic;
		}

		public Dictionary<int,Trialmove> TrialmoveDic()
		{
			if (mTrialmoveDic.Count == 0) {
				LoadTrialmove ();
			}
			return mTrialmoveDic;
		}

		public Dictionary<int,Upgrade> UpgradeDic()
		{
			if (mUpgradeDic.Count == 0) {
				LoadUpgrade ();
			}
			return mUpgradeDic;
		}

		/// <summary>
		/// The Vip accessors through VipShowDic each cache their own table under the same
		/// empty-means-unloaded rule.
		/// </summary>
		public Dictionary<int,Vip> VipDic()
		{
			if (mVipDic.Count == 0) {
				LoadVip ();
			}
			return mVipDic;
		}

		public Dictionary<int,VipBase> VipBaseDic()
		{
			if (mVipBaseDic.Count == 0) {
				LoadVipBase ();
			}
			return mVipBaseDic;
		}

		public Dictionary<int,VipCount> VipCountDic()
		{
			if (mVipCountDic.Count == 0) {
				LoadVipCount ();
			}
			return mVipCountDic;
		}

		public Dictionary<int,VipFunction> VipFunctionDic()
		{
			if (mVipFunctionDic.Count == 0) {
				LoadVipFunction ();
			}
			return mVipFunctionDic;
		}

		public Dictionary<int,VipGift> VipGiftDic()
		{
			if (mVipGiftDic.Count == 0) {
				LoadVipGift ();
			}
			return mVipGiftDic;
		}

		public Dictionary<int,VipMounts> VipMountsDic()
		{
			if (mVipMountsDic.Count == 0) {
				LoadVipMounts ();
			}
			return mVipMountsDic;
		}

		public Dictionary<int,VipShow> VipShowDic()
		{
			if (mVipShowDic.Count == 0) {
				LoadVipShow ();
			}
			return mVipShowDic;
		}

		public Dictionary<int,WelfareBase> WelfareBaseDic()
		{
			if (mWelfareBaseDic.Count == 0) {
				LoadWelfareBase ();
			}
			return mWelfareBaseDic;
		}

		/// <summary>
		/// The name is lowercase as it stands. It follows the same pattern through Loadrelics and
		/// mrelicsDic.
		/// </summary>
		public Dictionary<int,relics> relicsDic()
		{
			if (mrelicsDic.Count == 0) {
				Loadrelics ();
			}
			return mrelicsDic;
		}

		/// <summary>
		/// Loader pattern shared by every Load method below. It clears the dictionary, then either
		/// delegates wholesale to LoadCommon or makes sure the backing list is populated before
		/// building the dictionary from it. The bool comes straight from whichever helper ran last.
		/// </summary>
		public bool LoadActiveRecruitTimes()
		{
			// Plain concatenation with no separator, so dbPath must already end in a path
			// separator. For example, a dbPath of "Data/" gives "Data/ActiveRecruitTimes". The
			// path is used only in the loadFromXML branch.
			string dbFilePath = dbPath + "ActiveRecruitTimes";
			// Clearing first means a failed or partial load leaves the dictionary empty or partly
			// filled rather than stale. The empty case makes the accessor retry on its next call.
			mActiveRecruitTimesDic.Clear ();
			// When loadFromXML is set, LoadCommon receives the path, the dictionary to fill, the
			// dbStoreList list and the row Type, and its result is returned at once. LoadXMLData
			// and GenDicFromList are then never reached.
			if (loadFromXML) {
				return LoadCommon<int, ActiveRecruitTimes>(dbFilePath, mActiveRecruitTimesDic, dbStoreList.listActiveRecruitTimes, typeof(ActiveRecruitTimes));
			}
			// The list is read only when null or empty. A list that already holds rows is reused
			// as is, so calling this loader again rebuilds the dictionary from the same rows
			// without reading the data again.
			if (dbStoreList.listActiveRecruitTimes == null || dbStoreList.listActiveRecruitTimes.Count == 0) {
				// The table name passed here is the bare name, unlike the dbPath-prefixed path
				// used by LoadCommon.
				LoadXMLData<ActiveRecruitTimes>("ActiveRecruitTimes", dbStoreList.listActiveRecruitTimes);
			}
			// The dictionary is rebuilt from the list with the row Type passed alongside. The
			// returned bool is what the caller of this loader sees.
			return GenDicFromList<int, ActiveRecruitTimes>(mActiveRecruitTimesDic, dbStoreList.listActiveRecruitTimes, typeof(ActiveRecruitTimes));
		}

		public bool LoadActiveRecruitbase()
		{
			// Same path building as LoadActiveRecruitTimes. For example, "Data/" plus
			// "ActiveRecruitbase" gives "Data/ActiveRecruitbase".
			string dbFilePath = dbPath + "ActiveRecruitbase";
			mActiveRecruitbaseDic.Clear ();
			if (loadFromXML) {
				return LoadCommon<int, ActiveRecruitbase>(dbFilePath, mActiveRecruitbaseDic, dbStoreList.listActiveRecruitbase, typeof(ActiveRecruitbase));
			}
			// The list is filled only when it is missing or empty. Rows already present are kept.
			if (dbStoreList.listActiveRecruitbase == null || dbStoreList.listActiveRecruitbase.Count == 0) {
				LoadXMLData<ActiveRecruitbase>("ActiveRecruitbase", dbStoreList.listActiveRecruitbase);
			}
			return GenDicFromList<int, ActiveRecruitbase>(mActiveRecruitbaseDic, dbStoreList.listActiveRecruitbase, typeof(ActiveRecruitbase));
		}

		public bool LoadActivity()
		{
			// The table name "Activity" is used for both the file path and the LoadXMLData name,
			// so the two routes read the table under the same name.
			string dbFilePath = dbPath + "Activity";
			mActivityDic.Clear ();
			if (loadFromXML) {
				return LoadCommon<int, Activity>(dbFilePath, mActivityDic, dbStoreList.listActivity, typeof(Activity));
			}
			if (dbStoreList.listActivity == null || dbStoreList.listActivity.Count == 0) {
				LoadXMLData<Activity>("Activity", dbStoreList.listActivity);
			}
			return GenDicFromList<int, Activity>(mActivityDic, dbStoreList.listActivity, typeof(Activity));
		}

		public bool LoadActivityBase()
		{
			string dbFilePath = dbPath + "ActivityBase";
			// Cleared before either route, so the ActivityBase accessor sees an empty dictionary
			// if the load produces nothing.
			mActivityBaseDic.Clear ();
			if (loadFromXML) {
				return LoadCommon<int, ActivityBase>(dbFilePath, mActivityBaseDic, dbStoreList.listActivityBase, typeof(ActivityBase));
			}
			if (dbStoreList.listActivityBase == null || dbStoreList.listActivityBase.Count == 0) {
				LoadXMLData<ActivityBase>("ActivityBase", dbStoreList.listActivityBase);
			}
			return GenDicFromList<int, ActivityBase>(mActivityBaseDic, dbStoreList.listActivityBase, typeof(ActivityBase));
		}

		public bool LoadActivityFight()
		{
			string dbFilePath = dbPath + "ActivityFight";
			mActivityFightDic.Clear ();
			if (loadFromXML) {
				// With loadFromXML set, LoadCommon's result decides success and the list branch
				// below is skipped.
				return LoadCommon<int, ActivityFight>(dbFilePath, mActivityFightDic, dbStoreList.listActivityFight, typeof(ActivityFight));
			}
			if (dbStoreList.listActivityFight == null || dbStoreList.listActivityFight.Count == 0) {
				LoadXMLData<ActivityFight>("ActivityFight", dbStoreList.listActivityFight);
			}
			return GenDicFromList<int, ActivityFight>(mActivityFightDic, dbStoreList.listActivityFight, typeof(ActivityFight));
		}

		public bool LoadActivityOpen()
		{
			string dbFilePath = dbPath + "ActivityOpen";
			mActivityOpenDic.Clear ();
			if (loadFromXML) {
				return LoadCommon<int, ActivityOpen>(dbFilePath, mActivityOpenDic, dbStoreList.listActivityOpen, typeof(ActivityOpen));
			}
			// An already populated listActivityOpen suppresses the LoadXMLData call, so changes to
			// the source after the first read are not picked up here.
			if (dbStoreList.listActivityOpen == null || dbStoreList.listActivityOpen.Count == 0) {
				LoadXMLData<ActivityOpen>("ActivityOpen", dbStoreList.listActivityOpen);
			}
			return GenDicFromList<int, ActivityOpen>(mActivityOpenDic, dbStoreList.listActivityOpen, typeof(ActivityOpen));
		}

		public bool LoadAllRank()
		{
			string dbFilePath = dbPath + "AllRank";
			// Clearing mutates the dictionary instance in place, so any reference previously
			// obtained for AllRank is emptied too until the rebuild finishes.
			mAllRankDic.Clear ();
			if (loadFromXML) {
				return LoadCommon<int, AllRank>(dbFilePath, mAllRankDic, dbStoreList.listAllRank, typeof(AllRank));
			}
			if (dbStoreList.listAllRank == null || dbStoreList.listAllRank.Count == 0) {
				LoadXMLData<AllRank>("AllRank", dbStoreList.listAllRank);
			}
			return GenDicFromList<int, AllRank>(mAllRankDic, dbStoreList.listAllRank, typeof(AllRank));
		}

		public bool LoadArena()
		{
			string dbFilePath = dbPath + "Arena";
			// Arena follows the shared loader pattern. The dictionary is cleared, then filled by
			// one of the two routes.
			mArenaDic.Clear ();
			if (loadFromXML) {
				return LoadCommon<int, Arena>(dbFilePath, mArenaDic, dbStoreList.listArena, typeof(Arena));
			}
			if (dbStoreList.listArena == null || dbStoreList.listArena.Count == 0) {
				LoadXMLData<Arena>("Arena", dbStoreList.listArena);
			}
			return GenDicFromList<int, Arena>(mArenaDic, dbStoreList.listArena, typeof(Arena));
		}

		public bool LoadArenaBase()
		{
			string dbFilePath = dbPath + "ArenaBase";
			mArenaBaseDic.Clear ();
			if (loadFromXML) {
				return LoadCommon<int, ArenaBase>(dbFilePath, mArenaBaseDic, dbStoreList.listArenaBase, typeof(ArenaBase));
			}
			if (dbStoreList.listArenaBase == null || dbStoreList.listArenaBase.Count == 0) {
				LoadXMLData<ArenaBase>("ArenaBase", dbStoreList.listArenaBase);
			}
			return GenDicFromList<int, ArenaBase>(mArenaBaseDic, dbStoreList.listArenaBase, typeof(ArenaBase));
		}

		public bool LoadArenaReward()
		{
			string dbFilePath = dbPath + "ArenaReward";
			mArenaRewardDic.Clear ();
			if (loadFromXML) {
				return LoadCommon<int, ArenaReward>(dbFilePath, mArenaRewardDic, dbStoreList.listArenaReward, typeof(ArenaReward));
			}
			if (dbStoreList.listArenaReward == null || dbStoreList.listArenaReward.Count == 0) {
				// LoadXMLData's result is not checked. Success is judged only by GenDicFromList
				// below.
				LoadXMLData<ArenaReward>("ArenaReward", dbStoreList.listArenaReward);
			}
			return GenDicFromList<int, ArenaReward>(mArenaRewardDic, dbStoreList.listArenaReward, typeof(ArenaReward));
		}

		public bool LoadArenaTopReward()
		{
			string dbFilePath = dbPath + "ArenaTopReward";
			mArenaTopRewardDic.Clear ();
			if (loadFromXML) {
				return LoadCommon<int, ArenaTopReward>(dbFilePath, mArenaTopRewardDic, dbStoreList.listArenaTopReward, typeof(ArenaTopReward));
			}
			if (dbStoreList.listArenaTopReward == null || dbStoreList.listArenaTopReward.Count == 0) {
				LoadXMLData<ArenaTopReward>("ArenaTopReward", dbStoreList.listArenaTopReward);
			}
			// Returns GenDicFromList's result for listArenaTopReward, the same list that
			// LoadXMLData may just have filled.
			return GenDicFromList<int, ArenaTopReward>(mArenaTopRewardDic, dbStoreList.listArenaTopReward, typeof(ArenaTopReward));
		}

		public bool LoadArtifact()
		{
			string dbFilePath = dbPath + "Artifact";
			// Clearing here before branching keeps rows from an earlier Artifact load from
			// surviving a reload.
			mArtifactDic.Clear ();
			if (loadFromXML) {
				return LoadCommon<int, Artifact>(dbFilePath, mArtifactDic, dbStoreList.listArtifact, typeof(Artifact));
			}
			if (dbStoreList.listArtifact == null || dbStoreList.listArtifact.Count == 0) {
				LoadXMLData<Artifact>("Artifact", dbStoreList.listArtifact);
			}
			return GenDicFromList<int, Artifact>(mArtifactDic, dbStoreList.listArtifact, typeof(Artifact));
		}

		public bool LoadArtifactSlot()
		{
			string dbFilePath = dbPath + "ArtifactSlot";
			mArtifactSlotDic.Clear ();
			if (loadFromXML) {
				return LoadCommon<int, ArtifactSlot>(dbFilePath, mArtifactSlotDic, dbStoreList.listArtifactSlot, typeof(ArtifactSlot));
			}
			// The slot table is read into the list only when that list is null or empty.
			if (dbStoreList.listArtifactSlot == null || dbStoreList.listArtifactSlot.Count == 0) {
				LoadXMLData<ArtifactSlot>("ArtifactSlot", dbStoreList.listArtifactSlot);
			}
			return GenDicFromList<int, ArtifactSlot>(mArtifactSlotDic, dbStoreList.listArtifactSlot, typeof(ArtifactSlot));
		}

		public bool LoadArtifactStar()
		{
			string dbFilePath = dbPath + "ArtifactStar";
			mArtifactStarDic.Clear ();
			if (loadFromXML) {
				return LoadCommon<int, ArtifactStar>(dbFilePath, mArtifactStarDic, dbStoreList.listArtifactStar, typeof(ArtifactStar));
			}
			if (dbStoreList.listArtifactStar == null || dbStoreList.listArtifactStar.Count == 0) {
				// ArtifactStar uses int keys, as every loader shown here passes int as the key
				// type argument.
				LoadXMLData<ArtifactStar>("ArtifactStar", dbStoreList.listArtifactStar);
			}
			return GenDicFromList<int, ArtifactStar>(mArtifactStarDic, dbStoreList.listArtifactStar, typeof(ArtifactStar));
		}

		public bool LoadArtifactStrengthen()
		{
			string dbFilePath = dbPath + "ArtifactStrengthen";
			mArtifactStrengthenDic.Clear ();
			if (loadFromXML) {
				return LoadCommon<int, ArtifactStrengthen>(dbFilePath, mArtifactStrengthenDic, dbStoreList.listArtifactStrengthen, typeof(ArtifactStrengthen));
			}
			if (dbStoreList.listArtifactStrengthen == null || dbStoreList.listArtifactStrengthen.Count == 0) {
				// Same null-or-empty check as the other loaders. A non-empty list skips the read.
				LoadXMLData<ArtifactStrengthen>("ArtifactStrengthen", dbStoreList.listArtifactStrengthen);
			}
			return GenDicFromList<int, ArtifactStrengthen>(mArtifactStrengthenDic, dbStoreList.listArtifactStrengthen, typeof(ArtifactStrengthen));
		}

		public bool LoadArtifactUpgrade()
		{
			string dbFilePath = dbPath + "ArtifactUpgrade";
			mArtifactUpgradeDic.Clear ();
			if (loadFromXML) {
				return LoadCommon<int, ArtifactUpgrade>(dbFilePath, mArtifactUpgradeDic, dbStoreList.listArtifactUpgrade, typeof(ArtifactUpgrade));
			}
			if (dbStoreList.listArtifactUpgrade == null || dbStoreList.listArtifactUpgrade.Count == 0) {
				LoadXMLData<ArtifactUpgrade>("ArtifactUpgrade", dbStoreList.listArtifactUpgrade);
			}
			// The dictionary is rebuilt from listArtifactUpgrade whether or not the list was just
			// loaded.
			return GenDicFromList<int, ArtifactUpgrade>(mArtifactUpgradeDic, dbStoreList.listArtifactUpgrade, typeof(ArtifactUpgrade));
		}

		public bool LoadArtifactWash()
		{
			string dbFilePath = dbPath + "ArtifactWash";
			mArtifactWashDic.Clear ();
			if (loadFromXML) {
				// In the flag-set route, the row Type and the target dictionary go to LoadCommon
				// along with the path.
				return LoadCommon<int, ArtifactWash>(dbFilePath, mArtifactWashDic, dbStoreList.listArtifactWash, typeof(ArtifactWash));
			}
			if (dbStoreList.listArtifactWash == null || dbStoreList.listArtifactWash.Count == 0) {
				LoadXMLData<ArtifactWash>("ArtifactWash", dbStoreList.listArtifactWash);
			}
			return GenDicFromList<int, ArtifactWash>(mArtifactWashDic, dbStoreList.listArtifactWash, typeof(ArtifactWash));
		}

		public bool LoadAwake()
		{
			string dbFilePath = dbPath + "Awake";
			mAwakeDic.Clear ();
			if (loadFromXML) {
				return LoadCommon<int, Awake>(dbFilePath, mAwakeDic, dbStoreList.listAwake, typeof(Awake));
			}
			// Loading from the list again keeps the earlier list contents when they are non-empty.
			if (dbStoreList.listAwake == null || dbStoreList.listAwake.Count == 0) {
				LoadXMLData<Awake>("Awake", dbStoreList.listAwake);
			}
			return GenDicFromList<int, Awake>(mAwakeDic, dbStoreList.listAwake, typeof(Awake));
		}

		public bool LoadBackGift()
		{
			string dbFilePath = dbPath + "BackGift";
			mBackGiftDic.Clear ();
			if (loadFromXML) {
				// BackGift's list route is skipped entirely when loadFromXML is set.
				return LoadCommon<int, BackGift>(dbFilePath, mBackGiftDic, dbStoreList.listBackGift, typeof(BackGift));
			}
			if (dbStoreList.listBackGift == null || dbStoreList.listBackGift.Count == 0) {
				LoadXMLData<BackGift>("BackGift", dbStoreList.listBackGift);
			}
			return GenDicFromList<int, BackGift>(mBackGiftDic, dbStoreList.listBackGift, typeof(BackGift));
		}

		public bool LoadBackLogin()
		{
			string dbFilePath = dbPath + "BackLogin";
			// BackLogin is cleared first, so a reload starts from an empty dictionary.
			mBackLoginDic.Clear ();
			if (loadFromXML) {
				return LoadCommon<int, BackLogin>(dbFilePath, mBackLoginDic, dbStoreList.listBackLogin, typeof(BackLogin));
			}
			if (dbStoreList.listBackLogin == null || dbStoreList.listBackLogin.Count == 0) {
				LoadXMLData<BackLogin>("BackLogin", dbStoreList.listBackLogin);
			}
			// Final step of the list route. The result of building the BackLogin dictionary from
			// its list is returned to the caller.
			return GenDicFromList<int, BackLogin>(mBackLoginDic, dbStoreList.listBackLogin, typeof(BackLogin));
		}

	}
}
