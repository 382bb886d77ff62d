/*
 * Writes in-memory data tables to files and returns single rows from id-keyed dictionaries that
 * fill themselves on first use. Each Serialize method gets a directory path from CheckDBTempDir
 * and creates or overwrites a file named after its table with a .pro extension. It then passes the
 * matching list from instance.dbStoreList to a new DBSerializer and closes the file. Each get
 * method checks whether its dictionary is empty, calls that table's Load method if so, and then
 * looks the id up. A missing id logs a Unity warning and returns null.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;
using Activity = SanGuo.DB.Activity;

namespace SanGuo.DB
{
    /// <summary>
    /// 数据表持久层
    /// </summary>
    public partial class DBStore
    {
        #region serializer 序列化
        /// <summary>
        /// Writes every row of listTaskType to TaskType.pro in the temp directory, replacing any
        /// earlier copy of that file. The other Serialize methods follow the same steps and differ
        /// only in file name and source list.
        /// </summary>
        public void SerializeTaskType()
        {
            MemoryStream ms = new MemoryStream();
            // The directory and the file name are joined with a literal '/', so the result has the
            // form <dir>/TaskType.pro.
            string filePath = CheckDBTempDir();
            // FileMode.Create makes a new file or truncates an existing one, so each call replaces
            // the earlier dump instead of appending to it. If the file can't be opened, File.Open
            // throws and nothing is serialized.
            FileStream fs = File.Open(filePath + "/TaskType" + ".pro", FileMode.Create);
            // Writing begins at offset zero, so the output file holds only this serialization.
            fs.Position = 0;
            // A fresh serializer is built on each call, so no serializer object is shared between
            // tables or between calls.
            DBSerializer serializer = new DBSerializer();
            // The whole list goes to the serializer in one call, and the serializer writes
            // straight into the file stream.
            serializer.Serialize(fs, instance.dbStoreList.listTaskType);
            // Closing flushes buffered bytes to disk and releases the handle, so the file can be
            // read or overwritten by a later call.
            fs.Close();
        }

        /// <summary>
        /// Dumps listToolResult to ToolResult.pro. A second call truncates and rewrites the file.
        /// </summary>
        public void SerializeToolResult()
        {
            MemoryStream ms = new MemoryStream();
            string filePath = CheckDBTempDir();
            // The file name here must match the name the loading side expects for this table. It
            // is built from the same directory as the other dumps.
            FileStream fs = File.Open(filePath + "/ToolResult" + ".pro", FileMode.Create);
            fs.Position = 0;
            DBSerializer serializer = new DBSerializer();
            serializer.Serialize(fs, instance.dbStoreList.listToolResult);
            fs.Close();
        }

        /// <summary>
        /// Dumps listTower to Tower.pro. It uses the same open, serialize and close steps as
        /// SerializeTaskType.
        /// </summary>
        public void SerializeTower()
        {
            MemoryStream ms = new MemoryStream();
            string filePath = CheckDBTempDir();
            FileStream fs = File.Open(filePath + "/Tower" + ".pro", FileMode.Create);
            fs.Position = 0;
            DBSerializer serializer = new DBSerializer();
            serializer.Serialize(fs, instance.dbStoreList.listTower);
            fs.Close();
        }

        /// <summary>
        /// Dumps listTowerAward to TowerAward.pro, overwriting any earlier dump of that table.
        /// </summary>
        public void SerializeTowerAward()
        {
            MemoryStream ms = new MemoryStream();
            string filePath = CheckDBTempDir();
            // Each table gets its own file, so serializing TowerAward leaves Tower.pro and
            // TowerNormalAward.pro untouched.
            FileStream fs = File.Open(filePath + "/TowerAward" + ".pro", FileMode.Create);
            fs.Position = 0;
            DBSerializer serializer = new DBSerializer();
            serializer.Serialize(fs, instance.dbStoreList.listTowerAward);
            fs.Close();
        }

        /// <summary>
        /// Dumps listTowerNormalAward to TowerNormalAward.pro, overwriting any earlier dump of that
        /// table.
        /// </summary>
        public void SerializeTowerNormalAward()
        {
            MemoryStream ms = new MemoryStream();
            string filePath = CheckDBTempDir();
            FileStream fs = File.Open(filePath + "/TowerNormalAward" + ".pro", FileMode.Create);
            fs.Position = 0;
            DBSerializer serializer = new DBSerializer();
            serializer.Serialize(fs, instance.dbStoreList.listTowerNormalAward);
            fs.Close();
        }

        /// <summary>
        /// Dumps listTrialBase to TrialBase.pro. Tables are written independently, so the order of
        /// Serialize calls doesn't affect the files' contents.
        /// </summary>
        public void SerializeTrialBase()
        {
            MemoryStream ms = new MemoryStream();
            string filePath = CheckDBTempDir();
            FileStream fs = File.Open(filePath + "/TrialBase" + ".pro", FileMode.Create);
            fs.Position = 0;
            DBSerializer serializer = new DBSerializer();
            serializer.Serialize(fs, instance.dbStoreList.listTrialBase);
            fs.Close();
        }

        /// <summary>
        /// Dumps listTrialmove to Trialmove.pro. The lowercase "move" in the file name is kept
        /// exactly as written, which matters on case-sensitive file systems.
        /// </summary>
        public void SerializeTrialmove()
        {
            MemoryStream ms = new MemoryStream();
            string filePath = CheckDBTempDir();
            FileStream fs = File.Open(filePath + "/Trialmove" + ".pro", FileMode.Create);
            fs.Position = 0;
            DBSerializer serializer = new DBSerializer();
            serializer.Serialize(fs, instance.dbStoreList.listTrialmove);
            fs.Close();
        }

        /// <summary>
        /// Dumps listUpgrade to Upgrade.pro, overwriting any earlier dump of that table.
        /// </summary>
        public void SerializeUpgrade()
        {
            MemoryStream ms = new MemoryStream();
            string filePath = CheckDBTempDir();
            FileStream fs = File.Open(filePath + "/Upgrade" + ".pro", FileMode.Create);
            fs.Position = 0;
            DBSerializer serializer = new DBSerializer();
            serializer.Serialize(fs, instance.dbStoreList.listUpgrade);
            fs.Close();
        }

        /// <summary>
        /// Dumps listVip to Vip.pro. Vip has several related tables, and each one is written to its
        /// own separate file.
        /// </summary>
        public void SerializeVip()
        {
            MemoryStream ms = new MemoryStream();
            string filePath = CheckDBTempDir();
            FileStream fs = File.Open(filePath + "/Vip" + ".pro", FileMode.Create);
            fs.Position = 0;
            DBSerializer serializer = new DBSerializer();
            serializer.Serialize(fs, instance.dbStoreList.listVip);
            fs.Close();
        }

        /// <summary>
        /// Dumps listVipBase to VipBase.pro, overwriting any earlier dump of that table.
        /// </summary>
        public void SerializeVipBase()
        {
            MemoryStream ms = new MemoryStream();
            string filePath = CheckDBTempDir();
            FileStream fs = File.Open(filePath + "/VipBase" + ".pro", FileMode.Create);
            fs.Position = 0;
            DBSerializer serializer = new DBSerializer();
            serializer.Serialize(fs, instance.dbStoreList.listVipBase);
            fs.Close();
        }

        /// <summary>
        /// Dumps listVipCount to VipCount.pro, overwriting any earlier dump of that table.
        /// </summary>
        public void SerializeVipCount()
        {
            MemoryStream ms = new MemoryStream();
            string filePath = CheckDBTempDir();
            FileStream fs = File.Open(filePath + "/VipCount" + ".pro", FileMode.Create);
            fs.Position = 0;
            DBSerializer serializer = new DBSerializer();
            serializer.Serialize(fs, instance.dbStoreList.listVipCount);
            fs.Close();
        }

        /// <summary>
        /// Dumps listVipFunction to VipFunction.pro, overwriting any earlier dump of that table.
        /// </summary>
        public void SerializeVipFunction()
        {
            MemoryStream ms = new MemoryStream();
            string filePath = CheckDBTempDir();
            FileStream fs = File.Open(filePath + "/VipFunction" + ".pro", FileMode.Create);
            fs.Position = 0;
            DBSerializer serializer = new DBSerializer();
            serializer.Serialize(fs, instance.dbStoreList.listVipFunction);
            fs.Close();
        }

        /// <summary>
        /// Dumps listVipGift to VipGift.pro, overwriting any earlier dump of that table.
        /// </summary>
        public void SerializeVipGift()
        {
            MemoryStream ms = new MemoryStream();
            string filePath = CheckDBTempDir();
            FileStream fs = File.Open(filePath + "/VipGift" + ".pro", FileMode.Create);
            fs.Position = 0;
            DBSerializer serializer = new DBSerializer();
            serializer.Serialize(fs, instance.dbStoreList.listVipGift);
            fs.Close();
        }

        /// <summary>
        /// Dumps listVipMounts to VipMounts.pro, overwriting any earlier dump of that table.
        /// </summary>
        public void SerializeVipMounts()
        {
            MemoryStream ms = new MemoryStream();
            string filePath = CheckDBTempDir();
            FileStream fs = File.Open(filePath + "/VipMounts" + ".pro", FileMode.Create);
            fs.Position = 0;
            DBSerializer serializer = new DBSerializer();
            serializer.Serialize(fs, instance.dbStoreList.listVipMounts);
            fs.Close();
        }

        /// <summary>
        /// Dumps listVipShow to VipShow.pro, overwriting any earlier dump of that table.
        /// </summary>
        public void SerializeVipShow()
        {
            MemoryStream ms = new MemoryStream();
            string filePath = CheckDBTempDir();
            FileStream fs = File.Open(filePath + "/VipShow" + ".pro", FileMode.Create);
            fs.Position = 0;
            DBSerializer serializer = new DBSerializer();
            serializer.Serialize(fs, instance.dbStoreList.listVipShow);
            fs.Close();
        }

        /// <summary>
        /// Dumps listWelfareBase to WelfareBase.pro, overwriting any earlier dump of that table.
        /// </summary>
        public void SerializeWelfareBase()
        {
            MemoryStream ms = new MemoryStream();
            string filePath = CheckDBTempDir();
            FileStream fs = File.Open(filePath + "/WelfareBase" + ".pro", FileMode.Create);
            fs.Position = 0;
            DBSerializer serializer = new DBSerializer();
            serializer.Serialize(fs, instance.dbStoreList.listWelfareBase);
            fs.Close();
        }

        /// <summary>
        /// Dumps listrelics to relics.pro. Both the method name and the file name use the lowercase
        /// "relics" as written, so a loader that looks for "Relics.pro" would miss it on a
        /// case-sensitive file system.
        /// </summary>
        public void Serializerelics()
        {
            MemoryStream ms = new MemoryStream();
            string filePath = CheckDBTempDir();
            FileStream fs = File.Open(filePath + "/relics" + ".pro", FileMode.Create);
            fs.Position = 0;
            DBSerializer serializer = new DBSerializer();
            serializer.Serialize(fs, instance.dbStoreList.listrelics);
            fs.Close();
        }

        #endregion

        #region ActiveRecruitTimes 招募抽卡次数
        /// <summary>
        /// Returns the ActiveRecruitTimes row for id, or null if there is none, loading the table
        /// on first use. Every other get method below repeats this lazy-load, look-up and warn
        /// pattern on its own dictionary.
        /// </summary>
        public ActiveRecruitTimes getActiveRecruitTimes(int id)
        {
            ActiveRecruitTimes t = null;
            // An empty dictionary is taken to mean "not loaded yet". If LoadActiveRecruitTimes
            // adds no rows, the dictionary stays empty and the load runs again on every later
            // call. The dictionary field itself must be non-null before this method is called.
            if (mActiveRecruitTimesDic.Count == 0)
            {
                LoadActiveRecruitTimes();
            }
            // TryGetValue sets t to null when the key is absent. For example, with rows only for
            // ids 1 to 5, asking for id 7 leaves t null.
            mActiveRecruitTimesDic.TryGetValue(id, out t);
            // This null check covers two cases: an id that isn't in the dictionary, and an id
            // whose stored row is null.
            if (t == null)
            {
                // For id 7 the warning reads "Not find id = 7  in ActiveRecruitTimes". The warning
                // is logged on every miss; nothing records which ids have already been reported.
                Debug.LogWarning(string.Format("Not find id = {0}  in ActiveRecruitTimes", id));
            }
            // Callers get null on a miss rather than an exception, so they must check the result
            // before using it.
            return t;
        }
        #endregion

        #region ActiveRecruitbase 招募base表
        /// <summary>
        /// Lazily loads the ActiveRecruitbase table and returns the row for id, or null with a
        /// warning if it is missing.
        /// </summary>
        public ActiveRecruitbase getActiveRecruitbase(int id)
        {
            ActiveRecruitbase t = null;
            if (mActiveRecruitbaseDic.Count == 0)
            {
                LoadActiveRecruitbase();
            }
            // The lookup runs right after the load, so the first call can already find the row.
            mActiveRecruitbaseDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in ActiveRecruitbase", id));
            }
            return t;
        }
        #endregion

        #region Activity 活动常规
        /// <summary>
        /// Activity here resolves through the using alias at the top to SanGuo.DB.Activity, so this
        /// returns that type. The load, lookup and null behaviour match the other getters.
        /// </summary>
        public Activity getActivity(int id)
        {
            Activity t = null;
            if (mActivityDic.Count == 0)
            {
                LoadActivity();
            }
            mActivityDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Activity", id));
            }
            return t;
        }
        #endregion

        #region ActivityBase 活动基础
        /// <summary>
        /// Returns the ActivityBase row for id, loading mActivityBaseDic first if it is empty. A
        /// miss logs a warning and returns null.
        /// </summary>
        public ActivityBase getActivityBase(int id)
        {
            ActivityBase t = null;
            if (mActivityBaseDic.Count == 0)
            {
                LoadActivityBase();
            }
            mActivityBaseDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in ActivityBase", id));
            }
            return t;
        }
        #endregion

        #region ActivityFight 活动切磋
        /// <summary>
        /// Returns the ActivityFight row for id. The first call on an empty dictionary runs
        /// LoadActivityFight before the lookup.
        /// </summary>
        public ActivityFight getActivityFight(int id)
        {
            ActivityFight t = null;
            if (mActivityFightDic.Count == 0)
            {
                LoadActivityFight();
            }
            mActivityFightDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in ActivityFight", id));
            }
            return t;
        }
        #endregion

        #region ActivityOpen 活动开启
        /// <summary>
        /// Returns the ActivityOpen row for id, or null with a warning when no row has that key.
        /// </summary>
        public ActivityOpen getActivityOpen(int id)
        {
            ActivityOpen t = null;
            if (mActivityOpenDic.Count == 0)
            {
                LoadActivityOpen();
            }
            mActivityOpenDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in ActivityOpen", id));
            }
            return t;
        }
        #endregion

        #region AllRank 排行榜属性
        /// <summary>
        /// Returns the AllRank row for id, loading the table first if its dictionary is empty.
        /// </summary>
        public AllRank getAllRank(int id)
        {
            AllRank t = null;
            if (mAllRankDic.Count == 0)
            {
                LoadAllRank();
            }
            mAllRankDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in AllRank", id));
            }
            return t;
        }
        #endregion

        #region Arena
        /// <summary>
        /// Returns the Arena row for id. Arena and ArenaBase use separate dictionaries, so loading
        /// one leaves the other empty.
        /// </summary>
        public Arena getArena(int id)
        {
            Arena t = null;
            if (mArenaDic.Count == 0)
            {
                LoadArena();
            }
            mArenaDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Arena", id));
            }
            return t;
        }
        #endregion

        #region ArenaBase 竞技场基本表
        /// <summary>
        /// Returns the ArenaBase row for id, loading mArenaBaseDic on first use.
        /// </summary>
        public ArenaBase getArenaBase(int id)
        {
            ArenaBase t = null;
            if (mArenaBaseDic.Count == 0)
            {
                LoadArenaBase();
            }
            mArenaBaseDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in ArenaBase", id));
            }
            return t;
        }
        #endregion

        #region ArenaReward 竞技场奖励
        /// <summary>
        /// Returns the ArenaReward row for id, or null with a logged warning on a miss.
        /// </summary>
        public ArenaReward getArenaReward(int id)
        {
            ArenaReward t = null;
            if (mArenaRewardDic.Count == 0)
            {
                LoadArenaReward();
            }
            mArenaRewardDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in ArenaReward", id));
            }
            return t;
        }
        #endregion

        #region ArenaTopReward 竞技场前三名奖励表
        /// <summary>
        /// Returns the ArenaTopReward row for id, loading its table when the dictionary is empty.
        /// </summary>
        public ArenaTopReward getArenaTopReward(int id)
        {
            ArenaTopReward t = null;
            if (mArenaTopRewardDic.Count == 0)
            {
                LoadArenaTopReward();
            }
            mArenaTopRewardDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in ArenaTopReward", id));
            }
            return t;
        }
        #endregion

        #region Artifact 法宝属性数据
        /// <summary>
        /// Returns the Artifact row for id. The lookup key is the int id, so a negative or zero id
        /// is simply looked up and usually misses.
        /// </summary>
        public Artifact getArtifact(int id)
        {
            Artifact t = null;
            if (mArtifactDic.Count == 0)
            {
                LoadArtifact();
            }
            mArtifactDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Artifact", id));
            }
            return t;
        }
        #endregion

        #region ArtifactSlot
        /// <summary>
        /// Returns the ArtifactSlot row for id, loading the table first if nothing is cached.
        /// </summary>
        public ArtifactSlot getArtifactSlot(int id)
        {
            ArtifactSlot t = null;
            if (mArtifactSlotDic.Count == 0)
            {
                LoadArtifactSlot();
            }
            mArtifactSlotDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in ArtifactSlot", id));
            }
            return t;
        }
        #endregion

        #region ArtifactStar
        /// <summary>
        /// Returns the ArtifactStar row for id, or null with a warning when absent.
        /// </summary>
        public ArtifactStar getArtifactStar(int id)
        {
            ArtifactStar t = null;
            if (mArtifactStarDic.Count == 0)
            {
                LoadArtifactStar();
            }
            mArtifactStarDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in ArtifactStar", id));
            }
            return t;
        }
        #endregion

        #region ArtifactStrengthen
        /// <summary>
        /// Returns the ArtifactStrengthen row for id, loading mArtifactStrengthenDic on first use.
        /// </summary>
        public ArtifactStrengthen getArtifactStrengthen(int id)
        {
            ArtifactStrengthen t = null;
            if (mArtifactStrengthenDic.Count == 0)
            {
                LoadArtifactStrengthen();
            }
            mArtifactStrengthenDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in ArtifactStrengthen", id));
            }
            return t;
        }
        #endregion

        #region ArtifactUpgrade 法宝升级
        /// <summary>
        /// Returns the ArtifactUpgrade row for id. Each Artifact table caches separately, so this
        /// call loads only the upgrade table.
        /// </summary>
        public ArtifactUpgrade getArtifactUpgrade(int id)
        {
            ArtifactUpgrade t = null;
            if (mArtifactUpgradeDic.Count == 0)
            {
                LoadArtifactUpgrade();
            }
            mArtifactUpgradeDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in ArtifactUpgrade", id));
            }
            return t;
        }
        #endregion

        #region ArtifactWash 法宝打磨
        /// <summary>
        /// Returns the ArtifactWash row for id, or null after logging a warning.
        /// </summary>
        public ArtifactWash getArtifactWash(int id)
        {
            ArtifactWash t = null;
            if (mArtifactWashDic.Count == 0)
            {
                LoadArtifactWash();
            }
            mArtifactWashDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in ArtifactWash", id));
            }
            return t;
        }
        #endregion

        #region Awake
        /// <summary>
        /// Returns the Awake row for id, loading the table when its dictionary is empty.
        /// </summary>
        public Awake getAwake(int id)
        {
            Awake t = null;
            if (mAwakeDic.Count == 0)
            {
                LoadAwake();
            }
            mAwakeDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Awake", id));
            }
            return t;
        }
        #endregion

        #region BackGift 回馈礼包
        /// <summary>
        /// Returns the BackGift row for id, loading mBackGiftDic on first use.
        /// </summary>
        public BackGift getBackGift(int id)
        {
            BackGift t = null;
            if (mBackGiftDic.Count == 0)
            {
                LoadBackGift();
            }
            mBackGiftDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in BackGift", id));
            }
            return t;
        }
        #endregion

        #region BackLogin 回馈登录
        /// <summary>
        /// Returns the BackLogin row for id, or null with a warning if that id isn't present.
        /// </summary>
        public BackLogin getBackLogin(int id)
        {
            BackLogin t = null;
            if (mBackLoginDic.Count == 0)
            {
                LoadBackLogin();
            }
            mBackLoginDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in BackLogin", id));
            }
            return t;
        }
        #endregion

        #region BackPay 回馈充值
        /// <summary>
        /// Returns the BackPay row for id, loading the table first if it is empty.
        /// </summary>
        public BackPay getBackPay(int id)
        {
            BackPay t = null;
            if (mBackPayDic.Count == 0)
            {
                LoadBackPay();
            }
            mBackPayDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in BackPay", id));
            }
            return t;
        }
        #endregion

        #region BossChallengeCost 世界boss挑战花费
        /// <summary>
        /// Returns the BossChallengeCost row for id. A miss yields null, so cost lookups must
        /// handle a missing row.
        /// </summary>
        public BossChallengeCost getBossChallengeCost(int id)
        {
            BossChallengeCost t = null;
            if (mBossChallengeCostDic.Count == 0)
            {
                LoadBossChallengeCost();
            }
            mBossChallengeCostDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in BossChallengeCost", id));
            }
            return t;
        }
        #endregion

        #region BossDrop
        /// <summary>
        /// Returns the BossDrop row for id, loading mBossDropDic on first use.
        /// </summary>
        public BossDrop getBossDrop(int id)
        {
            BossDrop t = null;
            if (mBossDropDic.Count == 0)
            {
                LoadBossDrop();
            }
            mBossDropDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in BossDrop", id));
            }
            return t;
        }
        #endregion

        #region BossReward
        /// <summary>
        /// Returns the BossReward row for id, or null with a logged warning.
        /// </summary>
        public BossReward getBossReward(int id)
        {
            BossReward t = null;
            if (mBossRewardDic.Count == 0)
            {
                LoadBossReward();
            }
            mBossRewardDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in BossReward", id));
            }
            return t;
        }
        #endregion

        #region BuyDirect
        /// <summary>
        /// Returns the BuyDirect row for id, loading the table when its dictionary is empty.
        /// </summary>
        public BuyDirect getBuyDirect(int id)
        {
            BuyDirect t = null;
            if (mBuyDirectDic.Count == 0)
            {
                LoadBuyDirect();
            }
            mBuyDirectDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in BuyDirect", id));
            }
            return t;
        }
        #endregion

        #region CampActOpen 阵营活动开启
        /// <summary>
        /// Returns the CampActOpen row for id, loading mCampActOpenDic on first access.
        /// </summary>
        public CampActOpen getCampActOpen(int id)
        {
            CampActOpen t = null;
            if (mCampActOpenDic.Count == 0)
            {
                LoadCampActOpen();
            }
            mCampActOpenDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampActOpen", id));
            }
            return t;
        }
        #endregion

        #region CampBase 阵营活动基础
        /// <summary>
        /// Returns the CampBase row for id, or null with a warning when it is missing.
        /// </summary>
        public CampBase getCampBase(int id)
        {
            CampBase t = null;
            if (mCampBaseDic.Count == 0)
            {
                LoadCampBase();
            }
            mCampBaseDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampBase", id));
            }
            return t;
        }
        #endregion

        #region CampBattleKillAward 阵营战击杀奖励
        /// <summary>
        /// Returns the CampBattleKillAward row for id, loading the table first if needed.
        /// </summary>
        public CampBattleKillAward getCampBattleKillAward(int id)
        {
            CampBattleKillAward t = null;
            if (mCampBattleKillAwardDic.Count == 0)
            {
                LoadCampBattleKillAward();
            }
            mCampBattleKillAwardDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampBattleKillAward", id));
            }
            return t;
        }
        #endregion

        #region CampBattlePersonalTask
        /// <summary>
        /// Returns the CampBattlePersonalTask row for id. It uses its own dictionary, separate from
        /// the CampBattleTask cache.
        /// </summary>
        public CampBattlePersonalTask getCampBattlePersonalTask(int id)
        {
            CampBattlePersonalTask t = null;
            if (mCampBattlePersonalTaskDic.Count == 0)
            {
                LoadCampBattlePersonalTask();
            }
            mCampBattlePersonalTaskDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampBattlePersonalTask", id));
            }
            return t;
        }
        #endregion

        #region CampBattleSlot
        /// <summary>
        /// Returns the CampBattleSlot row for id, or null with a warning on a miss.
        /// </summary>
        public CampBattleSlot getCampBattleSlot(int id)
        {
            CampBattleSlot t = null;
            if (mCampBattleSlotDic.Count == 0)
            {
                LoadCampBattleSlot();
            }
            mCampBattleSlotDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampBattleSlot", id));
            }
            return t;
        }
        #endregion

        #region CampBattleSpot 阵营战据点
        /// <summary>
        /// Returns the CampBattleSpot row for id, loading mCampBattleSpotDic when it is empty.
        /// </summary>
        public CampBattleSpot getCampBattleSpot(int id)
        {
            CampBattleSpot t = null;
            if (mCampBattleSpotDic.Count == 0)
            {
                LoadCampBattleSpot();
            }
            mCampBattleSpotDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampBattleSpot", id));
            }
            return t;
        }
        #endregion

        #region CampBattleSpotLine 阵营战据点路线信息
        /// <summary>
        /// Returns the CampBattleSpotLine row for id. Loading it leaves the CampBattleSpot
        /// dictionary untouched.
        /// </summary>
        public CampBattleSpotLine getCampBattleSpotLine(int id)
        {
            CampBattleSpotLine t = null;
            if (mCampBattleSpotLineDic.Count == 0)
            {
                LoadCampBattleSpotLine();
            }
            mCampBattleSpotLineDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampBattleSpotLine", id));
            }
            return t;
        }
        #endregion

        #region CampBattleTask 阵营战任务表
        /// <summary>
        /// Returns the CampBattleTask row for id, loading the table on first use.
        /// </summary>
        public CampBattleTask getCampBattleTask(int id)
        {
            CampBattleTask t = null;
            if (mCampBattleTaskDic.Count == 0)
            {
                LoadCampBattleTask();
            }
            mCampBattleTaskDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampBattleTask", id));
            }
            return t;
        }
        #endregion

        #region CampBattleTaskOpen
        /// <summary>
        /// Returns the CampBattleTaskOpen row for id, or null with a warning if absent.
        /// </summary>
        public CampBattleTaskOpen getCampBattleTaskOpen(int id)
        {
            CampBattleTaskOpen t = null;
            if (mCampBattleTaskOpenDic.Count == 0)
            {
                LoadCampBattleTaskOpen();
            }
            mCampBattleTaskOpenDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampBattleTaskOpen", id));
            }
            return t;
        }
        #endregion

        #region CampBattleTaskType 阵营战任务值类型数据库
        /// <summary>
        /// Returns the CampBattleTaskType row for id, loading mCampBattleTaskTypeDic first if
        /// empty.
        /// </summary>
        public CampBattleTaskType getCampBattleTaskType(int id)
        {
            CampBattleTaskType t = null;
            if (mCampBattleTaskTypeDic.Count == 0)
            {
                LoadCampBattleTaskType();
            }
            mCampBattleTaskTypeDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampBattleTaskType", id));
            }
            return t;
        }
        #endregion

        #region CampGrain
        /// <summary>
        /// Returns the CampGrain row for id, or null with a logged warning.
        /// </summary>
        public CampGrain getCampGrain(int id)
        {
            CampGrain t = null;
            if (mCampGrainDic.Count == 0)
            {
                LoadCampGrain();
            }
            mCampGrainDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampGrain", id));
            }
            return t;
        }
        #endregion

        #region CampMine 阵营矿场信息
        /// <summary>
        /// Returns the CampMine row for id. The CampMine tables below each keep their own separate
        /// cache.
        /// </summary>
        public CampMine getCampMine(int id)
        {
            CampMine t = null;
            if (mCampMineDic.Count == 0)
            {
                LoadCampMine();
            }
            mCampMineDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampMine", id));
            }
            return t;
        }
        #endregion

        #region CampMineProduction 阵营矿场产量表
        /// <summary>
        /// Returns the CampMineProduction row for id, loading its table on first use.
        /// </summary>
        public CampMineProduction getCampMineProduction(int id)
        {
            CampMineProduction t = null;
            if (mCampMineProductionDic.Count == 0)
            {
                LoadCampMineProduction();
            }
            mCampMineProductionDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampMineProduction", id));
            }
            return t;
        }
        #endregion

        #region CampMineScore 阵营战矿场状态分数表
        /// <summary>
        /// Returns the CampMineScore row for id, or null with a warning when no row matches.
        /// </summary>
        public CampMineScore getCampMineScore(int id)
        {
            CampMineScore t = null;
            if (mCampMineScoreDic.Count == 0)
            {
                LoadCampMineScore();
            }
            mCampMineScoreDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampMineScore", id));
            }
            return t;
        }
        #endregion

        #region CampMineUnlock
        /// <summary>
        /// Returns the CampMineUnlock row for id, loading mCampMineUnlockDic when empty.
        /// </summary>
        public CampMineUnlock getCampMineUnlock(int id)
        {
            CampMineUnlock t = null;
            if (mCampMineUnlockDic.Count == 0)
            {
                LoadCampMineUnlock();
            }
            mCampMineUnlockDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampMineUnlock", id));
            }
            return t;
        }
        #endregion

        #region CampMineUpgrade 阵营矿场升级数据表
        /// <summary>
        /// Returns the CampMineUpgrade row for id, or null after logging a warning.
        /// </summary>
        public CampMineUpgrade getCampMineUpgrade(int id)
        {
            CampMineUpgrade t = null;
            if (mCampMineUpgradeDic.Count == 0)
            {
                LoadCampMineUpgrade();
            }
            mCampMineUpgradeDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampMineUpgrade", id));
            }
            return t;
        }
        #endregion

        #region CampOfficeRank
        /// <summary>
        /// Returns the CampOfficeRank row for id, loading the table first if nothing is cached.
        /// </summary>
        public CampOfficeRank getCampOfficeRank(int id)
        {
            CampOfficeRank t = null;
            if (mCampOfficeRankDic.Count == 0)
            {
                LoadCampOfficeRank();
            }
            mCampOfficeRankDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampOfficeRank", id));
            }
            return t;
        }
        #endregion

        #region CampOfficeRight 阵营职位权限
        /// <summary>
        /// Returns the CampOfficeRight row for id, loading mCampOfficeRightDic on first access.
        /// </summary>
        public CampOfficeRight getCampOfficeRight(int id)
        {
            CampOfficeRight t = null;
            if (mCampOfficeRightDic.Count == 0)
            {
                LoadCampOfficeRight();
            }
            mCampOfficeRightDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampOfficeRight", id));
            }
            return t;
        }
        #endregion

        #region CampPost 阵营战岗位
        /// <summary>
        /// Returns the CampPost row for id, or null with a warning on a miss.
        /// </summary>
        public CampPost getCampPost(int id)
        {
            CampPost t = null;
            if (mCampPostDic.Count == 0)
            {
                LoadCampPost();
            }
            mCampPostDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampPost", id));
            }
            return t;
        }
        #endregion

        #region CampReward 阵营任务奖励
        /// <summary>
        /// Returns the CampReward row for id, loading the table when its dictionary is empty.
        /// </summary>
        public CampReward getCampReward(int id)
        {
            CampReward t = null;
            if (mCampRewardDic.Count == 0)
            {
                LoadCampReward();
            }
            mCampRewardDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampReward", id));
            }
            return t;
        }
        #endregion

        #region CampRoleReward 阵营战玩家奖励
        /// <summary>
        /// Returns the CampRoleReward row for id. It is cached apart from CampReward, so each table
        /// loads independently.
        /// </summary>
        public CampRoleReward getCampRoleReward(int id)
        {
            CampRoleReward t = null;
            if (mCampRoleRewardDic.Count == 0)
            {
                LoadCampRoleReward();
            }
            mCampRoleRewardDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampRoleReward", id));
            }
            return t;
        }
        #endregion

        #region CampThrough 阵营战直通
        /// <summary>
        /// Returns the CampThrough row for id, loading mCampThroughDic on first use.
        /// </summary>
        public CampThrough getCampThrough(int id)
        {
            CampThrough t = null;
            if (mCampThroughDic.Count == 0)
            {
                LoadCampThrough();
            }
            mCampThroughDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampThrough", id));
            }
            return t;
        }
        #endregion

        #region CampThroughItem 阵营战直通道具数据库
        /// <summary>
        /// Returns the CampThroughItem row for id, or null with a logged warning.
        /// </summary>
        public CampThroughItem getCampThroughItem(int id)
        {
            CampThroughItem t = null;
            if (mCampThroughItemDic.Count == 0)
            {
                LoadCampThroughItem();
            }
            mCampThroughItemDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampThroughItem", id));
            }
            return t;
        }
        #endregion

        #region CampTurntable 阵营转盘
        /// <summary>
        /// Returns the CampTurntable row for id, loading its table first if it is empty.
        /// </summary>
        public CampTurntable getCampTurntable(int id)
        {
            CampTurntable t = null;
            if (mCampTurntableDic.Count == 0)
            {
                LoadCampTurntable();
            }
            mCampTurntableDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CampTurntable", id));
            }
            return t;
        }
        #endregion

        #region ChannelBase 渠道基础
        /// <summary>
        /// Returns the ChannelBase row for id, or null with a warning when absent.
        /// </summary>
        public ChannelBase getChannelBase(int id)
        {
            ChannelBase t = null;
            if (mChannelBaseDic.Count == 0)
            {
                LoadChannelBase();
            }
            mChannelBaseDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in ChannelBase", id));
            }
            return t;
        }
        #endregion

        #region Chapter
        /// <summary>
        /// Returns the Chapter row for id, loading mChapterDic on first access.
        /// </summary>
        public Chapter getChapter(int id)
        {
            Chapter t = null;
            if (mChapterDic.Count == 0)
            {
                LoadChapter();
            }
            mChapterDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Chapter", id));
            }
            return t;
        }
        #endregion

        #region ChatBase 聊天基础
        /// <summary>
        /// Returns the ChatBase row for id, loading the table when nothing is cached.
        /// </summary>
        public ChatBase getChatBase(int id)
        {
            ChatBase t = null;
            if (mChatBaseDic.Count == 0)
            {
                LoadChatBase();
            }
            mChatBaseDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in ChatBase", id));
            }
            return t;
        }
        #endregion

        #region ChatNotice 聊天通知表
        /// <summary>
        /// Returns the ChatNotice row for id, or null with a warning if missing.
        /// </summary>
        public ChatNotice getChatNotice(int id)
        {
            ChatNotice t = null;
            if (mChatNoticeDic.Count == 0)
            {
                LoadChatNotice();
            }
            mChatNoticeDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in ChatNotice", id));
            }
            return t;
        }
        #endregion

        #region Coin
        /// <summary>
        /// Returns the Coin row for id, loading mCoinDic when it is empty.
        /// </summary>
        public Coin getCoin(int id)
        {
            Coin t = null;
            if (mCoinDic.Count == 0)
            {
                LoadCoin();
            }
            mCoinDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Coin", id));
            }
            return t;
        }
        #endregion

        #region CoinPurchase
        /// <summary>
        /// Returns the CoinPurchase row for id. It has its own cache, separate from Coin.
        /// </summary>
        public CoinPurchase getCoinPurchase(int id)
        {
            CoinPurchase t = null;
            if (mCoinPurchaseDic.Count == 0)
            {
                LoadCoinPurchase();
            }
            mCoinPurchaseDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CoinPurchase", id));
            }
            return t;
        }
        #endregion

        #region CostBase 花费基础
        /// <summary>
        /// Returns the CostBase row for id, loading mCostBaseDic on first use.
        /// </summary>
        public CostBase getCostBase(int id)
        {
            CostBase t = null;
            if (mCostBaseDic.Count == 0)
            {
                LoadCostBase();
            }
            // If LoadCostBase leaves the dictionary empty, this lookup misses, and the next call
            // loads the table again.
            mCostBaseDic.TryGetValue(id, out t);
            if (t == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in CostBase", id));
            }
            // A null return here means the CostBase table has no row for id, and a warning has
            // already been logged.
            return t;
        }
        #endregion
    }
}
