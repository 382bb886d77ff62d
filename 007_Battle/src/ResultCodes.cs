/// <summary>
/// Result codes carried in the header's uMsgErrno. 0 is success everywhere; the server stand-in
/// uses the same values.
/// </summary>
public enum LobbyError
{
    ERROR_LOGIN_RESID_SUCCESS = 0,
    ERROR_LOGIN_RESID_SUCCESS_KICKOTHER = 1,
    ERROR_LOGIN_RESID_USER_NOTEXIST = 2,
    ERROR_LOGIN_RESID_PWD_ERROR = 3,
    ERROR_LOGIN_RESID_SYSTEM = 4,
    ERROR_LOGIN_RESID_GAME_SERVER_STOP = 5,
    ERROR_LOGIN_RESID_ACCOUT_FORBID = 6,
    ERROR_LOGIN_RESID_ACCOUT_BINDIP = 7,
    ERROR_LOGIN_RESID_LOGINING = 8,
    ERROR_REGIST_RESID_SUCCESS = 0,
    ERROR_REGIST_RESID_SYSTEM = 20,
    ERROR_REGIST_RESID_USER_EXIST = 21,
}

public enum LoginError
{
    ERROR_LOGINGAME_RESID_SUCCESS = 0,
    ERROR_LOGINGAME_RESID_SUCCESS_FIRST = 1,
}

public class NetMessageDefine
{
    public class ID
    {
        public enum MID
        {
            MID_NO_ERROR = 0,
            MID_SOME_ROLE_ERROR = 1,
            MID_LOGIN_AUTH_ERROR = 2,
        }
    }
}

/// <summary>Error kinds NetSocket reports with EVENT_ERROR / EVENT_ERROR_GS.</summary>
public enum ERROR
{
    ERR = 1,
    NET = 2,
    RECV_BUF = 3,
}

public enum ERROR_CODE
{
    SUCCESS = 0,
}
