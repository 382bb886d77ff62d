/*
 * Scene mediator for the scene1_camp level. EnterScene registers this object with the scene
 * manager and switches scenes only when the name is non-empty and differs from the current one.
 * OnEnter starts loading with an empty resource list. When the level has loaded, OnLevelWasLoaded
 * marks the scene loaded, replaces the main and camp windows with CampGrainWnd on the top layer,
 * requests grain info and sends notification 1245187.
 */
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using UnityEngine;

public class CampGrainScene : SceneBase
{
    public static string NAME = "scene1_camp";

    public CampGrainScene()
    {
        SceneName = "scene1_camp";
    }
    
    public override void SetMediatorName()
    {
        base.SetMediatorName();
        // Set after the base call, so NAME replaces whatever base.SetMediatorName assigned.
        mMediatorName = CampGrainScene.NAME;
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
        // Returns unless the manager's current scene is this one, so loading any other level opens
        // no windows and sends no request.
        if (Game.GetScenesManager().CurrentSceneName != this.SceneName )
        {
            return;
        }

        isLoaded = true;

        Game.GetUIManager().CloseWnd(MainSceneWnd.NAME, false);
        Game.GetUIManager().CloseWnd(PlayerCampMainWnd.NAME, false);
        Game.GetUIManager().OpenWnd(CampGrainWnd.NAME, true, true, null, EUILayer.MaxLayer);
        CampGrainProxy.SendReqCampGrainInfo();
        ((INotifier)Facade).SendNotification(1245187);
    }

    public void EnterScene(string sceneName)
    {
        // A null name throws on Length here; an empty name does nothing.
        if (sceneName.Length > 0)
        {
            if (Game.GetScenesManager().CurrentSceneName != sceneName)
            {
                string _sceneName = sceneName;

                Game.GetScenesManager().Re_Register(this, _sceneName);
                Game.GetScenesManager().ChangeScene(_sceneName, true);
            }
        }   
    }
}
