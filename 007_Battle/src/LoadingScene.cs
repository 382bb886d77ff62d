/*
 * Handles the first scene load. The scene it waits for is named "Lobby", and OnLevelWasLoaded acts
 * only when that is current. It marks the scene loaded, sends the load-finished notification and
 * initialises the UI manager's windows. If that initialisation succeeds, iOS and Android send the
 * start-loading notification, and other platforms open PreResLoadWnd on the top layer instead.
 * ShowLoadingBar shows or destroys the shared LoadingBar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;

public class LoadingScene : SceneBase
{
    private const int NOTIFY_LOAD_SCENE_FINISHED = 1245187;
    private const int NOTIFY_START_LOADING = 1048577; // heard by no code in the project

    public static string NAME = "LoadingScene";

    public LoadingScene()
        : base()
    {
        // The awaited scene name "Lobby" differs from the mediator name NAME, so the two must not
        // be swapped.
        SceneName = "Lobby";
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

    public void SetScene(string strScene)
    {
        SceneName = strScene;
    }

    public override void OnEnter(object sceneInfo)
    {
        base.OnEnter(sceneInfo);

        List<string> resListInfo = new List<string>(); // 预加载资源列表		
        LoadInitResource(resListInfo);
    }

    public override void OnExitBefore()
    {
        base.OnExitBefore();
    }

    /// <summary>
    /// This function is called when a new level was loaded.
    /// </summary>
    private void OnLevelWasLoaded(int level)
    {
        if (Game.GetScenesManager().CurrentSceneName != SceneName)
        {
            return;
        }

        // The finished notification goes out before the UI is initialised, so listeners run before
        // InitDBWnd and Init.
        isLoaded = true;

        ((INotifier)Facade).SendNotification(NOTIFY_LOAD_SCENE_FINISHED);

        if (Game.GetUIManager() != null)
        {
            Game.GetUIManager().InitDBWnd();
            // The platform branch runs only if Init returns true. On false, neither the
            // start-loading notification nor the window follows.
            if (Game.GetUIManager().Init())
            {
                if ((Application.platform == RuntimePlatform.IPhonePlayer) ||
                    (Application.platform == RuntimePlatform.Android))
                {
                    SendNotification(NOTIFY_START_LOADING);
                }
                else
                {
                    Game.GetUIManager().OpenWnd(PreResLoadWnd.NAME, true, false, null, EUILayer.MaxLayer);
                }
            }
        }
    }

    public void EnterScene(string sceneName)
    {
        // A null name throws on Length. An empty name or the current scene name does nothing.
        if (sceneName.Length > 0 && Game.GetScenesManager().CurrentSceneName != sceneName)
        {
            string nextScene = sceneName;
            Game.GetScenesManager().Re_Register(this, nextScene);
            Game.GetScenesManager().ChangeScene(nextScene, true);
        }
    }

    protected override void OnLoadingFinished()
    {
        base.OnLoadingFinished();
    }


    /// <summary>
    /// Hiding destroys the bar rather than hiding it. Showing always resets the text to the given
    /// progress, "0%" by default.
    /// </summary>
    public void ShowLoadingBar(bool showBar, string progress = "0%")
    {
        if (showBar)
        {
            LoadingBar.Instance.Show();
            LoadingBar.Instance.UpdateProgress(string.Empty, progress, 0);
        }
        else
        {
            LoadingBar.Instance.Destroy();
        }
    }

    public override void Update()
    {
        base.Update();
    }

}
