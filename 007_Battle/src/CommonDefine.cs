/*
 * Shared lookup tables, text and sprite helpers, and calculations used by UI and battle code. Most
 * members are static: dictionaries map enum values, cast from plain table ints, to sprite names,
 * tag strings or text keys, and each lookup returns an empty result for an unmapped value. The
 * calculations read config rows from DBStore: equipment strengthening cost, hero attributes built
 * from growth, level, gift and soul bonuses, and fight power summed per attribute through
 * ComputeFightBasis. Date helpers turn server seconds and eight-digit year-month-day integers into
 * DateTime values or second counts, and a group of bit helpers combine power-of-two flags. The one
 * instance feature, the mount equipment check, walks combine recipes recursively against the bag
 * proxy fetched at construction and leaves the needed items and currencies in two dictionaries for
 * callers to read.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using SanGuo.DB;
using SanGuo.Common;
using SanGuo.Protocol;
using System.Text;
using CALNEREN.Patterns;

/// <summary>
/// 本类用来放一些通用数据和函数
/// </summary>
[Serializable]
public class CommonDefine
{
    /// <summary>UI sounds: a click, a refused click, a purchase.</summary>
    public const int SFX_UI_CLICK = 1001;
    public const int SFX_UI_CLICK_INVALID = 1002;
    public const int SFX_UI_SHOP_PURCHASE = 1003;
    /// <summary>Shop item limit periods (CountCondition): for good, per week, per month.</summary>
    public const int Count_PERM = 1;
    public const int Count_WEEK = 2;
    public const int Count_MONTH = 3;
    /// <summary>Coin id of the equipment blessing currency (after PlayerProxy.CoinType's ids).</summary>
    public const int Icon_DWEQUIPBENEDICTION = 17;

    /// <summary>
    /// Set once by the field initializer, so each instance keeps whatever RetrieveProxy returned
    /// when it was built; JudgeMountEquip reads every bag count through it.
    /// </summary>
    PlayerBagProxy playerBagProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
    /// <summary>
    /// Needed-item amounts by item id from the latest MountEquipContent call; that call replaces
    /// the dictionary, so a reference taken earlier keeps the old result.
    /// </summary>
    Dictionary<int, int> consumeItem = new Dictionary<int, int>();
    /// <summary>
    /// Currency totals by coin id from the latest MountEquipContent call, summed from the
    /// CombineCost of each visited item; replaced on each call like consumeItem.
    /// </summary>
    Dictionary<int, int> consumeMoney = new Dictionary<int, int>();

    #region 结构体定义
    /// <summary>
    /// 配置表中ID
    /// </summary>
    public enum HeroProperty
    {
        /// <summary>
        /// The numbers are table ids: PropertyType, the fight helpers and the gift and soul bonuses
        /// cast table ints straight to this enum, so a value must not change. HpBase is 23 although
        /// it is listed after the other base entries, and Fight (99) is the key that holds summed
        /// power in CalculateHeroBasisData.
        /// </summary>
        None = 0,
        Command = 1, //统帅
        Power = 2,//武力
        IQ = 3,//智力
        HP = 4,//生命值
        Anger = 5,//怒气槽

        Atk = 6, //攻击力
        DEF = 7, //防御力
        Matk = 8, //魔攻
        MDEF = 9, //魔防
        Hit = 10, //命中率
        Duck = 11, //闪避率
        Crit = 12,//暴击率
        CounterCrit = 13, //爆击伤害
        CounterATK = 14,//反击
        DCounterATK = 15,//反击伤害
        CureAddition = 16,//被治疗效果
        Hemophagia = 17,//生命吸取
        HurtAddition = 18,//附加伤害
        CritHurtAddition = 19,//暴击伤害加成
        ReboundHurt = 20,//伤害反弹
        HurtAbatement = 21,//减伤
        CritHurtAbatement = 22,//暴击伤害减免

        PatkBase = 24,//基础攻击

        PdefBase = 25,//基础体防
        MatkBase = 26,//基础魔攻
        MdefBase = 27,//基础魔防
        HpBase = 23,//基础生命
        Parry = 28,//格挡
        Fight = 99,//战力
    }

    /// <summary>
    /// 英雄职业
    /// </summary>
    public enum HeroJob
    {
        /// <summary>
        /// 主角
        /// </summary>
        Protagonist = 0,
        /// <summary>
        /// 防御
        /// </summary>
        Defense = 1,
        /// <summary>
        /// 攻击
        /// </summary>
        Atk = 2,
        /// <summary>
        /// 狙击
        /// </summary>
        Snipe = 3,
        /// <summary>
        /// 辅助
        /// </summary>
        Assist = 4,
        /// <summary>
        /// 魔攻
        /// </summary>
        MAtk = 5,
    }
    /// <summary>
    /// 英雄国家
    /// </summary>
    public enum HeroCountry
    {
        /// <summary>
        /// 魏
        /// </summary>
        WEI = 1,
        /// <summary>
        /// 蜀
        /// </summary>
        SHU = 2,
        /// <summary>
        /// 吴
        /// </summary>
        WU = 3,
        /// <summary>
        /// 群
        /// </summary>
        QUN = 4,
    }
    /// <summary>
    /// 品质名称颜色
    /// </summary>
    public enum NameGrade
    {
        /// <summary>
        /// 白色
        /// </summary>
        White = 0,
        /// <summary>
        /// 绿色
        /// </summary>
        Green = 1,
        /// <summary>
        /// 蓝色
        /// </summary>
        Blue = 2,
        /// <summary>
        /// 紫色
        /// </summary>
        Purple = 3,
        /// <summary>
        /// 橙色
        /// </summary>
        Orange = 4,
        /// <summary>
        /// 金色
        /// </summary>
        Gold = 5,
        /// <summary>
        /// 黑色
        /// </summary>
        Black = 6,
    }

    /// <summary>
    /// 1, 2 and 4 are the only keys of skillColorDic and skillSprDic; any other int passed to
    /// SkillColor or SkillSpr gives an empty string.
    /// </summary>
    public enum SkillColour
    {
        Skill = 1,
        AngerSkill = 2,
        GiftSkill = 4,
    }
    /// <summary>
    /// VIP数字的背景图片
    /// </summary>
    public enum VIPNum
    {
        /// <summary>
        /// 0
        /// </summary>
        zero = 0,
        /// <summary>
        /// 1
        /// </summary>
        one = 1,
        /// <summary>
        /// 2
        /// </summary>
        two = 2,
        /// <summary>
        /// 3
        /// </summary>
        three = 3,
        /// <summary>
        /// 4
        /// </summary>
        four = 4,
        /// <summary>
        /// 5
        /// </summary>
        five = 5,
        /// <summary>
        /// 6
        /// </summary>
        six = 6,
        /// <summary>
        /// 7
        /// </summary>
        seven = 7,
        /// <summary>
        /// 8
        /// </summary>
        eight = 8,
        /// <summary>
        /// 9
        /// </summary>
        nine = 9,
    }
    /// <summary>
    /// Hero table HeroType: the main role's heroes are Leader; they have no fragments of their own.
    /// </summary>
    public enum HeroType
    {
        Leader = 1,
    }
    /// <summary>
    /// Hero table Quality (a lower number is better): up to HeroRedPrompt a combinable fragment
    /// lights the red hint.
    /// </summary>
    public enum HeroTalentValue
    {
        HeroRedPrompt = 2,
    }
    /// <summary>
    /// Hero table Display
    /// </summary>
    public enum HeroIsDisplay
    {
        notDisplay = 0,
        display = 1,
    }
    /// <summary>
    /// Equip table Part: parts after Seal hold gem sockets.
    /// </summary>
    public enum EquipPart
    {
        Seal = 4,
    }


    /// <summary>
    /// Four strings per attribute in the order name, intensifyName, equipName, mountName. Herodic
    /// fills unused slots with string.Empty, while the default struct returned by PropertyType for
    /// an unmapped id leaves all four null.
    /// </summary>
    public struct CommonDefineData
    {
        public string name;
        public string intensifyName;
        public string equipName;
        public string mountName;
        public CommonDefineData(string name,string intensifyName,string equipName,string mountName) {
            this.name = name;
            this.intensifyName = intensifyName;
            this.equipName = equipName;
            this.mountName = mountName;
        }
    }

    /// <summary>
    /// Covers every HeroProperty except None and Fight. Some strings are shared by two attributes,
    /// for example Atk and Matk have the same equipName and DEF and MDEF the same intensifyName.
    /// </summary>
    static Dictionary<HeroProperty, CommonDefineData> Herodic = new Dictionary<HeroProperty, CommonDefineData>()
    {
      {HeroProperty.Command,new CommonDefineData("HeroUI000007",string.Empty,string.Empty,string.Empty)},
      {HeroProperty.Power,new CommonDefineData("HeroUI000009",string.Empty,string.Empty,string.Empty)},
      {HeroProperty.IQ,new CommonDefineData("HeroUI000012",string.Empty,string.Empty,string.Empty)},
      {HeroProperty.HP,new CommonDefineData("HeroUI000008","EquipUI000008","EquipUI000048","MountHealthGrowth")},
      {HeroProperty.Anger,new CommonDefineData(string.Empty,string.Empty,string.Empty,string.Empty)},
      {HeroProperty.Atk,new CommonDefineData("HeroUI000010","EquipUI000009","EquipUI000047","MountAttackGrowth")},
      {HeroProperty.DEF,new CommonDefineData("HeroUI000011","EquipUI000012","EquipUI000049","MountPDGrowth")},
      {HeroProperty.Matk,new CommonDefineData("HeroUI000013","EquipUI000011","EquipUI000047",string.Empty)},
      {HeroProperty.MDEF,new CommonDefineData("HeroUI000014","EquipUI000012","EquipUI000050","MountMDGrowth")},
      {HeroProperty.Hit,new CommonDefineData("HeroUI000015","EquipUI000013","EquipUI000066",string.Empty)},
      {HeroProperty.Duck,new CommonDefineData("HeroUI000016","EquipUI000014","EquipUI000051",string.Empty)},
      {HeroProperty.Crit,new CommonDefineData("HeroUI000017","EquipUI000015","EquipUI000052",string.Empty)},
      {HeroProperty.CounterCrit,new CommonDefineData("HeroUI000018","EquipUI000016","EquipUI000067",string.Empty)},
      {HeroProperty.CounterATK,new CommonDefineData("HeroUI000019","EquipUI000017","EquipUI000068",string.Empty)},
      {HeroProperty.DCounterATK,new CommonDefineData("HeroUI000020","EquipUI000018","EquipUI000069",string.Empty)},
      {HeroProperty.CureAddition,new CommonDefineData("HeroUI000022",string.Empty,string.Empty,string.Empty)},
      {HeroProperty.Hemophagia,new CommonDefineData("HeroUI000023",string.Empty,string.Empty,string.Empty)},
      {HeroProperty.HurtAddition,new CommonDefineData("HeroUI000024",string.Empty,string.Empty,string.Empty)},
      {HeroProperty.CritHurtAddition,new CommonDefineData("HeroUI000025",string.Empty,string.Empty,string.Empty)},
      {HeroProperty.ReboundHurt,new CommonDefineData("HeroUI000026",string.Empty,string.Empty,string.Empty)},
      {HeroProperty.HurtAbatement,new CommonDefineData("HeroUI000027",string.Empty,string.Empty,string.Empty)},
      {HeroProperty.CritHurtAbatement,new CommonDefineData("HeroUI000028",string.Empty,string.Empty,string.Empty)},

      {HeroProperty.HpBase,new CommonDefineData("HeroUI000030",string.Empty,string.Empty,string.Empty)},//基础生命
      {HeroProperty.PatkBase,new CommonDefineData("HeroUI000031",string.Empty,string.Empty,string.Empty)},//基础攻击
      {HeroProperty.MatkBase,new CommonDefineData("HeroUI000032",string.Empty,string.Empty,string.Empty)},//基础魔攻
      {HeroProperty.MdefBase,new CommonDefineData("HeroUI000034",string.Empty,string.Empty,string.Empty)},//基础魔防
      {HeroProperty.PdefBase,new CommonDefineData("HeroUI000033",string.Empty,string.Empty,string.Empty)},//基础体防
      {HeroProperty.Parry,new CommonDefineData("HeroUI000080",string.Empty,string.Empty,string.Empty)},//格挡
    };

    /// <summary>
    /// 属性名称数据
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static CommonDefineData PropertyType(int value)
    {
        // Starts as default(CommonDefineData), so an id without an entry, such as None or Fight,
        // returns four null strings rather than empty ones; Anger has an entry and returns four
        // empty strings.
        CommonDefineData data = new CommonDefineData();
        if (Herodic.ContainsKey((HeroProperty)value))
        {
            data = Herodic[(HeroProperty)value];
        }
        return data;
    }

    /// <summary>
    /// One opening tag per grade, covering all seven NameGrade values; NameColor closes each one
    /// with "[-]".
    /// </summary>
    static Dictionary<NameGrade, string> nameColorDic = new Dictionary<NameGrade, string>()
    {
      {NameGrade.White,"[ffffff]"},
      {NameGrade.Green,"[4bff00]"},
      {NameGrade.Blue,"[009eff]"},
      {NameGrade.Purple,"[9100ff]"},
      {NameGrade.Orange,"[ff9400]"},
      {NameGrade.Black,"[000000]"},
      {NameGrade.Gold,"[E2C500]"},
    };
    /// <summary>
    /// 品质颜色
    /// </summary>
    /// <param name="star"></param>
    /// <param name="name"></param>
    /// <returns></returns>
    public static string NameColor(int star, string name)
    {
        string nameStr = string.Empty;
        // An int outside 0 to 6 has no key and the whole result is empty, so the name itself is
        // dropped rather than left uncoloured. NameColor(2, "A") gives the Blue tag, then A, then
        // "[-]".
        if (nameColorDic.ContainsKey((NameGrade)star))
        {
            nameStr = nameColorDic[(NameGrade)star] + name + "[-]";
        }
        return nameStr;
    }

    /// <summary>
    /// Two sprite names per grade; callers choose one by index 0 or 1.
    /// </summary>
    static Dictionary<NameGrade, List<string>> jobFrameDic = new Dictionary<NameGrade, List<string>>()
    {
      {NameGrade.White,new List<string>(){"SG_UI_Bfight_Job_w","SG_UI_BGeneral_HeroJob_bai"}},
      {NameGrade.Green,new List<string>(){"SG_UI_Bfight_Job_g","SG_UI_BGeneral_HeroJob_lv"}},
      {NameGrade.Blue,new List<string>(){"SG_UI_Bfight_Job_b","SG_UI_BGeneral_HeroJob_lan"}},
      {NameGrade.Purple,new List<string>(){"SG_UI_Bfight_Job_v","SG_UI_BGeneral_HeroJob_zi"}},
      {NameGrade.Orange,new List<string>(){"SG_UI_Bfight_Job_r","SG_UI_BGeneral_HeroJob_red"}},//橙装
      {NameGrade.Black,new List<string>(){"SG_UI_Bfight_Job_h","SG_UI_BGeneral_HeroJob_hei"}},//黑装
      {NameGrade.Gold,new List<string>(){"SG_UI_Bfight_Job_J","SG_UI_BGeneral_HeroJob_jin"}},//金色
    };

    /// <summary>
    /// 职业边框
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static List<string> jobFrameGrade(int value)
    {
        List<string> valueStr = new List<string>();
        if (jobFrameDic.ContainsKey((NameGrade)value))
        {
            // Returns the stored list itself, so a caller that edits it changes the table for
            // every later call; an unmapped grade gets a new empty list.
            valueStr = jobFrameDic[(NameGrade)value];
        }
        return valueStr;
    }
    /// <summary>
    /// Same two-slot layout as jobFrameDic, keyed by HeroJob; Protagonist uses one sprite name in
    /// both slots.
    /// </summary>
    static Dictionary<HeroJob, List<string>> jobIconDic = new Dictionary<HeroJob, List<string>>()
    {
      {HeroJob.Protagonist,new List<string>(){"SG_UI_Bfight_RoleJob","SG_UI_Bfight_RoleJob"}},
      {HeroJob.Defense,new List<string>(){"SG_UI_BRecycle_Job_Rou","SG_UI_BGeneral_jobROU"}},
      {HeroJob.Atk,new List<string>(){"SG_UI_BRecycle_Job_Zhan","SG_UI_BGeneral_jobZHAN"}},
      {HeroJob.Snipe,new List<string>(){"SG_UI_BRecycle_Job_Ci","SG_UI_BGeneral_jobCI"}},
      {HeroJob.Assist,new List<string>(){"SG_UI_BRecycle_Job_Mu","SG_UI_BGeneral_jobMU"}},
      {HeroJob.MAtk,new List<string>(){"SG_UI_BRecycle_Job_Fa","SG_UI_BGeneral_jobFA"}},
    };
    /// <summary>
    /// 职业icon
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static List<string> jobIcon(int value)
    {
        List<string> valueStr = new List<string>();
        if (jobIconDic.ContainsKey((HeroJob)value))
        {
            // The stored list is returned directly, as in jobFrameGrade; an int that is not a
            // HeroJob value gives a new empty list.
            valueStr = jobIconDic[(HeroJob)value];
        }
        return valueStr;
    }
    /// <summary>
    /// 设置职业描述文字
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string SetJobTips(int value)
    {
        string JobText = string.Empty;
        // Protagonist and any int outside the HeroJob values give an empty string; each of the
        // other five jobs reads its own language key through Game.GetLanguageByKey.
        switch ((HeroJob)value)
        {
            case HeroJob.Protagonist:
                break;
            case HeroJob.Assist:
                JobText = Game.GetLanguageByKey("FormRestrict100011");
                break;
            case HeroJob.Atk:
                JobText = Game.GetLanguageByKey("FormRestrict100009");
                break;
            case HeroJob.Defense:
                JobText = Game.GetLanguageByKey("FormRestrict100008");
                break;
            case HeroJob.MAtk:
                JobText = Game.GetLanguageByKey("FormRestrict100012");
                break;
            case HeroJob.Snipe:
                JobText = Game.GetLanguageByKey("FormRestrict100010");
                break;
            default:
                break;
        }
        return JobText;
    }
    /// <summary>
    /// One flag sprite per country, held in a list so heroCountryIcon returns the same shape as the
    /// other list lookups.
    /// </summary>
    static Dictionary<HeroCountry, List<string>> countryIconDic = new Dictionary<HeroCountry, List<string>>()
    {
      {HeroCountry.WEI,new List<string>(){"SG_UI_BCAMP_Flag_wei"}},
      {HeroCountry.SHU,new List<string>(){"SG_UI_BCAMP_Flag_shu"}},
      {HeroCountry.WU,new List<string>(){"SG_UI_BCAMP_Flag_wu"}},
      {HeroCountry.QUN,new List<string>(){"SG_UI_BCAMP_Flag_qun"}},
    };
    /// <summary>
    /// 国家icon
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static List<string> heroCountryIcon(int value)
    {
        List<string> valueStr = new List<string>();
        if (countryIconDic.ContainsKey((HeroCountry)value))
        {
            // The stored list is returned directly; 0, negative values or any id above 4 give a
            // new empty list.
            valueStr = countryIconDic[(HeroCountry)value];
        }
        return valueStr;
    }
    /// <summary>
    /// One sprite name per decimal digit, read by VipNumSp.
    /// </summary>
    static Dictionary<VIPNum, string> vipNumDic = new Dictionary<VIPNum, string>()
    {
      {VIPNum.zero,"VIP_0"},
      {VIPNum.one,"VIP_1"},
      {VIPNum.two,"VIP_2"},
      {VIPNum.three,"VIP_3"},
      {VIPNum.four,"VIP_4"},
      {VIPNum.five,"VIP_5"},
      {VIPNum.six,"VIP_6"},
      {VIPNum.seven,"VIP_7"},
      {VIPNum.eight,"VIP_8"},
      {VIPNum.nine,"VIP_9"},
    };

    /// <summary>
    /// VIP数字
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static List<string> VipNumSp(int value)
    {
        List<string> numStr = new List<string>();
        // Two-digit levels add the ones sprite first and the tens sprite second: 12 gives VIP_2,
        // then VIP_1. One-digit levels give a single sprite and 0 gives an empty list. A negative
        // level, or one of 100 or more, reaches a digit with no key, and the dictionary indexer
        // throws KeyNotFoundException.
        if (value / 10 != 0)
        {
            int indexNum = value % 10;
            int tenNum = value / 10;
            numStr.Add(vipNumDic[(VIPNum)indexNum]);
            numStr.Add(vipNumDic[(VIPNum)tenNum]);
        }
        else if (value != 0)
        {
            numStr.Add(vipNumDic[(VIPNum)value]);
        }
        return numStr;
    }

    /// <summary>
    /// 武将排序
    /// </summary>
    public static int SortHeroList(HeroBaseInfo a, HeroBaseInfo b)
    {
        // Comparison for List.Sort, where a negative result puts a first. Leaders come first, then
        // heroes with mainState set, then heroes whose heroData.Quality is 2 or less ahead of
        // those above 2. At Quality 2 or less, higher Quality comes first, then higher Star, then
        // higher maxfighting; above 2 only Star and then maxfighting decide. Heroes equal on every
        // key compare as 0.
        int result = 0;
        //队长
        if (a.is_leader && !b.is_leader)
        {
            result = -1;
        }
        if (!a.is_leader && b.is_leader)
        {
            result = 1;
        }
        if (a.is_leader == b.is_leader)
        {
            //已出战
            if (a.mainState && !b.mainState)
            {
                result = -1;
            }
            if (!a.mainState && b.mainState)
            {
                result = 1;
            }
            if (a.mainState == b.mainState)
            {
                //有装备
                if (a.heroData.Quality > 2 && b.heroData.Quality <= 2)
                {
                    result = 1;
                }
                else if (b.heroData.Quality > 2 && a.heroData.Quality <= 2)
                {
                    result = -1;
                }
                else if (b.heroData.Quality > 2 && a.heroData.Quality > 2)
                {
                    //星级
                    if (a.Star > b.Star)
                    {
                        result = -1;
                    }
                    if (a.Star < b.Star)
                    {
                        result = 1;
                    }
                    if (a.Star == b.Star)
                    {
                        //战力
                        if (a.maxfighting > b.maxfighting)
                        {
                            result = -1;
                        }
                        else if (a.maxfighting < b.maxfighting)
                        {
                            result = 1;
                        }
                    }
                }
                else if (b.heroData.Quality <= 2 && a.heroData.Quality <= 2)
                {
                    //品质
                    if (a.heroData.Quality > b.heroData.Quality)
                    {
                        result = -1;
                    }
                    if (a.heroData.Quality < b.heroData.Quality)
                    {
                        result = 1;
                    }
                    if (a.heroData.Quality == b.heroData.Quality)
                    {
                        //星级
                        if (a.Star > b.Star)
                        {
                            result = -1;
                        }
                        if (a.Star < b.Star)
                        {
                            result = 1;
                        }
                        if (a.Star == b.Star)
                        {
                            //战力
                            if (a.maxfighting > b.maxfighting)
                            {
                                result = -1;
                            }
                            else if (a.maxfighting < b.maxfighting)
                            {
                                result = 1;
                            }
                        }
                    }
                }
            }
        }
        return result;
    }

    #endregion


    /// <summary>
    /// Opening tag per skill kind; SkillColor adds a bold tag in front and closes both tags with
    /// two "[-]".
    /// </summary>
    static Dictionary<SkillColour, string> skillColorDic = new Dictionary<SkillColour, string>()
    {
      {SkillColour.Skill,"[74fd54]"},
      {SkillColour.AngerSkill,"[ff6e35]"},
      {SkillColour.GiftSkill,"[54d7fd]"},
    };

    /// <summary>
    /// 天赋颜色
    /// </summary>
    public static string SkillColor(int star, string name)
    {
        string nameStr = string.Empty;
        if (skillColorDic.ContainsKey((SkillColour)star))
        {
            // For AngerSkill (2) and the name X the result is "[b][ff6e35]X[-][-]".
            nameStr = string.Format("[b]{0}{1}[-][-]", skillColorDic[(SkillColour)star], name);
        }
        return nameStr;
    }

    static Dictionary<SkillColour, string> skillSprDic = new Dictionary<SkillColour, string>()
    {
      {SkillColour.Skill,"SG_UI_BGeneral_Greenbar"},
      {SkillColour.AngerSkill,"SG_UI_BGeneral_Brownbar"},
      {SkillColour.GiftSkill,"SG_UI_BGeneral_Bluebar"},
    };

    /// <summary>
    /// 技能技能边框
    /// </summary>
    public static string SkillSpr(int star)
    {
        // Any int other than 1, 2 or 4 returns string.Empty.
        if (skillSprDic.ContainsKey((SkillColour)star))
        {
            return skillSprDic[(SkillColour)star];
        }
        else
        {
            return string.Empty;
        }
    }

    //计算一个货币数
    public static double EquipIntensifyCost(int id, int level)
    {
        // Parameters is split on ';' into segments of the form level:a,b,c. The first segment, in
        // string order, whose level is at least the requested level supplies the factors, and the
        // cost is truncate(factor1 × level^factor2 + factor3). Example: segment
        // 50:200000,150000,1000000 gives 2, 1.5 and 10, so level 16 costs 2 × 64 + 10 = 138. A
        // missing row, or no segment reaching the level, gives 0.
        double cost = 0;
        //文本解析
        List<EquipIntensifyData> list = new List<EquipIntensifyData>();
        // Keeps all factors at zero when no segment matches, which makes the formula yield 0.
        EquipIntensifyData final = new EquipIntensifyData();
        // getEquipCoinCost is called twice, once for the null check and once to read Parameters.
        if (DBStore.instance.getEquipCoinCost(id) != null)
        {
            string p = DBStore.instance.getEquipCoinCost(id).Parameters;

            string[] strData = p.Split(new Char[] { ';' });
            for (int i = 0; i < strData.Length; i++)
            {
                EquipIntensifyData data = new EquipIntensifyData(strData[i]);
                list.Add(data);
            }
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].level >= level)
                {
                    final = list[i];
                    break;
                }
            }

            cost = System.Math.Truncate(final.factor1 * Mathf.Pow(level, final.factor2) + final.factor3);
        }

        return cost;
    }


    /// <summary>
    /// One parsed cost segment; each of the three factors is the stored number divided by 100000.
    /// </summary>
    private class EquipIntensifyData
    {
        /// <summary>
        /// 强化等级
        /// </summary>
        public int level;

        /// <summary>
        /// 秘传石数据
        /// </summary>
        public float factor1;
        public float factor2;
        public float factor3;

        public EquipIntensifyData(string a)
        {
            // A segment needs a ':' followed by three comma-separated numbers; fewer parts make
            // the array indexing throw IndexOutOfRangeException. A part that fails to parse
            // becomes 0, because TryParse writes 0 on failure.
            string[] all = a.Split(new Char[] { ':' });
            int.TryParse(all[0], out level);
            string[] strWear = all[1].Split(new Char[] { ',' });
            float p = 0.0f;
            float.TryParse(strWear[0], out p);
            factor1 = p / 100000f;
            float.TryParse(strWear[1], out p);
            factor2 = p / 100000f;
            float.TryParse(strWear[2], out p);
            factor3 = p / 100000f;
        }
        /// <summary>
        /// Used when no segment matches: level and all three factors stay 0.
        /// </summary>
        public EquipIntensifyData()
        {

        }
    }

    /// <summary>
    /// Holds one sprite name and two Color32 values for an equipment grade; it has no logic of its
    /// own.
    /// </summary>
    public struct EquipGradeData
    {
        public string picture;
        public Color32 hue;
        public Color32 nameHue;
        public EquipGradeData(string picture, Color32 hue, Color32 nameHue)
        {
            this.picture = picture;
            this.hue = hue;
            this.nameHue = nameHue;
        }
    }

    public static void ClearList(List<GameObject> list)
    {
        // Walks from the end, destroys each object at once with DestroyImmediate rather than at
        // frame end, and nulls its slot; the list object is then emptied but stays usable.
        for (int i = list.Count - 1; i >= 0; i--)
        {
            GameObject.DestroyImmediate(list[i]);
            list[i] = null;
        }
        list.Clear();
    }


    /// <summary>
    /// 判断一个字符串是否为空
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static bool StringNull(string value)
    {
        // Returns true for null, for an empty string and for a string whose first byte under
        // Encoding.Default is zero, as a leading null character gives; any other string, including
        // one made only of spaces, returns false.
        bool istrue = false;
        if (value != null)
        {
            byte[] byte_array = Encoding.Default.GetBytes(value);
            if (byte_array.Length == 0)
            {
                istrue = true;
            }
            else if (byte_array[0] != 0)
            {
                istrue = false;
            }
            else
            {
                istrue = true;
            }
            return istrue;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// 根据已:分隔的时间值计算出时间区间  
    /// </summary>
    /// <param name="info">输出毫秒</param>
    public static int ColonTime(string info)
    {
        int result = 0;
        // Reads up to three ':'-separated parts as hours, minutes and seconds; missing or
        // unparsable parts count as 0 and extra parts are ignored. "08:30" gives 8 × 3,600,000 +
        // 30 × 60,000 = 30,600,000 ms. The sum is an int, so from 597 hours up it exceeds the int
        // range and wraps.
        string[] list = info.Split(new char[] { ':' });
        int hour = 0;
        if (list.Length > 0)
        {
            int.TryParse(list[0], out hour);
        }
        int minute = 0;
        if (list.Length > 1)
        {
            int.TryParse(list[1], out minute);
        }
        int second = 0;
        if (list.Length > 2)
        {
            int.TryParse(list[2], out second);
        }
        result = hour * 60 * 60 * 1000 + minute * 60 * 1000 + second * 1000;
        return result;
    }

    public static bool ServerMeetTime(long info)
    {
        bool result = false;
        // True once the time manager's serverTime reaches info plus the fixed constant; info has
        // to be in the same unit as serverTime for the comparison to hold.
        if (Game.GetTimeManager().serverTime >= info + 288000000000L)
        {
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    public static DateTime SeverTimeCDate(long time)
    {
        // time counts seconds from the epoch. The offset is the game zone (gameTimeZone × 3600
        // seconds) minus the device's UTC offset, and the base is the epoch shifted to device
        // local time, so the two device terms cancel and the result is the clock in the game zone.
        // Example with gameTimeZone 8 and time 0: a UTC+0 device gets offset 28800 and base 00:00,
        // a UTC+8 device gets offset 0 and base 08:00, and both give the epoch plus 8 hours.
        double serverTimeZone = Game.Instance().gameTimeZone * 3600 - GetCurTimeZoneUtcOffset();
        DateTime newtime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(time + serverTimeZone);
        return newtime;
    }

    //获取本地时区和UTC时区的相差秒数
    public static double GetCurTimeZoneUtcOffset()
    {
        // Measured at the epoch, the same instant SeverTimeCDate converts, so the two cancel even
        // when the device's current offset differs through daylight saving.
        return TimeZone.CurrentTimeZone.GetUtcOffset(new DateTime(1970, 1, 1)).TotalSeconds;
    }

    /// <summary>
    /// 时间戳转化格式“20140724”转化为时间差
    /// </summary>
    /// <returns></returns>
    public static double TimeIntTypeTo(int time)
    {
        // Takes an eight-digit year-month-day integer. Fewer than eight digits, or a year or month
        // before the server date, give 0. Otherwise the number of days from the server date to the
        // target is turned into seconds, and the value returned by serverRemainTime is subtracted.
        char[] array = time.ToString().ToCharArray();
        if (array.Length > 7)
        {
            // Read once, so every comparison below uses the same server date.
            DateTime date = Game.GetTimeManager().serverDataTime();
            int year = int.Parse(new string(new char[] { array[0], array[1], array[2], array[3] }));
            int month = int.Parse(new string(new char[] { array[4], array[5] }));
            int day = int.Parse(new string(new char[] { array[6], array[7] }));
            int result = 0;
            // Later year: days left in the server year counting the current day (lastYear) plus
            // days into the target year (currentYear). Server date 30 December and target 5
            // January: lastYear gives 0 + 31 − 29 = 2, currentYear gives 0 + 4 = 4, total 6. Only
            // the months of the server year and the target year are walked, and the target year's
            // month lengths follow the server year's leap rule.
            if (year > date.Year)
            {
                result = lastYear(date.Year, date.Month, date.Day - 1);
                result += currentYear(date.Year, month - 1, day - 1);
            }

            if (year < date.Year)
            {
                return 0f;
            }
            if (year == date.Year)
            {
                // Later month of the same year: lastMonthDay sums the server month through the
                // month before the target, removes the days already gone and adds the target day
                // minus 1. Server date 24 July and target 3 August: 31 − 23 + 2 = 10.
                if (month > date.Month)
                {
                    result = lastMonthDay(date.Year, date.Month, month - 1, day - 1, date.Day - 1);
                }
                // Same month gives the plain day difference, which is negative when the target day
                // has already passed.
                if (month == date.Month)
                {
                    result = day - date.Day;
                }
                if (month < date.Month)
                {
                    return 0f;
                }


            }
            // The day count is turned into seconds first, so the subtraction and the returned
            // double are both in seconds.
            return DaySwitchSecond(result) - Game.GetTimeManager().serverRemainTime();
        }
        return 0f;
    }
    private static double DaySwitchSecond(int day)
    {
        double result = 0f;
        // The product is formed in int and only then stored as a double; one day gives 86,400.
        result = day * 24 * 60 * 60;
        return result;
    }

    /// <summary>
    /// /大年
    /// </summary>
    /// <returns></returns>
    private static int lastYear(int year, int month, int day)
    {
        // Callers pass the server month and its day minus 1: whole months after it up to 12, plus
        // the whole current month, minus the days already gone. For month 12 the first sum is 0,
        // because the loop would start at 13.
        int result = 0;
        result = AllMonthDay(month + 1, 12, year);
        result += AllMonthDay(month, month, year) - day;
        return result;
    }
    /// <summary>
    /// 小年
    /// </summary>
    /// <returns></returns>
    private static int currentYear(int year, int month, int day)
    {
        int result = 0;
        // Callers pass the target month minus 1 and the target day minus 1, so whole months before
        // the target month are counted and then the days into it; target month 1, day 5 adds 0 +
        // 4.
        result = AllMonthDay(1, month, year);
        result += day;
        return result;
    }
    /// <summary>
    /// 相隔月
    /// </summary>
    /// <returns></returns>
    private static int lastMonthDay(int year, int lastMonth, int month, int day, int lastDay)
    {
        int result = 0;
        // Sums the days from lastMonth through month inclusive, then removes lastDay and adds day;
        // callers pass month as the target month minus 1 and both days as day of month minus 1.
        result = AllMonthDay(lastMonth, month, year) - lastDay;
        result += day;
        return result;
    }

    /// <summary>
    /// 年闰平
    /// </summary>
    /// <returns></returns>
    private static bool YearDayBissextile(int year)
    {
        // Gregorian rule: years 400 and 800 are leap, 100 and 200 are not, and other years are
        // leap when divisible by 4.
        if ((year % 4 == 0 && year % 100 != 0) || (year % 400 == 0))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 计数月
    /// </summary>
    /// <returns></returns>
    private static int AllMonthDay(int startMonth, int endMonth, int year)
    {
        int result = 0;
        // Sums MonthDay for startMonth through endMonth inclusive; gives 0 when endMonth is above
        // 12 or startMonth is above endMonth, because the loop then never runs.
        if (endMonth <= 12)
        {
            for (int i = startMonth; i < endMonth + 1; i++)
            {
                result += MonthDay(year, i);
            }
        }
        return result;
    }

    /// <summary>
    /// 月日
    /// </summary>
    /// <returns></returns>
    private static int MonthDay(int year, int month)
    {
        // A month outside 1 to 12 gives 0, so it adds nothing to AllMonthDay instead of throwing.
        switch (month)
        {
            case 1:
                return 31;
            case 2:
                if (YearDayBissextile(year))
                {
                    return 29;
                }
                else
                {
                    return 28;
                }
            case 3:
                return 31;
            case 4:
                return 30;
            case 5:
                return 31;
            case 6:
                return 30;
            case 7:
                return 31;
            case 8:
                return 31;
            case 9:
                return 30;
            case 10:
                return 31;
            case 11:
                return 30;
            case 12:
                return 31;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Returns the dictionary filled by the latest MountEquipContent call; read it after that call,
    /// since each call swaps in a new instance.
    /// </summary>
    public Dictionary<int, int> MountEquipItem
    {
        get
        {
            return consumeItem;
        }
    }
    /// <summary>
    /// Currency side of the same result, replaced on each MountEquipContent call in the same way.
    /// </summary>
    public Dictionary<int, int> MountEquipMoney
    {
        get
        {
            return consumeMoney;
        }
    }
    /// <summary>
    /// 坐骑装备合成请求
    /// </summary>
    /// <param name="tid">装备tid</param>
    /// <param name="count">个数</param>
    public bool MountEquipContent(int tid, int count)
    {
        // New dictionaries for each request keep earlier totals out; JudgeMountEquip then fills
        // them as it recurses.
        consumeItem = new Dictionary<int, int>();
        consumeMoney = new Dictionary<int, int>();
        return JudgeMountEquip(tid, count, consumeItem, consumeMoney);
    }

    /// <summary>
    /// 坐骑装备合成请求判断
    /// </summary>
    /// <param name="tid"></param>
    /// <param name="count"></param>
    /// <param name="itemDic"></param>
    /// <param name="moneyDic"></param>
    /// <returns></returns>
    bool JudgeMountEquip(int tid, int count, Dictionary<int, int> itemDic, Dictionary<int, int> moneyDic)
    {
        // Depth-first walk over combine recipes. The shortfall temp is count minus the bag count,
        // plus any amount already recorded for tid when another branch reached the same item.
        // Without a shortfall the requested count is recorded and the check succeeds. With one,
        // tid's CombineCost entries are added once for this visit, the owned amount is recorded,
        // and temp × each requirement's count is demanded from every ingredient; an item with a
        // shortfall and no recipe fails.
        Item item = DBStore.instance.getItem(tid);
        int temp = 0;
        if (itemDic.ContainsKey(tid))
        {
            temp = count - playerBagProxy.GetItemCountByID(tid) + itemDic[tid];
        }
        else
        {
            temp = count - playerBagProxy.GetItemCountByID(tid);
        }

        // Example: 2 of A needed with none owned, A needing 3 of B, 6 of B owned: temp is 2,
        // itemDic[A] becomes 0, and B is checked for 6 with no shortfall, so itemDic[B] becomes 6.
        // With only 4 of B and no recipe for B, the whole request returns false.
        if (temp > 0)
        {
            if (item.CombineCost.Count != 0)
            {
                for (int i = 0; i < item.CombineCost.Count; i++)
                {
                    if (moneyDic.ContainsKey(item.CombineCost[i].id))
                    {
                        moneyDic[item.CombineCost[i].id] += item.CombineCost[i].count;
                    }
                    else
                    {
                        moneyDic.Add(item.CombineCost[i].id, item.CombineCost[i].count);
                    }
                }
            }
            if (itemDic.ContainsKey(tid))
            {
                // Records the owned amount, which the shortfall formula adds back if this tid is
                // visited again.
                itemDic[tid] += playerBagProxy.GetItemCountByID(tid);
            }
            else
            {
                itemDic.Add(tid, playerBagProxy.GetItemCountByID(tid));
            }

            if (item.CombineRequire.Count != 0)
            {
                for (int i = 0; i < item.CombineRequire.Count; i++)
                {
                    // Stops at the first ingredient that fails and returns false, leaving both
                    // dictionaries partly filled.
                    if (!JudgeMountEquip(item.CombineRequire[i].id, temp * item.CombineRequire[i].count, itemDic, moneyDic))
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                // A shortfall with no ingredients to combine from cannot be covered.
                return false;
            }
        }
        else
        {
            if (itemDic.ContainsKey(tid))
            {
                // Overwrites rather than adds, so the entry holds the count asked for on this
                // latest visit.
                itemDic[tid] = count;
            }
            else
            {
                itemDic.Add(tid, count);
            }
            return true;
        }
    }


    /// <summary>
    /// Computes 2 to the power x with Math.Pow and truncates to long; x = 10 gives 1024.
    /// </summary>
    public static long GetBinPower(int x)
    {
        //用2的x次方10进制
        return (long)Math.Pow(2, x);
    }
    //判断是否为2幂，true 为 2的n（n>= 0）次方
    public static bool IsBinPower(long n)
    {
        // n & (n − 1) clears the lowest set bit, so the result is 0 only when at most one bit is
        // set: 8 gives true, 12 gives false. 0 also passes, and so does long.MinValue, whose only
        // set bit is the sign bit.
        return ((n & (n - 1)) == 0);
    }

    //获得n2进制
    public static string GetBin(long n)
    {
        // 13 gives "1101"; a negative value gives its 64-bit two's complement digits.
        return Convert.ToString(n, 2);
    }

    //生成鉴权码
    public static long GenAuthCode(params long[] arr)
    {
        // ORs every flag into one code: GenAuthCode(1, 4, 8) returns 13. Each value must pass
        // IsBinPower and the range check; the first one that fails throws from inside the ForEach,
        // so nothing is returned. 0 passes both checks and adds no bit.
        if (arr == null)
        {
            throw new Exception("权限值数组不允许为空,Grass.BinAuth.GenAuthCode()");
        }

        long code = 0;

        // Values are checked and ORed in argument order; ToList is only there to reach ForEach.
        arr.ToList().ForEach((x) =>
        {
            if (!IsBinPower(x))
            {
                throw new Exception(string.Format("值 {0} 为无效的鉴权码不是2的幂级", x));
            }
            if (x < 0 || x > 4611686018427387904)
            {
                throw new Exception(string.Format("鉴权值 {0} 应大于 0 小于 4611686018427387904", x));
            }

            // The lambda captures the local code, so each OR updates the value that is returned.
            code |= x;
        });

        return code;
    }

    //增加鉴权
    public static long AddAuth(long authCode, long auth)
    {
        if (!IsBinPower(auth))
        {
            throw new Exception(string.Format("值 {0} 为无效的鉴权码不是2的幂级", auth));
        }
        if (auth < 0 || auth > 4611686018427387904)
        {
            throw new Exception(string.Format("鉴权值 {0} 应大于 0 小于 4611686018427387904", auth));
        }

        // OR leaves a flag that is already set unchanged: AddAuth(13, 4) stays 13, AddAuth(13, 2)
        // gives 15.
        long code = authCode | auth;

        return code;
    }
    //删除鉴权
    public static long RemoveAuth(long authCode, long auth)
    {
        if (!IsBinPower(auth))
        {
            throw new Exception(string.Format("值 {0} 为无效的鉴权码不是2的幂级", auth));
        }
        if (auth < 0 || auth > 4611686018427387904)
        {
            throw new Exception(string.Format("鉴权值 {0} 应大于 0 小于 4611686018427387904", auth));
        }

        // AND with the complement clears only that bit: RemoveAuth(13, 4) gives 9, and removing a
        // flag that is not set changes nothing.
        long code = authCode & (~auth);

        return code;
    }
    //判断是否有该权限
    public static bool IsHasAuth(long authCode, long auth)
    {
        // Only the power-of-two check throws here; a code or flag of 0 or below returns false,
        // which covers 0 passing IsBinPower. IsHasAuth(13, 4) is true and IsHasAuth(13, 2) is
        // false.
        if (!IsBinPower(auth))
        {
            throw new Exception(string.Format("值 {0} 为无效的鉴权码不是2的幂级", auth));
        }
        if (authCode <= 0 || auth <= 0)
        {
            return false;
        }

        return auth == (authCode & auth);
    }

    /// <summary>
    /// 判断宝物类型是否合法
    /// </summary>
    /// <param name="type"></param>
    /// <param name="pos"></param>
    /// <returns></returns>
    public static bool ISArtifactOps(int type, int pos)
    {
        bool ops = false;
        // Compares the Type of the slot row for pos with the given type; getArtifactSlot(pos) has
        // to return a row, because its Type is read directly.
        ArtifactSlot artifactSlot = DBStore.instance.getArtifactSlot(pos);
        if (artifactSlot.Type == type)
        {
            ops = true;
        }
        else
        {
            ops = false;
        }
        return ops;
    }

    /// <summary>
    /// Maps an artifact type to its string key; ArtifactSortName gives an empty string for any
    /// other int.
    /// </summary>
    static Dictionary<ArtifactProxy.EquipBase.ArtifactType, string> ArtifactSortDic = new Dictionary<ArtifactProxy.EquipBase.ArtifactType, string>()
    {
      {ArtifactProxy.EquipBase.ArtifactType.Weapon,"Artifact00127"},
      {ArtifactProxy.EquipBase.ArtifactType.Horse,"Artifact00124"},
      {ArtifactProxy.EquipBase.ArtifactType.Box,"Artifact00126"},
      {ArtifactProxy.EquipBase.ArtifactType.Bingshu,"Artifact00125"},
    };
    /// <summary>
    /// 宝物职业分类
    /// </summary>
    public static string ArtifactSortName(int value)
    {
        string valueStr = string.Empty;
        if (ArtifactSortDic.ContainsKey((ArtifactProxy.EquipBase.ArtifactType)value))
        {
            valueStr = ArtifactSortDic[(ArtifactProxy.EquipBase.ArtifactType)value];
        }
        return valueStr;
    }

    public static string PropertyValueText(int propertyID,int propertyValue)
    {
        // Row 196 of the role base table holds a comma list of property ids that are shown with a
        // percent; each entry must parse as an int, or int.Parse throws. A listed id shows the
        // value and value / 1000 to one decimal, so 1500 shows 1500 and 1.5; zero or negative
        // values show 0 in both places. Other ids show the value alone. The list is read and
        // parsed again on every call.
        string[] sadData = DBStore.instance.getRoleBase(196).Value.Split(',');
        List<int> sadList = new List<int>();
        for (int i = 0; i < sadData.Length; i++)
        {
            sadList.Add(int.Parse(sadData[i]));
        }
        if (sadList.Contains(propertyID))
        {
            if (propertyValue > 0)
            {
                return string.Format("[b][0edf01]{0}[-][c0c0c0][{1}%][-]", propertyValue, string.Format("{0:f1}", propertyValue / 1000f));
            }
            return string.Format("[b][0edf01]{0}[-][c0c0c0][{1}%][-]", 0,0);
        }
        return string.Format("[b][0edf01]{0}[-]", propertyValue);
    }

    /// <summary>
    /// 功能开放等级
    /// </summary>
    /// <param name="moduleID"></param>
    /// <returns></returns>
    public static bool PlayerLevelSatisfy(UpdateSytemType moduleID)
    {
        // Only UI_HERO_TALENT is handled: true when Value1 of talent base row 1 is at most the
        // player's level. Every other module returns false.
        PlayerProxy _player = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        int level = _player.level;
        switch (moduleID)
        {
            case UpdateSytemType.UI_HERO_TALENT:
                if (DBStore.instance.getTalentBase(1).Value1 <= level)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            default:
                break;
        }
        return false;
    }

    /// <summary>
    ///  计算英雄战力
    /// </summary>
    /// <returns></returns>
    public static Dictionary<CommonDefine.HeroProperty, int> CalculateHeroBasisData(ulong tid, int lv, HeroGift heroGift, List<IDCCampRes> soul, int gride = 0, int star = 0)
    {
        // Builds the attribute table in three passes. First, flat values are copied from the hero
        // row, grown values come from HeroBasisProperty, and each Base entry is gift value × hero
        // base value × star growth / 100000 with no level factor; Fight is then summed from these
        // by ComputeFight. Second, each gift prop unlocked by gride adds its ActionValue to Fight
        // and changes one attribute. Third, each soul entry adds its skill's fight value and
        // attribute bonuses.
        Dictionary<CommonDefine.HeroProperty, int> comPareInfo = new Dictionary<CommonDefine.HeroProperty, int>();

        Hero hero = DBStore.instance.getHero((int)tid);
        // star selects the growth row; tid is narrowed to int for both lookups.
        HeroStar heroStar = DBStore.instance.getHeroStarbyHeroIDAndStar((int)tid, star);

        comPareInfo.Add(HeroProperty.Anger, hero.Anger);//愤怒值
        comPareInfo.Add(HeroProperty.Hit, hero.Hit);//命中率

        // HP example: hero.HP 1000, level 10, gift HpBase 50, hero base row 1 value 2, HpGrowth
        // 150000 (1.5): 50 × 1.5 × 2 × 10 = 1500, plus 1000 gives 2500. Rows 1 to 5 pair with HP,
        // Atk, DEF, Matk and MDEF.
        comPareInfo.Add(HeroProperty.HP, HeroBasisProperty(hero.HP, lv, heroGift.HpBase, DBStore.instance.getHeroBase(1).Value, heroStar.HpGrowth / 100000f));
        comPareInfo.Add(HeroProperty.Matk, HeroBasisProperty(hero.Matk, lv, heroGift.MatkBase, DBStore.instance.getHeroBase(4).Value, heroStar.MatkGrowth / 100000f));
        
        comPareInfo.Add(HeroProperty.MDEF, HeroBasisProperty(hero.MDEF, lv, heroGift.MdefBase, DBStore.instance.getHeroBase(5).Value, heroStar.MdefGrowth / 100000f));
        comPareInfo.Add(HeroProperty.Atk, HeroBasisProperty(hero.Atk, lv, heroGift.PatkBase, DBStore.instance.getHeroBase(2).Value, heroStar.PatkGrowth / 100000f));
        comPareInfo.Add(HeroProperty.CounterCrit, hero.CounterCrit);//暴击伤害
        comPareInfo.Add(HeroProperty.DEF, HeroBasisProperty(hero.DEF, lv, heroGift.PdefBase, DBStore.instance.getHeroBase(3).Value, heroStar.PdefGrowth / 100000f));
        comPareInfo.Add(HeroProperty.CounterATK, hero.CounterATK);//反击
        comPareInfo.Add(HeroProperty.DCounterATK, hero.DCounterATK);//反击伤害

        // Same product as the growth term at level 1, truncated to int.
        comPareInfo.Add(HeroProperty.PatkBase, (int)(heroGift.PatkBase * DBStore.instance.getHeroBase(2).Value * heroStar.PatkGrowth/ 100000f));
        comPareInfo.Add(HeroProperty.PdefBase, (int)(heroGift.PdefBase * DBStore.instance.getHeroBase(3).Value * heroStar.PdefGrowth / 100000f));
        comPareInfo.Add(HeroProperty.Crit, hero.Crit);//暴击率
        comPareInfo.Add(HeroProperty.Duck, hero.Duck);//闪避
        comPareInfo.Add(HeroProperty.MatkBase, (int)(heroGift.MatkBase * DBStore.instance.getHeroBase(4).Value * heroStar.MatkGrowth / 100000f));
        comPareInfo.Add(HeroProperty.MdefBase, (int)(heroGift.MdefBase * DBStore.instance.getHeroBase(5).Value * heroStar.MdefGrowth / 100000f));
        comPareInfo.Add(HeroProperty.HpBase, (int)(heroGift.HpBase * DBStore.instance.getHeroBase(1).Value * heroStar.HpGrowth /100000f));
        comPareInfo.Add(HeroProperty.Parry, hero.Parry);//格挡

        // Taken before gifts and souls, so the later passes change attributes without recomputing
        // this sum; they only add their own fight values to it.
        comPareInfo.Add(HeroProperty.Fight, ComputeFight(comPareInfo));//默认战力

        if (heroGift.GiftPropId.Count != 0)
        {
            for (int i = 0; i < heroGift.GiftPropId.Count; i++)
            {
                //获取天赋属性
                HeroGiftProp heroGiftProp = DBStore.instance.getHeroGiftProp(heroGift.GiftPropId[i]);
                if (heroGiftProp != null)
                {
                    // Only gifts whose GiftLv is at most gride apply; with the default gride of 0,
                    // only level-0 gifts do.
                    if (heroGiftProp.GiftLv <= gride)
                    {
                        //战力加成
                        comPareInfo[HeroProperty.Fight] += heroGiftProp.ActionValue;
                        // PropType 1 adds PropValue; any other type scales the current value by
                        // PropValue / 100000, so Atk 2000 with PropValue 10000 gains 200. A
                        // percent applies to the value left by earlier gifts in list order.
                        if (heroGiftProp.PropType == 1)
                        {
                            // An id with no key leaves the attributes untouched, but ActionValue
                            // has already been added to Fight.
                            if (comPareInfo.ContainsKey((HeroProperty)heroGiftProp.PropId))
                            {
                                comPareInfo[(HeroProperty)heroGiftProp.PropId] += heroGiftProp.PropValue;
                            }
                        }
                        else
                        {
                            if (comPareInfo.ContainsKey((HeroProperty)heroGiftProp.PropId))
                            {
                                int baseValue = comPareInfo[(HeroProperty)heroGiftProp.PropId];
                                int value = (int)((float)baseValue * ((float)heroGiftProp.PropValue / 100000f));
                                comPareInfo[(HeroProperty)heroGiftProp.PropId] += value;
                            }
                        }
                    }
                }
            }
        }

        // soul may be null or empty. Each entry's count is used as the skill level, and entries
        // with count 0 are skipped.
        if (soul != null && soul.Count > 0)
        {
            for (int i = 0; i < soul.Count; i++)
            {
                if (soul[i].count != 0)
                {
                    SoulSkill soulSkill = DBStore.instance.getSoulSkillbySkillIDAndSkillLv((int)soul[i].id, (int)soul[i].count);
                    if (soulSkill != null)
                    {
                        comPareInfo[HeroProperty.Fight] += soulSkill.fight;
                        // Percent bonuses run before absolute ones, so a flat bonus is not scaled
                        // by the same skill's percent.
                        if (soulSkill.Percent.Count > 0)
                        {
                            for (int j = 0; j < soulSkill.Percent.Count; j++)
                            {
                                if (comPareInfo.ContainsKey((HeroProperty)soulSkill.Percent[j].id))
                                {
                                    // Same 1/100000 scale as gift percents: 50000 adds half of the
                                    // current value.
                                    int baseValue = comPareInfo[(HeroProperty)soulSkill.Percent[j].id];
                                    int value = (int)((float)baseValue * ((float)soulSkill.Percent[j].count / 100000f));
                                    comPareInfo[(HeroProperty)soulSkill.Percent[j].id] += value;
                                }
                            }
                        }
                        if (soulSkill.Absolute.Count > 0)
                        {
                            for (int j = 0; j < soulSkill.Absolute.Count; j++)
                            {
                                if (comPareInfo.ContainsKey((HeroProperty)soulSkill.Absolute[j].id))
                                {
                                    comPareInfo[(HeroProperty)soulSkill.Absolute[j].id] += soulSkill.Absolute[j].count;
                                }
                            }
                        }
                    }
                }
            }
        }
        return comPareInfo;
    }

    /// <summary>
    /// 计算单项属性战力：属性值乘以配置表中的系数
    /// </summary>
    public static int ComputeFightBasis(CommonDefine.HeroProperty i, int sum)
    {
        // Multiplies the attribute by the Value of hero base rows 6 to 17, one row each from HP
        // through Parry, and truncates to int. Anger, the Base entries, Fight and any other id
        // give 0. Example: Atk 1000 with a row 7 value of 0.5 gives 500. Each row the switch
        // reaches must exist in the table, or the dictionary indexer throws.
        int result = 0;

        Dictionary<int, HeroBase> heroBaseDic = DBStore.instance.HeroBaseDic();

        switch (i)
        {
            case HeroProperty.HP:
                result = (int)(heroBaseDic[6].Value * sum);
                break;
            case HeroProperty.Anger:
                break;
            case HeroProperty.Atk:
                result = (int)(heroBaseDic[7].Value * sum);
                break;
            case HeroProperty.DEF:
                result = (int)(heroBaseDic[8].Value * sum);
                break;
            case HeroProperty.Matk:
                result = (int)(heroBaseDic[9].Value * sum);
                break;
            case HeroProperty.MDEF:
                result = (int)(heroBaseDic[10].Value * sum);
                break;
            case HeroProperty.Hit:
                result = (int)(heroBaseDic[11].Value * sum);
                break;
            case HeroProperty.Duck:
                result = (int)(heroBaseDic[12].Value * sum);
                break;
            case HeroProperty.Crit:
                result = (int)(heroBaseDic[13].Value * sum);
                break;
            case HeroProperty.CounterCrit:
                result = (int)(heroBaseDic[14].Value * sum);
                break;
            case HeroProperty.CounterATK:
                result = (int)(heroBaseDic[15].Value * sum);
                break;
            case HeroProperty.DCounterATK:
                result = (int)(heroBaseDic[16].Value * sum);
                break;
            case HeroProperty.Parry:
                result = (int)(heroBaseDic[17].Value * sum);
                break;
        }
        return result;
    }

    /// <summary>
    /// 武将属性基础算法:武将六围属性值
    /// </summary>
    /// <returns></returns>
    public static int HeroBasisProperty(int value, int lv, int giftValue, float commandValue, float giftGrow)
    {
        int result = 0;
        // Growth term plus the hero row's own value; HeroGrowProperty does the truncation.
        result = HeroGrowProperty(giftValue * giftGrow, commandValue, lv) + value;
        return result;
    }

    /// <summary>
    /// 武将属性基础算法:武将成长属性
    /// </summary>
    /// <returns></returns>
    public static int HeroGrowProperty(float growValue, float commandValue, int lv)
    {
        // Truncates toward zero after multiplying: 1.5 × 2 × 3 = 9, while 0.4 × 1 × 2 = 0.8
        // becomes 0.
        int result = (int)(growValue * commandValue * lv);
        return result;
    }
    /// <summary>
    /// 计算装备战力
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public static int ComputeEquipFight(Dictionary<HeroProperty, int> info)
    {
        // Sums ComputeFightBasis over the nonzero entries; each term is already truncated, and the
        // float total is truncated again. The computation is the same as in ComputeFight.
        float fightValue = 0;
        foreach (KeyValuePair<HeroProperty, int> data in info)
        {
            if (data.Value != 0)
            {
                fightValue += ComputeFightBasis(data.Key, data.Value);
            }
        }
        return (int)fightValue;
    }

    /// <summary>
    /// 计算战力
    /// </summary>
    public static int ComputeFight(Dictionary<HeroProperty, int> info)
    {
        // A Fight entry adds 0 through ComputeFightBasis, so a table that already holds Fight
        // gives the same sum. Each term is truncated to int before it joins the float total.
        float fightValue = 0;
        foreach (KeyValuePair<HeroProperty, int> data in info)
        {
            if (data.Value != 0)
            {
                fightValue += ComputeFightBasis(data.Key, data.Value);
            }
        }
        return (int)fightValue;
    }

    /// <summary>
    /// 计算坐骑战力
    /// </summary>
    public static int ComputeMountFighting(Dictionary<CommonDefine.HeroProperty, int> info)
    {
        // Same per-attribute sum as ComputeFight, run over mount attributes.
        float fightValue = 0;
        foreach (KeyValuePair<CommonDefine.HeroProperty, int> data in info)
        {
            if (data.Value != 0)
            {
                fightValue += ComputeFightBasis(data.Key, data.Value);
            }
        }
        return (int)fightValue;
    }
}
