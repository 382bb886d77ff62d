/*
 * Drives the camp-through window: it finds its view component when opened, switches the feature on
 * for a given scene component, and turns three notifications into view updates. ShowCampThrough
 * may be called before or after OnOpen, because OnOpen replays a scene component stored earlier
 * and the view component only exists once OnOpen has run. Every view update goes through
 * mCampThroughWndComp, so calls made before opening are ignored except for the stored scene
 * component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;

public class NewCampThroughWnd : BaseWnd
{
    public NewCampThroughWndComponent mCampThroughWndComp;
    //监听的事件列表
    private List<int> mListNotification = new List<int>()
    {
        NotifyCommand.CampThroughOneCardInfo,
        NotifyCommand.CampThroughReset,
        NotifyCommand.CampThroughRefreshCoin
    };
    private CampThroughSceneComp mCampThroughSceneComp;
    public static string NAME = "NewCampThroughWnd";

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public void ShowCampThrough( CampThroughSceneComp campThroughSceneComp)
    {
        // Stored even when the view is not ready yet, so OnOpen can replay it later.
        mCampThroughSceneComp = campThroughSceneComp;
        if (mCampThroughWndComp != null)
        {
            mCampThroughWndComp.gameObject.SetActive(true);

            //不管开启的功能，都需要对当前的功能进行一次重置
            mCampThroughWndComp.ShowCampThrough(false, null);

            //开启过关斩将的相应功能
            mCampThroughWndComp.ShowCampThrough(true, campThroughSceneComp);
        }

    }

    public void ShowCampThroughOneLevelInfo(bool isPass, int totalGuoGong, int guoGongID,NewCampThroughWndComponent.OneLevelCloseCallBack callback)
    {
        if (mCampThroughWndComp != null)
        {
            mCampThroughWndComp.ShowCampThroughOneLevelInfo(isPass,totalGuoGong, guoGongID, callback);
        }
    }

    public void PlayCardMoveAnimEnd()
    {
        if (mCampThroughWndComp != null)
        {
            mCampThroughWndComp.PlayCardMoveAnimEnd();
        }
    }


    #region Notification
    public override void HandleNotification(INotification notification)
    {
        // The proxy is fetched before the root check and is only used by the card-info branch.
        CampThroughProxy ctp = Facade.RetrieveProxy(CampThroughProxy.NAME) as CampThroughProxy;

        if (WndRootGameobject != null)
        {
            // Card info clears the current display before starting the turn-card animation with
            // the start data held in the proxy.
            if (notification.ID == NotifyCommand.CampThroughOneCardInfo)
            {
                NGAckStartCampThrough ntc =  ctp.startCampThroughInfo;
                mCampThroughWndComp.ShowCampThrough(false, null);
                mCampThroughWndComp.ShowTurnCardAnim(ntc);
            }

            // A reset shows a fly-word message and clears the display without turning it back on.
            if (notification.ID == NotifyCommand.CampThroughReset)
            {
                this.SendNotification(NotifyCommand.ShowFlyWord, "重置成功！");
                mCampThroughWndComp.ShowCampThrough(false, null);
            }

            if (notification.ID ==  NotifyCommand.CampThroughRefreshCoin)
            {
                mCampThroughWndComp.ShowYuanBaoHave(true);
                mCampThroughWndComp.ShowNationContributeHave(true);
            }


        }
    }
#endregion

    #region MonoBehaviour
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);

        // The view component starts hidden here; ShowCampThrough activates it again.
        mCampThroughWndComp = this.WndRootGameobject.GetComponent<NewCampThroughWndComponent>();
        mCampThroughWndComp.gameObject.SetActive(false);

        if (mCampThroughSceneComp != null)
        {
            ShowCampThrough(mCampThroughSceneComp);
        }

        Game.GetAudioManager().PlayBackgroundMusic(700024);
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
    #endregion
}
