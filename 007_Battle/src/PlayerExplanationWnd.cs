/*
 * Window registered under the name "PlayerExplanationWnd". When it opens, it caches the
 * HRSceneExplanationWndComponent found on its root object. Its notification-interest list starts
 * empty, and nothing here adds to it. Notification handling and closing go straight to BaseWnd.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Implementations;
using SanGuo.DB;
using SanGuo.Protocol;

public class PlayerExplanationWnd: BaseWnd
{
	public static string NAME="PlayerExplanationWnd";

	public bool mLogSign =false;

	private HRSceneExplanationWndComponent mMainSceneWndComp;
	
	private List<int> mListNotification=new List<int>();//消息队列
	
	public PlayerExplanationWnd():
		base(NAME)
	{ 
	} 
	
	public override IList<int> ListNotificationInterests()
	{  
		return mListNotification;
	}
	
	public override void HandleNotification(INotification notification)
	{
		base.HandleNotification(notification);
	}
	
	protected override void OnOpen ( object transData  )
	{
		base.OnOpen (transData); 
			
		mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneExplanationWndComponent>();
	}
	
	protected override void OnClose()
	{
		base.OnClose();
	}
	
	
	private void AddEventListener()
	{ 
	}
}
