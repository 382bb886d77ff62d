// Routing kinds for the header's uMsgType and operation / kind values carried in message fields.
// The server stand-in uses the same values.

public enum GS_MODULE_PS
{
    ARENA_MODULE_PS = 4,
    LEAGUE_MODULE_PS = 4,
    /// <summary>Purpose tag of an arena form-info request.</summary>
    ARENA_MODULE_FORMINFO_PS = 1,
}

public enum NetPackageType
{
    NETPACKAGETYPE_GS = 4,
}

public enum NetPlatformType
{
    CAMP = 4,
}

public static class NetWork
{
    public static class NetManager
    {
        public const ushort GSRecevTime = 4;
    }
}

/// <summary>Game-server modules a fight belongs to.</summary>
public enum SERVER_MODULE_ID
{
    ID_MODULE_CARBON = 1,
    ID_MODULE_ARENA = 2,
    ID_MODULE_TRIALS = 3,
    ID_MODULE_ACITIVITY_BATTLE = 4,
    ID_MODULE_CAMP_BATTLE = 5,
    ID_MODULE_CAMP_GRAIN = 6,
    ID_MODULE_CAMP_MINE = 7,
    ID_MODULE_LEAGUE_BEAST = 8,
    ID_MODULE_LEAGUE_BOSS_FIGHT = 9,
    ID_MODULE_LEAGUE_CARBON = 10,
    ID_MODULE_LEAGUE_FIGHT = 11,
    ID_MODULE_LEAGUE_PVE_FIGHT = 12,
    ID_MODULE_STAR_FIGHT = 13,
    ID_MODULE_TOPARENA = 14,
    MODULE_GST_PLAYER = 15,
    MODULE_NG_CAMP = 16,
}

/// <summary>League leader operations as the reply reports them.</summary>
public enum NGEnumLeaderOP
{
    NG_LEADEROP_AUTO = 1,
    NG_LEADEROP_APPLY = 2,
    NG_LEADEROP_REFUSE = 3,
    NG_LEADEROP_CONDITION = 4,
    NG_LEADEROP_SET = 5,
    NG_LEADEROP_KICK = 6,
    NG_LEADEROP_ABDICATE = 7,
    NG_LEADEROP_DISMISS = 8,
}

/// <summary>League leader operations a request carries; the same codes as NGEnumLeaderOP.</summary>
public static class NGLeaderOP
{
    public const byte LOP_MODIFY_INFO = (byte)NGEnumLeaderOP.NG_LEADEROP_CONDITION;
    public const byte LOP_JURISDICTION = (byte)NGEnumLeaderOP.NG_LEADEROP_SET;
    public const byte LOP_KICKMEMBER = (byte)NGEnumLeaderOP.NG_LEADEROP_KICK;
    public const byte LOP_TRANSFERLEADER = (byte)NGEnumLeaderOP.NG_LEADEROP_ABDICATE;
}

/// <summary>League member operations as the reply reports them.</summary>
public enum NGEnumLeagueMemberOP
{
    NG_LEAGUEOP_APPLYLIST = 1,
    NG_LEAGUEOP_LEAVE = 2,
    NG_LEAGUEOP_RECEIVE = 3,
}

public static class NGMemberOP
{
    public const byte MOP_APPLYLIST = (byte)NGEnumLeagueMemberOP.NG_LEAGUEOP_APPLYLIST;
}

/// <summary>Kinds of league log / notice entries.</summary>
public enum NGLeague
{
    TYPE_APPROVE = 1,
    TYPE_TRANSFER = 2,
}

public enum NGMagicalBoxType
{
    NGMAGICAL_NOMAL_ONE = 1,
    NGMAGICAL_NOMAL_TEN = 2,
    NGMAGICAL_RARE_ONE = 3,
    NGMAGICAL_RARE_TEN = 4,
    NGMAGICAL_RARE_FIRST_TEN = 5,
}

/// <summary>Arena error codes in uMsgErrno.</summary>
public static class NGModuleRetProtocol
{
    public const uint ATPK_ARENA_OBJ_ASSIGNED_BY_OTHER = 101;
    public const uint ATPK_ARENA_NO_ENOUGH_CHALLENGE_COUNT = 102;
}

/// <summary>Mail tag bits (bit 8 marks a template body).</summary>
public enum NGTMailTag
{
    TAG_ATTACH = 1,
    TAG_RANDOM = 2,
}

public enum NGTMailType
{
    NGT_MAIL_TYPE_MAIL = 1,
}

/// <summary>Setting switches by id; the toggles run from NGTTYPE_AI_INVITE upward.</summary>
public enum NGTTYPE
{
    NGTTYPE_AI_INVITE = 1,
    NGTTYPE_YPASS = 2,
    NGTTYPE_YYCHAT = 3,
    NGTTYPE_HYPASS = 4,
    NGTTYPE_HYCHAT = 5,
}
