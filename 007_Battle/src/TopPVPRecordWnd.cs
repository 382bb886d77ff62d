/*
 * Window that shows one of three record lists, chosen by the number passed when it opens: type 0
 * fight logs, type 1 a star rank list, type 2 legion checkpoint logs. Each list is filled only
 * when the matching proxy notification arrives, using ids registered through
 * ListNotificationInterests.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.Protocol;

public class TopPVPRecordWnd : BaseWnd
{
    /// <summary>
    /// Which record list is shown; defaults to 0 when no data is passed.
    /// </summary>
    int type;
    TopPVPRecordWndComponent  topPVPRecordWndComponent;
    /// <summary>
    /// Notification ids this window listens for; HandleNotification pairs each id with one type.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        56334,
        61452,
        61968
    };

    public static string NAME = "TopPVPRecordWnd";

    /// <summary>
    /// Binds the three close buttons and the back key to close; only types 0 and 1 turn on a
    /// background here.
    /// </summary>
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        type = 0;
        topPVPRecordWndComponent = WndRootGameobject.GetComponent<TopPVPRecordWndComponent>();
        if(transData != null)
        {
            type = (int)transData;
        }

        if (topPVPRecordWndComponent != null)
        {
            UIEventListener.Get(topPVPRecordWndComponent.m_closeBtn1).onClick = close;
            UIEventListener.Get(topPVPRecordWndComponent.m_closeBtn2).onClick = close;
            UIEventListener.Get(topPVPRecordWndComponent.m_closeBtn3).onClick = close;
            // Pushed here and popped in close, so each open needs exactly one close.
            Game.Instance().PushKeyPressedCallBack(delegate
            {
                close(null);
            });
            if (type == 0)
            {               
                topPVPRecordWndComponent.m_background1.SetActive(true);
            }
            else if (type == 1)
            {
                topPVPRecordWndComponent.m_background2.SetActive(true);
            }
        }
    }

    private void close(GameObject obj)
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007, 0);
        Game.GetUIManager().CloseWnd(NAME, false);
    }


    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);

        // A notification fills the list only if it matches the type the window was opened with, so
        // data for other record kinds is ignored.
        if (notification.ID == 56334 && type == 0)
        {
            var mProxy = Facade.RetrieveProxy(TopArenaProxy.NAME) as TopArenaProxy;
            topPVPRecordWndComponent.Init1(mProxy.FightLogDataList);
        }
        if (notification.ID == 61452 && type == 1)
        {
            var mProxy = Facade.RetrieveProxy(GetStarProxy.NAME) as GetStarProxy;
            topPVPRecordWndComponent.Init2(mProxy.GetTGetStarRankList());
        }
        if (notification.ID == 61968 && type == 2)
        {
            var mProxy = Facade.RetrieveProxy(LegionCheckpointProxy.NAME) as LegionCheckpointProxy;
            topPVPRecordWndComponent.Init3(mProxy.m_fightSpotLog);
        }
    }

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }
}
