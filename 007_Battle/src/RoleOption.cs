/*
 * One row in the role list: ShowRoleOption fills the name, level, VIP level, server id, server
 * name and status sprite from a role and its server record. serverid and rolename keep the shown
 * values so click handlers, such as the server-select window's role click, can tell which server
 * the row stands for.
 */
using UnityEngine;

public class RoleOption : MonoBehaviour
{
	public UILabel roleName;
	public UILabel level;
	public UILabel vipLevel;
	public UISprite serverState;
	public UILabel serverID;
	public UILabel serverName;

	public int serverid;
	public string rolename = string.Empty;

	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	
	public void ShowRoleOption(ServerListProxy.DBServerUserData roleData, DBServerData serverData)
	{
		serverid = serverData.ServerID;
		rolename = roleData.nickName;
		roleName.text = "[b]" + roleData.nickName;
		// The level gets a localized suffix, and the "[b]" prefix used throughout is NGUI bold
		// markup.
		level.text = "[b]" + roleData.level.ToString() + Game.GetLanguageByKey("LoginUserUI1000008");
		vipLevel.text = "[b]" + roleData.vipLevel.ToString();
		// This uses the same status-to-sprite mapping as the login window: NORMAL and RECOMMEND
		// share a sprite, and MAINTAIN and NOOPEN share another.
		switch((ServerOption.EServerStatus)serverData.ServerStatus)
		{
		case ServerOption.EServerStatus.ESS_NORMAL:
			serverState.spriteName = "SG_UI_AServer_fwq2";
			break;
		case ServerOption.EServerStatus.ESS_FULL:
			serverState.spriteName = "SG_UI_AServer_fwq1";
			break;
		case ServerOption.EServerStatus.ESS_MAINTAIN:
			serverState.spriteName = "SG_UI_AServer_fwq3";
			break;
		case ServerOption.EServerStatus.ESS_NOOPEN:
			serverState.spriteName = "SG_UI_AServer_fwq3";
			break;
		case ServerOption.EServerStatus.ESS_RECOMMEND:
			serverState.spriteName = "SG_UI_AServer_fwq2";
			break;

		default:
			break;
		}	
		serverID.text = "[b]" + serverData.ServerID.ToString();
		serverName.text = "[b]" + serverData.ServerName;
	}
}
