// Notification, command and message ids the windows, scenes and proxies name. They are int constants because
// the framework's notification ids are ints. Names that match a message in NET_ID_DEFINE.ID carry its value;
// the rest get unique values from 0x8001 up (a block NET_ID_DEFINE leaves free), so no two ids collide.

public static class ArtNotificationType {
    public const int RecruitHeroByItemResult = CommandList.NG_ACK_HERO_RECRUIT; // HeroRecruitProxy forwards the recruit replies under their ids
    public const int RecruitHeroByJadeResult = CommandList.NG_ACK_HERO_RECRUIT_YUANBAO;
    public const int QueryRecruitTypeResult = CommandList.NG_ACK_HERO_RECRUIT_INFO;
    public const int QueryActiveRecruitTypeResult = CommandList.NG_ACK_ACTIVE_MASSIVE_HERO_RECRUIT_INFO;
    public const int QueryActiveBoxResult = CommandList.NG_ACK_ACTIVE_MASSIVE_HERO_RECRUIT_REWARD;
    public const int RecruitActiveResult = CommandList.NG_ACK_ACTIVE_MASSIVE_HERO_RECRUIT_HERO;
    public const int PlayerInfoResult = (int)NET_ID_DEFINE.ID.GSNtyUpdateRoleInfo;
    public const int LoginInitHeroResult = (int)NGCmdType.NG_ACK_HEROLIST; // HeroProxy, TalentProxy and ArtifactProxy forward their replies under their ids
    public const int HeroRankUpResult = (int)NGCmdType.NG_ACK_HEROLEVELUP;
    public const int HeroExceedResult = (int)NGCmdType.NG_ACK_HEROBREARUP;
    public const int UpgradeHeroStarResult = (int)NET_ID_DEFINE.ID.AckHeroStarUp;
    public const int HeroTitleIpResult = 32780; // heard by HeroSceneWnd, sent by no code in the project
    public const int HeroWakeUpResult = Notifications.NW_HERO_AWAKE_UPDATA;
    public const int OpenSkinHeroWndResult = (int)NGCmdType.REQ_ACKFASHIONBUYINFO;
    public const int RefreshSkinHeroWndResult = (int)NGCmdType.NG_ACK_BUYHEROFASHION;
    public const int HeroChangeSkinResult = (int)NGCmdType.NG_ACK_WEARHEROFASHION;
    public const int HeroEquipIpResult = EventTypes.ACK_S2C_EQUIP_WEAR_EQUIP;
    public const int TakeoffItemResult = 32786; // heard by HeroSceneWnd, sent by no code in the project
    public const int RefineItemResult = EventTypes.ACK_S2C_EQUIP_WASH;
    public const int StrengthenItemResult = EventTypes.ACK_S2C_EQUIP_STRENGTH;
    public const int OneKeyFAEquipIpResult = 32789; // heard by HeroSceneWnd, sent by no code in the project
    public const int AddPlayerIsHeroCountResult = (int)NGCmdType.NG_NTY_ADDHERO;
    public const int SubPlayerIsHeroCountResult = (int)NGCmdType.NG_NTY_DELHERO;
    public const int OpenTopForceGuideResult = Constant.NOTIFICATION.GUIDE_SUBWND_CLOSE;
}

public static class BaseViewEvent {
    public const int Event_Close_Scene_Loading_Wnd = NotifyID.SHOW_SCENE_LOADING; // the scene fade that ends in the sender's callback
}

public static class ClientNotifyID {
    public const int CN_MainRedPoint = (int)NOTIFY_ID_DEFINE.ID.SnowManState; // the main window's snowman state
}

public static class Cmd {
    public const int MSG_ACK_ARTIFACT_PRO_QIANGHUA = EventTypes.ACK_S2C_EQUIP_AUTO_WASH; // ArtifactProxy forwards the reply under its id
    public const int MSG_M2C_PLAYER_COUNT = (int)NET_ID_DEFINE.ID.GSNtyUpdateRoleInfo;
    public const int MSG_SHOW_CONTENT = GameCommand.SHOW_ERRORCODESTRINGTIPS;
    public const int MSG_ACK_LEAGUEFLAGINFO = (int)NET_ID_DEFINE.ID.AckLeagueFlagInfo;
    public const int MSG_ACK_UPLEAGUEFLAG = (int)NET_ID_DEFINE.ID.AckUpLeagueFlag;
}

public static class CommandList {
    public const int RESPONSE_CARBON_LIST = (int)NET_ID_DEFINE.ID.AckChapterList;
    public const int RESPONSE_CHAPTER_BOX = (int)NET_ID_DEFINE.ID.AckChapterBox;
    public const int NOTIFY_BATTLE_RESULT = (int)NET_ID_DEFINE.ID.NotifyBattleDrop; // PVEProxy hears the server's NGBattleNotify and tells the windows under it
    public const int RESPONSE_CARBON_SWEEP = (int)NET_ID_DEFINE.ID.AckPVESweep;
    public const int NOTICE_CHAPTER_BOX = (int)NET_ID_DEFINE.ID.NtyChapterBox;
    public const int NOTIFY_PK_CUR_CAMP_INFO = (int)NET_ID_DEFINE.ID.TrialsNtyCurCampInfo;
    public const int NOTIFY_MINE_CAMP_INFO = 32804;
    public const int RESPONSE_BATTLE_PVE = (int)NET_ID_DEFINE.ID.AckBattlePVE;
    public const int RESPONSE_CARBON_BATTLE_GROUND = (int)NET_ID_DEFINE.ID.AckCarbonBattleGround;
    public const int RESPONSE_ACITIVITY_BATTLE_GROUND = (int)NET_ID_DEFINE.ID.AckAcitivityBattleGround;
    public const int RESPONSE_LEAGUE_PVE_BATTLE_GROUND = (int)NET_ID_DEFINE.ID.AckOnLeaguePveBattleGround;
    public const int RESPONSE_COMPET_BATTLE_GROUND = 32809;
    public const int RESPONSE_CARBON_BATTLE_SUBMIT = (int)NET_ID_DEFINE.ID.AckCarbonBattleSubmit;
    public const int RESPONSE_ACITIVITY_BATTLE_SUBMIT = (int)NET_ID_DEFINE.ID.AckAcitivityBattleSubmit;
    public const int RESPONSE_LEAGUE_PVE_BATTLE_SUBMIT = (int)NET_ID_DEFINE.ID.AckOnLeaguePveBattleSubmit;
    public const int RESPONSE_CUR_CAMP_SUBMIT = 32813;
    public const int RESPONSE_COMPET_BATTLE_SUBMIT = 32814;
    public const int RESPONSE_CARBON_RESET_FIGHT = (int)NET_ID_DEFINE.ID.AckResetPVEFightCount;
    public const int RESPONSE_GET_BOX_BUFF = (int)NET_ID_DEFINE.ID.AckGetBuffByKey;
    public const int NOTIFY_BUY_POWER = (int)NET_ID_DEFINE.ID.NtyStaminaReward;
    public const int REQUEST_CARBON_LIST = (int)NET_ID_DEFINE.ID.ReqChapterList;
    public const int REQUEST_CARBON_RESET_FIGHT = (int)NET_ID_DEFINE.ID.ReqResetPVEFightCount;
    public const int REQUEST_CARBON_SWEEP = (int)NET_ID_DEFINE.ID.ReqPVESweep;
    public const int REQUEST_CHAPTER_BOX = (int)NET_ID_DEFINE.ID.ReqChapterBox;
    public const int REQUEST_BATTLE_PVE = (int)NET_ID_DEFINE.ID.ReqBattlePVE;
    public const int REQUEST_CARBON_BATTLE_GROUND = (int)NET_ID_DEFINE.ID.ReqCarbonBattleGround;
    public const int REQUEST_CARBON_BATTLE_SUBMIT = (int)NET_ID_DEFINE.ID.ReqCarbonBattleSubmit;
    public const int REQUEST_ACITIVITY_BATTLE_GROUND = (int)NET_ID_DEFINE.ID.ReqAcitivityBattleGround;
    public const int REQUEST_ACITIVITY_BATTLE_SUBMIT = (int)NET_ID_DEFINE.ID.ReqAcitivityBattleSubmit;
    public const int REQUEST_BATTLE_ERR_REPORT = (int)NET_ID_DEFINE.ID.ReqBattleErrReport;
    public const int REQUEST_LEAGUE_PVE_BATTLE_GROUND = (int)NET_ID_DEFINE.ID.ReqOnLeaguePveBattleGround;
    public const int REQUEST_LEAGUE_PVE_BATTLE_SUBMIT = (int)NET_ID_DEFINE.ID.ReqOnLeaguePveBattleSubmit;
    public const int REQUEST_GET_BOX_BUFF = (int)NET_ID_DEFINE.ID.ReqGetBuffByKey;
    public const int REQUEST_SET_BOX_BUFF = (int)NET_ID_DEFINE.ID.ReqRecordBuffByKey;
    public const int PlayerInPack = (int)NET_ID_DEFINE.ID.AckBagItems; // PlayerBagProxy forwards the bag list under its id
    public const int OpenItemPackInAckRecruit = (int)NET_ID_DEFINE.ID.AckBagUseItem;
    public const int OpenBoxGetGift = 32834; // heard by PlayerBagWnd, sent by no code in the project
    public const int RmdJewelryBagInRUpdate = (int)NET_ID_DEFINE.ID.AckCombineFrag;
    public const int ProNtfGoldUpdate = (int)NET_ID_DEFINE.ID.GSNtyUpdateRoleInfo; // PlayerProxy announces every role-attribute update under its id
    public const int PackDrop = (int)NET_ID_DEFINE.ID.AckBagItemCombine;
    public const int ViewShowError = GameCommand.PLAY_ITEM_COIN_COLLECT;
    public const int NG_ACK_HERO_RECRUIT_INFO = (int)NET_ID_DEFINE.ID.AckGetRecruitInfo;
    public const int NG_ACK_HERO_RECRUIT = (int)NET_ID_DEFINE.ID.AckRecruit;
    public const int NG_ACK_HERO_RECRUIT_YUANBAO = 0xCA06;
    public const int NG_ACK_ACTIVE_MASSIVE_HERO_RECRUIT_HERO = (int)NET_ID_DEFINE.ID.AckActiveRecruit;
    public const int NG_ACK_ACTIVE_MASSIVE_HERO_RECRUIT_REWARD = (int)NET_ID_DEFINE.ID.AckActiveRecruitReward;
    public const int NG_ACK_ACTIVE_MASSIVE_HERO_RECRUIT_INFO = (int)NET_ID_DEFINE.ID.AckActiveRecruitInfo;
    public const int NG_ACK_MAGICAL_BOX_INFO = (int)NET_ID_DEFINE.ID.AckMagicalBoxInfo;
    public const int NG_ACK_MAGICAL_BOX = (int)NET_ID_DEFINE.ID.AckMagicalBox;
    public const int NG_REQ_HERO_RECRUIT = (int)NET_ID_DEFINE.ID.ReqRecruit;
    public const int NF_REQ_HERO_RECRUIT_YUANBAO = 0xCA05;
    public const int NG_REQ_HERO_RECRUIT_INFO = (int)NET_ID_DEFINE.ID.ReqGetRecruitInfo;
    public const int NG_REQ_ACTIVE_MASSIVE_HERO_RECRUIT_HERO = (int)NET_ID_DEFINE.ID.ReqActiveRecruit;
    public const int NG_REQ_ACTIVE_MASSIVE_HERO_RECRUIT_REWARD = (int)NET_ID_DEFINE.ID.ReqActiveRecruitReward;
    public const int NG_REQ_ACTIVE_MASSIVE_HERO_RECRUIT_INFO = (int)NET_ID_DEFINE.ID.ReqActiveRecruitInfo;
    public const int NG_REQ_MAGICAL_BOX = (int)NET_ID_DEFINE.ID.ReqMagicalBox;
    public const int NG_REQ_MAGICAL_BOX_INFO = (int)NET_ID_DEFINE.ID.ReqMagicalBoxInfo;
}

public static class EGameEvent {
    public const int GameEvent_EquipUpLevelACK = (int)NET_ID_DEFINE.ID.AckEquipUpLevel;
    public const int GameEvent_AlterEquipUpLevelSucceed = 32852;
    public const int GameEvent_EquipUpgradeACK = (int)NET_ID_DEFINE.ID.AckEquipUpgrade;
    public const int GameEvent_AlterEquipUpgradeSucceed = 32854;
    public const int GameEvent_EquipQuenchACK = (int)NET_ID_DEFINE.ID.AckEquipQuench;
    public const int GameEvent_AlterEquipQuenchFailed = GameEvent_AlterEquipQuenchSucceed; // EquipmentWnd hears both quench results under one id; the body tells them apart
    public const int GameEvent_AlterEquipQuenchSucceed = 32857;
    public const int GameEvent_EquipGemInsertACK = (int)NET_ID_DEFINE.ID.AckEquipGemInsert;
    public const int GameEvent_AlterEquipGemInsertSucceed = 32859;
    public const int GameEvent_EquipGemUpgradeACK = (int)NET_ID_DEFINE.ID.AckEquipGemUpgrade;
    public const int GameEvent_AlterEquipGemUpgradeSucceed = 32861; // sent by EquipmentProxy.cs, heard by no window in the project
    public const int GameEvent_ReqGetBuffByKeyACK = (int)NET_ID_DEFINE.ID.AckGetBuffByKey;
    public const int GameEvent_EquipUpLevelREQ = (int)NET_ID_DEFINE.ID.ReqEquipUpLevel;
    public const int GameEvent_EquipUpgradeREQ = (int)NET_ID_DEFINE.ID.ReqEquipUpgrade;
    public const int GameEvent_EquipQuenchREQ = (int)NET_ID_DEFINE.ID.ReqEquipQuench;
    public const int GameEvent_ReqGetBuffByKeyREQ = (int)NET_ID_DEFINE.ID.ReqGetBuffByKey;
    public const int GameEvent_ReqRecordBuffByKeyREQ = 32867;
    public const int GameEvent_EquipGemInsertREQ = (int)NET_ID_DEFINE.ID.ReqEquipGemInsert;
    public const int GameEvent_EquipGemUpgradeREQ = (int)NET_ID_DEFINE.ID.ReqEquipGemUpgrade;
}

public static class EMsgID {
    public const int MsgID_UserInfo_UpdateNotice = (int)NET_ID_DEFINE.ID.AckWareFareStatus; // PlayerProxy forwards the replies under their ids
    public const int MsgID_WareFare_Notice = (int)NET_ID_DEFINE.ID.AckWareFareReward;
}

public static class EventGuideIdTable {
    public const int GUI_3003020 = 32872;
}

public static class EventID {
    public const int TIPS_UI_ADD = GameCommand.SHOW_ERRORCODESTRINGTIPS;
    public const int N2U_UPDATE_ROLE_INFO = (int)NET_ID_DEFINE.ID.GSNtyUpdateRoleInfo;
}

public static class EventTypes {
    public const int ACK_S2C_EQUIP_LIST = (int)NET_ID_DEFINE.ID.AckEquipList;
    public const int ACK_S2C_EQUIP_CHANGE_EQUIP_BODY = 0xDD04;
    public const int ACK_S2C_EQUIP_STRENGTH = (int)NET_ID_DEFINE.ID.AckEquipStrength;
    public const int ACK_S2C_EQUIP_STAR = (int)NET_ID_DEFINE.ID.AckEquipStar;
    public const int ACK_S2C_EQUIP_WASH = (int)NET_ID_DEFINE.ID.AckEquipWash;
    public const int ACK_S2C_EQUIP_SAVE_WASH_PROPERTY = (int)NET_ID_DEFINE.ID.AckEquipSaveWashProperty;
    public const int ACK_S2C_EQUIP_COMPOUND = (int)NET_ID_DEFINE.ID.AckEquipCompound;
    public const int ACK_S2C_EQUIP_DEL_EQUIP = (int)NET_ID_DEFINE.ID.AckDelEquipOneOrMore;
    public const int ACK_S2C_EQUIP_INHERIT = (int)NET_ID_DEFINE.ID.AckEquipInherit;
    public const int ACK_S2C_EQUIP_WEAR_EQUIP = (int)NET_ID_DEFINE.ID.AckWearEquip;
    public const int ACK_S2C_EQUIP_AUTO_WASH = (int)NET_ID_DEFINE.ID.AckEquipAutoWash;
    public const int REQ_C2S_EQUIP_LIST = (int)NET_ID_DEFINE.ID.ReqEquipList;
    public const int REQ_C2S_EQUIP_CHANGE_EQUIP_BODY = 0xDD03;
    public const int REQ_C2S_EQUIP_STRENGTH = (int)NET_ID_DEFINE.ID.ReqEquipStrength;
    public const int REQ_C2S_EQUIP_STAR = (int)NET_ID_DEFINE.ID.ReqEquipStar;
    public const int REQ_C2S_EQUIP_WASH = (int)NET_ID_DEFINE.ID.ReqEquipWash;
    public const int REQ_C2S_EQUIP_SAVE_WASH_PROPERTY = (int)NET_ID_DEFINE.ID.ReqEquipSaveWashProperty;
    public const int REQ_C2S_EQUIP_COMPOUND = (int)NET_ID_DEFINE.ID.ReqEquipCompound;
    public const int REQ_C2S_EQUIP_INHERIT = (int)NET_ID_DEFINE.ID.ReqEquipInherit;
    public const int REQ_C2S_EQUIP_WEAR_EQUIP = (int)NET_ID_DEFINE.ID.ReqWearEquip;
    public const int REQ_C2S_EQUIP_AUTO_WASH = (int)NET_ID_DEFINE.ID.ReqEquipAutoWash;
}

public static class GUINotifyID {
    public const int NOTIFY_TOPWND_TIP = GameCommand.SHOW_ERRORCODESTRINGTIPS;
    public const int NOTIFY_STARTSCENELOADANIM = NotifyID.SHOW_SCENE_LOADING;
}

public static class GameCommand {
    public const int SHOW_ERRORCODETIPS = (int)NOTIFY_ID_DEFINE.ID.TextTipsNetErrorNotify; // the tip window's (ErrorCodeWnd) notifications
    public const int SHOW_ERRORCODESTRINGTIPS = (int)NOTIFY_ID_DEFINE.ID.PopTextTipsNotify;
    public const int SHOW_ITEMGETTIPS = (int)NOTIFY_ID_DEFINE.ID.ItemToOtherModlueTips;
    public const int SHOW_COINGETTIPS = (int)NOTIFY_ID_DEFINE.ID.CoinToOtherModlueTips; // heard and sent by ErrorCodeWnd
    public const int SHOW_COINBUYTIPS = (int)NOTIFY_ID_DEFINE.ID.CoinToBuyAndUseTips;
    public const int PLAY_ITEM_COIN_COLLECT = (int)NOTIFY_ID_DEFINE.ID.ItemCoinCollectAnim;
    public const int NGAckGetMountInfo = (int)NET_ID_DEFINE.ID.AckGetMount;
    public const int NGAckUpMountEquip = (int)NET_ID_DEFINE.ID.AckUpMountEquip;
    public const int NGAckFeedMount = (int)NET_ID_DEFINE.ID.AckFeedMount;
    public const int NGAckUnMount = (int)NET_ID_DEFINE.ID.AckUnMount;
    public const int NGAckUpMount = (int)NET_ID_DEFINE.ID.AckUpMount;
    public const int NGAckChangeSkin = (int)NET_ID_DEFINE.ID.AckChangeSkin;
    public const int NGAckUpgradeStar = (int)NET_ID_DEFINE.ID.AckMountUpgradeStar;
    public const int NGAckUpgradeGrade = (int)NET_ID_DEFINE.ID.AckMountUpgradeGrade;
    public const int NGReqGetMountInfo = (int)NET_ID_DEFINE.ID.ReqGetMount;
    public const int NGReqUpMount = (int)NET_ID_DEFINE.ID.ReqUpMount;
    public const int NGReqUnMount = (int)NET_ID_DEFINE.ID.ReqUnMount;
    public const int NGReqFeedMount = (int)NET_ID_DEFINE.ID.ReqFeedMount;
    public const int NGReqUpMountEquip = (int)NET_ID_DEFINE.ID.ReqUpMountEquip;
    public const int NGReqChangeSkin = (int)NET_ID_DEFINE.ID.ReqChangeSkin;
    public const int NGReqUpgradeStar = (int)NET_ID_DEFINE.ID.ReqMountUpgradeStar;
    public const int NGReqUpgradeGrade = (int)NET_ID_DEFINE.ID.ReqMountUpgradeGrade;
    public const int NGAckCampJoin = (int)NET_ID_DEFINE.ID.AckCampJoin;
    public const int GSTRolesShowInfo = (int)NET_ID_DEFINE.ID.AckRolesShowInfo;
    public const int NGAckCampActCampRank = (int)NET_ID_DEFINE.ID.AckCampActCampRank;
    public const int NGAckCampActRoleRank = (int)NET_ID_DEFINE.ID.AckCampActRoleRank;
    public const int NGAckCampSelfTitle = (int)NET_ID_DEFINE.ID.AckSelfTitle;
    public const int NGAckCampActs = (int)NET_ID_DEFINE.ID.AckCampActs;
    public const int NGAckCampCloseActs = (int)NET_ID_DEFINE.ID.AckCampCloseActs;
    public const int NGAckCampTurnItems = (int)NET_ID_DEFINE.ID.AckCampTurnItems;
    public const int NGAckCampTurnEvent = (int)NET_ID_DEFINE.ID.AckCampTurnEvent;
    public const int NGAckCampTurnRoll = (int)NET_ID_DEFINE.ID.AckCampTurnRoll;
    public const int NGAckCampFightSelf = (int)NET_ID_DEFINE.ID.AckCampFightSelf;
    public const int NGAckCampFightSelect = (int)NET_ID_DEFINE.ID.AckCampFightSelect;
    public const int NGAckCampFightTarget = (int)NET_ID_DEFINE.ID.AckCampFightTarget;
    public const int NGAckCampFightRecord = (int)NET_ID_DEFINE.ID.AckCampFightRecord;
    public const int NtyCampFightRecord = (int)NET_ID_DEFINE.ID.NtyCampFightRecord;
    public const int NGAckLeaguePveList = (int)NET_ID_DEFINE.ID.AckLeaguePveList;
    public const int NGReqReadGangSignAllInfo = 32912;
    public const int NGAckFightLeaguePve = (int)NET_ID_DEFINE.ID.AckFightLeaguePve;
    public const int NGAckCampTrunOpen = (int)NET_ID_DEFINE.ID.NtyCampTurnRankOpen;
    public const int NGAckCampActSelfRank = (int)NET_ID_DEFINE.ID.AckCampActSelfRank;
    public const int NtyCampStreakRecord = (int)NET_ID_DEFINE.ID.NtyCampStreakRecord;
    public const int NtySelfScore = (int)NET_ID_DEFINE.ID.NtySelfScore;
    public const int NGAckCampRolesNum = (int)NET_ID_DEFINE.ID.AckCampRolesNum;
    public const int NGAckCampTitles = (int)NET_ID_DEFINE.ID.AckCampTitles;
    public const int NGAckCampScores = (int)NET_ID_DEFINE.ID.AckCampScores;
    public const int NGReqCampScores = (int)NET_ID_DEFINE.ID.ReqCampScores;
    public const int NGReqCampTitles = (int)NET_ID_DEFINE.ID.ReqCampTitles;
    public const int NGReqCampRolesNum = (int)NET_ID_DEFINE.ID.ReqCampRolesNum;
    public const int NGReqCampActRoleRank = (int)NET_ID_DEFINE.ID.ReqCampActRoleRank;
    public const int NGAckCampActRank = 32914;
    public const int NGReqCampActCampRank = (int)NET_ID_DEFINE.ID.ReqCampActCampRank;
    public const int NGReqCampJoin = (int)NET_ID_DEFINE.ID.ReqCampJoin;
    public const int GSTReqRolesShowInfo = (int)NET_ID_DEFINE.ID.ReqRolesShowInfo;
    public const int WeeklyRankWnd_EVENT_UPDATEFORM = 32915; // sent by CampProxy.cs, heard by no window in the project
    public const int NGReqCampTurnItems = (int)NET_ID_DEFINE.ID.ReqCampTurnItems;
    public const int NGReqCampTurnEvent = (int)NET_ID_DEFINE.ID.ReqCampTurnEvent;
    public const int NGReqInstanceDrop = GameCommand.PLAY_ITEM_COIN_COLLECT;
    public const int NGReqCampTurnRoll = (int)NET_ID_DEFINE.ID.ReqCampTurnRoll;
    public const int NGReqCampFightSelf = (int)NET_ID_DEFINE.ID.ReqCampFightSelf;
    public const int NGReqCampFightSelect = (int)NET_ID_DEFINE.ID.ReqCampFightSelect;
    public const int NGReqCampFightRecord = (int)NET_ID_DEFINE.ID.ReqCampFightRecord;
    public const int NGReqCampFightTarget = (int)NET_ID_DEFINE.ID.ReqCampFightTarget;
    public const int NGReqCampActSelfRank = (int)NET_ID_DEFINE.ID.ReqCampActSelfRank;
    public const int NGReqLeaguePveList = (int)NET_ID_DEFINE.ID.ReqLeaguePveList;
    public const int NGReqOpenLeaguePve = (int)NET_ID_DEFINE.ID.ReqOpenLeaguePve;
    public const int NGReqFightLeaguePve = (int)NET_ID_DEFINE.ID.ReqFightLeaguePve;
    public const int WARNING_MSG = GameCommand.SHOW_ERRORCODESTRINGTIPS;
}

public static class GameCommandList {
    public const int ACK_ROLE_EQUIP_TRUE = (int)NGCmdType.NG_ACK_HEROLEVELUP; // HeroProxy forwards the hero level-up reply under its id
    public const int ACK_LEAGUE_CITY_INFO = 32919; // heard by LeagueCityWnd.cs, sent by no code in the project
    public const int ACK_LEAGUE_CITY_USER_INFO = 32920; // heard by LeagueCityWnd.cs, sent by no code in the project
    public const int ACK_LEAGUE_SCENE_USER = 32921; // heard by LeagueCityWnd.cs, sent by no code in the project
    public const int LEAGUE_CITY_END = 32922; // heard by LeagueCityWnd.cs, sent by no code in the project
    public const int CTS_COMMAND_LEAGUE_CITY_OPEN_MAINSCENE = 32923; // heard by LeagueCityWnd.cs, sent by no code in the project
    public const int SET_CHAT_RESET = 32924; // heard by LeagueCityWnd.cs, sent by no code in the project
    public const int SET_CHAT_RESET_NEW = 32925; // heard by LeagueCityWnd.cs, sent by no code in the project
    public const int SET_CHAT_RPG = 32926; // heard by LeagueCityWnd.cs, sent by no code in the project
    public const int ACK_ROLES_SHOWINFO = (int)NET_ID_DEFINE.ID.AckRolesShowInfo;
    public const int SET_CHAT_RESET_MAGICBOX = 32927; // heard by LeagueCityWnd.cs, sent by no code in the project
    public const int SYN_ROLES_USESTONES = 32928; // heard by LeagueCityWnd.cs, sent by no code in the project
    public const int HERO_TRIAL_TOLLGATE = CMD2_T.CMD_SC_REQ_HERO_TRIALS; // HeroTrialProxy forwards the replies under their ids
    public const int HERO_TRIAL_GETBOX = CMD2_T.CMD_SC_REQ_TRIALSITEM_DETAIL; // HeroTrialProxy sends it once the rival's lineup is in
    public const int HERO_TRIAL_RESURRECTION = 32931; // heard by HeroTrialWnd, sent by no code in the project
    public const int HERO_TRIAL_GET_BATTLE_RESULT = CMD2_T.CMD_SC_OPEN_BOX;
    public const int SCENE_LOADING_START = NotifyID.SHOW_SCENE_LOADING;
}

public static class GameEvent {
    public const int SEND_PROTOCOL_SAVE_FORM_RESULT = (int)NET_ID_DEFINE.ID.AckHeroSaveCamp;
    public const int UPDATE_PLAYER_INFORMATION = 32935; // sent by EmbattleProxy.cs, heard by no window in the project
    public const int SEND_PROTOCOL_SAVE_CAMP_RESULT = 32934; // the legion-war lineup save (SendCreateCampTeam, called by no code) has no message of its own in NET_ID_DEFINE
    public const int SEND_PROTOCOL_TAKEOUT_HERO_RESULT = (int)NET_ID_DEFINE.ID.AckHeroLeaveCamp;
    public const int SEND_PROTOCOL_GET_FORM_RESULT = (int)NET_ID_DEFINE.ID.AckMatrixForm;
    public const int SEND_PROTOCOL_GET_CAMP_RESULT = 32939;
    public const int SEND_PROTOCOL_SAVE_FORM = (int)NET_ID_DEFINE.ID.ReqHeroSaveCamp;
    public const int SEND_PROTOCOL_GET_FORM_MATRIX = (int)NET_ID_DEFINE.ID.ReqMatrixForm;
    public const int SEND_PROTOCOL_SAVE_CAMP = 32940;
    public const int SEND_PROTOCOL_GET_CAMP = 32943;
    public const int UI_ADDLOG = GameCommand.SHOW_ERRORCODESTRINGTIPS;
    public const int Event_AskCreateRole = (int)NET_ID_DEFINE.ID.AckCreateRole; // GameServerProxy forwards the reply under its id
    public const int Event_Change_Progressbar = NotifyTypes.LOCAL_SAFE_PLAY_NEXT;
}

public static class GlobalUIEvent {
    public const int TextEvt_BattlePassiveShowBgn = 32947;
    public const int TextEvt_BattlePassiveShowEnd = 32948;
    public const int TextEvt_AttackerAddSkillNameBgn = 32949;
    public const int TextEvt_AttackerAddSkillNameEnd = 32950;
    public const int TextEvt_AttackerAtkActionBgn = 32951;
    public const int TextEvt_AttackerAtkActionEnd = 32952;
    public const int DirectorEvt_StartShowMainHpOnHitPoint = 32953;
    public const int DirectorEvt_EndShowMainHpOnHitPoint = 32954;
    public const int DirectorEvt_BeginCamSmallMove = 32955;
    public const int DirectorEvt_EndCamSmallMove = 32956;
    public const int DirectorEvt_BeginAtkHitCamSmallMove = 32957;
}

public static class NotificationConst {
    public const int SHOW_PVE_WORLDMAP = CommandList.RESPONSE_CARBON_LIST; // PVEProxy forwards the chapter replies under their ids
    public const int PVE_BOX_OPEN = CommandList.RESPONSE_CHAPTER_BOX;
    public const int SHOW_GUIDE_CLOUND = 32960;
    public const int PLAYER_TEMP_DATA_CHANGED = 32961;
    public const int REQ_SHOW_GUIDE_TOP_CENTER_PANEL = Constant.NOTIFICATION.GUIDE_SUBWND_CLOSE;
    public const int PLAYER_NEW_BUBBLE_DATA_CHANGED = 32963; // sent by PVESweepDropWndComponent.cs, heard by no window in the project
    public const int TOP_UI_HIDE = 32964; // sent by PVESweepDropWndComponent.cs, heard by no window in the project
    public const int SHOW_SCENE_LOADING = 1245186;
}

public static class NotificationDef {
    public const int ShowPromotionsWnd = WndMsgID.WND_MSG_PROMOTIONS_TOP_SEND_ACTIVE_DATA_SUCCESSED;
    public const int PreRes_HotUpdate_Progress = 32966; // heard by PreResLoadWnd.cs, sent by no code in the project
    public const int PreRes_Altas_Progress = 32967; // heard by PreResLoadWnd.cs, sent by no code in the project
    public const int PreRes_HotUpdateStart = 32968; // sent by PreResLoadWnd.cs, heard by no window in the project
}

public static class NotificationDefine {
    public const int NQ_NewCampReq = 32969; // heard by PlayerCampWnd.cs, sent by no code in the project
    public const int NA_RetunNewCamp = GameCommand.NGAckCampJoin; // CampProxy and PlayerCampNewBattleProxy forward the replies under their ids
    public const int NA_Camp_Data_WNDMAIN = GameCommand.NGAckCampRolesNum;
    public const int NQ_ActInfoGetAndReturn = 32972; // heard by PlayerCampBattleWnd.cs, PlayerCampMainWnd.cs, sent by no code in the project
    public const int NQ_ActRank = ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_RANK;
    public const int NC_Unitl_Count_Response = 32974; // heard by PlayerCampMainWnd.cs, sent by no code in the project
    public const int NA_Camp_LoginInfo = 32975; // heard by PlayerCampMainWnd.cs, sent by no code in the project
    public const int NA_ACK_CampMainInfo = 32976; // heard by PlayerCampBattleWnd.cs, PlayerCampMainWnd.cs, sent by no code in the project
    public const int NA_Camp_Data = 32977; // heard by PlayerCampMainWnd.cs, sent by no code in the project
    public const int NA_RoleGoldsAdd = (int)NET_ID_DEFINE.ID.GSNtyUpdateRoleInfo;
    public const int NA_RetunActivitysingInfo = GameCommand.NGAckCampTurnItems;
    public const int NA_RetunActInfoGetAndReturn = GameCommand.NGAckCampActCampRank;
    public const int NA_RetunActRank = GameCommand.NGAckCampActRoleRank;
    public const int NC_ActRankList = 32982; // heard by PlayerCampBattleWnd.cs, sent by no code in the project
    public const int NA_CampBatleInfo = GameCommand.NGAckCampFightSelf;
    public const int NA_CampBatleRoleInfo = GameCommand.NGAckCampFightSelect;
    public const int NA_CampBatleRoleInfo_Response = GameCommand.NGAckCampFightTarget;
    public const int NA_CampBatleFightRecord = GameCommand.NGAckCampFightRecord;
    public const int NA_CampBatleFightRecord_Response = GameCommand.NtyCampFightRecord;
    public const int NQ_ACK_CampNewBattleInfo = ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_INITDATA;
    public const int NQ_ACK_CampNewBattleSelfGroupInfo = ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_ONEGROUPDATA;
    public const int NQ_ACK_CampNewBattleOnePointData = ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_ONEPOINTDATA;
    public const int NQ_ACK_CampNewBattleNationalTask = ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_NATIONALTASK;
    public const int NQ_ACK_CampNewBattleLuckGift = ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_NATIONALTASKGETGIFT;
    public const int NQ_ACK_CampNewBattleSelfTaskData = ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_SELFTASK_DATA;
    public const int NQ_ACK_CampNewBattleSelfLuckGift = ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_SELFTASK_GIFT;
    public const int CampNewBattleHitRespone = ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_PROVOATION;
    public const int NA_ACK_CampNewBattleGhostInfo = ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_GHOST_INFO;
    public const int CampNewBattleDeleteGhosttRespone = ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_GHOST_DELETE;
    public const int LCYXJieMianChangeRsp = 32998; // heard by PlayerCampNewBattleWnd.cs, sent by no code in the project
    public const int NC_Camp_New_Btl_Hit = 32999; // heard by PlayerCampNewBattleWnd.cs, sent by no code in the project
    public const int NC_RPG_Result_Response = 33000; // heard by PlayerCampNewBattleWnd.cs, sent by no code in the project
    public const int NA_NC_Role_LeaveScene = 33001; // heard by PlayerCampNewBattleWnd.cs, sent by no code in the project
    public const int NC_RegreatMessage = 33002; // heard by PlayerCampNewBattleWnd.cs, sent by no code in the project
    public const int NC_CleanMessage = 33003; // heard by PlayerCampNewBattleWnd.cs, sent by no code in the project
    public const int NQ_CloseTitlePanel = 33004; // heard by PlayerCampNewBattleWnd.cs, sent by no code in the project
    public const int NQ_ACK_CampNewBattleHit = ProtocolID.NID_GAME_ACK_CAMPNEWBATTLE_HIT;
    public const int NQ_BlackListReq = 33006; // heard by PlayerBlackListWnd, sent by no code in the project
    public const int NA_RetunBlackListReq = ProtoIndexes.S_BLACKLIST_RETURN; // ChatProxy forwards the replies under their ids
    public const int NA_RetunBlackListAdd = ProtoIndexes.S_ADDBLACK_RETURN;
    public const int MSG_GETVIPGIFTBACK_49666 = (int)NET_ID_DEFINE.ID.AckGetVipGift;
    public const int MSG_GETDAYVIPGIFTBACK_49668 = (int)NET_ID_DEFINE.ID.AckGetVipDayGift;
    public const int MSG_GETVIPGIFT_49670 = (int)NET_ID_DEFINE.ID.AckGetVipGiftList;
    public const int MSG_SHOPBUYBACK_48386 = (int)NET_ID_DEFINE.ID.AckShopDataGet;
    public const int NQ_ActivitysingInfo = 33013; // heard by PlayerCampTurntableWnd.cs, sent by no code in the project
    public const int NQ_ActivitysingStart = 33014; // heard by PlayerCampTurntableWnd.cs, sent by no code in the project
    public const int NA_RetunActivitysingStart = GameCommand.NGAckCampTurnEvent; // CampProxy forwards the winner log's reply under its id
    public const int NA_RetunActivitysingAward = GameCommand.NGAckCampTurnRoll; // and the spin's reply
}

public static class NotificationEnum {
    public const int kShowMotdWnd = GameCommand.SHOW_ERRORCODESTRINGTIPS;
    public const int kSceneLoadingFadeInEnd = NotifyID.SHOW_SCENE_LOADING;
}

public static class NotificationID {
    public const int Notif_onGetGetStarSweepMailData = GSHeadCode.NAC_ACK_GET_STAR_SWEET; // GetStarProxy forwards the reply under its id
    public const int Notif_OpenLoadingScene = 33020;
    public const int Notif_AfterLoadBundle = 33021;
    public const int Notif_AfterLoadAllAtlas = 1048610;
    public const int Notif_ResAfterLoadFinished = 1048609;
    public const int Notif_BattleResLoad = 33022;
    public const int Notif_UpDataAssistantData = (int)NetMsgEnum.Client_Reslut_ComposeItem; // PlayerBagProxy forwards the compose reply under its id
    public const int NC_ResGuildSimpleInfo = (int)MSGID.NG_RESP_LEAGUE_LOBBY_INFO; // GuildProxy forwards the league replies under their ids
    public const int NC_ResGuildApplyRecord = (int)MSGID.NG_RESP_LEAGUE_APPLY_LIST;
    public const int NC_ResGuildMemList = (int)MSGID.NG_RESP_LEAGUE_MEMBER_LIST;
    public const int NC_ResGuildNotification = 33027; // heard by GuildPreLobbyWnd (an empty branch), sent by no code in the project
    public const int NC_RES_GUILD_DONATE = (int)MSGID.NG_RESP_LEAGUE_DONATE;
    public const int NC_RES_GUILD_MEMBER = (int)MSGID.NG_RESP_LEAGUE_LEADER_OP;
    public const int NC_RES_GUILD_LOG = (int)MSGID.NG_RESP_LEAGUE_LOG_LIST;
    public const int NC_RES_GUILD_OPERATION = (int)MSGID.NG_RESP_LEAGUE_MEMBER_OP;
    public const int NC_RES_GUILD_MODIFYFLAG = (int)NOTIFY_ID_DEFINE.ID.ChangeGuildFlag; // the flag editor's choice
    public const int NC_RESPlayerInfo = (int)NET_ID_DEFINE.ID.GSNtyUpdateRoleInfo;
    public const int NC_ResGuildModifyFlag = (int)MSGID.NG_RESP_LEAGUE_FLAG;
    public const int NC_ResGuildModifyName = (int)MSGID.NG_RESP_CHANGE_NAME;
    public const int NC_ResGuildModifyBroadcast = (int)MSGID.NG_NTY_WATCH_ONLINE_STATE;
    public const int NC_ResGuildMemberData = (int)MSGID.NG_RESP_LEAGUE_FIND_DATA_ROLE;
    public const int MSG_HERO_TALENT_PROPERTY = Notifications.NW_TALENT_UP_DATA; // TalentProxy and HeroProxy forward the replies under their ids
    public const int MSG_HERO_HALO = Notifications.NW_HERO_AWAKE_UPDATA;
    public const int MSG_HERO_FIGHT_SOUL_UP = (int)NET_ID_DEFINE.ID.AckHeroFightSoulUpLevel;
    public const int NC_SHOW_FLOAT_TEXT = GameCommand.SHOW_ERRORCODESTRINGTIPS;
}

public static class NotificationIDs {
    public const int WND_SHOW_PANELRECORDTURNTABLE = (int)NET_ID_DEFINE.ID.ID_GSTAckRouletteBaseInfo; // LegionCheckpointProxy forwards the turntable replies under their ids
    public const int WND_SHOW_PANELLOG = (int)NET_ID_DEFINE.ID.ID_GSTAckRouletteLog;
    public const int WND_SHOW_PANELTURNTABLE = (int)NET_ID_DEFINE.ID.ID_GSTAckRoulette;
    public const int WND_SHOW_PANELAWARDPOND = (int)NET_ID_DEFINE.ID.ID_GSTNtyRoulettePrizePool;
}

public static class NotificationList {
    public const int SCENE_LOADING_FADE_IN = NotifyID.SHOW_SCENE_LOADING;
    public const int SHOW_FLOAT_TIP = GameCommand.SHOW_ERRORCODESTRINGTIPS;
}

public static class NotificationName {
    public const int MSG_ERRORCODE_HINT = GameCommand.SHOW_ERRORCODESTRINGTIPS;
    public const int NOTIFI_ERROR_TIP = GameCommand.SHOW_ERRORCODESTRINGTIPS;
    public const int FORCE_GUIED_AFTERACTION_END = Constant.NOTIFICATION.GUIDE_SUBWND_CLOSE;
    public const int SNOWMAN_QUES_INFO = (int)NET_ID_DEFINE.ID.AckSnowBaseInfo; // SnowManProxy forwards its replies under their ids
    public const int SNOWMAN = 33052; // heard by SnowManWnd, sent by no code in the project
    public const int SNOWMAN_STARTQUES = (int)NET_ID_DEFINE.ID.AckSnowStartQuestion;
    public const int SNOWMAN_SHOWRESULT = (int)NET_ID_DEFINE.ID.AckSnowAwsQuestion;
    public const int SNOWMAN_FLASHEND = 33055; // heard by SnowManWnd, sent by no code in the project
}

public static class NotificationNames {
    public const int NG_ACK_SHOWROLEINFO = 33056; // heard by GuildWarDoorWnd.cs, GuildWarMainWnd.cs, sent by no code in the project
    public const int CS_REQ_BAG = 33057; // heard by GuildWarMainWnd.cs, sent by no code in the project
    public const int G_SYSTEMUPDATE = 33058; // heard by GuildWarMainWnd.cs, sent by no code in the project
    public const int GUI_ACTIVE_CLEAR_DATA = 33059; // heard by GuildWarMainWnd.cs, sent by no code in the project
    public const int GUI_ACTIVE_FINISH_CLEAR_DATA = 33060; // heard by GuildWarMainWnd.cs, sent by no code in the project
    public const int NG_ACK_LEAGUEFIGHTROLE = 33061; // heard by GuildWarMainWnd.cs, sent by no code in the project
    public const int GUI_ACTIVE_OUT_CLEAR = 33062; // heard by GuildWarMainWnd.cs, sent by no code in the project
    public const int NG_ACK_LEAGUEFIGHTSTATEINFO = 33063; // heard by GuildWarMainWnd.cs, sent by no code in the project
}

public static class Notifications {
    public const int NOTIFICATION_RECEIVE_CHARACTER_RANKING_INFO = (int)NET_ID_DEFINE.ID.LFAckLeagueFightRank; // LeagueFightProxy announces the guild war's rank under its reply's id
    public const int NOTIFACATION_GUILDBATTLE_RESET_STAR_SUCCESS = GSHeadCode.NAC_ACK_GET_STAR_RANK; // GetStarProxy forwards the tower's rank under its id
    public const int NOTIFICATION_GUILD_BATTLE_SNOW_RANK = Protocol.GS_ACK_GET_STARRANK_INFO; // SnowManProxy forwards the snowman rank under its id
    public const int NOTIFICATION_GUILD_BATTLE_DAMAGE_RANK = ProtocolDef.GCACK_DAMANGE_RANK; // LegionCheckpointProxy forwards the damage rank under its id
    public const int NOTIFACATION_WARNING_STRING = GameCommand.SHOW_ERRORCODESTRINGTIPS;
    public const int NW_TALENT_UP_DATA = (int)NET_ID_DEFINE.ID.AckTalentLevelUp;
    public const int NW_HERO_AWAKE_UPDATA = (int)NET_ID_DEFINE.ID.AckHeroAwake;
    public const int NW_TALENT_UP_REQ = (int)NET_ID_DEFINE.ID.ReqTalentLevelUp;
    public const int NW_HERO_AWAKE_UP_RED = (int)NET_ID_DEFINE.ID.ReqHeroAwake;
}

public static class NotifyCommand {
    public const int BattleDrop = CommandList.NOTIFY_BATTLE_RESULT;
    public const int CampThroughOneCardInfo = ServerMsg.NMSG_MC_STARTCAMPTHROUGH; // CampThroughProxy forwards the replies under their ids
    public const int CampThroughReset = ServerMsg.NMSG_MC_RESEE_NUM;
    public const int ShowFlyWord = GameCommand.SHOW_ERRORCODESTRINGTIPS;
    public const int CampThroughRefreshCoin = (int)NET_ID_DEFINE.ID.GSNtyUpdateRoleInfo;
    public const int ERROR_CODE = GameCommand.SHOW_ERRORCODESTRINGTIPS;
}

public static class NotifyComment {
    public const int TABLE_ADDITEM = GameCommand.PLAY_ITEM_COIN_COLLECT;
    public const int MARKET_SILVER_CLICK = GameCommand.SHOW_COINBUYTIPS;
    public const int CloseSceneLoadingFadeIn = NotifyID.SHOW_SCENE_LOADING;
}

public static class NotifyConsts {
    public const int TIP_ERRORCODE = GameCommand.SHOW_ERRORCODETIPS;
    public const int TIP_WORD = GameCommand.SHOW_ERRORCODESTRINGTIPS;
    public const int NBOSS_WND_BASE_INFO = ProtocolDef.GCACK_PVEBOSS_BASE_INFO; // LegionCheckpointProxy forwards the replies under their ids
    public const int NBOSS_WND_OPEN_PVEBOSS = ProtocolDef.GCACK_OPEN_PVEBOSS;
    public const int NBOSS_WND_SAVE_SPOTSTARS = ProtocolDef.GCACK_SAVE_SPOT_STARS;
    public const int NGT_LEAGUE_LEADER_RESETPVEBOSS = ProtocolDef.NGNOTIFY_PVEBOSS_RESET;
}

public static class NotifyDefine {
    public const int BUYPOWERDATA = 33088; // sent by ArenaProxy.cs, heard by no window in the project
    public const int FadeInSceneLoading = NotifyID.SHOW_SCENE_LOADING;
    public const int ShowErrTipCode = GameCommand.SHOW_ERRORCODESTRINGTIPS;
}

public static class NotifyID {
    public const int SHOW_TALENT_CHOOSE_CARD = 33091; // sent by TalentChooseCardScene.cs, heard by no window in the project
    public const int PVE_NEXT_CORP_RESULT = 33092; // sent by TopArenaBattleOneEnd.Wnd.cs, heard by no window in the project
    public const int SHOW_SCENE_LOADING = 1245186;
    public const int EVENT_RECRUIT_GET_INFO_BACK = 33093; // sent by LotteryWndComponent.cs, heard by no window in the project
    public const int MSGTIP_UPDATE = GameCommand.SHOW_ERRORCODESTRINGTIPS;
    public const int MAGICAL_BOX_INFO_BACK = CommandList.NG_ACK_MAGICAL_BOX_INFO; // HeroRecruitProxy forwards the replies under their ids
    public const int MAGICAL_BOX_OPEN_BACK = CommandList.NG_ACK_MAGICAL_BOX;
    public const int MAGICAL_BOX_USE_SHOW_BACK = 33097; // heard by MagicalBoxWnd, sent by no code in the project
    public const int TOP_ARENA_TARGET_FORMATIONS = MsgID.MSG_TA_INFO2_ACK; // TopArenaProxy forwards the replies under these ids (a rival's formations: the 0xDC06 branch of HandleFormInfo)
    public const int TOP_ARENA_DATA = MsgID.MSG_TA_INFO_ACK;
    public const int TOP_ARENA_FORMATIONS = MsgID.MSG_TA_INFO1_ACK;
    public const int TOP_ARENA_HEROCOIN = MsgID.MSG_TA_GET_HERO_COIN_ACK;
    public const int SHOW_RANK_OK = MsgID.MSG_TA_OK3_ACK;
    public const int SHOW_HONOR_OK = MsgID.MSG_TA_INFO_REQ;
    public const int SHOW_TOP = 33104; // heard by TopPVPRankWnd (an empty branch), sent by no code in the project
    public const int CONNECT_LOBBYSERVER_FAIL = 2097169;
    public const int CONNECT_GAMESERVER_FAIL = 2097170;
    public const int SHOW_NEW_WORK_DECTION = (int)NOTIFY_ID_DEFINE.ID.ShowNetLoading; // NetManager's spinner
    public const int HIDE_SCENE_LOADING = 1245187;
    public const int LOTTERY_INFO_BACK = (int)eProtocolEventID.kProtocol_NGAckLotteryInfo; // LotteryProxy forwards the replies under their ids
    public const int LOTTERY_BACK = (int)eProtocolEventID.kProtocol_NGAckRequestLottery;
    public const int TEAM_GAME_CHAT_MSG = 33108; // heard by PlayerLegionCityBattleWnd.cs, sent by no code in the project
    public const int TEAM_GAME_CHAT_HISTORY = 33109; // heard by PlayerLegionCityBattleWnd.cs, sent by no code in the project
    public const int TEAM_GAME_FINAL_LIST = 33110; // heard by PlayerLegionCityBattleWnd.cs, sent by no code in the project
    public const int TEAM_GAME_SELF_UPDATE = 33111; // heard by PlayerLegionCityBattleWnd.cs, sent by no code in the project
    public const int TEAM_GAME_CLEAR_CHATMSG = 33112; // heard by PlayerLegionCityBattleWnd.cs, sent by no code in the project
    public const int SEND_COMMAND = 33113; // heard by PlayerLegionCityBattleWnd.cs, sent by no code in the project
    public const int LIVE_ALIVE_ACTIVITY = 56070; // a stronghold's user list, once its players' show info is in (session 56065), sent by LeagueFightProxy.HandleRolesShowInfo; heard by PlayerLegionCityBattleWnd.cs
    public const int LIVE_FORWARD_BETTING_REFRESH = 33115; // heard by PlayerLegionCityBattleWnd.cs, sent by no code in the project
    public const int LIVE_CLOSE_REWARD = 33116; // heard by PlayerLegionCityBattleWnd.cs, sent by no code in the project
    public const int LIVE_REALIVEDESC = 33117; // heard by PlayerLegionCityBattleWnd.cs, sent by no code in the project
    public const int UPDATE_GQJ_INFO = 56072; // the inner city reply's notice, sent by LeagueFightProxy.HandleInnerCityInfo; heard by PlayerLegionCityBattleWnd.cs
    public const int TEAM_GAME_NEWS_BRADCAST = 33119; // heard by PlayerLegionCityBattleWnd.cs, sent by no code in the project
    public const int USER_GOLD_UPDATE = (int)NET_ID_DEFINE.ID.GSNtyUpdateRoleInfo;
    public const int USER_HP_UPDATE = 33121; // heard by PlayerLegionCityBattleWnd.cs, sent by no code in the project
}

public static class NotifyPowerBuyType {
    public const int TYPE_TIMES = 33122; // sent by ArenaProxy.cs, heard by no window in the project
}

public static class NotifySubject {
    public const int UI_TIPS_OPEN_TIP = GameCommand.SHOW_ERRORCODESTRINGTIPS;
    public const int BEGIN_FORCE_GUIDE = Constant.NOTIFICATION.GUIDE_SUBWND_CLOSE;
    public const int RESPONSE_MOUNT_LIST = (int)NET_ID_DEFINE.ID.AckGetMount; // MountProxy forwards each reply under its id
    public const int RESPONSE_MOUNT_UPGRADE = (int)NET_ID_DEFINE.ID.AckFeedMount;
    public const int RESPONSE_MOUNT_EQUIP_GETOFF = (int)NET_ID_DEFINE.ID.AckUnMount;
    public const int RESPONSE_MOUNT_EQUIP_MOUNT = (int)NET_ID_DEFINE.ID.AckUpMount;
    public const int RESPONSE_MOUNT_EQUIP_UPGRADE = (int)NET_ID_DEFINE.ID.AckUpMountEquip;
    public const int UI_REFRESH_PACKAGE_ITEMCHANGE = (int)NET_ID_DEFINE.ID.AckBagItems;
    public const int RESPONSE_CHANGE_MOUNT = (int)NET_ID_DEFINE.ID.AckChangeSkin;
    public const int RESPONSE_MOUNT_UPGRADE_CHESS = (int)NET_ID_DEFINE.ID.AckMountUpgradeGrade;
    public const int RESPONSE_MOUNT_UPGRADE_STAR = (int)NET_ID_DEFINE.ID.AckMountUpgradeStar;
}

public static class NotifyType {
    public const int UpdatePlayerLvUpWnd = (int)NOTIFY_ID_DEFINE.ID.LevelUpdate; // PlayerProxy's level-up
    public const int ErrorCodeTips = GameCommand.SHOW_ERRORCODESTRINGTIPS;
    public const int SceneLoadingFadeIn = NotifyID.SHOW_SCENE_LOADING;
}

public static class NotifyTypeServer {
    public const int ACK_PLAYERBACK_GIFT = ProtocolDef.NGACK_BACK_GIFT; // LegionCheckpointProxy forwards the reply under its id
    public const int ACK_PLAYERBACK_OPALL = 33138; // heard by PlayerBackGiftWnd; its sender's reply is the gift one above: no sender of its own in the project
}

public static class NotifyTypes {
    public const int ERROR_CODE_5 = GameCommand.SHOW_ERRORCODESTRINGTIPS;
    public const int ITEM_COIN_COLLECT = GameCommand.PLAY_ITEM_COIN_COLLECT;
    public const int _9_17 = GameCommand.SHOW_ERRORCODESTRINGTIPS;
    public const int LoadCompleteFadeInHead = NotifyID.SHOW_SCENE_LOADING;
    public const int MESSAGE_FLOATERROR = GameCommand.SHOW_ERRORCODESTRINGTIPS;
    public const int ITEM_COIN_COLLECT_PLAY_END = 55080; // heard by FBShareWnd: FBShareProxy sends the share reward claim's reply on under its id
    public const int UpdatePanel = 33145; // heard by PlayerLvUpWnd.cs, sent by no code in the project
    public const int ACK_FIGHT_REPORT = (int)NET_ID_DEFINE.ID.AckBattlePVE; // PVEProxy and the other battle proxies forward these replies under their ids
    public const int ACK_BATTLE_PVE = (int)NET_ID_DEFINE.ID.AckCarbonBattleGround;
    public const int ACK_TRIALS_BATTLE_GROUND = (int)NET_ID_DEFINE.ID.AckTrialsBattleGround;
    public const int ACK_ACITIVITY_BATTLE_GROUND = (int)NET_ID_DEFINE.ID.AckAcitivityBattleGround;
    public const int ACK_ON_LEAGUE_PVEBATTLE_GROUND = (int)NET_ID_DEFINE.ID.AckOnLeaguePveBattleGround;
    public const int ACK_CAMP_RES_BATTLE = (int)NET_ID_DEFINE.ID.AckBattleCampRes;
    public const int ACK_BATTLE_COMMIT = (int)NET_ID_DEFINE.ID.AckCarbonBattleSubmit;
    public const int ACK_LEAGUE_PVE_BATTLE_COMMIT = (int)NET_ID_DEFINE.ID.AckOnLeaguePveBattleSubmit;
    public const int ACK_CAMP_RES_COMMIT = 33154; // CampResProxy announces only the accepted commit, BattleScene hears the refused one: no sender in the project
    public const int ACK_ACTIVITY_BATTLE_COMMIT = (int)NET_ID_DEFINE.ID.AckAcitivityBattleSubmit;
    public const int ACK_ON_LEAGUE_PVE_BATTLEGROUND_COMMIT = (int)NET_ID_DEFINE.ID.AckOnLeaguePveBattleSubmit;
    public const int ACK_START_NEXT_FIGHT = (int)NOTIFY_ID_DEFINE.ID.NextTurnPVPBattle; // the PVE result window's next turn
    public const int ACK_GET_STAR_FIGHT = (int)NET_ID_DEFINE.ID.AckGetStarFight;
    public const int ACK_GET_STAR_COMMIT_FIGHT = (int)NET_ID_DEFINE.ID.AckGetStarCommitFight;
    public const int ACK_FIGHT_BOSS = (int)NET_ID_DEFINE.ID.AckFightBoss;
    public const int ACK_FIGHT_BOSS_COMMIT = (int)NET_ID_DEFINE.ID.AckFightPvebossBattleCommit;
    public const int ACK_GET_COMM_PVE_BATTLE_GROUND = (int)NET_ID_DEFINE.ID.AckGetCommPveBattleGround;
    public const int ACK_COMMIT_COMM_PVE_BATTLE = (int)NET_ID_DEFINE.ID.AckCommitCommPveBattle;
    public const int LOCAL_SAFE_BATTLE_FADEINEND = NotifyID.SHOW_SCENE_LOADING;
    public const int LOCAL_SAFE_PLAY_NEXT = 33165;
    public const int AckCampGrainInfo = (int)NET_ID_DEFINE.ID.AckCampGrainInfo;
    public const int AckCampGrainStart = (int)NET_ID_DEFINE.ID.AckCampGrainStart;
    public const int AckCampGrainSelfCar = (int)NET_ID_DEFINE.ID.AckCampGrainSelfCar;
    public const int AckCampGrainRob = (int)NET_ID_DEFINE.ID.AckCampGrainRob;
    public const int AckCampActCampRank = 33170; // sent by CampGrainProxy.cs, heard by no window in the project
    public const int AckCampActRoleRank = 33171; // sent by CampGrainProxy.cs, heard by no window in the project
    public const int AckRolesShowInfo = (int)NET_ID_DEFINE.ID.AckRolesShowInfo;
    public const int AckCampPopUpInstructionPanel = 33173; // sent by CampGrainProxy.cs, heard by no window in the project
}

public static class NtyCmd {
    public const int NTFUnlockSell = (int)NET_ID_DEFINE.ID.AckEquipSell;
}

public static class ProtocolID {
    public const int NID_GAME_ACK_CAMPNEWBATTLE_INITDATA = (int)NET_ID_DEFINE.ID.AckCampNewBattleInitData;
    public const int NID_GAME_ACK_CAMPNEWBATTLE_START_FIND = (int)NET_ID_DEFINE.ID.AckCampNewBattleStartFind;
    public const int NID_GAME_ACK_CAMPNEWBATTLE_ONEGROUPDATA = (int)NET_ID_DEFINE.ID.AckCampNewBattleOneGroupData;
    public const int NID_GAME_ACK_CAMPNEWBATTLE_HIT = (int)NET_ID_DEFINE.ID.AckCampNewBattleHit;
    public const int NID_GAME_ACK_CAMPNEWBATTLE_ONEPOINTDATA = (int)NET_ID_DEFINE.ID.AckCampNewBattleOnePointData;
    public const int NID_GAME_ACK_CAMPNEWBATTLE_NATIONALTASK = (int)NET_ID_DEFINE.ID.AckCampNewBattleNationalTask;
    public const int NID_GAME_ACK_CAMPNEWBATTLE_NATIONALTASKGETGIFT = (int)NET_ID_DEFINE.ID.AckCampNewBattleNationalTaskGetGift;
    public const int NID_GAME_ACK_CAMPNEWBATTLE_PUTPHANTOM = (int)NET_ID_DEFINE.ID.AckCampNewBattlePutPhantom;
    public const int NID_GAME_ACK_CAMPNEWBATTLE_PROVOATION = 33175;
    public const int NID_GAME_ACK_CAMPNEWBATTLE_RANK = (int)NET_ID_DEFINE.ID.AckCampNewBattleRank;
    public const int NID_GAME_ACK_CAMPNEWBATTLE_SELFTASK_GET = (int)NET_ID_DEFINE.ID.AckCampNewBattleSelfTaskGet;
    public const int NID_GAME_ACK_CAMPNEWBATTLE_SELFTASK_DATA = (int)NET_ID_DEFINE.ID.AckCampNewBattleSelfTaskData;
    public const int NID_GAME_ACK_CAMPNEWBATTLE_SELFTASK_GIFT = 33176;
    public const int NID_GAME_ACK_CAMPNEWBATTLE_FULLHP = (int)NET_ID_DEFINE.ID.AckCampNewBattleFullHp;
    public const int NID_GAME_ACK_CAMPNEWBATTLE_GHOST_INFO = (int)NET_ID_DEFINE.ID.AckCampNewBattleGhostInfo;
    public const int NID_GAME_ACK_CAMPNEWBATTLE_GHOST_DELETE = 33177;
    public const int NID_ACK_ROLE_FORMSINFO = (int)NET_ID_DEFINE.ID.AckRoleFormsInfo;
    public const int NID_GAME_ACK_Matrix1 = 33178;
    public const int NID_GAME_REQ_CAMPNEWBATTLE_INITDATA = (int)NET_ID_DEFINE.ID.ReqCampNewBattleInitData;
    public const int NID_GAME_REQ_CAMPNEWBATTLE_START_FIND = (int)NET_ID_DEFINE.ID.ReqCampNewBattleStartFind;
    public const int NID_GAME_REQ_CAMPNEWBATTLE_ONEGROUPDATA = (int)NET_ID_DEFINE.ID.ReqCampNewBattleOneGroupData;
    public const int NID_GAME_REQ_CAMPNEWBATTLE_CHANGESIGN = (int)NET_ID_DEFINE.ID.ReqCampNewBattleChangeSign;
    public const int NID_GAME_REQ_CAMPNEWBATTLE_HIT = (int)NET_ID_DEFINE.ID.ReqCampNewBattleHit;
    public const int NID_GAME_REQ_CAMPNEWBATTLE_ONEPOINTDATA = (int)NET_ID_DEFINE.ID.ReqCampNewBattleOnePointData;
    public const int NID_GAME_REQ_CAMPNEWBATTLE_NATIONALTASK = (int)NET_ID_DEFINE.ID.ReqCampNewBattleNationalTask;
    public const int NID_GAME_REQ_CAMPNEWBATTLE_NATIONALTASKGETGIFT = (int)NET_ID_DEFINE.ID.ReqCampNewBattleNationalTaskGetGift;
    public const int NID_GAME_REQ_CAMPNEWBATTLE_PUTPHANTOM = (int)NET_ID_DEFINE.ID.ReqCampNewBattlePutPhantom;
    public const int NID_GAME_REQ_CAMPNEWBATTLE_PROVOATION = 33179;
    public const int NID_GAME_REQ_CAMPNEWBATTLE_RANK = (int)NET_ID_DEFINE.ID.ReqCampNewBattleRank;
    public const int NID_REQ_STARRANK_FORMSINFO = 33180;
    public const int NID_GAME_REQ_CAMPNEWBATTLE_SELFTASK_GET = (int)NET_ID_DEFINE.ID.ReqCampNewBattleSelfTaskGet;
    public const int NID_GAME_REQ_CAMPNEWBATTLE_SELFTASK_DATA = (int)NET_ID_DEFINE.ID.ReqCampNewBattleSelfTaskData;
    public const int NID_GAME_REQ_CAMPNEWBATTLE_SELFTASK_GIFT = 33181;
    public const int NID_GAME_REQ_CAMPNEWBATTLE_FULLHP = (int)NET_ID_DEFINE.ID.ReqCampNewBattleFullHp;
    public const int NID_GAME_REQ_CAMPNEWBATTLE_GHOST_INFO = (int)NET_ID_DEFINE.ID.ReqCampNewBattleGhostInfo;
    public const int NID_GAME_REQ_CAMPNEWBATTLE_GHOST_DELETE = 33182;
}

public static class SGProtocolID {
    public const int SC_CAMP_MINE_INFO = SendMSG.GMSG_CAMPRES_MINE_INFO; // CampResProxy and CampProxy forward the replies under their ids
    public const int SC_CAMP_UNLOCK_MINE = SendMSG.GMSG_CAMPRES_UNLOCK_MINE;
    public const int SC_CAMP_MINE_REWARD = SendMSG.GMSG_CAMPRES_MINE_REWARD;
    public const int SC_CAMP_CHANGE_TYPE = SendMSG.GMSG_CAMPRES_CHANGE_TYPE;
    public const int SC_CAMP_SPEED_MINE = SendMSG.GMSG_CAMPRES_SPEED_MINE;
    public const int SC_CAMP_MINE_DEF_RECORD = SendMSG.GMSG_CAMPRES_DEFEND_RECORD;
    public const int SC_CAMP_MATCH_MINE = SendMSG.GMSG_CAMPRES_MATCH_MINE;
    public const int SC_WARN_CAMP_MATCH_MINE_ERROR = ViewMsg.MESSAGE_WINDOW_SHOW;
    public const int SC_CAMP_BATTLE_STATIONED = 33191; // heard by CampResWnd, sent by no code in the project
    public const int SC_PLAY_CAMP_MINE_ERROR = SendMSG.GMSG_CAMPRES_GROUND;
    public const int SC_ACTGET_SELF_CAMPSCORE = GameCommand.NGAckCampActSelfRank;
    public const int SC_ACTGET_CAMPS_SCORES = GameCommand.NGAckCampActCampRank;
    public const int SC_ACTGET_ROLES_SCORES = GameCommand.NGAckCampActRoleRank;
    public const int SC_CAMPACT_END = GameCommand.NGAckCampCloseActs;
}

public static class SysNotify {
    public const int GOOD_WILL_HERO_RECRUIT_UPDATE = 33197; // sent by HeroRecruitProxy.cs, heard by no window in the project
}

public static class UI2EventHandle {
    public const int ShowPrompt = GameCommand.SHOW_ERRORCODESTRINGTIPS;
}

public static class WindowCommand {
    public const int Tips = GameCommand.SHOW_ERRORCODESTRINGTIPS;
}

public static class WndCmdType {
    public const int FLOATING_TEXT = GameCommand.SHOW_ERRORCODESTRINGTIPS;
}

public static class WndMsg {
    public const int SMSG_PLAYER_MAIL_INFO = (int)NET_ID_DEFINE.ID.AckMailInfo; // MailProxy forwards the replies under their ids
    public const int SMSG_PLAYER_MAIL_INFO_REFRESH = (int)NET_ID_DEFINE.ID.AckOperateMail;
}

public static class WndMsgID {
    public const int WND_MSG_PACKAGE_INSERT = 33203; // heard by CoinBuyUseTipsWnd; the bag's change is the ITEMUPDATE below: no sender of its own in the project
    public const int WND_MSG_PACKAGE_ITEMUPDATE = (int)NET_ID_DEFINE.ID.AckBagItems;
    public const int WND_MSG_ROLE_BUYCOINRES = (int)NET_ID_DEFINE.ID.AckBuyConsumable; // PlayerProxy forwards the reply under its id
    public const int WND_MSG_ROLE_DOBODYUPGRADERES = (int)NET_ID_DEFINE.ID.GSNtyUpdateRoleInfo;
    public const int WND_MSG_ROLE_DOBODYUPGRADE = 33207; // heard by CoinBuyUseTipsWnd.cs, sent by no code in the project
    public const int WND_MSG_ROLE_DOBODYRECOVERRES = 33208; // heard by CoinBuyUseTipsWnd.cs, sent by no code in the project
    public const int WND_MSG_O_HERO = (int)NET_ID_DEFINE.ID.AckCombineFrag; // PlayerBagProxy forwards the combined hero's tid under the reply's id
    public const int WND_MSG_GUIDE_NEXT = Constant.NOTIFICATION.GUIDE_SUBWND_CLOSE;
    public const int WndMsg_SpecialSignFour_OpenWnd = 33211; // sent by PromotionsProxy.cs, heard by no window in the project
    public const int WndMsg_MountSpecial_OpenWnd = 33212; // sent by PromotionsProxy.cs, heard by no window in the project
    public const int WndMsg_FiveFold_OpenWnd = 33213; // sent by PromotionsProxy.cs, heard by no window in the project
    public const int WND_MSG_PROMOTIONS_TOP_SEND_ACTIVE_DATA_SUCCESSED = 33214;
    public const int WND_MAIN_MESSAGE_TIPS = GameCommand.SHOW_ERRORCODESTRINGTIPS;
}

public static class Constant {
    public static class NOTIFICATION {
        public const int GUIDE_SUBWND_CLOSE = (int)NOTIFY_ID_DEFINE.ID.DoNextForceGuide; // the forced guide's next step, heard by GuideWnd
        public const int LOADING_SCENCE_FADEIN = NotifyID.SHOW_SCENE_LOADING;
    }
}

public static class ENUM_PanelID {
    public const int ID_ErrorHintWindow = GameCommand.SHOW_ERRORCODESTRINGTIPS;
}

public static class EView {
    public const int SHOW_OKWND = GameCommand.SHOW_ERRORCODESTRINGTIPS;
}

public static class E_ProxyId {
    public const int ty_Guide = 33554432;
    public const int ty_GameSet = 0x110000; // NOTIFY_ID_DEFINE's tips block; its window tip (E_GameSet.WndTips) is the text tip
}

public static class MessageID {
    public const int BAG_EXPENSE_ITEM_BACK = (int)NET_ID_DEFINE.ID.AckGetLevelGift; // PlayerGiftWnd hears VIPProxy's level gift claim and gift record replies under the ids it forwards them
    public const int BAG_GET_ITEM_BACK = (int)NET_ID_DEFINE.ID.AckActGiftRecord;
    public const int PLAYER_GUILD_INFO_NOTI = (int)MSGID.NG_RESP_LEAGUE_LOBBY_INFO; // PlayerInfoWnd hears these replies under the ids their proxies forward them
    public const int PLAYER_INFO_BACK = (int)NET_ID_DEFINE.ID.AckModNick;
    public const int PLAYER_UPDATE_RESOURCE = (int)NET_ID_DEFINE.ID.GSNtyUpdateRoleInfo;
    public const int BAG_RECYCLING_SHOW = (int)NET_ID_DEFINE.ID.AckActCode;
    public const int UPDATE_PUSH = (int)NET_ID_DEFINE.ID.AckPushList;
    public const int NOTI_PUSH_CHANGE = 33227; // heard by PlayerInfoWnd (an empty branch), sent by no code in the project
    public const int TASK_10_FINISH = (int)NET_ID_DEFINE.ID.AckExpShopInfo;
    public const int PLAYER_CHANGEGEMSTONEVIEW = (int)NET_ID_DEFINE.ID.AckFashionIdList;
}

public static class NotiConst {
    public const int UPDATE_CHECK_MSG = GameCommand.SHOW_ERRORCODESTRINGTIPS;
    public const int UPDATE_CONFIRM_MSG = 33231; // sent by MagicalBoxWndComponent.cs, heard by no window in the project
}

public static class NotiExistConst {
    public const int ON_SCENE_LOADING_FADEIN_END = NotifyID.SHOW_SCENE_LOADING;
}

public static class ProtoID {
    public const int S2C_CAMP_THROUGH_INFO_CMD = ServerMsg.NMSG_MC_CAMPTHROUGH_INFO; // CampThroughProxy forwards the reply under its id; CampThroughScene handles it as 51202
    public const int S2C_CAMP_THROUGH_SOMEONE_RANK_CMD = 33234; // heard by CampThroughScene.cs, sent by no code in the project
    public const int S2C_CAMP_THROUGH_MY_RANKS_CMD = 33235; // heard by CampThroughScene.cs, sent by no code in the project
    public const int S2C_CAMP_THROUGH_START_BATTLE_NOTIFY_CMD = 33236; // heard by CampThroughScene.cs, sent by no code in the project
    public const int S2C_CAMP_THROUGH_BATTLE_RESULT_CMD = 33237; // heard by CampThroughScene.cs, sent by no code in the project
    public const int GS_ACK_ROLE_SKILL_LIST = (int)NET_ID_DEFINE.ID.AckGetRoleSkills;
    public const int GS_ACK_REQ_RESET_ROLE_SKILL = (int)NET_ID_DEFINE.ID.AckResetRoleSkills;
    public const int GS_ACK_UPDATE_ROLE_SKILL = (int)NET_ID_DEFINE.ID.AckUpdateRoleSkills;
    public const int GS_ACK_GIFT_SKILL_LIST = 33241; // sent by SkillTreeProxy.cs, heard by no window in the project
    public const int CG_ACK_INIT_ALL_PROTOCOL = 33242; // sent by SkillTreeProxy.cs, heard by no window in the project
    public const int CG_UPDATE_ROLE_SKILL = (int)NET_ID_DEFINE.ID.ReqUpdateRoleSkills;
    public const int CG_REQ_ROLE_SKILL_LIST = (int)NET_ID_DEFINE.ID.ReqGetRoleSkills;
    public const int CG_REQ_RESET_ROLE_SKILL = (int)NET_ID_DEFINE.ID.ReqResetRoleSkills;
}

public static class PushMessageID {
    public const int OPEN_ACTIVITY_WND = (int)NET_ID_DEFINE.ID.AckGetActivityList; // ActivityProxy forwards the list under its id
    public const int ON_ACTIVITY_UPDATE = 33247; // heard by ActivityWnd (an empty branch), sent by no code in the project
    public const int ON_GOTO_ACTIVITY_WND = 33248; // heard by ActivityWnd (an empty branch), sent by no code in the project
}

public static class UIMessageDef {
    public const int UI_MESSAGE_GOODS_TIP = 33249;
}

public static class ViewMsg {
    public const int WINDOW_MESAGE = 33250; // sent by CampResProxy.cs, heard by no window in the project
    public const int MESSAGE_WINDOW_SHOW = 33251;
}

public static class CMD2_T {
    public const int CMD_SC_REQ_HERO_TRIALS = (int)NET_ID_DEFINE.ID.AckTrials;
    public const int CMD_SC_REQ_TRIALSITEM_DETAIL = (int)NET_ID_DEFINE.ID.AckTrialsItemDetail;
    public const int CMD_SC_TRIALSFIGHT = (int)NET_ID_DEFINE.ID.AckTrialsFight;
    public const int CMD_SC_TRIALSSTOREDATA = (int)NET_ID_DEFINE.ID.AckTrialsStoreData;
    public const int CMD_SC_ACKTRIALSCAMPHISTORYLIST = (int)NET_ID_DEFINE.ID.AckGetTRialsCampHistoryList;
    public const int CMD_SC_OPEN_BOX = (int)NET_ID_DEFINE.ID.AckOpenBox;
    public const int CMD_SC_BUY_RELIVE = (int)NET_ID_DEFINE.ID.AckBuyRelive;
    public const ushort CMD_CS_REQ_HERO_TRIALS = (ushort)NET_ID_DEFINE.ID.ReqTrials;
    public const ushort CMD_CS_TRIALSRESET = (ushort)NET_ID_DEFINE.ID.ReqTrialsRest;
    public const ushort CMD_CS_REQ_TRIALSITEM_DETAIL = (ushort)NET_ID_DEFINE.ID.ReqTrialsItemDetail;
    public const ushort CMD_CS_TRIALSFIGHT = (ushort)NET_ID_DEFINE.ID.ReqTrialsFight;
    public const ushort CMD_CS_TRIALSBATTLEGROUND = (ushort)NET_ID_DEFINE.ID.ReqTrialsBattleGround;
    public const ushort CMD_CS_TRIALSBATTLESUBMIT = (ushort)NET_ID_DEFINE.ID.ReqTrialsBattleSubmit;
    public const ushort CMD_CS_TRIALSSTOREDATA = (ushort)NET_ID_DEFINE.ID.ReqTrialsStoreData;
    public const ushort CMD_CS_TRIALSSETCAMP = (ushort)NET_ID_DEFINE.ID.ReqTrialsSetCamp;
    public const ushort CMD_CS_OPEN_BOX = (ushort)NET_ID_DEFINE.ID.ReqOpenBox;
    public const ushort CMD_CS_BUY_RELIVE = (ushort)NET_ID_DEFINE.ID.ReqBuyRelive;
}

public static class ClientMsg {
    public const int NMSG_CM_CAMPTHROUGH_INFO = (int)NET_ID_DEFINE.ID.ReqCampThroughInfo;
    public const int NMSG_CM_STARTCAMPTHROUGH = (int)NET_ID_DEFINE.ID.ReqStartCampThrough;
    public const int NMSG_CM_ONEMORE_NUM = (int)NET_ID_DEFINE.ID.ReqOnceMoreNum;
    public const int NMSG_CM_RESET_NUM = (int)NET_ID_DEFINE.ID.ReqResetCampThrough;
    public const int NMSG_CM_GETCLEANREWAED = (int)NET_ID_DEFINE.ID.ReqGetClearanceReward;
}

public static class DATA_NOTIFAICATION_TYPE {
    public const int SCENE_HOUSE_UPDATE_REQ = 33274; // sent by MailProxy.cs, heard by no window in the project
}

public static class GSHeadCode {
    public const int NAC_ACK_GET_STAR_BASE_INFO = (int)NET_ID_DEFINE.ID.AckGetStarBaseInfo;
    public const int NAC_ACK_GET_STAR_SWEET = (int)NET_ID_DEFINE.ID.AckGetStarSweet;
    public const int NAC_ACK_GET_STAR_RESET = (int)NET_ID_DEFINE.ID.AckGetStarReset;
    public const int NAC_ACK_GET_STAR_GIFT = (int)NET_ID_DEFINE.ID.AckGetStarGift;
    public const int NAC_ACK_GET_STAR_FIGHT = (int)NET_ID_DEFINE.ID.AckGetStarFight;
    public const int NAC_ACK_GET_STAR_COMMIT_FIGHT = (int)NET_ID_DEFINE.ID.AckGetStarCommitFight;
    public const int NAC_ACK_GET_STAR_FIGHT_LOG = (int)NET_ID_DEFINE.ID.AckGetStarFightLog;
    public const int NAC_ACK_GET_STAR_RANK = (int)NET_ID_DEFINE.ID.AckGetStarRank;
    public const int NAC_ACK_GET_STAR_BATTLE_REPORT = (int)NET_ID_DEFINE.ID.AckGetStarBattleReport;
    public const int NAC_REQ_GET_STAR_BASE_INFO = (int)NET_ID_DEFINE.ID.ReqGetStarBaseInfo;
    public const int NAC_REQ_GET_STAR_SWEET = (int)NET_ID_DEFINE.ID.ReqGetStarSweet;
    public const int NAC_REQ_GET_STAR_RESET = (int)NET_ID_DEFINE.ID.ReqGetStarReset;
    public const int NAC_REQ_GET_STAR_GIFT = (int)NET_ID_DEFINE.ID.ReqGetStarGift;
    public const int NAC_REQ_GET_STAR_FIGHT = (int)NET_ID_DEFINE.ID.ReqGetStarFight;
    public const int NAC_REQ_GET_STAR_FIGHT_LOG = (int)NET_ID_DEFINE.ID.ReqGetStarFightLog;
    public const int NAC_REQ_GET_STAR_COMMIT_FIGHT = (int)NET_ID_DEFINE.ID.ReqGetStarCommitFight;
    public const int NAC_REQ_GET_STAR_BATTLE_REPORT = (int)NET_ID_DEFINE.ID.ReqGetStarBattleReport;
    public const int NAC_REQ_GET_STAR_RANK = (int)NET_ID_DEFINE.ID.ReqGetStarRank;
}

public static class MessageTypeDefine {
    public const int EVENT_PROTOCOL = 0; // a reply's notification id is its message id
    public const int PROTOCOL_EVENT_BEGIN = (int)NOTIFY_ID_DEFINE.ID.ChangeGuildRankData - OPERATION.NG_ACK_LEAGUE_LIST; // RankProxy re-broadcasts the guild list under this plus its id: the ranking window's guild-rank notification
    public const int EVENT_FLYUNIT = GameCommand.PLAY_ITEM_COIN_COLLECT;
}

public static class MessageTypes {
    public const int MSGTYPE_PAYBILLIDSUCCESS = 2097159;
    public const int MSGTYPE_PAYBILLIDFAIL = 2097160;
    public const int MSGTYPE_VERIFICATIONBILLIDSUCCESS = 2097161;
    public const int MSGTYPE_VERIFICATIONBILLIDFAIL = 2097168;
}

public static class NOTIFICATION {
    public const int TASK_GETDAILYTASKDATA_BACK = 33297;
    public const int TASK_FINISH_BACK = 33298;
    public const int TASK_BUY_BACK = 33299; // heard by TaskWnd, sent by no code in the project
    public const int TASK_DELETE_BACK = 33300;
    public const int PLAYER_INFO_UPDATE_NOTIFY = (int)NOTIFY_ID_DEFINE.ID.LevelUpdate;
    public const int SERVER_SNED_RETURN_ERROR_MSG = GameCommand.SHOW_ERRORCODESTRINGTIPS;
    public const int BATTLEMAIN_UPDATE_15s_BUFF_ITEM = GameCommand.PLAY_ITEM_COIN_COLLECT;
    public const int TASK_NOT_OPEN = 33304; // sent by SevenTaskWndComponent.cs, heard by no window in the project
}

public static class NtfMSG {
    public const int CAMP_MINE_ROBBED = 33305; // sent by CampResProxy.cs, heard by no window in the project
    public const int CAMP_MINE_EMPTY = 33306; // sent by CampResProxy.cs, heard by no window in the project
    public const int CAMP_CAMP_MINE_ZONE = 33307;
}

public static class ProtoIdDefine {
    public const int ReqCampGrainInfo = (int)NET_ID_DEFINE.ID.ReqCampGrainInfo;
    public const int ReqCampGrainStart = (int)NET_ID_DEFINE.ID.ReqCampGrainStart;
    public const int ReqCampGrainSelfCar = (int)NET_ID_DEFINE.ID.ReqCampGrainSelfCar;
    public const int ReqCampActCampRank = (int)NET_ID_DEFINE.ID.ReqCampActCampRank;
    public const int ReqCampActRoleRank = (int)NET_ID_DEFINE.ID.ReqCampActRoleRank;
    public const int ReqCampGrainRob = (int)NET_ID_DEFINE.ID.ReqCampGrainRob;
}

public static class ProtoIndexes {
    public const int S_CHATLOG_RETURN = (int)NET_ID_DEFINE.ID.AckChatLog;
    public const int CHAT_DATA_RETURN_ZT = (int)NET_ID_DEFINE.ID.ID_GSTNotifyChat;
    public const int CHAT_DATA_RETURN_ZT1 = (int)NET_ID_DEFINE.ID.ID_GSTNotifySystem;
    public const int CHAT_DATA_RETURN_ZT_SYS = (int)NET_ID_DEFINE.ID.ID_GSTNotifyMsg;
    public const uint S_CHATINFO_RETURN = (uint)NET_ID_DEFINE.ID.AckChatInfo;
    public const int S_CHAT_RETURN = (int)NET_ID_DEFINE.ID.AckChat;
    public const int S_ADDBLACK_RETURN = (int)NET_ID_DEFINE.ID.AckAddBlack;
    public const int S_DELBLACK_RETURN = (int)NET_ID_DEFINE.ID.AckDelBlack;
    public const int S_BLACKLIST_RETURN = (int)NET_ID_DEFINE.ID.AckBlackList;
    public const int Ack_RolesFormInfo = (int)NET_ID_DEFINE.ID.AckRolesFormInfo;
    public const int NG_ACKLEAGUECHATLOG_RETURN = (int)NET_ID_DEFINE.ID.AckLeagueChatLog;
    public const int SHOW_TIPS_MESSAGE = GameCommand.SHOW_ERRORCODESTRINGTIPS;
    public const ushort S_CHATINFO_REQUEST = (ushort)NET_ID_DEFINE.ID.ReqChatInfo;
    public const ushort S_CHAT = (ushort)NET_ID_DEFINE.ID.ReqChat;
    public const ushort S_CHATLOG_REQUEST = (ushort)NET_ID_DEFINE.ID.ReqChatLog;
    public const ushort S_ADDBLACK_REQUEST = (ushort)NET_ID_DEFINE.ID.ReqAddBlack;
    public const ushort S_DELBLACK_REQUEST = (ushort)NET_ID_DEFINE.ID.ReqDelBlack;
    public const ushort S_BLACKLIST_REQUEST = (ushort)NET_ID_DEFINE.ID.ReqBlackList;
    public const ushort NG_KNACKLEAGUECHATLOG = (ushort)NET_ID_DEFINE.ID.ReqLeagueChatLog;
}

public static class ServerMsg {
    public const int NMSG_MC_CAMPTHROUGH_INFO = (int)NET_ID_DEFINE.ID.AckCampThroughInfo;
    public const int NMSG_MC_STARTCAMPTHROUGH = (int)NET_ID_DEFINE.ID.AckStartCampThrough;
    public const int NMSG_MC_ONEMORE_NUM = (int)NET_ID_DEFINE.ID.AckOnceMoreNum;
    public const int NMSG_MC_RESEE_NUM = (int)NET_ID_DEFINE.ID.AckResetCampThrough;
    public const int NMSG_MC_GETCLEANREWAED = (int)NET_ID_DEFINE.ID.AckGetClearanceReward;
}
