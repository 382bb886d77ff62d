/*
 * NetManager drives one NetSocket for both the lobby and game-server connections, and acts as an
 * observer hub that fans received messages and HTTP results out by integer id. Outgoing
 * game-server messages go through SendProtocolToGS. Requests that expect a paired reply wait in
 * reqMsgDic, and messages that could not be sent wait in failMsgQueue. Each frame, Update pumps
 * the socket and ShowNetLoading watches those two collections to force reconnects or give up.
 * HandleRecvMSG parses a received buffer, clears the matching pending request through ackReqMsgDic
 * and notifies observers registered under the command id. The reply tables are filled in Start, so
 * requests sent before then are not tracked.
 */
using CALNEREN.Interfaces;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Net;
using System.IO;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using System;
using System.Net.Sockets;


public class NetManager : MonoBehaviour
{
	// 10秒未接受到数据出发断开连接逻辑
	const float AUTO_DISCONNECT_TIME = 10f;

    /// <summary>
    /// Seconds of unanswered or unsent traffic that ShowNetLoading tolerates. The first forced
    /// reconnect comes at one third of this (20 s), and everything pending is dropped once it is
    /// exceeded.
    /// </summary>
    const float MAX_LOADING_TIME = 60f;

    /// <summary>
    /// Keeps reconnectGS looping and stops StartReconnect from launching a second coroutine.
    /// EndReconnect and Reset clear it.
    /// </summary>
    public bool isReconnecting;   //网络连接中判断标志
	private bool mLoginGSSuccess; //游戏服登陆成功

    /// <summary>
    /// SendProtocolToGS on Android compares this against curInternetReachability, which Update
    /// refreshes every frame; any difference is handled as a network switch.
    /// </summary>
    public NetworkReachability GSUseNetWork;           //记录游戏服连接网络状态
    public NetworkReachability curInternetReachability;//记录网络连接变化状态

    public string UserName{ get; set;}
    public string PassWord{ get; set;}
	
	private string registeringUserName = string.Empty;
	private string registeringPassword = string.Empty;

	public string RegisteringPassword
	{
		get { return registeringPassword; }
	}
	/// <summary>
	/// Address that reconnectGS dials on every cycle, so it must be set before StartReconnect runs.
	/// </summary>
	public IPAddress GameServerIp{get;set;}
	
	public int GameServerPort{get;set;}
	public bool IsFirstTimeLogin{ get; set;}
	
	public int lobbyServerType = 1;//一服 == 1
	/// <summary>
	/// The one socket wrapper behind every connect, close and send here; Update calls its Run once
	/// per frame.
	/// </summary>
	private NetSocket mNetSocket = new NetSocket();
	
    /// <summary>
    /// Countdown state: ResetDisconnectCountDown arms it at AUTO_DISCONNECT_TIME, and
    /// ReInitLobbyCountingDown disarms it back to zero.
    /// </summary>
    private float autoDisconnectTimer = 0;
    private bool isDisconnectCountingDown = false;

	/// <summary>
	/// Messages that could not reach the game server, kept in send order so ReSendFailMsgQueue
	/// replays them first in, first out. Keep-alive, relogin and login requests are never put here.
	/// </summary>
	private Queue<MessageItem> failMsgQueue = new Queue<MessageItem>();
    /// <summary>
    /// Requests sent and still waiting for their paired reply, keyed by request id. Only one entry
    /// per id can exist because SendProtocolToGS adds only when the id is absent. HandleRecvMSG
    /// removes the entry when the reply arrives.
    /// </summary>
    private Dictionary<ushort, MessageItem> reqMsgDic = new Dictionary<ushort, MessageItem>();
	
	public Coroutine reconnetCoroutine;
	private float loadingTime = 0;
	private int retryTimes = 0;
    /// <summary>
    /// Holds everything needed to resend a message as it was: a reference to the caller's stream
    /// plus the id and routing values passed back into SendProtocolToGS.
    /// </summary>
    private class MessageItem{
        public ushort msgID;
        public MemoryStream protoMS;
        public ushort msgType;
    }

	#region 连接lobby server和game server操作
	public void ReInitLobbyCountingDown()
    {
        isDisconnectCountingDown = false;
        autoDisconnectTimer = 0;
    }
    /// <summary>
    /// 连接游戏大厅服务器
    /// </summary>
	public void ConnectLobbyServer()
	{
		// Opens a connection only when no lobby connection exists, so repeated calls do nothing.
		if( !mNetSocket.IsConnectLobby() )
		{
            string strIP = string.Empty;
            int nPort = 0;

            // If no server entry is found, the address and port keep their initial values and only
            // a proxy entry can supply a target.
            ServerListProxy ServerListData = Facade.Instance.RetrieveProxy(ServerListProxy.NAME) as ServerListProxy;
            DBServerData serverData = ServerListData.GetServerInfo(LoginWnd.selectedServer);
            if (serverData != null)
            {
                strIP = serverData.IP;
                nPort = serverData.Port;

				// Feature flags from the selected server entry are copied into Game before the
				// connection is opened.
				Game.Instance().openHeroSoul = serverData.openHeroSoul;
				Game.Instance().openHeroArtifact = serverData.openHeroArtifact;
            }
			
			// When the SDK proxy returns a mapping for this address and port, its proxyIP replaces
			// the address and its proxyPort string is parsed into the port.
			SDKProxy.SerProxyInfo serProxyInfo = Game.GetSDKProxy().getSerProxyInfo(strIP,nPort.ToString());
			if(serProxyInfo != null)
			{
				strIP = serProxyInfo.proxyIP;
				int tmpProxyPort = nPort;
				int.TryParse(serProxyInfo.proxyPort, out tmpProxyPort);
				nPort = tmpProxyPort;
			}
            Debug.Log("strIP " + strIP + " port " + nPort);
            mNetSocket.ConnectLobbyServer(strIP, nPort);
			// Recorded only when a new lobby connection is started, not when one is already open.
			lobbyServerType = LoginWnd.selectedServer;
		}
	}
	
	/// <summary>
    /// 关闭游戏大厅服务器
    /// </summary>
	public void CloseLobbyConnect()
	{
        mNetSocket.CloseLobby();
	}
	
	/// <summary>
    /// 连接游戏服务器
    /// </summary>
    /// <param name="ip"></param>
    /// <param name="port"></param>
	public void ConnectToGameServer(string ip, int port)
	{
        string strIP = ip;
        int nPort = port;
		// Applies the same proxy substitution as ConnectLobbyServer before dialing the game
		// server.
		SDKProxy.SerProxyInfo serProxyInfo = Game.GetSDKProxy().getSerProxyInfo(strIP,nPort.ToString());
		if(serProxyInfo != null)
		{
			strIP = serProxyInfo.proxyIP;
			int tmpProxyPort = nPort;
			int.TryParse(serProxyInfo.proxyPort, out tmpProxyPort);
			nPort = tmpProxyPort;
		}
        mNetSocket.ConnectGameServer(strIP, nPort);
	}
	
	/// <summary>
    /// 关闭游戏服务器
    /// </summary>
	public void CloseGSConnect()
	{
        mNetSocket.CloseGameServer();
	}
	#endregion

	#region 登陆游戏服
    public void StartReconnect()
    {
        // Does nothing while an attempt is already running. Callers include SendProtocolToGS on an
        // Android network change and ShowNetLoading at its retry thresholds.
        if (isReconnecting == false)
        {
            //启动重连协程
            isReconnecting = true;
            reconnetCoroutine = StartCoroutine(reconnectGS());
        }
    }

    public void EndReconnect()
    {
        // The flag is cleared before the relogin is sent, so a later failure can start a new
        // reconnect cycle.
        isReconnecting = false;
        _sendReLogin();
    }

	// 断线重连发送relogin
	public void _sendReLogin()
    {
        // The relogin is skipped silently if no GameServerProxy is registered.
        GameServerProxy gsProxy = Facade.Instance.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
        if (gsProxy != null)
        {
            gsProxy.SendReqRelogindGame();
        }
    }
    IEnumerator reconnectGS()
    {
        // The connection is checked before each dial. For example, a dial at t=0 that succeeds is
        // noticed on the next pass at t=5 s, which calls EndReconnect and exits. Otherwise another
        // dial goes out every 5 seconds.
        while (isReconnecting)
        {
            if (mNetSocket.IsConnectGameServer())
            {
                EndReconnect();
                break;
            }
            ConnectToGameServer(GameServerIp.ToString(), GameServerPort);
            yield return new WaitForSeconds(5f);
        }
    }
	#endregion
	
	#region 发送协议
	public void ResetDisconnectCountDown()
    {
		// Arms the countdown that ReInitLobbyCountingDown disarms.
		isDisconnectCountingDown = true;
        autoDisconnectTimer = AUTO_DISCONNECT_TIME;
    }
	public void ResetLobbyMsgQuenue()
	{
		mNetSocket.ResetLobbyMsgQuenue();
	}
	public NetSocket GetNetSocket()
	{
		return mNetSocket;
	}
	#endregion

	#region http协议请求
	/// <summary>
	/// 请求服务器列表
	/// </summary>
	/// <param name="strAddress"></param>
    public void ReqServerListFromHTTP(string strAddress)
    {
		// Uses 4096 and 4097 as the success and failure notification ids. Because the arguments
		// are int literals, this binds the GET overload of ReqHTTP.
		StartCoroutine(ReqHTTP(strAddress, 4096, 4097));
    }
    /// <summary>
    /// 发送HttpPOST请求
    /// </summary>
    /// <param name="url">请求URL</param>
    /// <param name="postData">POST数据</param>
    /// <param name="sucessID">成功回调NotificationId</param>
    /// <param name="failID">失败回调NotificationId</param>
    public void ReqPostHttpURL(string url, byte[] postData = null, int sucessID = 0 , int failID = 0 )
    {
        // postData is typed byte[], so this binds the POST overload of ReqHTTP even when postData
        // is null.
        StartCoroutine(ReqHTTP(url, postData, sucessID, failID ));
    }
    public void ReqHttpURL(string url, int sucessID = 0, int failID = 0)
    {
        // Integer arguments bind the GET overload of ReqHTTP.
        StartCoroutine(ReqHTTP(url, sucessID, failID));
    }

    /// <summary>
    /// 发送Http的get请求
    /// </summary>
    /// <param name="url"></param>
    private IEnumerator ReqHTTP(string url, int sucessID = 0 , int failID = 0 )
    {
        // Results go through this manager's own NotifyObservers, not the Facade. A zero success or
        // failure id means no notification is sent for that outcome.
        WWW www = null;

        try
        {
            www = new WWW(url);
        }
        catch (Exception ex)
        {
            Debug.LogWarning("<Connect HTTP error> Error.Message = " + ex.Message);
        }
        // wait until the download is done
        yield return www;
        if (www.error == null)
        {
            // On success the notification carries the response body as text; the failure
            // notification carries no body.
            if (sucessID != 0)
            {
                NotifyObservers(new Notification(sucessID, www.text));
            }
        }
        else
        {
            if (failID != 0)
            {
                NotifyObservers(new Notification(failID));
            }
        }
    }
    /// <summary>
    /// 处理HttpPost请求
    /// </summary>
    /// <param name="url"></param>
    /// <param name="postData"></param>
    /// <param name="sucessID"></param>
    /// <param name="failID"></param>
    private IEnumerator ReqHTTP(string url, byte[] postData = null  , int sucessID = 0 , int failID = 0 )
    {
        // Follows the same flow as the GET version, but the request is built with postData as the
        // body.
        WWW www = null;
        try
        {
            www = new WWW(url, postData);
        }
        catch (Exception ex)
        {
            Debug.LogWarning("<Connect HTTP error> Error.Message = " + ex.Message);
        }
        // wait until the download is done
        yield return www;
        if (www.error == null)
        {
            if (sucessID != 0)
            {
                NotifyObservers(new Notification(sucessID, www.text));
            }
        }
        else
        {
            if (failID != 0)
            {
                NotifyObservers(new Notification(failID));
            }
        }
    }
	#endregion


	/// <summary>
	/// 下行通知,协议解析包
	/// </summary>
	/// <param name="recvbuf"></param>
	/// <param name="len"></param>
	public void HandleRecvMSG(byte[] recvbuf, int len)
	{
		// Buffers under 24 bytes are rejected before any header parsing.
		if ( len < 24)
		{
			Debug.LogWarning ("Handle buf length is illegal!");
			return ;
		}
		
		int dataLen = 0;
		byte[] content = null;
		MSGHead head = null;
		try
		{
			// The header is parsed from the start of the buffer; its command id is used below both
			// for pending-request bookkeeping and as the notification id.
			head = MSGHeadInfo.Parse (recvbuf);
            Debug.Log(string.Format("Recv MsgID  =  0x{0:x}  ErrorID = {1:x}", head.uMsgCmd, head.uMsgErrno));
			
			// Maps the reply id back to its request id and drops that pending request, which is
			// what lets ShowNetLoading stop counting it. Receiving 12361, for example, clears a
			// pending 4764.
			if(ackReqMsgDic.ContainsKey(head.uMsgCmd) && reqMsgDic.ContainsKey(ackReqMsgDic[head.uMsgCmd])){
				reqMsgDic.Remove(ackReqMsgDic[head.uMsgCmd]);
			}

			// Payload length is the header's total size minus HeadLen. A message whose uMsgSize
			// exceeds HeadLen by 16 gets a 16-byte copy starting at offset HeadLen. When the sizes
			// are equal, content stays null and len is 0.
			dataLen = (int)(head.uMsgSize - MSGHeadInfo.HeadLen);
			if( dataLen > 0 )
			{
				content = new byte[dataLen];
				Buffer.BlockCopy (recvbuf, (int)MSGHeadInfo.HeadLen, content, 0, dataLen);
			}
			
			// A nonzero error code is also sent through the Facade as notification 1114113, in
			// addition to the normal dispatch below.
			if( head.uMsgErrno != 0 )
			{
				Facade.Instance.SendNotification(1114113,(int)head.uMsgErrno);
			}
			
			NetEventData eventData = new NetEventData();
			eventData.head = head;
			eventData.buf = content;
			eventData.len = dataLen;
			// NotifyObservers
			NotifyObservers(new Notification((int)head.uMsgCmd, eventData));
			PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			// Runs after the observers for every message; PlayerProxy must already be registered.
			playerProxy.DealInitMSG(head.uMsgCmd);
			}
		  catch(Exception e)  {  
			// Any exception from parsing, an observer or PlayerProxy is logged here and does not
			// reach the caller.
			Debug.LogError ("Exception: " + e.ToString());  
			} 
	}

	public void Buff2HexText(byte[] buff)
	{
		string temp = string.Empty;
		// Writes two uppercase hex digits per byte, so {0x0A, 0xFF} logs as "0AFF".
		for(int i = 0; i < buff.Length; i++)
		{
			temp += buff[i].ToString("X2");
		}
		Debug.Log(temp);
	}

	/// <summary>
	/// 上下文关联注册
	/// </summary>
	public void RegistNetProxys( bool createServerListProxy = true )
	{
        // Passing false keeps an already registered ServerListProxy in place, which is how
        // ClearProxys reuses it.
        if( createServerListProxy )
            Facade.Instance.RegisterProxy(new ServerListProxy());
        Facade.Instance.RegisterProxy(new GameLobbyProxy());
        Facade.Instance.RegisterProxy(new GameServerProxy());
		
		Facade.Instance.RegisterProxy(new PlayerProxy());
        Facade.Instance.RegisterProxy(new PlayerBagProxy());
        Facade.Instance.RegisterProxy(new HeroProxy());
        Facade.Instance.RegisterProxy(new MailProxy());
        Facade.Instance.RegisterProxy(new EmbattleProxy());

        Facade.Instance.RegisterProxy(new PVEProxy());
        Facade.Instance.RegisterProxy(new EquipmentProxy());
        Facade.Instance.RegisterProxy(new SkillTreeProxy());
        Facade.Instance.RegisterProxy(new MallProxy());
		Facade.Instance.RegisterProxy(new GetStarProxy());
		Facade.Instance.RegisterProxy(new RecyclingProxy());
        Facade.Instance.RegisterProxy(new ChatProxy());
		Facade.Instance.RegisterProxy(new VIPProxy());
		Facade.Instance.RegisterProxy(new CampProxy());
		Facade.Instance.RegisterProxy(new RankProxy());
		Facade.Instance.RegisterProxy(new HeroTrialProxy());
		Facade.Instance.RegisterProxy(new ArenaProxy());
		Facade.Instance.RegisterProxy(new MountProxy());
		Facade.Instance.RegisterProxy(new HeroRecruitProxy());
		Facade.Instance.RegisterProxy(new CampGrainProxy());
		Facade.Instance.RegisterProxy(new CampThroughProxy());
		Facade.Instance.RegisterProxy(new CampResProxy());
		Facade.Instance.RegisterProxy(new GuildProxy());
		Facade.Instance.RegisterProxy(new ArmyFlagProxy());
		Facade.Instance.RegisterProxy(new GuildBeastProxy());
		Facade.Instance.RegisterProxy(new ArmyMainProxy());
		Facade.Instance.RegisterProxy(new PlayerLvUpProxy());
		Facade.Instance.RegisterProxy(new ActivityProxy());
		Facade.Instance.RegisterProxy(new PromotionsProxy());
		Facade.Instance.RegisterProxy(new LeagueFightProxy());
		Facade.Instance.RegisterProxy(new LegionCheckpointProxy());
		Facade.Instance.RegisterProxy(new TaskProxy());
		Facade.Instance.RegisterProxy(new GuideProxy());
		Facade.Instance.RegisterProxy(new TopArenaProxy());
		Facade.Instance.RegisterProxy(new LotteryProxy());
		Facade.Instance.RegisterProxy(new SnowManProxy());
		Facade.Instance.RegisterProxy(new ArtifactProxy());
		Facade.Instance.RegisterProxy(new ActiveShopProxy());
		Facade.Instance.RegisterProxy(new FBShareProxy());
		Facade.Instance.RegisterProxy(new PlayerCampNewBattleProxy());

		Facade.Instance.RegisterProxy(new RelicsProxy());
		Facade.Instance.RegisterProxy(new TalentChooseCardProxy());
		Facade.Instance.RegisterProxy(new TalentProxy());
	}

	public void ClearProxys()
	{
		// The server list proxy is fetched before the Facade is cleared, so the same instance can
		// be registered again afterwards. The other proxies are then rebuilt as fresh instances.
		ServerListProxy serverListProxy = Facade.Instance.RetrieveProxy(ServerListProxy.NAME) as ServerListProxy;
		// Clearing the observer map drops every observer registered on this manager, including
		// HTTP and message listeners.
		mObserverMap.Clear();
		Facade.Instance.ClearProxys();
		Facade.Instance.RegisterProxy(serverListProxy);
		RegistNetProxys(false);
	}

	/// <summary>
	/// Guards mObserverMap in the three observer methods below.
	/// </summary>
	protected readonly object mSyncRoot = new object();
	
	protected static readonly object mStaticSyncRoot = new object();
	 
	/// Holds the mapping of notifications to lists of observers. 
	/// 
	/// This is the backing for the observers that register
	/// in the domain. It is the "Subject" part of the Observer
	/// pattern in the MVC domain.  
	protected IDictionary<int, IList<IObserver>> mObserverMap = new Dictionary<int, IList<IObserver>>();

	/// Register an to be notified of <c>INotifications</c> with 
	/// a given name
	/// <param name="id">the interest id of the <c>INotifications</c> of interest</param>
	/// <param name="observer">the <c>IObserver</c> to register</param>
	public virtual void RegisterObserver(int id, IObserver observer)
	{  	
		// Duplicates are not checked: registering the same observer twice under one id notifies it
		// twice.
		lock ( mSyncRoot )
		{
			if (!mObserverMap.ContainsKey(id))
			{
				mObserverMap[id] = new List<IObserver>();
               
			}
			mObserverMap[id].Add(observer); 
		}
	}
	
    /// <summary>
    /// Notify the <c>IObserver</c>s for a particular <c>INotification</c>.
    /// All previously attached <c>IObserver</c>s for this <c>INotification</c>'s
    /// list are notified and are passed a reference to the <c>INotification</c> in
    /// the order in which they were registered.
    /// </summary>
    /// <param name="notification">the <c>INotification</c> to notify <c>IObserver</c>s of.</param>
	public virtual void NotifyObservers(INotification notification)
	{ 
       
	
		// Get a reference to the Observers of this Notification ID
		IList<IObserver> observers = null;

		// The list is copied under the lock and the observers are called after the lock is
		// released. An observer can therefore register or remove observers mid-dispatch without
		// changing the current round.
		lock( mSyncRoot )
		{
			if( mObserverMap.ContainsKey( notification.ID ) )
			{
				// Get a reference to the Observers of this Notification name
				IList<IObserver> observers_ref = mObserverMap[ notification.ID ];

				// Copy observers from reference array to working array, 
				// since the reference array may change during the notification loop
				observers = new List<IObserver>( observers_ref );

			}
		}
		
		if (observers != null)
		{	
			// Notify Observers from the working array
			for ( int i = 0; i < observers.Count; i++)
			{
				// Notify the observer
				IObserver observer = observers[i];

				// An exception thrown by one observer stops the rest of this round from being
				// notified.
				observer.NotifyObserver(notification);

			}
		}
	}
	
    /// <summary>
    /// Remove the observer for a given notifyContext from an observer list for 
    /// a given Notification id.
    /// </summary>
    /// <param name="id"> which observer list to remove from </param>
    /// <param name="notifyContext"> remove the observer with this object as its notifyContext</param>
	public virtual void RemoveObserver(int id, object notifyContext)
	{ 
		// Only the first observer whose context matches is removed. An id whose list becomes empty
		// is deleted, so NotifyObservers does not copy an empty list.
		lock( mSyncRoot )
		{
			// Check if this Notification is even registered 
			if (mObserverMap.ContainsKey(id))
			{
				IList<IObserver> observers = mObserverMap[id];
				for ( int i = 0; i < observers.Count; i++)
				{
					if ( observers[i].CompareNotifyContext( notifyContext ) == true )
					{
						observers.RemoveAt(i);
						break;
					}
				}
	
				// Also, when a Notification's Observer list length falls to 
				// zero, delete the notification key from the observer map
				if (observers.Count == 0)
				{
					mObserverMap.Remove(id);            
				}
			}
		}    
	}

	

	#region MonoBehaviour message flow
	/// <summary>
	/// Maps a request id to the id of its reply; SendProtocolToGS checks it to decide which
	/// requests to keep pending.
	/// </summary>
	public Dictionary<ushort, ushort> reqAckMsgDic = new Dictionary<ushort, ushort> ();
	
	/// <summary>
	/// Reverse of reqAckMsgDic, built in InitReqAckMsgDic; HandleRecvMSG uses it to find which
	/// pending request a reply settles.
	/// </summary>
	public Dictionary<ushort, ushort> ackReqMsgDic = new Dictionary<ushort, ushort> ();

	void Start()
	{
        // The reply tables are filled here, so no request is tracked as pending until Start has
        // run.
        InitReqAckMsgDic();
	}
    
    void Update()
    {
        //取得网络连接变化状态
        curInternetReachability = Application.internetReachability;

		// The socket is pumped before ShowNetLoading runs, so any reply processed this frame is
		// already reflected in reqMsgDic.
		mNetSocket.Run();
		ShowNetLoading();
	}

	public void SendProtocolToLobby(MemoryStream protoMS,ushort msgID,ushort msgType)
    {
        // Unlike the game-server path, lobby sends are neither queued nor retried here.
        if (mNetSocket != null)
        {
            mNetSocket.SendProtocolToLobby(protoMS, msgID, msgType);
        }
    }
	// Callers that hold the message id or routing kind as uint; both fit in 16 bits.
    public void SendProtocolToGS(MemoryStream protoMS, uint msgID, uint msgType)
    {
        SendProtocolToGS(protoMS, (ushort)msgID, (ushort)msgType);
    }
	//发送协议
    public void SendProtocolToGS(MemoryStream protoMS, ushort msgID, ushort msgType)
    {
        // Three outcomes are possible: the send is diverted into a reconnect on an Android network
        // change, the message is sent with optional pending tracking, or it is queued because the
        // game server is not connected.
        if (mNetSocket != null)
        {
            if (mNetSocket.IsConnectGameServer())
            {
                // A reachability change on Android stops the current send. The message is queued
                // if eligible, the connection is closed and a reconnect starts, so the send waits
                // for ReSendFailMsgQueue.
                if (Application.platform == RuntimePlatform.Android && Game.GetNetManager().curInternetReachability != Game.GetNetManager().GSUseNetWork)
                {
                    // Keep-alive, relogin and login requests are never queued, so on this path
                    // they are simply dropped.
                    if (msgID != MsgID.GSKEPPAlive_CMD
                        && msgID != MsgID.ReLogin_REQ
                        && msgID != MsgID.ReqLogin_REQ)
                    {
                        MessageItem msgItem = new MessageItem();
                        msgItem.protoMS = protoMS;
                        msgItem.msgID = msgID;
                        msgItem.msgType = msgType;
                        failMsgQueue.Enqueue(msgItem);
                    }
                    Debug.Log("SendProtocolToGS CloseGSConnect ....");
                    CloseGSConnect();

                    StartReconnect();

                    return;
                }

                //发包还未收包，需缓存一份
                if (reqAckMsgDic.ContainsKey(msgID) && !reqMsgDic.ContainsKey(msgID))
                {
                    // Only ids listed in reqAckMsgDic are cached, and only when none is already
                    // pending. Resending an entry from reqMsgDic therefore does not call Add twice
                    // with the same key, which would throw.
                    MessageItem msgItem = new MessageItem();
                    msgItem.protoMS = protoMS;
                    msgItem.msgID = msgID;
                    msgItem.msgType = msgType;
                    reqMsgDic.Add(msgID, msgItem);
                }

                // When the socket reports a failed send, the pending entry is removed and the
                // message moves to failMsgQueue instead, so it is never held in both places.
                if (!mNetSocket.SendProtocolToGS(protoMS, msgID, msgType))
                {
                    if (reqMsgDic.ContainsKey(msgID))
                    {
                        reqMsgDic.Remove(msgID);
                    }

                    if (msgID != MsgID.GSKEPPAlive_CMD
                        && msgID != MsgID.ReLogin_REQ
                        && msgID != MsgID.ReqLogin_REQ)
                    {
                        MessageItem msgItem = new MessageItem();
                        msgItem.protoMS = protoMS;
                        msgItem.msgID = msgID;
                        msgItem.msgType = msgType;
                        failMsgQueue.Enqueue(msgItem);
                    }
                }
            }
            else
            {
                // Without a game-server connection the message is only queued; no send is
                // attempted and no reconnect is started here.
                if (msgID != MsgID.GSKEPPAlive_CMD
                    && msgID != MsgID.ReLogin_REQ
                    && msgID != MsgID.ReqLogin_REQ)
                {
                    MessageItem msgItem = new MessageItem();
                    msgItem.protoMS = protoMS;
                    msgItem.msgID = msgID;
                    msgItem.msgType = msgType;
                    failMsgQueue.Enqueue(msgItem);
                }
            }
        }
    }

    public void ReSendFailMsgQueue()
    {
        if (reqMsgDic.Count > 0)
        {
            // Pending requests are replayed first, iterating a copy because a failed resend
            // removes entries from reqMsgDic during the loop.
            foreach (MessageItem item in new List<MessageItem>(reqMsgDic.Values))
            {
                SendProtocolToGS(item.protoMS, item.msgID, item.msgType);
            }
        }

        if (failMsgQueue.Count > 0)
        {
            // Runs exactly the count taken at the start. If 3 messages are queued and the socket
            // is still down, each is dequeued and re-queued once, and the loop ends with 3 still
            // queued instead of spinning.
            for (int n = failMsgQueue.Count; n > 0; n--)
            {
                MessageItem msgItem = failMsgQueue.Dequeue();
                SendProtocolToGS(msgItem.protoMS, msgItem.msgID, msgItem.msgType);
            }
        }
    }

    public void Reset()
    {
        if (keepAliveCoroutine != null)
        {
            // Stops by name, matching the string form used in StartKeepAlive.
            StopCoroutine("GSKeepAlive");
            keepAliveCoroutine = null;
        }

        if (reconnetCoroutine != null)
        {
            StopCoroutine(reconnectGS());
            reconnetCoroutine = null;
            // Clearing the flag lets a later StartReconnect start a new attempt.
            isReconnecting = false;
        }

        // Both collections are emptied before the connections close, so ShowNetLoading returns to
        // its idle branch on the next frame.
        failMsgQueue.Clear();
        reqMsgDic.Clear();
        Debug.Log("Reset  CloseGSConnect");
        CloseGSConnect();
		CloseLobbyConnect();
    }

    public void ShowNetLoading()
    {
        // While anything is pending or unsent, notification 1245185 is sent with true every frame
        // and the elapsed time grows. It is reset only when both collections are empty, so time
        // accumulates across different messages.
        if(reqMsgDic.Count > 0 || failMsgQueue.Count > 0)
        {
            Facade.Instance.SendNotification(1245185, true);

            loadingTime += Time.deltaTime;
            // Worked timeline: past 20 s with retryTimes 0, the first reconnect runs and
            // retryTimes becomes 1. Past 40 s the second reconnect runs. Past 60 s everything
            // pending is dropped, the counters reset and GameServerProxy.BackToLobby is called.
            if (loadingTime > MAX_LOADING_TIME * 1.0f/3.0f && retryTimes == 0)
            {
                CloseGSConnect();
                StartReconnect();

                retryTimes++;
            }
            if (loadingTime > 40f && retryTimes == 1)
            {
                CloseGSConnect();
                StartReconnect();

                retryTimes++;
            }
            if (loadingTime > MAX_LOADING_TIME)
            {
                retryTimes = 0;
                reqMsgDic.Clear();
                failMsgQueue.Clear();
                loadingTime = 0f;
                GameServerProxy gsProxy = Facade.Instance.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                gsProxy.BackToLobby();
            }
        }
        else
        {
            // With nothing outstanding, the retry counter and timer restart from zero and 1245185
            // is sent with false every frame.
            retryTimes = 0;
            loadingTime = 0f;
            Facade.Instance.SendNotification(1245185, false);
        }
    }

    Coroutine keepAliveCoroutine;

    /// <summary>
    /// 开始心跳包任务
    /// </summary>
    public void StartKeepAlive()
    {
        // Any running chain is stopped first, so only one keep-alive chain is active after this
        // call.
        if (keepAliveCoroutine != null)
        {
            StopCoroutine("GSKeepAlive");
            keepAliveCoroutine = null;
        }

        keepAliveCoroutine = StartCoroutine("GSKeepAlive");
    }
    /// <summary>
    /// 协程函数，只发送心跳包
    /// </summary>
    public IEnumerator GSKeepAlive()
    {
        // The first keep-alive goes out immediately. After keepAliveGapTime (30 s), StartKeepAlive
        // launches a fresh coroutine, giving one keep-alive every 30 seconds until Reset stops it.
        GameServerProxy serverProxy = Facade.Instance.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
        serverProxy.SendKeepAlive();
        yield return new WaitForSeconds(keepAliveGapTime);
        StartKeepAlive();
    }
	private float keepAliveGapTime = 30f;

	void OnDestroy ()
	{
		// Both connections are closed when the component is destroyed; the pending and failed
		// collections are not cleared here.
		mNetSocket.CloseLobby();
		mNetSocket.CloseGameServer();
	}

	#endregion

	//支持域名解析
	string GetHostAddresses(string hostname, string defaultIP)
	{
		string ipaddr = string.Empty;
		try
		{
			// Returns the first resolved address as a string. HostNotFound falls back to
			// defaultIP, and any other socket error leaves the result empty.
			IPAddress[] ipaddrs= Dns.GetHostAddresses(hostname);
			ipaddr = ipaddrs[0].ToString();
		}catch(SocketException exception){
			// 开发环境可能不能ping通, 所以采用硬编码ip地址
			if(exception.SocketErrorCode == SocketError.HostNotFound)
			{
				ipaddr = defaultIP;
			}
		}
		return ipaddr;
	}

    /// <summary>
    /// 初始化发包收包对应map
    /// </summary>
    public void InitReqAckMsgDic()
    {
        // Clearing first lets this run again without Add throwing on existing keys.
        reqAckMsgDic.Clear();

        // Each entry pairs a request id with its reply id. Most replies are the request plus one,
        // as with 45319 and 45320, but some are not, such as 4764 with 12361 and 46345 with 46352.
        reqAckMsgDic.Add(4764, 12361);
        reqAckMsgDic.Add(4772, 12368);
        reqAckMsgDic.Add(4773, 12369);
        reqAckMsgDic.Add(45319, 45320);
        reqAckMsgDic.Add(45315, 45316);
        reqAckMsgDic.Add(45317, 45318);
        reqAckMsgDic.Add(45825, 45826);
        reqAckMsgDic.Add(45831, 45832);
        reqAckMsgDic.Add(52022, 52023);
        reqAckMsgDic.Add(61957, 61958);
        reqAckMsgDic.Add(61963, 61964);
        reqAckMsgDic.Add(46081, 46082);
        reqAckMsgDic.Add(46083, 46084);
        reqAckMsgDic.Add(46085, 46086);
        reqAckMsgDic.Add(46087, 46088);
        reqAckMsgDic.Add(47361, 47362);
        reqAckMsgDic.Add(47363, 47364);
        reqAckMsgDic.Add(47365, 47366);
        reqAckMsgDic.Add(47367, 47368);
        reqAckMsgDic.Add(45321, 45322);
        reqAckMsgDic.Add(45323, 45324);
        reqAckMsgDic.Add(47617, 47618);
        reqAckMsgDic.Add(47619, 47620);
        reqAckMsgDic.Add(45829, 45830);
        reqAckMsgDic.Add(46337, 46338);
        reqAckMsgDic.Add(46339, 46340);
        reqAckMsgDic.Add(46341, 46342);
        reqAckMsgDic.Add(46343, 46344);
        reqAckMsgDic.Add(46345, 46352);
        reqAckMsgDic.Add(48385, 48386);
        reqAckMsgDic.Add(48387, 48388);
        reqAckMsgDic.Add(48129, 48130);
        reqAckMsgDic.Add(48133, 48134);
        reqAckMsgDic.Add(48135, 48136);
        reqAckMsgDic.Add(48137, 48138);
        reqAckMsgDic.Add(48897, 48898);
        reqAckMsgDic.Add(48899, 48900);
        reqAckMsgDic.Add(48901, 48902);
        reqAckMsgDic.Add(48903, 48904);
        reqAckMsgDic.Add(48905, 48906);
        reqAckMsgDic.Add(48907, 48908);
        reqAckMsgDic.Add(48911, 48912);
        reqAckMsgDic.Add(48913, 48914);
        reqAckMsgDic.Add(48917, 48918);
        reqAckMsgDic.Add(48919, 48920);
        reqAckMsgDic.Add(48645, 48646);
        reqAckMsgDic.Add(48655, 48656);
        reqAckMsgDic.Add(48653, 48654);
        reqAckMsgDic.Add(48651, 48652);
        reqAckMsgDic.Add(49665, 49666);
        reqAckMsgDic.Add(49667, 49668);
        reqAckMsgDic.Add(49669, 49670);
        reqAckMsgDic.Add(49921, 49922);
        reqAckMsgDic.Add(49923, 49924);
        reqAckMsgDic.Add(46849, 46850);
        reqAckMsgDic.Add(46851, 46852);
        reqAckMsgDic.Add(46853, 46854);
        reqAckMsgDic.Add(46855, 46856);
        reqAckMsgDic.Add(46857, 46858);
        reqAckMsgDic.Add(51715, 51716);
        reqAckMsgDic.Add(51713, 51714);
        reqAckMsgDic.Add(50689, 50690);
        reqAckMsgDic.Add(50691, 50692);
        reqAckMsgDic.Add(50693, 50694);
        reqAckMsgDic.Add(50695, 50696);
        reqAckMsgDic.Add(50697, 50698);
        reqAckMsgDic.Add(50945, 50946);
        reqAckMsgDic.Add(50947, 50948);
        reqAckMsgDic.Add(50949, 50950);
        reqAckMsgDic.Add(50179, 50180);
        reqAckMsgDic.Add(50191, 50192);
        reqAckMsgDic.Add(50193, 50194);
        reqAckMsgDic.Add(50195, 50196);
        reqAckMsgDic.Add(50183, 50184);
        reqAckMsgDic.Add(45573, 45574);
        reqAckMsgDic.Add(45575, 45576);
        reqAckMsgDic.Add(50185, 50186);
        reqAckMsgDic.Add(50187, 50188);
        reqAckMsgDic.Add(50189, 50190);
        reqAckMsgDic.Add(50433, 50434);
        reqAckMsgDic.Add(50437, 50438);
        reqAckMsgDic.Add(51457, 51458);
        reqAckMsgDic.Add(51459, 51460);
        reqAckMsgDic.Add(51461, 51462);
        reqAckMsgDic.Add(51463, 51464);
        reqAckMsgDic.Add(51201, 51202);
        reqAckMsgDic.Add(51203, 51204);
        reqAckMsgDic.Add(51205, 51206);
        reqAckMsgDic.Add(51207, 51208);
        reqAckMsgDic.Add(51209, 51210);
        reqAckMsgDic.Add(51969, 51970);
        reqAckMsgDic.Add(51971, 51972);
        reqAckMsgDic.Add(51973, 51974);
        reqAckMsgDic.Add(51975, 51976);
        reqAckMsgDic.Add(51977, 51978);
        reqAckMsgDic.Add(51979, 51980);
        reqAckMsgDic.Add(51981, 51982);
        reqAckMsgDic.Add(51983, 51984);
        reqAckMsgDic.Add(51985, 51986);
        reqAckMsgDic.Add(51987, 51988);
        reqAckMsgDic.Add(51989, 51990);
        reqAckMsgDic.Add(51991, 51992);
        reqAckMsgDic.Add(52012, 52013);
        reqAckMsgDic.Add(51994, 51995);
        reqAckMsgDic.Add(52014, 52015);
        reqAckMsgDic.Add(52004, 52005);
        reqAckMsgDic.Add(52006, 52007);
        reqAckMsgDic.Add(52008, 52009);
        reqAckMsgDic.Add(52010, 52011);
        reqAckMsgDic.Add(51996, 51997);
        reqAckMsgDic.Add(51998, 51999);
        reqAckMsgDic.Add(52002, 52003);
        reqAckMsgDic.Add(52018, 52019);
        reqAckMsgDic.Add(52020, 52021);
        reqAckMsgDic.Add(52737, 52738);
        reqAckMsgDic.Add(52739, 52740);
        reqAckMsgDic.Add(52742, 52743);
        reqAckMsgDic.Add(52744, 52745);
        reqAckMsgDic.Add(53249, 53250);
        reqAckMsgDic.Add(47624, 47625);
        reqAckMsgDic.Add(45833, 45834);
        reqAckMsgDic.Add(53773, 53774);
        reqAckMsgDic.Add(53775, 53776);
        reqAckMsgDic.Add(56065, 56066);
        reqAckMsgDic.Add(56069, 56070);
        reqAckMsgDic.Add(56090, 56091);
        reqAckMsgDic.Add(56092, 56093);
        reqAckMsgDic.Add(56098, 56099);
        reqAckMsgDic.Add(56100, 56101);
        reqAckMsgDic.Add(56102, 56103);
        reqAckMsgDic.Add(56104, 56105);
        reqAckMsgDic.Add(56108, 56109);
        reqAckMsgDic.Add(56116, 56117);
        reqAckMsgDic.Add(56118, 56119);
        reqAckMsgDic.Add(53505, 53515);
        reqAckMsgDic.Add(53506, 53507);
        reqAckMsgDic.Add(53508, 53509);
        reqAckMsgDic.Add(53510, 53511);
        reqAckMsgDic.Add(53512, 53513);
        reqAckMsgDic.Add(53516, 53517);
        reqAckMsgDic.Add(53763, 53764);
        reqAckMsgDic.Add(53765, 53766);
        reqAckMsgDic.Add(48391, 48392);
        reqAckMsgDic.Add(58113, 58114);
        reqAckMsgDic.Add(53255, 53256);
        reqAckMsgDic.Add(53257, 53258);
        reqAckMsgDic.Add(54529, 54530);
        reqAckMsgDic.Add(54533, 54534);
        reqAckMsgDic.Add(54535, 54536);
        reqAckMsgDic.Add(55382, 55383);
        reqAckMsgDic.Add(55384, 55385);

        ackReqMsgDic.Clear();
        // The reverse table is built from the finished forward table; Add throws if two requests
        // share the same reply id. For example, 53505 with 53515 yields ackReqMsgDic[53515] =
        // 53505.
        foreach (KeyValuePair<ushort, ushort> pair in reqAckMsgDic)
        {
            ackReqMsgDic.Add(pair.Value, pair.Key);
        }
    }
}
