/*
 * Sets up the main city camera and scene props, and turns clicks on city models into the matching
 * game windows or requests. Init either plays a one-time camera path-and-rotation tween or snaps
 * the camera straight to its final pose. It then sets up the selection object, picks a sun or moon
 * scene look from the Rising table, and calls ShowSpecialShop. ShowSpecialShop decides whether the
 * special-shop NPC is visible and, once the store level is reached, starts a repeating check that
 * can only turn the NPC back on. Clicks arrive through OnClickModelByName, which plays a sound and
 * passes the model name to handleByModelName for level gating and dispatch.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using SanGuo.DB;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;


public class MajorCityClick : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every instance and survives a new Init. It starts true so the
    /// first Init plays the intro tween, and both Init and adjustComplete clear it.
    /// </summary>
    public static bool isRunOnce = true;

    public delegate void adjustCompleteDelegate();

    /// <summary>
    /// Raised from adjustComplete once the camera reaches its final pose, whether it was tweened
    /// there or snapped.
    /// </summary>
    public event adjustCompleteDelegate adjustCompleteEvent;

    public Transform m_postmanT;
    public MajorDoorplate m_majorDoopplate;
    public MajorSelectObject m_majorSelectObject;
    public Vector3 m_cameraInitAngle;
    public Vector3 m_cameraTargetAngle;
    public float m_time;
    MallProxy Mallproxys;
    PlayerProxy proxy;
    PlayerBaseInfo info;
    /// <summary>
    /// Remaining special-shop time, recomputed by ShowSpecialShop and fiveSecondRun; zero or below
    /// counts as expired.
    /// </summary>
    long Lesstime;
    public GameObject mScene;
    public GameObject SpecialShopNPC;
    public GameObject SpecialShopNPCClone;

    static Dictionary<string, int> lm;

    /// <summary>
    /// Final camera positions chosen by the UI height/width ratio. For example, 1024x768 gives 0.75
    /// and selects m_camera34Pos, while 1024x800 gives about 0.78 and selects m_cameraNo34Pos.
    /// </summary>
    public Vector3 m_camera34Pos = new Vector3(0f, 1005.7f, 46.55f);
    public Vector3 m_cameraNo34Pos = new Vector3(0f, 1005.75f, 49.9f);

    public void Init()
    {
        GameObject go = m_majorSelectObject.gameObject;
        Transform goTran = go.transform;

        // Holds the State of the matching Rising entry. If no entry matches it stays 0, and the
        // scene look then takes the final else branch.
        int oldTime = 0;

        Vector2 uiSize = Game.GetUIRootSize();

        GuideProxy guideproxy = (GuideProxy)Facade.Instance.RetrieveProxy("GuideProxy");

        // An active forced guide step skips the intro tween, so the camera is already in place
        // while the guide runs.
        if(guideproxy!=null && guideproxy.topForceGuideStep != null)
        {
            isRunOnce = false;
        }

        if (isRunOnce == true)
        {
            MainSceneWndComponent.TweenColbol = false;
            Hashtable data3D = new Hashtable();

            data3D.Add("time", m_time);
            data3D.Add("path", iTweenPath.GetPath(uiSize.y / uiSize.x <= 0.75f ? "MajorCamera_34" : "MajorCamera_34"));
            data3D.Add("islocal", true);
            // iTween calls adjustComplete by name on this object when the path ends, so renaming
            // that method would stop the completion event from firing.
            data3D.Add("oncomplete", "adjustComplete");
            data3D.Add("oncompletetarget", base.gameObject);
            data3D.Add("easetype", iTween.EaseType.linear);

            iTween.MoveTo(go, data3D);

            data3D.Clear();

            // If the camera object has a TweenRotation, it handles the rotation. Otherwise iTween
            // rotates to m_cameraTargetAngle over the same time as the path move.
            if (m_majorSelectObject.gameObject.GetComponent<TweenRotation>() != null)
            {
                m_majorSelectObject.gameObject.GetComponent<TweenRotation>().enabled = true;
            }
            else
            {
                data3D.Add("rotation", m_cameraTargetAngle);
                data3D.Add("time", m_time);
                data3D.Add("easetype", iTween.EaseType.linear);

                iTween.RotateTo(go, data3D);
            }

            isRunOnce = false;
        }
        else
        {
            // This branch skips the tween: it sets the final position and angles at once and fires
            // the completion callback directly.
            goTran.localPosition = uiSize.y / uiSize.x <= 0.75f ? m_camera34Pos : m_cameraNo34Pos;

            goTran.localEulerAngles = m_cameraTargetAngle;

            adjustComplete();
        }

        m_majorSelectObject.Init(m_majorDoopplate);



        List<Rising> tRisingList = new List<Rising>(DBStore.instance.RisingDic().Values);

        int nowTime = 0;

        nowTime = Game.GetTimeManager().serverRemainTime();

        // Each entry whose Time is below nowTime overwrites oldTime, so the last qualifying entry
        // in enumeration order wins. For example, with entries (Time 0, State 1) and (Time 100,
        // State 2) in that order and nowTime 150, oldTime ends as 2.
        for (int i = 0; i < tRisingList.Count; i++)
        {
            if (nowTime > tRisingList[i].Time)
            {
                oldTime = tRisingList[i].State;
            }
        }

        ShowSpecialShop();

        if (mScene != null)
        {
            GameObject _obj = PublicFunction.GetComponentByLocalPath<Transform>(mScene.gameObject, "MainScene_Winter_Sun").gameObject;
            GameObject _moon = PublicFunction.GetComponentByLocalPath<Transform>(mScene.gameObject, "MainScene_Winter_Moon").gameObject;
            Renderer _objRender = PublicFunction.GetComponentByLocalPath<Renderer>(mScene.gameObject, "MainScene_Winter_Sky");
            Renderer _Snow = PublicFunction.GetComponentByLocalPath<Renderer>(mScene.gameObject, "SG_Env_MainScene_Snow");

            // State 1 shows the sun, hides the moon and shifts the sky texture by half its height.
            if (oldTime == 1)
            {
                if (_obj != null)
                {
                   _obj.SetActive(true);
                }

                if (_moon != null)
                {
                   _moon.SetActive(false);
                }

               
                if (_objRender != null)
                {
                     _objRender.material.mainTextureOffset = new Vector2(0, 0.5f);

                }
				
            }
            else if (oldTime == 2)
            {
                // State 2 swaps the first two lightmaps and assigns the array back, so the swap
                // reaches the scene. At least two lightmaps are needed; otherwise only a warning
                // is logged.
                if (1 < LightmapSettings.lightmaps.Length)
                {
					LightmapData[] tLDatas = LightmapSettings.lightmaps;
                    LightmapData tLD = tLDatas[0];
					tLDatas[0] = tLDatas[1];
					tLDatas[1] = tLD;
					LightmapSettings.lightmaps = tLDatas;
				}
				else
				{
					Debug.LogWarning("场景没有足够多的lightmap");
				}
				
                   
                if (_obj != null)
                {
                    _obj.SetActive(false);
                }

                if (_moon != null)
                {
                    _moon.SetActive(true);
                }
                
                if (_objRender != null)
                {
                     _objRender.material.mainTextureOffset = new Vector2(0, 0);
                }
                
            }
            else
            {
                Debug.Log("Random Error");
            }
            
        }
    }

    public void ShowSpecialShop()
    {
        // Server time is truncated to uint here and subtracted from the shop timestamp below.
        uint time = (uint)Game.GetTimeManager().serverTime;
        proxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
        info = proxy.playerBaseInfo;

        Mallproxys = (MallProxy)Facade.Instance.RetrieveProxy(MallProxy.NAME);

        // Below the VIP threshold, the NPC shows only while the entry with key 2015 has time left.
        // For example, a timestamp of 1000 plus an offset of 60 minus a time of 1050 gives 10, so
        // the NPC is shown. At or above the threshold it is always shown.
        if (info.vipLevel < DBStore.instance.getSpeBase((int)SpeBase.EnumKeys.vipShopNPC).Value)
        {
            if (Mallproxys.mSpecialShopList.ContainsKey(2015))
            {
                Lesstime = Mallproxys.mSpecialShopList[2015].unRemianTimestamp + DBStore.instance.getSpeBase((int)SpeBase.EnumKeys.clientFakeData).Value - time;
            }
            else
            {
                Lesstime = 0;
            }

            if (Lesstime > 0)
            {
                SpecialShopNPC.gameObject.SetActive(true);
            }
            else
            {
                SpecialShopNPC.gameObject.SetActive(false);
            }
        }
        else
        {
            SpecialShopNPC.gameObject.SetActive(true);
        }

        // Below the store's open level, the NPC is hidden whatever the VIP check decided, and no
        // repeating check is started.
        if (info.level >= DBStore.instance.getFunctionOpen((int)FunctionOpen.EnumKeys.Store).OpenLevel)
        {
            InvokeRepeating("fiveSecondRun", 0, 1);
        }
        else
        {
            SpecialShopNPC.gameObject.SetActive(false);
        }
    }



    /// <summary>
    /// InvokeRepeating runs this with no delay and then every second. It repeats the visibility
    /// rule but never hides the NPC. It reads Mallproxys, which only ShowSpecialShop sets.
    /// </summary>
    private void fiveSecondRun()
    {
        if (Game.GetTimeManager() != null)
        {
            uint time = (uint)Game.GetTimeManager().serverTime;
            proxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
            info = proxy.playerBaseInfo;

            if (info.vipLevel < DBStore.instance.getSpeBase((int)SpeBase.EnumKeys.vipShopNPC).Value)
            {

                if (Mallproxys.mSpecialShopList.ContainsKey(2015))
                {
                    Lesstime = Mallproxys.mSpecialShopList[2015].unRemianTimestamp + DBStore.instance.getSpeBase((int)SpeBase.EnumKeys.clientFakeData).Value - time;
                }
                else
                {
                    Lesstime = 0;
                }

                if (Lesstime > 0)
                {   
                      SpecialShopNPC.gameObject.SetActive(true);
                }

            }
            else
            {
                SpecialShopNPC.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Called by iTween at the end of the path, or directly from Init when the tween is skipped.
    /// </summary>
    void adjustComplete()
    {
        if (adjustCompleteEvent != null)
        {
            adjustCompleteEvent();
        }

        isRunOnce = false;
    }

    public void CheckMouseEnter(string name)
    {
        m_majorSelectObject.CheckMouseEnter(name);
    }

    public void CheckMouseExit()
    {
        m_majorSelectObject.CheckMouseExit();
    }

    /// <summary>
    /// A null or empty name is ignored, and no sound is played.
    /// </summary>
    public void OnClickModelByName(string name)
    {
        if (!string.IsNullOrEmpty(name))
        {
            Game.GetAudioManager().PlayUIAudio(AudioConst.login_btn);
            handleByModelName(name);
        }
    }

    /// <summary>
    /// Checks run in order: snowman filter, open model window, artifact switch, then function-open
    /// level. Any of them can end the click before the switch.
    /// </summary>
    private void handleByModelName(string name)
    {
        //过滤雪人
        if (name.StartsWith(Game.PLANT_SNOWMAN))
        {
            return;
        }

        // For example, "procedure_need_fight" becomes "PROCEDURE_NEED_FIGHT" and is then put into
        // the Game.CUSTOM_FUNCTION_OPEN_KEY format. The result must name a FunctionOpen.EnumKeys
        // member for the level check to apply.
        string key = name.ToUpper();
        key = string.Format(Game.CUSTOM_FUNCTION_OPEN_KEY, key);

        // Clicks are ignored while a model window is open.
        if (Game.GetUIManager().IsOpenModelWnd())
        {
            return;
        }

        if (!Game.Instance().openHeroArtifact && name.Contains("procedure_need_Artifact"))
        {
            return;
        }

        PlayerProxy playerProxy = (PlayerProxy)Facade.Instance.RetrieveProxy(PlayerProxy.NAME);



        // A name whose key is not an enum member returns here, unless it is "procedure_need_bun".
        // So every other switch case needs a matching FunctionOpen key to be reachable.
        if (Enum.IsDefined(typeof(FunctionOpen.EnumKeys), key))
        {
            FunctionOpen.EnumKeys fenum = (FunctionOpen.EnumKeys)Enum.Parse(typeof(FunctionOpen.EnumKeys), key);
            FunctionOpen fo = DBStore.instance.getFunctionOpen((int)fenum);

            if (fo != null)
            {
                // The tip joins the localized function name, the required level and the localized
                // level label.
                if(playerProxy.level < fo.OpenLevel)
                {
                    Facade.Instance.SendNotification(WindowCommand.Tips, string.Format("{0}{1}{2}", Game.GetLanguageByKey(fo.Name), fo.OpenLevel, Game.GetLanguageByKey(Game.FUNCTION_OPEN_LEVEL_LABEL)));
                    return;
                }
            }
        }
        else if(!name.Equals("procedure_need_bun"))
        {
            return;
        }

        #region 
        switch (name)
        {
            case "procedure_need_fight":
                PVEProxy mPVEProxy = (PVEProxy)Facade.Instance.RetrieveProxy(PVEProxy.NAME);
                if (mPVEProxy != null)
                {
                    mPVEProxy.SendReqChapterList(false);
                }

                Game.GetUIManager().CloseAllWndExceptTop();
                Game.GetUIManager().OpenWnd(PVEUIWnd.NAME, true, false, null, EUILayer.MaxLayer);
                break;
            case "procedure_need_team":

                CampProxy campProxy = (CampProxy)Facade.Instance.RetrieveProxy(CampProxy.NAME);

                if (campProxy != null)
                {
                    campProxy.SendGetCampDatas();
                }

                // A campID of 0 opens PlayerCampWnd with mBianType cleared; any other value opens
                // PlayerCampMainWnd.
                PlayerBaseInfo playerInfo = playerProxy.playerBaseInfo;
                if (playerInfo.campID == 0)
                {
                    campProxy.mBianType = false;
                    Game.GetUIManager().OpenWnd(PlayerCampWnd.NAME, true, true, null, EUILayer.MaxLayer);
                }
                else
                {
                    Game.GetUIManager().OpenWnd(PlayerCampMainWnd.NAME, true, true, null, EUILayer.MaxLayer);
                }

                break;
            case "procedure_need_trial":

                MountProxy m_MountProxy = (MountProxy)Facade.Instance.RetrieveProxy(MountProxy.NAME);
                m_MountProxy.SendReqGetMount();

                MainSceneWnd mainSceneWnd = (MainSceneWnd)Facade.Instance.RetrieveMediator(MainSceneWnd.NAME);
                mainSceneWnd.OpenHeroTrial(null);
                break;

            case "procedure_need_recruit":

                HeroRecruitProxy.SendReqGetRecruitInfo();
                Game.GetUIManager().OpenWnd(HeroRecruitWnd.NAME, true, false, null, EUILayer.MaxLayer);
                break;
            case "procedure_need_arena":

                EmbattleProxy.SendHeroMatrixForm(EmbattleProxy.EmbattleType.kArenaFormId);
                Game.GetUIManager().OpenWnd(ArenaWnd.NAME, true, true, null, EUILayer.MaxLayer);
                break;
            case "procedure_need_armyGroup":

                GuildProxy guildProxy = (GuildProxy)Facade.Instance.RetrieveProxy(GuildProxy.NAME);

                // A nonzero leagueID opens the guild lobby. Otherwise the pre-guild window opens
                // and the guild list is requested.
                if (playerProxy.playerBaseInfo.leagueID != 0)
                {

                    Game.GetUIManager().OpenWnd(GuildPreLobbyWnd.NAME, true, true, null, EUILayer.MaxLayer);
                }
                else
                {
                    Game.GetUIManager().OpenWnd(GuildPreWnd.NAME, true, false, null, EUILayer.MaxLayer);
                    guildProxy.SendReqProGuildList();
                }
                break;
            case "procedure_need_refiningAndChemicals":
                Game.GetUIManager().OpenWnd(PlayerRecyclingWnd.NAME, true, true, null, EUILayer.MaxLayer);
                break;
            case "procedure_need_shop":
                Game.GetUIManager().OpenWnd(PlayerShopWnd.NAME, true, true, null, EUILayer.MaxLayer);
                MallProxy mallProxy = (MallProxy)Facade.Instance.RetrieveProxy(MallProxy.NAME);
                if (mallProxy != null)
                {
                    mallProxy.isRecvData = false;
                    PlayerShopWnd.mTypeSign = 1;
                    mallProxy.SendShopDatasItems();
                }
                break;
            case "procedure_need_mount":
                MountProxy mountProxy = (MountProxy)Facade.Instance.RetrieveProxy(MountProxy.NAME);
                mountProxy.SendReqGetMount();
                Game.GetUIManager().OpenWnd(MountWnd.NAME, true, true, null, EUILayer.MaxLayer);
                break;

            case "procedure_need_postMan":

                // If a postman is assigned, the click is ignored unless its local x is exactly
                // -12. With no postman assigned, the mail window always opens.
                if (m_postmanT != null)
                {
                    if (m_postmanT.transform.localPosition.x != -12)
                    {
                        return;
                    }
                }

                MailProxy mailProxy = (MailProxy)Facade.Instance.RetrieveProxy(MailProxy.NAME);
                if (mailProxy != null)
                {
                    mailProxy.isRecvData = false;
                    mailProxy.SendReqMailIDs();
                }
                Game.GetUIManager().OpenWnd(PlayerMailWnd.NAME, true, true, null, EUILayer.MaxLayer);
                break;
            case "procedure_need_rank":
                Game.GetUIManager().OpenWnd(PlayerRankingWnd.NAME, true, false, null, EUILayer.MaxLayer);
                break;
            case "procedure_need_battle":
                Game.GetUIManager().OpenWnd(ActivityWnd.NAME, true, true, null, EUILayer.MaxLayer);
                ActivityProxy.SendReqActivityList(ActivityProxy.ActType._ACTIVITY);
                break;
            case "procedure_need_crusade":
                Game.GetUIManager().OpenWnd(ActivityWnd.NAME, true, true, null, EUILayer.MaxLayer);
                ActivityProxy.SendReqActivityList(ActivityProxy.ActType._MATERIAL);
                break;
            case "procedure_need_PeakArena":
                //新版巅峰竞技
                Game.GetUIManager().OpenWnd(TopArenaMainWnd.NAME, true, true, null, EUILayer.MaxLayer);
                TopArenaProxy.SendReqTopArenaSelfInfo();
                break;
            case "procedure_need_SpecialShop":
                Game.GetUIManager().OpenWnd(PlayerShopSpecialWnd.NAME, true, true, null, EUILayer.MaxLayer);
                // Plays ShowPose, queues Idle after it, and makes Idle the default clip.
                Animation SpecialShopAm = PublicFunction.GetComponentByLocalPath<Animation>(SpecialShopNPC.gameObject, "Mesh");
                SpecialShopAm.CrossFade("ShowPose");
                SpecialShopAm.PlayQueued("Idle");
                SpecialShopAm.clip = SpecialShopAm.GetClip("Idle");
                break;

            case "procedure_need_Tower":
                GetStarProxy mGetStarProxy = (GetStarProxy)Facade.Instance.RetrieveProxy(GetStarProxy.NAME);
                // Resets the shown floor to 0 before the panel opens.
                mGetStarProxy.mGetStarNowFloorShow = 0;
                MainSceneWnd mSceneWnd = (MainSceneWnd)Facade.Instance.RetrieveMediator(MainSceneWnd.NAME);
                mSceneWnd.OpenGetStar(null);
                break;
            // add for MagicalBox
            case "procedure_need_Artifact":
                // Repeats the artifact switch check made before the level gate.
                if (!Game.Instance().openHeroArtifact)
                {
                    break;
                }
                MainSceneWnd mWnd = (MainSceneWnd)Facade.Instance.RetrieveMediator(MainSceneWnd.NAME);
                mWnd.OpenMagicalBoxAndTalentChooseCardPanel();
                break;
            case "procedure_need_bun":
                // Only the hour part of each "H:M,H:M" pair in role base 139 and 140 is used. For
                // example, with "12:00,14:00" and "18:00,20:00": hour 9 shows RecoverSpiritcode1,
                // hour 13 can claim the morning bun, hour 15 shows RecoverSpiritcode2, hour 19 can
                // claim the evening bun, and hour 21 shows OutOfEatTime.
                int _hour = Game.GetTimeManager().serverDataTime().Hour;
                string head_time = DBStore.instance.getRoleBase(139).Value;
                string foot_time = DBStore.instance.getRoleBase(140).Value;
                string[] head_times = head_time.Split(',');
                string[] foot_times = foot_time.Split(',');
                string[] head1s = head_times[0].Split(':');
                string[] head2s = head_times[1].Split(':');
                string[] foot1s = foot_times[0].Split(':');
                string[] foot2s = foot_times[1].Split(':');
                int t_time1 = int.Parse(head1s[0]);
                int t_time2 = int.Parse(head2s[0]);
                int k_time1 = int.Parse(foot1s[0]);
                int k_time2 = int.Parse(foot2s[0]);

                if (_hour >= 0 && _hour < t_time1)
                {
                    Facade.Instance.SendNotification(WindowCommand.Tips, Game.GetLanguageByKey("RecoverSpiritcode1"));
                    return;
                }

                // Inside a window, a claim is sent only if that window's bun state is 0; otherwise
                // a tip is shown instead.
                if (_hour >= t_time1 && _hour < t_time2)
                {
                    if (playerProxy.bunState.bunStateAM == 0)
                    {
                        playerProxy.SendReqGetBun();
                        break;
                    }
                    else
                    {
                        Facade.Instance.SendNotification(WindowCommand.Tips, Game.GetLanguageByKey("RecoverSpiritcode2"));
                        return;
                    }

                }

                if (_hour >= t_time2 && _hour < k_time1)
                {
                    Facade.Instance.SendNotification(WindowCommand.Tips, Game.GetLanguageByKey("RecoverSpiritcode2"));
                    return;
                }
                if (_hour >= k_time1 && _hour < k_time2)
                {
                    if (playerProxy.bunState.bunStatePM == 0)
                    {
                        playerProxy.SendReqGetBun();
                        break;
                    }
                    else
                    {
                        Facade.Instance.SendNotification(WindowCommand.Tips, Game.GetLanguageByKey("OutOfEatTime"));
                        return;
                    }


                }

                // This is reached only after every window check has failed, that is, at or after
                // the evening end hour.
                Facade.Instance.SendNotification(WindowCommand.Tips, Game.GetLanguageByKey("OutOfEatTime"));
                return;
            case "procedure_need_Snowman":
                SnowManProxy.SendReqSnowBaseInfo();
                Game.GetUIManager().OpenWnd(SnowManWnd.NAME, true, true, null, EUILayer.MaxLayer);
                break;


            default:
                break;
        }
        #endregion

    }

    /// <summary>
    /// Hides the shop NPC and spawns an active copy of SpecialShopNPCClone under the same parent,
    /// with the same local scale and position.
    /// </summary>
    public void EndLessTimeDo()
    {
        SpecialShopNPC.SetActive(false);
        GameObject SpecialShopNPCCloneClone = GameObject.Instantiate(SpecialShopNPCClone.gameObject) as GameObject;
        SpecialShopNPCCloneClone.transform.parent = SpecialShopNPCClone.transform.parent;
        SpecialShopNPCCloneClone.transform.localScale = SpecialShopNPCClone.transform.localScale;
        SpecialShopNPCCloneClone.transform.localPosition = SpecialShopNPCClone.transform.localPosition;
        SpecialShopNPCCloneClone.SetActive(true);
        // The spawned copy destroys itself after 18 seconds, so repeated calls do not pile up
        // copies.
        Destroy(SpecialShopNPCCloneClone, 18f);
    }

    void Update()
    {
    }
}
