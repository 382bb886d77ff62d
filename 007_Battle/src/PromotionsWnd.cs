/*
 * Shows the promotions content through its component when the window opens or when the
 * show-promotions notification arrives. Both paths look up the component on the window root and do
 * nothing more if it is missing. On open, the root is also shown or hidden to match.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;


public class PromotionsWnd : BaseWnd
{
    public static string NAME = "PromotionsWnd";          // 窗口名
    public PromotionsWndComponent mPromtionsWndComp;
    private List<int> mListNotification = new List<int>
	{
		NotificationDef.ShowPromotionsWnd,
	};

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        if (NotificationDef.ShowPromotionsWnd == notification.ID)
        {
            // The component is looked up again here rather than taken from the field set in
            // OnOpen.
            mPromtionsWndComp = WndRootGameobject.GetComponent<PromotionsWndComponent>();
            if (null != mPromtionsWndComp)
            {
                mPromtionsWndComp.ShowPromotionsWnd();
            }
        }
    }
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mPromtionsWndComp = WndRootGameobject.GetComponent<PromotionsWndComponent>();
        if (mPromtionsWndComp != null)
        { 
            WndRootGameobject.SetActive(true);
            mPromtionsWndComp.ShowPromotionsWnd();
        }
        else
        {
            // With no component there is nothing to show, so the root is hidden.
            WndRootGameobject.SetActive(false);
        }
       
    }
    protected override void OnClose()
    {
        base.OnClose();
    }


}
