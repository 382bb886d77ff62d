/*
 * Opens the rename window only when PlayerProxy exists and its isInfoUpdate flag is set, passing
 * the boolean transData on to the component's ShowWnd; in every other case the root object is
 * hidden. On notification 45332 the window closes itself and moves the forced guide forward when
 * it is waiting at sub-guide 78.
 */
using UnityEngine;
using System.Collections;
using CALNEREN.Interfaces;
using System.Collections.Generic;

public class ChangeNameWnd : BaseWnd {

    public static string NAME = "ChangeNameWnd";
    public ChangeNameWndComponent mChangeNameWndComp;

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        this.mChangeNameWndComp = base.WndRootGameobject.GetComponent<ChangeNameWndComponent>();
        PlayerProxy playerProxy = base.Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (playerProxy != null)
        {
            if (playerProxy.isInfoUpdate)
            {
                base.WndRootGameobject.SetActive(true);
                // transData must be a boxed bool on this path, since the cast throws for any other
                // type or null.
                if (((bool)transData))
                {
                    this.mChangeNameWndComp.ShowWnd(true);
                }
                else
                {
                    this.mChangeNameWndComp.ShowWnd(false);
                }
            }
            else
            {
                base.WndRootGameobject.SetActive(false);
            }
        }
        else
        {
            base.WndRootGameobject.SetActive(false);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        if (notification.ID == 45332)
        {
            Game.GetUIManager().CloseWnd(ChangeNameWnd.NAME, false);

            GuideProxy gp = base.Facade.RetrieveProxy("GuideProxy") as GuideProxy;
            // The guide moves forward only when the top forced step is at sub-guide 78, so closing
            // at any other time leaves the guide where it is.
            if (gp.topForceGuideStep != null && gp.topForceGuideStep.curSubGuideID == 78)
            {
                gp.ToNextForceSubGuide();
            }
        }
    }
    
    /// <summary>
    /// This single ID is the only notification HandleNotification is registered to receive.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        45332
    }; 
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }
}
