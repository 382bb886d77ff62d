/*
 * Mediator for the trialscene level. When the level loads and is current, it closes the main
 * window and sends three HeroTrialProxy requests: trials with argument 1, the camp history list,
 * and store data for the current player's userID. It then opens HeroTrialWnd on the top layer and
 * sends notification 1310739. EnterScene switches only to a non-empty name that is not already
 * current.
 */
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using UnityEngine;

public class HeroTrialScene : SceneBase
{
    public static string NAME = "trialscene";

    public HeroTrialScene()
    {
        this.SceneName = "trialscene";
    }

    public override void SetMediatorName()
    {
        base.SetMediatorName();
        mMediatorName = HeroTrialScene.NAME;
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
        if (Game.GetScenesManager().CurrentSceneName != this.SceneName)
        {
            return;
        }
        // isLoaded is set before the requests, so it is already true when their replies arrive.
        isLoaded = true;
        Debug.Log("加载完成");
        Game.GetUIManager().CloseWnd(MainSceneWnd.NAME, false);

        //获取挑战英雄数据
        HeroTrialProxy.SendReqHeroTrials(1);

        // 获取武将使用信息
        PlayerProxy playerInfo = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        // The store-data request below reads playerBaseInfo.userID from PlayerProxy, which must be
        // registered for this to run.
        HeroTrialProxy.SendReqGetTRialsCampHistoryList();
        // 获取个人历史信息
        HeroTrialProxy.SendReqTrialsStoreData(playerInfo.playerBaseInfo.userID);
        // Opened after all three requests have been sent.
        Game.GetUIManager().OpenWnd(HeroTrialWnd.NAME, false, true, null, EUILayer.MaxLayer);
        SendNotification(1310739); // heard by no code in the project
    }
    public void EnterScene(string sceneName)
    {
        if (sceneName.Length > 0)
        {
            if (Game.GetScenesManager().CurrentSceneName != sceneName)
            {
                string _sceneName = sceneName;

                Game.GetScenesManager().Re_Register(this, _sceneName);
                Game.GetScenesManager().ChangeScene(_sceneName, true);
                // Logged only when a scene change was actually requested.
                Debug.Log("加载中");
            }
        }
    }
}
