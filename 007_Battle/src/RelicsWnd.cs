/*
 * Shows, hides and refreshes the RelicsWndCpmponent on the window root in response to relic
 * notifications, and triggers its effects. mRelicsCpm is fetched from the root in OnOpen, and
 * every notification case and GuideUnLock calls it. HandleNotification tests each ID in turn, so
 * for each case the refresh and effect calls run in the order written.
 */
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;
using SanGuo.DB;

public class RelicsWnd : BaseWnd 
{
    public RelicsWndCpmponent mRelicsCpm;

    /// <summary>
    /// Returned by ListNotificationInterests, so an ID handled below but missing from this list is
    /// not delivered to this window.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        62210,
        62212,
        62214,
        62216,
        2097186
    };
    public static string NAME = "RelicsWnd";
    /**********************加载界面****************************/

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    //接收界面
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        if (notification.ID == 62210)
        {
            RelicsProxy proxy = Facade.RetrieveProxy(RelicsProxy.NAME) as RelicsProxy;
            // The root is hidden when the proxy holds no relics; InitRelics runs only when there
            // is at least one.
            if (proxy.RelicsList.Count > 0)
            {
                this.WndRootGameobject.SetActive(true);
                mRelicsCpm.InitRelics();
            }
            else
                this.WndRootGameobject.SetActive(false);
        }
        if (notification.ID == 62212)
        {
            // Here the strength effect plays before the refresh, while the next two cases refresh
            // first and then play their effect.
            mRelicsCpm.ShowStrongEff();
            mRelicsCpm.RefreshRelics();
        }
        if (notification.ID == 62214)
        {
            mRelicsCpm.RefreshRelics();
            mRelicsCpm.ShowRelicsEff();
        }
        if (notification.ID == 62216)
        {
            mRelicsCpm.RefreshRelics();
            mRelicsCpm.ShowActivate();
        }
        if (notification.ID == 2097186)
            mRelicsCpm.RefreshRelics();
    }

    /*************************执行逻辑******************************/
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mRelicsCpm = WndRootGameobject.GetComponent<RelicsWndCpmponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    public void GuideUnLock()
    {
        // Reuses the component's unlock handler, passing null in place of its argument.
        mRelicsCpm.MSGUnLock(null);
    }
}
