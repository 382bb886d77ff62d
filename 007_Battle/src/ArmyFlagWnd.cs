/*
 * Window wrapper for the guild flag panel. It subscribes to the flag info and flag upgrade replies
 * and hands each to the ArmyFlagWndComponent found on open, using data already stored on
 * ArmyFlagProxy. If the component is missing, the notifications are ignored.
 */
using UnityEngine;
using System.Collections;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using System.Timers;

public class ArmyFlagWnd : BaseWnd  
{
	ArmyFlagWndComponent mArmyFlagWndComp = null;		// 军团旗帜主面板
	// 命令队列
	List<int> mListNotification = new List<int>()
    {
        Cmd.MSG_ACK_LEAGUEFLAGINFO,
        Cmd.MSG_ACK_UPLEAGUEFLAG
    };
	
	public static string          NAME = "ArmyFlagWnd";			// 军团旗帜命名
	
	protected override void OnOpen(object transData)
	{
		base.OnOpen( transData );
		mArmyFlagWndComp = WndRootGameobject.GetComponent<ArmyFlagWndComponent>();
		if(mArmyFlagWndComp != null)
		{

		}
	}
	
	public override IList<int> ListNotificationInterests()
	{
		return mListNotification;
	}
	public override void HandleNotification(INotification notification)
	{
		base.HandleNotification(notification);

		ArmyFlagProxy st = Facade.RetrieveProxy(ArmyFlagProxy.NAME) as ArmyFlagProxy;
		// 处理从服务器传回的协议
		if( notification.ID == Cmd.MSG_ACK_LEAGUEFLAGINFO )
		{
			if(mArmyFlagWndComp != null)
			{
				GuildProxy guildproxy =  Facade.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
				if( guildproxy != null )
				{
				// The info reply also needs the guild lobby data from GuildProxy; without it the
				// panel is not refreshed.
				mArmyFlagWndComp.ShowFlagWndInfo(guildproxy.lobbyGuildInfo,st.FlagInfo);
				}
			}
		}
		else if( notification.ID == Cmd.MSG_ACK_UPLEAGUEFLAG )
		{
			if(mArmyFlagWndComp != null)
			{
				mArmyFlagWndComp.ShowFlagUP(st.FlagUpInfo);
			}
		}
		
	}
	
}
