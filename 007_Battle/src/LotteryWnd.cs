/*
 * Window mediator for the lottery screen. OnOpen finds the LotteryWndComponent on the window root
 * and wires its close button and the back key. HandleNotification forwards the two lottery replies
 * from LotteryProxy to that component: info goes to Init and draw results go to RefreshData.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;
public class LotteryWnd : BaseWnd
{
    public static new string NAME = "LotteryWnd";
    private LotteryWndComponent lotteryWndComp;
    private List<int> mListNotification = new List<int>()
    {
        NotifyID.LOTTERY_INFO_BACK,
        NotifyID.LOTTERY_BACK
    };
    
    protected override void OnOpen(object transData)

    {
        base.OnOpen(transData);
        lotteryWndComp = WndRootGameobject.GetComponent<LotteryWndComponent>();
        if(null != lotteryWndComp)
        {
            UIEventListener.Get(lotteryWndComp.m_close).onClick=onClose;
            // Popped again in onClose; it is pushed only when the component exists.
            Game.Instance().PushKeyPressedCallBack(()=>{onClose(null);});
        }
    }

    void onClose(GameObject obj)
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007);
        Game.GetUIManager().CloseWnd(NAME);
    }
    
    public override void HandleNotification(INotification notification)
    {
        // Both replies take their payload from the proxy rather than from the notification.
        LotteryProxy proxy = Facade.RetrieveProxy(LotteryProxy.NAME) as LotteryProxy;
        if(notification.ID == NotifyID.LOTTERY_INFO_BACK)
        {
            if(null != lotteryWndComp)
            {
                lotteryWndComp.Init(proxy.lotteryInfo);
            }
            
        }
        else if(notification.ID == NotifyID.LOTTERY_BACK)
        {
            if(null != lotteryWndComp)
            {
                lotteryWndComp.RefreshData(proxy.lotteryGet);
            }
            
        }
    }
    
    /// <summary>
    /// Only these two IDs reach HandleNotification.
    /// </summary>
    public override IList<int> ListNotificationInterests()
    {
         return mListNotification;
    }
    
    protected override void OnClose()
    {
        base.OnClose();
    }
}
