/*
 * Sets up the main city scene only once the level has loaded and player data is initialised.
 * OnLevelWasLoaded sets isLoaded, caches the Scene and NPC roots and calls ShowMainScene if
 * PlayerProxy.isAllDataInit is already true. Otherwise, a later TRY_LOADING notification calls it,
 * provided isLoaded is set. ShowMainScene closes login, shows the main UI, checks tasks and plays
 * music. It sends the load-finished notification after a short delay and may raise the
 * forced-guide notification.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using CALNEREN.Observer;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using CALNEREN;
using CALNEREN.Core;

public class MainScene : SceneBase
{
    private const int NOTIFY_TRY_LOADING_MAINSCENE_RES = 1376257;
    private const int NOTIFY_LOAD_SCENE_FINISHED = 1245187;
    private const int NOTIFY_FORCE_GUIDE_TOP = 1310729;
    /// <summary>
    /// Passed directly to PlayBackgroundMusic as the main scene's music ID.
    /// </summary>
    private const int BACKGROUND_ID_MAINSCENE = 101;

    public static string NAME = "MainScene_Winter";

    private GameObject mainSceneRootNode;
    private GameObject npcRootNode;

    private List<int> mListNotification;
    public MainScene()
        : base()
    {
        List<int> notification = new List<int>();
        notification.Add(NOTIFY_TRY_LOADING_MAINSCENE_RES);
        mListNotification = notification;
        SceneName = MainScene.NAME;
    }

    /// <summary>
    ///设定mediator的名字
    /// </summary>
    public override void SetMediatorName()
    {
        base.SetMediatorName();
        mMediatorName = NAME;
    }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="notification"></param>
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        if (notification.ID == NOTIFY_TRY_LOADING_MAINSCENE_RES)
        {
            // This guard keeps ShowMainScene from running before the level's roots are cached.
            // Such a notification is dropped, not queued.
            if (isLoaded)
            {
                ShowMainScene();
            }
        }
    }

    /// <summary>
    /// 返回的notification.ID的list。
    /// </summary>
    /// <returns></returns>
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public void SetScene(string strScene)
    {
        SceneName = strScene;
    }
    public override void OnEnterBefore(object sceneInfo)
    {
        base.OnEnterBefore(sceneInfo);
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
        // With the root cleared, ShowMainSceneNode skips it until the next load finds it again.
        mainSceneRootNode = null;
    }
    // This function is called when a new level was loaded.
    void OnLevelWasLoaded(int level)
    {
        if (Game.GetScenesManager().CurrentSceneName != SceneName)
        {
            return;
        }

        isLoaded = true;

        // GameObject.Find returns null when no active object has that name. ShowMainSceneNode
        // checks for that.
        mainSceneRootNode = GameObject.Find("Scene");
        npcRootNode = GameObject.Find("NPC");

        if (PlayerProxy.isAllDataInit)
        {
            ShowMainScene();
        }

    }




    private void ShowMainScene()
    {
        Game.GetUIManager().CloseWnd(LoginWnd.NAME,true);

        Game.GetUIManager().ShowHideMainScene();
        TaskProxy taskPro = Facade.RetrieveProxy("TaskProxy") as TaskProxy;
        taskPro.CheckMainTask();


        // 播放主界面背景音乐
        Game.GetAudioManager().PlayBackgroundMusic(BACKGROUND_ID_MAINSCENE);


       // The coroutine runs on this component, so it stops if the component is disabled or
       // destroyed before the delay ends.
       StartCoroutine( _closeSceneLoading());

        PublicFunction.GetComponentByLocalPath<MajorCityClick>(null,"MajorMoveCamera").ShowSpecialShop();

        GuideProxy p = Facade.RetrieveProxy("GuideProxy") as GuideProxy;
        // The guide notification is sent only when a top forced guide step exists and it is still
        // at sub-step 0.
        if(p.topForceGuideStep!=null && p.topForceGuideStep.curSubGuideIndex==0) {
            SendNotification( NOTIFY_FORCE_GUIDE_TOP );
        }

    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so with Time.timeScale at 0 the notification waits until
    /// time resumes.
    /// </summary>
    private IEnumerator _closeSceneLoading()
    {
        // 保证所有上一轮的异步调用（OpenWnd）都走完， 关闭加载条
        yield return new WaitForSeconds(0.2f);

        ((INotifier)Facade).SendNotification(NOTIFY_LOAD_SCENE_FINISHED);
    }


    /// <summary>
    /// Each root is toggled only if it was found at load, so a missing root is skipped silently.
    /// </summary>
    public void ShowMainSceneNode(bool show)
    {

        if (mainSceneRootNode != null)
        {
            mainSceneRootNode.SetActive(show);
        }
        if (npcRootNode != null)
        {
            npcRootNode.SetActive(show);
        }
    }

   

    public override void Update()
    {
        base.Update();
    }
}
