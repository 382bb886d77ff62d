/*
 * Window wrapper for the fight-history component. It links the close button and the back key to
 * onClose, and re-runs the component's Init whenever notification 56099 arrives.
 */
using System.Collections.Generic;
using CALNEREN.Interfaces;
using UnityEngine;

public class GuildWarRecordWnd : BaseWnd
{
	private GuildWarRecordWndComponent mGuildWarRecordComp;

	private List<int> mNotification = new List<int>()
    {
        56099
    };

	public static string NAME = "GuildWarRecordWnd";

	protected override void OnOpen(object transData)
	{
		base.OnOpen(transData);
		mGuildWarRecordComp = WndRootGameobject.GetComponent<GuildWarRecordWndComponent>();
		if (null != mGuildWarRecordComp)
		{
			UIEventListener.Get(mGuildWarRecordComp.m_close).onClick = onClose;
			Game.Instance().PushKeyPressedCallBack(delegate
			{
				onClose(null);
			});
		}
	}

	private void onClose(GameObject obj)
	{
		// Pops the back-key callback pushed in OnOpen, keeping pushes and pops balanced.
		Game.Instance().PopKeyPressedCallBack();
		Game.GetAudioManager().PlayUIAudio(700007, 0f);
		Game.GetUIManager().CloseWnd(NAME, false);
		Resources.UnloadUnusedAssets();
	}

	public override void HandleNotification(INotification notification)
	{
		base.HandleNotification(notification);
		// Ignored if OnOpen found no component on the window root.
		if (notification.ID == 56099 && null != mGuildWarRecordComp)
		{
			mGuildWarRecordComp.Init(true);
		}
	}

	public override IList<int> ListNotificationInterests()
	{
		return mNotification;
	}
}
