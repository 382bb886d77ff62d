/*
 * Runs the login flow as a notification-driven window. On open it finds its child panels, hides
 * them, starts the login music, requests the login notice and initializes the SDK. After an
 * account is confirmed it fetches the server list. EnterGameSendProtocol then either checks for
 * and downloads resource updates or sends the lobby login. The lobby reply gives a game server
 * address to connect to, and the game-login reply leads to the main scene or to new-player setup.
 * Failures end in TipsLoginGameFail, whose retry button runs EnterGameSendProtocol again.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System.Net;
using SanGuo.Protocol;
using OneBuf.Meta;

public class LoginWnd : BaseWnd 
{
	/// <summary>
	/// Seconds Update waits after a lobby login is sent before it calls TipsLoginGameFail.
	/// </summary>
	const float LOGIN_TOTAL_TIME_DOWN = 30f;
	public static string NAME = "LoginWnd";
	/// <summary>
	/// Static, so the chosen server id outlives this window instance. -1 means no server chosen,
	/// and SaveServerId will not store it.
	/// </summary>
	public static int selectedServer = -1;
    public static string serverSaveKey = "lastLoginServerId";
	
	/// <summary>
	/// The three child panels GotoWnd can switch between. The last one shown is kept in
	/// currentLoginWnd.
	/// </summary>
	public enum ELoginWnds
    {
        ELW_LOGIN,
        ELW_ACCOUNT,
        ELW_SERVER_SELECT,
    }

    public LoginWndComponent loginComp;
	public ServerSelectWndComponent serverSelectComp;
	public AccountWndComponent accountWndComp;
	public GameObject loginConnect;
	public GameObject tipsWnd;
    public ResUpdateWndComponent resUpdateComp;
    public ELoginWnds currentLoginWnd;

    /// <summary>
    /// Fetches GameLobbyProxy from the facade on first use and caches it. A null lookup is tried
    /// again on the next access.
    /// </summary>
    protected GameLobbyProxy LobbyProxy
    {
    	get
    	{
    		if (mLobbyProxy == null) 
    		{
    			mLobbyProxy = Facade.RetrieveProxy( GameLobbyProxy.NAME ) as GameLobbyProxy;
    		}
    		return mLobbyProxy;
    	}
    }

    private GameLobbyProxy mLobbyProxy = null;
	/// <summary>
	/// Notification ids returned by ListNotificationInterests. Every id here has a case in
	/// HandleNotification, though the two connect-success cases do nothing.
	/// </summary>
	private List<int> mListNotification = new List<int>()
	{
		(int)ENotify.NETMSGDEFINE_LOGINLOBBY,
		(int)ENotify.NETMSGDEFINE_REGISTERACCOUNT_LOBBY,
		(int)ENotify.NOTIFYMGR_CONNECTEVENT_LOBBY_SUCCESS,
		(int)ENotify.NETMSGDEFINE_LOGINGAME,
		(int)ENotify.NOTIFYMGR_CONNECTEVENT_GAME_SUCCESS,
		(int)ENotify.LOGIN_NET_SERVERLIST_SUCCESS,
		(int)ENotify.LOGIN_NET_SERVERLIST_FAIL,
		(int)ENotify.LOGIN_NET_SERVERNOTICE_SUCCESS,
		(int)ENotify.LOGIN_SHOW_ACCOUNT,
		(int)ENotify.LOGIN_ACCOUNT_OK,
		(int)ENotify.LOGIN_LOGOUT_SUCCESS,
		(int)ENotify.LOGIN_NET_CONNECT_FAIL_GAME,
		(int)ENotify.LOGIN_NET_CONNECT_FAIL_LOBBY,
		(int)ENotify.LOGIN_RES_UPDATE_PROGRESS,
		(int)ENotify.LOGIN_RES_UPDATE_SUCCESS,
		(int)ENotify.LOGIN_RES_UPDATE_ERROR,
		(int)ENotify.LOGIN_RES_UPDATE_RESTART,
		(int)ENotify.LOGIN_RES_UPDATE_RESTART_RELOGIN,
	};
	/// <summary>
	/// Login timeout state. EnterGameSendProtocol sets loginTimeDown when it sends the lobby login,
	/// and a successful lobby ack or TipsLoginGameFail clears it. loginCurTime adds up seconds
	/// while it is set.
	/// </summary>
	bool loginTimeDown = false;
	float loginCurTime = 0;


	//------------------------------------------------------------------------
	public override IList<int> ListNotificationInterests()
	{
		return mListNotification;
	}

	//------------------------------------------------------------------------
	protected override void OnOpen(object transData)
	{
		// AddReference must run before DisableAllComponent, because that method dereferences the
		// panel fields AddReference fills in.
		base.OnOpen(transData);
		AddReference();
		DisableAllComponent();
		Game.GetAudioManager().PlayBackgroundMusic(EBaseMusic.EBM_LOGIN);
		ReqLoginNoticeInfo();
		Game.GetSDKProxy().Init();
	}

	public override void Update()
	{
		base.Update();

		// 计时器, 只在 “登陆中” 状态才计时. 
		// 超过 LOGIN_TOTAL_TIME_DOWN 后未收到协议, 则关闭状态, 重置按钮.
		if( loginTimeDown == true)
		{
			// Example: at 60 fps each frame adds about 0.0167, so the timeout trips after roughly
			// 1800 frames. TipsLoginGameFail clears loginTimeDown, so it trips once per attempt.
			loginCurTime += Time.deltaTime;
			if( loginCurTime >= LOGIN_TOTAL_TIME_DOWN)
			{
				TipsLoginGameFail();
			}
		}
	}

	void SetLoginConnectLabel(string key)
	{
		// The overlay text goes into the first UILabel found under loginConnect.
		UILabel label = loginConnect.GetComponentInChildren<UILabel>();
		if( label != null)
		{
			label.text = Game.GetLanguageByKey(key);
		}
	}

	//------------------------------------------------------------------------
	void ReqServerList()
	{
		// The login panel is hidden and the connecting overlay shown while the list is requested.
		// The result arrives as LOGIN_NET_SERVERLIST_SUCCESS or LOGIN_NET_SERVERLIST_FAIL.
		loginComp.gameObject.SetActive(false);
		loginConnect.SetActive(true);
		SetLoginConnectLabel("LoginUI0040");
		ServerListProxy serverListProxy = Facade.RetrieveProxy(ServerListProxy.NAME) as ServerListProxy;
		if (serverListProxy != null)
		{
			serverListProxy.ReqServerList();
		}
	}

	void ReqLoginNoticeInfo()
	{
		ServerListProxy serverListProxy = Facade.RetrieveProxy(ServerListProxy.NAME) as ServerListProxy;
		if (serverListProxy != null)
		{
			serverListProxy.ReqLoginNotice();
		}
	}

	/// <summary>
	/// Handles a received server list. It preselects the server from GetLastestServer if that
	/// returns one, and otherwise keeps the current selectedServer. It then shows the login panel
	/// for that server and greets the user by nickname, or by userID when the nickname is empty.
	/// </summary>
	public void GetServerListBack()
	{
		//Load the last selected server
		ServerListProxy serverListProxy = Facade.RetrieveProxy(ServerListProxy.NAME) as ServerListProxy;
		DBServerData serverData = serverListProxy.GetLastestServer();
		if( serverData != null)
		{
			selectedServer = serverData.ServerID;
		}
		// GotoWnd hides all panels and activates loginComp, so the returned component is loginComp
		// itself.
		LoginWndComponent loginWndComponent = GotoWnd(ELoginWnds.ELW_LOGIN) as LoginWndComponent;
		loginWndComponent.SetWelcomeInfo(selectedServer);
		if (string.IsNullOrEmpty(Game.GetSDKProxy().nickName))
		{
			loginComp.SetWelcomeNickName(Game.GetSDKProxy().userID);
		}
		else
		{
			loginComp.SetWelcomeNickName(Game.GetSDKProxy().nickName);
		}

		loginComp.gameObject.SetActive(true);
		// The server-list button is enabled here, once a list exists.
		loginComp.canClickServerList = true;
		loginConnect.SetActive(false);
	}

	//------------------------------------------------------------------------
	protected override void OnClose()
	{
		base.OnClose();
	}

	//------------------------------------------------------------------------
	void AddReference()
	{
		// Each inspector-assigned reference is kept, and only null ones are looked up by child
		// name under the window root. A child name that does not match makes the chained
		// GetComponent call throw NullReferenceException.
		if (null == loginComp)
		{
			loginComp = WndRootGameobject.transform.Find("LoginWnd").GetComponent<LoginWndComponent>();
		}
		if (null == accountWndComp)
		{
			accountWndComp = WndRootGameobject.transform.Find("AccountWnd").GetComponent<AccountWndComponent>();
		}
		if (null == serverSelectComp)
		{
			serverSelectComp = WndRootGameobject.transform.Find("SeverSelectWnd").GetComponent<ServerSelectWndComponent>();
		}
		if (null == loginConnect)
		{
			loginConnect = WndRootGameobject.transform.Find("loginConnect").gameObject;
		}
		if (null == tipsWnd)
		{
			tipsWnd = WndRootGameobject.transform.Find("TipsWnd").gameObject;
		}
		if (null == resUpdateComp)
		{
			resUpdateComp = WndRootGameobject.transform.Find("ResUpdateWnd").GetComponent<ResUpdateWndComponent>();
		}
	}

	public void SaveServerId()
	{
		// Called from HandleAckMsgLogin_Lobby after a successful lobby login, so only a server
		// that was actually logged into is remembered.
		if( selectedServer != -1)
		{
			PlayerPrefs.SetInt(serverSaveKey, selectedServer);
			PlayerPrefs.Save();
		}
	}

	void DisableAllComponent()
	{
		// tipsWnd and loginConnect are left alone, so an open prompt or connecting overlay stays
		// visible across panel switches.
		loginComp.gameObject.SetActive(false);
		accountWndComp.gameObject.SetActive(false);
		serverSelectComp.gameObject.SetActive(false);
		resUpdateComp.gameObject.SetActive(false);
	}

    public MonoBehaviour GotoWnd(ELoginWnds nextWnd)
    {
        MonoBehaviour newWnd = null;
        // Panels are mutually exclusive: all four are hidden, then only the requested one is
        // shown. resUpdateComp has no enum value, so this class shows it directly rather than
        // through GotoWnd.
        DisableAllComponent();
        switch (nextWnd)
        {
            case ELoginWnds.ELW_LOGIN:
                newWnd = loginComp;
                break;
            case ELoginWnds.ELW_ACCOUNT:
                newWnd = accountWndComp;
                break;
            case ELoginWnds.ELW_SERVER_SELECT:
            {
                newWnd = serverSelectComp;
            }
            break;
        }
        currentLoginWnd = nextWnd;
        // A value outside the three cases leaves newWnd null, and this dereference then throws.
        newWnd.gameObject.SetActive(true);
        
        return newWnd;
    }
	
	// excution in the LobbyGame
    // restul : true go on loging Game
    bool LoginLobbyError(LobbyError  error)
	{
        // The return value decides whether HandleAckMsgLogin_Lobby goes on to parse the ack and
        // connect to the game server. It is true for plain success and for success after kicking
        // another device. Failure codes show the retry prompt, some with an extra notice. A
        // missing user starts registration, and its reply sends the login again. A login already
        // in progress returns false without touching the timer or the UI.
        switch (error)
        {
            case LobbyError.ERROR_LOGIN_RESID_SUCCESS:
                break;

            case LobbyError.ERROR_LOGIN_RESID_SUCCESS_KICKOTHER:
                {
                    Debug.Log("Kicked another device login!");
                    return true;
                }
            case LobbyError.ERROR_LOGIN_RESID_USER_NOTEXIST:
                {
                    // The reply is handled in HandleAckMsgRegisterAccount_Lobby, which sends the
                    // lobby login again with the same server and credentials.
                    SendRegistAccountLobby(Game.GetSDKProxy().userID, Game.GetSDKProxy().password, "", "", "");
                    return false;
                }
            case LobbyError.ERROR_LOGIN_RESID_PWD_ERROR:
                {
                    TipsLoginGameFail();
                    SendNotification((int)ENotify.ECommon_ShowSystemNotice, Game.GetLanguageByKey("LoginUI0002"));
                    return false;
                }
            case LobbyError.ERROR_LOGIN_RESID_SYSTEM:
                {
                    TipsLoginGameFail();
					SendNotification((int)ENotify.ECommon_ShowSystemNotice, Game.GetLanguageByKey("LoginUI0003"));
                    return false;
                }
            case LobbyError.ERROR_LOGIN_RESID_GAME_SERVER_STOP:
                {
                    TipsLoginGameFail();
                    return false;
                }
            case LobbyError.ERROR_LOGIN_RESID_ACCOUT_FORBID:
                {
                    TipsLoginGameFail();
                    SendNotification((int)ENotify.ECommon_ShowSystemNotice, Game.GetLanguageByKey("LoginUI0006"));
                    return false;
                }
            case LobbyError.ERROR_LOGIN_RESID_ACCOUT_BINDIP:
                {
                    TipsLoginGameFail();
                    SendNotification((int)ENotify.ECommon_ShowSystemNotice, Game.GetLanguageByKey("LoginUI0007"));
                    return false;
                }
            case LobbyError.ERROR_LOGIN_RESID_LOGINING:
                return false;

            default:
            {
                    if( error != LobbyError.ERROR_LOGIN_RESID_SUCCESS && error != LobbyError.ERROR_LOGIN_RESID_SUCCESS_KICKOTHER)
                    {
                        TipsLoginGameFail();
                        return false;
                    }
            }
            break;
        }
        return true;
    }

	//------------------------------------------------------------------------
	void HandleAckMsgLogin_Lobby(NetEventData data)
	{
        Debug.Log("HandleAckMsgLoginLobby" + data.head.uMsgErrno);

        if (LoginLobbyError((LobbyError)data.head.uMsgErrno))
        {
			SaveServerId();
			loginTimeDown = false;
            // Only the first data.len bytes of data.buf belong to the message. The stream is
            // rewound so the deserializer reads from its start.
            MemoryStream ms = new MemoryStream();
            ms.Write(data.buf, 0, data.len);
            ms.Seek(0, SeekOrigin.Begin);

            ProtocolSerializer serializer = new ProtocolSerializer();
            NLAckMsgLoginLobby loginAck = new NLAckMsgLoginLobby();
            loginAck = serializer.Deserialize(ms, null, typeof(NLAckMsgLoginLobby)) as NLAckMsgLoginLobby;

            GameServerProxy serverProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
            if (serverProxy != null)
            {
                // The game server proxy keeps the user id, key and session id from the ack, to be
                // used when logging into the game server.
                serverProxy.UserID = loginAck.userID;
                serverProxy.UserKey = loginAck.userKey;
                serverProxy.SessionID = loginAck.sessionID;
            }

            // The same address is stored on the net manager and passed in string form to
            // ConnectToGameServer. The lobby connection is closed once the game connection has
            // been started.
            IPAddress serverIP = new IPAddress(loginAck.gameServerIP);
            Debug.Log("Game server ip:" + loginAck.gameServerIP + " -- " + serverIP.ToString());
            Debug.Log("Game server port:" + loginAck.gameServerPort);
            Game.GetNetManager().GameServerIp = serverIP;
            Game.GetNetManager().GameServerPort = loginAck.gameServerPort;
            Game.GetNetManager().ConnectToGameServer(serverIP.ToString(), loginAck.gameServerPort);

            Game.GetNetManager().CloseLobbyConnect();
        }
    }

    void HandleAckMsgRegisterAccount_Lobby(NetEventData data)
    {
        Debug.Log("HandleAckMsgRegisterAccount_Lobby");

        // The system error is tested first and returns, so it never reaches the retry branch.
        // Success and user-already-exists both mean the account now exists, so the lobby login is
        // sent again. Any other code ends the attempt with the retry prompt.
        if( data.head.uMsgErrno == (uint)LobbyError.ERROR_REGIST_RESID_SYSTEM)
        {
			SendNotification((int)ENotify.ECommon_ShowSystemNotice, Game.GetLanguageByKey("LoginUI0003"));
            TipsLoginGameFail();
            Debug.Log("系统出错");
            return;
        }

        if (data.head.uMsgErrno == (uint)LobbyError.ERROR_REGIST_RESID_SUCCESS ||
            data.head.uMsgErrno == (uint)LobbyError.ERROR_REGIST_RESID_USER_EXIST)
        {
            SendLoginLobby((uint)selectedServer, Game.GetSDKProxy().userID, Game.GetSDKProxy().password);
        }
        else
        {
            Debug.LogError("Unhandled error, error code : " + data.head.uMsgErrno);
            TipsLoginGameFail();
        }
    }

	void HandleAckLoginGame(NetEventData data)
	{
		Debug.Log("HandleAckLoginGame");
		if( data == null)
		{
			return;
		}

		PlayerProxy playerData = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
		// The two success codes are tested separately. A returning player gets this window's panel
		// raised to depth 1000 and its child panels re-sorted from that depth, then the main scene
		// opens. A first login records the NEW_USER tutorial step and plays either the prologue
		// battle or role selection. Other codes change nothing here.
		if( data.head.uMsgErrno == (uint)LoginError.ERROR_LOGINGAME_RESID_SUCCESS)
		{
			UIPanel ui = WndRootGameobject.GetComponent<UIPanel>();
			ui.depth = 1000;
			AllPanelReSortDepth allPanelReSortDepth = WndRootGameobject.GetComponent<AllPanelReSortDepth>();
			if( allPanelReSortDepth != null)
			{
				allPanelReSortDepth.ReSortPanelDepth(ui.depth);
			}

			Debug.Log("ERROR_LOGINGAME_RESID_SUCCESS ");
			loginComp.gameObject.SetActive(false);
			Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
			Game.GetScenesManager().ChangeScene( MainScene.NAME, null);
			playerData.isNewUser = false;
		}

		if( data.head.uMsgErrno == (uint)LoginError.ERROR_LOGINGAME_RESID_SUCCESS_FIRST)
		{
			Debug.Log("ERROR_LOGINGAME_RESID_SUCCESS_FIRST ");
			loginComp.gameObject.SetActive(false);

			// Begin and completed are sent back to back for NEW_USER. ToString("G") yields the
			// enum member name.
			TDGAMission.OnBegin(GuideWnd.GUIDE_STEP.NEW_USER.ToString("G"));
			TDGAMission.OnCompleted(GuideWnd.GUIDE_STEP.NEW_USER.ToString("G"));
			
			// 角色创建前的埋点
			Game.GetSDKProxy().TJUserInfo_Registuser();

			if( Game.Instance().prologue)
			{
				BattleScene battleScene = Game.GetScenesManager().GetBattleScene();
				battleScene.PlayPrologue();
			}
			else// 这边是选择主角那里了。
			{
				Game.GetUIManager().CloseAllWndExceptTop();

				SelectRoleMainLogic srml = SelectRoleMainLogic.CreateSelectRole();
				srml.InitSelectRole();
			}
			playerData.isNewUser = true;
		}

	}

	public void TipsLoginGameFail()
	{
		// Stops the timeout so Update no longer calls this method. It then picks an offline or a
		// generic message by reachability and shows a prompt whose OK runs EnterGameSendProtocol
		// again and then hides the prompt. The lobby connection is closed every time.
		loginTimeDown = false;
		loginCurTime = 0;
		string label = string.Empty;
		if( Application.internetReachability == NetworkReachability.NotReachable)
		{
			label = Game.GetLanguageByKey("LoginUI0045");
		}
		else
		{
			label = Game.GetLanguageByKey("LoginUI0044");
		}
		ShowCenterTips(label, delegate(GameObject go)
		{   // 点 登 陆 按 钮
			EnterGameSendProtocol();
			tipsWnd.gameObject.SetActive(false);
		});
		
		Game.GetNetManager().CloseLobbyConnect();
	}
	
	/// <summary>
	/// Order of checks when userID and password are both set: offline fails at once; no finished
	/// update check starts one; no pending update entries sends the lobby login and starts the
	/// timeout; pending updates download at once on a local-area network or below the size
	/// threshold, and otherwise ask first. Without credentials, a third-party SDK opens its own
	/// login. With neither, nothing happens.
	/// </summary>
	public void EnterGameSendProtocol()
	{
		// 先发协议
		if (!string.IsNullOrEmpty(Game.GetSDKProxy().userID) && !string.IsNullOrEmpty(Game.GetSDKProxy().password))
		{
			if( Application.internetReachability == NetworkReachability.NotReachable)
			{
				TipsLoginGameFail();
			}
			else // 完成资源更新才会进入这里
			if (Game.GetResourceManager().hasCheckUpdate)
			{
				if (Game.GetResourceManager().updateDataInfoDic.Count == 0)
				{
					loginTimeDown = true;
					loginCurTime = 0;
					loginConnect.gameObject.SetActive(true);
					SetLoginConnectLabel("LoginUI0043");
					Game.GetNetManager().ResetLobbyMsgQuenue();
					SendLoginLobby((uint)selectedServer, Game.GetSDKProxy().userID, Game.GetSDKProxy().password);
				}
				else
				// 直接进入资源更新界面
				if( Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
				{
					loginComp.gameObject.SetActive(false);
					resUpdateComp.gameObject.SetActive(true);
					resUpdateComp.updateDescLabel.text = Game.GetLanguageByKey("LoginUI0047");
					tipsWnd.SetActive(false);
					Game.GetResourceManager().StartUpdate();
				}
				else
				if( Game.GetResourceManager().totalSize < 3145728)
				{
					loginComp.gameObject.SetActive(false);
					resUpdateComp.gameObject.SetActive(true);
					resUpdateComp.updateDescLabel.text = Game.GetLanguageByKey("LoginUI0047");
					tipsWnd.SetActive(false);
					Game.GetResourceManager().StartUpdate();
				}
				else
				{   // Kb转Mb要除1024.
					string label = Game.GetLanguageByKeyValue("LoginUI0050", new object[] {Game.GetResourceManager().totalSize / 1024.0f});
					ShowCenterTips(label, 
						delegate(GameObject go)
						{   // 点确定，就进入资源重下界面
							loginComp.gameObject.SetActive(false);
							resUpdateComp.gameObject.SetActive(true);
							resUpdateComp.updateDescLabel.text = Game.GetLanguageByKey("LoginUI0047");
							tipsWnd.SetActive(false);
							Game.GetResourceManager().StartUpdate();
						},
						delegate(GameObject go)
						{	// 点取消， 返回登陆界面
							loginComp.gameObject.SetActive(true);
							resUpdateComp.gameObject.SetActive(false);
							tipsWnd.SetActive(false);
						});
				}
			}
			else
			{
				// No update check has finished yet, so one is started while the update panel shows
				// its checking text.
				loginComp.gameObject.SetActive(false);
				resUpdateComp.gameObject.SetActive(true);
				resUpdateComp.updateDescLabel.text = Game.GetLanguageByKey("LoginUI0046");
				Game.GetResourceManager().CheckUpdate(true);
			}
		}
		else if (Game.GetSDKProxy().useThirdSDK)
		{
			// 去账号中心登陆
			Game.GetSDKProxy().Login();
			loginComp.gameObject.SetActive(true);
		}
	}

    //------------------------------------------------------------------------
    public override void HandleNotification (CALNEREN.Interfaces.INotification notification)
    {
        // The base handler runs before this window's own cases.
        base.HandleNotification(notification);
        switch (notification.ID)
        {
            case (int)ENotify.NETMSGDEFINE_LOGINLOBBY:
				{
					HandleAckMsgLogin_Lobby(notification.Body as NetEventData);
				}
                break;
            case (int)ENotify.NETMSGDEFINE_REGISTERACCOUNT_LOBBY:
				{
					HandleAckMsgRegisterAccount_Lobby(notification.Body as NetEventData);
				}
                break;
            case (int)ENotify.NOTIFYMGR_CONNECTEVENT_LOBBY_SUCCESS:
                break;
            case (int)ENotify.NETMSGDEFINE_LOGINGAME:
			{
				HandleAckLoginGame(notification.Body as NetEventData);
			}
                break;
            case (int)ENotify.NOTIFYMGR_CONNECTEVENT_GAME_SUCCESS:
                break;
            case (int)ENotify.LOGIN_NET_SERVERLIST_SUCCESS:
				{
					GetServerListBack();
				}
                break;
            case (int)ENotify.LOGIN_NET_SERVERLIST_FAIL:
				{
					loginConnect.gameObject.SetActive(false);
					string label = string.Empty;
					if( Application.internetReachability == NetworkReachability.NotReachable)
					{
						label = Game.GetLanguageByKey("LoginUI0042");
					}
					else
					{
						label = Game.GetLanguageByKey("LoginUI0041");
					}
					ShowCenterTips(label, 
						delegate(GameObject go)
						{    // 点击 服务器列表 按钮
							ReqServerList();
							tipsWnd.gameObject.SetActive(false);
						},
						null);
				}
                break;
			case (int)ENotify.LOGIN_NET_SERVERNOTICE_SUCCESS:
				{
				// The notice opens on its own only once a userID exists. Otherwise the
				// LOGIN_ACCOUNT_OK case opens it later if loginNoticeLoaded is still set.
				if( !string.IsNullOrEmpty(Game.GetSDKProxy().userID) )
				{
					Game.GetUIManager().OpenWnd(LoginNoticeWnd.NAME, false, false, null, EUILayer.MaxLayer);	
				}				
				}
				break;
			case (int)ENotify.LOGIN_SHOW_ACCOUNT:
				{
					// With an initialized SDK, that SDK's login is used. Otherwise the built-in
					// account panel is shown alone.
					if(Game.GetSDKProxy().sdkInit)
					{
						Game.GetSDKProxy().Login();
						loginComp.gameObject.SetActive(true);
					}
					else
					{
						DisableAllComponent();
                    	accountWndComp.gameObject.SetActive(true);
					}
				}
				break;
			case (int)ENotify.LOGIN_ACCOUNT_OK:
				{
                    loginComp.gameObject.SetActive(false);
					ReqServerList();

					ServerListProxy serverList = Facade.RetrieveProxy(ServerListProxy.NAME) as ServerListProxy;
					if( serverList.loginNoticeLoaded)
					{
						Game.GetUIManager().OpenWnd(LoginNoticeWnd.NAME, false, false, null, EUILayer.MaxLayer);
					}
				}
				break;
			case (int)ENotify.LOGIN_LOGOUT_SUCCESS:
				{
					HandleSDKLogout();
				}
				break;
			case (int)ENotify.LOGIN_NET_CONNECT_FAIL_GAME:
				{
					HandleNetConnectFail();
				}
				break;
			case (int)ENotify.LOGIN_NET_CONNECT_FAIL_LOBBY:
				{
					HandleNetConnectFail();
				}
				break;
			case (int)ENotify.LOGIN_RES_UPDATE_PROGRESS:
				{
					// Progress is ignored while the update panel is hidden.
					if( resUpdateComp.gameObject.activeSelf)
					{
                        // Body must be a boxed float, or the unboxing cast throws. The value is
                        // clamped to 0..1 for the slider, and the cast to int truncates: 0.456
                        // shows 45%.
                        float percent = (float)notification.Body;
                        if (percent < 0)
                        {
                            percent = 0;
                        }
                        if (percent > 1)
                        {
                            percent = 1;
                        }
                        resUpdateComp.slider.value = percent;

                        int p = (int)(percent * 100);
                        if (p > 100)
                        {
                            p = 100;
                        }
                        else if (p < 0)
                        {
                            p = 0;
                        }
						resUpdateComp.updateDescLabel.text = Game.GetLanguageByKey("LoginUI0047") + p.ToString() + "%";
					}
				}
				break;
			case (int)ENotify.LOGIN_RES_UPDATE_SUCCESS:
				{
					// The panel is activated here because this notice can arrive while it is
					// hidden.
					resUpdateComp.gameObject.SetActive(true);
					resUpdateComp.updateDescLabel.text = Game.GetLanguageByKey("LoginUI0051");
					resUpdateComp.ResUpdateFinish();
				}
                break;
			case (int)ENotify.LOGIN_RES_UPDATE_ERROR:
				{
					string label = Game.GetLanguageByKey("LoginUI0048");
					ShowCenterTips(label, 
						delegate(GameObject go)
						{    // 点确定, 回到登陆界面
							loginComp.gameObject.SetActive(true);
							resUpdateComp.gameObject.SetActive(false);
							EnterGameSendProtocol();
						},
						null);
				}
                break;
			case (int)ENotify.LOGIN_RES_UPDATE_RESTART:
				{
					// RESTART and RESTART_RELOGIN are handled the same way: return to the login
					// panel and run the whole EnterGameSendProtocol decision again.
					loginComp.gameObject.SetActive(true);
					resUpdateComp.gameObject.SetActive(false);
					EnterGameSendProtocol();
				}
                break;
            case (int)ENotify.LOGIN_RES_UPDATE_RESTART_RELOGIN:
                {
                    loginComp.gameObject.SetActive(true);
                    resUpdateComp.gameObject.SetActive(false);
                    EnterGameSendProtocol();
                }
                    break;
        }
    }

	void HandleNetConnectFail()
	{
		Debug.Log("-->HandleNetConnectFail");
		// Game and lobby connect failures share this path: the overlay is hidden and the retry
		// prompt is shown.
		loginConnect.gameObject.SetActive(false);
		TipsLoginGameFail();
	}

	void ShowCenterTips(string centerLabel, 
									UIEventListener.VoidDelegate okCallBack, 
									UIEventListener.VoidDelegate cancelCallBack = null)
	{
		// Every prompt reuses the single tipsWnd, so a new prompt replaces the previous text and
		// handlers.
		tipsWnd.gameObject.SetActive(true);
		UILabel contentLabel = tipsWnd.transform.FindChild("ContentLabel").GetComponent<UILabel>();
		if( contentLabel != null)
		{
			contentLabel.text = centerLabel;
		}
		// ok 在 cancel 左边. 如果cancel 为空, 则 ok 按键增加到中间
		UIButton okButton = tipsWnd.transform.FindChild("ButtonOK").GetComponent<UIButton>();
		UIButton cancelButton = tipsWnd.transform.FindChild("ButtonCancel").GetComponent<UIButton>();
		// With no cancel callback, the cancel button is hidden and OK is centred at x 0. With one,
		// cancel is shown and OK moves to x 100. Handlers are assigned to onClick, not added, so
		// earlier callbacks are dropped.
		if( cancelButton != null)
		{
			if( cancelCallBack == null)
			{
				if( okButton != null)
				{		
					Vector3 pos = okButton.transform.localPosition;
					okButton.transform.localPosition = new Vector3( 0, pos.y, pos.z);
				}
				cancelButton.gameObject.SetActive(false);
			}
			else
			{
				cancelButton.gameObject.SetActive(true);
				if( okButton != null)
				{		
					Vector3 pos = okButton.transform.localPosition;
					okButton.transform.localPosition = new Vector3( 100, pos.y, pos.z);
				}
				UIEventListener.Get(cancelButton.gameObject).onClick = cancelCallBack;
			}
		}
		if( okButton != null)
		{	
			UIEventListener.Get(okButton.gameObject).onClick = okCallBack;
		}
	}

	public void HandleSDKLogout()
	{
		// Prefs are saved and the welcome name is reset to a language-key text. No panels are
		// switched.
		PlayerPrefs.Save();
		loginComp.SetWelcomeNickName(Game.GetLanguageByKey("LoginUI0009"));
	}

    /// <summary>
    /// The selectedServer parameter hides the static field of the same name inside this method.
    /// Both send methods do nothing when LobbyProxy cannot be resolved.
    /// </summary>
    public void SendLoginLobby(uint selectedServer, string userName, string password)
    {
        if (null != LobbyProxy)
        {
            LobbyProxy.SendReqLoginLobby(selectedServer, userName, password);
        }
    }

    public void SendRegistAccountLobby(string userName, string password, string inviteCode, string gusestAccout = "", string guestPwd = "")
    {
        if (null != LobbyProxy)
        {
            LobbyProxy.SendReqRegisterAccountLobby(userName, password, inviteCode, gusestAccout, guestPwd);
        }
    }
}
