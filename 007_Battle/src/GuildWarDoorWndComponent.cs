/*
 * Holds the widgets of the guild war door screen, such as the door's health slider, the countdown
 * and the two member lists. On Start it wires click handlers for the guild rank, own rank, return
 * and chat buttons.
 */
using UnityEngine;

public class GuildWarDoorWndComponent : MonoBehaviour
{
	public GameObject m_guildRank;
	public GameObject m_selfRank;
	public GameObject m_return;
	public GameObject m_chat;
	//城门名字
	public UILabel m_cituName;
	//当前情况描述
	public UILabel m_cityState;
	//倒计时
	public UILabel m_countDown;
	//门的血量
	public UISlider m_doorBlood;
	//左右列表
	public GameObject m_guildList;
	public GameObject m_warMemberList;
	//复活按钮
	public GameObject m_resurgenceBtn;

	#region UnityFunc
	void Start()
	{
		addEventLisener();
	}
	void Update()
	{
		
	}
	#endregion
		
	#region 通知相关
	/// <summary>
	/// 初始化界面
	/// </summary>
	public void InitWnd()
	{
		
	}

	/// <summary>
	/// 刷新界面
	/// </summary>
	void refresh()
	{
		
	}
	#endregion

	#region 按键响应
	void onClickGuildRank(GameObject obj)
	{
		
	}

	void onClickSelfRank(GameObject obj)
	{
		
	}

	void onClickReturn(GameObject obj)
	{
		
	}

	void onClickChat(GameObject obj)
	{
		
	}

	void onClickResurgenceBtn(GameObject obj)
	{

	}
	#endregion

	#region 添加事件

	/// <summary>
	/// 添加事件
	/// </summary>
	void addEventLisener()
	{
		// UIEventListener.Get adds a listener to the object if it has none. Assigning onClick
		// replaces any handler set earlier.
		UIEventListener.Get(m_guildRank).onClick = onClickGuildRank;
		UIEventListener.Get(m_selfRank).onClick = onClickSelfRank;
		UIEventListener.Get(m_return).onClick = onClickReturn;
		UIEventListener.Get(m_chat).onClick = onClickChat;
	}
	#endregion
}
