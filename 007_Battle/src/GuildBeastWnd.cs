/*
 * Binds the guild beast component to the notification system. On open it finds the
 * GuildBeastComponent on the window root and wires its close button; after that it forwards four
 * league boss notifications to the matching component method.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GuildBeastWnd : BaseWnd {

	public static string NAME = "GuildBeastWnd";

	private GuildBeastComponent mGuildBeastWndCmp;
	private List<int> mListNotification = new List<int>() { (int)CALNEREN.NotificationList.LEAGUEBOSS_MONSTER_UPDATE, (int)CALNEREN.NotificationList.LEAGUEBOSS_MONSTER_SHOW, (int)CALNEREN.NotificationList.LEAGUEBOSS_MONSTER_FEED_BACK, (int)CALNEREN.NotificationList.LEAGUEBOSS_MONSTER_FIGHT_BACK };
	protected override void OnOpen(object transData)
	{
		base.OnOpen(transData);
		
		mGuildBeastWndCmp = WndRootGameobject.GetComponent<GuildBeastComponent>();
		if (null != mGuildBeastWndCmp)
		{
			// Closing clears the component, closes this window, resets the proxy, unloads unused
			// assets, and requests league main info and the guild member list.
			UIEventListener.Get(mGuildBeastWndCmp.m_close).onClick = delegate(GameObject go)
			{
				Game.GetAudioManager().PlayUIAudio(700007, 0f);
				mGuildBeastWndCmp.Clear();
				Game.GetUIManager().CloseWnd(NAME, false);

				GuildBeastProxy gbProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(GuildBeastProxy.NAME) as GuildBeastProxy;

				if (null != gbProxy)
				{
					gbProxy.Reset();
				}

				Resources.UnloadUnusedAssets();
                ArmyMainProxy.SendReqLeagueMainInfo();

				GuildProxy gp = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
				if(null != gp)
				{
					gp.SendReqGuildMemberList(0);
				}
			};
		}
	}

	public override IList<int> ListNotificationInterests()
	{
		// Only these four notification IDs are delivered to HandleNotification.
		return mListNotification;
	}

	public override void HandleNotification(CALNEREN.Interfaces.INotification notification)
	{
		base.HandleNotification(notification);
		if (notification.ID == (int)CALNEREN.NotificationList.LEAGUEBOSS_MONSTER_UPDATE)
		{
			if (null != mGuildBeastWndCmp)
			{
				mGuildBeastWndCmp.InitWindow();
			}
		}
		else if (notification.ID == (int)CALNEREN.NotificationList.LEAGUEBOSS_MONSTER_SHOW)
		{
			if (null != mGuildBeastWndCmp)
			{
				// The body must be a boxed byte; unboxing any other type throws
				// InvalidCastException.
				byte type = (byte)notification.Body;
				mGuildBeastWndCmp.InitRanking(type);
			}
		}
		else if (notification.ID == (int)CALNEREN.NotificationList.LEAGUEBOSS_MONSTER_FEED_BACK)
		{
			if (null != mGuildBeastWndCmp)
			{
				mGuildBeastWndCmp.FeedFinish();
			}
		}
		else if (notification.ID == (int)CALNEREN.NotificationList.LEAGUEBOSS_MONSTER_FIGHT_BACK)
		{
			if (null != mGuildBeastWndCmp)
			{
				mGuildBeastWndCmp.StartFight();
			}
		}
	}
}
