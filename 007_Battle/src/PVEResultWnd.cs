/*
 * Shows the PVE battle result window: OnOpen reads a win flag from the open data and has the
 * result component render the PVE proxy's data as a victory or a defeat. Later battle-drop
 * notifications and button clicks are forwarded to the same component. Each forward is skipped
 * once OnClose has cleared it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;

public class PVEResultWnd : BaseWnd
{
    //监听的事件列表
    private List<int> mListNotification = new List<int>()
    {
        NotifyCommand.BattleDrop
    };
    private PVEProxy proxy;
    private int mShowType; //1-战斗胜利 2-战斗失败
    public static string NAME = "PVEResultWnd";
    public PVEUIResultWndComponent pveUIResultWndComp;

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);

        this.pveUIResultWndComp = WndRootGameobject.GetComponent<PVEUIResultWndComponent>();

        // transData must be a boxed bool; any other value makes this cast throw.
        bool win = (bool)transData;
        if (win)
        {
            mShowType = 1;
        }
        else
        {
            mShowType = 2;
        }

        proxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
        // mShowType is always 1 or 2 at this point, so only a missing proxy skips the display.
        if (proxy != null && mShowType != 0)
        {
            if (mShowType == 1)
            {
                pveUIResultWndComp.ShowPVEResult(proxy, true);
            }
            else
            {
                pveUIResultWndComp.ShowPVEResult(proxy, false);
            }
        }

    }

    public void ShowButtonPanel()
    {
        if (pveUIResultWndComp != null)
        {
            pveUIResultWndComp.ShowButtonPanel();
        }
    }

    public void ShowResultWnd(bool win)
    {

    }

    protected override void OnClose()
    {
        base.OnClose();
        // Resetting to 0 and dropping the component turns later notifications and clicks into
        // no-ops until the next open.
        mShowType = 0;
        pveUIResultWndComp = null;
    }

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }
    public override void HandleNotification(INotification notification)
    {
        switch (notification.ID)
        {

            case NotifyCommand.BattleDrop:
                if (pveUIResultWndComp != null)
                {
                    pveUIResultWndComp.NotifyBattleDrop();
                }
                break;
        }
    }

    public void onClickNextCoustomBtn()
    {
        if (pveUIResultWndComp != null)
        {
            pveUIResultWndComp.OnClickNextCoustomBtn(null);
        }
    }
}
