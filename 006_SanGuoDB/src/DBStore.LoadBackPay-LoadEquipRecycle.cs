/*
 * Loads configuration tables into int-keyed dictionaries held by DBStore, with one public method
 * per table and all of them following the same pattern. Each loader builds a name from dbPath plus
 * the table name and empties its dictionary. It then takes one of two paths, chosen by the shared
 * loadFromXML flag. On the first path it hands that name, the dictionary, the matching dbStoreList
 * list and the row Type to LoadCommon. On the second it calls LoadXMLData with the bare table name
 * when the list is null or empty, then builds the dictionary from that list with GenDicFromList.
 * The bool returned is whatever the helper that ran last reports.
 */
namespace SanGuo.DB
{
	public partial class DBStore
	{
		/// <summary>
		/// Loader for the "BackPay" table, and every other loader in this class has the same shape.
		/// Adding a table means repeating it with five things changed in step: the method name, the
		/// dictionary field, the dbStoreList list field, the row type (used as a type argument and
		/// in typeof) and the string literal.
		/// </summary>
		public bool LoadBackPay()
		{
			// Plain concatenation adds no separator, so dbPath must already end in whatever
			// separator is needed: "cfg/" gives "cfg/BackPay", while "cfg" would give
			// "cfgBackPay". dbName is read only by the LoadCommon branch.
			string dbName = this.dbPath + "BackPay";
			// Emptied before either branch runs, so entries from an earlier call never carry over
			// into this one, and until the load below adds entries, code reading mBackPayDic finds
			// it empty.
			this.mBackPayDic.Clear();
			// When the loadFromXML flag is set, the loader returns here. The preloaded list
			// and the empty-list fallback below are never consulted in that case.
			if (this.loadFromXML)
			{
				// LoadCommon's bool is returned unchanged, with no check added here. The first
				// type argument fixes the key type as int, as it is in every loader in this file.
				return this.LoadCommon<int, BackPay>(dbName, this.mBackPayDic, this.dbStoreList.listBackPay, typeof(BackPay));
			}
			// The null test comes first and || short-circuits, so Count is never read on a null
			// list. A list that already holds rows, for example from an earlier call, skips the
			// XML step and is used as it stands.
			if (this.dbStoreList.listBackPay == null || this.dbStoreList.listBackPay.Count == 0)
			{
				// Receives the bare table name, not dbName, so dbPath plays no part on this path.
				// Any value this call returns is discarded, and success is judged only by
				// GenDicFromList below.
				this.LoadXMLData<BackPay>("BackPay", this.dbStoreList.listBackPay);
			}
			// Reached both when the list already had rows and after LoadXMLData. The field is read
			// again here, so rows added to that list object are what GenDicFromList turns into
			// mBackPayDic entries.
			return this.GenDicFromList<int, BackPay>(this.mBackPayDic, this.dbStoreList.listBackPay, typeof(BackPay));
		}
		/// <summary>
		/// Loads "BossChallengeCost". With loadFromXML set the outcome is LoadCommon's; otherwise
		/// it is GenDicFromList's over listBossChallengeCost, which goes through LoadXMLData first
		/// only when null or empty.
		/// </summary>
		public bool LoadBossChallengeCost()
		{
			string dbName = this.dbPath + "BossChallengeCost";
			this.mBossChallengeCostDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, BossChallengeCost>(dbName, this.mBossChallengeCostDic, this.dbStoreList.listBossChallengeCost, typeof(BossChallengeCost));
			}
			if (this.dbStoreList.listBossChallengeCost == null || this.dbStoreList.listBossChallengeCost.Count == 0)
			{
				this.LoadXMLData<BossChallengeCost>("BossChallengeCost", this.dbStoreList.listBossChallengeCost);
			}
			return this.GenDicFromList<int, BossChallengeCost>(this.mBossChallengeCostDic, this.dbStoreList.listBossChallengeCost, typeof(BossChallengeCost));
		}
		/// <summary>
		/// Loads "BossDrop". With dbPath "cfg/", the LoadCommon branch receives "cfg/BossDrop",
		/// while the fallback branch passes just "BossDrop" to LoadXMLData.
		/// </summary>
		public bool LoadBossDrop()
		{
			string dbName = this.dbPath + "BossDrop";
			this.mBossDropDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, BossDrop>(dbName, this.mBossDropDic, this.dbStoreList.listBossDrop, typeof(BossDrop));
			}
			if (this.dbStoreList.listBossDrop == null || this.dbStoreList.listBossDrop.Count == 0)
			{
				this.LoadXMLData<BossDrop>("BossDrop", this.dbStoreList.listBossDrop);
			}
			return this.GenDicFromList<int, BossDrop>(this.mBossDropDic, this.dbStoreList.listBossDrop, typeof(BossDrop));
		}
		/// <summary>
		/// Loads "BossReward". A second call clears mBossRewardDic again, and if listBossReward
		/// still holds rows from the first call, it rebuilds from them without calling LoadXMLData.
		/// </summary>
		public bool LoadBossReward()
		{
			string dbName = this.dbPath + "BossReward";
			this.mBossRewardDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, BossReward>(dbName, this.mBossRewardDic, this.dbStoreList.listBossReward, typeof(BossReward));
			}
			if (this.dbStoreList.listBossReward == null || this.dbStoreList.listBossReward.Count == 0)
			{
				this.LoadXMLData<BossReward>("BossReward", this.dbStoreList.listBossReward);
			}
			return this.GenDicFromList<int, BossReward>(this.mBossRewardDic, this.dbStoreList.listBossReward, typeof(BossReward));
		}
		/// <summary>
		/// Loads "BuyDirect" and returns exactly the true or false reported by LoadCommon or
		/// GenDicFromList, so a caller learns of a failed load only through this bool.
		/// </summary>
		public bool LoadBuyDirect()
		{
			string dbName = this.dbPath + "BuyDirect";
			this.mBuyDirectDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, BuyDirect>(dbName, this.mBuyDirectDic, this.dbStoreList.listBuyDirect, typeof(BuyDirect));
			}
			if (this.dbStoreList.listBuyDirect == null || this.dbStoreList.listBuyDirect.Count == 0)
			{
				this.LoadXMLData<BuyDirect>("BuyDirect", this.dbStoreList.listBuyDirect);
			}
			return this.GenDicFromList<int, BuyDirect>(this.mBuyDirectDic, this.dbStoreList.listBuyDirect, typeof(BuyDirect));
		}
		/// <summary>
		/// Loads "CampActOpen". The int key type is written in both generic calls, so a row type
		/// keyed otherwise would need both first type arguments changed together.
		/// </summary>
		public bool LoadCampActOpen()
		{
			string dbName = this.dbPath + "CampActOpen";
			this.mCampActOpenDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampActOpen>(dbName, this.mCampActOpenDic, this.dbStoreList.listCampActOpen, typeof(CampActOpen));
			}
			if (this.dbStoreList.listCampActOpen == null || this.dbStoreList.listCampActOpen.Count == 0)
			{
				this.LoadXMLData<CampActOpen>("CampActOpen", this.dbStoreList.listCampActOpen);
			}
			return this.GenDicFromList<int, CampActOpen>(this.mCampActOpenDic, this.dbStoreList.listCampActOpen, typeof(CampActOpen));
		}
		/// <summary>
		/// Loads "CampBase". The Type passed as the last argument names the same class as the type
		/// argument, and this holds in each loader here.
		/// </summary>
		public bool LoadCampBase()
		{
			string dbName = this.dbPath + "CampBase";
			this.mCampBaseDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampBase>(dbName, this.mCampBaseDic, this.dbStoreList.listCampBase, typeof(CampBase));
			}
			if (this.dbStoreList.listCampBase == null || this.dbStoreList.listCampBase.Count == 0)
			{
				this.LoadXMLData<CampBase>("CampBase", this.dbStoreList.listCampBase);
			}
			return this.GenDicFromList<int, CampBase>(this.mCampBaseDic, this.dbStoreList.listCampBase, typeof(CampBase));
		}
		/// <summary>
		/// Loads "CampBattleKillAward". The string literal matches the row class name and is what
		/// LoadXMLData receives, so renaming the class alone leaves the literal unchanged.
		/// </summary>
		public bool LoadCampBattleKillAward()
		{
			string dbName = this.dbPath + "CampBattleKillAward";
			this.mCampBattleKillAwardDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampBattleKillAward>(dbName, this.mCampBattleKillAwardDic, this.dbStoreList.listCampBattleKillAward, typeof(CampBattleKillAward));
			}
			if (this.dbStoreList.listCampBattleKillAward == null || this.dbStoreList.listCampBattleKillAward.Count == 0)
			{
				this.LoadXMLData<CampBattleKillAward>("CampBattleKillAward", this.dbStoreList.listCampBattleKillAward);
			}
			return this.GenDicFromList<int, CampBattleKillAward>(this.mCampBattleKillAwardDic, this.dbStoreList.listCampBattleKillAward, typeof(CampBattleKillAward));
		}
		/// <summary>
		/// Loads "CampBattlePersonalTask". If the list has Count 0, the XML step runs; if it has
		/// even one row, that step is skipped.
		/// </summary>
		public bool LoadCampBattlePersonalTask()
		{
			string dbName = this.dbPath + "CampBattlePersonalTask";
			this.mCampBattlePersonalTaskDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampBattlePersonalTask>(dbName, this.mCampBattlePersonalTaskDic, this.dbStoreList.listCampBattlePersonalTask, typeof(CampBattlePersonalTask));
			}
			if (this.dbStoreList.listCampBattlePersonalTask == null || this.dbStoreList.listCampBattlePersonalTask.Count == 0)
			{
				this.LoadXMLData<CampBattlePersonalTask>("CampBattlePersonalTask", this.dbStoreList.listCampBattlePersonalTask);
			}
			return this.GenDicFromList<int, CampBattlePersonalTask>(this.mCampBattlePersonalTaskDic, this.dbStoreList.listCampBattlePersonalTask, typeof(CampBattlePersonalTask));
		}
		/// <summary>
		/// Loads "CampBattleSlot". Because the dictionary is cleared before the flag is tested,
		/// switching loadFromXML between calls leaves no entries from the other path.
		/// </summary>
		public bool LoadCampBattleSlot()
		{
			string dbName = this.dbPath + "CampBattleSlot";
			this.mCampBattleSlotDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampBattleSlot>(dbName, this.mCampBattleSlotDic, this.dbStoreList.listCampBattleSlot, typeof(CampBattleSlot));
			}
			if (this.dbStoreList.listCampBattleSlot == null || this.dbStoreList.listCampBattleSlot.Count == 0)
			{
				this.LoadXMLData<CampBattleSlot>("CampBattleSlot", this.dbStoreList.listCampBattleSlot);
			}
			return this.GenDicFromList<int, CampBattleSlot>(this.mCampBattleSlotDic, this.dbStoreList.listCampBattleSlot, typeof(CampBattleSlot));
		}
		/// <summary>
		/// Loads "CampBattleSpot" into mCampBattleSpotDic, either from listCampBattleSpot or
		/// through LoadCommon with dbPath + "CampBattleSpot" when loadFromXML is set.
		/// </summary>
		public bool LoadCampBattleSpot()
		{
			string dbName = this.dbPath + "CampBattleSpot";
			this.mCampBattleSpotDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampBattleSpot>(dbName, this.mCampBattleSpotDic, this.dbStoreList.listCampBattleSpot, typeof(CampBattleSpot));
			}
			if (this.dbStoreList.listCampBattleSpot == null || this.dbStoreList.listCampBattleSpot.Count == 0)
			{
				this.LoadXMLData<CampBattleSpot>("CampBattleSpot", this.dbStoreList.listCampBattleSpot);
			}
			return this.GenDicFromList<int, CampBattleSpot>(this.mCampBattleSpotDic, this.dbStoreList.listCampBattleSpot, typeof(CampBattleSpot));
		}
		/// <summary>
		/// Loads "CampBattleSpotLine". The compiler catches a list or dictionary field of the wrong
		/// row type, but not a literal that names the wrong table.
		/// </summary>
		public bool LoadCampBattleSpotLine()
		{
			string dbName = this.dbPath + "CampBattleSpotLine";
			this.mCampBattleSpotLineDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampBattleSpotLine>(dbName, this.mCampBattleSpotLineDic, this.dbStoreList.listCampBattleSpotLine, typeof(CampBattleSpotLine));
			}
			if (this.dbStoreList.listCampBattleSpotLine == null || this.dbStoreList.listCampBattleSpotLine.Count == 0)
			{
				this.LoadXMLData<CampBattleSpotLine>("CampBattleSpotLine", this.dbStoreList.listCampBattleSpotLine);
			}
			return this.GenDicFromList<int, CampBattleSpotLine>(this.mCampBattleSpotLineDic, this.dbStoreList.listCampBattleSpotLine, typeof(CampBattleSpotLine));
		}
		/// <summary>
		/// Loads "CampBattleTask". On the non-flag path dbName is built but never read, so dbPath
		/// affects this table only when loadFromXML is true.
		/// </summary>
		public bool LoadCampBattleTask()
		{
			string dbName = this.dbPath + "CampBattleTask";
			this.mCampBattleTaskDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampBattleTask>(dbName, this.mCampBattleTaskDic, this.dbStoreList.listCampBattleTask, typeof(CampBattleTask));
			}
			if (this.dbStoreList.listCampBattleTask == null || this.dbStoreList.listCampBattleTask.Count == 0)
			{
				this.LoadXMLData<CampBattleTask>("CampBattleTask", this.dbStoreList.listCampBattleTask);
			}
			return this.GenDicFromList<int, CampBattleTask>(this.mCampBattleTaskDic, this.dbStoreList.listCampBattleTask, typeof(CampBattleTask));
		}
		/// <summary>
		/// Loads "CampBattleTaskOpen". A null or empty listCampBattleTaskOpen takes the LoadXMLData
		/// branch, and that same field is then handed to GenDicFromList.
		/// </summary>
		public bool LoadCampBattleTaskOpen()
		{
			string dbName = this.dbPath + "CampBattleTaskOpen";
			this.mCampBattleTaskOpenDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampBattleTaskOpen>(dbName, this.mCampBattleTaskOpenDic, this.dbStoreList.listCampBattleTaskOpen, typeof(CampBattleTaskOpen));
			}
			if (this.dbStoreList.listCampBattleTaskOpen == null || this.dbStoreList.listCampBattleTaskOpen.Count == 0)
			{
				this.LoadXMLData<CampBattleTaskOpen>("CampBattleTaskOpen", this.dbStoreList.listCampBattleTaskOpen);
			}
			return this.GenDicFromList<int, CampBattleTaskOpen>(this.mCampBattleTaskOpenDic, this.dbStoreList.listCampBattleTaskOpen, typeof(CampBattleTaskOpen));
		}
		/// <summary>
		/// Loads "CampBattleTaskType". On a call with loadFromXML false and an empty list, the
		/// order is Clear, then LoadXMLData, then GenDicFromList.
		/// </summary>
		public bool LoadCampBattleTaskType()
		{
			string dbName = this.dbPath + "CampBattleTaskType";
			this.mCampBattleTaskTypeDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampBattleTaskType>(dbName, this.mCampBattleTaskTypeDic, this.dbStoreList.listCampBattleTaskType, typeof(CampBattleTaskType));
			}
			if (this.dbStoreList.listCampBattleTaskType == null || this.dbStoreList.listCampBattleTaskType.Count == 0)
			{
				this.LoadXMLData<CampBattleTaskType>("CampBattleTaskType", this.dbStoreList.listCampBattleTaskType);
			}
			return this.GenDicFromList<int, CampBattleTaskType>(this.mCampBattleTaskTypeDic, this.dbStoreList.listCampBattleTaskType, typeof(CampBattleTaskType));
		}
		/// <summary>
		/// Loads "CampGrain". With loadFromXML set, listCampGrain is passed to LoadCommon as it
		/// stands, whether null, empty or filled, and the emptiness test is not applied.
		/// </summary>
		public bool LoadCampGrain()
		{
			string dbName = this.dbPath + "CampGrain";
			this.mCampGrainDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampGrain>(dbName, this.mCampGrainDic, this.dbStoreList.listCampGrain, typeof(CampGrain));
			}
			if (this.dbStoreList.listCampGrain == null || this.dbStoreList.listCampGrain.Count == 0)
			{
				this.LoadXMLData<CampGrain>("CampGrain", this.dbStoreList.listCampGrain);
			}
			return this.GenDicFromList<int, CampGrain>(this.mCampGrainDic, this.dbStoreList.listCampGrain, typeof(CampGrain));
		}
		/// <summary>
		/// Loads "CampMine". Each call starts mCampMineDic from empty rather than merging into what
		/// an earlier call left.
		/// </summary>
		public bool LoadCampMine()
		{
			string dbName = this.dbPath + "CampMine";
			this.mCampMineDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampMine>(dbName, this.mCampMineDic, this.dbStoreList.listCampMine, typeof(CampMine));
			}
			if (this.dbStoreList.listCampMine == null || this.dbStoreList.listCampMine.Count == 0)
			{
				this.LoadXMLData<CampMine>("CampMine", this.dbStoreList.listCampMine);
			}
			return this.GenDicFromList<int, CampMine>(this.mCampMineDic, this.dbStoreList.listCampMine, typeof(CampMine));
		}
		/// <summary>
		/// Loads "CampMineProduction". With dbPath "cfg/", dbName is "cfg/CampMineProduction", used
		/// only if loadFromXML is true.
		/// </summary>
		public bool LoadCampMineProduction()
		{
			string dbName = this.dbPath + "CampMineProduction";
			this.mCampMineProductionDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampMineProduction>(dbName, this.mCampMineProductionDic, this.dbStoreList.listCampMineProduction, typeof(CampMineProduction));
			}
			if (this.dbStoreList.listCampMineProduction == null || this.dbStoreList.listCampMineProduction.Count == 0)
			{
				this.LoadXMLData<CampMineProduction>("CampMineProduction", this.dbStoreList.listCampMineProduction);
			}
			return this.GenDicFromList<int, CampMineProduction>(this.mCampMineProductionDic, this.dbStoreList.listCampMineProduction, typeof(CampMineProduction));
		}
		/// <summary>
		/// Loads "CampMineScore". The XML fallback depends only on listCampMineScore, not on
		/// mCampMineScoreDic, which has just been cleared in any case.
		/// </summary>
		public bool LoadCampMineScore()
		{
			string dbName = this.dbPath + "CampMineScore";
			this.mCampMineScoreDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampMineScore>(dbName, this.mCampMineScoreDic, this.dbStoreList.listCampMineScore, typeof(CampMineScore));
			}
			if (this.dbStoreList.listCampMineScore == null || this.dbStoreList.listCampMineScore.Count == 0)
			{
				this.LoadXMLData<CampMineScore>("CampMineScore", this.dbStoreList.listCampMineScore);
			}
			return this.GenDicFromList<int, CampMineScore>(this.mCampMineScoreDic, this.dbStoreList.listCampMineScore, typeof(CampMineScore));
		}
		/// <summary>
		/// Loads "CampMineUnlock". LoadXMLData runs at most once per call, and not at all when the
		/// list already has rows.
		/// </summary>
		public bool LoadCampMineUnlock()
		{
			string dbName = this.dbPath + "CampMineUnlock";
			this.mCampMineUnlockDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampMineUnlock>(dbName, this.mCampMineUnlockDic, this.dbStoreList.listCampMineUnlock, typeof(CampMineUnlock));
			}
			if (this.dbStoreList.listCampMineUnlock == null || this.dbStoreList.listCampMineUnlock.Count == 0)
			{
				this.LoadXMLData<CampMineUnlock>("CampMineUnlock", this.dbStoreList.listCampMineUnlock);
			}
			return this.GenDicFromList<int, CampMineUnlock>(this.mCampMineUnlockDic, this.dbStoreList.listCampMineUnlock, typeof(CampMineUnlock));
		}
		/// <summary>
		/// Loads "CampMineUpgrade". The method keeps no state of its own; it works only through the
		/// shared dictionary, the dbStoreList list and the loadFromXML flag.
		/// </summary>
		public bool LoadCampMineUpgrade()
		{
			string dbName = this.dbPath + "CampMineUpgrade";
			this.mCampMineUpgradeDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampMineUpgrade>(dbName, this.mCampMineUpgradeDic, this.dbStoreList.listCampMineUpgrade, typeof(CampMineUpgrade));
			}
			if (this.dbStoreList.listCampMineUpgrade == null || this.dbStoreList.listCampMineUpgrade.Count == 0)
			{
				this.LoadXMLData<CampMineUpgrade>("CampMineUpgrade", this.dbStoreList.listCampMineUpgrade);
			}
			return this.GenDicFromList<int, CampMineUpgrade>(this.mCampMineUpgradeDic, this.dbStoreList.listCampMineUpgrade, typeof(CampMineUpgrade));
		}
		/// <summary>
		/// Loads "CampOfficeRank". The generic arguments of LoadCommon and GenDicFromList must stay
		/// identical, since both fill the same mCampOfficeRankDic.
		/// </summary>
		public bool LoadCampOfficeRank()
		{
			string dbName = this.dbPath + "CampOfficeRank";
			this.mCampOfficeRankDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampOfficeRank>(dbName, this.mCampOfficeRankDic, this.dbStoreList.listCampOfficeRank, typeof(CampOfficeRank));
			}
			if (this.dbStoreList.listCampOfficeRank == null || this.dbStoreList.listCampOfficeRank.Count == 0)
			{
				this.LoadXMLData<CampOfficeRank>("CampOfficeRank", this.dbStoreList.listCampOfficeRank);
			}
			return this.GenDicFromList<int, CampOfficeRank>(this.mCampOfficeRankDic, this.dbStoreList.listCampOfficeRank, typeof(CampOfficeRank));
		}
		/// <summary>
		/// Loads "CampOfficeRight". dbStoreList is dereferenced before the list's null test, so
		/// that test covers only the list field, and dbStoreList itself must be set beforehand.
		/// </summary>
		public bool LoadCampOfficeRight()
		{
			string dbName = this.dbPath + "CampOfficeRight";
			this.mCampOfficeRightDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampOfficeRight>(dbName, this.mCampOfficeRightDic, this.dbStoreList.listCampOfficeRight, typeof(CampOfficeRight));
			}
			if (this.dbStoreList.listCampOfficeRight == null || this.dbStoreList.listCampOfficeRight.Count == 0)
			{
				this.LoadXMLData<CampOfficeRight>("CampOfficeRight", this.dbStoreList.listCampOfficeRight);
			}
			return this.GenDicFromList<int, CampOfficeRight>(this.mCampOfficeRightDic, this.dbStoreList.listCampOfficeRight, typeof(CampOfficeRight));
		}
		/// <summary>
		/// Loads "CampPost". Clear dereferences mCampPostDic before any branch, so that dictionary
		/// must exist before this method runs.
		/// </summary>
		public bool LoadCampPost()
		{
			string dbName = this.dbPath + "CampPost";
			this.mCampPostDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampPost>(dbName, this.mCampPostDic, this.dbStoreList.listCampPost, typeof(CampPost));
			}
			if (this.dbStoreList.listCampPost == null || this.dbStoreList.listCampPost.Count == 0)
			{
				this.LoadXMLData<CampPost>("CampPost", this.dbStoreList.listCampPost);
			}
			return this.GenDicFromList<int, CampPost>(this.mCampPostDic, this.dbStoreList.listCampPost, typeof(CampPost));
		}
		/// <summary>
		/// Loads "CampReward" into mCampRewardDic from listCampReward. This table stays separate
		/// from the BossReward and CampRoleReward tables, each of which has its own fields.
		/// </summary>
		public bool LoadCampReward()
		{
			string dbName = this.dbPath + "CampReward";
			this.mCampRewardDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampReward>(dbName, this.mCampRewardDic, this.dbStoreList.listCampReward, typeof(CampReward));
			}
			if (this.dbStoreList.listCampReward == null || this.dbStoreList.listCampReward.Count == 0)
			{
				this.LoadXMLData<CampReward>("CampReward", this.dbStoreList.listCampReward);
			}
			return this.GenDicFromList<int, CampReward>(this.mCampRewardDic, this.dbStoreList.listCampReward, typeof(CampReward));
		}
		/// <summary>
		/// Loads "CampRoleReward". For example, if listCampRoleReward already holds three rows and
		/// loadFromXML is false, LoadXMLData is skipped and GenDicFromList receives those three
		/// rows.
		/// </summary>
		public bool LoadCampRoleReward()
		{
			string dbName = this.dbPath + "CampRoleReward";
			this.mCampRoleRewardDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampRoleReward>(dbName, this.mCampRoleRewardDic, this.dbStoreList.listCampRoleReward, typeof(CampRoleReward));
			}
			if (this.dbStoreList.listCampRoleReward == null || this.dbStoreList.listCampRoleReward.Count == 0)
			{
				this.LoadXMLData<CampRoleReward>("CampRoleReward", this.dbStoreList.listCampRoleReward);
			}
			return this.GenDicFromList<int, CampRoleReward>(this.mCampRoleRewardDic, this.dbStoreList.listCampRoleReward, typeof(CampRoleReward));
		}
		/// <summary>
		/// Loads "CampThrough". Its literal is a prefix of "CampThroughItem", but each loader
		/// passes its own full literal and uses its own fields.
		/// </summary>
		public bool LoadCampThrough()
		{
			string dbName = this.dbPath + "CampThrough";
			this.mCampThroughDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampThrough>(dbName, this.mCampThroughDic, this.dbStoreList.listCampThrough, typeof(CampThrough));
			}
			if (this.dbStoreList.listCampThrough == null || this.dbStoreList.listCampThrough.Count == 0)
			{
				this.LoadXMLData<CampThrough>("CampThrough", this.dbStoreList.listCampThrough);
			}
			return this.GenDicFromList<int, CampThrough>(this.mCampThroughDic, this.dbStoreList.listCampThrough, typeof(CampThrough));
		}
		/// <summary>
		/// Loads "CampThroughItem" into mCampThroughItemDic. Neither this loader nor
		/// LoadCampThrough touches the other's dictionary or list.
		/// </summary>
		public bool LoadCampThroughItem()
		{
			string dbName = this.dbPath + "CampThroughItem";
			this.mCampThroughItemDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampThroughItem>(dbName, this.mCampThroughItemDic, this.dbStoreList.listCampThroughItem, typeof(CampThroughItem));
			}
			if (this.dbStoreList.listCampThroughItem == null || this.dbStoreList.listCampThroughItem.Count == 0)
			{
				this.LoadXMLData<CampThroughItem>("CampThroughItem", this.dbStoreList.listCampThroughItem);
			}
			return this.GenDicFromList<int, CampThroughItem>(this.mCampThroughItemDic, this.dbStoreList.listCampThroughItem, typeof(CampThroughItem));
		}
		/// <summary>
		/// Loads "CampTurntable". No exception handling is present, so anything thrown by the
		/// helpers reaches the caller after the dictionary has already been cleared.
		/// </summary>
		public bool LoadCampTurntable()
		{
			string dbName = this.dbPath + "CampTurntable";
			this.mCampTurntableDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CampTurntable>(dbName, this.mCampTurntableDic, this.dbStoreList.listCampTurntable, typeof(CampTurntable));
			}
			if (this.dbStoreList.listCampTurntable == null || this.dbStoreList.listCampTurntable.Count == 0)
			{
				this.LoadXMLData<CampTurntable>("CampTurntable", this.dbStoreList.listCampTurntable);
			}
			return this.GenDicFromList<int, CampTurntable>(this.mCampTurntableDic, this.dbStoreList.listCampTurntable, typeof(CampTurntable));
		}
		/// <summary>
		/// Loads "ChannelBase". On the flag path both the dictionary and the list go to LoadCommon,
		/// and how they are filled there is decided inside LoadCommon.
		/// </summary>
		public bool LoadChannelBase()
		{
			string dbName = this.dbPath + "ChannelBase";
			this.mChannelBaseDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, ChannelBase>(dbName, this.mChannelBaseDic, this.dbStoreList.listChannelBase, typeof(ChannelBase));
			}
			if (this.dbStoreList.listChannelBase == null || this.dbStoreList.listChannelBase.Count == 0)
			{
				this.LoadXMLData<ChannelBase>("ChannelBase", this.dbStoreList.listChannelBase);
			}
			return this.GenDicFromList<int, ChannelBase>(this.mChannelBaseDic, this.dbStoreList.listChannelBase, typeof(ChannelBase));
		}
		/// <summary>
		/// Loads "Chapter". The XML step is triggered by the list alone, so an empty listChapter
		/// triggers LoadXMLData no matter what mChapterDic held before the call.
		/// </summary>
		public bool LoadChapter()
		{
			string dbName = this.dbPath + "Chapter";
			this.mChapterDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, Chapter>(dbName, this.mChapterDic, this.dbStoreList.listChapter, typeof(Chapter));
			}
			if (this.dbStoreList.listChapter == null || this.dbStoreList.listChapter.Count == 0)
			{
				this.LoadXMLData<Chapter>("Chapter", this.dbStoreList.listChapter);
			}
			return this.GenDicFromList<int, Chapter>(this.mChapterDic, this.dbStoreList.listChapter, typeof(Chapter));
		}
		/// <summary>
		/// Loads "ChatBase". The result is LoadCommon's bool when loadFromXML is true and
		/// GenDicFromList's bool otherwise, never LoadXMLData's.
		/// </summary>
		public bool LoadChatBase()
		{
			string dbName = this.dbPath + "ChatBase";
			this.mChatBaseDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, ChatBase>(dbName, this.mChatBaseDic, this.dbStoreList.listChatBase, typeof(ChatBase));
			}
			if (this.dbStoreList.listChatBase == null || this.dbStoreList.listChatBase.Count == 0)
			{
				this.LoadXMLData<ChatBase>("ChatBase", this.dbStoreList.listChatBase);
			}
			return this.GenDicFromList<int, ChatBase>(this.mChatBaseDic, this.dbStoreList.listChatBase, typeof(ChatBase));
		}
		/// <summary>
		/// Loads "ChatNotice". Nothing here reads LoadChatBase's fields, so the two loaders can run
		/// in either order.
		/// </summary>
		public bool LoadChatNotice()
		{
			string dbName = this.dbPath + "ChatNotice";
			this.mChatNoticeDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, ChatNotice>(dbName, this.mChatNoticeDic, this.dbStoreList.listChatNotice, typeof(ChatNotice));
			}
			if (this.dbStoreList.listChatNotice == null || this.dbStoreList.listChatNotice.Count == 0)
			{
				this.LoadXMLData<ChatNotice>("ChatNotice", this.dbStoreList.listChatNotice);
			}
			return this.GenDicFromList<int, ChatNotice>(this.mChatNoticeDic, this.dbStoreList.listChatNotice, typeof(ChatNotice));
		}
		/// <summary>
		/// Loads "Coin". Its literal is distinct from "CoinPurchase" and "EquipCoinCost", each of
		/// which is loaded by its own method into its own dictionary.
		/// </summary>
		public bool LoadCoin()
		{
			string dbName = this.dbPath + "Coin";
			this.mCoinDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, Coin>(dbName, this.mCoinDic, this.dbStoreList.listCoin, typeof(Coin));
			}
			if (this.dbStoreList.listCoin == null || this.dbStoreList.listCoin.Count == 0)
			{
				this.LoadXMLData<Coin>("Coin", this.dbStoreList.listCoin);
			}
			return this.GenDicFromList<int, Coin>(this.mCoinDic, this.dbStoreList.listCoin, typeof(Coin));
		}
		/// <summary>
		/// Loads "CoinPurchase". With dbPath "cfg/", the two names in use are "cfg/CoinPurchase"
		/// for LoadCommon and "CoinPurchase" for LoadXMLData.
		/// </summary>
		public bool LoadCoinPurchase()
		{
			string dbName = this.dbPath + "CoinPurchase";
			this.mCoinPurchaseDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CoinPurchase>(dbName, this.mCoinPurchaseDic, this.dbStoreList.listCoinPurchase, typeof(CoinPurchase));
			}
			if (this.dbStoreList.listCoinPurchase == null || this.dbStoreList.listCoinPurchase.Count == 0)
			{
				this.LoadXMLData<CoinPurchase>("CoinPurchase", this.dbStoreList.listCoinPurchase);
			}
			return this.GenDicFromList<int, CoinPurchase>(this.mCoinPurchaseDic, this.dbStoreList.listCoinPurchase, typeof(CoinPurchase));
		}
		/// <summary>
		/// Loads "CostBase". The row type appears in all three helper calls, and each must name
		/// CostBase to match mCostBaseDic and listCostBase.
		/// </summary>
		public bool LoadCostBase()
		{
			string dbName = this.dbPath + "CostBase";
			this.mCostBaseDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, CostBase>(dbName, this.mCostBaseDic, this.dbStoreList.listCostBase, typeof(CostBase));
			}
			if (this.dbStoreList.listCostBase == null || this.dbStoreList.listCostBase.Count == 0)
			{
				this.LoadXMLData<CostBase>("CostBase", this.dbStoreList.listCostBase);
			}
			return this.GenDicFromList<int, CostBase>(this.mCostBaseDic, this.dbStoreList.listCostBase, typeof(CostBase));
		}
		/// <summary>
		/// Loads "DailySumPayReward". Both helper calls on the fallback path read
		/// listDailySumPayReward straight from dbStoreList rather than from a local copy.
		/// </summary>
		public bool LoadDailySumPayReward()
		{
			string dbName = this.dbPath + "DailySumPayReward";
			this.mDailySumPayRewardDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, DailySumPayReward>(dbName, this.mDailySumPayRewardDic, this.dbStoreList.listDailySumPayReward, typeof(DailySumPayReward));
			}
			if (this.dbStoreList.listDailySumPayReward == null || this.dbStoreList.listDailySumPayReward.Count == 0)
			{
				this.LoadXMLData<DailySumPayReward>("DailySumPayReward", this.dbStoreList.listDailySumPayReward);
			}
			return this.GenDicFromList<int, DailySumPayReward>(this.mDailySumPayRewardDic, this.dbStoreList.listDailySumPayReward, typeof(DailySumPayReward));
		}
		/// <summary>
		/// Loads "DepreFactor". Like each loader here it takes no parameters, so the source used
		/// depends only on loadFromXML and the state of the list.
		/// </summary>
		public bool LoadDepreFactor()
		{
			string dbName = this.dbPath + "DepreFactor";
			this.mDepreFactorDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, DepreFactor>(dbName, this.mDepreFactorDic, this.dbStoreList.listDepreFactor, typeof(DepreFactor));
			}
			if (this.dbStoreList.listDepreFactor == null || this.dbStoreList.listDepreFactor.Count == 0)
			{
				this.LoadXMLData<DepreFactor>("DepreFactor", this.dbStoreList.listDepreFactor);
			}
			return this.GenDicFromList<int, DepreFactor>(this.mDepreFactorDic, this.dbStoreList.listDepreFactor, typeof(DepreFactor));
		}
		/// <summary>
		/// Loads "Dropbox". For example, with loadFromXML false and listDropbox empty, the steps
		/// are Clear, then LoadXMLData("Dropbox", listDropbox), then GenDicFromList over
		/// listDropbox.
		/// </summary>
		public bool LoadDropbox()
		{
			string dbName = this.dbPath + "Dropbox";
			this.mDropboxDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, Dropbox>(dbName, this.mDropboxDic, this.dbStoreList.listDropbox, typeof(Dropbox));
			}
			if (this.dbStoreList.listDropbox == null || this.dbStoreList.listDropbox.Count == 0)
			{
				this.LoadXMLData<Dropbox>("Dropbox", this.dbStoreList.listDropbox);
			}
			return this.GenDicFromList<int, Dropbox>(this.mDropboxDic, this.dbStoreList.listDropbox, typeof(Dropbox));
		}
		/// <summary>
		/// Loads "Email". Its literal differs from "EmailGM" only by the suffix, and each table has
		/// its own dictionary and list field.
		/// </summary>
		public bool LoadEmail()
		{
			string dbName = this.dbPath + "Email";
			this.mEmailDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, Email>(dbName, this.mEmailDic, this.dbStoreList.listEmail, typeof(Email));
			}
			if (this.dbStoreList.listEmail == null || this.dbStoreList.listEmail.Count == 0)
			{
				this.LoadXMLData<Email>("Email", this.dbStoreList.listEmail);
			}
			return this.GenDicFromList<int, Email>(this.mEmailDic, this.dbStoreList.listEmail, typeof(Email));
		}
		/// <summary>
		/// Loads "EmailGM" into mEmailGMDic, either from listEmailGM or through LoadCommon, and
		/// shares no fields with LoadEmail.
		/// </summary>
		public bool LoadEmailGM()
		{
			string dbName = this.dbPath + "EmailGM";
			this.mEmailGMDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, EmailGM>(dbName, this.mEmailGMDic, this.dbStoreList.listEmailGM, typeof(EmailGM));
			}
			if (this.dbStoreList.listEmailGM == null || this.dbStoreList.listEmailGM.Count == 0)
			{
				this.LoadXMLData<EmailGM>("EmailGM", this.dbStoreList.listEmailGM);
			}
			return this.GenDicFromList<int, EmailGM>(this.mEmailGMDic, this.dbStoreList.listEmailGM, typeof(EmailGM));
		}
		/// <summary>
		/// Loads "Equip", the first of the Equip-prefixed loaders at the end of this class. Each of
		/// them reads and writes only its own dictionary and list.
		/// </summary>
		public bool LoadEquip()
		{
			string dbName = this.dbPath + "Equip";
			this.mEquipDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, Equip>(dbName, this.mEquipDic, this.dbStoreList.listEquip, typeof(Equip));
			}
			if (this.dbStoreList.listEquip == null || this.dbStoreList.listEquip.Count == 0)
			{
				this.LoadXMLData<Equip>("Equip", this.dbStoreList.listEquip);
			}
			return this.GenDicFromList<int, Equip>(this.mEquipDic, this.dbStoreList.listEquip, typeof(Equip));
		}
		/// <summary>
		/// Loads "EquipBase". The list field is read when the method is called, so if listEquipBase
		/// has been replaced on dbStoreList, a new call builds from the new list.
		/// </summary>
		public bool LoadEquipBase()
		{
			string dbName = this.dbPath + "EquipBase";
			this.mEquipBaseDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, EquipBase>(dbName, this.mEquipBaseDic, this.dbStoreList.listEquipBase, typeof(EquipBase));
			}
			if (this.dbStoreList.listEquipBase == null || this.dbStoreList.listEquipBase.Count == 0)
			{
				this.LoadXMLData<EquipBase>("EquipBase", this.dbStoreList.listEquipBase);
			}
			return this.GenDicFromList<int, EquipBase>(this.mEquipBaseDic, this.dbStoreList.listEquipBase, typeof(EquipBase));
		}
		/// <summary>
		/// Loads "EquipCoinCost". Only the loadFromXML branch uses dbPath + "EquipCoinCost", so the
		/// value of dbPath matters to this table on that branch alone.
		/// </summary>
		public bool LoadEquipCoinCost()
		{
			string dbName = this.dbPath + "EquipCoinCost";
			this.mEquipCoinCostDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, EquipCoinCost>(dbName, this.mEquipCoinCostDic, this.dbStoreList.listEquipCoinCost, typeof(EquipCoinCost));
			}
			if (this.dbStoreList.listEquipCoinCost == null || this.dbStoreList.listEquipCoinCost.Count == 0)
			{
				this.LoadXMLData<EquipCoinCost>("EquipCoinCost", this.dbStoreList.listEquipCoinCost);
			}
			return this.GenDicFromList<int, EquipCoinCost>(this.mEquipCoinCostDic, this.dbStoreList.listEquipCoinCost, typeof(EquipCoinCost));
		}
		/// <summary>
		/// Loads "EquipMaterialGroup". The fallback test is Count == 0, so a list with one row or
		/// more is treated as already loaded.
		/// </summary>
		public bool LoadEquipMaterialGroup()
		{
			string dbName = this.dbPath + "EquipMaterialGroup";
			this.mEquipMaterialGroupDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, EquipMaterialGroup>(dbName, this.mEquipMaterialGroupDic, this.dbStoreList.listEquipMaterialGroup, typeof(EquipMaterialGroup));
			}
			if (this.dbStoreList.listEquipMaterialGroup == null || this.dbStoreList.listEquipMaterialGroup.Count == 0)
			{
				this.LoadXMLData<EquipMaterialGroup>("EquipMaterialGroup", this.dbStoreList.listEquipMaterialGroup);
			}
			return this.GenDicFromList<int, EquipMaterialGroup>(this.mEquipMaterialGroupDic, this.dbStoreList.listEquipMaterialGroup, typeof(EquipMaterialGroup));
		}
		/// <summary>
		/// Loads "EquipRecycle" using the same two-branch flow and bool result as LoadBackPay.
		/// </summary>
		public bool LoadEquipRecycle()
		{
			string dbName = this.dbPath + "EquipRecycle";
			this.mEquipRecycleDic.Clear();
			if (this.loadFromXML)
			{
				return this.LoadCommon<int, EquipRecycle>(dbName, this.mEquipRecycleDic, this.dbStoreList.listEquipRecycle, typeof(EquipRecycle));
			}
			if (this.dbStoreList.listEquipRecycle == null || this.dbStoreList.listEquipRecycle.Count == 0)
			{
				this.LoadXMLData<EquipRecycle>("EquipRecycle", this.dbStoreList.listEquipRecycle);
			}
			// mEquipRecycleDic was cleared above, so its final contents come from this call, and
			// GenDicFromList's bool is the method's result.
			return this.GenDicFromList<int, EquipRecycle>(this.mEquipRecycleDic, this.dbStoreList.listEquipRecycle, typeof(EquipRecycle));
		}
	}
}
