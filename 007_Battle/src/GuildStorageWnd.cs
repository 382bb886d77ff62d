/*
 * Runs the guild storage window. When the window opens, it finds the view component, binds the
 * close button and pushes a back-key callback that closes the window. Store data notifications
 * re-init the view from LeagueFightProxy.leagueStore, and the member list notification refreshes
 * the member list. Closing pops the back-key callback and asks GuildProxy for the reward state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;
using SanGuo.DB;
using SanGuo.Protocol;

public class GuildStorageWnd : BaseWnd
{
	public static String NAME = "GuildStorageWnd";
	private PlayerBagProxy proxy;

	private GuildStorageWndComponent mGuildStorageWnsComp = null;

    /// <summary>
    /// The notification IDs this window reacts to; ListNotificationInterests returns this list.
    /// </summary>
    private List<int> mlistNotification = new List<int>()
    {
        56101,
        56103,
        56105
    };
	protected override void OnOpen (object transData)
	{
		base.OnOpen (transData);

		if (WndRootGameobject != null)
		{
			mGuildStorageWnsComp = WndRootGameobject.GetComponent<GuildStorageWndComponent> ();

			// The close button and back key are bound only when the component exists; onclose,
			// which pops the callback, is reachable only in that case.
			if(mGuildStorageWnsComp != null)
			{
				UIEventListener.Get(mGuildStorageWnsComp.m_close).onClick = onclose;
				Game.Instance().PushKeyPressedCallBack(() =>
				{
					onclose(null);
				});
			}
		}
	}

    
	private void onclose(GameObject obj)
	{
        // Pops the callback pushed in OnOpen, so the pushes and pops stay paired.
        Game.Instance().PopKeyPressedCallBack();
		Game.GetAudioManager().PlayUIAudio(700007);
	    Game.GetUIManager().CloseWnd(NAME);
		GuildProxy gp = base.Facade.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
		gp.SendReqHasAward();
	}

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);

        LeagueFightProxy proxy = (LeagueFightProxy)base.Facade.RetrieveProxy(LeagueFightProxy.NAME);

        // Both store notifications do the same thing: a full re-init from the proxy's current
        // leagueStore.
        if (notification.ID == 56101)
        {
            if (mGuildStorageWnsComp != null)
            {
                mGuildStorageWnsComp.InitData(proxy.leagueStore);
            }
        }
        else if (notification.ID == 56103)
        {
            if (mGuildStorageWnsComp != null)
            {
                mGuildStorageWnsComp.InitData(proxy.leagueStore);
            }
        }
        else if (notification.ID == 56105)
        {
            if (mGuildStorageWnsComp != null)
            {
               // The member list is refreshed only while the component is present.
               mGuildStorageWnsComp.InitMemberList();
            }
        }
    }

    public override IList<int> ListNotificationInterests()
    {
        return mlistNotification;
    }
}
