/*
 * Loads game data tables into per-table dictionaries on the partial DBStore and builds two-level
 * indexes over some of them, so rows can be looked up by a pair of integer keys. Each Load method
 * clears its dictionary and fills it in one of two ways. When loadFromXML is set, it calls
 * LoadCommon with a path under dbPath. Otherwise it uses the matching list on dbStoreList, parsing
 * it with LoadXMLData first only when that list is null or empty. The Init...DicDic methods
 * regroup a filled flat dictionary into a nested one through InitDicDic, so they must run after
 * their Load. The two-key getters enforce that order lazily on first use, while the single-key
 * getters expect the nested dictionary to be built already.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SanGuo.DB
{
    public partial class DBStore
    {
        /// <summary>
        /// Rebuilds mSysSwitchDic and returns the result of whichever helper did the filling. The
        /// returned bool is passed straight through, so callers see LoadCommon's result on the XML
        /// path and GenDicFromList's result otherwise.
        /// </summary>
        public bool LoadSysSwitch()
        {
            // The table name is appended with no separator, so dbPath has to end where a file name
            // can follow. For example, a dbPath of "Data/" gives "Data/SysSwitch". The path is
            // used only in the loadFromXML branch.
            string xmlPath = dbPath + "SysSwitch";
            // Clearing first means a reload keeps none of the previous entries, and the dictionary
            // holds only what this call adds.
            mSysSwitchDic.Clear();
            // loadFromXML picks the source. True goes through LoadCommon with the path. False uses
            // the list already held by dbStoreList.
            if (loadFromXML)
            {
                // LoadCommon receives both the dictionary and the list, together with the row
                // type, so the row type has to match the one stored in listSysSwitch.
                return LoadCommon(xmlPath, mSysSwitchDic, dbStoreList.listSysSwitch, typeof(SysSwitch));
            }
            else
            {
                // A list that already has rows is reused as is. XML parsing happens only when the
                // list is null or has zero rows, and each later call just rebuilds the dictionary
                // from the cached list.
                if (dbStoreList.listSysSwitch == null || dbStoreList.listSysSwitch.Count == 0)
                {
                    // The name string given to LoadXMLData must be the same table name used for
                    // the path and must match the list it fills.
                    LoadXMLData<SysSwitch>("SysSwitch", dbStoreList.listSysSwitch);
                }
                // Runs whether or not parsing just happened, so the dictionary always comes from
                // the current contents of listSysSwitch.
                return GenDicFromList(mSysSwitchDic, dbStoreList.listSysSwitch, typeof(SysSwitch));
            }

        }

        /// <summary>
        /// Fills mTalentDic, the flat table that InitTalentDicDic regroups.
        /// getTalentbyTalentIDAndTalentLv calls this on its own when mTalentDic is empty, so a
        /// direct call here is needed only for a forced reload.
        /// </summary>
        public bool LoadTalent()
        {
            string xmlPath = dbPath + "Talent";
            // Clearing this does not clear mTalentDicDic. After a reload the nested index keeps
            // its old grouping until InitTalentDicDic runs again.
            mTalentDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mTalentDic, dbStoreList.listTalent, typeof(Talent));
            }
            else
            {
                // With listTalent already filled, this branch skips the parse, so a reload reads
                // the cached rows rather than the source data.
                if (dbStoreList.listTalent == null || dbStoreList.listTalent.Count == 0)
                {
                    LoadXMLData<Talent>("Talent", dbStoreList.listTalent);
                }
                return GenDicFromList(mTalentDic, dbStoreList.listTalent, typeof(Talent));
            }

        }

        /// <summary>
        /// Same two-source flow for TalentBase, filling mTalentBaseDic from listTalentBase or from
        /// the path built below.
        /// </summary>
        public bool LoadTalentBase()
        {
            string xmlPath = dbPath + "TalentBase";
            // Emptied before either branch runs, so a false result from the helper can leave
            // mTalentBaseDic partly or wholly empty rather than holding the previous rows.
            mTalentBaseDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mTalentBaseDic, dbStoreList.listTalentBase, typeof(TalentBase));
            }
            else
            {
                if (dbStoreList.listTalentBase == null || dbStoreList.listTalentBase.Count == 0)
                {
                    LoadXMLData<TalentBase>("TalentBase", dbStoreList.listTalentBase);
                }
                return GenDicFromList(mTalentBaseDic, dbStoreList.listTalentBase, typeof(TalentBase));
            }

        }

        /// <summary>
        /// Fills mTalentDrawDic through the same branch on loadFromXML. The TalentDraw name, the
        /// list and the row type in each call must agree.
        /// </summary>
        public bool LoadTalentDraw()
        {
            string xmlPath = dbPath + "TalentDraw";
            mTalentDrawDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mTalentDrawDic, dbStoreList.listTalentDraw, typeof(TalentDraw));
            }
            else
            {
                if (dbStoreList.listTalentDraw == null || dbStoreList.listTalentDraw.Count == 0)
                {
                    LoadXMLData<TalentDraw>("TalentDraw", dbStoreList.listTalentDraw);
                }
                return GenDicFromList(mTalentDrawDic, dbStoreList.listTalentDraw, typeof(TalentDraw));
            }

        }

        /// <summary>
        /// Builds mTalentSkillDic from listTalentSkill, or from the TalentSkill path when
        /// loadFromXML is set.
        /// </summary>
        public bool LoadTalentSkill()
        {
            string xmlPath = dbPath + "TalentSkill";
            mTalentSkillDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mTalentSkillDic, dbStoreList.listTalentSkill, typeof(TalentSkill));
            }
            else
            {
                // Null and empty lists are handled alike: either one sends the call to LoadXMLData
                // before the dictionary is built.
                if (dbStoreList.listTalentSkill == null || dbStoreList.listTalentSkill.Count == 0)
                {
                    LoadXMLData<TalentSkill>("TalentSkill", dbStoreList.listTalentSkill);
                }
                return GenDicFromList(mTalentSkillDic, dbStoreList.listTalentSkill, typeof(TalentSkill));
            }

        }

        /// <summary>
        /// Loads the Task table into mTaskDic. Task here is the row type passed to typeof, and the
        /// same name is used for both the path and the parse.
        /// </summary>
        public bool LoadTask()
        {
            string xmlPath = dbPath + "Task";
            mTaskDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mTaskDic, dbStoreList.listTask, typeof(Task));
            }
            else
            {
                if (dbStoreList.listTask == null || dbStoreList.listTask.Count == 0)
                {
                    LoadXMLData<Task>("Task", dbStoreList.listTask);
                }
                return GenDicFromList(mTaskDic, dbStoreList.listTask, typeof(Task));
            }

        }

        /// <summary>
        /// Fills mTaskTypeDic from listTaskType or from the TaskType path, returning the helper's
        /// result.
        /// </summary>
        public bool LoadTaskType()
        {
            string xmlPath = dbPath + "TaskType";
            mTaskTypeDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mTaskTypeDic, dbStoreList.listTaskType, typeof(TaskType));
            }
            else
            {
                if (dbStoreList.listTaskType == null || dbStoreList.listTaskType.Count == 0)
                {
                    LoadXMLData<TaskType>("TaskType", dbStoreList.listTaskType);
                }
                return GenDicFromList(mTaskTypeDic, dbStoreList.listTaskType, typeof(TaskType));
            }

        }

        /// <summary>
        /// Same flow for ToolResult, with mToolResultDic as the target and listToolResult as the
        /// cached source.
        /// </summary>
        public bool LoadToolResult()
        {
            string xmlPath = dbPath + "ToolResult";
            mToolResultDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mToolResultDic, dbStoreList.listToolResult, typeof(ToolResult));
            }
            else
            {
                if (dbStoreList.listToolResult == null || dbStoreList.listToolResult.Count == 0)
                {
                    LoadXMLData<ToolResult>("ToolResult", dbStoreList.listToolResult);
                }
                return GenDicFromList(mToolResultDic, dbStoreList.listToolResult, typeof(ToolResult));
            }

        }

        /// <summary>
        /// Loads the Tower table into mTowerDic. The cached listTower is reused whenever it already
        /// has rows.
        /// </summary>
        public bool LoadTower()
        {
            string xmlPath = dbPath + "Tower";
            mTowerDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mTowerDic, dbStoreList.listTower, typeof(Tower));
            }
            else
            {
                if (dbStoreList.listTower == null || dbStoreList.listTower.Count == 0)
                {
                    LoadXMLData<Tower>("Tower", dbStoreList.listTower);
                }
                return GenDicFromList(mTowerDic, dbStoreList.listTower, typeof(Tower));
            }

        }

        /// <summary>
        /// Fills mTowerAwardDic from the TowerAward data by the same two-way branch.
        /// </summary>
        public bool LoadTowerAward()
        {
            string xmlPath = dbPath + "TowerAward";
            mTowerAwardDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mTowerAwardDic, dbStoreList.listTowerAward, typeof(TowerAward));
            }
            else
            {
                if (dbStoreList.listTowerAward == null || dbStoreList.listTowerAward.Count == 0)
                {
                    LoadXMLData<TowerAward>("TowerAward", dbStoreList.listTowerAward);
                }
                return GenDicFromList(mTowerAwardDic, dbStoreList.listTowerAward, typeof(TowerAward));
            }

        }

        /// <summary>
        /// TowerNormalAward follows the same steps into mTowerNormalAwardDic, and the long name is
        /// repeated in the path, the parse and the list access.
        /// </summary>
        public bool LoadTowerNormalAward()
        {
            string xmlPath = dbPath + "TowerNormalAward";
            mTowerNormalAwardDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mTowerNormalAwardDic, dbStoreList.listTowerNormalAward, typeof(TowerNormalAward));
            }
            else
            {
                if (dbStoreList.listTowerNormalAward == null || dbStoreList.listTowerNormalAward.Count == 0)
                {
                    LoadXMLData<TowerNormalAward>("TowerNormalAward", dbStoreList.listTowerNormalAward);
                }
                return GenDicFromList(mTowerNormalAwardDic, dbStoreList.listTowerNormalAward, typeof(TowerNormalAward));
            }

        }

        /// <summary>
        /// Loads TrialBase into mTrialBaseDic, parsing listTrialBase only when it has no rows.
        /// </summary>
        public bool LoadTrialBase()
        {
            string xmlPath = dbPath + "TrialBase";
            mTrialBaseDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mTrialBaseDic, dbStoreList.listTrialBase, typeof(TrialBase));
            }
            else
            {
                if (dbStoreList.listTrialBase == null || dbStoreList.listTrialBase.Count == 0)
                {
                    LoadXMLData<TrialBase>("TrialBase", dbStoreList.listTrialBase);
                }
                return GenDicFromList(mTrialBaseDic, dbStoreList.listTrialBase, typeof(TrialBase));
            }

        }

        /// <summary>
        /// Trialmove keeps its lower-case "move" in both the path string and the LoadXMLData name,
        /// and the list and dictionary fields are spelled to match.
        /// </summary>
        public bool LoadTrialmove()
        {
            string xmlPath = dbPath + "Trialmove";
            mTrialmoveDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mTrialmoveDic, dbStoreList.listTrialmove, typeof(Trialmove));
            }
            else
            {
                if (dbStoreList.listTrialmove == null || dbStoreList.listTrialmove.Count == 0)
                {
                    LoadXMLData<Trialmove>("Trialmove", dbStoreList.listTrialmove);
                }
                return GenDicFromList(mTrialmoveDic, dbStoreList.listTrialmove, typeof(Trialmove));
            }

        }

        /// <summary>
        /// Fills mUpgradeDic from the Upgrade data through LoadCommon or GenDicFromList.
        /// </summary>
        public bool LoadUpgrade()
        {
            string xmlPath = dbPath + "Upgrade";
            mUpgradeDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mUpgradeDic, dbStoreList.listUpgrade, typeof(Upgrade));
            }
            else
            {
                if (dbStoreList.listUpgrade == null || dbStoreList.listUpgrade.Count == 0)
                {
                    LoadXMLData<Upgrade>("Upgrade", dbStoreList.listUpgrade);
                }
                return GenDicFromList(mUpgradeDic, dbStoreList.listUpgrade, typeof(Upgrade));
            }

        }

        /// <summary>
        /// Loads the Vip table into mVipDic. The VipBase, VipCount, VipFunction, VipGift, VipMounts
        /// and VipShow loaders that follow repeat the same steps with their own names.
        /// </summary>
        public bool LoadVip()
        {
            string xmlPath = dbPath + "Vip";
            mVipDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mVipDic, dbStoreList.listVip, typeof(Vip));
            }
            else
            {
                if (dbStoreList.listVip == null || dbStoreList.listVip.Count == 0)
                {
                    LoadXMLData<Vip>("Vip", dbStoreList.listVip);
                }
                return GenDicFromList(mVipDic, dbStoreList.listVip, typeof(Vip));
            }

        }

        /// <summary>
        /// Fills mVipBaseDic from listVipBase or from the VipBase path.
        /// </summary>
        public bool LoadVipBase()
        {
            string xmlPath = dbPath + "VipBase";
            mVipBaseDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mVipBaseDic, dbStoreList.listVipBase, typeof(VipBase));
            }
            else
            {
                if (dbStoreList.listVipBase == null || dbStoreList.listVipBase.Count == 0)
                {
                    LoadXMLData<VipBase>("VipBase", dbStoreList.listVipBase);
                }
                return GenDicFromList(mVipBaseDic, dbStoreList.listVipBase, typeof(VipBase));
            }

        }

        /// <summary>
        /// Fills mVipCountDic. A filled listVipCount is reused without parsing.
        /// </summary>
        public bool LoadVipCount()
        {
            string xmlPath = dbPath + "VipCount";
            mVipCountDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mVipCountDic, dbStoreList.listVipCount, typeof(VipCount));
            }
            else
            {
                if (dbStoreList.listVipCount == null || dbStoreList.listVipCount.Count == 0)
                {
                    LoadXMLData<VipCount>("VipCount", dbStoreList.listVipCount);
                }
                return GenDicFromList(mVipCountDic, dbStoreList.listVipCount, typeof(VipCount));
            }

        }

        /// <summary>
        /// Builds mVipFunctionDic from the VipFunction table by the same branch.
        /// </summary>
        public bool LoadVipFunction()
        {
            string xmlPath = dbPath + "VipFunction";
            mVipFunctionDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mVipFunctionDic, dbStoreList.listVipFunction, typeof(VipFunction));
            }
            else
            {
                if (dbStoreList.listVipFunction == null || dbStoreList.listVipFunction.Count == 0)
                {
                    LoadXMLData<VipFunction>("VipFunction", dbStoreList.listVipFunction);
                }
                return GenDicFromList(mVipFunctionDic, dbStoreList.listVipFunction, typeof(VipFunction));
            }

        }

        /// <summary>
        /// Loads VipGift into mVipGiftDic and returns the helper's bool.
        /// </summary>
        public bool LoadVipGift()
        {
            string xmlPath = dbPath + "VipGift";
            mVipGiftDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mVipGiftDic, dbStoreList.listVipGift, typeof(VipGift));
            }
            else
            {
                if (dbStoreList.listVipGift == null || dbStoreList.listVipGift.Count == 0)
                {
                    LoadXMLData<VipGift>("VipGift", dbStoreList.listVipGift);
                }
                return GenDicFromList(mVipGiftDic, dbStoreList.listVipGift, typeof(VipGift));
            }

        }

        /// <summary>
        /// Fills mVipMountsDic from listVipMounts, or from the VipMounts path when loadFromXML is
        /// set.
        /// </summary>
        public bool LoadVipMounts()
        {
            string xmlPath = dbPath + "VipMounts";
            mVipMountsDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mVipMountsDic, dbStoreList.listVipMounts, typeof(VipMounts));
            }
            else
            {
                if (dbStoreList.listVipMounts == null || dbStoreList.listVipMounts.Count == 0)
                {
                    LoadXMLData<VipMounts>("VipMounts", dbStoreList.listVipMounts);
                }
                return GenDicFromList(mVipMountsDic, dbStoreList.listVipMounts, typeof(VipMounts));
            }

        }

        /// <summary>
        /// Loads VipShow into mVipShowDic.
        /// </summary>
        public bool LoadVipShow()
        {
            string xmlPath = dbPath + "VipShow";
            mVipShowDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mVipShowDic, dbStoreList.listVipShow, typeof(VipShow));
            }
            else
            {
                if (dbStoreList.listVipShow == null || dbStoreList.listVipShow.Count == 0)
                {
                    LoadXMLData<VipShow>("VipShow", dbStoreList.listVipShow);
                }
                return GenDicFromList(mVipShowDic, dbStoreList.listVipShow, typeof(VipShow));
            }

        }

        /// <summary>
        /// Fills mWelfareBaseDic from the WelfareBase data, parsing listWelfareBase only when it is
        /// null or empty.
        /// </summary>
        public bool LoadWelfareBase()
        {
            string xmlPath = dbPath + "WelfareBase";
            mWelfareBaseDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mWelfareBaseDic, dbStoreList.listWelfareBase, typeof(WelfareBase));
            }
            else
            {
                if (dbStoreList.listWelfareBase == null || dbStoreList.listWelfareBase.Count == 0)
                {
                    LoadXMLData<WelfareBase>("WelfareBase", dbStoreList.listWelfareBase);
                }
                return GenDicFromList(mWelfareBaseDic, dbStoreList.listWelfareBase, typeof(WelfareBase));
            }

        }

        /// <summary>
        /// The relics table is all lower case in the method name, the path string, the list, the
        /// dictionary and the row type. All five use the same spelling, so a change to one must be
        /// made in every place.
        /// </summary>
        public bool Loadrelics()
        {
            string xmlPath = dbPath + "relics";
            mrelicsDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon(xmlPath, mrelicsDic, dbStoreList.listrelics, typeof(relics));
            }
            else
            {
                if (dbStoreList.listrelics == null || dbStoreList.listrelics.Count == 0)
                {
                    LoadXMLData<relics>("relics", dbStoreList.listrelics);
                }
                return GenDicFromList(mrelicsDic, dbStoreList.listrelics, typeof(relics));
            }

        }

        /// <summary>
        /// Regroups mArtifactStarDic into mArtifactStarDicDic with Type as the outer key and Star
        /// as the inner key, matching the [Type][Star] lookup in getArtifactStarbyTypeAndStar. The
        /// first string names the outer key and the second names the inner key.
        /// </summary>
        public bool InitArtifactStarDicDic()
        {
            return InitDicDic<int, ArtifactStar>("Type", "Star", mArtifactStarDic, mArtifactStarDicDic);
        }

        /// <summary>
        /// Nests mArtifactStrengthenDic by Type and then Level, the same key order that
        /// getArtifactStrengthenbyTypeAndLevel reads.
        /// </summary>
        public bool InitArtifactStrengthenDicDic()
        {
            return InitDicDic<int, ArtifactStrengthen>("Type", "Level", mArtifactStrengthenDic, mArtifactStrengthenDicDic);
        }

        /// <summary>
        /// Builds mAwakeDicDic as AwakeID then AwakeLv from the flat mAwakeDic.
        /// </summary>
        public bool InitAwakeDicDic()
        {
            return InitDicDic<int, Awake>("AwakeID", "AwakeLv", mAwakeDic, mAwakeDicDic);
        }

        /// <summary>
        /// The outer key is Level and the inner key is Through, so
        /// getCampThroughItembyLevelAndThrough takes Level first.
        /// </summary>
        public bool InitCampThroughItemDicDic()
        {
            return InitDicDic<int, CampThroughItem>("Level", "Through", mCampThroughItemDic, mCampThroughItemDicDic);
        }

        /// <summary>
        /// Groups hero experience rows by ExpIndex, then by Level within each group.
        /// </summary>
        public bool InitHeroExpDicDic()
        {
            return InitDicDic<int, HeroExp>("ExpIndex", "Level", mHeroExpDic, mHeroExpDicDic);
        }

        /// <summary>
        /// Nests mHeroStarDic with HeroID outside and Star inside.
        /// </summary>
        public bool InitHeroStarDicDic()
        {
            return InitDicDic<int, HeroStar>("HeroID", "Star", mHeroStarDic, mHeroStarDicDic);
        }

        /// <summary>
        /// Here Star is the outer key and Quality the inner one, the reverse of HeroStar, where
        /// Star is the inner key.
        /// </summary>
        public bool InitHeroStarRecycleDicDic()
        {
            return InitDicDic<int, HeroStarRecycle>("Star", "Quality", mHeroStarRecycleDic, mHeroStarRecycleDicDic);
        }

        /// <summary>
        /// Groups mIntroduceDic by GuideID, then by Index within each guide.
        /// </summary>
        public bool InitIntroduceDicDic()
        {
            return InitDicDic<int, Introduce>("GuideID", "Index", mIntroduceDic, mIntroduceDicDic);
        }

        /// <summary>
        /// Nests mRelicsStrengthDic by Type and then Level, the same key pair as ArtifactStrengthen
        /// but over a different table.
        /// </summary>
        public bool InitRelicsStrengthDicDic()
        {
            return InitDicDic<int, RelicsStrength>("Type", "Level", mRelicsStrengthDic, mRelicsStrengthDicDic);
        }

        /// <summary>
        /// Groups upgrade rows by RelicsId, then by RelicsLevel.
        /// </summary>
        public bool InitRelicsUpgradeDicDic()
        {
            return InitDicDic<int, RelicsUpgrade>("RelicsId", "RelicsLevel", mRelicsUpgradeDic, mRelicsUpgradeDicDic);
        }

        /// <summary>
        /// Nests mShopitemDic by ShopID, then ShopItemID, so the lookup takes a shop and an item
        /// within it.
        /// </summary>
        public bool InitShopitemDicDic()
        {
            return InitDicDic<int, Shopitem>("ShopID", "ShopItemID", mShopitemDic, mShopitemDicDic);
        }

        /// <summary>
        /// Groups cost rows by CostType, then by SkillLv.
        /// </summary>
        public bool InitSoulCostDicDic()
        {
            return InitDicDic<int, SoulCost>("CostType", "SkillLv", mSoulCostDic, mSoulCostDicDic);
        }

        /// <summary>
        /// Groups SoulSkill rows by SkillID, then by SkillLv. SoulCost also uses SkillLv as its
        /// inner key, but under a different outer key.
        /// </summary>
        public bool InitSoulSkillDicDic()
        {
            return InitDicDic<int, SoulSkill>("SkillID", "SkillLv", mSoulSkillDic, mSoulSkillDicDic);
        }

        /// <summary>
        /// Regroups mTalentDic, filled by LoadTalent above, into mTalentDicDic by TalentID and then
        /// TalentLv.
        /// </summary>
        public bool InitTalentDicDic()
        {
            return InitDicDic<int, Talent>("TalentID", "TalentLv", mTalentDic, mTalentDicDic);
        }
        /// <summary>
        /// Returns every ArtifactStar row for one Type, keyed by Star. There is no lazy build and
        /// no ContainsKey guard, unlike getArtifactStarbyTypeAndStar, so call it only after
        /// InitArtifactStarDicDic has run and with a Type that is present.
        /// </summary>
        public Dictionary<int, ArtifactStar> getArtifactStarDicByType(int Type)
        {
            return mArtifactStarDicDic[Type];
        }

        /// <summary>
        /// Inner dictionary keyed by Level for one Type. It has the same precondition: the nested
        /// index must be built and the Type must exist.
        /// </summary>
        public Dictionary<int, ArtifactStrengthen> getArtifactStrengthenDicByType(int Type)
        {
            return mArtifactStrengthenDicDic[Type];
        }

        /// <summary>
        /// All Awake levels for one AwakeID, keyed by AwakeLv. Nothing here loads the table.
        /// </summary>
        public Dictionary<int, Awake> getAwakeDicByAwakeID(int AwakeID)
        {
            return mAwakeDicDic[AwakeID];
        }

        /// <summary>
        /// Rows for one Level, keyed by Through. The key is passed straight to the indexer.
        /// </summary>
        public Dictionary<int, CampThroughItem> getCampThroughItemDicByLevel(int Level)
        {
            return mCampThroughItemDicDic[Level];
        }

        /// <summary>
        /// All HeroExp rows under one ExpIndex, keyed by Level.
        /// </summary>
        public Dictionary<int, HeroExp> getHeroExpDicByExpIndex(int ExpIndex)
        {
            return mHeroExpDicDic[ExpIndex];
        }

        /// <summary>
        /// Star rows for one HeroID, keyed by Star. This needs InitHeroStarDicDic to have run
        /// first.
        /// </summary>
        public Dictionary<int, HeroStar> getHeroStarDicByHeroID(int HeroID)
        {
            return mHeroStarDicDic[HeroID];
        }

        /// <summary>
        /// Rows for one Star, keyed by Quality, following HeroStarRecycle's Star-outer order.
        /// </summary>
        public Dictionary<int, HeroStarRecycle> getHeroStarRecycleDicByStar(int Star)
        {
            return mHeroStarRecycleDicDic[Star];
        }

        /// <summary>
        /// Steps of one guide, keyed by Index. GuideID must already be in mIntroduceDicDic.
        /// </summary>
        public Dictionary<int, Introduce> getIntroduceDicByGuideID(int GuideID)
        {
            return mIntroduceDicDic[GuideID];
        }

        /// <summary>
        /// RelicsStrength rows for one Type, keyed by Level.
        /// </summary>
        public Dictionary<int, RelicsStrength> getRelicsStrengthDicByType(int Type)
        {
            return mRelicsStrengthDicDic[Type];
        }

        /// <summary>
        /// Upgrade rows for one RelicsId, keyed by RelicsLevel.
        /// </summary>
        public Dictionary<int, RelicsUpgrade> getRelicsUpgradeDicByRelicsId(int RelicsId)
        {
            return mRelicsUpgradeDicDic[RelicsId];
        }

        /// <summary>
        /// All items of one shop, keyed by ShopItemID. Nothing here builds the index on demand.
        /// </summary>
        public Dictionary<int, Shopitem> getShopitemDicByShopID(int ShopID)
        {
            return mShopitemDicDic[ShopID];
        }

        /// <summary>
        /// Cost rows for one CostType, keyed by SkillLv.
        /// </summary>
        public Dictionary<int, SoulCost> getSoulCostDicByCostType(int CostType)
        {
            return mSoulCostDicDic[CostType];
        }

        /// <summary>
        /// Levels of one SoulSkill, keyed by SkillLv.
        /// </summary>
        public Dictionary<int, SoulSkill> getSoulSkillDicBySkillID(int SkillID)
        {
            return mSoulSkillDicDic[SkillID];
        }

        /// <summary>
        /// Levels of one talent, keyed by TalentLv. It reads mTalentDicDic as it stands, with no
        /// load or guard.
        /// </summary>
        public Dictionary<int, Talent> getTalentDicByTalentID(int TalentID)
        {
            return mTalentDicDic[TalentID];
        }
        /// <summary>
        /// Returns the ArtifactStar row for a Type and Star pair, or null when either key is
        /// absent. On first use it loads the flat table and builds the nested index itself, so
        /// callers need no separate setup.
        /// </summary>
        public ArtifactStar getArtifactStarbyTypeAndStar(int Type, int Star)
        {
            // The nested index is checked first. Once it has any entries, the load and build are
            // skipped on every later call.
            if (mArtifactStarDicDic.Count == 0)
            {
                // The flat dictionary is loaded only when it is also empty. If it already has
                // rows, they are regrouped without reloading.
                if (mArtifactStarDic.Count == 0)
                {
                    LoadArtifactStar();
                }
                // The results of the load and the build are ignored. If either yields nothing, the
                // lookup below simply misses and returns null. An empty table leaves the count at
                // zero, so every call tries the load and build again.
                InitArtifactStarDicDic();
            }
            // Both a missing Type and a Type mapped to a null inner dictionary fall through to the
            // final null.
            if (mArtifactStarDicDic.ContainsKey(Type) && mArtifactStarDicDic[Type] != null)
            {
                if (mArtifactStarDicDic[Type].ContainsKey(Star))
                {
                    return mArtifactStarDicDic[Type][Star];
                }
                // Type exists but Star does not.
                return null;
            }
            // Type is not in the index.
            return null;
        }

        /// <summary>
        /// Same lazy load, build and two-step lookup for ArtifactStrengthen by Type and Level,
        /// returning null on any miss.
        /// </summary>
        public ArtifactStrengthen getArtifactStrengthenbyTypeAndLevel(int Type, int Level)
        {
            if (mArtifactStrengthenDicDic.Count == 0)
            {
                if (mArtifactStrengthenDic.Count == 0)
                {
                    // Runs only when both mArtifactStrengthenDicDic and mArtifactStrengthenDic are
                    // empty.
                    LoadArtifactStrengthen();
                }
                InitArtifactStrengthenDicDic();
            }
            if (mArtifactStrengthenDicDic.ContainsKey(Type) && mArtifactStrengthenDicDic[Type] != null)
            {
                if (mArtifactStrengthenDicDic[Type].ContainsKey(Level))
                {
                    return mArtifactStrengthenDicDic[Type][Level];
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Looks up an Awake row by AwakeID and AwakeLv, building mAwakeDicDic on demand and
        /// returning null when either key is missing.
        /// </summary>
        public Awake getAwakebyAwakeIDAndAwakeLv(int AwakeID, int AwakeLv)
        {
            if (mAwakeDicDic.Count == 0)
            {
                if (mAwakeDic.Count == 0)
                {
                    LoadAwake();
                }
                InitAwakeDicDic();
            }
            if (mAwakeDicDic.ContainsKey(AwakeID) && mAwakeDicDic[AwakeID] != null)
            {
                if (mAwakeDicDic[AwakeID].ContainsKey(AwakeLv))
                {
                    return mAwakeDicDic[AwakeID][AwakeLv];
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Finds a CampThroughItem by Level and Through. Level is the outer key, so a missing Level
        /// returns null before Through is checked.
        /// </summary>
        public CampThroughItem getCampThroughItembyLevelAndThrough(int Level, int Through)
        {
            if (mCampThroughItemDicDic.Count == 0)
            {
                if (mCampThroughItemDic.Count == 0)
                {
                    LoadCampThroughItem();
                }
                InitCampThroughItemDicDic();
            }
            if (mCampThroughItemDicDic.ContainsKey(Level) && mCampThroughItemDicDic[Level] != null)
            {
                if (mCampThroughItemDicDic[Level].ContainsKey(Through))
                {
                    return mCampThroughItemDicDic[Level][Through];
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Looks up HeroExp by ExpIndex and Level, loading and indexing the table on first use.
        /// </summary>
        public HeroExp getHeroExpbyExpIndexAndLevel(int ExpIndex, int Level)
        {
            if (mHeroExpDicDic.Count == 0)
            {
                if (mHeroExpDic.Count == 0)
                {
                    LoadHeroExp();
                }
                InitHeroExpDicDic();
            }
            if (mHeroExpDicDic.ContainsKey(ExpIndex) && mHeroExpDicDic[ExpIndex] != null)
            {
                if (mHeroExpDicDic[ExpIndex].ContainsKey(Level))
                {
                    return mHeroExpDicDic[ExpIndex][Level];
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Returns the HeroStar row for a hero at a given star, or null.
        /// </summary>
        public HeroStar getHeroStarbyHeroIDAndStar(int HeroID, int Star)
        {
            if (mHeroStarDicDic.Count == 0)
            {
                if (mHeroStarDic.Count == 0)
                {
                    LoadHeroStar();
                }
                // Builds mHeroStarDicDic even when mHeroStarDic was already filled, for example by
                // an earlier direct LoadHeroStar call.
                InitHeroStarDicDic();
            }
            if (mHeroStarDicDic.ContainsKey(HeroID) && mHeroStarDicDic[HeroID] != null)
            {
                if (mHeroStarDicDic[HeroID].ContainsKey(Star))
                {
                    return mHeroStarDicDic[HeroID][Star];
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Takes Star first and Quality second, matching the Star-outer nesting of HeroStarRecycle,
        /// and returns null on a miss.
        /// </summary>
        public HeroStarRecycle getHeroStarRecyclebyStarAndQuality(int Star, int Quality)
        {
            if (mHeroStarRecycleDicDic.Count == 0)
            {
                if (mHeroStarRecycleDic.Count == 0)
                {
                    LoadHeroStarRecycle();
                }
                InitHeroStarRecycleDicDic();
            }
            if (mHeroStarRecycleDicDic.ContainsKey(Star) && mHeroStarRecycleDicDic[Star] != null)
            {
                if (mHeroStarRecycleDicDic[Star].ContainsKey(Quality))
                {
                    return mHeroStarRecycleDicDic[Star][Quality];
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Returns one guide step by GuideID and Index, building the index on the first call.
        /// </summary>
        public Introduce getIntroducebyGuideIDAndIndex(int GuideID, int Index)
        {
            if (mIntroduceDicDic.Count == 0)
            {
                if (mIntroduceDic.Count == 0)
                {
                    LoadIntroduce();
                }
                InitIntroduceDicDic();
            }
            if (mIntroduceDicDic.ContainsKey(GuideID) && mIntroduceDicDic[GuideID] != null)
            {
                if (mIntroduceDicDic[GuideID].ContainsKey(Index))
                {
                    return mIntroduceDicDic[GuideID][Index];
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Looks up RelicsStrength by Type and Level, with the same null results for a missing
        /// outer or inner key.
        /// </summary>
        public RelicsStrength getRelicsStrengthbyTypeAndLevel(int Type, int Level)
        {
            if (mRelicsStrengthDicDic.Count == 0)
            {
                if (mRelicsStrengthDic.Count == 0)
                {
                    LoadRelicsStrength();
                }
                InitRelicsStrengthDicDic();
            }
            if (mRelicsStrengthDicDic.ContainsKey(Type) && mRelicsStrengthDicDic[Type] != null)
            {
                if (mRelicsStrengthDicDic[Type].ContainsKey(Level))
                {
                    return mRelicsStrengthDicDic[Type][Level];
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Finds the RelicsUpgrade row for a RelicsId at a RelicsLevel, loading the table when
        /// needed.
        /// </summary>
        public RelicsUpgrade getRelicsUpgradebyRelicsIdAndRelicsLevel(int RelicsId, int RelicsLevel)
        {
            if (mRelicsUpgradeDicDic.Count == 0)
            {
                if (mRelicsUpgradeDic.Count == 0)
                {
                    LoadRelicsUpgrade();
                }
                InitRelicsUpgradeDicDic();
            }
            if (mRelicsUpgradeDicDic.ContainsKey(RelicsId) && mRelicsUpgradeDicDic[RelicsId] != null)
            {
                if (mRelicsUpgradeDicDic[RelicsId].ContainsKey(RelicsLevel))
                {
                    return mRelicsUpgradeDicDic[RelicsId][RelicsLevel];
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Returns one shop item by ShopID and ShopItemID, or null if the shop or the item is
        /// absent.
        /// </summary>
        public Shopitem getShopitembyShopIDAndShopItemID(int ShopID, int ShopItemID)
        {
            if (mShopitemDicDic.Count == 0)
            {
                if (mShopitemDic.Count == 0)
                {
                    LoadShopitem();
                }
                InitShopitemDicDic();
            }
            if (mShopitemDicDic.ContainsKey(ShopID) && mShopitemDicDic[ShopID] != null)
            {
                if (mShopitemDicDic[ShopID].ContainsKey(ShopItemID))
                {
                    return mShopitemDicDic[ShopID][ShopItemID];
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Looks up SoulCost by CostType and SkillLv, lazily loading and nesting the table.
        /// </summary>
        public SoulCost getSoulCostbyCostTypeAndSkillLv(int CostType, int SkillLv)
        {
            if (mSoulCostDicDic.Count == 0)
            {
                if (mSoulCostDic.Count == 0)
                {
                    LoadSoulCost();
                }
                InitSoulCostDicDic();
            }
            if (mSoulCostDicDic.ContainsKey(CostType) && mSoulCostDicDic[CostType] != null)
            {
                if (mSoulCostDicDic[CostType].ContainsKey(SkillLv))
                {
                    return mSoulCostDicDic[CostType][SkillLv];
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Returns the SoulSkill row for a skill at a level, or null.
        /// </summary>
        public SoulSkill getSoulSkillbySkillIDAndSkillLv(int SkillID, int SkillLv)
        {
            if (mSoulSkillDicDic.Count == 0)
            {
                if (mSoulSkillDic.Count == 0)
                {
                    LoadSoulSkill();
                }
                InitSoulSkillDicDic();
            }
            if (mSoulSkillDicDic.ContainsKey(SkillID) && mSoulSkillDicDic[SkillID] != null)
            {
                if (mSoulSkillDicDic[SkillID].ContainsKey(SkillLv))
                {
                    return mSoulSkillDicDic[SkillID][SkillLv];
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Returns a Talent by TalentID and TalentLv. For example, a first call with 101 and 3
        /// finds mTalentDicDic empty. If mTalentDic is also empty, it runs LoadTalent, then
        /// InitTalentDicDic, then reads [101][3]. If 101 has no group, the result is null. If the
        /// group exists but lacks level 3, the result is also null.
        /// </summary>
        public Talent getTalentbyTalentIDAndTalentLv(int TalentID, int TalentLv)
        {
            if (mTalentDicDic.Count == 0)
            {
                if (mTalentDic.Count == 0)
                {
                    // LoadTalent clears and refills mTalentDic. That is harmless here because this
                    // branch is reached only when mTalentDic was already empty.
                    LoadTalent();
                }
                InitTalentDicDic();
            }
            // Checking ContainsKey before indexing keeps a missing TalentID from reaching the
            // dictionary indexer, which the single-key getTalentDicByTalentID does not do.
            if (mTalentDicDic.ContainsKey(TalentID) && mTalentDicDic[TalentID] != null)
            {
                if (mTalentDicDic[TalentID].ContainsKey(TalentLv))
                {
                    return mTalentDicDic[TalentID][TalentLv];
                }
                return null;
            }
            return null;
        }

    }
}
