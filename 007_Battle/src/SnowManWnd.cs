/*
 * Opens a window that binds its close button and a key-press callback, and passes five snowman
 * notifications to its SnowManWndComponent. Quiz info and main notifications re-run Init with the
 * SnowManProxy, start and result notifications call the matching component methods, and the
 * flash-end notification does nothing.
 */
using System.Collections.Generic;
using CALNEREN.Interfaces;
using UnityEngine;

public class SnowManWnd : BaseWnd
{
    public static string NAME = "SnowManWnd";

    /// <summary>
    /// Stays null when the window root has no SnowManWndComponent, and then every notification is
    /// ignored.
    /// </summary>
    private SnowManWndComponent snowManWndComp = null;	

    /// <summary>
    /// The notifications this window asks to receive, returned by ListNotificationInterests.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        NotificationName.SNOWMAN_QUES_INFO,
        NotificationName.SNOWMAN,
        NotificationName.SNOWMAN_STARTQUES,
        NotificationName.SNOWMAN_SHOWRESULT,
        NotificationName.SNOWMAN_FLASHEND
    };


	protected override void OnOpen(object transData)
	{
		base.OnOpen(transData);
		snowManWndComp = WndRootGameobject.GetComponent<SnowManWndComponent>();
		if (snowManWndComp != null)
		{
			UIEventListener.Get(snowManWndComp.m_close).onClick = onClose;
			Game.Instance().PushKeyPressedCallBack(delegate
			{
				onClose(null);
			});			
		}
	}

	/// <summary>
	/// Pops the key callback pushed in OnOpen before closing, so the key does not fire for this
	/// window again.
	/// </summary>
	private void onClose(GameObject obj)
	{
		Game.Instance().PopKeyPressedCallBack();
		Game.GetAudioManager().PlayUIAudio(700007,0);
		Game.GetUIManager().CloseWnd(SnowManWnd.NAME, false);
	}
	
	public override void HandleNotification(INotification notification)
	{
		SnowManProxy snowmanproxy = Facade.RetrieveProxy(SnowManProxy.NAME) as SnowManProxy;
		if (notification.ID == NotificationName.SNOWMAN_QUES_INFO)
		{
			if (snowManWndComp != null)
			{
				snowManWndComp.Init(snowmanproxy);
			}
		}
		else if(notification.ID == NotificationName.SNOWMAN)
		{
			if (snowManWndComp != null)
			{
				snowManWndComp.Init(snowmanproxy);
			}
		}
		else if (notification.ID == NotificationName.SNOWMAN_STARTQUES)
		{
			if (snowManWndComp != null)
			{
				snowManWndComp.StarQues();
			}
		}
		else if (notification.ID == NotificationName.SNOWMAN_SHOWRESULT)
		{
			if (snowManWndComp != null)
			{
				snowManWndComp.ShowResult();
			}
		}
		else if (notification.ID == NotificationName.SNOWMAN_FLASHEND)
		{
			if (snowManWndComp != null)
			{
			}
		}
	}

	public override IList<int> ListNotificationInterests()
	{
		return mListNotification;		
	}


	protected override 	void OnClose()
	{
		base.OnClose();
	}
}
