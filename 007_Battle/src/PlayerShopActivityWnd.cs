/*
 * Window-side handler for the activity shop. It binds to its scene component when opened and turns
 * four subscribed notifications into calls on that component. After a purchase response it builds
 * a one-item fly animation from the MallProxy's last purchase and routes the animation's end back
 * to the component through ReturnOnClickBuyBack. Resource updates refresh the component's gold
 * display.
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

public class PlayerShopActivityWnd : BaseWnd
{
    public static String NAME = "PlayerShopActivityWnd";
    public bool mLogSign;
    // 和场景节点对应的组件
    private HRSceneShopActivityWndComponent mMainSceneWndComp;
    /// <summary>
    /// Notification ids this window subscribes to; HandleNotification branches on these same four
    /// values.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        48388,
        SanGuoCommand.CommandList.RESPONSE_FRAGOBJEFF,
        SanGuoCommand.CommandList.RESPONSE_SHOPREFRESH,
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

        // Reacquires the scene component if a notification arrives while the reference is null,
        // such as before OnOpen has bound it.
        if (mMainSceneWndComp == null)
        {
            Debug.LogWarning("没有找到HRSceneShopActivityWndComponent物体，正在尝试重新查找");
            mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneShopActivityWndComponent>();
        }
        if (notification.ID == 48388)
        {
            mMainSceneWndComp.EndInitData();
        }
        else if (notification.ID == SanGuoCommand.CommandList.RESPONSE_FRAGOBJEFF)
        {
            MallProxy MallPro = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
            // Without the mall proxy there is no purchase data, so the animation is skipped
            // silently.
            if (MallPro == null) { return; }
            ErrorCodeWnd.ItemCoinCollect ItemCollect = new ErrorCodeWnd.ItemCoinCollect();
            ErrorCodeWnd.ItemCoinCollectInfo info = new ErrorCodeWnd.ItemCoinCollectInfo();
            ItemCollect.collects.Clear();
            // One entry built from the proxy's last purchased id and count. It starts at the world
            // position of the statically stored source object and flies to the stored bag anchor.
            info.tid = (uint)MallPro.BuyIDRet;
            info.type = 0;
            info.pos = MallProxy.SendShopingFragobj.transform.position;
            info.localScale = new Vector3(0.9f, 0.9f, 1f);
            info.count = MallPro.BuyNumRet;
            ItemCollect.collects.Add(info);
            ItemCollect.useItemPos = true;
            ItemCollect.playItemScale = false;
            ItemCollect.bagAnchor = MallProxy.SendShopingFragect;
            // The component's buy-complete handler runs only after the fly animation ends, not
            // when the response arrives.
            ItemCollect.playEndCallBack = ReturnOnClickBuyBack;
            this.SendNotification(SanGuoCommand.CommandList.ERRORCODE_FLYANIPLAY, ItemCollect);
        }
        else if (notification.ID == SanGuoCommand.CommandList.RESPONSE_SHOPREFRESH)
        {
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

    /// <summary>
    /// Binds the scene component once the window's root object exists; HandleNotification relies on
    /// this reference.
    /// </summary>
    protected override void OnOpen(object data)
    {
        base.OnOpen(data);
        mMainSceneWndComp = this.WndRootGameobject.GetComponent<HRSceneShopActivityWndComponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    private void AddEventListener()
    {
    }

    /// <summary>
    /// Pairs the server-side pack entry with its client-side shop table row for one shop item.
    /// </summary>
    public class ShopDatas
    {
        public TPackItem serverInfo;
        public Shopitem clientInfo;
    }
}
