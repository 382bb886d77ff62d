/*
 * Window wrapper for the activity shop. On open, it finds the ActiveShopWndComponent on its root
 * and binds the close button. It then forwards two notifications to that component: 55072 rebuilds
 * the list, and 55074 runs the purchase-success flow.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;
public class ActiveShopWnd : BaseWnd
{
    public static string NAME = "ActiveShopWnd";

    //组件
    private ActiveShopWndComponent activeShopWndComp = null;

    /// <summary>
    /// Returned from ListNotificationInterests; HandleNotification acts only on these two IDs.
    /// </summary>
    private List<int> mListNotification = new List<int>() { 55072, 55074 };

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        activeShopWndComp = WndRootGameobject.GetComponent<ActiveShopWndComponent>();
        // If the root lacks the component, the close button stays unbound and both notifications
        // are ignored.
        if (null != activeShopWndComp)
        {
            UIEventListener.Get(activeShopWndComp.m_close).onClick = onClose;
        }
    }


    private void onClose(GameObject obj)
    {
        Game.GetAudioManager().PlayUIAudio(700007);
        Game.GetUIManager().CloseWnd(NAME);
    }

    

    public override void HandleNotification(INotification notification)
    {
        SnowManProxy snowManProxy = Facade.RetrieveProxy(SnowManProxy.NAME) as SnowManProxy;
        if (notification.ID == 55074)
        {
            if (null != activeShopWndComp)
            {
                activeShopWndComp.BuySucceed();
            }
        }

        if (notification.ID == 55072)
        {
            if (null != activeShopWndComp)
            {
                activeShopWndComp.Init();
            }
        }
        
    }

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }
    protected override void OnClose()
    {
        
        base.OnClose();

    }
}
