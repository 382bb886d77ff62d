/*
 * Serves rows from many data tables by id. Each table is held in its own dictionary field and
 * filled by its own Load method, declared elsewhere in this partial class. The tables share no
 * state with one another here: a getter reads, and when needed loads, only its own dictionary. No
 * setup call or call order is required, because whichever getter runs first for a table triggers
 * that table's load. Most tables use int ids, while the Language tables and ModelSound use string
 * ids, and warnings go to Unity's log.
 */
using UnityEngine;
using ProtoBuf;

namespace SanGuo.DB
{
    public partial class DBStore
    {
        /// <summary>
        /// Returns the DailySumPayReward row for id and loads the table on first use. Every getter
        /// in this class follows the same steps: load if empty, look up, warn on a miss, and return
        /// the row or null.
        /// </summary>
        public DailySumPayReward getDailySumPayReward(int id)
        {
            DailySumPayReward p = null;
            // An empty dictionary is taken to mean the table has not been loaded yet. A table
            // whose data holds no rows therefore runs LoadDailySumPayReward again on every call.
            // Each table is filled only through its own getter, so this call leaves every other
            // table untouched.
            if(mDailySumPayRewardDic.Count == 0) 
            {
                LoadDailySumPayReward();
            }
            // TryGetValue leaves p null when the id is absent, so a missing id does not throw here
            // and the caller receives null.
            mDailySumPayRewardDic.TryGetValue(id, out p);
            // A key that is present but maps to null is treated the same as a missing key, so the
            // warning cannot tell the two cases apart.
            if (p == null)
            {
                // The warning is logged on every miss, and ids already reported are not
                // remembered. A caller that keeps asking for a bad id logs it each time.
                Debug.LogWarning(string.Format("Not find id = {0}  in DailySumPayReward", id));
            }
            // Callers must check for null before using the result, because no default row is ever
            // substituted.
            return p;
        }
        /// <summary>
        /// The first call, for example getDepreFactor(3) on an empty dictionary, runs
        /// LoadDepreFactor and then looks up 3. A later getDepreFactor(4) finds Count above zero,
        /// as long as the loader added a row, and goes straight to the lookup.
        /// </summary>
        public DepreFactor getDepreFactor(int id)
        {
            // The null given here is always replaced, because TryGetValue must assign its out
            // argument on every path, so the value returned comes only from the lookup.
            DepreFactor p = null;
            // The check compares against exactly zero. A dictionary that holds even one row is
            // treated as loaded, so a table left with only some of its rows is never topped up by
            // this getter.
            if(mDepreFactorDic.Count == 0) 
            {
                LoadDepreFactor();
            }
            mDepreFactorDic.TryGetValue(id, out p);
            // Debug.LogWarning only writes to the log and does not throw or stop the method, so
            // the return below still runs after the warning.
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in DepreFactor", id));
            }
            return p;
        }
        public Dropbox getDropbox(int id)
        {
            Dropbox p = null;
            // This test still runs on every call after the first load, so each later lookup costs
            // one Count read plus one TryGetValue and no load.
            if(mDropboxDic.Count == 0) 
            {
                LoadDropbox();
            }
            mDropboxDic.TryGetValue(id, out p);
            if (p == null)
            {
                // For getDropbox(42) with no row 42, this writes 'Not find id = 42  in Dropbox',
                // with two spaces before 'in' because the format string contains them.
                Debug.LogWarning(string.Format("Not find id = {0}  in Dropbox", id));
            }
            return p;
        }
        /// <summary>
        /// Email and EmailGM are kept in separate dictionaries, so an id is looked up only in the
        /// table whose getter is called.
        /// </summary>
        public Email getEmail(int id)
        {
            Email p = null;
            if(mEmailDic.Count == 0) 
            {
                LoadEmail();
            }
            mEmailDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Email", id));
            }
            return p;
        }
        /// <summary>
        /// The id is used as given, with no range check. Zero and negative values such as -1 are
        /// looked up like any other key and simply miss unless the table holds them.
        /// </summary>
        public EmailGM getEmailGM(int id)
        {
            EmailGM p = null;
            // Emptiness is the only load signal. If the dictionary is emptied somewhere else,
            // Count is zero again and the next call here reloads the table.
            if(mEmailGMDic.Count == 0) 
            {
                LoadEmailGM();
            }
            mEmailGMDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in EmailGM", id));
            }
            return p;
        }
        /// <summary>
        /// Equip and EquipBase are separate tables with separate loaders, and reading one never
        /// fills the other.
        /// </summary>
        public Equip getEquip(int id)
        {
            Equip p = null;
            if(mEquipDic.Count == 0) 
            {
                // The id is not passed to LoadEquip, so the load is triggered per table rather
                // than per id. The first getEquip call for any id, say 101, fills mEquipDic before
                // 101 is looked up, and a later getEquip(102) reuses that fill.
                LoadEquip();
            }
            mEquipDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Equip", id));
            }
            return p;
        }
        public EquipBase getEquipBase(int id)
        {
            EquipBase p = null;
            if(mEquipBaseDic.Count == 0) 
            {
                // Nothing here catches exceptions. If LoadEquipBase throws, the exception leaves
                // this getter before the lookup, and no warning is logged.
                LoadEquipBase();
            }
            mEquipBaseDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in EquipBase", id));
            }
            return p;
        }
        public EquipCoinCost getEquipCoinCost(int id)
        {
            EquipCoinCost p = null;
            if(mEquipCoinCostDic.Count == 0) 
            {
                // The load must finish before TryGetValue runs, because a lookup against the
                // still-empty dictionary would miss every id.
                LoadEquipCoinCost();
            }
            mEquipCoinCostDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in EquipCoinCost", id));
            }
            return p;
        }
        public EquipMaterialGroup getEquipMaterialGroup(int id)
        {
            EquipMaterialGroup p = null;
            if(mEquipMaterialGroupDic.Count == 0) 
            {
                LoadEquipMaterialGroup();
            }
            mEquipMaterialGroupDic.TryGetValue(id, out p);
            if (p == null)
            {
                // The table name in this message is a literal and is not taken from the type.
                // Renaming the table means editing the text here by hand if the log is to stay
                // accurate.
                Debug.LogWarning(string.Format("Not find id = {0}  in EquipMaterialGroup", id));
            }
            return p;
        }
        public EquipRecycle getEquipRecycle(int id)
        {
            EquipRecycle p = null;
            if(mEquipRecycleDic.Count == 0) 
            {
                LoadEquipRecycle();
            }
            mEquipRecycleDic.TryGetValue(id, out p);
            if (p == null)
            {
                // Every miss logs, so a caller that uses this getter only to test whether an id
                // exists writes a warning for each absent id. This getter has no way to skip the
                // warning.
                Debug.LogWarning(string.Format("Not find id = {0}  in EquipRecycle", id));
            }
            return p;
        }
        /// <summary>
        /// An unknown error code returns null and logs a warning, like any other table, so a caller
        /// must handle null before reading the row.
        /// </summary>
        public Errorcode getErrorcode(int id)
        {
            Errorcode p = null;
            if(mErrorcodeDic.Count == 0) 
            {
                LoadErrorcode();
            }
            mErrorcodeDic.TryGetValue(id, out p);
            if (p == null)
            {
                // The missing number appears in the log, so getErrorcode(1001) with no such row
                // writes 'Not find id = 1001  in Errorcode', which lets the absent code be traced
                // from the log alone.
                Debug.LogWarning(string.Format("Not find id = {0}  in Errorcode", id));
            }
            return p;
        }
        public EventRecruit getEventRecruit(int id)
        {
            // Declaring p with the row type means the lookup needs no cast, because an out
            // argument must match the dictionary's value type exactly, so the dictionary already
            // yields EventRecruit values.
            EventRecruit p = null;
            if(mEventRecruitDic.Count == 0) 
            {
                LoadEventRecruit();
            }
            mEventRecruitDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in EventRecruit", id));
            }
            return p;
        }
        /// <summary>
        /// Exchange is loaded apart from ExchangeBase. Nothing here checks that an id in one table
        /// also exists in the other.
        /// </summary>
        public Exchange getExchange(int id)
        {
            Exchange p = null;
            if(mExchangeDic.Count == 0) 
            {
                LoadExchange();
            }
            mExchangeDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Exchange", id));
            }
            return p;
        }
        public ExchangeBase getExchangeBase(int id)
        {
            ExchangeBase p = null;
            if(mExchangeBaseDic.Count == 0) 
            {
                LoadExchangeBase();
            }
            mExchangeBaseDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in ExchangeBase", id));
            }
            return p;
        }
        /// <summary>
        /// FemaleFirstName, MaleFirstName and LastName are three separate int-keyed tables. A
        /// missing id in any of them returns null rather than a fallback name.
        /// </summary>
        public FemaleFirstName getFemaleFirstName(int id)
        {
            FemaleFirstName p = null;
            if(mFemaleFirstNameDic.Count == 0) 
            {
                LoadFemaleFirstName();
            }
            mFemaleFirstNameDic.TryGetValue(id, out p);
            if (p == null)
            {
                // For getFemaleFirstName(0) when the table has no key 0, the caller gets null and
                // the log shows 'Not find id = 0  in FemaleFirstName'. Zero gets no special
                // handling.
                Debug.LogWarning(string.Format("Not find id = {0}  in FemaleFirstName", id));
            }
            return p;
        }
        /// <summary>
        /// Calls with the same id return whatever the dictionary holds for that id at the time of
        /// the call. The getter keeps nothing of its own between calls except through the
        /// dictionary.
        /// </summary>
        public FightBorn getFightBorn(int id)
        {
            FightBorn p = null;
            if(mFightBornDic.Count == 0) 
            {
                LoadFightBorn();
            }
            mFightBornDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in FightBorn", id));
            }
            return p;
        }
        /// <summary>
        /// This getter writes to its dictionary only by way of LoadFightSet. The lookup and warning
        /// steps leave the dictionary unchanged.
        /// </summary>
        public FightSet getFightSet(int id)
        {
            FightSet p = null;
            if(mFightSetDic.Count == 0) 
            {
                LoadFightSet();
            }
            mFightSetDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in FightSet", id));
            }
            return p;
        }
        /// <summary>
        /// A Form lookup never consults FormRestrict. A caller that needs both rows for one id must
        /// call both getters and check each result for null.
        /// </summary>
        public Form getForm(int id)
        {
            Form p = null;
            if(mFormDic.Count == 0) 
            {
                LoadForm();
            }
            mFormDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Form", id));
            }
            return p;
        }
        public FormRestrict getFormRestrict(int id)
        {
            FormRestrict p = null;
            if(mFormRestrictDic.Count == 0) 
            {
                // LoadFormRestrict is called with no arguments, and any result it returns is not
                // used here. It works only by filling mFormRestrictDic, which the lookup below
                // then reads.
                LoadFormRestrict();
            }
            mFormRestrictDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in FormRestrict", id));
            }
            return p;
        }
        public FragConvert getFragConvert(int id)
        {
            FragConvert p = null;
            if(mFragConvertDic.Count == 0) 
            {
                LoadFragConvert();
            }
            mFragConvertDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in FragConvert", id));
            }
            return p;
        }
        public Function getFunction(int id)
        {
            Function p = null;
            if(mFunctionDic.Count == 0) 
            {
                LoadFunction();
            }
            // When the id is present, this single call both finds the row and stores it in p, so
            // no second lookup through an indexer is needed.
            mFunctionDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Function", id));
            }
            return p;
        }
        /// <summary>
        /// Like every getter here, this one has a single exit at the end, so the null test below
        /// runs before returning whichever way the lookup went.
        /// </summary>
        public FunctionOpen getFunctionOpen(int id)
        {
            FunctionOpen p = null;
            if(mFunctionOpenDic.Count == 0) 
            {
                LoadFunctionOpen();
            }
            mFunctionOpenDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in FunctionOpen", id));
            }
            return p;
        }
        /// <summary>
        /// Fund and FundBase are separate tables, and a miss in one says nothing about the other.
        /// </summary>
        public Fund getFund(int id)
        {
            Fund p = null;
            if(mFundDic.Count == 0) 
            {
                LoadFund();
            }
            mFundDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Fund", id));
            }
            return p;
        }
        public FundBase getFundBase(int id)
        {
            FundBase p = null;
            if(mFundBaseDic.Count == 0) 
            {
                LoadFundBase();
            }
            // The lookup here sees only what LoadFundBase stored in the dictionary. A row the
            // loader did not store cannot be found by id, whatever the underlying data holds.
            mFundBaseDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in FundBase", id));
            }
            return p;
        }
        public Gem getGem(int id)
        {
            Gem p = null;
            if(mGemDic.Count == 0) 
            {
                LoadGem();
            }
            mGemDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Gem", id));
            }
            return p;
        }
        /// <summary>
        /// Growing rows are read by id alone. The getters in this file offer no lookup by other
        /// fields and no walk over all rows.
        /// </summary>
        public Growing getGrowing(int id)
        {
            Growing p = null;
            if(mGrowingDic.Count == 0) 
            {
                LoadGrowing();
            }
            mGrowingDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Growing", id));
            }
            return p;
        }
        /// <summary>
        /// A GuideStep lookup does not load GuideSubStep; each of the two is filled by its own
        /// getter.
        /// </summary>
        public GuideStep getGuideStep(int id)
        {
            GuideStep p = null;
            if(mGuideStepDic.Count == 0) 
            {
                // The loader is called only from inside the empty check, so this method never
                // reads the GuideStep table from its source again once the dictionary has rows.
                LoadGuideStep();
            }
            mGuideStepDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in GuideStep", id));
            }
            return p;
        }
        /// <summary>
        /// A GuideSubStep id is looked up on its own. Nothing in this method checks that the row
        /// belongs to any GuideStep, so pairing the two tables is left to the caller.
        /// </summary>
        public GuideSubStep getGuideSubStep(int id)
        {
            GuideSubStep p = null;
            if(mGuideSubStepDic.Count == 0) 
            {
                LoadGuideSubStep();
            }
            mGuideSubStepDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in GuideSubStep", id));
            }
            return p;
        }
        /// <summary>
        /// The guild tables from here to GuildQualifiction are each loaded by their own getter on
        /// first use, and none of them loads another.
        /// </summary>
        public GuildBase getGuildBase(int id)
        {
            GuildBase p = null;
            if(mGuildBaseDic.Count == 0) 
            {
                LoadGuildBase();
            }
            mGuildBaseDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in GuildBase", id));
            }
            return p;
        }
        public GuildBattleChat getGuildBattleChat(int id)
        {
            GuildBattleChat p = null;
            if(mGuildBattleChatDic.Count == 0) 
            {
                LoadGuildBattleChat();
            }
            mGuildBattleChatDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in GuildBattleChat", id));
            }
            return p;
        }
        public GuildBattleCity getGuildBattleCity(int id)
        {
            GuildBattleCity p = null;
            if(mGuildBattleCityDic.Count == 0) 
            {
                LoadGuildBattleCity();
            }
            mGuildBattleCityDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in GuildBattleCity", id));
            }
            return p;
        }
        public GuildBattleFight getGuildBattleFight(int id)
        {
            GuildBattleFight p = null;
            if(mGuildBattleFightDic.Count == 0) 
            {
                LoadGuildBattleFight();
            }
            mGuildBattleFightDic.TryGetValue(id, out p);
            if (p == null)
            {
                // getGuildBattleFight(-7) with no such key logs 'Not find id = -7  in
                // GuildBattleFight'. string.Format renders the int with the current culture's
                // default number format.
                Debug.LogWarning(string.Format("Not find id = {0}  in GuildBattleFight", id));
            }
            return p;
        }
        /// <summary>
        /// GuildBattlePersonRank and GuildBattleSeverPersonRank hold separate rows. A number found
        /// in one returns nothing from the other unless that table has the same key.
        /// </summary>
        public GuildBattlePersonRank getGuildBattlePersonRank(int id)
        {
            GuildBattlePersonRank p = null;
            if(mGuildBattlePersonRankDic.Count == 0) 
            {
                LoadGuildBattlePersonRank();
            }
            mGuildBattlePersonRankDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in GuildBattlePersonRank", id));
            }
            return p;
        }
        public GuildBattleRank getGuildBattleRank(int id)
        {
            GuildBattleRank p = null;
            if(mGuildBattleRankDic.Count == 0) 
            {
                LoadGuildBattleRank();
            }
            mGuildBattleRankDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in GuildBattleRank", id));
            }
            return p;
        }
        /// <summary>
        /// The name GuildBattleSeverPersonRank appears in the getter, the dictionary, the loader
        /// and the message alike, so all four must change together if any one of them is renamed.
        /// </summary>
        public GuildBattleSeverPersonRank getGuildBattleSeverPersonRank(int id)
        {
            GuildBattleSeverPersonRank p = null;
            if(mGuildBattleSeverPersonRankDic.Count == 0) 
            {
                LoadGuildBattleSeverPersonRank();
            }
            mGuildBattleSeverPersonRankDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in GuildBattleSeverPersonRank", id));
            }
            return p;
        }
        public GuildChapter getGuildChapter(int id)
        {
            GuildChapter p = null;
            if(mGuildChapterDic.Count == 0) 
            {
                LoadGuildChapter();
            }
            mGuildChapterDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in GuildChapter", id));
            }
            return p;
        }
        /// <summary>
        /// The getter takes a single int key and cannot combine two numbers into one. A caller must
        /// pass the key exactly as the table stores it.
        /// </summary>
        public GuildChapterFight getGuildChapterFight(int id)
        {
            GuildChapterFight p = null;
            if(mGuildChapterFightDic.Count == 0) 
            {
                LoadGuildChapterFight();
            }
            mGuildChapterFightDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in GuildChapterFight", id));
            }
            return p;
        }
        public GuildDungeon getGuildDungeon(int id)
        {
            GuildDungeon p = null;
            if(mGuildDungeonDic.Count == 0) 
            {
                LoadGuildDungeon();
            }
            mGuildDungeonDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in GuildDungeon", id));
            }
            return p;
        }
        public GuildDungeonAward getGuildDungeonAward(int id)
        {
            GuildDungeonAward p = null;
            if(mGuildDungeonAwardDic.Count == 0) 
            {
                LoadGuildDungeonAward();
            }
            // If the loader adds no rows, the lookup still runs on the empty dictionary, and the
            // result is null with a warning rather than an exception from the lookup itself.
            mGuildDungeonAwardDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in GuildDungeonAward", id));
            }
            return p;
        }
        public GuildDungeonBoss getGuildDungeonBoss(int id)
        {
            GuildDungeonBoss p = null;
            if(mGuildDungeonBossDic.Count == 0) 
            {
                LoadGuildDungeonBoss();
            }
            mGuildDungeonBossDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in GuildDungeonBoss", id));
            }
            return p;
        }
        public GuildDungeonSpot getGuildDungeonSpot(int id)
        {
            GuildDungeonSpot p = null;
            if(mGuildDungeonSpotDic.Count == 0) 
            {
                LoadGuildDungeonSpot();
            }
            mGuildDungeonSpotDic.TryGetValue(id, out p);
            if (p == null)
            {
                // Each GuildDungeon table logs a miss under its own name. A line such as 'Not find
                // id = 8  in GuildDungeonSpot' shows exactly which of the four dungeon tables
                // lacked the id.
                Debug.LogWarning(string.Format("Not find id = {0}  in GuildDungeonSpot", id));
            }
            return p;
        }
        /// <summary>
        /// GuildFlag and GuildFlagLv are keyed and loaded apart. The same number passed to each can
        /// return two rows that nothing in this code ties together.
        /// </summary>
        public GuildFlag getGuildFlag(int id)
        {
            GuildFlag p = null;
            if(mGuildFlagDic.Count == 0) 
            {
                LoadGuildFlag();
            }
            mGuildFlagDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in GuildFlag", id));
            }
            return p;
        }
        public GuildFlagLv getGuildFlagLv(int id)
        {
            GuildFlagLv p = null;
            if(mGuildFlagLvDic.Count == 0) 
            {
                LoadGuildFlagLv();
            }
            mGuildFlagLvDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in GuildFlagLv", id));
            }
            return p;
        }
        public GuildLog getGuildLog(int id)
        {
            GuildLog p = null;
            if(mGuildLogDic.Count == 0) 
            {
                LoadGuildLog();
            }
            mGuildLogDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in GuildLog", id));
            }
            return p;
        }
        public GuildLv getGuildLv(int id)
        {
            GuildLv p = null;
            if(mGuildLvDic.Count == 0) 
            {
                LoadGuildLv();
            }
            mGuildLvDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in GuildLv", id));
            }
            return p;
        }
        /// <summary>
        /// The method never builds or changes a GuildMember. It only returns what the loader stored
        /// under the given key, or null.
        /// </summary>
        public GuildMember getGuildMember(int id)
        {
            GuildMember p = null;
            if(mGuildMemberDic.Count == 0) 
            {
                LoadGuildMember();
            }
            mGuildMemberDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in GuildMember", id));
            }
            return p;
        }
        public GuildQualifiction getGuildQualifiction(int id)
        {
            GuildQualifiction p = null;
            if(mGuildQualifictionDic.Count == 0) 
            {
                LoadGuildQualifiction();
            }
            mGuildQualifictionDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in GuildQualifiction", id));
            }
            return p;
        }
        /// <summary>
        /// Hero rows come only from mHeroDic. HeroBase, HeroExp and the other hero tables below are
        /// each loaded by their own first call.
        /// </summary>
        public Hero getHero(int id)
        {
            Hero p = null;
            if(mHeroDic.Count == 0) 
            {
                LoadHero();
            }
            mHeroDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Hero", id));
            }
            return p;
        }
        public HeroBase getHeroBase(int id)
        {
            HeroBase p = null;
            if(mHeroBaseDic.Count == 0) 
            {
                LoadHeroBase();
            }
            mHeroBaseDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in HeroBase", id));
            }
            return p;
        }
        /// <summary>
        /// The id is the key and nothing else. getHeroExp(10) returns the row stored under 10 or
        /// null, and no nearest or lower entry is tried when 10 is absent.
        /// </summary>
        public HeroExp getHeroExp(int id)
        {
            HeroExp p = null;
            if(mHeroExpDic.Count == 0) 
            {
                LoadHeroExp();
            }
            mHeroExpDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in HeroExp", id));
            }
            return p;
        }
        public HeroGift getHeroGift(int id)
        {
            HeroGift p = null;
            if(mHeroGiftDic.Count == 0) 
            {
                LoadHeroGift();
            }
            mHeroGiftDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in HeroGift", id));
            }
            return p;
        }
        /// <summary>
        /// HeroGiftProp loads apart from HeroGift, so a HeroGift lookup does not make this table
        /// available.
        /// </summary>
        public HeroGiftProp getHeroGiftProp(int id)
        {
            HeroGiftProp p = null;
            if(mHeroGiftPropDic.Count == 0) 
            {
                LoadHeroGiftProp();
            }
            mHeroGiftPropDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in HeroGiftProp", id));
            }
            return p;
        }
        public HeroLabel getHeroLabel(int id)
        {
            HeroLabel p = null;
            if(mHeroLabelDic.Count == 0) 
            {
                LoadHeroLabel();
            }
            mHeroLabelDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in HeroLabel", id));
            }
            // The value handed back is p exactly as TryGetValue left it, with no further check on
            // the row's contents.
            return p;
        }
        /// <summary>
        /// HeroRecycle and HeroStarRecycle are two distinct tables, and an id found in one is not
        /// looked up in the other.
        /// </summary>
        public HeroRecycle getHeroRecycle(int id)
        {
            HeroRecycle p = null;
            if(mHeroRecycleDic.Count == 0) 
            {
                LoadHeroRecycle();
            }
            mHeroRecycleDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in HeroRecycle", id));
            }
            return p;
        }
        public HeroSkin getHeroSkin(int id)
        {
            HeroSkin p = null;
            if(mHeroSkinDic.Count == 0) 
            {
                LoadHeroSkin();
            }
            mHeroSkinDic.TryGetValue(id, out p);
            if (p == null)
            {
                // A miss is not an error for this method. It logs and then returns null normally,
                // so whether a missing skin matters is decided by the calling code.
                Debug.LogWarning(string.Format("Not find id = {0}  in HeroSkin", id));
            }
            return p;
        }
        public HeroSoul getHeroSoul(int id)
        {
            HeroSoul p = null;
            if(mHeroSoulDic.Count == 0) 
            {
                LoadHeroSoul();
            }
            // Each call consults only one dictionary, so the cost of this lookup does not depend
            // on how many other tables are loaded.
            mHeroSoulDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in HeroSoul", id));
            }
            return p;
        }
        public HeroStar getHeroStar(int id)
        {
            HeroStar p = null;
            if(mHeroStarDic.Count == 0) 
            {
                LoadHeroStar();
            }
            mHeroStarDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in HeroStar", id));
            }
            return p;
        }
        public HeroStarRecycle getHeroStarRecycle(int id)
        {
            HeroStarRecycle p = null;
            if(mHeroStarRecycleDic.Count == 0) 
            {
                // LoadHeroStarRecycle runs only while mHeroStarRecycleDic is empty, so a call that
                // finds rows never refreshes them. New data reaches this getter only if the
                // dictionary is emptied first.
                LoadHeroStarRecycle();
            }
            mHeroStarRecycleDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in HeroStarRecycle", id));
            }
            return p;
        }
        /// <summary>
        /// The load runs inline on the calling thread, so the first getIntroduce call does not
        /// return until LoadIntroduce has finished.
        /// </summary>
        public Introduce getIntroduce(int id)
        {
            Introduce p = null;
            if(mIntroduceDic.Count == 0) 
            {
                LoadIntroduce();
            }
            mIntroduceDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Introduce", id));
            }
            return p;
        }
        /// <summary>
        /// Item lookups return null for unknown ids, as every other table does, and each miss also
        /// logs a warning.
        /// </summary>
        public Item getItem(int id)
        {
            Item p = null;
            if(mItemDic.Count == 0) 
            {
                LoadItem();
            }
            mItemDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Item", id));
            }
            return p;
        }
        /// <summary>
        /// The reason code arrives as an int and is used directly as the key. A code with no row
        /// yields null, and the caller must supply its own handling for it.
        /// </summary>
        public KickOutReason getKickOutReason(int id)
        {
            KickOutReason p = null;
            if(mKickOutReasonDic.Count == 0) 
            {
                LoadKickOutReason();
            }
            mKickOutReasonDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in KickOutReason", id));
            }
            return p;
        }
        /// <summary>
        /// The language tables are keyed by string, not int. The id is passed to the dictionary
        /// unchanged, with no trimming or other adjustment here, so it must match the stored key.
        /// </summary>
        public Language getLanguage(string id)
        {
            Language p = null;
            if(mLanguageDic.Count == 0) 
            {
                LoadLanguage();
            }
            mLanguageDic.TryGetValue(id, out p);
            if (p == null)
            {
                // For getLanguage("btn_ok") with no such key, the caller gets null and the log
                // reads 'Not find id = btn_ok  in Language'. The string key appears in the message
                // exactly as it was passed.
                Debug.LogWarning(string.Format("Not find id = {0}  in Language", id));
            }
            return p;
        }
        /// <summary>
        /// LanguageCN has its own dictionary and loader, separate from Language and the other
        /// language tables. A miss here returns null without checking any of them.
        /// </summary>
        public LanguageCN getLanguageCN(string id)
        {
            LanguageCN p = null;
            if(mLanguageCNDic.Count == 0) 
            {
                LoadLanguageCN();
            }
            // Nothing here picks a language table from a setting. The caller chooses which of
            // Language, LanguageCN, LanguageEN, LanguageTA and LanguageVT to read by choosing the
            // getter.
            mLanguageCNDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in LanguageCN", id));
            }
            return p;
        }
        /// <summary>
        /// This is the same string-keyed lookup, against LanguageEN only. A key that exists in
        /// LanguageCN is not tried here.
        /// </summary>
        public LanguageEN getLanguageEN(string id)
        {
            LanguageEN p = null;
            if(mLanguageENDic.Count == 0) 
            {
                LoadLanguageEN();
            }
            // A caller that wants a fallback, such as trying LanguageEN after a LanguageCN miss,
            // must make both calls itself, and each miss logs its own warning.
            mLanguageENDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in LanguageEN", id));
            }
            return p;
        }
        /// <summary>
        /// LanguageTA is looked up on its own, and loading it neither loads nor replaces the other
        /// language tables.
        /// </summary>
        public LanguageTA getLanguageTA(string id)
        {
            LanguageTA p = null;
            if(mLanguageTADic.Count == 0) 
            {
                LoadLanguageTA();
            }
            // Keys are matched whole. A key such as 'menu' does not find 'menu_title', because
            // TryGetValue does no prefix or partial matching.
            mLanguageTADic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in LanguageTA", id));
            }
            return p;
        }
        /// <summary>
        /// LanguageVT follows the same rules. Nothing in these getters unloads a table, so every
        /// language table already read stays filled alongside this one.
        /// </summary>
        public LanguageVT getLanguageVT(string id)
        {
            LanguageVT p = null;
            if(mLanguageVTDic.Count == 0) 
            {
                LoadLanguageVT();
            }
            mLanguageVTDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in LanguageVT", id));
            }
            return p;
        }
        public LastName getLastName(int id)
        {
            LastName p = null;
            if(mLastNameDic.Count == 0) 
            {
                LoadLastName();
            }
            // The same number can be a key in LastName and in either first-name table.
            // getLastName(5) and getMaleFirstName(5) each look only in their own dictionary.
            mLastNameDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in LastName", id));
            }
            return p;
        }
        public LevelUpReward getLevelUpReward(int id)
        {
            LevelUpReward p = null;
            if(mLevelUpRewardDic.Count == 0) 
            {
                LoadLevelUpReward();
            }
            // The id goes in unchanged, with no conversion or clamping, so getLevelUpReward(999)
            // simply misses if 999 is not a key.
            mLevelUpRewardDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in LevelUpReward", id));
            }
            return p;
        }
        public LoadingTips getLoadingTips(int id)
        {
            LoadingTips p = null;
            if(mLoadingTipsDic.Count == 0) 
            {
                LoadLoadingTips();
            }
            mLoadingTipsDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in LoadingTips", id));
            }
            return p;
        }
        public LoginActReward getLoginActReward(int id)
        {
            LoginActReward p = null;
            if(mLoginActRewardDic.Count == 0) 
            {
                LoadLoginActReward();
            }
            // The lookup result alone decides the warning. A load that stored the rows followed by
            // a miss, and a load that added no rows, both end here with null and the same message.
            mLoginActRewardDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in LoginActReward", id));
            }
            return p;
        }
        /// <summary>
        /// Lottery and LotteryBase load independently, so the first call to each pays its own load
        /// cost.
        /// </summary>
        public Lottery getLottery(int id)
        {
            // getLottery returns the Lottery row only. A caller that needs LotteryBase data for
            // the same id must call getLotteryBase as well and check both results for null.
            Lottery p = null;
            if(mLotteryDic.Count == 0) 
            {
                LoadLottery();
            }
            mLotteryDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in Lottery", id));
            }
            return p;
        }
        public LotteryBase getLotteryBase(int id)
        {
            LotteryBase p = null;
            if(mLotteryBaseDic.Count == 0) 
            {
                LoadLotteryBase();
            }
            mLotteryBaseDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in LotteryBase", id));
            }
            return p;
        }
        /// <summary>
        /// LuckyCircleBase is a table of its own and is loaded apart from the LuckyTurntable tables
        /// that follow.
        /// </summary>
        public LuckyCircleBase getLuckyCircleBase(int id)
        {
            LuckyCircleBase p = null;
            if(mLuckyCircleBaseDic.Count == 0) 
            {
                LoadLuckyCircleBase();
            }
            mLuckyCircleBaseDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in LuckyCircleBase", id));
            }
            return p;
        }
        /// <summary>
        /// The four LuckyTurntable tables below each have their own dictionary, and each is loaded
        /// by the first call to its own getter.
        /// </summary>
        public LuckyTurntable getLuckyTurntable(int id)
        {
            LuckyTurntable p = null;
            if(mLuckyTurntableDic.Count == 0) 
            {
                LoadLuckyTurntable();
            }
            mLuckyTurntableDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in LuckyTurntable", id));
            }
            return p;
        }
        public LuckyTurntableBase getLuckyTurntableBase(int id)
        {
            LuckyTurntableBase p = null;
            if(mLuckyTurntableBaseDic.Count == 0) 
            {
                LoadLuckyTurntableBase();
            }
            mLuckyTurntableBaseDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in LuckyTurntableBase", id));
            }
            return p;
        }
        public LuckyTurntableItems getLuckyTurntableItems(int id)
        {
            LuckyTurntableItems p = null;
            if(mLuckyTurntableItemsDic.Count == 0) 
            {
                LoadLuckyTurntableItems();
            }
            // Nothing in this method removes rows, so the table's contents stay in the dictionary
            // after the first call for as long as nothing else clears it.
            mLuckyTurntableItemsDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in LuckyTurntableItems", id));
            }
            return p;
        }
        public LuckyTurntableValue getLuckyTurntableValue(int id)
        {
            LuckyTurntableValue p = null;
            if(mLuckyTurntableValueDic.Count == 0) 
            {
                LoadLuckyTurntableValue();
            }
            mLuckyTurntableValueDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in LuckyTurntableValue", id));
            }
            return p;
        }
        /// <summary>
        /// getMaleFirstName takes the same int key type as getFemaleFirstName. Passing an id meant
        /// for the other table compiles, and the mistake shows up only at run time as a miss or an
        /// unrelated row.
        /// </summary>
        public MaleFirstName getMaleFirstName(int id)
        {
            MaleFirstName p = null;
            if(mMaleFirstNameDic.Count == 0) 
            {
                LoadMaleFirstName();
            }
            mMaleFirstNameDic.TryGetValue(id, out p);
            if (p == null)
            {
                Debug.LogWarning(string.Format("Not find id = {0}  in MaleFirstName", id));
            }
            return p;
        }
        /// <summary>
        /// ModelSound is the other string-keyed table here. As with the language tables, ids must
        /// be passed exactly as stored.
        /// </summary>
        public ModelSound getModelSound(string id)
        {
            ModelSound p = null;
            if(mModelSoundDic.Count == 0) 
            {
                LoadModelSound();
            }
            // The string id is handed straight to TryGetValue, so the key comparison that
            // mModelSoundDic was built with decides whether names in a different case match.
            mModelSoundDic.TryGetValue(id, out p);
            if (p == null)
            {
                // A missed key, for example getModelSound("hit_01"), logs 'Not find id = hit_01
                // in ModelSound' and returns null, so code using the row must check it first.
                Debug.LogWarning(string.Format("Not find id = {0}  in ModelSound", id));
            }
            return p;
        }
    }
}
