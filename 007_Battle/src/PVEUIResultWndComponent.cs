/*
 * Shows the end-of-battle result window for many fight modules and then routes the player to the
 * next scene. ShowPVEResult picks, per PVEProxy.openFightModule, whether to show a result now,
 * wait for it (NotifyBattleDrop) or skip ahead. _ShowBattleResult loads a win or lose title prefab
 * asynchronously and hands it AnimEnd, which wires the buttons and fills the reward or lose
 * panels. Leaving sends a notification carrying a fade-in callback; FadeInSceneLoadingEnd,
 * ReFightFadeInSceneLoadingEnd or OnClickFailBtnsFadeInSceneLoadingEnd then changes scene.
 * fightWin, canClickBtn, clickBtnType and winLoseTitleObj carry state between these steps, and a
 * pending forced guide step can take over through HandlePVEEndGuilde.
 */
using System.Collections;
using System.Collections.Generic;
using Battle;
using CALNEREN.Patterns;
using SanGuo.DB;
using UnityEngine;

public class PVEUIResultWndComponent : MonoBehaviour
{
    /// <summary>
    /// Hidden by ShowRewardInfo when no reward icon was placed, so an empty reward row has no
    /// heading.
    /// </summary>
    public UILabel allReardTitle;
    /// <summary>
    /// Panel holding the hero, skill, pet and equip shortcut buttons; ShowLoseInfo shows it only on
    /// a loss with nothing to reward, and every win path hides it.
    /// </summary>
    public GameObject loseGoBtnsPanel;
    public GameObject rewardPanel;
    public GameObject buttonPanel;
    public UIButton replayBtn;
    public UIButton reFightBtn;
    public UIButton nextCoustomBtn;
    public UIButton menuBtn;
    /// <summary>
    /// Parent for reward icons, which ShowRewardInfo lays out in a row 120 units apart.
    /// </summary>
    public GameObject rewardAttachObj;
    /// <summary>
    /// Parent for the general icons, 105 units apart, each with an exp or HP bar below it.
    /// </summary>
    public GameObject heroAttachObj;
    public GameObject leaderAttachObj;

    /// <summary>
    /// Template cloned with NGUITools.AddChild under each hero icon; it carries the
    /// BattleHeroExpProgress component.
    /// </summary>
    public GameObject expProgressObj;

    /// <summary>
    /// Clicking it calls OnClickBGSpirte; it is hidden while a module still waits for result info,
    /// and NotifyBattleDrop shows it again.
    /// </summary>
    public UISprite bgSprite;
    /// <summary>
    /// Template for the flash added over the leader icon in OnFinishLeaderShake.
    /// </summary>
    public UISprite iconLightSprite;
    public UIButton statisticsBtn;
    public GameObject statisticsPanel;
    /// <summary>
    /// Result captured in _ShowBattleResult so AnimEnd, which runs later when the title animation
    /// calls back, can fill the panels; it can be null on a loss.
    /// </summary>
    private PVEProxy.BattleResultInfo mBattleResultInfo = null;
    /// <summary>
    /// Set by ShowPVEResult and read by every later step: the title callbacks, AnimEnd and the
    /// scene routing after fade-in.
    /// </summary>
    bool fightWin = false;
    private bool mCallAnimEnd = false;

    /// <summary>
    /// Only exp bars go in here; HP bars for trials, camp mine and league fight are left out, so
    /// WinFadeInEnd animates exp bars only.
    /// </summary>
    List<BattleHeroExpProgress> expProgressList = new List<BattleHeroExpProgress>();
    /// <summary>
    /// Kept so OnLightEnd can show the leader's bar again after the relive animation hid it.
    /// </summary>
    BattleHeroExpProgress leaderHeroExpProgress;
 
    public UIButton upHeroBtn;
    public UIButton upSkillBtn;
    public UIButton upPetBtn;
    public UIButton upEquipBtn;
    /// <summary>
    /// Set from leader.isRelive in ShowRewardInfo; FadeInSceneLoadingEnd reads it for the camp mine
    /// module.
    /// </summary>
    private bool isLeaderRelive = false;

    /// <summary>
    /// Which shortcut button was pressed: 1 hero, 2 equip, 3 skill, 4 pet. The fade-in callback
    /// reads it, and any other value (the start value 0) does nothing in the switch.
    /// </summary>
    int clickBtnType = 0;
    int fightModlueType = 47616;
    /// <summary>
    /// Gate so only the first exit click starts a scene change; only the lottery branch of
    /// OnClickNextCoustomBtn sets it back to true.
    /// </summary>
    bool canClickBtn = true;

    /// <summary>
    /// Instantiated win or lose title. Every load callback checks it for null, so a second finished
    /// load cannot create a second title; replay and the PVP back button destroy it.
    /// </summary>
    GameObject winLoseTitleObj;
    // Use this for initialization
    void Start()
    {
        // The background is optional in the prefab, so the listener is only attached when it is
        // assigned.
        if (bgSprite != null)
        {
            UIEventListener.Get(bgSprite.gameObject).onClick = OnClickBGSpirte;
        }
    }

    /// <summary>
    /// Fade-in callback for the four loss shortcut buttons; it runs after the loading screen has
    /// covered the view, then closes the result window and opens the chosen upgrade window over the
    /// main scene.
    /// </summary>
    public void OnClickFailBtnsFadeInSceneLoadingEnd()
    {
        // Cleared before any scene change so the rest of the game no longer treats the player as
        // in battle.
        BattleScene.inBattle = false;
        Game.GetAudioManager().PlayBackgroundMusic(101);
        Game.GetUIManager().CloseWnd(PVEResultWnd.NAME, false);
        PVEProxy pveProxy = (PVEProxy)Facade.Instance.RetrieveProxy(PVEProxy.NAME);
        // A pending forced guide step takes over, and the chosen shortcut is dropped.
        if (HandlePVEEndGuilde(pveProxy))
        {
            return;
        }
        switch (clickBtnType)
        {
            case 1:
                Game.GetScenesManager().ChangeScene(MainScene.NAME);
                Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
                // The hero window receives the comma-joined string "2,0,0" as its open parameter.
                string param = string.Format("{0},{1},{2}", 2, 0, 0);
                Game.GetUIManager().OpenWnd(HeroSceneWnd.NAME, true, true, param, EUILayer.MaxLayer);
                break;
            case 2:
                Game.GetScenesManager().ChangeScene(MainScene.NAME);
                Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
                Game.GetUIManager().OpenWnd(EquipmentWnd.NAME, true, true, null, EUILayer.MaxLayer);
                break;
            case 3:
                Game.GetScenesManager().ChangeScene(MainScene.NAME);

                // The skill proxy's isRecvData is cleared and role skills are requested with
                // argument 0 before the window opens; without the proxy the request is skipped,
                // but the window still opens.
                SkillTreeProxy sp = (SkillTreeProxy)Facade.Instance.RetrieveProxy(SkillTreeProxy.NAME);
                if (sp != null)
                {
                    sp.isRecvData = false;
                    sp.SendReqRoleSkills(0);
                }
                Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
                Game.GetUIManager().OpenWnd(SkillTreeWnd.NAME, true, true, null, EUILayer.MaxLayer);
                break;
            case 4:
                Game.GetScenesManager().ChangeScene(MainScene.NAME);
                Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
                // The mount request goes out before MountWnd opens, in the same way as the skill
                // case.
                MountProxy mountProxy = (MountProxy)Facade.Instance.RetrieveProxy(MountProxy.NAME);
                mountProxy.SendReqGetMount();
                Game.GetUIManager().OpenWnd(MountWnd.NAME, true, true, null, EUILayer.MaxLayer);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The four shortcut handlers share one pattern: pass the gate, close it, ask for the loading
    /// fade with OnClickFailBtnsFadeInSceneLoadingEnd as callback, and record which button was
    /// pressed for that callback to read.
    /// </summary>
    public void OnClickHeroBtn(GameObject go)
    {
        if (false == canClickBtn)
        {
            return;
        }
        canClickBtn = false;
        Facade.Instance.SendNotification(1245186, new TopLoadingWnd.SceneLoadingFadeInEnd(OnClickFailBtnsFadeInSceneLoadingEnd));
        clickBtnType = 1;
    }

    public void OnClickEquipBtn(GameObject go)
    {
        if (false == canClickBtn)
        {
            return;
        }
        canClickBtn = false;
        Facade.Instance.SendNotification(1245186, new TopLoadingWnd.SceneLoadingFadeInEnd(OnClickFailBtnsFadeInSceneLoadingEnd));
        clickBtnType = 2;
    }

    public void OnClickSkillBtn(GameObject go)
    {
        if (false == canClickBtn)
        {
            return;
        }
        canClickBtn = false;
        Facade.Instance.SendNotification(1245186, new TopLoadingWnd.SceneLoadingFadeInEnd(OnClickFailBtnsFadeInSceneLoadingEnd));
        clickBtnType = 3;
    }

    public void OnClickPetBtn(GameObject go)
    {
        if (false == canClickBtn)
        {
            return;
        }
        canClickBtn = false;
        Facade.Instance.SendNotification(1245186, new TopLoadingWnd.SceneLoadingFadeInEnd(OnClickFailBtnsFadeInSceneLoadingEnd));
        clickBtnType = 4;
    }

    /// <summary>
    /// The listener removes itself, so only the first background click counts, and the flag goes
    /// from false to true once.
    /// </summary>
    public void OnClickBGSpirte(GameObject go)
    {
        UIEventListener.Get(bgSprite.gameObject).onClick = null;
        if (false == mCallAnimEnd)
        {
            mCallAnimEnd = true;
        }
    }

    /// <summary>
    /// Settles PVE progress for a fight entered from the teaching guide, then goes to the main
    /// scene. With no result or a loss it calls LoseOrReFight(0, false); on a win it advances with
    /// the result's star count and asks for the chapter list only when WinChangeToNextPoint returns
    /// true.
    /// </summary>
    private void _PveSceneFromGuide()
    {
        PVEProxy pveProxy = (PVEProxy)Facade.Instance.RetrieveProxy(PVEProxy.NAME);

        if (pveProxy.battleReultInfo == null)
        {
            pveProxy.LoseOrReFight(0, false);
        }
        else
        {
            if (true == fightWin)
            {
                if (pveProxy.WinChangeToNextPoint(pveProxy.battleReultInfo.star))
                {
                    pveProxy.SendReqChapterList(true);
                }
            }
            else
            {
                pveProxy.LoseOrReFight(0, false);
            }
        }
        Game.GetScenesManager().ChangeScene(MainScene.NAME);
        // Windows hidden during the battle are made visible again on the main scene.
        Game.GetUIManager().VisibleAllWndExceptTop(true);
    }

    /// <summary>
    /// Fade-in callback for leaving after a win or a finished fight; it closes the result window,
    /// then picks the target scene and windows by openFightModule and finally clears the stored
    /// result.
    /// </summary>
    public void FadeInSceneLoadingEnd()
    {
        BattleScene.inBattle = false;

        PVEProxy pveProxy = (PVEProxy)Facade.Instance.RetrieveProxy(PVEProxy.NAME);
        Game.GetUIManager().CloseWnd(PVEResultWnd.NAME, false);
        // During the prologue the guide check is skipped, so the prologue branch below always
        // runs.
        if ((pveProxy.isPlayPrologue == false) && HandlePVEEndGuilde(pveProxy))
        {
            Game.GetAudioManager().PlayBackgroundMusic(101);
            return;
        }
        // Each module returns to its own place; the result info is still present here and is
        // cleared only after the switch.
        switch (pveProxy.openFightModule)
        {
            case SERVER_MODULE_ID.ID_MODULE_CARBON:
                {
                    Game.GetAudioManager().PlayBackgroundMusic(101);
                    //! pve教学时候，从pve战斗结算之后进入首页
                    if (true == pveProxy.pveSceneFromGuide)
                    {
                        pveProxy.fromGuideFightEnd = true;  // 用于区分是否是从引导过来的,onenter会拉取主角信息..
                        _PveSceneFromGuide();
                    }
                    else
                    {
                        // The prologue is cleared once and returns to the main scene with no PVE
                        // progress update.
                        if (pveProxy.isPlayPrologue)
                        {
                            pveProxy.isPlayPrologue = false;
                            Game.GetScenesManager().ChangeScene(MainScene.NAME);
                            Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
                        }
                        else
                        {
                            // Normal campaign fights return to the "Lobby" scene, settle progress
                            // as _PveSceneFromGuide does, and reopen the PVE window.
                            Game.GetScenesManager().ChangeScene("Lobby");
                            // No result info counts as a loss: progress is reset with
                            // LoseOrReFight(0, false).
                            if (pveProxy.battleReultInfo == null)
                            {
                                pveProxy.LoseOrReFight(0, false);
                                Game.GetUIManager().OpenWnd(PVEUIWnd.NAME, true, false, null, EUILayer.MaxLayer);
                            }
                            else
                            {
                                if (true == fightWin)
                                {
                                    if (pveProxy.WinChangeToNextPoint(pveProxy.battleReultInfo.star))
                                    {
                                        pveProxy.SendReqChapterList(true);
                                    }
                                }
                                else
                                {
                                    pveProxy.LoseOrReFight(0, false);
                                }
                                Game.GetUIManager().OpenWnd(PVEUIWnd.NAME, true, false, null, EUILayer.MaxLayer);
                                // The special shop is shown only when result info existed.
                                MallProxy.OpenSpecialShopShow();
                            }
                        }
                    }
                }
                break;
            case SERVER_MODULE_ID.ID_MODULE_ARENA:
                Game.GetAudioManager().PlayBackgroundMusic(101);
                Game.GetUIManager().CloseAllWndExceptTop();
                Game.GetScenesManager().ChangeScene(MainScene.NAME);
                Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
                Game.GetUIManager().OpenWnd(ArenaWnd.NAME, true, true, null, EUILayer.MaxLayer);
                break;
            case SERVER_MODULE_ID.ID_MODULE_TRIALS:
                // 远征战斗胜利界面
                Game.GetUIManager().CloseAllWndExceptTop();
                // The trial scene receives the win flag; its background music id is read from the
                // role-base entry keyed 121 and parsed as an integer.
                Game.GetScenesManager().ChangeScene(HeroTrialScene.NAME, fightWin);
                int musicId = 201;
                string musicStr = DBStore.instance.getRoleBase(121).Value;
                int.TryParse(musicStr, out musicId);
                Game.GetAudioManager().PlayBackgroundMusic(musicId);
                break;
            case SERVER_MODULE_ID.ID_MODULE_CAMP_GRAIN:
                Game.GetAudioManager().PlayBackgroundMusic(101);
                Game.GetUIManager().CloseAllWndExceptTop();
                CampGrainScene campGrainScene = Game.GetScenesManager().GetCampGrainScene();
                campGrainScene.EnterScene(CampGrainScene.NAME);
                break;
            case SERVER_MODULE_ID.ID_MODULE_CAMP_MINE:
                // On a camp mine win the other camp's resource data is removed; if the leader was
                // revived in this fight, RemoveSelfResFuNum is also called.
                CampResProxy campResProxy = (CampResProxy)Facade.Instance.RetrieveProxy(CampResProxy.NAME);
                if (fightWin)
                    campResProxy.RemoveOtherCampResData();
                if (isLeaderRelive)
                {
                    campResProxy.RemoveSelfResFuNum();
                }
                Game.GetAudioManager().PlayBackgroundMusic(101);
                Game.GetUIManager().CloseAllWndExceptTop();
                CampResScene campResScene = Game.GetScenesManager().GetCampResScene();
                campResScene.EnterScene(CampResScene.NAME);
                break;
            case SERVER_MODULE_ID.ID_MODULE_CAMP_BATTLE:
                Game.GetAudioManager().PlayBackgroundMusic(101);
                Game.GetUIManager().CloseAllWndExceptTop();
                Game.GetScenesManager().ChangeScene(MainScene.NAME);
                CampProxy campProxy = (CampProxy)Facade.Instance.RetrieveProxy(CampProxy.NAME);
                Game.GetUIManager().OpenWnd(PlayerCampNewBattleWnd.NAME, false, false, null, EUILayer.MaxLayer);
                break;
            case SERVER_MODULE_ID.ID_MODULE_LEAGUE_BEAST:
                Game.GetAudioManager().PlayBackgroundMusic(101);
                Game.GetUIManager().CloseAllWndExceptTop();
                Game.GetScenesManager().ChangeScene(MainScene.NAME);
                Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
                PlayerProxy playerProxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
                // Guild windows and the boss monster request only apply when the player is still
                // in a league (leagueID not 0); otherwise only the main scene window opens.
                if (playerProxy.playerBaseInfo.leagueID != 0)
                {
                    GuildProxy guildProxy = (GuildProxy)Facade.Instance.RetrieveProxy(GuildProxy.NAME);
                    Game.GetUIManager().OpenWnd(GuildPreLobbyWnd.NAME, true, true, null, EUILayer.MaxLayer);
                    Game.GetUIManager().OpenWnd(GuildBeastWnd.NAME, true, true, null, EUILayer.MaxLayer);                     
                    GuildBeastProxy guildBeastProxy = (GuildBeastProxy)Facade.Instance.RetrieveProxy(GuildBeastProxy.NAME);
                    guildBeastProxy.SendReqLeagueBossMonster();
                }
                break;
            case SERVER_MODULE_ID.ID_MODULE_LEAGUE_CARBON:
                Game.GetAudioManager().PlayBackgroundMusic(101);
                Game.GetUIManager().CloseAllWndExceptTop();
                Game.GetScenesManager().ChangeScene(MainScene.NAME);
                Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
                Game.GetUIManager().OpenWnd(GuildPreLobbyWnd.NAME, true, true, null, EUILayer.MaxLayer);
                Game.GetUIManager().OpenWnd(PlayerGangWnd.NAME, true, false, null, EUILayer.MaxLayer);
                break;
            case SERVER_MODULE_ID.ID_MODULE_ACITIVITY_BATTLE:
                Game.GetAudioManager().PlayBackgroundMusic(101);
                Game.GetUIManager().CloseAllWndExceptTop();
                Game.GetScenesManager().ChangeScene(MainScene.NAME);
                Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);

                ActivityProxy actProxy = (ActivityProxy)Facade.Instance.RetrieveProxy(ActivityProxy.NAME);
                Game.GetUIManager().OpenWnd(ActivityWnd.NAME, true, true, null, EUILayer.MaxLayer);
                // The activity list is requested for the activity type stored on the proxy, so the
                // reopened window shows the same type the fight came from.
                ActivityProxy.SendReqActivityList(actProxy.nActType);
                MallProxy.OpenSpecialShopShow();
                break;
            case SERVER_MODULE_ID.ID_MODULE_LEAGUE_FIGHT:
                Game.GetUIManager().CloseAllWndExceptTop();
                // No scene change happens here; only the self-info request is sent.
                LeagueFightProxy.SendReqSelfInfo();
                break;
            case SERVER_MODULE_ID.ID_MODULE_STAR_FIGHT:
                Game.GetUIManager().CloseAllWndExceptTop();
                Game.GetScenesManager().ChangeScene(GetStarScene.NAME);
                GetStarProxy getStarProxy = (GetStarProxy)Facade.Instance.RetrieveProxy(GetStarProxy.NAME);
                // The fight-report flag is handed over: it is cleared and mOpenGetStarFightLog is
                // set for the star scene to read.
                if (getStarProxy.isShowFightReport)
                {
                    getStarProxy.isShowFightReport = false;
                    getStarProxy.mOpenGetStarFightLog = true;
                }
                break;
            case SERVER_MODULE_ID.ID_MODULE_LEAGUE_PVE_FIGHT:
                Game.GetUIManager().CloseAllWndExceptTop();
                Game.GetScenesManager().ChangeScene(MainScene.NAME);
                Game.GetUIManager().OpenWnd(PlayerLegionCheckpointWnd.NAME, false, false, null, EUILayer.MaxLayer);
                break;
            case SERVER_MODULE_ID.ID_MODULE_LEAGUE_BOSS_FIGHT:
                Game.GetUIManager().CloseAllWndExceptTop();
                Game.GetScenesManager().ChangeScene(MainScene.NAME);
                Game.GetUIManager().OpenWnd(PlayerLegionCheckpointWnd.NAME, false, false, null, EUILayer.MaxLayer);
                break;
            default:
                // Any module not listed goes to the main scene with a fresh chapter list and the
                // PVE window.
                Game.GetScenesManager().ChangeScene(MainScene.NAME);
                pveProxy.SendReqChapterList(true);
                Game.GetUIManager().OpenWnd(PVEUIWnd.NAME, true, false, null, EUILayer.MaxLayer);
                break;
        }
        // Cleared after every route so a later result window cannot reuse this fight's result.
        pveProxy.battleReultInfo = null;
    }

    /// <summary>
    /// Returns true when a forced guide step is pending after ReadyForGuide; in that case it
    /// settles progress and goes to the main scene, and the caller must stop. Only a won campaign
    /// fight advances; a won fight in any other module makes no progress call.
    /// </summary>
    private bool HandlePVEEndGuilde(PVEProxy pveProxy)
    {
        GuideProxy guideProxy = (GuideProxy) Facade.Instance.RetrieveProxy("GuideProxy");
        guideProxy.ReadyForGuide();
        if (guideProxy.topForceGuideStep != null)
        {
            pveProxy.pveSceneFromGuide = false;
            Game.GetUIManager().CloseAllWndExceptTop();
            if (pveProxy.battleReultInfo == null)
            {
                pveProxy.LoseOrReFight(0, false);
            }
            else
            {
                if (true == fightWin)
                {
                    if (pveProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_CARBON)
                    {
                        if (pveProxy.WinChangeToNextPoint(pveProxy.battleReultInfo.star))
                        {
                            pveProxy.SendReqChapterList(true);
                        }
                    }
                }
                else
                {
                    pveProxy.LoseOrReFight(0, false);
                }
            }
            Game.GetScenesManager().ChangeScene(MainScene.NAME);
            Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Back button for the PVP path: it closes the window, destroys the title and sends a
    /// notification; it has no click gate, and obj may be omitted for direct calls.
    /// </summary>
    public void OnClickWinBackPVPBtn(GameObject obj = null)
    {
        Game.GetUIManager().CloseWnd(PVEResultWnd.NAME, false);
        if(winLoseTitleObj != null)
        {
            Destroy(winLoseTitleObj);
        }
        
        Facade.Instance.SendNotification(2097173);
    }

    /// <summary>
    /// Continue handler for the next and menu buttons, also called from code with obj null; only a
    /// real click (obj not null) plays the click sound.
    /// </summary>
    public void OnClickNextCoustomBtn(GameObject obj = null)
    {
        Debug.Log("OnClickNextCoustomBtn");
        if (false == canClickBtn)
        {
            return;
        }
        canClickBtn = false;
        if (obj != null)
        {
            Game.GetAudioManager().PlayUIAudio(1001, 0);
        }
        PVEProxy pveProxy = (PVEProxy)Facade.Instance.RetrieveProxy(PVEProxy.NAME);
        // A pending stamina reward opens the lottery window first; the gate is reopened and the
        // result panels are hidden, so this handler can run again afterwards.
        if (pveProxy.ntyStaminaReward != null)
        {
            Game.GetUIManager().OpenWnd(BattleLotteryWnd.NAME, true, false, null, EUILayer.MaxLayer);
            canClickBtn = true;
            loseGoBtnsPanel.gameObject.SetActive(false);
            rewardPanel.gameObject.SetActive(false);
            buttonPanel.gameObject.SetActive(false);
            if (null != winLoseTitleObj)
            {
                winLoseTitleObj.gameObject.SetActive(false);
            }
        }
        else
        {
            PlayerProxy playerProxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
            // A league-beast result for a player with no league first asks for confirmation; the
            // callback plays the click sound and continues. canClickBtn stays false while the
            // dialog is open.
            if (playerProxy.playerBaseInfo.leagueID == 0 && pveProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_LEAGUE_BEAST)
            {
                ErrorCodeWnd.Callback callback = delegate()
                {
                    Game.GetAudioManager().PlayUIAudio(1001, 0);
                    _toNextCoustom();
                };
                ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("LeagueMovedOut"), callback, false);
                return;
            }
            _toNextCoustom();
        }
    }

    /// <summary>
    /// Tears down the battle through BattleDataTable's destroy delegate, logging an error if it is
    /// unset, then asks for the loading fade with FadeInSceneLoadingEnd as callback.
    /// </summary>
    void _toNextCoustom()
    {
        if (BattleDataTable.Instance.destoryDelegate != null)
        {
            BattleDataTable.Instance.destoryDelegate();
        }
        else
        {
            Debug.LogError("Battle.BattleDataTable.Instance.destoryDelegate is null");
        }
        Facade.Instance.SendNotification(1245186, new TopLoadingWnd.SceneLoadingFadeInEnd(FadeInSceneLoadingEnd));
    }

    /// <summary>
    /// Replays the battle through BattleDataTable's replay delegate. The window closes only when
    /// that delegate exists, but the title is destroyed either way and the gate stays closed.
    /// </summary>
    public void OnClickRePlay(GameObject go)
    {
        if (false == canClickBtn)
        {
            return;
        }
        canClickBtn = false;
        Game.GetAudioManager().PlayUIAudio(1001, 0);
        if (BattleDataTable.Instance.replayDelegate != null)
        {
            Game.GetUIManager().CloseWnd(PVEResultWnd.NAME, false);
            BattleDataTable.Instance.replayDelegate();
        }
        if(winLoseTitleObj != null)
        {
            Destroy(winLoseTitleObj);
        }
    }

    /// <summary>
    /// Fade-in callback for the fight-again button: after the guide check it either runs the guide
    /// path or reports a re-fight with the result's star count, then clears both the result and the
    /// fight statistics.
    /// </summary>
    public void ReFightFadeInSceneLoadingEnd()
    {
        BattleScene.inBattle = false;
        Game.GetAudioManager().PlayBackgroundMusic(101);
        PVEProxy pveProxy = (PVEProxy)Facade.Instance.RetrieveProxy(PVEProxy.NAME);
        if (HandlePVEEndGuilde(pveProxy))
        {
            return;
        }

        if (true == pveProxy.pveSceneFromGuide)
        {
            pveProxy.fromGuideFightEnd = true;
            // The guide path changes scene and closes the window itself before _PveSceneFromGuide,
            // which changes scene again.
            Game.GetScenesManager().ChangeScene(MainScene.NAME);
            Game.GetUIManager().CloseWnd(PVEResultWnd.NAME, false);
            _PveSceneFromGuide();
            Game.GetUIManager().VisibleAllWndExceptTop(true);
        }
        else
        {
            if (pveProxy.battleReultInfo != null)
            {
                // LoseOrReFight gets the star count and true here, unlike the loss paths, which
                // pass 0 and false.
                pveProxy.LoseOrReFight(pveProxy.battleReultInfo.star, true);
            }
            Game.GetUIManager().CloseAllWndExceptTop();
            // Only the campaign module reopens the lobby; for every other module all windows
            // except the top are closed and nothing new is opened here.
            switch(pveProxy.openFightModule)
            {
                case SERVER_MODULE_ID.ID_MODULE_CARBON:
                    Game.GetScenesManager().ChangeScene("Lobby");
                    Game.GetUIManager().OpenWnd(PVEUIWnd.NAME, true, false, null, EUILayer.MaxLayer);
                    break;
            }
        }
        pveProxy.battleReultInfo = null;
        pveProxy.fightStats = null;
    }

    /// <summary>
    /// Same teardown as _toNextCoustom, but the fade-in callback is ReFightFadeInSceneLoadingEnd.
    /// </summary>
    public void OnClickReFight(GameObject go)
    {
        if (false == canClickBtn)
        {
            return;
        }
        canClickBtn = false;
        Game.GetAudioManager().PlayUIAudio(1001, 0);
        if (BattleDataTable.Instance.destoryDelegate != null)
        {
            BattleDataTable.Instance.destoryDelegate();
        }
        else
        {
            Debug.LogError("Battle.BattleDataTable.Instance.destoryDelegate is null");
        }
        Facade.Instance.SendNotification(1245186, new TopLoadingWnd.SceneLoadingFadeInEnd(ReFightFadeInSceneLoadingEnd));
    }

    /// <summary>
    /// Called when result info arrives after the window was shown without it: the background hidden
    /// by ShowPVEResult is shown again and the result is drawn with the win flag already stored, so
    /// ShowPVEResult must have run first.
    /// </summary>
    public void NotifyBattleDrop()
    {
        PVEProxy pveProxy = (PVEProxy)Facade.Instance.RetrieveProxy(PVEProxy.NAME);
        if (null != pveProxy.battleReultInfo)
        {
            bgSprite.gameObject.SetActive(true);
            _ShowBattleResult(pveProxy, fightWin);
        }
    }

    /// <summary>
    /// Entry point: stores the win flag, then per module sets the fight-again button and decides
    /// whether to draw now. Several modules hide the background and wait when a win has no result
    /// info yet; modules in no listed group get nothing shown.
    /// </summary>
    public void ShowPVEResult(PVEProxy proxy, bool win)
    {
        fightWin = win;
        if (proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_CARBON)//pve通关
        {
            if (win)
            {
                HandlePVEWin(proxy, win);
            }
            else
            {
                // A campaign loss is reported as a failed mission under the scene ID, then the
                // result is drawn even with no result info.
                Scene curScene = DBStore.instance.getScene((int)proxy.curPveRecord.sceneID);
                if (curScene != null)
                {
                    TDGAMission.OnFailed(curScene.ID.ToString(), string.Empty);
                }
                _ShowBattleResult(proxy, win);
            } 
        }
        else if (proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_TRIALS || proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_CAMP_MINE)
        {
            // Trials and camp mine wait for result info on both win and loss, unlike the groups
            // below.
            NGUITools.SetActive(reFightBtn.gameObject, false);
            if (null != proxy.battleReultInfo)
            {
                _ShowBattleResult(proxy, win);
            }
            else
            {
                bgSprite.gameObject.SetActive(false);
            }

        }
        else if (proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_CAMP_GRAIN ||
            proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_ARENA ||
            proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_CAMP_BATTLE ||
            proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_LEAGUE_BEAST ||
            proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_LEAGUE_FIGHT)
        {
            // These modules draw immediately; _ShowBattleResult handles missing info by skipping
            // straight to the next step.
            NGUITools.SetActive(reFightBtn.gameObject, false);
            _ShowBattleResult(proxy, win);
        }
        else if (proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_ACITIVITY_BATTLE || proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_LEAGUE_CARBON)
        {
            NGUITools.SetActive(reFightBtn.gameObject, false);
            if (win)
            {
                if (null != proxy.battleReultInfo)
                {
                    _ShowBattleResult(proxy, win);
                }
                else
                {
                    bgSprite.gameObject.SetActive(false);
                }
            }
            else
            {
                _ShowBattleResult(proxy, win);
            }  
        }
        else if(proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_STAR_FIGHT)
        {
            NGUITools.SetActive(reFightBtn.gameObject, false);
            GetStarProxy getStarProxy = (GetStarProxy)Facade.Instance.RetrieveProxy(GetStarProxy.NAME);
            // When the star fight is only a report replay, the result window is skipped and the
            // continue step runs at once.
            if (getStarProxy.isShowFightReport)
            {
                OnClickNextCoustomBtn();
                return;
            }
            if (win)
            {
                if (null != proxy.battleReultInfo)
                {
                    _ShowBattleResult(proxy, win);
                }
                else
                {
                    bgSprite.gameObject.SetActive(false);
                }
            }
            else
            {
                _ShowBattleResult(proxy, win);
            }  
        }
        else if (proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_LEAGUE_PVE_FIGHT || proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_LEAGUE_BOSS_FIGHT)
        {
            NGUITools.SetActive(reFightBtn.gameObject, false);
            if (win)
            {
                if (null != proxy.battleReultInfo)
                {
                    _ShowBattleResult(proxy, win);
                }
                else
                {
                    bgSprite.gameObject.SetActive(false);
                }
            }
            else
            {
                _ShowBattleResult(proxy, win);
            }
        }
    }

    /// <summary>
    /// Campaign win: the fight-again button shows only for a big point with player level above 5,
    /// so level 6 shows it and level 5 does not. The prologue is drawn without reporting; otherwise
    /// the mission is reported complete and drawing waits for result info.
    /// </summary>
    private void HandlePVEWin(PVEProxy proxy, bool win)
    {
        PlayerProxy playerProxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
        if (proxy.CurFightIsBigPoint() && playerProxy.level > 5)
        {
            NGUITools.SetActive(reFightBtn.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(reFightBtn.gameObject, false);
        }             

        if (proxy.isPlayPrologue)
        {
            _ShowBattleResult(proxy, win);
        }
        else
        {
            Scene curScene = DBStore.instance.getScene((int)proxy.curPveRecord.sceneID);
            if (curScene != null)
            {
                TDGAMission.OnCompleted(curScene.ID.ToString());
            }
            if (null != proxy.battleReultInfo)
            {
                _ShowBattleResult(proxy, win);
            }
            else
            {
                bgSprite.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Draws the result: clears battle data through the clear delegate, then loads the title
    /// prefab. AnimEnd, passed to the title's Show, continues with buttons and panels.
    /// </summary>
    private void _ShowBattleResult(PVEProxy proxy, bool win)
    {
        if (BattleDataTable.Instance.clearDelegate != null)
        {
            BattleDataTable.Instance.clearDelegate();
        }
        if (null != proxy.battleReultInfo)
        {
            // The result's battle type is stored as an int when info exists; otherwise the
            // previous value stays.
            fightModlueType = (int)proxy.battleReultInfo.battleType;
        }
        bool isBossFight = false;
        bool isLeagueFight = false;
        if (proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_LEAGUE_BEAST)
        {
            isBossFight = true;
        }
        if (proxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_LEAGUE_FIGHT)
        {
            isLeagueFight = true;
        }
        // League-beast and league-fight results take this branch even when lost, so their rewards
        // are handled like a win.
        if (win || isBossFight || isLeagueFight)  //胜利或应该
        {
            NGUITools.SetActive(menuBtn.gameObject, false);
            // With no result info in this branch the window continues immediately, as if the next
            // button had been pressed, with no sound.
            if (null != proxy.battleReultInfo)
            {
                loseGoBtnsPanel.gameObject.SetActive(false);
                // Stored before the load so the load callback, which runs later, reads the star
                // count from it.
                mBattleResultInfo = proxy.battleReultInfo;
                if (null == winLoseTitleObj)
                {
                    if (!win)
                    {
                        // A lost league fight loads the lose title; a lost league-beast fight
                        // loads the win title with the result's star count.
                        if (isLeagueFight)
                        {
                            Game.GetResourceManager().LoadResByKey("BattleResultLose",
                                    (key, obj, userData) =>
                                    {
                                        // The load may finish after another load has already set
                                        // the title; only the first one instantiates it and plays
                                        // the sounds.
                                        if (null == winLoseTitleObj)
                                        {
                                            winLoseTitleObj = Instantiate(obj) as GameObject;
                                            winLoseTitleObj.SetActive(true);
                                            winLoseTitleObj.GetComponent<BattleResultLoseComponent>().Show(AnimEnd);
                                            Game.GetAudioManager().PlayUIAudio(1011, 0);
                                            Game.GetAudioManager().PlayUIAudio(700006, 0);
                                        }
                                    });
                        }
                        else
                        {
                            Game.GetResourceManager().LoadResByKey("BattleResultWin",
                                    (key, obj, userData) =>
                                    {
                                        if (null == winLoseTitleObj)
                                        {
                                            winLoseTitleObj = Instantiate(obj) as GameObject;
                                            winLoseTitleObj.SetActive(true);
                                            winLoseTitleObj.GetComponent<BattleResultWinComponent>().Show(mBattleResultInfo.star, false, AnimEnd);
                                            Game.GetAudioManager().PlayUIAudio(1009, 0);
                                            Game.GetAudioManager().PlayUIAudio(700003, 0);
                                        }
                                    });
                        }

                    }
                    else
                    {
                        Game.GetResourceManager().LoadResByKey("BattleResultWin",
                                (key, obj, userData) =>
                                {
                                    if (null == winLoseTitleObj)
                                    {
                                        winLoseTitleObj = Instantiate(obj) as GameObject;
                                        winLoseTitleObj.SetActive(true);
                                        winLoseTitleObj.GetComponent<BattleResultWinComponent>().Show(mBattleResultInfo.star, false, AnimEnd);
                                        Game.GetAudioManager().PlayUIAudio(1009, 0);
                                        Game.GetAudioManager().PlayUIAudio(700003, 0);
                                    }
                                });
                    }
                }
            }
            else
            {
                OnClickNextCoustomBtn(null);
                Debug.LogWarning("No pve win result info!");
            }
        }
        else
        {
            // On a loss the next button and the shortcut panel are hidden until AnimEnd runs
            // ShowLoseInfo.
            NGUITools.SetActive(nextCoustomBtn.gameObject, false);
            loseGoBtnsPanel.SetActive(false);
            mBattleResultInfo = proxy.battleReultInfo;
            if (null == winLoseTitleObj)
            {
                Game.GetResourceManager().LoadResByKey("BattleResultLose", LoadLosePrefabBack); 
            }
        }
    }

    /// <summary>
    /// Loader callback with the (key, obj, userData) shape that LoadResByKey expects; it does the
    /// same as the inline lose callback above.
    /// </summary>
    public void LoadLosePrefabBack(string key, Object obj, object userData)
    {
        if (null == winLoseTitleObj)
        {
            winLoseTitleObj = Instantiate(obj) as GameObject;
            winLoseTitleObj.SetActive(true);
            winLoseTitleObj.GetComponent<BattleResultLoseComponent>().Show(AnimEnd);
            Game.GetAudioManager().PlayUIAudio(1011, 0);
            Game.GetAudioManager().PlayUIAudio(700006, 0);
        }
    }

    /// <summary>
    /// Loss panel: when the result carries any item or currency, or the module is trials or camp
    /// mine, it shows the rewards and returns before the shortcut buttons are wired. Example: a
    /// campaign loss with 0 items and 0 currencies gets the shortcut panel.
    /// </summary>
    public void ShowLoseInfo(PVEProxy.BattleResultInfo info)
    {
        NGUITools.SetActive(buttonPanel, true);
        if (null != info)
        {
            PVEProxy pveProxy = (PVEProxy)Facade.Instance.RetrieveProxy(PVEProxy.NAME);
            if (info.currencysInfo.Count + info.itemsInfo.Count > 0 || pveProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_TRIALS || pveProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_CAMP_MINE)
            {
                NGUITools.SetActive(rewardPanel, true);
                ShowRewardInfo(info);
                loseGoBtnsPanel.SetActive(false);
                return;
            }
            else
            {
                loseGoBtnsPanel.SetActive(true);
                NGUITools.SetActive(rewardPanel, false);
            }
        }
        else
        {
            loseGoBtnsPanel.SetActive(true);
            NGUITools.SetActive(rewardPanel, false);
        }

        // Shortcut handlers are wired only when the shortcut panel is shown, so they cannot fire
        // while it is hidden.
        UIEventListener.Get(upHeroBtn.gameObject).onClick = OnClickHeroBtn;
        UIEventListener.Get(upSkillBtn.gameObject).onClick = OnClickSkillBtn;
        UIEventListener.Get(upPetBtn.gameObject).onClick = OnClickPetBtn;
        UIEventListener.Get(upEquipBtn.gameObject).onClick = OnClickEquipBtn;
    }

    /// <summary>
    /// Builds leader, general and reward icons from the result and decides whether the button panel
    /// appears now.
    /// </summary>
    public void ShowRewardInfo(PVEProxy.BattleResultInfo info)
    {
        HeroProxy heroProxy = (HeroProxy)Facade.Instance.RetrieveProxy(HeroProxy.NAME);
        PVEProxy pveProxy = (PVEProxy)Facade.Instance.RetrieveProxy(PVEProxy.NAME);
        if (pveProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_CARBON)
        {
            // When a player level-up is pending in a campaign fight, the button panel is shown
            // only if the leader did not level up (curLevel equals lastLevel); otherwise this call
            // does not show it.
            if (true == PlayerLvUpProxy.IfRefresh)
            {
                if (null != info.leader && info.leader.curLevel == info.leader.lastLevel)
                {
                    ShowButtonPanel();
                }
            }
            else
            {
                ShowButtonPanel();
            }
        }
        else
        {
            ShowButtonPanel();
        }
        if (null != info.leader)
        {
            // The leader icon starts at the pre-fight level; the exp bar animation handles the
            // move to the new level.
            GameObject leaderIcon = Game.GetResourceManager().GetIconByKey(null, (int)info.leader.skinID, IconType.HeroIcon, 10, IconSize.Fine);
            leaderIcon.GetComponent<UIIconManager>().SetPlayerIcon((int)info.leader.tid,CampProxy.mLastSelfRank);
            leaderIcon.transform.parent = leaderAttachObj.transform;
            leaderIcon.transform.localScale = new Vector3(1f, 1f, 1f);
            leaderIcon.transform.localPosition = Vector3.zero;
            leaderIcon.GetComponent<UIIconManager>().SetNewHeroLv((int)info.leader.lastLevel);

            GameObject tmpExpProObj = NGUITools.AddChild(leaderAttachObj, expProgressObj);
            NGUITools.SetActive(tmpExpProObj, true);
            tmpExpProObj.transform.localPosition = new Vector3(0f, -68f, 0f);
            tmpExpProObj.transform.localScale = Vector3.one;
            // Fill fractions before and after the fight, for example lastExp 30 of lastMaxExp 120
            // gives 0.25.
            float lastExpPro = (float)info.leader.lastExp * 1f / (float)info.leader.lastMaxExp;
            float curExpPro = (float)info.leader.curExp * 1f / (float)info.leader.curMaxExp;
            bool _isManHuoExpIcon = false;
            bool _isManHuoExpDest = false;
            // Because of the else-if, at most one flag is set: _isManHuoExpIcon when the leader
            // was already at roleMaxLevel with full exp before the fight, otherwise
            // _isManHuoExpDest when it ends in that state.
            if (info.leader.lastLevel == heroProxy.roleMaxLevel && info.leader.lastExp == info.leader.lastMaxExp)
            {
                _isManHuoExpIcon = true;
            }
            else if( info.leader.curLevel == heroProxy.roleMaxLevel && info.leader.curExp == info.leader.curMaxExp)
            {
                _isManHuoExpDest = true;
            }
            leaderHeroExpProgress = tmpExpProObj.GetComponent<BattleHeroExpProgress>();
            // Trials, camp mine and league fight show remaining HP instead of exp, and these bars
            // are not added to expProgressList.
            if (pveProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_TRIALS || pveProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_CAMP_MINE || pveProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_LEAGUE_FIGHT)
            {
                leaderHeroExpProgress.SetHPProgress(info.leader.totalHP, info.leader.curHP, info.leader.isRelive);
                // A leader that was revived or is at 0 HP is grayed. A revived leader instead gets
                // a shake whose completion calls OnFinishLeaderShake on this object, and its bar
                // stays hidden until OnLightEnd shows it again.
                if (info.leader.isRelive || info.leader.curHP == 0)
                {
                    leaderIcon.GetComponent<UIIconManager>().IconGray(true);
                    isLeaderRelive = info.leader.isRelive;
                    if (info.leader.isRelive)
                    {
                        leaderHeroExpProgress.stateLabel.gameObject.SetActive(false);

                        Hashtable optionShake = new Hashtable();
                        optionShake.Add("amount", new Vector3(10, 0, 0));
                        optionShake.Add("time", 0.6f);
                        optionShake.Add("delay", 0.8f);
                        optionShake.Add("isLocal", true);
                        optionShake.Add("oncomplete", "OnFinishLeaderShake");
                        optionShake.Add("oncompletetarget", gameObject);
                        optionShake.Add("oncompleteparams", leaderIcon);
                        optionShake.Add("looptype", iTween.LoopType.none);
                        iTween.ShakePosition(leaderIcon, optionShake);

                        tmpExpProObj.SetActive(false);

                    }
                    else
                    {
                        leaderHeroExpProgress.stateLabel.transform.localPosition = new Vector3(0f, 110f, 0f);
                        leaderHeroExpProgress.stateLabel.transform.localScale = new Vector3(1f, 1f, 1f);
                    }
                }
            }
            else
            {
                leaderHeroExpProgress.progressBar.transform.localScale = new Vector3(1f, 1f, 1f);
                // The level-up count is curLevel minus lastLevel, for example 12 to 14 gives 2;
                // only the leader's call passes true and this component.
                leaderHeroExpProgress.InitAnim(leaderIcon, (int)info.leader.lastLevel, lastExpPro, curExpPro, (int)(info.leader.curLevel - info.leader.lastLevel), _isManHuoExpIcon, _isManHuoExpDest, true, this);
                leaderHeroExpProgress.levelUpLabel.transform.localPosition = new Vector3(0f, 110f, 0f);
                leaderHeroExpProgress.levelUpLabel.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
                expProgressList.Add(leaderHeroExpProgress);
            }
        }
        if (null != info.generls)
        {
            for (int i = 0; i < info.generls.Count; i++)
            {
                GameObject heroIcon = Game.GetResourceManager().GetIconByKey(null, (int)info.generls[i].skinID, IconType.HeroIcon, 10, IconSize.Fine);
                heroIcon.transform.parent = heroAttachObj.transform;
                heroIcon.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                // Generals sit 105 units apart, so the third one (i = 2) is at x 210, with its bar
                // 62 units below.
                heroIcon.transform.localPosition = new Vector3(105 * i, 0f, 0f);
                heroIcon.GetComponent<UIIconManager>().SetNewHeroLv((int)info.generls[i].lastLevel);
                heroIcon.GetComponent<UIIconManager>().SetPlayerIcon((int)info.generls[i].tid, CampProxy.mLastSelfRank);

                GameObject tmpExpProObj = NGUITools.AddChild(heroAttachObj, expProgressObj);
                NGUITools.SetActive(tmpExpProObj, true);
                tmpExpProObj.transform.localScale = Vector3.one;
                tmpExpProObj.transform.localPosition = new Vector3(105 * i, -62f, 0f);
                float lastExpPro = (float)info.generls[i].lastExp * 1f / (float)info.generls[i].lastMaxExp;
                float curExpPro = (float)info.generls[i].curExp * 1f / (float)info.generls[i].curMaxExp;
                bool _isManHuoExpIcon = false;
                bool _isManHuoExpDest = false;
                if (info.generls[i].lastLevel == heroProxy.roleMaxLevel && info.generls[i].lastExp == info.generls[i].lastMaxExp)
                {
                    _isManHuoExpIcon = true;
                }
                else if( info.generls[i].curLevel == heroProxy.roleMaxLevel && info.generls[i].curExp == info.generls[i].curMaxExp)
                {
                    _isManHuoExpDest = true;
                }
                BattleHeroExpProgress tmpBHEP = tmpExpProObj.GetComponent<BattleHeroExpProgress>();
                if (pveProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_TRIALS || pveProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_CAMP_MINE || pveProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_LEAGUE_FIGHT)
                {
                    // SetHPProgress's return value decides graying; false is passed for relive, so
                    // generals never get the relive animation.
                    if (tmpBHEP.SetHPProgress(info.generls[i].totalHP, info.generls[i].curHP, false))
                    {
                        heroIcon.GetComponent<UIIconManager>().IconGray(true);
                    }
                    tmpBHEP.stateLabel.transform.localPosition = new Vector3(0f, 100f, 0f);
                }
                else
                {
                    tmpBHEP.InitAnim(heroIcon, (int)info.generls[i].lastLevel, lastExpPro, curExpPro, (int)(info.generls[i].curLevel - info.generls[i].lastLevel), _isManHuoExpIcon, _isManHuoExpDest);
                    tmpBHEP.levelUpLabel.transform.localPosition = new Vector3(0f, 100f, 0f);
                    expProgressList.Add(tmpBHEP);
                }
            }
        }
        int showCount = 0;
        // Star fights show no reward icons, so showCount stays 0 and the reward heading is hidden.
        if (pveProxy.openFightModule != SERVER_MODULE_ID.ID_MODULE_STAR_FIGHT)
        {
            // Items come first and currencies continue from the same showCount, so each icon takes
            // the next 120-unit slot. Entries with zero id or zero count are skipped, and each
            // loop breaks once showCount reaches 6 after a placement.
            for (int i = 0; i < info.itemsInfo.Count; i++)
            {
                if (info.itemsInfo[i].id != 0 && info.itemsInfo[i].count != 0)
                {
                    GameObject itemIcon = Game.GetResourceManager().GetIconByKey(null, (int)info.itemsInfo[i].id, IconType.ItemIcon, 10, IconSize.Fine);
                    itemIcon.transform.parent = rewardAttachObj.transform;
                    itemIcon.transform.localScale = Vector3.one;
                    itemIcon.transform.localPosition = new Vector3(120 * showCount, 0f, 0f);
                    itemIcon.GetComponent<UIIconManager>().SetIconCount((int)info.itemsInfo[i].count);
                    // The icon is named with its id so OnClickRewardIcon can parse it back.
                    itemIcon.name = info.itemsInfo[i].id.ToString();
                    UIEventListener.Get(itemIcon).onClick = OnClickRewardIcon;
                    showCount++;
                    if (showCount >= 6)
                    {
                        break;
                    }
                }
            }

            for (int i = 0; i < info.currencysInfo.Count; i++)
            {
                if (info.currencysInfo[i].type != 0 && info.currencysInfo[i].value != 0)
                {
                    GameObject moneyIcon = Game.GetResourceManager().GetIconByKey(null, (int)info.currencysInfo[i].type, IconType.CoinIcon, 10, IconSize.Fine);
                    moneyIcon.transform.parent = rewardAttachObj.transform;
                    moneyIcon.transform.localScale = Vector3.one;
                    moneyIcon.transform.localPosition = new Vector3(120 * showCount, 0f, 0f);
                    moneyIcon.GetComponent<UIIconManager>().SetIconCount((int)info.currencysInfo[i].value);
                    // Currency icons are named with their type and so go through the same tip
                    // lookup as items.
                    moneyIcon.name = info.currencysInfo[i].type.ToString();
                    UIEventListener.Get(moneyIcon).onClick = OnClickRewardIcon;
                    showCount++;
                    if (showCount >= 6)
                    {
                        break;
                    }
                }
            }
        }
        if (showCount == 0 && allReardTitle != null)
        {
            allReardTitle.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the player level-up window once for a campaign fight, clearing
    /// PlayerLvUpProxy.IfRefresh so it does not open again.
    /// </summary>
    public void ShowHeroLevelUpWnd()
    {
        PVEProxy pveProxy = (PVEProxy)Facade.Instance.RetrieveProxy(PVEProxy.NAME);
        if (pveProxy.openFightModule == SERVER_MODULE_ID.ID_MODULE_CARBON)
        {
            if (PlayerLvUpProxy.IfRefresh)
            {
                Game.GetUIManager().OpenWnd(PlayerLvUpWnd.NAME, true, false, false, EUILayer.MaxLayer);
                PlayerLvUpProxy.IfRefresh = false;
            }
        }
    }

    /// <summary>
    /// Parses the icon name back into an id; a name that is not a positive integer opens no tip.
    /// </summary>
    public void OnClickRewardIcon(GameObject go)
    {
        int itemId = 0;
        int.TryParse(go.name, out itemId);
        if (itemId > 0)
        {
            VIPProxy vipProxy = (VIPProxy)Facade.Instance.RetrieveProxy(VIPProxy.NAME);
            if (vipProxy != null)
            {
                Game.GetAudioManager().PlayUIAudio(1001, 0);
                vipProxy.OpenTipById(itemId);
            }
        }
    }

    /// <summary>
    /// iTween completion for the leader shake, with the leader icon as parameter: it resets the
    /// shaken position, then scales a flash from 0 to 3 over 0.2 s while fading it to 0.5.
    /// OnLightEnd removes the flash, and a coroutine clears the gray.
    /// </summary>
    public void OnFinishLeaderShake(GameObject go)
    {
        go.transform.localPosition = Vector3.zero;
        UISprite tmp = NGUITools.AddChild(go.gameObject, iconLightSprite.gameObject).GetComponent<UISprite>();
        NGUITools.SetActive(tmp.gameObject, true);
        tmp.transform.localPosition = Vector3.zero;
        tmp.transform.localScale = Vector3.zero;
        // Depth 50 draws the flash over the icon.
        tmp.depth = 50;

        Hashtable optionScale = new Hashtable();
        optionScale.Add("scale", new Vector3(3, 3, 3));
        optionScale.Add("time", 0.2f);
        optionScale.Add("islocal", true);
        optionScale.Add("oncomplete", "OnLightEnd");
        optionScale.Add("oncompletetarget", gameObject);
        optionScale.Add("oncompleteparams", tmp.gameObject);
        optionScale.Add("looptype", iTween.LoopType.none);
        iTween.ScaleTo(tmp.gameObject, optionScale);

        Hashtable optionFade = new Hashtable();
        optionFade.Add("amount", 0.5);
        optionFade.Add("time", 0.2f);
        optionFade.Add("looptype", iTween.LoopType.none);
        iTween.FadeTo(tmp.gameObject, optionFade);
        StartCoroutine(ShowLeaderNormalIcon(go));
    }

    /// <summary>
    /// Completion of the flash scale: it shows the leader bar hidden in ShowRewardInfo, plays the
    /// relive text and destroys the flash passed as parameter.
    /// </summary>
    public void OnLightEnd(GameObject go)
    {

        leaderHeroExpProgress.gameObject.SetActive(true);
        leaderHeroExpProgress.PlayReLiveTextAnim();
        Destroy(go);
    }

    /// <summary>
    /// Removes the gray from the leader icon after yielding once.
    /// </summary>
    public IEnumerator ShowLeaderNormalIcon(GameObject go)
    {
        yield return 0.1f;
        go.GetComponent<UIIconManager>().IconGray(false);
    }

    /// <summary>
    /// The panel opens even without statistics; it is only filled when fightStats exists, and
    /// AnimEnd already hides the button in that case.
    /// </summary>
    public void OnClickStatistics(GameObject go)
    {
        statisticsPanel.SetActive(true);
        PVEProxy pveProxy = (PVEProxy)Facade.Instance.RetrieveProxy(PVEProxy.NAME);
        if (null != pveProxy.fightStats)
        {
            statisticsPanel.GetComponent<BattleStatisticsComponent>().Show(pveProxy.fightStats);
        }
    }

    /// <summary>
    /// Called by the title prefab when its animation ends: buttons are wired only now, so no click
    /// can start an exit during the animation. Both the next and menu buttons lead to
    /// OnClickNextCoustomBtn.
    /// </summary>
    public void AnimEnd()
    {
        if (nextCoustomBtn != null)
        {
            UIEventListener.Get(nextCoustomBtn.gameObject).onClick = OnClickNextCoustomBtn;
        }
        if (menuBtn != null)
        {
            UIEventListener.Get(menuBtn.gameObject).onClick = OnClickNextCoustomBtn;
        }
        if (replayBtn != null)
        {
            UIEventListener.Get(replayBtn.gameObject).onClick = OnClickRePlay;
        }
        if (reFightBtn != null)
        {
            UIEventListener.Get(reFightBtn.gameObject).onClick = OnClickReFight;
        }

        if (statisticsBtn != null)
        {
            UIEventListener.Get(statisticsBtn.gameObject).onClick = OnClickStatistics;
        }

        PVEProxy pveProxy = (PVEProxy)Facade.Instance.RetrieveProxy(PVEProxy.NAME);
        if (null == pveProxy.fightStats)
        {
            statisticsBtn.gameObject.SetActive(false);
        }
        // A win fills rewards only when result info exists. A loss always goes to ShowLoseInfo,
        // where null info gives the shortcut panel; a lost league-beast or league fight passes its
        // stored info and can show rewards.
        if (true == fightWin)
        {
            if(mBattleResultInfo != null)
            {
                NGUITools.SetActive(rewardPanel, true);
                ShowRewardInfo(mBattleResultInfo);
            }
            
        }
        else
        {
            ShowLoseInfo(mBattleResultInfo);
        }
    }

    public void ShowButtonPanel()
    {
        NGUITools.SetActive(buttonPanel, true);
    }

    /// <summary>
    /// Starts every collected exp bar animation together; it relies on ShowRewardInfo having filled
    /// expProgressList first.
    /// </summary>
    public void WinFadeInEnd()
    {
        foreach (BattleHeroExpProgress bHEProgress in expProgressList)
        {
            bHEProgress.PlayAnim();
        }
    }

}
