/*
 * Mediator for the camp grain window. On open it finds the CampGrainWndComponent on the loaded
 * root and wires its close button; each notification ID it subscribes to is routed to a refresh
 * method on that component. Closing resets the grain proxy and sends a notification carrying
 * FadeInSceneLoadingEnd. When that callback runs, it closes this window, switches to the main
 * scene, opens the main UI, requests camp data, and opens either the camp selection window or the
 * camp main window.
 */
using UnityEngine;
using System.Collections;
using SanGuo.Protocol;
using System.Collections.Generic;

public class CampGrainWnd : BaseWnd
{
    CampGrainWndComponent mCampGrainWndCmp = null;

    /// <summary>
    /// Returned by ListNotificationInterests; HandleNotification compares the IDs as plain numbers.
    /// </summary>
    List<int> mListNotification = new List<int>()
    {
        NotifyTypes.AckRolesShowInfo,
        NotifyTypes.AckCampGrainInfo,
        NotifyTypes.AckCampGrainStart,
        NotifyTypes.AckCampGrainSelfCar,
        NotifyTypes.AckCampGrainRob,
        GameCommand.NGAckCampActCampRank,
        GameCommand.NGAckCampActRoleRank,
        GameCommand.NGAckCampActSelfRank,
        GameCommand.NGAckCampCloseActs,
    };
    public static string NAME = "CampGrainWnd";

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);

        // The component may be missing; every component call in HandleNotification checks for
        // null, so those notifications then do nothing.
        mCampGrainWndCmp = WndRootGameobject.GetComponent<CampGrainWndComponent>();

        if (mCampGrainWndCmp != null)
        {
            UIEventListener.Get(mCampGrainWndCmp.m_close).onClick = close;
        }


    }

    private void close(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(700007, 0);        // 播放打破出征关闭音效

        CampGrainProxy mCampGrainProxy = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;
        if (mCampGrainProxy != null)
        {
            mCampGrainProxy.Reset();
        }
        // The window is not closed here; the closing work is passed along as a delegate in the
        // notification's body.
        SendNotification(1245186, new TopLoadingWnd.SceneLoadingFadeInEnd(FadeInSceneLoadingEnd));
    }

    private void FadeInSceneLoadingEnd()
    {
        Game.GetUIManager().CloseWnd(NAME, false);


        Game.GetScenesManager().ChangeScene(MainScene.NAME);

        Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);

        CampProxy mCampProxy = this.Facade.RetrieveProxy(CampProxy.NAME) as CampProxy;
        if( null != mCampProxy )
            mCampProxy.SendGetCampDatas();

        PlayerProxy mPlayerProxy = this.Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo mPlayerInfo = mPlayerProxy.playerBaseInfo;
        // A campID of 0 opens PlayerCampWnd with mBianType cleared; any other campID opens
        // PlayerCampMainWnd.
        if (mPlayerInfo.campID == 0)
        {
            mCampProxy.mBianType = false;
            Game.GetUIManager().OpenWnd(PlayerCampWnd.NAME, true, false, null, EUILayer.MaxLayer);
        }
        else
        {
            Game.GetUIManager().OpenWnd(PlayerCampMainWnd.NAME, true, true, null, EUILayer.MaxLayer);
        }
    }

    public override IList<int> ListNotificationInterests()
    {
        return this.mListNotification;
    }

    public override void HandleNotification( CALNEREN.Interfaces.INotification notification)
    {
        // The base handler runs first, then the ID is matched.
        base.HandleNotification(notification);
        if (notification.ID == 45574)
        {
            uint errorCode = 0;
            if (notification.Body != null)
            {
                // The body's text is parsed as a number; text that does not parse leaves errorCode
                // at 0, so only a body of 50688 rebuilds the main view.
                uint.TryParse(notification.Body.ToString(), out errorCode);

                if (50688 == errorCode)
                {
                    if (mCampGrainWndCmp != null)
                    {
                        mCampGrainWndCmp.InitCampGrainMainWnd();
                    }
                }
            }
        }
        else if (notification.ID == 50694)
        {
            if (mCampGrainWndCmp != null)
            {
            }
        }
        else if (notification.ID == 50690)
        {
            if (mCampGrainWndCmp != null)
            {
                mCampGrainWndCmp.InitCampGrainMainWnd();
            }
        }
        else if (notification.ID == 50696)
        {
            if (mCampGrainWndCmp != null)
            {
                mCampGrainWndCmp.InitSelfCar();
            }
        }
        else if (notification.ID == 50698)
        {
            if (mCampGrainWndCmp != null)
            {
                mCampGrainWndCmp.StartRobFight();
            }
        }
        else if (notification.ID == 50186)
        {
            if (mCampGrainWndCmp != null)
            {
                mCampGrainWndCmp.CampRanking();
            }
        }
        else if (notification.ID == 50188)
        {
            if (mCampGrainWndCmp != null)
            {
                mCampGrainWndCmp.CampPlayerRanking();
            }
        }
        else if (notification.ID == 50190)
        {
            if (mCampGrainWndCmp != null)
            {
                mCampGrainWndCmp.ReceiveSelfScore();
            }
        }
        else if (notification.ID == 50303)
        {
            // The body is cast directly to a list of ushort. The first entry equal to 4 shows a
            // localized message and closes the window just as the close button does, and break
            // ensures close runs only once.
            List<ushort> value = (List<ushort>)notification.Body;
            for (int i = 0; i < value.Count; i++)
            {
                if (value[i] == 4)
                {
                    SendNotification(1114117, Game.GetLanguageByKey("TelmeLio1015035"));
                    close(null);
                    break;
                }
            }
        }
    }
}
