/*
 * Maps symbolic message names to integer codes through the nested enum ID, the only member of
 * NET_ID_DEFINE, so other code can write NET_ID_DEFINE.ID.ReqHeroList instead of the bare number
 * 0xB101. Every member carries an explicit hexadecimal value, so declaration order has no effect
 * on any code, and members are grouped by feature rather than sorted by number. Many features
 * claim one high byte, such as 0xB1, 0xCB or 0xDB, and put a Req member on an odd low byte with
 * its Ack member one above it. Several groups depart from that layout, so each request and its
 * reply must be matched by reading both literals. The class declares no fields, methods or state
 * besides the enum.
 */
using System.Net.Sockets;

public class NET_ID_DEFINE
{
    #region ID define
    /// <summary>
    /// The underlying type defaults to int, so (int)NET_ID_DEFINE.ID.ReqHeroList gives 45313
    /// (0xB101). Casting the other way does no checking: an int that matches no member still
    /// becomes an ID value, and its ToString is just the number. Enum.IsDefined can be used to tell
    /// a declared code from an undeclared one. Every literal here is at most four hex digits.
    /// </summary>
    public enum ID
    {

        /// <summary>
        /// In this login and account group a request and its reply differ by 0x2000 rather than by
        /// one. For example, ReqMsgLoginLobby 0x5500 pairs with AckMsgLoginLobby 0x7500, and
        /// ReqMsgCheckAccount 0x5505 pairs with AckMsgCheckAccount 0x7505.
        /// </summary>
        ReqMsgLoginLobby = 0x5500,
        ReqMsgRegisterAccount = 0x5501,
        ReqMsgAccountBindEmail = 0x5502,
        ReqMsgAccountChangePwd = 0x5503,
        ReqMsgAccountFindPwd = 0x5504,
        ReqMsgCheckAccount = 0x5505,

        AckMsgLoginLobby = 0x7500,
        AckMsgRegisterAccount = 0x7501,
        AckMsgAccountBindEmail = 0x7502,
        AckMsgAccountChangePwd = 0x7503,
        AckMsgAccountFindPwd = 0x7504,
        AckMsgCheckAccount = 0x7505,

        /// <summary>
        /// The Ack member is declared before its Req member, which changes nothing because both
        /// values are explicit. The values still follow the plus-one pattern: 0xB101 for the
        /// request, 0xB102 for the reply.
        /// </summary>
        AckHeroList = 0xB102,//服务器界面超时返回英雄列表数据
        ReqHeroList = 0xB101,//请求英雄英雄数据

        /// <summary>
        /// These two notify codes, 0xB10D and 0xB10E, sit inside the hero range between
        /// AckHeroBreakUp 0xB10C and ReqHeroShortInfo 0xB10F, which is declared much further down.
        /// The 0X prefix is the same literal to the compiler as 0x.
        /// </summary>
        GSTNotifyAddHero = 0xB10D,
        GSTNotifyDelHero = 0XB10E,

        /// <summary>
        /// This block uses no fixed offset between a request and its reply, so neither can be
        /// computed from the other. ReqLoginGame 0x12A4 pairs with AckLoginGame 0x3050,
        /// ReqReloginGame 0x129C with 0x3049, and ReqMsgKeepAlive 0x1265 with 0x3015.
        /// ReqMsgLogoutGame has no Ack-named partner; the related NtyMsgLogoutGame 0x6201 is
        /// declared far below.
        /// </summary>
        ReqMsgLogoutGame = 0x1251,
        ReqReloginGame = 0x129C,
        AckReloginGame = 0x3049,
        ReqLoginGame = 0x12A4,
        AckLoginGame = 0x3050,
        ReqCreateRole = 0x12A5,
        AckCreateRole = 0x3051,
        ReqMsgKeepAlive = 0x1265,
        AckMsgKeepAlive = 0x3015,
        /// <summary>
        /// The GSNty codes live in the 0x62xx range together with NtyMsgLogoutGame 0x6201.
        /// Lowercase hex digits such as 0x621e are the same value as 0x621E.
        /// </summary>
        GSNtyLoginInitInfo = 0x6221,
        GSNtyUpdateRoleInfo = 0x621e,
        GSNtyUpdateRoleLevel = 0x621f,

        /// <summary>
        /// These camp codes, 0xB103 to 0xB108, fill the gap between the hero-list pair
        /// 0xB101/0xB102 and the level-up pair at 0xB109. Each request is odd and its reply is one
        /// higher.
        /// </summary>
        ReqHeroEnterCamp = 0xB103,
        AckHeroEnterCamp = 0xB104,
        ReqHeroLeaveCamp = 0xB105,
        AckHeroLeaveCamp = 0xB106,
        ReqHeroSaveCamp = 0xB107,
        AckHeroSaveCamp = 0xB108,

        ReqMatrixForm = 0xB115,
        AckMatrixForm = 0xB116,

        /// <summary>
        /// The 0xB3xx range is continued by the sweep pair 0xb305/0xb306 and the battle-ground
        /// pairs 0xb307 to 0xb30a declared further down. The bag group occupies the 0xB4xx range
        /// that follows.
        /// </summary>
        ReqBattlePVE = 0xB301,
        AckBattlePVE = 0xB302,
        ReqBagItems = 0xB401,
        AckBagItems = 0xB402,
        ReqBagUseItem = 0xB403,
        AckBagUseItem = 0xB404,
        ReqBagItemCombine = 0xB405,
        AckBagItemCombine = 0xB406,
        ReqCombineFrag = 0xB407,
        AckCombineFrag = 0XB408,
        NotifyBagItem = 0XB40A,
        ReqMailList = 0xB901,
        AckMailList = 0xB902,
        ReqMailInfo = 0xB903,
        AckMailInfo = 0xB904,
        ReqSendMail = 0xB905,
        AckSendMail = 0xB906,
        ReqOperateMail = 0xB907,
        AckOperateMail = 0xB908,
        GSNtyUpdateMail = 0xB909,
        /// <summary>
        /// This member has neither a Req nor an Ack prefix but shares the mail range, taking 0xB90A
        /// directly after GSNtyUpdateMail 0xB909.
        /// </summary>
        ServerRecordDitchInfo = 0xB90A,
        ReqHeroLevelUp = 0xB109,
        AckHeroLevelUp = 0xB10A,
        ReqHeroBreakUp = 0xB10B, //突破请求
        AckHeroBreakUp = 0xB10C, //突破回应

        /// <summary>
        /// The star-up pairs, fight-soul pairs and fashion pairs run from 0xB117 to 0xB123. No
        /// member takes 0xB11F, so ReqWearHeroFashion begins at 0xB120 and AckWearHeroFashion is
        /// 0xB121.
        /// </summary>
        ReqHeroStarUp = 0xB117,
        AckHeroStarUp = 0xB118,
        ReqHeroFightSoulUpLevel = 0xB119,
        AckHeroFightSoulUpLevel = 0xB11A,
        ReqHeroFashionInfo = 0xB11B,
        AckHeroFashionInfo = 0xB11C,
        ReqBuyHeroFashion = 0xB11D,
        AckBuyHeroFashion = 0xB11E,
        ReqWearHeroFashion = 0xB120,
        AckWearHeroFashion = 0XB121,
        ReqFashionIdList = 0xB122,
        AckFashionIdList = 0xB123,

        /// <summary>
        /// The chapter range 0xBAxx is split across the enum. NtyChapterBox takes 0xba07, and
        /// ReqResetPVEFightCount/AckResetPVEFightCount take 0xba08/0xba09 much further down.
        /// </summary>
        ReqChapterBox = 0xba01, //请求打开宝箱
        AckChapterBox = 0xba02, //请求打开宝箱返回
        ReqChapterList = 0xba03, //章节列表
        AckChapterList = 0xba04, //章节列表返回
        NtyChapterBox = 0xba07,
        AckPVEDrop = 0xB303,
        /// <summary>
        /// This notify sits at the top of the 0xB3 range, 0xB3FF, well clear of every request and
        /// reply code in that range.
        /// </summary>
        NotifyBattleDrop = 0XB3FF,
        ReqPVESweep = 0xb305, //请求pve战斗扫关
        AckPVESweep = 0xb306, //回应pve战斗扫关
        ReqEquipUpLevel = 0XB501,//请求装备强化升级
        AckEquipUpLevel = 0xB502,//回应装备强化升级
        ReqEquipUpgrade = 0xB503,//装备升级请求
        AckEquipUpgrade = 0xB504,//装备升级回应
        ReqEquipQuench = 0xB505,//装备淬炼请求
        AckEquipQuench = 0xB506,//装备淬炼回应
        ReqEquipGemInsert = 0xB507,//宝石镶嵌请求
        AckEquipGemInsert = 0xB508,//宝石镶嵌返回
        ReqEquipGemUpgrade = 0xB509,//宝石升级请求
        AckEquipGemUpgrade = 0xB510,//宝石升级返回

        /// <summary>
        /// The talent and awake pairs, 0xB12A to 0xB12D, come after the fashion codes, which end at
        /// 0xB123, within the same 0xB1 hero range.
        /// </summary>
        ReqTalentLevelUp = 0xB12A,//英雄专精升级请求
        AckTalentLevelUp = 0xB12B,//英雄专精升级回应
        ReqHeroAwake = 0xB12C,//英雄觉醒请求
        AckHeroAwake = 0xB12D,//英雄觉醒回应
        ReqShopDataGet = 0xBD01,			// 1 获取商城数据 请求
        AckShopDataGet = 0xBD02,			// 1 获取商城数据 应答
        //商城消息
        ReqGetShopList = 0xBD03,			// bd03 am->client 15 普通商店打开请求
        AckGetShopList = 0xBD04,			// bd04 client->am 15 普通商店打开返回	 
        ReqRefreshShopList = 0xBD05,		// bd05 am->client 15 普通商店刷新请求
        AckRefreshShopList = 0xBD06,		// bd06 client->am 15 普通商店刷新返回
        ReqResetShopBuyCount = 0xBD07,		// bd07 am->client 15 商店重置次数请求
        AckResetShopBuyCount = 0xBD08,		// bd08 client->am 15 商店重置次数返回

        ReqSpecialShopList = 0xBD0B, 		// bd0b am->client 15 伙伴商店打开请求
        AckSpecialShopList = 0xBD0C, 		// bd0c client->am 15 伙伴商店打开返回	 
        ReqSpecialShopping = 0xBD0D, 		// bd0d am->client 15 伙伴商店购买请求
        AckSpecialShopping = 0xBD0E, 		// bd0e client->am 15 伙伴商店购买返回
        ReqSpecialShopReset = 0xBD0F, 		// bd0f am->client 15 伙伴商店刷新请求
        AckSpecialShopReset = 0xBD10, 		// bd10 client->am 15 伙伴商店刷新返回
        GSNtySpecialShop = 0xBD11,          // 伙伴商店信息推送

        /// <summary>
        /// Skill pairs keep the odd-request, plus-one-reply layout, but no member takes 0xBC03 or
        /// 0xBC04, so the second pair starts at 0xBC05.
        /// </summary>
        ReqGetRoleSkills = 0xBC01,//请求技能
        AckGetRoleSkills = 0xBC02,
        ReqUpdateRoleSkills = 0xBC05,//请求技能升级
        AckUpdateRoleSkills = 0xBC06,
        ReqUpdateEquipRoleSkills = 0xBC07,//请求技能装备状态更改
        AckUpdateEquipRoleSkills = 0xBC08,
        ReqResetRoleSkills = 0xBC09,//请求重置技能点
        AckResetRoleSkills = 0xBC0A,
        /// <summary>
        /// Trial codes run from 0xBF01 to 0xBF18, with odd requests and replies one higher. For
        /// example, ReqTrialsFight 0xBF05 pairs with AckTrialsFight 0xBF06. TrialsNtyCurCampInfo
        /// 0xBF13 takes an odd slot by itself.
        /// </summary>
        ReqTrials = 0xBF01,					// 试练信息请求
        AckTrials = 0xBF02,					// 试练信息返回
        ReqTrialsItemDetail = 0xBF03,		// 试练 获取奖励内容详情
        AckTrialsItemDetail = 0xBF04,		// 试练 获取奖励内容详情返回
        ReqTrialsFight = 0xBF05,			// 试练 挑战对手
        AckTrialsFight = 0xBF06,			// 试练 挑战对手返回
        ReqTrialsStoreData = 0xBF07,		// 试练 储备阵容数据请求
        AckTrialsStoreData = 0xBF08,		// 试练 储备阵容数据返回
        ReqTrialsSetCamp = 0xBF09,			// 试练 保存英雄阵容
        AckTrialsSetCamp = 0xBF0A,			// 试练 保存英雄阵容返回
        ReqTrialsRest = 0xBF0B,			    // 试练 停止挑战并领取奖励
        AckTrialsRest = 0xBF0C,			    // 试练 停止挑战并领取奖励返回
        ReqGetTrialsCampHistoryList = 0xBF0D,// 试练 获取长征编队记录
        /// <summary>
        /// Member names are matched exactly and are case-sensitive, so code that handles this reply
        /// must use the spelling AckGetTRialsCampHistoryList, even though its request is spelled
        /// ReqGetTrialsCampHistoryList.
        /// </summary>
        AckGetTRialsCampHistoryList = 0xBF0E,// 试练 获取长征编队记录返回
        ReqOpenBox = 0xBF0F,//打开宝箱
        AckOpenBox = 0xBF10,//打开宝箱返回
        ReqBuyRelive = 0xBF11,//试炼复活
        AckBuyRelive = 0xBF12,//试炼复活
        TrialsNtyCurCampInfo = 0xBF13,		// 被推送的试练最新编队英雄列表
        ReqTrialsBattleGround = 0xBF15,		// 试练打开战前界面
        AckTrialsBattleGround = 0xBF16,		// 试练打开战前界面返回
        ReqTrialsBattleSubmit = 0xBF17,		// 试练提交战斗结果
        AckTrialsBattleSubmit = 0xBF18,		// 试练提交战斗结果返回

        /// <summary>
        /// Arena members are declared out of numeric order: 0xBE05, 0xBE0F, 0xBE09 and so on.
        /// Declaration order does not matter because every value is explicit.
        /// </summary>
        ReqArenaBattle = 0xBE05,			// 请求战斗
        AckArenaBattle = 0xBE06,			// 打开战斗界面返回
        ReqArenaReports = 0xBE0F,			// 请求战报列表
        AckArenaReports = 0xBE10,			// 返回战报列表
        ReqArenaSingleRecordReport = 0xBE09,// 请求竞技场记录战报
        AckArenaSingleRecordReport = 0xBE0A,// 返回竞技场记录战报
        ReqArenaFightHighTartget = 0xBE11,	// 请求挑战排名之上的对手
        AckArenaFightHighTartget = 0xBE12,	// 返回挑战排名之上的对手
        ReqArenaInfo = 0xBE0D,				// 请求竞技场数据(对手列表等)
        AckArenaInfo = 0xBE0E,				// 返回竞技场数据(对手列表等)
        ReqZoneRanks = 0xBE0B,				// 请求竞技场排名
        AckZoneRanks = 0xBE0C,				// 返回竞技场排名
        /// <summary>
        /// Several notify codes sit on a 0x7F low byte at the end of their feature's range: 0xBE7F
        /// here, then 0xC47F, 0xC57F and 0xC97F further down.
        /// </summary>
        NtyArenaTopRankReward = 0xBE7F,		// 昨日竞技场NB排名及银币奖励，登陆后发送
        ReqArenaRankOffLine = 0xBE13,		// 立即结算当前竞技场名次
        AckArenaRankOffLine = 0xBE14,		// 结算当前名次返回
        ReqGetVipGift = 0xC201,				// 获取VIP奖励礼包请求
        AckGetVipGift = 0xC202,				// 获取VIP奖励礼包返回
        ReqGetVipDayGift = 0xC203,			// 获取VIP奖励礼包请求
        AckGetVipDayGift = 0xC204,			// 获取VIP奖励礼包返回
        ReqGetVipGiftList = 0xC205,			// 获取VIP列表奖励礼包领取情况请求
        AckGetVipGiftList = 0xC206,			// 获取VIP列表奖励礼包领取情况返回
        ReqSellItem = 0xC301,				// 丢弃道具请求
        AckSellItem = 0xC302,				// 丢弃道具返回
        ReqSellHero = 0xC303,				// 分解英雄请求
        AckSellHero = 0xC304,				// 分解英雄返回
        /// <summary>
        /// Mount codes use the 0xB7xx range with odd requests and replies one higher, from 0xB701
        /// to 0xB714. No member takes 0xB70D to 0xB710.
        /// </summary>
        ReqGetMount = 0XB701,
        AckGetMount = 0XB702,
        ReqUpMount = 0XB703,
        AckUpMount = 0XB704,
        ReqUnMount = 0XB705,
        AckUnMount = 0XB706,
        ReqFeedMount = 0XB707,
        AckFeedMount = 0XB708,
        ReqUpMountEquip = 0xb709,//坐骑装备操作
        AckUpMountEquip = 0xb70a,//坐骑装备操作返回
        ReqChangeSkin = 0xb70b, //坐骑换皮
        AckChangeSkin = 0xb70c,
        ReqMountUpgradeStar = 0xb711, //坐骑升星
        AckMountUpgradeStar = 0xb712,
        ReqMountUpgradeGrade = 0xb713, //坐骑升阶
        AckMountUpgradeGrade = 0xb714,

        /// <summary>
        /// The recruit requests are declared before ReqGetRecruitInfo, even though that request has
        /// the lowest value, 0xCA01. The activity recruit codes 0xca1f to 0xca24 declared later
        /// share this 0xCA range.
        /// </summary>
        ReqRecruit = 0XCA03,//请求登陆奇侠面板
        AckRecruit = 0xca04,//返回登陆奇侠面板
        ReqEventRecruit = 0xCA05,//请求登陆奇侠面板
        AckEventRecruit = 0xca06,//返回登陆奇侠面板
        ReqGetRecruitInfo = 0XCA01,//获取奇侠信息
        AckGetRecruitInfo = 0xca02,//获取奇侠信息

        ReqCampGrainInfo = 0xC601,//粮车信息
        AckCampGrainInfo = 0xC602,//返回粮车信息
        ReqCampGrainGet = 0xC603,//请求刷新信息
        AckCampGrainGet = 0xC604,//返回刷新信息
        ReqCampGrainStart = 0xC605,//请求开始粮车
        AckCampGrainStart = 0xC606,//返回开始粮车
        ReqCampGrainSelfCar = 0xC607,//请求自己粮车数据
        AckCampGrainSelfCar = 0xC608,//返回
        ReqCampGrainRob = 0xC609,//请求洗劫
        AckCampGrainRob = 0xC60A,//返回洗劫

        ReqCampMineJoin = 0xC701,//加入采集车
        AckCampMineJoin = 0xC702,//加入采集车返回
        ReqCampZoneInfo = 0xC703,//采集车信息
        AckCampZoneInfo = 0xC704,//采集车返回
        ReqCampMineRob = 0xC705,//洗劫
        AckCampMineRob = 0xC706,//洗劫返回
        NtyCampMineRobbed = 0xC707,//事件通知
        NtyCampMineEmpty = 0xC708,//采集车事件
        NtyCampMineZone = 0xC709,//采集车大区事件
        ReqCampMineZoneState = 0xC70B,//采集任务大区信息
        AckCampMineZoneState = 0xC70C,

        /// <summary>
        /// Both of the two lowest codes in the 0xC4 range, 0xC401 and 0xC402, carry Ack names, and
        /// no member takes 0xC400. The Req/Ack pairs start at ReqCampJoin 0xC403.
        /// </summary>
        AckSelfTitle = 0xC401,//返回了己方称号
        AckCampActs = 0xC402,//返回报名阶段阵营数量
        AckCampCloseActs = 0xC47F,//返回活动截止阵营数量
        NtySelfScore = 0xC47E,//推送已方活动积分
        ReqCampJoin = 0xC403,//加入阵营
        AckCampJoin = 0xC404,//加入阵营返回
        ReqCampRoleRank = 0xC407,//阵营排名
        AckCampRoleRank = 0xC408,//阵营排名返回
        ReqCampRolesNum = 0xC40F,//请求阵营人数
        AckCampRolesNum = 0xC410,//返回阵营人数
        ReqCampTitles = 0xC411,//阵营称号
        AckCampTitles = 0xC412,//返回阵营称号
        ReqCampScores = 0xC413,//阵营积分
        AckCampScores = 0xC414,//返回积分

        /// <summary>
        /// The 0xB2 range is continued by ReqRoleFormsInfo/AckRoleFormsInfo, 0xB209/0xB20A,
        /// declared much further down.
        /// </summary>
        ReqRolesShowInfo = 0xB205,//请求他人英雄信息概述
        AckRolesShowInfo = 0xB206,//返回他人英雄信息概述
        ReqRolesFormInfo = 0xB207,//请求他人阵型
        AckRolesFormInfo = 0xB208,//返回他人阵型

        /// <summary>
        /// These ranking pairs, 0xC409 to 0xC40E, fill the gap between AckCampRoleRank 0xC408 and
        /// ReqCampRolesNum 0xC40F.
        /// </summary>
        ReqCampActCampRank = 0xC409,//活动阵营排名
        AckCampActCampRank = 0xC40A,//返回活动阵营排名
        ReqCampActRoleRank = 0xC40B,//活动玩家排名
        AckCampActRoleRank = 0xC40C,//返回活动玩家排名
        ReqCampActSelfRank = 0xC40D,//已方活动排名
        AckCampActSelfRank = 0xC40E,//返回已方活动排名

        ReqCampTurnItems = 0xC501,//请求转轮抽卡道具
        AckCampTurnItems = 0xC502,//返回转轮抽卡道具
        ReqCampTurnEvent   = 0xC503,//开始抽奖事件
        AckCampTurnEvent = 0xC504,//返回抽奖事件
        ReqCampTurnRoll = 0xC505,//开始抽奖
        AckCampTurnRoll = 0xC506,//返回抽奖
        NtyCampTurnRankOpen = 0xc57f,//排名开放

        ReqCampFightSelf = 0xC901,//已方军力值
        AckCampFightSelf = 0xC902,//已方军力值
        ReqCampFightSelect = 0xC903,//锁定
        AckCampFightSelect = 0xC904,//锁定返回
        ReqCampFightTarget = 0xC905,//对手信息
        AckCampFightTarget = 0xC906,//对手信息返回
        ReqCampFightRecord = 0xC907,//战报信息
        AckCampFightRecord = 0xC908,//战报信息返回
        NtyCampFightRecord = 0xC909,//推送战报
        NtyCampStreakRecord = 0xC97F,//推送连胜记录

        ReqCampThroughInfo = 0xc801, //通关活动。粮草驱虎狼
        AckCampThroughInfo = 0xc802,
        ReqStartCampThrough = 0xc803,
        AckStartCampThrough = 0xc804,
        ReqOnceMoreNum = 0xc805,
        AckOnceMoreNum = 0xc806,
        ReqResetCampThrough = 0xc807,
        AckResetCampThrough = 0xc808,
        ReqGetClearanceReward = 0xc809,
        AckGetClearanceReward = 0xc80A,
        /// <summary>
        /// The ID_ prefix is part of the member name, so the full reference is
        /// NET_ID_DEFINE.ID.ID_GSTNotifyLeagueBeKick. Its value, 0xCB19, sits inside the league
        /// range, just before ReqUpLeagueFlag at 0xCB1A.
        /// </summary>
        ID_GSTNotifyLeagueBeKick = 0xcB19,	//通知被踢
        NotifyLeagueBeJoin = 0xcb47,		//通知被加入

        /// <summary>
        /// The league range 0xCBxx is spread over several blocks of this enum, including 0xCB1C to
        /// 0xCB23 for league PVE and 0xCB36 to 0xCB39 for the league PVE battle ground. A code must
        /// be checked against every block before it is reused.
        /// </summary>
        ReqLeagueList = 0xcb01,/* 联盟推荐 */
        AckLeagueList = 0xcb02,
        ReqCreateLeague = 0xcb03,/* 创建 */
        AckCreateLeague = 0xcb04,
        ReqProLeagueList = 0xcb05,/* 申请列表 */
        AckProLeagueList = 0xcb06,
        ReqFindLeague = 0xcb07,/* 查找联盟 */
        AckFindLeague = 0xcb08,
        ReqLeagueInfo = 0xcb09,/* 联盟基本信息 */
        AckLeagueInfo = 0xcb0A,
        ReqLeagueLobbyInfo = 0xcb0B,/* 联盟详细信息 */
        AckLeagueLobbyInfo = 0xcb0C,  
        ReqLeagueMemberList = 0xcb0D,/* 盟员列表 */
        AckLeagueMemberList = 0xcb0E,
        /// <summary>
        /// This pair is declared among the member-list codes but takes 0xCB50/0xCB51, far above its
        /// neighbours 0xCB0D and 0xCB0F.
        /// </summary>
        ReqMemberData = 0xCB50,//请求盟员细节信息
        AckMemberData = 0xcb51,
        ReqLeagueApplyList = 0xcb0F,/* 申请列表 */
        AckLeagueApplyList = 0xcb10,      
        ReqLeagueLogList = 0xcb11,/* 日志列表 */
        AckLeagueLogList = 0xcb12,
        ReqUserLeagueApplyList = 0xcb13,/* 查找联盟编辑框 */
        AckUserLeagueApplyList = 0xcb14,
        ReqLeagueMemberOP = 0xcb15,/* 成员操作 */
        AckLeagueMemberOP = 0xcb16,
        ReqWatchOnlineStatus = 0xcb44,/* 观察成员在线状态 */
        AckWatchOnlineStatus = 0xcb45,
        GSTNotifyOnlineStatus = 0xcb46,/* 通知在线状态 */
        ReqLeagueLeaderOP = 0xcb17,/* 盟主操作 */
        AckLeagueLeaderOP = 0xcb18,
        ReqLeagueDonate = 0xcb2C,//捐献
        AckLeagueDonate = 0xcb2D,
        ReqChangeLeagueFlag = 0xcb40,
        AckChangeLeagueFlag = 0xcb41,
        ReqChangeLeagueName = 0xcb42,	//更改联盟名称
        AckChangeLeagueName = 0xcb43,
        ReqUpLeagueFlag = 0xCB1A,
        AckUpLeagueFlag = 0xcb1B,
        ReqLeagueFlagInfo = 0xcb2E,
        AckLeagueFlagInfo = 0xcb2F,
        ReqLeagueLobbyInfoOther = 0xCB52,
        AckLeagueLobbyInfoOther = 0xCB53,

        ReqLeagueBossMonster = 0xcb24,  //请求Boss
        AckLeagueBossMonster = 0xCB25,
        ReqLeagueBossMonsterRank = 0xcb26, //请求Boss排名
        AckLeagueBossMonsterRank = 0xcb27,
        ReqFeedLeagueBossMonster = 0xcb28, //请求喂粮
        AckFeedLeagueBossMonster = 0xcb29,
        ReqFightLeagueBossMonster = 0xCB2A, //请求开始战斗
        AckFightLeagueBossMonster = 0xCB2B,

        ReqLeaguePveList = 0xCB1C,//联盟PVE列表
        AckLeaguePveList = 0xCB1D,
        ReqOpenLeaguePve = 0xCB1E,	//盟主开启PVE
        AckOpenLeaguePve = 0xCB1F,
        NtyOpenLeaguePve = 0xCB20,	//开启PVE通知
        ReqFightLeaguePve = 0xCB22, //联盟PVE本地闯关
        AckFightLeaguePve = 0xCB23,
        ReqLeagueSetBroad = 0xCB32,
        AckLeagueSetBroad = 0xCB33,		//盟主更改宣言
        ReqLeagueMainInfo = 0xCB34,		//联盟主界面信息
        AckLeagueMainInfo = 0xCB35,
        /// <summary>
        /// The LF members use the 0xDBxx range. TLFAckUserHpInfo 0xdb39, declared much later, also
        /// falls in this range.
        /// </summary>
        LFReqSelfInfo = 0xDB01,				/* 领地 */
        LFAckSelfInfo = 0xDB02,				/* 领地 */
        LFReqCityInfo = 0xDB03,				/* 领地 */
        LFAckCityInfo = 0xDB04,				/* 领地 */
        LFReqUserList = 0xDB05,				/* 领地 */
        LFAckUserList = 0xDB06,				/* 领地 */
        LFReqInnerCityInfo = 0xDB07,		/* 领地 */
        LFAckInnerCityInfo = 0xDB08,		/* 领地 */
        LFReqUserDead = 0xDB09,				/* 领地 */
        LFAckUserDead = 0xDB10,				/* 领地 */
        LFReqUserStatueInfo = 0xDB1A,		/* 领地 */
        LFAckUserStatueInfo = 0xDB1B,		/* 领地 */
        LFReqFightTarget = 0xDB1C,			/* 领地 */
        LFAckFightTarget = 0xDB1D,			/* 领地 */
        LFReqCityChange = 0xDB20,			/* 领地 */
        LFAckCityChange = 0xDB21,			/* 领地 */
        LFReqFightHistory = 0xDB22,			/* 领地 */
        LFAckFightHistory = 0xDB23,			/* 领地 */
        LFReqLeagueStore = 0xDB24,			/* 领地 */
        LFAckLeagueStore = 0xDB25,			/* 领地 */
        LFReqLeagueStoreDistribute = 0xDB26,/* 领地 */
        LFAckLeagueStoreDistribute = 0xDB27,/* 领地 */
        LFReqLeagueFightRank = 0xDB28,		/* 领地 */
        LFAckLeagueFightRank = 0xDB29,		/* 领地 */
        LFReqLeaveCity = 0xDB2A,			/* 领地 */
        LFAckLeaveCity = 0xDB2B,			/* 领地 */
        LFReqUserAlive = 0xDB2C,			/* 领地 */
        LFAckUserAlive = 0xDB2D,			/* 领地 */
        LFReqDropStrongPoint = 0xDB30,		/* 领地 */
        LFAckDropStrongPoint = 0xDB31,		/* 领地 */
        LFReqBuyAlive = 0xDB32,				/* 领地 */
        LFAckBuyAlive = 0xDB33,				/* 领地 */
        LFReqAwardDefend = 0xDB34,			/* 领地 */
        LFAckAwardDefend = 0xDB35,			/* 领地 */
        LFReqHasAward = 0xDB36,				/* 领地 */
        LFAckHasAward = 0xDB37,				/* 领地 */

        /// <summary>
        /// Task codes run from 0xce01 to 0xce0c. GSTAckTaskComplete 0xce0a has no Req-named
        /// partner. The seven-day codes 0xCE0D to 0xCE10 declared later continue this range.
        /// </summary>
        ReqTaskList = 0xce01,
        AckTaskList = 0xce02,
        ReqTaskReward = 0xce03,
        AckTaskReward = 0xce04,
        NtyTaskList = 0xce05,
        ReqC2SIntroduce = 0xce06,
        AckC2SIntroduce = 0xce07,
        ReqLastIntroduce = 0xce08,
        AckLastIntroduce = 0xce09,
        GSTAckTaskComplete = 0xce0a,
        ReqDailyTasks = 0xCE0B,
        AckDailyTasks = 0xCE0C,

        ReqBuyConsumable = 0xd001,//购买体力消息请求
        AckBuyConsumable = 0xd002,//购买体力消息回应
        ReqHeroShortInfo = 0xB10F, //英雄列表
        AckHeroShortInfo = 0xB110,

        /// <summary>
        /// A reply is not always its request plus one. ReqChat 0xD101 pairs with AckChat 0xD10B,
        /// while 0xD102 belongs to ReqChatLog. ReqLeagueChatLog/AckLeagueChatLog at 0xD112/0xD113
        /// continue this range.
        /// </summary>
        ReqChat = 0xD101,//聊天申请
        AckChat = 0xD10B,//聊天回应
        ReqChatLog = 0xD102,//聊天记录请求
        AckChatLog = 0xD103,//聊天记录回应
        ReqChatInfo = 0xD104,//聊天消息请求
        AckChatInfo = 0xD105,//聊天消息回应
        /// <summary>
        /// This notify takes 0xD10A, between AckDelBlack 0xD109 and AckChat 0xD10B.
        /// </summary>
        ID_GSTNotifyChat = 0xD10a,
        ReqAddBlack = 0xD106,//加入黑名单请求
        AckAddBlack = 0xD107,//加入黑名单回应
        ReqDelBlack = 0xD108,//删除黑名单请求
        AckDelBlack = 0xD109,//删除黑名单回应
        ReqBlackList = 0XD10C,//请求黑名单列表
        AckBlackList = 0XD10D,//回应黑名单列表
        ID_GSTNotifySystem = 0xD10E,//系统通知
        ID_GSTNotifyMsg = 0xD10F,//消息通知
        ReqModPic = 0xB111,//修改头像请求
        AckModPic = 0xB112,
        ReqModNick = 0xB113,//修改昵称请求
        AckModNick = 0xB114,
        ReqActCode = 0xD201,//兑换码兑换请求
        AckActCode = 0xD202,
        ReqActGiftRecord = 0xD203,//新手礼包请求
        AckActGiftRecord = 0xD204,
        ReqActGetGift = 0xD205,//新手礼包领取请求
        AckActGetGift = 0xD206,
        ReqEnablePush = 0xD601,//开启推送请求
        AckEnablePush = 0xD602,//开启推送回应
        ReqPushList = 0xD603,//推送列表请求
        AckPushList = 0xD604,//推送列表回应
        /// <summary>
        /// These auto-battle pairs, 0xD003 to 0xD006, sit between the consumable pair at
        /// 0xd001/0xd002 and the bun pairs at 0xd007 to 0xd00A.
        /// </summary>
        ReqRecordBuffByKey = 0xD003,//记录自动战斗加成请求
        AckRecordBuffByKey = 0xD004,//记录自动战斗加成回应
        ReqGetBuffByKey = 0xD005,//请求自动战斗加成请求
        AckGetBuffByKey = 0xD006,//请求自动战斗加成回应
        /// <summary>
        /// These pairs complete the 0xB3 battle range started by ReqBattlePVE 0xB301.
        /// </summary>
        ReqCarbonBattleGround = 0xb307, //请求pve战斗战前界面
        AckCarbonBattleGround = 0xb308, //请求pve战斗战前界面返回
        ReqCarbonBattleSubmit = 0xb309, //请求pve战斗战斗提交
        AckCarbonBattleSubmit = 0xb30a, //请求pve战斗战斗提交返回
        ReqResetPVEFightCount = 0xba08, //请求重置pve战斗次数
        AckResetPVEFightCount = 0xba09, //请求重置pve战斗次数返回
        ReqGetActivityList = 0xd501, //获取活动列表
        AckGetActivityList = 0xd502, //获取活动列表返回
        ReqAcitivityBattleGround = 0xd505, //活动副本战斗战前界面
        AckAcitivityBattleGround = 0xd506, //活动副本战斗战前界面返回
        ReqAcitivityBattleSubmit = 0xd507, //活动副本战斗提交
        AckAcitivityBattleSubmit = 0xd508, //活动副本战斗提交返回
        ReqGetActiveFightStarList = 0xd509, //请求获得活动副本星级
        AckGetActiveFightStarList = 0xd50A,

        ReqOnLeaguePveBattleGround = 0xCB36, //请求联盟pve战斗战前界面
        AckOnLeaguePveBattleGround = 0xCB37, //请求联盟pve战斗战前界面返回
        ReqOnLeaguePveBattleSubmit = 0xCB38, //请求联盟pve战斗战斗提交
        AckOnLeaguePveBattleSubmit = 0xCB39, //请求联盟pve战斗战斗提交返回
        ReqRankList = 0xe301,//请求排行榜

        AckRankList = 0xe302,
        /// <summary>
        /// This code shares the 0x62xx range with the GSNty login and role updates declared near
        /// the top.
        /// </summary>
        NtyMsgLogoutGame = 0x6201,

        ReqGetBun           = 0xd007,
        AckGetBun           = 0xd008,
        ReqGetBunState      = 0xd009,
        AckGetBunState      = 0xd00A,

        /*GM 活动相关*/
        ReqGMTActiveList    =  0xd701,      //获取GM活动列表
        /// <summary>
        /// The GM activity range 0xd7xx continues through the daily login, spending, recruit and
        /// single-top-up pairs below, ending at 0xd716. The equipment and share pairs declared
        /// further down carry it on to 0xd728.
        /// </summary>
        AckGMTActiveList    = 0xd702,
        //每日登陆//
        ReqGetDailyLogin      = 0xd707, //请求每日登录
        AckGetDailyLogin      = 0xd708,
        ReqGetDailyLoginGift  = 0xd709, //请求领取每日登录奖励
        AckGetDailyLoginGift  = 0xd70A,			

        //每日累计消费//
        ReqGetCostSum        = 0xd70B,    //请求每日消费
        AckGetCostSum        = 0xd70C,   
        ReqGetCostSumGift    = 0xd70D,   //请求领取每日消费奖励
        AckGetCostSumGift    = 0xd70E,   

        //每日招募//
        ReqGetRecruit          = 0xd70F,      //请求每日招募
        AckGetRecruit          = 0xd710,
        ReqGetRecruitGift      = 0xd711,      //请求领取每日招募礼包
        AckGetRecruitGift      = 0xd712,

        //单笔充值//
        ReqSingleDayCostSum    = 0xd713,         //请求当日单笔充值
        AckSingleDayCostSum    = 0xd714,
        ReqSingleDayCostSumGift= 0xd715,    //请求领取当日单笔充值奖励
        AckSingleDayCostSumGift= 0xd716,

        /*充值活动*/
        ReqAccCharge             =   0xd20D,            //请求累充
        AckAccCharge             =   0xd20E,
        ReqAccGift               =   0xd20F,            //请求累充领取
        AckAccGift               =   0xd210,
        ReqDailyPaySumList       =   0xd21B,            //请求每日充值排行
        AckDailyPaySumList       =   0xd21C,
        ReqDailyPaySumReward     =   0xd226,            // 领取每日充值排奖励
        AckDailyPaySumReward     =   0xd21E,
        ReqLimitChargeList       =   0xd211,            //请求限时充值
        AckLimitChargeLis        =   0xd212,
        ReqLimitChargeAward      =   0xd213,            //领取限时充值奖励
        AckLimitChargeAward      =   0xd214,
        ReqExchangeRecord        =   0xd21D,            //请求限时折扣兑换信息
        AckExchangeRecord        =   0xd21F,
        ReqExchangeItem          =   0xd220,            //限时折扣兑换
        AckExchangeItem          =   0xd221,

        /// <summary>
        /// The pay codes 0xD850 to 0xD853 are continued by ReqWareFareStatus 0xd856 to
        /// AckWareFareReward 0xD859, declared further down.
        /// </summary>
        ReqPayOpen = 0xD850,
        AckPayOpen = 0xD851,
        ReqPayStatus = 0xD852,
        AckPayStatus = 0xD853,

        ReqActPreSign               =   0xd207,             //请求活动预活动注册
        AckActPreSign               =   0xd208,             //请求活动预活动注册返回

        /// <summary>
        /// These three reports have no Ack-named partner anywhere in the enum: 0xd705, 0xd706 and
        /// 0xD901.
        /// </summary>
        ReqReportDeviceInfo = 0xd705, //上报设备信息
        ReqReportGuildPoint = 0xd706,			//上报guildClient 信息
        ReqBattleErrReport = 0xD901, //上报战报错误日志
        ReqLevelGiftRecord           =   0xd209,            //请求等级礼包
        AckLevelGiftRecord           =   0xd20A,
        ReqGetLevelGift              =   0xd20B,            //请求领取等级礼包
        AckGetLevelGift              =   0xd20C,


        ReqEquipBuyBaseInfo          =   0xd717,            //装备返场
        AckEquipBuyBaseInfo          =   0xd718,
        ReqEquipAward                =   0xd719,            //领取装备返场
        AckEquipAward                =   0xd71A,
        ReqEquipBuyRankInfo          =   0xd71B,            //装备充值返回排名
        AckEquipBuyRankInfo          =   0xd71C,
        ReqEquipBuyRankAward         =   0xd71D,            //装备充值排名奖励
        AckEquipBuyRankAward         =   0xd71E,

        /// <summary>
        /// The mine codes keep the odd-request, plus-one-reply layout across the whole 0xDA01 to
        /// 0xDA14 range. For example, ReqMatchMine 0xDA0D pairs with AckMatchMine 0xDA0E.
        /// </summary>
        ReqMineInfo = 0xDA01,//获取矿
        AckMineInfo = 0xDA02,
        ReqUnlockMine = 0xDA03,//解锁矿
        AckUnlockMine = 0xDA04,
        ReqMineReward = 0xDA05,//获取矿的奖励
        AckMineReward = 0xDA06,
        ReqChangeType = 0xDA07,//修改矿石
        AckChangeType = 0xDA08,
        ReqSpeedMine = 0xDA09,//加速修矿
        AckSpeedMine = 0xDA0A,
        ReqMineDefRecord = 0xDA0B,//采矿战斗记录
        AckMineDefRecord = 0xDA0C,
        ReqMatchMine = 0xDA0D,//匹配挖矿
        AckMatchMine = 0xDA0E,
        ReqBattleCampRes = 0xDA0F,//战斗结算场采矿信息
        AckBattleCampRes = 0xDA10,
        ReqCommitCampRes = 0xDA11,//战斗提交采矿信息
        AckCommitCampRes = 0xDA12,
        ReqGroundCampRes = 0xDA13,//战斗场景采矿信息
        AckGroundCampRes = 0xDA14,

        /// <summary>
        /// The TopArena prefix comes before Req/Ack in these names. The codes run from 0xDC01 to
        /// 0xDC0E, skip 0xDC0F and 0xDC10, resume at 0xDC11, and end with the hero-coin pair at
        /// 0xDC15/0xDC16 below.
        /// </summary>
        TopArenaReqSelfInfo = 0xDC01,//请求群雄逐鹿界面初始化信息
        TopArenaAckSelfInfo = 0xDC02,//相应群雄逐鹿界面初始化信息
        TopArenaReqTeamInfo = 0xDC03,//请求群雄逐鹿上次阵型信息
        TopArenaAckTeamInfo = 0xDC04,//返回群雄逐鹿上次阵型信息
        TopArenaReqSaveTeamInfo = 0xDC05,//请求群雄逐鹿保存阵型
        TopArenaAckSaveTeamInfo = 0xDC06,//返回群雄逐鹿保存阵型
        TopArenaReqTarget = 0xDC07,//请求群雄逐鹿目标集合
        TopArenaAckTarget = 0xDC08,//返回群雄逐鹿目标集合
        TopArenaReqFightTarget = 0xDC09,//请求群雄逐鹿挑战
        TopArenaAckFightTarget = 0xDC0A,//返回群雄逐鹿挑战
        TopArenaReqRank = 0xDC0B,//请求群雄逐鹿排行榜数据
        TopArenaAckRank = 0xDC0C,//返回群雄逐鹿排行榜数据
        TopArenaReqFightLog = 0xDC0D,//请求群雄逐鹿战报
        TopArenaAckFightLog = 0xDC0E,//返回群雄逐鹿战报
        TopArenaReqSaveSelfNotify = 0xDC11,//通知群雄逐鹿反击保存阵前
        TopArenaAckSaveSelfNotify = 0xDC12,//通知群雄逐鹿大厅反击保存阵型成功
        TopArenaReqFightReport = 0xDC13,//请求群雄逐鹿战报回放
        TopArenaAckFightReport = 0xDC14,//返回群雄逐鹿战报回放

        ReqRoleFormsInfo = 0xB209,//请求阵型属性数据
        AckRoleFormsInfo = 0xB20A,//返回请求阵型属性数据

        TopArenaReqHeroCoin = 0xDC15,//请求每个英雄武勋
        TopArenaAckHeroCoin = 0xDC16,

        ReqWareFareStatus = 0xd856,//获取福礼的状态
        AckWareFareStatus = 0xD857,
        ReqWareFareReward = 0xD858,//领取福利
        AckWareFareReward = 0xD859,
        ReqGetLotteryInfo = 0xD00B,//获取抽卡的信息
        AckGetLotteryInfo = 0xD00C,
        ReqRequestLottery = 0xD00D,//抽卡
        AckRequestLottery = 0xD00E,
        ReqChangeFragConvert = 0xD00F,//碎片转化
        AckChangeFragConvert = 0xD010,

        ReqFundStatus = 0xD215,                     // 基金购买状况
        AckFundStatus = 0xD216,
        ReqBuyFund = 0xD217,                        // 购买基金
        AckBuyFund = 0xD218,
        ReqGetFundReward = 0xD219,                  // 领取基金奖励
        AckGetFundReward = 0xD21A,

        /// <summary>
        /// ReqGetStarGift 0xf00D is declared before ReqGetStarFight 0xf009, which has no effect
        /// because both values are explicit. No member takes 0xf007 or 0xf008.
        /// </summary>
        ReqGetStarBaseInfo = 0xf001,			// 获取破阵信息
        AckGetStarBaseInfo = 0xf002,
        ReqGetStarSweet = 0xf003,			    // 扫荡
        AckGetStarSweet = 0xf004,
        ReqGetStarReset = 0xf005,			    // 重置
        AckGetStarReset = 0xf006,
        ReqGetStarGift = 0xf00D,			    // 领取星数奖励
        AckGetStarGift = 0xf00E,
        ReqGetStarFight = 0xf009,			    // 打开战前界面
        AckGetStarFight = 0xf00A,
        ReqGetStarFightLog = 0xf00B,			// 打开战报记录
        AckGetStarFightLog = 0xf00C,
        ReqGetStarCommitFight = 0xf00F,			// 提交战斗
        AckGetStarCommitFight = 0xf010,
        ReqGetStarRank = 0xf011,			    // 获取排行榜
        AckGetStarRank = 0xf012,
        ReqGetStarBattleReport = 0xf013,		// 获取战报回播
        AckGetStarBattleReport = 0xf014,
        ReqLeagueChatLog = 0xD112,	//联盟聊天记录
        AckLeagueChatLog = 0xD113,

        TLFAckUserHpInfo = 0xdb39,          //返回玩家的生命值信息
        ReqSnowBaseInfo = 0xf101,   // 品雪会基本信息
        AckSnowBaseInfo = 0xf102,
        ReqSnowStartQuestion = 0xf103,      // 开始答题
        AckSnowStartQuestion = 0xf104,
        ReqSnowAwsQuestion = 0xf105,        // 回答问题
        AckSnowAwsQuestion = 0xf106,
        ReqSnowReportQues = 0xf107,         // 作答报告 
        AckSnowReportQues = 0xf108,
        ReqSnowRank = 0xf109,           // 请求品雪会排行
        AckSnowRank = 0xf10A,
        ReqExpShopInfo = 0xf10B,        //经验商店基本信息
        AckExpShopInfo = 0xf10C,
        ReqExpShoping = 0xf10D,         // 购买物品
        AckExpShoping = 0xf10E,



        /// <summary>
        /// PVE boss codes run from 0xf201 to 0xf218, with requests odd and replies one higher. The
        /// two Nty codes take 0xf215 and 0xf216, so the last pair moves up to 0xf217/0xf218.
        /// </summary>
        ReqPvebossBaseInfo = 0xf201,     //请求pveboss信息
        AckPvebossBaseInfo = 0xf202,     //返回pveboss信息
        ReqOpenPveboss = 0xf203,         //请求开启pveboss
        AckOpenPveboss = 0xf204,         //返回开启pveboss
        ReqGetCommPveBattleGround = 0xf205, //指定1的战斗战前界面(公共)
        AckGetCommPveBattleGround = 0xf206, //指定1的战斗战前界面返回(公共)
        ReqCommitCommPveBattle = 0xf207, //指定1的战斗战斗提交(公共)
        AckCommitCommPveBattle = 0xf208, //指定1的战斗战斗提交返回(公共) 

        ReqSaveSpotStars = 0xf209,      //请求保存阵型星星数量
        AckSaveSpotStars = 0xf20a, 
        ReqFightPvebossBattleGround = 0xf20b,   //指定2Boss的战斗战前界面
        AckFightPvebossBattleGround = 0xf20c,   //指定2Boss的战斗战前界面返回
        ReqFightPvebossBattleCommit = 0xf20d,   //指定2Boss的战斗战斗提交
        AckFightPvebossBattleCommit = 0xf20e,   //指定2Boss的战斗战斗提交返回

        ReqFigthSpotLog = 0xf20f,       // 查看挑战者的战斗记录
        AckFigthSpotLog = 0xf210,

        ReqDamangeRank = 0xf211,        //查看PVBoss当期伤害排行
        AckDamangeRank = 0xf212,
        ReqResetLPVEBoss = 0xf213,   //盟主操作 请求重置boss
        AckResetLPVEBoss = 0xf214,

        NtyLeagueLeaderResetPVEBOSS = 0xf215,   //推送盟主刷新Boss的通知
        NtyLeagueLeaderOpenPVEBOSS = 0xf216,   //推送盟主开启Boss的通知
        ReqFightBoss = 0xf217,//进入

        AckFightBoss = 0xf218,//出去


        /// <summary>
        /// The notify 0xf503 sits between the two request/reply pairs. Because of that,
        /// ID_GSTReqRoulette is 0xf504 and its reply is 0xf505, so in this group requests are not
        /// always odd.
        /// </summary>
        ID_GSTReqRouletteBaseInfo = 0xf501,     // 请求轮盘活动的基础信息
        ID_GSTAckRouletteBaseInfo = 0xf502,
        ID_GSTReqRoulette = 0xf504,     // 转动轮盘一次
        ID_GSTAckRoulette = 0xf505,  
        ID_GSTNtyRoulettePrizePool = 0xf503,    
        ID_GSTReqRouletteLog = 0xf506,
        ID_GSTAckRouletteLog = 0xf507,

        ID_GSTReqExtractGiftBaseInfo = 0xF701,  //请求领取宝箱基础信息
        ID_GSTAckExtractGiftBaseInfo = 0xF702,
        ID_GSTReqExtractGift = 0xF703,      //请求领取单个宝箱
        ID_GSTAckExtractGift = 0xF704,
        ID_GSTReqExtractGiftRst = 0xF705,   //请求重置宝箱状态
        ID_GSTAckExtractGiftRst = 0xF706,

        ReqActiveRecruitInfo            =   0xca1f,       // 请求活动寻访信息
        AckActiveRecruitInfo            =   0xca20,       // 请求活动寻访信息返回
        ReqActiveRecruitReward          =   0xca21,       // 请求活动寻访积分奖励
        AckActiveRecruitReward          =   0xca22,       // 请求活动寻访积分返回
        ReqActiveRecruit                =   0xca23,       // 请求活动寻访
        AckActiveRecruit                =   0xca24,       // 请求活动寻访返回

        /// <summary>
        /// This group shares the 0xD0 range with the consumable, auto-battle, bun and lottery codes
        /// declared above. NtyStaminaReward 0xD011 comes before ReqBackGift 0xD012 in value, though
        /// it is declared after it.
        /// </summary>
        ReqBackGift    = 0xD012,
        AckBackGift    =0xd013,
        ReqOPBackAll = 0xD014,//一键领取
        AckOPBackAll = 0xD015,
        NtyStaminaReward =0xD011,

        /*神秘商店*/
        ReqMagicalBoxInfo               =    0xDE01,
        /// <summary>
        /// Only four codes are declared in the 0xDE range: 0xDE01 to 0xDE04.
        /// </summary>
        AckMagicalBoxInfo               =    0xDE02,
        ReqMagicalBox                   =    0xDE03,
        AckMagicalBox                   =    0xDE04,


        /*七日活动*/
        ReqSevenDayTasks                =    0xCE0D,      /* 七日活动任务*/
        AckSevenDayTasks                =    0xCE0E,
        ReqBuySevenDayShop              =    0xCE0F,      /* 七日商店购买*/
        AckBuySevenDayShop              =    0xCE10,

        /*装备培养*/
        ReqEquipList                    =    0xDD01,      /* 请求装备列表 */
        /// <summary>
        /// Equipment codes run from 0xDD01 to 0xDD1B. AckDelEquipOneOrMore 0xDD11 has no Req-named
        /// partner, and no member takes 0xDD0F or 0xDD10.
        /// </summary>
        AckEquipList                    =    0xDD02,
        ReqEquipListOneOrMore           =    0xDD03,      /* 请求部分装备数据 */
        AckEquipListOneOrMore           =    0xDD04,
        ReqEquipStrength                =    0xDD05,      /* 装备强化请求 */
        AckEquipStrength                =    0xDD06,
        ReqEquipStar                    =    0xDD07,      /* 装备升星请求 */
        AckEquipStar                    =    0xDD08,

        ReqEquipWash                    =    0xDD09,      /* 装备洗练请求 */
        AckEquipWash                    =    0xDD0A,
        ReqEquipSaveWashProperty        =    0xDD0B,      /* 保存装备洗练属性 */
        AckEquipSaveWashProperty        =    0xDD0C,
        ReqEquipCompound                =    0xDD0D,      /* 装备合成 */
        AckEquipCompound                =    0xDD0E,
        AckDelEquipOneOrMore            =    0xDD11,
        ReqEquipInherit                 =    0xDD12,      /* 装备传承 */
        AckEquipInherit                 =    0xDD13,
        ReqWearEquip                    =    0xDD14,      /* 穿装备 */
        AckWearEquip                    =    0xDD15,
        ReqEquipAutoWash                =    0xDD16,      /* 装备自动洗练 */
        AckEquipAutoWash                =    0xDD17,
        ReqEquipSell                    =    0xDD18,      /* 出售装备 */
        AckEquipSell                    =    0xDD19,
        ReqEquipRecycle                 =    0xDD1A,      /* 装备回收 */
        AckEquipRecycle                 =    0xDD1B,


        ReqActiveShopInfo               =     0xd71F,          // 请求活动寻访商店信息
        AckActiveShopInfo               =     0xd720,          // 请求活动寻访商店信息返回
        ReqActiveShopping               =     0xd721,          // 请求活动寻访商店购物
        AckActiveShopping               =     0xd722,          // 请求活动寻访商店购物返回

        ReqShareInfo                    =     0xd723,          // 分享信息
        AckShareInfo                    =     0xd724,          // 分享信息返回
        ReqShareReport                  =     0xd725,          // 请求分享
        AckShareReport                  =     0xd726,          // 请求分享返回
        ReqShareReward                  =     0xd727,          // 领取分享
        AckShareReward                  =     0xd728,          // 领取分享返回


        /***********   6.7  新手计划*************/
        /*秘境*/
        ReqRelicsInfo                   =     0xF301,          //获取秘境信息
        /// <summary>
        /// The 0xF3 range holds these four request/reply pairs, 0xF301 to 0xF308.
        /// </summary>
        AckRelicsInfo                   =     0xF302,
        ReqRelicsStrong                 =     0xF303,          //强化秘境
        AckRelicsStrong                 =     0xF304,
        ReqRelicsGrade                  =     0xF305,          //升阶秘境
        AckRelicsGrade                  =     0xF306,
        ReqRelicsUnlock                 =     0xF307,          //秘境解锁
        AckRelicsUnlock                 =     0xF308,

        /*新破阵*/
        ReqCreateCampBattle = 0xC911,//创建破阵
        /// <summary>
        /// These pairs extend the 0xC9 camp-fight range started at ReqCampFightSelf 0xC901. They
        /// run from 0xC911 to 0xC936, with odd requests and replies one higher.
        /// </summary>
        AckCreateCampBattle = 0xC912,
        ReqTeamInfo = 0xC913,//仇人信息列表
        AckTeamInfo = 0xC914,
        ReqCampNewBattleInitData = 0xC915,//请求基本信息
        AckCampNewBattleInitData = 0xC916,
        ReqCampNewBattleStartFind = 0xC917,//开始找位置
        AckCampNewBattleStartFind = 0xC918,
        ReqCampNewBattleOneGroupData = 0xC919,//单阵营基本信息
        AckCampNewBattleOneGroupData = 0xC91A,
        ReqCampNewBattleChangeSign = 0xC91B,//更改标记
        AckCampNewBattleChangeSign = 0xC91C,
        ReqCampNewBattleHit = 0xC91D,//侦察
        AckCampNewBattleHit = 0xC91E,
        ReqCampNewBattleOnePointData = 0xC91F,//要地
        AckCampNewBattleOnePointData = 0xC920,
        ReqCampNewBattleNationalTask = 0xC921,//国家任务信息
        AckCampNewBattleNationalTask = 0xC922,
        ReqCampNewBattleNationalTaskGetGift = 0xC923,//领取国家任务
        AckCampNewBattleNationalTaskGetGift = 0xC924,
        ReqCampNewBattlePutPhantom = 0xC925,//放置阵幻
        AckCampNewBattlePutPhantom = 0xC926,
        ReqCampNewBattleProvocation = 0xC927,//挑衅
        AckCampNewBattleProvocation = 0xC928,
        ReqCampNewBattleRank = 0xC929,//排行榜
        AckCampNewBattleRank = 0xC92A,
        ReqCampNewBattleSelfTaskGet = 0xC92B,//领取个人任务
        AckCampNewBattleSelfTaskGet = 0xC92C,
        ReqCampNewBattleSelfTaskData = 0xC92D,//个人任务进度
        AckCampNewBattleSelfTaskData = 0xC92E,
        ReqCampNewBattleSelfTaskGetGift = 0xC92F,//领取个人任务
        AckCampNewBattleSelfTaskGetGift = 0xC930,
        ReqCampNewBattleFullHp = 0xC931,//复活
        AckCampNewBattleFullHp = 0xC932,
        ReqCampNewBattleGhostInfo = 0xC933,//阵幻在身信息
        AckCampNewBattleGhostInfo = 0xC934,
        ReqCampNewBattleDeleteGhost = 0xC935,//收回阵幻 
        AckCampNewBattleDeleteGhost = 0xC936,

        /// <summary>
        /// This notify takes 0xC207, directly after the VIP gift codes 0xC201 to 0xC206 declared
        /// above.
        /// </summary>
        NtyChargeSuccess = 0xC207,
    };
    #endregion
}
