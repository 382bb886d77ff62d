/*
 * Window for the HRSceneGangWndComponent. It caches the component on open and listens for five
 * notification IDs. A props update rebuilds the props list, a gamble reply calls IntoBattle, and a
 * user gold update refreshes the gold display. Handling does not look the component up again, so
 * these notifications must arrive after OnOpen has cached it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Implementations;
using SanGuo.DB;
using SanGuo.Protocol;

public class PlayerGangWnd : BaseWnd
{
    public static string NAME = "PlayerGangWnd";

    public bool mLogSign = false;

    private HRSceneGangWndComponent mMainSceneWndComp;

    /// <summary>
    /// Mixes window-specific MAINTANCE_ID codes with the shared NotifyID.USER_GOLD_UPDATE. Both
    /// kinds are matched against notification.ID in HandleNotification.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        (int)ErrorCodeWnd.MAINTANCE_ID.WND_GANG_PROPS_UPTATE,
        (int)ErrorCodeWnd.MAINTANCE_ID.WND_GANG_UNIQUE_INFO,
        (int)ErrorCodeWnd.MAINTANCE_ID.WND_GANG_REWARD_INFO,
        (int)ErrorCodeWnd.MAINTANCE_ID.WND_GANG_GAMBLE,
        NotifyID.USER_GOLD_UPDATE
    };
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);

        //道具信息返回
        if (notification.ID == (int)ErrorCodeWnd.MAINTANCE_ID.WND_GANG_PROPS_UPTATE)
        {
            mMainSceneWndComp.InitPropsList(false);
        }
        else if (notification.ID == (int)ErrorCodeWnd.MAINTANCE_ID.WND_GANG_UNIQUE_INFO)
        {
        }
        else if (notification.ID == (int)ErrorCodeWnd.MAINTANCE_ID.WND_GANG_REWARD_INFO)
        {
        }
        else if (notification.ID == (int)ErrorCodeWnd.MAINTANCE_ID.WND_GANG_GAMBLE)//进入战斗场景
        {
            mMainSceneWndComp.IntoBattle();
        }
            // 金币改变
        else if (notification.ID == NotifyID.USER_GOLD_UPDATE)
        {
            mMainSceneWndComp.RefreshGolds();
        }
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);

        mMainSceneWndComp = WndRootGameobject.GetComponent<HRSceneGangWndComponent>();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }


    private void AddEventListener()
    {

    }


    /// <summary>
    /// Same pairing of a TPackItem with a Shopitem row as a plain data holder.
    /// </summary>
    public class ShopDatas
    {
        public TPackItem serverInfo;
        public Shopitem clientInfo;
    }
}
