/*
 * Window wrapper for the exp exchange panel. On open, it binds the close button, pushes a back-key
 * callback that closes the window, and initializes its component. Notification 61710 is forwarded
 * to the component's BuySucceed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using SanGuo.DB;
using SanGuo.Protocol;
public class ExpChangeWnd:BaseWnd
{
    
    public static string NAME = "ExpChangeWnd";
    
    //组件
    private ExpChangeWndComponent expChangeWndComp = null; 

    private List<int> mListNotification = new List<int>()
    {
        61710
    };

    

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        expChangeWndComp = WndRootGameobject.GetComponent<ExpChangeWndComponent>();
        if (null != expChangeWndComp)
        {
            UIEventListener.Get(expChangeWndComp.m_close).onClick = onClose;
            // Pushed here and popped in onClose; both the back key and the close button go through
            // onClose, so each push is matched by one pop.
            Game.Instance().PushKeyPressedCallBack(delegate()
                {
                    onClose(null);
                });
            expChangeWndComp.Init();
           
        }
    }


    private void onClose(GameObject obj)
    { 
        // Popped before closing, so the back key no longer routes to this window.
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007);
       Game.GetUIManager().CloseWnd(NAME);
    }



    public override void HandleNotification(INotification notification)
    {
        
        SnowManProxy snowManProxy = Facade.RetrieveProxy(SnowManProxy.NAME) as SnowManProxy;
        if (notification.ID == 61710)
        {
                // If the component was not found on open, the notification is ignored.
                if (null != expChangeWndComp)
                {
                    expChangeWndComp.BuySucceed();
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
