/*
 * Mediator for the guild battle map, scene_guidbattle. When its level loads and is current, it
 * picks background music from LeagueFightProxy's own info and closes the main, lobby, city,
 * record, rank, instruction and end-type windows. It then sends notification 1245187. EnterScene
 * switches only to a non-empty name that is not already current.
 */
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using SanGuo.DB;
using UnityEngine;
using SanGuo.Live;

public class GuildWarMainScene : SceneBase
{
    public static string NAME = "scene_guidbattle";

    public GuildWarMainScene()
    {
        SceneName = "scene_guidbattle";
    }
    
    public override void SetMediatorName()
    {
        base.SetMediatorName();
        mMediatorName = GuildWarMainScene.NAME;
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
        // LeagueFightProxy must be registered; selfInfo may be null, in which case the battle
        // sound chosen on the next line is kept.
        LeagueFightProxy playerLeagueFightProxy = Facade.RetrieveProxy(LeagueFightProxy.NAME) as LeagueFightProxy;
        // The default is the guild battle sound, and the wait sound replaces it only when selfInfo
        // exists and dwCountDown is 0 or less. For example, dwCountDown 30 keeps the battle sound
        // and 0 picks the wait sound. Each setting must parse as an integer.
        int musicID = int.Parse( DBStore.instance.getRoleBase((int)RoleBase.EnumKeys.ROLEBASE_GUILDBATTLESOUND).Value);

        if (playerLeagueFightProxy.selfInfo != null)
        {
            if (playerLeagueFightProxy.selfInfo.dwCountDown > 0)
            {
                musicID = int.Parse( DBStore.instance.getRoleBase((int)RoleBase.EnumKeys.ROLEBASE_GUILDBATTLESOUND).Value);
            }
            else
            {
                musicID = int.Parse(DBStore.instance.getRoleBase((int)RoleBase.EnumKeys.ROLEBASE_GUILDBATTLEWAITSOUND).Value);
            }
        }
        
        Game.GetAudioManager().PlayBackgroundMusic(musicID);
        // Closing these windows with false as the second argument each time.
        Game.GetUIManager().CloseWnd(MainSceneWnd.NAME, false);
        Game.GetUIManager().CloseWnd(GuildPreLobbyWnd.NAME, false);
		Game.GetUIManager().CloseWnd(LeagueCityWnd.NAME, false);
		Game.GetUIManager().CloseWnd(PlayerLegionCityBattleWnd.NAME, false);
		Game.GetUIManager().CloseWnd(GuildWarRecordWnd.NAME, false);
		Game.GetUIManager().CloseWnd(GuildWarRankWnd.NAME, false);
		Game.GetUIManager().CloseWnd(CampInstructionWnd.NAME, false);
		Game.GetUIManager().CloseWnd(LeagueEndTypeWnd.NAME, false);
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
    }
}
