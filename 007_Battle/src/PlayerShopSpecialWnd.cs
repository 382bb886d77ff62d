/*
 * Special shop window that routes its own notification ids to its scene component. It binds the
 * component on open and again on demand when a notification arrives first. One id ends initial
 * loading, another starts a purchase fly animation whose end triggers the component's buy
 * handling, a third handles refresh, and UPDATE_RESOURCE refreshes the gold display.
 */
using UnityEngine;
using System.Collections;
using CALNEREN.Patterns;
using CALNEREN.Controller.SimpleCommand;
using CALNEREN.Interfaces;
using SanGuo.DB;
using System.Collections.Generic;
using SanGuo.Protocol;
using System;
using SanGuoCommand;

public class PlayerShopSpecialWnd : BaseWnd
{
    public static String NAME = "PlayerShopSpecialWnd";
    public bool mLogSign;
    public static int mTypeSign;

    // 和场景节点对应的组件
    private HRSceneShopSpecialWndComponent mMainSceneWndComp;
    /// <summary>
    /// This shop uses its own three numeric ids for init, purchase and refresh, plus the shared
    /// resource update. HandleNotification branches on the same numbers.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        48396,
        48398,
        48400,
        SanGuoCommand.CommandList.UPDATE_RESOURCE
    };

    public delegate void FlyCallback();
    public static FlyCallback updateItemCallback;

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);

        // Covers a notification arriving while the component reference is null.
        if (mMainSceneWndComp == null)
        {
            Debug.LogWarning("没有找到HRSceneShopWndComponent物体，正在尝试重新查找");
            mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneShopSpecialWndComponent>();
        }
        // Init reply: lets the component finish building its item list.
        if (notification.ID == 48396)
        {
            mMainSceneWndComp.EndInitData();
        }
        else if (notification.ID == 48398)
        {
            // Purchase reply; without the mall proxy nothing is animated.
            MallProxy MallPro = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
            if (MallPro == null) { return; }
            ErrorCodeWnd.ItemCoinCollect ItemCollect = new ErrorCodeWnd.ItemCoinCollect();
            ErrorCodeWnd.ItemCoinCollectInfo info = new ErrorCodeWnd.ItemCoinCollectInfo();
            ItemCollect.collects.Clear();
            // The fly entry uses the last purchased id and count from MallProxy and starts from
            // the stored purchase object's world position.
            info.tid = (uint)MallPro.BuyIDRet;
            info.type = 0;
            info.pos = MallProxy.SendShopingFragobj.transform.position;
            info.localScale = new Vector3(0.9f, 0.9f, 1f);
            info.count = MallPro.BuyNumRet;
            ItemCollect.collects.Add(info);
            ItemCollect.useItemPos = true;
            ItemCollect.playItemScale = false;
            ItemCollect.bagAnchor = MallProxy.SendShopingFragect;
            // The component's buy handler runs when the fly animation ends.
            ItemCollect.playEndCallBack = ReturnOnClickBuyBack;
            this.SendNotification(SanGuoCommand.CommandList.ERRORCODE_FLYANIPLAY, ItemCollect);
        }
        else if (notification.ID == 48400)
        {
            // Refresh reply: the component handles the refreshed shop.
            mMainSceneWndComp.ReturnOnClickRefreshBack();
        }
        else if (notification.ID == SanGuoCommand.CommandList.UPDATE_RESOURCE)
        {
            mMainSceneWndComp.RefreshGolds();
        }
    }

    private void ReturnOnClickBuyBack()
    {
        mMainSceneWndComp.ReturnOnClickBuyBack();
    }

    protected override void OnOpen(object data)
    {
        base.OnOpen(data);
        // Binds the special shop's scene component from the window root.
        mMainSceneWndComp = this.WndRootGameobject.GetComponent<HRSceneShopSpecialWndComponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    private void AddEventListener()
    {
    }

    public class ShopDatas
    {
        public TPackItem serverInfo;
        public Shopitem clientInfo;
    }


   
}
