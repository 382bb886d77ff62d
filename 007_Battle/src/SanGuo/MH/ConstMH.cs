namespace SanGuo.MH
{
    /// <summary>
    /// Results of the server-list proxy, sent as notifications. They share their values with the
    /// login window's ENotify ids, so the window receives them directly.
    /// </summary>
    public class ConstMH
    {
        public enum CmdID
        {
            ON_USER_SERVER_LIST_LOADED = (int)ENotify.LOGIN_NET_SERVERLIST_SUCCESS,
            ON_CMD_ERROR_DATA_LIST = (int)ENotify.LOGIN_NET_SERVERLIST_FAIL,
            ON_SHOW_LOGIN_NOTICE = (int)ENotify.LOGIN_NET_SERVERNOTICE_SUCCESS,
        }
    }
}
