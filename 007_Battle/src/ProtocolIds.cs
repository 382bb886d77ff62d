// Message ids and protocol values named by the feature proxies. Where NET_ID_DEFINE.ID holds the
// message, the value is taken from it; the few ids it lacks are chosen here (the server stand-in
// uses the same values).

global using NGPVEBOSSSpotInfo = SanGuo.Protocol.TPVEBossSpot;

/// <summary>
/// Each member takes its value from NET_ID_DEFINE.ID through an int cast, so renumbering there
/// moves these ids with it. REQ_ACKCHANGEFRAGCONVERT keeps the REQ prefix but holds the reply id
/// AckChangeFragConvert.
/// </summary>
public enum CGCmdID
{
    REQ_CHANGEFRAGCONVERT = (int)NET_ID_DEFINE.ID.ReqChangeFragConvert,
    REQ_ACKCHANGEFRAGCONVERT = (int)NET_ID_DEFINE.ID.AckChangeFragConvert,
}

/// <summary>
/// Covers the hero list, hero add and remove notifications, level-up and break-up replies, and the
/// fashion request/reply pairs. The NG_NTY_ members hold GSTNotify ids rather than Ack ids.
/// REQ_ACKFASHIONBUYINFO keeps the REQ prefix but holds AckHeroFashionInfo, the reply to
/// REQ_FASHIONBUYINFO.
/// </summary>
public enum NGCmdType
{
    NG_ACK_HEROLIST = (int)NET_ID_DEFINE.ID.AckHeroList,
    NG_NTY_ADDHERO = (int)NET_ID_DEFINE.ID.GSTNotifyAddHero,
    NG_NTY_DELHERO = (int)NET_ID_DEFINE.ID.GSTNotifyDelHero,
    NG_ACK_HEROLEVELUP = (int)NET_ID_DEFINE.ID.AckHeroLevelUp,
    NG_ACK_HEROBREARUP = (int)NET_ID_DEFINE.ID.AckHeroBreakUp,
    REQ_FASHIONBUYINFO = (int)NET_ID_DEFINE.ID.ReqHeroFashionInfo,
    REQ_ACKFASHIONBUYINFO = (int)NET_ID_DEFINE.ID.AckHeroFashionInfo,
    NG_REQ_BUYHEROFASHION = (int)NET_ID_DEFINE.ID.ReqBuyHeroFashion,
    NG_ACK_BUYHEROFASHION = (int)NET_ID_DEFINE.ID.AckBuyHeroFashion,
    NG_REQ_WEARHEROFASHION = (int)NET_ID_DEFINE.ID.ReqWearHeroFashion,
    NG_ACK_WEARHEROFASHION = (int)NET_ID_DEFINE.ID.AckWearHeroFashion,
    NG_REQ_FASHIONICON = (int)NET_ID_DEFINE.ID.ReqFashionIdList,
    NG_ACK_FASHIONICON = (int)NET_ID_DEFINE.ID.AckFashionIdList,
}

/// <summary>
/// Bag and item ids, in Client_Request_/Client_Reslut_ pairs. Client_Public_BagItem holds the
/// NotifyBagItem push. Client_Public_EquipSell holds AckEquipSell, so despite its prefix it is the
/// reply to Client_Request_EquipSell.
/// </summary>
public enum NetMsgEnum
{
    Client_Request_BagList = (int)NET_ID_DEFINE.ID.ReqBagItems,
    Client_Reslut_BagList = (int)NET_ID_DEFINE.ID.AckBagItems,
    Client_Public_BagItem = (int)NET_ID_DEFINE.ID.NotifyBagItem,
    Client_Request_UseItem = (int)NET_ID_DEFINE.ID.ReqBagUseItem,
    Client_Reslut_UseItem = (int)NET_ID_DEFINE.ID.AckBagUseItem,
    /// <summary>
    /// CombineFrag and ComposeItem are different messages: ReqCombineFrag/AckCombineFrag versus
    /// ReqBagItemCombine/AckBagItemCombine.
    /// </summary>
    Client_Request_CombineFrag = (int)NET_ID_DEFINE.ID.ReqCombineFrag,
    Client_Reslut_CombineFrag = (int)NET_ID_DEFINE.ID.AckCombineFrag,
    Client_Request_ComposeItem = (int)NET_ID_DEFINE.ID.ReqBagItemCombine,
    Client_Reslut_ComposeItem = (int)NET_ID_DEFINE.ID.AckBagItemCombine,
    Client_Request_EquipSell = (int)NET_ID_DEFINE.ID.ReqEquipSell,
    Client_Public_EquipSell = (int)NET_ID_DEFINE.ID.AckEquipSell,
}

/// <summary>League (guild) messages.</summary>
public enum MSGID
{
    /// <summary>
    /// Most members pair NG_REQ_ with NG_RESP_, so replies here are named RESP where the other
    /// enums say ACK. The exceptions are NG_ACK_HAS_AWARD and NG_ACK_ROLES_FORMINFO.
    /// </summary>
    NG_REQ_LEAGUE_LIST = (int)NET_ID_DEFINE.ID.ReqLeagueList,
    NG_RESP_LEAGUE_LIST = (int)NET_ID_DEFINE.ID.AckLeagueList,
    NG_REQ_CREATE_LEAGUE = (int)NET_ID_DEFINE.ID.ReqCreateLeague,
    NG_RESP_CREATE_LEAGUE = (int)NET_ID_DEFINE.ID.AckCreateLeague,
    NG_REQ_PRO_LEAGUE_LIST = (int)NET_ID_DEFINE.ID.ReqProLeagueList,
    NG_RESP_PRO_LEAGUE_LIST = (int)NET_ID_DEFINE.ID.AckProLeagueList,
    NG_REQ_FIND_LEAGUE = (int)NET_ID_DEFINE.ID.ReqFindLeague,
    NG_RESP_FIND_LEAGUE = (int)NET_ID_DEFINE.ID.AckFindLeague,
    NG_REQ_LEAGUE_INFO = (int)NET_ID_DEFINE.ID.ReqLeagueInfo,
    NG_RESP_LEAGUE_INFO = (int)NET_ID_DEFINE.ID.AckLeagueInfo,
    NG_REQ_LEAGUE_LOBBY_INFO = (int)NET_ID_DEFINE.ID.ReqLeagueLobbyInfo,
    NG_RESP_LEAGUE_LOBBY_INFO = (int)NET_ID_DEFINE.ID.AckLeagueLobbyInfo,
    NG_REQ_LEAGUE_MEMBER_LIST = (int)NET_ID_DEFINE.ID.ReqLeagueMemberList,
    NG_RESP_LEAGUE_MEMBER_LIST = (int)NET_ID_DEFINE.ID.AckLeagueMemberList,
    NG_REQ_LEAGUE_APPLY_LIST = (int)NET_ID_DEFINE.ID.ReqLeagueApplyList,
    NG_RESP_LEAGUE_APPLY_LIST = (int)NET_ID_DEFINE.ID.AckLeagueApplyList,
    NG_REQ_LEAGUE_LOG_LIST = (int)NET_ID_DEFINE.ID.ReqLeagueLogList,
    NG_RESP_LEAGUE_LOG_LIST = (int)NET_ID_DEFINE.ID.AckLeagueLogList,
    /// <summary>
    /// NG_REQ_APPLY_LIST takes ReqUserLeagueApplyList, which is a different NET_ID_DEFINE member
    /// from the ReqLeagueApplyList used by NG_REQ_LEAGUE_APPLY_LIST above.
    /// </summary>
    NG_REQ_APPLY_LIST = (int)NET_ID_DEFINE.ID.ReqUserLeagueApplyList,
    NG_RESP_APPLY_LIST = (int)NET_ID_DEFINE.ID.AckUserLeagueApplyList,
    NG_REQ_LEAGUE_MEMBER_OP = (int)NET_ID_DEFINE.ID.ReqLeagueMemberOP,
    NG_RESP_LEAGUE_MEMBER_OP = (int)NET_ID_DEFINE.ID.AckLeagueMemberOP,
    /// <summary>
    /// Online-state watching uses three ids: the request, its reply, and NG_NTY_WATCH_ONLINE_STATE,
    /// which holds the GSTNotifyOnlineStatus notify id.
    /// </summary>
    NG_REQ_WATCH_ONLINE_STATE = (int)NET_ID_DEFINE.ID.ReqWatchOnlineStatus,
    NG_RESP_WATCH_ONLINE_STATE = (int)NET_ID_DEFINE.ID.AckWatchOnlineStatus,
    NG_NTY_WATCH_ONLINE_STATE = (int)NET_ID_DEFINE.ID.GSTNotifyOnlineStatus,
    NG_REQ_LEAGUE_LEADER_OP = (int)NET_ID_DEFINE.ID.ReqLeagueLeaderOP,
    NG_RESP_LEAGUE_LEADER_OP = (int)NET_ID_DEFINE.ID.AckLeagueLeaderOP,
    NG_REQ_LEAGUE_DONATE = (int)NET_ID_DEFINE.ID.ReqLeagueDonate,
    NG_RESP_LEAGUE_DONATE = (int)NET_ID_DEFINE.ID.AckLeagueDonate,
    NG_REQ_LEAGUE_FLAG = (int)NET_ID_DEFINE.ID.ReqChangeLeagueFlag,
    NG_RESP_LEAGUE_FLAG = (int)NET_ID_DEFINE.ID.AckChangeLeagueFlag,
    NG_REQ_CHANGE_NAME = (int)NET_ID_DEFINE.ID.ReqChangeLeagueName,
    NG_RESP_CHANGE_NAME = (int)NET_ID_DEFINE.ID.AckChangeLeagueName,
    /// <summary>
    /// NG_RESP_OUT_LEAGUE and NG_NTY_STATUS hold notify ids (the be-kick and be-join pushes) rather
    /// than Ack ids, so no NG_REQ_ member in this enum pairs with them.
    /// </summary>
    NG_RESP_OUT_LEAGUE = (int)NET_ID_DEFINE.ID.ID_GSTNotifyLeagueBeKick,
    NG_NTY_STATUS = (int)NET_ID_DEFINE.ID.NotifyLeagueBeJoin,
    /// <summary>
    /// The has-award pair comes from the LF-prefixed members of NET_ID_DEFINE.
    /// </summary>
    NG_REQ_HAS_AWARD = (int)NET_ID_DEFINE.ID.LFReqHasAward,
    NG_ACK_HAS_AWARD = (int)NET_ID_DEFINE.ID.LFAckHasAward,
    /// <summary>
    /// This number is also NGPlayerProtocol.ACK_ROLES_FORM_INFO and SendMSG.CSMSG_ROLES_FORM_INFO,
    /// so all three names denote one message.
    /// </summary>
    NG_ACK_ROLES_FORMINFO = (int)NET_ID_DEFINE.ID.AckRolesFormInfo,
    /// <summary>
    /// The member-data pair takes ReqMemberData/AckMemberData, even though the names speak of
    /// finding a role's data.
    /// </summary>
    NG_REQ_LEAGUE_FIND_DATA_ROLE = (int)NET_ID_DEFINE.ID.ReqMemberData,
    NG_RESP_LEAGUE_FIND_DATA_ROLE = (int)NET_ID_DEFINE.ID.AckMemberData,
    /// <summary>Client-side notification only.</summary>
    NG_UPDATE_RED_POINT = 0xCBF0,
}

/// <summary>Arena messages, used directly as message ids.</summary>
public static class NGPlayerProtocol
{
    /// <summary>
    /// These are ushort constants. The cast of an enum member in a const initializer is checked at
    /// compile time, so an id above 65535 in NET_ID_DEFINE would stop the build rather than wrap.
    /// </summary>
    public const ushort REQ_ARENA_BATTLE = (ushort)NET_ID_DEFINE.ID.ReqArenaBattle;
    public const ushort ACK_ARENA_BATTLE = (ushort)NET_ID_DEFINE.ID.AckArenaBattle;
    /// <summary>
    /// The ARENA_RESULT pair holds the arena report ids (ReqArenaReports/AckArenaReports).
    /// Single-record reports use their own pair below.
    /// </summary>
    public const ushort REQ_ARENA_RESULT = (ushort)NET_ID_DEFINE.ID.ReqArenaReports;
    public const ushort ACK_ARENA_RESULT = (ushort)NET_ID_DEFINE.ID.AckArenaReports;
    public const ushort REQ_ARENA_ZONE_RANKS = (ushort)NET_ID_DEFINE.ID.ReqZoneRanks;
    public const ushort ACK_ARENA_ZONE_RANKS = (ushort)NET_ID_DEFINE.ID.AckZoneRanks;
    public const ushort REQ_SINGLE_RECORD_REPORT = (ushort)NET_ID_DEFINE.ID.ReqArenaSingleRecordReport;
    public const ushort ACK_SINGLE_RECORD_REPORT = (ushort)NET_ID_DEFINE.ID.AckArenaSingleRecordReport;
    public const ushort REQ_FIGHT_HIGHER_TARGET = (ushort)NET_ID_DEFINE.ID.ReqArenaFightHighTartget;
    public const ushort ACK_FIGHT_HIGHER_TARGET = (ushort)NET_ID_DEFINE.ID.AckArenaFightHighTartget;
    /// <summary>
    /// REQ_NEW_ARENA_MATCH_LIST and NTF_ARENA_BASE_INFO are the ReqArenaInfo/AckArenaInfo pair, so
    /// the NTF-named constant is that request's reply.
    /// </summary>
    public const ushort REQ_NEW_ARENA_MATCH_LIST = (ushort)NET_ID_DEFINE.ID.ReqArenaInfo;
    public const ushort NTF_ARENA_BASE_INFO = (ushort)NET_ID_DEFINE.ID.AckArenaInfo;
    /// <summary>
    /// NTY_TOP_RANK_REWARD holds a notify id, with no request paired to it.
    /// </summary>
    public const ushort NTY_TOP_RANK_REWARD = (ushort)NET_ID_DEFINE.ID.NtyArenaTopRankReward;
    /// <summary>
    /// This is the ReqRolesFormInfo/AckRolesFormInfo pair, which are distinct NET_ID_DEFINE members
    /// from the ReqRoleFormsInfo/AckRoleFormsInfo pair used by ProtocolDef, Protocol and
    /// ClientMsgs.
    /// </summary>
    public const ushort REQ_ROLES_FORM_INFO = (ushort)NET_ID_DEFINE.ID.ReqRolesFormInfo;
    public const ushort ACK_ROLES_FORM_INFO = (ushort)NET_ID_DEFINE.ID.AckRolesFormInfo;
    public const ushort REQ_UP_LEAGUE_FLAG = (ushort)NET_ID_DEFINE.ID.ReqUpLeagueFlag;
    public const ushort REQ_LEAGUE_UP_FLAG = (ushort)NET_ID_DEFINE.ID.AckUpLeagueFlag;
}

/// <summary>Camp messages by their reply id; each request is the reply id minus one.</summary>
public static class SendMSG
{
    /// <summary>
    /// Unlike NGPlayerProtocol these constants are int. Every one holds an Ack id, for example
    /// CAMP_MINE_JOIN is AckCampMineJoin.
    /// </summary>
    public const int CAMP_MINE_ZONE_STATE = (int)NET_ID_DEFINE.ID.AckCampMineZoneState;
    public const int CAMP_MINE_JOIN = (int)NET_ID_DEFINE.ID.AckCampMineJoin;
    public const int CAMP_ZONE_INFO = (int)NET_ID_DEFINE.ID.AckCampZoneInfo;
    public const int CAMP_MINE_ROB = (int)NET_ID_DEFINE.ID.AckCampMineRob;
    public const int CAMP_CAMP_RANK = (int)NET_ID_DEFINE.ID.AckCampActCampRank;
    public const int CAMP_PERSONAL_RANK = (int)NET_ID_DEFINE.ID.AckCampActRoleRank;
    /// <summary>
    /// SMSG_ROLES_SHOW_INFO and CSMSG_ROLES_FORM_INFO are shared role-display ids that appear here
    /// alongside the camp ones. CSMSG_ROLES_FORM_INFO has the same number as
    /// MSGID.NG_ACK_ROLES_FORMINFO.
    /// </summary>
    public const int SMSG_ROLES_SHOW_INFO = (int)NET_ID_DEFINE.ID.AckRolesShowInfo;
    public const int CSMSG_ROLES_FORM_INFO = (int)NET_ID_DEFINE.ID.AckRolesFormInfo;
    /// <summary>
    /// The GMSG_CAMPRES_ replies cover mine info, unlocking, rewards, type change, speed-up,
    /// defence records, matching, battle, commit and ground.
    /// </summary>
    public const int GMSG_CAMPRES_MINE_INFO = (int)NET_ID_DEFINE.ID.AckMineInfo;
    public const int GMSG_CAMPRES_UNLOCK_MINE = (int)NET_ID_DEFINE.ID.AckUnlockMine;
    public const int GMSG_CAMPRES_MINE_REWARD = (int)NET_ID_DEFINE.ID.AckMineReward;
    public const int GMSG_CAMPRES_CHANGE_TYPE = (int)NET_ID_DEFINE.ID.AckChangeType;
    public const int GMSG_CAMPRES_SPEED_MINE = (int)NET_ID_DEFINE.ID.AckSpeedMine;
    public const int GMSG_CAMPRES_DEFEND_RECORD = (int)NET_ID_DEFINE.ID.AckMineDefRecord;
    public const int GMSG_CAMPRES_MATCH_MINE = (int)NET_ID_DEFINE.ID.AckMatchMine;
    public const int GMSG_CAMPRES_BATTLE = (int)NET_ID_DEFINE.ID.AckBattleCampRes;
    public const int GMSG_CAMPRES_COMMIT = (int)NET_ID_DEFINE.ID.AckCommitCampRes;
    public const int GMSG_CAMPRES_GROUND = (int)NET_ID_DEFINE.ID.AckGroundCampRes;
}

/// <summary>Activity (GMT) messages.</summary>
public enum ClientMsgs
{
    /// <summary>
    /// Members come in _Req/_Ret pairs, where each _Ret holds the Ack of the _Req above it. Several
    /// names differ from their ids: GetTimesCostSum uses the SingleDayCostSum ids,
    /// GetActDailyCharge and RecvActDailyChargeGift the DailyPaySum list and reward ids, and
    /// ExChangeItemGift the ExchangeRecord ids.
    /// </summary>
    C_MsgGMTActiveList_Req = (int)NET_ID_DEFINE.ID.ReqGMTActiveList,
    C_MsgGMTActiveList_Ret = (int)NET_ID_DEFINE.ID.AckGMTActiveList,
    C_MsgGetDailyLogin_Req = (int)NET_ID_DEFINE.ID.ReqGetDailyLogin,
    C_MsgGetDailyLogin_Ret = (int)NET_ID_DEFINE.ID.AckGetDailyLogin,
    C_MsgGetDailyLoginGift_Req = (int)NET_ID_DEFINE.ID.ReqGetDailyLoginGift,
    C_MsgGetDailyLoginGift_Ret = (int)NET_ID_DEFINE.ID.AckGetDailyLoginGift,
    C_MsgGetCostSum_Req = (int)NET_ID_DEFINE.ID.ReqGetCostSum,
    C_MsgGetCostSum_Ret = (int)NET_ID_DEFINE.ID.AckGetCostSum,
    C_MsgGetCostSumGift_Req = (int)NET_ID_DEFINE.ID.ReqGetCostSumGift,
    C_MsgGetCostSumGift_Ret = (int)NET_ID_DEFINE.ID.AckGetCostSumGift,
    C_MsgGetRecruit_Req = (int)NET_ID_DEFINE.ID.ReqGetRecruit,
    C_MsgGetRecruit_Ret = (int)NET_ID_DEFINE.ID.AckGetRecruit,
    C_MsgGetRecruitGift_Req = (int)NET_ID_DEFINE.ID.ReqGetRecruitGift,
    C_MsgGetRecruitGift_Ret = (int)NET_ID_DEFINE.ID.AckGetRecruitGift,
    C_MsgGetTimesCostSum_Req = (int)NET_ID_DEFINE.ID.ReqSingleDayCostSum,
    C_MsgGetTimesCostSum_Ret = (int)NET_ID_DEFINE.ID.AckSingleDayCostSum,
    C_MsgGetTimesCostSumGift_Req = (int)NET_ID_DEFINE.ID.ReqSingleDayCostSumGift,
    C_MsgGetTimesCostSumGift_Ret = (int)NET_ID_DEFINE.ID.AckSingleDayCostSumGift,
    C_MsgGetActAccCharge_Req = (int)NET_ID_DEFINE.ID.ReqAccCharge,
    C_MsgGetActAccCharge_Ret = (int)NET_ID_DEFINE.ID.AckAccCharge,
    C_MsgAccGift_Req = (int)NET_ID_DEFINE.ID.ReqAccGift,
    C_MsgAccGift_Ret = (int)NET_ID_DEFINE.ID.AckAccGift,
    C_MsgGetActDailyCharge_Req = (int)NET_ID_DEFINE.ID.ReqDailyPaySumList,
    C_MsgGetActDailyCharge_Ret = (int)NET_ID_DEFINE.ID.AckDailyPaySumList,
    C_MsgRecvActDailyChargeGift_Req = (int)NET_ID_DEFINE.ID.ReqDailyPaySumReward,
    C_MsgRecvActDailyChargeGift_Ret = (int)NET_ID_DEFINE.ID.AckDailyPaySumReward,
    C_MsgGetLimitChargeList_Req = (int)NET_ID_DEFINE.ID.ReqLimitChargeList,
    C_MsgGetLimitChargeList_Ret = (int)NET_ID_DEFINE.ID.AckLimitChargeLis,
    C_MsgLimitChargeAward_Req = (int)NET_ID_DEFINE.ID.ReqLimitChargeAward,
    C_MsgLimitChargeAward_Ret = (int)NET_ID_DEFINE.ID.AckLimitChargeAward,
    C_MsgExChangeItem_Req = (int)NET_ID_DEFINE.ID.ReqExchangeItem,
    C_MsgExChangeItem_Ret = (int)NET_ID_DEFINE.ID.AckExchangeItem,
    C_MsgExChangeItemGift_Req = (int)NET_ID_DEFINE.ID.ReqExchangeRecord,
    C_MsgExChangeItemGift_Ret = (int)NET_ID_DEFINE.ID.AckExchangeRecord,
    C_MsgEquipBuyBaseInfo_Req = (int)NET_ID_DEFINE.ID.ReqEquipBuyBaseInfo,
    C_MsgEquipBuyBaseInfo_Ret = (int)NET_ID_DEFINE.ID.AckEquipBuyBaseInfo,
    C_MsgEquipAward_Req = (int)NET_ID_DEFINE.ID.ReqEquipAward,
    C_MsgEquipAward_Ret = (int)NET_ID_DEFINE.ID.AckEquipAward,
    C_MsgEquipBuyRankInfo_Req = (int)NET_ID_DEFINE.ID.ReqEquipBuyRankInfo,
    C_MsgEquipBuyRankInfo_Ret = (int)NET_ID_DEFINE.ID.AckEquipBuyRankInfo,
    C_MsgEquipBuyRankAward_Req = (int)NET_ID_DEFINE.ID.ReqEquipBuyRankAward,
    C_MsgEquipBuyRankAward_Ret = (int)NET_ID_DEFINE.ID.AckEquipBuyRankAward,
    /// <summary>
    /// This is the RoleFormsInfo pair. C_MsgNgAckRoleFormsInfo_S_Error holds AckRoleFormsInfo, the
    /// same number as ProtocolDef.GCACK_FORM_INFO_REQ and Protocol.GS_ACK_ROLEFORMS_INFO.
    /// </summary>
    C_MsgNgReqRoleFormsInfo_C = (int)NET_ID_DEFINE.ID.ReqRoleFormsInfo,
    C_MsgNgAckRoleFormsInfo_S_Error = (int)NET_ID_DEFINE.ID.AckRoleFormsInfo,
}

/// <summary>League PVE boss, roulette and back-gift messages.</summary>
public static class ProtocolDef
{
    /// <summary>
    /// ERROR_OK is zero typed as uint, so it compares with unsigned result codes without a cast.
    /// </summary>
    public const uint ERROR_OK = 0;
    /// <summary>
    /// Throughout this class requests are typed ushort and replies int. The ushort casts are
    /// checked at compile time, so every request id here must be below 65536.
    /// </summary>
    public const ushort GCREQ_PVEBOSS_BASE_INFO = (ushort)NET_ID_DEFINE.ID.ReqPvebossBaseInfo;
    public const int GCACK_PVEBOSS_BASE_INFO = (int)NET_ID_DEFINE.ID.AckPvebossBaseInfo;
    public const ushort GCREQ_OPEN_PVEBOSS = (ushort)NET_ID_DEFINE.ID.ReqOpenPveboss;
    public const int GCACK_OPEN_PVEBOSS = (int)NET_ID_DEFINE.ID.AckOpenPveboss;
    public const ushort GCREQ_GET_COMM_PVEBATTLEGROUND = (ushort)NET_ID_DEFINE.ID.ReqGetCommPveBattleGround;
    public const int GCACK_GET_COMM_PVEBATTLEGROUND = (int)NET_ID_DEFINE.ID.AckGetCommPveBattleGround;
    public const ushort GCREQ_COMMIT_COMM_PVEBATTLE = (ushort)NET_ID_DEFINE.ID.ReqCommitCommPveBattle;
    public const int GCACK_COMMIT_COMM_PVEBATTLE = (int)NET_ID_DEFINE.ID.AckCommitCommPveBattle;
    public const ushort GCREQ_SAVE_SPOT_STARS = (ushort)NET_ID_DEFINE.ID.ReqSaveSpotStars;
    public const int GCACK_SAVE_SPOT_STARS = (int)NET_ID_DEFINE.ID.AckSaveSpotStars;
    /// <summary>
    /// This reply reuses the FIGHT_PVEBOSS naming of the boss fight, but it holds
    /// AckFightPvebossBattleCommit, a different id from GCACK_FIGHT_BOSS.
    /// </summary>
    public const int GCACK_FIGHT_PVEBOSS_BATTLE_COMMIT = (int)NET_ID_DEFINE.ID.AckFightPvebossBattleCommit;
    public const ushort GCREQ_FIGTH_SPOT_LOG = (ushort)NET_ID_DEFINE.ID.ReqFigthSpotLog;
    public const int GCACK_FIGTH_SPOT_LOG = (int)NET_ID_DEFINE.ID.AckFigthSpotLog;
    public const ushort GCREQ_DAMANGE_RANK = (ushort)NET_ID_DEFINE.ID.ReqDamangeRank;
    public const int GCACK_DAMANGE_RANK = (int)NET_ID_DEFINE.ID.AckDamangeRank;
    public const ushort GCREQ_RESET_PVEBOSS = (ushort)NET_ID_DEFINE.ID.ReqResetLPVEBoss;
    /// <summary>
    /// Both NGNOTIFY_ constants hold league-leader notify ids: one for resetting the PVE boss and
    /// one for opening it.
    /// </summary>
    public const int NGNOTIFY_PVEBOSS_RESET = (int)NET_ID_DEFINE.ID.NtyLeagueLeaderResetPVEBOSS;
    public const int NGNOTIFY_PVEBOSS_OPEN = (int)NET_ID_DEFINE.ID.NtyLeagueLeaderOpenPVEBOSS;
    public const ushort GCREQ_FIGHT_BOSS = (ushort)NET_ID_DEFINE.ID.ReqFightBoss;
    public const int GCACK_FIGHT_BOSS = (int)NET_ID_DEFINE.ID.AckFightBoss;
    /// <summary>
    /// The form-info pair uses ReqRoleFormsInfo/AckRoleFormsInfo, the same numbers as
    /// Protocol.GS_REQ_ROLEFORMS_INFO and ClientMsgs.C_MsgNgReqRoleFormsInfo_C.
    /// </summary>
    public const ushort GCREQ_FORM_INFO_REQ = (ushort)NET_ID_DEFINE.ID.ReqRoleFormsInfo;
    public const int GCACK_FORM_INFO_REQ = (int)NET_ID_DEFINE.ID.AckRoleFormsInfo;
    /// <summary>
    /// The roulette ids come from the ID_GST-prefixed members. GCACK_NOTIFY_ROULETTE_AWARD_POND
    /// holds the prize-pool notify id, not a reply.
    /// </summary>
    public const ushort GTREQ_ROULETTE_BASE_INFO = (ushort)NET_ID_DEFINE.ID.ID_GSTReqRouletteBaseInfo;
    public const int GTACK_ROULETTE_BASE_INFO = (int)NET_ID_DEFINE.ID.ID_GSTAckRouletteBaseInfo;
    public const ushort GTREQ_ROULETTE_TURN = (ushort)NET_ID_DEFINE.ID.ID_GSTReqRoulette;
    public const int GTACK_ROULETTE_TURN = (int)NET_ID_DEFINE.ID.ID_GSTAckRoulette;
    public const int GCACK_NOTIFY_ROULETTE_AWARD_POND = (int)NET_ID_DEFINE.ID.ID_GSTNtyRoulettePrizePool;
    public const ushort GTREQ_ROULETTE_LOG = (ushort)NET_ID_DEFINE.ID.ID_GSTReqRouletteLog;
    public const int GTACK_ROULETTE_LOG = (int)NET_ID_DEFINE.ID.ID_GSTAckRouletteLog;
    /// <summary>
    /// The back-gift messages form two request/reply pairs: one for the gift info
    /// (ReqBackGift/AckBackGift) and one for ReqOPBackAll/AckOPBackAll.
    /// </summary>
    public const ushort NGREQ_BACK_GIFT = (ushort)NET_ID_DEFINE.ID.ReqBackGift;
    public const int NGACK_BACK_GIFT = (int)NET_ID_DEFINE.ID.AckBackGift;
    public const ushort NGREQ_OP_BACK_ALL = (ushort)NET_ID_DEFINE.ID.ReqOPBackAll;
    public const int NGACK_OP_BACK_ALL = (int)NET_ID_DEFINE.ID.AckOPBackAll;
}

/// <summary>
/// Snow-party, talent-card and star messages by name, the league-boss and guide messages in
/// Type. The talent-card messages are not in NET_ID_DEFINE and take the free 0xF4xx block.
/// </summary>
public static class Protocol
{
    public const ushort SESSION = 4;

    /// <summary>
    /// These are the snow-party ids. The GS_TACK_ and GS_TREQ_ members are ordinary NET_ID_DEFINE
    /// request and reply ids like their GS_REQ_/GS_ACK_ neighbours.
    /// </summary>
    public const ushort GS_REQ_SNOW_BASE_INFO = (ushort)NET_ID_DEFINE.ID.ReqSnowBaseInfo;
    public const ushort GS_ACK_SNOW_BASE_INFO = (ushort)NET_ID_DEFINE.ID.AckSnowBaseInfo;
    public const ushort GS_REQ_SNOW_START_QUESTION = (ushort)NET_ID_DEFINE.ID.ReqSnowStartQuestion;
    public const ushort GS_TACK_SNOW_START_QUESTION = (ushort)NET_ID_DEFINE.ID.AckSnowStartQuestion;
    public const ushort GS_REQ_SNOW_AWS_QUESTION = (ushort)NET_ID_DEFINE.ID.ReqSnowAwsQuestion;
    public const ushort GS_ACK_SNOW_AWS_QUESTION = (ushort)NET_ID_DEFINE.ID.AckSnowAwsQuestion;
    public const ushort GS_TREQ_SENT_ANSWER = (ushort)NET_ID_DEFINE.ID.ReqSnowReportQues;
    public const ushort GS_TACK_SENT_ANSWER = (ushort)NET_ID_DEFINE.ID.AckSnowReportQues;
    /// <summary>
    /// Despite the STARRANK name, this pair holds ReqSnowRank/AckSnowRank.
    /// </summary>
    public const ushort GS_REQ_GET_STARRANK_INFO = (ushort)NET_ID_DEFINE.ID.ReqSnowRank;
    public const ushort GS_ACK_GET_STARRANK_INFO = (ushort)NET_ID_DEFINE.ID.AckSnowRank;
    public const ushort GS_REQ_EXP_SHOPINFP = (ushort)NET_ID_DEFINE.ID.ReqExpShopInfo;
    public const ushort GS_ACK_EXP_SHOPINFP = (ushort)NET_ID_DEFINE.ID.AckExpShopInfo;
    public const ushort GS_REQ_EXP_SHOPING = (ushort)NET_ID_DEFINE.ID.ReqExpShoping;
    public const ushort GS_ACK_EXP_SHOPING = (ushort)NET_ID_DEFINE.ID.AckExpShoping;
    /// <summary>
    /// These are the same numbers as ProtocolDef.GCREQ_FORM_INFO_REQ and GCACK_FORM_INFO_REQ.
    /// </summary>
    public const ushort GS_REQ_ROLEFORMS_INFO = (ushort)NET_ID_DEFINE.ID.ReqRoleFormsInfo;
    public const ushort GS_ACK_ROLEFORMS_INFO = (ushort)NET_ID_DEFINE.ID.AckRoleFormsInfo;

    /// <summary>
    /// Requests take the odd values and each reply is its request plus one, for example 0xF403 and
    /// 0xF404 for choosing a card. SanGuo.Protocol.ECommandID copies the three replies, so
    /// renumbering here renumbers those too.
    /// </summary>
    public const ushort GS_REQ_TALENT_CHOOSE_CARD_BASE_INFO = 0xF401;
    public const ushort GS_ACK_TALENT_CHOOSE_CARD_BASE_INFO = 0xF402;
    public const ushort GS_REQ_CHOOSE_CARD = 0xF403;
    public const ushort GS_ACK_CHOOSE_CARD = 0xF404;
    public const ushort GS_REQ_RESET_PLATE = 0xF405;
    public const ushort GS_ACK_RESET_PLATE = 0xF406;

    /// <summary>
    /// Only the star replies are named (the Sback suffix), each taken from an Ack member.
    /// Get_Activity_Gift_Sback holds AckGetActiveFightStarList.
    /// </summary>
    public const ushort Get_Star_List_Sback = (ushort)NET_ID_DEFINE.ID.AckGetStarBaseInfo;
    public const ushort Get_Star_Gift_List_Sback = (ushort)NET_ID_DEFINE.ID.AckGetStarGift;
    public const ushort Get_Activity_Gift_Sback = (ushort)NET_ID_DEFINE.ID.AckGetActiveFightStarList;

    /// <summary>
    /// This nested enum is reached as Protocol.Type. SanGuo.Protocol.Type further down is a
    /// different enum with the same simple name.
    /// </summary>
    public enum Type
    {
        /// <summary>
        /// The boss-monster ids come in four request/reply pairs: monster info, its rank, feeding
        /// and fighting.
        /// </summary>
        REQ_LEAGUE_BOSS_MONSTER = (int)NET_ID_DEFINE.ID.ReqLeagueBossMonster,
        ACK_LEAGUE_BOSS_MONSTER = (int)NET_ID_DEFINE.ID.AckLeagueBossMonster,
        REQ_LEAGUE_BOSS_MONSTER_RANK = (int)NET_ID_DEFINE.ID.ReqLeagueBossMonsterRank,
        ACK_LEAGUE_BOSS_MONSTER_RANK = (int)NET_ID_DEFINE.ID.AckLeagueBossMonsterRank,
        REQ_FEED_LEAGUE_BOSS_MONSTER = (int)NET_ID_DEFINE.ID.ReqFeedLeagueBossMonster,
        ACK_FEED_LEAGUE_BOSS_MONSTER = (int)NET_ID_DEFINE.ID.AckFeedLeagueBossMonster,
        REQ_FIGHT_LEAGUE_BOSS_MONSTER = (int)NET_ID_DEFINE.ID.ReqFightLeagueBossMonster,
        ACK_FIGHT_LEAGUE_BOSS_MONSTER = (int)NET_ID_DEFINE.ID.AckFightLeagueBossMonster,
        /// <summary>League-boss pushes, at the top of the 0xCBxx block.</summary>
        IND_LEAGUE_UPDATE = 0xCB7E,
        IND_LEAGUE_DEAL_NOTIFY = 0xCB7F,
        /// <summary>
        /// The guide-buff pairs record a buff by key and fetch a buff by key.
        /// </summary>
        NEWBIE_REQ_RECORD_GUIDE_BUFF = (int)NET_ID_DEFINE.ID.ReqRecordBuffByKey,
        NEWBIE_ACK_RECORD_GUIDE_BUFF = (int)NET_ID_DEFINE.ID.AckRecordBuffByKey,
        NEWBIE_REQ_GUIDE_BUFF = (int)NET_ID_DEFINE.ID.ReqGetBuffByKey,
        NEWBIE_ACK_GUIDE_BUFF = (int)NET_ID_DEFINE.ID.AckGetBuffByKey,
        /// <summary>Client-side notification: go on with the forced guide.</summary>
        NEWBIE_FORCE_GUIDE_NEXT = (int)NOTIFY_ID_DEFINE.ID.DoNextForceGuide,
    }
}

namespace SanGuo.Protocol
{
    /// <summary>Rank kinds of the league-boss rank reply (nType).</summary>
    public enum Type
    {
        /// <summary>
        /// The values are explicit because nType arrives as a plain number. 0, the default of an
        /// unset field, matches neither member, so a switch on it falls to its default branch.
        /// </summary>
        FEED_BOSS_MONSTER_RANK = 1,
        CHALLENGE_BOSS_MONSTER_RANK = 2,
    }

    /// <summary>Notifications of the talent-card window: the talent-card replies and the player-info update.</summary>
    public enum ECommandID
    {
        /// <summary>
        /// global:: is required here: inside namespace SanGuo.Protocol the simple name Protocol
        /// resolves to this namespace, not to the global Protocol class. The ushort constants widen
        /// to the enum's int without a cast.
        /// </summary>
        ECMDID_NgTalentChooseCardBaseInfo = global::Protocol.GS_ACK_TALENT_CHOOSE_CARD_BASE_INFO,
        ECMDID_TalentChooseCard = global::Protocol.GS_ACK_CHOOSE_CARD,
        ECMDID_TalentChooseCardReset = global::Protocol.GS_ACK_RESET_PLATE,
        /// <summary>
        /// ECMDID_AckPlayerInfo takes the GSNtyUpdateRoleInfo notify id from NET_ID_DEFINE, unlike
        /// the three talent-card members, which come from the 0xF4xx constants.
        /// </summary>
        ECMDID_AckPlayerInfo = (int)NET_ID_DEFINE.ID.GSNtyUpdateRoleInfo,
    }

    public enum ConsumableType
    {
        /// <summary>
        /// This mirrors PlayerProxy.ConsumableType.GOLD through an int cast, so the two values stay
        /// equal as numbers while remaining distinct enum types.
        /// </summary>
        ConsumableType_Gold = (int)PlayerProxy.ConsumableType.GOLD,
    }
}
