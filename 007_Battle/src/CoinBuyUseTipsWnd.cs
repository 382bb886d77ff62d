/*
 * Drives a tips window with two parts: one for buying gold and one for getting and using coins.
 * OnOpen finds both parts among the window's children and shows one of them for the Coin passed
 * in. HandleNotification then keeps the shown part current as package, purchase and body-upgrade
 * messages arrive. Both part fields stay null until OnOpen has run, so every handler checks them
 * first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using SanGuo.DB;
using SanGuo.Protocol;

public class CoinBuyUseTipsWnd : BaseWnd
{
    public static string NAME = "CoinBuyUseTipsWnd";
    /// <summary>
    /// These six IDs are the only messages HandleNotification receives, through
    /// ListNotificationInterests, so a new message needs its ID added here as well.
    /// </summary>
    private List<int> mListNotification = new List<int>()
    {
        WndMsgID.WND_MSG_PACKAGE_INSERT,
        WndMsgID.WND_MSG_PACKAGE_ITEMUPDATE,
        WndMsgID.WND_MSG_ROLE_BUYCOINRES,
        WndMsgID.WND_MSG_ROLE_DOBODYUPGRADERES,
        WndMsgID.WND_MSG_ROLE_DOBODYUPGRADE,
        WndMsgID.WND_MSG_ROLE_DOBODYRECOVERRES
    };
    private CoinBuyUseTipsWndComponent mItemCoinGetWndComp = null;
    private CoinBuyUseTipsWndComponent mGoldBuyWndComp = null;
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    //窗口的消息处理函数
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);

        if (notification.ID == WndMsgID.WND_MSG_PACKAGE_INSERT)
        {
            if (mItemCoinGetWndComp != null)
            {
                mItemCoinGetWndComp.RefreshUse();
            }
        }

        if (notification.ID == WndMsgID.WND_MSG_PACKAGE_ITEMUPDATE)
        {
            if (mItemCoinGetWndComp != null)
            {
                mItemCoinGetWndComp.RefreshUse();
            }
        }

        // A purchase reply goes to the gold part only when its consumable type is gold. Any other
        // type goes to the coin part, which also reloads the player's base info so its values
        // match the new totals.
        if (notification.ID == WndMsgID.WND_MSG_ROLE_BUYCOINRES)
        {
            NGAckBuyConsumable msgBuyConsumableAck = (NGAckBuyConsumable)notification.Body;
            if (msgBuyConsumableAck.consumableType == (uint)SanGuo.Protocol.ConsumableType.ConsumableType_Gold)
            {
                if (mGoldBuyWndComp != null)
                {
                    mGoldBuyWndComp.RefreshBuy(msgBuyConsumableAck);
                }
            }
            else
            {
                if (mItemCoinGetWndComp != null)
                {
                    mItemCoinGetWndComp.RefreshBuy(msgBuyConsumableAck);

                    PlayerProxy proxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                    mItemCoinGetWndComp.ReFresh(proxy.playerBaseInfo);
                }
            }
        }


        if (notification.ID == WndMsgID.WND_MSG_ROLE_DOBODYUPGRADERES || notification.ID == WndMsgID.WND_MSG_ROLE_DOBODYUPGRADE || notification.ID == WndMsgID.WND_MSG_ROLE_DOBODYRECOVERRES)
        {
            ///这个是为了解决消耗铜钱后铜钱仍然显示当时购买铜钱时候的数值bug,在这个界面中又没有当前铜钱的显示的组件，所以就这样解决
            if (mItemCoinGetWndComp != null)//判断棒子是否已经实例化了，没有实例化的话就不存在有玩家信息的问题
            {
                PlayerProxy proxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                mItemCoinGetWndComp.ReFresh(proxy.playerBaseInfo);
            }
        }
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        // Passing true includes inactive children, so both parts are found even when hidden. If
        // several objects share a name prefix, the last one found is kept.
        CoinBuyUseTipsWndComponent[] components = WndRootGameobject.GetComponentsInChildren<CoinBuyUseTipsWndComponent>(true);
        foreach (CoinBuyUseTipsWndComponent component in components)
        {
            if(component.gameObject.name.StartsWith("CoinBuyUseTips"))
            {
               mItemCoinGetWndComp = component;
            }

            if (component.gameObject.name.StartsWith("GoldBuyTips"))
            {
                mGoldBuyWndComp = component;
            }
        }

        if (transData != null)
        {
            Coin coinInstance = (Coin)transData;
            if (coinInstance != null)
            {
                // A Coin whose ID is 2 opens the gold part; every other ID refreshes the coin part
                // with the player's current base info before showing it.
                if (coinInstance.ID == 2)
                {
                    mGoldBuyWndComp.gameObject.SetActive(true);
                    mGoldBuyWndComp.Show(coinInstance);
                }
                else
                {
                    PlayerProxy proxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                    mItemCoinGetWndComp.ReFresh(proxy.playerBaseInfo);
                    mItemCoinGetWndComp.Show(coinInstance);
                    mItemCoinGetWndComp.gameObject.SetActive(true);
                }
            }
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
}
