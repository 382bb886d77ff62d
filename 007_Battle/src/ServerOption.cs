/*
 * One entry in the server list, set up by one of four Init overloads: a blank placeholder, a
 * category title row, or a server filled either from id, status and name or from a DBServerData
 * record. Each overload records the entry's kind in itemState. The server overloads also set
 * serverId, which the select window reads on click. Empty server names fall back to a localized
 * text.
 */
using UnityEngine;

public class ServerOption : MonoBehaviour
{
	/// <summary>
	/// Values start at 1 to match the int ServerStatus cast from server records; TITLE and EMPTY
	/// mark rows that are not real servers.
	/// </summary>
	public enum EServerStatus
	{
		ESS_NORMAL = 1,	// 1.正常（正常-绿色、爆满-橙色）
		ESS_FULL,			// 2.爆满
		ESS_MAINTAIN,		// 3.维护
		ESS_NOOPEN,		// 4.未开放
		ESS_RECOMMEND,	// 5.推荐
		ESS_TITLE,		// 6.标题
		ESS_EMPTY,		// 7.空
	};

	public enum EServerCategory
	{
		ESC_LAST_LOGGED_IN = 0,
		ESC_ALL_SERVER,
	};
	
	public UISprite		sprtServerBackg;
	public UISprite		sprtServerState;
	public UILabel			lblServerId;
	public UILabel			lblServerName;
	public GameObject		objServerTag;			// 服务器状态背景tag（最后登录服务器/推荐服务器）
	
	public int					serverId;
	public EServerStatus itemState = EServerStatus.ESS_EMPTY;
	
	// Use this for initialization
	void Start()
	{
		
	}
	
	/// <summary>
	/// Hides the labels and sprites so the prefab shows as a blank slot.
	/// </summary>
	public void Init()
	{
		lblServerName.enabled = false;
		sprtServerState.enabled = false;
		lblServerId.enabled = false;
		sprtServerBackg.enabled = false;
		
		itemState = EServerStatus.ESS_EMPTY;
	}

	/// <summary>
	/// Turns the entry into a non-interactive title row. The button, offset, scale and sound
	/// components are disabled, so the prefab must carry all four. The collider is widened to 640
	/// by 64, centred at x 160. The category switch has no effect on the result.
	/// </summary>
	public void Init(EServerCategory serverState)
	{
		lblServerName.enabled = false;
		sprtServerState.enabled = false;
		lblServerId.enabled = false;
		sprtServerBackg.enabled = false;
		
		GetComponent<UIButton>().enabled = false;
		GetComponent<UIButtonOffset>().enabled = false;
		GetComponent<UIButtonScale>().enabled = false;
		GetComponent<UISoundVolume>().enabled = false;
		
		BoxCollider boxCollider = GetComponent<BoxCollider>();
		if (null != boxCollider)
		{
			boxCollider.center = new Vector3(160.0f, 0.0f, -1.0f);
			boxCollider.size = new Vector3(640.0f, 64.0f);
		}

		switch(serverState)
		{
		case EServerCategory.ESC_LAST_LOGGED_IN:
			break;
		case EServerCategory.ESC_ALL_SERVER:
			break;
		default:
			break;
		}
		
		itemState = EServerStatus.ESS_TITLE;
	}
	
	/// <summary>
	/// 初始化选服界面的服务器信息
	/// </summary>
	/// <param name="id">服务器编号</param>
	/// <param name="isExistRole">玩家是否已经在该服拥有角色</param>
	/// <param name="state">服务器的状态（正常/维护/爆满）</param>
	public void Init(int id, bool isExistRole, EServerStatus state, string serverName = "")
	{
		serverId = id;
		
		string strServerName = serverName;
		
		// An empty or null name is replaced by entry 910 of the LqUILocal localization table.
		if (string.IsNullOrEmpty(strServerName))
		{
			strServerName = Game.GetLocalization().GetText("LqUILocal", 910);
		}
		
		lblServerId.text = "[b]" + id.ToString();
		
		// Only ESS_NORMAL turns objServerTag on; other statuses leave it as it was. Statuses with
		// no case keep the prefab's sprite.
		switch(state)
		{
		case EServerStatus.ESS_NORMAL:
			sprtServerState.spriteName = "SG_UI_AServer_fwq2";
			objServerTag.SetActive(true);
			break;
		case EServerStatus.ESS_FULL:
			sprtServerState.spriteName = "SG_UI_AServer_fwq1";
			break;
		case EServerStatus.ESS_MAINTAIN:
			sprtServerState.spriteName = "SG_UI_AServer_fwq3";
			break;
		case EServerStatus.ESS_NOOPEN:
			sprtServerState.spriteName = "SG_UI_AServer_fwq3";
			break;
		case EServerStatus.ESS_RECOMMEND:
			sprtServerState.spriteName = "SG_UI_AServer_fwq2";
			break;
		default:
			break;
		}
		// Resizes the widget to the dimensions of the newly assigned sprite.
		sprtServerState.MakePixelPerfect();
		
		this.SetLabelContent(lblServerName, strServerName);
		
		itemState = state;
	}
	
	/// <summary>
	/// Works like the id-based overload but reads id, name and status from the record, which is
	/// dereferenced without a null check.
	/// </summary>
	public void Init(DBServerData data)
	{
		serverId = data.ServerID;

		string strServerName = data.ServerName;
		
		if (string.IsNullOrEmpty(strServerName))
		{
			strServerName = Game.GetLocalization().GetText("LqUILocal", 910);
		}
		
		lblServerId.text = "[b]" + data.ServerID.ToString();
		
		switch((EServerStatus)data.ServerStatus)
		{
		case EServerStatus.ESS_NORMAL:
			sprtServerState.spriteName = "SG_UI_AServer_fwq2";
			objServerTag.SetActive(true);
			break;
		case EServerStatus.ESS_FULL:
			sprtServerState.spriteName = "SG_UI_AServer_fwq1";
			break;
		case EServerStatus.ESS_MAINTAIN:
			sprtServerState.spriteName = "SG_UI_AServer_fwq3";
			break;
		case EServerStatus.ESS_NOOPEN:
			sprtServerState.spriteName = "SG_UI_AServer_fwq3";
			break;
		case EServerStatus.ESS_RECOMMEND:
			sprtServerState.spriteName = "SG_UI_AServer_fwq2";
			break;
		default:
			break;
		}
		sprtServerState.MakePixelPerfect();
		
		this.SetLabelContent(lblServerName, strServerName);
		
		itemState = (EServerStatus)data.ServerStatus;
	}
	
	/// <summary>
	/// 设置服务器Label的显示文字
	/// </summary>
	/// <param name="label">需要设置的Label</param>
	/// <param name="content">显示文字信息</param>
	void SetLabelContent(UILabel label, string content)
	{
		// A null label is skipped instead of written.
		if (null != label)
		{
			label.text = "[b]" + content;
		}
	}
}
