/*
 * Lists the accumulated tower sweep rewards. OnOpen binds the close button and the back key to the
 * same close path, then has GetStarSweepWndComponent build the list. close removes the key
 * callback pushed at open, unloads unused assets, forces a garbage collection, plays a UI sound
 * and closes the window by NAME.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using SanGuo.DB;
using CALNEREN.Interfaces;

public class GetStarSweepWnd : BaseWnd
{
    public static string NAME = "GetStarSweepWnd";
    private GetStarSweepWndComponent getStarSweepWndComp;


    /// <summary>
    /// The list starts empty, and nothing in this class adds to it.
    /// </summary>
    private List<int>  mListNotification = new List<int>();
    public GetStarSweepWnd()
        :base(NAME)
    { }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        getStarSweepWndComp = WndRootGameobject.GetComponent<GetStarSweepWndComponent>();
        if (getStarSweepWndComp != null)
        {
            // The root is hidden while the handlers are bound and shown again just before the list
            // is built.
            WndRootGameobject.SetActive(false);
            UIEventListener.Get(getStarSweepWndComp.m_close).onClick = close;
            // Each open pushes exactly one callback and close pops one, so leaving by either the
            // back key or the close button restores the key stack.
            Game.Instance().PushKeyPressedCallBack(delegate()
                {
                    close(null);
                });
            WndRootGameobject.SetActive(true);
            getStarSweepWndComp.ShowIconListGetStar();
           
        }
    }
    private void close(UnityEngine.GameObject obj)
    {
        Game.Instance().PopKeyPressedCallBack();
        UnityEngine.Resources.UnloadUnusedAssets();
        GC.Collect();
        Game.GetAudioManager().PlayUIAudio(700007, 0f);
        Game.GetUIManager().CloseWnd(NAME, false);
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        // A mail data notification rebuilds the reward list, but only once OnOpen has found the
        // component.
        if (notification.ID == NotificationID.Notif_onGetGetStarSweepMailData && getStarSweepWndComp != null)
        {
            WndRootGameobject.SetActive(true);
            getStarSweepWndComp.ShowIconListGetStar();
        }
    }

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

}
