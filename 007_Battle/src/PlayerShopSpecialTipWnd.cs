/*
 * Special tip window that only binds its scene component. It takes the component from the window
 * root on open, and again on any notification if the reference is still null. It handles no
 * specific notification ids itself.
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

public class PlayerShopSpecialTipWnd : BaseWnd
{
    public static String NAME = "PlayerShopSpecialTipWnd";
    public bool mLogSign;
    public static int mTypeSign;
    // 和场景节点对应的组件
    private HRSceneShopSpecialTipWndComponent mMainSceneWndComp;
    /// <summary>
    /// Returned as-is by ListNotificationInterests; this class assigns it no value.
    /// </summary>
    private List<int> mListNotification;

    public delegate void FlyCallback();
    public static FlyCallback updateItemCallback;

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);

        // Reacquires the tip scene component if the reference is still unset when a notification
        // arrives.
        if (mMainSceneWndComp == null)
        {
            Debug.LogWarning("没有找到HRSceneShopWndComponent物体，正在尝试重新查找");
            mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneShopSpecialTipWndComponent>();
        }
    }

    protected override void OnOpen(object data)
    {
        base.OnOpen(data);
        mMainSceneWndComp = this.WndRootGameobject.GetComponent<HRSceneShopSpecialTipWndComponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    private void AddEventListener()
    {
    }

    /// <summary>
    /// Pairs a server pack item with its client shop row.
    /// </summary>
    public class ShopDatas
    {
        public TPackItem serverInfo;
        public Shopitem clientInfo;
    }
}
