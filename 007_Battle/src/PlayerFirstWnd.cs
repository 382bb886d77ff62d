/*
 * Window registered under the name "PlayerFirstWnd". When it opens, it caches the
 * HRSceneFirstWndComponent from its root object. Its notification-interest list starts empty, and
 * nothing here fills it. Notification handling and closing are passed unchanged to BaseWnd.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Implementations;
using SanGuo.DB;
using SanGuo.Protocol;

public class PlayerFirstWnd: BaseWnd
{
	public static string NAME="PlayerFirstWnd";

	public bool mLogSign =false;

	private HRSceneFirstWndComponent mMainSceneWndComp;
	
	private List<int> mListNotification=new List<int>();//消息队列
	
	public PlayerFirstWnd():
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
			
		mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneFirstWndComponent>();
	}
	
	protected override void OnClose()
	{
		base.OnClose();
	}
	
	
	private void AddEventListener()
	{ 
	}
}
