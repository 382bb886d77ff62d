/*
 * Window for the HRSceneFuseWndComponent. It caches that component on open and reacts to one
 * notification, WND_EQUIPCOMPOUND, by calling the component's AckEquipCompound. If a notification
 * arrives while the cached component is still null, it first looks the component up again on the
 * window root.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Implementations;
using SanGuo.DB;
using SanGuo.Protocol;

public class PlayerFuseWnd : BaseWnd
{
    public static string NAME = "PlayerFuseWnd";

    public bool mLogSign = false;

    private HRSceneFuseWndComponent mMainSceneWndComp;

    /// <summary>
    /// Registers interest in a single ID, the same one HandleNotification checks below.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        (int)ErrorCodeWnd.MAINTANCE_ID.WND_EQUIPCOMPOUND
    };
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);

        // Covers a notification that comes before OnOpen has cached the component.
        if (mMainSceneWndComp == null)
        {
            Debug.LogWarning("没有找到HRSceneFuseWndComponent物体，正在尝试重新查找");
            mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneFuseWndComponent>();
        }
        if (notification.ID == (int)ErrorCodeWnd.MAINTANCE_ID.WND_EQUIPCOMPOUND)//熔炼返回
        {
            mMainSceneWndComp.AckEquipCompound();
        }
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);

        mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneFuseWndComponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }


    private void AddEventListener()
    {

    }


    /// <summary>
    /// Pairs a TPackItem with a Shopitem row in one object.
    /// </summary>
    public class ShopDatas
    {
        public TPackItem serverInfo;
        public Shopitem clientInfo;
    }
}
