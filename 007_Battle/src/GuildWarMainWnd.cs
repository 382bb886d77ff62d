/*
 * Window wrapper for the guild war main screen. OnOpen finds GuildWarMainWndComponent on the root
 * object, initialises it and its navigation bar for the player's level, and refreshes the red-dot
 * hints. HandleNotification then reacts to bag, system-update, chat-clearing, role-info and
 * fight-state notifications, mostly by forwarding them to the component's chat panel. Most
 * branches check that the component was found before using it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SanGuo.Protocol;


public class GuildWarMainWnd : BaseWnd
{
	/// <summary>
	/// Key passed to the UI manager's OpenWnd and CloseWnd calls, as in FadeInSceneLoadingEnd.
	/// </summary>
	public static string NAME = "GuildWarMainWnd";
	public GuildWarMainWndComponent mGuildWarMainWndCmp = null;

	//当前监听的通知
	private List<int> mNotifacation;

	#region UnityBaseFunc
	protected override void OnOpen(object transData)
	{
		base.OnOpen(transData);
		mGuildWarMainWndCmp = WndRootGameobject.GetComponent<GuildWarMainWndComponent>();

		// If the root object has no such component, the window opens without any of the setup
		// below.
		if (mGuildWarMainWndCmp != null)
		{
			mGuildWarMainWndCmp.Init();
			PlayerProxy PlayerData = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			mGuildWarMainWndCmp.navComp.ShowNavUpdate(PlayerData.playerBaseInfo.level);
			GetSystemUpdate();
			mGuildWarMainWndCmp.navComp.Init(false);
		}
	}
	#endregion

	#region 进入/退出场景
	/// <summary>
	/// 退出场景
	/// </summary>
	private void FadeInSceneLoadingEnd()
	{
		//关闭
		Game.GetUIManager().CloseWnd(NAME);
		// The scene changes after this window is closed and before the main scene window is
		// opened.
		Game.GetScenesManager().ChangeScene(MainScene.NAME);
		Game.GetUIManager().OpenWnd(MainSceneWnd.NAME);
	}
	#endregion

	#region 通知响应
	public override void HandleNotification(CALNEREN.Interfaces.INotification notification)
	{
		base.HandleNotification(notification);
		
		// A bag request refreshes the navigation bar for the player's current level and then the
		// red-dot hints.
		if (notification.ID == NotificationNames.CS_REQ_BAG)
		{
			PlayerProxy PlayerData = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			mGuildWarMainWndCmp.navComp.ShowNavUpdate(PlayerData.playerBaseInfo.level);
			GetSystemUpdate();
		}
		//更新界面提示
		if (notification.ID == NotificationNames.G_SYSTEMUPDATE)
		{
			if (mGuildWarMainWndCmp)
			{
				GetSystemUpdate();
			}
		}
		// Most clearing branches end with ClearAllData(false) after a call specific to that
		// branch. GUI_ACTIVE_OUT_CLEAR instead calls only ClearAllData1(true).
		if(notification.ID == NotificationNames.GUI_ACTIVE_CLEAR_DATA)
		{
			if(mGuildWarMainWndCmp != null)
			{
				mGuildWarMainWndCmp.mUILegionWarCommonPart.ChatWndComponent.ClearAllData10();
				mGuildWarMainWndCmp.mUILegionWarCommonPart.ChatWndComponent.ClearAllData(false);
			}
		}
		if(notification.ID == NotificationNames.GUI_ACTIVE_FINISH_CLEAR_DATA)
		{
			if(mGuildWarMainWndCmp != null)
			{
				ChatProxy ChatData = Facade.RetrieveProxy(ChatProxy.NAME) as ChatProxy;
				// Once clearing has finished, ChatProxy.GunMain3 decides which of the two numbered
				// clear calls runs before the full clear.
				if(ChatData.GunMain3)
				{
					mGuildWarMainWndCmp.mUILegionWarCommonPart.ChatWndComponent.ClearAllData10();
				}
				else
				{
					mGuildWarMainWndCmp.mUILegionWarCommonPart.ChatWndComponent.ClearAllData11();
				}
				mGuildWarMainWndCmp.mUILegionWarCommonPart.ChatWndComponent.ClearAllData(false);
			}
		}
		if(notification.ID == NotificationNames.NG_ACK_LEAGUEFIGHTROLE)
		{
			if(mGuildWarMainWndCmp != null)
			{
				mGuildWarMainWndCmp.mUILegionWarCommonPart.ChatWndComponent.InitRPGData();
			}
		}

		if(notification.ID == NotificationNames.GUI_ACTIVE_OUT_CLEAR)
		{
			if(mGuildWarMainWndCmp != null)
			{
				mGuildWarMainWndCmp.mUILegionWarCommonPart.ChatWndComponent.ClearAllData1(true);
			}
		}
		if(notification.ID == NotificationNames.NG_ACK_SHOWROLEINFO)
		{
			if(mGuildWarMainWndCmp != null)
			{
				mGuildWarMainWndCmp.mUILegionWarCommonPart.ChatWndComponent.AckRolesShowInfo();
			}
		}
		if(notification.ID == NotificationNames.NG_ACK_LEAGUEFIGHTSTATEINFO)
		{
			// A fight-state update re-runs the same setup as OnOpen, except for navComp.Init.
			if(mGuildWarMainWndCmp != null)
			{
				mGuildWarMainWndCmp.Init();
				PlayerProxy PlayerData = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
				mGuildWarMainWndCmp.navComp.ShowNavUpdate(PlayerData.playerBaseInfo.level);
				GetSystemUpdate();
			}
		}
	}

	/// <summary>
	/// 请求更新小红点提示
	/// </summary>
	private void GetSystemUpdate()
	{
		//技能
		SkillTreeProxy skillTreeProxy = Facade.RetrieveProxy(SkillTreeProxy.NAME) as SkillTreeProxy;
		// Each call passes one system type and a flag from its proxy to NoticeSpriteUpdate. The
		// skill hint is refreshed only while skillTreeProxy.IsOpen() returns true, and otherwise
		// it is left as it was.
		if(skillTreeProxy.IsOpen())
		{
			mGuildWarMainWndCmp.NoticeSpriteUpdate(UpdateSytemType.UP_SKILL,skillTreeProxy.CheckSkillUpdate());
		}
		//武将
		HeroProxy heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
		RelicsProxy relicsProxy = Facade.RetrieveProxy(RelicsProxy.NAME) as RelicsProxy;
		
		mGuildWarMainWndCmp.NoticeSpriteUpdate(UpdateSytemType.UP_HERO,heroProxy.HeroOperation());
		mGuildWarMainWndCmp.NoticeSpriteUpdate(UpdateSytemType.UP_EQUIP,heroProxy.EquipOperation);
		//阵法
		mGuildWarMainWndCmp.NoticeSpriteUpdate(UpdateSytemType.UP_EMBATTLE,heroProxy.EmbattleBl());
		//圣遗物
		mGuildWarMainWndCmp.NoticeSpriteUpdate(UpdateSytemType.Up_RELICS, relicsProxy.RelicsOperation());
		
		//任务
		TaskProxy taskProxy = Facade.RetrieveProxy("TaskProxy") as TaskProxy;
		mGuildWarMainWndCmp.NoticeSpriteUpdate(UpdateSytemType.UP_TASK,taskProxy.CheckTaskUpdata());
	}

	/// <summary>
	/// 返回该界面对通知的监听
	/// </summary>
	/// <returns></returns>
	public override IList<int> ListNotificationInterests()
	{
		// The list is built on first request from the notifications handled above.
		if (mNotifacation == null)
		{
			mNotifacation = new List<int>();
			mNotifacation.Add(NotificationNames.CS_REQ_BAG);
			mNotifacation.Add(NotificationNames.G_SYSTEMUPDATE);
			mNotifacation.Add(NotificationNames.GUI_ACTIVE_CLEAR_DATA);
			mNotifacation.Add(NotificationNames.GUI_ACTIVE_FINISH_CLEAR_DATA);
			mNotifacation.Add(NotificationNames.NG_ACK_LEAGUEFIGHTROLE);
			mNotifacation.Add(NotificationNames.GUI_ACTIVE_OUT_CLEAR);
			mNotifacation.Add(NotificationNames.NG_ACK_SHOWROLEINFO);
			mNotifacation.Add(NotificationNames.NG_ACK_LEAGUEFIGHTSTATEINFO);
		}
		return mNotifacation;
	}
	#endregion
}
