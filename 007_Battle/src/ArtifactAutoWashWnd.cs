/*
 * Window wrapper for artifact auto-washing. On open it passes the chosen-properties string to the
 * component. It forwards the enhancement reply to ShowResult and player count updates to
 * RefreshCoin.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using SanGuo.DB;

public class ArtifactAutoWashWnd : BaseWnd 
{	
	ArtifactAutoWashWndComp artifactAutoWashWndComp = null;
	// 命令队列
	List<int> mlistNotification = new List<int>()
    {
        Cmd.MSG_ACK_ARTIFACT_PRO_QIANGHUA,
        Cmd.MSG_M2C_PLAYER_COUNT
    };
	
	public static string NAME = "ArtifactAutoWashWnd";
	protected override void OnOpen(object transData)
	{
		base.OnOpen(transData);
		
		if(WndRootGameobject != null)
		{
			artifactAutoWashWndComp = WndRootGameobject.GetComponent<ArtifactAutoWashWndComp>();
			if(artifactAutoWashWndComp != null)
			{
				if(transData != null)
				{
					// transData must be a string here; any other type throws an
					// InvalidCastException.
					string chooseProperty = (string)transData;
					artifactAutoWashWndComp.ShowChoose(chooseProperty);
				}
			}
		}
	}
	
	
	public override void HandleNotification(INotification notification)
	{
		base.HandleNotification(notification);
		
		// Notifications that arrive while the window root is absent are dropped.
		if(WndRootGameobject != null)
		{
			if(notification.ID == Cmd.MSG_ACK_ARTIFACT_PRO_QIANGHUA)
			{
				if(artifactAutoWashWndComp != null)
				{
					artifactAutoWashWndComp.ShowResult();
				}
			}
			if(notification.ID == Cmd.MSG_M2C_PLAYER_COUNT )
			{
				if(artifactAutoWashWndComp != null)
				{
					artifactAutoWashWndComp.RefreshCoin();
				}
			}
		}
	}
	public override IList<int> ListNotificationInterests()
	{
		return mlistNotification;
	}
}
