/*
 * Window wrapper for the rival view. OnOpen gets TopPVPRivalWndComponent from the root, hides the
 * root and wires the close button and back key. The root becomes visible only when notification
 * 56328 arrives, which also calls Init on the component; notification 56323 calls ShowDetail.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;

public class TopPVPRivalWnd : BaseWnd
{
    private TopPVPRivalWndComponent   topPVPRivalWndWndComp;
    public  static string             NAME = "TopPVPRivalWnd";
    List<int>                    mListNotification = new List<int>() { 56328, 56323 };

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);

        topPVPRivalWndWndComp = WndRootGameobject.GetComponent<TopPVPRivalWndComponent>();
        if (topPVPRivalWndWndComp != null)
        {
            // If the component is missing, nothing is wired and the root keeps its current state.
            WndRootGameobject.SetActive(false);
            UIEventListener.Get(topPVPRivalWndWndComp.m_closeBtn).onClick = close;
            Game.Instance().PushKeyPressedCallBack(delegate()
            {
                close(null);
            });
        }
    }

    void close(GameObject obj)
    {
        // Pops the callback pushed in OnOpen before closing, so the back-key stack stays balanced.
        Game.Instance().PopKeyPressedCallBack();

        Game.GetAudioManager().PlayUIAudio(700007);

        Game.GetUIManager().CloseWnd(TopPVPRivalWnd.NAME, false);
    }

    public override void HandleNotification(CALNEREN.Interfaces.INotification notification)
    {
        base.HandleNotification(notification);
        int notifyId = notification.ID;

        // topPVPRivalWndWndComp is used here without a null check, so these notifications rely on
        // OnOpen having found the component.
        if (notifyId == 56328)
        {
            WndRootGameobject.SetActive(true);
            topPVPRivalWndWndComp.Init();
        }

        if (notifyId == 56323)
        {
            topPVPRivalWndWndComp.ShowDetail();
        }
    }

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }
}
