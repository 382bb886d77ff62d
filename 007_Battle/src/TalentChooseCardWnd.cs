/*
 * Links talent card choosing to server messages. The window subscribes to four command ids, and
 * HandleNotification forwards each one to TalentChooseCardWndComponent, with data read from
 * TalentChooseCardProxy. OnOpen finds that component on the window root, and ShowCampThrough shows
 * its main panel once. A reset acknowledgment triggers a new base-info request. Its reply arrives
 * as the base-info notification and is shown as a reset refresh while either reset flag on the
 * component is set.
 */
using UnityEngine;
using System.Collections;
using CALNEREN.Interfaces;
using System.Collections.Generic;
using SanGuo.Protocol;


public class TalentChooseCardWnd : BaseWnd
{
    public static int lastTalentCoin; //记录之前的天命币，在重置动画的时候调动
    /// <summary>
    /// Set by the first ShowCampThrough that finds the component, so later calls do nothing.
    /// </summary>
    private bool haveShowMain = false;
    public TalentChooseCardWndComponent mTalentChooseCardWndComp;
    private List<int> mListNotification = new List<int>()
    {
        (int)SanGuo.Protocol.ECommandID.ECMDID_NgTalentChooseCardBaseInfo,
        (int)SanGuo.Protocol.ECommandID.ECMDID_TalentChooseCard,
        (int)SanGuo.Protocol.ECommandID.ECMDID_TalentChooseCardReset,
        (int)ECommandID.ECMDID_AckPlayerInfo
    };
    public static string NAME = "TalentChooseCardWnd";
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }
    public void ShowCampThrough()
    {

        if (mTalentChooseCardWndComp!=null && haveShowMain == false)
        {
            mTalentChooseCardWndComp.gameObject.SetActive(true);
            TalentChooseCardProxy proxy = Facade.RetrieveProxy(TalentChooseCardProxy.NAME) as TalentChooseCardProxy;
            // The main panel is filled only if base info has arrived, yet haveShowMain is set
            // either way.
            if (proxy.mNGAckTalentChooseCardBaseInfo != null)
            {
                mTalentChooseCardWndComp.ShowMainWnd(proxy);
            }
            haveShowMain = true;
        }
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        TalentChooseCardProxy proxy = Facade.RetrieveProxy(TalentChooseCardProxy.NAME) as TalentChooseCardProxy;
        // Notifications that arrive while the window root is missing are dropped.
        if (WndRootGameobject != null)
        {
            if (notification.ID == (int)SanGuo.Protocol.ECommandID.ECMDID_NgTalentChooseCardBaseInfo)
            {
                if (proxy.mNGAckTalentChooseCardBaseInfo != null)//第一次进来时显示数据
                {
                    //选牌重置后
                    if (mTalentChooseCardWndComp.isOnClickResetBtn_automatic || mTalentChooseCardWndComp.isOnClickRestBtn_manual)
                    {
                        mTalentChooseCardWndComp.RefreshResetShow(proxy);
                    }
                    else
                    {
                        mTalentChooseCardWndComp.ShowMainWnd(proxy);
                    }
                }
            }
            else if (notification.ID == (int)SanGuo.Protocol.ECommandID.ECMDID_TalentChooseCard)
            {
                mTalentChooseCardWndComp.ReturnAckChooseCard();
            }
            else if (notification.ID == (int)SanGuo.Protocol.ECommandID.ECMDID_TalentChooseCardReset)
            {
                // Requests base info again; the reply comes back through the base-info case above.
                proxy.SendReqTalentChooseCardBaseInfo();
            }
            else if (notification.ID == (int)ECommandID.ECMDID_AckPlayerInfo)
            {
                // A player info update refreshes both currency displays.
                mTalentChooseCardWndComp.RefreshPlayerDiamond();
                mTalentChooseCardWndComp.RefreshTalentCoin();
            }
        }
    }


    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        // Fetched on every open, so the handlers use the component on the current root.
        this.mTalentChooseCardWndComp = this.WndRootGameobject.GetComponent<TalentChooseCardWndComponent>();
        if (this.mTalentChooseCardWndComp != null)
        {
            this.mTalentChooseCardWndComp.gameObject.SetActive(true);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
}
