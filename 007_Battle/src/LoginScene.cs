/*
 * Login stage mediator that waits on the scene named "Lobby" with music name "MainScence".
 * OnLevelWasLoaded forwards to LevelWasLoaded, whose two checks only return early and do nothing
 * else. GoSubScene registers this object under another scene name and changes to it, passing
 * sceneInfo along.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using CALNEREN.Observer;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using CALNEREN;
using CALNEREN.Core;


public class LoginScene : SceneBase
{
    public static string NAME = "LoginScene";
    private bool mIsFirstLoadIn = true;
    public LoginScene()
        : base()
    {
        SceneName = "Lobby";
        MusicName = "MainScence";
    }

    public override void SetMediatorName()
    {
        base.SetMediatorName();
        mMediatorName = NAME;
    }
    public override void HandleNotification(CALNEREN.Interfaces.INotification notification)
    {
        base.HandleNotification(notification);
    }

    public override IList<int> ListNotificationInterests()
    {
        return base.ListNotificationInterests();
    }

    public override void OnEnter(object sceneInfo)
    {
        base.OnEnter(sceneInfo);

        List<string> resListInfo = new List<string>(); // 预加载资源列表		
        LoadInitResource(resListInfo);
    }

    // This function is called when a new level was loaded.
    void OnLevelWasLoaded(int level)
    {
        LevelWasLoaded(level);
    }

    void LevelWasLoaded(int level)
    {
        // The cast yields null unless the current scene is a LoadingScene, so this return happens
        // only during that scene.
        if (Game.GetScenesManager().CurrentScene as LoadingScene)
        {
            return;
        }

        if (Game.GetScenesManager().CurrentSceneName != SceneName)
        {
            return;
        }
    }

    /// <summary>
    /// Unlike EnterScene in the other scenes, this has no name check, so it changes scene even to
    /// the current one or to an empty name.
    /// </summary>
    public void GoSubScene(string sceneName, object sceneInfo)
    {
        Game.GetScenesManager().Re_Register(this, sceneName);
        Game.GetScenesManager().ChangeScene(sceneName, sceneInfo);
    }
}
