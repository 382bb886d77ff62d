/*
 * Main rated-arena window that refreshes its TopArenaMainWndComponent from three notifications and
 * closes through its close button or the key-press callback. TOP_ARENA_DATA redraws the main data
 * and TOP_ARENA_FORMATIONS redraws the line-up, and both also make the root visible.
 * TOP_ARENA_HEROCOIN only refreshes the coin display. Each case acts only once the proxy holds
 * TopArenaSelfInfo.
 */
using UnityEngine;
using System.Collections;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using System.Collections.Generic;

public class TopArenaMainWnd : BaseWnd
{
    public static string NAME = "TopArenaMainWnd";

    public TopArenaMainWndComponent mTopArenaMainWnd;

    private List<int> mListNotification = new List<int>()
    {
        NotifyID.TOP_ARENA_DATA,
        NotifyID.TOP_ARENA_FORMATIONS,
        NotifyID.TOP_ARENA_HEROCOIN
    };

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        switch (notification.ID)
        {
            case NotifyID.TOP_ARENA_DATA:     //排位赛信息数据到达
                WndRootGameobject.SetActive(true);
                TopArenaProxy proxy = Facade.RetrieveProxy(TopArenaProxy.NAME) as TopArenaProxy;
                if (proxy.TopArenaSelfInfo != null)
                {
                    mTopArenaMainWnd.SetMainTopArenaData();
                }
                break;
            case NotifyID.TOP_ARENA_FORMATIONS:    //我的阵型
                WndRootGameobject.SetActive(true);
                proxy = Facade.RetrieveProxy(TopArenaProxy.NAME) as TopArenaProxy;
                if (proxy.TopArenaSelfInfo != null)
                {
                    mTopArenaMainWnd.RefreshEmbattle();
                }
                break;
            // Unlike the other two cases, this one does not reactivate the root, so a hidden
            // window stays hidden and only its coin display updates.
            case NotifyID.TOP_ARENA_HEROCOIN:      //刷新英雄币
                proxy = Facade.RetrieveProxy(TopArenaProxy.NAME) as TopArenaProxy;
                if (proxy.TopArenaSelfInfo != null)
                {
                    mTopArenaMainWnd.RefreshHeroCoin();
                }
                break;
            default:
                break;
        }
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mTopArenaMainWnd = WndRootGameobject.GetComponent<TopArenaMainWndComponent>();
        if (WndRootGameobject != null)
        {
            if (mTopArenaMainWnd != null)
            {
                WndRootGameobject.SetActive(true);
               
            }
        }
        else
        {
            WndRootGameobject.SetActive(false);
        }
        AddEventListener();
    }

    private void AddEventListener()
    {
        if (mTopArenaMainWnd != null)
        {
            UIEventListener.Get(mTopArenaMainWnd.close).onClick = MSGClose;
            // The callback pushed here is popped in MSGClose, so the push and the pop stay paired
            // whether the window closes from the close button or from the key press.
            Game.Instance().PushKeyPressedCallBack(delegate { MSGClose(null); });
        }
    }

    private void MSGClose(GameObject go)
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetUIManager().CloseWnd(NAME);
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

}
