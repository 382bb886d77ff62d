public enum eNetEvent	// 网络事件
{
    EVENT_CONNECT,
    EVENT_RECV,
    EVENT_CLOSE,
    EVENT_ERROR,
    EVENT_CONNECT_GS,
    EVENT_RECV_GS,
    EVENT_CLOSE_GS,
    EVENT_ERROR_GS,
    EVENT_CONNECT_FAIL,
    EVENT_CONNECT_GS_FAIL,
}

enum eSelfDefSocketError
{
    RECV_OVERFLOW = -3  // receive overflow
    , SEND_OVERFLOW = -2     // send overflow
    , PACKET_ERROR = -1		// message packet error
};
