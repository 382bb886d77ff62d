/*
 * Opens the item or coin reward popup. OnOpen takes an ErrorCodeWnd.ItemCoinGetInfo and shows
 * either its item or its coin amount through ItemGetWndComponent, and OnRefresh is forwarded to
 * that component. It subscribes to no notifications.
 */
using System;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;

public class ItemCoinGetWnd : BaseWnd
{
    public static String NAME = "ItemCoinGetWnd";
    private ItemGetWndComponent mItemCoinGetWndComp = null;
    private List<int> mListNotification = new List<int>();


    public ItemCoinGetWnd()
        : base(NAME)
    { }
    public override void HandleNotification(INotification notification)
    {

    }
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }
    public override void OnRefresh()
    {
        base.OnRefresh();
        if (mItemCoinGetWndComp != null)
        {
            mItemCoinGetWndComp.OnRefresh();
        }
    }
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mItemCoinGetWndComp = WndRootGameobject.GetComponent<ItemGetWndComponent>();
        if (transData != null)
        {
            // The open data must be an ItemCoinGetInfo; a value of another type makes this cast
            // throw InvalidCastException.
            ErrorCodeWnd.ItemCoinGetInfo getinfo = (ErrorCodeWnd.ItemCoinGetInfo)transData;
            if (null != getinfo)
            {
                // isItem picks which of the two payloads is displayed; the other field is not
                // read.
                if (getinfo.isItem)
                {
                    if (null != mItemCoinGetWndComp)
                    {
                        mItemCoinGetWndComp.ShowItemGetInfo(getinfo.item);
                    }
                }
                else
                {
                    if (null != mItemCoinGetWndComp)
                    {
                        mItemCoinGetWndComp.ShowGetCoinInfo(getinfo.coin);
                    }
                }
            }
        }
    }
    protected override void OnClose()
    {
        base.OnClose();
    }
}
