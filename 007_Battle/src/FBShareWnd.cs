/*
 * Opens and updates the share-for-reward popup. On open, it shows the reward panel when
 * FBShareProxy holds share info and closes itself when it does not. It listens only for the end of
 * item collect animations; each time one ends it redraws the panel from the proxy and requests the
 * reward animation, or closes when the info is gone.
 */
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;
using SanGuo.Protocol;

public class FBShareWnd : BaseWnd
{
    FBShareWndComponent wndComponent;

    /// <summary>
    /// The `new` keyword hides the base NAME; this value is the key passed to CloseWnd.
    /// </summary>
    public static new string NAME = "FBShareWnd";

    private List<int> mListNotification = new List<int>
    {
        NotifyTypes.ITEM_COIN_COLLECT_PLAY_END,
    };

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        switch (notification.ID)
        {
            case NotifyTypes.ITEM_COIN_COLLECT_PLAY_END:
                FBShareProxy fbShareProxy = Facade.RetrieveProxy(FBShareProxy.NAME) as FBShareProxy;
                if (fbShareProxy.ackShareInfo != null)
                {
                    wndComponent.ShowReward(fbShareProxy.ackShareInfo);
                    wndComponent.ShowGetRewardAnim();
                }
                else
                {
                    Game.GetUIManager().CloseWnd(NAME);
                }
                break;
        }
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        // wndComponent is only assigned here, so the notification handler depends on OnOpen having
        // run first.
        wndComponent = WndRootGameobject.GetComponent<FBShareWndComponent>();
        if (wndComponent != null)
        {
            FBShareProxy fbShareProxy = Facade.RetrieveProxy(FBShareProxy.NAME) as FBShareProxy;
            if (fbShareProxy.ackShareInfo != null)
            {
                WndRootGameobject.SetActive(true);
                wndComponent.ShowReward(fbShareProxy.ackShareInfo);
            }
            else
            {
                Game.GetUIManager().CloseWnd(NAME);
            }
        }
    }
}
