/*
 * Runs the guild battle scene. EnterScene registers this object with the scenes manager under the
 * target scene name and asks for the change. When Unity reports a loaded level, OnLevelWasLoaded
 * does its work only if that level is the current scene. The static mBol decides which of three
 * cameras under AllCameras is active and which windows open or close. After setup, the
 * load-finished notification goes out through the facade.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using CALNEREN;
using SanGuo.DB;
using SanGuo.Live;

public class LegionWarScene : SceneBase
{
    /// <summary>
    /// The same ID is sent by the other scene classes when they finish loading, so a listener
    /// cannot tell which scene raised it.
    /// </summary>
    private const int NOTIFY_LOAD_SCENE_FINISHED = 1245187;

    public static string NAME = "scene_guildbattle_r";
    public LegionWarScene()
        : base()
    {
        SceneName = NAME;
    }
    /// <summary>
    /// Static, so one value is shared by every instance and kept across loads; it must be set
    /// before the level loads. Values 1, 2 and 3 select a camera setup. Any other value leaves all
    /// three cameras as they were and opens no window.
    /// </summary>
    public static   int mBol=1;
    /// <summary>
    ///设定mediator的名字
    /// </summary>
    public override void SetMediatorName()
    {
        base.SetMediatorName();
        // Assigned after the base call so that this name replaces whatever the base set.
        mMediatorName = NAME;
    }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="notification"></param>
    public override void HandleNotification(INotification notification)
    {
        base.HandleNotification(notification);
    }
    /// <summary>
    /// 返回的notification.ID的list。
    /// </summary>
    /// <returns></returns>
    public override IList<int> ListNotificationInterests()
    {
        return base.ListNotificationInterests();
    }
    /// <summary>
    /// This changes the name that OnLevelWasLoaded compares against the current scene.
    /// </summary>
    public void SetScene(string strScene)
    {
        SceneName = strScene;
    }
    public override void OnEnter(object sceneInfo)
    {
        base.OnEnter(sceneInfo);

        // The list stays empty, so LoadInitResource is given nothing to preload.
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
        // Unity calls this after every level load. This guard stops setup when some other scene
        // was loaded.
        if (Game.GetScenesManager().CurrentSceneName != SceneName)
        {
            return;
        }

        isLoaded = true;

        // Role base entry 144 holds the music ID as text. If it is not an integer, int.Parse
        // throws and none of the later steps run, including the notification.
        int soundbkId = int.Parse(DBStore.instance.getRoleBase(144).Value);
        Game.GetAudioManager().PlayBackgroundMusic(soundbkId);

        Game.GetUIManager().CloseWnd(MainSceneWnd.NAME, false);
        Game.GetUIManager().CloseWnd(GuildWarMainWnd.NAME, false);
        Game.GetUIManager().CloseWnd(  LeagueEndTypeWnd.NAME , false);

        // If AllCameras is missing, the mBol camera and window handling is skipped, but the
        // load-finished notification is still sent.
        GameObject camera = GameObject.Find("AllCameras");
        if (camera != null)
        {
            GameObject cam1 = PublicFunction.GetComponentByLocalPath<Transform>(camera.gameObject, "MajorMoveCamera1").gameObject;
            GameObject cam2 = PublicFunction.GetComponentByLocalPath<Transform>(camera.gameObject, "MajorMoveCamera2").gameObject;
            GameObject cam3 = PublicFunction.GetComponentByLocalPath<Transform>(camera.gameObject, "MajorMoveCamera3").gameObject;
         
            // Example: with mBol 1, only MajorMoveCamera1 is on and LeagueCityWnd opens on the top
            // layer.
            if (mBol == 1)
            {
              
                cam1.SetActive(true);
                cam2.SetActive(false);
                cam3.SetActive(false);
                Game.GetUIManager().OpenWnd(LeagueCityWnd.NAME ,false, false, null, EUILayer.MaxLayer);
                Game.GetUIManager().CloseWnd(GuildWarMainWnd.NAME, false);
                Game.GetUIManager().CloseWnd(GuildPreLobbyWnd.NAME, false);
            
               
            }
            else if (mBol == 2)
            {
               
                // With mBol 2, only the second camera is on and no window opens; the three windows
                // are only closed.
                cam1.SetActive(false);
                cam2.SetActive(true);
                cam3.SetActive(false);
                Game.GetUIManager().CloseWnd(LeagueCityWnd.NAME, false);
                Game.GetUIManager().CloseWnd(GuildWarMainWnd.NAME, false);
                Game.GetUIManager().CloseWnd(GuildPreLobbyWnd.NAME, false);
             

            }
            else if (mBol == 3)
            {
               
                // With mBol 3, the third camera is on and PlayerLegionCityBattleWnd opens on the
                // top layer.
                cam1.SetActive(false);
                cam2.SetActive(false);
                cam3.SetActive(true);
                Game.GetUIManager().OpenWnd(PlayerLegionCityBattleWnd.NAME, false, false, null, EUILayer.MaxLayer);
                Game.GetUIManager().CloseWnd(LeagueCityWnd.NAME, false);
                Game.GetUIManager().CloseWnd(GuildWarMainWnd.NAME, false);
                Game.GetUIManager().CloseWnd(GuildPreLobbyWnd.NAME, false);

            }
        }

        ((INotifier)Facade).SendNotification(NOTIFY_LOAD_SCENE_FINISHED);
    }
    public void EnterScene(string sceneName)
    {
        // A null name throws on Length. A name that is empty or already current changes nothing
        // here and falls to the mBol check.
        if (sceneName.Length > 0 && Game.GetScenesManager().CurrentSceneName != sceneName)
        {
            string nextScene = sceneName;
            Game.GetScenesManager().Re_Register(this, nextScene);
            Game.GetScenesManager().ChangeScene(nextScene, true);
        }
      
            // With mBol 2, the change is requested even when the scene is already current or the
            // name is empty.
            else if (mBol == 2)
            {
                string nextScene = sceneName;
                Game.GetScenesManager().Re_Register(this, nextScene);
                Game.GetScenesManager().ChangeScene(nextScene, true);
            }
        
    }

}
