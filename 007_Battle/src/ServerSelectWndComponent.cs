/*
 * Builds the server-select window. Init takes the registered ServerListProxy, builds interval tabs
 * of ten servers each with the highest block first, fills lastOption with a featured server, and
 * copies the player's roles. If any roles exist it opens the role list; otherwise the highest
 * interval's servers are shown. Clicking a server or a role stores its id in the static
 * LoginWnd.selectedServer and returns to the login window showing that server. Init must run
 * before the lists are used, since it replaces the placeholder proxy and sets ServerCount.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Patterns;

public class ServerSelectWndComponent : MonoBehaviour
{
	public GameObject goReturnButton = null;
	public UIGrid gridServerSet = null;
	
	/// <summary>
	/// Number of servers in the proxy, set in Init; it decides how many interval tabs exist and the
	/// upper bound of the last one.
	/// </summary>
	private int ServerCount;
	
	public GameObject serverOptionPrefab = null;
	/// <summary>
	/// A fresh instance until Init swaps in the one registered with the Facade.
	/// </summary>
	private ServerListProxy proxy = new ServerListProxy();

	public UIScrollView scrollView_interval = null;
	public UIScrollView scrollView_role = null;
	public UIScrollView scrollView_server = null;
	public PUIWrapContent wrapList_interval = null;
	public PUIWrapContent wrapList_role = null;
	public GameObject allRoleBtn;
	public UILabel lastLogServer;
	public GameObject lastOption;
	public UILabel selectInterval;

	private List<ServerListProxy.DBServerUserData> roleData = new List<ServerListProxy.DBServerUserData>();
	/// <summary>
	/// True when the player has no roles; the first interval tab filled is then selected
	/// automatically.
	/// </summary>
	private bool isShowServerlist = false;

	// Use this for initialization
	void Start()
	{
		AddReference();
		AttachUICamera();
		SetShade();
		AddEventListener();		
	}
	
	public void Init()
	{
		proxy = Facade.Instance.RetrieveProxy(ServerListProxy.NAME) as ServerListProxy;

		ServerCount = proxy.mServerDic.Count;
		// Set before HandleIntervalList so any interval item filled during it already knows
		// whether to auto-select.
		isShowServerlist = proxy.mUserServerDic.Count == 0;
		HandleIntervalList();

		// -1 means there is no last login, and an id no longer in the server list is ignored as
		// well.
		if (proxy.lastLoginServerID != -1 && proxy.mServerDic.ContainsKey(proxy.lastLoginServerID))
		{
			lastLogServer.text = Game.GetLanguageByKey("LoginUserUI1000005");
			lastOption.GetComponent<ServerOption>().Init(proxy.mServerDic[proxy.lastLoginServerID]);
		}
		else
		{
			// Both fallback branches show the server from GetLastestServer. The scan only picks
			// the heading text, depending on whether any server is marked recommended.
			bool hasRecommondServer = false;
			foreach (DBServerData serverData in proxy.mServerDic.Values)
			{
				if (serverData.ServerStatus == (int)ServerOption.EServerStatus.ESS_RECOMMEND)
				{
					hasRecommondServer = true;
					lastLogServer.text = Game.GetLanguageByKey("LoginUserUI1000009");
					lastOption.GetComponent<ServerOption>().Init(proxy.GetLastestServer());
					break;
				}
			}
			if (!hasRecommondServer)
			{
				lastLogServer.text = Game.GetLanguageByKey("LoginUserUI1000006");
				lastOption.GetComponent<ServerOption>().Init(proxy.GetLastestServer());
			}
		}

		roleData.Clear();
		foreach (ServerListProxy.DBServerUserData data in proxy.mUserServerDic.Values)
		{
			roleData.Add(data);
		}

		// With roles, the role list opens straight away. Without, the coroutine lays out the role
		// list once and hides it again.
		if (proxy.mUserServerDic.Count > 0)
		{
			isShowServerlist = false;
			OnClickAllRoleBtn(allRoleBtn);
		}
		else
		{
			isShowServerlist = true;
			StartCoroutine(UnAcktiveNoUseRoleOption());
		}
	}
	
	void HandleIntervalList()
	{
		// Ceiling of ServerCount / 10: 25 servers give 3 tabs, 30 give 3, and 0 give none.
		int maxNum = ServerCount / 10;
		if (ServerCount % 10 != 0)
		{
			maxNum++;
		}
		wrapList_interval.maxNum = maxNum;
		wrapList_interval.first = 0;
		wrapList_interval.updateItemCallback = initIntervalItemData;
		wrapList_interval.Reset(false);
		
		// The interval tabs scroll only when there are more than seven.
		scrollView_interval.enabled = wrapList_interval.maxNum > 7;
	}

	void initIntervalItemData(GameObject obj, int index)
	{
		GameObject item = PublicFunction.FindChildByNameInTager(obj, "ServerInterval");
		if (item != null)
		{
			// Tabs are filled in reverse, so index 0 gets interval maxNum. With 25 servers, index
			// 0 shows 021-025.
			item.GetComponent<ServerIntervalOption>().InitInterval(ServerCount, wrapList_interval.maxNum - index);

			UIEventListener.Get(item).onClick = OnClickIntervalBtn;
		}
		// With no roles, the first tab filled (the highest interval) is clicked automatically.
		if (isShowServerlist && index == 0)
		{
			OnClickIntervalBtn(item);
		}
	}

	void OnClickIntervalBtn(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0.0f);

		obj.GetComponent<ServerIntervalOption>().ChangeState(true);
		ChangeIntervalClickState(obj);		

		// endNum 0 means the tab was never initialised, so nothing is listed.
		int end = obj.GetComponent<ServerIntervalOption>().endNum;
		if (end != 0)
		{
			scrollView_role.gameObject.SetActive(false);
			gridServerSet.gameObject.SetActive(true);
			selectInterval.gameObject.SetActive(true);
			UISprite allRole = allRoleBtn.GetComponent<UISprite>();
			if (allRole != null)
			{
				allRole.spriteName = "SG_UI_AServer_bar";
			}

			// Rebuilds the start of the block from its end: 20 gives 11-20, and 25 gives 21-25.
			if (end % 10 == 0)
			{
				HandleServerList(end - 9, end);
			}
			else
			{
				HandleServerList(end - (end % 10) + 1, end);
			} 
		}
	}
	
	/// <summary>
	/// Deselects every tab except obj; passing a non-tab, such as the all-roles button, deselects
	/// them all.
	/// </summary>
	void ChangeIntervalClickState(GameObject obj)
	{
		for (int i = 0; i < wrapList_interval.transform.childCount; i++)
		{
			GameObject go = wrapList_interval.transform.GetChild(i).gameObject;
			
			GameObject item = PublicFunction.FindChildByNameInTager(go, "ServerInterval");
			if (item != null && item != obj)
			{
				item.GetComponent<ServerIntervalOption>().ChangeState(false);
			}
		}
	}

	/// <summary>
	/// Lists the servers whose SortID lies in [sta, end], highest SortID first, replacing whatever
	/// the grid held.
	/// </summary>
	void HandleServerList(int sta, int end)
	{
		selectInterval.text = Game.GetLanguageByKey("LoginUserUI1000004") + "[b]" + ZeroAdd(sta) + "-" + ZeroAdd(end);

		Dictionary<int, DBServerData> data = proxy.mServerDic;
		foreach (Transform tran in gridServerSet.GetChildList())
		{
			// DestroyImmediate removes the old rows at once, so Reposition below lays out only the
			// new ones.
			DestroyImmediate(tran.gameObject);
		}

		List<DBServerData> sortList = new List<DBServerData>();
		foreach (DBServerData infodata in data.Values)
		{
			if (infodata.SortID >= sta && infodata.SortID <= end)
			{
				sortList.Add(infodata);
			}
		}
		// Returns 1 when info1 is smaller, giving descending SortID order; List.Sort does not
		// guarantee the order of equal ids.
		sortList.Sort(delegate (DBServerData info1, DBServerData info2)
		              {
			if (info1.SortID < info2.SortID)
			{
				return 1;
			}
			else if (info1.SortID > info2.SortID)
			{
				return -1;
			}
			else
			{
				return 0;
			}
		});

		for (int i = 0; i < sortList.Count; i++)
		{
			// Rows are selected and named by SortID, while the click later reports ServerID.
			AddServerItem(sortList[i].SortID, sortList[i].ServerID, sortList[i].ExistRole, (ServerOption.EServerStatus)sortList[i].ServerStatus, sortList[i].ServerName);
		}

		gridServerSet.Reposition();
	}

	/// <summary>
	/// Same three-digit padding as ServerIntervalOption: 7 gives "007".
	/// </summary>
	string ZeroAdd(int num)
	{
		string returnStr = string.Empty;
		int serNum = num / 10;
		int serNum2 = num / 100;
		int digit = 1;
		if (serNum > 0)
		{
			digit++;
		}
		if (serNum2 > 0)
		{
			digit++;
		}
		
		switch(digit)
		{
		case 1:
			returnStr = "00" + num.ToString();
			break;
		case 2:
			returnStr = "0" + num.ToString();
			break;
		case 3:
			returnStr = num.ToString();
			break;
		default:
			break;
		}
		
		return returnStr;
	}
	
	/// <summary>
	/// With isInit, every existing row is first moved to x 5000, away from the visible area, before
	/// the wrap content is set up for roleData.Count rows.
	/// </summary>
	void HandleRoleList(bool isInit)
	{
		if (isInit)
		{
			Transform tran = wrapList_role.transform;
			for (int i = 0; i < tran.childCount; i++)
			{
				GameObject go = tran.GetChild(i).gameObject;
				go.transform.localPosition = new Vector3(5000, 0, 0);
			}
		}
		PublicFunction.SetPUIWrapContent(wrapList_role, false, roleData.Count, 
		                                 5, OnClickRoleBtn, initRoleItemData);
	}
	
	void initRoleItemData(GameObject obj, int index)
	{
		GameObject item = PublicFunction.FindChildByNameInTager(obj, "RoleOption");
		if (item != null)
		{
			// A role whose server is missing from the server list leaves its row untouched.
			if (proxy.mServerDic.ContainsKey(roleData[index].serverID))
			{
				item.GetComponent<RoleOption>().ShowRoleOption(roleData[index], proxy.mServerDic[roleData[index].serverID]);
			}
		}
	}
	
	void OnClickRoleBtn(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0.0f);
		
		// Reads the server id cached by RoleOption.ShowRoleOption.
		LoginWnd.selectedServer = obj.GetComponent<RoleOption>().serverid;
		LoginWnd loginWnd = Facade.Instance.RetrieveMediator(LoginWnd.NAME) as LoginWnd;

		if (loginWnd != null)
		{
			LoginWndComponent loginWndComponent = loginWnd.GotoWnd(LoginWnd.ELoginWnds.ELW_LOGIN) as LoginWndComponent;
			loginWndComponent.SetWelcomeInfo(LoginWnd.selectedServer);

			// The welcome name falls back to the SDK user id when there is no nickname.
			if (string.IsNullOrEmpty(Game.GetSDKProxy().nickName))
			{
				loginWndComponent.SetWelcomeNickName(Game.GetSDKProxy().userID);
			}
			else
			{
				loginWndComponent.SetWelcomeNickName(Game.GetSDKProxy().nickName);
			}
		}
	}

	/// <summary>
	/// Shows the role list in place of the server grid and highlights the all-roles button. Every
	/// interval tab is deselected because obj is not a tab.
	/// </summary>
	void OnClickAllRoleBtn(GameObject obj)
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0.0f);

		gridServerSet.gameObject.SetActive(false);
		selectInterval.gameObject.SetActive(false);
		scrollView_role.gameObject.SetActive(true);
		UISprite allRole = obj.GetComponent<UISprite>();
		if (allRole != null)
		{
			allRole.spriteName = "SG_UI_AServer_bar1";
		}
		ChangeIntervalClickState(obj);

		HandleRoleList(false);
	}

	/// <summary>
	/// Activates the role view so the wrap content can lay out its rows, then hides it again after
	/// 0.2 seconds.
	/// </summary>
	IEnumerator UnAcktiveNoUseRoleOption()
	{
		scrollView_role.gameObject.SetActive(true);
		HandleRoleList(true);
		yield return new WaitForSeconds(0.2f);
		scrollView_role.gameObject.SetActive(false);
	}
	
	void AddReference()
	{
	}
	
	void AttachUICamera()
	{
		SetUICameraForAnchor("Anchor-Center");
		SetUICameraForAnchor("Anchor-Right");
	}
	
	void AddEventListener()
	{
		if (null != goReturnButton)
		{
			// += adds to any existing handlers, while lastOption below uses =, which replaces
			// whatever handler it already had.
			UIEventListener.Get(goReturnButton).onClick += this.OnReturnButtonClicked;
		}

		UIEventListener.Get(allRoleBtn).onClick += OnClickAllRoleBtn;

		UIEventListener.Get(lastOption).onClick = this.OnServerOptionClicked;
	}
	
	void SetShade()
	{
		// Applies only when the window has Anchor-Center/Shade with a UIStretch. The shade is
		// stretched against the UI camera, and tapping it acts like the return button.
		Transform shadeTransform = this.transform.Find("Anchor-Center/Shade");
		if(null != shadeTransform)
		{
			UIStretch stretch = shadeTransform.GetComponent<UIStretch>();
			if(null != stretch)
			{
				stretch.uiCamera = Game.GetUIManager().GetUICamera();
				stretch.style = UIStretch.Style.Both;
				
				// Sizes are the shade's scale relative to a 960 by 640 layout, so a scale of 960
				// by 640 gives 1 by 1.
				stretch.initialSize = new Vector2(shadeTransform.localScale.x / 960.0f, shadeTransform.localScale.y / 640.0f);
				stretch.relativeSize = new Vector2(shadeTransform.localScale.x / 960.0f, shadeTransform.localScale.y / 640.0f);
				
				UIEventListener.Get(shadeTransform.gameObject).onClick += OnReturnButtonClicked;
			}
		}
	}

	/// <summary>
	/// Passes an empty name, so the entry shows the localized fallback name. Returns null when no
	/// prefab is assigned.
	/// </summary>
	public GameObject AddServerItem(int sortId, int serverId, bool existRole, ServerOption.EServerStatus state)
	{
		if (null != this.serverOptionPrefab)
		{
			GameObject serverItem = NGUITools.AddChild(this.gridServerSet.gameObject, this.serverOptionPrefab);
			serverItem.GetComponent<ServerOption>().Init(serverId, existRole, state, string.Empty);
			
			NGUITools.SetActive(serverItem, true);
			
			// "d10" pads the sort id to ten digits (7 becomes "0000000007"), so the names compare
			// as text in numeric order.
			serverItem.name = sortId.ToString("d10");
			UIEventListener.Get(serverItem).onClick += this.OnServerOptionClicked;
			
			return serverItem;
		}
		
		return null;
	}

	public GameObject AddServerItem(int sortId, int serverId, bool existRole, ServerOption.EServerStatus state, string serverName)
	{
		if (null != this.serverOptionPrefab)
		{
			GameObject serverItem = NGUITools.AddChild(this.gridServerSet.gameObject, this.serverOptionPrefab);
			serverItem.GetComponent<ServerOption>().Init(serverId, existRole, state, serverName);
			
			NGUITools.SetActive(serverItem, true);
			
			serverItem.name = sortId.ToString("d10");
			UIEventListener.Get(serverItem).onClick += this.OnServerOptionClicked;
			
			return serverItem;
		}
		
		return null;
	}
	
	/// <summary>
	/// Placeholder and title rows get no click handler, unlike the server rows above.
	/// </summary>
	public GameObject AddEmptyServerItem(int sortId)
	{
		if (null != this.serverOptionPrefab)
		{
			GameObject serverItem = NGUITools.AddChild(this.gridServerSet.gameObject, this.serverOptionPrefab);
			serverItem.GetComponent<ServerOption>().Init();
			
			NGUITools.SetActive(serverItem, true);
			
			serverItem.name = sortId.ToString("d10");
			
			return serverItem;
		}
		
		return null;
	}

	public GameObject AddTitleServerItem(int sortId, ServerOption.EServerCategory category)
	{
		if (null != this.serverOptionPrefab)
		{
			GameObject serverItem = NGUITools.AddChild(this.gridServerSet.gameObject, this.serverOptionPrefab);
			serverItem.GetComponent<ServerOption>().Init(category);
			
			NGUITools.SetActive(serverItem, true);
			
			serverItem.name = sortId.ToString("d10");
			
			return serverItem;
		}
		
		return null;
	}
	
	void OnReturnButtonClicked(GameObject go)
	{
		Game.GetAudioManager().PlayUIAudio(700007, 0.0f);
		
		LoginWnd loginWnd = Facade.Instance.RetrieveMediator(LoginWnd.NAME) as LoginWnd;

		if (loginWnd != null)
		{
			loginWnd.GotoWnd(LoginWnd.ELoginWnds.ELW_LOGIN);
		}
	}
	
	/// <summary>
	/// Unlike a role click, this updates only the server info and leaves the welcome name as it
	/// was.
	/// </summary>
	void OnServerOptionClicked(GameObject go)
	{
		Game.GetAudioManager().PlayUIAudio(1001, 0.0f);
		LoginWnd.selectedServer = go.GetComponent<ServerOption>().serverId;
		LoginWnd loginWnd = Facade.Instance.RetrieveMediator(LoginWnd.NAME) as LoginWnd;
		if (loginWnd != null)
		{
			LoginWndComponent loginWndComponent = loginWnd.GotoWnd(LoginWnd.ELoginWnds.ELW_LOGIN) as LoginWndComponent;
			loginWndComponent.SetWelcomeInfo(LoginWnd.selectedServer);
		}
	}
	
	/// <summary>
	/// Gives the named child's UIAnchor the UI manager's camera; a missing child or anchor is
	/// skipped.
	/// </summary>
	void SetUICameraForAnchor(string anchorObjectName)
	{
		Transform anchorTransform = this.transform.Find(anchorObjectName);
		if (null != anchorTransform)
		{
			UIAnchor anchor = anchorTransform.GetComponent<UIAnchor>();
			if (null != anchor)
			{
				anchor.uiCamera = Game.GetUIManager().GetUICamera();
			}
		}
	}
}
