/*
 * Window mediator for the gift and props screen. It listens for four bag and gift messages and
 * forwards each one to the HRSceneGiftWndComponent found on the window root in OnOpen. Because of
 * that, handling depends on the window having been opened first.
 */
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using UnityEngine;
using System.Collections.Generic;
using System;
using SanGuo.DB;
using SanGuo.Protocol;
using Object = UnityEngine.Object;
using System.Collections;


public class PlayerGiftWnd : BaseWnd
{
    public static new string NAME = "PlayerGiftWnd";
    public bool mLogSign = false;
    HRSceneGiftWndComponent mMainSceneWndComp;
    List<int> mListNotification = new List<int>()
    {
        MessageID.BAG_EXPENSE_ITEM_BACK,
        MessageID.BAG_GET_ITEM_BACK,
        MsgID.GainPropGift,
        MsgID.GiftBackRed
    };




    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        if (notification.ID == MessageID.BAG_EXPENSE_ITEM_BACK)
        {
            mMainSceneWndComp.InitDataPUIWrapContent();
        }
        else if (notification.ID == MessageID.BAG_GET_ITEM_BACK)
        {
            // The timer value is set before the props list is rebuilt, so the rebuild sees the new
            // value.
            mMainSceneWndComp.timeaddflo = 1.0f;
            mMainSceneWndComp.InitPropsList(false);
        }
        else if (notification.ID == MsgID.GainPropGift)
        {
            mMainSceneWndComp.RePath();
        }
        else if (notification.ID == MsgID.GiftBackRed)
        {
            mMainSceneWndComp.InitDataPUIWrapContent();
        }
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneGiftWndComponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    void AddEventListener()
    {
    }

    /// <summary>
    /// Pairs a server-side pack item with its client-side shop record.
    /// </summary>
    public class ShopDatas
    {
        public TPackItem serverInfo;
        public Shopitem clientInfo;
    }
}
