/*
 * Window mediator for the player mail list. OnOpen keeps the root hidden until MailProxy reports
 * data. The SMSG_PLAYER_MAIL_INFO notification then shows the root and rebuilds the list with the
 * reset effect. SMSG_PLAYER_MAIL_INFO_REFRESH only redraws the list, and only if the component is
 * already known.
 */
using System.Collections;
using System.Collections.Generic;
using SanGuo.Protocol;
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Mediator;
using CALNEREN.Patterns;
using Battle;

public class PlayerMailWnd : BaseWnd
{
	MailProxy proxy;
	PlayerMailWndComponent mMailWndComp;
	public static string NAME = "PlayerMailWnd";
	List<int> mListNotification = new List<int>()
    {
        WndMsg.SMSG_PLAYER_MAIL_INFO,
        WndMsg.SMSG_PLAYER_MAIL_INFO_REFRESH
    };

	public override IList<int> ListNotificationInterests()
	{
		return mListNotification;
	}

	public override void HandleNotification(INotification notification)
	{
		// The proxy is looked up again on every notification rather than relying on the value from
		// OnOpen.
		proxy = Facade.RetrieveProxy(MailProxy.NAME) as MailProxy;
		if(notification.ID == WndMsg.SMSG_PLAYER_MAIL_INFO)
		{
			NGUITools.SetActive(WndRootGameobject,true);
			mMailWndComp.InitProxy(proxy);
			mMailWndComp.Refresh(true);
		}
		
		if(notification.ID == WndMsg.SMSG_PLAYER_MAIL_INFO_REFRESH)
		{
			if(mMailWndComp != null)
				mMailWndComp.Refresh(false);
		}
	}

	protected override void OnOpen (object transData)
	{
		base.OnOpen (transData);

		mMailWndComp = WndRootGameobject.GetComponent<PlayerMailWndComponent>();
		proxy = Facade.RetrieveProxy(MailProxy.NAME) as MailProxy;

		if(proxy != null)
		{
			if(!proxy.isRecvData)
				NGUITools.SetActive(WndRootGameobject,false);
		}

		AddEventListener();
	}

	protected override void  OnClose ()
	{
		base.OnClose ();
	}

	void AddEventListener()
	{
	}
}
