/*
 * Rebuilds DBStore's in-memory dictionaries for a run of data tables, one public Load method per
 * table, each returning the bool its helper reports. Each method clears its dictionary first. The
 * shared loadFromXML flag then picks one of two paths. On the first, LoadCommon gets a path made
 * from dbPath plus the table name, the dictionary and the matching list in dbStoreList. On the
 * second, the list is filled through LoadXMLData only when it is null or empty, and GenDicFromList
 * is given the dictionary and that list. Most tables are keyed by int; SkillEffecSourceList,
 * SkillSound and SoundList use string keys.
 */
using SanGuo.DB;
using UnityEngine;

namespace SanGuo.DB
{
    public partial class DBStore
	{
		/// <summary>
		/// Returns exactly the bool that the chosen helper reports, adding no check of its own, so
		/// callers decide what a false load means for this table.
		/// </summary>
		public bool LoadQuenchRand()
		{
			// Plain string concatenation with no separator added, so dbPath must already end with
			// whatever separator the path needs; with dbPath "Config/" this gives
			// "Config/QuenchRand", and only the LoadCommon branch receives it.
			string text = this.dbPath + "QuenchRand";
			// Emptied before either branch runs, so entries from an earlier load never survive
			// into this one, even when the load below reports false.
			this.mQuenchRandDic.Clear();
			bool result;
			// The flag is a DBStore field read at call time, so changing it between two calls to
			// this method switches which helper rebuilds the same dictionary.
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, QuenchRand>(text, this.mQuenchRandDic, this.dbStoreList.listQuenchRand, typeof(QuenchRand));
			}
			else
			{
				// The || short-circuits: a null list makes the test true without reading Count,
				// while a list that already holds rows skips the reload and is reused as it
				// stands.
				if ((this.dbStoreList.listQuenchRand == null) || (this.dbStoreList.listQuenchRand.Count == 0))
				{
					// Receives the bare table name, not the dbPath-based text built above, so the
					// two branches locate their data from different strings.
					this.LoadXMLData<QuenchRand>("QuenchRand", this.dbStoreList.listQuenchRand);
				}
				// Runs whether or not the list was reloaded just above, and its bool becomes the
				// method's result.
				result = this.GenDicFromList<int, QuenchRand>(this.mQuenchRandDic, this.dbStoreList.listQuenchRand, typeof(QuenchRand));
			}
			return result;
		}
		public bool LoadQuestionPoints()
		{
			string text = this.dbPath + "QuestionPoints";
			// Clearing first means a table that shrank since the last load loses its dropped keys
			// here; if ids 1 to 5 were loaded before, ids 4 and 5 are gone from the dictionary
			// before the new load starts.
			this.mQuestionPointsDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				// LoadCommon gets both the dictionary and the list from dbStoreList, plus
				// typeof(QuestionPoints), so the row type is available as a Type value as well as
				// through the generic argument.
				result = this.LoadCommon<int, QuestionPoints>(text, this.mQuestionPointsDic, this.dbStoreList.listQuestionPoints, typeof(QuestionPoints));
			}
			else
			{
				if ((this.dbStoreList.listQuestionPoints == null) || (this.dbStoreList.listQuestionPoints.Count == 0))
				{
					this.LoadXMLData<QuestionPoints>("QuestionPoints", this.dbStoreList.listQuestionPoints);
				}
				result = this.GenDicFromList<int, QuestionPoints>(this.mQuestionPointsDic, this.dbStoreList.listQuestionPoints, typeof(QuestionPoints));
			}
			return result;
		}
		public bool LoadQuestionRank()
		{
			string text = this.dbPath + "QuestionRank";
			this.mQuestionRankDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, QuestionRank>(text, this.mQuestionRankDic, this.dbStoreList.listQuestionRank, typeof(QuestionRank));
			}
			else
			{
				// An empty list counts the same as a missing one here: Count 0 sends the call into
				// LoadXMLData just as null does.
				if ((this.dbStoreList.listQuestionRank == null) || (this.dbStoreList.listQuestionRank.Count == 0))
				{
					this.LoadXMLData<QuestionRank>("QuestionRank", this.dbStoreList.listQuestionRank);
				}
				// The int key argument must agree with the key type of mQuestionRankDic for this
				// call to compile, and it matches the LoadCommon call on the other branch.
				result = this.GenDicFromList<int, QuestionRank>(this.mQuestionRankDic, this.dbStoreList.listQuestionRank, typeof(QuestionRank));
			}
			return result;
		}
		public bool LoadRanking()
		{
			string text = this.dbPath + "Ranking";
			this.mRankingDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, Ranking>(text, this.mRankingDic, this.dbStoreList.listRanking, typeof(Ranking));
			}
			else
			{
				// Once the list is populated, later calls to LoadRanking on this branch skip
				// LoadXMLData and work from the rows already held in dbStoreList.listRanking.
				if ((this.dbStoreList.listRanking == null) || (this.dbStoreList.listRanking.Count == 0))
				{
					this.LoadXMLData<Ranking>("Ranking", this.dbStoreList.listRanking);
				}
				result = this.GenDicFromList<int, Ranking>(this.mRankingDic, this.dbStoreList.listRanking, typeof(Ranking));
			}
			return result;
		}
		public bool LoadRecruitBase()
		{
			string text = this.dbPath + "RecruitBase";
			this.mRecruitBaseDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				// Both helpers in this method are handed the same list object from dbStoreList, so
				// whichever branch runs, the RecruitBase list and dictionary are passed together.
				result = this.LoadCommon<int, RecruitBase>(text, this.mRecruitBaseDic, this.dbStoreList.listRecruitBase, typeof(RecruitBase));
			}
			else
			{
				if ((this.dbStoreList.listRecruitBase == null) || (this.dbStoreList.listRecruitBase.Count == 0))
				{
					this.LoadXMLData<RecruitBase>("RecruitBase", this.dbStoreList.listRecruitBase);
				}
				result = this.GenDicFromList<int, RecruitBase>(this.mRecruitBaseDic, this.dbStoreList.listRecruitBase, typeof(RecruitBase));
			}
			return result;
		}
		public bool LoadRelicsStrength()
		{
			string text = this.dbPath + "RelicsStrength";
			// Clear runs before the flag is checked, so neither branch starts with old
			// RelicsStrength entries in the dictionary.
			this.mRelicsStrengthDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, RelicsStrength>(text, this.mRelicsStrengthDic, this.dbStoreList.listRelicsStrength, typeof(RelicsStrength));
			}
			else
			{
				if ((this.dbStoreList.listRelicsStrength == null) || (this.dbStoreList.listRelicsStrength.Count == 0))
				{
					this.LoadXMLData<RelicsStrength>("RelicsStrength", this.dbStoreList.listRelicsStrength);
				}
				result = this.GenDicFromList<int, RelicsStrength>(this.mRelicsStrengthDic, this.dbStoreList.listRelicsStrength, typeof(RelicsStrength));
			}
			return result;
		}
		public bool LoadRelicsTask()
		{
			// The table name appears here and again as the LoadXMLData argument below; both
			// literals must stay identical for the two branches to refer to the same table.
			string text = this.dbPath + "RelicsTask";
			this.mRelicsTaskDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, RelicsTask>(text, this.mRelicsTaskDic, this.dbStoreList.listRelicsTask, typeof(RelicsTask));
			}
			else
			{
				if ((this.dbStoreList.listRelicsTask == null) || (this.dbStoreList.listRelicsTask.Count == 0))
				{
					this.LoadXMLData<RelicsTask>("RelicsTask", this.dbStoreList.listRelicsTask);
				}
				result = this.GenDicFromList<int, RelicsTask>(this.mRelicsTaskDic, this.dbStoreList.listRelicsTask, typeof(RelicsTask));
			}
			return result;
		}
		public bool LoadRelicsUpgrade()
		{
			string text = this.dbPath + "RelicsUpgrade";
			this.mRelicsUpgradeDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, RelicsUpgrade>(text, this.mRelicsUpgradeDic, this.dbStoreList.listRelicsUpgrade, typeof(RelicsUpgrade));
			}
			else
			{
				if ((this.dbStoreList.listRelicsUpgrade == null) || (this.dbStoreList.listRelicsUpgrade.Count == 0))
				{
					this.LoadXMLData<RelicsUpgrade>("RelicsUpgrade", this.dbStoreList.listRelicsUpgrade);
				}
				// If the list is still null or empty after LoadXMLData, GenDicFromList is called
				// with it anyway, and whatever it returns for that case becomes the method's
				// result.
				result = this.GenDicFromList<int, RelicsUpgrade>(this.mRelicsUpgradeDic, this.dbStoreList.listRelicsUpgrade, typeof(RelicsUpgrade));
			}
			return result;
		}
		public bool LoadRewardPreview()
		{
			// With dbPath "Tables/", the path handed to LoadCommon becomes "Tables/RewardPreview".
			string text = this.dbPath + "RewardPreview";
			this.mRewardPreviewDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, RewardPreview>(text, this.mRewardPreviewDic, this.dbStoreList.listRewardPreview, typeof(RewardPreview));
			}
			else
			{
				if ((this.dbStoreList.listRewardPreview == null) || (this.dbStoreList.listRewardPreview.Count == 0))
				{
					this.LoadXMLData<RewardPreview>("RewardPreview", this.dbStoreList.listRewardPreview);
				}
				result = this.GenDicFromList<int, RewardPreview>(this.mRewardPreviewDic, this.dbStoreList.listRewardPreview, typeof(RewardPreview));
			}
			return result;
		}
		public bool LoadRideProperty()
		{
			string text = this.dbPath + "RideProperty";
			this.mRidePropertyDic.Clear();
			bool result;
			// Because loadFromXML is read on every call, this one method covers both the
			// LoadCommon route and the list-based route for RideProperty.
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, RideProperty>(text, this.mRidePropertyDic, this.dbStoreList.listRideProperty, typeof(RideProperty));
			}
			else
			{
				if ((this.dbStoreList.listRideProperty == null) || (this.dbStoreList.listRideProperty.Count == 0))
				{
					this.LoadXMLData<RideProperty>("RideProperty", this.dbStoreList.listRideProperty);
				}
				result = this.GenDicFromList<int, RideProperty>(this.mRidePropertyDic, this.dbStoreList.listRideProperty, typeof(RideProperty));
			}
			return result;
		}
		public bool LoadRising()
		{
			string text = this.dbPath + "Rising";
			this.mRisingDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, Rising>(text, this.mRisingDic, this.dbStoreList.listRising, typeof(Rising));
			}
			else
			{
				// A null list and an empty list both lead into LoadXMLData; a list holding even
				// one row does not, so a partly filled list is kept as it is.
				if ((this.dbStoreList.listRising == null) || (this.dbStoreList.listRising.Count == 0))
				{
					this.LoadXMLData<Rising>("Rising", this.dbStoreList.listRising);
				}
				result = this.GenDicFromList<int, Rising>(this.mRisingDic, this.dbStoreList.listRising, typeof(Rising));
			}
			return result;
		}
		public bool LoadRoleBase()
		{
			string text = this.dbPath + "RoleBase";
			this.mRoleBaseDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				// LoadCommon is given the dictionary that was just cleared, so whatever it holds
				// after this call comes from this call alone.
				result = this.LoadCommon<int, RoleBase>(text, this.mRoleBaseDic, this.dbStoreList.listRoleBase, typeof(RoleBase));
			}
			else
			{
				if ((this.dbStoreList.listRoleBase == null) || (this.dbStoreList.listRoleBase.Count == 0))
				{
					this.LoadXMLData<RoleBase>("RoleBase", this.dbStoreList.listRoleBase);
				}
				result = this.GenDicFromList<int, RoleBase>(this.mRoleBaseDic, this.dbStoreList.listRoleBase, typeof(RoleBase));
			}
			return result;
		}
		public bool LoadRoleExp()
		{
			string text = this.dbPath + "RoleExp";
			this.mRoleExpDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, RoleExp>(text, this.mRoleExpDic, this.dbStoreList.listRoleExp, typeof(RoleExp));
			}
			else
			{
				// Testing null before Count keeps this guard from throwing when
				// dbStoreList.listRoleExp has never been assigned.
				if ((this.dbStoreList.listRoleExp == null) || (this.dbStoreList.listRoleExp.Count == 0))
				{
					this.LoadXMLData<RoleExp>("RoleExp", this.dbStoreList.listRoleExp);
				}
				result = this.GenDicFromList<int, RoleExp>(this.mRoleExpDic, this.dbStoreList.listRoleExp, typeof(RoleExp));
			}
			return result;
		}
		public bool LoadRoleModel()
		{
			string text = this.dbPath + "RoleModel";
			this.mRoleModelDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, RoleModel>(text, this.mRoleModelDic, this.dbStoreList.listRoleModel, typeof(RoleModel));
			}
			else
			{
				if ((this.dbStoreList.listRoleModel == null) || (this.dbStoreList.listRoleModel.Count == 0))
				{
					this.LoadXMLData<RoleModel>("RoleModel", this.dbStoreList.listRoleModel);
				}
				// The typeof(RoleModel) argument repeats the generic row type so that
				// GenDicFromList also receives it as a Type value.
				result = this.GenDicFromList<int, RoleModel>(this.mRoleModelDic, this.dbStoreList.listRoleModel, typeof(RoleModel));
			}
			return result;
		}
		public bool LoadRoleNameBase()
		{
			string text = this.dbPath + "RoleNameBase";
			// The clear targets only mRoleNameBaseDic; the RoleBase dictionary loaded by
			// LoadRoleBase is a separate object and is left as it was.
			this.mRoleNameBaseDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, RoleNameBase>(text, this.mRoleNameBaseDic, this.dbStoreList.listRoleNameBase, typeof(RoleNameBase));
			}
			else
			{
				if ((this.dbStoreList.listRoleNameBase == null) || (this.dbStoreList.listRoleNameBase.Count == 0))
				{
					this.LoadXMLData<RoleNameBase>("RoleNameBase", this.dbStoreList.listRoleNameBase);
				}
				result = this.GenDicFromList<int, RoleNameBase>(this.mRoleNameBaseDic, this.dbStoreList.listRoleNameBase, typeof(RoleNameBase));
			}
			return result;
		}
		public bool LoadScene()
		{
			string text = this.dbPath + "Scene";
			this.mSceneDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				// The Scene table follows the same route as the others: path from dbPath, cleared
				// dictionary, the dbStoreList list and the row type all go to LoadCommon.
				result = this.LoadCommon<int, Scene>(text, this.mSceneDic, this.dbStoreList.listScene, typeof(Scene));
			}
			else
			{
				if ((this.dbStoreList.listScene == null) || (this.dbStoreList.listScene.Count == 0))
				{
					this.LoadXMLData<Scene>("Scene", this.dbStoreList.listScene);
				}
				result = this.GenDicFromList<int, Scene>(this.mSceneDic, this.dbStoreList.listScene, typeof(Scene));
			}
			return result;
		}
		public bool LoadSevenDayShop()
		{
			string text = this.dbPath + "SevenDayShop";
			this.mSevenDayShopDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, SevenDayShop>(text, this.mSevenDayShopDic, this.dbStoreList.listSevenDayShop, typeof(SevenDayShop));
			}
			else
			{
				// A SevenDayShop list that is already filled in dbStoreList is not reloaded here,
				// so its rows stay as they are and only the dictionary is rebuilt.
				if ((this.dbStoreList.listSevenDayShop == null) || (this.dbStoreList.listSevenDayShop.Count == 0))
				{
					this.LoadXMLData<SevenDayShop>("SevenDayShop", this.dbStoreList.listSevenDayShop);
				}
				result = this.GenDicFromList<int, SevenDayShop>(this.mSevenDayShopDic, this.dbStoreList.listSevenDayShop, typeof(SevenDayShop));
			}
			return result;
		}
		public bool LoadSevenDayTask()
		{
			string text = this.dbPath + "SevenDayTask";
			this.mSevenDayTaskDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, SevenDayTask>(text, this.mSevenDayTaskDic, this.dbStoreList.listSevenDayTask, typeof(SevenDayTask));
			}
			else
			{
				if ((this.dbStoreList.listSevenDayTask == null) || (this.dbStoreList.listSevenDayTask.Count == 0))
				{
					this.LoadXMLData<SevenDayTask>("SevenDayTask", this.dbStoreList.listSevenDayTask);
				}
				// The generic arguments int and SevenDayTask must match both mSevenDayTaskDic and
				// dbStoreList.listSevenDayTask, or the call does not compile.
				result = this.GenDicFromList<int, SevenDayTask>(this.mSevenDayTaskDic, this.dbStoreList.listSevenDayTask, typeof(SevenDayTask));
			}
			return result;
		}
		public bool LoadShareBase()
		{
			string text = this.dbPath + "ShareBase";
			// Cleared on every call, including repeated calls on the same flag setting, so calling
			// LoadShareBase twice never leaves leftovers from the first call.
			this.mShareBaseDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, ShareBase>(text, this.mShareBaseDic, this.dbStoreList.listShareBase, typeof(ShareBase));
			}
			else
			{
				if ((this.dbStoreList.listShareBase == null) || (this.dbStoreList.listShareBase.Count == 0))
				{
					this.LoadXMLData<ShareBase>("ShareBase", this.dbStoreList.listShareBase);
				}
				result = this.GenDicFromList<int, ShareBase>(this.mShareBaseDic, this.dbStoreList.listShareBase, typeof(ShareBase));
			}
			return result;
		}
		public bool LoadShieldWord()
		{
			string text = this.dbPath + "ShieldWord";
			this.mShieldWordDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, ShieldWord>(text, this.mShieldWordDic, this.dbStoreList.listShieldWord, typeof(ShieldWord));
			}
			else
			{
				if ((this.dbStoreList.listShieldWord == null) || (this.dbStoreList.listShieldWord.Count == 0))
				{
					// Called only when the ShieldWord list is null or has no rows; any earlier
					// contents of a filled list decide what GenDicFromList receives.
					this.LoadXMLData<ShieldWord>("ShieldWord", this.dbStoreList.listShieldWord);
				}
				result = this.GenDicFromList<int, ShieldWord>(this.mShieldWordDic, this.dbStoreList.listShieldWord, typeof(ShieldWord));
			}
			return result;
		}
		public bool LoadShopReset()
		{
			string text = this.dbPath + "ShopReset";
			this.mShopResetDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				// ShopReset goes through LoadCommon with the dbPath-based path when the flag is
				// set; the else branch never reads that path.
				result = this.LoadCommon<int, ShopReset>(text, this.mShopResetDic, this.dbStoreList.listShopReset, typeof(ShopReset));
			}
			else
			{
				if ((this.dbStoreList.listShopReset == null) || (this.dbStoreList.listShopReset.Count == 0))
				{
					this.LoadXMLData<ShopReset>("ShopReset", this.dbStoreList.listShopReset);
				}
				result = this.GenDicFromList<int, ShopReset>(this.mShopResetDic, this.dbStoreList.listShopReset, typeof(ShopReset));
			}
			return result;
		}
		public bool LoadShopitem()
		{
			// The spelling "Shopitem" is shared by this path, the LoadXMLData name below and the
			// dictionary and list names; keep them identical when editing.
			string text = this.dbPath + "Shopitem";
			this.mShopitemDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, Shopitem>(text, this.mShopitemDic, this.dbStoreList.listShopitem, typeof(Shopitem));
			}
			else
			{
				if ((this.dbStoreList.listShopitem == null) || (this.dbStoreList.listShopitem.Count == 0))
				{
					this.LoadXMLData<Shopitem>("Shopitem", this.dbStoreList.listShopitem);
				}
				result = this.GenDicFromList<int, Shopitem>(this.mShopitemDic, this.dbStoreList.listShopitem, typeof(Shopitem));
			}
			return result;
		}
		public bool LoadShopturn()
		{
			string text = this.dbPath + "Shopturn";
			this.mShopturnDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, Shopturn>(text, this.mShopturnDic, this.dbStoreList.listShopturn, typeof(Shopturn));
			}
			else
			{
				// The guard reads dbStoreList.listShopturn twice, once for null and once for
				// Count, so the list must not be swapped out between those reads.
				if ((this.dbStoreList.listShopturn == null) || (this.dbStoreList.listShopturn.Count == 0))
				{
					this.LoadXMLData<Shopturn>("Shopturn", this.dbStoreList.listShopturn);
				}
				result = this.GenDicFromList<int, Shopturn>(this.mShopturnDic, this.dbStoreList.listShopturn, typeof(Shopturn));
			}
			return result;
		}
		public bool LoadSignPay()
		{
			string text = this.dbPath + "SignPay";
			this.mSignPayDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, SignPay>(text, this.mSignPayDic, this.dbStoreList.listSignPay, typeof(SignPay));
			}
			else
			{
				if ((this.dbStoreList.listSignPay == null) || (this.dbStoreList.listSignPay.Count == 0))
				{
					this.LoadXMLData<SignPay>("SignPay", this.dbStoreList.listSignPay);
				}
				// The result comes straight from GenDicFromList on this branch; the earlier
				// LoadXMLData call returns nothing that is checked.
				result = this.GenDicFromList<int, SignPay>(this.mSignPayDic, this.dbStoreList.listSignPay, typeof(SignPay));
			}
			return result;
		}
		public bool LoadSignReward()
		{
			string text = this.dbPath + "SignReward";
			this.mSignRewardDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, SignReward>(text, this.mSignRewardDic, this.dbStoreList.listSignReward, typeof(SignReward));
			}
			else
			{
				if ((this.dbStoreList.listSignReward == null) || (this.dbStoreList.listSignReward.Count == 0))
				{
					this.LoadXMLData<SignReward>("SignReward", this.dbStoreList.listSignReward);
				}
				result = this.GenDicFromList<int, SignReward>(this.mSignRewardDic, this.dbStoreList.listSignReward, typeof(SignReward));
			}
			// Either helper's bool is returned unchanged; a false result leaves mSignRewardDic
			// cleared by this method and holding only what the helper put there.
			return result;
		}
		public bool LoadSkill()
		{
			// Skill and SkillBase are separate tables with separate dictionaries; clearing
			// mSkillDic here leaves mSkillBaseDic untouched.
			string text = this.dbPath + "Skill";
			this.mSkillDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, Skill>(text, this.mSkillDic, this.dbStoreList.listSkill, typeof(Skill));
			}
			else
			{
				if ((this.dbStoreList.listSkill == null) || (this.dbStoreList.listSkill.Count == 0))
				{
					this.LoadXMLData<Skill>("Skill", this.dbStoreList.listSkill);
				}
				result = this.GenDicFromList<int, Skill>(this.mSkillDic, this.dbStoreList.listSkill, typeof(Skill));
			}
			return result;
		}
		public bool LoadSkillBase()
		{
			string text = this.dbPath + "SkillBase";
			this.mSkillBaseDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				// SkillBase uses int keys like most tables here, so the generic arguments differ
				// from SkillEffecSourceList just below only in the row type.
				result = this.LoadCommon<int, SkillBase>(text, this.mSkillBaseDic, this.dbStoreList.listSkillBase, typeof(SkillBase));
			}
			else
			{
				if ((this.dbStoreList.listSkillBase == null) || (this.dbStoreList.listSkillBase.Count == 0))
				{
					this.LoadXMLData<SkillBase>("SkillBase", this.dbStoreList.listSkillBase);
				}
				result = this.GenDicFromList<int, SkillBase>(this.mSkillBaseDic, this.dbStoreList.listSkillBase, typeof(SkillBase));
			}
			return result;
		}
		public bool LoadSkillEffecSourceList()
		{
			string text = this.dbPath + "SkillEffecSourceList";
			this.mSkillEffecSourceListDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				// Keyed by string rather than int, so both helper calls in this method use string
				// as their first generic argument, and lookups in mSkillEffecSourceListDic need a
				// string key.
				result = this.LoadCommon<string, SkillEffecSourceList>(text, this.mSkillEffecSourceListDic, this.dbStoreList.listSkillEffecSourceList, typeof(SkillEffecSourceList));
			}
			else
			{
				if ((this.dbStoreList.listSkillEffecSourceList == null) || (this.dbStoreList.listSkillEffecSourceList.Count == 0))
				{
					this.LoadXMLData<SkillEffecSourceList>("SkillEffecSourceList", this.dbStoreList.listSkillEffecSourceList);
				}
				// The string key argument here must match the LoadCommon call above so that the
				// dictionary has the same type whichever branch ran.
				result = this.GenDicFromList<string, SkillEffecSourceList>(this.mSkillEffecSourceListDic, this.dbStoreList.listSkillEffecSourceList, typeof(SkillEffecSourceList));
			}
			return result;
		}
		public bool LoadSkillElement()
		{
			string text = this.dbPath + "SkillElement";
			this.mSkillElementDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, SkillElement>(text, this.mSkillElementDic, this.dbStoreList.listSkillElement, typeof(SkillElement));
			}
			else
			{
				if ((this.dbStoreList.listSkillElement == null) || (this.dbStoreList.listSkillElement.Count == 0))
				{
					this.LoadXMLData<SkillElement>("SkillElement", this.dbStoreList.listSkillElement);
				}
				// SkillElement keeps int keys; only the three string-keyed tables in this run
				// differ in the first generic argument.
				result = this.GenDicFromList<int, SkillElement>(this.mSkillElementDic, this.dbStoreList.listSkillElement, typeof(SkillElement));
			}
			return result;
		}
		public bool LoadSkillGift()
		{
			string text = this.dbPath + "SkillGift";
			this.mSkillGiftDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				// The row type passed to LoadCommon as typeof(SkillGift) is the same type given as
				// the second generic argument.
				result = this.LoadCommon<int, SkillGift>(text, this.mSkillGiftDic, this.dbStoreList.listSkillGift, typeof(SkillGift));
			}
			else
			{
				if ((this.dbStoreList.listSkillGift == null) || (this.dbStoreList.listSkillGift.Count == 0))
				{
					this.LoadXMLData<SkillGift>("SkillGift", this.dbStoreList.listSkillGift);
				}
				result = this.GenDicFromList<int, SkillGift>(this.mSkillGiftDic, this.dbStoreList.listSkillGift, typeof(SkillGift));
			}
			return result;
		}
		public bool LoadSkillPoint()
		{
			string text = this.dbPath + "SkillPoint";
			this.mSkillPointDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, SkillPoint>(text, this.mSkillPointDic, this.dbStoreList.listSkillPoint, typeof(SkillPoint));
			}
			else
			{
				// With the list already filled, this branch skips straight to GenDicFromList, so a
				// reload of SkillPoint rows needs the list emptied first.
				if ((this.dbStoreList.listSkillPoint == null) || (this.dbStoreList.listSkillPoint.Count == 0))
				{
					this.LoadXMLData<SkillPoint>("SkillPoint", this.dbStoreList.listSkillPoint);
				}
				result = this.GenDicFromList<int, SkillPoint>(this.mSkillPointDic, this.dbStoreList.listSkillPoint, typeof(SkillPoint));
			}
			return result;
		}
		public bool LoadSkillSound()
		{
			string text = this.dbPath + "SkillSound";
			this.mSkillSoundDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				// SkillSound uses string keys like SkillEffecSourceList and SoundList, so code
				// reading mSkillSoundDic must look entries up by string.
				result = this.LoadCommon<string, SkillSound>(text, this.mSkillSoundDic, this.dbStoreList.listSkillSound, typeof(SkillSound));
			}
			else
			{
				if ((this.dbStoreList.listSkillSound == null) || (this.dbStoreList.listSkillSound.Count == 0))
				{
					this.LoadXMLData<SkillSound>("SkillSound", this.dbStoreList.listSkillSound);
				}
				result = this.GenDicFromList<string, SkillSound>(this.mSkillSoundDic, this.dbStoreList.listSkillSound, typeof(SkillSound));
			}
			return result;
		}
		public bool LoadSkillTree()
		{
			string text = this.dbPath + "SkillTree";
			this.mSkillTreeDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				// The SkillTree dictionary is cleared above and then passed here, so its contents
				// after the call depend only on this load.
				result = this.LoadCommon<int, SkillTree>(text, this.mSkillTreeDic, this.dbStoreList.listSkillTree, typeof(SkillTree));
			}
			else
			{
				if ((this.dbStoreList.listSkillTree == null) || (this.dbStoreList.listSkillTree.Count == 0))
				{
					this.LoadXMLData<SkillTree>("SkillTree", this.dbStoreList.listSkillTree);
				}
				result = this.GenDicFromList<int, SkillTree>(this.mSkillTreeDic, this.dbStoreList.listSkillTree, typeof(SkillTree));
			}
			return result;
		}
		public bool LoadSkin()
		{
			string text = this.dbPath + "Skin";
			this.mSkinDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, Skin>(text, this.mSkinDic, this.dbStoreList.listSkin, typeof(Skin));
			}
			else
			{
				// Count 0 and null both lead here; with dbPath unused on this branch, the Skin
				// data is located by the bare name alone.
				if ((this.dbStoreList.listSkin == null) || (this.dbStoreList.listSkin.Count == 0))
				{
					this.LoadXMLData<Skin>("Skin", this.dbStoreList.listSkin);
				}
				result = this.GenDicFromList<int, Skin>(this.mSkinDic, this.dbStoreList.listSkin, typeof(Skin));
			}
			return result;
		}
		public bool LoadSnowmanBase()
		{
			string text = this.dbPath + "SnowmanBase";
			// Clearing mSnowmanBaseDic has no effect on mSnowmanQuestionDic, which
			// LoadSnowmanQuestion clears and loads separately.
			this.mSnowmanBaseDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, SnowmanBase>(text, this.mSnowmanBaseDic, this.dbStoreList.listSnowmanBase, typeof(SnowmanBase));
			}
			else
			{
				if ((this.dbStoreList.listSnowmanBase == null) || (this.dbStoreList.listSnowmanBase.Count == 0))
				{
					this.LoadXMLData<SnowmanBase>("SnowmanBase", this.dbStoreList.listSnowmanBase);
				}
				result = this.GenDicFromList<int, SnowmanBase>(this.mSnowmanBaseDic, this.dbStoreList.listSnowmanBase, typeof(SnowmanBase));
			}
			return result;
		}
		public bool LoadSnowmanQuestion()
		{
			string text = this.dbPath + "SnowmanQuestion";
			this.mSnowmanQuestionDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, SnowmanQuestion>(text, this.mSnowmanQuestionDic, this.dbStoreList.listSnowmanQuestion, typeof(SnowmanQuestion));
			}
			else
			{
				if ((this.dbStoreList.listSnowmanQuestion == null) || (this.dbStoreList.listSnowmanQuestion.Count == 0))
				{
					this.LoadXMLData<SnowmanQuestion>("SnowmanQuestion", this.dbStoreList.listSnowmanQuestion);
				}
				// Passed whatever listSnowmanQuestion holds after the guard, whether that was
				// filled by LoadXMLData just now or by an earlier call.
				result = this.GenDicFromList<int, SnowmanQuestion>(this.mSnowmanQuestionDic, this.dbStoreList.listSnowmanQuestion, typeof(SnowmanQuestion));
			}
			return result;
		}
		public bool LoadSoulCost()
		{
			string text = this.dbPath + "SoulCost";
			this.mSoulCostDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				// SoulCost goes through LoadCommon with its dbPath-based path, its cleared
				// dictionary, the list and typeof(SoulCost).
				result = this.LoadCommon<int, SoulCost>(text, this.mSoulCostDic, this.dbStoreList.listSoulCost, typeof(SoulCost));
			}
			else
			{
				if ((this.dbStoreList.listSoulCost == null) || (this.dbStoreList.listSoulCost.Count == 0))
				{
					this.LoadXMLData<SoulCost>("SoulCost", this.dbStoreList.listSoulCost);
				}
				result = this.GenDicFromList<int, SoulCost>(this.mSoulCostDic, this.dbStoreList.listSoulCost, typeof(SoulCost));
			}
			return result;
		}
		public bool LoadSoulSkill()
		{
			string text = this.dbPath + "SoulSkill";
			this.mSoulSkillDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				// As on every table here, this branch is taken only when loadFromXML is true;
				// false sends the call to the list-based branch.
				result = this.LoadCommon<int, SoulSkill>(text, this.mSoulSkillDic, this.dbStoreList.listSoulSkill, typeof(SoulSkill));
			}
			else
			{
				if ((this.dbStoreList.listSoulSkill == null) || (this.dbStoreList.listSoulSkill.Count == 0))
				{
					this.LoadXMLData<SoulSkill>("SoulSkill", this.dbStoreList.listSoulSkill);
				}
				result = this.GenDicFromList<int, SoulSkill>(this.mSoulSkillDic, this.dbStoreList.listSoulSkill, typeof(SoulSkill));
			}
			return result;
		}
		public bool LoadSound()
		{
			string text = this.dbPath + "Sound";
			this.mSoundDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				// Sound is keyed by int, unlike SoundList further down, which uses string keys;
				// the two tables load into different dictionaries.
				result = this.LoadCommon<int, Sound>(text, this.mSoundDic, this.dbStoreList.listSound, typeof(Sound));
			}
			else
			{
				if ((this.dbStoreList.listSound == null) || (this.dbStoreList.listSound.Count == 0))
				{
					this.LoadXMLData<Sound>("Sound", this.dbStoreList.listSound);
				}
				result = this.GenDicFromList<int, Sound>(this.mSoundDic, this.dbStoreList.listSound, typeof(Sound));
			}
			return result;
		}
		public bool LoadSoundGroup()
		{
			string text = this.dbPath + "SoundGroup";
			this.mSoundGroupDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, SoundGroup>(text, this.mSoundGroupDic, this.dbStoreList.listSoundGroup, typeof(SoundGroup));
			}
			else
			{
				if ((this.dbStoreList.listSoundGroup == null) || (this.dbStoreList.listSoundGroup.Count == 0))
				{
					// A SoundGroup list that holds rows is reused without calling LoadXMLData, so
					// edits made to that list elsewhere flow into the rebuilt dictionary.
					this.LoadXMLData<SoundGroup>("SoundGroup", this.dbStoreList.listSoundGroup);
				}
				result = this.GenDicFromList<int, SoundGroup>(this.mSoundGroupDic, this.dbStoreList.listSoundGroup, typeof(SoundGroup));
			}
			return result;
		}
		public bool LoadSoundList()
		{
			string text = this.dbPath + "SoundList";
			this.mSoundListDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				// SoundList is keyed by string, so both this call and the GenDicFromList call
				// below use string as the key argument.
				result = this.LoadCommon<string, SoundList>(text, this.mSoundListDic, this.dbStoreList.listSoundList, typeof(SoundList));
			}
			else
			{
				if ((this.dbStoreList.listSoundList == null) || (this.dbStoreList.listSoundList.Count == 0))
				{
					this.LoadXMLData<SoundList>("SoundList", this.dbStoreList.listSoundList);
				}
				// The key type must stay string here to match mSoundListDic; switching it to int
				// like Sound above would not compile against that dictionary.
				result = this.GenDicFromList<string, SoundList>(this.mSoundListDic, this.dbStoreList.listSoundList, typeof(SoundList));
			}
			return result;
		}
		public bool LoadSpeBase()
		{
			string text = this.dbPath + "SpeBase";
			this.mSpeBaseDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				// SpeBase follows the int-keyed route, with the row type given both as the generic
				// argument and as typeof(SpeBase).
				result = this.LoadCommon<int, SpeBase>(text, this.mSpeBaseDic, this.dbStoreList.listSpeBase, typeof(SpeBase));
			}
			else
			{
				if ((this.dbStoreList.listSpeBase == null) || (this.dbStoreList.listSpeBase.Count == 0))
				{
					this.LoadXMLData<SpeBase>("SpeBase", this.dbStoreList.listSpeBase);
				}
				result = this.GenDicFromList<int, SpeBase>(this.mSpeBaseDic, this.dbStoreList.listSpeBase, typeof(SpeBase));
			}
			return result;
		}
		public bool LoadSpeRefCost()
		{
			string text = this.dbPath + "SpeRefCost";
			this.mSpeRefCostDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, SpeRefCost>(text, this.mSpeRefCostDic, this.dbStoreList.listSpeRefCost, typeof(SpeRefCost));
			}
			else
			{
				// The bare name "SpeRefCost" is what LoadXMLData receives, while LoadCommon on the
				// other branch gets dbPath plus the same name.
				if ((this.dbStoreList.listSpeRefCost == null) || (this.dbStoreList.listSpeRefCost.Count == 0))
				{
					this.LoadXMLData<SpeRefCost>("SpeRefCost", this.dbStoreList.listSpeRefCost);
				}
				result = this.GenDicFromList<int, SpeRefCost>(this.mSpeRefCostDic, this.dbStoreList.listSpeRefCost, typeof(SpeRefCost));
			}
			return result;
		}
		public bool LoadSpiritPurchase()
		{
			string text = this.dbPath + "SpiritPurchase";
			this.mSpiritPurchaseDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				// Whatever LoadCommon returns for SpiritPurchase is passed back unchanged,
				// including false.
				result = this.LoadCommon<int, SpiritPurchase>(text, this.mSpiritPurchaseDic, this.dbStoreList.listSpiritPurchase, typeof(SpiritPurchase));
			}
			else
			{
				if ((this.dbStoreList.listSpiritPurchase == null) || (this.dbStoreList.listSpiritPurchase.Count == 0))
				{
					this.LoadXMLData<SpiritPurchase>("SpiritPurchase", this.dbStoreList.listSpiritPurchase);
				}
				result = this.GenDicFromList<int, SpiritPurchase>(this.mSpiritPurchaseDic, this.dbStoreList.listSpiritPurchase, typeof(SpiritPurchase));
			}
			return result;
		}
		public bool LoadStaminaPurchase()
		{
			string text = this.dbPath + "StaminaPurchase";
			this.mStaminaPurchaseDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, StaminaPurchase>(text, this.mStaminaPurchaseDic, this.dbStoreList.listStaminaPurchase, typeof(StaminaPurchase));
			}
			else
			{
				// Null is tested first so that reading Count cannot throw when listStaminaPurchase
				// has never been set.
				if ((this.dbStoreList.listStaminaPurchase == null) || (this.dbStoreList.listStaminaPurchase.Count == 0))
				{
					this.LoadXMLData<StaminaPurchase>("StaminaPurchase", this.dbStoreList.listStaminaPurchase);
				}
				result = this.GenDicFromList<int, StaminaPurchase>(this.mStaminaPurchaseDic, this.dbStoreList.listStaminaPurchase, typeof(StaminaPurchase));
			}
			return result;
		}
		/// <summary>
		/// StaminaReward and StaminaRewardBase load separately; calling this method does not clear
		/// or refresh the StaminaRewardBase dictionary.
		/// </summary>
		public bool LoadStaminaReward()
		{
			string text = this.dbPath + "StaminaReward";
			this.mStaminaRewardDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, StaminaReward>(text, this.mStaminaRewardDic, this.dbStoreList.listStaminaReward, typeof(StaminaReward));
			}
			else
			{
				if ((this.dbStoreList.listStaminaReward == null) || (this.dbStoreList.listStaminaReward.Count == 0))
				{
					this.LoadXMLData<StaminaReward>("StaminaReward", this.dbStoreList.listStaminaReward);
				}
				result = this.GenDicFromList<int, StaminaReward>(this.mStaminaRewardDic, this.dbStoreList.listStaminaReward, typeof(StaminaReward));
			}
			return result;
		}
		public bool LoadStaminaRewardBase()
		{
			string text = this.dbPath + "StaminaRewardBase";
			this.mStaminaRewardBaseDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, StaminaRewardBase>(text, this.mStaminaRewardBaseDic, this.dbStoreList.listStaminaRewardBase, typeof(StaminaRewardBase));
			}
			else
			{
				if ((this.dbStoreList.listStaminaRewardBase == null) || (this.dbStoreList.listStaminaRewardBase.Count == 0))
				{
					this.LoadXMLData<StaminaRewardBase>("StaminaRewardBase", this.dbStoreList.listStaminaRewardBase);
				}
				// The list for StaminaRewardBase is passed as it stands after the guard, so a list
				// filled earlier is used without being reloaded.
				result = this.GenDicFromList<int, StaminaRewardBase>(this.mStaminaRewardBaseDic, this.dbStoreList.listStaminaRewardBase, typeof(StaminaRewardBase));
			}
			return result;
		}
		public bool LoadStarCondition()
		{
			string text = this.dbPath + "StarCondition";
			// Cleared before the branch, as in every loader in this file, so a failed load leaves
			// no StarCondition entries from an earlier load.
			this.mStarConditionDic.Clear();
			bool result;
			if (this.loadFromXML)
			{
				result = this.LoadCommon<int, StarCondition>(text, this.mStarConditionDic, this.dbStoreList.listStarCondition, typeof(StarCondition));
			}
			else
			{
				if ((this.dbStoreList.listStarCondition == null) || (this.dbStoreList.listStarCondition.Count == 0))
				{
					this.LoadXMLData<StarCondition>("StarCondition", this.dbStoreList.listStarCondition);
				}
				result = this.GenDicFromList<int, StarCondition>(this.mStarConditionDic, this.dbStoreList.listStarCondition, typeof(StarCondition));
			}
			// The caller gets the helper's bool directly; no rollback follows a false result, so
			// the dictionary stays as the helper left it.
			return result;
		}
    }
}
