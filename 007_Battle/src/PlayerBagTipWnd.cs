/*
 * Window wrapper registered as "PlayerBagTipWnd". Opening it runs the base open and then caches
 * the HRSceneBagTipWndComponent found on the window's root object. Closing and notification
 * handling defer to the base class.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;

public class PlayerBagTipWnd : BaseWnd
{
    public static string NAME = "PlayerBagTipWnd";

    /// <summary>
    /// Starts empty, and nothing in this class adds to it, so ListNotificationInterests reports no
    /// notifications.
    /// </summary>
    List<int> mListNotification = new List<int>();
    private HRSceneBagTipWndComponent mMainSceneWndComp;

    public bool mLogSign;

    public PlayerBagTipWnd():base(NAME)
    {
    }

    #region override 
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
        mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneBagTipWndComponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    #endregion

    #region AddEventListener method

    private void AddEventListener()
    {

    }
    #endregion
}
