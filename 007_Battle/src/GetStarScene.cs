/*
 * Mediator for the scene_towerbattlemap level. When the level loads and is current, it plays
 * background music whose id comes from a RoleBase setting, closes the main window, opens
 * PlayerGetStarWnd on the top layer and sends notification 1245187. EnterScene follows the usual
 * switch-if-different rule, plus an extra forced switch controlled by the static mBol.
 */
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using SanGuo.DB;
using UnityEngine;

public class GetStarScene : SceneBase
{
    public static string NAME = "scene_towerbattlemap";
	/// <summary>
	/// Static, so a single value is shared by every instance and every call.
	/// </summary>
	public static int mBol = 1;

    public GetStarScene()
    {
        SceneName = "scene_towerbattlemap";
    }
    
    public override void SetMediatorName()
    {
        base.SetMediatorName();
        mMediatorName = GetStarScene.NAME;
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
        if (Game.GetScenesManager().CurrentSceneName != this.SceneName )
        {
            return;
        }

        isLoaded = true;

		// The setting must hold an integer string, since int.Parse throws a FormatException
		// otherwise, before any window changes.
		string value = DBStore.instance.getRoleBase((int)RoleBase.EnumKeys.ROLEBASE_GETSTARSUCCESSSOUND).Value;

		int musicID = int.Parse(value);
		Game.GetAudioManager().PlayBackgroundMusic(musicID);

        Game.GetUIManager().CloseWnd(MainSceneWnd.NAME, false);
        Game.GetUIManager().OpenWnd(PlayerGetStarWnd.NAME, false, false, null, EUILayer.MaxLayer);
        
		((INotifier)Facade).SendNotification(1245187);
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
            }
        }
		// Independent of the check above. With mBol 2 the scene is re-registered and changed even
		// when it is already current. With a name that differs from the current one, the
		// register-and-change pair runs twice, and an empty name is not filtered out.
		if (mBol == 2) {
			string _sceneName = sceneName;
			
			Game.GetScenesManager().Re_Register(this, _sceneName);
			Game.GetScenesManager().ChangeScene(_sceneName, true);
		}
    }
}
