/*
 * Routes three notifications to this window: the two player-back server acknowledgements are
 * forwarded to the scene component, and the level-up notification opens the level-up window. The
 * scene component is only looked up in OnOpen, so the forwarding cases depend on the window having
 * been opened before those acknowledgements arrive.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;

//回归玩家引导界面
public class PlayerBackGiftWnd : BaseWnd {

    /// <summary>
    /// Static window name; the NAME fields of other windows are what this code passes to OpenWnd
    /// and CloseWnd.
    /// </summary>
    public static string NAME = "PlayerBackGiftWnd";

    /// <summary>
    /// 是否在登录界面
    /// </summary>
    public bool mLogSign = false;

    /// <summary>
    /// 界面组件
    /// </summary>
    HRSceneBackGiftWndComponent mMainSceneWndComp;

    //监听列表
    List<int> mListNotification = new List<int>()
    {
        NotifyTypeServer.ACK_PLAYERBACK_GIFT,
        NotifyTypeServer.ACK_PLAYERBACK_OPALL,
        NotifyType.UpdatePlayerLvUpWnd
    };

    /// <summary>
    /// 获得界面监听列表
    /// </summary>
    /// <returns>界面监听列表</returns>
    public override IList<int> ListNotificationInterests()
    {
        // The same list instance is returned on every call, so these three IDs are the interests
        // this window declares.
        return mListNotification;
    }

    /// <summary>
    /// 消息处理
    /// </summary>
    /// <param name="notification">消息</param>
    public override void HandleNotification(INotification notification)
    {
        // The base class handles the notification first; the switch then adds this window's own
        // reactions.
        base.HandleNotification(notification);

        switch (notification.ID)
        {
            case NotifyTypeServer.ACK_PLAYERBACK_GIFT://返回领取回归礼包消息
                mMainSceneWndComp.RetrunAckBackGift();
                break;
            case NotifyTypeServer.ACK_PLAYERBACK_OPALL:
                //返回开启消息
                mMainSceneWndComp.RetrunAckOPBackAll();
                break;
            case NotifyType.UpdatePlayerLvUpWnd:
                // Unlike the two cases above, this one does not touch the cached component, so it
                // does not depend on OnOpen having run.
                Game.GetUIManager().OpenWnd(PlayerLvUpWnd.NAME, true, false, true);
                break;
        }
    }

    /// <summary>
    /// 当界面打开时调用
    /// </summary>
    /// <param name="transData">透传数据</param>
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        // Caches the component from the window root for the forwarding cases; if the root lacks
        // it, GetComponent returns null.
        mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneBackGiftWndComponent>();
    }


    /// <summary>
    /// 当界面关闭时调用
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
    }


    void AddEventListener()
    {

    }


}
