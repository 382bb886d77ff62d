/*
 * Mediator for the scene3_camp level, which shows its view only once two conditions both hold: the
 * component's resources are loaded and the info reply has arrived. On level load it finds the
 * CampThroughSceneComp in the scene, starts its resource load and then requests the info from
 * CampThroughProxy. Incoming notification 51202 sets the info flag on the component and calls
 * ShowCampThrough when resources are already loaded. The mediator subscribes only to the five
 * ProtoIDs in its own list, not to the base set.
 */
using CALNEREN.Interfaces;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 阵营突围场景
/// </summary>
public class CampThroughScene : SceneBase
{
    public static string NAME = "scene3_camp";

    public CampThroughSceneComp campThroughSceneComp;

    /// <summary>
    /// 监听的消息
    /// </summary>
    private List<int> mListNotification;

    public CampThroughScene()
    {
        // Built once per instance and returned as is by ListNotificationInterests.
        mListNotification = new List<int>();
        //阵营突围界面信息
        mListNotification.Add(ProtoID.S2C_CAMP_THROUGH_INFO_CMD);
        //回复推送玩家名次
        mListNotification.Add(ProtoID.S2C_CAMP_THROUGH_SOMEONE_RANK_CMD);
        //返回玩家名次
        mListNotification.Add(ProtoID.S2C_CAMP_THROUGH_MY_RANKS_CMD);
        //阵营突围通知开始战斗
        mListNotification.Add(ProtoID.S2C_CAMP_THROUGH_START_BATTLE_NOTIFY_CMD);
        //阵营突围战斗返回
        mListNotification.Add(ProtoID.S2C_CAMP_THROUGH_BATTLE_RESULT_CMD);
        SceneName = "scene3_camp";
    }

    public override void SetMediatorName()
    {
        base.SetMediatorName();
        mMediatorName = CampThroughScene.NAME;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
        CampThroughProxy campThroughProxy = Facade.RetrieveProxy(CampThroughProxy.NAME) as CampThroughProxy;

        // A null component, as before OnLevelWasLoaded has found it, means the notification
        // changes nothing. Otherwise the flag is set, and ShowCampThrough is called here only when
        // isResLoad is already true.
        if (notification.ID == 51202)
        {
            if (campThroughSceneComp != null)
            {
                campThroughSceneComp.isCampThroughInfoBack = true;
                if (campThroughSceneComp.isResLoad)
                {
                    campThroughSceneComp.ShowCampThrough();
                }
            }
        }
    }

    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    public void SetScene(string strScene)
    {
        base.SceneName = strScene;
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

        isLoaded = true;

        // The component is found and starts loading before the info request goes out, so a reply
        // can reach campThroughSceneComp.
        campThroughSceneComp = GameObject.FindObjectOfType(typeof(CampThroughSceneComp)) as CampThroughSceneComp;
        if (campThroughSceneComp != null)
        {
            campThroughSceneComp.LoadRes();
        }

        // The proxy must be registered with the facade; otherwise the as-cast gives null and the
        // next call throws.
        CampThroughProxy campThroughProxy = Facade.RetrieveProxy(CampThroughProxy.NAME) as CampThroughProxy;
        campThroughProxy.SendReqCampThroughInfo();
        ((INotifier)Facade).SendNotification(1245187);
    }

    public void EnterScene(string sceneName)
    {
        if (sceneName.Length > 0)
        {
            if (Game.GetScenesManager().CurrentSceneName != sceneName)
            {
                string _sceneName = sceneName;

                // Re_Register receives this object and the target name before ChangeScene is asked
                // to switch.
                Game.GetScenesManager().Re_Register(this, _sceneName);
                Game.GetScenesManager().ChangeScene(_sceneName, true);
            }
        }
    }
}
