/*
 * Rank window: OnOpen stores an optional int type, wires the close button and back key, then waits
 * for rank notifications. The character-ranking notification fills the list only when a type was
 * passed; the star, snow and damage notifications fill it only when none was. Closing pops the
 * back-key callback, unloads unused assets, plays a sound and closes the window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using CALNEREN.Interfaces;
using SanGuo.DB;
using SanGuo.Protocol;

public class GuildWarRankWnd : BaseWnd
{
	GuildWarRankWndComponent mGuildWarRankWndComp;
	public static string NAME = "GuildWarRankWnd";
	/// <summary>
	/// Static, so it is reset to -1 on each open; -1 means no type was passed.
	/// </summary>
	public static int type = -1;
	
	protected override void OnOpen(object transData)
	{
		base.OnOpen(transData);
		type = -1;
		mGuildWarRankWndComp = WndRootGameobject.GetComponent<GuildWarRankWndComponent>();
		if (mGuildWarRankWndComp != null)
		{
			WndRootGameobject.SetActive(true);
			UIEventListener.Get(mGuildWarRankWndComp.m_close).onClick = close;
			Game.Instance().PushKeyPressedCallBack(delegate() {
				close(null);
			});
			if (transData != null)
			{
				// The transData must be a boxed int, otherwise the cast throws.
				type = (int)transData;
			}
		}
	}
	
	void close(GameObject obj)
	{
		Game.Instance().PopKeyPressedCallBack();
		Resources.UnloadUnusedAssets();
		GC.Collect();
		Game.GetAudioManager().PlayUIAudio(700007, 0f);
		Game.GetUIManager().CloseWnd(NAME);
	}
	
	public override void HandleNotification(INotification notification)
	{
		base.HandleNotification(notification);
		
		if (notification.ID == Notifications.NOTIFICATION_RECEIVE_CHARACTER_RANKING_INFO)
		{
			if (type != -1 && mGuildWarRankWndComp != null)
			{
				WndRootGameobject.SetActive(true);
				mGuildWarRankWndComp.Init(type);
			}
		}
		
		if (notification.ID == Notifications.NOTIFACATION_GUILDBATTLE_RESET_STAR_SUCCESS)
		{
			if (type == -1 && mGuildWarRankWndComp != null)
			{
				WndRootGameobject.SetActive(true);
				mGuildWarRankWndComp.InitGetStar();
			}
		}
		
		if (notification.ID == Notifications.NOTIFICATION_GUILD_BATTLE_SNOW_RANK)
		{
			if (type == -1 && mGuildWarRankWndComp != null)
			{
				WndRootGameobject.SetActive(true);
				mGuildWarRankWndComp.InitGetSnow();
			}
		}
		
		if (notification.ID == Notifications.NOTIFICATION_GUILD_BATTLE_DAMAGE_RANK)
		{
			if (type == -1 && mGuildWarRankWndComp != null)
			{
				WndRootGameobject.SetActive(true);
				mGuildWarRankWndComp.InitGuildDamage();
			}
		}
	}
	
	private List<int> mListNotification = new List<int>()
	{
		Notifications.NOTIFICATION_RECEIVE_CHARACTER_RANKING_INFO,
		Notifications.NOTIFACATION_GUILDBATTLE_RESET_STAR_SUCCESS,
		Notifications.NOTIFICATION_GUILD_BATTLE_SNOW_RANK,
		Notifications.NOTIFICATION_GUILD_BATTLE_DAMAGE_RANK
	};
	public override IList<int> ListNotificationInterests()
	{
		return mListNotification;
	}
}
