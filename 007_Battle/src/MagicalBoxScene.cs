/*
 * Links the magical box scene to a server reply and a scene component. After the level loads, it
 * finds the MagicalBoxSceneComp, starts its resource load and requests the box info. The reply
 * notification sets the component's info-back flag. It calls ShowCampThrough only if isResLoad is
 * already true. When the reply arrives before the resources, this class only sets the flag.
 */
using System.Collections;
using System.Collections.Generic;



using SanGuo;
using UnityEngine;

using CALNEREN.Observer;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using CALNEREN;
using CALNEREN.Core;
using SanGuo.DB;

public class MagicalBoxScene : SceneBase
{
    private const int NOTIFY_MAGICAL_BOX_INFO_BACK = 56834;
    private const int NOTIFY_LOAD_SCENE_FINISHED = 1245187;

    public static string NAME = "scene17_magicalbox";
    public MagicalBoxSceneComp magicalBoxSceneComp;
    /// <summary>
    /// Built once in the constructor; the reply ID is the only interest this scene registers.
    /// </summary>
    private List<int> mListNotification;

    public MagicalBoxScene()
        : base()
    {
        List<int> notification = new List<int>();
        notification.Add(NOTIFY_MAGICAL_BOX_INFO_BACK);
        mListNotification = notification;
        SceneName = "scene17_magicalbox";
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
        if (notification.ID == NOTIFY_MAGICAL_BOX_INFO_BACK)
        {
            // While the component field is null, for example before the level has loaded, the
            // reply is ignored and its flag is never set.
            if (magicalBoxSceneComp != null)
            {
                magicalBoxSceneComp.isMagicalBoxInfoBack = true;
                if (magicalBoxSceneComp.isResLoad)
                {
                    magicalBoxSceneComp.ShowCampThrough();
                }
            }
        }
    }

    /// <summary>
    /// 返回的notification.ID的list。
    /// </summary>
    /// <returns></returns>
    public override IList<int> ListNotificationInterests()
    {
        // The same list instance is returned on every call.
        return mListNotification;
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
    // This function is called when a new level was loaded.
    void OnLevelWasLoaded(int level)
    {
        if (Game.GetScenesManager().CurrentSceneName != SceneName)
        {
            return;
        }

        isLoaded = true;

        // FindObjectOfType returns null when no active component exists. In that case, resource
        // loading is skipped and later replies are ignored.
        magicalBoxSceneComp = FindObjectOfType<MagicalBoxSceneComp>();
        // The info request below is sent whether or not a component was found.
        if (magicalBoxSceneComp != null)
        {
            magicalBoxSceneComp.LoadRes();
        }

        //请求
        HeroRecruitProxy.SendReqMagicalBoxInfo();

        ((INotifier)Facade).SendNotification(NOTIFY_LOAD_SCENE_FINISHED);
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







}
