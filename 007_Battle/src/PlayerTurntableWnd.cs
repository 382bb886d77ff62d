/*
 * Turntable window that subscribes to four panel notifications and forwards each one to a matching
 * method on the HRSceneTurntableWndComponent it caches when opened. OnOpen must run before any of
 * these notifications arrive, because HandleNotification calls the cached reference without
 * fetching it again.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using CALNEREN.Interfaces;

/// <summary>
/// 名 称:玩家大转盘窗口
/// </summary>
public class PlayerTurntableWnd : BaseWnd
{
	public static string NAME = "PlayerTurntableWnd";
	public bool mLogSign = false;

	HRSceneTurntableWndComponent mMainSceneWndComp;

	/// <summary>
	/// These are the IDs the window subscribes to; a new ID added here also needs its own branch in
	/// HandleNotification to do anything.
	/// </summary>
	List<int> mListNotification = new List<int>()
    {
        NotificationIDs.WND_SHOW_PANELRECORDTURNTABLE,
        NotificationIDs.WND_SHOW_PANELLOG,
        NotificationIDs.WND_SHOW_PANELTURNTABLE,
        NotificationIDs.WND_SHOW_PANELAWARDPOND
    };

	public override IList<int> ListNotificationInterests()
	{
		return mListNotification;
	}

	public override void HandleNotification(INotification notification)
	{
		base.HandleNotification(notification);

		// The else-if chain sends each subscribed ID to exactly one component call; for example,
		// WND_SHOW_PANELLOG goes only to ReturnAckPanelLog. Any other ID gets only the base
		// handling.
		if (notification.ID == NotificationIDs.WND_SHOW_PANELRECORDTURNTABLE)
		{
			mMainSceneWndComp.RetrunAckPanelRecordTurntable();
		}
		else if (notification.ID == NotificationIDs.WND_SHOW_PANELLOG)
		{
           mMainSceneWndComp.ReturnAckPanelLog();
		}
		else if (notification.ID == NotificationIDs.WND_SHOW_PANELTURNTABLE)
		{
			mMainSceneWndComp.RetrunAckTurnPanelTurntable();

		}
		else if (notification.ID == NotificationIDs.WND_SHOW_PANELAWARDPOND)
		{
            mMainSceneWndComp.RefreshAwardPond();
		}
	}

	protected override void OnOpen(object transData)
	{
		base.OnOpen(transData);

		mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneTurntableWndComponent>();
	}

	protected override void OnClose()
	{
		base.OnClose();
	}

	void AddEventListener()
	{

	}

}
