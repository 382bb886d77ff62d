/*
 * Scene mediator for the scene2_camp level, with the same enter and switch flow as the other camp
 * scenes. EnterScene re-registers this object and switches only to a non-empty name that is not
 * already current. Once the level has loaded, the main and camp windows are replaced by CampResWnd
 * on the top layer and notification 1245187 is sent; no data request goes out here.
 */
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using UnityEngine;

public class CampResScene : SceneBase
{
    public static string NAME = "scene2_camp";

    public CampResScene()
    {
        SceneName = "scene2_camp";
    }
    
    public override void SetMediatorName()
    {
        base.SetMediatorName();
        // Overrides the name set by the base call with this scene's NAME.
        mMediatorName = CampResScene.NAME;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
    }

    public override IList<int> ListNotificationInterests()
    {
        return base.ListNotificationInterests();
    }

    public void SetScene(string strScene)
    {
        this.SceneName = strScene;
    }

    public override void OnEnter(object sceneInfo)
    {
        base.OnEnter(sceneInfo);
        List<string> _LoadList = new List<string>();
        LoadInitResource(_LoadList);
        
    }

    public override void OnExitBefore()
    {
        base.OnExitBefore();
    }

    private void OnLevelWasLoaded(int level)
    {
        // Guard: the handler acts only when the manager's current scene matches SceneName.
        if (Game.GetScenesManager().CurrentSceneName != this.SceneName )
        {
            return;
        }

        isLoaded = true;

        Game.GetUIManager().CloseWnd(MainSceneWnd.NAME, false);
        Game.GetUIManager().CloseWnd(PlayerCampMainWnd.NAME, false);
        Game.GetUIManager().OpenWnd(CampResWnd.NAME, true, true, null, EUILayer.MaxLayer);

        ((INotifier)Facade).SendNotification(1245187);
    }

    public void EnterScene(string sceneName)
    {
        if (sceneName.Length > 0)
        {
            // Skipped when the target is already current, so calling twice with the same name
            // changes the scene once.
            if (Game.GetScenesManager().CurrentSceneName != sceneName)
            {
                string _sceneName = sceneName;

                Game.GetScenesManager().Re_Register(this, _sceneName);
                Game.GetScenesManager().ChangeScene(_sceneName, true);
            }
        }   
    }
}
