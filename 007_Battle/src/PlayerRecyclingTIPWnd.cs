/*
 * Window wrapper registered under NAME for a recycling tip panel: it listens to no notifications,
 * caches the HRSceneRecyclingTipWndComponent from its root object when opened, and otherwise
 * defers to BaseWnd.
 */
using System.Collections.Generic;
using CALNEREN.Interfaces;

public class PlayerRecyclingTIPWnd : BaseWnd
{
    public static string NAME = "PlayerRecyclingTIPWnd";

    public bool mLogSign = false;

    HRSceneRecyclingTipWndComponent mMainSceneWndComp;

    /// <summary>
    /// Left empty, so ListNotificationInterests subscribes to nothing.
    /// </summary>
    List<int> mListNotification = new List<int>();

    public PlayerRecyclingTIPWnd()
        : base(NAME)
    { }

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneRecyclingTipWndComponent>();

    }

    protected override void OnClose()
    {
        base.OnClose();
    }


    void AddEventListener()
    {
    }
    
}
