/*
 * Window wrapper for the guild war door screen. It reports mListNotification as its interests and
 * passes each notification to the base handler.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuildWarDoorWnd : BaseWnd
{
	public static string NAME = "GuildWarDoorWnd";

	List<int> mListNotification;

	 public override void HandleNotification(CALNEREN.Interfaces.INotification notification)
	 {
	 	base.HandleNotification(notification);
	 	if (notification.ID == NotificationNames.NG_ACK_SHOWROLEINFO)
	 	{
	 		
	 	}
	 }

	public override IList<int> ListNotificationInterests()
	{
		return mListNotification;
	}
}
