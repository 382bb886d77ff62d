/*
 * Scene mediator named EmptyScene that does no work of its own. Its notification list is created
 * empty and never filled, so it subscribes to nothing. OnEnter loads an empty resource list,
 * OnLevelWasLoaded only checks the current scene name, and Update defers to SceneBase.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;
using SanGuo.DB;

/// <summary>
/// 无渲染场景
/// </summary>
public class  EmptyScene : SceneBase
{
	private List<int> mListNotification = new List<int>();

    public static string NAME = "EmptyScene";
    public EmptyScene()
    {
        // The scene name equals the class's NAME, and SetScene can replace it later.
        SceneName = EmptyScene.NAME;
    }

    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
    }

    public override IList<int> ListNotificationInterests()
    {
		// Always empty, which overrides the base list of interests.
		return  mListNotification;
    }

    public void SetScene(string strScene)
    {
        this.SceneName = strScene;
    }

    //进入该场景
    public override void OnEnter(object sceneInfo)
    {
        base.OnEnter(sceneInfo);
        List<string> _LoadList = new List<string>();
        LoadInitResource(_LoadList);

    }

    //退出该场景
    public override void OnExitBefore()
    {
        base.OnExitBefore();
    }

    //场景初始化以后
    private void OnLevelWasLoaded(int level)
    {
        if (Game.GetScenesManager().CurrentSceneName != this.SceneName)
        {
            return;
        }

       
    }

    //update
    public override void Update()
    {
        base.Update();
    }
}
