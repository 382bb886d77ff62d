/*
 * A scene that opens the talent card window once its Unity level has loaded. Its default name is
 * "scene4_camp", but EnterScene can rename its dictionary key to another level name and switch to
 * it through the scenes manager. OnLevelWasLoaded acts only when the manager's current scene name
 * matches this scene's name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TalentChooseCardScene : SceneBase {

    public static string NAME = "scene4_camp";
    public TalentChooseCardScene()
    {
        SceneName = "scene4_camp";
    }

    public override void SetMediatorName()
    {
        base.SetMediatorName();
        // The mediator name stays NAME even after SceneName is renamed.
        mMediatorName = NAME;
    }

    public override void HandleNotification(CALNEREN.Interfaces.INotification notification)
    {
        base.HandleNotification(notification);
    }

    public override System.Collections.Generic.IList<int> ListNotificationInterests()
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
        // Passes an empty list, so no extra resources are listed for loading here.
        List<string> initResource = new List<string>();
        LoadInitResource(initResource);
    }

    public override void OnExitBefore()
    {
        base.OnExitBefore();
    }

    void OnLevelWasLoaded(int level)
    {
        // Unity calls this on every level load, so the scene responds only when it is the current
        // one.
        if (Game.GetScenesManager().CurrentSceneName != SceneName)
            return;
        isLoaded = true;
        Game.GetUIManager().OpenWnd(TalentChooseCardWnd.NAME, true, true, null, EUILayer.MaxLayer);
        Facade.SendNotification(NotifyID.SHOW_TALENT_CHOOSE_CARD);
    }

    public void EnterScene(string sceneName)
    {
        // An empty name, or the name of the scene already current, does nothing.
        if (sceneName.Length > 0)
        {
            if (Game.GetScenesManager().CurrentSceneName != sceneName)
            {
                string sceneStr = sceneName;
                // Renames first, because ChangeScene looks the scene up by the new name. Passes
                // true as the scene info.
                Game.GetScenesManager().Re_Register(this, sceneStr);
                Game.GetScenesManager().ChangeScene(sceneStr, true);
            }
        }
    }
}
