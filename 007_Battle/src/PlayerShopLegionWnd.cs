/*
 * Legion shop window that relays server notifications to its scene component. OnOpen binds the
 * component from the window root, and HandleNotification reacquires it if still unset. Of the four
 * subscribed ids, the init reply ends data loading, the purchase reply starts an item fly
 * animation, and the refresh and resource replies refresh the component. The buy-complete step is
 * deferred until the fly animation finishes.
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

public class PlayerShopLegionWnd : BaseWnd
{
    public static String NAME = "PlayerShopLegionWnd";
    public bool mLogSign;
    // 和场景节点对应的组件
    private HRSceneShopLegionWndComponent mMainSceneWndComp;
    /// <summary>
    /// HandleNotification checks for exactly these ids; an id added here needs a matching branch
    /// there.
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

        // Fallback lookup when a notification arrives before OnOpen has set the component
        // reference.
        if (mMainSceneWndComp == null)
        {
            Debug.LogWarning("没有找到HRSceneShopLegionWndComponent物体，正在尝试重新查找");
            mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneShopLegionWndComponent>();
        }
        if (notification.ID == 48388)
        {
            mMainSceneWndComp.EndInitData();
        }
        else if (notification.ID == SanGuoCommand.CommandList.RESPONSE_FRAGOBJEFF)
        {
            MallProxy MallPro = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
            // Returns without animating if the mall proxy is not registered.
            if (MallPro == null) { return; }
            ErrorCodeWnd.ItemCoinCollect ItemCollect = new ErrorCodeWnd.ItemCoinCollect();
            ErrorCodeWnd.ItemCoinCollectInfo info = new ErrorCodeWnd.ItemCoinCollectInfo();
            ItemCollect.collects.Clear();
            // The animation shows the purchased item id and count that MallProxy recorded for the
            // last buy. It flies from the stored purchase object's position toward the stored bag
            // anchor.
            info.tid = (uint)MallPro.BuyIDRet;
            info.type = 0;
            info.pos = MallProxy.SendShopingFragobj.transform.position;
            info.localScale = new Vector3(0.9f, 0.9f, 1f);
            info.count = MallPro.BuyNumRet;
            ItemCollect.collects.Add(info);
            ItemCollect.useItemPos = true;
            ItemCollect.playItemScale = false;
            ItemCollect.bagAnchor = MallProxy.SendShopingFragect;
            // Defers the component's buy handling until the animation's end callback fires.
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

    protected override void OnOpen(object data)
    {
        base.OnOpen(data);
        // Binds the legion shop's scene component from the window root.
        mMainSceneWndComp = this.WndRootGameobject.GetComponent<HRSceneShopLegionWndComponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    private void AddEventListener()
    {
    }

    /// <summary>
    /// One shop item: the server pack entry together with its client table row.
    /// </summary>
    public class ShopDatas
    {
        public TPackItem serverInfo;
        public Shopitem clientInfo;
    }
}
