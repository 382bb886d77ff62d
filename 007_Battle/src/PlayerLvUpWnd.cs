/*
 * Shows the player level-up panel as a window. OnOpen reads a bool from its open data, fills the
 * panel through its component and reveals it, and OnClosePlayerLvUpWnd closes it. When that bool
 * was true and the task window is still open, closing readies the guide, and a pending forced
 * guide step triggers a fade-in whose end callback returns to the main scene. An UpdatePanel
 * notification re-activates the root object.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerLvUpWnd : BaseWnd
{
    private PlayerLvUpWndComponent mPlayerLvUpWndComp;
    private bool endCheckGuide;
    public static string NAME = "PlayerLvUpWnd";
    private List<int> mListNotification;
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public override void HandleNotification(CALNEREN.Interfaces.INotification notification)
    {
        base.HandleNotification(notification);
        if (notification.ID == NotifyTypes.UpdatePanel)
        {
            if (WndRootGameobject != null)
            {
                WndRootGameobject.SetActive(true);
            }
        }
    }

    public void OnClosePlayerLvUpWnd(GameObject go)
    {
        // Cleared before the window closes so the proxy's refresh flag is off once the panel is
        // gone.
        PlayerLvUpProxy.IfRefresh = false;
        Game.GetUIManager().CloseWnd(NAME);

        if (endCheckGuide && Game.GetUIManager().IsWndOpen(TaskWnd.NAME))
        {
            GuideProxy guideProxy = Facade.RetrieveProxy("GuideProxy") as GuideProxy;
            guideProxy.ReadyForGuide();
            if (guideProxy.topForceGuideStep != null)
            {
                var pveProxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
                if (pveProxy != null)
                {
                    pveProxy.pveSceneFromGuide = false;
                }
                ((CALNEREN.Interfaces.INotifier)Facade).SendNotification(NotifyTypes.LoadCompleteFadeInHead, new TopLoadingWnd.SceneLoadingFadeInEnd(GuideFadeInSceneLoadingEnd));
            }
        }
    }

    public void GuideFadeInSceneLoadingEnd()
    {
        // Called once the fade-in finishes; all windows but the top one close before the main
        // scene and its window open.
        Game.GetUIManager().CloseAllWndExceptTop();
        Game.GetScenesManager().ChangeScene(MainScene.NAME);
        Game.GetUIManager().OpenWnd(MainSceneWnd.NAME);
    }


    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        // The open data must be a boxed bool, since unboxing null or another type throws here; the
        // value decides whether closing hands control to the guide.
        endCheckGuide = (bool)transData;
        mPlayerLvUpWndComp = WndRootGameobject.GetComponent<PlayerLvUpWndComponent>();
        PlayerLvUpProxy mPlayerLvUpProxy = Facade.RetrieveProxy(PlayerLvUpProxy.NAME) as PlayerLvUpProxy;
        if (mPlayerLvUpWndComp != null)
        {
            mPlayerLvUpWndComp.SetPlayerLvUpData();
            WndRootGameobject.SetActive(true);
            // When the level-up appears over a PVE result window, that window's button panel is
            // shown as well.
            if (Game.GetUIManager().IsWndOpen(PVEResultWnd.NAME))
            {
                var wnd = Facade.RetrieveMediator(PVEResultWnd.NAME) as PVEResultWnd;
                wnd.ShowButtonPanel();
            }
        }
        else
        {
            WndRootGameobject.SetActive(false);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
}
