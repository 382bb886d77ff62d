/*
 * Fills DBStore's per-table lookup dictionaries, with one public method per table and every method
 * following the same two-route pattern. Each method builds a path from dbPath plus the table name,
 * empties its own m…Dic field, and then branches on the shared loadFromXML flag. When the flag is
 * true it passes the path, the dictionary, the matching list on dbStoreList and the row type to
 * LoadCommon and returns that result. Otherwise it calls LoadXMLData with the bare table name, but
 * only if the list is null or empty, and then returns what GenDicFromList builds from the
 * dictionary and list. dbPath, loadFromXML and dbStoreList must be set before any of these methods
 * runs.
 */
using SanGuo.DB;

namespace SanGuo.DB
{
	public partial class DBStore
	{
		/// <summary>
		/// Rebuilds the int-keyed mHeroStarRecycleDic from HeroStarRecycle rows and returns
		/// whatever bool the chosen helper returns, adding no check of its own.
		/// </summary>
		public bool LoadHeroStarRecycle()
		{
            // The path is plain string concatenation with no separator added, so a dbPath of
            // "Data/" gives "Data/HeroStarRecycle" and a dbPath of "Data" gives
            // "DataHeroStarRecycle".
            string tmpPath = dbPath + "HeroStarRecycle";
            // Emptied before the branch, so on both routes the helper receives a dictionary with
            // no entries left from an earlier call, and a false result still leaves it cleared.
            mHeroStarRecycleDic.Clear();
            // The shared flag picks the route, and tmpPath is handed on only inside this branch.
            if (loadFromXML)
            {
                // LoadCommon gets both the dictionary and dbStoreList.listHeroStarRecycle along
                // with the row type; its result is returned at once, so the list check below is
                // skipped entirely on this route.
                return LoadCommon<int, HeroStarRecycle>(tmpPath, mHeroStarRecycleDic, dbStoreList.listHeroStarRecycle, typeof(HeroStarRecycle));
            }

            // Null is tested before Count, so an unset list does not throw at this line; a list
            // that already holds rows, say 12 of them, skips LoadXMLData and those rows are used
            // as they are.
            if (dbStoreList.listHeroStarRecycle == null || dbStoreList.listHeroStarRecycle.Count == 0)
            {
                // Only the table name is passed here, not tmpPath, so dbPath plays no part in this
                // call.
                LoadXMLData<HeroStarRecycle>("HeroStarRecycle", dbStoreList.listHeroStarRecycle);
            }
            // Reached on every non-XML call whether or not LoadXMLData ran, so the dictionary is
            // built from whatever the list holds at this moment.
            return GenDicFromList<int, HeroStarRecycle>(mHeroStarRecycleDic, dbStoreList.listHeroStarRecycle, typeof(HeroStarRecycle));
        }
		/// <summary>
		/// Same two routes as LoadHeroStarRecycle, here for Introduce rows keyed by int in
		/// mIntroduceDic; a non-empty listIntroduce is reused without calling LoadXMLData.
		/// </summary>
		public bool LoadIntroduce()
		{
            string tmpPath = dbPath + "Introduce";
            mIntroduceDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, Introduce>(tmpPath, mIntroduceDic, dbStoreList.listIntroduce, typeof(Introduce));
            }

            if (dbStoreList.listIntroduce == null || dbStoreList.listIntroduce.Count == 0)
            {
                LoadXMLData<Introduce>("Introduce", dbStoreList.listIntroduce);
            }
            return GenDicFromList<int, Introduce>(mIntroduceDic, dbStoreList.listIntroduce, typeof(Introduce));
        }
		/// <summary>
		/// Rebuilds mItemDic from Item rows with int keys; typeof(Item) is passed alongside the
		/// generic arguments to whichever helper runs.
		/// </summary>
		public bool LoadItem()
		{
            string tmpPath = dbPath + "Item";
            mItemDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, Item>(tmpPath, mItemDic, dbStoreList.listItem, typeof(Item));
            }

            if (dbStoreList.listItem == null || dbStoreList.listItem.Count == 0)
            {
                LoadXMLData<Item>("Item", dbStoreList.listItem);
            }
            return GenDicFromList<int, Item>(mItemDic, dbStoreList.listItem, typeof(Item));
        }
		/// <summary>
		/// Loads KickOutReason rows into an int-keyed dictionary; the path dbPath + "KickOutReason"
		/// is used only when loadFromXML is true.
		/// </summary>
		public bool LoadKickOutReason()
		{
            string tmpPath = dbPath + "KickOutReason";
            mKickOutReasonDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, KickOutReason>(tmpPath, mKickOutReasonDic, dbStoreList.listKickOutReason, typeof(KickOutReason));
            }

            if (dbStoreList.listKickOutReason == null || dbStoreList.listKickOutReason.Count == 0)
            {
                LoadXMLData<KickOutReason>("KickOutReason", dbStoreList.listKickOutReason);
            }
            return GenDicFromList<int, KickOutReason>(mKickOutReasonDic, dbStoreList.listKickOutReason, typeof(KickOutReason));
        }
		/// <summary>
		/// Virtual, unlike every other loader in this file, so a subclass can replace this step;
		/// the base version keys mLanguageDic by string rather than int.
		/// </summary>
		public virtual bool LoadLanguage()
		{
            string tmpPath = dbPath + "Language";
            mLanguageDic.Clear();
            if (loadFromXML)
            {
                // The generic key type is string for Language on both routes, matching the
                // string-keyed GenDicFromList call below.
                return LoadCommon<string, Language>(tmpPath, mLanguageDic, dbStoreList.listLanguage, typeof(Language));
            }

            if (dbStoreList.listLanguage == null || dbStoreList.listLanguage.Count == 0)
            {
                LoadXMLData<Language>("Language", dbStoreList.listLanguage);
            }
            return GenDicFromList<string, Language>(mLanguageDic, dbStoreList.listLanguage, typeof(Language));
        }
		/// <summary>
		/// String-keyed like LoadLanguage but not virtual; fills mLanguageCNDic from listLanguageCN
		/// on the non-XML route.
		/// </summary>
		public bool LoadLanguageCN()
		{
            string tmpPath = dbPath + "LanguageCN";
            mLanguageCNDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<string, LanguageCN>(tmpPath, mLanguageCNDic, dbStoreList.listLanguageCN, typeof(LanguageCN));
            }

            if (dbStoreList.listLanguageCN == null || dbStoreList.listLanguageCN.Count == 0)
            {
                LoadXMLData<LanguageCN>("LanguageCN", dbStoreList.listLanguageCN);
            }
            return GenDicFromList<string, LanguageCN>(mLanguageCNDic, dbStoreList.listLanguageCN, typeof(LanguageCN));
        }
		/// <summary>
		/// Each language table has its own list and dictionary, so loading LanguageEN clears and
		/// refills only mLanguageENDic and leaves the other language dictionaries as they were.
		/// </summary>
		public bool LoadLanguageEN()
		{
            string tmpPath = dbPath + "LanguageEN";
            mLanguageENDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<string, LanguageEN>(tmpPath, mLanguageENDic, dbStoreList.listLanguageEN, typeof(LanguageEN));
            }

            if (dbStoreList.listLanguageEN == null || dbStoreList.listLanguageEN.Count == 0)
            {
                LoadXMLData<LanguageEN>("LanguageEN", dbStoreList.listLanguageEN);
            }
            return GenDicFromList<string, LanguageEN>(mLanguageENDic, dbStoreList.listLanguageEN, typeof(LanguageEN));
        }
		/// <summary>
		/// Fills the string-keyed mLanguageTADic; because the clear comes first, a helper that
		/// returns false still leaves this dictionary emptied of earlier entries.
		/// </summary>
		public bool LoadLanguageTA()
		{
            string tmpPath = dbPath + "LanguageTA";
            mLanguageTADic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<string, LanguageTA>(tmpPath, mLanguageTADic, dbStoreList.listLanguageTA, typeof(LanguageTA));
            }

            if (dbStoreList.listLanguageTA == null || dbStoreList.listLanguageTA.Count == 0)
            {
                LoadXMLData<LanguageTA>("LanguageTA", dbStoreList.listLanguageTA);
            }
            return GenDicFromList<string, LanguageTA>(mLanguageTADic, dbStoreList.listLanguageTA, typeof(LanguageTA));
        }
		/// <summary>
		/// The last string-keyed language loader here; the same null-or-empty test on
		/// listLanguageVT decides whether LoadXMLData runs.
		/// </summary>
		public bool LoadLanguageVT()
		{
            string tmpPath = dbPath + "LanguageVT";
            mLanguageVTDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<string, LanguageVT>(tmpPath, mLanguageVTDic, dbStoreList.listLanguageVT, typeof(LanguageVT));
            }

            if (dbStoreList.listLanguageVT == null || dbStoreList.listLanguageVT.Count == 0)
            {
                LoadXMLData<LanguageVT>("LanguageVT", dbStoreList.listLanguageVT);
            }
            return GenDicFromList<string, LanguageVT>(mLanguageVTDic, dbStoreList.listLanguageVT, typeof(LanguageVT));
        }
		/// <summary>
		/// Int-keyed load of LastName rows; if listLastName already has rows on a later call,
		/// LoadXMLData is skipped and those same rows go to GenDicFromList again.
		/// </summary>
		public bool LoadLastName()
		{
            string tmpPath = dbPath + "LastName";
            mLastNameDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, LastName>(tmpPath, mLastNameDic, dbStoreList.listLastName, typeof(LastName));
            }

            if (dbStoreList.listLastName == null || dbStoreList.listLastName.Count == 0)
            {
                LoadXMLData<LastName>("LastName", dbStoreList.listLastName);
            }
            return GenDicFromList<int, LastName>(mLastNameDic, dbStoreList.listLastName, typeof(LastName));
        }
		/// <summary>
		/// Returns exactly the bool reported by LoadCommon or GenDicFromList for LevelUpReward;
		/// this method raises no other signal of its own.
		/// </summary>
		public bool LoadLevelUpReward()
		{
            string tmpPath = dbPath + "LevelUpReward";
            mLevelUpRewardDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, LevelUpReward>(tmpPath, mLevelUpRewardDic, dbStoreList.listLevelUpReward, typeof(LevelUpReward));
            }

            if (dbStoreList.listLevelUpReward == null || dbStoreList.listLevelUpReward.Count == 0)
            {
                LoadXMLData<LevelUpReward>("LevelUpReward", dbStoreList.listLevelUpReward);
            }
            return GenDicFromList<int, LevelUpReward>(mLevelUpRewardDic, dbStoreList.listLevelUpReward, typeof(LevelUpReward));
        }
		/// <summary>
		/// Rebuilds the int-keyed mLoadingTipsDic; the row type passed as typeof(LoadingTips)
		/// matches the second generic argument on both routes.
		/// </summary>
		public bool LoadLoadingTips()
		{
            string tmpPath = dbPath + "LoadingTips";
            mLoadingTipsDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, LoadingTips>(tmpPath, mLoadingTipsDic, dbStoreList.listLoadingTips, typeof(LoadingTips));
            }

            if (dbStoreList.listLoadingTips == null || dbStoreList.listLoadingTips.Count == 0)
            {
                LoadXMLData<LoadingTips>("LoadingTips", dbStoreList.listLoadingTips);
            }
            return GenDicFromList<int, LoadingTips>(mLoadingTipsDic, dbStoreList.listLoadingTips, typeof(LoadingTips));
        }
		/// <summary>
		/// Loads LoginActReward rows with int keys, following the same clear, branch, then build
		/// order as the loaders above.
		/// </summary>
		public bool LoadLoginActReward()
		{
            string tmpPath = dbPath + "LoginActReward";
            mLoginActRewardDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, LoginActReward>(tmpPath, mLoginActRewardDic, dbStoreList.listLoginActReward, typeof(LoginActReward));
            }

            if (dbStoreList.listLoginActReward == null || dbStoreList.listLoginActReward.Count == 0)
            {
                LoadXMLData<LoginActReward>("LoginActReward", dbStoreList.listLoginActReward);
            }
            return GenDicFromList<int, LoginActReward>(mLoginActRewardDic, dbStoreList.listLoginActReward, typeof(LoginActReward));
        }
		/// <summary>
		/// Lottery rows go to mLotteryDic only; this method neither reads nor clears
		/// mLotteryBaseDic, which LoadLotteryBase handles separately.
		/// </summary>
		public bool LoadLottery()
		{
            string tmpPath = dbPath + "Lottery";
            mLotteryDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, Lottery>(tmpPath, mLotteryDic, dbStoreList.listLottery, typeof(Lottery));
            }

            if (dbStoreList.listLottery == null || dbStoreList.listLottery.Count == 0)
            {
                LoadXMLData<Lottery>("Lottery", dbStoreList.listLottery);
            }
            return GenDicFromList<int, Lottery>(mLotteryDic, dbStoreList.listLottery, typeof(Lottery));
        }
		/// <summary>
		/// Separate from LoadLottery, with its own list, dictionary and path suffix "LotteryBase";
		/// neither method calls the other, so the caller decides which ones run and in what order.
		/// </summary>
		public bool LoadLotteryBase()
		{
            string tmpPath = dbPath + "LotteryBase";
            mLotteryBaseDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, LotteryBase>(tmpPath, mLotteryBaseDic, dbStoreList.listLotteryBase, typeof(LotteryBase));
            }

            if (dbStoreList.listLotteryBase == null || dbStoreList.listLotteryBase.Count == 0)
            {
                LoadXMLData<LotteryBase>("LotteryBase", dbStoreList.listLotteryBase);
            }
            return GenDicFromList<int, LotteryBase>(mLotteryBaseDic, dbStoreList.listLotteryBase, typeof(LotteryBase));
        }
		/// <summary>
		/// Int-keyed load of LuckyCircleBase; an empty but non-null listLuckyCircleBase counts as
		/// missing and triggers LoadXMLData just as null does.
		/// </summary>
		public bool LoadLuckyCircleBase()
		{
            string tmpPath = dbPath + "LuckyCircleBase";
            mLuckyCircleBaseDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, LuckyCircleBase>(tmpPath, mLuckyCircleBaseDic, dbStoreList.listLuckyCircleBase, typeof(LuckyCircleBase));
            }

            if (dbStoreList.listLuckyCircleBase == null || dbStoreList.listLuckyCircleBase.Count == 0)
            {
                LoadXMLData<LuckyCircleBase>("LuckyCircleBase", dbStoreList.listLuckyCircleBase);
            }
            return GenDicFromList<int, LuckyCircleBase>(mLuckyCircleBaseDic, dbStoreList.listLuckyCircleBase, typeof(LuckyCircleBase));
        }
		/// <summary>
		/// First of the four LuckyTurntable loaders; each has its own list and dictionary, so this
		/// one clears only mLuckyTurntableDic.
		/// </summary>
		public bool LoadLuckyTurntable()
		{
            string tmpPath = dbPath + "LuckyTurntable";
            mLuckyTurntableDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, LuckyTurntable>(tmpPath, mLuckyTurntableDic, dbStoreList.listLuckyTurntable, typeof(LuckyTurntable));
            }

            if (dbStoreList.listLuckyTurntable == null || dbStoreList.listLuckyTurntable.Count == 0)
            {
                LoadXMLData<LuckyTurntable>("LuckyTurntable", dbStoreList.listLuckyTurntable);
            }
            return GenDicFromList<int, LuckyTurntable>(mLuckyTurntableDic, dbStoreList.listLuckyTurntable, typeof(LuckyTurntable));
        }
		/// <summary>
		/// LuckyTurntableBase rows into an int-keyed dictionary; the table name
		/// "LuckyTurntableBase" is both the path suffix and the LoadXMLData argument.
		/// </summary>
		public bool LoadLuckyTurntableBase()
		{
            string tmpPath = dbPath + "LuckyTurntableBase";
            mLuckyTurntableBaseDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, LuckyTurntableBase>(tmpPath, mLuckyTurntableBaseDic, dbStoreList.listLuckyTurntableBase, typeof(LuckyTurntableBase));
            }

            if (dbStoreList.listLuckyTurntableBase == null || dbStoreList.listLuckyTurntableBase.Count == 0)
            {
                LoadXMLData<LuckyTurntableBase>("LuckyTurntableBase", dbStoreList.listLuckyTurntableBase);
            }
            return GenDicFromList<int, LuckyTurntableBase>(mLuckyTurntableBaseDic, dbStoreList.listLuckyTurntableBase, typeof(LuckyTurntableBase));
        }
		/// <summary>
		/// Rebuilds mLuckyTurntableItemsDic with int keys; a populated listLuckyTurntableItems is
		/// passed straight to GenDicFromList on the non-XML route.
		/// </summary>
		public bool LoadLuckyTurntableItems()
		{
            string tmpPath = dbPath + "LuckyTurntableItems";
            mLuckyTurntableItemsDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, LuckyTurntableItems>(tmpPath, mLuckyTurntableItemsDic, dbStoreList.listLuckyTurntableItems, typeof(LuckyTurntableItems));
            }

            if (dbStoreList.listLuckyTurntableItems == null || dbStoreList.listLuckyTurntableItems.Count == 0)
            {
                LoadXMLData<LuckyTurntableItems>("LuckyTurntableItems", dbStoreList.listLuckyTurntableItems);
            }
            return GenDicFromList<int, LuckyTurntableItems>(mLuckyTurntableItemsDic, dbStoreList.listLuckyTurntableItems, typeof(LuckyTurntableItems));
        }
		/// <summary>
		/// The last LuckyTurntable loader; it returns the helper's bool for LuckyTurntableValue
		/// unchanged.
		/// </summary>
		public bool LoadLuckyTurntableValue()
		{
            string tmpPath = dbPath + "LuckyTurntableValue";
            mLuckyTurntableValueDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, LuckyTurntableValue>(tmpPath, mLuckyTurntableValueDic, dbStoreList.listLuckyTurntableValue, typeof(LuckyTurntableValue));
            }

            if (dbStoreList.listLuckyTurntableValue == null || dbStoreList.listLuckyTurntableValue.Count == 0)
            {
                LoadXMLData<LuckyTurntableValue>("LuckyTurntableValue", dbStoreList.listLuckyTurntableValue);
            }
            return GenDicFromList<int, LuckyTurntableValue>(mLuckyTurntableValueDic, dbStoreList.listLuckyTurntableValue, typeof(LuckyTurntableValue));
        }
		/// <summary>
		/// Loads MaleFirstName rows with int keys, and is independent of LoadLastName even though
		/// both take rows of a similar kind.
		/// </summary>
		public bool LoadMaleFirstName()
		{
            string tmpPath = dbPath + "MaleFirstName";
            mMaleFirstNameDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, MaleFirstName>(tmpPath, mMaleFirstNameDic, dbStoreList.listMaleFirstName, typeof(MaleFirstName));
            }

            if (dbStoreList.listMaleFirstName == null || dbStoreList.listMaleFirstName.Count == 0)
            {
                LoadXMLData<MaleFirstName>("MaleFirstName", dbStoreList.listMaleFirstName);
            }
            return GenDicFromList<int, MaleFirstName>(mMaleFirstNameDic, dbStoreList.listMaleFirstName, typeof(MaleFirstName));
        }
		/// <summary>
		/// String-keyed like the language tables, unlike the other non-language loaders in this
		/// file; ModelSound rows end up in mModelSoundDic.
		/// </summary>
		public bool LoadModelSound()
		{
            string tmpPath = dbPath + "ModelSound";
            mModelSoundDic.Clear();
            if (loadFromXML)
            {
                // String is the key type for ModelSound in both the LoadCommon call and the
                // GenDicFromList call below.
                return LoadCommon<string, ModelSound>(tmpPath, mModelSoundDic, dbStoreList.listModelSound, typeof(ModelSound));
            }

            if (dbStoreList.listModelSound == null || dbStoreList.listModelSound.Count == 0)
            {
                LoadXMLData<ModelSound>("ModelSound", dbStoreList.listModelSound);
            }
            return GenDicFromList<string, ModelSound>(mModelSoundDic, dbStoreList.listModelSound, typeof(ModelSound));
        }
		/// <summary>
		/// First of three monster loaders, each clearing and filling only its own int-keyed
		/// dictionary; this one handles MonsterBase.
		/// </summary>
		public bool LoadMonsterBase()
		{
            string tmpPath = dbPath + "MonsterBase";
            mMonsterBaseDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, MonsterBase>(tmpPath, mMonsterBaseDic, dbStoreList.listMonsterBase, typeof(MonsterBase));
            }

            if (dbStoreList.listMonsterBase == null || dbStoreList.listMonsterBase.Count == 0)
            {
                LoadXMLData<MonsterBase>("MonsterBase", dbStoreList.listMonsterBase);
            }
            return GenDicFromList<int, MonsterBase>(mMonsterBaseDic, dbStoreList.listMonsterBase, typeof(MonsterBase));
        }
		/// <summary>
		/// Rebuilds mMonsterPropertyDic from MonsterProperty rows; calling it repeatedly replaces
		/// the previous contents because of the clear at the start.
		/// </summary>
		public bool LoadMonsterProperty()
		{
            string tmpPath = dbPath + "MonsterProperty";
            mMonsterPropertyDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, MonsterProperty>(tmpPath, mMonsterPropertyDic, dbStoreList.listMonsterProperty, typeof(MonsterProperty));
            }

            if (dbStoreList.listMonsterProperty == null || dbStoreList.listMonsterProperty.Count == 0)
            {
                LoadXMLData<MonsterProperty>("MonsterProperty", dbStoreList.listMonsterProperty);
            }
            return GenDicFromList<int, MonsterProperty>(mMonsterPropertyDic, dbStoreList.listMonsterProperty, typeof(MonsterProperty));
        }
		/// <summary>
		/// MonsterStrength rows keyed by int; on the non-XML route LoadXMLData runs only when
		/// listMonsterStrength is null or has zero rows.
		/// </summary>
		public bool LoadMonsterStrength()
		{
            string tmpPath = dbPath + "MonsterStrength";
            mMonsterStrengthDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, MonsterStrength>(tmpPath, mMonsterStrengthDic, dbStoreList.listMonsterStrength, typeof(MonsterStrength));
            }

            if (dbStoreList.listMonsterStrength == null || dbStoreList.listMonsterStrength.Count == 0)
            {
                LoadXMLData<MonsterStrength>("MonsterStrength", dbStoreList.listMonsterStrength);
            }
            return GenDicFromList<int, MonsterStrength>(mMonsterStrengthDic, dbStoreList.listMonsterStrength, typeof(MonsterStrength));
        }
		/// <summary>
		/// First of five Mounts-related loaders; this one fills mMountsDic with int keys from
		/// listMounts.
		/// </summary>
		public bool LoadMounts()
		{
            string tmpPath = dbPath + "Mounts";
            mMountsDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, Mounts>(tmpPath, mMountsDic, dbStoreList.listMounts, typeof(Mounts));
            }

            if (dbStoreList.listMounts == null || dbStoreList.listMounts.Count == 0)
            {
                LoadXMLData<Mounts>("Mounts", dbStoreList.listMounts);
            }
            return GenDicFromList<int, Mounts>(mMountsDic, dbStoreList.listMounts, typeof(Mounts));
        }
		/// <summary>
		/// MountsEquip and MountsEquipment are separate tables with separate methods, lists and
		/// dictionaries; this one handles MountsEquip.
		/// </summary>
		public bool LoadMountsEquip()
		{
            string tmpPath = dbPath + "MountsEquip";
            mMountsEquipDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, MountsEquip>(tmpPath, mMountsEquipDic, dbStoreList.listMountsEquip, typeof(MountsEquip));
            }

            if (dbStoreList.listMountsEquip == null || dbStoreList.listMountsEquip.Count == 0)
            {
                LoadXMLData<MountsEquip>("MountsEquip", dbStoreList.listMountsEquip);
            }
            return GenDicFromList<int, MountsEquip>(mMountsEquipDic, dbStoreList.listMountsEquip, typeof(MountsEquip));
        }
		/// <summary>
		/// Handles MountsEquipment; its path suffix and LoadXMLData name are "MountsEquipment",
		/// distinct from "MountsEquip" above.
		/// </summary>
		public bool LoadMountsEquipment()
		{
            string tmpPath = dbPath + "MountsEquipment";
            mMountsEquipmentDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, MountsEquipment>(tmpPath, mMountsEquipmentDic, dbStoreList.listMountsEquipment, typeof(MountsEquipment));
            }

            if (dbStoreList.listMountsEquipment == null || dbStoreList.listMountsEquipment.Count == 0)
            {
                LoadXMLData<MountsEquipment>("MountsEquipment", dbStoreList.listMountsEquipment);
            }
            return GenDicFromList<int, MountsEquipment>(mMountsEquipmentDic, dbStoreList.listMountsEquipment, typeof(MountsEquipment));
        }
		/// <summary>
		/// Int-keyed load of MountsStar rows, returning the helper's result as its own.
		/// </summary>
		public bool LoadMountsStar()
		{
            string tmpPath = dbPath + "MountsStar";
            mMountsStarDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, MountsStar>(tmpPath, mMountsStarDic, dbStoreList.listMountsStar, typeof(MountsStar));
            }

            if (dbStoreList.listMountsStar == null || dbStoreList.listMountsStar.Count == 0)
            {
                LoadXMLData<MountsStar>("MountsStar", dbStoreList.listMountsStar);
            }
            return GenDicFromList<int, MountsStar>(mMountsStarDic, dbStoreList.listMountsStar, typeof(MountsStar));
        }
		/// <summary>
		/// Last Mounts loader; it rebuilds mMountsTrainDic from listMountsTrain or via LoadCommon,
		/// depending on loadFromXML.
		/// </summary>
		public bool LoadMountsTrain()
		{
            string tmpPath = dbPath + "MountsTrain";
            mMountsTrainDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, MountsTrain>(tmpPath, mMountsTrainDic, dbStoreList.listMountsTrain, typeof(MountsTrain));
            }

            if (dbStoreList.listMountsTrain == null || dbStoreList.listMountsTrain.Count == 0)
            {
                LoadXMLData<MountsTrain>("MountsTrain", dbStoreList.listMountsTrain);
            }
            return GenDicFromList<int, MountsTrain>(mMountsTrainDic, dbStoreList.listMountsTrain, typeof(MountsTrain));
        }
		/// <summary>
		/// Loads Mysticshop rows, with the lowercase s in the table name used exactly as written
		/// for both the path and LoadXMLData.
		/// </summary>
		public bool LoadMysticshop()
		{
            string tmpPath = dbPath + "Mysticshop";
            mMysticshopDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, Mysticshop>(tmpPath, mMysticshopDic, dbStoreList.listMysticshop, typeof(Mysticshop));
            }

            if (dbStoreList.listMysticshop == null || dbStoreList.listMysticshop.Count == 0)
            {
                LoadXMLData<Mysticshop>("Mysticshop", dbStoreList.listMysticshop);
            }
            return GenDicFromList<int, Mysticshop>(mMysticshopDic, dbStoreList.listMysticshop, typeof(Mysticshop));
        }
		/// <summary>
		/// MysticshopRefreshCost has its own list and dictionary, separate from Mysticshop; it is
		/// int-keyed like its neighbour.
		/// </summary>
		public bool LoadMysticshopRefreshCost()
		{
            string tmpPath = dbPath + "MysticshopRefreshCost";
            mMysticshopRefreshCostDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, MysticshopRefreshCost>(tmpPath, mMysticshopRefreshCostDic, dbStoreList.listMysticshopRefreshCost, typeof(MysticshopRefreshCost));
            }

            if (dbStoreList.listMysticshopRefreshCost == null || dbStoreList.listMysticshopRefreshCost.Count == 0)
            {
                LoadXMLData<MysticshopRefreshCost>("MysticshopRefreshCost", dbStoreList.listMysticshopRefreshCost);
            }
            return GenDicFromList<int, MysticshopRefreshCost>(mMysticshopRefreshCostDic, dbStoreList.listMysticshopRefreshCost, typeof(MysticshopRefreshCost));
        }
		/// <summary>
		/// Rebuilds the int-keyed mNewYearActivityDic, following the same null-or-empty fallback on
		/// listNewYearActivity.
		/// </summary>
		public bool LoadNewYearActivity()
		{
            string tmpPath = dbPath + "NewYearActivity";
            mNewYearActivityDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, NewYearActivity>(tmpPath, mNewYearActivityDic, dbStoreList.listNewYearActivity, typeof(NewYearActivity));
            }

            if (dbStoreList.listNewYearActivity == null || dbStoreList.listNewYearActivity.Count == 0)
            {
                LoadXMLData<NewYearActivity>("NewYearActivity", dbStoreList.listNewYearActivity);
            }
            return GenDicFromList<int, NewYearActivity>(mNewYearActivityDic, dbStoreList.listNewYearActivity, typeof(NewYearActivity));
        }
		/// <summary>
		/// Loads Pay rows into mPayDic with int keys; the result comes straight from LoadCommon or
		/// GenDicFromList.
		/// </summary>
		public bool LoadPay()
		{
            string tmpPath = dbPath + "Pay";
            mPayDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, Pay>(tmpPath, mPayDic, dbStoreList.listPay, typeof(Pay));
            }

            if (dbStoreList.listPay == null || dbStoreList.listPay.Count == 0)
            {
                LoadXMLData<Pay>("Pay", dbStoreList.listPay);
            }
            return GenDicFromList<int, Pay>(mPayDic, dbStoreList.listPay, typeof(Pay));
        }
		/// <summary>
		/// First of five PeakArena loaders, each with its own list and dictionary; this one clears
		/// and fills only mPeakArenaDic.
		/// </summary>
		public bool LoadPeakArena()
		{
            string tmpPath = dbPath + "PeakArena";
            mPeakArenaDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, PeakArena>(tmpPath, mPeakArenaDic, dbStoreList.listPeakArena, typeof(PeakArena));
            }

            if (dbStoreList.listPeakArena == null || dbStoreList.listPeakArena.Count == 0)
            {
                LoadXMLData<PeakArena>("PeakArena", dbStoreList.listPeakArena);
            }
            return GenDicFromList<int, PeakArena>(mPeakArenaDic, dbStoreList.listPeakArena, typeof(PeakArena));
        }
		/// <summary>
		/// PeakArenaBase rows keyed by int; running LoadPeakArena first or after has no effect on
		/// what this method passes to its helpers.
		/// </summary>
		public bool LoadPeakArenaBase()
		{
            string tmpPath = dbPath + "PeakArenaBase";
            mPeakArenaBaseDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, PeakArenaBase>(tmpPath, mPeakArenaBaseDic, dbStoreList.listPeakArenaBase, typeof(PeakArenaBase));
            }

            if (dbStoreList.listPeakArenaBase == null || dbStoreList.listPeakArenaBase.Count == 0)
            {
                LoadXMLData<PeakArenaBase>("PeakArenaBase", dbStoreList.listPeakArenaBase);
            }
            return GenDicFromList<int, PeakArenaBase>(mPeakArenaBaseDic, dbStoreList.listPeakArenaBase, typeof(PeakArenaBase));
        }
		/// <summary>
		/// Rebuilds mPeakArenaFormatDic; a non-empty listPeakArenaFormat skips LoadXMLData and goes
		/// straight to GenDicFromList.
		/// </summary>
		public bool LoadPeakArenaFormat()
		{
            string tmpPath = dbPath + "PeakArenaFormat";
            mPeakArenaFormatDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, PeakArenaFormat>(tmpPath, mPeakArenaFormatDic, dbStoreList.listPeakArenaFormat, typeof(PeakArenaFormat));
            }

            if (dbStoreList.listPeakArenaFormat == null || dbStoreList.listPeakArenaFormat.Count == 0)
            {
                LoadXMLData<PeakArenaFormat>("PeakArenaFormat", dbStoreList.listPeakArenaFormat);
            }
            return GenDicFromList<int, PeakArenaFormat>(mPeakArenaFormatDic, dbStoreList.listPeakArenaFormat, typeof(PeakArenaFormat));
        }
		/// <summary>
		/// Int-keyed load of PeakArenaMatch rows, with typeof(PeakArenaMatch) passed to whichever
		/// helper runs.
		/// </summary>
		public bool LoadPeakArenaMatch()
		{
            string tmpPath = dbPath + "PeakArenaMatch";
            mPeakArenaMatchDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, PeakArenaMatch>(tmpPath, mPeakArenaMatchDic, dbStoreList.listPeakArenaMatch, typeof(PeakArenaMatch));
            }

            if (dbStoreList.listPeakArenaMatch == null || dbStoreList.listPeakArenaMatch.Count == 0)
            {
                LoadXMLData<PeakArenaMatch>("PeakArenaMatch", dbStoreList.listPeakArenaMatch);
            }
            return GenDicFromList<int, PeakArenaMatch>(mPeakArenaMatchDic, dbStoreList.listPeakArenaMatch, typeof(PeakArenaMatch));
        }
		/// <summary>
		/// Last PeakArena loader; it returns the helper's bool for PeakArenaReward unchanged.
		/// </summary>
		public bool LoadPeakArenaReward()
		{
            string tmpPath = dbPath + "PeakArenaReward";
            mPeakArenaRewardDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, PeakArenaReward>(tmpPath, mPeakArenaRewardDic, dbStoreList.listPeakArenaReward, typeof(PeakArenaReward));
            }

            if (dbStoreList.listPeakArenaReward == null || dbStoreList.listPeakArenaReward.Count == 0)
            {
                LoadXMLData<PeakArenaReward>("PeakArenaReward", dbStoreList.listPeakArenaReward);
            }
            return GenDicFromList<int, PeakArenaReward>(mPeakArenaRewardDic, dbStoreList.listPeakArenaReward, typeof(PeakArenaReward));
        }
		/// <summary>
		/// Loads Plot rows into mPlotDic with int keys, independently of LoadPlotRole.
		/// </summary>
		public bool LoadPlot()
		{
            string tmpPath = dbPath + "Plot";
            mPlotDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, Plot>(tmpPath, mPlotDic, dbStoreList.listPlot, typeof(Plot));
            }

            if (dbStoreList.listPlot == null || dbStoreList.listPlot.Count == 0)
            {
                LoadXMLData<Plot>("Plot", dbStoreList.listPlot);
            }
            return GenDicFromList<int, Plot>(mPlotDic, dbStoreList.listPlot, typeof(Plot));
        }
		/// <summary>
		/// PlotRole rows go into their own int-keyed dictionary; a null listPlotRole leads to
		/// LoadXMLData before GenDicFromList runs.
		/// </summary>
		public bool LoadPlotRole()
		{
            string tmpPath = dbPath + "PlotRole";
            mPlotRoleDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, PlotRole>(tmpPath, mPlotRoleDic, dbStoreList.listPlotRole, typeof(PlotRole));
            }

            if (dbStoreList.listPlotRole == null || dbStoreList.listPlotRole.Count == 0)
            {
                LoadXMLData<PlotRole>("PlotRole", dbStoreList.listPlotRole);
            }
            return GenDicFromList<int, PlotRole>(mPlotRoleDic, dbStoreList.listPlotRole, typeof(PlotRole));
        }
		/// <summary>
		/// Rebuilds mPowerSetDic from PowerSet rows, clearing it first so a reload does not keep
		/// rows from an earlier call.
		/// </summary>
		public bool LoadPowerSet()
		{
            string tmpPath = dbPath + "PowerSet";
            mPowerSetDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, PowerSet>(tmpPath, mPowerSetDic, dbStoreList.listPowerSet, typeof(PowerSet));
            }

            if (dbStoreList.listPowerSet == null || dbStoreList.listPowerSet.Count == 0)
            {
                LoadXMLData<PowerSet>("PowerSet", dbStoreList.listPowerSet);
            }
            return GenDicFromList<int, PowerSet>(mPowerSetDic, dbStoreList.listPowerSet, typeof(PowerSet));
        }
		/// <summary>
		/// The first of two Promotions loaders; PromotionsBase is keyed by int and kept apart from
		/// PromotionsTurn.
		/// </summary>
		public bool LoadPromotionsBase()
		{
            string tmpPath = dbPath + "PromotionsBase";
            mPromotionsBaseDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, PromotionsBase>(tmpPath, mPromotionsBaseDic, dbStoreList.listPromotionsBase, typeof(PromotionsBase));
            }

            if (dbStoreList.listPromotionsBase == null || dbStoreList.listPromotionsBase.Count == 0)
            {
                LoadXMLData<PromotionsBase>("PromotionsBase", dbStoreList.listPromotionsBase);
            }
            return GenDicFromList<int, PromotionsBase>(mPromotionsBaseDic, dbStoreList.listPromotionsBase, typeof(PromotionsBase));
        }
		/// <summary>
		/// PromotionsTurn rows into mPromotionsTurnDic, following the same clear, branch, then
		/// build order as the other loaders.
		/// </summary>
		public bool LoadPromotionsTurn()
		{
            string tmpPath = dbPath + "PromotionsTurn";
            mPromotionsTurnDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, PromotionsTurn>(tmpPath, mPromotionsTurnDic, dbStoreList.listPromotionsTurn, typeof(PromotionsTurn));
            }

            if (dbStoreList.listPromotionsTurn == null || dbStoreList.listPromotionsTurn.Count == 0)
            {
                LoadXMLData<PromotionsTurn>("PromotionsTurn", dbStoreList.listPromotionsTurn);
            }
            return GenDicFromList<int, PromotionsTurn>(mPromotionsTurnDic, dbStoreList.listPromotionsTurn, typeof(PromotionsTurn));
        }
		/// <summary>
		/// Int-keyed load of PushMessages; the path dbPath + "PushMessages" matters only when
		/// loadFromXML is true.
		/// </summary>
		public bool LoadPushMessages()
		{
            string tmpPath = dbPath + "PushMessages";
            mPushMessagesDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, PushMessages>(tmpPath, mPushMessagesDic, dbStoreList.listPushMessages, typeof(PushMessages));
            }

            if (dbStoreList.listPushMessages == null || dbStoreList.listPushMessages.Count == 0)
            {
                LoadXMLData<PushMessages>("PushMessages", dbStoreList.listPushMessages);
            }
            return GenDicFromList<int, PushMessages>(mPushMessagesDic, dbStoreList.listPushMessages, typeof(PushMessages));
        }
		/// <summary>
		/// Last loader in this file; it rebuilds the int-keyed mQuenchPropDic from QuenchProp rows
		/// by the same two routes as the others.
		/// </summary>
		public bool LoadQuenchProp()
		{
            string tmpPath = dbPath + "QuenchProp";
            mQuenchPropDic.Clear();
            if (loadFromXML)
            {
                return LoadCommon<int, QuenchProp>(tmpPath, mQuenchPropDic, dbStoreList.listQuenchProp, typeof(QuenchProp));
            }

            // As in every loader here, an empty listQuenchProp is treated the same as a null one,
            // and both lead to LoadXMLData.
            if (dbStoreList.listQuenchProp == null || dbStoreList.listQuenchProp.Count == 0)
            {
                LoadXMLData<QuenchProp>("QuenchProp", dbStoreList.listQuenchProp);
            }
            // Runs whether or not LoadXMLData was called, so the method's result depends only on
            // GenDicFromList on this route.
            return GenDicFromList<int, QuenchProp>(mQuenchPropDic, dbStoreList.listQuenchProp, typeof(QuenchProp));
        }
	}
}
