/*
 * Runs the guild lobby screen. The Server* methods take server replies, fill the labels and
 * sub-windows, and cache the lobby data in lobbyInfo. Clicks bound in AddEvent go through
 * SwitchWnd, which checks the recruitment condition first: the level and combat-power row IDs and
 * the auto-approve flag. If the user changed any of these since the last server value or confirm,
 * a panel asks to send or revert them before the requested view opens. ServerGuildData must run
 * before any handler that reads lobbyInfo.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.Protocol;
using CALNEREN.Patterns;
using SanGuo.DB;
using CALNEREN.Interfaces;

public class GuildPreLobbyComponent : MonoBehaviour {
	
	/// <summary>
	/// 军团大界面下的不同军团界面 
	/// </summary>
	public GuildPreLobbyLiftWnd lobbyLiftWnd;
	public GuildPreDonateWnd donateWnd;
	public GuildPreQuitWnd quitWnd;
	public GuildPreCorpsmemberWnd corpsmemberWnd;
	public GuildPreNewApprovalWnd newApprovalWnd;
	public GuildTemPoraryColonelWnd temPoraryWnd;
	public GuildTransferColonelWnd transferWnd;
	public LobbyOtherGuildWnd otherGuildWnd;
	public GuildLogWnd logWnd;
	
	/// <summary>
	/// 军团名字
	/// </summary>
	public UILabel guildName;
	
	/// <summary>
	/// 退出
	/// </summary>
	public GameObject returnBtn;
	
	/// <summary>
	/// 大条目切换
	/// </summary>
	public GameObject guildMemberType;
	public GameObject guildApprovalType;
	public GameObject guildLogType;
	public GameObject otherGuildType;
	
	public UISprite guildMemberTypeSp;
	public UISprite guildApprovalTypeSp;
	public UISprite guildLogTypeSp;
	public UISprite otherGuildTypeSp;	
	
	/// <summary>
	/// 界面上的调整按钮
	/// </summary>
	public GameObject levelUp;
	public GameObject levelUn;
	public UILabel level;
	public UILabel combat;
	public GameObject combatUp;
	public GameObject combatUn;
	
	public UIToggle autoAgree;
	
	/// <summary>
	/// Holds a GuildQualifiction row ID, not a level; the arrow buttons step it from 1 to 30, and
	/// the label shows that row's PlayerLv.
	/// </summary>
	private int levelSum;//经验总数
	private int combatSum;//战力总数
	private int autoAgreeSum;
	
	/// <summary>
	/// The raw* fields keep the last value from the server, or the last confirmed one; SwitchWnd
	/// compares the edited fields with them to see if anything is unsaved.
	/// </summary>
	private int rawLevelSum;
	private int rawCombatSum;
	private int rawAutoAgreeSum;
	
	
	/// <summary>
	/// 记录军团数据
	/// </summary>
	private GuildLobbyData lobbyInfo;
	
	//记录其他军团界面是否已经显示过
	private bool hasShowOther = false;
	
	/// <summary>
	/// Remembers where the user was going while the confirm panel is open, so MSGAstricConfirm and
	/// MSGAstricAbolish can continue there afterwards.
	/// </summary>
	private TypeWnd switchType;
	
	//公告按钮
	public  GameObject noticeBtn;
	
	//修改军团条件显示界面
	public GameObject astrictWnd;
	public GameObject astrictConfirm;
	public GameObject astrictAbolish;
	
	/// <summary>
	/// AddEvent needs lobbyLiftWnd and every button reference set in the inspector.
	/// </summary>
	void Start () {
		AddEvent();
	}
	
	void Update () {
	}
	
	/// <summary>
	/// 接收服务器军团数据
	/// </summary>
	/// <param name='info'>
	/// Info.
	/// </param>
	/// 
	public void ServerGuildData(GuildLobbyData info)
	{		
		//获取军团限制条件
		Dictionary<int,GuildQualifiction> guild = DBStore.instance.GuildQualifictionDic();
		// Maps the server's raw condition back to table row IDs by matching PlayerLv against lmin
		// and PlayerForce against battle_power. If no row matches, the earlier IDs stay. If
		// several rows match, the last one visited wins.
		foreach (KeyValuePair<int,GuildQualifiction> kvp in guild)
		{
			if(kvp.Value.PlayerLv == (int)info.serverInfo.condition.lmin)
			{
				rawLevelSum = kvp.Value.ID;
				levelSum = kvp.Value.ID;
			}
			
			if(kvp.Value.PlayerForce == (int)info.serverInfo.condition.battle_power)
			{
				rawCombatSum = kvp.Value.ID;
				combatSum = kvp.Value.ID;
			}
		}
		//获取是否自动审核
		autoAgreeSum = (int)info.serverInfo.autoAgree;
		rawAutoAgreeSum = (int)info.serverInfo.autoAgree;
		autoAgree.value = info.serverInfo.autoAgree!=0?true:false;
		
		//设置军团经验,战力限制
		level.text = string.Format(">{0}",info.serverInfo.condition.lmin);
		
		// Shows combat power in units of 10,000 ("W") with one truncated decimal. For example,
		// 25300 gives num1=2 and 5300/1000=5, so ">2.5W". 30000 gives ">3W". 25999 also gives
		// ">2.5W". Any value under 10000, such as 8000, is shown as plain ">8000".
		int num1 = 0;
		int num2 = 0;
		
		if(info.serverInfo.condition.battle_power/10000 != 0)
		{
			num1 = (int)info.serverInfo.condition.battle_power/10000;
			
			if((info.serverInfo.condition.battle_power-num1*10000)/1000 != 0)
			{
				num2 = (int)(info.serverInfo.condition.battle_power-num1*10000)/1000;
			}
		}
		
		if(num1!=0)
		{
			if(num2 == 0)
			{
				combat.text = string.Format(">{0}W",num1);
			}
			else
			{
				combat.text = string.Format(">{0}.{1}W",num1,num2);
			}
		}
		else
		{
			combat.text = string.Format(">{0}",info.serverInfo.condition.battle_power);
		}
		
		//设置军团名字
		guildName.text = info.serverInfo.name;
		
		// Cached for later handlers: the permission check for the applicant list, ServerLeader
		// case 4, the donate refresh and quitting.
		lobbyInfo = info;
		
		//下面信息
		SetLobbyLiftWnd(info);
		
		//权限显示
		if(info.colonel || info.tleader)
		{
			// Only a colonel or tleader sees the condition arrows. The toggle's BoxCollider is
			// turned off for everyone else, so it still shows its value but cannot be clicked.
			levelUp.gameObject.SetActive(true);
			levelUn.gameObject.SetActive(true);
			combatUp.gameObject.SetActive(true);
			combatUn.gameObject.SetActive(true);
			autoAgree.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			levelUp.gameObject.SetActive(false);
			levelUn.gameObject.SetActive(false);
			combatUp.gameObject.SetActive(false);
			combatUn.gameObject.SetActive(false);
			autoAgree.GetComponent<BoxCollider>().enabled = false;
		}
	}
	
	/// <summary>
	/// 接收新加入成员列表
	/// </summary>
	/// <param name='newInfo'>
	/// New info.
	/// </param>
	public void ServerGuildNewPersonList(List<NGTApplySummary> newInfo)
	{
		
		// The flag decides whether each applicant row gets approve and refuse buttons.
		if(lobbyInfo.colonel || lobbyInfo.tleader)
		{
			newApprovalWnd.SetNewApprovalData(newInfo,true);
		}
		else
		{
			newApprovalWnd.SetNewApprovalData(newInfo,false);
		}
	}
	
	/// <summary>
	/// 接收现有军团成员信息
	/// </summary>
	public void ServerGuildCorpsmemberList(GuildProxy.GuildMemberInfo meminfo)
	{
		// The same member snapshot feeds the member list and both leader-change windows.
		corpsmemberWnd.SetGuildPreCorpsmemberData(meminfo);
		transferWnd.SetGuildTransferColoneData(meminfo);
		temPoraryWnd.SetGuildTemPoraryColonelData(meminfo);
	}
	
	/// <summary>
	/// 接受其他军团列表信息
	/// </summary>
	/// <param name='leagueList'>
	/// League list.
	/// </param>
	public void ServerOtherGuild(NGAckLeagueList leagueList)
	{
		otherGuildWnd.ShowOtherGuild(leagueList);	
	}
	
	/// <summary>
	/// 接收捐献信息
	/// </summary>
	public void ServerDonate(GuildLobbyData info)
	{
		// Donations change money and similar fields, so the lower panel is refreshed as well as
		// the donate window.
		SetLobbyLiftWnd(info);
		donateWnd.SetDonateData((int)info.serverInfo.oposition,(int)info.serverInfo.level,(int)info.serverInfo.money);	
	}
	
	/// <summary>
	/// 接收会长信息
	/// </summary>
	/// <param name='type'>
	/// Type.
	/// </param>
	public void ServerLeader(byte type)
	{
		// The type codes come from the server reply. Cases 1 to 3 call the click handlers with
		// null, so they still pass through SwitchWnd and may raise the confirm panel before the
		// tab reloads.
		switch(type)
		{
		case 1:
			MSGGuildApprovalType(null);
			break;
		case 2:
			MSGGuildMemberType(null);
			break;
		case 3:
			MSGGuildApprovalType(null);
			break;
		case 4:
			// Reads the first tleaders entry, so the list needs at least one element; tuid 0 picks
			// the other message key.
			if(lobbyInfo.serverInfo.tleaders[0].tuid != 0)
			{
				Debug.Log("a");
				Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("GuildHallUI0025"));
			}
			else
			{
				Debug.Log("b");
				Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("GuildHallUI0023"));
			}
			// Closes the window that sent the request once the reply arrives.
			temPoraryWnd.gameObject.SetActive(false);
			break;
		case 5:
			Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("GuildHallUI0024"));
			transferWnd.gameObject.SetActive(false);
			break;
		}
	}
	
	/// <summary>
	/// 接收军团日志
	/// </summary>
	/// <param name='data'>
	/// Data.
	/// </param>
	public void ServerLog(NGAckLeagueLogList data)
	{
	}
	
	private void SetLobbyLiftWnd(GuildLobbyData info)
	{
		lobbyLiftWnd.SetLiftWnd(info);
	}
	
	/// <summary>
	/// Each onClick assignment replaces whatever delegate the listener had before.
	/// </summary>
	private void AddEvent()
	{
		
		//界面调整
		UIEventListener.Get(returnBtn).onClick = MSGReturn;
		UIEventListener.Get(lobbyLiftWnd.donateBtn).onClick = MSGDonate;
		UIEventListener.Get(lobbyLiftWnd.quitCorpsBtn).onClick = MSGShowQuitWnd;
		UIEventListener.Get(lobbyLiftWnd.tempColonelBtn).onClick = MSGTempColonel;
		UIEventListener.Get(lobbyLiftWnd.transferBtn).onClick = MSGGuildTransfer;
		UIEventListener.Get(lobbyLiftWnd.OutgoingBtn).onClick = MSGOutgoing;
		
		
		UIEventListener.Get(guildApprovalType).onClick = MSGGuildApprovalType;
		UIEventListener.Get(guildMemberType).onClick = MSGGuildMemberType;
		UIEventListener.Get(guildLogType).onClick = MSGGuildLogType;
		UIEventListener.Get(otherGuildType).onClick = MSGOtherGuildType;
		
		
		UIEventListener.Get(noticeBtn).onClick = MSGNotice;
		
		UIEventListener.Get(levelUp).onClick = MSGLevelUp;
		UIEventListener.Get(levelUn).onClick = MSGLevelUn;
		UIEventListener.Get(combatUp).onClick = MSGCombatUp;
		UIEventListener.Get(combatUn).onClick = MSGCombatUn;
		
	}
	
	/// <summary>
	/// switchType is saved first because the confirm panel may delay the switch.
	/// </summary>
	private void SwitchWnd(TypeWnd type)
	{
		switchType = type;
		
		bool conditionChanged = false;
		
		if(levelSum!=rawLevelSum)
		{
			conditionChanged = true;
		}
		if(combatSum!=rawCombatSum)
		{
			conditionChanged = true;
		}
		
		// The toggle is not watched elsewhere, so its current value is read here to detect a
		// change.
		autoAgreeSum = autoAgree.value==true?1:0;
		if(autoAgreeSum!=rawAutoAgreeSum)
		{
			conditionChanged = true;
		}
		
		if(!conditionChanged)
		{
			ShowSwitchWnd(type);				
		}
		else
		{
			astrictWnd.gameObject.SetActive(true);
			// Rebound on every prompt; assignment replaces the old handler, so it is not added
			// twice.
			UIEventListener.Get(astrictConfirm).onClick = MSGAstricConfirm;
			UIEventListener.Get(astrictAbolish).onClick = MSGAstricAbolish;
		}
	}
	
	/// <summary>
	/// Sends the edited condition to the server, adopts it as the new baseline, then opens the
	/// pending view.
	/// </summary>
	private void MSGAstricConfirm(GameObject go)
	{
		GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
		
		NGTCondition cond = new NGTCondition();
		// lmin and lmax both get the selected row's PlayerLv; battle_power comes from a separate
		// row chosen by combatSum.
		cond.lmin = (uint)DBStore.instance.getGuildQualifiction(levelSum).PlayerLv;
		cond.lmax = (uint)DBStore.instance.getGuildQualifiction(levelSum).PlayerLv;
		cond.battle_power = (uint)DBStore.instance.getGuildQualifiction(combatSum).PlayerForce;
		
		byte autoAgree = (byte)(this.autoAgree.value==true?1:0);
		
		// The local byte autoAgree hides the toggle field here; the next lines store that byte as
		// the raw flag.
		guildProxy.SenReqGuildLeaderOP(0,6,cond,autoAgree,0,null);
		
		// The baseline is updated right after sending and does not wait for a server reply.
		rawLevelSum = levelSum;
		rawCombatSum = combatSum;
		rawAutoAgreeSum = autoAgree;
		
		ShowSwitchWnd(switchType);
		astrictWnd.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Throws away the edits: restores the toggle and IDs and redraws both labels from the raw
	/// rows.
	/// </summary>
	private void MSGAstricAbolish(GameObject go)
	{
		autoAgree.value = rawAutoAgreeSum==0?false:true;
		levelSum = rawLevelSum;
		combatSum = rawCombatSum;
		
		// Same W formatting as in ServerGuildData, but driven by the table's PlayerForce for
		// rawCombatSum.
		int combatValue = DBStore.instance.getGuildQualifiction(rawCombatSum).PlayerForce;
		
		level.text = string.Format(">{0}",DBStore.instance.getGuildQualifiction(rawLevelSum).PlayerLv);
		
		int num1 = 0;
		int num2 = 0;
		
		if(combatValue/10000 != 0)
		{
			num1 = combatValue/10000;
			
			if((combatValue-num1*10000)/1000 != 0)
			{
				num2 = (combatValue-num1*10000)/1000;
			}
		}
		
		if(num1!=0)
		{
			if(num2 == 0)
			{
				combat.text = string.Format(">{0}W",num1);
			}
			else
			{
				combat.text = string.Format(">{0}.{1}W",num1,num2);
			}
		}
		else
		{
			combat.text = string.Format(">{0}",combatValue);
		}
		
		// The requested view still opens after reverting; only the edits are lost.
		ShowSwitchWnd(switchType);
		astrictWnd.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Maps the saved destination to the handler that actually opens it. Only SwitchWnd and the two
	/// confirm-panel handlers call this.
	/// </summary>
	private void ShowSwitchWnd(TypeWnd type)
	{
		switch(type)
		{
		case TypeWnd.Approval:
			
			MSGGuildApprovalTypeClick();
			
			break;
		case TypeWnd.Donate:
			
			MSGDonateClick();
			
			break;
		case TypeWnd.Log:
			
			MSGGuildLogTypeClick();
			
			break;	
		case TypeWnd.Member:
			
			MSGGuildMemberTypeClick();
			
			break;
		case TypeWnd.OtherGuild:
			
			MSGOtherGuildTypeClick();
			
			break;
		case TypeWnd.Outgoing:
			
			MSGOutgoingChick();
			
			break;
		case TypeWnd.Return:
			
			MSGReturnClick();
			
			break;
		case TypeWnd.TempColonel:
			
			MSGTempColonelClick();
			
			break;
		case TypeWnd.Transfer:
			
			MSGGuildTransferClick();
			
			break;
		}
	}
	
	/// <summary>
	/// 回到军团大厅界面
	/// </summary>
	private void MSGReturnClick()
	{
		//关闭当前界面
		Game.GetUIManager().CloseWnd(GuildPreLobbyWnd.NAME,false);
	}
	
	/// <summary>
	/// Going through SwitchWnd means unsaved condition edits prompt before the window closes.
	/// </summary>
	private void MSGReturn(GameObject go)
	{
		SwitchWnd(TypeWnd.Return);
	}
	
	private void MSGDonateClick()
	{
		
		GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
		
		// Fills the donate window from the cached lobbyInfo; later updates come through
		// ServerDonate.
		donateWnd.SetDonateData((int)lobbyInfo.serverInfo.oposition,(int)lobbyInfo.serverInfo.level,(int)lobbyInfo.serverInfo.money);
	}
	
	private void MSGDonate(GameObject go)
	{
		SwitchWnd(TypeWnd.Donate);
	}
	
	/// <summary>
	/// Quitting skips SwitchWnd, so pending condition edits do not prompt here.
	/// </summary>
	private void MSGShowQuitWndClick()
	{
		quitWnd.gameObject.SetActive(true);
		// Rebound each time the panel opens; assignment replaces earlier bindings.
		UIEventListener.Get(quitWnd.confirmBtn).onClick = MSGQuitGuild;
		UIEventListener.Get(quitWnd.cancelBtn).onClick = MSGCancelQuitGuild;
	}
	
	private void MSGShowQuitWnd(GameObject go)
	{
		MSGShowQuitWndClick();
	}
	
	/// <summary>
	/// 退出军团
	/// </summary>
	/// <param name='go'>
	/// Go.
	/// </param>
	private void MSGQuitGuild(GameObject go)
	{
		// Sends member operation 2 with this guild's id.
		GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
		guildProxy.SenReqGuildMemberOP(lobbyInfo.serverInfo.id, 2);
	}
	
	private void MSGTempColonelClick()
	{
		temPoraryWnd.gameObject.SetActive(true);
	}
	
	private void MSGTempColonel(GameObject go)
	{
		SwitchWnd(TypeWnd.TempColonel);
	}
	
	private void MSGCancelQuitGuild(GameObject go)
	{
		quitWnd.gameObject.SetActive(false);
	}
	
	private void MSGGuildTransferClick()
	{
		transferWnd.gameObject.SetActive(true);
	}
	
	private void MSGGuildTransfer(GameObject go)
	{
		SwitchWnd(TypeWnd.Transfer);
	}
	
	/// <summary>
	/// Every tab uses the same pattern. CloseTypeWnd hides the four content windows, then exactly
	/// one tab sprite gets the _TAB_1 look and the other three get _TAB_2.
	/// </summary>
	private void MSGGuildMemberTypeClick()
	{
		CloseTypeWnd();
		OpenMemberTypeSp();
		CloseApprovalTypeSp();
		CloseLogTypeSp();
		CloseOtherGuildTypeSp();
		
		// Member data is already pushed by ServerGuildCorpsmemberList, so the window is simply
		// shown.
		corpsmemberWnd.gameObject.SetActive(true);
	}
	
	private void MSGGuildMemberType(GameObject go)
	{
		SwitchWnd(TypeWnd.Member);
	}
	
	private void MSGGuildApprovalTypeClick()
	{
		CloseTypeWnd();
		CloseMemberTypeSp();
		OpenApprovalTypeSp();
		CloseLogTypeSp();
		CloseOtherGuildTypeSp();
		
		// This tab does not activate its window here; SetNewApprovalData shows it when
		// ServerGuildNewPersonList delivers the list.
		GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
		guildProxy.SendReqGuildApplyList();
	}
	
	private void MSGGuildApprovalType(GameObject go)
	{
		SwitchWnd(TypeWnd.Approval);
	}
	
	private void MSGGuildLogTypeClick()
	{
		CloseTypeWnd();
		CloseMemberTypeSp();
		CloseApprovalTypeSp();
		OpenLogTypeSp();
		CloseOtherGuildTypeSp();
		
		// Requests the log; the reply arrives through ServerLog.
		GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
		guildProxy.SendReqLeagueLogList();
	}
	
	private void MSGGuildLogType(GameObject go)
	{
		SwitchWnd(TypeWnd.Log);
	}
	
	private void MSGOtherGuildTypeClick()
	{
		// The list of other guilds is requested (page 0) only on the first visit. Later visits
		// show whatever otherGuildWnd already holds, because hasShowOther is never reset in this
		// class.
		if(!hasShowOther)
		{
			GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
			guildProxy.SendReqGuildList(0);
			hasShowOther = true;
		}
		
		CloseTypeWnd();
		CloseMemberTypeSp();
		CloseApprovalTypeSp();
		CloseLogTypeSp();
		OpenOtherGuildTypeSp();
		otherGuildWnd.gameObject.SetActive(true);
	}
	
	private void MSGOtherGuildType(GameObject go)
	{
		SwitchWnd(TypeWnd.OtherGuild);
	}
	
	private void MSGOutgoingChick()
	{
		GuildProxy guildProxy = Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
		// Leader operation 4 with no target, condition or flag.
		guildProxy.SenReqGuildLeaderOP(0,4,null,0,0,null);
	}
	
	private void MSGOutgoing(GameObject go)
	{
		SwitchWnd(TypeWnd.Outgoing);
	}
	
	private void CloseTypeWnd()
	{
		logWnd.gameObject.SetActive(false);
		otherGuildWnd.gameObject.SetActive(false);
		newApprovalWnd.gameObject.SetActive(false);
		corpsmemberWnd.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// The _TAB_1 sprite marks the active tab, _TAB_2 an inactive one.
	/// </summary>
	private void OpenMemberTypeSp()
	{
		guildMemberTypeSp.spriteName = "SG_UI_BBag_TAB_1";
	}
	
	private void CloseMemberTypeSp()
	{
		guildMemberTypeSp.spriteName = "SG_UI_BBag_TAB_2";
	}
	
	private void OpenApprovalTypeSp()
	{
		guildApprovalTypeSp.spriteName = "SG_UI_BBag_TAB_1";
	}
	
	private void CloseApprovalTypeSp()
	{
		guildApprovalTypeSp.spriteName = "SG_UI_BBag_TAB_2";
	}
	
	private void OpenLogTypeSp()
	{
		guildLogTypeSp.spriteName = "SG_UI_BBag_TAB_1";
	}
	
	private void CloseLogTypeSp()
	{
		guildLogTypeSp.spriteName = "SG_UI_BBag_TAB_2";
	}
	
	private void OpenOtherGuildTypeSp()
	{
		otherGuildTypeSp.spriteName = "SG_UI_BBag_TAB_1";
	}
	
	private void CloseOtherGuildTypeSp()
	{
		otherGuildTypeSp.spriteName = "SG_UI_BBag_TAB_2";
	}
	
	private void MSGLevelUp(GameObject go)
	{
		// Keeps the row ID between 1 and 30, so the table must have rows with those IDs. Only the
		// label changes; the value is sent on confirm.
		if(levelSum<30)
		{
			levelSum++;
			level.text = string.Format(">{0}",DBStore.instance.getGuildQualifiction(levelSum).PlayerLv);
		}
	}
	
	private void MSGLevelUn(GameObject go)
	{
		if(levelSum>1)
		{
			levelSum--;
			level.text = string.Format(">{0}",DBStore.instance.getGuildQualifiction(levelSum).PlayerLv);
		}
	}
	
	private void MSGCombatUp(GameObject go)
	{
		// Same 1 to 30 bound for the combat row. For example, a row with PlayerForce 12000 shows
		// ">1.2W".
		if(combatSum<30)
		{
			combatSum++;
			
			int combatValue = DBStore.instance.getGuildQualifiction(combatSum).PlayerForce;
			
			int num1 = 0;
			int num2 = 0;
			
			// Same truncating W formatting as the other three copies.
			if(combatValue/10000 != 0)
			{
				num1 = combatValue/10000;
				
				if((combatValue-num1*10000)/1000 != 0)
				{
					num2 = (combatValue-num1*10000)/1000;
				}
			}
			
			if(num1!=0)
			{
				if(num2 == 0)
				{
					combat.text = string.Format(">{0}W",num1);
				}
				else
				{
					combat.text = string.Format(">{0}.{1}W",num1,num2);
				}
			}
			else
			{
				combat.text = string.Format(">{0}",combatValue);
			}
		}
	}
	
	private void MSGCombatUn(GameObject go)
	{
		if(combatSum > 1)
		{
			combatSum--;
			
			int combatValue = DBStore.instance.getGuildQualifiction(combatSum).PlayerForce;
			
			int num1 = 0;
			int num2 = 0;
			
			if(combatValue/10000 != 0)
			{
				num1 = combatValue/10000;
				
				if((combatValue-num1*10000)/1000 != 0)
				{
					num2 = (combatValue-num1*10000)/1000;
				}
			}
			
			if(num1!=0)
			{
				if(num2 == 0)
				{
					combat.text = string.Format(">{0}W",num1);
				}
				else
				{
					combat.text = string.Format(">{0}.{1}W",num1,num2);
				}
			}
			else
			{
				combat.text = string.Format(">{0}",combatValue);
			}
		}
	}
	
	private void MSGNotice(GameObject go)
	{
		
	}	
	
	/// <summary>
	/// Destinations that SwitchWnd can defer while the confirm panel is open.
	/// </summary>
	private enum TypeWnd
	{
		Donate,
		Return,
		TempColonel,
		Transfer,
		Member,
		Approval,
		Log,
		OtherGuild,
		Outgoing,
	}
}
