/// <summary>
/// Notifications of the login path. The three NETMSGDEFINE_* are the reply message ids the lobby
/// and game-server proxies forward; the others share their values with NOTIFY_ID_DEFINE.ID.
/// </summary>
public enum ENotify
{
    NETMSGDEFINE_LOGINLOBBY = (int)NET_ID_DEFINE.ID.AckMsgLoginLobby,
    NETMSGDEFINE_REGISTERACCOUNT_LOBBY = (int)NET_ID_DEFINE.ID.AckMsgRegisterAccount,
    NETMSGDEFINE_LOGINGAME = (int)NET_ID_DEFINE.ID.AckLoginGame,

    LOGIN_NET_SERVERLIST_SUCCESS = (int)NOTIFY_ID_DEFINE.ID.SerListLoadSuccess,
    LOGIN_NET_SERVERLIST_FAIL = (int)NOTIFY_ID_DEFINE.ID.SerListLoadFail,
    LOGIN_RES_UPDATE_PROGRESS = (int)NOTIFY_ID_DEFINE.ID.ResUpdateProgress,
    LOGIN_RES_UPDATE_SUCCESS = (int)NOTIFY_ID_DEFINE.ID.ResUpdateFinish,
    LOGIN_RES_UPDATE_ERROR = (int)NOTIFY_ID_DEFINE.ID.ResUpdateError,
    LOGIN_RES_UPDATE_RESTART_RELOGIN = (int)NOTIFY_ID_DEFINE.ID.ResCheckUpdateError,
    LOGIN_RES_UPDATE_RESTART = (int)NOTIFY_ID_DEFINE.ID.ResCheckUpdateFinish,
    ECommon_ShowSystemNotice = (int)NOTIFY_ID_DEFINE.ID.PopTextTipsNotify,
    LOGIN_NET_SERVERNOTICE_SUCCESS = (int)NOTIFY_ID_DEFINE.ID.AckLoginNoticeSuccess,
    LOGIN_SHOW_ACCOUNT = (int)NOTIFY_ID_DEFINE.ID.SdkInitFinshBack,
    LOGIN_ACCOUNT_OK = (int)NOTIFY_ID_DEFINE.ID.SdkLoginSuccessCallBack,
    LOGIN_LOGOUT_SUCCESS = (int)NOTIFY_ID_DEFINE.ID.SdkLogoutBack,
    LOGIN_NET_CONNECT_FAIL_LOBBY = (int)NOTIFY_ID_DEFINE.ID.AckConnectLobbyFail,
    LOGIN_NET_CONNECT_FAIL_GAME = (int)NOTIFY_ID_DEFINE.ID.AckConnectGSFail,
    NOTIFYMGR_CONNECTEVENT_LOBBY_SUCCESS = 2097187, // heard by LoginWnd (an empty case), sent by no code in the project
    NOTIFYMGR_CONNECTEVENT_GAME_SUCCESS = 2097188, // heard by LoginWnd (an empty case), sent by no code in the project
}

/// <summary>
/// Message ids by name: the session messages NetManager never queues for resending, the top-arena
/// and form-info messages, and the gift / level-up / tip notifications.
/// </summary>
public static class MsgID
{
    public const ushort GSKEPPAlive_CMD = (ushort)NET_ID_DEFINE.ID.ReqMsgKeepAlive;
    public const ushort ReLogin_REQ = (ushort)NET_ID_DEFINE.ID.ReqReloginGame;
    public const ushort ReqLogin_REQ = (ushort)NET_ID_DEFINE.ID.ReqLoginGame;

    public const ushort MSG_TA_INFO_REQ = (ushort)NET_ID_DEFINE.ID.TopArenaReqSelfInfo;
    public const ushort MSG_TA_INFO_ACK = (ushort)NET_ID_DEFINE.ID.TopArenaAckSelfInfo;
    public const ushort MSG_TA_INFO1_REQ = (ushort)NET_ID_DEFINE.ID.TopArenaReqTeamInfo;
    public const ushort MSG_TA_INFO1_ACK = (ushort)NET_ID_DEFINE.ID.TopArenaAckTeamInfo;
    public const ushort MSG_TA_INFO2_REQ = (ushort)NET_ID_DEFINE.ID.TopArenaReqSaveTeamInfo;
    public const ushort MSG_TA_INFO2_ACK = (ushort)NET_ID_DEFINE.ID.TopArenaAckSaveTeamInfo;
    public const ushort MSG_TA_INFO3_REQ = (ushort)NET_ID_DEFINE.ID.TopArenaReqTarget;
    public const ushort MSG_TA_INFO3_ACK = (ushort)NET_ID_DEFINE.ID.TopArenaAckTarget;
    public const ushort MSG_TA_OK_REQ = (ushort)NET_ID_DEFINE.ID.TopArenaReqFightTarget;
    public const ushort MSG_TA_OK_ACK = (ushort)NET_ID_DEFINE.ID.TopArenaAckFightTarget;
    public const ushort MSG_TA_OK3_REQ = (ushort)NET_ID_DEFINE.ID.TopArenaReqRank;
    public const ushort MSG_TA_OK3_ACK = (ushort)NET_ID_DEFINE.ID.TopArenaAckRank;
    public const ushort MSG_TA_REPORT_REQ = (ushort)NET_ID_DEFINE.ID.TopArenaReqFightLog;
    public const ushort MSG_TA_REPORT_ACK = (ushort)NET_ID_DEFINE.ID.TopArenaAckFightLog;
    public const ushort MSG_TA_SAVE1_REQ = (ushort)NET_ID_DEFINE.ID.TopArenaReqSaveSelfNotify;
    public const ushort MSG_TA_SAVE1_ACK = (ushort)NET_ID_DEFINE.ID.TopArenaAckSaveSelfNotify;
    public const ushort MSG_TA_VIDEO_REQ = (ushort)NET_ID_DEFINE.ID.TopArenaReqFightReport;
    public const ushort MSG_TA_VIDEO_ACK = (ushort)NET_ID_DEFINE.ID.TopArenaAckFightReport;
    public const ushort MSG_TA_GET_HERO_COIN_REQ = (ushort)NET_ID_DEFINE.ID.TopArenaReqHeroCoin;
    public const ushort MSG_TA_GET_HERO_COIN_ACK = (ushort)NET_ID_DEFINE.ID.TopArenaAckHeroCoin;
    public const ushort MSG_ROLE_FROMS_INFO_REQ = (ushort)NET_ID_DEFINE.ID.ReqRoleFormsInfo;
    public const ushort MSG_ROLE_FROMS_INFO_ACK = (ushort)NET_ID_DEFINE.ID.AckRoleFormsInfo;
    public const ushort MSG_ROLE_SHOW_INFO_ACK = (ushort)NET_ID_DEFINE.ID.AckRolesShowInfo;

    public const ushort msgid_gn_hero_nty_levelup = (ushort)NET_ID_DEFINE.ID.GSNtyUpdateRoleLevel;
    public const ushort GainPropGift = (ushort)NET_ID_DEFINE.ID.AckActGetGift;
    public const ushort GiftBackRed = (ushort)NET_ID_DEFINE.ID.AckLevelGiftRecord; // PlayerGiftWnd hears the gift record (AckActGiftRecord) as MessageID.BAG_GET_ITEM_BACK
    /// <summary>A text tip (body: the text), the same id as NOTIFY_ID_DEFINE.ID.PopTextTipsNotify.</summary>
    public const int MsgID_Message = (int)NOTIFY_ID_DEFINE.ID.PopTextTipsNotify;
}

public static class GameProtocol
{
    /// <summary>First-login guide finished (NGReqConfirmGuide); the next id after ReqCreateRole.</summary>
    public const ushort CMD_NET_GUIDE_PASS = 0x12A6;
}

public enum eGameType
{
    GAME_TYPE_BASE = 4,
}

/// <summary>Mail and lottery message ids, the same values as NET_ID_DEFINE.ID.</summary>
public enum eProtocolEventID
{
    kProtocol_NGReqMailList = (int)NET_ID_DEFINE.ID.ReqMailList,
    kProtocol_NGAckMailList = (int)NET_ID_DEFINE.ID.AckMailList,
    kProtocol_NGReqMailInfo = (int)NET_ID_DEFINE.ID.ReqMailInfo,
    kProtocol_NGAckMailInfo = (int)NET_ID_DEFINE.ID.AckMailInfo,
    kProtocol_NGReqSendMail = (int)NET_ID_DEFINE.ID.ReqSendMail,
    kProtocol_NGAckSendMail = (int)NET_ID_DEFINE.ID.AckSendMail,
    kProtocol_NGReqOperateMail = (int)NET_ID_DEFINE.ID.ReqOperateMail,
    kProtocol_NGAckOperateMail = (int)NET_ID_DEFINE.ID.AckOperateMail,
    kProtocol_NGNtyUpdateMail = (int)NET_ID_DEFINE.ID.GSNtyUpdateMail,
    kProtocol_NGReqLotteryInfo = (int)NET_ID_DEFINE.ID.ReqGetLotteryInfo,
    kProtocol_NGAckLotteryInfo = (int)NET_ID_DEFINE.ID.AckGetLotteryInfo,
    kProtocol_NGReqRequestLottery = (int)NET_ID_DEFINE.ID.ReqRequestLottery,
    kProtocol_NGAckRequestLottery = (int)NET_ID_DEFINE.ID.AckRequestLottery,
}
