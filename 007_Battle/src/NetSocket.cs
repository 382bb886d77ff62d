/*
 * Keeps two TCP links, one to the lobby server and one to the game server, and turns their byte
 * streams into whole packets for the main loop. Connects start with BeginConnect, and the connect
 * and receive callbacks and the two polling receive loops only queue NetEvent records under
 * mLocker, while each complete packet's bytes are copied into the one LoopBuffer both links share.
 * Run drains those events in queue order: it pops each packet's bytes from the loop buffer and
 * passes them to the net manager, and it reacts to connects, closes and errors. Sends are
 * synchronous. A packet gets its header from BoxProtocolHead and is written in a retry loop
 * bounded by a time limit, and lobby packets sent while that link is down wait in a queue that is
 * flushed once the lobby connects.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SanGuo.Protocol;
using CALNEREN.Patterns;
using System.Text.RegularExpressions;
/// <summary>
/// Threads meet at two places, mEvents and mRecvLoopBuffer, and both are used under mLocker. Each
/// link's reassembly buffer (mLobbyDataBuf, mGameDataBuf) holds that link's unread bytes from
/// offset 0, and its position field counts them. Only that link's receive path uses them, apart
/// from the resets in ResetLobby and ConnectGameServer. BUF_LEN is 524288 bytes; it sizes these
/// buffers and so caps the size of a packet. PACK_HEADER_LEN, 24, is the number of bytes that must
/// be present before a packet's size is read. mSendBuf and mRecvBuf serve both links.
/// </summary>
public class NetSocket
{
    /// <summary>
    /// message head size.
    /// </summary>
    public const int PACK_HEADER_LEN = 24;

    /// <summary>
    /// socket data buffer length
    /// </summary>
    public const int BUF_LEN = 1024 * 512;

    /// <summary>
    /// recive thread.
    /// </summary>
    private Thread lobbyServerReciveThread = null;


    /// <summary>
    /// socket data buffer length
    /// </summary>
    private const int RECV_LOOPBUF_LEN = 1024 * 512;

    /// <summary>
    /// lobby ip
    /// </summary>
    private string mLobbyServerIP = string.Empty;

    /// <summary>
    /// lobby port
    /// </summary>
    private int mLobbyServerPort = 0;

    /// <summary>
    /// lobby server socket
    /// </summary>
    private Socket mLobbySocket = null;

    /// <summary>
    /// game server sockt
    /// </summary>
    private Socket mGameServerSocket = null;


    /// <summary>
    /// 当前socket连接所在位置
    /// </summary>
    private SocketState mSocketState = SocketState.None;

    /// <summary>
    /// thread data buffer
    /// </summary>
    private byte[] mDataBuf = new byte[BUF_LEN];

    /// <summary>
    /// recive data buffer now in pos
    /// </summary>
    private int mNowInPos = 0;

    /// <summary>
    /// loopBuffer
    /// </summary>
    private LoopBuffer mRecvLoopBuffer = new LoopBuffer(RECV_LOOPBUF_LEN);

    /// <summary>
    /// event lock
    /// </summary>
    private object mLocker = new object();

    /// <summary>
    /// event list.
    /// </summary>
    private ArrayList mEvents = new ArrayList();


    /// <summary>
    /// send buffer
    /// </summary>
    private byte[] mSendBuf = new byte[BUF_LEN];

    /// <summary>
    /// recv buffer
    /// </summary>
    private byte[] mRecvBuf = new byte[BUF_LEN];

    /// <summary>
    /// lobby server buffer
    /// </summary>
    private byte[] mLobbyDataBuf = new byte[BUF_LEN];

    /// <summary>
    /// lobby data in now pos
    /// </summary>
    private int mLobbyNowPos = 0;

    /// <summary>
    /// gameservice buff
    /// </summary>
    private byte[] mGameDataBuf = new byte[BUF_LEN];
    /// <summary>
    /// gameservice data in now pose
    /// </summary>
    private int mGameNowPos = 0;



    /// <summary>
    /// Loop condition of _LobbyReceiveCallBack; CloseLobby clears it so that loop ends at its next
    /// check.
    /// </summary>
    private bool lsReciveThreadFlag = true;

    /// <summary>
    /// Loop condition of _ReceiveGSCallBack; CloseGameServer clears it so that loop ends at its
    /// next check.
    /// </summary>
    private bool gsReciveThreadFlag = true;

    private Thread gameServerReciveThread = null;

    /// <summary>
    /// Set by CloseLobby and cleared by LobbyReconnect. While it is set, Run drops
    /// EVENT_CONNECT_FAIL without notifying, so a connect that fails because this side closed the
    /// socket raises no failure notice.
    /// </summary>
    private bool activeCloseLobby = false;
    /// <summary>
    /// Set by CloseGameServer and cleared by ConnectGameServer. While it is set, Run drops
    /// EVENT_CONNECT_GS_FAIL without notifying.
    /// </summary>
    private bool activeCloseGS = false;

    public NetSocket()
    {

    }

    public enum SocketState
    {
        None = 0,					//无
        InLobby,					//大厅
        InGameServer,				//游戏服务器
    }


    /// <summary>
    /// Ipv6 assist functions.
    /// </summary>
    /// <param name="mHost"></param>
    /// <param name="mPort"></param>
    /// <returns></returns>
    public static String GetIPv6(String mHost, String mPort)
    {
        // Returns the host with a fixed "&&ipv4" suffix; the port is not read. getIPType splits on
        // "&&" and switches to IPv6 only when the part after it is "ipv6".
        String mIPv6;
        mIPv6 = mHost + "&&ipv4";
        return mIPv6;
    }
    /// <summary>
    /// Starts from IPv4 with the host unchanged and changes both only when the suffix from GetIPv6
    /// reads "ipv6". With GetIPv6 as it stands, "host" becomes "host&amp;&amp;ipv4" and splits into
    /// "host" and "ipv4", so the outputs keep these defaults.
    /// </summary>
    private void getIPType(string serverIp, string serverPorts, out string newServerIp, out AddressFamily mIPType)
    {
        mIPType = AddressFamily.InterNetwork;
        newServerIp = serverIp;
        try
        {
            string newIP = GetIPv6(serverIp, serverPorts);
            if (!string.IsNullOrEmpty(newIP))
            {
                string[] IPSplit;
                IPSplit = Regex.Split(newIP, "&&");
                if (IPSplit != null && IPSplit.Length >= 2)
                {
                    string NewIP = IPSplit[1];
                    if (NewIP == "ipv6")
                    {
                        newServerIp = IPSplit[0];
                        mIPType = AddressFamily.InterNetworkV6;
                    }
                }
            }
        }
        catch (System.Exception ex)
        {
            // The outputs were set before the try, so after a logged exception the caller still
            // gets the host unchanged and IPv4.
            Debug.Log("GetIPv6 error:" + ex);
        }
    }


    /// <summary>
    /// reset lobby
    /// </summary>
    private void ResetLobby()
    {
        // reset the recv data
        mNowInPos = 0;
        // Both links share this one loop buffer, so it is kept while the game link is open: the
        // game server packets not yet popped by Run stay with their queued events.
        if (!IsConnectGameServer())
            mRecvLoopBuffer.Reset();

        // init buffer size
        mSendBuf = new byte[BUF_LEN];
        // The arrays are replaced, not cleared. Code still holding an old array keeps it, while
        // later sends and pops on either link use the new ones.
        mRecvBuf = new byte[BUF_LEN];

        // init the position.
        mLobbyNowPos = 0;
        // The game reassembly position is cleared here too, but not while the game link is open,
        // so a partial game packet already buffered stays.
        if (!IsConnectGameServer())
            mGameNowPos = 0;
    }

    /// <summary>
    /// Sets ReuseAddress on the current lobby socket, so it has to follow LobbyReconnect, which
    /// creates that socket; with the field null this throws.
    /// </summary>
    public void ReuseSocket()
    {
        mLobbySocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
    }
    /// <summary>
    /// connect the login server.
    /// </summary>
    /// <param name="ip"></param>
    /// <param name="port"></param>
    public void ConnectLobbyServer(string ip, int port)
    {
        // Before we begin we should close the socket
        // we not need close the current lobby server.
        if (mLobbyServerIP.Equals(ip)&&mLobbyServerPort==port && IsConnectLobby())
        {
            // Same endpoint and still connected, so no new link is made. OnConnectLobby runs here
            // on the caller's thread instead of through an EVENT_CONNECT in Run: it flushes queued
            // lobby packets and resets the disconnect countdown.
            OnConnectLobby();
            return;
        }

        // The endpoint is stored before the close because LobbyReconnect reads these fields to
        // dial.
        mLobbyServerIP = ip;
        mLobbyServerPort = port;
        // CloseLobby sets activeCloseLobby, so a pending connect on the old socket that now fails
        // raises no notice. LobbyReconnect clears the flag again for the new attempt.
        CloseLobby();
        LobbyReconnect();
    }

    //reconnect lobby server
    public void LobbyReconnect()
    {
        // ResetLobby runs first so mLobbyNowPos is 0. LobbyConnectCallBack starts its first
        // receive at that position with the whole buffer length, which fits only from offset 0.
        ResetLobby();
        string newip = string.Empty;
        AddressFamily mIPType = AddressFamily.InterNetwork;

        getIPType(mLobbyServerIP, mLobbyServerPort.ToString(), out newip, out mIPType);
        
        mLobbySocket = new Socket(mIPType, SocketType.Stream, ProtocolType.Tcp);
        // A 10 s send timeout to start with; SendProtocol_Lobby lowers it to 1 s on every send.
        mLobbySocket.SetSocketOption(SocketOptionLevel.Socket ,SocketOptionName.SendTimeout, 10000);

        activeCloseLobby = false;

        Debug.Log("lobby ip = " + newip + "  port = " + mLobbyServerPort);

        try
        {
            // Dns.GetHostAddresses returns an address literal as it is and resolves a name; only
            // the first address is tried.
            IPAddress[] hostEntry = Dns.GetHostAddresses(newip);
            
            IPEndPoint serverAddress = new IPEndPoint(hostEntry[0], mLobbyServerPort);

            // Returns at once. LobbyConnectCallBack runs when the attempt completes and reports
            // success or failure through the event list.
            IAsyncResult results = mLobbySocket.BeginConnect(serverAddress,
                new AsyncCallback(LobbyConnectCallBack), mLobbySocket);
        }
        catch (SocketException e)
        {
            // Only a SocketException raised while starting the connect lands here. Run takes no
            // action on EVENT_ERROR, so the attempt ends without a notice.
            PushEvent(eNetEvent.EVENT_ERROR, (int)e.SocketErrorCode);
        }
    }
    /// <summary>
    /// connect the GameServer,Connect Game service
    /// </summary>
    /// <param name="ip"></param>
    /// <param name="port"></param>
    public void ConnectGameServer(string ip, int port)
    {
        Debug.LogWarning(ip);
        Debug.LogWarning(port);
        string newip = string.Empty;
        AddressFamily mIPType = AddressFamily.InterNetwork;
        getIPType(ip, port.ToString(), out newip, out mIPType);
        // Apart from the reassembly position below, nothing is reset here; the shared loop buffer
        // keeps what it holds.
        mGameServerSocket = new Socket(mIPType, SocketType.Stream, ProtocolType.Tcp);
        mGameServerSocket.SetSocketOption(SocketOptionLevel.Socket , SocketOptionName.SendTimeout,10000);
        Debug.Log("gameServerIP ip = " + newip + "  port = " + port);
        // Cleared so that Run reports a failure of this new attempt.
        activeCloseGS = false;
        // A partial packet left by the old link is no part of the new link's stream.
        mGameNowPos = 0;
        try
        {
            IPAddress[] hostEntry = Dns.GetHostAddresses(newip);
            IPEndPoint serverAddress = new IPEndPoint(hostEntry[0], port);
            // ConnectGSCallBack runs when the attempt completes and starts the receive chain on
            // success.
            IAsyncResult results = mGameServerSocket.BeginConnect(serverAddress,
                new AsyncCallback(ConnectGSCallBack), mGameServerSocket);
        }
        catch (SocketException e)
        {
            // Run passes EVENT_ERROR_GS to OnGSError, so a failure to start the connect begins a
            // reconnect.
            PushEvent(eNetEvent.EVENT_ERROR_GS, (int)e.SocketErrorCode);
        }
    }

    /// <summary>
    /// close lobby server.
    /// </summary>
    public void CloseLobby()
    {
        // Runs on every call, even when no link is open, and also when CloseLobby is reached from
        // a receive callback.
        Game.GetNetManager().ReInitLobbyCountingDown();
        if (IsConnectLobby())
        {
            // The field is cleared before the close, so the receive callback that the close aborts finds no socket.
            Socket socket = mLobbySocket;
            mLobbySocket = null;
            socket.Close();
        }

        // Clearing the flag makes _LobbyReceiveCallBack leave its loop at the next check; the
        // thread is not joined or waited for.
        if (lobbyServerReciveThread != null)
        {
            lsReciveThreadFlag = false;
            lobbyServerReciveThread = null;
        }
        // Marks this close as made on purpose, so Run ignores the EVENT_CONNECT_FAIL it may cause.
        activeCloseLobby = true;
    }

    /// <summary>
    /// close gameserver.
    /// </summary>
    public void CloseGameServer()
    {
        Debug.Log("CloseGameServer.....");
        // Mirrors CloseLobby for the game link, without the countdown call.
        if (IsConnectGameServer())
        {
            // The field is cleared before the close, so the receive callback that the close aborts finds no socket.
            Socket socket = mGameServerSocket;
            mGameServerSocket = null;
            socket.Close();
        }

        if (gameServerReciveThread != null)
        {
            gsReciveThreadFlag = false;
            gameServerReciveThread = null;
        }
        // Makes Run ignore an EVENT_CONNECT_GS_FAIL caused by this close.
        activeCloseGS = true;
    }

    /// <summary>
    /// IsConnect lobby
    /// </summary>
    /// <returns></returns>
    public bool IsConnectLobby()
    {
        if (mLobbySocket == null)
        {
            return false;
        }
        // Socket.Connected reflects the last send, receive or connect. A link the peer has dropped
        // can still read true until one of those fails.
        return mLobbySocket.Connected;
    }

    /// <summary>
    /// IsConnect gameservice
    /// </summary>
    /// <returns></returns>
    public bool IsConnectGameServer()
    {
        if (mGameServerSocket == null)
        {
            return false;
        }
        return mGameServerSocket.Connected;
    }


    /// <summary>
    /// direcet send protocol
    /// </summary>
    /// <param name="buf"></param>
    /// <param name="bufLength"></param>
    /// <returns></returns>
    public bool SendProtocol_Lobby(byte[] buf, int bufLength)
    {
        // When the link is down the packet is dropped, not queued; queueing happens only in
        // SendProtocolToLobby.
        if (mLobbySocket == null || !mLobbySocket.Connected)
        {
            Debug.LogWarning("please check the m_LobbySocket");
            return false;
        }

        // try ToSend length not longer than buffer length
        if (bufLength > (BUF_LEN - PACK_HEADER_LEN))
        {
            // The limit is BUF_LEN - PACK_HEADER_LEN = 524264 bytes, counted on the whole packet
            // including its header. A 524265-byte packet fails here and ends the lobby link, and
            // the EVENT_CLOSE makes Run close it again.
            PushEvent(eNetEvent.EVENT_ERROR, (int)ERROR.NET);
            CloseLobby();
            mLobbySocket = null;
            PushEvent(eNetEvent.EVENT_CLOSE, 0);
            return false;
        }

        // copy the protocol to send buffer
        System.Array.Copy(buf, 0, mSendBuf, 0, bufLength);

        // wait time 1s
        int waitTime = 1000;
        // A Send that blocks past the one second throws TimedOut, which closes the link below; the
        // check in the loop covers the time spent over several Send calls.
        mLobbySocket.SendTimeout = waitTime;
        // TickCount is in milliseconds and is read once for the whole packet, so every partial
        // send shares the same budget.
        int startTime = System.Environment.TickCount;
        // Send may take fewer bytes than offered, so sentLen is both the count sent and the offset
        // of the rest. A 100-byte packet whose first Send takes 60 bytes sends the last 40 from
        // offset 60 on the next pass.
        int sentLen = 0;
        do
        {
            // network bad caused ToSend time out
            if (System.Environment.TickCount > startTime + waitTime)
            {
                PushEvent(eNetEvent.EVENT_ERROR, (int)ERROR.NET);
                CloseLobby();
                mLobbySocket = null;

                PushEvent(eNetEvent.EVENT_CLOSE, 0);
                return false;
            }
            try
            {
                Debug.Log("m_LobbySocket.Send Buffer Len1=" + (bufLength - sentLen)+",sent num = " +sentLen);
                sentLen += mLobbySocket.Send(mSendBuf, sentLen, bufLength - sentLen, SocketFlags.None);
                Debug.Log("m_LobbySocket.Send Buffer Len2=" + (bufLength - sentLen) + ",sent num = " + sentLen);
            }
            catch (SocketException e)
            {
                // These three codes are treated as transient. The loop waits 30 ms and retries
                // from sentLen, still under the time limit; any other code ends the link.
                if (((int)e.SocketErrorCode == 10035) ||
                    ((int)e.SocketErrorCode == 997) || ((int)e.SocketErrorCode == 10055))
                {
                    Thread.Sleep(30);
                }
                else
                {
                    PushEvent(eNetEvent.EVENT_ERROR, (int)ERROR.NET);

                    CloseLobby();
                    mLobbySocket = null;

                    PushEvent(eNetEvent.EVENT_CLOSE, 0);
                    return false;
                }
            }
        } while (sentLen < bufLength);

        // Reached only once every byte has gone out.
        return true;
    }
   
    /// <summary>
    /// 缓冲等待发送的包队列
    /// </summary>
    struct LobbyProtocolData
    {
        public byte[] msgBuf;
        public int msgBufLength;
    }
    //未发送的消息列表
    private Queue<LobbyProtocolData> detainedLobbyProtocols = new Queue<LobbyProtocolData>();
    /// <summary>
    /// Send Protocol
    /// </summary>
    /// <param name="protoMS"></param>
    /// <param name="msgID"></param>
    /// <param name="msgType"></param>
    /// <returns></returns>
    public bool SendProtocolToLobby(System.IO.MemoryStream protoMS, UInt16 msgID, UInt16 msgType)
    {
        // The header is built first, so a packet queued while offline is stored fully framed and
        // can later be sent as it is.
        byte[] buffer=BoxProtocolHead(protoMS,msgID,msgType);
        if (mLobbySocket == null || !mLobbySocket.Connected)
        {
            // 把发送的包缓存起来
            detainedLobbyProtocols.Enqueue(new LobbyProtocolData { msgBuf = buffer, msgBufLength = buffer.Length });
            // Asks the net manager to connect. When the lobby connects, EVENT_CONNECT in Run calls
            // OnConnectLobby, which sends the queued packets in order. False tells the caller the
            // packet was only queued.
            Game.GetNetManager().ConnectLobbyServer();
            return false;
        }
        // The result of SendProtocol_Lobby is not passed on. True means the packet was handed
        // over, and a failed send shows up only as the error and close events.
        SendProtocol_Lobby(buffer, buffer.Length);
        return true;
    }
    /// <summary>
    /// Send Protocol 
    /// </summary>
    /// <param name="protoMS"></param>
    /// <param name="msgID"></param>
    /// <param name="msgType"></param>
    /// <returns></returns>
    public bool SendProtocolToGS(System.IO.MemoryStream protoMS, UInt16 msgID, UInt16 msgType)
    {
        // Unlike the lobby path, there is no queue and no link check before the game socket is
        // used. The same 524264-byte limit applies.
        byte[] buffer = BoxProtocolHead(protoMS, msgID, msgType); 
        // try ToSend length not longer than buffer length
        if (buffer.Length> (BUF_LEN - PACK_HEADER_LEN))
        {
            // An oversize packet ends the game link. EVENT_ERROR_GS makes Run start a reconnect
            // through OnGSError, and EVENT_CLOSE_GS with 0 makes Run close the link again.
            PushEvent(eNetEvent.EVENT_ERROR_GS, (int)ERROR.NET);
            Debug.Log("SendProtocolToGS  CloseGameServer");
            CloseGameServer();
            PushEvent(eNetEvent.EVENT_CLOSE_GS, 0);
            return false;
        }

        // copy the protocol to send buffer
        System.Array.Copy(buffer, 0, mSendBuf, 0, buffer.Length);

        // wait time 2s
        int waitTime = 2000;
        // Two seconds for the whole packet, checked only between Send calls. This path does not
        // change SendTimeout, so one Send can still block up to the 10 s that ConnectGameServer
        // set.
        int startTime = System.Environment.TickCount;
        int sentLen = 0;
        do
        {
            // network bad caused ToSend time out
            if (System.Environment.TickCount > startTime + waitTime)
            {
                PushEvent(eNetEvent.EVENT_ERROR_GS, (int)ERROR.NET);
                Debug.Log("SendProtocolToGS  timeout CloseGameServer");
                CloseGameServer();
                PushEvent(eNetEvent.EVENT_CLOSE_GS, 0);
                return false;
            }
            try
            {
                // Same partial-send rule as the lobby path: each pass resends from offset sentLen.
                sentLen += mGameServerSocket.Send(mSendBuf, sentLen, buffer.Length - sentLen, SocketFlags.None);
            }
            catch (SocketException e)
            {
                // The same three transient codes as the lobby path: wait 30 ms and retry; any
                // other code ends the game link.
                if (((int)e.SocketErrorCode == 10035) ||
                    ((int)e.SocketErrorCode == 997) || ((int)e.SocketErrorCode == 10055))
                {
                    Thread.Sleep(30);
                }
                else
                {

                    PushEvent(eNetEvent.EVENT_ERROR_GS, (int)ERROR.NET);
                    Debug.Log("SendProtocolToGS  CloseGameServer 2");
                    CloseGameServer();
                    PushEvent(eNetEvent.EVENT_CLOSE_GS, 0);
                    return false;
                }
            }
        } while (sentLen < buffer.Length);

        return true;
    }

    /// <summary>
    /// 包头的封装
    /// </summary>
    /// <param name="protoMS"></param>
    /// <param name="msgID"></param>
    /// <param name="msgType"></param>
    /// <returns></returns>
    private byte[] BoxProtocolHead(System.IO.MemoryStream protoMS, UInt16 msgID, UInt16 msgType)
    {
        // uMsgSize counts header plus body, which is how the receive paths read it; with no body
        // it is only the header length. A 100-byte body gives 100 + HeadLen.
        int packLength = (int)MSGHeadInfo.HeadLen;
        if (protoMS != null)
            packLength = (int)protoMS.Length + (int)MSGHeadInfo.HeadLen;

        // create the head
        MSGHead Head = new MSGHead();
        Head.uMsgSize = (uint)packLength;
        Head.uMsgCmd = msgID;
        Head.uMsgType = msgType;
        Head.uMsgMagic = MSGHeadInfo.MagicNum;

        // head to binary.
        System.IO.MemoryStream ms = new System.IO.MemoryStream();

        ProtocolSerializer testSerializer = new ProtocolSerializer();
        // The header is serialized first, and the body follows through WriteTo, which copies the
        // body stream's whole contents whatever its position.
        testSerializer.Serialize(ms, Head);

        // proto to binary.
        if (protoMS != null)
            protoMS.WriteTo(ms);

        // Rewound so the read starts at the header; the array returned is exactly header plus
        // body.
        ms.Seek(0, System.IO.SeekOrigin.Begin);
        byte[] buffer = new byte[ms.Length];
        ms.Read(buffer, 0, buffer.Length);

        protoMS = null;
        ms = null;
        Head = null;

        return buffer;
    }

    // lock and push
    private void PushEvent(eNetEvent eEvent, int nParam)
    {
        NetEvent newEvent = new NetEvent();

        newEvent.eEvent = eEvent;
        newEvent.nParam = nParam;

        // Socket callbacks and the polling loops call this while Run walks the list, so every add
        // goes through mLocker. Monitor locks are reentrant, so handlers running inside Run's lock
        // can push too.
        lock (mLocker)
        {
            mEvents.Add(newEvent);
        }
    }

    private void LobbyConnectCallBack(IAsyncResult AR)
    {
        try
        {
            // The socket is checked before EndConnect. If CloseLobby cleared the field meanwhile,
            // this yields EVENT_CONNECT_FAIL, which Run ignores while activeCloseLobby is set.
            if (mLobbySocket == null || !mLobbySocket.Connected)
            {
                PushEvent(eNetEvent.EVENT_CONNECT_FAIL, 0);
                return;
            }
            mLobbySocket.EndConnect(AR);
            // EVENT_CONNECT is queued before the first receive starts, so Run sees the connect
            // before any EVENT_RECV of this link.
            PushEvent(eNetEvent.EVENT_CONNECT, 0);
            // The whole buffer length is offered from mLobbyNowPos. That fits because ResetLobby
            // in LobbyReconnect set the position to 0. Each later receive is started again from
            // LobbyReceiveCallBack.
            mLobbySocket.BeginReceive(mLobbyDataBuf, mLobbyNowPos, mLobbyDataBuf.Length, SocketFlags.None, new AsyncCallback(LobbyReceiveCallBack), null);
        }
        catch (SocketException e)
        {
            Debug.LogError("Exception: " + e.ToString());
            // Only a SocketException is caught here, and Run takes no action on the EVENT_ERROR it
            // queues.
            PushEvent(eNetEvent.EVENT_ERROR, (int)e.SocketErrorCode);
        }
    }

    private void ConnectGSCallBack(IAsyncResult AR)
    {
        try
        {
            if (mGameServerSocket == null || !mGameServerSocket.Connected)
            {
                PushEvent(eNetEvent.EVENT_CONNECT_GS_FAIL, 0);
                return;
            }
            mGameServerSocket.EndConnect(AR);
            Debug.LogWarning("ConnectGSCallBack");
            PushEvent(eNetEvent.EVENT_CONNECT_GS, 0);
            // As in the lobby callback, the full length fits because ConnectGameServer set
            // mGameNowPos to 0.
            mGameServerSocket.BeginReceive(mGameDataBuf, mGameNowPos, mGameDataBuf.Length, SocketFlags.None, new AsyncCallback(ReceiveGSCallBack), null);
            // On iOS, the network type in use when the game link came up is recorded on the net
            // manager. Any other reachability value leaves GSUseNetWork as it was.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                if (Game.GetNetManager().curInternetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
                {
                    Game.GetNetManager().GSUseNetWork = NetworkReachability.ReachableViaLocalAreaNetwork;
                }
                else if (Game.GetNetManager().curInternetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
                {
                    Game.GetNetManager().GSUseNetWork = NetworkReachability.ReachableViaCarrierDataNetwork;
                }
            }
        }
        catch (SocketException e)
        {
            Debug.LogError("Exception: " + e.ToString());
            PushEvent(eNetEvent.EVENT_ERROR_GS, (int)e.SocketErrorCode);
        }
    }

    /// <summary>
    /// lobby server thread recive callback function.
    /// </summary>
    public void _LobbyReceiveCallBack()
    {
        try
        {
            // The loop polls. It reads Available on each pass, sleeps 30 ms after handling data
            // and 300 ms when nothing is waiting, and returns once the flag is cleared or the link
            // is gone.
            while (lsReciveThreadFlag)
            {


                if (mLobbySocket == null || !mLobbySocket.Connected)
                {
                    return;
                }

                int avilableLen = mLobbySocket.Available;
                if (avilableLen > 0)
                {

                    // Reads only what is waiting and at most the free space after mLobbyNowPos, so
                    // a read never runs past the buffer's end.
                    int recvLen = mLobbySocket.Receive(mLobbyDataBuf, mLobbyNowPos, Math.Min(avilableLen, mLobbyDataBuf.Length - mLobbyNowPos), SocketFlags.None);

                    mLobbyNowPos += recvLen;
                    // Each pass handles the packet at the buffer's front. With fewer than
                    // PACK_HEADER_LEN bytes it waits; otherwise the header's size decides. With 64
                    // bytes held and a size of 54, bytes 0 to 53 go to the loop buffer,
                    // mLobbyNowPos drops to 10, those 10 bytes move to the front, and the next
                    // pass stops because 10 < 24.
                    do
                    {
                        if (mLobbyNowPos < PACK_HEADER_LEN)
                        {
                            break;
                        }
                        else
                        {
                            MSGHead Head = MSGHeadInfo.Parse(mLobbyDataBuf);
                            int pkgLen = (int)Head.uMsgSize;
                            Head = null;

                            // A size under 24 would never advance the loop, and a size over the
                            // buffer could never fit, so the link is dropped instead of waiting.
                            if (pkgLen < PACK_HEADER_LEN || pkgLen > mLobbyDataBuf.Length)
                            {
                                PushEvent(eNetEvent.EVENT_ERROR, (int)ERROR.ERR);
                                CloseLobby();
                                PushEvent(eNetEvent.EVENT_CLOSE, 0);
                                return;
                            }

                            // not enough get the data next time
                            if (pkgLen > mLobbyNowPos)
                            {
                                break;
                            }


                            // lock and push
                            bool bRes = false;
                            lock (mLocker)
                            {
                                // The bytes go into the loop buffer before the RECV event is
                                // queued, so they are there when Run handles the event. A full
                                // loop buffer ends the link.
                                bRes = mRecvLoopBuffer.Push(mLobbyDataBuf, 0, pkgLen);
                            }
                            if (!bRes)
                            {
                                PushEvent(eNetEvent.EVENT_ERROR, (int)ERROR.RECV_BUF);
                                CloseLobby();
                                PushEvent(eNetEvent.EVENT_CLOSE, 0);
                                return;
                            }

                            PushEvent(eNetEvent.EVENT_RECV, pkgLen);

                            // set the now pos.
                            mLobbyNowPos -= pkgLen;


                            // copy the extra data
                            if (mLobbyNowPos > 0)
                            {
                                // Moves the unread bytes of the next packet to offset 0, where
                                // Parse expects the next header.
                                System.Array.Copy(mLobbyDataBuf, pkgLen, mLobbyDataBuf, 0, mLobbyNowPos);
                            }
                        }
                    } while (mLobbyNowPos > 0);
                    Thread.Sleep(30);
                }
                else
                {
                    Thread.Sleep(300);
                }
            }
        }
        catch (SocketException e)
        {
            // A socket error queues an error and a close. The socket is closed and cleared here
            // only when it no longer reports itself connected, and Run's EVENT_CLOSE handling
            // closes the lobby link as well.
            Debug.LogError("Connected: " + mLobbySocket.Connected + ". Exception: " + e.ToString());
            PushEvent(eNetEvent.EVENT_ERROR, (int)e.SocketErrorCode);
            PushEvent(eNetEvent.EVENT_CLOSE, 0);
            
            if (!IsConnectLobby())
            {
                mLobbySocket.Close();
                mLobbySocket = null;
            }
        }
    }



    private void LobbyReceiveCallBack(IAsyncResult AR)
    {
        try
        {


            // Returns without reading or starting another receive, which ends the chain for a link
            // that was closed or cleared.
            if (mLobbySocket == null || !mLobbySocket.Connected)
            {
                return;
            }


            // A 0 return is an orderly close by the peer: the link is closed as after a bad packet.
            int recvLen = mLobbySocket.EndReceive(AR);
            if (recvLen == 0)
            {
                CloseLobby();
                PushEvent(eNetEvent.EVENT_CLOSE, 0);
                return;
            }
            mLobbyNowPos += recvLen;

            // Same reassembly as the polling loop: take whole packets from the front and keep a
            // trailing partial one at offset 0.
            do
            {
                if (mLobbyNowPos < PACK_HEADER_LEN)
                {
                    break;
                }
                else
                {
                    MSGHead Head = MSGHeadInfo.Parse(mLobbyDataBuf);
                    int pkgLen = (int)Head.uMsgSize;
                    Head = null;

                    // Sizes outside 24 to 524288 bytes can never complete, so the link is dropped.
                    if (pkgLen < PACK_HEADER_LEN || pkgLen > mLobbyDataBuf.Length)
                    {
                        PushEvent(eNetEvent.EVENT_ERROR, (int)ERROR.ERR);
                        CloseLobby();
                        PushEvent(eNetEvent.EVENT_CLOSE, 0);
                        return;
                    }

                    // not enough get the data next time
                    if (pkgLen > mLobbyNowPos)
                    {
                        break;
                    }


                    // lock and push
                    bool bRes = false;
                    lock (mLocker)
                    {
                        // The bytes enter the shared loop buffer before the event, so Run can pop
                        // them when it reaches the event.
                        bRes = mRecvLoopBuffer.Push(mLobbyDataBuf, 0, pkgLen);
                    }
                    if (!bRes)
                    {
                        PushEvent(eNetEvent.EVENT_ERROR, (int)ERROR.RECV_BUF);
                        CloseLobby();
                        PushEvent(eNetEvent.EVENT_CLOSE, 0);
                        return;
                    }

                    PushEvent(eNetEvent.EVENT_RECV, pkgLen);

                    // set the now pos.
                    mLobbyNowPos -= pkgLen;


                    // copy the extra data
                    if (mLobbyNowPos > 0)
                    {
                        System.Array.Copy(mLobbyDataBuf, pkgLen, mLobbyDataBuf, 0, mLobbyNowPos);
                    }
                }
            } while (mLobbyNowPos > 0);

            // Starts the next receive in the free space after any kept partial packet. With 10
            // bytes kept, it reads at offset 10 and may fill 524278 bytes.
            mLobbySocket.BeginReceive(mLobbyDataBuf, mLobbyNowPos, mLobbyDataBuf.Length - mLobbyNowPos, SocketFlags.None, new AsyncCallback(LobbyReceiveCallBack), null);
        }
        catch (SocketException e)
        {
            Debug.LogError("Connected: " + mLobbySocket.Connected + ". Exception: " + e.ToString());
            PushEvent(eNetEvent.EVENT_ERROR, (int)e.SocketErrorCode);
            PushEvent(eNetEvent.EVENT_CLOSE, 0);

            // Closes the link here only when the socket already reports itself disconnected; the
            // queued EVENT_CLOSE makes Run close it too.
            if (!IsConnectLobby())
            {
                CloseLobby();
                mLobbySocket = null;
            }
        }
    }
    private void _ReceiveGSCallBack()
    {
        try
        {
            // Sleeps 10 ms per pass whether or not data arrived.
            while (gsReciveThreadFlag)
            {
                // Unlike the lobby loop, only a cleared field ends this loop; Connected is not
                // checked.
                if (mGameServerSocket == null)
                {
                    return;
                }

                int avilableLen = mGameServerSocket.Available;
                if (avilableLen > 0)
                {

                    // Bounded by the waiting bytes and by the free space after mGameNowPos, as in
                    // the lobby loop.
                    int recvLen = mGameServerSocket.Receive(mGameDataBuf, mGameNowPos, Math.Min(avilableLen, mGameDataBuf.Length - mGameNowPos), SocketFlags.None);

                    mGameNowPos += recvLen;
                    do
                    {
                        if (mGameNowPos < PACK_HEADER_LEN)
                        {
                            break;
                        }
                        else
                        {
                            MSGHead Head = MSGHeadInfo.Parse(mGameDataBuf);

                            int pkgLen = (int)Head.uMsgSize;
                            Head = null;

                            if (pkgLen < PACK_HEADER_LEN || pkgLen > mGameDataBuf.Length)
                            {
                                PushEvent(eNetEvent.EVENT_ERROR_GS, (int)ERROR.ERR);
                                Debug.Log("_ReceiveGSCallBack  CloseGameServer");
                                CloseGameServer();
                                PushEvent(eNetEvent.EVENT_CLOSE_GS, 0);
                                return;
                            }

                            // not enough get the data next time
                            if (pkgLen > mGameNowPos)
                            {
                                break;
                            }

                            // lock and push
                            bool bRes = false;
                            lock (mLocker)
                            {
                                // Game packets share the loop buffer with lobby packets. Run pops
                                // by event order, so each push has to keep the same order as its
                                // event.
                                bRes = mRecvLoopBuffer.Push(mGameDataBuf, 0, pkgLen);
                            }
                            if (!bRes)
                            {
                                PushEvent(eNetEvent.EVENT_ERROR_GS, (int)ERROR.RECV_BUF);
                                Debug.Log("_ReceiveGSCallBack  bRes");
                                CloseGameServer();
                                PushEvent(eNetEvent.EVENT_CLOSE_GS, 0);
                                return;
                            }

                            PushEvent(eNetEvent.EVENT_RECV_GS, pkgLen);

                            // set the now pos.
                            mGameNowPos -= pkgLen;

                            if (mGameNowPos > 0)
                            {
                                System.Array.Copy(mGameDataBuf, pkgLen, mGameDataBuf, 0, mGameNowPos);
                            }
                        }
                    } while (mGameNowPos > 0);
                    Thread.Sleep(10);
                }
                else
                {
                    Thread.Sleep(10);
                }
            }
        }
        catch (SocketException e)
        {
            Debug.LogError("Connected: " + mGameServerSocket.Connected + ". Exception: " + e.ToString());
            PushEvent(eNetEvent.EVENT_ERROR_GS, (int)e.SocketErrorCode);
            // The close event carries 1, so Run does not close the link again; the close below
            // runs only when the socket already reports itself disconnected. The error event
            // before it makes Run start a reconnect.
            PushEvent(eNetEvent.EVENT_CLOSE_GS, 1);
            if (!IsConnectGameServer())
            {
                Debug.Log("_ReceiveGSCallBack  SocketException");
                CloseGameServer();

            }
        }

    }

    private void ReceiveGSCallBack(IAsyncResult AR)
    {
        try
        {
            // A cleared field ends the receive chain without starting another receive.
            if (mGameServerSocket == null)
            {
                return;
            }

            // A 0 return is an orderly close by the peer: the link is lost as after a receive error.
            int recvLen = mGameServerSocket.EndReceive(AR);
            if (recvLen == 0)
            {
                // An error event is queued too, so through OnGSError the peer's close starts a
                // reconnect. The close event carries 1 because the link is closed here already.
                PushEvent(eNetEvent.EVENT_ERROR_GS, (int)ERROR.NET);
                CloseGameServer();
                PushEvent(eNetEvent.EVENT_CLOSE_GS, 1);
                return;
            }
            mGameNowPos += recvLen;

            do
            {
                if (mGameNowPos < PACK_HEADER_LEN)
                {
                    break;
                }
                else
                {
                    MSGHead Head = MSGHeadInfo.Parse(mGameDataBuf);

                    int pkgLen = (int)Head.uMsgSize;
                    Head = null;

                    // A bad size closes the link here and queues a close with 0, so Run closes it
                    // again; the error event starts a reconnect.
                    if (pkgLen < PACK_HEADER_LEN || pkgLen > mGameDataBuf.Length)
                    {
                        PushEvent(eNetEvent.EVENT_ERROR_GS, (int)ERROR.ERR);
                        Debug.Log("ReceiveGSCallBack  CloseGameServer");
                        CloseGameServer();
                        PushEvent(eNetEvent.EVENT_CLOSE_GS, 0);
                        return;
                    }

                    // not enough get the data next time
                    if (pkgLen > mGameNowPos)
                    {
                        break;
                    }

                    // lock and push
                    bool bRes = false;
                    lock (mLocker)
                    {
                        // As in the polling loop, push order has to match event order for Run's
                        // pops to line up.
                        bRes = mRecvLoopBuffer.Push(mGameDataBuf, 0, pkgLen);
                    }
                    if (!bRes)
                    {
                        PushEvent(eNetEvent.EVENT_ERROR_GS, (int)ERROR.RECV_BUF);
                        Debug.Log("ReceiveGSCallBack  bRes");
                        CloseGameServer();
                        PushEvent(eNetEvent.EVENT_CLOSE_GS, 0);
                        return;
                    }

                    PushEvent(eNetEvent.EVENT_RECV_GS, pkgLen);

                    // set the now pos.
                    mGameNowPos -= pkgLen;

                    if (mGameNowPos > 0)
                    {
                        System.Array.Copy(mGameDataBuf, pkgLen, mGameDataBuf, 0, mGameNowPos);
                    }
                }
            } while (mGameNowPos > 0);

            // The next receive uses only the space after any kept partial packet, as in the lobby
            // chain.
            mGameServerSocket.BeginReceive(mGameDataBuf, mGameNowPos, mGameDataBuf.Length - mGameNowPos, SocketFlags.None, new AsyncCallback(ReceiveGSCallBack), null);
        }
        catch (SocketException e)
        {
            Debug.LogError("Connected: " + mGameServerSocket.Connected + ". Exception: " + e.ToString());
            PushEvent(eNetEvent.EVENT_ERROR_GS, (int)e.SocketErrorCode);
            PushEvent(eNetEvent.EVENT_CLOSE_GS, 1);
            if (!IsConnectGameServer())
            {
                Debug.Log("ReceiveGSCallBack  SocketException");
                CloseGameServer();

            }
        }
    }

    /// <summary>
    /// Logs whether the asynchronous operation completed. On a SocketException it drops the lobby
    /// link as a failed send does.
    /// </summary>
    private void SendCallBack(IAsyncResult AR)
    {
        try
        {
            Debug.LogWarning(AR.IsCompleted);
        }
        catch (SocketException e)
        {
            Debug.LogError("Exception: " + e.ToString());
            PushEvent(eNetEvent.EVENT_ERROR, (int)e.SocketErrorCode);
            CloseLobby();
            mLobbySocket = null;
            PushEvent(eNetEvent.EVENT_CLOSE, 0);
        }
    }

    /// <summary>
    /// Run main while use SendMessage
    /// </summary>
    public void Run()
    {
        try
        {
            // The whole pass runs inside mLocker. Socket threads that push events or packets wait
            // until it ends, while handlers on this thread can still push because the lock is
            // reentrant.
            lock (mLocker)
            {
                if (mEvents.Count == 0)
                {
                    return;
                }
                // Only the events queued before this pass are handled, each taken off the list once
                // handled; events that a handler queues wait for the next Run.
                for (int count = mEvents.Count; count > 0; count--)
                {
                    // Always the head of the list: an event is removed only after its handler
                    // returns.
                    NetEvent item = (NetEvent)mEvents[0];
                    switch (item.eEvent)
                    {
                        // Lobby errors take no action here; a lost link is handled through its own
                        // EVENT_CLOSE.
                        case eNetEvent.EVENT_ERROR:
                            {
                                break;
                            }
                        case eNetEvent.EVENT_CONNECT:
                            {
                                Debug.Log("OnConnectLobby");
                                OnConnectLobby();
                                break;
                            }
                        case eNetEvent.EVENT_CONNECT_GS:
                            {
                                Debug.Log("OnConnectGameServer");
                                OnConnectGameServer();
                                break;
                            }
                        case eNetEvent.EVENT_RECV:
                            {
                                // Pops the next item.nParam bytes and relies on events being in
                                // the same order as their packets were pushed. A failed pop ends
                                // the lobby link.
                                if (!mRecvLoopBuffer.Pop(ref mRecvBuf, item.nParam))
                                {
                                    Debug.LogWarning("Pop packet error!");
                                    CloseLobby();
                                }
                                else
                                {
                                    // mRecvBuf is popped into again for the next packet, so OnRecv
                                    // copies the bytes before handing them on.
                                    OnRecv(mRecvBuf, item.nParam);
                                }
                                break;
                            }
                        case eNetEvent.EVENT_RECV_GS:
                            {
                                if (!mRecvLoopBuffer.Pop(ref mRecvBuf, item.nParam))
                                {
                                    Debug.LogWarning("Pop packet error!");
                                    CloseGameServer();
                                }
                                else
                                {

                                    OnRecv(mRecvBuf, item.nParam);
                                }
                                break;
                            }
                        case eNetEvent.EVENT_CLOSE:
                            {
                                Debug.Log("OnCloseLobby");
                                CloseLobby();
                                break;
                            }
                        case eNetEvent.EVENT_CLOSE_GS:
                            {
                                // Only 0 closes the link here. Senders use 1 when they have closed
                                // it already or have left it open while the socket still reports
                                // itself connected.
                                if (item.nParam == 0)
                                {
                                    Debug.Log("EVENT_CLOSE_GS");
                                    CloseGameServer();
                                }
                                break;
                            }
                        case eNetEvent.EVENT_ERROR_GS:
                            {
                                Debug.Log("OnGSError");
                                // Every game server error starts a reconnect, whatever its code.
                                OnGSError(item.nParam);
                                break;
                            }
                        case eNetEvent.EVENT_CONNECT_FAIL:
                            {
                                // A failure caused by CloseLobby's own close is dropped; any other
                                // lobby connect failure is sent as a notification.
                                if(!activeCloseLobby)
                                {
                                    Facade.Instance.SendNotification(NotifyID.CONNECT_LOBBYSERVER_FAIL);
                                    activeCloseLobby = false;
                                   
                                }
                                break;
                            }
                        case eNetEvent.EVENT_CONNECT_GS_FAIL:
                            {
                                // Same rule for the game link, based on activeCloseGS.
                                if(!activeCloseGS)
                                {
                                    Facade.Instance.SendNotification(NotifyID.CONNECT_GAMESERVER_FAIL);
                                    activeCloseGS = false;

                                }
                                break;
                            }
                        default:
                            {
                                // Any event type without a case is logged and then removed like
                                // the others.
                                Debug.Log("Never happen!");
                                Debug.LogError(string.Format("ErrorID = {0}", item.eEvent));
                                break;
                            }
                    }
                    mEvents.RemoveAt(0);
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError("Exception in Run: " + e.ToString());
            // Drops the event whose handler threw, which is still first in the list; the events
            // after it run on the next Run. Taken under the lock, as a receive thread may be
            // adding events.
            lock (mLocker)
            {
                mEvents.RemoveAt(0);
            }
        }
    }

    private void OnConnectLobby()
    {
        Debug.Log("OnConnectLobby success");
        //有未发送的消息
        while (detainedLobbyProtocols.Count > 0)
        {
            // Packets go out in the order they were queued, and each leaves the queue before its
            // send. After a failure closes the link, the remaining ones stop at
            // SendProtocol_Lobby's connection check and are not queued again.
            LobbyProtocolData pData = detainedLobbyProtocols.Dequeue();
            SendProtocol_Lobby(pData.msgBuf, pData.msgBufLength);
            Debug.Log("OnConnectLobby Detained message sent");
        }
        // The countdown is reset even when nothing was queued.
        Game.GetNetManager().ResetDisconnectCountDown();
    }
    /// <summary>
    /// 清空缓冲队列
    /// </summary>
    public void ResetLobbyMsgQuenue()
    {
        // Drops the queued lobby packets without sending them.
        detainedLobbyProtocols.Clear();
    }

    private void OnConnectGameServer()
    {
        Debug.Log("OnConnectGameServer success");
        GameServerProxy gs = Facade.Instance.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
        // A reconnect in progress is finished by the net manager. A first connect sends the login
        // request instead, but only when the GameServerProxy is registered.
        if (Game.GetNetManager().isReconnecting == true)
        {
            Game.GetNetManager().EndReconnect();
        }
        else
        {
            if (gs != null)
            {
                gs.SendReqLoginGame();
            }
        }
    }

    private void OnRecv(byte[] data, int len)
    {
        // handle the net message

        byte[] newdata = new byte[len];
        // Copies exactly len bytes into a new array, so the handler can keep its data after the
        // next pop overwrites mRecvBuf.
        System.Buffer.BlockCopy(data, 0, newdata, 0, len);

        Game.GetNetManager().HandleRecvMSG(newdata, len);
    }


    private void OnError(int ErrorCode)
    {
        Debug.Log("OnError");
    }

    private void OnGSError(int ErrorCode)
    {
        Debug.Log("OnGSError");
        // Called for every EVENT_ERROR_GS; the error code is not read.
        Game.GetNetManager().StartReconnect();
    }
}
