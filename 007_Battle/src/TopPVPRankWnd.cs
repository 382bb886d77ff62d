/*
 * Rank window that stays hidden when opened and becomes visible only when SHOW_RANK_OK arrives, at
 * which point its component is initialized with the zone id given at open. OnOpen casts transData
 * to int into the static zoneID and wires the close button and key-press callback. close pops that
 * callback, plays a sound and closes the window. SHOW_HONOR_OK shows the component's details.
 */
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;

public class TopPVPRankWnd : BaseWnd {
	public static string NAME="TopPVPRankWnd";
    private TopPVPRankWndComponent topPVPRankWndWndComp;

    private List<int> mListNotification = new List<int>()
    {
        NotifyID.SHOW_RANK_OK,
        NotifyID.SHOW_HONOR_OK,
        NotifyID.SHOW_TOP
    };

    /// <summary>
    /// Static, defaulting to -1; it is set from transData on each open and read when SHOW_RANK_OK
    /// arrives.
    /// </summary>
    public static int zoneID = -1;
	
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        topPVPRankWndWndComp = WndRootGameobject.GetComponent<TopPVPRankWndComponent>();
        if (topPVPRankWndWndComp != null)
        {
            WndRootGameobject.SetActive(false);
            zoneID = (int)transData;


            UIEventListener.Get(topPVPRankWndWndComp.m_closeBtn).onClick = close;
            // Pushed here and popped in close, so both ways of closing keep the key-press stack
            // balanced.
            Game.Instance().PushKeyPressedCallBack(delegate { close(null); });
        }
    }
    void close(GameObject obj)
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007);
        Game.GetUIManager().CloseWnd(NAME);
    }



    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        if (notification.ID == NotifyID.SHOW_RANK_OK)
        {
            WndRootGameobject.SetActive(true);
            topPVPRankWndWndComp.Init(zoneID);
        }
        if (notification.ID == NotifyID.SHOW_HONOR_OK)
        {
            topPVPRankWndWndComp.ShowDetails();
        }

        if (notification.ID == NotifyID.SHOW_TOP)
        {
            
        }
    }

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }
}
