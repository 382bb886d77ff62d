/*
 * Fills a set of int-keyed lookup dictionaries, one per data table, choosing one of two routes for
 * each table from the shared loadFromXML flag. With the flag set, a method builds a path from
 * dbPath and the table name, then passes that path, its dictionary, the matching list on
 * dbStoreList and the row type to LoadCommon, and returns its result. With the flag clear, it
 * keeps the dbStoreList list if that list already holds rows, calls LoadXMLData with the bare
 * table name when the list is null or empty, and then returns what GenDicFromList reports. Every
 * method clears its dictionary first, so each call starts from an empty dictionary. The methods
 * share dbPath, loadFromXML and dbStoreList, but none calls another, so they can run in any order.
 */
using UnityEngine;

namespace SanGuo.DB
{
    public partial class DBStore
    {
        /// <summary>
        /// Every Load method here has this shape and returns a bool taken straight from one helper:
        /// LoadCommon on the loadFromXML route, or GenDicFromList on the other. Callers see
        /// whatever those helpers report, because this method adds no checks of its own.
        /// </summary>
        public bool LoadErrorcode()
        {
            // Plain string concatenation with no separator added: with dbPath set to "Data/", path
            // becomes "Data/Errorcode". Only the loadFromXML route reads this value; the other
            // route passes the bare table name to LoadXMLData instead.
            string path = dbPath + "Errorcode";
            // Clearing before the branch means neither helper starts from rows left over from an
            // earlier call. If this moved after the branch, it would wipe whatever the helper had
            // just filled in.
            mErrorcodeDic.Clear();

            // loadFromXML is read again on every call, so changing it between two calls switches
            // the route of the next load and leaves the lists already held in dbStoreList
            // untouched.
            if (loadFromXML)
            {
                // The two type arguments and the typeof argument all name the same row type. int
                // is the key type used by every loader in this file.
                return LoadCommon<int, Errorcode>(path, mErrorcodeDic, dbStoreList.listErrorcode, typeof(Errorcode));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listErrorcode != null && dbStoreList.listErrorcode.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.Errorcode>("Errorcode", dbStoreList.listErrorcode);
                }

				// This line runs both when rows were already cached and right after LoadXMLData
				// runs. A second call on this route therefore rebuilds the dictionary from the
				// list already held and does not read the resource again.
				return GenDicFromList<int, Errorcode>(mErrorcodeDic, dbStoreList.listErrorcode, typeof(Errorcode));

            }



        }

        /// <summary>
        /// The string "EventRecruit" appears twice, in the path and in the LoadXMLData call.
        /// Renaming the table means changing both, together with the field names that carry it.
        /// </summary>
        public bool LoadEventRecruit()
        {
            // Built on every call, but only used if loadFromXML is true; the else route never
            // reads it.
            string path = dbPath + "EventRecruit";
            mEventRecruitDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, EventRecruit>(path, mEventRecruitDic, dbStoreList.listEventRecruit, typeof(EventRecruit));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listEventRecruit != null && dbStoreList.listEventRecruit.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.EventRecruit>("EventRecruit", dbStoreList.listEventRecruit);
                }

				// When listEventRecruit already had rows, LoadXMLData was skipped, and this call
				// alone produces the result.
				return GenDicFromList<int, EventRecruit>(mEventRecruitDic, dbStoreList.listEventRecruit, typeof(EventRecruit));

            }



        }

        /// <summary>
        /// Same two-route loader, for the "Exchange" table and its int-keyed dictionary.
        /// </summary>
        public bool LoadExchange()
        {
            string path = dbPath + "Exchange";
            // The dictionary is emptied on the loadFromXML route too, where LoadCommon receives it
            // already cleared.
            mExchangeDic.Clear();

            if (loadFromXML)
            {
                // Returning here means the cached-list check and GenDicFromList below never run on
                // this route.
                return LoadCommon<int, Exchange>(path, mExchangeDic, dbStoreList.listExchange, typeof(Exchange));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listExchange != null && dbStoreList.listExchange.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.Exchange>("Exchange", dbStoreList.listExchange);
                }

				return GenDicFromList<int, Exchange>(mExchangeDic, dbStoreList.listExchange, typeof(Exchange));

            }



        }

        /// <summary>
        /// Loads "ExchangeBase" independently of LoadExchange. The two share no state here beyond
        /// dbPath, loadFromXML and dbStoreList.
        /// </summary>
        public bool LoadExchangeBase()
        {
            string path = dbPath + "ExchangeBase";
            mExchangeBaseDic.Clear();

            // When this is true, the check on listExchangeBase is skipped entirely; the list is
            // still passed to LoadCommon along with the dictionary.
            if (loadFromXML)
            {
                return LoadCommon<int, ExchangeBase>(path, mExchangeBaseDic, dbStoreList.listExchangeBase, typeof(ExchangeBase));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listExchangeBase != null && dbStoreList.listExchangeBase.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.ExchangeBase>("ExchangeBase", dbStoreList.listExchangeBase);
                }

				// The type arguments int and ExchangeBase must stay in step with the declared
				// types of mExchangeBaseDic and listExchangeBase.
				return GenDicFromList<int, ExchangeBase>(mExchangeBaseDic, dbStoreList.listExchangeBase, typeof(ExchangeBase));

            }



        }

        /// <summary>
        /// Loads the "FemaleFirstName" table by whichever route loadFromXML selects.
        /// </summary>
        public bool LoadFemaleFirstName()
        {
            // Example: with dbPath "Data/", path is "Data/FemaleFirstName". The separator has to
            // be part of dbPath already, because none is added here.
            string path = dbPath + "FemaleFirstName";
            mFemaleFirstNameDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, FemaleFirstName>(path, mFemaleFirstNameDic, dbStoreList.listFemaleFirstName, typeof(FemaleFirstName));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listFemaleFirstName != null && dbStoreList.listFemaleFirstName.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.FemaleFirstName>("FemaleFirstName", dbStoreList.listFemaleFirstName);
                }

				// The list passed here is the same object LoadXMLData was given, so anything
				// LoadXMLData put into it is visible here.
				return GenDicFromList<int, FemaleFirstName>(mFemaleFirstNameDic, dbStoreList.listFemaleFirstName, typeof(FemaleFirstName));

            }



        }

        /// <summary>
        /// The result reflects only the "FightBorn" table; a false here does not stop any other
        /// loader from running.
        /// </summary>
        public bool LoadFightBorn()
        {
            string path = dbPath + "FightBorn";
            // Any rows from a previous call are gone from this point, whichever route follows.
            mFightBornDic.Clear();

            if (loadFromXML)
            {
                // The path string is passed only to this helper; LoadXMLData on the other route
                // takes the plain name "FightBorn".
                return LoadCommon<int, FightBorn>(path, mFightBornDic, dbStoreList.listFightBorn, typeof(FightBorn));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listFightBorn != null && dbStoreList.listFightBorn.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.FightBorn>("FightBorn", dbStoreList.listFightBorn);
                }

				// Reached whether or not listFightBorn was cached; the nested check above only
				// decides if LoadXMLData runs first.
				return GenDicFromList<int, FightBorn>(mFightBornDic, dbStoreList.listFightBorn, typeof(FightBorn));

            }



        }

        /// <summary>
        /// The order inside the method matters: clear first, then either LoadCommon alone, or
        /// LoadXMLData if needed followed by GenDicFromList.
        /// </summary>
        public bool LoadFightSet()
        {
            string path = dbPath + "FightSet";
            // From here mFightSetDic stays empty until a helper fills it, so calling this method
            // always discards its earlier contents.
            mFightSetDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, FightSet>(path, mFightSetDic, dbStoreList.listFightSet, typeof(FightSet));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listFightSet != null && dbStoreList.listFightSet.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.FightSet>("FightSet", dbStoreList.listFightSet);
                }

				// On this route the bool depends only on GenDicFromList. The outcome of
				// LoadXMLData, when it ran, is not checked.
				return GenDicFromList<int, FightSet>(mFightSetDic, dbStoreList.listFightSet, typeof(FightSet));

            }



        }

        /// <summary>
        /// Loads the "Form" table; its structure matches every other loader in this file.
        /// </summary>
        public bool LoadForm()
        {
            string path = dbPath + "Form";
            mFormDic.Clear();

            // Both sides of this if end in a return, so nothing after the if/else runs.
            if (loadFromXML)
            {
                return LoadCommon<int, Form>(path, mFormDic, dbStoreList.listForm, typeof(Form));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listForm != null && dbStoreList.listForm.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.Form>("Form", dbStoreList.listForm);
                }

				// This runs whether the nested check found cached rows or not, so the dictionary
				// is rebuilt on every call.
				return GenDicFromList<int, Form>(mFormDic, dbStoreList.listForm, typeof(Form));

            }



        }

        /// <summary>
        /// Loads "FormRestrict". The string, the list field and the dictionary field must all refer
        /// to the same table.
        /// </summary>
        public bool LoadFormRestrict()
        {
            // Example: with dbPath "Data/", this gives "Data/FormRestrict".
            string path = dbPath + "FormRestrict";
            mFormRestrictDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, FormRestrict>(path, mFormRestrictDic, dbStoreList.listFormRestrict, typeof(FormRestrict));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listFormRestrict != null && dbStoreList.listFormRestrict.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.FormRestrict>("FormRestrict", dbStoreList.listFormRestrict);
                }

				// Any row type whose list and dictionary follow this naming can use the same
				// three-argument call.
				return GenDicFromList<int, FormRestrict>(mFormRestrictDic, dbStoreList.listFormRestrict, typeof(FormRestrict));

            }



        }

        /// <summary>
        /// The "FragConvert" loader. Calling it twice on the non-XML route reuses the cached list
        /// the second time.
        /// </summary>
        public bool LoadFragConvert()
        {
            string path = dbPath + "FragConvert";
            mFragConvertDic.Clear();

            if (loadFromXML)
            {
                // The result of LoadCommon is passed through unchanged.
                return LoadCommon<int, FragConvert>(path, mFragConvertDic, dbStoreList.listFragConvert, typeof(FragConvert));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listFragConvert != null && dbStoreList.listFragConvert.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.FragConvert>("FragConvert", dbStoreList.listFragConvert);
                }

				// This is the only call on this route whose result reaches the caller.
				return GenDicFromList<int, FragConvert>(mFragConvertDic, dbStoreList.listFragConvert, typeof(FragConvert));

            }



        }

        /// <summary>
        /// Loads "Function" by either route. The method name and table string match here, as they
        /// do in every loader.
        /// </summary>
        public bool LoadFunction()
        {
            string path = dbPath + "Function";
            // Cleared before the branch, so if no rows are added the dictionary is left empty, not
            // stale.
            mFunctionDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, Function>(path, mFunctionDic, dbStoreList.listFunction, typeof(Function));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listFunction != null && dbStoreList.listFunction.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.Function>("Function", dbStoreList.listFunction);
                }

				// Reached after the cache check; listFunction is the same instance stored on
				// dbStoreList.
				return GenDicFromList<int, Function>(mFunctionDic, dbStoreList.listFunction, typeof(Function));

            }



        }

        /// <summary>
        /// Loads the "FunctionOpen" table into mFunctionOpenDic.
        /// </summary>
        public bool LoadFunctionOpen()
        {
            string path = dbPath + "FunctionOpen";
            mFunctionOpenDic.Clear();

            // Only this flag decides between a path-based load and the cached-list route.
            if (loadFromXML)
            {
                return LoadCommon<int, FunctionOpen>(path, mFunctionOpenDic, dbStoreList.listFunctionOpen, typeof(FunctionOpen));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listFunctionOpen != null && dbStoreList.listFunctionOpen.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.FunctionOpen>("FunctionOpen", dbStoreList.listFunctionOpen);
                }

				// The dictionary is built from the shared list, so changes made to
				// dbStoreList.listFunctionOpen before this call show up in the result.
				return GenDicFromList<int, FunctionOpen>(mFunctionOpenDic, dbStoreList.listFunctionOpen, typeof(FunctionOpen));

            }



        }

        /// <summary>
        /// The "Fund" loader follows the same clear, branch and return sequence.
        /// </summary>
        public bool LoadFund()
        {
            // Example: with dbPath "Data/", this becomes "Data/Fund".
            string path = dbPath + "Fund";
            mFundDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, Fund>(path, mFundDic, dbStoreList.listFund, typeof(Fund));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listFund != null && dbStoreList.listFund.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.Fund>("Fund", dbStoreList.listFund);
                }

				// A second call on this route does not reload from resources while listFund still
				// holds rows.
				return GenDicFromList<int, Fund>(mFundDic, dbStoreList.listFund, typeof(Fund));

            }



        }

        /// <summary>
        /// Loads "FundBase", which is a separate table from "Fund" with its own list and
        /// dictionary.
        /// </summary>
        public bool LoadFundBase()
        {
            string path = dbPath + "FundBase";
            // Clearing mFundBaseDic has no effect on mFundDic or any other dictionary.
            mFundBaseDic.Clear();

            if (loadFromXML)
            {
                // The list is passed by reference, so it is the same listFundBase that the other
                // route checks.
                return LoadCommon<int, FundBase>(path, mFundBaseDic, dbStoreList.listFundBase, typeof(FundBase));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listFundBase != null && dbStoreList.listFundBase.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.FundBase>("FundBase", dbStoreList.listFundBase);
                }

				// Returns the bool from GenDicFromList for this table only.
				return GenDicFromList<int, FundBase>(mFundBaseDic, dbStoreList.listFundBase, typeof(FundBase));

            }



        }

        /// <summary>
        /// The "Gem" loader; it clears, branches on loadFromXML, and returns one helper's result.
        /// </summary>
        public bool LoadGem()
        {
            string path = dbPath + "Gem";
            mGemDic.Clear();

            if (loadFromXML)
            {
                // The type argument Gem and typeof(Gem) must name the same type.
                return LoadCommon<int, Gem>(path, mGemDic, dbStoreList.listGem, typeof(Gem));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGem != null && dbStoreList.listGem.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.Gem>("Gem", dbStoreList.listGem);
                }

				// Runs on every non-XML call, whether or not LoadXMLData was skipped.
				return GenDicFromList<int, Gem>(mGemDic, dbStoreList.listGem, typeof(Gem));

            }



        }

        /// <summary>
        /// Loads the "Growing" table by either route.
        /// </summary>
        public bool LoadGrowing()
        {
            // Example: with dbPath "Data/", path is "Data/Growing".
            string path = dbPath + "Growing";
            mGrowingDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, Growing>(path, mGrowingDic, dbStoreList.listGrowing, typeof(Growing));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGrowing != null && dbStoreList.listGrowing.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.Growing>("Growing", dbStoreList.listGrowing);
                }

				// If listGrowing was already populated, this rebuilds mGrowingDic from it without
				// touching resources.
				return GenDicFromList<int, Growing>(mGrowingDic, dbStoreList.listGrowing, typeof(Growing));

            }



        }

        /// <summary>
        /// The "GuideStep" loader, independent of the "GuideSubStep" loader below.
        /// </summary>
        public bool LoadGuideStep()
        {
            string path = dbPath + "GuideStep";
            // Only mGuideStepDic is cleared; mGuideSubStepDic is untouched.
            mGuideStepDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, GuideStep>(path, mGuideStepDic, dbStoreList.listGuideStep, typeof(GuideStep));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuideStep != null && dbStoreList.listGuideStep.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuideStep>("GuideStep", dbStoreList.listGuideStep);
                }

				// The bool here comes from GenDicFromList alone.
				return GenDicFromList<int, GuideStep>(mGuideStepDic, dbStoreList.listGuideStep, typeof(GuideStep));

            }



        }

        /// <summary>
        /// Loads "GuideSubStep" into its own dictionary.
        /// </summary>
        public bool LoadGuideSubStep()
        {
            string path = dbPath + "GuideSubStep";
            mGuideSubStepDic.Clear();

            if (loadFromXML)
            {
                // This branch returns immediately, so the cache check below is not consulted.
                return LoadCommon<int, GuideSubStep>(path, mGuideSubStepDic, dbStoreList.listGuideSubStep, typeof(GuideSubStep));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuideSubStep != null && dbStoreList.listGuideSubStep.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuideSubStep>("GuideSubStep", dbStoreList.listGuideSubStep);
                }

				// Uses the same list instance that the cache check and LoadXMLData saw.
				return GenDicFromList<int, GuideSubStep>(mGuideSubStepDic, dbStoreList.listGuideSubStep, typeof(GuideSubStep));

            }



        }

        /// <summary>
        /// The "GuildBase" loader, first of a run of loaders for tables whose names begin with
        /// "Guild"; each has its own list and dictionary.
        /// </summary>
        public bool LoadGuildBase()
        {
            string path = dbPath + "GuildBase";
            mGuildBaseDic.Clear();

            // Switching loadFromXML changes the route for every loader in this file together,
            // because they all read the same field.
            if (loadFromXML)
            {
                return LoadCommon<int, GuildBase>(path, mGuildBaseDic, dbStoreList.listGuildBase, typeof(GuildBase));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuildBase != null && dbStoreList.listGuildBase.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuildBase>("GuildBase", dbStoreList.listGuildBase);
                }

				// On a repeated call the cached listGuildBase is reused and only the dictionary is
				// rebuilt.
				return GenDicFromList<int, GuildBase>(mGuildBaseDic, dbStoreList.listGuildBase, typeof(GuildBase));

            }



        }

        /// <summary>
        /// Loads "GuildBattleChat" by whichever route loadFromXML selects.
        /// </summary>
        public bool LoadGuildBattleChat()
        {
            // Example: with dbPath "Data/", this gives "Data/GuildBattleChat".
            string path = dbPath + "GuildBattleChat";
            mGuildBattleChatDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, GuildBattleChat>(path, mGuildBattleChatDic, dbStoreList.listGuildBattleChat, typeof(GuildBattleChat));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuildBattleChat != null && dbStoreList.listGuildBattleChat.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuildBattleChat>("GuildBattleChat", dbStoreList.listGuildBattleChat);
                }

				// This line runs on the non-XML route whether or not LoadXMLData ran first.
				return GenDicFromList<int, GuildBattleChat>(mGuildBattleChatDic, dbStoreList.listGuildBattleChat, typeof(GuildBattleChat));

            }



        }

        /// <summary>
        /// The "GuildBattleCity" loader; it has the same shape as the rest.
        /// </summary>
        public bool LoadGuildBattleCity()
        {
            string path = dbPath + "GuildBattleCity";
            // Any rows from an earlier call are dropped here, before either helper runs.
            mGuildBattleCityDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, GuildBattleCity>(path, mGuildBattleCityDic, dbStoreList.listGuildBattleCity, typeof(GuildBattleCity));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuildBattleCity != null && dbStoreList.listGuildBattleCity.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuildBattleCity>("GuildBattleCity", dbStoreList.listGuildBattleCity);
                }

				// Returns GenDicFromList's bool directly.
				return GenDicFromList<int, GuildBattleCity>(mGuildBattleCityDic, dbStoreList.listGuildBattleCity, typeof(GuildBattleCity));

            }


   
        }

        /// <summary>
        /// Loads "GuildBattleFight" into mGuildBattleFightDic.
        /// </summary>
        public bool LoadGuildBattleFight()
        {
            string path = dbPath + "GuildBattleFight";
            mGuildBattleFightDic.Clear();

            if (loadFromXML)
            {
                // The path, dictionary, list and row type all refer to the "GuildBattleFight"
                // table.
                return LoadCommon<int, GuildBattleFight>(path, mGuildBattleFightDic, dbStoreList.listGuildBattleFight, typeof(GuildBattleFight));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuildBattleFight != null && dbStoreList.listGuildBattleFight.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuildBattleFight>("GuildBattleFight", dbStoreList.listGuildBattleFight);
                }

				// The dictionary is rebuilt from listGuildBattleFight on every non-XML call.
				return GenDicFromList<int, GuildBattleFight>(mGuildBattleFightDic, dbStoreList.listGuildBattleFight, typeof(GuildBattleFight));

            }



        }

        /// <summary>
        /// The "GuildBattlePersonRank" loader, separate from "GuildBattleRank" and
        /// "GuildBattleSeverPersonRank".
        /// </summary>
        public bool LoadGuildBattlePersonRank()
        {
            // Example: with dbPath "Data/", path is "Data/GuildBattlePersonRank".
            string path = dbPath + "GuildBattlePersonRank";
            mGuildBattlePersonRankDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, GuildBattlePersonRank>(path, mGuildBattlePersonRankDic, dbStoreList.listGuildBattlePersonRank, typeof(GuildBattlePersonRank));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuildBattlePersonRank != null && dbStoreList.listGuildBattlePersonRank.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuildBattlePersonRank>("GuildBattlePersonRank", dbStoreList.listGuildBattlePersonRank);
                }

				// Reached after the optional resource load; the result belongs to this table only.
				return GenDicFromList<int, GuildBattlePersonRank>(mGuildBattlePersonRankDic, dbStoreList.listGuildBattlePersonRank, typeof(GuildBattlePersonRank));

            }



        }

        /// <summary>
        /// Loads "GuildBattleRank" by either route.
        /// </summary>
        public bool LoadGuildBattleRank()
        {
            string path = dbPath + "GuildBattleRank";
            mGuildBattleRankDic.Clear();

            // When true, the list check is skipped and LoadCommon receives the path instead.
            if (loadFromXML)
            {
                return LoadCommon<int, GuildBattleRank>(path, mGuildBattleRankDic, dbStoreList.listGuildBattleRank, typeof(GuildBattleRank));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuildBattleRank != null && dbStoreList.listGuildBattleRank.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuildBattleRank>("GuildBattleRank", dbStoreList.listGuildBattleRank);
                }

				// Uses the shared listGuildBattleRank, which stays cached on dbStoreList after the
				// first successful load.
				return GenDicFromList<int, GuildBattleRank>(mGuildBattleRankDic, dbStoreList.listGuildBattleRank, typeof(GuildBattleRank));

            }



        }

        /// <summary>
        /// Loads "GuildBattleSeverPersonRank", using that spelling in the path, the LoadXMLData
        /// call and both field names.
        /// </summary>
        public bool LoadGuildBattleSeverPersonRank()
        {
            string path = dbPath + "GuildBattleSeverPersonRank";
            // Clears only this table's dictionary.
            mGuildBattleSeverPersonRankDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, GuildBattleSeverPersonRank>(path, mGuildBattleSeverPersonRankDic, dbStoreList.listGuildBattleSeverPersonRank, typeof(GuildBattleSeverPersonRank));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuildBattleSeverPersonRank != null && dbStoreList.listGuildBattleSeverPersonRank.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuildBattleSeverPersonRank>("GuildBattleSeverPersonRank", dbStoreList.listGuildBattleSeverPersonRank);
                }

				// The type argument and the typeof argument both name GuildBattleSeverPersonRank.
				return GenDicFromList<int, GuildBattleSeverPersonRank>(mGuildBattleSeverPersonRankDic, dbStoreList.listGuildBattleSeverPersonRank, typeof(GuildBattleSeverPersonRank));

            }



        }

        /// <summary>
        /// The "GuildChapter" loader, separate from "GuildChapterFight" below.
        /// </summary>
        public bool LoadGuildChapter()
        {
            string path = dbPath + "GuildChapter";
            mGuildChapterDic.Clear();

            if (loadFromXML)
            {
                // The value returned by LoadCommon becomes this method's result.
                return LoadCommon<int, GuildChapter>(path, mGuildChapterDic, dbStoreList.listGuildChapter, typeof(GuildChapter));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuildChapter != null && dbStoreList.listGuildChapter.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuildChapter>("GuildChapter", dbStoreList.listGuildChapter);
                }

				// Rebuilds mGuildChapterDic from the cached or freshly loaded list.
				return GenDicFromList<int, GuildChapter>(mGuildChapterDic, dbStoreList.listGuildChapter, typeof(GuildChapter));

            }



        }

        /// <summary>
        /// Loads "GuildChapterFight".
        /// </summary>
        public bool LoadGuildChapterFight()
        {
            // Example: with dbPath "Data/", this gives "Data/GuildChapterFight".
            string path = dbPath + "GuildChapterFight";
            mGuildChapterFightDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, GuildChapterFight>(path, mGuildChapterFightDic, dbStoreList.listGuildChapterFight, typeof(GuildChapterFight));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuildChapterFight != null && dbStoreList.listGuildChapterFight.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuildChapterFight>("GuildChapterFight", dbStoreList.listGuildChapterFight);
                }

				// This is the only result that the non-XML route reports.
				return GenDicFromList<int, GuildChapterFight>(mGuildChapterFightDic, dbStoreList.listGuildChapterFight, typeof(GuildChapterFight));

            }



        }

        /// <summary>
        /// The "GuildDungeon" loader; three related loaders follow with their own fields.
        /// </summary>
        public bool LoadGuildDungeon()
        {
            string path = dbPath + "GuildDungeon";
            // Emptying mGuildDungeonDic leaves mGuildDungeonAwardDic, mGuildDungeonBossDic and
            // mGuildDungeonSpotDic untouched.
            mGuildDungeonDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, GuildDungeon>(path, mGuildDungeonDic, dbStoreList.listGuildDungeon, typeof(GuildDungeon));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuildDungeon != null && dbStoreList.listGuildDungeon.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuildDungeon>("GuildDungeon", dbStoreList.listGuildDungeon);
                }

				// Runs after the cache check on every non-XML call.
				return GenDicFromList<int, GuildDungeon>(mGuildDungeonDic, dbStoreList.listGuildDungeon, typeof(GuildDungeon));

            }



        }

        /// <summary>
        /// Loads "GuildDungeonAward" by either route.
        /// </summary>
        public bool LoadGuildDungeonAward()
        {
            string path = dbPath + "GuildDungeonAward";
            mGuildDungeonAwardDic.Clear();

            if (loadFromXML)
            {
                // This branch returns at once, so GenDicFromList is not reached.
                return LoadCommon<int, GuildDungeonAward>(path, mGuildDungeonAwardDic, dbStoreList.listGuildDungeonAward, typeof(GuildDungeonAward));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuildDungeonAward != null && dbStoreList.listGuildDungeonAward.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuildDungeonAward>("GuildDungeonAward", dbStoreList.listGuildDungeonAward);
                }

				// The dictionary is rebuilt from listGuildDungeonAward even when that list was
				// already cached.
				return GenDicFromList<int, GuildDungeonAward>(mGuildDungeonAwardDic, dbStoreList.listGuildDungeonAward, typeof(GuildDungeonAward));

            }



        }

        /// <summary>
        /// The "GuildDungeonBoss" loader.
        /// </summary>
        public bool LoadGuildDungeonBoss()
        {
            // Example: with dbPath "Data/", path is "Data/GuildDungeonBoss".
            string path = dbPath + "GuildDungeonBoss";
            mGuildDungeonBossDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, GuildDungeonBoss>(path, mGuildDungeonBossDic, dbStoreList.listGuildDungeonBoss, typeof(GuildDungeonBoss));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuildDungeonBoss != null && dbStoreList.listGuildDungeonBoss.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuildDungeonBoss>("GuildDungeonBoss", dbStoreList.listGuildDungeonBoss);
                }

				// Returns GenDicFromList's result for this table.
				return GenDicFromList<int, GuildDungeonBoss>(mGuildDungeonBossDic, dbStoreList.listGuildDungeonBoss, typeof(GuildDungeonBoss));

            }



        }

        /// <summary>
        /// Loads "GuildDungeonSpot".
        /// </summary>
        public bool LoadGuildDungeonSpot()
        {
            string path = dbPath + "GuildDungeonSpot";
            mGuildDungeonSpotDic.Clear();

            // Read per call; it selects between the path route and the list route.
            if (loadFromXML)
            {
                return LoadCommon<int, GuildDungeonSpot>(path, mGuildDungeonSpotDic, dbStoreList.listGuildDungeonSpot, typeof(GuildDungeonSpot));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuildDungeonSpot != null && dbStoreList.listGuildDungeonSpot.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuildDungeonSpot>("GuildDungeonSpot", dbStoreList.listGuildDungeonSpot);
                }

				// The list here is the same instance LoadXMLData received.
				return GenDicFromList<int, GuildDungeonSpot>(mGuildDungeonSpotDic, dbStoreList.listGuildDungeonSpot, typeof(GuildDungeonSpot));

            }



        }

        /// <summary>
        /// The "GuildFlag" loader, separate from "GuildFlagLv".
        /// </summary>
        public bool LoadGuildFlag()
        {
            string path = dbPath + "GuildFlag";
            // Clearing here affects only mGuildFlagDic.
            mGuildFlagDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, GuildFlag>(path, mGuildFlagDic, dbStoreList.listGuildFlag, typeof(GuildFlag));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuildFlag != null && dbStoreList.listGuildFlag.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuildFlag>("GuildFlag", dbStoreList.listGuildFlag);
                }

				// A repeated call reuses the cached listGuildFlag.
				return GenDicFromList<int, GuildFlag>(mGuildFlagDic, dbStoreList.listGuildFlag, typeof(GuildFlag));

            }



        }

        /// <summary>
        /// Loads "GuildFlagLv".
        /// </summary>
        public bool LoadGuildFlagLv()
        {
            string path = dbPath + "GuildFlagLv";
            mGuildFlagLvDic.Clear();

            if (loadFromXML)
            {
                // The int key type matches every other loader here.
                return LoadCommon<int, GuildFlagLv>(path, mGuildFlagLvDic, dbStoreList.listGuildFlagLv, typeof(GuildFlagLv));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuildFlagLv != null && dbStoreList.listGuildFlagLv.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuildFlagLv>("GuildFlagLv", dbStoreList.listGuildFlagLv);
                }

				// Runs whether or not LoadXMLData was needed.
				return GenDicFromList<int, GuildFlagLv>(mGuildFlagLvDic, dbStoreList.listGuildFlagLv, typeof(GuildFlagLv));

            }



        }

        /// <summary>
        /// The "GuildLog" loader.
        /// </summary>
        public bool LoadGuildLog()
        {
            // Example: with dbPath "Data/", this gives "Data/GuildLog".
            string path = dbPath + "GuildLog";
            mGuildLogDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, GuildLog>(path, mGuildLogDic, dbStoreList.listGuildLog, typeof(GuildLog));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuildLog != null && dbStoreList.listGuildLog.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuildLog>("GuildLog", dbStoreList.listGuildLog);
                }

				// Rebuilds mGuildLogDic from listGuildLog on each non-XML call.
				return GenDicFromList<int, GuildLog>(mGuildLogDic, dbStoreList.listGuildLog, typeof(GuildLog));

            }



        }

        /// <summary>
        /// Loads "GuildLv" by either route.
        /// </summary>
        public bool LoadGuildLv()
        {
            string path = dbPath + "GuildLv";
            // Earlier rows are dropped before either helper runs.
            mGuildLvDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, GuildLv>(path, mGuildLvDic, dbStoreList.listGuildLv, typeof(GuildLv));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuildLv != null && dbStoreList.listGuildLv.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuildLv>("GuildLv", dbStoreList.listGuildLv);
                }

				// The bool returned reflects only GenDicFromList.
				return GenDicFromList<int, GuildLv>(mGuildLvDic, dbStoreList.listGuildLv, typeof(GuildLv));

            }



        }

        /// <summary>
        /// The "GuildMember" loader.
        /// </summary>
        public bool LoadGuildMember()
        {
            string path = dbPath + "GuildMember";
            mGuildMemberDic.Clear();

            if (loadFromXML)
            {
                // LoadCommon receives the cleared mGuildMemberDic and the shared listGuildMember.
                return LoadCommon<int, GuildMember>(path, mGuildMemberDic, dbStoreList.listGuildMember, typeof(GuildMember));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuildMember != null && dbStoreList.listGuildMember.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuildMember>("GuildMember", dbStoreList.listGuildMember);
                }

				// Reached after the optional resource load.
				return GenDicFromList<int, GuildMember>(mGuildMemberDic, dbStoreList.listGuildMember, typeof(GuildMember));

            }



        }

        /// <summary>
        /// Loads "GuildQualifiction", using that spelling in the path, the LoadXMLData call and
        /// both field names.
        /// </summary>
        public bool LoadGuildQualifiction()
        {
            // Example: with dbPath "Data/", path is "Data/GuildQualifiction".
            string path = dbPath + "GuildQualifiction";
            mGuildQualifictionDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, GuildQualifiction>(path, mGuildQualifictionDic, dbStoreList.listGuildQualifiction, typeof(GuildQualifiction));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listGuildQualifiction != null && dbStoreList.listGuildQualifiction.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.GuildQualifiction>("GuildQualifiction", dbStoreList.listGuildQualifiction);
                }

				// The dictionary is rebuilt from the cached or newly loaded list.
				return GenDicFromList<int, GuildQualifiction>(mGuildQualifictionDic, dbStoreList.listGuildQualifiction, typeof(GuildQualifiction));

            }



        }

        /// <summary>
        /// The "Hero" loader, first of a run of loaders for tables whose names begin with "Hero";
        /// each keeps its own list and dictionary.
        /// </summary>
        public bool LoadHero()
        {
            string path = dbPath + "Hero";
            // Only mHeroDic is cleared; the other Hero-prefixed dictionaries are untouched.
            mHeroDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, Hero>(path, mHeroDic, dbStoreList.listHero, typeof(Hero));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listHero != null && dbStoreList.listHero.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.Hero>("Hero", dbStoreList.listHero);
                }

				// On a second non-XML call, listHero is reused and not reloaded.
				return GenDicFromList<int, Hero>(mHeroDic, dbStoreList.listHero, typeof(Hero));

            }



        }

        /// <summary>
        /// Loads "HeroBase", which is separate from "Hero".
        /// </summary>
        public bool LoadHeroBase()
        {
            string path = dbPath + "HeroBase";
            mHeroBaseDic.Clear();

            // When set, the cached-list check is skipped for this table.
            if (loadFromXML)
            {
                return LoadCommon<int, HeroBase>(path, mHeroBaseDic, dbStoreList.listHeroBase, typeof(HeroBase));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listHeroBase != null && dbStoreList.listHeroBase.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.HeroBase>("HeroBase", dbStoreList.listHeroBase);
                }

				// Returns GenDicFromList's result for "HeroBase".
				return GenDicFromList<int, HeroBase>(mHeroBaseDic, dbStoreList.listHeroBase, typeof(HeroBase));

            }



        }

        /// <summary>
        /// The "HeroExp" loader.
        /// </summary>
        public bool LoadHeroExp()
        {
            // Example: with dbPath "Data/", this gives "Data/HeroExp".
            string path = dbPath + "HeroExp";
            mHeroExpDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, HeroExp>(path, mHeroExpDic, dbStoreList.listHeroExp, typeof(HeroExp));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listHeroExp != null && dbStoreList.listHeroExp.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.HeroExp>("HeroExp", dbStoreList.listHeroExp);
                }

				// This runs after LoadXMLData, or in its place when listHeroExp already holds
				// rows.
				return GenDicFromList<int, HeroExp>(mHeroExpDic, dbStoreList.listHeroExp, typeof(HeroExp));

            }



        }

        /// <summary>
        /// Loads "HeroGift", which is separate from "HeroGiftProp".
        /// </summary>
        public bool LoadHeroGift()
        {
            string path = dbPath + "HeroGift";
            mHeroGiftDic.Clear();

            if (loadFromXML)
            {
                // Returns LoadCommon's bool unchanged.
                return LoadCommon<int, HeroGift>(path, mHeroGiftDic, dbStoreList.listHeroGift, typeof(HeroGift));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listHeroGift != null && dbStoreList.listHeroGift.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.HeroGift>("HeroGift", dbStoreList.listHeroGift);
                }

				// Rebuilds mHeroGiftDic from listHeroGift.
				return GenDicFromList<int, HeroGift>(mHeroGiftDic, dbStoreList.listHeroGift, typeof(HeroGift));

            }



        }

        /// <summary>
        /// The "HeroGiftProp" loader.
        /// </summary>
        public bool LoadHeroGiftProp()
        {
            string path = dbPath + "HeroGiftProp";
            // Clearing here leaves mHeroGiftDic untouched.
            mHeroGiftPropDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, HeroGiftProp>(path, mHeroGiftPropDic, dbStoreList.listHeroGiftProp, typeof(HeroGiftProp));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listHeroGiftProp != null && dbStoreList.listHeroGiftProp.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.HeroGiftProp>("HeroGiftProp", dbStoreList.listHeroGiftProp);
                }

				// The result covers this table only.
				return GenDicFromList<int, HeroGiftProp>(mHeroGiftPropDic, dbStoreList.listHeroGiftProp, typeof(HeroGiftProp));

            }



        }

        /// <summary>
        /// Loads "HeroLabel" by either route.
        /// </summary>
        public bool LoadHeroLabel()
        {
            // Example: with dbPath "Data/", path is "Data/HeroLabel".
            string path = dbPath + "HeroLabel";
            mHeroLabelDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, HeroLabel>(path, mHeroLabelDic, dbStoreList.listHeroLabel, typeof(HeroLabel));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listHeroLabel != null && dbStoreList.listHeroLabel.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.HeroLabel>("HeroLabel", dbStoreList.listHeroLabel);
                }

				// This runs on every non-XML call.
				return GenDicFromList<int, HeroLabel>(mHeroLabelDic, dbStoreList.listHeroLabel, typeof(HeroLabel));

            }



        }

        /// <summary>
        /// The "HeroRecycle" loader.
        /// </summary>
        public bool LoadHeroRecycle()
        {
            string path = dbPath + "HeroRecycle";
            mHeroRecycleDic.Clear();

            if (loadFromXML)
            {
                // The path and the row type both refer to "HeroRecycle".
                return LoadCommon<int, HeroRecycle>(path, mHeroRecycleDic, dbStoreList.listHeroRecycle, typeof(HeroRecycle));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listHeroRecycle != null && dbStoreList.listHeroRecycle.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.HeroRecycle>("HeroRecycle", dbStoreList.listHeroRecycle);
                }

				// Uses the same listHeroRecycle that the cache check read.
				return GenDicFromList<int, HeroRecycle>(mHeroRecycleDic, dbStoreList.listHeroRecycle, typeof(HeroRecycle));

            }



        }

        /// <summary>
        /// Loads "HeroSkin".
        /// </summary>
        public bool LoadHeroSkin()
        {
            string path = dbPath + "HeroSkin";
            // The dictionary is emptied before either route fills it.
            mHeroSkinDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, HeroSkin>(path, mHeroSkinDic, dbStoreList.listHeroSkin, typeof(HeroSkin));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listHeroSkin != null && dbStoreList.listHeroSkin.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.HeroSkin>("HeroSkin", dbStoreList.listHeroSkin);
                }

				// Returns GenDicFromList's bool for this table.
				return GenDicFromList<int, HeroSkin>(mHeroSkinDic, dbStoreList.listHeroSkin, typeof(HeroSkin));

            }



        }

        /// <summary>
        /// The "HeroSoul" loader.
        /// </summary>
        public bool LoadHeroSoul()
        {
            // Example: with dbPath "Data/", this gives "Data/HeroSoul".
            string path = dbPath + "HeroSoul";
            mHeroSoulDic.Clear();

            if (loadFromXML)
            {
                return LoadCommon<int, HeroSoul>(path, mHeroSoulDic, dbStoreList.listHeroSoul, typeof(HeroSoul));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listHeroSoul != null && dbStoreList.listHeroSoul.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.HeroSoul>("HeroSoul", dbStoreList.listHeroSoul);
                }

				// A repeated call rebuilds mHeroSoulDic from the cached list.
				return GenDicFromList<int, HeroSoul>(mHeroSoulDic, dbStoreList.listHeroSoul, typeof(HeroSoul));

            }



        }

        /// <summary>
        /// Loads "HeroStar", the last loader in this file, with the same clear, branch and return
        /// steps as the others.
        /// </summary>
        public bool LoadHeroStar()
        {
            string path = dbPath + "HeroStar";
            mHeroStarDic.Clear();

            if (loadFromXML)
            {
                // On this route the result comes only from LoadCommon.
                return LoadCommon<int, HeroStar>(path, mHeroStarDic, dbStoreList.listHeroStar, typeof(HeroStar));
            }
            else
            {
                //已经加载过了
                if (dbStoreList.listHeroStar != null && dbStoreList.listHeroStar.Count != 0)
                {
                    
                }
                else
                {
                    //尝试从资源文件中加载
                    LoadXMLData<DB.HeroStar>("HeroStar", dbStoreList.listHeroStar);
                }

				// The dictionary is rebuilt from listHeroStar whether it was cached or just
				// loaded.
				return GenDicFromList<int, HeroStar>(mHeroStarDic, dbStoreList.listHeroStar, typeof(HeroStar));

            }



        }
    }

}
