/*
 * Drives the login screen: on Start it shows the app version and wires the server-list, enter-game
 * and switch-user buttons. The server-select window then calls SetWelcomeInfo and
 * SetWelcomeNickName to show the chosen server and the player's name. Button handlers hand control
 * to the LoginWnd mediator, fetched from the Facade, either to open the server-select window or to
 * call its EnterGameSendProtocol. canClickServerList gates both opening the server list and
 * checking the static LoginWnd.selectedServer before entering.
 */
using UnityEngine;
using CALNEREN.Patterns;

public class LoginWndComponent : MonoBehaviour
{
	/// <summary>
	/// Notification id passed to Facade.SendNotification along with the tip text to display.
	/// </summary>
	private const int NOTIFY_SHOW_TIP = 1114117;

	public UILabel lblWelcomeMsg = null;
	public UILabel lblCurrentServerInfo = null;
	public UILabel lblVersion = null;
	public GameObject goBtnServerList = null;
	public GameObject goBtnEnterGame = null;
	public BoxCollider forbidOperateCollider = null;
	public UISprite sprServerState = null;
	public UILabel lalServerID = null;
	/// <summary>
	/// When false, the server-list button does nothing and entering the game skips every server
	/// check.
	/// </summary>
	public bool canClickServerList = false;
	public GameObject switchBtn;

	// Use this for initialization
	void Start()
	{
		AddEventListener();
		if (lblVersion != null)
		{
			lblVersion.text = Game.Instance().appVersion;
		}
	}
	
	void AddEventListener()
	{
		if (null != goBtnServerList)
		{
			UIEventListener.Get(goBtnServerList).onClick = OnBtnServerListClicked;
		}
		
		if (null != goBtnEnterGame)
		{
			UIEventListener.Get(goBtnEnterGame).onClick = OnBtnEnterGameClicked;
		}
		if (switchBtn != null)
		{
			// The switch button is forced visible whenever it is assigned, whatever its state in
			// the scene.
			switchBtn.SetActive(true);
			UIEventListener.Get(switchBtn).onClick = OnClickSwitchBtn;
		}
	}

	public void OnClickSwitchBtn(GameObject go)
	{
		Debug.Log("OnClickSwitchBtn");
		Game.GetSDKProxy().SwitchUser();
	}
	
	/// <summary>
	/// Looks the id up in the registered ServerListProxy. A found record fills the name, id and
	/// status sprite, and a missing one shows only the localized LoginUI0010 text. lalServerID and
	/// sprServerState are touched only on the found path, and only lblCurrentServerInfo is
	/// null-checked.
	/// </summary>
	public void SetWelcomeInfo(int defaultServerId)
	{
		string strServerInfo = "";
		
		ServerListProxy serverListProxy = Facade.Instance.RetrieveProxy(ServerListProxy.NAME) as ServerListProxy;
		DBServerData info = serverListProxy.GetServerInfo(defaultServerId);
		if( info != null)
		{
			strServerInfo =  "[b]" + info.ServerName;
			lalServerID.text = "[b]" + defaultServerId.ToString();

			// ServerStatus is stored as an int and cast to the enum. NORMAL and RECOMMEND share
			// one sprite and MAINTAIN and NOOPEN share another; other values keep the current
			// sprite.
			switch((ServerOption.EServerStatus)info.ServerStatus)
			{
			case ServerOption.EServerStatus.ESS_NORMAL:
				sprServerState.spriteName = "SG_UI_AServer_fwq2";
				break;
			case ServerOption.EServerStatus.ESS_FULL:
				sprServerState.spriteName = "SG_UI_AServer_fwq1";
				break;
			case ServerOption.EServerStatus.ESS_MAINTAIN:
				sprServerState.spriteName = "SG_UI_AServer_fwq3";
				break;
			case ServerOption.EServerStatus.ESS_NOOPEN:
				sprServerState.spriteName = "SG_UI_AServer_fwq3";
				break;
			case ServerOption.EServerStatus.ESS_RECOMMEND:
				sprServerState.spriteName = "SG_UI_AServer_fwq2";
				break;
				
			default:
				break;
			}
		}
		else
		{
			strServerInfo = Game.GetLanguageByKey("LoginUI0010");
		}
		
		if (lblCurrentServerInfo != null)
		{
			lblCurrentServerInfo.text = strServerInfo;
		}
	}
	
	public void SetWelcomeNickName(string name)
	{
		// A null or empty name leaves the previous text in place.
		if (!string.IsNullOrEmpty(name) && lblWelcomeMsg != null)
		{
			lblWelcomeMsg.text = name;
		}
	}
	
	public void OnBtnServerListClicked(GameObject go)
	{
		if (canClickServerList)
		{
			LoginWnd loginWnd = Facade.Instance.RetrieveMediator(LoginWnd.NAME) as LoginWnd;
			if (loginWnd != null)
			{
				// GotoWnd's result is cast to the select window component and initialised at once,
				// so its lists are rebuilt from the proxy each time it opens.
				ServerSelectWndComponent serverSelect = loginWnd.GotoWnd(LoginWnd.ELoginWnds.ELW_SERVER_SELECT) as ServerSelectWndComponent;
				serverSelect.Init(); 
			}
		}
	}


	void OnBtnEnterGameClicked(GameObject go)
	{
		ServerListProxy serverListProxy = Facade.Instance.RetrieveProxy(ServerListProxy.NAME) as ServerListProxy;
		LoginWnd loginWnd = Facade.Instance.RetrieveMediator(LoginWnd.NAME) as LoginWnd;

		if (canClickServerList)
		{
			DBServerData info = serverListProxy.GetServerInfo(LoginWnd.selectedServer);
			
			// -1 means no server was chosen, and a chosen id missing from the proxy is treated the
			// same way: a tip is shown and the server list reopens instead of entering.
			if (LoginWnd.selectedServer == -1 || info == null)
			{
				Facade.Instance.SendNotification(NOTIFY_SHOW_TIP, Game.GetLanguageByKey("LoginUI0010"));//"请选择服务器"		
				OnBtnServerListClicked(null);
			}
			else
			{
				// For maintenance or not-open servers the record's own statusDes is shown as a
				// tip, and the flow still goes on to EnterGameSendProtocol.
				if ((ServerOption.EServerStatus)info.ServerStatus == ServerOption.EServerStatus.ESS_MAINTAIN || (ServerOption.EServerStatus)info.ServerStatus == ServerOption.EServerStatus.ESS_NOOPEN)
				{
					Facade.Instance.SendNotification(NOTIFY_SHOW_TIP, info.statusDes);
				}
				
				if (loginWnd != null)
				{
					loginWnd.EnterGameSendProtocol();
				}
			}
		}
		else
		{
			if (loginWnd != null)
			{
				loginWnd.EnterGameSendProtocol();
			}
		}
	}
	
	public void EnterGameSendProtocol()
	{
	}
}
