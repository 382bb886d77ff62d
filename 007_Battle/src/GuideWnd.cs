/*
 * Drives the forced tutorial guides. It reacts to the GUIDE_SUBWND_CLOSE notification, but only
 * while Game.Instance().guide is set. It reads GuideProxy's top forced guide step and loads that
 * step's current sub step from DBStore. It then calls the handler registered for the guide ID in
 * mHandleSubGuideStepDic. Each handler branches on curSubGuideID and either shows the bottom tips
 * panel or the hand pointer (mGuideHandTips), whose click callback does the real UI action and
 * calls ToNextGuide to advance. OnOpen must run before any notification, since it builds the
 * handler table and finds both overlay objects. Update separately shows or hides the main scene
 * "fight" hint based on player level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN;
using SanGuo.DB;
using SanGuo.Protocol;

/// <summary>
/// Mediator-style window that owns two overlay children, bottom tips and hand tips, and turns guide
/// sub step records into clicks on other windows. Handlers reach those windows through
/// Facade.RetrieveMediator and Game.GetUIManager, so most of them assume the named window is open
/// or check it first.
/// </summary>
public class GuideWnd : BaseWnd
{
    /// <summary>
    /// Registration name; ClearAllWnd also lists it among the windows it keeps open, so the guide
    /// overlays survive every clear.
    /// </summary>
    static public string NAME = "GuideWnd";

    /// <summary>
    /// Members take consecutive values from 1, so NEW_ROLE is 2, GUIDESTEP_SKILL_1 is 3 and
    /// GUIDESTEP_TALENT is 42. Each handler's SendRecordGuidePoint literal equals its guide's value
    /// here. For example, PVE_1 reports 5, ARENA reports 18 and ARTIFACT_GET reports 38, so
    /// inserting a member would shift that correspondence. The handler table itself is keyed by
    /// GuideStep.EnumKeys, not by this enum.
    /// </summary>
    public enum GUIDE_STEP
    {
        NEW_USER = 1,
        NEW_ROLE,
        GUIDESTEP_SKILL_1,
        GUIDESTEP_SKILL_2,
        GUIDESTEP_PVE_1,
        GUIDESTEP_PVE_2,
        GUIDESTEP_RECRUIT,
        GUIDESTEP_EMBATTLE,
        GUIDESTEP_RENAME,
        GUIDESTEP_EQUIP_LEVEL,
        GUIDESTEP_HERO_LEVEL,
        GUIDESTEP_EMBATTLE_2,
        GUIDESTEP_SKILL_01,
        GUIDESTEP_SKILL_02,
        GUIDESTEP_SKILL_03,
        GUIDESTEP_HERO_LEVEL_STAR,
        GUIDESTEP_EQUIP_AD,
        GUIDESTEP_ARENA,
        GUIDESTEP_HERO_GIFT,
        GUIDESTEP_HERO_BREAK,
        GUIDESTEP_DAY_TASK1,
        GUIDESTEP_RECYCLING,
        GUIDESTEP_DAY_TASK2,
        GUIDESTEP_MOUNT1,
        GUIDESTEP_ARMY,

        GUIDESTEP_HARD_PVE,
        GUIDESTEP_MOUNT3,
        GUIDESTEP_CAMP,
        GUIDESTEP_SHENQI,
        GUIDESTEP_CAMP_MINE,
        GUIDESTEP_AM_PVE,
        GUIDESTEP_AC_PVE,
        GUIDESTEP_HERO_TRIAL,
        GUIDESTEP_EQUIP_INLAY,
        GUIDESTEP_STAR_FIGHT,

        GUIDESTEP_EQUIP_QUENCH,
        GUIDESTEP_TOPBATTLE,
        GUIDESTEP_ARTIFACT_GET,
        GUIDESTEP_ARTIFACT_WEAR,
        GUIDESTEP_ARTIFACT_LEVEL,
        GUIDESTEP_TALENT_GET,
        GUIDESTEP_TALENT,

    }

    /// <summary>
    /// Guide ID to handler map, null until InitSubGuideStepDic runs from OnOpen; HandleNotification
    /// indexes it directly, so a notification arriving before OnOpen would fail there.
    /// </summary>
    Dictionary<int, HandleSubGuideStep> mHandleSubGuideStepDic;
    /// <summary>
    /// Every handler receives the proxy, to read topForceGuideStep.curSubGuideID, and the DB record
    /// for that sub step, which may be null.
    /// </summary>
    public delegate void HandleSubGuideStep(GuideProxy guideProxy, GuideSubStep subGuideStep);

    /// <summary>
    /// The only notification this window listens for; all guide progress in this file is driven
    /// from it.
    /// </summary>
    List<int> mListNotification = new List<int>()
    {
        Constant.NOTIFICATION.GUIDE_SUBWND_CLOSE
    };
    /// <summary>
    /// Returns the shared list instance rather than a copy.
    /// </summary>
    public override IList<int> ListNotificationInterests()
    {
        return mListNotification;
    }

    /// <summary>
    /// Looks up GuideProxy on every call and advances the top forced guide by one sub step. It is
    /// passed as a method group to ShowBottomTips and called at the end of nearly every hand tips
    /// click callback. Any branch that never calls it leaves the guide parked on the same sub step.
    /// </summary>
    public void ToNextGuide()
    {
        GuideProxy guideProxy = Facade.RetrieveProxy(GuideProxy.NAME) as GuideProxy;
        guideProxy.ToNextForceSubGuide();
    }

    /// <summary>
    /// Builds the dispatch table with a collection initializer, so a repeated key would throw
    /// ArgumentException while the window opens. Guide IDs without an entry here, such as NEW_USER
    /// and NEW_ROLE, are ignored by HandleNotification. Entry order has no effect on lookup.
    /// </summary>
    private void InitSubGuideStepDic()
    {
        mHandleSubGuideStepDic = new Dictionary<int, HandleSubGuideStep>
        {
            { (int)GuideStep.EnumKeys.GUIDESTEP_SKILL_1,HandleGuideSKILL01},//技能界面
            { (int)GuideStep.EnumKeys.GUIDESTEP_SKILL_2,HandleGuideSKILL02},
            { (int)GuideStep.EnumKeys.GUIDESTEP_PVE_1,HandleGuidePVE01 },
            { (int)GuideStep.EnumKeys.GUIDESTEP_PVE_2,HandleGuidePVE02 },
            { (int)GuideStep.EnumKeys.GUIDESTEP_RECRUIT,HandleGuideRecruit},
            { (int)GuideStep.EnumKeys.GUIDESTEP_EMBATTLE,HandleGuideEmBattle},
            { (int)GuideStep.EnumKeys.GUIDESTEP_RENAME,HandleGuideReName},
            { (int)GuideStep.EnumKeys.GUIDESTEP_EQUIP_LEVEL,HandleGuideEquipLevel},
            { (int)GuideStep.EnumKeys.GUIDESTEP_HERO_LEVEL,HandleGuideHeroLevel},
            { (int)GuideStep.EnumKeys.GUIDESTEP_EMBATTLE_2,HandleGuideEmBattle2},

            { (int)GuideStep.EnumKeys.GUIDESTEP_SKILL_01,HandleGuideSKILL001},
            { (int)GuideStep.EnumKeys.GUIDESTEP_SKILL_02,HandleGuideSKILL002},
            { (int)GuideStep.EnumKeys.GUIDESTEP_SKILL_03,HandleGuideSKILL003},
            { (int)GuideStep.EnumKeys.GUIDESTEP_EQUIP_AD,HandleGuideEquipAD},

            { (int)GuideStep.EnumKeys.GUIDESTEP_ARENA,HandleGuideArena},//竞技场
            { (int)GuideStep.EnumKeys.GUIDESTEP_HERO_GIFT,HandleGuideHeroGift},
            { (int)GuideStep.EnumKeys.GUIDESTEP_HERO_BREAK,HandleGuideHeroBreak},
            { (int)GuideStep.EnumKeys.GUIDESTEP_DAY_TASK1,HandleGuideDayTask1},
            //回收
            { (int)GuideStep.EnumKeys.GUIDESTEP_RECYCLING,HandleGuideRecycling},
            { (int)GuideStep.EnumKeys.GUIDESTEP_DAY_TASK2,HandleGuideDayTask2},

            { (int)GuideStep.EnumKeys.GUIDESTEP_MOUNT1,HandleGuideMount1},
            { (int)GuideStep.EnumKeys.GUIDESTEP_ARMY,HandleGuideArmy},

            { (int)GuideStep.EnumKeys.GUIDESTEP_MOUNT3,HandleGuideMount3},

            { (int)GuideStep.EnumKeys.GUIDESTEP_CAMP,HandleGuideCamp},

            { (int)GuideStep.EnumKeys.GUIDESTEP_SHENQI,HandleShenQi},

            { (int)GuideStep.EnumKeys.GUIDESTEP_AM_PVE,HandleGuideAMPVE},

            { (int)GuideStep.EnumKeys.GUIDESTEP_AC_PVE,HandleGuideACPVE},

            { (int)GuideStep.EnumKeys.GUIDESTEP_HERO_TRIAL,HandleGuideTrial},

            { (int)GuideStep.EnumKeys.GUIDESTEP_EQUIP_INLAY,HandleGuideEquipInlay},

            { (int)GuideStep.EnumKeys.GUIDESTEP_EQUIP_QUENCH,HandleGuideEquipQuench},
            { (int)GuideStep.EnumKeys.GUIDESTEP_CAMP_MINE,HandleGuideCampMine},
            
            { (int)GuideStep.EnumKeys.GUIDESTEP_HERO_LEVEL_STAR,HandleHeroLevelStar},

            { (int)GuideStep.EnumKeys.GUIDESTEP_TOPBATTLE,HandleTopBattle},

            { (int)GuideStep.EnumKeys.GUIDESTEP_HARD_PVE,HandleHardPVE},
            { (int)GuideStep.EnumKeys.GUIDESTEP_STAR_FIGHT,HandleGuideStarFight},
            { (int)GuideStep.EnumKeys.GUIDESTEP_ARTIFACT_GET,HandleArtifactGet},
            { (int)GuideStep.EnumKeys.GUIDESTEP_ARTIFACT_WEAR,HandleArtifactWear},
            { (int)GuideStep.EnumKeys.GUIDESTEP_ARTIFACT_LEVEL,HandleArtifactLevel},
            { (int)GuideStep.EnumKeys.GUIDESTEP_TALENT_GET,HandleTalentGet},
            { (int)GuideStep.EnumKeys.GUIDESTEP_TALENT,HandleGuideTalent}
        }; 
    }

    /// <summary>
    /// Only entry point that starts a guide handler from outside. It maps the current forced sub
    /// step to its handler and then hides the main scene hand hint so it does not overlap the
    /// guide's own pointer.
    /// </summary>
    public override void HandleNotification(INotification notification)
    {
        // Global guide switch; when it is off, notifications are dropped and no sub step runs.
        if (!Game.Instance().guide)
            return;

        // The proxy is not null-checked, so GuideProxy must already be registered when this window
        // is notified.
        GuideProxy guideProxy = Facade.RetrieveProxy(GuideProxy.NAME) as GuideProxy;

        switch (notification.ID)
        {
            case Constant.NOTIFICATION.GUIDE_SUBWND_CLOSE:
                // With no forced guide active there is nothing to dispatch and the main scene hint
                // is left as Update set it.
                if (guideProxy.topForceGuideStep != null)
                {
                    bool isClear = false;
                    // If DBStore has no record for the ID, subguide is null; every handler begins
                    // with a null check and then does nothing, which still counts as dispatched
                    // for the hint hiding below.
                    GuideSubStep subguide = DBStore.instance.getGuideSubStep(guideProxy.topForceGuideStep.curSubGuideID);
                    // Guide IDs missing from the table leave isClear false, so the main scene hint
                    // stays visible for them.
                    if (mHandleSubGuideStepDic.ContainsKey(guideProxy.topForceGuideStep.guideID))
                    {
                        isClear = true;
                        // The handler runs synchronously inside this notification; several
                        // handlers post GUIDE_SUBWND_CLOSE themselves, which comes back through
                        // this method for the next step.
                        mHandleSubGuideStepDic[guideProxy.topForceGuideStep.guideID].Invoke(guideProxy, subguide);
                    }
                    if (isClear)
                    {
                        // The main scene mediator and its component can be absent outside the main
                        // scene, hence both null checks before touching uiGuideHandTips.
                        MainSceneWnd mainSceneWnd = Facade.RetrieveMediator(MainSceneWnd.NAME) as MainSceneWnd;
                        if (mainSceneWnd != null && mainSceneWnd.mMainSceneWndComp != null)
                            mainSceneWnd.mMainSceneWndComp.uiGuideHandTips.gameObject.SetActive(false);
                    }
                    
                }
            	break;

            default:
                break;
        }
    }

    /// <summary>
    /// Closes every window except the error dialog, this guide window, the top loading window and
    /// the main scene window. This resets the UI before a guide points at a building or menu, and
    /// the guide overlays stay up because NAME is in the list.
    /// </summary>
    void ClearAllWnd()
    {
        Game.GetUIManager().CloseAllWndExcept(
            new string[]{ErrorCodeWnd.NAME,NAME,TopLoadingWnd.NAME,MainSceneWnd.NAME}
            );
    }

    /// <summary>
    /// Artifact acquisition guide covering sub steps 170 to 173. The steps run as intro tips, then
    /// pointing at the artifact building, then opening the magical box scene, and finally drawing
    /// ten rare items. The last click also closes the guide with ReadyForGuide and reports point
    /// 38.
    /// </summary>
    void HandleArtifactGet(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            // First sub step: clear windows, start the analytics mission under the enum name, and
            // wait for a tap on the bottom tips to advance; ShowBG of 1 becomes the force flag,
            // any other value passes false.
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_170)
            {
                ClearAllWnd();
                TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_ARTIFACT_GET.ToString());
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1?true:false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_171)
            {
                ClearAllWnd();
                // MajorMoveto returns a screen position for the named building. The UI camera
                // turns it into a world point at its near clip plane, and InverseTransformPoint
                // puts it in the hand tips' local space. For a return of (400, 300, z), z is
                // dropped and the near clip distance is used instead.
                MajorMoveCamera buildcam = GameObject.Find("MajorMoveCamera").GetComponent<MajorMoveCamera>();
                Vector3 subWndPos = buildcam.MajorMoveto("procedure_need_Artifact");
                Vector3 subWorldPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(subWndPos.x, subWndPos.y, UICamera.currentCamera.nearClipPlane));
                Vector3 subPos = mGuideHandTips.transform.InverseTransformPoint(subWorldPos);
                mGuideHandTips.SetActive(true);
                // Passing true with the computed position places the pointer over the building.
                // The click callback opens the panel through MainSceneWnd before advancing.
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, true, subPos, true, delegate
                {
                    MainSceneWnd mainSceneWnd = Facade.RetrieveMediator(MainSceneWnd.NAME) as MainSceneWnd;
                    mainSceneWnd.OpenMagicalBoxAndTalentChooseCardPanel();
                    ToNextGuide();
                });
                // Makes the pointer keep tracking the same building that the camera was moved to.
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetFollowBuildName("procedure_need_Artifact");
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_172)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    
                    // The fade-in carries a callback that enters MagicalBoxScene, closes
                    // everything but the top window and opens MagicalBoxWnd on the max layer.
                    // ToNextGuide below runs right after the notification is sent, not from inside
                    // that callback.
                    SendNotification(Constant.NOTIFICATION.LOADING_SCENCE_FADEIN, new TopLoadingWnd.SceneLoadingFadeInEnd(
                        delegate
                        {
                            MagicalBoxScene magicalBoxScene = Game.GetScenesManager().GetMagicalBoxScene();
                            magicalBoxScene.EnterScene(MagicalBoxScene.NAME);
                            Game.GetUIManager().CloseAllWndExceptTop();
                            Game.GetUIManager().OpenWnd(MagicalBoxWnd.NAME, true, true, null, EUILayer.MaxLayer);
                        }));
                    
                    ToNextGuide();
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_173)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    // Clicks are ignored until both the window is open and the scene is loaded, so
                    // a tap during loading leaves the guide on this sub step.
                    if (Game.GetUIManager().IsWndOpen(MagicalBoxWnd.NAME) && Game.GetScenesManager().IsSceneLoaded(MagicalBoxScene.NAME))
                    {
                        MagicalBoxWnd wnd = Facade.RetrieveMediator(MagicalBoxWnd.NAME) as MagicalBoxWnd;
                        // Triggers the ten-draw button handler with a null sender, then advances,
                        // marks the guide finished and reports completion.
                        wnd.mMagicalBoxWndComp.OnClickRareTen(null);
                        
                        ToNextGuide();
                        guideProxy.ReadyForGuide();
                        TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_ARTIFACT_GET.ToString());
                        GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                        if (gameServerProxy != null)
                            gameServerProxy.SendRecordGuidePoint(38);
                    }
                });
            }
        }
    }

    /// <summary>
    /// Talent card acquisition guide for sub steps 201 to 204. It follows the same path as the
    /// artifact guide: it points at the same "procedure_need_Artifact" building and calls the same
    /// MainSceneWnd panel opener. It then opens the talent card chooser and runs a continuous draw,
    /// reporting point 41.
    /// </summary>
    void HandleTalentGet(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_201)
            {
                ClearAllWnd();
                TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_TALENT_GET.ToString());
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_202)
            {
                ClearAllWnd();
                MajorMoveCamera buildcam = GameObject.Find("MajorMoveCamera").GetComponent<MajorMoveCamera>();
                // Same building name as the artifact guide, so the camera and pointer land on the
                // same spot for both.
                Vector3 subWndPos = buildcam.MajorMoveto("procedure_need_Artifact");
                Vector3 subWorldPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(subWndPos.x, subWndPos.y, UICamera.currentCamera.nearClipPlane));
                Vector3 subPos = mGuideHandTips.transform.InverseTransformPoint(subWorldPos);
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, true, subPos, true, delegate
                {
                    MainSceneWnd mainSceneWnd = Facade.RetrieveMediator(MainSceneWnd.NAME) as MainSceneWnd;
                    mainSceneWnd.OpenMagicalBoxAndTalentChooseCardPanel();
                    ToNextGuide();
                });
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetFollowBuildName("procedure_need_Artifact");
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_203)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    // OnOpenTalentChooseCard is only called when the main scene mediator and its
                    // component exist, but ToNextGuide runs either way, so the guide can advance
                    // without the chooser opening.
                    MainSceneWnd mainSceneWnd = Facade.RetrieveMediator(MainSceneWnd.NAME) as MainSceneWnd;
                    if (mainSceneWnd != null && mainSceneWnd.mMainSceneWndComp != null)
                    {
                        mainSceneWnd.mMainSceneWndComp.OnOpenTalentChooseCard(null);
                    }
                   
                    ToNextGuide();
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_204)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    // Requires both TalentChooseCardWnd and its scene; until then taps do nothing
                    // and the step repeats.
                    if (Game.GetUIManager().IsWndOpen(TalentChooseCardWnd.NAME) && Game.GetScenesManager().IsSceneLoaded(TalentChooseCardScene.NAME))
                    {
                        TalentChooseCardWnd wnd = Facade.RetrieveMediator(TalentChooseCardWnd.NAME) as TalentChooseCardWnd;
                        // The continuous draw is triggered with a null sender before the guide is
                        // advanced and closed with ReadyForGuide.
                        wnd.mTalentChooseCardWndComp.OnClickContinuousShootingBtn(null);
                       
                        ToNextGuide();
                        guideProxy.ReadyForGuide();
                        TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_TALENT_GET.ToString());
                        GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                        if (gameServerProxy != null)
                            gameServerProxy.SendRecordGuidePoint(41);
                    }
                });
            }
        }
    }

    /// <summary>
    /// Talent tab guide for sub steps 211 to 217. It opens the hero list on tab "2", picks the
    /// guided hero, opens the talent view and then the awaken view. Completion and point 42 are
    /// reported at sub step 215, before the last two steps run.
    /// </summary>
    void HandleGuideTalent(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_211)
            {
                ClearAllWnd();
                TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_TALENT.ToString());
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_212)
            {
                // Clear windows first so only the main scene or PVE UI remains, which is what the
                // click guard below checks for.
                ClearAllWnd();//点击我的同伴
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                    {
                        // The "2" transData selects which view AllHeroWnd opens with; other guides
                        // pass "0" or null for the same window.
                        Game.GetUIManager().OpenWnd(AllHeroWnd.NAME, true, true, "2", EUILayer.MaxLayer);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_213)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(AllHeroWnd.NAME))
                    {
                        AllHeroWnd wnd = Facade.RetrieveMediator(AllHeroWnd.NAME) as AllHeroWnd;
                        // GuideHero selects the hero the guide works on; the following steps then
                        // expect HeroSceneWnd to be showing.
                        wnd.mAllHero.GuideHero();
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_214)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    HeroSceneWnd wnd = Facade.RetrieveMediator(HeroSceneWnd.NAME) as HeroSceneWnd;
                    // Both conditions are needed: HeroSceneWnd open and its main hero panel
                    // active, otherwise the talent button handler would act on a hidden panel.
                    if (Game.GetUIManager().IsWndOpen(HeroSceneWnd.NAME) && wnd.mHeroSceneWndComp.mainHeroWnd.activeSelf)
                    {
                        // A fresh GameObject named "TalentBtn" is passed as the click sender to
                        // MSGTalent.
                        GameObject obj = new GameObject();
                        obj.name = "TalentBtn";
                        wnd.mHeroSceneWndComp.MSGTalent(obj); 
                        ToNextGuide(); 
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_215)
            {
                // Completion analytics and point 42 are sent when this tip is tapped. The force
                // flag is always true here, whatever ShowBG says.
                ShowBottomTips(subGuideStep.Tips, delegate
                {
                    TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_TALENT.ToString());
                    GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                    if (gameServerProxy != null)
                        gameServerProxy.SendRecordGuidePoint(42);

                    ToNextGuide();
                }, true);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_216)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    // Needs both the hero scene and the talent window open. A GameObject named
                    // "AwakeBtn" is then passed to MSGCut as the sender.
                    HeroTalentWnd wnd = Facade.RetrieveMediator(HeroTalentWnd.NAME) as HeroTalentWnd;
                    if (Game.GetUIManager().IsWndOpen(HeroSceneWnd.NAME) && Game.GetUIManager().IsWndOpen(HeroTalentWnd.NAME))
                    {  
                        GameObject obj = new GameObject("AwakeBtn");
                        wnd.mHeroTalentWndComp.MSGCut(obj);
                        ToNextGuide();
                    }  
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_217)
            {
                // Last sub step: after the tap the guide is advanced and released with
                // ReadyForGuide.
                ShowBottomTips(subGuideStep.Tips, delegate
                {
                    ToNextGuide();
                    guideProxy.ReadyForGuide();
                }, true);

            }
        }
    }

    /// <summary>
    /// Artifact equip guide for sub steps 174 to 179. It opens the hero list on tab "0", picks the
    /// hero, switches to the artifact tab and opens the artifact selector. The final click sends
    /// the wear request directly, reports point 39 and posts GUIDE_SUBWND_CLOSE so the next guide
    /// is dispatched.
    /// </summary>
    void HandleArtifactWear(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_174)
            {
                ClearAllWnd();
                TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_ARTIFACT_WEAR.ToString());
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_175)
            {
                ClearAllWnd();//点击我的同伴
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                    {
                        Game.GetUIManager().OpenWnd(AllHeroWnd.NAME, true, true, "0", EUILayer.MaxLayer);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_176)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(AllHeroWnd.NAME))
                    {
                        AllHeroWnd wnd = Facade.RetrieveMediator(AllHeroWnd.NAME) as AllHeroWnd;
                        wnd.mAllHero.GuideHero();
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_177)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    HeroSceneWnd wnd = Facade.RetrieveMediator(HeroSceneWnd.NAME) as HeroSceneWnd;
                    if (Game.GetUIManager().IsWndOpen(HeroSceneWnd.NAME) && wnd.mHeroSceneWndComp.mainHeroWnd.activeSelf)
                    {
                        // Switches the hero scene to its artifact tab; sub step 178 then checks
                        // artifactWnd.activeSelf, so this must happen first.
                        wnd.mHeroSceneWndComp.SelectType(HeroSceneWndComponent.HeroType.Artifact);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_178)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    HeroSceneWnd wnd = Facade.RetrieveMediator(HeroSceneWnd.NAME) as HeroSceneWnd;
                    if (Game.GetUIManager().IsWndOpen(HeroSceneWnd.NAME) && wnd.mHeroSceneWndComp.artifactWnd.activeSelf)
                    {
                        // Opens the selector with a comma-separated string of hero uid and three
                        // flags. For a hero uid of 1005 the transData is "1005,1,1,0".
                        Game.GetUIManager().OpenWnd(SelectArtifactWnd.NAME, true, true, string.Format("{0},{1},{2},{3}", wnd.mHeroSceneWndComp.heroArtifactWnd.mInfo.heroUid, 1, 1, 0), EUILayer.MaxLayer);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_179)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(SelectArtifactWnd.NAME))
                    {
                        SelectArtifactWnd swnd = Facade.RetrieveMediator(SelectArtifactWnd.NAME) as SelectArtifactWnd;   
                        HeroSceneWnd wnd = Facade.RetrieveMediator(HeroSceneWnd.NAME) as HeroSceneWnd;
                        // The request is built here rather than through the selector's own button:
                        // equip ID from guideWillUseEquipID, hero ID narrowed to uint, position 1
                        // and wear flag 1.
                        ArtifactProxy.SendReqWearEquip(new NGReqWearEquip
                        {
                            qwEquipId = swnd.mArtifactSelect.guideWillUseEquipID,
                            dwHeroId = (uint)wnd.mHeroSceneWndComp.heroArtifactWnd.mInfo.heroUid,
                            dwPostion = 1,
                            byWearFlag = 1
                        });

                        TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_ARTIFACT_WEAR.ToString());
                        GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                        if (gameServerProxy != null)
                            gameServerProxy.SendRecordGuidePoint(39);

                        // Advance and release come before posting GUIDE_SUBWND_CLOSE. This way
                        // HandleNotification sees the state after this guide ends and can dispatch
                        // whichever forced guide is now on top.
                        ToNextGuide();
                        guideProxy.ReadyForGuide();
                        SendNotification(Constant.NOTIFICATION.GUIDE_SUBWND_CLOSE);
                    }                   
                });
            }
        }
    }

    /// <summary>
    /// Artifact upgrade guide for sub steps 181 to 187. Each early step checks whether HeroSceneWnd
    /// is already open, as it is right after the equip guide. If it is, the windows are kept and
    /// the navigation steps 182 to 184 advance at once without showing a pointer. The last click
    /// runs the upgrade and reports point 40.
    /// </summary>
    void HandleArtifactLevel(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_181)
            {
                // Windows are only cleared when the hero scene is not up, so the hero screen left
                // over from a previous guide is reused.
                if (!Game.GetUIManager().IsWndOpen(HeroSceneWnd.NAME))
                {
                    ClearAllWnd();
                }
                TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_ARTIFACT_LEVEL.ToString());
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_182)
            {
                if (!Game.GetUIManager().IsWndOpen(HeroSceneWnd.NAME))
                {
                    ClearAllWnd();//点击我的同伴
                    mGuideHandTips.SetActive(true);
                    mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                    {
                        if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                        {
                            Game.GetUIManager().OpenWnd(AllHeroWnd.NAME, true, true, "0", EUILayer.MaxLayer);
                            ToNextGuide();
                        }
                    });
                }
                else
                {

                    // Hero scene already open: no pointer is shown, the guide just moves on to the
                    // next sub step.
                    ToNextGuide();

                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_183)
            {
                // Same shortcut as above: the hero list step is not needed when the hero scene is
                // showing.
                if (Game.GetUIManager().IsWndOpen(HeroSceneWnd.NAME))
                {
                    ToNextGuide();
                }
                else
                {
                    mGuideHandTips.SetActive(true);
                    mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                    {
                        if (Game.GetUIManager().IsWndOpen(AllHeroWnd.NAME))
                        {
                            AllHeroWnd wnd = Facade.RetrieveMediator(AllHeroWnd.NAME) as AllHeroWnd;
                            wnd.mAllHero.GuideHero();
                            ToNextGuide();
                        }
                    });
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_184)
            {
                // Skips switching tabs when the hero scene is open.
                if (Game.GetUIManager().IsWndOpen(HeroSceneWnd.NAME))
                {
                    ToNextGuide();
                }
                else
                {
                    mGuideHandTips.SetActive(true);
                    mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                    {
                        HeroSceneWnd wnd = Facade.RetrieveMediator(HeroSceneWnd.NAME) as HeroSceneWnd;
                        if (Game.GetUIManager().IsWndOpen(HeroSceneWnd.NAME) && wnd.mHeroSceneWndComp.mainHeroWnd.activeSelf)
                        {
                            wnd.mHeroSceneWndComp.SelectType(HeroSceneWndComponent.HeroType.Artifact);
                            ToNextGuide();
                        }
                    });
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_185)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    HeroSceneWnd wnd = Facade.RetrieveMediator(HeroSceneWnd.NAME) as HeroSceneWnd;
                    if (Game.GetUIManager().IsWndOpen(HeroSceneWnd.NAME) && wnd.mHeroSceneWndComp.artifactWnd.activeSelf)
                    {
                        // Opens the artifact window for the current hero with mode 1, so for hero
                        // uid 1005 the transData is "1005,1".
                        Game.GetUIManager().OpenWnd(HeroArtifactWnd.NAME, true, true, string.Format("{0},{1}", wnd.mHeroSceneWndComp.heroArtifactWnd.mInfo.heroUid, 1), EUILayer.MaxLayer);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_186)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(HeroArtifactWnd.NAME))
                    {
                        HeroArtifactWnd wnd = Facade.RetrieveMediator(HeroArtifactWnd.NAME) as HeroArtifactWnd;
                        // Switches the artifact window to its intensify panel; sub step 187 checks
                        // that panel's activeSelf before acting.
                        wnd.mAtrifacrWnd.mainWnd.MSGIntensifyWnd(null);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_187)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    HeroArtifactWnd wnd = Facade.RetrieveMediator(HeroArtifactWnd.NAME) as HeroArtifactWnd;
                    // Both the artifact window and its intensify panel must be showing; otherwise
                    // the tap is ignored and the guide waits.
                    if (Game.GetUIManager().IsWndOpen(HeroArtifactWnd.NAME) && wnd.mAtrifacrWnd.intensifyWnd.gameObject.activeSelf)
                    {
                        HeroSceneWnd herownd = Facade.RetrieveMediator(HeroSceneWnd.NAME) as HeroSceneWnd;
                        wnd.mAtrifacrWnd.intensifyWnd.MSGIntensify(null);
                        ToNextGuide();

                        guideProxy.ReadyForGuide();
                        TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_ARTIFACT_LEVEL.ToString());
                        GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                        if (gameServerProxy != null)
                            gameServerProxy.SendRecordGuidePoint(40);
                    }
                });
            }
        }
    }


    /// <summary>
    /// Camp mine guide for sub steps 140 to 147. It only runs for players already in a camp, so
    /// campID 0 makes every sub step a no-op. It points at the team building, opens the camp main
    /// window, enters the camp resource scene, unlocks a mine and then shows two hand signs.
    /// Several of these steps wait 0.3 seconds for the scene to settle.
    /// </summary>
    void HandleGuideCampMine(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            PlayerProxy playerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            // The whole guide is gated on a non-zero campID; without a camp none of the branches
            // below run and the guide does not advance.
            if (playerProxy != null && playerProxy.playerBaseInfo.campID != 0)
            {
                if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_140)
                {
                    ClearAllWnd();
                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_CAMP_MINE.ToString());
                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
                else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_141)
                {
                    MajorMoveCamera buildcam = GameObject.Find("MajorMoveCamera").GetComponent<MajorMoveCamera>();
                    Vector3 subWndPos = buildcam.MajorMoveto("procedure_need_team");
                    Vector3 subWorldPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(subWndPos.x, subWndPos.y, UICamera.currentCamera.nearClipPlane));
                    Vector3 subPos = mGuideHandTips.transform.InverseTransformPoint(subWorldPos);
                    mGuideHandTips.SetActive(true);

                    // The click requests camp data, opens the camp main window on the max layer
                    // and then advances.
                    mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, true, subPos, true, delegate
                    {
                        CampProxy campProxy = Facade.RetrieveProxy(CampProxy.NAME) as CampProxy;
                        if (campProxy != null)
                        {
                            campProxy.SendGetCampDatas();
                        }
                        Game.GetUIManager().OpenWnd(PlayerCampMainWnd.NAME, true, true, null, EUILayer.MaxLayer);

                        ToNextGuide();
                    });

                    mGuideHandTips.GetComponent<UI_GuideHandTips>().SetFollowBuildName("procedure_need_team");
                }
                else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_142)
                {
                    mGuideHandTips.SetActive(true);
                    CampProxy campProxy = Facade.RetrieveProxy(CampProxy.NAME) as CampProxy;
                    if (campProxy != null && campProxy.mActIdList != null)
                    {
                        // Finds the position of the entry whose campId is 3. If none matches, i
                        // ends equal to Count, so the hand is placed one slot past the last entry.
                        int i = 0;
                        for (i = 0; i < campProxy.mActIdList.Count; i++)
                        {
                            if (campProxy.mActIdList[i].campId == 3)
                            {
                                break;
                            }
                        }
                        // Overwrites the record's hand rectangle before it reaches the hand tips,
                        // with x = -330 + 240 * i. For i = 0 this gives "-330,0,240,400", for i =
                        // 2 it gives "150,0,240,400", and with no match among 3 entries it gives
                        // "390,0,240,400".
                        subGuideStep.HandPosAndSize = string.Format("{0},0,240,400", -330 + 240 * i);
                    }
                    mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                        {
                            if (Game.GetUIManager().IsWndOpen(PlayerCampMainWnd.NAME))
                            {
                                // Enters the camp resource scene after the loading fade-in;
                                // ToNextGuide runs immediately after sending, not after the fade
                                // completes.
                                SendNotification(Constant.NOTIFICATION.LOADING_SCENCE_FADEIN, new TopLoadingWnd.SceneLoadingFadeInEnd(
                                    delegate
                                    {
                                        CampResScene campResScene = Game.GetScenesManager().GetCampResScene();
                                        campResScene.EnterScene(CampResScene.NAME);
                                    }));

                                ToNextGuide();
                            }
                        });
                }
                else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_143)
                {
                    // Waits 0.3 seconds before showing the pointer, giving the resource scene time
                    // to appear before the pointer is positioned.
                    Game.GetTimeManager().TimeDelay(0.3f, delegate
                    {
                        mGuideHandTips.SetActive(true);
                        mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                        {
                            CampResProxy campResProxy = Facade.RetrieveProxy(CampResProxy.NAME) as CampResProxy;
                            // Sends the unlock request for mine 1 with argument 1, then reports
                            // completion and point 30; sub steps 144 to 147 still follow after
                            // this.
                            campResProxy.SendReqUnlockMine(1, 1);
                            TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_CAMP_MINE.ToString());
                            GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                            if (gameServerProxy != null)
                                gameServerProxy.SendRecordGuidePoint(30);
                            ToNextGuide();
                        });
                    });
                }
                else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_144)
                {
                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
                else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_145)
                {
                    Game.GetTimeManager().TimeDelay(0.3f, delegate
                    {
                        mGuideHandTips.SetActive(true);
                        mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                        {
                            if (Game.GetUIManager().IsWndOpen(CampResWnd.NAME))
                            {
                                CampResWnd wnd = Facade.RetrieveMediator(CampResWnd.NAME) as CampResWnd;
                                // ShowNewHandSign(1) and, in the next step, ShowNewHandSign(2)
                                // highlight successive items in CampResWnd; both require that
                                // window open and wait 0.3 seconds first.
                                wnd.mCampResWndCmp.ShowNewHandSign(1);
                                ToNextGuide();
                            }
                        });
                    });
                }
                else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_146)
                {
                    Game.GetTimeManager().TimeDelay(0.3f, delegate
                    {
                    mGuideHandTips.SetActive(true);
                    mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                    {
                        if (Game.GetUIManager().IsWndOpen(CampResWnd.NAME))
                        {
                            CampResWnd wnd = Facade.RetrieveMediator(CampResWnd.NAME) as CampResWnd;
                            wnd.mCampResWndCmp.ShowNewHandSign(2);
                            ToNextGuide();
                        }
                    });
                    });
                }
                else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_147)
                {
                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
            }
        }
    }


    /// <summary>
    /// Equipment quench guide for sub steps 57 to 60. It opens EquipmentWnd, switches to the quench
    /// tab, runs a quench, releases the guide and reports point 36.
    /// </summary>
    void HandleGuideEquipQuench(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_57)
            {
                ClearAllWnd();
                TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_EQUIP_QUENCH.ToString());
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_58)
            {
                ClearAllWnd();
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                    {
                        Game.GetUIManager().OpenWnd(EquipmentWnd.NAME, true, true, null, EUILayer.MaxLayer);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_59)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(EquipmentWnd.NAME))
                    {
                        EquipmentWnd wnd = Facade.RetrieveMediator(EquipmentWnd.NAME) as EquipmentWnd;
                        // The tab must be switched before the next step, whose MSGEquipQuench acts
                        // on equipQuench.
                        wnd.mEquipWndComp.ShowType(EquipmentSceneWndComponent.EquipType.Quench);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_60)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(EquipmentWnd.NAME))
                    {
                        EquipmentWnd wnd = Facade.RetrieveMediator(EquipmentWnd.NAME) as EquipmentWnd;
                        // Runs the quench with a null sender, then advances, calls ReadyForGuide
                        // and sends completion.
                        wnd.mEquipWndComp.equipQuench.MSGEquipQuench(null);
                        ToNextGuide();

                        guideProxy.ReadyForGuide();
                        TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_EQUIP_QUENCH.ToString());
                        GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                        if (gameServerProxy != null)
                            gameServerProxy.SendRecordGuidePoint(36);
                    }
                });
            }
        }
    }

    /// <summary>
    /// Equipment inlay guide for sub steps 129 to 133. It opens EquipmentWnd, selects the fifth
    /// equipment slot and switches to the inlay tab. Completion and point 34 are reported at that
    /// switch, and the guide is released only after the final tip at sub step 133.
    /// </summary>
    void HandleGuideEquipInlay(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_129)
            {
                ClearAllWnd();
                TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_EQUIP_INLAY.ToString());
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_130)
            {
                ClearAllWnd();
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                    {
                        Game.GetUIManager().OpenWnd(EquipmentWnd.NAME, true, true, null, EUILayer.MaxLayer);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_131)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(EquipmentWnd.NAME))
                    {
                        EquipmentWnd wnd = Facade.RetrieveMediator(EquipmentWnd.NAME) as EquipmentWnd;
                        // Index 4 is the fifth entry of equipmentItemS, so that array needs at
                        // least five items.
                        wnd.mEquipWndComp.MSGEquipItem(wnd.mEquipWndComp.equipmentItemS[4].gameObject);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_132)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(EquipmentWnd.NAME))
                    {
                        EquipmentWnd wnd = Facade.RetrieveMediator(EquipmentWnd.NAME) as EquipmentWnd;
                        wnd.mEquipWndComp.ShowType(EquipmentSceneWndComponent.EquipType.Inlay);

                        TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_EQUIP_INLAY.ToString());
                        GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                        if (gameServerProxy != null)
                            gameServerProxy.SendRecordGuidePoint(34);

                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_133)
            {
                ShowBottomTips(subGuideStep.Tips, delegate
                {
                    ToNextGuide();

                    guideProxy.ReadyForGuide();

                }, subGuideStep.ShowBG == 1 ? true : false);
            }

        }
    }

    /// <summary>
    /// Hero breakthrough guide for sub steps 51 to 55. It opens the hero list, picks the hero,
    /// switches to the Exceed tab and runs the breakthrough, reporting point 20.
    /// </summary>
    void HandleGuideHeroBreak(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_51)
            {
                ClearAllWnd();
                TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_HERO_BREAK.ToString());
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_52)
            {
                ClearAllWnd();//点击我的同伴
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                    {
                        Game.GetUIManager().OpenWnd(AllHeroWnd.NAME, true, true, null, EUILayer.MaxLayer);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_53)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(AllHeroWnd.NAME))
                    {
                        AllHeroWnd wnd = Facade.RetrieveMediator(AllHeroWnd.NAME) as AllHeroWnd;
                        wnd.mAllHero.GuideHero();
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_54)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    HeroSceneWnd wnd = Facade.RetrieveMediator(HeroSceneWnd.NAME) as HeroSceneWnd;
                    if (Game.GetUIManager().IsWndOpen(HeroSceneWnd.NAME) && wnd.mHeroSceneWndComp.mainHeroWnd.activeSelf)
                    {
                        // Switches to the Exceed tab, which sub step 55's MSGHeroExceed then acts
                        // on.
                        wnd.mHeroSceneWndComp.SelectType(HeroSceneWndComponent.HeroType.Exceed);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_55)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    HeroSceneWnd wnd = Facade.RetrieveMediator(HeroSceneWnd.NAME) as HeroSceneWnd;
                    if (Game.GetUIManager().IsWndOpen(HeroSceneWnd.NAME) && wnd.mHeroSceneWndComp.mainHeroWnd.activeSelf)
                    {
                        wnd.mHeroSceneWndComp.heroExceed.MSGHeroExceed(null);
                        ToNextGuide();


                        guideProxy.ReadyForGuide();
                        TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_HERO_BREAK.ToString());
                        GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                        if (gameServerProxy != null)
                            gameServerProxy.SendRecordGuidePoint(20);
                    }
                });
            }
        }
    }

    /// <summary>
    /// Hero star-up guide for sub steps 149 to 153. It uses the same path and Exceed tab as the
    /// breakthrough guide, but its last click calls MSGHeroStar and reports point 16.
    /// </summary>
    void HandleHeroLevelStar(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_149)
            {
                ClearAllWnd();
                TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_HERO_LEVEL_STAR.ToString());
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_150)
            {
                ClearAllWnd();//点击我的同伴
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                    {
                        Game.GetUIManager().OpenWnd(AllHeroWnd.NAME, true, true, null, EUILayer.MaxLayer);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_151)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(AllHeroWnd.NAME))
                    {
                        AllHeroWnd wnd = Facade.RetrieveMediator(AllHeroWnd.NAME) as AllHeroWnd;
                        wnd.mAllHero.GuideHero();
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_152)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    HeroSceneWnd wnd = Facade.RetrieveMediator(HeroSceneWnd.NAME) as HeroSceneWnd;
                    if (Game.GetUIManager().IsWndOpen(HeroSceneWnd.NAME) && wnd.mHeroSceneWndComp.mainHeroWnd.activeSelf)
                    {
                        wnd.mHeroSceneWndComp.SelectType(HeroSceneWndComponent.HeroType.Exceed);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_153)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    HeroSceneWnd wnd = Facade.RetrieveMediator(HeroSceneWnd.NAME) as HeroSceneWnd;
                    if (Game.GetUIManager().IsWndOpen(HeroSceneWnd.NAME) && wnd.mHeroSceneWndComp.mainHeroWnd.activeSelf)
                    {
                        // Star-up handler on the same heroExceed component the breakthrough guide
                        // uses, called with a null sender.
                        wnd.mHeroSceneWndComp.heroExceed.MSGHeroStar(null);
                        ToNextGuide();


                        guideProxy.ReadyForGuide();
                        TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_HERO_LEVEL_STAR.ToString());
                        GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                        if (gameServerProxy != null)
                            gameServerProxy.SendRecordGuidePoint(16);
                    } 
                });
            }
        }
    }

    /// <summary>
    /// Equipment god-cast guide for sub steps 47 to 50. It opens EquipmentWnd, switches to the
    /// GodCast tab and runs it, reporting point 17. ReadyForGuide is not called in this handler.
    /// </summary>
    public void HandleGuideEquipAD(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_47)
            {
                ClearAllWnd();
                TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_EQUIP_AD.ToString());
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_48)
            {
                ClearAllWnd();
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                    {
                        Game.GetUIManager().OpenWnd(EquipmentWnd.NAME, true, true, null, EUILayer.MaxLayer);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_49)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(EquipmentWnd.NAME))
                    {
                        EquipmentWnd wnd = Facade.RetrieveMediator(EquipmentWnd.NAME) as EquipmentWnd;
                        wnd.mEquipWndComp.ShowType(EquipmentSceneWndComponent.EquipType.GodCast);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_50)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(EquipmentWnd.NAME))
                    {
                        EquipmentWnd wnd = Facade.RetrieveMediator(EquipmentWnd.NAME) as EquipmentWnd;
                        // The tab switch from the previous sub step must already have happened so
                        // that equipGodCast is the active panel.
                        wnd.mEquipWndComp.equipGodCast.MSGGodCast(null);
                        ToNextGuide();

                        TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_EQUIP_AD.ToString());
                        GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                        if (gameServerProxy != null)
                            gameServerProxy.SendRecordGuidePoint(17);
                    }
                });
            }
        }
    }

    /// <summary>
    /// First daily task guide for sub steps 105 to 107. It opens the task window on the daily list
    /// and reports completion with point 21 when the closing tip is shown.
    /// </summary>
    public void HandleGuideDayTask1(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_105)
            {
                // The intro only appears when the main scene is loaded and MainSceneWnd is open;
                // otherwise nothing is shown and the guide stays on sub step 105 until the next
                // notification.
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();
                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_DAY_TASK1.ToString());
                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_106)
            {
                ClearAllWnd();
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                    {
                        // Plays UI sound 1001, then sets the static task type before both the list
                        // request and OpenWnd. This way TaskWnd already sees DailyTask whenever it
                        // reads s_taskType.
                        Game.GetAudioManager().PlayUIAudio(1001);
                        TaskWnd.s_taskType = TaskProxy.TaskType.DailyTask;
                        TaskProxy taskProxy = Facade.RetrieveProxy(TaskProxy.NAME) as TaskProxy;
                        taskProxy.SendReqDailyTaskList();
                        Game.GetUIManager().OpenWnd(TaskWnd.NAME, true, true, null, EUILayer.MaxLayer);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_107)
            {
                // Completion and point 21 are sent as soon as the tip is displayed, not when it is
                // tapped.
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_DAY_TASK1.ToString());
                GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                if (gameServerProxy != null)
                    gameServerProxy.SendRecordGuidePoint(21);
            }
        }
    }

    /// <summary>
    /// Second daily task guide for sub steps 109 to 111, the same flow as the first one but
    /// reporting point 23.
    /// </summary>
    public void HandleGuideDayTask2(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_109)
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();
                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_DAY_TASK2.ToString());
                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_110)
            {
                ClearAllWnd();
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                    {
                        Game.GetAudioManager().PlayUIAudio(1001);
                        TaskWnd.s_taskType = TaskProxy.TaskType.DailyTask;
                        TaskProxy taskProxy = Facade.RetrieveProxy(TaskProxy.NAME) as TaskProxy;
                        taskProxy.SendReqDailyTaskList();
                        Game.GetUIManager().OpenWnd(TaskWnd.NAME, true, true, null, EUILayer.MaxLayer);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_111)
            {
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_DAY_TASK2.ToString());
                GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                if (gameServerProxy != null)
                    gameServerProxy.SendRecordGuidePoint(23);
            }
        }
    }

    /// <summary>
    /// Arena guide for sub steps 43 to 46 and 139. It points at the arena building, opens ArenaWnd
    /// with the arena formation requested, explains, then sets the formation. Completion and point
    /// 18 are reported as soon as the pointer appears at sub step 44.
    /// </summary>
    public void HandleGuideArena(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_43)
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();

                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_ARENA.ToString());

                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_44)
            {
                ClearAllWnd();

                MajorMoveCamera buildcam = GameObject.Find("MajorMoveCamera").GetComponent<MajorMoveCamera>();
                Vector3 subWndPos = buildcam.MajorMoveto("procedure_need_arena");
                Vector3 subWorldPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(subWndPos.x, subWndPos.y, UICamera.currentCamera.nearClipPlane));
                Vector3 subPos = mGuideHandTips.transform.InverseTransformPoint(subWorldPos);

                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, true, subPos, true, delegate
                {
                    // Requests the arena formation before opening ArenaWnd, so the request is
                    // already sent when the window starts.
                    EmbattleProxy.SendHeroMatrixForm(EmbattleProxy.EmbattleType.kArenaFormId);
                    Game.GetUIManager().OpenWnd(ArenaWnd.NAME, true, true, null, EUILayer.MaxLayer);
                    ToNextGuide();
                });
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetFollowBuildName("procedure_need_arena");

                // Reported when the pointer is shown, before the player taps, so this guide counts
                // as completed even if the tap never comes.
                TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_ARENA.ToString());
                GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                if (gameServerProxy != null)
                    gameServerProxy.SendRecordGuidePoint(18);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_45)
            {
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_46)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    // Calls SetFormation on the arena match panel with no open-window check.
                    ArenaWnd wnd = Facade.RetrieveMediator(ArenaWnd.NAME) as ArenaWnd;
                    wnd.mArenaWndCmp.m_arenaMatch.SetFormation();
                    ToNextGuide();
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_139)
            {
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
        }
    }

    /// <summary>
    /// Peak arena guide for sub steps 155 to 158. It points at the "procedure_need_PeakArena"
    /// building, opens TopArenaMainWnd and requests the player's own info. Completion and point 37
    /// are reported when the tip at sub step 157 is shown, and the last click calls MSGArenaTarget.
    /// </summary>
    public void HandleTopBattle(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_155)
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();

                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_TOPBATTLE.ToString());

                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_156)
            {
                ClearAllWnd();

                MajorMoveCamera buildcam = GameObject.Find("MajorMoveCamera").GetComponent<MajorMoveCamera>();
                Vector3 subWndPos = buildcam.MajorMoveto("procedure_need_PeakArena");
                Vector3 subWorldPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(subWndPos.x, subWndPos.y, UICamera.currentCamera.nearClipPlane));
                Vector3 subPos = mGuideHandTips.transform.InverseTransformPoint(subWorldPos);

                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, true, subPos, true, delegate
                {
                    // The window is opened before the self-info request is sent.
                    Game.GetUIManager().OpenWnd(TopArenaMainWnd.NAME, true, true, null, EUILayer.MaxLayer);
                    
                    TopArenaProxy.SendReqTopArenaSelfInfo();

                    ToNextGuide();
                });
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetFollowBuildName("procedure_need_PeakArena");
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_157)
            {
                TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_TOPBATTLE.ToString());
                GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                if (gameServerProxy != null)
                    gameServerProxy.SendRecordGuidePoint(37);
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_158)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    TopArenaMainWnd wnd = Facade.RetrieveMediator(TopArenaMainWnd.NAME) as TopArenaMainWnd;
                    // MSGArenaTarget is skipped when the inner component is null, but ToNextGuide
                    // still runs, so the guide advances either way.
                    if (wnd.mTopArenaMainWnd != null)
                        wnd.mTopArenaMainWnd.MSGArenaTarget(null);
                    ToNextGuide();
                });
            }
        }
    }

    /// <summary>
    /// Relic guide for sub steps 191 to 195. It opens RelicsWnd after requesting relic info, then
    /// unlocks through GuideUnLock. Completion and point 29 are reported when the final tip is
    /// shown.
    /// </summary>
    public void HandleShenQi(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_191)
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();
                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_SHENQI.ToString());
                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_192)
            {
                ClearAllWnd();
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                    {
                        Game.GetAudioManager().PlayUIAudio(1001);
                        RelicsProxy.SendReqRelicsInfo();
                        // Unlike most windows in this file, RelicsWnd is opened with false as the
                        // third argument.
                        Game.GetUIManager().OpenWnd(RelicsWnd.NAME, true, false, null, EUILayer.MaxLayer);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_193)
            {
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_194)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    RelicsWnd wnd = Facade.RetrieveMediator(RelicsWnd.NAME) as RelicsWnd;
                    // Only acts while RelicsWnd reports itself open; the click sound and unlock
                    // happen before advancing.
                    if (wnd.IsOpen())
                    {
                        Game.GetAudioManager().PlayUIAudio(1001);
                        wnd.GuideUnLock();
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_195)
            {
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_SHENQI.ToString());
                GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                if (gameServerProxy != null)
                    gameServerProxy.SendRecordGuidePoint(29);
            }

        }
    }

    /// <summary>
    /// Camp guide for sub steps 80 to 82. It points at the team building; the click requests camp
    /// data and, for players without a camp, opens the camp choice window. Completion and point 28
    /// are reported when the pointer appears.
    /// </summary>
    public void HandleGuideCamp(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_80)
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();

                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_CAMP.ToString());

                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_81)
            {
                ClearAllWnd();

                MajorMoveCamera buildcam = GameObject.Find("MajorMoveCamera").GetComponent<MajorMoveCamera>();
                Vector3 subWndPos = buildcam.MajorMoveto("procedure_need_team");
                Vector3 subWorldPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(subWndPos.x, subWndPos.y, UICamera.currentCamera.nearClipPlane));
                Vector3 subPos = mGuideHandTips.transform.InverseTransformPoint(subWorldPos);

                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, true, subPos, true, delegate
                {
                    PlayerProxy playerProxy = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                    CampProxy campProxy = Facade.RetrieveProxy(CampProxy.NAME) as CampProxy;
                    
                    if (campProxy != null)
                    {
                        campProxy.SendGetCampDatas();
                    }

                    PlayerBaseInfo player = playerProxy.playerBaseInfo;
                    // A campID of 0 means no camp yet. In that case mBianType is cleared and
                    // PlayerCampWnd opens; players who already have a camp just advance with no
                    // window opened.
                    if (player.campID == 0)
                    {
                        campProxy.mBianType = false;
                        Game.GetUIManager().OpenWnd(PlayerCampWnd.NAME, true, false, null, EUILayer.MaxLayer);
                    }   

                    ToNextGuide();
                });
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetFollowBuildName("procedure_need_team");

                TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_CAMP.ToString());
                GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                if (gameServerProxy != null)
                    gameServerProxy.SendRecordGuidePoint(28);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_82)
            {
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
        }
    }

    /// <summary>
    /// Star fight guide for sub steps 166 to 168. The click on the "procedure_need_Tower" building
    /// closes all but the top window and switches to GetStarScene. Completion and point 35 are
    /// reported when the pointer appears.
    /// </summary>
    public void HandleGuideStarFight(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_166)
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();

                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_STAR_FIGHT.ToString());

                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_167)
            {
                ClearAllWnd();

                MajorMoveCamera buildcam = GameObject.Find("MajorMoveCamera").GetComponent<MajorMoveCamera>();
                Vector3 subWndPos = buildcam.MajorMoveto("procedure_need_Tower");
                Vector3 subWorldPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(subWndPos.x, subWndPos.y, UICamera.currentCamera.nearClipPlane));
                Vector3 subPos = mGuideHandTips.transform.InverseTransformPoint(subWorldPos);

                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, true, subPos, true, delegate
                {
                    // Closes windows before ChangeScene so the new scene starts with only the top
                    // window left.
                    Game.GetUIManager().CloseAllWndExceptTop();
                    Game.GetScenesManager().ChangeScene(GetStarScene.NAME);
                    ToNextGuide();
                });
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetFollowBuildName("procedure_need_Tower");

                TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_STAR_FIGHT.ToString());
                GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                if (gameServerProxy != null)
                    gameServerProxy.SendRecordGuidePoint(35);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_168)
            {
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
        }
    }

    /// <summary>
    /// Guild guide for sub steps 88 to 90. The click opens the guild lobby for players with a
    /// leagueID, or the guild list window plus a list request for those without one. Completion and
    /// point 25 are reported when the pointer appears.
    /// </summary>
    public void HandleGuideArmy(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_88)
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();

                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_ARMY.ToString());

                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_89)
            {
                ClearAllWnd();

                MajorMoveCamera buildcam = GameObject.Find("MajorMoveCamera").GetComponent<MajorMoveCamera>();
                Vector3 subWndPos = buildcam.MajorMoveto("procedure_need_armyGroup");
                Vector3 subWorldPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(subWndPos.x, subWndPos.y, UICamera.currentCamera.nearClipPlane));
                Vector3 subPos = mGuideHandTips.transform.InverseTransformPoint(subWorldPos);

                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, true, subPos, true, delegate
                {
                    PlayerProxy playerPro = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                    GuildProxy gp = Facade.RetrieveProxy(GuildProxy.NAME) as GuildProxy;

                    // A non-zero leagueID takes the lobby path. Zero opens GuildPreWnd and asks
                    // GuildProxy for the guild list.
                    if (playerPro.playerBaseInfo.leagueID != 0)
                    {
                        Game.GetUIManager().OpenWnd(GuildPreLobbyWnd.NAME, true, true, null, EUILayer.MaxLayer);
                    }
                    else
                    {
                        Game.GetUIManager().OpenWnd(GuildPreWnd.NAME, true, false, null, EUILayer.MaxLayer);
                        gp.SendReqProGuildList();
                    }

                    ToNextGuide();
                });
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetFollowBuildName("procedure_need_armyGroup");

                TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_ARMY.ToString());
                GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                if (gameServerProxy != null)
                    gameServerProxy.SendRecordGuidePoint(25);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_90)
            {
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
        }
    }


    /// <summary>
    /// Hero trial guide for sub steps 61 to 63. The click on the "procedure_need_trial" building
    /// calls MainSceneWnd.OpenHeroTrial. Completion and point 33 are reported when the pointer
    /// appears.
    /// </summary>
    public void HandleGuideTrial(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_61)
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();

                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_HERO_TRIAL.ToString());

                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_62)
            {
                ClearAllWnd();

                MajorMoveCamera buildcam = GameObject.Find("MajorMoveCamera").GetComponent<MajorMoveCamera>();
                Vector3 subWndPos = buildcam.MajorMoveto("procedure_need_trial");
                Vector3 subWorldPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(subWndPos.x, subWndPos.y, UICamera.currentCamera.nearClipPlane));
                Vector3 subPos = mGuideHandTips.transform.InverseTransformPoint(subWorldPos);

                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, true, subPos, true, delegate
                {
                    MainSceneWnd wnd = Facade.RetrieveMediator(MainSceneWnd.NAME) as MainSceneWnd;

                    wnd.OpenHeroTrial(null);

                    ToNextGuide();
                });
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetFollowBuildName("procedure_need_trial");

                TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_HERO_TRIAL.ToString());
                GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                if (gameServerProxy != null)
                    gameServerProxy.SendRecordGuidePoint(33);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_63)
            {
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
        }
    }

    /// <summary>
    /// Activity dungeon guide for sub steps 95 to 97. It opens ActivityWnd and requests the
    /// _ACTIVITY list from the "procedure_need_battle" building, reporting point 32 when the
    /// pointer appears.
    /// </summary>
    public void HandleGuideACPVE(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_95)
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();

                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_AC_PVE.ToString());

                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_96)
            {
                ClearAllWnd();

                MajorMoveCamera buildcam = GameObject.Find("MajorMoveCamera").GetComponent<MajorMoveCamera>();
                Vector3 subWndPos = buildcam.MajorMoveto("procedure_need_battle");
                Vector3 subWorldPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(subWndPos.x, subWndPos.y, UICamera.currentCamera.nearClipPlane));
                Vector3 subPos = mGuideHandTips.transform.InverseTransformPoint(subWorldPos);

                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, true, subPos, true, delegate
                {
                    // Same window as the material guide below; only the ActType in the request
                    // differs.
                    Game.GetUIManager().OpenWnd(ActivityWnd.NAME, true, true, null, EUILayer.MaxLayer);
                    ActivityProxy.SendReqActivityList(ActivityProxy.ActType._ACTIVITY);
                    ToNextGuide();
                });
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetFollowBuildName("procedure_need_battle");

                TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_AC_PVE.ToString());
                GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                if (gameServerProxy != null)
                    gameServerProxy.SendRecordGuidePoint(32);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_97)
            {
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
        }
    }

    /// <summary>
    /// Material dungeon guide for sub steps 92 to 94. It opens ActivityWnd with the _MATERIAL list
    /// from the "procedure_need_crusade" building, reporting point 31 when the pointer appears.
    /// </summary>
    public void HandleGuideAMPVE(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_92)
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();

                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_AM_PVE.ToString());

                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_93)
            {
                ClearAllWnd();

                MajorMoveCamera buildcam = GameObject.Find("MajorMoveCamera").GetComponent<MajorMoveCamera>();
                Vector3 subWndPos = buildcam.MajorMoveto("procedure_need_crusade");
                Vector3 subWorldPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(subWndPos.x, subWndPos.y, UICamera.currentCamera.nearClipPlane));
                Vector3 subPos = mGuideHandTips.transform.InverseTransformPoint(subWorldPos);

                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, true, subPos, true, delegate
                {
                    Game.GetUIManager().OpenWnd(ActivityWnd.NAME, true, true, null, EUILayer.MaxLayer);
                    ActivityProxy.SendReqActivityList(ActivityProxy.ActType._MATERIAL);
                    ToNextGuide();
                });
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetFollowBuildName("procedure_need_crusade");

                TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_AM_PVE.ToString());
                GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                if (gameServerProxy != null)
                    gameServerProxy.SendRecordGuidePoint(31);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_94)
            {
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
        }
    }

    /// <summary>
    /// Recycling guide for sub steps 84 to 86. It opens PlayerRecyclingWnd from the
    /// "procedure_need_refiningAndChemicals" building, reporting point 22 when the pointer appears.
    /// </summary>
    public void HandleGuideRecycling(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_84)
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();

                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_RECYCLING.ToString());

                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_85)
            {
                ClearAllWnd();

                MajorMoveCamera buildcam = GameObject.Find("MajorMoveCamera").GetComponent<MajorMoveCamera>();
                Vector3 subWndPos = buildcam.MajorMoveto("procedure_need_refiningAndChemicals");
                Vector3 subWorldPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(subWndPos.x, subWndPos.y, UICamera.currentCamera.nearClipPlane));
                Vector3 subPos = mGuideHandTips.transform.InverseTransformPoint(subWorldPos);

                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, true, subPos, true, delegate
                {
                    Game.GetUIManager().OpenWnd(PlayerRecyclingWnd.NAME, true, true, null, EUILayer.MaxLayer);
                    ToNextGuide();
                });
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetFollowBuildName("procedure_need_refiningAndChemicals");

                TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_RECYCLING.ToString());
                GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                if (gameServerProxy != null)
                    gameServerProxy.SendRecordGuidePoint(22);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_86)
            {
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
        }
    }

    /// <summary>
    /// First mount guide for sub steps 113 to 115. It uses separate if tests instead of else-if.
    /// They act as alternatives only because no branch advances the guide synchronously; a branch
    /// that did would let the next test match in the same call. The last tip click releases the
    /// guide, reports point 24 and posts GUIDE_SUBWND_CLOSE for the next guide.
    /// </summary>
    void HandleGuideMount1(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_113)
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();

                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_MOUNT1.ToString());

                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
            }

            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_114)
            {
                // Here the camera target is computed before ClearAllWnd, while most other guides
                // clear first.
                MajorMoveCamera buildcam = GameObject.Find("MajorMoveCamera").GetComponent<MajorMoveCamera>();
                Vector3 subWndPos = buildcam.MajorMoveto("procedure_need_mount");
                Vector3 subWorldPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(subWndPos.x, subWndPos.y, UICamera.currentCamera.nearClipPlane));
                Vector3 subPos = mGuideHandTips.transform.InverseTransformPoint(subWorldPos);

                ClearAllWnd();

                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, true, subPos, true, delegate
                {
                    // Requests mount data, opens MountWnd and only advances 0.3 seconds later
                    // through the time manager.
                    MountProxy mountpro = Facade.RetrieveProxy(MountProxy.NAME) as MountProxy;
                    mountpro.SendReqGetMount();

                    Game.GetUIManager().OpenWnd(MountWnd.NAME, true, false, null, EUILayer.MaxLayer);

                    Game.GetTimeManager().TimeDelay(0.3f, delegate
                    {
                        ToNextGuide();
                    });
                }); mGuideHandTips.GetComponent<UI_GuideHandTips>().SetFollowBuildName("procedure_need_mount");
            }

            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_115)
            {
                // Order on tap: advance, report completion, release with ReadyForGuide, then post
                // GUIDE_SUBWND_CLOSE so HandleNotification runs for whatever guide is now on top.
                ShowBottomTips(subGuideStep.Tips, delegate
                {
                    ToNextGuide();
                    TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_MOUNT1.ToString());
                    GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                    if (gameServerProxy != null)
                        gameServerProxy.SendRecordGuidePoint(24);

                    guideProxy.ReadyForGuide();
                    SendNotification(Constant.NOTIFICATION.GUIDE_SUBWND_CLOSE);
                }, subGuideStep.ShowBG == 1 ? true : false);
            }
        }
    }

    /// <summary>
    /// Mount preview guide for sub steps 123 to 127. It reopens MountWnd, waits for mount data,
    /// opens the preview and clicks mount icon "1", reporting point 27 there. The guide is released
    /// at the final tip.
    /// </summary>
    void HandleGuideMount3(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_123)
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();

                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_MOUNT3.ToString());

                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
            }

            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_124)
            {
                ClearAllWnd();

                MajorMoveCamera buildcam = GameObject.Find("MajorMoveCamera").GetComponent<MajorMoveCamera>();
                Vector3 subWndPos = buildcam.MajorMoveto("procedure_need_mount");
                Vector3 subWorldPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(subWndPos.x, subWndPos.y, UICamera.currentCamera.nearClipPlane));
                Vector3 subPos = mGuideHandTips.transform.InverseTransformPoint(subWorldPos);

                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, true, subPos, true, delegate
                {
                    MountProxy mountpro = Facade.RetrieveProxy(MountProxy.NAME) as MountProxy;
                    mountpro.SendReqGetMount();

                    Game.GetUIManager().OpenWnd(MountWnd.NAME, true, false, null, EUILayer.MaxLayer);
                    ToNextGuide();
                }); mGuideHandTips.GetComponent<UI_GuideHandTips>().SetFollowBuildName("procedure_need_mount");
            }
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_125)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    MountWnd wnd = Facade.RetrieveMediator(MountWnd.NAME) as MountWnd;
                    MountProxy mp = Facade.RetrieveProxy(MountProxy.NAME) as MountProxy;
                    // Waits until MountWnd is open and the mount data has arrived (hasInit),
                    // because the click before only sent the request.
                    if (wnd.IsOpen() && mp.mountBaseInfo.hasInit)
                    {
                        wnd.mMountWndComp.MSGPreview(null);
                        ToNextGuide();
                    }
                });
            }
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_126)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    MountWnd wnd = Facade.RetrieveMediator(MountWnd.NAME) as MountWnd;
                    // A new GameObject named "1" is passed as the sender to MSGMountsIcon, with no
                    // open-window check before it.
                    GameObject obj = new GameObject();
                    obj.name = "1";
                    wnd.mMountWndComp.previewWnd.MSGMountsIcon(obj);
                    ToNextGuide();

                    TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_MOUNT3.ToString());
                    GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                    if (gameServerProxy != null)
                        gameServerProxy.SendRecordGuidePoint(27);
                });
            }
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_127)
            {
                ShowBottomTips(subGuideStep.Tips, delegate
                {
                    ToNextGuide();
                    guideProxy.ReadyForGuide();
                }, subGuideStep.ShowBG == 1 ? true : false);
            }

        }



    }

    /// <summary>
    /// First PVE guide for sub steps 1 to 5, with separate if tests that behave as alternatives for
    /// the same reason as the mount guide. It opens the normal chapter list and chapter 20101, then
    /// opens stage 1's scene window and starts that battle. Point 5 is reported at the battle
    /// start.
    /// </summary>
    void HandleGuidePVE01(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_1)
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();

                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_PVE_1.ToString());

                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
            }
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_2)
            {
                ClearAllWnd();

                MajorMoveCamera buildcam = GameObject.Find("MajorMoveCamera").GetComponent<MajorMoveCamera>();
                Vector3 subWndPos = buildcam.MajorMoveto("procedure_need_fight");
                Vector3 subWorldPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(subWndPos.x, subWndPos.y, UICamera.currentCamera.nearClipPlane));
                Vector3 subPos = mGuideHandTips.transform.InverseTransformPoint(subWorldPos);

                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, true, subPos, true, delegate
                {
                    PVEProxy pvepro = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
                    // false asks for the normal chapter list; the hard mode guide passes true.
                    pvepro.SendReqChapterList(false);
                    Game.GetUIManager().CloseAllWndExceptTop();
                    Game.GetUIManager().OpenWnd(PVEUIWnd.NAME, true, false, null, EUILayer.MaxLayer);

                    ToNextGuide();
                });
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetFollowBuildName("procedure_need_fight");
            }
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_3)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    PVEUIWnd wnd = Facade.RetrieveMediator(PVEUIWnd.NAME) as PVEUIWnd;
                    wnd.OpenChapter(20101);

                    ToNextGuide();
                });
            }
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_4)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    PVEProxy pve = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
                    // Fetches stage 1's chapter scene info and passes it as transData to
                    // PVESceneWnd.
                    PVEProxy.ChapterScene info = pve.GetSceneBySceneID(1);
                    Game.GetUIManager().OpenWnd(PVESceneWnd.NAME, true, true, info, EUILayer.MaxLayer);
                    ToNextGuide();
                });
            }
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_5)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    BattleScene battleScene = Game.GetScenesManager().GetBattleScene();
                    PVEProxy pvepro = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy; ;

                    // Both PVE windows are closed before EnterPVE(20101, 1) starts the battle for
                    // chapter 20101, stage 1.
                    Game.GetUIManager().CloseWnd(PVEUIWnd.NAME, false);
                    Game.GetUIManager().CloseWnd(PVESceneWnd.NAME, false);
                    battleScene.EnterPVE(20101, 1);

                    ToNextGuide();

                    TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_PVE_1.ToString());
                    GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                    if (gameServerProxy != null)
                        gameServerProxy.SendRecordGuidePoint(5);
                });
            }
        }
    }

    /// <summary>
    /// Second PVE guide for sub steps 6 to 10. It repeats the first path for stage 2 of chapter
    /// 20101, releases the guide and reports point 6.
    /// </summary>
    void HandleGuidePVE02(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_6)
            {
                ClearAllWnd();
                TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_PVE_2.ToString());
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_7)
            {
                ClearAllWnd();

                // If PVEUIWnd is already open, curSubGuideIndex is incremented here before
                // ToNextGuide is called. The guide therefore moves on by more than the usual
                // single step, without pointing at the building.
                if (Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                {
                    guideProxy.topForceGuideStep.curSubGuideIndex++;
                    ToNextGuide();
                }
                else if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    MajorMoveCamera buildcam = GameObject.Find("MajorMoveCamera").GetComponent<MajorMoveCamera>();
                    Vector3 subWndPos = buildcam.MajorMoveto("procedure_need_fight");
                    Vector3 subWorldPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(subWndPos.x, subWndPos.y, UICamera.currentCamera.nearClipPlane));
                    Vector3 subPos = mGuideHandTips.transform.InverseTransformPoint(subWorldPos);

                    mGuideHandTips.SetActive(true);
                    mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, true, subPos, true, delegate
                    {
                        PVEProxy pvepro = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
                        pvepro.SendReqChapterList(false);
                        Game.GetUIManager().CloseAllWndExceptTop();
                        Game.GetUIManager().OpenWnd(PVEUIWnd.NAME, true, false, null, EUILayer.MaxLayer);

                        ToNextGuide();
                    });
                    mGuideHandTips.GetComponent<UI_GuideHandTips>().SetFollowBuildName("procedure_need_fight");
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_8)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    PVEUIWnd wnd = Facade.RetrieveMediator(PVEUIWnd.NAME) as PVEUIWnd;
                    wnd.OpenChapter(20101);

                    ToNextGuide();
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_9)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    PVEProxy pve = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
                    PVEProxy.ChapterScene info = pve.GetSceneBySceneID(2);
                    Game.GetUIManager().OpenWnd(PVESceneWnd.NAME, true, true, info, EUILayer.MaxLayer);
                    ToNextGuide();
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_10)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    BattleScene battleScene = Game.GetScenesManager().GetBattleScene();

                    Game.GetUIManager().CloseWnd(PVEUIWnd.NAME, false);
                    Game.GetUIManager().CloseWnd(PVESceneWnd.NAME, false);
                    // Starts chapter 20101, stage 2, after closing both PVE windows, then
                    // advances, releases and reports.
                    battleScene.EnterPVE(20101, 2);

                    ToNextGuide();

                    guideProxy.ReadyForGuide();
                    TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_PVE_2.ToString());
                    GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                    if (gameServerProxy != null)
                        gameServerProxy.SendRecordGuidePoint(6);
                });
            }
        }
    }

    /// <summary>
    /// Hard PVE guide for sub steps 160 to 164. It requests the hard chapter list, switches the map
    /// to difficulty 2 and opens chapter 90001. Completion and point 26 are reported on the final
    /// tip tap.
    /// </summary>
    void HandleHardPVE(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_160)
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();

                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_HARD_PVE.ToString());

                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_161)
            {
                ClearAllWnd();

                MajorMoveCamera buildcam = GameObject.Find("MajorMoveCamera").GetComponent<MajorMoveCamera>();
                Vector3 subWndPos = buildcam.MajorMoveto("procedure_need_fight");
                Vector3 subWorldPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(subWndPos.x, subWndPos.y, UICamera.currentCamera.nearClipPlane));
                Vector3 subPos = mGuideHandTips.transform.InverseTransformPoint(subWorldPos);

                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, true, subPos, true, delegate
                {
                    PVEProxy pvepro = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
                    pvepro.SendReqChapterList(true);
                    Game.GetUIManager().CloseAllWndExceptTop();
                    Game.GetUIManager().OpenWnd(PVEUIWnd.NAME, true, false, null, EUILayer.MaxLayer);

                    ToNextGuide();
                });
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetFollowBuildName("procedure_need_fight");
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_162)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    PVEUIWnd wnd = Facade.RetrieveMediator(PVEUIWnd.NAME) as PVEUIWnd;

                    PVEProxy pvepro = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
                    // The difficulty is set on the proxy before RefreshPVEWorldMap and
                    // ChangeToState("1"), so the refresh runs with difficulty 2 already stored.
                    pvepro.curDifficultyType = 2;

                    wnd.RefreshPVEWorldMap();

                    wnd.ChangeToState("1");

                    ToNextGuide();
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_163)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    PVEUIWnd wnd = Facade.RetrieveMediator(PVEUIWnd.NAME) as PVEUIWnd;
                    wnd.OpenChapter(90001);
                    ToNextGuide();
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_164)
            {
                ShowBottomTips(subGuideStep.Tips, delegate 
                {
                    TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_HARD_PVE.ToString());
                    GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                    if (gameServerProxy != null)
                        gameServerProxy.SendRecordGuidePoint(26);

                    ToNextGuide();
                }, subGuideStep.ShowBG == 1 ? true : false);
            }
        }
    }

    /// <summary>
    /// Recruit guide for sub steps 21 to 23. It points at the recruit building, opens
    /// HeroRecruitWnd after requesting recruit info and runs RecruitGuide. It then releases the
    /// guide and reports point 7.
    /// </summary>
    void HandleGuideRecruit(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_21)
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();

                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_RECRUIT.ToString());

                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);

                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_22)
            {
                ClearAllWnd();

                MajorMoveCamera buildcam = GameObject.Find("MajorMoveCamera").GetComponent<MajorMoveCamera>();
                Vector3 subWndPos = buildcam.MajorMoveto("procedure_need_recruit");
                Vector3 subWorldPos = UICamera.currentCamera.ScreenToWorldPoint(new Vector3(subWndPos.x, subWndPos.y, UICamera.currentCamera.nearClipPlane));
                Vector3 subPos = mGuideHandTips.transform.InverseTransformPoint(subWorldPos);

                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, true, subPos, true, delegate
                {
                    HeroRecruitProxy.SendReqGetRecruitInfo();
                    // The int 0 is passed as transData, where most other calls pass null or a
                    // string.
                    Game.GetUIManager().OpenWnd(HeroRecruitWnd.NAME, true, false, 0, EUILayer.MaxLayer);
                    ToNextGuide();
                });
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetFollowBuildName("procedure_need_recruit");
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_23)
            {
                mGuideHandTips.SetActive(true);
                PlayerProxy playerData = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
                RecruitBase baseData = DBStore.instance.getRecruitBase((int)RecruitBase.EnumKeys.RECRUITBASE_EXTRACTIONSNUM);
                int AlongTimes = 0;
                int.TryParse(baseData.Value, out AlongTimes);
                // Replaces the record's hand rectangle with a fixed value so the pointer lands on
                // the recruit button regardless of the DB entry.
                subGuideStep.HandPosAndSize = "-280,-240,200,150";
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    HeroRecruitWnd wnd = Facade.RetrieveMediator(HeroRecruitWnd.NAME) as HeroRecruitWnd;
                    if (Game.GetUIManager().IsWndOpen(HeroRecruitWnd.NAME))
                    {
                        wnd.heroRecruitWndComp.RecruitGuide();
                        ToNextGuide();

                        guideProxy.ReadyForGuide();
                        TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_RECRUIT.ToString());
                        GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                        if (gameServerProxy != null)
                            gameServerProxy.SendRecordGuidePoint(7);
                    }
                });
            }
        }

    }

    /// <summary>
    /// Rename guide for sub steps 77 to 79. Sub step 78 opens ChangeNameWnd directly with no
    /// pointer and reports point 9. Nothing in this method advances the guide from sub step 78; sub
    /// step 79's tip releases it.
    /// </summary>
    void HandleGuideReName(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_77)
            {
                TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_RENAME.ToString());
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_78)
            {
                ClearAllWnd();
                // After clearing, the rename window only opens when the main scene or PVE UI is
                // up; otherwise nothing happens and no completion is sent.
                if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                {
                    Game.GetUIManager().OpenWnd(ChangeNameWnd.NAME, true, true, true, EUILayer.MaxLayer);

                    TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_RENAME.ToString());
                    GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                    if (gameServerProxy != null)
                        gameServerProxy.SendRecordGuidePoint(9);
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_79)
            {
                ShowBottomTips(subGuideStep.Tips, delegate
                {
                    ToNextGuide();

                    guideProxy.ReadyForGuide();

                }, subGuideStep.ShowBG == 1 ? true : false);
            }
        }
    }

    /// <summary>
    /// Equipment upgrade guide covering sub steps 28 to 32 and 99. The steps are auto-upgrade, a
    /// tip, selecting the second slot and auto-upgrading again. The second upgrade releases the
    /// guide and reports point 10. Sub step 99 belongs to this guide even though its ID is far from
    /// the others.
    /// </summary>
    void HandleGuideEquipLevel(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_28)
            {
                ClearAllWnd();
                TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_EQUIP_LEVEL.ToString());
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_29)
            {
                ClearAllWnd();
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                    {
                        Game.GetUIManager().OpenWnd(EquipmentWnd.NAME, true, true, null, EUILayer.MaxLayer);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_30)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(EquipmentWnd.NAME))
                    {
                        EquipmentWnd wnd = Facade.RetrieveMediator(EquipmentWnd.NAME) as EquipmentWnd;
                        wnd.mEquipWndComp.equipIntensify.AutoIntensify(null);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_31)
            {
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_32)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(EquipmentWnd.NAME))
                    {
                        EquipmentWnd wnd = Facade.RetrieveMediator(EquipmentWnd.NAME) as EquipmentWnd;
                        // Index 1 selects the second equipment slot before the second auto-upgrade
                        // at sub step 99.
                        wnd.mEquipWndComp.MSGEquipItem(wnd.mEquipWndComp.equipmentItemS[1].gameObject);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_99)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(EquipmentWnd.NAME))
                    {
                        EquipmentWnd wnd = Facade.RetrieveMediator(EquipmentWnd.NAME) as EquipmentWnd;
                        wnd.mEquipWndComp.equipIntensify.AutoIntensify(null);
                        ToNextGuide();

                        guideProxy.ReadyForGuide();
                        TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_EQUIP_LEVEL.ToString());
                        GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                        if (gameServerProxy != null)
                            gameServerProxy.SendRecordGuidePoint(10);
                    }
                });
            }
        }
    }

    /// <summary>
    /// First formation guide for sub steps 24 to 27. It opens the main formation on slot index 0
    /// and runs GuideUpBattle, reporting point 8. The guide is released at the final tip.
    /// </summary>
    void HandleGuideEmBattle(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_24)
            {
                ClearAllWnd();
                TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_EMBATTLE.ToString());
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_25)
            {
                ClearAllWnd();
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                    {
                        // The static EmbattleProxy type and the open data both use kMainFormId.
                        // Index 0 here and 1 in the second formation guide pick different
                        // positions.
                        EmbattleProxy.mEmbattleType = EmbattleProxy.EmbattleType.kMainFormId;
                        EmbattleSceneWnd.OpenEmbattleData openData = new EmbattleSceneWnd.OpenEmbattleData();
                        openData.embattleType = EmbattleProxy.EmbattleType.kMainFormId;
                        openData.index = 0;
                        Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME, true, true, openData, EUILayer.MaxLayer);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_26)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(EmbattleSceneWnd.NAME))
                    {
                        EmbattleSceneWnd wnd = Facade.RetrieveMediator(EmbattleSceneWnd.NAME) as EmbattleSceneWnd;
                        wnd.mEmbattleSceneWndCom.GuideUpBattle();
                        ToNextGuide();


                        TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_EMBATTLE.ToString());
                        GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                        if (gameServerProxy != null)
                            gameServerProxy.SendRecordGuidePoint(8);
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_27)
            {
                ShowBottomTips(subGuideStep.Tips, delegate
                {
                    ToNextGuide();

                    guideProxy.ReadyForGuide();

                }, subGuideStep.ShowBG == 1 ? true : false);
            }
        }
    }

    /// <summary>
    /// Hero level guide for sub steps 33 to 38. It opens the hero list on tab "2", picks the hero,
    /// opens the upgrade window and levels to max. That click releases the guide and reports point
    /// 11, and the final tip only advances.
    /// </summary>
    void HandleGuideHeroLevel(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_33)
            {
                ClearAllWnd();
                TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_HERO_LEVEL.ToString());
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_34)
            {
                ClearAllWnd();//点击我的同伴
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                    {
                        Game.GetUIManager().OpenWnd(AllHeroWnd.NAME, true, true, "2", EUILayer.MaxLayer);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_35)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(AllHeroWnd.NAME))
                    {
                        AllHeroWnd wnd = Facade.RetrieveMediator(AllHeroWnd.NAME) as AllHeroWnd;
                        wnd.mAllHero.GuideHero();
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_36)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    HeroSceneWnd wnd = Facade.RetrieveMediator(HeroSceneWnd.NAME) as HeroSceneWnd;
                    if (Game.GetUIManager().IsWndOpen(HeroSceneWnd.NAME) && wnd.mHeroSceneWndComp.mainHeroWnd.activeSelf)
                    {
                        // Opens the upgrade view through currentHeroInfo; sub step 37 checks that
                        // HeroUpgradeWnd is open before acting.
                        wnd.mHeroSceneWndComp.currentHeroInfo.MSGHeroUpgrade(null);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_37)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    HeroSceneWnd hsw = Facade.RetrieveMediator(HeroSceneWnd.NAME) as HeroSceneWnd;
                    if (Game.GetUIManager().IsWndOpen(HeroSceneWnd.NAME) && Game.GetUIManager().IsWndOpen(HeroUpgradeWnd.NAME))
                    {
                        HeroUpgradeWnd wnd = Facade.RetrieveMediator(HeroUpgradeWnd.NAME) as HeroUpgradeWnd;
                        // When the mediator lookup returns null, nothing runs, including
                        // ToNextGuide, so the guide stays on this step.
                        if (wnd != null) { wnd.mHeroUpgrade.HeroLevelUpMax(null); ToNextGuide();

                        guideProxy.ReadyForGuide();
                        TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_HERO_LEVEL.ToString());
                        GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                        if (gameServerProxy != null)
                            gameServerProxy.SendRecordGuidePoint(11);
                        
                        }
                    } 
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_38)
            {
                ShowBottomTips(subGuideStep.Tips, delegate
                {
                    ToNextGuide();

                }, true);

            }
        }
    }


    /// <summary>
    /// Second formation guide for sub steps 39 to 42, the same as the first one but with slot index
    /// 1 and point 12. Its final tip uses force true.
    /// </summary>
    void HandleGuideEmBattle2(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_39)
            {
                ClearAllWnd();
                TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_EMBATTLE_2.ToString());
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_40)
            {
                ClearAllWnd();
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                    {
                        EmbattleProxy.mEmbattleType = EmbattleProxy.EmbattleType.kMainFormId;
                        EmbattleSceneWnd.OpenEmbattleData openData = new EmbattleSceneWnd.OpenEmbattleData();
                        openData.embattleType = EmbattleProxy.EmbattleType.kMainFormId;
                        openData.index = 1;
                        Game.GetUIManager().OpenWnd(EmbattleSceneWnd.NAME, true, true, openData, EUILayer.MaxLayer);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_41)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(EmbattleSceneWnd.NAME))
                    {
                        EmbattleSceneWnd wnd = Facade.RetrieveMediator(EmbattleSceneWnd.NAME) as EmbattleSceneWnd;
                        wnd.mEmbattleSceneWndCom.GuideUpBattle();
                        ToNextGuide();


                        TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_EMBATTLE_2.ToString());
                        GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                        if (gameServerProxy != null)
                            gameServerProxy.SendRecordGuidePoint(12);
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_42)
            {
                ShowBottomTips(subGuideStep.Tips, delegate
                {
                    ToNextGuide();

                    guideProxy.ReadyForGuide();

                }, true);

            }
        }
    }

    /// <summary>
    /// First skill guide for sub steps 11 to 14. It opens SkillTreeWnd, selects item 1, then levels
    /// up and saves. It releases the guide, posts GUIDE_SUBWND_CLOSE and reports point 3.
    /// </summary>
    void HandleGuideSKILL01(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_11)
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();
                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_SKILL_1.ToString());
                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_12)
            {
                ClearAllWnd();
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                    {
                        Game.GetUIManager().OpenWnd(SkillTreeWnd.NAME, true, true, null, EUILayer.MaxLayer);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_13)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(SkillTreeWnd.NAME))
                    {
                        SkillTreeWnd wnd = Facade.RetrieveMediator(SkillTreeWnd.NAME) as SkillTreeWnd;
                        wnd.skillTreeWndComp.GuideOnClickItem1();
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_14)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(SkillTreeWnd.NAME))
                    {
                        SkillTreeWnd wnd = Facade.RetrieveMediator(SkillTreeWnd.NAME) as SkillTreeWnd;
                        wnd.skillTreeWndComp.GuideLevelUp();
                        // Level up first, then save, so the saved skill list includes the upgrade.
                        wnd.skillTreeWndComp.SaveUpSkill();
                        ToNextGuide();

                        guideProxy.ReadyForGuide();
                        // Posting the close notification after ReadyForGuide lets
                        // HandleNotification pick up the next guide straight away, without a real
                        // window close.
                        SendNotification(Constant.NOTIFICATION.GUIDE_SUBWND_CLOSE);
                        TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_SKILL_1.ToString());
                        GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                        if (gameServerProxy != null)
                            gameServerProxy.SendRecordGuidePoint(3);
                    }
                });
            }
        }
    }

    /// <summary>
    /// Second skill guide covering sub steps 16 to 20 and 98. It equips into hole 2, puts skill
    /// hole 3 into the equipped list and saves, reporting point 4. Sub step 98 releases the guide,
    /// posts GUIDE_SUBWND_CLOSE and finally closes the skill tree.
    /// </summary>
    void HandleGuideSKILL02(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_16)
            {
                TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_SKILL_2.ToString());
                // If the skill tree is still open from the previous guide, its info panel is
                // hidden before the tip appears.
                if (Game.GetUIManager().IsWndOpen(SkillTreeWnd.NAME))
                {
                    SkillTreeWnd wnd = Facade.RetrieveMediator(SkillTreeWnd.NAME) as SkillTreeWnd;
                    wnd.skillTreeWndComp.skillInfoWnd.SetActive(false);
                }
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_17)
            {
                // With the tree already open, the step that would open it is passed over
                // immediately.
                if (Game.GetUIManager().IsWndOpen(SkillTreeWnd.NAME))
                {
                    ToNextGuide();
                }
                else
                {
                    mGuideHandTips.SetActive(true);
                    mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                    {
                        if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                        {
                            Game.GetUIManager().OpenWnd(SkillTreeWnd.NAME, true, true, null, EUILayer.MaxLayer);
                            ToNextGuide();
                        }
                    });
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_18)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(SkillTreeWnd.NAME))
                    {
                        SkillTreeWnd wnd = Facade.RetrieveMediator(SkillTreeWnd.NAME) as SkillTreeWnd;
                        wnd.skillTreeWndComp.ClickNeedEquipHole(2);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_19)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(SkillTreeWnd.NAME))
                    {
                        SkillTreeWnd wnd = Facade.RetrieveMediator(SkillTreeWnd.NAME) as SkillTreeWnd;
                        wnd.skillTreeWndComp.ClickNeedSkillHole(3);
                        // Arguments (3, 2, 0) move skill hole 3 into equip hole 2; the next guide
                        // uses (4, 3, 0) for the following slot.
                        wnd.skillTreeWndComp.GuideChangeEqSkillList(3, 2, 0);
                        wnd.skillTreeWndComp.SaveUpSkill();
                        ToNextGuide();

                        TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_SKILL_2.ToString());
                        GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                        if (gameServerProxy != null)
                            gameServerProxy.SendRecordGuidePoint(4);
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_20)
            {
                ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_98)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(SkillTreeWnd.NAME))
                    {
                        // The close button handler runs after the guide is advanced, released and
                        // the notification posted, so the next guide is dispatched while the tree
                        // is still open.
                        ToNextGuide();
                        guideProxy.ReadyForGuide();
                        SendNotification(Constant.NOTIFICATION.GUIDE_SUBWND_CLOSE);

                        SkillTreeWnd wnd = Facade.RetrieveMediator(SkillTreeWnd.NAME) as SkillTreeWnd;
                        if (wnd != null && wnd.skillTreeWndComp != null)
                        {
                            wnd.skillTreeWndComp.OnClickCloseBtn(null);
                        }
                    }
                });
            }
        }
    }

    /// <summary>
    /// Skill guide for sub steps 65 to 68. It resets the skill data flag, requests role skills,
    /// opens the tree, selects an item, then levels up and saves. It releases the guide, posts
    /// GUIDE_SUBWND_CLOSE and reports point 13.
    /// </summary>
    void HandleGuideSKILL001(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_65)
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();
                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_SKILL_01.ToString());
                    ShowBottomTips(subGuideStep.Tips, delegate
                    {
                        ToNextGuide();

                    }, subGuideStep.ShowBG == 1 ? true : false);
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_66)
            {
                ClearAllWnd();
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                    {
                        SkillTreeProxy skillProxy = Facade.RetrieveProxy(SkillTreeProxy.NAME) as SkillTreeProxy;
                        if (skillProxy != null)
                        {
                            // isRecvData is cleared before the request so the window can tell
                            // fresh skill data from old.
                            skillProxy.isRecvData = false;
                            skillProxy.SendReqRoleSkills(0);
                        }
                        Game.GetUIManager().OpenWnd(SkillTreeWnd.NAME, true, true, null, EUILayer.MaxLayer);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_67)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(SkillTreeWnd.NAME))
                    {
                       
                        SkillTreeWnd wnd = Facade.RetrieveMediator(SkillTreeWnd.NAME) as SkillTreeWnd;
                        wnd.skillTreeWndComp.GuideOnClickItem();
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_68)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(SkillTreeWnd.NAME))
                    {

                        SkillTreeWnd wnd = Facade.RetrieveMediator(SkillTreeWnd.NAME) as SkillTreeWnd;
                        wnd.skillTreeWndComp.GuideLevelUp();
                        wnd.skillTreeWndComp.SaveUpSkill();
                        ToNextGuide();

                        guideProxy.ReadyForGuide();
                        SendNotification(Constant.NOTIFICATION.GUIDE_SUBWND_CLOSE);
                        TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_SKILL_01.ToString());
                        GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                        if (gameServerProxy != null)
                            gameServerProxy.SendRecordGuidePoint(13);
                    }

                });
            }
        }
    }

    /// <summary>
    /// Skill slot guide for sub steps 70 to 74. It equips into hole 3 and moves skill hole 4 there,
    /// reporting point 14. Its analytics mission starts inside the sub step 72 click, not at the
    /// first tip, and the final tip releases the guide and posts GUIDE_SUBWND_CLOSE.
    /// </summary>
    void HandleGuideSKILL002(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_70)
            {
                if (Game.GetUIManager().IsWndOpen(SkillTreeWnd.NAME))
                {
                    SkillTreeWnd wnd = Facade.RetrieveMediator(SkillTreeWnd.NAME) as SkillTreeWnd;
                    wnd.skillTreeWndComp.skillInfoWnd.SetActive(false);
                }
                ShowBottomTips(subGuideStep.Tips, delegate
                {
                    ToNextGuide();

                }, subGuideStep.ShowBG == 1 ? true : false);
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_71)
            {
                if (Game.GetUIManager().IsWndOpen(SkillTreeWnd.NAME))
                {
                    ToNextGuide();
                }
                else
                {
                    mGuideHandTips.SetActive(true);
                    mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                    {
                        if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                        {
                            SkillTreeProxy skillProxy = Facade.RetrieveProxy(SkillTreeProxy.NAME) as SkillTreeProxy;
                            if (skillProxy != null)
                            {
                                skillProxy.isRecvData = false;
                                skillProxy.SendReqRoleSkills(0);
                            }
                            Game.GetUIManager().OpenWnd(SkillTreeWnd.NAME, true, true, null, EUILayer.MaxLayer);
                            ToNextGuide();
                        }
                    });
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_72)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(SkillTreeWnd.NAME))
                    {
                        TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_SKILL_02.ToString());
                        SkillTreeWnd wnd = Facade.RetrieveMediator(SkillTreeWnd.NAME) as SkillTreeWnd;
                        wnd.skillTreeWndComp.ClickNeedEquipHole(3);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_73)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(SkillTreeWnd.NAME))
                    {
                        
                        SkillTreeWnd wnd = Facade.RetrieveMediator(SkillTreeWnd.NAME) as SkillTreeWnd;
                        wnd.skillTreeWndComp.ClickNeedSkillHole(4);
                        // Arguments (4, 3, 0) put skill hole 4 into equip hole 3; saving
                        // afterwards stores the change.
                        wnd.skillTreeWndComp.GuideChangeEqSkillList(4, 3, 0);
                        wnd.skillTreeWndComp.SaveUpSkill();
                        ToNextGuide();

                        TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_SKILL_02.ToString());
                        GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                        if (gameServerProxy != null)
                            gameServerProxy.SendRecordGuidePoint(14);
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_74)
            {
                ShowBottomTips(subGuideStep.Tips, delegate
                {
                    ToNextGuide();

                    guideProxy.ReadyForGuide();
                    SendNotification(Constant.NOTIFICATION.GUIDE_SUBWND_CLOSE);
                }, subGuideStep.ShowBG == 1 ? true : false);
            }
        }
    }

    /// <summary>
    /// Skill guide for sub steps 135 to 138. It starts analytics unconditionally but only continues
    /// when the main scene is showing. It skips opening the tree if it is already open, selects
    /// item 202, levels up and saves, and reports point 15.
    /// </summary>
    void HandleGuideSKILL003(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_135)
            {
                TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_SKILL_03.ToString());
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                    && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    // With the tree already open, the opening step is passed over immediately
                    // instead of showing a pointer.
                    if (Game.GetUIManager().IsWndOpen(SkillTreeWnd.NAME))
                    {
                        ToNextGuide();
                    }
                    else
                    {
                        mGuideHandTips.SetActive(true);
                        mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                        {
                            if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                            {
                                Game.GetUIManager().OpenWnd(SkillTreeWnd.NAME, true, true, null, EUILayer.MaxLayer);
                                ToNextGuide();
                            }
                        });
                    }
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_136)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(SkillTreeWnd.NAME))
                    {                      
                        SkillTreeWnd wnd = Facade.RetrieveMediator(SkillTreeWnd.NAME) as SkillTreeWnd;
                        // Selects the skill item with ID 202, unlike the parameterless
                        // GuideOnClickItem used by the earlier skill guide.
                        wnd.skillTreeWndComp.GuideOnClickItem(202);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_137)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(SkillTreeWnd.NAME))
                    {

                        SkillTreeWnd wnd = Facade.RetrieveMediator(SkillTreeWnd.NAME) as SkillTreeWnd;
                        wnd.skillTreeWndComp.GuideLevelUp();
                        wnd.skillTreeWndComp.SaveUpSkill();
                        ToNextGuide();

                        guideProxy.ReadyForGuide();
                        SendNotification(Constant.NOTIFICATION.GUIDE_SUBWND_CLOSE);
                        TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_SKILL_03.ToString());
                        GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                        if (gameServerProxy != null)
                            gameServerProxy.SendRecordGuidePoint(15);
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_138)
            {
                ShowBottomTips(subGuideStep.Tips, delegate
                {
                    ToNextGuide();

                    guideProxy.ReadyForGuide();
                }, subGuideStep.ShowBG == 1 ? true : false);
            }
        }
    }

    /// <summary>
    /// Hero gift guide for sub steps 100 to 103. It opens the skill tree and clicks the gift entry.
    /// The closing tip tap advances twice, releases the guide, posts GUIDE_SUBWND_CLOSE and reports
    /// point 19.
    /// </summary>
    void HandleGuideHeroGift(GuideProxy guideProxy, GuideSubStep subGuideStep)
    {
        if (subGuideStep != null)
        {
            if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_100)
            {
                if (Game.GetScenesManager().IsSceneLoaded(MainScene.NAME)
                        && Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME))
                {
                    ClearAllWnd();
                    TDGAMission.OnBegin(GuideStep.EnumKeys.GUIDESTEP_HERO_GIFT.ToString());
                    ShowBottomTips(subGuideStep.Tips, ToNextGuide, subGuideStep.ShowBG == 1 ? true : false);
                }
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_101)
            {
                ClearAllWnd();
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(MainSceneWnd.NAME) || Game.GetUIManager().IsWndOpen(PVEUIWnd.NAME))
                    {
                        SkillTreeProxy skillProxy = Facade.RetrieveProxy(SkillTreeProxy.NAME) as SkillTreeProxy;
                        if (skillProxy != null)
                        {
                            skillProxy.isRecvData = false;
                            skillProxy.SendReqRoleSkills(0);
                        }
                        Game.GetUIManager().OpenWnd(SkillTreeWnd.NAME, true, true, null, EUILayer.MaxLayer);
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_102)
            {
                mGuideHandTips.SetActive(true);
                mGuideHandTips.GetComponent<UI_GuideHandTips>().SetSubGuideStep(subGuideStep, false, Vector2.zero, true, delegate
                {
                    if (Game.GetUIManager().IsWndOpen(SkillTreeWnd.NAME))
                    {
                        SkillTreeWnd wnd = Facade.RetrieveMediator(SkillTreeWnd.NAME) as SkillTreeWnd;
                        wnd.skillTreeWndComp.GuideOnClickGift();
                        ToNextGuide();
                    }
                });
            }
            else if (guideProxy.topForceGuideStep.curSubGuideID == (int)GuideProxy.GUIDESTEP.GUIDESUBSTEP_103)
            {
                ShowBottomTips(subGuideStep.Tips, delegate
                {
                    // ToNextGuide is called twice, so the forced guide moves on by two sub steps
                    // before being released.
                    ToNextGuide();
                    ToNextGuide();
                    guideProxy.ReadyForGuide();
                    SendNotification(Constant.NOTIFICATION.GUIDE_SUBWND_CLOSE);

                    TDGAMission.OnCompleted(GuideStep.EnumKeys.GUIDESTEP_HERO_GIFT.ToString());
                    GameServerProxy gameServerProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
                    if (gameServerProxy != null)
                        gameServerProxy.SendRecordGuidePoint(19);

                }, subGuideStep.ShowBG == 1 ? true : false);
            }
        }
    }

    /// <summary>
    /// Main scene fight hint, driven by BaseWnd's update cycle. The hint shows only when no forced
    /// or hand-and-tips guide is active, the player is under the level threshold and neither guide
    /// overlay is visible. It is hidden again once the level reaches the threshold.
    /// </summary>
    public override void Update()
    {
        base.Update();
        GuideProxy guideProxy = Facade.RetrieveProxy(GuideProxy.NAME) as GuideProxy;

        // Nothing happens unless MainSceneWnd is the only window open apart from the top one.
        if (Game.GetUIManager().JustWndOpenExceptTop(MainSceneWnd.NAME))
        {
            PlayerProxy player = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            int levelMax = 17;
            RoleBase levelBase = DBStore.instance.getRoleBase((int)RoleBase.EnumKeys.ROLEBASE_HANDANDTIPSLEVEL);
            // int.TryParse writes 0 to its out argument on failure, so 17 is only the declared
            // start value. A non-numeric Value gives 0, and then no non-negative level is below
            // the threshold.
            int.TryParse(levelBase.Value, out levelMax);
            // With levelMax 17, a level-12 player and no active guides gets the hint. A level-17
            // player falls to the hide branch below.
            if (guideProxy.topForceGuideStep == null && guideProxy.TopHandAndTipsIsNull() &&  player.level < levelMax)
            {
                if (!mGuideBottomTips.activeSelf && !mGuideHandTips.activeSelf)
                {
                    MainSceneWnd wnd = Facade.RetrieveMediator(MainSceneWnd.NAME) as MainSceneWnd;
                    if (wnd.mMainSceneWndComp != null && !wnd.mMainSceneWndComp.uiGuideHandTips.gameObject.activeSelf)
                    {
                        // The hint always follows the "procedure_need_fight" building, the same
                        // target the PVE guides use.
                        string follow = "procedure_need_fight";
                        wnd.mMainSceneWndComp.uiGuideHandTips.gameObject.SetActive(true);
                        wnd.mMainSceneWndComp.uiGuideHandTips.SetMainSceneFightHand();

                        wnd.mMainSceneWndComp.uiGuideHandTips.GetComponent<UI_GuideHandTips>().SetFollowBuildName(follow);
                    }
                }
            }
            else if (player.level >= levelMax && !mGuideBottomTips.activeSelf && !mGuideHandTips.activeSelf)
            {
                MainSceneWnd wnd = Facade.RetrieveMediator(MainSceneWnd.NAME) as MainSceneWnd;
                if (wnd.mMainSceneWndComp != null)
                {
                    wnd.mMainSceneWndComp.uiGuideHandTips.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Bottom tips overlay, found in OnOpen and cleared in OnClose; ShowBottomTips and
    /// HideBottomTips check it for null.
    /// </summary>
    GameObject mGuideBottomTips;
    /// <summary>
    /// Hand pointer overlay; handlers call SetActive on it without a null check, so they depend on
    /// this window being open.
    /// </summary>
    public GameObject mGuideHandTips;
    /// <summary>
    /// Order matters: the base opens the window root first, then the handler table is built, then
    /// both overlays are found by child name. If either child is missing, FindChild returns null
    /// and reading gameObject throws.
    /// </summary>
    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        InitSubGuideStepDic();
        mGuideBottomTips = WndRootGameobject.transform.FindChild("UI_BottomTips").gameObject;
        mGuideHandTips = WndRootGameobject.transform.FindChild("UI_HandTips").gameObject;
    }

    /// <summary>
    /// Clearing both references makes ShowBottomTips and HideBottomTips do nothing after close.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();

        mGuideBottomTips = null;
        mGuideHandTips = null;
    }

    /// <summary>
    /// Fills the tips with the sub step's language keys before activating the object, so it appears
    /// with its text already set. callBack runs on the player's tap, usually ToNextGuide. force is
    /// passed through unchanged; handlers derive it from ShowBG == 1 or pass true.
    /// </summary>
    public void ShowBottomTips(List<String> lanKeys, UI_GuideBottomTips.ClickBGSpriteCallBack callBack = null, bool force = false)
    {
        if (mGuideBottomTips != null)
        {
            mGuideBottomTips.GetComponent<UI_GuideBottomTips>().SetContent(lanKeys, callBack, force);
            mGuideBottomTips.SetActive(true);
        }
    }

    /// <summary>
    /// Only deactivates the overlay; the content and callback set by ShowBottomTips are left in
    /// place.
    /// </summary>
    public void HideBottomTips()
    {
        if (mGuideBottomTips != null)
        {
            mGuideBottomTips.SetActive(false);            
        }
    }
}
